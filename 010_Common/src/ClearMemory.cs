using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Common
{
    /// <summary>
    /// Gives memory back while a long-running program works: a full garbage collection, and on
    /// Windows the process's working set trimmed to what it touches next. The main frame calls it
    /// every minute from its refresh thread, the exports after each file.
    /// </summary>
    public static class ClearMemory
    {
        [DllImport("kernel32.dll")]
        private static extern bool SetProcessWorkingSetSize(IntPtr process, IntPtr minSize, IntPtr maxSize);

        public static void Clear()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            // The working-set trim is a Win32 call; elsewhere the collection alone is done.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, (IntPtr)(-1), (IntPtr)(-1));
            }
        }
    }
}
