using System.Windows.Forms;
using Common;

namespace Steps
{
    public partial class BackupSet
    {
        /// <summary>
        /// The backup settings, bEmbed: as a page inside another window (no border of its own).
        /// </summary>
        public BackupSet(SysConfigParam sysConfig, bool bEmbed)
            : this(sysConfig)
        {
            if (bEmbed)
            {
                this.FormBorderStyle = FormBorderStyle.None;
            }
        }
    }
}
