using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Common.Nda;

namespace Common.Ndc
{
    /// <summary>
    /// Reading a channel's data file as the server keeps it (.ndc). The server writes it in the
    /// data file's own layout (NdaFile: head, test/device/aux entries, aux records, main records,
    /// version 29 records), so the main channel's and every aux channel's records are in the one
    /// file: FullFilePathMain, and DicFullPathAux names that file for each aux channel it holds.
    /// The log stream (table -1) is the ".log" file kept beside it (see NdcFile.Bus.cs). The cursor
    /// (Seek, IsOK) gives a record in units (Volt(u) ...) and as the raw values it is stored with
    /// (Volt() in 0.1 mV ...).
    /// </summary>
    public partial class NdcFile : IDisposable
    {
        /// <summary>
        /// Told how far a long read has come (dPos of dTotal).
        /// </summary>
        public interface LoadDataProgress
        {
            void UpdateProgress(double dPos, double dTotal);
        }

        /// <summary>
        /// Raised when a packed data file had to be unpacked before it could be read. The files
        /// read here are never packed.
        /// </summary>
        public event EventHandler Extraction;

        private string _filePathMain = string.Empty;
        private NdaFile _file;
        private NdaFile.NdaData29 _raw;
        private bool _ok;
        private Dictionary<int, string> _dicFullPathAux = new Dictionary<int, string>();
        private List<Tuple<NdcFile, uint, List<AuxChl>>> _listMoveNdcFile = new List<Tuple<NdcFile, uint, List<AuxChl>>>();

        /// <summary>
        /// The main data file as the database names it.
        /// </summary>
        public string FilePathMain
        {
            get { return _filePathMain; }
            set { _filePathMain = value ?? string.Empty; }
        }

        public string FullFilePathMain
        {
            get { return string.IsNullOrWhiteSpace(_filePathMain) ? string.Empty : Path.GetFullPath(_filePathMain); }
        }

        /// <summary>
        /// The file of the log stream: the main file, which holds no log records.
        /// </summary>
        public string FullFilePathLog
        {
            get { return FullFilePathMain; }
        }

        /// <summary>
        /// The file of each aux channel the open file holds, by aux channel ID.
        /// </summary>
        public Dictionary<int, string> DicFullPathAux
        {
            get { return _dicFullPathAux; }
        }

        /// <summary>
        /// The files of the channels a moved test ran on before this one, each with the sequence
        /// number its records continue from and its aux channels.
        /// </summary>
        public List<Tuple<NdcFile, uint, List<AuxChl>>> ListMoveNdcFile
        {
            get { return _listMoveNdcFile; }
        }

        public bool OpenFile(bool bReadOnly)
        {
            CloseFile();
            _file = new NdaFile();
            _file.FilePath = FullFilePathMain;
            if (!_file.OpenFile(bReadOnly) || !_file.ReadHead())
            {
                LogFile.LogErr(string.Format("NdcFile.OpenFile {0}: {1}", _file.FilePath, _file.ErrCode));
                CloseFile();
                return false;
            }
            foreach (NdaFile.NdaAuxInfo aux in _file.ReadAuxChlInfo())
            {
                _dicFullPathAux[aux.btAuxChannelID] = _file.FilePath;
            }
            return true;
        }

        public void CloseFile()
        {
            if (_file != null)
            {
                _file.CloseFile();
                _file = null;
            }
            _ok = false;
            _dicFullPathAux.Clear();
        }

        public void Dispose()
        {
            CloseFile();
        }

        /// <summary>
        /// Records of the main channel (auxID 0) or of an aux channel; entries of the log stream (-1).
        /// </summary>
        public uint DataCount(int auxID, int a, int b, uint c)
        {
            if (_file == null)
            {
                return 0;
            }
            if (auxID < 0)
            {
                return LogCount();
            }
            return _file.DataCount(auxID, a, b, (int)c);
        }

        /// <summary>
        /// Moves the cursor to the nSeq-th record (from 1) of the main channel (auxID 0) or an aux
        /// channel; the result, like IsOK, tells whether there was one.
        /// </summary>
        public bool Seek(int auxID, uint nSeq, int a, int b)
        {
            _ok = false;
            _seekSeq = nSeq;
            _seekAux = auxID;
            _onLog = auxID < 0;
            if (_file == null)
            {
                return _ok;
            }
            if (_onLog)
            {
                _ok = SeekLog(nSeq);
                return _ok;
            }
            _file.Seek(auxID, nSeq, a, b);
            if (!_file.IsOK())
            {
                return _ok;
            }
            int size = Marshal.SizeOf(typeof(NdaFile.NdaData29));
            _raw = new NdaFile.NdaData29();
            if (_file.RecordSize() == size)
            {
                _file.SeekRead(-size, SeekOrigin.Current);
                List<NdaFile.NdaData29> list = _file.ReadNda<NdaFile.NdaData29>(1);
                if (list.Count > 0)
                {
                    _raw = list[0];
                }
            }
            _ok = true;
            return _ok;
        }

        public bool IsOK()
        {
            return _ok;
        }

        /// <summary>
        /// The record at the cursor as it is stored.
        /// </summary>
        public NdaFile.NdaData29 Record()
        {
            return _raw;
        }

        public List<Curve.CycleParam> CycleStatisticsEx(CycleStatisticsCnd cnd)
        {
            if (_file == null)
            {
                return new List<Curve.CycleParam>();
            }
            return _file.CycleStatisticsEx(cnd);
        }

        #region the record at the cursor, raw
        public byte DataFlag() { return _raw.btFlag; }
        public uint SeqID(bool bMain) { return _onLog ? _logSeq : _raw.nSeq; }
        public uint CycleID() { return _raw.nCycleID; }
        public uint StepID() { return _raw.btStepID; }
        public byte StepType() { return _raw.btStepType; }
        public byte StepChgCount() { return _raw.btStepChgCount; }
        public ulong TestTime() { return _raw.dwTime; }
        public int Volt() { return _raw.iVol; }
        public int Curr() { return _raw.iCur; }
        public uint IR() { return _raw.nIR; }
        public int Temp() { return _raw.iTemp; }
        public long CCap() { return _raw.nCCap; }
        public long DCap() { return _raw.nDCCap; }
        public long CEng() { return _raw.nCEng; }
        public long DEng() { return _raw.nDCEng; }
        public ushort ATimeYear() { return _raw.wATimeYear; }
        public byte ATimeMonth() { return _raw.btATimeMon; }
        public byte ATimeDay() { return _raw.btATimeDay; }
        public byte ATimeHour() { return _raw.btATimeHour; }
        public byte ATimeMin() { return _raw.btATimeMin; }
        public byte ATimeSec() { return _raw.btATimeSec; }
        public ushort CurStepRange() { return (ushort)_raw.dwCurStepRange; }
        #endregion

        #region the record at the cursor, in units
        public double TestTime(Unit.UnitIndex u) { return _file.TestTime(u); }
        public double Volt(Unit.UnitIndex u) { return _file.Volt(u); }
        public double Curr(Unit.UnitIndex u) { return _file.Curr(u); }
        public double IR(Unit.UnitIndex u) { return _file.IR(u); }
        public double Temp(Unit.UnitIndex u) { return _file.Temp(u); }
        public double CCap(Unit.UnitIndex u) { return _file.CCap(u); }
        public double DCap(Unit.UnitIndex u) { return _file.DCap(u); }
        public double CEng(Unit.UnitIndex u) { return _file.CEng(u); }
        public double DEng(Unit.UnitIndex u) { return _file.DEng(u); }
        #endregion
    }
}
