// Stands in for the calibration multimeter (a device). Start:
// mono Multimeter.exe [--ip 127.0.0.1] [--port 5025] [--value 3.6 | --value-file path]
// With --value-file the reading is the number in the file when the reading is taken.
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Threading;

namespace Multimeter
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            IPAddress ip = IPAddress.Loopback;
            int port = 5025;
            double value = 0;
            string valueFile = null;
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    string arg = i + 1 < args.Length ? args[i + 1] : null;
                    switch (args[i])
                    {
                        case "--ip": ip = IPAddress.Parse(arg); i++; break;
                        case "--port": port = int.Parse(arg); i++; break;
                        case "--value": value = double.Parse(arg, CultureInfo.InvariantCulture); i++; break;
                        case "--value-file": valueFile = arg ?? throw new ArgumentException("--value-file needs a path"); i++; break;
                        default: throw new ArgumentException("unknown option " + args[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                Console.Error.WriteLine("usage: Multimeter.exe [--ip 127.0.0.1] [--port 5025] [--value 3.6 | --value-file path]");
                return 2;
            }

            Func<double> reading = () => value;
            if (valueFile != null)
            {
                reading = () =>
                {
                    double v;
                    return File.Exists(valueFile) && double.TryParse(File.ReadAllText(valueFile).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : value;
                };
            }
            using (Multimeter meter = new Multimeter(ip, port, reading))
            {
                meter.Start();
                Console.WriteLine("multimeter stand-in on {0}:{1}", ip, meter.Port);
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
