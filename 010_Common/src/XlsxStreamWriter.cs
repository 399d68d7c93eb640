using System;
using System.Collections.Generic;
using System.IO;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Common
{
    /// <summary>
    /// Writes an .xlsx file sheet by sheet: OpenSheet gives a sheet, whose cells are reached by
    /// 1-based row and column (sheet[row, col]); Save writes the workbook to the file.
    /// </summary>
    public class XlsxStreamWriter : IDisposable
    {
        private readonly string _fileName;
        private readonly XSSFWorkbook _workbook;
        private readonly Dictionary<string, UseSheet> _dicSheet = new Dictionary<string, UseSheet>();

        /// <summary>
        /// A writer for fileName; with append an existing file is opened and its sheets kept,
        /// else the file is written anew.
        /// </summary>
        public XlsxStreamWriter(string fileName, bool append = false)
        {
            _fileName = fileName;
            if (append && File.Exists(fileName))
            {
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    _workbook = new XSSFWorkbook(fs);
                }
            }
            else
            {
                _workbook = new XSSFWorkbook();
            }
        }

        /// <summary>
        /// The sheet of that name, made if the workbook has none.
        /// </summary>
        public UseSheet OpenSheet(string sheetName)
        {
            UseSheet sheet;
            if (!_dicSheet.TryGetValue(sheetName, out sheet))
            {
                ISheet s = _workbook.GetSheet(sheetName) ?? _workbook.CreateSheet(sheetName);
                sheet = new UseSheet(s, this);
                _dicSheet[sheetName] = sheet;
            }
            return sheet;
        }

        public void Save()
        {
            using (FileStream fs = new FileStream(_fileName, FileMode.Create, FileAccess.Write))
            {
                _workbook.Write(fs, false);
            }
        }

        public void Dispose()
        {
            _workbook.Close();
        }

        /// <summary>
        /// The workbook being written, for styles and fonts of the caller's own.
        /// </summary>
        public XSSFWorkbook _workbook2007
        {
            get { return _workbook; }
        }

        private readonly Dictionary<string, ICellStyle> _dicStyle = new Dictionary<string, ICellStyle>();

        private ICellStyle Style(string name, Func<ICellStyle> make)
        {
            ICellStyle style;
            if (!_dicStyle.TryGetValue(name, out style))
            {
                style = make();
                _dicStyle[name] = style;
            }
            return style;
        }

        private ICellStyle MakeStyle(bool bold, HorizontalAlignment align, byte[] rgb)
        {
            XSSFCellStyle style = (XSSFCellStyle)_workbook.CreateCellStyle();
            style.Alignment = align;
            style.VerticalAlignment = VerticalAlignment.Center;
            style.BorderTop = BorderStyle.Thin;
            style.BorderBottom = BorderStyle.Thin;
            style.BorderLeft = BorderStyle.Thin;
            style.BorderRight = BorderStyle.Thin;
            if (bold)
            {
                IFont font = _workbook.CreateFont();
                font.IsBold = true;
                style.SetFont(font);
            }
            if (rgb != null)
            {
                style.SetFillForegroundColor(new XSSFColor(rgb));
                style.FillPattern = FillPattern.SolidForeground;
            }
            return style;
        }

        /// <summary>
        /// One sheet of the workbook; rows and columns count from 1.
        /// </summary>
        public class UseSheet
        {
            private readonly ISheet _sheet;
            private readonly XlsxStreamWriter _owner;

            internal UseSheet(ISheet sheet, XlsxStreamWriter owner)
            {
                _sheet = sheet;
                _owner = owner;
            }

            public UseCell this[int row, int col]
            {
                get
                {
                    IRow r = _sheet.GetRow(row - 1) ?? _sheet.CreateRow(row - 1);
                    ICell c = r.GetCell(col - 1) ?? r.CreateCell(col - 1);
                    return new UseCell(c);
                }
            }

            /// <summary>
            /// The width of a column, in characters.
            /// </summary>
            public void SetColumnWidth(int col, double width)
            {
                _sheet.SetColumnWidth(col - 1, (int)Math.Round(width * 256));
            }

            /// <summary>
            /// Joins the cells of rows row1-row2 and columns col1-col2 (from 1) into one.
            /// </summary>
            public void MergeCells(int row1, int row2, int col1, int col2)
            {
                _sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(row1 - 1, row2 - 1, col1 - 1, col2 - 1));
            }

            /// <summary>
            /// A header cell's style: bold, centred, thin borders (one per workbook).
            /// </summary>
            public ICellStyle TitleStyle()
            {
                return _owner.Style("Title", () => _owner.MakeStyle(true, HorizontalAlignment.Center, null));
            }

            /// <summary>
            /// The header style of the alternate header blocks: bold, centred, on grey.
            /// </summary>
            public ICellStyle TitleStyle3()
            {
                return _owner.Style("Title3", () => _owner.MakeStyle(true, HorizontalAlignment.Center, new byte[] { 0xC0, 0xC0, 0xC0 }));
            }

            /// <summary>
            /// The header style on red (FF8080), centred.
            /// </summary>
            public ICellStyle TitleStyle_FF8080_Center()
            {
                return _owner.Style("TitleFF8080", () => _owner.MakeStyle(true, HorizontalAlignment.Center, new byte[] { 0xFF, 0x80, 0x80 }));
            }

            /// <summary>
            /// A data cell's style: centred, thin borders (one per workbook).
            /// </summary>
            public ICellStyle DefaultStyle()
            {
                return _owner.Style("Default", () => _owner.MakeStyle(false, HorizontalAlignment.Center, null));
            }

            public ICellStyle DefaultStyleLeft()
            {
                return _owner.Style("DefaultLeft", () => _owner.MakeStyle(false, HorizontalAlignment.Left, null));
            }

            /// <summary>
            /// A new plain style, for the caller to change.
            /// </summary>
            public ICellStyle OriginalStyle()
            {
                return _owner._workbook.CreateCellStyle();
            }

            /// <summary>
            /// A data cell's style on light green (a good result): centred, thin borders.
            /// </summary>
            public ICellStyle DefaultStyle_LightGreen()
            {
                return _owner.Style("DefaultLightGreen", () => _owner.MakeStyle(false, HorizontalAlignment.Center, new byte[] { 0xCC, 0xFF, 0xCC }));
            }

            /// <summary>
            /// A data cell's style on red (a bad result): centred, thin borders.
            /// </summary>
            public ICellStyle DefaultStyle_Red()
            {
                return _owner.Style("DefaultRed", () => _owner.MakeStyle(false, HorizontalAlignment.Center, new byte[] { 0xFF, 0x00, 0x00 }));
            }

            /// <summary>
            /// A data cell's style, right-aligned (numbers): thin borders (one per workbook).
            /// </summary>
            public ICellStyle DefaultStyleRight()
            {
                return _owner.Style("DefaultRight", () => _owner.MakeStyle(false, HorizontalAlignment.Right, null));
            }

            /// <summary>
            /// The sheet's name (the one it was opened with).
            /// </summary>
            public string SheetName
            {
                get { return _sheet.SheetName; }
            }
        }

        /// <summary>
        /// One cell: Value sets it as text, ValueNumeric as a number.
        /// </summary>
        public class UseCell
        {
            private readonly ICell _cell;

            internal UseCell(ICell cell)
            {
                _cell = cell;
            }

            public string Value
            {
                get { return _cell.ToString(); }
                set { _cell.SetCellValue(value); }
            }

            public double ValueNumeric
            {
                get { return _cell.NumericCellValue; }
                set { _cell.SetCellValue(value); }
            }

            public ICellStyle CellStyle
            {
                get { return _cell.CellStyle; }
                set { _cell.CellStyle = value; }
            }
        }
    }
}
