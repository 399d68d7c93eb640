using System;
using System.Globalization;
using System.Runtime.InteropServices;

namespace Common.Nda
{
    /// <summary>
    /// The device records a data file keeps beside its test data: the versions of the server,
    /// the middle machine (ZWJ) and the lower machines (XWJ), and their serial records. The client
    /// fills them from the server's replies and hands them on to the views.
    /// </summary>
    public static partial class NdaDefine
    {
        /// <summary>
        /// A time as the devices keep it (the Win32 SYSTEMTIME layout).
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct SYSTEMTIME
        {
            public ushort wYear;
            public ushort wMonth;
            public ushort wDayOfWeek;
            public ushort wDay;
            public ushort wHour;
            public ushort wMinute;
            public ushort wSecond;
            public ushort wMilliseconds;

            public static SYSTEMTIME FromDateTime(DateTime time)
            {
                SYSTEMTIME st = new SYSTEMTIME();
                st.wYear = (ushort)time.Year;
                st.wMonth = (ushort)time.Month;
                st.wDayOfWeek = (ushort)time.DayOfWeek;
                st.wDay = (ushort)time.Day;
                st.wHour = (ushort)time.Hour;
                st.wMinute = (ushort)time.Minute;
                st.wSecond = (ushort)time.Second;
                st.wMilliseconds = (ushort)time.Millisecond;
                return st;
            }

            /// <summary>
            /// The time, or DateTime.MinValue when the record holds none (all zero).
            /// </summary>
            public DateTime ToDateTime()
            {
                try
                {
                    return new DateTime(wYear, wMonth, wDay, wHour, wMinute, wSecond, wMilliseconds);
                }
                catch (ArgumentOutOfRangeException)
                {
                    return DateTime.MinValue;
                }
            }
        }

        /// <summary>
        /// One lower machine's version.
        /// </summary>
        public struct NdaAuxXwjVer
        {
            public byte btXwjID;
            public byte[] btXwjVer;
        }

        /// <summary>
        /// The versions of a device: the server (the one installed and the one running), the
        /// middle machine, its serial number, the main lower machine and up to 32 more.
        /// </summary>
        public struct NdaVersionInfo
        {
            public byte[] btServerVer;
            public byte[] btCurServerVer;
            public byte[] btZwjVer;
            public byte[] btZwjSN;
            public byte[] btMainXwjVer;
            public byte btAuxXwjCount;
            public NdaAuxXwjVer[] auxXwjVer;
            /// <summary>The client that downloaded the data ("BTS Client version(date)").</summary>
            public byte[] btCurSClientVer;
        }

        /// <summary>
        /// The head of one step program of a data file: the program the test started with (type
        /// 0) or a change made while it ran (type 1: which change, at which step, after which
        /// record), and how many steps follow.
        /// </summary>
        public struct NdaModifyStepHead
        {
            public int nStepCount;
            public byte btStepType;
            public int nMidify_Index;
            public int nMidify_Step_ID;
            public uint dwMax_Seq;
        }

        /// <summary>
        /// The serial record of a middle machine: its GUID, serial number, production, and the
        /// copy counter (CNP) with its time, language and compatibility.
        /// </summary>
        public struct NdaZwjSn
        {
            public byte[] btGuid;
            public SYSTEMTIME stGuidTime;
            public byte[] btSN;
            public SYSTEMTIME stProductionTime;
            public uint dwCnp;
            public SYSTEMTIME stCpnTime;
            public byte btCpnLanguate;
            public byte btCompatibility;
        }

        /// <summary>
        /// The serial record of a lower machine: as the middle machine's, with its function word
        /// (bit 31: Chinese), how often its calibration changed and its last calibration.
        /// </summary>
        public struct NdaXwjSn
        {
            public byte btXwjID;
            public byte[] btGuid;
            public SYSTEMTIME stGuidTime;
            public byte[] btSN;
            public SYSTEMTIME stProductionTime;
            public SYSTEMTIME stEffectiveUseOf;
            public uint dwXwjFuncTion;
            public uint dwKbChangeCount;
            public SYSTEMTIME stFirstCaliTime;
            public SYSTEMTIME stLatestCaliTime;
            public uint dwLatestCaliSoftWareVer;
            public uint dwLatestCaliToolingVer;
            public byte[] btLatestCaliWorker;
            public uint dwCpn;
            public SYSTEMTIME stCpnTime;
        }

        /// <summary>
        /// The bytes in a field of nLen bytes: cut to nLen, or padded with zeros up to it.
        /// </summary>
        public static byte[] ToArray(this byte[] data, int nLen)
        {
            byte[] result = new byte[nLen];
            if (data != null)
            {
                Array.Copy(data, result, Math.Min(data.Length, nLen));
            }
            return result;
        }

        /// <summary>
        /// A time the Plus protocol sends as text ("2021-06-17 12:30:00" and the like); a text
        /// that is no time gives an empty record.
        /// </summary>
        public static SYSTEMTIME ToSystemTime(this string strTime)
        {
            DateTime time;
            if (!string.IsNullOrWhiteSpace(strTime)
                && DateTime.TryParse(strTime.Trim('\0', ' '), CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
            {
                return SYSTEMTIME.FromDateTime(time);
            }
            return new SYSTEMTIME();
        }

        /// <summary>
        /// The text of a lower machine's function word: the word itself, and the language its top
        /// bit chooses (set: Chinese, clear: English, as the client reads it).
        /// </summary>
        public static string XwjFunction(uint function)
        {
            string language = (function & 0x80000000) == 0 ? "English" : "Chinese";
            return string.Format("0x{0:X8} ({1})", function, language);
        }
    }
}
