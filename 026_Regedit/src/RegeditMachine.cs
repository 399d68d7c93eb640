/*
 * Reads hardware identifiers through WMI, turns a machine ID into a grouped 16-character serial,
 * and derives 11-character registration codes from serials by folding their character codes into a
 * checksum. BTSRegedit keeps a stored registration string and a registration time. Each derived
 * property first revalidates the string: it rebuilds a serial from DefalutSerialCode plus the
 * string's tail and regenerates the first 11 characters with the V1 or V2 routine. After those 11
 * characters the string has a fixed-width hex layout: date (8), valid days (2), used months (2),
 * user ID (4), then a variable-length start-mode bitmask. Every generator catches exceptions,
 * writes them to the console and returns an empty string.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Management;

namespace Regedit
{
    public class RegeditMachine
    {
        /// <summary>
        /// Prepended to a registration string's tail to rebuild the serial during validation, so
        /// checking a code never reads this machine's hardware.
        /// </summary>
        public const string DefalutSerialCode = "BFEBABFF000306D46489EF02";

        /// <summary>
        /// CPU序列号
        /// </summary>
        public static string getCpu()
        {
            try
            {
                string cpuInfo = null;//cpu序列号
                ManagementClass mc = new ManagementClass("win32_Processor");
                // Only the first processor instance is read; with no instances cpuInfo stays null,
                // and null is returned rather than an empty string.
                foreach (ManagementObject mo in mc.GetInstances())
                {
                    // A null Processorid value throws on ToString and ends in the catch, which
                    // returns an empty string.
                    cpuInfo = mo.Properties["Processorid"].Value.ToString();
                    break;
                }
                return cpuInfo;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return string.Empty;
            }
        }

        /// <summary>
        /// 获取硬盘唯一序列号
        /// </summary>
        public static string GetDiskVolumeSerialNumber()
        {
            try
            {
                ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
                // Reads the volume serial of drive C: only; Get() loads the WMI object before the
                // property is read.
                ManagementObject disk = new ManagementObject("win32_logicaldisk.deviceid=\"c:\"");
                disk.Get();
                return disk.GetPropertyValue("VolumeSerialNumber").ToString();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return string.Empty;
            }
        }

        /// <summary>
        /// 通过机器唯一ID生成序列号
        /// </summary>
        public static string GenerateSerialCode(string strMachineID)
        {
            try
            {
                string strMachineCode = strMachineID;
                char[] cCode = new char[16];
                // Even-indexed characters fill cCode from slot 0, so a 24-character ID fills slots
                // 0–11; an ID longer than 32 overruns the array and the catch returns an empty
                // string.
                for (int i = 0; i < strMachineCode.Length; i++)
                {
                    if (i % 2 == 0) cCode[i / 2] = strMachineCode[i];
                }
                // Slots 12–15 take characters 1, 4, 13 and 19, so the ID must be at least 20 long
                // or the index throws and an empty string comes back.
                cCode[12] = strMachineCode[1];
                cCode[13] = strMachineCode[4];
                cCode[14] = strMachineCode[13];
                cCode[15] = strMachineCode[19];
                // Swapping each neighbouring pair in turn carries cCode[0] to the end, so the net
                // effect is a left rotation by one: ABCD…P becomes BCD…PA.
                for (int i = 0; i < 15; i++)
                {
                    char ch = cCode[i];
                    cCode[i] = cCode[i + 1];
                    cCode[i + 1] = ch;
                }
                string str = "";
                // A space goes before slots 4, 8 and 12, giving four groups of four and 19
                // characters in all; slot 15 is appended after the loop because the loop stops at
                // 14.
                for (int i = 0; i < 15; i++)
                {
                    if (i % 4 == 0 && i != 0)
                        str = str + ' ' + cCode[i].ToString();
                    else
                        str += cCode[i];
                }
                str += cCode[15];
                return str;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return string.Empty;
            }

        }

        /// <summary>
        /// 生成注册码
        /// </summary>
        internal static string GenerateRegCode(string strSerialCode)
        {
            try
            {
                // Each character code changes iSum according to which of 2–8 divide its index;
                // index 0 is divisible by all of them, so its code is added, multiplied,
                // subtracted, added, subtracted, added and multiplied. The int wraps on overflow
                // in an unchecked context.
                int iSum = 1;
                int iByte;
                for (int i = 0; i < strSerialCode.Length; i++)
                {
                    iByte = strSerialCode[i];
                    if (i % 2 == 0)
                        iSum += iByte;
                    else
                        iSum *= iByte;
                    if (i % 3 == 0)
                        iSum *= iByte;
                    if (i % 4 == 0)
                        iSum -= iByte;
                    if (i % 5 == 0)
                        iSum += iByte;
                    if (i % 6 == 0)
                        iSum -= iByte;
                    if (i % 7 == 0)
                        iSum += iByte;
                    if (i % 8 == 0)
                        iSum *= iByte;
                }
                // Math.Abs throws on int.MinValue, and the catch turns that into an empty string;
                // otherwise the value lies in 0..0x7FFFFFFF, and X8 gives exactly eight digits.
                if (iSum < 0)
                    iSum = Math.Abs(iSum);
                // The result is 11 characters: serial[7], eight hex digits, serial[11] and
                // serial[16]. The serial must therefore be at least 17 long.
                return (strSerialCode[7].ToString() + iSum.ToString("X8") + strSerialCode[11] + strSerialCode[16]);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return string.Empty;
            }
        }

        /// <summary>
        /// 生成注册码V2
        /// </summary>
        public static string GenerateRegCodeNew(string strSerialCode)
        {
            try
            {
                // Uses the same steps as GenerateRegCode, but in a long that is folded back after
                // each character so it stays near 32 bits.
                long iSum = 1;
                int iByte;
                for (int i = 0; i < strSerialCode.Length; i++)
                {
                    iByte = strSerialCode[i];
                    if (i % 2 == 0)
                        iSum += iByte;
                    else
                        iSum *= iByte;
                    if (i % 3 == 0)
                        iSum *= iByte;
                    if (i % 4 == 0)
                        iSum -= iByte;
                    if (i % 5 == 0)
                        iSum += iByte;
                    if (i % 6 == 0)
                        iSum -= iByte;
                    if (i % 7 == 0)
                        iSum += iByte;
                    if (i % 8 == 0)
                        iSum *= iByte;

                    // When any of bits 32–62 are set, they are added to the low 31 bits, and bits
                    // 31 and 63 are dropped; e.g. 0x0000000300000005 folds to 3 + 5 = 8. The sum
                    // is at most 0xFFFFFFFE, so X8 yields eight digits.
                    if ((iSum & 0x7FFFFFFF00000000) > 0)
                        iSum = ((iSum & 0x7FFFFFFF00000000) >> 32) + (iSum & 0x000000007FFFFFFF);
                }
                if (iSum < 0)
                    iSum = Math.Abs(iSum);
                // The leading 'G' marks a V2 code; IsRegeditCodeValid reads that character to
                // choose which generator to rerun.
                return ("G" + iSum.ToString("X8") + strSerialCode[11] + strSerialCode[16]);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return string.Empty;
            }
        }
    }

    /// <summary>
    /// 注册码类
    /// </summary>
    [Serializable]
    public class BTSRegedit
    {
        /// <summary>
        /// 注册码
        /// </summary>
        private string _regeditCode = string.Empty;

        /// <summary>
        /// 注册时间
        /// </summary>
        private DateTime _regeditTime = DateTime.MinValue;

        public string RegeditCode
        {
            get
            {
                return _regeditCode;
            }
            set
            {
                _regeditCode = value;
            }
        }

        public DateTime RegeditTime
        {
            get
            {
                return _regeditTime;
            }
            set
            {
                _regeditTime = value;
            }
        }

        /// <summary>
        /// 验证注册的注册码有效性
        /// </summary>
        public static bool IsRegeditCodeValid(string strRegeditCode)
        {
            // 27 is the smallest length that holds the 11-character code plus the 16 fixed hex
            // characters read below; blank or shorter input is rejected before any Substring call.
            if (string.IsNullOrWhiteSpace(strRegeditCode) || strRegeditCode.Length < 27)
                return false;
            var regCode = strRegeditCode.Substring(0, 11);
            // The serial is rebuilt from the constant plus everything after the code, so the code
            // covers the date, days, months, user ID and start mode, and changing any of them
            // breaks the match.
            var serialCode = RegeditMachine.DefalutSerialCode + strRegeditCode.Substring(11);

            string newRegCode;
            if (strRegeditCode[0] == 'G')
                newRegCode = RegeditMachine.GenerateRegCodeNew(serialCode);
            else
                newRegCode = RegeditMachine.GenerateRegCode(serialCode);

            // A failed generator returns an empty string, which never equals an 11-character
            // prefix, so failures read as invalid.
            if (newRegCode != regCode)
                return false;

            return true;
        }

        /// <summary>
        /// 拥有注册码
        /// </summary>
        public bool IsRegedited
        {
            get
            {
                // Revalidates on every read, so each property below reruns the full checksum.
                return IsRegeditCodeValid(_regeditCode);
            }
        }

        public bool TimeOut
        {
            get
            {
                var isRegisted = IsRegedited;
                if (!isRegisted) return true;
                // Expiry is RegeditTime plus UsedMonths months, and the int cast truncates after
                // adding 1: 2.3 days left gives 3 and is valid, while 0.4 days past gives 0.6,
                // truncates to 0 and counts as timed out.
                var day = (int)((RegeditTime.AddMonths(this.UsedMonths) - DateTime.Now).TotalDays + 1);
                if (day > 0)
                    return false;
                return true;
            }
        }

        public string SerinalCode
        {
            get
            {
                if (!IsRegedited)
                    return string.Empty;
                // Returns the 11-character code prefix, not a serial from GenerateSerialCode.
                return _regeditCode.Substring(0, 11);
            }
        }

        public string DateStr
        {
            get
            {
                if (!IsRegedited)
                    return string.Empty;
                // Holds four hex digits of year, two of month and two of day.
                return _regeditCode.Substring(11, 8);
            }
        }

        public DateTime Date
        {
            get
            {
                if (string.IsNullOrWhiteSpace(DateStr) || DateStr.Length != 8)
                    return DateTime.MinValue;
                int year = 0;
                // Each part is hex, e.g. month "0C" is 12; a part that fails to parse stays 0, and
                // the DateTime constructor then throws.
                int.TryParse(DateStr.Substring(0, 4), NumberStyles.AllowHexSpecifier, null, out year);
                int month = 0;
                int.TryParse(DateStr.Substring(4, 2), NumberStyles.AllowHexSpecifier, null, out month);
                int day = 0;
                int.TryParse(DateStr.Substring(6, 2), NumberStyles.AllowHexSpecifier, null, out day);

                return new DateTime(year, month, day, 0, 0, 0);
            }
        }

        public string ValidDaysStr
        {
            get
            {
                if (!IsRegedited)
                    return string.Empty;
                // Two hex digits allow at most 0xFF = 255 days; when not registered, the empty
                // string fails TryParse and ValidDays returns 0.
                return _regeditCode.Substring(19, 2);
            }
        }

        public int ValidDays
        {
            get
            {
                int validDay = 0;
                int.TryParse(ValidDaysStr, NumberStyles.AllowHexSpecifier, null, out validDay);
                return validDay;
            }
        }

        public string UsedMonthsStr
        {
            get
            {
                if (!IsRegedited)
                    return string.Empty;
                // Two hex digits allow up to 255 months, which TimeOut adds to RegeditTime.
                return _regeditCode.Substring(21, 2);
            }
        }

        public int UsedMonths
        {
            get
            {
                int validMonths = 0;
                int.TryParse(UsedMonthsStr, NumberStyles.AllowHexSpecifier, null, out validMonths);
                return validMonths;
            }
        }


        public string UserIDStr
        {
            get
            {
                if (!IsRegedited)
                    return string.Empty;
                // Four hex digits give UserID a range of 0..65535.
                return _regeditCode.Substring(23, 4);
            }
        }


        public int UserID
        {
            get
            {
                int userid = 0;
                int.TryParse(UserIDStr, NumberStyles.AllowHexSpecifier, null, out userid);
                return userid;
            }
        }


        public string StartModeStr
        {
            get
            {
                if (!IsRegedited)
                    return string.Empty;
                // The only variable-length field, and it may be empty.
                return _regeditCode.Substring(27);
            }
        }


        public List<int> StartMode
        {
            get
            {
                List<int> result = new List<int>();
                var modeStr = StartModeStr;
                // The hex string is split into byte groups counted from the right, so an odd
                // length makes the first group a single digit.
                int lenth = modeStr.Count() / 2;
                if (modeStr.Count() % 2 != 0)
                    lenth++;
                int startIndex = 0;
                for (int i = 0; i < lenth; i++)
                {
                    string s;
                    if (i == 0 && modeStr.Count() % 2 != 0)
                    {
                        s = modeStr.Substring(startIndex, 1);
                        startIndex += 1;
                    }
                    else
                    {
                        s = modeStr.Substring(startIndex, 2);
                        startIndex += 2;
                    }
                    byte b = 0;
                    // An unparsable group leaves b at 0 and adds no modes.
                    byte.TryParse(s, NumberStyles.AllowHexSpecifier, null, out b);
                    for (int j = 0; j < 8; j++)
                    {
                        // Bit j of group i maps to j plus eight times the number of groups to its
                        // right: for "103" the groups are "1" and "03", giving [8, 0, 1] with
                        // higher bytes listed first.
                        if ((b & (1 << j)) != 0)
                            result.Add(j + (lenth - i - 1) * 8);
                    }
                }
                return result;
            }
        }
    }
}
