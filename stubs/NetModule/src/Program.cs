// Stands in for a serial-to-Ethernet network module (a device). Start:
// mono NetModule.exe [--ip 127.0.0.1] [--port 9999] [--mac 00-1B-2C-3D-4E-5F] [--moduleip 127.0.0.1] [--serverip 127.0.0.1] [--devid 1]
using System;
using System.Linq;
using System.Net;
using System.Threading;

namespace NetModule
{
    /// <summary>
    /// Parses the command-line options, starting from loopback defaults, and prints usage and
    /// returns 2 on an unknown option or a MAC that is not 6 bytes. It then runs a NetModule until
    /// Ctrl+C or an input line "q" sets the quit event, and disposing the module closes its socket.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            IPAddress ip = IPAddress.Loopback;
            int port = 9999;
            byte[] mac = { 0x00, 0x1B, 0x2C, 0x3D, 0x4E, 0x5F };
            IPAddress moduleIP = IPAddress.Loopback;
            IPAddress serverIP = IPAddress.Loopback;
            byte devID = 1;
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    string value = i + 1 < args.Length ? args[i + 1] : null;
                    switch (args[i])
                    {
                        case "--ip": ip = IPAddress.Parse(value); i++; break;
                        case "--port": port = int.Parse(value); i++; break;
                        case "--mac": mac = value.Split('-', ':').Select(s => Convert.ToByte(s, 16)).ToArray(); i++; break;
                        case "--moduleip": moduleIP = IPAddress.Parse(value); i++; break;
                        case "--serverip": serverIP = IPAddress.Parse(value); i++; break;
                        case "--devid": devID = byte.Parse(value); i++; break;
                        default: throw new ArgumentException("unknown option " + args[i]);
                    }
                }
                if (mac.Length != 6)
                {
                    throw new ArgumentException("a MAC has 6 bytes");
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                Console.Error.WriteLine("usage: NetModule.exe [--ip 127.0.0.1] [--port 9999] [--mac 00-1B-2C-3D-4E-5F] [--moduleip 127.0.0.1] [--serverip 127.0.0.1] [--devid 1]");
                return 2;
            }

            using (NetModule module = new NetModule(ip, port, mac, moduleIP, serverIP, devID))
            {
                module.Start();
                Console.WriteLine("network module stand-in on {0}:{1}, MAC {2}", ip, port, BitConverter.ToString(mac));
                ManualResetEvent quit = new ManualResetEvent(false);
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; quit.Set(); };
                Thread input = new Thread(() =>
                {
                    string line;
                    while ((line = Console.ReadLine()) != null)
                    {
                        if (line.Trim() == "q")
                        {
                            quit.Set();
                            return;
                        }
                    }
                });
                input.IsBackground = true;
                input.Start();
                quit.WaitOne();
            }
            return 0;
        }
    }
}
