using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Device types as the server reports them (one byte). The number decides the protocol a
    /// device speaks: from DevTypeMin up the Plus (protobuf) protocol, from DevType83 up to
    /// below DevTypeMin the 8.3 protocol of the 9S series, and below DevType83 the older 612
    /// packets. Apart from those two the names follow in name order within their range, except
    /// where the protocol compares a type with a bound: LXC opens the 8.3 range because the
    /// chamber types started as one (BTSDC4 with CmdStart82, BTSEIS8 with CmdStart85) are at or
    /// above it while the cabinets started unit by unit (BTS8H200A ... BTS4000_1CH) are below;
    /// BTSEIS8, started with the Plus start in stages, is a Plus type; MBPlusLow, from which the
    /// Plus commands are used, is DevTypeMin.
    /// </summary>
    public class DevType
    {
        public enum type : int
        {
            DEV_TYPE_INVALID = 0,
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
            BTS = 10,
            BTS4000 = 11,
            BTS4000_1CH = 12,
            BTS4000_HighSpec = 13,
            BTS5000 = 14,
            BTS5V12A = 15,
            BTS5V200A = 16,
            BTS5V200A2 = 17,
            BTS5V50A = 18,
            BTS610 = 19,
            BTS7_500_512 = 20,
            BTS8000 = 21,
            BTS8250 = 22,
            BTS8330 = 23,
            BTS8H200A = 24,
            BTS8H200AS = 25,
            BTS8V10A = 26,
            BTSCS_2 = 27,
            BTSControl = 28,
            BTSExpO = 29,
            BTSL = 30,
            BTSZ_C1 = 31,
            BTS_4000_8_16 = 32,
            BTS_79_32CH = 33,
            BTS_80 = 34,
            BTS_900_6_8 = 35,
            BTS_MUTIUNIT = 36,
            BTS_PRO = 37,
            BTT = 38,
            BTYB2000_4C = 39,
            BTYB2000_4S_2X = 40,
            BTYB2000_4S_3X = 41,
            BTYB2000_4S_N = 42,
            BTYB2000_N = 43,
            Bramedor_BTS_7_8 = 44,
            Bramedor_DigitalII = 45,
            Btscn = 46,
            Btsdrv21 = 47,
            C866 = 48,
            CA = 49,
            CADM7100 = 50,
            CAP_NULL = 51,
            CBT = 52,
            CBTS22 = 53,
            CBTS23 = 54,
            CBTS24 = 55,
            CBTS60 = 56,
            CBTS85 = 57,
            CC2Q50 = 58,
            CE = 59,
            CEF = 60,
            CELLTEST = 61,
            CEPCore = 62,
            CHLTYPE = 63,
            CTAdjPro = 64,
            CTE = 65,
            CT_4008_6U24_8U06 = 66,
            Comb = 67,
            CombLocker = 68,
            Combination = 69,
            Comm = 70,
            DCS = 71,
            DEPLOY = 72,
            DEVTYPE_MIX = 73,
            DEV_CombMap = 74,
            DEV_MERGE = 75,
            DEV_MONITOR = 76,
            DEV_REGISTER = 77,
            DEV_TEST = 78,
            DR1808 = 79,
            Device_2VHI_V3 = 80,
            DevType83 = 83,
            LXC = 84,
            BTSDC4 = 85,
            DigAll = 86,
            DualCh = 87,
            EMETER = 88,
            ETS2 = 89,
            FORMAT_4BASE = 90,
            FORMAT_4HD = 91,
            FTB2 = 92,
            FT_4S_12 = 93,
            GARRAVEX24 = 94,
            GLST7210 = 95,
            HKB513 = 96,
            HotBox = 97,
            IRCH_16S = 98,
            IT6831 = 99,
            LcBattery = 100,
            M64 = 101,
            MBDEV = 102,
            MCIGBT = 103,
            MC_1_32 = 104,
            MINICELL = 105,
            MSK7AC213 = 106,
            M_8E = 107,
            MaintenanceCabinet = 108,
            Max = 109,
            MaxEchart = 110,
            MaxGui = 111,
            MiniCell352 = 112,
            N2 = 113,
            N700S3 = 114,
            NET = 115,
            NHD8TP_300 = 116,
            NWDevice = 117,
            NavPanel = 118,
            Nemator = 119,
            OCV_IR = 120,
            OTHERS = 121,
            P2P = 122,
            PC = 123,
            PCAPS = 124,
            PCWL = 125,
            PCWLEx = 126,
            PCWPZY = 127,
            PCWiPort = 128,
            PFC = 129,
            POWER_CUP = 130,
            PaLow = 131,
            PackTest = 132,
            QHX_0702 = 133,
            Qxyhj = 134,
            RadixA48A = 135,
            SAMPLE = 136,
            SMBTSC = 137,
            SMBUS = 138,
            Server_Common = 139,
            Sim_BtsServer = 140,
            TERMINAL = 141,
            TSV = 142,
            TYPE_20V20A_8CHL = 143,
            TYPE_5V100A = 144,
            TYPE_5V_15A_8chl = 145,
            TYPE_5V_50A_6chl = 146,
            TYPE_CH_MINICELL = 147,
            Tester5V12A = 148,
            Tester_9520 = 149,
            UBT_1000 = 150,
            UUT_SERVER = 151,
            Val_8Main8_DO = 152,
            WBT = 153,
            WF = 154,
            WlCali = 155,
            XWJ4 = 156,
            XWJ_65_70 = 157,
            ZWJ = 158,
            ZWJ1 = 159,
            ZWJ_4S_2X = 160,
            ZWJ_4S_3X = 161,
            ZWJ_4S_N = 162,
            _5V_200A = 163,
            _5V_200A_Multi = 164,
            _5V_200A_Single = 165,
            breakbat = 166,
            cabinet_CT4008_start = 167,
            cell_CT4008 = 168,
            channel = 169,
            combDev = 170,
            combdevice = 171,
            eCellDetect = 172,
            featMin = 173,
            fourLayer = 174,
            high_dense_236 = 175,
            iPack = 176,
            lowerComputer = 177,
            ndc424 = 178,
            noWholePrtDev = 179,
            others = 180,
            stepExtDev = 181,
            virdev = 182,
            BTS9000 = 183,
            BTS9000_Series = 184,
            eBTS9000 = 185,
            DevTypeMin = 200,
            MBPlusLow = DevTypeMin,
            BTSEIS8 = 201,
            BTSPlus = 202,
            BTSPlus_Series = 203,
            CELLPLUS = 204,
            NWPlus = 205,
            PCWLPlus = 206,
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
    }
}
