using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace BTS.Tests
{
    public class DebugSwitchStartTests
    {
        /// <summary>
        /// The built client (a debug build) started as a user starts it, from a folder of its own that links the
        /// program's files and holds a TestSimu.ini with BTSClientDebug=1: it ends at once instead of opening.
        /// </summary>
        [Fact]
        public void TheClientDoesNotStartWhileADebugSwitchIsOn()
        {
            string dir = Path.Combine(Path.GetTempPath(), "bts-debug-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "tmp"));
            try
            {
                string bin = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
                string[] files = Directory.GetFiles(bin).Select(f => "\"" + f + "\"").ToArray();
                using (Process ln = Process.Start(new ProcessStartInfo("ln", "-s " + string.Join(" ", files) + " \"" + dir + "\"") { UseShellExecute = false }))
                {
                    ln.WaitForExit();
                    Assert.Equal(0, ln.ExitCode);
                }
                File.WriteAllText(Path.Combine(dir, "TestSimu.ini"), "[TestSimu]\r\nBTSClientDebug=1\r\n");

                ProcessStartInfo si = new ProcessStartInfo(Path.Combine(dir, "BTS.exe")) { UseShellExecute = false, WorkingDirectory = dir };
                // Pipes of its own: a client running beside it would otherwise take its start over.
                si.EnvironmentVariables["TMPDIR"] = Path.Combine(dir, "tmp");
                using (Process p = Process.Start(si))
                {
                    bool ended = p.WaitForExit(60000);
                    if (!ended)
                    {
                        p.Kill();
                    }
                    Assert.True(ended, "the client started");
                    Assert.Equal(0, p.ExitCode);
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
