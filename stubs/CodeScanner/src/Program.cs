// Stands in for the line's tray code scanner (a device). Start:
// mono CodeScanner.exe [--ip 127.0.0.1] [--port 9004] [--search-port 9003] [--codes path | --code TEXT | --prefix TRAY]
// --codes: the codes to give, one a line; each read takes the first line and removes it from the file (a test or
//          an operator adds lines as trays arrive); an empty or missing file reads nothing (ERROR).
// --code:  every read gives this code.
// --prefix (the default, "TRAY"): each read gives the prefix and a running number (TRAY0001, TRAY0002 ...).
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;

namespace CodeScanner
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            IPAddress ip = IPAddress.Loopback;
            int port = 9004;
            int searchPort = 9003;
            string codesFile = null;
            string fixedCode = null;
            string prefix = "TRAY";
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    string arg = i + 1 < args.Length ? args[i + 1] : null;
                    switch (args[i])
                    {
                        case "--ip": ip = IPAddress.Parse(arg); i++; break;
                        case "--port": port = int.Parse(arg); i++; break;
                        case "--search-port": searchPort = int.Parse(arg); i++; break;
                        case "--codes": codesFile = arg ?? throw new ArgumentException("--codes needs a path"); i++; break;
                        case "--code": fixedCode = arg ?? throw new ArgumentException("--code needs a text"); i++; break;
                        case "--prefix": prefix = arg ?? throw new ArgumentException("--prefix needs a text"); i++; break;
                        default: throw new ArgumentException("unknown option " + args[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                Console.Error.WriteLine("usage: CodeScanner.exe [--ip 127.0.0.1] [--port 9004] [--search-port 9003] [--codes path | --code TEXT | --prefix TRAY]");
                return 2;
            }

            int count = 0;
            object fileLock = new object();
            Func<string> next = () => prefix + (Interlocked.Increment(ref count)).ToString("D4");
            if (fixedCode != null)
            {
                next = () => fixedCode;
            }
            else if (codesFile != null)
            {
                next = () =>
                {
                    lock (fileLock)
                    {
                        if (!File.Exists(codesFile)) return null;
                        string[] lines = File.ReadAllLines(codesFile).Where(l => l.Trim().Length > 0).ToArray();
                        if (lines.Length == 0) return null;
                        File.WriteAllLines(codesFile, lines.Skip(1));
                        return lines[0].Trim();
                    }
                };
            }
            using (CodeScanner scanner = new CodeScanner(ip, port, searchPort, next, "SR-1000", "CodeScanner"))
            {
                scanner.Start();
                Console.WriteLine("code scanner stand-in on {0}:{1}", ip, scanner.Port);
                ManualResetEvent quit = new ManualResetEvent(false);
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; quit.Set(); };
                quit.WaitOne();
            }
            return 0;
        }
    }
}
