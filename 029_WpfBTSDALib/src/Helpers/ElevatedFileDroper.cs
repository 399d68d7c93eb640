using System;
using System.Runtime.InteropServices;

namespace WpfBTSDALib.Helpers
{
    /// <summary>
    /// Lets a window of a program run as administrator take messages from programs that are not
    /// (Windows filters them out otherwise): ChangeWindowMessageFilterEx allows one message, such as
    /// WM_COPYDATA (0x4A), which the other programs send to hand over files and settings.
    /// </summary>
    public class ElevatedFileDroper
    {
        /// <summary>
        /// What ChangeWindowMessageFilterEx does with the message.
        /// </summary>
        public enum ChangeFilterAction : uint
        {
            MSGFLT_RESET = 0,
            MSGFLT_ALLOW = 1,
            MSGFLT_DISALLOW = 2
        }

        /// <summary>
        /// CHANGEFILTERSTRUCT: CbSize is the size of the structure; ExtStatus is what Windows
        /// answers.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct ChangeFilterStruct
        {
            public uint CbSize;
            public uint ExtStatus;
        }

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool ChangeWindowMessageFilterEx(IntPtr hWnd, uint msg, ChangeFilterAction action, ref ChangeFilterStruct changeInfo);
    }
}
