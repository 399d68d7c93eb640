namespace Common
{
    /// <summary>
    /// The work-state rules of WorkType, called on a channel's state itself
    /// (chl.WorkTypee.AllowStart()).
    /// </summary>
    public static class WorkTypeExtensions
    {
        public static bool AllowStart(this WorkType.type t)
        {
            return WorkType.AllowStart(t);
        }

        /// <summary>
        /// A test is in progress on the channel: it runs, pauses, waits to run or waits in a
        /// reserved pause.
        /// </summary>
        public static bool IsProcess(this WorkType.type t)
        {
            int n = (int)t;
            return n == 1 || n == 3 || n == 5 || n == 7;
        }
    }
}
