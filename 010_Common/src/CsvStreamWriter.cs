using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Common
{
    /// <summary>
    /// A CSV table built cell by cell with 1-based row and column numbers (csv[1, 1] is the top
    /// left cell) and written out by Save. Cells never set are empty; a cell holding a comma, a
    /// quote or a line break is quoted with its quotes doubled. The file is written in the
    /// system's ANSI code page.
    /// </summary>
    public class CsvStreamWriter
    {
        private readonly SortedDictionary<int, SortedDictionary<int, string>> _rows = new SortedDictionary<int, SortedDictionary<int, string>>();
        private string _fileName = string.Empty;

        public CsvStreamWriter()
        {
        }

        public CsvStreamWriter(string fileName)
        {
            _fileName = fileName;
        }

        public string this[int row, int col]
        {
            get
            {
                SortedDictionary<int, string> cells;
                string value;
                if (_rows.TryGetValue(row, out cells) && cells.TryGetValue(col, out value))
                {
                    return value;
                }
                return string.Empty;
            }
            set
            {
                if (row < 1 || col < 1)
                {
                    throw new ArgumentOutOfRangeException(row < 1 ? "row" : "col");
                }
                SortedDictionary<int, string> cells;
                if (!_rows.TryGetValue(row, out cells))
                {
                    cells = new SortedDictionary<int, string>();
                    _rows[row] = cells;
                }
                cells[col] = value;
            }
        }

        /// <summary>
        /// Writes the table to the file given when it was made.
        /// </summary>
        public void Save()
        {
            Save(_fileName);
        }

        public void Save(string fileName)
        {
            _fileName = fileName;
            using (StreamWriter sw = new StreamWriter(fileName, false, Encoding.Default))
            {
                Save(sw);
            }
        }

        private static string Quote(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }
            if (value.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0)
            {
                return "\"" + value.Replace("\"", "\"\"") + "\"";
            }
            return value;
        }

        /// <summary>
        /// Writes the table to the file given when it was made: false replaces the file, true adds
        /// the table's lines at its end.
        /// </summary>
        public void Save(bool bAppend)
        {
            if (!bAppend || !File.Exists(_fileName))
            {
                Save(_fileName);
                return;
            }
            string fileName = _fileName;
            string tmp = Path.GetTempFileName();
            try
            {
                Save(tmp);
                File.AppendAllText(fileName, File.ReadAllText(tmp, Encoding.Default), Encoding.Default);
            }
            finally
            {
                File.Delete(tmp);
                _fileName = fileName;
            }
        }

        /// <summary>
        /// Writes the table's lines to a writer the caller opened (and closes).
        /// </summary>
        public void Save(StreamWriter sw)
        {
            int lastRow = 0;
            foreach (int row in _rows.Keys)
            {
                lastRow = row;
            }
            for (int row = 1; row <= lastRow; row++)
            {
                StringBuilder line = new StringBuilder();
                SortedDictionary<int, string> cells;
                if (_rows.TryGetValue(row, out cells))
                {
                    int col = 1;
                    foreach (KeyValuePair<int, string> cell in cells)
                    {
                        for (; col < cell.Key; col++)
                        {
                            line.Append(',');
                        }
                        line.Append(Quote(cell.Value));
                        col = cell.Key;
                    }
                }
                sw.WriteLine(line.ToString());
            }
        }
    }
}
