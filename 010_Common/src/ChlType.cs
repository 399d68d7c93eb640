/*
 * Defines the channel-kind enum, where several names can share one number, and Text, which labels
 * a kind from the resource strings. Main kinds and the named aux kinds are members below AI (100).
 * Each aux kind that AuxOf builds from AI plus a protocol data type, such as 102 or 1102, has no
 * member name and is known only by its number.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Channel types: main channels and the kinds of aux channels.
    /// </summary>
    public partial class ChlType
    {
        /// <summary>
        /// The first aux channel type: aux types are numbered from here in the order of the
        /// protocol's data types (type - AI gives the data type).
        /// </summary>
        public const type AI = (type)100;

        /// <summary>
        /// Every named value is at most 93, below AI, so a value computed as AI plus a data type
        /// never equals a named member.
        /// </summary>
        public enum type
        {
            /// <summary>
            /// Default, INVALID, NULL, Unkonw and none are all the value 0. AuxOf takes none to
            /// mean there is no named type to add, and a new ChlBase reports this value until
            /// ChlType is set.
            /// </summary>
            Default = 0,
            INVALID = 0,
            NULL = 0,
            Unkonw = 0,
            none = 0,
            AIR_PRESSURE_0_1 = 1,
            AIR_PRESSURE_0_3 = 2,
            AUX = 3,
            AUX_CUSTOM_42 = 4,
            A_CURRT_V_EXCITE_P_EXCITE_V = 5,
            A_GPS_V_GPS_EXCITE_ZERO = 6,
            AirPressure = 7,
            AirPressure2 = 8,
            AirPressureI = 9,
            AirPressureIII = 10,
            AirPressureTrans = 11,
            Aux = 12,
            BST_PLUS = 13,
            BTS_BATTFAN_550 = 14,
            BTS_BATTFAN_T8F2 = 15,
            BTS_BATTFAN_V110 = 16,
            BarcodeAux = 17,
            BarcodeUpdAux = 18,
            CAIL_TOOL = 19,
            CHL_CHG = 20,
            CHL_NULL = 21,
            COIL_START = 22,
            COIL_START_EXORT = 23,
            COIL_STOP = 24,
            CURRENT_EXCITE_P = 25,
            CURRENT_EXCITE_V = 26,
            CURRENT_VOLTAGE = 27,
            CURRENT_VOLTAGE_EXCITE_P = 28,
            Custom = 29,
            Custom16 = 30,
            CustomData = 31,
            EXCITE_S0 = 32,
            EXCITE_S0_START = 33,
            EXCITE_S0_START_STOP = 34,
            EXCITE_S0_STOP = 35,
            FixTemp = 36,
            FlowMeter = 37,
            Gseg = 38,
            GuiGang = 39,
            MAINCHL = 40,
            METER = 41,
            /// <summary>
            /// Main, main and MAINCHL are all 40, so a switch or dictionary sees them as one key.
            /// </summary>
            Main = MAINCHL,
            Naf = 43,
            PEDS = 44,
            PEDS_COIL_START_EXORT = 45,
            PIEF_TL_CUSTOMERLIST = 46,
            PLUS_MAIN = 47,
            PRO3E112 = 48,
            P_CURRENT = 49,
            PlusAuxBegin = 50,
            PressureTrans = 51,
            Q_MASTER = 52,
            Q_NULL = 53,
            RGPS = 54,
            RT_START = 55,
            RT_START_RGPS = 56,
            RT_START_RT_STOP = 57,
            RT_START_RT_STOP_RGPS = 58,
            RT_STOP = 59,
            RT_STOP_RGPS = 60,
            RUN_CHL = 61,
            STEPCHLTYPE_SUB_TEMP = 62,
            STEPCHLTYPE_SUB_VOLT = 63,
            SafefyTempAux = 64,
            Standard = 65,
            StaticIceTemp = 66,
            T8F2 = 67,
            T8F2APR = 68,
            TH = 69,
            TH_12TEMP = 70,
            TOTAL_AUXILIARY = 71,
            TP100AirPres = 72,
            TP100Pressure = 73,
            T_AIR_PRESSURE = 74,
            T_AIR_PRESSURE_2 = 75,
            T_COMPLEX_DATA = 76,
            T_FIRE_PRESSURE = 77,
            T_FIRE_PRESSURE_GROUP = 78,
            T_TEMP_POINT12 = 79,
            TempGroup = 80,
            TempTemControl = 81,
            Tuner = 82,
            UNION_PIEF = 83,
            UrlLastlyTemp = 84,
            WaterPressureTemp = 85,
            Work = 86,
            and_setSyncBit = 87,
            ctM = 88,
            main = MAINCHL,
            time_mark = 90,
            /// <summary>
            /// ChlType.Aux repeats these three as constants, and DIVISION marks a separator cell of
            /// the channel view rather than a channel.
            /// </summary>
            DIVISION = 91,
            K2Standard = 92,
            K4Standard = 93,
        }

        /// <summary>
        /// The short text a channel of type t is labelled with (in maps and aux cells, before its
        /// number): its resource string in the current language, else the type's name.
        /// </summary>
        public static string Text(type t)
        {
            // For a value with several names, such as 0 or 40, .NET does not define which name
            // ToString returns, so the resource key may be any of them. An unnamed aux value such
            // as AI + 2 becomes its digits, "102".
            string name = t.ToString();
            string text = Common.Resource.Resource.ResourceManager.GetString(name, Common.Resource.Resource.Culture);
            // A missing or empty resource string falls back to the name or digits from ToString.
            return string.IsNullOrEmpty(text) ? name : text;
        }
    }
}
