namespace Common.Resource
{
    public partial class Resource
    {
        /// <summary>
        /// The levels the auto line's export tips are sent with: a plain tip, a warning and an
        /// error (the log levels of Common.Log.Leaver).
        /// </summary>
        public static class Log
        {
            public const global::Common.Log.Leaver LeaverTip = global::Common.Log.Leaver.Tip;

            public const global::Common.Log.Leaver LeaverWarn = global::Common.Log.Leaver.Warn;

            public const global::Common.Log.Leaver LeaverError = global::Common.Log.Leaver.Error;
        }
    }
}
