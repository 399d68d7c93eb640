// Stands in for the update server. Start: mono UpdateServer.exe [--ip 127.0.0.1] [--port 9001] [--dir folder]
// (the folder holds versions.json and the files it names).
using System;
using System.Threading;

namespace UpdateServer
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            string ip = "127.0.0.1";
            int port = 9001;
            string dir = ".";
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--ip": ip = args[i + 1]; break;
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--dir": dir = args[i + 1]; break;
                    default:
                        Console.Error.WriteLine("unknown option " + args[i]);
                        return 1;
                }
            }
            using (UpdateServer server = new UpdateServer(ip, port, dir))
            {
                server.Start();
                Console.WriteLine("update server on http://{0}:{1}/ serving {2}", ip, port, dir);
                // Runs until it is stopped (Ctrl-C or a signal).
                ManualResetEvent quit = new ManualResetEvent(false);
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; quit.Set(); };
                quit.WaitOne();
            }
            return 0;
        }
    }
}
