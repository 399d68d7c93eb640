using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Security;
using NPOI.OpenXmlFormats.Spreadsheet;
using NPOI.SS.UserModel;
using NPOI.SS.UserModel.Charts;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace BTSDALib.Export
{
    /// <summary>
    /// The reports' workbook helper: a workbook with its sheets, styles (handed out as style
    /// numbers), column widths, merged cells and line charts, and the rows of a sheet written as
    /// SpreadsheetML text into the sheet's data stream (AddRowHead, AddCell ... AddRowTail, or AddRow
    /// for a whole row). AddRow, MergeCells and SetColIDWidth count rows and columns from 1;
    /// AddRowHead, AddCell, SetColWidth and ExcelColToName count from 0.
    /// </summary>
    public class BtsExcel
    {
        /// <summary>
        /// A line chart placed over the cells col1,row1 to col2,row2 of a sheet: each line is
        /// (name, first category cell, first value cell) as (column, row) from 0, the categories
        /// and values running DataCount cells to the right; dYMin (when a number) is the value
        /// axis' least value, CrossBetween puts the values between the category marks. The served
        /// NPOI 2.7.2 draws no axis titles, so XAxisName and YAxisName are kept but not drawn.
        /// </summary>
        public class ChartParam
        {
            public ISheet sheet;
            public int col1;
            public int row1;
            public int col2;
            public int row2;
            public string Title = string.Empty;
            public string XAxisName = string.Empty;
            public string YAxisName = string.Empty;
            public List<Tuple<string, Point, Point>> listLines = new List<Tuple<string, Point, Point>>();
            public int DataCount;
            public double dYMin = double.NaN;
            public bool CrossBetween;
        }

        private XSSFWorkbook _workbook;
        private HorizontalAlignment _numberAlign = HorizontalAlignment.Right;
        private readonly Dictionary<int, uint> _digitStyles = new Dictionary<int, uint>();
        private uint? _styleStrMiddle;
        private uint? _styleStrRight;

        /// <summary>
        /// A new workbook for the company (its author and company) and title; numbers are aligned
        /// as numberAlign says in the styles GetStyle hands out.
        /// </summary>
        public XSSFWorkbook CreateWorkBook(string company, string title, HorizontalAlignment numberAlign = HorizontalAlignment.Right)
        {
            _workbook = new XSSFWorkbook();
            _numberAlign = numberAlign;
            _digitStyles.Clear();
            _styleStrMiddle = null;
            _styleStrRight = null;
            NPOI.POIXMLProperties props = _workbook.GetProperties();
            props.CoreProperties.Title = title ?? string.Empty;
            props.CoreProperties.Creator = company ?? string.Empty;
            props.ExtendedProperties.GetUnderlyingProperties().Company = company ?? string.Empty;
            return _workbook;
        }

        /// <summary>
        /// A new sheet, moved to place nSheetIndex (or last when there are fewer sheets); with
        /// bFreezeTitle the first row stays in view.
        /// </summary>
        public XSSFSheet CreateSheet(XSSFWorkbook workbook, string strSheetName, int nSheetIndex, bool bFreezeTitle = false)
        {
            XSSFSheet sheet = (XSSFSheet)workbook.CreateSheet(WorkbookUtil.CreateSafeSheetName(strSheetName));
            int pos = Math.Max(0, Math.Min(nSheetIndex, workbook.NumberOfSheets - 1));
            workbook.SetSheetOrder(sheet.SheetName, pos);
            if (bFreezeTitle)
            {
                sheet.CreateFreezePane(0, 1);
            }
            // The sheet data's write hook tells its handlers this sheet and the index it was asked for.
            CT_SheetData sheetData = sheet.GetCTWorksheet().sheetData;
            sheetData.Sheet = sheet;
            sheetData.SheetName = sheet.SheetName;
            sheetData.SheetIndex = nSheetIndex;
            return sheet;
        }

        public void SaveExcel(IWorkbook workbook, string strPath)
        {
            using (FileStream fs = new FileStream(strPath, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(fs);
            }
        }

        #region columns and merges

        /// <summary>
        /// Width of the column colID (from 1) in characters.
        /// </summary>
        public void SetColIDWidth(ISheet sheet, int colID, int width)
        {
            SetColWidth(sheet, colID - 1, width);
        }

        /// <summary>
        /// Width of the column col (from 0) in characters.
        /// </summary>
        public void SetColWidth(ISheet sheet, int col, double width)
        {
            if (col < 0)
            {
                return;
            }
            sheet.SetColumnWidth(col, (int)Math.Min(255 * 256, Math.Max(0, width * 256)));
        }

        /// <summary>
        /// Merges the cells of rows firstRow to lastRow and columns firstCol to lastCol (from 1).
        /// </summary>
        public void MergeCells(ISheet sheet, int firstRow, int lastRow, int firstCol, int lastCol)
        {
            sheet.AddMergedRegion(new CellRangeAddress(firstRow - 1, lastRow - 1, firstCol - 1, lastCol - 1));
        }

        /// <summary>
        /// The letters of a column (from 0): 0 is "A", 26 is "AA".
        /// </summary>
        public static string ExcelColToName(int col)
        {
            return CellReference.ConvertNumToColString(col);
        }

        #endregion

        #region styles

        private static uint Index(ICellStyle style)
        {
            return (uint)(ushort)style.Index;
        }

        private static void SetBorder(ICellStyle style, bool bottom, bool left, bool right, bool top)
        {
            if (bottom)
            {
                style.BorderBottom = BorderStyle.Thin;
            }
            if (left)
            {
                style.BorderLeft = BorderStyle.Thin;
            }
            if (right)
            {
                style.BorderRight = BorderStyle.Thin;
            }
            if (top)
            {
                style.BorderTop = BorderStyle.Thin;
            }
        }

        private static void SetFill(XSSFCellStyle style, Color color)
        {
            if (color.IsEmpty)
            {
                return;
            }
            style.SetFillForegroundColor(new XSSFColor(new byte[] { color.R, color.G, color.B }));
            style.FillPattern = FillPattern.SolidForeground;
        }

        private static string DigitFormat(int digits)
        {
            return digits <= 0 ? "0" : "0." + new string('0', digits);
        }

        /// <summary>
        /// Bold, centred text with thin borders on a light grey fill.
        /// </summary>
        public uint TitleStyle(IWorkbook workbook)
        {
            XSSFCellStyle style = (XSSFCellStyle)workbook.CreateCellStyle();
            IFont font = workbook.CreateFont();
            font.IsBold = true;
            style.SetFont(font);
            style.Alignment = HorizontalAlignment.Center;
            style.VerticalAlignment = VerticalAlignment.Center;
            SetBorder(style, true, true, true, true);
            SetFill(style, Color.FromArgb(217, 217, 217));
            return Index(style);
        }

        /// <summary>
        /// Plain text with thin borders.
        /// </summary>
        public uint DefaultStyle(IWorkbook workbook)
        {
            ICellStyle style = workbook.CreateCellStyle();
            style.VerticalAlignment = VerticalAlignment.Center;
            SetBorder(style, true, true, true, true);
            return Index(style);
        }

        /// <summary>
        /// A fill colour (none for Color.Empty), thin borders when bBorder, an alignment, a font and
        /// wrapped text when bWrap.
        /// </summary>
        public uint AddColorStyle(Color color, bool bBorder, IWorkbook workbook, HorizontalAlignment align, IFont font = null, bool bWrap = false)
        {
            XSSFCellStyle style = (XSSFCellStyle)workbook.CreateCellStyle();
            SetFill(style, color);
            if (bBorder)
            {
                SetBorder(style, true, true, true, true);
            }
            style.Alignment = align;
            style.VerticalAlignment = VerticalAlignment.Center;
            if (font != null)
            {
                style.SetFont(font);
            }
            style.WrapText = bWrap;
            return Index(style);
        }

        /// <summary>
        /// As AddColorStyle with borders, showing numbers with digits decimals.
        /// </summary>
        public uint AddNumberFormatStyle(int digits, Color color, IWorkbook workbook, HorizontalAlignment align, IFont font = null, bool bWrap = false)
        {
            uint index = AddColorStyle(color, true, workbook, align, font, bWrap);
            ICellStyle style = workbook.GetCellStyleAt((int)index);
            style.DataFormat = workbook.CreateDataFormat().GetFormat(DigitFormat(digits));
            return index;
        }

        /// <summary>
        /// Dates and times shown in the given format ("yyyy-mm-dd", "[hh]:mm:ss" ...).
        /// </summary>
        public uint AddTimeStyle(string format, Color color, IWorkbook workbook, HorizontalAlignment align, IFont font = null, bool bBorder = false)
        {
            uint index = AddColorStyle(color, bBorder, workbook, align, font, false);
            ICellStyle style = workbook.GetCellStyleAt((int)index);
            style.DataFormat = workbook.CreateDataFormat().GetFormat(format);
            return index;
        }

        /// <summary>
        /// Thin borders only on the sides asked for (bottom, left, right, top), text centred
        /// vertically when bVerticalCenter.
        /// </summary>
        public uint AddStyle(bool bVerticalCenter, IWorkbook workbook, HorizontalAlignment align, IFont font, bool bottom, bool left, bool right, bool top)
        {
            ICellStyle style = workbook.CreateCellStyle();
            style.Alignment = align;
            if (bVerticalCenter)
            {
                style.VerticalAlignment = VerticalAlignment.Center;
            }
            if (font != null)
            {
                style.SetFont(font);
            }
            SetBorder(style, bottom, left, right, top);
            return Index(style);
        }

        /// <summary>
        /// The font underlined (a copy of it, so the font itself is left as it is).
        /// </summary>
        public uint AddUnderLineStyle(IWorkbook workbook, HorizontalAlignment align, IFont font)
        {
            IFont underline = workbook.CreateFont();
            if (font != null)
            {
                underline.FontName = font.FontName;
                underline.FontHeightInPoints = font.FontHeightInPoints;
                underline.IsBold = font.IsBold;
            }
            underline.Underline = FontUnderlineType.Single;
            ICellStyle style = workbook.CreateCellStyle();
            style.Alignment = align;
            style.VerticalAlignment = VerticalAlignment.Center;
            style.SetFont(underline);
            return Index(style);
        }

        /// <summary>
        /// Numbers with digits decimals (one style per count) in the workbook CreateWorkBook made.
        /// </summary>
        public uint GetStyle(int digits)
        {
            digits = Math.Max(0, Math.Min(digits, 15));
            uint index;
            if (!_digitStyles.TryGetValue(digits, out index))
            {
                ICellStyle style = _workbook.CreateCellStyle();
                style.Alignment = _numberAlign;
                style.DataFormat = _workbook.CreateDataFormat().GetFormat(DigitFormat(digits));
                index = Index(style);
                _digitStyles[digits] = index;
            }
            return index;
        }

        public uint Style0
        {
            get { return GetStyle(0); }
        }

        public uint Style1
        {
            get { return GetStyle(1); }
        }

        /// <summary>
        /// Text centred.
        /// </summary>
        public uint StyleStrMiddle
        {
            get
            {
                if (!_styleStrMiddle.HasValue)
                {
                    _styleStrMiddle = AddColorStyle(Color.Empty, false, _workbook, HorizontalAlignment.Center);
                }
                return _styleStrMiddle.Value;
            }
        }

        /// <summary>
        /// Text to the right.
        /// </summary>
        public uint StyleStrRight
        {
            get
            {
                if (!_styleStrRight.HasValue)
                {
                    _styleStrRight = AddColorStyle(Color.Empty, false, _workbook, HorizontalAlignment.Right);
                }
                return _styleStrRight.Value;
            }
        }

        /// <summary>
        /// The cell's style with the fill colour given.
        /// </summary>
        public uint GetColorStyle(CT_Cell cell, Color color)
        {
            XSSFCellStyle style = (XSSFCellStyle)_workbook.CreateCellStyle();
            if (cell != null && cell.s < (uint)_workbook.NumCellStyles)
            {
                style.CloneStyleFrom(_workbook.GetCellStyleAt((int)cell.s));
            }
            SetFill(style, color);
            return Index(style);
        }

        #endregion

        #region values

        /// <summary>
        /// A text cell (written inline).
        /// </summary>
        public CT_Cell GetCellValue(string text)
        {
            CT_Cell cell = new CT_Cell();
            cell.t = ST_CellType.inlineStr;
            cell.v = text ?? string.Empty;
            return cell;
        }

        /// <summary>
        /// A number cell; NaN and infinities are written as text.
        /// </summary>
        public CT_Cell GetCellValue(double value)
        {
            if (double.IsNaN(value) || double.IsInfinity(value))
            {
                return GetCellValue(value.ToString(CultureInfo.InvariantCulture));
            }
            CT_Cell cell = new CT_Cell();
            cell.t = ST_CellType.n;
            cell.v = value.ToString("R", CultureInfo.InvariantCulture);
            return cell;
        }

        /// <summary>
        /// The value rounded to nPointCount decimals.
        /// </summary>
        public double SetPointCount(double value, int nPointCount)
        {
            if (double.IsNaN(value) || double.IsInfinity(value))
            {
                return value;
            }
            return Math.Round(value, Math.Max(0, Math.Min(nPointCount, 15)), MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// The value rounded as a format says: the decimals of "0.000", or a count given as "2".
        /// </summary>
        public double SetPointCount(double value, string strFormat)
        {
            int n = 0;
            if (!string.IsNullOrEmpty(strFormat))
            {
                int dot = strFormat.IndexOf('.');
                if (dot >= 0)
                {
                    n = strFormat.Length - dot - 1;
                }
                else if (!int.TryParse(strFormat, out n))
                {
                    n = 0;
                }
            }
            return SetPointCount(value, n);
        }

        #endregion

        #region rows written into a sheet's data stream

        /// <summary>
        /// Opens row rowIndex (from 0); a height above 0 (points) is set on the row.
        /// </summary>
        public void AddRowHead(StreamWriter sw, int rowIndex, int height = 0)
        {
            if (height > 0)
            {
                sw.Write(string.Format(CultureInfo.InvariantCulture, "<row r=\"{0}\" ht=\"{1}\" customHeight=\"1\">", rowIndex + 1, height));
            }
            else
            {
                sw.Write(string.Format(CultureInfo.InvariantCulture, "<row r=\"{0}\">", rowIndex + 1));
            }
        }

        public void AddRowTail(StreamWriter sw)
        {
            sw.Write("</row>");
        }

        /// <summary>
        /// A cell of the open row at column colIndex (from 0): its value v of type t with style s,
        /// or, with a formula, the formula (whose result the workbook works out when opened).
        /// </summary>
        public void AddCell(StreamWriter sw, int rowIndex, int colIndex, string v, ST_CellType t, uint s, CT_CellFormula f = null)
        {
            string r = ExcelColToName(colIndex) + (rowIndex + 1).ToString(CultureInfo.InvariantCulture);
            string style = s > 0 ? string.Format(CultureInfo.InvariantCulture, " s=\"{0}\"", s) : string.Empty;
            if (f != null && !string.IsNullOrEmpty(f.Value))
            {
                string formula = f.Value.StartsWith("=") ? f.Value.Substring(1) : f.Value;
                sw.Write(string.Format("<c r=\"{0}\"{1}><f>{2}</f></c>", r, style, SecurityElement.Escape(formula)));
                return;
            }
            switch (t)
            {
                case ST_CellType.n:
                    sw.Write(string.Format("<c r=\"{0}\"{1}><v>{2}</v></c>", r, style, SecurityElement.Escape(v ?? string.Empty)));
                    break;
                case ST_CellType.b:
                    sw.Write(string.Format("<c r=\"{0}\"{1} t=\"b\"><v>{2}</v></c>", r, style, SecurityElement.Escape(v ?? string.Empty)));
                    break;
                default:
                    sw.Write(string.Format("<c r=\"{0}\"{1} t=\"inlineStr\"><is><t xml:space=\"preserve\">{2}</t></is></c>", r, style, SecurityElement.Escape(v ?? string.Empty)));
                    break;
            }
        }

        /// <summary>
        /// A whole row rowIndex (from 1) of nColCount cells from column A, all with one style; the
        /// cells past the data stay empty with the style.
        /// </summary>
        public void AddRow(StreamWriter sw, int rowIndex, int nColCount, string[] data, uint cellStyle, bool[] strToString = null)
        {
            uint[] styles = new uint[Math.Max(0, nColCount)];
            for (int i = 0; i < styles.Length; i++)
            {
                styles[i] = cellStyle;
            }
            AddRow(sw, rowIndex, nColCount, data, styles, strToString);
        }

        /// <summary>
        /// A whole row rowIndex (from 1) of nColCount cells from column A with a style each; a
        /// cell whose strToString flag is set is written as a number when its text is one, the
        /// others as text.
        /// </summary>
        public void AddRow(StreamWriter sw, int rowIndex, int nColCount, string[] data, uint[] cellStyle, bool[] strToString = null)
        {
            AddRowHead(sw, rowIndex - 1, 0);
            for (int c = 0; c < nColCount; c++)
            {
                uint s = cellStyle != null && c < cellStyle.Length ? cellStyle[c] : 0;
                string text = data != null && c < data.Length ? data[c] : null;
                double d;
                CT_Cell cell;
                if (text == null)
                {
                    cell = GetCellValue(string.Empty);
                }
                else if (strToString != null && c < strToString.Length && strToString[c]
                    && double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                {
                    cell = GetCellValue(d);
                }
                else
                {
                    cell = GetCellValue(text);
                }
                AddCell(sw, rowIndex - 1, c, cell.v, cell.t, s);
            }
            AddRowTail(sw);
        }

        #endregion

        #region charts

        /// <summary>
        /// Draws the line chart ChartParam describes on its sheet.
        /// </summary>
        public void CreateChart(ChartParam param)
        {
            if (param == null || param.sheet == null || param.DataCount <= 0)
            {
                return;
            }
            IDrawing drawing = param.sheet.CreateDrawingPatriarch();
            IClientAnchor anchor = drawing.CreateAnchor(0, 0, 0, 0, param.col1, param.row1, param.col2, param.row2);
            XSSFChart chart = (XSSFChart)drawing.CreateChart(anchor);
            if (!string.IsNullOrEmpty(param.Title))
            {
                chart.SetTitle(param.Title);
            }
            IChartLegend legend = chart.GetOrCreateLegend();
            legend.Position = LegendPosition.Right;
            ILineChartData<string, double> data = chart.ChartDataFactory.CreateLineChartData<string, double>();
            IChartAxis bottomAxis = chart.ChartAxisFactory.CreateCategoryAxis(AxisPosition.Bottom);
            IValueAxis leftAxis = chart.ChartAxisFactory.CreateValueAxis(AxisPosition.Left);
            leftAxis.Crosses = AxisCrosses.AutoZero;
            leftAxis.SetCrossBetween(param.CrossBetween ? AxisCrossBetween.Between : AxisCrossBetween.MidpointCategory);
            if (!double.IsNaN(param.dYMin))
            {
                leftAxis.Minimum = param.dYMin;
            }
            foreach (Tuple<string, Point, Point> line in param.listLines)
            {
                IChartDataSource<string> xs = DataSources.FromStringCellRange(param.sheet,
                    new CellRangeAddress(line.Item2.Y, line.Item2.Y, line.Item2.X, line.Item2.X + param.DataCount - 1));
                IChartDataSource<double> ys = DataSources.FromNumericCellRange(param.sheet,
                    new CellRangeAddress(line.Item3.Y, line.Item3.Y, line.Item3.X, line.Item3.X + param.DataCount - 1));
                ILineChartSeries<string, double> series = data.AddSeries(xs, ys);
                series.SetTitle(line.Item1);
            }
            chart.Plot(data, bottomAxis, leftAxis);
        }

        #endregion

        /// <summary>
        /// AddColorStyle as callers name its arguments (font and horizontalAlignment).
        /// </summary>
        public uint AddColorStyle(Color color, bool bBorder, IWorkbook workbook, IFont font, HorizontalAlignment horizontalAlignment, bool bWrap = false)
        {
            return AddColorStyle(color, bBorder, workbook, horizontalAlignment, font, bWrap);
        }

        /// <summary>
        /// AddNumberFormatStyle as callers name its arguments (font and horizontalAlignment).
        /// </summary>
        public uint AddNumberFormatStyle(int digits, Color color, IWorkbook workbook, IFont font, HorizontalAlignment horizontalAlignment, bool bWrap = false)
        {
            return AddNumberFormatStyle(digits, color, workbook, horizontalAlignment, font, bWrap);
        }
    }
}
