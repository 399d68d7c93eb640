using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CommonCtrl
{
    /// <summary>
    /// Content of a PopupControlHostAboveLeft: a bubble whose tail at the bottom left points down
    /// at the item the popup belongs to. The control's Region is the bubble's shape.
    /// </summary>
    public class RegionControlAboveLeft : UserControl
    {
        /// <summary>
        /// Height of the tail under the bubble.
        /// </summary>
        protected const int TailHeight = 8;
        private const int TailLeft = 8;
        private const int TailWidth = 14;
        private static readonly Color BorderColor = Color.FromArgb(113, 147, 180);

        public RegionControlAboveLeft()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
            Padding = new Padding(1, 1, 1, TailHeight + 1);
        }

        /// <summary>
        /// Outline of the bubble and its tail in client coordinates; extent 1 gives the outline
        /// the border is drawn on, extent 0 the area the region covers (one pixel more, so the
        /// right and bottom lines stay visible).
        /// </summary>
        protected GraphicsPath GetBubblePath(int inset)
        {
            int w = Math.Max(TailLeft + TailWidth + 2, Width - inset);
            int h = Math.Max(TailHeight + 2, Height - inset - TailHeight);
            GraphicsPath path = new GraphicsPath();
            path.AddLine(0, 0, w, 0);
            path.AddLine(w, 0, w, h);
            path.AddLine(w, h, TailLeft + TailWidth, h);
            path.AddLine(TailLeft + TailWidth, h, TailLeft, h + TailHeight);
            path.AddLine(TailLeft, h + TailHeight, TailLeft, h);
            path.AddLine(TailLeft, h, 0, h);
            path.CloseFigure();
            return path;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            using (GraphicsPath path = GetBubblePath(0))
            {
                Region = new Region(path);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (GraphicsPath path = GetBubblePath(1))
            using (Pen pen = new Pen(BorderColor))
            {
                e.Graphics.DrawPath(pen, path);
            }
        }
    }
}
