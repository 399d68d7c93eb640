/*
 * Each public reader first calls Cell, which turns a null view, an out-of-range row, an unknown
 * column or DBNull into null. The numeric and date readers then go through Parse, which turns that
 * null, or any exception thrown while converting, into default(T). The string and byte readers
 * handle null themselves and convert between text and bytes with the system default encoding.
 */
using System;
using System.Data;

namespace Common
{
    /// <summary>
    /// Reads a cell of a query result (a row of a DataView by column name) as a value: an empty
    /// cell (DBNull), a missing column or row, or text that does not convert gives the type's
    /// default (0, "", null, DateTime.MinValue).
    /// </summary>
    public static class Sql
    {
        private static object Cell(DataView dv, int row, string column)
        {
            // The checks run left to right, so dv.Count and dv.Table are read only once dv is
            // known to be non-null, and an unknown column name gives null instead of throwing.
            if (null == dv || row < 0 || row >= dv.Count || null == dv.Table || !dv.Table.Columns.Contains(column))
            {
                return null;
            }
            object value = dv[row][column];
            // DBNull is folded into null so that every caller tests for just one empty value.
            return (value == null || value == DBNull.Value) ? null : value;
        }

        /// <summary>
        /// The catch takes any exception from the converter, so text like "abc" passed to
        /// ParseInt32 returns 0, and 300 passed to ParseByte overflows and also returns 0.
        /// </summary>
        private static T Parse<T>(DataView dv, int row, string column, Func<object, T> convert)
        {
            object value = Cell(dv, row, column);
            if (null == value)
            {
                return default(T);
            }
            try
            {
                return convert(value);
            }
            catch (Exception)
            {
                return default(T);
            }
        }

        public static string ParseStr(DataView dv, int row, string column)
        {
            object value = Cell(dv, row, column);
            if (null == value)
            {
                return string.Empty;
            }
            // A binary cell is decoded with Encoding.Default, so the resulting text depends on the
            // platform's default encoding.
            byte[] bytes = value as byte[];
            return null != bytes ? System.Text.Encoding.Default.GetString(bytes) : Convert.ToString(value);
        }

        public static byte ParseByte(DataView dv, int row, string column)
        {
            return Parse(dv, row, column, v => Convert.ToByte(v));
        }

        public static ushort ParseUInt16(DataView dv, int row, string column)
        {
            return Parse(dv, row, column, v => Convert.ToUInt16(v));
        }

        public static int ParseInt32(DataView dv, int row, string column)
        {
            return Parse(dv, row, column, v => Convert.ToInt32(v));
        }

        public static uint ParseUInt32(DataView dv, int row, string column)
        {
            return Parse(dv, row, column, v => Convert.ToUInt32(v));
        }

        public static long ParseInt64(DataView dv, int row, string column)
        {
            return Parse(dv, row, column, v => Convert.ToInt64(v));
        }

        public static ulong ParseUInt64(DataView dv, int row, string column)
        {
            return Parse(dv, row, column, v => Convert.ToUInt64(v));
        }

        public static double ParseDouble(DataView dv, int row, string column)
        {
            return Parse(dv, row, column, v => Convert.ToDouble(v));
        }

        public static DateTime ParseDateTime(DataView dv, int row, string column)
        {
            return Parse(dv, row, column, v => Convert.ToDateTime(v));
        }

        /// <summary>
        /// A binary cell (BLOB) as its bytes; null when empty.
        /// </summary>
        public static byte[] ParseBytes(DataView dv, int row, string column)
        {
            object value = Cell(dv, row, column);
            if (null == value)
            {
                return null;
            }
            byte[] bytes = value as byte[];
            // A non-binary cell is turned into text first and then encoded with Encoding.Default,
            // which is the reverse of what ParseStr does.
            return null != bytes ? bytes : System.Text.Encoding.Default.GetBytes(Convert.ToString(value));
        }
    }
}
