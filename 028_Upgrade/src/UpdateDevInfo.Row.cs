namespace Upgrade
{
    /// <summary>
    /// One device's row in the WPF upgrade list: whether it is picked, its progress in percent, its
    /// state with a detail (ToolTip) and a note on a failed end (GuidTip), and the versions before
    /// and after as shown.
    /// </summary>
    public partial class UpdateDevInfo
    {
        public bool IsChecked { get; set; }

        public int Progress { get; set; }

        public UpdateZwjStatus.type UpgradeStatus { get; set; }

        public string ToolTip { get; set; } = string.Empty;

        public string GuidTip { get; set; } = string.Empty;

        public string OldVerStr { get; set; } = string.Empty;

        public string NewVerStr { get; set; } = string.Empty;
    }
}
