// Stands in for the USR communication box (a device). Start:
// mono UsrBox.exe [--ip 127.0.0.1] [--port <the client's search port>] [--mac D8-B0-4C-00-00-01] [--client <device IP>]...
using System;
using System.Net;
using System.Threading;
using Common;

namespace UsrBox
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            IPAddress ip = IPAddress.Loopback;
            int port = CommBoxParam.SEARCH_PORT;
            string mac = null;
            System.Collections.Generic.List<string> clients = new System.Collections.Generic.List<string>();
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    string value = i + 1 < args.Length ? args[i + 1] : null;
                    switch (args[i])
                    {
                        case "--ip": ip = IPAddress.Parse(value); i++; break;
                        case "--port": port = int.Parse(value); i++; break;
                        case "--mac": mac = value; i++; break;
                        case "--client": clients.Add(IPAddress.Parse(value).ToString()); i++; break;
                        default: throw new ArgumentException("unknown option " + args[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                Console.Error.WriteLine("usage: UsrBox.exe [--ip 127.0.0.1] [--port {0}] [--mac D8-B0-4C-00-00-01] [--client <device IP>]...", CommBoxParam.SEARCH_PORT);
                return 2;
            }

            using (UsrBox box = new UsrBox(ip, port))
            {
                if (mac != null)
                {
                    box.Mac = mac;
                }
                box.SocketClients.AddRange(clients);
                box.Start();
                Console.WriteLine("USR box stand-in on {0}:{1}, MAC {2}", ip, box.Port, box.Mac);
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
