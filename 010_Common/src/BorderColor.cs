using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// The frame colour of the client's group boxes. The forms call grpBorderColor from a group
    /// box's Paint event so that the box is framed in that colour.
    /// </summary>
    public static class BorderColor
    {
        /// <summary>
        /// The frame colour (CommonCtrl's GroupBoxExBorder draws its frame in the same colour by default).
        /// </summary>
        public static readonly Color FrameColor = Color.FromArgb(113, 147, 180);

        public static void grpBorderColor(object sender)
        {
            GroupBox box = sender as GroupBox;
            if (box == null || box.Width < 1 || box.Height < 1)
            {
                return;
            }
            using (Graphics g = box.CreateGraphics())
            using (Pen pen = new Pen(FrameColor))
            {
                g.DrawRectangle(pen, 0, 0, box.Width - 1, box.Height - 1);
            }
        }
    }
}
