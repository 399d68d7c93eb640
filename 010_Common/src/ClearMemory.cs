using System;

namespace Common
{
    /// <summary>
    /// Gives back the memory the program no longer uses (after a large export).
    /// </summary>
    public static class ClearMemory
    {
        public static void Clear()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }
    }
}
