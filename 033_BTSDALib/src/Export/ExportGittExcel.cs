/*
 * Writes GITT results to an xlsx workbook through BtsExcel. Run creates the workbook and the GITT
 * sheet, writes an optional header block, then a title row from Titles and one data row per
 * GittParam from WriteRow. It can then add a Curve sheet with two data rows and a chart, and saves
 * everything to the ReportPath of ReportBase. Titles and WriteRow walk the config flags in the
 * same order, which is what keeps each value under its title. Progress is reported once per pulse
 * written.
 */
using System.Collections.Generic;
using System.Drawing;
using BTSDALib.GITT;
using Common;
using Common.Nda;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace BTSDALib.Export
{
    /// <summary>
    /// The GITT pulses of a test as a workbook at ReportPath: on the sheet "GITT" the channel's
    /// block (file, start time, who exported it) when ChlInfo, then one row a pulse with the
    /// columns the config asks for (the pulse number; the sequence number, total time in s,
    /// voltage in V, step type and capacity in Ah of its four points; D in cm2/s and lg D); with
    /// Curve the sheet "Curve" holds lg D against the voltage at the end of each pulse's rest,
    /// drawn as a line chart.
    /// </summary>
    public class ExportGittExcel : ReportBase
    {
        public const string SheetGitt = "GITT";
        public const string SheetCurve = "Curve";

        public void Run(SysConfigParam sysConfig, IBTSFile file, string userBy, ITestInfo testInfo, IProgress progress,
            GittExportConfig config, List<GittParam> listGittParam)
        {
            BtsExcel excel = new BtsExcel();
            XSSFWorkbook workbook = excel.CreateWorkBook(userBy, "GITT");
            XSSFSheet sheet = excel.CreateSheet(workbook, SheetGitt, 0);
            // A single row counter is shared by the header block, the title row and the data rows;
            // each write advances it.
            int row = 0;
            if (config.ChlInfo)
            {
                SetRow(sheet, row++, "File", testInfo == null ? string.Empty : testInfo.FileName());
                SetRow(sheet, row++, "Start time", testInfo == null ? string.Empty : testInfo.GetStartTime());
                SetRow(sheet, row++, "Export by", userBy);
                // Leaves one blank row between the channel block and the column titles.
                row++;
            }
            List<string> titles = Titles(config);
            IRow title = sheet.CreateRow(row++);
            for (int i = 0; i < titles.Count; i++)
            {
                title.CreateCell(i).SetCellValue(titles[i]);
            }
            // Writes one row per pulse; n is the zero-based pulse number, which WriteRow turns
            // into the 1-based Index.
            for (int n = 0; n < listGittParam.Count; n++)
            {
                WriteRow(sheet.CreateRow(row++), n, listGittParam[n], config);
                if (progress != null)
                {
                    // Reported as pulses done out of the total, e.g. 3 of 40 after the third row.
                    progress.UpdateProgress(n + 1, listGittParam.Count);
                }
            }
            // An empty list gets no curve sheet, so the chart is never built with zero points.
            if (config.Curve && listGittParam.Count > 0)
            {
                XSSFSheet curve = excel.CreateSheet(workbook, SheetCurve, 1);
                IRow x = curve.CreateRow(0);
                IRow y = curve.CreateRow(1);
                for (int n = 0; n < listGittParam.Count; n++)
                {
                    // Row 0 holds the end-of-rest voltage as text with four decimals, and row 1
                    // holds lg D as a number; pulse n fills column n of both rows.
                    x.CreateCell(n).SetCellValue(listGittParam[n].Volt3.ToString("0.0000"));
                    y.CreateCell(n).SetCellValue(listGittParam[n].LgD);
                }
                // The chart is anchored from column 0, row 3 to column 10, row 23, below the two
                // data rows.
                BtsExcel.ChartParam chart = new BtsExcel.ChartParam();
                chart.sheet = curve;
                chart.col1 = 0;
                chart.row1 = 3;
                chart.col2 = 10;
                chart.row2 = 23;
                chart.Title = "lgD";
                chart.XAxisName = "V";
                chart.YAxisName = "lgD";
                chart.DataCount = listGittParam.Count;
                chart.listLines.Add(System.Tuple.Create("lgD", new Point(0, 0), new Point(0, 1)));
                excel.CreateChart(chart);
            }
            excel.SaveExcel(workbook, ReportPath);
        }

        private static void SetRow(ISheet sheet, int row, string name, string value)
        {
            IRow r = sheet.CreateRow(row);
            r.CreateCell(0).SetCellValue(name);
            // A null value is written as empty text.
            r.CreateCell(1).SetCellValue(value ?? string.Empty);
        }

        /// <summary>
        /// The column titles the config asks for, in the order WriteRow writes them.
        /// </summary>
        public static List<string> Titles(GittExportConfig config)
        {
            List<string> list = new List<string>();
            if (config.Index)
            {
                list.Add("Index");
            }
            // The five optional columns repeat for each of the four points, grouped by point. With
            // SeqID and Volt set, the order is SeqID0, Volt0(V), SeqID1 and so on up to Volt3(V).
            // With Index, SeqID, Volt and D set, this gives 1 + 4 × 2 + 1 = 10 columns.
            for (int p = 0; p < 4; p++)
            {
                if (config.SeqID)
                {
                    list.Add("SeqID" + p);
                }
                if (config.TotalTime)
                {
                    list.Add("TotalTime" + p + "(s)");
                }
                if (config.Volt)
                {
                    list.Add("Volt" + p + "(V)");
                }
                if (config.StepType)
                {
                    list.Add("StepType" + p);
                }
                if (config.CapRate)
                {
                    list.Add("Cap" + p + "(Ah)");
                }
            }
            if (config.D)
            {
                list.Add("D(cm2/s)");
            }
            if (config.LgD)
            {
                list.Add("lgD");
            }
            return list;
        }

        /// <summary>
        /// Must test the flags in the same order as Titles, or values land under the wrong titles;
        /// col advances only for the columns the config asks for.
        /// </summary>
        private static void WriteRow(IRow r, int n, GittParam p, GittExportConfig config)
        {
            int col = 0;
            if (config.Index)
            {
                // The pulse number is written 1-based, so the first pulse shows as 1.
                r.CreateCell(col++).SetCellValue(n + 1);
            }
            // Gathers the four points' fields into arrays so that one loop can write point 0 to
            // point 3 in turn.
            uint[] seq = { p.SeqID0, p.SeqID1, p.SeqID2, p.SeqID3 };
            double[] time = { p.Time0, p.Time1, p.Time2, p.Time3 };
            double[] volt = { p.Volt0, p.Volt1, p.Volt2, p.Volt3 };
            StepType.type[] type = { p.StepType0, p.StepType1, p.StepType2, p.StepType3 };
            double[] cap = { p.Cap0, p.Cap1, p.Cap2, p.Cap3 };
            for (int i = 0; i < 4; i++)
            {
                if (config.SeqID)
                {
                    r.CreateCell(col++).SetCellValue(seq[i]);
                }
                if (config.TotalTime)
                {
                    r.CreateCell(col++).SetCellValue(time[i]);
                }
                if (config.Volt)
                {
                    r.CreateCell(col++).SetCellValue(volt[i]);
                }
                if (config.StepType)
                {
                    r.CreateCell(col++).SetCellValue(StepType.Text(type[i]));
                }
                if (config.CapRate)
                {
                    r.CreateCell(col++).SetCellValue(cap[i]);
                }
            }
            if (config.D)
            {
                r.CreateCell(col++).SetCellValue(p.D);
            }
            if (config.LgD)
            {
                r.CreateCell(col++).SetCellValue(p.LgD);
            }
        }
    }
}
