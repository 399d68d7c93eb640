using System;
using System.IO;
using System.Text;

namespace Common.DBF
{
    /// <summary>
    /// A DBF (dBASE III) table file. Open with FileMode.Create makes a new table: fields are added to
    /// Header, and the header goes to disk with the first record. Any other mode opens a table that
    /// exists: its records are read one after another with ReadNext, and Write adds records at its end.
    /// Close writes the record count and the end-of-file mark.
    /// </summary>
    public class DbfFile
    {
        private const byte EndOfFile = 0x1A;
        private readonly Encoding _encoding;
        private FileStream _stream;
        private BinaryReader _reader;
        private BinaryWriter _writer;
        private DbfHeader _header;
        private int _readIndex;

        public DbfFile(Encoding encoding)
        {
            _encoding = encoding ?? Encoding.Default;
            _header = new DbfHeader(_encoding);
        }

        public DbfHeader Header
        {
            get { return _header; }
        }

        public string FileName { get; private set; }

        public bool IsOpen
        {
            get { return _stream != null; }
        }

        public void Open(string path, FileMode mode)
        {
            if (IsOpen)
            {
                throw new InvalidOperationException("the DBF file is open already: " + FileName);
            }
            bool create = mode == FileMode.Create || mode == FileMode.CreateNew || mode == FileMode.Truncate
                || (mode == FileMode.OpenOrCreate && !File.Exists(path));
            _stream = new FileStream(path, create ? mode : FileMode.Open, FileAccess.ReadWrite, FileShare.Read);
            FileName = path;
            _reader = new BinaryReader(_stream, _encoding);
            _writer = new BinaryWriter(_stream, _encoding);
            _readIndex = 0;
            if (create)
            {
                if (_header.Locked)
                {
                    _header = new DbfHeader(_encoding);
                }
            }
            else
            {
                _header = DbfHeader.Read(_reader, _encoding);
            }
        }

        /// <summary>
        /// Adds the record at the end of the table; the record is emptied afterwards when asked, so
        /// the caller can fill it again for the next one.
        /// </summary>
        public void Write(DbfRecord record, bool clearRecordAfterWrite)
        {
            CheckOpen();
            if (!_header.Locked)
            {
                _stream.Position = 0;
                _header.Write(_writer);
            }
            if (record.Header.RecordLength != _header.RecordLength)
            {
                throw new ArgumentException("the record does not belong to this DBF table");
            }
            _stream.Position = _header.HeaderLength + (long)_header.RecordCount * _header.RecordLength;
            _writer.Write(record.ToBytes());
            _header.RecordCount++;
            if (clearRecordAfterWrite)
            {
                record.Clear();
            }
        }

        /// <summary>
        /// The next record of the table, or null after the last one.
        /// </summary>
        public DbfRecord ReadNext()
        {
            CheckOpen();
            if (!_header.Locked || _readIndex >= _header.RecordCount)
            {
                return null;
            }
            _stream.Position = _header.HeaderLength + (long)_readIndex * _header.RecordLength;
            byte[] data = _reader.ReadBytes(_header.RecordLength);
            if (data.Length < _header.RecordLength)
            {
                return null;
            }
            _readIndex++;
            DbfRecord record = new DbfRecord(_header);
            record.FromBytes(data);
            return record;
        }

        public void Close()
        {
            if (!IsOpen)
            {
                return;
            }
            try
            {
                // A table opened for reading only (no writer) is left as it is.
                if (_writer == null)
                {
                    return;
                }
                if (!_header.Locked)
                {
                    _stream.Position = 0;
                    _header.Write(_writer);
                }
                _stream.Position = 4;
                _writer.Write(_header.RecordCount);
                long end = _header.HeaderLength + (long)_header.RecordCount * _header.RecordLength;
                _stream.SetLength(end);
                _stream.Position = end;
                _writer.Write(EndOfFile);
                _writer.Flush();
            }
            finally
            {
                _stream.Dispose();
                _stream = null;
                _reader = null;
                _writer = null;
            }
        }

        /// <summary>
        /// As Open(path, mode); with FileAccess.Read a table that exists is opened for reading
        /// only (ReadNext), others may write the file meanwhile, and Close leaves it as it is.
        /// </summary>
        public void Open(string path, FileMode mode, FileAccess access)
        {
            if (access != FileAccess.Read)
            {
                Open(path, mode);
                return;
            }
            if (IsOpen)
            {
                throw new InvalidOperationException("the DBF file is open already: " + FileName);
            }
            _stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            FileName = path;
            _reader = new BinaryReader(_stream, _encoding);
            _writer = null;
            _readIndex = 0;
            _header = DbfHeader.Read(_reader, _encoding);
        }

        private void CheckOpen()
        {
            if (!IsOpen)
            {
                throw new InvalidOperationException("the DBF file is not open");
            }
        }
    }
}
