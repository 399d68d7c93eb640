using System;

namespace Common.DBF
{
    /// <summary>
    /// One field of a DBF (dBASE III) table: its name (at most 10 characters), its type, its width in
    /// characters and, for numbers, the digits after the point.
    /// </summary>
    public class DbfColumn
    {
        /// <summary>
        /// The field types the export code names. Character, Char and Varchar are text fields ('C'),
        /// Number and Int are numbers written as text ('N'; Int has no decimals).
        /// </summary>
        public enum DbfColumnType
        {
            Character = 0,
            Number = 1,
            Char = 2,
            Varchar = 3,
            Int = 4
        }

        /// <summary>
        /// A field without decimals.
        /// </summary>
        public DbfColumn(string name, DbfColumnType type, int length)
            : this(name, type, length, 0)
        {
        }

        public DbfColumn(string name, DbfColumnType type, int length, int decimalCount)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentException("a DBF field needs a name", "name");
            }
            if (name.Length > 10)
            {
                throw new ArgumentException("a DBF field name has at most 10 characters: " + name, "name");
            }
            if (length < 1 || length > 254)
            {
                throw new ArgumentOutOfRangeException("length", "a DBF field is 1 to 254 characters wide");
            }
            Name = name;
            ColumnType = type;
            Length = length;
            DecimalCount = IsNumber ? decimalCount : 0;
            if (DecimalCount < 0 || (DecimalCount > 0 && DecimalCount > length - 2))
            {
                throw new ArgumentOutOfRangeException("decimalCount", "the decimals do not fit in the field width");
            }
        }

        public string Name { get; private set; }

        public DbfColumnType ColumnType { get; private set; }

        public int Length { get; private set; }

        public int DecimalCount { get; private set; }

        /// <summary>
        /// Where the field starts in a record (the delete flag is byte 0).
        /// </summary>
        public int DataAddress { get; internal set; }

        public bool IsNumber
        {
            get { return ColumnType == DbfColumnType.Number || ColumnType == DbfColumnType.Int; }
        }

        /// <summary>
        /// The type letter the file stores.
        /// </summary>
        public char ColumnTypeChar
        {
            get { return IsNumber ? 'N' : 'C'; }
        }

        /// <summary>
        /// The type a field read back from a file has.
        /// </summary>
        internal static DbfColumnType TypeOf(char typeChar, int decimalCount)
        {
            switch (typeChar)
            {
                case 'N':
                case 'F':
                    return decimalCount == 0 ? DbfColumnType.Int : DbfColumnType.Number;
                default:
                    return DbfColumnType.Character;
            }
        }
    }
}
