namespace Common
{
    /// <summary>
    /// What the channel view's hover tip shows of a channel besides its live values, kept on the
    /// channel cell while the tip is built: the step's remark, creator, SN, battery mass and rate
    /// type (read once per test ID) and the backup directory and custom file name. Which rows the
    /// tip shows is chosen in the settings (SysConfigParam.ListSuspendedType).
    /// </summary>
    public class SuspendedTip
    {
        /// <summary>
        /// The rows the hover tip can show.
        /// </summary>
        public enum type
        {
            ChlID,
            Remark,
            BatteryMass,
            CustomName,
            BackupDir
        }

        /// <summary>
        /// The test the step values below were read for (0: not read yet).
        /// </summary>
        public uint TestID { get; set; }

        public string Remark { get; set; } = "";

        public string Creator { get; set; } = "";

        public string Sn { get; set; } = "";

        public string BatteryMass { get; set; } = "";

        public Step.RateType RateType { get; set; }

        public string BackupDir { get; set; } = "";

        public string CustomName { get; set; } = "";
    }
}
