using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Common
{
    /// <summary>
    /// A CSV file read whole into a table read with 1-based row and column numbers (csv[1, 1] is
    /// the top left cell, the header line of the files the line reads). RowCount counts every
    /// line, ColCount the cells of the widest line; a cell beyond a line's end reads empty. Quoted
    /// cells may hold commas, doubled quotes and line breaks. The file is read in the system's
    /// ANSI code page, as CsvStreamWriter writes it.
    /// </summary>
    public class CsvStreamReader
    {
        private readonly List<List<string>> _rows = new List<List<string>>();

        public CsvStreamReader(string fileName)
            : this(fileName, Encoding.Default)
        {
        }

        public CsvStreamReader(string fileName, Encoding encoding)
        {
            Parse(File.ReadAllText(fileName, encoding));
        }

        public int RowCount
        {
            get { return _rows.Count; }
        }

        public int ColCount
        {
            get
            {
                int max = 0;
                foreach (List<string> row in _rows)
                {
                    if (row.Count > max)
                    {
                        max = row.Count;
                    }
                }
                return max;
            }
        }

        public string this[int row, int col]
        {
            get
            {
                if (row < 1 || row > _rows.Count)
                {
                    return string.Empty;
                }
                List<string> cells = _rows[row - 1];
                if (col < 1 || col > cells.Count)
                {
                    return string.Empty;
                }
                return cells[col - 1];
            }
        }

        private void Parse(string text)
        {
            List<string> row = new List<string>();
            StringBuilder cell = new StringBuilder();
            bool quoted = false;
            bool lineHasText = false;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (quoted)
                {
                    if (c == '"')
                    {
                        if (i + 1 < text.Length && text[i + 1] == '"')
                        {
                            cell.Append('"');
                            i++;
                        }
                        else
                        {
                            quoted = false;
                        }
                    }
                    else
                    {
                        cell.Append(c);
                    }
                    continue;
                }
                if (c == '"')
                {
                    quoted = true;
                    lineHasText = true;
                }
                else if (c == ',')
                {
                    row.Add(cell.ToString());
                    cell.Length = 0;
                    lineHasText = true;
                }
                else if (c == '\r' || c == '\n')
                {
                    if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n')
                    {
                        i++;
                    }
                    if (lineHasText || cell.Length > 0)
                    {
                        row.Add(cell.ToString());
                        _rows.Add(row);
                    }
                    row = new List<string>();
                    cell.Length = 0;
                    lineHasText = false;
                }
                else
                {
                    cell.Append(c);
                    lineHasText = true;
                }
            }
            if (lineHasText || cell.Length > 0)
            {
                row.Add(cell.ToString());
                _rows.Add(row);
            }
        }
    }
}
