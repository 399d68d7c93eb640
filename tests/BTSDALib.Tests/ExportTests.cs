/*
 * Exports the generated test files with each ChildFrame export type, then reads the saved workbook
 * back with NPOI to check sheet names, row counts and chosen cells. Export sets up a frame, starts
 * its export thread and polls every 20 ms until the status is complete or failed, or 60 s pass.
 * Along the way it can record each status and progress value the frame reports through ResetStatus
 * and ResetProgress. ExportBook asserts that the export completed before it opens the file. Cell
 * returns numeric cells as double and all others as string, so expected numbers are written as
 * doubles such as 18.0.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Common;
using Common.Resource;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace BTSDALib.Tests
{
    /// <summary>
    /// Each report kind exported by ChildFrame's export thread, as BTSDAExReport drives it.
    /// </summary>
    public class ExportTests
    {
        private static SysConfigParam NewConfig()
        {
            SysConfigParam config = new SysConfigParam();
            config.Init();
            return config;
        }

        private static ChildFrame Export(SystemDA.ExportType type, string dataFile, SysConfigParam config, out string saveFile,
            List<ChildFrame.SaveAsStatus> statuses = null, List<int> progress = null)
        {
            saveFile = TestFiles.NewPath(".xlsx");
            ChildFrame frame = new ChildFrame();
            frame.SysConfig = config;
            frame.SaveAsPath = saveFile;
            frame.ClientVersion = "test 1.0";
            frame.SaveAsExcel = true;
            frame.ExportType = type;
            frame.FilePathName = dataFile;
            if (statuses != null)
            {
                // The handlers can run while the test thread polls, so each list is locked while
                // it is added to.
                frame.ResetStatus += (s, e) => { lock (statuses) statuses.Add(frame.SaveAsStatuss); };
            }
            if (progress != null)
            {
                frame.ResetProgress += (s, e) => { lock (progress) progress.Add(frame.SaveAsProgress); };
            }
            frame.StartExportThread();
            Stopwatch sw = Stopwatch.StartNew();
            while (frame.SaveAsStatuss != ChildFrame.SaveAsStatus.SaveasComplete
                && frame.SaveAsStatuss != ChildFrame.SaveAsStatus.SaveAsFailed
                && frame.SaveAsStatuss != ChildFrame.SaveAsStatus.DownloadDataFailed
                && sw.ElapsedMilliseconds < 60000)
            {
                Thread.Sleep(20);
            }
            return frame;
        }

        private static IWorkbook ExportBook(SystemDA.ExportType type, string dataFile, SysConfigParam config)
        {
            string saveFile;
            using (ChildFrame frame = Export(type, dataFile, config, out saveFile))
            {
                // The frame is disposed before the saved workbook is opened.
                Assert.Equal(ChildFrame.SaveAsStatus.SaveasComplete, frame.SaveAsStatuss);
            }
            using (FileStream fs = File.OpenRead(saveFile))
            {
                return new XSSFWorkbook(fs);
            }
        }

        private static object Cell(ISheet sheet, int row, int col)
        {
            ICell cell = sheet.GetRow(row).GetCell(col);
            return cell.CellType == CellType.Numeric ? (object)cell.NumericCellValue : cell.StringCellValue;
        }

        [Fact]
        public void LayerPutsRecordsStepsAndCyclesOnSheetsWithProgressToTheEnd()
        {
            List<ChildFrame.SaveAsStatus> statuses = new List<ChildFrame.SaveAsStatus>();
            List<int> progress = new List<int>();
            string saveFile;
            using (ChildFrame frame = Export(SystemDA.ExportType.Layer, TestFiles.TwoCycles(".ndax"), NewConfig(), out saveFile, statuses, progress))
            {
                // The frame must pass through exactly these three statuses in this order.
                Assert.Equal(new[] { ChildFrame.SaveAsStatus.waitSave, ChildFrame.SaveAsStatus.savingAs, ChildFrame.SaveAsStatus.SaveasComplete }, statuses.ToArray());
                Assert.Equal(100, progress[progress.Count - 1]);
                // Comparing the list with its own sorted copy without duplicates requires progress
                // to rise at every report, with no value repeated or going back.
                Assert.Equal(progress, new List<int>(new SortedSet<int>(progress)));
            }
            IWorkbook book;
            using (FileStream fs = File.OpenRead(saveFile))
            {
                book = new XSSFWorkbook(fs);
            }
            Assert.Equal(3, book.NumberOfSheets);
            ISheet record = book.GetSheet("Record");
            // There is a header plus thirty records, so each row index equals the record's
            // sequence ID, as row 18 shows.
            Assert.Equal(30, record.LastRowNum);
            Assert.Equal(Resource.seqID, Cell(record, 0, 0));
            Assert.Equal(18.0, Cell(record, 18, 0));
            Assert.Equal(3.9, (double)Cell(record, 18, 5), 6);
            Assert.Equal("2026-12-01 08:18:00", Cell(record, 18, 12));
            ISheet step = book.GetSheet("Step");
            // There is one row per step, six in all, and the last is the second cycle's discharge.
            Assert.Equal(6, step.LastRowNum);
            Assert.Equal(StepType.Text(StepType.type.CC_DChg), Cell(step, 6, 3));
            ISheet cycle = book.GetSheet("Cycle");
            // There is one row per cycle.
            Assert.Equal(2, cycle.LastRowNum);
            Assert.Equal(0.075, (double)Cell(cycle, 2, 2), 5);
            Assert.Equal(90.0, (double)Cell(cycle, 2, 3), 2);
        }

        [Fact]
        public void LayerSplitsRecordsPastTheRowLimitAndAddsAuxWhenAsked()
        {
            SysConfigParam config = NewConfig();
            // With 20 rows to a sheet, Record holds the header and records 1 to 19, and Record2
            // holds the header and the remaining 11, starting at 20.
            config.SysDA.ExcelMaxRow = 20;
            // ExportAux adds the Aux sheet.
            config.SysDA.ExportAux = true;
            IWorkbook book = ExportBook(SystemDA.ExportType.Layer, TestFiles.TwoCycles(".ndax"), config);
            Assert.Equal(19, book.GetSheet("Record").LastRowNum);
            ISheet record2 = book.GetSheet("Record2");
            Assert.Equal(11, record2.LastRowNum);
            Assert.Equal(20.0, Cell(record2, 1, 0));
            ISheet aux = book.GetSheet("Aux");
            Assert.Equal(4, aux.LastRowNum);
            Assert.Equal(2.0, Cell(aux, 4, 0));
            Assert.Equal(30.4, (double)Cell(aux, 4, 3), 6);
        }

        [Fact]
        public void CustomWritesRecordsInTheUsersUnits()
        {
            SysConfigParam config = NewConfig();
            // Unit 3 for voltage and current writes milli values: 3.9 becomes 3900 and the title
            // carries (mV).
            config.SysUnit.Volt = 3;
            config.SysUnit.Curr = 3;
            IWorkbook book = ExportBook(SystemDA.ExportType.Custom, TestFiles.TwoCycles(".ndax"), config);
            ISheet record = book.GetSheet("Record");
            Assert.Equal(Resource.Voltage + "(mV)", Cell(record, 0, 5));
            Assert.Equal(3900.0, (double)Cell(record, 18, 5), 6);
            Assert.Equal(1000.0, (double)Cell(record, 18, 6), 6);
        }

        [Fact]
        public void GeneralPutsTestInfoCyclesAndStepsOnOneSheet()
        {
            IWorkbook book = ExportBook(SystemDA.ExportType.General, TestFiles.TwoCycles(".ndax"), NewConfig());
            Assert.Equal(1, book.NumberOfSheets);
            ISheet sheet = book.GetSheet("General");
            // Test info comes first, with the client version at row 5. The cycle table follows
            // under its header at row 7, then the step table under its header at row 11, ending
            // with step 6 at row 17.
            Assert.Equal("1-2-3", Cell(sheet, 0, 1));
            Assert.Equal("42", Cell(sheet, 1, 1));
            Assert.Equal("test 1.0", Cell(sheet, 5, 1));
            Assert.Equal(Resource.cycleID, Cell(sheet, 7, 0));
            Assert.Equal(0.075, (double)Cell(sheet, 9, 2), 5);
            Assert.Equal(Resource.stepIndex, Cell(sheet, 11, 0));
            Assert.Equal(6.0, Cell(sheet, 17, 0));
        }

        [Fact]
        public void HuaChengListsTheFormationStepsInMilliUnits()
        {
            IWorkbook book = ExportBook(SystemDA.ExportType.HuaCheng, TestFiles.TwoCycles(".ndax"), NewConfig());
            ISheet sheet = book.GetSheet("Formation");
            // There is a header plus one row per step.
            Assert.Equal(6, sheet.LastRowNum);
            Assert.Equal(3600.0, (double)Cell(sheet, 3, 3), 6);
            Assert.Equal(75.0, (double)Cell(sheet, 3, 4), 2);
        }

        [Fact]
        public void SimulationPowerIsPositiveForDischargeWhenSimAsDC()
        {
            string data = TestFiles.TwoCycles(".ndax");
            IWorkbook book = ExportBook(SystemDA.ExportType.WorkSimulation, data, NewConfig());
            // By default this power cell is negative, and IsSimAsDC flips its sign.
            Assert.Equal(-3.8, (double)Cell(book.GetSheet("Simulation"), 13, 5), 6);
            SysConfigParam config = NewConfig();
            config.SysDA.IsSimAsDC = true;
            book = ExportBook(SystemDA.ExportType.WorkSimulation, data, config);
            Assert.Equal(3.8, (double)Cell(book.GetSheet("Simulation"), 13, 5), 6);
        }

        [Fact]
        public void CycleReportGivesRetentionAgainstTheFirstDischarge()
        {
            // Cycle 1 has two steps written with the third value 2, which is the discharge in the
            // curve test, and cycle 2 has one. If each such step holds the same capacity, cycle 2
            // holds half of cycle 1, which is the expected 50.
            string data = TestFiles.Write(".ndax",
                Tuple.Create(1u, (byte)1, (byte)1), Tuple.Create(1u, (byte)2, (byte)2), Tuple.Create(1u, (byte)3, (byte)2),
                Tuple.Create(2u, (byte)1, (byte)1), Tuple.Create(2u, (byte)2, (byte)2));
            IWorkbook book = ExportBook(SystemDA.ExportType.CycleReport, data, NewConfig());
            ISheet sheet = book.GetSheet("Cycle");
            Assert.Equal("Retention(%)", Cell(sheet, 0, 8));
            Assert.Equal(100.0, (double)Cell(sheet, 1, 8), 6);
            Assert.Equal(50.0, (double)Cell(sheet, 2, 8), 6);
        }

        [Fact]
        public void AMissingFileEndsAsDownloadFailed()
        {
            string saveFile;
            using (ChildFrame frame = Export(SystemDA.ExportType.Layer, TestFiles.NewPath(".ndax"), NewConfig(), out saveFile))
            {
                // A missing data file ends in DownloadDataFailed, and no workbook is created.
                Assert.Equal(ChildFrame.SaveAsStatus.DownloadDataFailed, frame.SaveAsStatuss);
                Assert.False(File.Exists(saveFile));
            }
        }
    }
}
