/*
 * Tests BtsExcel, the reports' helper over NPOI's XSSF workbook. A saved workbook is read back
 * with NPOI to check its sheet order, merges, column widths, frozen row, number styles, chart and
 * company property. AddRow, AddRowHead, AddCell and AddRowTail write sheet row XML straight to a
 * stream. Handlers of sheetData.OnWriteSheet add rows while the sheet is being saved. The streamed
 * rows come after the sheet's own rows, and a handler's formulas and shared strings survive a
 * reload.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using BTSDALib.Export;
using NPOI.OpenXmlFormats.Spreadsheet;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace BTSDALib.Tests
{
    /// <summary>
    /// The reports' workbook helper: a workbook it saves, read back with NPOI, and the rows it
    /// writes into a sheet's data stream.
    /// </summary>
    public class BtsExcelTests
    {
        [Fact]
        public void SavedWorkbookKeepsSheetsMergesWidthsStylesAndChart()
        {
            BtsExcel excel = new BtsExcel();
            XSSFWorkbook workbook = excel.CreateWorkBook("BTS", "Stability");
            // The trailing true gives this sheet a frozen top row, which reads back as
            // HorizontalSplitTopRow 1.
            XSSFSheet data = excel.CreateSheet(workbook, "Data", 0, true);
            // Info is also created at position 0 and so goes before Data, which is why the reload
            // lists Info first.
            XSSFSheet info = excel.CreateSheet(workbook, "Info", 0);
            // The merge takes 1-based row and column numbers, so row 1, columns 1 to 7 reads back
            // as A1:G1.
            excel.MergeCells(data, 1, 1, 1, 7);
            // Column 2 counted from 1 is index 1 in NPOI. Widths are stored in 1/256ths of a
            // character, so 15 reads back as 15*256.
            excel.SetColIDWidth(data, 2, 15);
            // 6 sets six decimals, which gives the format 0.000000, and the colour becomes the
            // fill. The returned value is the style's index in the workbook.
            uint pink = excel.AddNumberFormatStyle(6, Color.FromArgb(255, 128, 128), workbook, HorizontalAlignment.Right);
            // GetStyle(2) returns the index of a two-decimal style, which reads back as 0.00.
            uint two = excel.GetStyle(2);
            IRow row = data.CreateRow(1);
            row.CreateCell(0).SetCellValue("cycle");
            row.CreateCell(1).SetCellValue("CH1");
            row.CreateCell(2).SetCellValue("CH2");
            IRow values = data.CreateRow(2);
            values.CreateCell(1).SetCellValue(1.25);
            values.CreateCell(2).SetCellValue(1.5);
            values.GetCell(1).CellStyle = workbook.GetCellStyleAt((int)pink);
            BtsExcel.ChartParam chart = new BtsExcel.ChartParam();
            chart.sheet = data;
            chart.col1 = 0; chart.row1 = 4; chart.col2 = 8; chart.row2 = 20;
            chart.Title = "Rss";
            chart.listLines.Add(Tuple.Create("CH", new Point(1, 1), new Point(1, 2)));
            chart.DataCount = 2;
            excel.CreateChart(chart);
            string path = TestFiles.NewPath(".xlsx");
            excel.SaveExcel(workbook, path);

            using (FileStream fs = File.OpenRead(path))
            {
                XSSFWorkbook back = new XSSFWorkbook(fs);
                Assert.Equal("Info", back.GetSheetName(0));
                Assert.Equal("Data", back.GetSheetName(1));
                ISheet sheet = back.GetSheet("Data");
                Assert.Equal("A1:G1", sheet.GetMergedRegion(0).FormatAsString());
                Assert.Equal(15 * 256, sheet.GetColumnWidth(1));
                Assert.Equal(1, sheet.PaneInformation.HorizontalSplitTopRow);
                XSSFCellStyle style = (XSSFCellStyle)sheet.GetRow(2).GetCell(1).CellStyle;
                Assert.Equal("0.000000", style.GetDataFormatString());
                Assert.Equal(new byte[] { 255, 128, 128 }, style.FillForegroundColorColor.RGB);
                Assert.Equal("0.00", back.GetCellStyleAt((int)two).GetDataFormatString());
                // CreateDrawingPatriarch returns the sheet's existing drawing, so the chart
                // written by CreateChart is found there.
                XSSFDrawing drawing = (XSSFDrawing)sheet.CreateDrawingPatriarch();
                Assert.Single(drawing.GetCharts());
                Assert.Equal("BTS", back.GetProperties().ExtendedProperties.GetUnderlyingProperties().Company);
            }
        }

        [Fact]
        public void RowsAreWrittenAsNumbersOnlyWhereFlagged()
        {
            BtsExcel excel = new BtsExcel();
            excel.CreateWorkBook("BTS", "t");
            using (MemoryStream ms = new MemoryStream())
            {
                using (StreamWriter sw = new StreamWriter(ms, new UTF8Encoding(false)))
                {
                    // Row 3 gets three cells from column A, each with its style index. A flagged
                    // number is written as a plain value, an unflagged entry as an inline string,
                    // and a<b, though flagged, is still written as an inline string escaped as
                    // &lt;.
                    excel.AddRow(sw, 3, 3, new[] { "12", "1.5", "a<b" }, new uint[] { 4, 5, 6 }, new[] { true, false, true });
                    // SetPointCount rounds 2.34567 to the 0.00 format, giving 2.35 as the cell's
                    // value.
                    CT_Cell cell = excel.GetCellValue(excel.SetPointCount(2.34567, "0.00"));
                    excel.AddRowHead(sw, 0, 0);
                    // AddRowHead counts rows from 0, so 0 is written as r=1. Column 27 from 0 is
                    // AB, since A to Z cover 0 to 25 and AA is 26; style 0 leaves out the s
                    // attribute.
                    excel.AddCell(sw, 0, 27, cell.v, cell.t, 0);
                    excel.AddRowTail(sw);
                }
                string xml = Encoding.UTF8.GetString(ms.ToArray());
                Assert.Equal("<row r=\"3\"><c r=\"A3\" s=\"4\"><v>12</v></c>"
                    + "<c r=\"B3\" s=\"5\" t=\"inlineStr\"><is><t xml:space=\"preserve\">1.5</t></is></c>"
                    + "<c r=\"C3\" s=\"6\" t=\"inlineStr\"><is><t xml:space=\"preserve\">a&lt;b</t></is></c></row>"
                    + "<row r=\"1\"><c r=\"AB1\"><v>2.35</v></c></row>", xml);
            }
        }

        [Fact]
        public void RowsStreamedBySheetDataHandlerFollowTheSheetsOwnRows()
        {
            BtsExcel excel = new BtsExcel();
            XSSFWorkbook workbook = excel.CreateWorkBook("BTS", "t");
            // Created at position 1, this sheet has index 1, which the save-time event reports as
            // SheetIndex.
            XSSFSheet sheet = excel.CreateSheet(workbook, "Data", 1);
            sheet.CreateRow(0).CreateCell(0).SetCellValue("Title");
            int seenIndex = -1;
            // OnWriteSheet fires while SaveExcel writes this sheet's data, and the handler writes
            // its rows directly into e.stream.
            sheet.GetCTWorksheet().sheetData.OnWriteSheet += (sender, e) =>
            {
                seenIndex = e.SheetIndex;
                // AddRow numbers rows from 1, so rows 2 and 3 read back at indexes 1 and 2, after
                // the title at index 0.
                excel.AddRow(e.stream, 2, 2, new[] { "1", "x" }, 0u, new[] { true, false });
                excel.AddRow(e.stream, 3, 2, new[] { "2", "y" }, 0u, new[] { true, false });
            };
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
            try
            {
                excel.SaveExcel(workbook, path);
                Assert.Equal(1, seenIndex);
                using (FileStream fs = File.OpenRead(path))
                {
                    ISheet back = new XSSFWorkbook(fs).GetSheet("Data");
                    Assert.Equal("Title", back.GetRow(0).GetCell(0).StringCellValue);
                    Assert.Equal(2.0, back.GetRow(2).GetCell(0).NumericCellValue);
                    Assert.Equal("y", back.GetRow(2).GetCell(1).StringCellValue);
                    Assert.Equal(1.0, back.GetRow(1).GetCell(0).NumericCellValue);
                    // LastRowNum 2 shows that no rows were written after the streamed ones.
                    Assert.Equal(2, back.LastRowNum);
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void StreamedRowKeepsItsFormulaAndSharedString()
        {
            BtsExcel excel = new BtsExcel();
            XSSFWorkbook workbook = excel.CreateWorkBook("BTS", "t");
            XSSFSheet sheet = excel.CreateSheet(workbook, "Data", 0);
            XSSFCell scratch = sheet.CreateRow(0).CreateCell(0) as XSSFCell;
            sheet.GetCTWorksheet().sheetData.OnWriteSheet += (sender, e) =>
            {
                // A handler's own cells: a formula through CT_CellFormula.Write, a text through the shared strings.
                scratch.SetCellValue("streamed");
                // Setting the scratch cell's text puts it into the shared strings table, and
                // scratch.Cell.v then holds its index, which is written as the t="s" value below.
                e.stream.Write("<row r=\"2\"><c r=\"A2\">");
                // CT_CellFormula.Write puts an f element with the formula text into the stream,
                // inside the open A2 cell.
                new CT_CellFormula { Value = "1+2" }.Write(e.stream, "f");
                e.stream.Write("</c><c r=\"B2\" t=\"s\"><v>" + scratch.Cell.v + "</v></c></row>");
            };
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
            try
            {
                excel.SaveExcel(workbook, path);
                using (FileStream fs = File.OpenRead(path))
                {
                    IRow back = new XSSFWorkbook(fs).GetSheet("Data").GetRow(1);
                    Assert.Equal("1+2", back.GetCell(0).CellFormula);
                    Assert.Equal("streamed", back.GetCell(1).StringCellValue);
                }
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
