using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using cs21_cs_boxcontrol;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Form1Tests
{
    /// <summary>
    /// Binding to port 0 lets the system pick an unused port; the listener is stopped so the caller
    /// can reuse that number.
    /// </summary>
    static int FreePort()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    static int StartDevice()
    {
        int port = FreePort();
        new Thread(() => boxstub.Program.Main(new[] { port.ToString() })) { IsBackground = true }.Start();
        Thread.Sleep(300);
        return port;
    }

    // Pumps the form's messages, so the socket callbacks' Invoke calls can run, until done or 5 s.
    static void WaitFor(Func<bool> done)
    {
        DateTime end = DateTime.Now.AddSeconds(5);
        // The wait ends after five seconds even if the condition never holds, so the caller's
        // assertions report the timeout.
        while (!done() && DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    static Form1 Open()
    {
        // Windows Forms refuses a control's use off the UI thread, as it does under a debugger.
        Control.CheckForIllegalCrossThreadCalls = true;
        Form1 form = new Form1();
        form.Show();
        // Handles the messages that showing the form posts before a test touches its controls.
        Application.DoEvents();
        return form;
    }

    static Form1 Connect(int port)
    {
        Form1 form = Open();
        form.tb_IP.Text = "127.0.0.1";
        form.tb_port.Text = port.ToString();
        form.bt_connect.PerformClick();
        // A non-empty handshake box is taken as the sign that the device's record has arrived and
        // been shown.
        WaitFor(() => form.co_handshake.Text != "");
        return form;
    }

    // Baud rate, parity, data bits, stop bits and handshake as the form shows them.
    static string[] Shown(Form1 form)
    {
        return new[] { form.co_baudrate.Text, form.co_parity.Text, form.co_databits.Text,
            form.co_stopbits.Text, form.co_handshake.Text };
    }

    [Fact]
    public void WindowStartsWithListsFilled()
    {
        using (Form1 form = Open())
        {
            Assert.Equal("9094", form.tb_port.Text);
            // Each baud name loses its first character, so b9600 is listed as "9600".
            Assert.Equal(Enum.GetNames(typeof(boxcntrl.baudTable)).Select(n => n.Substring(1)),
                form.co_baudrate.Items.Cast<string>());
            Assert.Equal(3, form.co_parity.Items.Count);
            Assert.Equal(2, form.co_databits.Items.Count);
            Assert.Equal(2, form.co_stopbits.Items.Count);
            Assert.Equal(4, form.co_handshake.Items.Count);
        }
    }

    [Fact]
    public void ConnectWithoutIpAsksForIt()
    {
        using (Form1 form = Open())
        {
            form.bt_connect.PerformClick();

            // No socket is involved, so the status is checked without waiting.
            Assert.Equal("IP and Port needed!", form.sb_status.Text);
        }
    }

    [Fact]
    public void ConnectReadsTheSettings()
    {
        int port = StartDevice();
        using (Form1 form = Connect(port))
        {
            Assert.Equal("Connected to 127.0.0.1:" + port, form.sb_status.Text);
            Assert.Equal(new[] { "9600", "none", "8", "1", "none" }, Shown(form));
            form.bt_disconnect.PerformClick();
        }
    }

    [Fact]
    public void SplitRecordIsShownWholeAndKeptAtClose()
    {
        // This device sends its record in two pieces, 10 bytes then 20, 300 ms apart, then closes;
        // the form must join both before showing them.
        TcpListener device = new TcpListener(IPAddress.Loopback, 0);
        device.Start();
        byte[] record = new byte[30];
        record[9] = 5;     // 4800
        record[10] = 0x1E; // even, 7, 2
        record[27] = 0x91; // RTS/CTS
        record[28] = 0xC3;
        new Thread(() =>
        {
            using (Socket client = device.AcceptSocket())
            {
                // Turning off Nagle's algorithm keeps the first 10 bytes from waiting to be sent
                // with the rest.
                client.NoDelay = true;
                // Waits for the form's one-byte request before answering.
                client.Receive(new byte[1]);
                client.Send(record, 0, 10, SocketFlags.None);
                Thread.Sleep(300);
                client.Send(record, 10, 20, SocketFlags.None);
                Thread.Sleep(300);
            }
        }) { IsBackground = true }.Start();
        using (Form1 form = Connect(((IPEndPoint)device.LocalEndpoint).Port))
        {
            // After the second pause the device closes its side, and the form is expected to
            // report that.
            WaitFor(() => form.sb_status.Text == "No Connection");
            device.Stop();

            Assert.Equal(new[] { "4800", "even", "7", "2", "RTS/CTS" }, Shown(form));
            Assert.Equal("No Connection", form.sb_status.Text);
        }
    }

    [Fact]
    public void ConnectWhereNothingListensFails()
    {
        using (Form1 form = Open())
        {
            form.tb_IP.Text = "127.0.0.1";
            // The returned port has been released, so nothing listens there and the connection is
            // refused.
            form.tb_port.Text = FreePort().ToString();
            form.bt_connect.PerformClick();
            WaitFor(() => form.sb_status.Text == "Error while connecting!");

            Assert.Equal("Error while connecting!", form.sb_status.Text);
        }
    }

    [Fact]
    public void SetIsReadBackByTheNextConnection()
    {
        int port = StartDevice();
        using (Form1 form = Connect(port))
        {
            form.co_baudrate.Text = "4800";
            form.co_parity.Text = "even";
            form.co_databits.Text = "7";
            form.co_stopbits.Text = "2";
            form.co_handshake.Text = "RTS/CTS";
            form.bt_setBaud.PerformClick();
            // The device answers with its record, which set_Text shows again.
            form.co_handshake.SelectedIndex = -1;
            WaitFor(() => form.co_handshake.Text != "");
            form.bt_disconnect.PerformClick();
        }
        using (Form1 form = Connect(port))
        {
            Assert.Equal(new[] { "4800", "even", "7", "2", "RTS/CTS" }, Shown(form));
            form.bt_disconnect.PerformClick();
        }
    }

    [Fact]
    public void SetBeforeAnyRecordFails()
    {
        using (Form1 form = Open())
        {
            form.co_baudrate.Text = "4800";
            // Neither a connection nor a received record exists yet.
            form.bt_setBaud.PerformClick();

            Assert.Equal("Error while sending", form.sb_status.Text);
        }
    }

    [Fact]
    public void DisconnectEnablesConnect()
    {
        using (Form1 form = Connect(StartDevice()))
        {
            form.bt_disconnect.PerformClick();

            Assert.Equal("No Connection", form.sb_status.Text);
            Assert.True(form.bt_connect.Enabled);
        }
    }
}
