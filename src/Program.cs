/*
 * Starts the Windows Forms message loop with visual styles enabled and runs Form1 until that
 * window closes.
 */
using System;
using System.Windows.Forms;

namespace cs21_cs_boxcontrol
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
