// Stands in for the Omron PLC of the DCR line (a device): starts the FINS/TCP stand-in. Start:
// mono OmronPlc.exe [--ip 127.0.0.1] [--port 9600] [--node 1]
using System;
using System.Net;
using System.Threading;

namespace OmronPlc
{
    /// <summary>
    /// Parses --ip, --port and --node, and prints usage and returns 2 on a bad option. It then
    /// serves FINS until Ctrl+C sets the quit event, which stops the listener.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            IPAddress ip = IPAddress.Loopback;
            int port = 9600;
            byte node = 1;
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    string arg = i + 1 < args.Length ? args[i + 1] : null;
                    switch (args[i])
                    {
                        case "--ip": ip = IPAddress.Parse(arg); i++; break;
                        case "--port": port = int.Parse(arg); i++; break;
                        case "--node": node = byte.Parse(arg); i++; break;
                        default: throw new ArgumentException("unknown option " + args[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                Console.Error.WriteLine("usage: OmronPlc.exe [--ip 127.0.0.1] [--port 9600] [--node 1]");
                return 2;
            }
            FinsServer server = new FinsServer(ip, port, node);
            server.Start();
            Console.WriteLine("Omron PLC (FINS/TCP) on {0}:{1}", ip, server.Port);
            ManualResetEvent quit = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; quit.Set(); };
            quit.WaitOne();
            server.Stop();
            return 0;
        }
    }
}
