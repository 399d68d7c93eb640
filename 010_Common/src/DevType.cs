using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Device types as the server reports them (one byte). The number decides the protocol a
    /// device speaks: from DevTypeMin up the Plus (protobuf) protocol, from DevType83 up to
    /// below DevTypeMin the 8.3 protocol of the 9S series, and below DevType83 the older 612
    /// packets. Apart from those two the names follow in name order within their range, except
    /// where the protocol compares a type with a bound (021 Client): the types the Plus client
    /// starts unit by unit (PCWL, PCWLEx, DCS, PCAPS, MCIGBT) are below BTS; LXC comes early in the 8.3
    /// range, the cabinets started unit by unit (BTS8H200A ... BTS4000_1CH) below it and the
    /// chambers started as one (BTSDC4, BTSEIS8) above; after LXC come the 80, 81, 82 and 85
    /// generations in that order (TYPE_5V_15A_8chl, TYPE_5V_50A_6chl, PaLow from which the
    /// protobuf light and temperature map are used, TYPE_20V20A_8CHL, BTSDC4, TYPE_5V100A);
    /// PCWLPlus, from which the Plus work types are read, opens the Plus types, BTSEIS8 (started
    /// with the Plus start in stages) next; MBPlusLow, from which the Plus commands are used, is
    /// DevTypeMin.
    /// </summary>
    public partial class DevType
    {
        public enum type : int
        {
            // A combined device's node type (0xFF, as combDev): NodeEx.RealDevType then gives its real type.
            DEV_TYPE_INVALID = 255,
            INVALID = 0,
            Invalid = 0,
            NONE = 0,
            NULL = 0,
            NoType = 0,
            None = 0,
            TYPE_NULL = 0,
            UNKNOWN = 0,
            UnDefine = 0,
            Undefine = 0,
            Unknown = 0,
            none = 0,
            undefine = 0,
            A2005HW = 1,
            ACS = 2,
            ALL = 3,
            ANDROID_UPGRADE_ZWJ_TOP_5043_TCP = 4,
            All = 5,
            BA60V200A48CBD = 6,
            BDT_ARM = 7,
            BDT_ARM_V5 = 8,
            BRAMEDOR_CT4016_5V6A = 9,
            DCS = 10,
            MCIGBT = 11,
            PCAPS = 12,
            PCWL = 13,
            PCWLEx = 14,
            BTS = 15,
            BTS4000 = 16,
            BTS4000_1CH = 17,
            BTS4000_HighSpec = 18,
            BTS5000 = 19,
            BTS5V12A = 20,
            BTS5V200A = 21,
            BTS5V200A2 = 22,
            BTS5V50A = 23,
            BTS610 = 24,
            BTS7_500_512 = 25,
            BTS8000 = 26,
            BTS8250 = 27,
            BTS8330 = 28,
            BTS8H200A = 29,
            BTS8H200AS = 30,
            BTS8V10A = 31,
            BTSCS_2 = 32,
            BTSControl = 185,
            BTSExpO = 34,
            BTSL = 35,
            BTSZ_C1 = 36,
            BTS_4000_8_16 = 37,
            BTS_79_32CH = 38,
            BTS_80 = 39,
            BTS_900_6_8 = 40,
            BTS_MUTIUNIT = 41,
            BTS_PRO = 42,
            BTT = 43,
            BTYB2000_4C = 44,
            BTYB2000_4S_2X = 45,
            BTYB2000_4S_3X = 46,
            BTYB2000_4S_N = 47,
            BTYB2000_N = 48,
            Bramedor_BTS_7_8 = 49,
            Bramedor_DigitalII = 50,
            Btscn = BTS8H200A,
            Btsdrv21 = 52,
            C866 = 53,
            CA = 54,
            CADM7100 = 55,
            CAP_NULL = 56,
            CBT = 57,
            CBTS22 = 58,
            CBTS23 = 59,
            CBTS24 = 60,
            CBTS60 = 61,
            CBTS85 = 62,
            CC2Q50 = 63,
            CE = 64,
            CEF = 65,
            CELLTEST = 66,
            CEPCore = 67,
            CHLTYPE = 68,
            CTAdjPro = 69,
            CTE = 70,
            CT_4008_6U24_8U06 = 71,
            Comb = 72,
            CombLocker = 73,
            Combination = 74,
            Comm = 75,
            DEPLOY = 76,
            DEVTYPE_MIX = 77,
            DEV_CombMap = 78,
            DEV_MERGE = 79,
            DEV_MONITOR = 80,
            DEV_REGISTER = 81,
            DEV_TEST = 82,
            DevType83 = 83,
            DR1808 = 84,
            Device_2VHI_V3 = 85,
            LXC = 86,
            TYPE_5V_15A_8chl = 87,
            TYPE_5V_50A_6chl = 88,
            PaLow = 89,
            TYPE_20V20A_8CHL = 90,
            BTSDC4 = 91,
            TYPE_5V100A = 92,
            DigAll = 93,
            DualCh = 94,
            EMETER = 95,
            ETS2 = 96,
            FORMAT_4BASE = 97,
            FORMAT_4HD = 98,
            FTB2 = 99,
            FT_4S_12 = 100,
            DBC24 = 101,
            GLST7210 = 102,
            HKB513 = 103,
            HotBox = 104,
            IRCH_16S = 105,
            IT6831 = 106,
            LcBattery = 107,
            M64 = 108,
            MBDEV = 109,
            MC_1_32 = 110,
            MINICELL = 111,
            MSK7AC213 = 112,
            M_8E = 113,
            MaintenanceCabinet = 114,
            Max = 115,
            MaxEchart = 116,
            MaxGui = 117,
            MiniCell352 = 118,
            N2 = 119,
            N700S3 = 120,
            NET = 121,
            NHD8TP_300 = 122,
            NWDevice = 123,
            NavPanel = 124,
            Nemator = 125,
            OCV_IR = 126,
            OTHERS = 127,
            P2P = 128,
            PC = ZWJ, // CaliOnline's PC devices are the middle machines the calibration tree lists as ZWJ
            PCWPZY = 130,
            PCWiPort = 131,
            PFC = 132,
            POWER_CUP = 133,
            PackTest = 134,
            QHX_0702 = 135,
            Qxyhj = 136,
            RadixA48A = 137,
            SAMPLE = 138,
            SMBTSC = 139,
            SMBUS = 140,
            Server_Common = 141,
            Sim_BtsServer = 142,
            TERMINAL = 143,
            TSV = 144,
            TYPE_CH_MINICELL = 145,
            Tester5V12A = 146,
            Tester_9520 = 147,
            UBT_1000 = 148,
            UUT_SERVER = 149,
            Val_8Main8_DO = 150,
            WBT = 151,
            WF = 152,
            WlCali = 153,
            XWJ4 = 154,
            XWJ_65_70 = 155,
            ZWJ = 156,
            ZWJ1 = 157,
            ZWJ_4S_2X = 158,
            ZWJ_4S_3X = 159,
            ZWJ_4S_N = 160,
            _5V_200A = 161,
            _5V_200A_Multi = 162,
            _5V_200A_Single = 163,
            breakbat = 164,
            cabinet_CT4008_start = 165,
            cell_CT4008 = 166,
            channel = 167,
            combDev = 255,
            combdevice = 255,
            eCellDetect = 170,
            featMin = 171,
            fourLayer = 172,
            high_dense_236 = 173,
            iPack = 174,
            lowerComputer = 175,
            ndc424 = 176,
            noWholePrtDev = 177,
            others = 178,
            stepExtDev = 179,
            virdev = 180,
            BTS9000 = 181,
            BTS9000_Series = 182,
            eBTS9000 = 183,
            CPV35_8_5 = 184,
            DevTypeMin = 200,
            MBPlusLow = DevTypeMin,
            PCWLPlus = 201,
            BTSEIS8 = 202,
            BTSPlus = 203,
            BTSPlus_Series = 204,
            CELLPLUS = 205,
            NWPlus = 206,
            PLUS4000 = 207,
            PLUS4000_4S = 208,
            PLUS4000_8S = 209,
            Plus = 210,
            floor_中间数据 = 211,
            充放电化成 = 212,
            分容控温 = 213,
            失效检测 = 214,
        }

        /// <summary>
        /// Adapter kinds a device can carry.
        /// </summary>
        public enum AdapterTypes : int
        {
            NULL = 0,
            Zwj = 1,
        }

        /// <summary>
        /// First type of the CT2000 range.
        /// </summary>
        public const type CT2000 = type.CTE;

        /// <summary>
        /// A Plus device: it speaks the protobuf protocol.
        /// </summary>
        public static bool IsPlus(type t)
        {
            return (int)t >= (int)type.DevTypeMin && (int)t < 255;
        }

        public static bool IsPlus(byte t)
        {
            return IsPlus((type)t);
        }

        public static bool IsPlus(int t)
        {
            return IsPlus((type)t);
        }

        /// <summary>
        /// A 9S device: it speaks the 8.3 protocol.
        /// </summary>
        public static bool Is9S(type t)
        {
            return (int)t >= (int)type.DevType83 && (int)t < (int)type.DevTypeMin;
        }

        public static bool Is9S(byte t)
        {
            return Is9S((type)t);
        }

        public static bool Is9S(int t)
        {
            return Is9S((type)t);
        }

        /// <summary>
        /// The name a type is shown by; a number no name carries is shown as the number.
        /// </summary>
        public static string Text(type t)
        {
            return t.ToString();
        }

        public static string Text(byte t)
        {
            return Text((type)t);
        }

        /// <summary>
        /// The type a name shown by Text stands for (a number is taken as the type number);
        /// unknown text gives type 0.
        /// </summary>
        public static type TextToType(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return (type)0;
            type t;
            if (Enum.TryParse(text.Trim(), false, out t))
                return t;
            return (type)0;
        }

        public static uint TypeToUInt(type t)
        {
            return (uint)t;
        }

        /// <summary>
        /// The device types offered when searching history data: every named type but 0, once
        /// per number.
        /// </summary>
        public static List<type> HisSearchDevType
        {
            get
            {
                List<type> list = new List<type>();
                foreach (type t in Enum.GetValues(typeof(type)))
                {
                    if ((int)t != 0 && !list.Contains(t))
                        list.Add(t);
                }
                return list;
            }
        }

        /// <summary>
        /// The type's name as a device's serial number starts with it.
        /// </summary>
        public static string TypeToStr(int t)
        {
            return Text((type)t);
        }

        /// <summary>
        /// The same for the HNS line, which writes it in capitals.
        /// </summary>
        public static string TypeToStrHNS(int t)
        {
            return Text((type)t).ToUpperInvariant();
        }
    }
}
