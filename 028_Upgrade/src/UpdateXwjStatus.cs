using Common.Resource;

namespace Upgrade
{
    /// <summary>
    /// The upgrade of one lower machine (xwj) in a list of them: its place (Index), whether it is
    /// picked (IsCheck), its progress in percent, its state, the versions before and after and a
    /// note on the outcome (GuidToolTip); ToString gives the state's text.
    /// </summary>
    public class UpdateXwjStatus
    {
        /// <summary>
        /// The state of one lower machine's upgrade.
        /// </summary>
        public enum type
        {
            Undefine,
            Upgrading,
            Success,
            Faile,
            Cancel,
            ConnectFail,
            UpgradeFail,
            UpgradeSuccess
        }

        public int Index { get; set; }

        public bool IsCheck { get; set; }

        public int Progress { get; set; }

        public type UpdateStatus { get; set; }

        public string OldVer { get; set; } = string.Empty;

        public string NewVer { get; set; } = string.Empty;

        /// <summary>
        /// A note on a finished upgrade (shown after the state in brackets).
        /// </summary>
        public string GuidToolTip { get; set; } = string.Empty;

        public static string Text(type t)
        {
            switch (t)
            {
                case type.Upgrading:
                    return Resource.Upgrading;
                case type.Success:
                case type.UpgradeSuccess:
                    return Resource.success;
                case type.Faile:
                    return Resource.failed;
                case type.Cancel:
                    return Resource.cancel;
                case type.ConnectFail:
                    return Resource.connectserverfail;
                case type.UpgradeFail:
                    return Resource.sendUpgradePackageFailed;
                default:
                    return string.Empty;
            }
        }

        public override string ToString()
        {
            return Text(UpdateStatus);
        }
    }
}
