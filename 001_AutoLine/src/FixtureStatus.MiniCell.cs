namespace AutoLine
{
    /// <summary>
    /// The names the MiniCell window reads a fixture's mode, progress and test kind by.
    /// </summary>
    public partial class FixtureStatus
    {
        /// <summary>
        /// The MiniCell window's own steps; Text shows each by its name (and TextToProgress reads
        /// it back).
        /// </summary>
        private static bool IsMiniCellStep(Progress p)
        {
            switch (p)
            {
                case Progress.NoOutput:
                case Progress.TrayCodeScan:
                case Progress.SetBarrier:
                case Progress.FormationSetOk:
                case Progress.StepSetOk:
                case Progress.PcbDistance:
                case Progress.PcbLevelness:
                case Progress.TfePcbLevelness:
                case Progress.JigPressDown:
                case Progress.JigPressUp:
                case Progress.IctShortingChecked:
                case Progress.IctShortingCheckIctR:
                case Progress.ContactMineRClose2p:
                case Progress.ContactMineRClose:
                case Progress.ContactTfeChecked:
                case Progress.Discharge:
                case Progress.DataDump:
                case Progress.DataWrite:
                case Progress.DataUpload:
                case Progress.ForcedEnd:
                case Progress.Nothing:
                case Progress.IdEnd:
                case Progress.OPEnd:
                case Progress.BarcodeScanNg:
                case Progress.CheckVolEnd:
                case Progress.Imputting:
                case Progress.Imputted:
                case Progress.WAITWITH:
                case Progress.NORMALCHLCHECK:
                case Progress.Emergency:
                    return true;
                default:
                    return false;
            }
        }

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
    }
}
