// Stands in for the Mitsubishi PLC of the Plus auto line: starts the MC-3E binary stand-in on
// 127.0.0.1 or the address after --ip (port from the first argument, default 5000) and runs until
// Enter or the process ends.
using System;
using System.Net;
using System.Threading;

namespace PlcServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 5000;
            IPAddress address = IPAddress.Loopback;
            int ip = Array.IndexOf(args, "--ip");
            if (ip >= 0 && (ip + 1 >= args.Length || !IPAddress.TryParse(args[ip + 1], out address))
                || args.Length > 0 && ip != 0 && !int.TryParse(args[0], out port))
            {
                Console.WriteLine("usage: PlcServer.exe [port] [--ip 127.0.0.1]");
                return 1;
            }
            McServer server = new McServer(port);
            server.Address = address;
            server.Start();
            Console.WriteLine("PLC (MC-3E binary) on " + address + ":" + server.Port);
            if (Console.IsInputRedirected)
            {
                Thread.Sleep(Timeout.Infinite);
            }
            Console.ReadLine();
            server.Stop();
            return 0;
        }
    }
}
