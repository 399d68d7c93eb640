/*
 * Paints the whole group box itself, because UserPaint replaces the system drawing. OnPaint fills
 * the client area, then draws a caption band holding the text when Text is not empty, then draws a
 * one-pixel frame with a line under the band. Each colour property stores its field and calls
 * Invalidate, so a change repaints at once, and ResizeRedraw does the same after a resize.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CommonCtrl
{
    /// <summary>
    /// Group box drawn as a frame in BorderColor with its caption in BorderFontColor on a caption
    /// band in DefaultBackgroundColor.
    /// </summary>
    public class GroupBoxExBorder : GroupBox
    {
        private Color _borderColor = Color.FromArgb(113, 147, 180);
        private Color _borderFontColor = Color.FromArgb(25, 65, 112);
        private Color _defaultBackgroundColor = Color.FromArgb(227, 239, 255);

        public GroupBoxExBorder()
        {
            // UserPaint sends all drawing to OnPaint. OptimizedDoubleBuffer with
            // AllPaintingInWmPaint paints into a buffer in one pass, so the full-area fill below
            // does not flash before the band and frame are drawn.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        [Category("自定义")]
        [Description("边框颜色")]
        public Color BorderColor
        {
            get { return _borderColor; }
            set
            {
                _borderColor = value;
                Invalidate();
            }
        }

        [Category("自定义")]
        [Description("标题文字颜色")]
        public Color BorderFontColor
        {
            get { return _borderFontColor; }
            set
            {
                _borderFontColor = value;
                Invalidate();
            }
        }

        [Category("自定义")]
        [Description("标题背景色")]
        public Color DefaultBackgroundColor
        {
            get { return _defaultBackgroundColor; }
            set
            {
                _defaultBackgroundColor = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // With UserPaint nothing else clears the area, so a fully transparent BackColor (alpha
            // 0) is replaced by the parent's back colour. A box with no parent falls back to its
            // own BackColor.
            Color parentBack = Parent != null ? Parent.BackColor : BackColor;
            using (Brush back = new SolidBrush(BackColor.A == 0 ? parentBack : BackColor))
            {
                g.FillRectangle(back, ClientRectangle);
            }
            Size textSize = TextRenderer.MeasureText(Text, Font);
            // The caption band is as high as the text plus 4 px and runs the full width.
            int bandHeight = string.IsNullOrEmpty(Text) ? 0 : textSize.Height + 4;
            // An empty Text gives a band height of 0, so neither the band nor the divider line is
            // drawn and only the frame remains.
            if (bandHeight > 0)
            {
                using (Brush band = new SolidBrush(_defaultBackgroundColor))
                {
                    g.FillRectangle(band, 0, 0, Width, bandHeight);
                }
                // A disabled box draws its caption in GrayText instead of BorderFontColor.
                Color fore = Enabled ? _borderFontColor : SystemColors.GrayText;
                // The text is inset 4 px on each side. EndEllipsis shortens a caption wider than
                // Width - 8 with an ellipsis instead of letting it run over the frame.
                TextRenderer.DrawText(g, Text, Font, new Rectangle(4, 0, Width - 8, bandHeight), fore,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
            using (Pen pen = new Pen(_borderColor))
            {
                // Width - 1 and Height - 1 keep the right and bottom lines of the one-pixel pen
                // inside the client area.
                g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                if (bandHeight > 0)
                {
                    g.DrawLine(pen, 0, bandHeight, Width - 1, bandHeight);
                }
            }
        }
    }
}
