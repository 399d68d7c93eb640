using System;
using System.Runtime.InteropServices;

namespace Common
{
    /// <summary>
    /// Window messages the programs send one another (a second copy hands its arguments to the
    /// first one with WM_COPYDATA).
    /// </summary>
    public static class WndDefine
    {
        public const int WM_COPYDATA = 0x004A;

        public enum MsgType
        {
            WM_COPYDATA = 0x004A,
        }

        public enum WindowsMessageEX
        {
            WM_COPYDATA = 0x004A,
        }

        /// <summary>
        /// The COPYDATASTRUCT of WM_COPYDATA with the data as a wide string.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct COPYDATASTRUCT_NDA
        {
            public IntPtr dwData;
            public int cbData;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string lpData;
        }

        [DllImport("User32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Unicode)]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, ref COPYDATASTRUCT_NDA lParam);
    }
}
