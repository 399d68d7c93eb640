/*
 * Draws a check box itself: UserPaint sends all drawing to OnPaint. OnPaint clears to the parent's
 * back colour, draws an 11 px square, fills it for Checked or draws a bar for Indeterminate, then
 * draws the text beside it. The constructor subscribes UpdateConfig to SkinControl's
 * actUpdateEvent, so each raise of that event reloads the select colour, text colour and font and
 * repaints.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using NWControl;

namespace CommonCtrl.NwCtrlEx
{
    /// <summary>
    /// Skinned check box, the check-box sibling of NwRadioButton: a square frame in the text
    /// colour, filled with SelectColor while checked.
    /// </summary>
    public class NwCheckBox : CheckBox
    {
        private Color _selectColor = Color.Yellow;

        [Category("自定义")]
        [Description("选中颜色")]
        public Color SelectColor
        {
            get { return _selectColor; }
            set
            {
                _selectColor = value;
                Invalidate();
            }
        }

        public NwCheckBox()
        {
            SkinControl.GetInstance().actUpdateEvent += UpdateConfig;
            SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        private void UpdateConfig()
        {
            // The colour goes into the field directly, so the Invalidate in SelectColor's setter
            // is not needed; the one below covers it.
            _selectColor = SkinControl.GetInstance().selectColor;
            ForeColor = SkinControl.GetInstance().fontColor;
            Font = SkinControl.GetInstance().TextFont9;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            Graphics g = pevent.Graphics;
            g.SmoothingMode = SmoothingMode.HighQuality;
            // Clear paints the whole control, so the control's own BackColor only shows when it
            // has no parent.
            g.Clear(Parent != null ? Parent.BackColor : BackColor);

            // Box of 11 px, centred vertically, 1 px from the left; the text starts at 18 px.
            int size = 11;
            int top = (Height - size) / 2;
            using (Pen pen = new Pen(SkinControl.GetEnabledColor(ForeColor, Enabled)))
            {
                // A width of 11 puts the frame lines at x = 1 and x = 12.
                g.DrawRectangle(pen, 1, top, size, size);
            }
            if (CheckState == CheckState.Checked)
            {
                using (Brush brush = new SolidBrush(SkinControl.GetEnabledColor(_selectColor, Enabled)))
                {
                    // A 6 × 6 px fill at x 4 to 9 leaves a 2 px gap inside each frame line.
                    g.FillRectangle(brush, 4, top + 3, size - 5, size - 5);
                }
            }
            else if (CheckState == CheckState.Indeterminate)
            {
                using (Pen pen = new Pen(SkinControl.GetEnabledColor(_selectColor, Enabled), 2))
                {
                    // A 2 px bar from x 4 to 10 at the middle of the box.
                    g.DrawLine(pen, 4, top + size / 2 + 1, size - 1, top + size / 2 + 1);
                }
            }
            // The text starts at 18 px and is centred by Font.Height. Every colour passes through
            // GetEnabledColor with Enabled.
            TextRenderer.DrawText(g, Text, Font, new Point(18, (Height - Font.Height) / 2),
                SkinControl.GetEnabledColor(ForeColor, Enabled));
        }
    }
}
