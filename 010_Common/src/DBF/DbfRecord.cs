using System;
using System.Globalization;

namespace Common.DBF
{
    /// <summary>
    /// One record of a DBF table, its fields as text in the order of the header. A number is checked
    /// against its field: digits after the point beyond the field's decimals are cut only when
    /// AllowDecimalTruncate is set, otherwise the value is refused, as is a number too wide for its field.
    /// Text wider than its field is cut to the field.
    /// </summary>
    public class DbfRecord
    {
        private readonly DbfHeader _header;
        private readonly string[] _values;

        public DbfRecord(DbfHeader header)
        {
            _header = header;
            _values = new string[header.ColumnCount];
            Clear();
        }

        public bool AllowDecimalTruncate { get; set; }

        /// <summary>
        /// A number too wide for its field is cut to fit (fewer decimals, then the widest value the
        /// field holds) instead of refused.
        /// </summary>
        public bool AllowIntegerTruncate { get; set; }

        public bool IsDeleted { get; set; }

        public DbfHeader Header
        {
            get { return _header; }
        }

        public string this[int index]
        {
            get { return _values[index]; }
            set { _values[index] = Check(_header[index], value ?? string.Empty); }
        }

        public string this[string name]
        {
            get { return this[IndexOf(name)]; }
            set { this[IndexOf(name)] = value; }
        }

        public void Clear()
        {
            for (int i = 0; i < _values.Length; i++)
            {
                _values[i] = string.Empty;
            }
            IsDeleted = false;
        }

        private int IndexOf(string name)
        {
            int index = _header.FindColumn(name);
            if (index < 0)
            {
                throw new ArgumentException("the DBF table has no field " + name);
            }
            return index;
        }

        private string Check(DbfColumn column, string value)
        {
            if (!column.IsNumber)
            {
                return value;
            }
            string text = value.Trim();
            if (text.Length == 0)
            {
                return text;
            }
            decimal number;
            if (!decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                throw new FormatException(string.Format("{0} is no number for the DBF field {1}", value, column.Name));
            }
            if (text.IndexOfAny(new[] { 'e', 'E' }) >= 0)
            {
                text = number.ToString(CultureInfo.InvariantCulture);
            }
            int point = text.IndexOf('.');
            int decimals = point < 0 ? 0 : text.Length - point - 1;
            if (decimals > column.DecimalCount)
            {
                if (!AllowDecimalTruncate)
                {
                    throw new ArgumentException(string.Format("{0} has more decimals than the DBF field {1} ({2})", value, column.Name, column.DecimalCount));
                }
                text = Truncate(number, column.DecimalCount).ToString("F" + column.DecimalCount, CultureInfo.InvariantCulture);
            }
            if (text.Length > column.Length && AllowIntegerTruncate)
            {
                text = FitWidth(number, column);
            }
            if (text.Length > column.Length)
            {
                throw new ArgumentException(string.Format("{0} is wider than the DBF field {1} ({2})", value, column.Name, column.Length));
            }
            return text;
        }

        private static string FitWidth(decimal number, DbfColumn column)
        {
            for (int decimals = column.DecimalCount; decimals >= 0; decimals--)
            {
                string text = Truncate(number, decimals).ToString("F" + decimals, CultureInfo.InvariantCulture);
                if (text.Length <= column.Length)
                {
                    return text;
                }
            }
            int digits = number < 0 ? column.Length - 1 : column.Length;
            string nines = new string('9', Math.Max(1, digits));
            return number < 0 ? "-" + nines : nines;
        }

        private static decimal Truncate(decimal number, int decimals)
        {
            decimal factor = 1;
            for (int i = 0; i < decimals; i++)
            {
                factor *= 10;
            }
            return Math.Truncate(number * factor) / factor;
        }

        /// <summary>
        /// The record as the file stores it: the delete flag, then each field padded to its width
        /// (text on the left, numbers on the right).
        /// </summary>
        internal byte[] ToBytes()
        {
            byte[] data = new byte[_header.RecordLength];
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = (byte)' ';
            }
            data[0] = IsDeleted ? (byte)'*' : (byte)' ';
            for (int i = 0; i < _values.Length; i++)
            {
                DbfColumn column = _header[i];
                byte[] bytes = _header.Encoding.GetBytes(_values[i]);
                int count = Math.Min(bytes.Length, column.Length);
                int start = column.IsNumber ? column.DataAddress + column.Length - count : column.DataAddress;
                Array.Copy(bytes, 0, data, start, count);
            }
            return data;
        }

        internal void FromBytes(byte[] data)
        {
            IsDeleted = data[0] == (byte)'*';
            for (int i = 0; i < _values.Length; i++)
            {
                DbfColumn column = _header[i];
                string text = _header.Encoding.GetString(data, column.DataAddress, column.Length);
                _values[i] = column.IsNumber ? text.Trim() : text.TrimEnd('\0');
            }
        }
    }
}
