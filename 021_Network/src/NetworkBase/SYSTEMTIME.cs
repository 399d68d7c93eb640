/*
 * Holds a calendar time as the eight 16-bit fields of the Win32 SYSTEMTIME, laid out in
 * declaration order so it can be passed to native code as is. FromDateTime fills every field from
 * a DateTime, ToDateTime builds one back, and the int properties only widen a field for reading.
 */
using System;
using System.Runtime.InteropServices;

namespace NetworkBase
{
    /// <summary>
    /// The Win32 SYSTEMTIME the API's time sync hands to SetLocalTime: eight 16-bit fields in
    /// this order.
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

        public int Year { get { return wYear; } }
        public int Month { get { return wMonth; } }
        public int DayOfWeek { get { return wDayOfWeek; } }
        public int Day { get { return wDay; } }
        public int Hour { get { return wHour; } }
        public int Minute { get { return wMinute; } }
        public int Second { get { return wSecond; } }
        public int Millisecond { get { return wMilliseconds; } }

        public void FromDateTime(DateTime time)
        {
            wYear = (ushort)time.Year;
            wMonth = (ushort)time.Month;
            // The DayOfWeek enum numbers Sunday as 0 through Saturday as 6, the same numbering
            // SYSTEMTIME uses, so a plain cast is enough.
            wDayOfWeek = (ushort)time.DayOfWeek;
            wDay = (ushort)time.Day;
            wHour = (ushort)time.Hour;
            wMinute = (ushort)time.Minute;
            wSecond = (ushort)time.Second;
            wMilliseconds = (ushort)time.Millisecond;
        }

        public DateTime ToDateTime()
        {
            // wDayOfWeek is not used, because DateTime works out the weekday itself. A zeroed
            // struct (month 0, day 0) makes this constructor throw ArgumentOutOfRangeException.
            return new DateTime(wYear, wMonth, wDay, wHour, wMinute, wSecond, wMilliseconds);
        }
    }
}
