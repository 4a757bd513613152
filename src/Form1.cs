/*
 * Lets a user read and change the serial settings of a device reached over TCP. Connect opens a
 * socket asynchronously; callback_connect runs on a worker thread, starts a 30-byte receive and
 * sends one zero byte. callback_readdata gathers each 30-byte record in the shared receivebuffer
 * and hands it to set_Text through Invoke. set_Text parses the record into a boxcntrl and shows
 * its baud, parity, data bits, stop bits and handshake in the combo boxes. bt_setBaud_Click writes
 * the chosen values back into that same record and sends all 30 bytes, with boxcntrl mapping
 * fields to byte offsets both ways.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;


namespace cs21_cs_boxcontrol
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Shared by the UI thread and the socket callbacks; replaced by a new socket on each
        /// Connect.
        /// </summary>
        private Socket Tcp_Client = null;
        /// <summary>
        /// Last record parsed by set_Text; it is null until the first full record arrives, so Set
        /// before then throws inside its try and shows "Error while sending".
        /// </summary>
        private boxcntrl receivedProperties;
        /// <summary>
        /// Holds one record as it is assembled; receivedcount says how many of its 30 bytes are
        /// filled, and each BeginReceive asks only for the rest, starting at that offset.
        /// </summary>
        private byte[] receivebuffer;
        private int receivedcount;

        /// <summary>
        /// Used with Invoke so the callbacks, which run off the UI thread, touch controls only on
        /// the UI thread.
        /// </summary>
        private delegate void DelegateSub();
        private delegate void setText();

        public Form1()
        {
            InitializeComponent();
        }

        private void bt_connect_Click(object sender, EventArgs e)
        {


            try
            {

                // Only empty fields are rejected here; a malformed address or port makes Parse
                // throw and lands in the catch below.
                if(tb_IP.Text != "" && tb_port.Text != "") 
                {
                    IPEndPoint remotePoint = new System.Net.IPEndPoint(System.Net.IPAddress.Parse(tb_IP.Text), Int32.Parse(tb_port.Text)); //muss port von gerät benutzen

                    Tcp_Client = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                    // Disabled before the async connect so a second click can't start another;
                    // disconnect_enable turns it back on.
                    bt_connect.Enabled = false;
                    Tcp_Client.BeginConnect(remotePoint, new AsyncCallback(callback_connect), Tcp_Client);
                }
                else
                {
                    sb_status.Text = "IP and Port needed!";
                }
            }
            catch (Exception)
            {
                sb_status.Text = "Connection not possible!";
            }

        }


        private void callback_connect(IAsyncResult ar) // Callback Methode für Verbindung aufbauen
        {

            try
            {
                // EndConnect throws if the connect failed, which skips the receive and the send
                // and goes to the outer catch.
                Tcp_Client.EndConnect(ar);
                // Invoke blocks this worker thread until connect_enable has run on the UI thread.
                this.Invoke(new DelegateSub(connect_enable));

                receivebuffer = new byte[30];
                // Resetting the count here starts each connection with an empty record.
                receivedcount = 0;
                Tcp_Client.BeginReceive(receivebuffer, 0, 30, SocketFlags.None, new AsyncCallback(callback_readdata), Tcp_Client);
                        
                try
                {
                     // Sends one zero byte; a failure here only sets the status and leaves the
                     // connection open with its receive pending.
                     byte[] tempsend = new byte[1];
                     tempsend[0] = 0;
                     Tcp_Client.Send(tempsend, 1, SocketFlags.None);
                }
                catch(Exception)
                {
                    this.Invoke(new DelegateSub(() => sb_status.Text = "Error while sending"));
                }


            }
            catch (Exception)
            {
                // closeconnection sets "No Connection" through disconnect_enable first, so the
                // error text set next is the one left showing.
                closeconnection();
                this.Invoke(new DelegateSub(() => sb_status.Text = "Error while connecting!"));
            }
        }

        private void callback_readdata(IAsyncResult ar)  // Callback Methode für lesen von Empfangenen Paketen
        {
            // Once closeconnection has closed the socket, Connected is false, so a late callback
            // returns without reading.
            if (Tcp_Client.Connected)
            {

                int receive = 0;

                try
                {
                    // A return of 0 means the peer closed its side; the check after the try
                    // handles it.
                    receive = Tcp_Client.EndReceive(ar);
                    receivedcount += receive;

                    // A record may arrive over several reads; it is parsed once all 30 bytes are in.
                    if (receivedcount == 30)
                    {
                        // Invoke waits for set_Text to finish parsing, so the buffer is not
                        // cleared or refilled while it is being read.
                        this.Invoke(new DelegateSub(set_Text));

                        Array.Clear(receivebuffer, 0, 29); //  Byte Buffer löschen
                        receivedcount = 0;
                    }

                    // Example: after a 12-byte read, receivedcount is 12 and this asks for 18
                    // bytes at offset 12; after a full record it is 0 again and asks for 30.
                    Tcp_Client.BeginReceive(receivebuffer, receivedcount, 30 - receivedcount, SocketFlags.None, new AsyncCallback(callback_readdata), Tcp_Client);

                }

                catch (Exception)
                {
                    // Any failure is treated like a closed peer and ends the connection below.
                    receive = 0;
                }

                if (receive == 0)
                {
                    closeconnection();
                }

            }

        }


        private void closeconnection()  //Methode zum Verbindung beenden
        {

            // If Shutdown or Close throws, the error is shown but disconnect_enable still runs
            // afterwards.
            try
            {
                Tcp_Client.Shutdown(SocketShutdown.Both);
                Tcp_Client.Close();
            }
            catch (Exception)
            {
                this.Invoke(new DelegateSub(() => sb_status.Text = "Not able to disconnect"));
            }
            // Runs on the UI thread through Invoke whether called from a button or from a socket
            // callback.
            this.Invoke(new DelegateSub(disconnect_enable));
        }



        /// <summary>
        /// Like bt_setBaud_Click but changes only the baud code in baud_fifo and the commands byte,
        /// sending the other fields as last received.
        /// </summary>
        private void bt_send_Click(object sender, EventArgs e) //Baudrate Ändern senden
        {

            try
            {
                // tobesend is the same object as receivedProperties, not a copy, so the edits stay
                // in the stored record.
                boxcntrl tobesend = receivedProperties;

                Byte baud = (Byte)Enum.Parse(typeof(boxcntrl.baudTable), "b" + co_baudrate.SelectedItem);

                // 224 is 0b11100000: the top three bits are kept and the five-bit baud code is
                // replaced, e.g. 0xE3 with 115200 (code 15) gives 0xEF.
                tobesend.baud_fifo &= 224;  //32 von Links auf Null
                tobesend.baud_fifo |= baud;



                tobesend.commands = 2;


                Tcp_Client.Send(tobesend.getBytes(), 30, SocketFlags.None);
            }
            catch (Exception)
            {
                sb_status.Text = "Error while sending";
            }
        }

        private void bt_disconnect_Click(object sender, EventArgs e)
        {
            closeconnection();
        }

        private void connect_enable() // Steuerung der Form
        {
            bt_connect.Enabled = false;
            bt_disconnect.Enabled = true;
            bt_setBaud.Enabled = true;
            sb_status.Text = "Connected to " + tb_IP.Text + ":" + tb_port.Text;
        }

        private void disconnect_enable() // Steuerung der Form
        {
            bt_connect.Enabled = true;
            bt_disconnect.Enabled = false;
            bt_setBaud.Enabled = false;
            sb_status.Text = "No Connection";
        }

        private void set_Text()  // Methode zum anzeigen der empfangenen Daten
        {
            // Runs only once callback_readdata holds a full 30-byte record.
            receivedProperties = new boxcntrl(receivebuffer);

            // Drops the leading "b" of the enum name, for example b9600 gives "9600"; a code with no
            // name stays a bare number.
            co_baudrate.Text = (receivedProperties.getBaud()).ToString().TrimStart('b');

            // Bit value 8 turns parity on and 16 picks even over odd; e.g. bits 0x1B has both set
            // and shows "even".
            if ((receivedProperties.bits & 8) == 0)
            {
                co_parity.Text = "none";
            }
            else if ((receivedProperties.bits & 16) == 0)
            {
                co_parity.Text = "odd";
            }
            else
            {
                co_parity.Text = "even";
            }

            // Both low bits set means 8 data bits; any other pattern, such as 0x02, shows 7.
            if ((receivedProperties.bits & 3) == 3)
            {
                co_databits.Text = "8";
            }
            else
            {
                co_databits.Text = "7";
            }

            if ((receivedProperties.bits & 4) == 4)
            {
                co_stopbits.Text = "2";
            }
            else
            {
                co_stopbits.Text = "1";
            }

            // 15615 is 0x3CFF, which keeps every bit the three known codes use and drops the
            // 0xC300 bits that bt_setBaud_Click always sets, so a value it wrote reads back as the
            // code it chose; any other result shows "special".
            switch (receivedProperties.f_flags & 15615)
            {
                case 0x3003:
                    co_handshake.Text = "none";
                    break;
                case 0x0091:
                    co_handshake.Text = "RTS/CTS";
                    break;                    
                case 0x3c0f:
                    co_handshake.Text = "XON/XOFF";
                    break;
                default:
                    co_handshake.Text = "special";
                    break;
            
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Enum.GetNames orders names by their underlying value, so the list follows the code
            // order (57600 first), not speed; Remove drops the leading "b" that set_Text trims and
            // bt_setBaud_Click adds back.
            foreach (string i in Enum.GetNames(typeof(boxcntrl.baudTable)))
            {
                co_baudrate.Items.Add(i.Remove(0, 1));
            }

            co_parity.Items.Add("none");
            co_parity.Items.Add("odd");
            co_parity.Items.Add("even");

            co_databits.Items.Add("8");
            co_databits.Items.Add("7");

            co_stopbits.Items.Add("2");
            co_stopbits.Items.Add("1");

            co_handshake.Items.Add("none");
            co_handshake.Items.Add("RTS/CTS");
            co_handshake.Items.Add("XON/XOFF");
            co_handshake.Items.Add("special");

        }

        private void bt_setBaud_Click(object sender, EventArgs e) //Baudrate Ändern senden
        {

            try
            {
                // Edits the stored record in place, so these changes stay in receivedProperties
                // until the next received record replaces it.
                boxcntrl tobesend = receivedProperties;

                // SelectedItem is null when nothing is picked, giving just "b", which Enum.Parse
                // rejects; the catch then shows "Error while sending".
                Byte baud = (Byte)Enum.Parse(typeof(boxcntrl.baudTable), "b" + co_baudrate.SelectedItem);
                tobesend.baud_fifo &= 224;  //32 von Links auf Null
                tobesend.baud_fifo |= baud;

                //Parity
                if (co_parity.Text == "none")
                {
                    // 247 clears bit value 8, turning parity off while leaving bit value 16 as it
                    // was.
                    tobesend.bits &= 247;
                }
                else
                {
                    tobesend.bits |= 8;
                    if (co_parity.Text == "odd")
                    {
                        // 239 clears bit value 16, giving odd parity.
                        tobesend.bits &= 239;
                    }
                    else
                    {
                        tobesend.bits |= 16;
                    }
                }

                //Databits
                tobesend.bits |= 3;
                // bits was just OR'd with 3, so clearing bit value 1 with 254 leaves the low bits
                // 10, which set_Text reads back as 7.
                if (co_databits.Text == "7")
                {
                    tobesend.bits &= 254;
                }

                //Stopbits
                if (co_stopbits.Text == "2")
                {
                    tobesend.bits |= 4;
                }
                else
                {
                    // 251 clears bit value 4, giving one stop bit.
                    tobesend.bits &= 251 ;
                }

                // Overwrites f_flags entirely so no earlier handshake bits survive; e.g. "none"
                // gives 49920 | 0x3003 = 0xF303, while "special" adds nothing and leaves 49920,
                // which set_Text masks to 0 and shows as "special".
                tobesend.f_flags = 49920;

                //Handshake
                switch (co_handshake.Text)
                {
                    case "none":
                        tobesend.f_flags |= 0x3003;
                        break;
                    case "RTS/CTS":
                        tobesend.f_flags |= 0x0091;
                        break;
                    case "XON/XOFF":
                        tobesend.f_flags |= 0x3c0f;
                        break;
                }

                tobesend.commands = 2;

                // Sends all 30 bytes from getBytes in one call; a send failure, or a null record
                // or socket, ends in the catch.
                Tcp_Client.Send(tobesend.getBytes(), 30, SocketFlags.None);
            }
            catch (Exception)
            {
                sb_status.Text = "Error while sending";
            }
        }

        private void bt_disconnect_Click_1(object sender, EventArgs e)
        {
            closeconnection();
        }

    }    

    /// <summary>
    /// Mirrors the 30-byte device record: the constructor reads each field from a fixed offset and
    /// getBytes writes it back to the same one, so an unchanged record round-trips byte for byte.
    /// Two-byte fields go through BitConverter and so follow the host byte order.
    /// </summary>
    public class boxcntrl
    {
        /// <summary>
        /// Values are the low five bits of baud_fifo; the list runs 0 to 16 and skips 4, so a
        /// received code of 4 or 17 to 31 has no name and shows as a bare number.
        /// </summary>
        public enum baudTable : byte //Baudraten alle als Enum mit allen bits Änderungsaktiviert bereits gesetzt
        {
            b230400 = 11, // für settings
            b153600 = 14,
            b115200 = 15,
            b57600 = 0,
            b38400,
            b19200,
            b9600,
            b4800 = 5,
            b2400,
            b1200,
            b600,
            b300,
            b150,
            b110 = 16,
            b75 = 12,
            b50 = 13
        }
            


        public byte zero1;
        public ushort com_error;
        public ushort com_flags;
        public ushort inque;
        public ushort outque;
        public byte baud_fifo;
        public byte bits;
        public ushort rls_timeout;
        public ushort cts_timeout;
        public ushort dsr_timeout;
        public byte xon_char;
        public byte xoff_char;
        public ushort hs_on_limit;
        public ushort hs_off_limit;
        public byte pe_char;
        public byte commands;
        public ushort hs_flags;
        public ushort f_flags;
        public byte zero2;

        /// <summary>
        /// data needs at least 30 bytes; a shorter array throws when a field past its end is read.
        /// </summary>
        public boxcntrl(Byte[] data) //Konstruktor (nötig für Byte[]-> Objektvariable Umwandlung)
        {
            zero1 = data[0];
            com_error = BitConverter.ToUInt16(data, 1);
            com_flags = BitConverter.ToUInt16(data, 3);
            inque = BitConverter.ToUInt16(data, 5);
            outque = BitConverter.ToUInt16(data, 7);
            baud_fifo = data[9];
            bits = data[10];
            rls_timeout = BitConverter.ToUInt16(data, 11);
            cts_timeout = BitConverter.ToUInt16(data, 13);
            dsr_timeout = BitConverter.ToUInt16(data, 15);
            xon_char = data[17];
            xoff_char = data[18];
            hs_on_limit = BitConverter.ToUInt16(data, 19);
            hs_off_limit = BitConverter.ToUInt16(data, 21);
            pe_char = data[23];
            commands = data[24];
            hs_flags = BitConverter.ToUInt16(data, 25);
            f_flags = BitConverter.ToUInt16(data, 27);
            zero2 = data[29];       
        }

        public Byte[] getBytes()  //Methode um aus Objektvariablen Byte[] herzustellen
        {
            // The fixed size of 30 matches the receive size and the count passed to Send.
            Byte[] myByte = new Byte[30];

            myByte[0] = zero1;
            Array.Copy(System.BitConverter.GetBytes(com_error),0,myByte,1,2);
            Array.Copy(System.BitConverter.GetBytes(com_flags), 0, myByte, 3, 2);
            Array.Copy(System.BitConverter.GetBytes(inque), 0, myByte, 5, 2);
            Array.Copy(System.BitConverter.GetBytes(outque), 0, myByte, 7, 2);
            myByte[9] = baud_fifo;
            myByte[10] = bits;
            Array.Copy(System.BitConverter.GetBytes(rls_timeout), 0, myByte, 11, 2);
            Array.Copy(System.BitConverter.GetBytes(cts_timeout), 0, myByte, 13, 2);
            Array.Copy(System.BitConverter.GetBytes(dsr_timeout), 0, myByte, 15, 2);
            myByte[17] = xon_char;
            myByte[18] = xoff_char;
            Array.Copy(System.BitConverter.GetBytes(hs_on_limit), 0, myByte, 19, 2);
            Array.Copy(System.BitConverter.GetBytes(hs_off_limit), 0, myByte, 21, 2);
            myByte[23] = pe_char;
            myByte[24] = commands;
            Array.Copy(System.BitConverter.GetBytes(hs_flags), 0, myByte, 25, 2);
            Array.Copy(System.BitConverter.GetBytes(f_flags), 0, myByte, 27, 2);
            myByte[29] = zero2;

            return myByte;
            




        }
        

        public baudTable getBaud()   //Methode um die momentane eingestellte Baudrate auszugeben (enum baudTable)
        {
            

            // Keeps the low five bits, e.g. baud_fifo 0xE3 gives 3, which is b9600; a code with no
            // enum name, like 4, comes back as a bare number.
            return (baudTable)(31 & baud_fifo); //5 von rechts abschneiden
        }


    }
}
