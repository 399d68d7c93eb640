/*
 * Runs BTSDAExReport's Main through reflection with export arguments. It checks the outcome
 * through the shared log file and the written workbook. Every run appends to the same LogFile
 * instance, so each check looks for its own line with Contains rather than matching the whole log.
 * The data files come from TestFiles, and the workbooks are opened with NPOI.
 */
using System;
using System.IO;
using Common;
using NPOI.XSSF.UserModel;
using Xunit;

namespace BTSDALib.Tests
{
    /// <summary>
    /// BTSDAExReport's command line: export &lt;type&gt; &lt;file.ndax&gt; &lt;out.xlsx&gt;.
    /// </summary>
    public class RunCmdTests
    {
        private static string ReadLog()
        {
            // Flushing first puts lines the logger still buffers into the file before it is read.
            // ReadWrite sharing lets this open succeed while the logger keeps the file open.
            LogFile.GetInstance().Flush();
            string path = LogFile.GetInstance().LogFilePath;
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (StreamReader sr = new StreamReader(fs))
            {
                return sr.ReadToEnd();
            }
        }

        private static void RunMain(params string[] args)
        {
            // Main takes one string array, so the arguments go in as the single element of the
            // invoke array. A static entry point needs no target, hence the null.
            typeof(BTSDAExReport.RunCmd).Assembly.EntryPoint.Invoke(null, new object[] { args });
        }

        [Fact]
        public void AnExportEndsWithItsWorkbook()
        {
            string data = TestFiles.TwoCycles(".ndax");
            string save = TestFiles.NewPath(".xlsx");
            RunMain("export", "cyclereport", data, save);
            using (FileStream fs = File.OpenRead(save))
            {
                Assert.Equal(2, new XSSFWorkbook(fs).GetSheet("Cycle").LastRowNum);
            }
            // The logged line repeats the command's arguments joined by spaces and ends with the
            // progress value 100.
            Assert.Contains("export cyclereport " + data + " " + save + "  导出进度:100", ReadLog());
        }

        [Fact]
        public void AWrongArgumentCountIsRefused()
        {
            string save = TestFiles.NewPath(".xlsx");
            // Three arguments instead of the four that an export takes.
            RunMain("export", "layer", save);
            Assert.Contains("[ERR] 命令格式不对", ReadLog());
        }

        /// <summary>
        /// An unknown report type is logged as not supported; the export goes on as a layer report.
        /// </summary>
        [Fact]
        public void AnUnknownReportTypeIsLogged()
        {
            string data = TestFiles.TwoCycles(".ndax");
            string save = TestFiles.NewPath(".xlsx");
            RunMain("export", "pie", data, save);
            Assert.Contains("[ERR] 暂不支持的报表类型:pie", ReadLog());
            using (FileStream fs = File.OpenRead(save))
            {
                Assert.NotNull(new XSSFWorkbook(fs).GetSheet("Step"));
            }
        }

        [Fact]
        public void AnotherFileTypeIsRefused()
        {
            string data = TestFiles.TwoCycles(".nda");
            string save = TestFiles.NewPath(".xlsx");
            RunMain("export", "layer", data, save);
            Assert.Contains("[ERR] 暂不支持的文件类型:.nda", ReadLog());
            // The refused file type leaves no workbook at the save path.
            Assert.False(File.Exists(save));
        }
    }
}
