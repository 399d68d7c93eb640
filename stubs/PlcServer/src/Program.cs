// Stands in for the Mitsubishi PLC of the Plus auto line: starts the MC-3E binary stand-in on
// 127.0.0.1 (port from the first argument, default 5000) and runs until Enter or the process ends.
using System;
using System.Threading;

namespace PlcServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 5000;
            if (args.Length > 0 && !int.TryParse(args[0], out port))
            {
                Console.WriteLine("usage: PlcServer.exe [port]");
                return 1;
            }
            McServer server = new McServer(port);
            server.Start();
            Console.WriteLine("PLC (MC-3E binary) on 127.0.0.1:" + server.Port);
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
