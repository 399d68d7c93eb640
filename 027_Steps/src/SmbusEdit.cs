using System.Windows.Forms;

namespace Steps
{
    /// <summary>
    /// The SMBus editor window that hosts the chip/register editor (ChipRegisterEdit): its modes,
    /// and RefreshText, through which the hosted editor hands up its title.
    /// </summary>
    public class SmbusEdit : Form
    {
        public enum ShowMode
        {
            EditMode = 0,
            SendMode,
            RedisplayMode,
        }

        /// <summary>
        /// Called with the hosted editor's new title.
        /// </summary>
        public NetCommItemEvent RefreshText;
    }
}
