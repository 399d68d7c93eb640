/*
 * Runs ChildFrame's export twice on the thirty-record two-cycle file with ExportMinSeqID set. It
 * checks that only records after that ID reach the Record sheet and that MaxSeqID reports the
 * highest ID exported. Export starts the export thread, then polls the status every 20 ms until it
 * reaches a final state or 60 s pass.
 */
using System.Diagnostics;
using System.IO;
using System.Threading;
using Common;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace BTSDALib.Tests
{
    public class ExportAfterSeqTests
    {
        /// <summary>
        /// A repeated backup of one test (BackupWnd) exports only the records after the last one it
        /// saved, and learns the new last one; with nothing new it keeps the old one.
        /// </summary>
        [Fact]
        public void ExportTakesOnlyRecordsAfterTheGivenOne()
        {
            string data = TestFiles.TwoCycles(".ndax");
            string saveFile = TestFiles.NewPath(".xlsx");
            // After ID 25, records 26 to 30 are exported and MaxSeqID becomes 30.
            using (ChildFrame frame = Export(data, saveFile, 25))
            {
                Assert.Equal(ChildFrame.SaveAsStatus.SaveasComplete, frame.SaveAsStatuss);
                Assert.Equal(30u, frame.MaxSeqID);
            }
            using (FileStream fs = File.OpenRead(saveFile))
            {
                ISheet record = new XSSFWorkbook(fs).GetSheet("Record");
                // Row 0 holds the header, so a LastRowNum of 5 means five records.
                Assert.Equal(5, record.LastRowNum);
                Assert.Equal(26.0, record.GetRow(1).GetCell(0).NumericCellValue);
            }
            // After ID 30 nothing is new, so MaxSeqID stays at 30.
            using (ChildFrame frame = Export(data, TestFiles.NewPath(".xlsx"), 30))
            {
                Assert.Equal(30u, frame.MaxSeqID);
            }
        }

        private static ChildFrame Export(string dataFile, string saveFile, uint afterSeqID)
        {
            SysConfigParam config = new SysConfigParam();
            config.Init();
            ChildFrame frame = new ChildFrame();
            frame.SysConfig = config;
            frame.SaveAsPath = saveFile;
            frame.SaveAsExcel = true;
            frame.ExportType = SystemDA.ExportType.Layer;
            frame.FilePathName = dataFile;
            frame.ExportMinSeqID = afterSeqID;
            frame.StartExportThread();
            Stopwatch sw = Stopwatch.StartNew();
            // When the time runs out, the frame is returned in whatever status it had, and the
            // caller's assertion reports it.
            while (frame.SaveAsStatuss != ChildFrame.SaveAsStatus.SaveasComplete
                && frame.SaveAsStatuss != ChildFrame.SaveAsStatus.SaveAsFailed
                && frame.SaveAsStatuss != ChildFrame.SaveAsStatus.DownloadDataFailed
                && sw.ElapsedMilliseconds < 60000)
            {
                Thread.Sleep(20);
            }
            return frame;
        }
    }
}
