// Stands in for the BtsServer service (not in this repository): the server the client reaches on
// TCP 8001. Start: mono BtsServer.exe [--ip 127.0.0.1] [--port 8001] [--units 2] [--devid 1] [--devtype BTSEIS8] [--speed 1] [--rt 1000] [--data DIR] [--admin admin] [--admin-pwd admin] [--plc-trays 1,2] [--upgraded-devtype TYPE] [--plc-type MiniCell]
using System;
using System.Threading;

namespace BtsServer
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            ServerOptions options;
            try
            {
                options = ServerOptions.Parse(args);
                options.ApplyIni(typeof(Program).Assembly.Location, System.Array.IndexOf(args, "--port") >= 0, System.Array.IndexOf(args, "--data") >= 0);
            }
            catch (ArgumentException ex)
            {
                Console.Error.WriteLine(ex.Message);
                Console.Error.WriteLine("usage: BtsServer.exe [--ip 127.0.0.1] [--port 8001] [--units 2] [--devid 1] [--devtype BTSEIS8] [--speed 1] [--rt 1000] [--data DIR] [--admin admin] [--admin-pwd admin] [--plc-trays 1,2] [--plc-type MiniCell]");
                return 2;
            }

            using (BtsServer server = new BtsServer(options))
            {
                server.Start();
                Console.WriteLine("BtsServer stand-in listening on {0}:{1}, device {2}-{3} with {4} channels",
                    options.IP, options.Port, server.Device.DevType, server.Device.DevID, server.Device.Channels.Count);

                ManualResetEvent quit = new ManualResetEvent(false);
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; quit.Set(); };
                // A line "q" on stdin ends the program; when stdin ends (or is not a terminal)
                // it runs until it is stopped (Ctrl-C or a signal).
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
