using System.Drawing;
using System.Windows.Forms;

namespace BTS.MiniCell352
{
    /// <summary>
    /// The auto line's stop sign, a small window that stays at the main window's lower right
    /// corner: the main window calls ParentFormMove when it moves or changes size.
    /// </summary>
    public class AutoLineStopSign : Form
    {
        public AutoLineStopSign()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
        }

        /// <summary>
        /// Places the sign at the parent's lower right corner, inside its client area.
        /// </summary>
        public void ParentFormMove(Form parent)
        {
            if (parent == null)
            {
                return;
            }
            Rectangle rc = parent.RectangleToScreen(parent.ClientRectangle);
            Location = new Point(rc.Right - Width, rc.Bottom - Height);
        }
    }
}
