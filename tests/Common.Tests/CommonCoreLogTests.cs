/*
 * Checks that LogFile writes error lines to a file in a fresh folder and leaves debug lines out
 * when InitLog gets false.
 */
using System;
using System.IO;
using Xunit;

namespace Common.Tests
{
    public class CommonCoreLogTests
    {
        [Fact]
        public void LogLineReachesTheLogFile()
        {
            LogFile log = LogFile.GetInstance();
            // LogFile is a shared instance, so the folder is set before InitLog. The GUID mark
            // stops other tests' lines from matching.
            log.LogDir = Path.Combine(Path.GetTempPath(), "CommonCoreLog_" + Guid.NewGuid().ToString("N"));
            log.InitLog("CommonCoreTest", false);

            string mark = Guid.NewGuid().ToString("N");
            LogFile.LogErr("error " + mark);
            LogFile.LogDebug("debug " + mark);
            log.Flush();

            string[] lines = File.ReadAllLines(log.LogFilePath);
            Assert.Contains(lines, l => l.EndsWith("[ERR] error " + mark));
            Assert.DoesNotContain(lines, l => l.Contains("debug " + mark));
            Assert.StartsWith("CommonCoreTest_", Path.GetFileName(log.LogFilePath));
            Directory.Delete(log.LogDir, true);
        }
    }
}
