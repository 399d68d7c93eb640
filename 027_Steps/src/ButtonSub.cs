/*
 * Draws a one-pixel border on top of the normal ButtonX painting. The border uses a custom colour
 * while the pointer is over the button or the button is expanded, and dark gray otherwise. The
 * mouse enter and leave overrides set the flag that OnPaint reads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Steps
{
    public class ButtonSub : DevComponents.DotNetBar.ButtonX
    {
        /// <summary>
        /// Set only by OnMouseEnter and cleared only by OnMouseLeave.
        /// </summary>
        private bool _mouseEnter = false;
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;

            // DrawRectangle covers Width+1 by Height+1 pixels, so subtracting 1 keeps the right
            // and bottom edges inside the control.
            Rectangle rect = new Rectangle(0, 0, this.Size.Width - 1, this.Size.Height - 1);
            if (_mouseEnter || this.Expanded)
            {
                // The alpha byte is set to 255, so this colour is fully opaque when drawn.
                using (Brush brush = new SolidBrush(Color.FromArgb(255, Color.FromArgb(0x78d7))))
                {
                    g.DrawRectangle(new Pen(brush), rect);
                }
            }
            else
            {
                using (Brush brush = new SolidBrush(Color.DarkGray))
                {
                    g.DrawRectangle(new Pen(brush), rect);
                }
            }
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            base.OnPaintBackground(pevent);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            _mouseEnter = true;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _mouseEnter = false;
            base.OnMouseLeave(e);
        }
    }
}
