/*
 * A radio button drawn by hand as a ring, a filled dot when checked, and the text to its right,
 * coloured from the SkinControl singleton. UpdateConfig copies the skin's select colour, font
 * colour and font at creation and on each skin update. The ring's pen width follows the mouse
 * through nFrameWidth, and hovering shows the button's own text as a tip.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Text;

namespace NWControl
{
    public class NwRadioButton : RadioButton
    {
        #region 属性
        /// <summary>
        /// 选中颜色
        /// </summary>
        [Category("自定义")]
        [Description("选中颜色")]
        public System.Drawing.Color SelectColor
        {
            get { return _selectColor; }
            set { _selectColor = value; }
        }
        Color _selectColor = Color.Yellow;
        protected ToolTip _tip;
        #endregion

        /// <summary>
        /// Pen width for the ring, read by OnPaint: 2 while the mouse is over the button, otherwise
        /// 1.
        /// </summary>
        private int nFrameWidth = 1;//框线宽度
        #region 构造函数
        public NwRadioButton()
        {
            SkinControl.GetInstance().actUpdateEvent += UpdateConfig;
            Disposed += (s, e) => SkinControl.GetInstance().actUpdateEvent -= UpdateConfig;

            MouseHover += new EventHandler(NwRadioButton_MouseHover);                        //悬停提示
        }
        //悬停提示
        void NwRadioButton_MouseHover(object sender, EventArgs e)
        {
            try
            {
                // The tip is created on the first hover and reused afterwards; Show displays the
                // button text for 3000 ms.
                if (_tip == null)
                {
                    _tip = new System.Windows.Forms.ToolTip();
                    _tip.SetToolTip(this, "");
                }
                _tip.Show(Text, this, 3000);
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// 更新样式
        /// </summary>
        private void UpdateConfig()
        {
            // Overwrites SelectColor with the skin's colour, so a value set in the designer lasts
            // only until creation or the next skin update.
            _selectColor = SkinControl.GetInstance().selectColor;
            ForeColor = SkinControl.GetInstance().fontColor;
            Font = SkinControl.GetInstance().TextFont9;
        }
        #endregion

        #region 重绘指定样式
        protected override void OnPaint(PaintEventArgs pevent)
        {
            try
            {
                Graphics g = pevent.Graphics;
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.CompositingQuality = CompositingQuality.AssumeLinear;
                g.TextRenderingHint = TextRenderingHint.SystemDefault;
                // Clears with the parent's colour, then fills the clip rectangle with BackColor.
                g.Clear(Parent.BackColor);
                Region viewRegion = new Region(pevent.ClipRectangle);
                g.FillRegion(new SolidBrush(BackColor), viewRegion);

                // An 11 px ring, centred vertically: with Height 24, sY = (24 - 11) / 2 = 6 by
                // integer division, so the ring spans y 6 to 17. The checked dot is 5 px (11 / 2)
                // and starts at (4, sY + 3), so its centre (6.5, sY + 5.5) matches the ring's. The
                // text starts at x 18, 2 px above sY.
                int r = 11;//圆大小
                int sY = (Height - r) / 2;               //开始y坐标
                using (Pen pen = new Pen(SkinControl.GetEnabledColor(ForeColor, Enabled), nFrameWidth))          //线设置
                {
                    g.DrawEllipse(pen, 1, sY, r, r);
                }
                using (SolidBrush sb = new SolidBrush(SkinControl.GetEnabledColor(_selectColor, Enabled)))
                {
                    if (Checked)
                    {
                        g.FillEllipse(sb, 4, sY + 3, r / 2, r / 2);
                    }
                }
                g.DrawString(Text, Font, new SolidBrush(SkinControl.GetEnabledColor(ForeColor, Enabled)), 18, sY - 2);
            }
            catch (System.Exception)
            {
            }
        }
        #endregion

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // Mouse enter and leave only switch the pen width used by the next paint; the
            // MouseDown, MouseUp and MouseMove handlers below are empty.
            MouseEnter += (sender, args) =>              //边框变化
            {
                nFrameWidth = 2;
            };

            MouseLeave += (sender, args) =>
            {
                nFrameWidth = 1;
            };

            MouseDown += (sender, args) =>
            {
            };
            MouseUp += (sender, args) =>
            {
            };
            MouseMove += (sender, args) =>
            {
            };

            // The skin's colours and font are first applied here, once the control is created.
            UpdateConfig();
        }
    }
}
