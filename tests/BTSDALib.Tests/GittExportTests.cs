/*
 * Builds two GITT pulses from a written data file of rest, charge, rest, charge and rest, and
 * checks the Excel workbook that ExportGittExcel.Run makes from them. Pulses writes the file and
 * reads its step statistics. It groups each rest, charge and following rest into a GittParam and
 * computes it with MakeGitt. Both tests pass that list to Run and reopen the saved .xlsx with
 * NPOI. The first test passes a BTSData, a progress sink and the default config; the second passes
 * neither and turns the optional columns and blocks off, which moves the title row to the top of
 * the sheet.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BTSDALib.Export;
using BTSDALib.GITT;
using Common.Nda;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace BTSDALib.Tests
{
    /// <summary>
    /// The GITT export (WinGITTExport -> ExportGittExcel.Run) of pulses worked out from a data
    /// file by GittParam.
    /// </summary>
    public class GittExportTests
    {
        private class Progress : ReportBase.IProgress
        {
            public int Last;

            public void UpdateProgress(int nPos, int nTotal)
            {
                // Integer percent of nPos over nTotal. The test reads only the last value, which
                // is 100 when the final call passes nPos equal to nTotal.
                Last = nPos * 100 / nTotal;
            }
        }

        /// <summary>
        /// Returns the computed pulses, and through path the written file, so a test can compare
        /// the sheet's source cell with it.
        /// </summary>
        private static List<GittParam> Pulses(out string path)
        {
            // rest, charge, rest, charge, rest: two pulses
            path = TestFiles.Write(".ndax",
                Tuple.Create(1u, (byte)1, (byte)4), Tuple.Create(1u, (byte)2, (byte)1), Tuple.Create(1u, (byte)3, (byte)4),
                Tuple.Create(1u, (byte)4, (byte)1), Tuple.Create(1u, (byte)5, (byte)4));
            List<Common.Nda.Curve.StepParam> steps;
            using (NdaFile file = TestFiles.Open(path))
            {
                steps = file.StepStatistics();
            }
            GittCondition cnd = new GittCondition { T = GittCondition.type.ByL, L = "0.01" };
            List<GittParam> list = new List<GittParam>();
            // The steps are rest, charge, rest, charge, rest, so a window of three moved two at a
            // time gives pulses at indexes 0-2 and 2-4, which share the middle rest. With five
            // steps the loop stops at i = 4, because 4 + 2 is not below 5.
            for (int i = 0; i + 2 < steps.Count; i += 2)
            {
                Assert.True(GittParam.IsValidStepTeam(steps[i].StepTypee, steps[i + 1].StepTypee, steps[i + 2].StepTypee));
                GittParam p = new GittParam();
                p.SetStepValue(steps[i], steps[i + 1], steps[i + 2]);
                // the test file's rests all stand at 4.0 V: let the rest after a pulse settle
                // 10 mV higher, as after a charge pulse
                p.Volt3 += 0.01;
                // MakeGitt runs after the Volt3 change, so the computed values, LgD among them,
                // use the raised voltage.
                p.MakeGitt(cnd);
                list.Add(p);
            }
            return list;
        }

        [Fact]
        public void Run_WritesOneRowAPulseWithTheChannelBlockAndTheCurve()
        {
            string src;
            List<GittParam> pulses = Pulses(out src);
            // FilePathName is the value the sheet's first row shows in its second cell.
            BTSData test = new BTSData("1.0") { FilePathName = src };
            ExportGittExcel export = new ExportGittExcel { ReportPath = TestFiles.NewPath(".xlsx") };
            Progress progress = new Progress();

            export.Run(new Common.SysConfigParam(), null, "BTSDA test", test, progress, new GittExportConfig(), pulses);

            // The progress sink saw the run reach its end.
            Assert.Equal(100, progress.Last);
            using (FileStream fs = File.OpenRead(export.ReportPath))
            {
                XSSFWorkbook wb = new XSSFWorkbook(fs);
                ISheet sheet = wb.GetSheet(ExportGittExcel.SheetGitt);
                Assert.Equal(src, sheet.GetRow(0).GetCell(1).StringCellValue);
                // With the channel block on, the pulse table's title row sits at row 4 and data
                // rows start at row 5. LastRowNum minus 4 counts the pulses: rows 5 and 6 give 6 -
                // 4 = 2.
                IRow title = sheet.GetRow(4);
                Assert.Equal("Index", title.GetCell(0).StringCellValue);
                Assert.Equal("lgD", title.GetCell(title.LastCellNum - 1).StringCellValue);
                Assert.Equal(2, sheet.LastRowNum - 4);
                IRow first = sheet.GetRow(5);
                // The first column numbers pulses from 1 and the second holds the pulse's SeqID0.
                // LastCellNum is one past the last cell, so the lgD column is found from it.
                Assert.Equal(1, first.GetCell(0).NumericCellValue);
                Assert.Equal(pulses[0].SeqID0, first.GetCell(1).NumericCellValue);
                Assert.Equal(pulses[0].LgD, first.GetCell(title.LastCellNum - 1).NumericCellValue, 4);
                // Without this check, a zero LgD could match a zero cell and the comparison above
                // would prove nothing.
                Assert.NotEqual(0, pulses[0].LgD);
                ISheet curve = wb.GetSheet(ExportGittExcel.SheetCurve);
                Assert.Equal(pulses[1].LgD, curve.GetRow(1).GetCell(1).NumericCellValue, 4);
            }
        }

        [Fact]
        public void Run_LeavesOutTheColumnsAndBlocksTheConfigTurnsOff()
        {
            string src;
            List<GittParam> pulses = Pulses(out src);
            GittExportConfig config = new GittExportConfig
            {
                ChlInfo = false, Curve = false, SeqID = false, TotalTime = false, StepType = false, CapRate = false, D = false,
            };
            ExportGittExcel export = new ExportGittExcel { ReportPath = TestFiles.NewPath(".xlsx") };

            // With no BTSData and no progress sink the export still writes the workbook; the
            // config's off switches drop the curve sheet and the channel block.
            export.Run(new Common.SysConfigParam(), null, "BTSDA test", null, null, config, pulses);

            using (FileStream fs = File.OpenRead(export.ReportPath))
            {
                XSSFWorkbook wb = new XSSFWorkbook(fs);
                Assert.Null(wb.GetSheet(ExportGittExcel.SheetCurve));
                // Without the channel block the title row is row 0. LastCellNum 6 means cells 0 to
                // 5, and Volt3(V) at index 4 follows Index and Volt0 to Volt2.
                IRow title = wb.GetSheet(ExportGittExcel.SheetGitt).GetRow(0);
                // Index, Volt0..Volt3, lgD
                Assert.Equal(6, title.LastCellNum);
                Assert.Equal("Volt3(V)", title.GetCell(4).StringCellValue);
            }
        }
    }
}
