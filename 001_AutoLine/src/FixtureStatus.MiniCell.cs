namespace AutoLine
{
    /// <summary>
    /// The names the MiniCell window reads a fixture's mode, progress and test kind by.
    /// </summary>
    public partial class FixtureStatus
    {
        /// <summary>
        /// What FormOrCap holds: 1 formation, 2 capacity.
        /// </summary>
        public static class FormOrCapType
        {
            public const int Form = 1;
            public const int Cap = 2;
        }

        /// <summary>
        /// A fixture in no mode.
        /// </summary>
        public const Mode Mode_Idle = Mode.None;

        /// <summary>
        /// A fixture with nothing to do (set free).
        /// </summary>
        public const Progress PROGRESS_IDLE = Progress.Free;

        public static class Status
        {
            public const Progress Idle = Progress.Free;
        }

        public static class mode
        {
            public const Mode normal = Mode.production;
        }

        public static class step
        {
            public const Progress emergency = Progress.Emergency;
        }

        public static class type
        {
            public const Mode FIX_MODE_DEBUG = Mode.debug;

            /// <summary>
            /// A fixture whose test runs.
            /// </summary>
            public const Progress PROGRESS_NORMAL = Progress.Running;
        }

        /// <summary>
        /// The BYD lines' steps: the engine runs their fixtures through the general steps.
        /// </summary>
        public static Progress[] DefaultProgressBYD
        {
            get
            {
                return _DefaultProgress;
            }
        }

        public static Progress[] DefaultProgressByd8Ch
        {
            get
            {
                return _DefaultProgress;
            }
        }

        public static Progress[] DefaultProgressBYD_From
        {
            get
            {
                return _DefaultProgress;
            }
        }

        public static Progress[] DefaultProgressBYD_Cap
        {
            get
            {
                return _DefaultProgress;
            }
        }
    }
}
