/*
 * Declares, inside the partial AutoLine class, the layout that the system time calls exchange:
 * eight unsigned 16-bit fields in a fixed order.
 */
namespace AutoLine
{
    using System.Runtime.InteropServices;

    public partial class AutoLine
    {
        /// <summary>
        /// The time structure of kernel32's GetSystemTime/SetSystemTime.
        /// </summary>
        public class SystemTime
        {
            /// <summary>
            /// Sequential layout keeps the fields in declared order, so moving or inserting a field
            /// would shift every later one.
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
            }
        }
    }
}
