/*
 * User control with two sliders that scale the channel battery icon (50 to 400 percent) and the
 * cell font size (5 to 30). The sliders are loaded from the shared SysConfigParam on Load, and
 * each later user change is written back to it and announced through OnBatteryZoom or OnFontZoom.
 * The _isLoading flag stays true until Load finishes, so value changes made while the control is
 * being built and loaded only update the slider text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using CommonCtrl;

namespace BTS
{
    /// <summary>
    /// 视图布局缩放
    /// </summary>
    public class ViewZoom : RegionControlAboveLeft
    {
        #region 控件
        private DevComponents.DotNetBar.Controls.Slider sliderFont;
        private DevComponents.DotNetBar.LabelX lblBattery;
        private DevComponents.DotNetBar.LabelX lblFont;
        private DevComponents.DotNetBar.Controls.Slider sliderBattery;
        #endregion

        #region 属性
        /// <summary>
        /// 系统配置参数
        /// </summary>
        public Common.SysConfigParam SysConfig
        {
            get
            {
                return _sysConfig;
            }
            set
            {
                _sysConfig = value;
            }
        }
        #endregion

        #region 事件
        /// <summary>
        /// 当通道电池图标缩放
        /// </summary>
        public event System.EventHandler OnBatteryZoom;
        /// <summary>
        /// 当通道文字信息缩放
        /// </summary>
        public event System.EventHandler OnFontZoom;
        #endregion
        /// <summary>
        /// Edited in place by the slider handlers; assign SysConfig before Load so the sliders
        /// start from the caller's values.
        /// </summary>
        private Common.SysConfigParam _sysConfig = new Common.SysConfigParam();
        /// <summary>
        /// Cleared at the end of ViewZoom_Load; until then ValueChanged updates only the slider
        /// labels.
        /// </summary>
        private bool _isLoading = true;
        #region 构造函数
        /// <summary>
        /// 初始化
        /// </summary>
        public ViewZoom()
        {
            InitializeComponent();
            RefreshLanguage();
        }
        /// <summary>
        /// 语言更新
        /// </summary>
        public void RefreshLanguage()
        {
            lblBattery.Text = Common.Resource.Resource.IconSize;
            lblFont.Text = Common.Resource.Resource.fontSize;
            // Formats with 9, the slider's initial designer value; ValueChanged rewrites the text
            // with the current value.
            sliderFont.Text = string.Format( Common.Resource.Resource1.fontSize, 9);
        }
        #endregion

        #region 组件设计器生成的代码
        private void InitializeComponent()
        {
            this.sliderBattery = new DevComponents.DotNetBar.Controls.Slider();
            this.sliderFont = new DevComponents.DotNetBar.Controls.Slider();
            this.lblBattery = new DevComponents.DotNetBar.LabelX();
            this.lblFont = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // sliderBattery
            // 
            this.sliderBattery.BackColor = System.Drawing.Color.White;
            this.sliderBattery.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderBattery.ForeColor = System.Drawing.Color.Black;
            this.sliderBattery.LabelPosition = DevComponents.DotNetBar.eSliderLabelPosition.Right;
            this.sliderBattery.LabelWidth = 50;
            this.sliderBattery.Location = new System.Drawing.Point(107, 42);
            this.sliderBattery.Maximum = 400;
            this.sliderBattery.Minimum = 50;
            this.sliderBattery.Name = "sliderBattery";
            this.sliderBattery.Size = new System.Drawing.Size(260, 23);
            this.sliderBattery.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.sliderBattery.TabIndex = 1;
            this.sliderBattery.Text = "100%";
            this.sliderBattery.Value = 100;
            this.sliderBattery.ValueChanged += new System.EventHandler(this.sliderBattery_ValueChanged);
            // 
            // sliderFont
            // 
            this.sliderFont.BackColor = System.Drawing.Color.White;
            this.sliderFont.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderFont.ForeColor = System.Drawing.Color.Black;
            this.sliderFont.LabelPosition = DevComponents.DotNetBar.eSliderLabelPosition.Right;
            this.sliderFont.LabelWidth = 50;
            this.sliderFont.Location = new System.Drawing.Point(107, 94);
            this.sliderFont.Maximum = 30;
            this.sliderFont.Minimum = 5;
            this.sliderFont.Name = "sliderFont";
            this.sliderFont.Size = new System.Drawing.Size(260, 23);
            this.sliderFont.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.sliderFont.TabIndex = 2;
            this.sliderFont.Text = "9号";
            this.sliderFont.Value = 9;
            this.sliderFont.ValueChanged += new System.EventHandler(this.sliderFont_ValueChanged);
            // 
            // lblBattery
            // 
            this.lblBattery.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBattery.Location = new System.Drawing.Point(20, 42);
            this.lblBattery.Name = "lblBattery";
            this.lblBattery.Size = new System.Drawing.Size(75, 23);
            this.lblBattery.TabIndex = 3;
            this.lblBattery.Text = "图标大小";
            // 
            // lblFont
            // 
            this.lblFont.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFont.Location = new System.Drawing.Point(20, 94);
            this.lblFont.Name = "lblFont";
            this.lblFont.Size = new System.Drawing.Size(75, 23);
            this.lblFont.TabIndex = 4;
            this.lblFont.Text = "字体大小";
            // 
            // ViewZoom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.Controls.Add(this.lblFont);
            this.Controls.Add(this.lblBattery);
            this.Controls.Add(this.sliderFont);
            this.Controls.Add(this.sliderBattery);
            this.Name = "ViewZoom";
            this.Size = new System.Drawing.Size(398, 205);
            this.Load += new System.EventHandler(this.ViewZoom_Load);
            this.ResumeLayout(false);
        }
        #endregion

        #region 窗体
        /// <summary>
        /// 窗口加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ViewZoom_Load(object sender, EventArgs e)
        {
            // Both assignments raise ValueChanged while _isLoading is still true, so the config is
            // not written back and no event is raised.
            sliderBattery.Value = _sysConfig.BatterySize;
            // The cast truncates a fractional size, for example 10.5 points becomes 10.
            sliderFont.Value = (int)_sysConfig.CellFont.Size;
            _isLoading = false;
        }
        #endregion

        #region 事件

        /// <summary>
        /// 电池图标更改事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sliderBattery_ValueChanged(object sender, EventArgs e)
        {
            sliderBattery.Text = sliderBattery.Value.ToString() +"%";
            if (!_isLoading)
            {
                _sysConfig.BatterySize = sliderBattery.Value;
                if (this.OnBatteryZoom != null)
                {
                    EventArgs e1 = new EventArgs();
                    this.OnBatteryZoom(this, e1);
                }
            }
        }

        /// <summary>
        /// 字体大小更改事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sliderFont_ValueChanged(object sender, EventArgs e)
        {
            sliderFont.Text = string.Format( Common.Resource.Resource1.fontSize, sliderFont.Value);
            if (!_isLoading)
            {
                // Builds a new font with a fixed face at the slider value in points; the row
                // height is then taken from its line spacing in pixels.
                _sysConfig.CellFont = new Font("宋体", sliderFont.Value);
                _sysConfig.CellValueHeight = _sysConfig.CellFont.Height;
                if (this.OnFontZoom != null)
                {
                    EventArgs e1 = new EventArgs();
                    this.OnFontZoom(this, e1);
                }
            }
        }
        #endregion
    }
}
