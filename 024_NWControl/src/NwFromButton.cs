/*
 * A Button that draws itself completely: a flat back colour that changes while the mouse is over
 * it, and an icon from FontImages centred and sized by the button's shorter side.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NWControl.FontGra;

namespace NWControl
{
    /// <summary>
    /// Title bar button of a borderless form (minimise, maximise, close), drawn as its icon. Under
    /// the mouse it lightens, and the close button turns red.
    /// </summary>
    public class NwFromButton : Button
    {
        /// <summary>
        /// True between MouseEnter and MouseLeave; read only by OnPaint.
        /// </summary>
        private bool _hover;

        /// <summary>
        /// 图标
        /// </summary>
        [Category("自定义")]
        [Description("图标")]
        public FontIcons fontIcons { get; set; }

        /// <summary>
        /// 是否关闭按钮
        /// </summary>
        [Category("自定义")]
        [Description("是否关闭按钮")]
        public bool IsCloseBtn { get; set; }

        public NwFromButton()
        {
            // UserPaint with double buffering hands all drawing to OnPaint without flicker; the
            // flat style and zero border remove the button frame.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            // Keeps the button out of the Tab order.
            TabStop = false;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            _hover = true;
            // Invalidate forces a repaint so the colour changes at once.
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _hover = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            Color back = BackColor;
            if (_hover)
            {
                back = IsCloseBtn ? Color.FromArgb(232, 17, 35) : ControlPaint.Light(BackColor);
            }
            Graphics g = pevent.Graphics;
            g.Clear(back);
            // The icon is requested at Math.Min(Width, Height), so a 46×30 button asks for 30; its
            // colour follows the Enabled state, and it is disposed after drawing.
            using (Image icon = FontImages.GetImage(fontIcons, 8f, Math.Min(Width, Height), SkinControl.GetEnabledColor(ForeColor, Enabled)))
            {
                // Centred by integer halves: a 46-wide button and a 30-wide icon put it at x = 8.
                g.DrawImage(icon, (Width - icon.Width) / 2, (Height - icon.Height) / 2, icon.Width, icon.Height);
            }
        }
    }
}
