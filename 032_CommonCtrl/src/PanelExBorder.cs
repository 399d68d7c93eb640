using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CommonCtrl
{
    /// <summary>
    /// Double-buffered panel framed by a one-pixel line in BorderColor (none while it is Empty).
    /// </summary>
    public class PanelExBorder : Panel
    {
        private Color _borderColor = Color.FromArgb(113, 147, 180);

        public PanelExBorder()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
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

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_borderColor.IsEmpty)
            {
                return;
            }
            DrawBorder(e.Graphics);
        }

        /// <summary>
        /// Draws the line in BorderColor: here the whole frame.
        /// </summary>
        protected virtual void DrawBorder(Graphics g)
        {
            using (Pen pen = new Pen(_borderColor))
            {
                g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
        }
    }
}
