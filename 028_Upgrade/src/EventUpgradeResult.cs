using System;

namespace Upgrade
{
    /// <summary>
    /// Result of an upgrade run, for the OnUpgradeResult event of the upgrade windows.
    /// </summary>
    public class EventUpgradeResult : EventArgs
    {
        /// <summary>The fixture the upgrade was run for.</summary>
        public int FixID { get; set; }

        public bool Success { get; set; }

        /// <summary>What went wrong when Success is false.</summary>
        public string ErrCode { get; set; } = "";
    }
}
