// Stand-in for the serial device server, which is not on these machines. It holds one serial
// port's 30-byte control record, answers a single zero byte with it and takes new settings from
// a record whose byte 24 (commands) is 2. No serial port is driven.
using System;
using System.Net;
using System.Net.Sockets;

namespace boxstub
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? Int32.Parse(args[0]) : 9094;

            // Offsets as boxcntrl reads them: 9 baud_fifo, 10 bits, 27-28 f_flags.
            byte[] record = new byte[30];
            record[9] = 3;   // baud code 3, 9600
            record[10] = 3;  // 8 data bits, no parity, 1 stop bit
            Array.Copy(BitConverter.GetBytes((ushort)(0xC300 | 0x3003)), 0, record, 27, 2); // no handshake

            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("Device stand-in listening on 127.0.0.1:" + port);

            while (true)
            {
                using (Socket client = listener.AcceptSocket())
                {
                    byte[] buffer = new byte[64];
                    int received;
                    try
                    {
                        while ((received = client.Receive(buffer)) > 0)
                        {
                            if (received >= 30 && buffer[24] == 2)
                            {
                                record[9] = buffer[9];
                                record[10] = buffer[10];
                                record[27] = buffer[27];
                                record[28] = buffer[28];
                                Console.WriteLine("New settings: baud_fifo 0x{0:X2}, bits 0x{1:X2}, f_flags 0x{2:X4}",
                                    record[9], record[10], BitConverter.ToUInt16(record, 27));
                            }
                            else if (received != 1 || buffer[0] != 0)
                            {
                                continue;
                            }
                            client.Send(record);
                        }
                    }
                    catch (SocketException)
                    {
                        // The client went away; wait for the next one.
                    }
                }
            }
        }
    }
}
