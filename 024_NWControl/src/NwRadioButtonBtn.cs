/*
 * A radio button drawn as a flat block: the whole area is filled with BackColor, a 4 px frame in
 * the select colour marks the checked state, and the text is centred. UpdateConfig takes the
 * select, font and background colours from the SkinControl singleton, each passed through
 * GetEnabledColor with the Enabled state. It runs at creation, on skin updates and on each Enabled
 * change. Hovering shows the text as a tip.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace NWControl
{
    public class NwRadioButtonBtn : RadioButton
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
        #region 构造函数
        public NwRadioButtonBtn()
        {
            SkinControl.GetInstance().actUpdateEvent += UpdateConfig;
            // Unsubscribing on Disposed stops the singleton from holding and recolouring a
            // disposed button.
            Disposed += (s, e) => SkinControl.GetInstance().actUpdateEvent -= UpdateConfig;

            this.EnabledChanged += (sender, e) =>
            {
                UpdateConfig();

            };
        }
        /// <summary>
        /// 更新样式
        /// </summary>
        private void UpdateConfig()
        {
            // A SelectColor set by hand is replaced here on every call.
            _selectColor = SkinControl.GetEnabledColor(SkinControl.GetInstance().selectColor, this.Enabled);
            ForeColor = SkinControl.GetEnabledColor(SkinControl.GetInstance().fontColor, this.Enabled);
            Font = SkinControl.GetInstance().TextFont9;
            BackColor = SkinControl.GetEnabledColor(SkinControl.GetInstance().titleColor, this.Enabled);

            // Removing before adding keeps exactly one hover handler even though UpdateConfig runs
            // many times. Removal with a new delegate works because delegates to the same method
            // on the same instance compare equal.
            MouseHover -= new EventHandler(NwRadioButtonBtn_MouseHover);
            MouseHover += new EventHandler(NwRadioButtonBtn_MouseHover);                        //悬停提示
        }

        void NwRadioButtonBtn_MouseHover(object sender, EventArgs e)
        {
            try
            {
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
        #endregion

        #region 重绘指定样式            
        protected override void OnPaint(PaintEventArgs pevent)
        {
            try
            {
                Graphics g = pevent.Graphics;
                g.Clear(Parent.BackColor);
                // One pixel narrower and shorter than the control, so DrawRectangle's right and
                // bottom edges land inside it. The 4 px frame pen is centred on that outline, so
                // part of the frame falls outside and is clipped.
                Rectangle rect = new Rectangle(0, 0, Size.Width - 1, Size.Height - 1);
                g.SmoothingMode = SmoothingMode.AntiAlias;
                using (Brush buttonColor = new SolidBrush(BackColor))
                {                                                                //设置按钮颜色
                    g.FillRectangle(buttonColor, rect);
                }
                if (Checked)                                                  //被选中时画边框
                {
                    using (Pen usepen = new Pen(_selectColor, 4))               //边框颜色       
                    {
                        g.DrawRectangle(usepen, rect);
                    }
                }
                using (StringFormat stringFormat = new StringFormat())                        //文字样式
                {
                    stringFormat.Alignment = StringAlignment.Center;                          //文字居中方式        
                    stringFormat.LineAlignment = StringAlignment.Center;
                    // Centred both ways inside rect by the StringFormat above.
                    g.DrawString(Text, Font, new SolidBrush(ForeColor), rect, stringFormat);
                }
            }
            catch (System.Exception)
            {
            }
        }
        #endregion
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            UpdateConfig();
        }
    }
}
