using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Device types as the server reports them (one byte). The number decides the protocol a
    /// device speaks: from DevTypeMin up the Plus (protobuf) protocol, from DevType83 up to
    /// below DevTypeMin the 8.3 protocol of the 9S series, and below DevType83 the older 612
    /// packets.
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
            BTSDC4 = 29,
            BTSEIS8 = 30,
            BTSExpO = 31,
            BTSL = 32,
            BTSZ_C1 = 33,
            BTS_4000_8_16 = 34,
            BTS_79_32CH = 35,
            BTS_80 = 36,
            BTS_900_6_8 = 37,
            BTS_MUTIUNIT = 38,
            BTS_PRO = 39,
            BTT = 40,
            BTYB2000_4C = 41,
            BTYB2000_4S_2X = 42,
            BTYB2000_4S_3X = 43,
            BTYB2000_4S_N = 44,
            BTYB2000_N = 45,
            Bramedor_BTS_7_8 = 46,
            Bramedor_DigitalII = 47,
            Btscn = 48,
            Btsdrv21 = 49,
            C866 = 50,
            CA = 51,
            CADM7100 = 52,
            CAP_NULL = 53,
            CBT = 54,
            CBTS22 = 55,
            CBTS23 = 56,
            CBTS24 = 57,
            CBTS60 = 58,
            CBTS85 = 59,
            CC2Q50 = 60,
            CE = 61,
            CEF = 62,
            CELLTEST = 63,
            CEPCore = 64,
            CHLTYPE = 65,
            CTAdjPro = 66,
            CTE = 67,
            CT_4008_6U24_8U06 = 68,
            Comb = 69,
            CombLocker = 70,
            Combination = 71,
            Comm = 72,
            DCS = 73,
            DEPLOY = 74,
            DEVTYPE_MIX = 75,
            DEV_CombMap = 76,
            DEV_MERGE = 77,
            DEV_MONITOR = 78,
            DEV_REGISTER = 79,
            DEV_TEST = 80,
            DR1808 = 81,
            Device_2VHI_V3 = 82,
            DevType83 = 83,
            DigAll = 84,
            DualCh = 85,
            EMETER = 86,
            ETS2 = 87,
            FORMAT_4BASE = 88,
            FORMAT_4HD = 89,
            FTB2 = 90,
            FT_4S_12 = 91,
            GARRAVEX24 = 92,
            GLST7210 = 93,
            HKB513 = 94,
            HotBox = 95,
            IRCH_16S = 96,
            IT6831 = 97,
            LXC = 98,
            LcBattery = 99,
            M64 = 100,
            MBDEV = 101,
            MCIGBT = 102,
            MC_1_32 = 103,
            MINICELL = 104,
            MSK7AC213 = 105,
            M_8E = 106,
            MaintenanceCabinet = 107,
            Max = 108,
            MaxEchart = 109,
            MaxGui = 110,
            MiniCell352 = 111,
            N2 = 112,
            N700S3 = 113,
            NET = 114,
            NHD8TP_300 = 115,
            NWDevice = 116,
            NavPanel = 117,
            Nemator = 118,
            OCV_IR = 119,
            OTHERS = 120,
            P2P = 121,
            PC = 122,
            PCAPS = 123,
            PCWL = 124,
            PCWLEx = 125,
            PCWPZY = 126,
            PCWiPort = 127,
            PFC = 128,
            POWER_CUP = 129,
            PaLow = 130,
            PackTest = 131,
            QHX_0702 = 132,
            Qxyhj = 133,
            RadixA48A = 134,
            SAMPLE = 135,
            SMBTSC = 136,
            SMBUS = 137,
            Server_Common = 138,
            Sim_BtsServer = 139,
            TERMINAL = 140,
            TSV = 141,
            TYPE_20V20A_8CHL = 142,
            TYPE_5V100A = 143,
            TYPE_5V_15A_8chl = 144,
            TYPE_5V_50A_6chl = 145,
            TYPE_CH_MINICELL = 146,
            Tester5V12A = 147,
            Tester_9520 = 148,
            UBT_1000 = 149,
            UUT_SERVER = 150,
            Val_8Main8_DO = 151,
            WBT = 152,
            WF = 153,
            WlCali = 154,
            XWJ4 = 155,
            XWJ_65_70 = 156,
            ZWJ = 157,
            ZWJ1 = 158,
            ZWJ_4S_2X = 159,
            ZWJ_4S_3X = 160,
            ZWJ_4S_N = 161,
            _5V_200A = 162,
            _5V_200A_Multi = 163,
            _5V_200A_Single = 164,
            breakbat = 165,
            cabinet_CT4008_start = 166,
            cell_CT4008 = 167,
            channel = 168,
            combDev = 169,
            combdevice = 170,
            eCellDetect = 171,
            featMin = 172,
            fourLayer = 173,
            high_dense_236 = 174,
            iPack = 175,
            lowerComputer = 176,
            ndc424 = 177,
            noWholePrtDev = 178,
            others = 179,
            stepExtDev = 180,
            virdev = 181,
            BTS9000 = 182,
            BTS9000_Series = 183,
            eBTS9000 = 184,
            DevTypeMin = 200,
            BTSPlus = 201,
            BTSPlus_Series = 202,
            CELLPLUS = 203,
            MBPlusLow = 204,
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
