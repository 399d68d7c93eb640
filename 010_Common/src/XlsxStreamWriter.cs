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
                sheet = new UseSheet(s);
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
        /// One sheet of the workbook; rows and columns count from 1.
        /// </summary>
        public class UseSheet
        {
            private readonly ISheet _sheet;

            internal UseSheet(ISheet sheet)
            {
                _sheet = sheet;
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
        }
    }
}
