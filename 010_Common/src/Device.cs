using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    /// <summary>
    /// A device (cabinet) on a server: its type and number, what it reports about itself, its
    /// lower machines (Xwj), and the status of the PLC that serves it. The client keeps a device
    /// in the same list as its channels (a Channel record with the device's type, number, server
    /// and online state), telling them apart by their exact type.
    /// </summary>
    public partial class Device : Channel
    {
        /// <summary>
        /// The PLC models a device can be served by.
        /// </summary>
        public enum PlcType
        {
            CHLCHECK_FINISH = 0,
            CHLCHECK_INIT = 1,
            COOL_PIEF_91_25 = 2,
            G0all = 3,
            HR_TL = 4,
            LY200C = 5,
            LY3PT = 6,
            LY_3PT = 7,
            M2AU = 8,
            MTW_5 = 9,
            Merry_FixCurve_9 = 10,
            Merry_PIEF112_Cool = 11,
            Merry_PIEF112_Cool_3_10 = 12,
            Merry_PIEF112_Cool_6_2 = 13,
            MiniCell = 14,
            MitsubiShi = 15,
            Mitsubil_FX = 16,
            PICF8 = 17,
            PICF8F = 18,
            PLC_3PT_EX = 19,
            PLC_AutoLine_M2 = 20,
            PLC_Auto_3PT = 21,
            PLC_SM_HC = 22,
            PLC_SOC = 23,
            PLC_Shorting_Mini = 24,
            PLC_TSC750_10PPM = 25,
            PLC_TSC750_CHOU = 26,
            PLC_TSC750_CHOUEX = 27,
            PLC_TSC750_N2 = 28,
            PLC_TSC_100A_New_EX_4CH = 29,
            PLC_TSC_EX4 = 30,
            PLC_TSC_EX8 = 31,
            PLC_TSC_Standard4 = 32,
            PLC_TSC_Standard8 = 33,
            Plc10PPM = 34,
            Plc3PT = 35,
            PlcJNDCR = 36,
            PlcMTW = 37,
            PlcN1 = 38,
            PlcN2 = PLC_TSC750_N2,
            PlcShortingM = 40,
            PlcTFE = 41,
            PlcTsc432 = 42,
            Plc_CTW = 43,
            Plc_FTW = 44,
            Plc_GZGyy = 45,
            Plc_LyJg = 46,
            Plc_M2AU = PLC_AutoLine_M2,
            Plc_NTW1 = 48,
            Plc_NTW2 = 49,
            Plc_PTW = 50,
            Plc_STW = 51,
            Quadrant = 52,
            QuadrantEnv = 53,
            Second_ForceBat_Sec_1 = 54,
            T8T8_8_8_8_8_8_Pack = 55,
            TYPE3 = 56,
            TYPE5 = 57,
            TYPE7 = 58,
            TYPE8 = 59,
            XMEG0F64 = 60,
            Zj01 = 61,
            _24CHADP = 62,
            _24CHADPWithCur = 63,
            buildRoad = 64,
            // The Plus CG line's executor (003 AutoLineCg) takes 1000 for the PLC it writes its Keyence
            // text commands to (WR MR30..., the link of iPlcLYJG) and 1001 for its dryer's MC-3E PLC (plcGZgyy).
            iPlcLYJG = 1000,
            plc112 = 66,
            plc3PT = 67,
            plcDravaDex = 68,
            plcGZgyy = 1001,
            plcM2AU = 70,
            plcMiniCell = 71,
            plcMiniCellPlus = 72,
            // The gas cabinet (model 3) of the Plus line, whose results go up by SQL (SqlAnalyticThrow).
            气柜3 = 81,
            plcNormeLio = 73,
            plcPIEF_112 = 74,
            zhishuo3PTSdl = 75,
            None = 76,
            Status = 77,
            Plc_WXDZ = 78,
            SR_HJ = 79,
            YJY = 80,
            // the cold press PLC of the FTW line: an M2AU PLC
            CoolPlc = M2AU,
        }

        /// <summary>
        /// What every PLC status has: whether the PLC is connected.
        /// </summary>
        public partial class PlcBase
        {
            public enum ConnectType
            {
                DisConnect = 0,
                Connect = 1,
                OK = 1,
            }

            public ConnectType ConnectStatus { get; set; }
        }

        /// <summary>
        /// Plain PLC status words, and the named words of the line PLC (the status names are
        /// Common.PlcStatus's, which this status is).
        /// </summary>
        public partial class PlcStatus : global::Common.PlcStatus
        {
            public ushort[] PlcStatuss { get; set; } = new ushort[0];

            public ushort[] BarcodeIndex { get; set; } = new ushort[64];

            public ushort Auto { get; set; }

            public ushort CheckStart { get; set; }

            public ushort CheckResult { get; set; }

            public ushort CheckRuning { get; set; }

            public ushort AllNg { get; set; }

            public ushort BarcodeInvalid { get; set; }

            public ushort FixtureShield { get; set; }

            public ushort FixtureTemp { get; set; }

            public ushort IcOrAg { get; set; }

            public ushort Material2 { get; set; }

            public ushort Move1_2 { get; set; }

            public ushort Move2_2 { get; set; }

            public ushort Polarity { get; set; }

            public ushort PreChl5VErr { get; set; }

            public ushort PreFinish { get; set; }

            public ushort PrePressErr { get; set; }

            public ushort PreTempHeatingSwitch { get; set; }

            public ushort PressureChange { get; set; }

            public ushort StepFinish { get; set; }
        }

        /// <summary>
        /// Status words of the MTW PLC, by lower machine.
        /// </summary>
        public partial class PlcStatusMTW : PlcBase
        {
            public Dictionary<int, List<uint>> PlcStatuss { get; set; } = new Dictionary<int, List<uint>>();
        }

        /// <summary>
        /// Status of the TSC432 PLC.
        /// </summary>
        public partial class PlcTSC42Status : PlcBase
        {
            public uint[] PlcStatuss { get; set; } = new uint[0];
        }

        /// <summary>
        /// Status of the shorting machine PLC (64 status bits).
        /// </summary>
        public partial class PlcStatusshortingM : PlcBase
        {
            public ulong Status { get; set; }
        }

        /// <summary>
        /// Status of the N2 (nitrogen) PLC: per chamber negative pressure, positive pressure
        /// control and fire alarm temperature.
        /// </summary>
        public partial class PlcN2Status : PlcBase
        {
            public uint Status { get; set; }

            public short[] Press { get; set; } = new short[4];

            public uint[] CtrlType { get; set; } = new uint[4];

            public uint[] FireTemp { get; set; } = new uint[4];

            public uint[] Param { get; set; } = new uint[0];
        }

        /// <summary>
        /// Fan and blower status of the whole machine.
        /// </summary>
        public partial class PLCWholeStatus
        {
            /// <summary>
            /// The inventory (PAN) state a device's PLC reports: no inventory, inventory OK, inventory NG.
            /// </summary>
            public enum Status
            {
                NOPan = 0,
                PanOK = 1,
                PanNG = 2,
            }

            public int[] PanStatuss { get; set; }

            public int[] PlcBlowerStatus { get; set; }
        }

        public class PlcM2AUCool
        {
            public uint Status { get; set; }

            public uint PressSet { get; set; }

            public uint Press { get; set; }

            public uint ComeFrom { get; set; }

            public List<uint> ListTemp { get; set; } = new List<uint>();
        }

        /// <summary>
        /// Status of the M2AU (hot and cold press) PLC.
        /// </summary>
        public partial class PlcM2AU : PlcBase
        {
            public List<PlcM2AUCool> ListCoolStatus { get; set; } = new List<PlcM2AUCool>();

            public List<uint> ListHotStatus { get; set; } = new List<uint>();

            public List<uint> listBatteryLoc { get; set; } = new List<uint>();

            public List<List<string>> ListBarcode { get; set; } = new List<List<string>>();
        }

        public partial class PlcM2AUCool_Plus : PlcM2AUCool
        {
            public uint BatterySerialNumber { get; set; }
        }

        public partial class PlcM2AUHeat_Plus
        {
            public uint Status { get; set; }

            public uint LocationAddress { get; set; }

            public uint BatterySerialNumber { get; set; }

            public List<uint> listStatus { get; set; } = new List<uint>();

            public List<string> listBarcode { get; set; } = new List<string>();
        }

        /// <summary>
        /// Status of the M2AU PLC as the Plus protocol reports it (with battery numbers).
        /// </summary>
        public partial class PlcM2AU_Plus : PlcBase
        {
            public bool IsBatterySerialNumber { get; set; }

            public List<PlcM2AUCool_Plus> ListCoolStatus { get; set; } = new List<PlcM2AUCool_Plus>();

            public List<PlcM2AUHeat_Plus> ListHotStatus { get; set; } = new List<PlcM2AUHeat_Plus>();
        }

        public class Plc10PPMCool
        {
            public uint Status { get; set; }

            public uint PressSet { get; set; }

            public uint Press { get; set; }

            public uint ComeFrom { get; set; }

            public uint TempIn { get; set; }

            public uint TempOut1 { get; set; }

            public uint TempOut2 { get; set; }
        }

        /// <summary>
        /// Status of the 10PPM PLC.
        /// </summary>
        public partial class Plc10PPM : PlcBase
        {
            public List<Plc10PPMCool> ListCoolStatus { get; set; } = new List<Plc10PPMCool>();

            public List<uint> ListHotStatus { get; set; } = new List<uint>();
        }

        /// <summary>
        /// Status of the MiniCell PLC.
        /// </summary>
        public partial class PlcMiniCell : PlcBase
        {
            public short[] ListStatus { get; set; } = new short[128];

            public short[] ListPressure { get; set; } = new short[64];

            public short[] ListPressSetting1 { get; set; } = new short[16];

            public short[] ListPressSetting2 { get; set; } = new short[16];

            public short[] ListPressSetting3 { get; set; } = new short[16];

            public short[] ListPressSetting4 { get; set; } = new short[16];

            public short[] ListPressSetting5 { get; set; } = new short[16];

            public short[] ListPressSetting6 { get; set; } = new short[16];
        }

        public partial class PlcLY3PTItem
        {
            public uint Status { get; set; }

            public uint CtrlType { get; set; }

            public uint ErrCode { get; set; }

            public short AirPressure { get; set; }

            public short EvnTempLeft { get; set; }

            public short EvnTempRight { get; set; }

            public short EvnTemp3 { get; set; }

            public short EvnTemp4 { get; set; }

            public short EvnTemp5 { get; set; }

            public short EvnTemp6 { get; set; }

            public short EvnTemp7 { get; set; }

            public short EvnTemp8 { get; set; }
        }

        /// <summary>
        /// Status of the 3PT PLC, per chamber.
        /// </summary>
        public partial class PlcLY3PT : PlcBase
        {
            public uint WholeStatus { get; set; }

            public uint GeneralStatus { get; set; }

            public List<PlcLY3PTItem> ListStatus { get; set; } = new List<PlcLY3PTItem>();
        }

        public partial class JNDcrItem
        {
            public uint Status { get; set; }

            public uint nTrayStatuType { get; set; }

            public uint nRollerLineStatus { get; set; }

            public uint nProcessStatus { get; set; }

            public uint nAutoType { get; set; }

            public uint CurrTestChlPosition { get; set; }
        }

        /// <summary>
        /// Status of the JN DCR line PLC, per position.
        /// </summary>
        public class PlcJNDcr : PlcBase
        {
            public List<JNDcrItem> ListStatus { get; set; } = new List<JNDcrItem>();
        }

        /// <summary>
        /// Status of the TFE PLC: three beds (upper, middle, lower) of four trays each.
        /// </summary>
        public partial class PlcTFE : PlcBase
        {
            public enum TrayStatusType
            {
                None = 0,
                Lack = 1,
            }

            public enum SmokeType
            {
                None = 0,
                Alarm = 1,
            }

            public enum BedStatusType
            {
                None = 0,
                Up = 1,
                Down = 2,
            }

            public enum SafeDoorType
            {
                Close = 0,
                Open = 1,
            }

            public enum AutoType
            {
                Manual = 0,
                Automatic = 1,
            }

            public BedStatusType[] BedSttus { get; set; } = new BedStatusType[3];

            public AutoType Auto { get; set; }

            public SafeDoorType SafeDoor { get; set; }

            public SmokeType SmokeAny { get; set; }

            public SmokeType[] Smoke { get; set; } = new SmokeType[3];

            public TrayStatusType[,] TrayStatus { get; set; } = new TrayStatusType[3, 4];

            public float[,] Pressure { get; set; } = new float[3, 4];

            public uint TempAlarm { get; set; }

            public float[] HighVacuum { get; set; } = new float[3];

            public float[] LowVacuum { get; set; } = new float[3];
        }

        /// <summary>
        /// A lower machine (Xwj) of the device.
        /// </summary>
        public class XwjInfo
        {
            public int XwjID { get; set; }

            public string Guid { get; set; } = "";

            public string Ver { get; set; } = "";

            public uint XwjFunction { get; set; }
        }

        public string IP { get; set; } = "";

        private byte _devStatus;

        /// <summary>
        /// The device's status as the server reports it: 0 offline, 1 online, 2 online in build mode.
        /// Setting it sets IsOnline.
        /// </summary>
        public byte DevStatus
        {
            get { return _devStatus; }
            set
            {
                _devStatus = value;
                IsOnline = value != 0;
            }
        }

        public ushort Version { get; set; }

        public string ZwjGuid { get; set; } = "";

        public string ZwjVer { get; set; } = "";

        /// <summary>
        /// The device info reply of a Plus device, as received.
        /// </summary>
        public object DevInfoPlus { get; set; }

        public List<uint> ListZwjFunc { get; set; } = new List<uint>();

        public PlcType PlcTypee { get; set; }

        /// <summary>
        /// The adapter (external device) settings of the device.
        /// </summary>
        public bool EnableAdapter { get; set; }

        public bool EnableAdapterFun { get; set; }

        public DevType.AdapterTypes AdapterType { get; set; }

        public string AdapterZwjIp { get; set; } = "";

        /// <summary>
        /// Functions the device's firmware offers.
        /// </summary>
        public bool EnalbeCycleIRSingleParam { get; set; }

        /// <summary>
        /// The middle machine times BMS frames by the interval between adjacent frames: its device
        /// information lists ZwjFuncBmsCommTimeAdjacentInterval among its functions (ZwjFunc).
        /// </summary>
        public bool EnableBmsCommTimeAdjacentInterval { get; set; }

        /// <summary>
        /// The function number of that timing in the device information's ZwjFunc list (whose
        /// other entries are the protocol's step types, 1-29).
        /// </summary>
        public const uint ZwjFuncBmsCommTimeAdjacentInterval = 128;

        /// <summary>
        /// The device's channels bound to temperature box floors.
        /// </summary>
        public TempBoxMap TempMap { get; set; } = new TempBoxMap();

        /// <summary>
        /// The language each lower machine speaks, by its slot (lower machine number - 1), 32 slots
        /// as the device information's box numbers run; None: not reported (the channel views and
        /// the right menu then allow it).
        /// </summary>
        public Dictionary<int, SysConfigParam.Language_Tpye> XwjLanguage { get; set; } = Enumerable.Range(0, 32).ToDictionary(i => i, i => SysConfigParam.Language_Tpye.None);

        public PlcStatus PlcStatuss { get; set; } = new PlcStatus();

        public PlcStatusMTW PlcStatusMTWs { get; set; } = new PlcStatusMTW();

        public PlcTSC42Status PlcTSC432 { get; set; } = new PlcTSC42Status();

        public PlcStatusshortingM PlcStatus_shortingM { get; set; } = new PlcStatusshortingM();

        public PlcN2Status PlcStatusN2 { get; set; } = new PlcN2Status();

        public PLCWholeStatus PlcWholeStatus { get; set; } = new PLCWholeStatus();

        public PlcM2AU PlcM2AUStatus { get; set; } = new PlcM2AU();

        public PlcM2AU_Plus PlcM2AUStatus_Plus { get; set; } = new PlcM2AU_Plus();

        public Plc10PPM Plc10PPMStatus { get; set; } = new Plc10PPM();

        public PlcMiniCell PlcMiniCellStatus { get; set; } = new PlcMiniCell();

        public PlcLY3PT Plc3PT { get; set; } = new PlcLY3PT();

        public PlcJNDcr PlcJN { get; set; } = new PlcJNDcr();

        public PlcTFE PlcStatusTFE { get; set; } = new PlcTFE();

        /// <summary>
        /// The device's lower machines, by number.
        /// </summary>
        public Dictionary<int, XwjInfo> DicXwjInfo { get; set; } = new Dictionary<int, XwjInfo>();

        /// <summary>
        /// The lower machine with this number, added when it is not known yet.
        /// </summary>
        public XwjInfo AddXwjInfo(int xwjID)
        {
            XwjInfo info;
            if (!DicXwjInfo.TryGetValue(xwjID, out info))
            {
                info = new XwjInfo();
                info.XwjID = xwjID;
                DicXwjInfo[xwjID] = info;
            }
            return info;
        }

        /// <summary>
        /// Keeps the status of the 200Ah N2 PLC: the status word, the six chamber pressures and
        /// the parameter words.
        /// </summary>
        public void SetPlcStatus200Ah(uint status, int press1, int press2, int press3, int press4, int press5, int press6, IList<uint> param)
        {
            PlcStatusN2.Status = status;
            PlcStatusN2.Press = new short[] { (short)press1, (short)press2, (short)press3, (short)press4, (short)press5, (short)press6 };
            List<uint> list = new List<uint>();
            if (param != null)
                list.AddRange(param);
            PlcStatusN2.Param = list.ToArray();
        }

        /// <summary>
        /// Device type and number in one key: the type times 10000 plus the number (dev_uid).
        /// </summary>
        public static uint MakeDevUid(DevType.type devType, ushort devID)
        {
            return (uint)(byte)devType * 10000 + devID;
        }


        /// <summary>
        /// A docking PLC is one the client reaches by TCP itself (the auto line polls it through
        /// TcpNega: the Keyence KV link of iPlcLYJG, the Mitsubishi MC-3E link of plcGZgyy); every
        /// other PLC type is read through the server's device messages.
        /// </summary>
        public static bool IsDockingPlc(PlcType plcType)
        {
            return plcType == PlcType.iPlcLYJG || plcType == PlcType.plcGZgyy;
        }

        /// <summary>
        /// The device reports a reserved pause time as an absolute time (seconds since 1970)
        /// rather than as a duration; a function of its firmware.
        /// </summary>
        public bool EnableFreeTime { get; set; }
    }
}
