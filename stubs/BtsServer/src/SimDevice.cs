// Stands in for the BtsServer service: the one cabinet (device) it serves, with its lower machines
// (units) of 8 channels each, the channel map the client builds its channels from, and the start
// sessions in progress, and the data of the tests run on it.
using System;
using System.Collections.Generic;
using BTSPLUS;
using Google.ProtocolBuffers;

namespace BtsServer
{
    public partial class SimDevice
    {
        public const int ChannelsPerUnit = 8;

        public byte DevType;
        public ushort DevID;
        public ushort Version = 1;
        public const string XwjSoftVersion = "1.0";

        public string SoftVersion
        {
            get { return "BtsServer stand-in"; }
        }

        public string SN
        {
            get { return string.Format("SIM{0:D3}-{1:D3}", DevType, DevID); }
        }

        /// <summary>
        /// The GUID of the middle machine (0) or of a lower machine (1 on), made from the device.
        /// </summary>
        public byte[] Guid(int board)
        {
            byte[] guid = new byte[16];
            guid[0] = DevType;
            BitConverter.GetBytes(DevID).CopyTo(guid, 1);
            guid[3] = (byte)board;
            return guid;
        }
        public List<SimChannel> Channels = new List<SimChannel>();
        public int Units;

        /// <summary>
        /// Starts in progress, by their GUID: what the client has sent of them so far.
        /// </summary>
        public Dictionary<string, StartSession> Starts = new Dictionary<string, StartSession>();

        private uint _nextTestID = 1;

        /// <summary>
        /// Channels taken for calibration: per byte index, a bit for each of its 8 real channels.
        /// </summary>
        public Dictionary<int, byte> CaliOccupied = new Dictionary<int, byte>();

        /// <summary>
        /// The upgrade of the lower machines' program.
        /// </summary>
        public XwjUpgrade XwjUpgrade = new XwjUpgrade();

        /// <summary>
        /// Folder of the tests' data files.
        /// </summary>
        public string DataDir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "BtsServer");

        /// <summary>
        /// The data of every test run, by channel and test.
        /// </summary>
        private readonly Dictionary<string, TestDataFile> _dataFiles = new Dictionary<string, TestDataFile>();

        public SimDevice(byte devType, ushort devID, int units)
        {
            DevType = devType;
            DevID = devID;
            Units = units;
            uint chlID = 1;
            for (uint xwj = 1; xwj <= units; xwj++)
            {
                for (uint bit = 0; bit < ChannelsPerUnit; bit++)
                {
                    Channels.Add(new SimChannel(chlID++, (xwj - 1) * ChannelsPerUnit + bit, xwj));
                }
            }
        }

        public SimChannel FindChannel(uint chlID)
        {
            return Channels.Find(c => c.ChlID == chlID);
        }

        public uint NewTestID()
        {
            return _nextTestID++;
        }

        /// <summary>
        /// Starts test testID on a channel with its steps, recording its values in a new data file
        /// (unit 0, as the channel map gives every channel).
        /// </summary>
        public void StartTest(SimChannel c, List<SimStep> steps, uint startStepID, double nominalCap, uint testID)
        {
            System.IO.Directory.CreateDirectory(DataDir);
            string path = System.IO.Path.Combine(DataDir, string.Format("{0}-{1}-0-{2}-{3}.ndc", DevType, DevID, c.ChlID, testID));
            c.Data = new TestDataFile(path, DevType, DevID, 0, (byte)c.ChlID, testID);
            _dataFiles[DataKey(c.ChlID, testID)] = c.Data;
            c.Start(steps, startStepID, nominalCap, testID);
        }

        /// <summary>
        /// The data of a test run on this device (null: no such test).
        /// </summary>
        public TestDataFile FindData(byte devType, ushort devID, byte unitID, byte chlID, uint testID)
        {
            TestDataFile data;
            // The older devices' channel map (SvrSession.Btscn) numbers channels within their unit.
            SimChannel c = unitID == 0 ? null : Channels.Find(x => x.RealChlID / ChannelsPerUnit + 1 == unitID && x.RealChlID % ChannelsPerUnit + 1 == chlID);
            if (devType != DevType || devID != DevID || (unitID != 0 && c == null)
                || !_dataFiles.TryGetValue(DataKey(c == null ? chlID : c.ChlID, testID), out data))
            {
                return null;
            }
            return data;
        }

        private static string DataKey(uint chlID, uint testID)
        {
            return chlID + "/" + testID;
        }

        /// <summary>
        /// The kind of channel a main channel is reported as: Main for the 8.3 types, whose map window takes
        /// that kind as main, Q_MASTER for the others.
        /// </summary>
        private uint MainChlType
        {
            get { return (uint)(Common.DevType.Is9S(DevType) ? Common.ChlType.type.Main : Common.ChlType.type.Q_MASTER); }
        }

        /// <summary>
        /// The device information the client builds its channels from: one lower machine per unit,
        /// all 8 of its channels main channels (MainChlType), and the map of channel ID to real channel.
        /// </summary>
        public DevInfo83 BuildDevInfo83()
        {
            DevInfo83.Builder info = DevInfo83.CreateBuilder();
            info.SoftVersion = ByteString.CopyFromUtf8(SoftVersion);
            info.SN = ByteString.CopyFromUtf8(SN);
            for (int xwj = 1; xwj <= Units; xwj++)
            {
                TProtoXwjInfo83.Builder x = TProtoXwjInfo83.CreateBuilder();
                x.XwjNo = (uint)xwj;
                x.XwjChannel = (1u << ChannelsPerUnit) - 1;
                x.ChlType = MainChlType;
                x.VolRange = 5;
                x.ChgRange = 10;
                x.DChgRange = 10;
                x.SoftVersion = ByteString.CopyFromUtf8(XwjSoftVersion);
                // The top bit: the lower machine speaks Chinese (as the Plus layout's Language 0).
                x.Function = EnglishXwj ? 0u : 0x80000000;
                info.AddXwjInfo(x.Build());
            }
            if (ChlMap83 != null)
            {
                // The map the client set (SetChlMap83).
                foreach (BTSCS.PacketSetChlMapDb.ChlMap one in ChlMap83)
                {
                    TProtoChlMap83.Builder m = TProtoChlMap83.CreateBuilder();
                    m.UnitID = one.UnitIDMap;
                    m.ChlID = one.ChlIDMap;
                    m.RealChlID = one.RealChlID;
                    m.AuxID = one.AuxChlIDMap;
                    m.ChlType = MainChlType;
                    info.AddChlMap(m.Build());
                }
                return info.Build();
            }
            foreach (SimChannel c in Channels)
            {
                TProtoChlMap83.Builder m = TProtoChlMap83.CreateBuilder();
                m.UnitID = 0;
                m.ChlID = c.ChlID;
                m.RealChlID = c.RealChlID;
                m.AuxID = 0;
                m.ChlType = MainChlType;
                info.AddChlMap(m.Build());
            }
            return info.Build();
        }

        /// <summary>
        /// The same device for the client's Plus layout: per unit the number of its channels and
        /// the data it carries (test channels), from which the client numbers the channels
        /// (XwjNo - 1) * 8 + 1 on, as the map above does.
        /// </summary>
        public DevInfo BuildDevInfo()
        {
            DevInfo.Builder info = DevInfo.CreateBuilder();
            info.SoftVersion = ByteString.CopyFromUtf8(SoftVersion);
            info.SN = ByteString.CopyFromUtf8(SN);
            // Its middle machine takes BMS frames with their adjacent interval (SimDevice.Bms.cs).
            info.AddZwjFunc(Common.Device.ZwjFuncBmsCommTimeAdjacentInterval);
            for (int xwj = 1; xwj <= Units; xwj++)
            {
                TProtoXwjInfo.Builder x = TProtoXwjInfo.CreateBuilder();
                x.XwjNo = (uint)xwj;
                x.XwjChannel = ChannelsPerUnit;
                x.AddDataType(TAuxData.CreateBuilder().SetDataType(TDataType.MAIN).SetTypeCount(ChannelsPerUnit).Build());
                x.AddChgCurRange(10);
                x.AddDchgCurRange(10);
                x.VolRange = 5;
                x.SoftVersion = ByteString.CopyFromUtf8(XwjSoftVersion);
                x.Language = EnglishXwj ? 1u : 0u;
                info.AddXwjInfo(x.Build());
            }
            AddAuxInfo(info);
            return info.Build();
        }

        /// <summary>
        /// The real-time data of every channel, as the device pushes it.
        /// </summary>
        public TPacketRtData BuildRtData()
        {
            TPacketRtData.Builder rt = TPacketRtData.CreateBuilder();
            foreach (SimChannel c in Channels)
            {
                TProtoMainRt.Builder main = TProtoMainRt.CreateBuilder();
                main.ChStatus = c.Status;
                main.CycleNo = c.CycleNo;
                SimStep step = c.CurrentStep;
                main.AddStepNo(step != null ? step.StepID : 0);
                main.StepType = step != null ? step.Type : TStepType.stNoneStep;
                main.StepRunTime = (ulong)c.StepTime;
                main.TotolRunTime = (ulong)c.TotalTime;
                main.Voltage = (float)c.Voltage;
                main.Current = (float)c.Current;
                main.ChgCap = c.ChgCap;
                main.DchgCap = c.DchgCap;
                main.ChgEnergy = c.ChgEnergy;
                main.DchgEEnergy = c.DchgEnergy;
                main.TestID = c.TestID;
                c.FillReserve(main);
                main.VoiceLightState = c.VoiceLightState;
                if (c.LogCode != 0) main.SetLogInfo(c.LogCode).AddLogValue((float)c.LogValue);

                TProtoOneRt.Builder one = TProtoOneRt.CreateBuilder();
                one.ChNo = c.ChlID;
                one.SetMainRt(main.Build());
                rt.AddRtData(one.Build());
            }
            return rt.Build();
        }
    }

    /// <summary>
    /// One start as the client sends it in stages (CmdStart85): the channels (TPacketStartInfo), the
    /// steps (TPacketStepData), then Start and StartConfirm.
    /// </summary>
    public class StartSession
    {
        public TPacketStartInfo StartInfo;
        public TPacketStepData StepData;
        public uint TestID;
        /// <summary>
        /// A history continue's channel, test and last record (SvrSession.RightMenu.cs).
        /// </summary>
        public TPacketESFileInfo HisContinue;
    }
}
