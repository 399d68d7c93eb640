// Stands in for the KB line's fixture device (TCP 8100): a console where the operator plays the
// fixture. Lines: "tray <SN> <mode> <flags 0/1 a channel>", "start", "over", "require", "reset",
// "emg", "quit".
using System;

namespace KbDevice
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 8100;
            if (args.Length > 1 && args[0] == "--port")
            {
                port = int.Parse(args[1]);
            }
            using (KbFixture fixture = new KbFixture(port))
            {
                fixture.TextReceived += t => Console.WriteLine("< " + t);
                fixture.Start();
                Console.WriteLine("KB fixture stand-in on 127.0.0.1:{0}", fixture.Port);
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    string[] w = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (w.Length == 0) continue;
                    switch (w[0])
                    {
                        case "tray":
                            if (w.Length < 4) break;
                            bool[] cells = new bool[w[3].Length];
                            for (int i = 0; i < cells.Length; i++)
                            {
                                cells[i] = w[3][i] == '1';
                            }
                            fixture.PutTray(w[1], w[2], cells);
                            break;
                        case "start": fixture.StartTest(); break;
                        case "over": fixture.TestOver(); break;
                        case "require": fixture.RequireData(); break;
                        case "reset": fixture.Reset(); break;
                        case "emg": fixture.EmergencyStop(); break;
                        case "quit": return 0;
                    }
                }
            }
            return 0;
        }
    }
}
