/*
 * Reads and writes a test's binary data file through one FileStream. OpenFile opens FilePath, and
 * ReadHead must then succeed before anything else, because every section read, record count and
 * cursor move takes its offsets and record layout from the stored head. Section readers seek to an
 * offset from the head and marshal fixed-size structs, while the cursor methods turn the record at
 * one position into a Record in base units and keep it in _cur. StepStatistics walks the main
 * records in blocks to build step runs, which CycleStatisticsEx folds into cycles, and the static
 * WriteFile lays out a new file from scratch. All reads share the stream position, so each call
 * moves it and later reads seek first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Common.Ndc;

namespace Common.Nda
{
    /// <summary>
    /// A test's data file (.nda, and .ndax which has the same layout): a head with the section
    /// table, the test/device/aux-channel entries, the step version, the aux channel records and,
    /// last, the main channel records in the layout of the head's version. Raw access reads the
    /// records as their structs (ReadNda); the cursor (Seek, IsOK, Volt ...) reads one record in
    /// base units whatever the version; CycleStatisticsEx groups the records into steps and cycles.
    /// </summary>
    public partial class NdaFile : IDisposable
    {
        /// <summary>
        /// The mark the head starts with.
        /// </summary>
        public static readonly byte[] FileMark = Encoding.ASCII.GetBytes("BTSNDA\0\0");

        /// <summary>
        /// Raw integers are divided by these to get base units: iVol 36500 gives 3.65 V, iTemp 253
        /// gives 25.3 degrees, and nCap 1500000 gives 1.5 Ah.
        /// </summary>
        private const double VoltScale = 10000.0;
        private const double CurrScale = 10000.0;
        private const double CapScale = 1000000.0;
        private const double EngScale = 1000000.0;
        private const double IRScale = 1000000.0;
        private const double TempScale = 10.0;
        /// <summary>
        /// Records whose flag equals this are left out of StepStatistics, and so out of the cycle
        /// statistics too.
        /// </summary>
        private const byte FlagSkip = 170;

        /// <summary>
        /// One record in base units (V, A, Ah, Wh, Ohm, degree C, ms), whatever the layout.
        /// </summary>
        private class Record
        {
            /// <summary>
            /// Fields a layout does not carry stay at 0, or at DateTime.MinValue for ATime.
            /// </summary>
            public byte Flag;
            public byte AuxID;
            public uint Seq;
            public uint CycleID;
            public uint StepID;
            public byte StepType;
            public byte StepChgCount;
            public ulong TimeMs;
            public double Volt;
            public double Curr;
            public double IR;
            public double Temp;
            public double CCap;
            public double DCap;
            public double CEng;
            public double DEng;
            public DateTime ATime;
            public uint Range;
        }

        private string _filePath = string.Empty;
        /// <summary>
        /// Null while no file is open.
        /// </summary>
        private FileStream _stream;
        /// <summary>
        /// Holds its default value until ReadHead succeeds. Its version picks the record layout,
        /// and its NdaPosInfo entries give each section's begin and length.
        /// </summary>
        private NdaHeadInfo _head;
        private string _errCode = string.Empty;
        /// <summary>
        /// The record the cursor is on. It is null after CloseFile or after a Seek that found no
        /// record, and the cursor accessors read it without a check.
        /// </summary>
        private Record _cur;
        /// <summary>
        /// Built on first use by AuxIndex and kept until CloseFile, because building it takes a
        /// read of the whole aux section.
        /// </summary>
        private Dictionary<byte, List<long>> _auxIndex;

        public string FilePath
        {
            get { return _filePath; }
            // Changing the path does not reopen the file; the new path takes effect at the next
            // OpenFile.
            set { _filePath = value; }
        }

        /// <summary>
        /// Why the last open or read failed.
        /// </summary>
        public string ErrCode
        {
            get { return _errCode; }
        }

        public FileStream FileStream
        {
            get { return _stream; }
        }

        public NdaHeadInfo HeadInfo
        {
            get { return _head; }
        }

        /// <summary>
        /// Opens FilePath, for reading only or for reading and writing (a file to write is made when it is not there).
        /// </summary>
        public bool OpenFile(bool bReadOnly)
        {
            try
            {
                // Closing first drops the previous stream together with the cursor record and aux
                // index that belonged to it.
                CloseFile();
                // Read-only needs the file to exist, while read-write creates it when absent.
                // Sharing read and write lets other handles keep the file open at the same time.
                _stream = new FileStream(_filePath, bReadOnly ? FileMode.Open : FileMode.OpenOrCreate, bReadOnly ? FileAccess.Read : FileAccess.ReadWrite, FileShare.ReadWrite);
                return true;
            }
            catch (Exception ex)
            {
                _errCode = ex.Message;
                LogFile.LogErr("NdaFile.OpenFile " + _filePath + " " + ex.Message);
                return false;
            }
        }

        public void CloseFile()
        {
            if (_stream != null)
            {
                _stream.Dispose();
                _stream = null;
            }
            _cur = null;
            _auxIndex = null;
        }

        public void Dispose()
        {
            CloseFile();
        }

        /// <summary>
        /// Reads the head: false when the file is shorter than a head or does not start with the mark.
        /// </summary>
        public bool ReadHead()
        {
            if (_stream == null)
            {
                _errCode = "file not open";
                return false;
            }
            // The head is read as one struct, so a file shorter than the struct cannot hold one.
            int size = Marshal.SizeOf(typeof(NdaHeadInfo));
            if (_stream.Length < size)
            {
                _errCode = "file too short";
                return false;
            }
            _stream.Seek(0, SeekOrigin.Begin);
            byte[] buf = ReadBytes(size);
            NdaHeadInfo head = FromBytes<NdaHeadInfo>(buf, 0);
            // Only the first FileMark.Length bytes are compared, and szMark is checked for null
            // before its first byte is indexed.
            for (int i = 0; i < FileMark.Length; i++)
            {
                if (head.szMark == null || head.szMark[i] != FileMark[i])
                {
                    _errCode = "not a data file";
                    return false;
                }
            }
            // _head is replaced only after the mark matches, so a failed read leaves the previous
            // head in place.
            _head = head;
            return true;
        }

        public List<NdaTestInfo29> ReadTestInfo()
        {
            // Gives an empty list when the section is missing, too short for one entry, or runs
            // past the end of the file.
            return ReadSection<NdaTestInfo29>(_head.piTestInfo);
        }

        public List<NdaAuxInfo> ReadAuxChlInfo()
        {
            return ReadSection<NdaAuxInfo>(_head.piAuxInfo);
        }

        /// <summary>
        /// The device entry, or null when the file has none.
        /// </summary>
        public NdaDevInfo? ReadDevInfo()
        {
            List<NdaDevInfo> list = ReadSection<NdaDevInfo>(_head.piDevInfo);
            // Only the first entry is returned, even when the section holds more than one.
            if (list.Count <= 0)
            {
                return null;
            }
            return list[0];
        }

        /// <summary>
        /// The version of the step file the test ran, 0 when the file has none.
        /// </summary>
        public uint ReadStepVersion()
        {
            // Gives 0 when no file is open, when the section is shorter than four bytes, or when
            // it runs past the end of the file.
            if (_stream == null || _head.piStep.nLen < sizeof(uint) || _head.piStep.nBegin + sizeof(uint) > _stream.Length)
            {
                return 0;
            }
            _stream.Seek(_head.piStep.nBegin, SeekOrigin.Begin);
            // The four bytes are read in machine order by BitConverter, the same order WriteFile
            // writes them in.
            return BitConverter.ToUInt32(ReadBytes(sizeof(uint)), 0);
        }

        public long SeekRead(long offset, SeekOrigin origin)
        {
            // Positions the stream for ReadNda, which reads from wherever the stream currently is.
            return _stream.Seek(offset, origin);
        }

        /// <summary>
        /// Reads up to nCount records of layout T from the current position; fewer at the end of
        /// the file (a partial record at the end is not returned).
        /// </summary>
        public List<T> ReadNda<T>(int nCount)
        {
            List<T> list = new List<T>();
            int size = Marshal.SizeOf(typeof(T));
            // Only whole records count: 250 bytes left with a 100-byte layout allow 2 records, so
            // a request for 5 returns 2.
            long left = (_stream.Length - _stream.Position) / size;
            if (left < nCount)
            {
                nCount = (int)left;
            }
            if (nCount <= 0)
            {
                return list;
            }
            // All records are fetched in one read, and each is then marshalled from its offset in
            // the buffer; the stream ends just after the last whole record read.
            byte[] buf = ReadBytes(size * nCount);
            for (int i = 0; i < nCount; i++)
            {
                list.Add(FromBytes<T>(buf, i * size));
            }
            return list;
        }

        /// <summary>
        /// The record size of the head's version, 0 for a version no layout is known for.
        /// </summary>
        public int RecordSize()
        {
            // Needs ReadHead first, since the version comes from _head.
            Type t = RecordType((FileVer)_head._Version);
            return t == null ? 0 : Marshal.SizeOf(t);
        }

        private static Type RecordType(FileVer ver)
        {
            // Several versions share one layout, so those versions have the same record size and
            // the same fields.
            switch (ver)
            {
                case FileVer.VER_0001:
                    return typeof(NdaData1);
                case FileVer.VER_0002:
                    return typeof(NdaData2);
                case FileVer.VER_0003:
                case FileVer.VER_0004:
                    return typeof(NdaData3);
                case FileVer.VER_0005:
                case FileVer.VER_0006:
                case FileVer.VER_0007:
                case FileVer.VER_0008:
                    return typeof(NdaData5);
                case FileVer.VER_0009:
                    return typeof(NdaData9);
                case FileVer.VER_0010:
                    return typeof(NdaData10);
                case FileVer.VER_0011:
                case FileVer.VER_0012:
                case FileVer.VER_0013:
                case FileVer.VER_0015:
                case FileVer.VER_0018:
                    return typeof(NdaData11);
                case FileVer.VER_0014:
                case FileVer.VER_0016:
                case FileVer.VER_0017:
                case FileVer.VER_0020:
                case FileVer.VER_0022:
                case FileVer.VER_0023:
                case FileVer.VER_0024:
                    return typeof(NdaData14);
                case FileVer.VER_0025:
                case FileVer.VER_0027:
                    return typeof(NdaData25);
                case FileVer.VER_0026:
                case FileVer.VER_0028:
                case FileVer.VER_0029:
                    return typeof(NdaData29);
                default:
                    return null;
            }
        }

        #region cursor

        /// <summary>
        /// Number of records of the main channel (auxID 0) or of one aux channel.
        /// </summary>
        public uint DataCount(int auxID, int a, int b, int c)
        {
            // With no open file or an unknown version there are no records to count.
            int size = RecordSize();
            if (_stream == null || size <= 0)
            {
                return 0;
            }
            if (auxID == 0)
            {
                // Integer division drops a trailing partial record: 1050 bytes at 100 bytes each
                // count as 10 records.
                return _head.piMainData.nLen / (uint)size;
            }
            List<long> list;
            // Looking up an aux channel builds the aux index on first use, which reads the whole
            // aux section.
            if (AuxIndex().TryGetValue((byte)auxID, out list))
            {
                return (uint)list.Count;
            }
            return 0;
        }

        /// <summary>
        /// Moves the cursor to the nSeq-th record (from 1) of the main channel (auxID 0) or of an
        /// aux channel; IsOK tells whether there was one.
        /// </summary>
        public void Seek(int auxID, uint nSeq, int a, int b)
        {
            // Cleared first, so every early return leaves IsOK false.
            _cur = null;
            int size = RecordSize();
            if (_stream == null || size <= 0 || nSeq == 0)
            {
                return;
            }
            long pos;
            if (auxID == 0)
            {
                // The record must end inside the main section. With 100-byte records and a
                // 1000-byte section, nSeq 10 starts at nBegin + 900 and nSeq 11 is refused. The
                // product is taken as ulong so a large nSeq cannot overflow it.
                if ((ulong)nSeq * (ulong)size > _head.piMainData.nLen)
                {
                    return;
                }
                pos = _head.piMainData.nBegin + (long)(nSeq - 1) * size;
            }
            else
            {
                List<long> list;
                if (!AuxIndex().TryGetValue((byte)auxID, out list) || nSeq > list.Count)
                {
                    return;
                }
                // Records of different aux channels can sit in any order in the section, so their
                // positions come from the index rather than from arithmetic.
                pos = list[(int)nSeq - 1];
            }
            _stream.Seek(pos, SeekOrigin.Begin);
            // Reading moves the stream position past the record, so other reads must seek again.
            _cur = ToRecord(ReadBytes(size), 0);
        }

        public bool IsOK()
        {
            // The accessors below dereference _cur, so call them only after a Seek for which this
            // returns true; otherwise they throw NullReferenceException.
            return _cur != null;
        }

        public uint SeqID(bool bMain)
        {
            return _cur.Seq;
        }

        public uint CycleID()
        {
            return _cur.CycleID;
        }

        public uint StepID()
        {
            return _cur.StepID;
        }

        public byte StepType()
        {
            return _cur.StepType;
        }

        public byte AuxID()
        {
            return _cur.AuxID;
        }

        public double TestTime(Unit.UnitIndex u)
        {
            // Time is stored in milliseconds; 90500 ms becomes 90.5 s before it is converted to u.
            return Unit.ToUnit(_cur.TimeMs / 1000.0, u);
        }

        public double Volt(Unit.UnitIndex u)
        {
            return Unit.ToUnit(_cur.Volt, u);
        }

        public double Curr(Unit.UnitIndex u)
        {
            return Unit.ToUnit(_cur.Curr, u);
        }

        public double IR(Unit.UnitIndex u)
        {
            return Unit.ToUnit(_cur.IR, u);
        }

        public double Temp(Unit.UnitIndex u)
        {
            return Unit.ToUnit(_cur.Temp, u);
        }

        public double CCap(Unit.UnitIndex u)
        {
            return Unit.ToUnit(_cur.CCap, u);
        }

        public double DCap(Unit.UnitIndex u)
        {
            return Unit.ToUnit(_cur.DCap, u);
        }

        public double CEng(Unit.UnitIndex u)
        {
            return Unit.ToUnit(_cur.CEng, u);
        }

        public double DEng(Unit.UnitIndex u)
        {
            return Unit.ToUnit(_cur.DEng, u);
        }

        public DateTime ATime()
        {
            // DateTime.MinValue when the layout holds no absolute time or its year is 0.
            return _cur.ATime;
        }

        public uint CurStepRange()
        {
            return _cur.Range;
        }

        /// <summary>
        /// Offsets of each aux channel's records in the aux section, in file order.
        /// </summary>
        private Dictionary<byte, List<long>> AuxIndex()
        {
            // Built once per open file; CloseFile clears it.
            if (_auxIndex != null)
            {
                return _auxIndex;
            }
            _auxIndex = new Dictionary<byte, List<long>>();
            int size = RecordSize();
            if (size <= 0)
            {
                return _auxIndex;
            }
            // Only whole records are indexed, as in DataCount.
            uint count = _head.piAuxData.nLen / (uint)size;
            _stream.Seek(_head.piAuxData.nBegin, SeekOrigin.Begin);
            byte[] buf = ReadBytes((int)(count * size));
            for (int i = 0; i < count; i++)
            {
                Record r = ToRecord(buf, i * size);
                List<long> list;
                if (!_auxIndex.TryGetValue(r.AuxID, out list))
                {
                    list = new List<long>();
                    _auxIndex[r.AuxID] = list;
                }
                // The stored offset is absolute in the file, ready for Seek. Records of layouts
                // without an aux channel id all land under key 0.
                list.Add(_head.piAuxData.nBegin + (long)i * size);
            }
            return _auxIndex;
        }

        private Record ToRecord(byte[] buf, int offset)
        {
            Record r = new Record();
            // The local time of the Unix epoch, to which layouts with nLocalTime add their
            // seconds; it is recomputed on every call.
            DateTime epoch = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            // A layout size of 0 means the version is unknown, and the switch is then made on 0
            // instead of the stored version.
            switch (RecordSize() == 0 ? (FileVer)0 : (FileVer)_head._Version)
            {
                case FileVer.VER_0001:
                    {
                        NdaData1 d = FromBytes<NdaData1>(buf, offset);
                        r.Seq = d.nSeq; r.CycleID = d.nCycleID; r.StepID = d.btStepID;
                        // Step types below 12 are mapped through NdaStepTypeV1; higher ones are
                        // kept as stored.
                        r.StepType = d.btStepType < 12 ? NdaStepTypeV1[d.btStepType] : d.btStepType;
                        r.TimeMs = d.dwTime; SetValues(r, d.iVol, d.iCur, d.nIR, d.iTemp);
                        // This layout has no energy field, so energy is passed as 0 and stays 0.
                        SetCapEng(r, d.nCap, 0);
                        break;
                    }
                case FileVer.VER_0002:
                    {
                        NdaData2 d = FromBytes<NdaData2>(buf, offset);
                        r.Flag = d.btFlag; r.Seq = d.nSeq; r.CycleID = d.nCycleID; r.StepID = d.btStepID;
                        r.StepType = d.btStepType < 12 ? NdaStepTypeV1[d.btStepType] : d.btStepType;
                        r.TimeMs = d.dwTime; SetValues(r, d.iVol, d.iCur, d.nIR, d.iTemp);
                        // ATime is the local epoch plus the stored seconds; layouts without
                        // nLocalTime leave it at MinValue.
                        SetCapEng(r, d.nCap, d.nEng); r.ATime = epoch.AddSeconds(d.nLocalTime);
                        break;
                    }
                case FileVer.VER_0003:
                case FileVer.VER_0004:
                    {
                        NdaData3 d = FromBytes<NdaData3>(buf, offset);
                        r.Flag = d.btFlag; r.Seq = d.nSeq; r.CycleID = d.nCycleID; r.StepID = d.btStepID;
                        r.StepType = d.btStepType; r.TimeMs = d.dwTime; SetValues(r, d.iVol, d.iCur, d.nIR, d.iTemp);
                        SetCapEng(r, d.nCap, 0);
                        break;
                    }
                case FileVer.VER_0009:
                    {
                        NdaData9 d = FromBytes<NdaData9>(buf, offset);
                        r.Flag = d.btFlag; r.AuxID = d.btAuxChlID; r.Seq = d.nSeq; r.CycleID = d.nCycleID; r.StepID = d.btStepID;
                        r.StepType = d.btStepType; r.TimeMs = d.dwTime; SetValues(r, d.iVol, d.iCur, d.nIR, d.iTemp);
                        SetCapEng(r, d.nCap, d.nEng); r.ATime = epoch.AddSeconds(d.nLocalTime);
                        break;
                    }
                case FileVer.VER_0010:
                    {
                        NdaData10 d = FromBytes<NdaData10>(buf, offset);
                        r.Flag = d.btFlag; r.AuxID = d.btAuxChlID; r.Seq = d.nSeq; r.CycleID = d.nCycleID; r.StepID = d.btStepID;
                        r.StepType = d.btStepType; r.TimeMs = d.dwTime; SetValues(r, d.iVol, d.iCur, d.nIR, d.iTemp);
                        SetCapEng(r, d.nCap, d.nEng); r.ATime = epoch.AddSeconds(d.nLocalTime);
                        break;
                    }
                case FileVer.VER_0026:
                case FileVer.VER_0028:
                case FileVer.VER_0029:
                    {
                        NdaData29 d = FromBytes<NdaData29>(buf, offset);
                        r.Flag = d.btFlag; r.AuxID = d.btAuxChlID; r.Seq = d.nSeq; r.CycleID = d.nCycleID; r.StepID = d.btStepID;
                        r.StepType = d.btStepType; r.StepChgCount = d.btStepChgCount; r.TimeMs = d.dwTime;
                        SetValues(r, d.iVol, d.iCur, d.nIR, d.iTemp);
                        // These layouts carry charge and discharge capacity and energy separately,
                        // so SetCapEng is not used and both can be non-zero in one record.
                        r.CCap = d.nCCap / CapScale; r.DCap = d.nDCCap / CapScale;
                        r.CEng = d.nCEng / EngScale; r.DEng = d.nDCEng / EngScale;
                        r.Range = d.dwCurStepRange;
                        // A year of 0 means there is no absolute time, and ATime then stays
                        // DateTime.MinValue. A zero month or day is raised to 1 because the
                        // DateTime constructor rejects 0 for them.
                        if (d.wATimeYear > 0)
                        {
                            r.ATime = new DateTime(d.wATimeYear, Math.Max((int)d.btATimeMon, 1), Math.Max((int)d.btATimeDay, 1),
                                d.btATimeHour, d.btATimeMin, d.btATimeSec);
                        }
                        break;
                    }
                default:
                    {
                        FileVer ver = (FileVer)_head._Version;
                        Type t = RecordType(ver);
                        // The remaining versions are told apart by their layout type, since
                        // several versions share each layout.
                        if (t == typeof(NdaData5))
                        {
                            NdaData5 d = FromBytes<NdaData5>(buf, offset);
                            r.Flag = d.btFlag; r.Seq = d.nSeq; r.CycleID = d.nCycleID; r.StepID = d.btStepID;
                            r.StepType = d.btStepType; r.TimeMs = d.dwTime; SetValues(r, d.iVol, d.iCur, d.nIR, d.iTemp);
                            SetCapEng(r, d.nCap, d.nEng); r.ATime = epoch.AddSeconds(d.nLocalTime);
                        }
                        else if (t == typeof(NdaData11))
                        {
                            NdaData11 d = FromBytes<NdaData11>(buf, offset);
                            r.Flag = d.btFlag; r.AuxID = d.btAuxChlID; r.Seq = d.nSeq; r.CycleID = d.nCycleID; r.StepID = d.btStepID;
                            r.StepType = d.btStepType; r.TimeMs = d.dwTime; SetValues(r, d.iVol, d.iCur, d.nIR, d.iTemp);
                            SetCapEng(r, d.nCap, d.nEng); r.ATime = epoch.AddSeconds(d.nLocalTime); r.Range = d.nCurRange;
                        }
                        else if (t == typeof(NdaData14))
                        {
                            NdaData14 d = FromBytes<NdaData14>(buf, offset);
                            r.Flag = d.btFlag; r.AuxID = d.btAuxChlID; r.Seq = d.nSeq; r.CycleID = d.nCycleID; r.StepID = d.btStepID;
                            r.StepType = d.btStepType; r.StepChgCount = d.btStepChgCount; r.TimeMs = d.dwTime;
                            SetValues(r, d.iVol, d.iCur, d.nIR, d.iTemp);
                            r.CCap = d.nCCap / CapScale; r.DCap = d.nDCCap / CapScale;
                            r.CEng = d.nCEng / EngScale; r.DEng = d.nDCEng / EngScale;
                            r.ATime = epoch.AddSeconds(d.nLocalTime); r.Range = d.dwCurStepRange;
                        }
                        else if (t == typeof(NdaData25))
                        {
                            NdaData25 d = FromBytes<NdaData25>(buf, offset);
                            r.Flag = d.btFlag; r.AuxID = d.btAuxChlID; r.Seq = d.nSeq; r.CycleID = d.nCycleID; r.StepID = d.btStepID;
                            r.StepType = d.btStepType; r.StepChgCount = d.btStepChgCount; r.TimeMs = d.dwTime;
                            SetValues(r, d.iVol, d.iCur, d.nIR, d.iTemp);
                            SetCapEng(r, d.nCap, d.nEng); r.ATime = epoch.AddSeconds(d.nLocalTime); r.Range = d.dwCurStepRange;
                        }
                        // When RecordType gives none of these types, no branch runs and the record
                        // keeps its zero fields.
                        break;
                    }
            }
            return r;
        }

        private static void SetValues(Record r, int iVol, int iCur, uint nIR, int iTemp)
        {
            // Each value is the integer divided by its scale; for example, iCur -5000 gives -0.5
            // A.
            r.Volt = iVol / VoltScale;
            r.Curr = iCur / CurrScale;
            r.IR = nIR / IRScale;
            r.Temp = iTemp / TempScale;
        }

        /// <summary>
        /// Layouts with one capacity and energy count them as charge while the current is not
        /// negative and as discharge below zero.
        /// </summary>
        private static void SetCapEng(Record r, uint nCap, uint nEng)
        {
            // This reads r.Curr, so SetValues must run first, and a current of exactly 0 counts as
            // charge. For example, a current of -0.5 A with nCap 1500000 puts 1.5 Ah into DCap and
            // leaves CCap at 0.
            if (r.Curr >= 0)
            {
                r.CCap = nCap / CapScale;
                r.CEng = nEng / EngScale;
            }
            else
            {
                r.DCap = nCap / CapScale;
                r.DEng = nEng / EngScale;
            }
        }

        #endregion

        #region statistics

        /// <summary>
        /// Groups the main records into step runs (a new one at each change of cycle, step number
        /// or step change count) and the steps into cycles as cnd.CycleMode says. A cycle's sums
        /// cover all its steps; its ListStep holds the kinds cnd lets through. Records flagged 170
        /// are not data and are skipped.
        /// </summary>
        public List<Curve.CycleParam> CycleStatisticsEx(NdcFile.CycleStatisticsCnd cnd)
        {
            // Steps come in file order, and the loop relies on that to compare each step with the
            // one before it.
            List<Curve.StepParam> steps = StepStatistics();
            List<Curve.CycleParam> cycles = new List<Curve.CycleParam>();
            Curve.CycleParam cycle = null;
            Curve.StepParam last = null;
            uint nCycle = 0;
            foreach (Curve.StepParam step in steps)
            {
                bool bNew;
                switch (cnd.CycleMode.CycleMode)
                {
                    case Curve.CycleMode.CC_DC:
                        // The first step always opens a cycle. After that, a charge step that
                        // follows a non-charge step opens a new cycle once the current one holds
                        // discharge; for steps charge, discharge, rest, charge, the fourth opens
                        // cycle 2.
                        bNew = cycle == null || (Common.StepType.IsCharge(step.StepTypee) && last != null && !Common.StepType.IsCharge(last.StepTypee) && HasDischarge(cycle));
                        break;
                    case Curve.CycleMode.DC_CC:
                        // The mirror of CC_DC: a discharge step after a non-discharge step opens a
                        // new cycle once the current one holds charge.
                        bNew = cycle == null || (Common.StepType.IsDisCharge(step.StepTypee) && last != null && !Common.StepType.IsDisCharge(last.StepTypee) && HasCharge(cycle));
                        break;
                    default:
                        // Any other mode follows the cycle numbers stored in the records.
                        bNew = cycle == null || cycle.CycleID != step.CycleID;
                        break;
                }
                if (bNew)
                {
                    cycle = new Curve.CycleParam();
                    cycle.CycleMode = cnd.CycleMode.CycleMode;
                    // With no mode the stored number is kept; otherwise cycles are numbered 1, 2,
                    // 3 in the order they are opened.
                    cycle.CycleID = cnd.CycleMode.CycleMode == Curve.CycleMode.None ? step.CycleID : ++nCycle;
                    cycles.Add(cycle);
                }
                if (cnd.CycleMode.CycleMode != Curve.CycleMode.None)
                {
                    // Renumbered steps take the number of the cycle they were grouped into, so
                    // they agree with the cycle that lists them.
                    step.CycleID = cycle.CycleID;
                }
                // The sums include every step, whether or not the filter below lists it.
                AddToCycle(cycle, step);
                // A step goes into ListStep if cnd enables its kind. Steps that are neither
                // charge, discharge nor rest are listed unless they are control steps and
                // cnd.ctrlStep is off.
                if ((Common.StepType.IsCharge(step.StepTypee) && cnd.CCStep)
                    || (Common.StepType.IsDisCharge(step.StepTypee) && cnd.DCStep)
                    || (step.StepTypee == Common.StepType.type.Rest && cnd.RestStep)
                    || (!Common.StepType.IsCharge(step.StepTypee) && !Common.StepType.IsDisCharge(step.StepTypee) && step.StepTypee != Common.StepType.type.Rest
                        && (cnd.ctrlStep || !IsCtrlStep(step.StepTypee))))
                {
                    cycle.ListStep.Add(step);
                }
                // Only the step just handled is kept for the comparisons at the next step, so a
                // new cycle depends on the step right before it.
                last = step;
            }
            foreach (Curve.CycleParam c in cycles)
            {
                // Average voltage is energy over capacity, Wh over Ah, and ChgDchgDff is a
                // percentage: CCap 2.0 and DCap 1.9 give 95. A cycle without charge or discharge
                // capacity gets 0 for the matching values.
                c.ChgAvgVolt = c.CCap > 0 ? c.CEng / c.CCap : 0;
                c.DisAvgVolt = c.DCap > 0 ? c.DEng / c.DCap : 0;
                c.ChgDchgDff = c.CCap > 0 ? c.DCap * 100.0 / c.CCap : 0;
            }
            return cycles;
        }

        /// <summary>
        /// A control step: Ctrl, or one of the control types from CtrlSlcdCap up.
        /// </summary>
        private static bool IsCtrlStep(Common.StepType.type t)
        {
            // Relies on every control type from CtrlSlcdCap onward sitting after it in the enum.
            return t == Common.StepType.type.Ctrl || t >= Common.StepType.type.CtrlSlcdCap;
        }

        private static bool HasCharge(Curve.CycleParam c)
        {
            // Either capacity or time counts, so a charge step with zero capacity but some
            // duration still marks the cycle as having charged.
            return c.CCap > 0 || c.ChgTime > 0;
        }

        private static bool HasDischarge(Curve.CycleParam c)
        {
            return c.DCap > 0 || c.DChgTime > 0;
        }

        private static void AddToCycle(Curve.CycleParam c, Curve.StepParam s)
        {
            c.CCap += s.CCap;
            c.DCap += s.DCap;
            c.CEng += s.CEng;
            c.DEng += s.DEng;
            // Step times are in seconds here and are summed into the cycle's time.
            c.TotalTime += s.TestTime;
            // Overwritten by each step, so it ends as the last step's temperature.
            c.EndTemp = s.EndTemp;
            if (Common.StepType.IsCharge(s.StepTypee))
            {
                // The start voltage is taken while no charge time has been added yet, which is
                // normally at the cycle's first charge step.
                if (c.ChgTime <= 0)
                {
                    c.ChgStartVolt = s.StartVolt;
                }
                c.ChgTime += s.TestTime;
                // End values are overwritten by each charge step and end as the last one's.
                c.ChgEndVolt = s.EndVolt;
                c.ChgEndCurr = s.EndCurr;
            }
            else if (Common.StepType.IsDisCharge(s.StepTypee))
            {
                if (c.DChgTime <= 0)
                {
                    c.DChgStartVolt = s.StartVolt;
                }
                c.DChgTime += s.TestTime;
                c.DChgEndVolt = s.EndVolt;
                c.DChgEndCurr = s.EndCurr;
            }
        }

        /// <summary>
        /// The step runs of the main records, in file order.
        /// </summary>
        public List<Curve.StepParam> StepStatistics()
        {
            List<Curve.StepParam> steps = new List<Curve.StepParam>();
            int size = RecordSize();
            if (_stream == null || size <= 0)
            {
                return steps;
            }
            // Only whole records are read; a trailing partial record is ignored.
            uint count = _head.piMainData.nLen / (uint)size;
            Curve.StepParam step = null;
            Record prev = null;
            double totalMs = 0;
            double totalCCap = 0, totalDCap = 0, totalCEng = 0, totalDEng = 0;
            // Records are read 10000 at a time, so a large file is never loaded into one buffer;
            // the step state carries across blocks.
            const int block = 10000;
            for (uint pos = 0; pos < count; pos += block)
            {
                // The last block holds whatever is left: 25000 records are read as 10000, 10000
                // and 5000.
                uint n = Math.Min((uint)block, count - pos);
                _stream.Seek(_head.piMainData.nBegin + (long)pos * size, SeekOrigin.Begin);
                byte[] buf = ReadBytes((int)(n * size));
                for (int i = 0; i < n; i++)
                {
                    Record r = ToRecord(buf, i * size);
                    // Skipped records do not update prev, so they neither split a step nor extend
                    // it.
                    if (r.Flag == FlagSkip)
                    {
                        continue;
                    }
                    // A new run starts at the first kept record and whenever the cycle, step
                    // number or step change count differs from the previous kept record; prev is
                    // always set once step is.
                    if (step == null || prev.CycleID != r.CycleID || prev.StepID != r.StepID || prev.StepChgCount != r.StepChgCount)
                    {
                        if (step != null)
                        {
                            // The finished step's duration and running totals become the base for
                            // the next step. If step 1 ends with 0.5 Ah charged and step 2 with
                            // 0.2 Ah, step 2's TotalCCap is 0.7.
                            totalMs += step.TestTime * 1000.0;
                            totalCCap = step.TotalCCap;
                            totalDCap = step.TotalDCap;
                            totalCEng = step.TotalCEng;
                            totalDEng = step.TotalDEng;
                        }
                        step = new NDAStepParam();
                        // Runs are numbered from 1 in the order they appear.
                        step.StepIndex = steps.Count + 1;
                        step.CycleID = r.CycleID;
                        step.StepID = r.StepID;
                        step.StepTypee = (Common.StepType.type)r.StepType;
                        step.FirstSeqID = r.Seq;
                        step.StartVolt = r.Volt;
                        step.StartCurr = r.Curr;
                        step.StartAbsTime = r.ATime;
                        steps.Add(step);
                    }
                    step.LastSeqID = r.Seq;
                    step.EndVolt = r.Volt;
                    step.EndCurr = r.Curr;
                    step.EndTemp = r.Temp;
                    // Each record overwrites these values, so a step ends with the values of its
                    // last record.
                    step.CCap = r.CCap;
                    step.DCap = r.DCap;
                    step.CEng = r.CEng;
                    step.DEng = r.DEng;
                    step.Cap = r.CCap + r.DCap;
                    step.Eng = r.CEng + r.DEng;
                    // Net values are discharge minus charge, so a charging step gives a negative
                    // value.
                    step.NetDCap = r.DCap - r.CCap;
                    step.NetDEng = r.DEng - r.CEng;
                    // TestTime is in seconds, while TotalTime below is in milliseconds.
                    step.TestTime = r.TimeMs / 1000.0;
                    // Each total adds the record's own value to the base carried from earlier
                    // steps, so the totals grow across the whole file.
                    step.TotalTime = totalMs + r.TimeMs;
                    step.TotalCCap = totalCCap + r.CCap;
                    step.TotalDCap = totalDCap + r.DCap;
                    step.TotalCEng = totalCEng + r.CEng;
                    step.TotalDEng = totalDEng + r.DEng;
                    step.EndAbsTime = r.ATime;
                    // Sum and count of the voltages across the step, from which an average can be
                    // formed.
                    step.TotalVolt += r.Volt;
                    step.VoltDataCount++;
                    prev = r;
                }
            }
            return steps;
        }

        #endregion

        #region write

        /// <summary>
        /// Writes a version-29 data file: head, test entry, device entry, aux channel entries,
        /// step version, aux records and, last, the main records.
        /// </summary>
        public static void WriteFile(string strPath, NdaTestInfo29 testInfo, NdaDevInfo devInfo, IList<NdaAuxInfo> listAuxInfo,
            uint stepVersion, IList<NdaData29> listMain, IList<NdaData29> listAux)
        {
            // FileMode.Create replaces any file already at the path.
            using (FileStream fs = new FileStream(strPath, FileMode.Create, FileAccess.Write))
            {
                NdaHeadInfo head = new NdaHeadInfo();
                head.szMark = (byte[])FileMark.Clone();
                head._Version = (ushort)FileVer.VER_0029;
                // Sections are laid back to back right after the head. With a head of H bytes and
                // a test entry of T bytes, the test entry starts at H and the device entry at H +
                // T.
                uint pos = (uint)Marshal.SizeOf(typeof(NdaHeadInfo));
                head.piTestInfo = Section(ref pos, Marshal.SizeOf(typeof(NdaTestInfo29)));
                head.piDevInfo = Section(ref pos, Marshal.SizeOf(typeof(NdaDevInfo)));
                head.piAuxInfo = Section(ref pos, Marshal.SizeOf(typeof(NdaAuxInfo)) * listAuxInfo.Count);
                head.piStep = Section(ref pos, sizeof(uint));
                head.piAuxData = Section(ref pos, Marshal.SizeOf(typeof(NdaData29)) * listAux.Count);
                // Main records are placed last, so their section runs to the end of the file.
                head.piMainData = Section(ref pos, Marshal.SizeOf(typeof(NdaData29)) * listMain.Count);

                // The writes must follow the same order as the Section calls above, or the offsets
                // in the head would point at the wrong data.
                Write(fs, head);
                Write(fs, testInfo);
                Write(fs, devInfo);
                foreach (NdaAuxInfo aux in listAuxInfo)
                {
                    Write(fs, aux);
                }
                // Written in machine byte order, which is how ReadStepVersion reads it.
                fs.Write(BitConverter.GetBytes(stepVersion), 0, sizeof(uint));
                foreach (NdaData29 d in listAux)
                {
                    Write(fs, d);
                }
                foreach (NdaData29 d in listMain)
                {
                    Write(fs, d);
                }
            }
        }

        private static NdaPosInfo Section(ref uint pos, int len)
        {
            NdaPosInfo pi = new NdaPosInfo();
            pi.nBegin = pos;
            pi.nLen = (uint)len;
            // Offsets and lengths are uint, so each one is limited to 32 bits.
            pos += (uint)len;
            return pi;
        }

        private static void Write<T>(Stream s, T value)
        {
            int size = Marshal.SizeOf(typeof(T));
            byte[] buf = new byte[size];
            // The buffer is pinned so the marshaller can write the struct's fixed layout into it,
            // and the handle is freed in finally even if marshalling throws.
            GCHandle h = GCHandle.Alloc(buf, GCHandleType.Pinned);
            try
            {
                Marshal.StructureToPtr(value, h.AddrOfPinnedObject(), false);
            }
            finally
            {
                h.Free();
            }
            // The bytes are written exactly in the marshalled layout, which is what FromBytes
            // reads back.
            s.Write(buf, 0, size);
        }

        #endregion

        private List<T> ReadSection<T>(NdaPosInfo pi)
        {
            List<T> list = new List<T>();
            int size = Marshal.SizeOf(typeof(T));
            // The result is empty when no file is open, when the section cannot hold one entry, or
            // when it runs past the end of the file.
            if (_stream == null || pi.nLen < size || pi.nBegin + pi.nLen > _stream.Length)
            {
                return list;
            }
            _stream.Seek(pi.nBegin, SeekOrigin.Begin);
            // The count is cut to whole entries, so extra bytes at the end of the section are not
            // read.
            return ReadNda<T>((int)(pi.nLen / size));
        }

        private byte[] ReadBytes(int count)
        {
            byte[] buf = new byte[count];
            int read = 0;
            // A read may return fewer bytes than asked, so this loops. At the end of the stream it
            // stops, and the rest of the buffer stays zero.
            while (read < count)
            {
                int n = _stream.Read(buf, read, count - read);
                if (n <= 0)
                {
                    break;
                }
                read += n;
            }
            return buf;
        }

        private static T FromBytes<T>(byte[] buf, int offset)
        {
            GCHandle h = GCHandle.Alloc(buf, GCHandleType.Pinned);
            try
            {
                // The caller must make sure that offset plus the struct's size stays within buf.
                return (T)Marshal.PtrToStructure(h.AddrOfPinnedObject() + offset, typeof(T));
            }
            finally
            {
                h.Free();
            }
        }
    }
}
