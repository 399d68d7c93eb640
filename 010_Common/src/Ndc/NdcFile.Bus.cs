using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using Common.Nda;

namespace Common.Ndc
{
    /// <summary>
    /// The bus values (DBC / SMBus signals and custom variables) and the log stream of a
    /// channel's data file. The records layout of the file (version 29, see NdcFile.Reader.cs)
    /// has neither, so they are kept beside it, in the form this class writes and reads:
    /// - "&lt;data file&gt;.bus": one record per virtual aux channel and data record, as the device
    ///   sends it: Int32 aux ID, UInt32 sequence number, UInt16 length, that many bytes (the
    ///   signals are read from them at their DataPos, as the live values are);
    /// - "&lt;data file&gt;.log": one record per log entry: UInt32 sequence number of the data record
    ///   it belongs to, UInt32 log code, Int64 time in seconds since 1970-01-01 local time.
    /// Numbers little-endian. A file without them has no bus values and no log.
    /// </summary>
    public partial class NdcFile
    {
        private uint _seekSeq;
        private string _busLoadedFor;
        private Dictionary<int, Dictionary<uint, List<byte>>> _busRecords = new Dictionary<int, Dictionary<uint, List<byte>>>();
        private List<Tuple<string, DBCSignal>> _listSignal = new List<Tuple<string, DBCSignal>>();
        private List<Tuple<string, string, BitRegister>> _listSmbusBit = new List<Tuple<string, string, BitRegister>>();
        private List<CustomVar> _listCustomVar = new List<CustomVar>();

        /// <summary>
        /// The test's DBC packages (the signals GetAllDbc offers are theirs).
        /// </summary>
        public List<DBC> ListDbc { get; set; } = new List<DBC>();

        /// <summary>
        /// The test's SMBus chips.
        /// </summary>
        public SMBUS Smbus { get; set; } = new SMBUS();

        /// <summary>
        /// The test's custom variables.
        /// </summary>
        public Grouping CusVarGroup { get; set; } = new Grouping();

        /// <summary>
        /// The adapter's data items as the test's start file gave them (XML text; empty: none).
        /// </summary>
        public string AdapterDf { get; set; } = string.Empty;

        /// <summary>
        /// The adapter the test ran with (null: none).
        /// </summary>
        public AdapterConfigInfo Adapter { get; set; }

        /// <summary>
        /// The names of the adapter's data items (SetAdapterDfItem).
        /// </summary>
        public List<string> ListAdapterDfItem { get; } = new List<string>();

        /// <summary>
        /// The adapter settings of the test (SetAdapterStatVar).
        /// </summary>
        public AdapterInfo AdapterStat { get; private set; }

        public static string BusFilePath(string ndcPath)
        {
            return ndcPath + ".bus";
        }

        public static string LogFilePath(string ndcPath)
        {
            return ndcPath + ".log";
        }

        /// <summary>
        /// Adds a virtual aux channel's bytes at a data record to the file's bus values.
        /// </summary>
        public static void SaveBusRecord(string ndcPath, int auxID, uint seq, IList<byte> data)
        {
            using (FileStream fs = new FileStream(BusFilePath(ndcPath), FileMode.Append, FileAccess.Write))
            using (BinaryWriter w = new BinaryWriter(fs))
            {
                int len = Math.Min(data == null ? 0 : data.Count, ushort.MaxValue);
                w.Write(auxID);
                w.Write(seq);
                w.Write((ushort)len);
                for (int i = 0; i < len; i++)
                {
                    w.Write(data[i]);
                }
            }
        }

        /// <summary>
        /// Adds a log entry to the file's log stream.
        /// </summary>
        public static void SaveLogRecord(string ndcPath, uint seq, uint logCode, DateTime localTime)
        {
            DateTime time1970 = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            using (FileStream fs = new FileStream(LogFilePath(ndcPath), FileMode.Append, FileAccess.Write))
            using (BinaryWriter w = new BinaryWriter(fs))
            {
                w.Write(seq);
                w.Write(logCode);
                w.Write((long)(localTime - time1970).TotalSeconds);
            }
        }

        void LoadBus()
        {
            string path = FullFilePathMain;
            if (_busLoadedFor == path)
            {
                return;
            }
            _busLoadedFor = path;
            _busRecords.Clear();
            if (string.IsNullOrWhiteSpace(path) || !File.Exists(BusFilePath(path)))
            {
                return;
            }
            using (BinaryReader r = new BinaryReader(File.OpenRead(BusFilePath(path))))
            {
                while (r.BaseStream.Length - r.BaseStream.Position >= 10)
                {
                    int auxID = r.ReadInt32();
                    uint seq = r.ReadUInt32();
                    ushort len = r.ReadUInt16();
                    byte[] data = r.ReadBytes(len);
                    Dictionary<uint, List<byte>> dic;
                    if (!_busRecords.TryGetValue(auxID, out dic))
                    {
                        dic = new Dictionary<uint, List<byte>>();
                        _busRecords[auxID] = dic;
                    }
                    dic[seq] = new List<byte>(data);
                }
            }
        }

        bool HasBus(uint auxID)
        {
            LoadBus();
            return _busRecords.ContainsKey((int)auxID);
        }

        List<byte> BusData(uint auxID, uint seq)
        {
            LoadBus();
            Dictionary<uint, List<byte>> dic;
            List<byte> data;
            if (_busRecords.TryGetValue((int)auxID, out dic) && dic.TryGetValue(seq, out data))
            {
                return data;
            }
            return null;
        }

        /// <summary>
        /// The sequence number of the record Seek went to last.
        /// </summary>
        uint SoughtSeq
        {
            get { return _seekSeq; }
        }

        /// <summary>
        /// Takes the signals of ListDbc (with their message names) as the file's DBC values.
        /// </summary>
        public void SetDBCSignal()
        {
            _listSignal.Clear();
            foreach (DBC dbc in ListDbc ?? new List<DBC>())
            {
                foreach (DBCMessage msg in dbc.messages)
                {
                    foreach (DBCSignal sig in msg.vSignals)
                    {
                        _listSignal.Add(new Tuple<string, DBCSignal>(msg.Name, sig));
                    }
                }
            }
        }

        /// <summary>
        /// Takes the bits of Smbus (with their chip and register names) as the file's SMBus values.
        /// </summary>
        public void SetDicSmbusBit()
        {
            _listSmbusBit.Clear();
            if (Smbus == null)
            {
                return;
            }
            foreach (Chip chip in Smbus.listChip)
            {
                foreach (Register reg in chip.listReg)
                {
                    foreach (BitRegister bit in reg.listBit)
                    {
                        _listSmbusBit.Add(new Tuple<string, string, BitRegister>(chip.ChipName, reg.Name, bit));
                    }
                }
            }
        }

        /// <summary>
        /// Takes the variables of CusVarGroup as the file's custom variables.
        /// </summary>
        public void SetDicCustomVar()
        {
            _listCustomVar.Clear();
            if (CusVarGroup != null)
            {
                _listCustomVar.AddRange(CusVarGroup.ListCusGroup);
            }
        }

        /// <summary>
        /// Takes the names of the adapter's data items from AdapterDf (its elements' "name"
        /// attribute, else their element names).
        /// </summary>
        public void SetAdapterDfItem()
        {
            ListAdapterDfItem.Clear();
            if (string.IsNullOrWhiteSpace(AdapterDf))
            {
                return;
            }
            try
            {
                XElement root = XElement.Parse(AdapterDf);
                foreach (XElement e in root.Elements())
                {
                    XAttribute name = e.Attribute("name");
                    ListAdapterDfItem.Add(name != null ? name.Value : e.Name.LocalName);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("NdcFile.SetAdapterDfItem {0}", ex.Message));
            }
        }

        public void SetAdapterStatVar(AdapterInfo ai)
        {
            AdapterStat = ai;
        }

        /// <summary>
        /// The DBC signals the file has values of: line type, names (package, message,
        /// signal) and the signal.
        /// </summary>
        public List<Tuple<Curve.AxisType, string[], DBCSignal>> GetAllDbc()
        {
            List<Tuple<Curve.AxisType, string[], DBCSignal>> list = new List<Tuple<Curve.AxisType, string[], DBCSignal>>();
            foreach (Tuple<string, DBCSignal> item in _listSignal)
            {
                if (HasBus(item.Item2.AuxID))
                {
                    list.Add(new Tuple<Curve.AxisType, string[], DBCSignal>(Curve.AxisType.DBC,
                        new string[] { "DBC", item.Item1, item.Item2.strName }, item.Item2));
                }
            }
            return list;
        }

        /// <summary>
        /// The SMBus bits the file has values of: line type, names (SMBUS, chip, register, bit) and the bit.
        /// </summary>
        public List<Tuple<Curve.AxisType, string[], BitRegister>> GetAllSmbus()
        {
            List<Tuple<Curve.AxisType, string[], BitRegister>> list = new List<Tuple<Curve.AxisType, string[], BitRegister>>();
            foreach (Tuple<string, string, BitRegister> item in _listSmbusBit)
            {
                if (HasBus(item.Item3.AuxID))
                {
                    list.Add(new Tuple<Curve.AxisType, string[], BitRegister>(Curve.AxisType.SMBUS,
                        new string[] { "SMBUS", item.Item1, item.Item2, item.Item3.Name }, item.Item3));
                }
            }
            return list;
        }

        /// <summary>
        /// The custom variables the file has values of.
        /// </summary>
        public List<Tuple<Curve.AxisType, string[], CustomVar>> GetAllCustomVar()
        {
            List<Tuple<Curve.AxisType, string[], CustomVar>> list = new List<Tuple<Curve.AxisType, string[], CustomVar>>();
            foreach (CustomVar v in _listCustomVar)
            {
                if (HasBus(v.AuxID))
                {
                    list.Add(new Tuple<Curve.AxisType, string[], CustomVar>(Curve.AxisType.VAR_1000, new string[] { "CustomVar", v.Name }, v));
                }
            }
            return list;
        }

        /// <summary>
        /// The signal's value at the record Seek went to (its text, with the enum's name where
        /// the signal names one, in strValue); 0 and empty text where the record has none.
        /// </summary>
        public double DbcValue(DBCSignal sig, out string strValue)
        {
            strValue = string.Empty;
            List<byte> data = sig == null ? null : BusData(sig.AuxID, SoughtSeq);
            if (data == null)
            {
                return 0;
            }
            ulong raw = DBC.GetRawValue(data, (int)sig.DataPos, (int)sig.GetLength());
            return DBC.GetValue(raw, sig.dFactor, sig.dOffset, sig.IsSigned, (int)sig.iLength, out strValue, sig.DataType, sig.DataFormat);
        }

        /// <summary>
        /// The bit's value at the record Seek went to; 0 where the record has none.
        /// </summary>
        public double SmbusValue(BitRegister bit)
        {
            List<byte> data = bit == null ? null : BusData(bit.AuxID, SoughtSeq);
            if (data == null)
            {
                return 0;
            }
            ulong raw = DBC.GetRawValue(data, (int)bit.DataPos, (int)bit.Length);
            return DBC.GetValue(raw, bit.nFormat, (int)bit.Length, bit.dFactor, bit.dOffset);
        }

        /// <summary>
        /// The variable's value at data record seq (its text in strValue, empty where the record
        /// has none); whether it had one.
        /// </summary>
        public bool CustomVarValue(CustomVar v, uint seq, out string strValue)
        {
            strValue = string.Empty;
            if (v == null)
            {
                return false;
            }
            List<byte> data = BusData(v.AuxID, seq);
            if (data == null)
            {
                return false;
            }
            VirtualAuxChl aux = new VirtualAuxChl();
            aux.AuxID = (int)v.AuxID;
            aux.ListData = data;
            strValue = v.GetValue(new List<VirtualAuxChl> { aux });
            return strValue.Length > 0;
        }

        /// <summary>
        /// The version of the file's records layout (0 while closed).
        /// </summary>
        public uint RealNdcVersion
        {
            get { return _file == null ? 0u : _file.HeadVersion; }
        }

        /// <summary>
        /// The time zone the file's local times were written in, in minutes: the file is written
        /// where it is downloaded, so the client's own.
        /// </summary>
        public int TimeZoneAllMin
        {
            get { return ValueValidate.GetCurrTimeZoneMin(); }
        }

        /// <summary>
        /// Whether the test ran on a 9S device (the file's device entry).
        /// </summary>
        public bool Is9s()
        {
            if (_file == null)
            {
                return false;
            }
            NdaFile.NdaDevInfo? dev = _file.ReadDevInfo();
            return dev.HasValue && DevType.Is9S(dev.Value.btDevType);
        }

        /// <summary>
        /// Fills the lines asked for (LogCode / DevLogCode, StepIndex / SeqID: the data record,
        /// LogTime / TestTime: seconds since 1970 local time, RecordLogIndex: the entry's place,
        /// RecordVolt / Curr / CEng / DEng: the raw values of its data record, 0 when the file has
        /// no such record; the entries carry no other values: 0) with the file's log entries, in
        /// file order.
        /// </summary>
        public void GetAllLogDataEx(List<Curve.CurveDatas> listCurveData)
        {
            string path = FullFilePathMain;
            if (listCurveData == null || string.IsNullOrWhiteSpace(path) || !File.Exists(LogFilePath(path)))
            {
                return;
            }
            using (BinaryReader r = new BinaryReader(File.OpenRead(LogFilePath(path))))
            {
                uint index = 0;
                while (r.BaseStream.Length - r.BaseStream.Position >= 16)
                {
                    uint seq = r.ReadUInt32();
                    uint code = r.ReadUInt32();
                    long time = r.ReadInt64();
                    bool record = false;
                    foreach (Curve.CurveDatas line in listCurveData)
                    {
                        switch (line.Line.AxisType)
                        {
                            case Curve.AxisType.LogCode:
                            case Curve.AxisType.DevLogCode:
                                line.ListData.Add(code);
                                break;
                            case Curve.AxisType.StepIndex:
                            case Curve.AxisType.SeqID:
                                line.ListData.Add(seq);
                                break;
                            case Curve.AxisType.LogTime:
                            case Curve.AxisType.TestTime:
                                line.ListData.Add(time);
                                break;
                            case Curve.AxisType.RecordLogIndex:
                                line.ListData.Add(index);
                                break;
                            case Curve.AxisType.RecordVolt:
                            case Curve.AxisType.RecordCurr:
                            case Curve.AxisType.RecordCEng:
                            case Curve.AxisType.RecordDEng:
                                if (!record)
                                {
                                    record = Seek(0, seq, 0, 0);
                                }
                                line.ListData.Add(!record ? 0
                                    : line.Line.AxisType == Curve.AxisType.RecordVolt ? Volt()
                                    : line.Line.AxisType == Curve.AxisType.RecordCurr ? Curr()
                                    : line.Line.AxisType == Curve.AxisType.RecordCEng ? CEng() : DEng());
                                break;
                            default:
                                line.ListData.Add(0);
                                break;
                        }
                    }
                    index++;
                }
            }
        }
    }
}
