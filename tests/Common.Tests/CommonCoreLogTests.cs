/*
 * Checks the LogFile singleton against the file it writes. Each test points it at a new temp
 * directory, calls InitLog, logs through the static helpers, flushes, and reads the file from disk
 * before deleting the directory. One test shows that with InitLog's second argument false, debug
 * lines are left out while error lines end in "[ERR]". The other aborts writer threads in the
 * middle of logging and checks that a later line still reaches the file.
 */
using System;
using System.IO;
using System.Threading;
using Xunit;

namespace Common.Tests
{
    public class CommonCoreLogTests
    {
        [Fact]
        public void LogLineReachesTheLogFile()
        {
            LogFile log = LogFile.GetInstance();
            log.LogDir = Path.Combine(Path.GetTempPath(), "CommonCoreLog_" + Guid.NewGuid().ToString("N"));
            log.InitLog("CommonCoreTest", false);

            string mark = Guid.NewGuid().ToString("N");
            LogFile.LogErr("error " + mark);
            LogFile.LogDebug("debug " + mark);
            // Flushed before reading so the file already holds the lines just logged.
            log.Flush();

            string[] lines = File.ReadAllLines(log.LogFilePath);
            Assert.Contains(lines, l => l.EndsWith("[ERR] error " + mark));
            Assert.DoesNotContain(lines, l => l.Contains("debug " + mark));
            Assert.StartsWith("CommonCoreTest_", Path.GetFileName(log.LogFilePath));
            Directory.Delete(log.LogDir, true);
        }

        /// <summary>
        /// A thread of the program aborted while it wrote the log (the upgrade and download threads are ended so)
        /// leaves the log open to the lines logged after it.
        /// </summary>
        [Fact]
        public void ALineLoggedAfterAThreadWasAbortedWhileLoggingReachesTheLogFile()
        {
            LogFile log = LogFile.GetInstance();
            log.LogDir = Path.Combine(Path.GetTempPath(), "CommonCoreLog_" + Guid.NewGuid().ToString("N"));
            log.InitLog("CommonCoreAbortTest", false);
            // Seed 1 makes the 40 abort delays, each 1 to 14 ms, the same on every run.
            Random random = new Random(1);
            for (int round = 0; round < 40; round++)
            {
                Thread writer = new Thread(() =>
                {
                    while (true)
                    {
                        LogFile.LogHit("busy");
                        log.Flush();
                    }
                });
                writer.Start();
                Thread.Sleep(random.Next(1, 15));
                // Abort raises ThreadAbortException wherever the writer is, often inside LogHit or
                // Flush; Join waits until the thread has fully ended before the next line is
                // logged.
                writer.Abort();
                writer.Join();

                string mark = Guid.NewGuid().ToString("N");
                LogFile.LogHit(mark);
                log.Flush();
                Assert.Contains(mark, File.ReadAllText(log.LogFilePath));
            }
            Directory.Delete(log.LogDir, true);
        }
    }
}
