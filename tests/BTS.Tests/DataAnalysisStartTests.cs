using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace BTS.Tests
{
    public class DataAnalysisStartTests
    {
        /// <summary>
        /// The data analysis program the client starts beside itself (the menu bar's data analysis: BTSDAEx.exe in the
        /// client's folder with ####LANGUAGE=n) starts. The client's handlers build the path from
        /// Application.StartupPath, which under the test host is the host's folder, so the command line is given here
        /// from the folder the client is built into.
        /// </summary>
        [Fact]
        public void TheClientsDataAnalysisProgramStartsFromItsFolder()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            string log = Path.Combine(dir, "Log", "BTSDA80_" + DateTime.Now.ToString("yyyyMMdd") + ".log");
            long before = File.Exists(log) ? new FileInfo(log).Length : 0;
            using (Process p = Process.Start(Path.Combine(dir, "BTSDAEx.exe"), "####LANGUAGE=0"))
            {
                try
                {
                    // Its log takes the line of its start.
                    Assert.True(MainWindow.PumpUntil(() => File.Exists(log) && new FileInfo(log).Length > before, 60000));
                    Assert.False(p.HasExited);
                }
                finally
                {
                    p.Kill();
                }
            }
        }
    }
}
