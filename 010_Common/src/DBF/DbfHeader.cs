/*
 * Holds the field layout of a DBF table and writes or reads the fixed head of the file. A writer
 * adds columns with AddColumn, which gives each its offset within a record. Write then emits the
 * 32-byte file header, one 32-byte descriptor per field and the 0x0D terminator, and locks the
 * layout. Read does the reverse from a stream: it rebuilds the columns through AddColumn and
 * checks their total against the stored record length. RecordCount can only be set from inside the
 * assembly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Common.DBF
{
    /// <summary>
    /// The head of a DBF (dBASE III) file: its fields and the number of records. Fields can be added
    /// until the first record is written.
    /// </summary>
    public class DbfHeader
    {
        private const byte Version = 0x03;
        private const byte FieldEnd = 0x0D;
        private readonly List<DbfColumn> _columns = new List<DbfColumn>();
        private readonly Encoding _encoding;

        public DbfHeader(Encoding encoding)
        {
            _encoding = encoding;
            // Starts at 1 for the delete-flag byte that opens each record, so the first field's
            // DataAddress is 1.
            RecordLength = 1;
        }

        public int ColumnCount
        {
            get { return _columns.Count; }
        }

        public int RecordCount { get; internal set; }

        /// <summary>
        /// Bytes of one record: the delete flag and every field.
        /// </summary>
        public int RecordLength { get; private set; }

        /// <summary>
        /// Bytes before the first record.
        /// </summary>
        public int HeaderLength
        {
            // Before a file is read, the length is computed as 32 header bytes, 32 per field and
            // one terminator byte; 3 fields give 32 + 96 + 1 = 129. A header read from disk
            // reports its stored value instead.
            get { return _headerLength > 0 ? _headerLength : 32 + 32 * _columns.Count + 1; }
        }

        /// <summary>
        /// Zero until Read stores the length found in the file.
        /// </summary>
        private int _headerLength;

        /// <summary>
        /// Set once the header is on disk: the fields can no longer change.
        /// </summary>
        public bool Locked { get; internal set; }

        public Encoding Encoding
        {
            get { return _encoding; }
        }

        public DbfColumn this[int index]
        {
            get { return _columns[index]; }
        }

        public void AddColumn(DbfColumn column)
        {
            if (Locked)
            {
                throw new InvalidOperationException("the DBF header is written: no field can be added");
            }
            foreach (DbfColumn c in _columns)
            {
                // Names are compared without regard to case, so "Volt" and "VOLT" clash.
                // FindColumn uses the same rule.
                if (string.Equals(c.Name, column.Name, StringComparison.OrdinalIgnoreCase))
                {
                    throw new ArgumentException("the DBF header already has a field " + column.Name);
                }
            }
            // Each field starts where the fields before it end. With fields of length 10 and 8,
            // the first gets DataAddress 1 and the second 11, and RecordLength becomes 19.
            column.DataAddress = RecordLength;
            RecordLength += column.Length;
            _columns.Add(column);
        }

        public int FindColumn(string name)
        {
            for (int i = 0; i < _columns.Count; i++)
            {
                if (string.Equals(_columns[i].Name, name, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            // -1 means no field has that name.
            return -1;
        }

        internal void Write(BinaryWriter writer)
        {
            DateTime now = DateTime.Now;
            writer.Write(Version);
            // The date is stored as three bytes from the local clock: years since 1900, month and
            // day.
            writer.Write((byte)(now.Year - 1900));
            writer.Write((byte)now.Month);
            writer.Write((byte)now.Day);
            // The record count takes four bytes, then the header and record lengths take 16 bits
            // each, 12 bytes so far.
            writer.Write(RecordCount);
            writer.Write((short)HeaderLength);
            writer.Write((short)RecordLength);
            // Twenty reserved zero bytes bring the fixed part to the 32 bytes that HeaderLength
            // counts.
            writer.Write(new byte[20]);
            foreach (DbfColumn c in _columns)
            {
                byte[] name = new byte[11];
                // Field names are always encoded in ASCII, not in the header's Encoding, so
                // characters outside ASCII become '?'. Only the first 10 bytes are kept; the 11th
                // stays zero so a reader can find the end of the name.
                byte[] nameBytes = Encoding.ASCII.GetBytes(c.Name);
                Array.Copy(nameBytes, name, Math.Min(10, nameBytes.Length));
                writer.Write(name);
                writer.Write((byte)c.ColumnTypeChar);
                // Name, type, this four-byte address, length, decimals and the 14 zero bytes make
                // each descriptor 32 bytes, matching the 32 per field in HeaderLength.
                writer.Write(c.DataAddress);
                writer.Write((byte)c.Length);
                writer.Write((byte)c.DecimalCount);
                writer.Write(new byte[14]);
            }
            writer.Write(FieldEnd);
            // From here on AddColumn throws, because the descriptors on disk can no longer grow.
            Locked = true;
        }

        internal static DbfHeader Read(BinaryReader reader, Encoding encoding)
        {
            DbfHeader header = new DbfHeader(encoding);
            // The version byte and the three date bytes are read and discarded.
            reader.ReadByte();
            reader.ReadBytes(3);
            int recordCount = reader.ReadInt32();
            short headerLength = reader.ReadInt16();
            short recordLength = reader.ReadInt16();
            reader.ReadBytes(20);
            while (true)
            {
                // A descriptor's first byte is part of its name, so this one byte tells a
                // descriptor from the 0x0D terminator. A stream that ends before the terminator
                // makes ReadByte throw EndOfStreamException.
                byte first = reader.ReadByte();
                if (first == FieldEnd)
                {
                    break;
                }
                byte[] nameBytes = new byte[11];
                nameBytes[0] = first;
                reader.Read(nameBytes, 1, 10);
                // The name ends at the first zero byte. A name that fills all 11 bytes with no
                // zero is taken whole.
                int nameLength = Array.IndexOf(nameBytes, (byte)0);
                string name = Encoding.ASCII.GetString(nameBytes, 0, nameLength < 0 ? 11 : nameLength);
                char type = (char)reader.ReadByte();
                // The stored data address is skipped, because AddColumn recomputes it from the
                // lengths of the fields before.
                reader.ReadInt32();
                int length = reader.ReadByte();
                int decimals = reader.ReadByte();
                reader.ReadBytes(14);
                // A file with two names that differ only in case makes AddColumn throw
                // ArgumentException. Locked must still be false here, or AddColumn would refuse
                // every field.
                header.AddColumn(new DbfColumn(name, DbfColumn.TypeOf(type, decimals), length, decimals));
            }
            // The recomputed length, 1 plus every field length, must equal the stored length, or
            // the field offsets would not line up with the records.
            if (header.RecordLength != recordLength)
            {
                throw new InvalidDataException("the DBF record length does not match its fields");
            }
            header.RecordCount = recordCount;
            // The stored header length can differ from 33 + 32 per field, so the stored value is
            // kept rather than computed.
            header._headerLength = headerLength;
            header.Locked = true;
            // Moves the stream to the first record, past any bytes between the terminator and
            // headerLength. Setting Position needs a seekable stream.
            reader.BaseStream.Position = headerLength;
            return header;
        }
    }
}
