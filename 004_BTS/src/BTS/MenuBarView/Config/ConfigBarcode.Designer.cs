namespace BTS.MenuBarView.Config
{
    partial class ConfigBarcode
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigBarcode));
            this.lblHisBarcodeRepeate = new DevComponents.DotNetBar.LabelX();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.checkBoxHisBarcodeRepeatedForbit = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxHisBarcodeRepeatedAllow = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxHisBarcodeRepeat = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblBarcdeFileTypeTip = new DevComponents.DotNetBar.LabelX();
            this.checkBoxBarcodeAllowSmallLetterTip = new DevComponents.DotNetBar.LabelX();
            this.checkBoxBarcodeAllowSmallLetter = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.panelBarcodeEmpty = new DevComponents.DotNetBar.PanelEx();
            this.checkBoxBarcodeEmptyForbitStart = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxBarcodeEmptyTipAndStart = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxBarcodeEmptyTip = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblBarcodeEmptyWhenStart = new DevComponents.DotNetBar.LabelX();
            this.lblBarcodeFormPathTip = new DevComponents.DotNetBar.LabelX();
            this.btnBarcodeSelectFormPath = new System.Windows.Forms.Button();
            this.lblBarcodeFormPath = new DevComponents.DotNetBar.LabelX();
            this.txtBarcodeFormPath = new System.Windows.Forms.TextBox();
            this.lblBarcodeCountTip = new DevComponents.DotNetBar.LabelX();
            this.txtBarcodeLength = new CommonCtrl.LimitTextBox();
            this.lblBarcodeLength = new DevComponents.DotNetBar.LabelX();
            this.lblBarcodeLengthTip = new DevComponents.DotNetBar.LabelX();
            this.txtBarcodeCountEachUnit = new CommonCtrl.LimitTextBox();
            this.lblBarcodeCountEachUnit = new DevComponents.DotNetBar.LabelX();
            this.panelBarcodeFileType = new DevComponents.DotNetBar.PanelEx();
            this.checkBoxBarcodeTxt = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxBarcodeCsv = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxBarcodeDbf = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblBarcdeFileType = new DevComponents.DotNetBar.LabelX();
            this.lblBarcode = new DevComponents.DotNetBar.LabelX();
            this.panelEx2.SuspendLayout();
            this.panelBarcodeEmpty.SuspendLayout();
            this.panelBarcodeFileType.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblHisBarcodeRepeate
            // 
            this.lblHisBarcodeRepeate.AutoSize = true;
            // 
            // 
            // 
            this.lblHisBarcodeRepeate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblHisBarcodeRepeate.Location = new System.Drawing.Point(30, 528);
            this.lblHisBarcodeRepeate.Name = "lblHisBarcodeRepeate";
            this.lblHisBarcodeRepeate.Size = new System.Drawing.Size(105, 18);
            this.lblHisBarcodeRepeate.TabIndex = 47;
            this.lblHisBarcodeRepeate.Text = "与历史条码重复时";
            this.lblHisBarcodeRepeate.Click += new System.EventHandler(this.ConfigBarcode_Click);
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx2.Controls.Add(this.checkBoxHisBarcodeRepeatedForbit);
            this.panelEx2.Controls.Add(this.checkBoxHisBarcodeRepeatedAllow);
            this.panelEx2.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx2.Location = new System.Drawing.Point(45, 546);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(367, 46);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelEx2.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 46;
            this.panelEx2.Click += new System.EventHandler(this.ConfigBarcode_Click);
            // 
            // checkBoxHisBarcodeRepeatedForbit
            // 
            this.checkBoxHisBarcodeRepeatedForbit.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxHisBarcodeRepeatedForbit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxHisBarcodeRepeatedForbit.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxHisBarcodeRepeatedForbit.Location = new System.Drawing.Point(3, 26);
            this.checkBoxHisBarcodeRepeatedForbit.Name = "checkBoxHisBarcodeRepeatedForbit";
            this.checkBoxHisBarcodeRepeatedForbit.Size = new System.Drawing.Size(150, 18);
            this.checkBoxHisBarcodeRepeatedForbit.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.checkBoxHisBarcodeRepeatedForbit.TabIndex = 10;
            this.checkBoxHisBarcodeRepeatedForbit.Text = "提示并且不能启动测试";
            this.checkBoxHisBarcodeRepeatedForbit.Click += new System.EventHandler(this.ConfigBarcode_Click);
            // 
            // checkBoxHisBarcodeRepeatedAllow
            // 
            this.checkBoxHisBarcodeRepeatedAllow.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxHisBarcodeRepeatedAllow.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxHisBarcodeRepeatedAllow.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxHisBarcodeRepeatedAllow.Location = new System.Drawing.Point(3, 4);
            this.checkBoxHisBarcodeRepeatedAllow.Name = "checkBoxHisBarcodeRepeatedAllow";
            this.checkBoxHisBarcodeRepeatedAllow.Size = new System.Drawing.Size(138, 18);
            this.checkBoxHisBarcodeRepeatedAllow.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.checkBoxHisBarcodeRepeatedAllow.TabIndex = 9;
            this.checkBoxHisBarcodeRepeatedAllow.Text = "提示但可以启动测试";
            this.checkBoxHisBarcodeRepeatedAllow.Click += new System.EventHandler(this.ConfigBarcode_Click);
            // 
            // checkBoxHisBarcodeRepeat
            // 
            // 
            // 
            // 
            this.checkBoxHisBarcodeRepeat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxHisBarcodeRepeat.Location = new System.Drawing.Point(30, 487);
            this.checkBoxHisBarcodeRepeat.Name = "checkBoxHisBarcodeRepeat";
            this.checkBoxHisBarcodeRepeat.Size = new System.Drawing.Size(491, 40);
            this.checkBoxHisBarcodeRepeat.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.checkBoxHisBarcodeRepeat.TabIndex = 45;
            this.checkBoxHisBarcodeRepeat.Text = "单点启动时与历史条码对比是否重复";
            this.checkBoxHisBarcodeRepeat.Click += new System.EventHandler(this.ConfigBarcode_Click);
            // 
            // lblBarcdeFileTypeTip
            // 
            this.lblBarcdeFileTypeTip.AutoSize = true;
            // 
            // 
            // 
            this.lblBarcdeFileTypeTip.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBarcdeFileTypeTip.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblBarcdeFileTypeTip.Location = new System.Drawing.Point(45, 48);
            this.lblBarcdeFileTypeTip.Name = "lblBarcdeFileTypeTip";
            this.lblBarcdeFileTypeTip.Size = new System.Drawing.Size(179, 18);
            this.lblBarcdeFileTypeTip.TabIndex = 44;
            this.lblBarcdeFileTypeTip.Text = "整柜启动或产线自动模式下有效";
            this.lblBarcdeFileTypeTip.Click += new System.EventHandler(this.ConfigBarcode_Click);
            // 
            // checkBoxBarcodeAllowSmallLetterTip
            // 
            this.checkBoxBarcodeAllowSmallLetterTip.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxBarcodeAllowSmallLetterTip.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxBarcodeAllowSmallLetterTip.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.checkBoxBarcodeAllowSmallLetterTip.Location = new System.Drawing.Point(45, 363);
            this.checkBoxBarcodeAllowSmallLetterTip.Name = "checkBoxBarcodeAllowSmallLetterTip";
            this.checkBoxBarcodeAllowSmallLetterTip.Size = new System.Drawing.Size(118, 18);
            this.checkBoxBarcodeAllowSmallLetterTip.TabIndex = 43;
            this.checkBoxBarcodeAllowSmallLetterTip.Text = "手动扫描条码时有效";
            this.checkBoxBarcodeAllowSmallLetterTip.Click += new System.EventHandler(this.ConfigBarcode_Click);
            // 
            // checkBoxBarcodeAllowSmallLetter
            // 
            this.checkBoxBarcodeAllowSmallLetter.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxBarcodeAllowSmallLetter.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxBarcodeAllowSmallLetter.Location = new System.Drawing.Point(30, 336);
            this.checkBoxBarcodeAllowSmallLetter.Name = "checkBoxBarcodeAllowSmallLetter";
            this.checkBoxBarcodeAllowSmallLetter.Size = new System.Drawing.Size(150, 18);
            this.checkBoxBarcodeAllowSmallLetter.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.checkBoxBarcodeAllowSmallLetter.TabIndex = 42;
            this.checkBoxBarcodeAllowSmallLetter.Text = "条码允许输入小写字母";
            this.checkBoxBarcodeAllowSmallLetter.Click += new System.EventHandler(this.ConfigBarcode_Click);
            // 
            // panelBarcodeEmpty
            // 
            this.panelBarcodeEmpty.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelBarcodeEmpty.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelBarcodeEmpty.Controls.Add(this.checkBoxBarcodeEmptyForbitStart);
            this.panelBarcodeEmpty.Controls.Add(this.checkBoxBarcodeEmptyTipAndStart);
            this.panelBarcodeEmpty.Controls.Add(this.checkBoxBarcodeEmptyTip);
            this.panelBarcodeEmpty.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelBarcodeEmpty.Location = new System.Drawing.Point(45, 417);
            this.panelBarcodeEmpty.Name = "panelBarcodeEmpty";
            this.panelBarcodeEmpty.Size = new System.Drawing.Size(367, 66);
            this.panelBarcodeEmpty.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelBarcodeEmpty.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelBarcodeEmpty.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelBarcodeEmpty.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelBarcodeEmpty.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelBarcodeEmpty.Style.GradientAngle = 90;
            this.panelBarcodeEmpty.TabIndex = 41;
            this.panelBarcodeEmpty.Click += new System.EventHandler(this.ConfigBarcode_Click);
            // 
            // checkBoxBarcodeEmptyForbitStart
            // 
            this.checkBoxBarcodeEmptyForbitStart.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxBarcodeEmptyForbitStart.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxBarcodeEmptyForbitStart.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxBarcodeEmptyForbitStart.Location = new System.Drawing.Point(3, 47);
            this.checkBoxBarcodeEmptyForbitStart.Name = "checkBoxBarcodeEmptyForbitStart";
            this.checkBoxBarcodeEmptyForbitStart.Size = new System.Drawing.Size(150, 18);
            this.checkBoxBarcodeEmptyForbitStart.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.checkBoxBarcodeEmptyForbitStart.TabIndex = 10;
            this.checkBoxBarcodeEmptyForbitStart.Text = "提示并且不能启动测试";
            this.checkBoxBarcodeEmptyForbitStart.Click += new System.EventHandler(this.ConfigBarcode_Click);
            // 
            // checkBoxBarcodeEmptyTipAndStart
            // 
            this.checkBoxBarcodeEmptyTipAndStart.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxBarcodeEmptyTipAndStart.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxBarcodeEmptyTipAndStart.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxBarcodeEmptyTipAndStart.Location = new System.Drawing.Point(3, 25);
            this.checkBoxBarcodeEmptyTipAndStart.Name = "checkBoxBarcodeEmptyTipAndStart";
            this.checkBoxBarcodeEmptyTipAndStart.Size = new System.Drawing.Size(138, 18);
            this.checkBoxBarcodeEmptyTipAndStart.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.checkBoxBarcodeEmptyTipAndStart.TabIndex = 9;
            this.checkBoxBarcodeEmptyTipAndStart.Text = "提示但可以启动测试";
            this.checkBoxBarcodeEmptyTipAndStart.Click += new System.EventHandler(this.ConfigBarcode_Click);
            // 
            // checkBoxBarcodeEmptyTip
            // 
            this.checkBoxBarcodeEmptyTip.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxBarcodeEmptyTip.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxBarcodeEmptyTip.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxBarcodeEmptyTip.Location = new System.Drawing.Point(3, 3);
            this.checkBoxBarcodeEmptyTip.Name = "checkBoxBarcodeEmptyTip";
            this.checkBoxBarcodeEmptyTip.Size = new System.Drawing.Size(64, 18);
            this.checkBoxBarcodeEmptyTip.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.checkBoxBarcodeEmptyTip.TabIndex = 8;
            this.checkBoxBarcodeEmptyTip.Text = "不提示";
            this.checkBoxBarcodeEmptyTip.Click += new System.EventHandler(this.ConfigBarcode_Click);
            // 
            // lblBarcodeEmptyWhenStart
            // 
            this.lblBarcodeEmptyWhenStart.AutoSize = true;
            // 
            // 
            // 
            this.lblBarcodeEmptyWhenStart.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBarcodeEmptyWhenStart.Location = new System.Drawing.Point(30, 399);
            this.lblBarcodeEmptyWhenStart.Name = "lblBarcodeEmptyWhenStart";
            this.lblBarcodeEmptyWhenStart.Size = new System.Drawing.Size(223, 18);
            this.lblBarcodeEmptyWhenStart.TabIndex = 40;
            this.lblBarcodeEmptyWhenStart.Text = "单点启动时如果没有条码或者条码错误:";
            this.lblBarcodeEmptyWhenStart.Click += new System.EventHandler(this.ConfigBarcode_Click);
            // 
            // lblBarcodeFormPathTip
            // 
            this.lblBarcodeFormPathTip.AutoSize = true;
            // 
            // 
            // 
            this.lblBarcodeFormPathTip.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBarcodeFormPathTip.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblBarcodeFormPathTip.Location = new System.Drawing.Point(45, 303);
            this.lblBarcodeFormPathTip.Name = "lblBarcodeFormPathTip";
            this.lblBarcodeFormPathTip.Size = new System.Drawing.Size(179, 18);
            this.lblBarcodeFormPathTip.TabIndex = 39;
            this.lblBarcodeFormPathTip.Text = "整柜启动或产线自动模式下有效";
            this.lblBarcodeFormPathTip.Click += new System.EventHandler(this.ConfigBarcode_Click);
            // 
            // btnBarcodeSelectFormPath
            // 
            this.btnBarcodeSelectFormPath.Location = new System.Drawing.Point(420, 275);
            this.btnBarcodeSelectFormPath.Name = "btnBarcodeSelectFormPath";
            this.btnBarcodeSelectFormPath.Size = new System.Drawing.Size(28, 23);
            this.btnBarcodeSelectFormPath.TabIndex = 38;
            this.btnBarcodeSelectFormPath.Text = "...";
            this.btnBarcodeSelectFormPath.UseVisualStyleBackColor = true;
            this.btnBarcodeSelectFormPath.Click += new System.EventHandler(this.btnBarcodeSelectFormPath_Click);
            // 
            // lblBarcodeFormPath
            // 
            this.lblBarcodeFormPath.AutoSize = true;
            // 
            // 
            // 
            this.lblBarcodeFormPath.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBarcodeFormPath.Location = new System.Drawing.Point(30, 278);
            this.lblBarcodeFormPath.Name = "lblBarcodeFormPath";
            this.lblBarcodeFormPath.Size = new System.Drawing.Size(112, 18);
            this.lblBarcodeFormPath.TabIndex = 37;
            this.lblBarcodeFormPath.Text = "默认化成目录路径:";
            this.lblBarcodeFormPath.Click += new System.EventHandler(this.ConfigBarcode_Click);
            // 
            // txtBarcodeFormPath
            // 
            this.txtBarcodeFormPath.Location = new System.Drawing.Point(191, 276);
            this.txtBarcodeFormPath.Name = "txtBarcodeFormPath";
            this.txtBarcodeFormPath.ReadOnly = true;
            this.txtBarcodeFormPath.Size = new System.Drawing.Size(227, 21);
            this.txtBarcodeFormPath.TabIndex = 36;
            this.txtBarcodeFormPath.Text = "C:\\Cycler_FHB";
            this.txtBarcodeFormPath.Click += new System.EventHandler(this.ConfigBarcode_Click);
            // 
            // lblBarcodeCountTip
            // 
            // 
            // 
            // 
            this.lblBarcodeCountTip.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBarcodeCountTip.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblBarcodeCountTip.Location = new System.Drawing.Point(45, 171);
            this.lblBarcodeCountTip.Name = "lblBarcodeCountTip";
            this.lblBarcodeCountTip.Size = new System.Drawing.Size(487, 33);
            this.lblBarcodeCountTip.TabIndex = 35;
            this.lblBarcodeCountTip.Text = "整柜启动或者产线自动启动加载条码文件时有效";
            this.lblBarcodeCountTip.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.lblBarcodeCountTip.WordWrap = true;
            this.lblBarcodeCountTip.Click += new System.EventHandler(this.ConfigBarcode_Click);
            // 
            // txtBarcodeLength
            // 
            this.txtBarcodeLength.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtBarcodeLength.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBarcodeLength.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtBarcodeLength.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtBarcodeLength.Location = new System.Drawing.Point(204, 210);
            this.txtBarcodeLength.Max = 300D;
            this.txtBarcodeLength.MaxLength = 3;
            this.txtBarcodeLength.Min = 0D;
            this.txtBarcodeLength.Name = "txtBarcodeLength";
            this.txtBarcodeLength.Size = new System.Drawing.Size(64, 23);
            this.txtBarcodeLength.TabIndex = 34;
            this.txtBarcodeLength.Text = "12";
            this.txtBarcodeLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBarcodeLength.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtBarcodeLength.TextEncode")));
            this.txtBarcodeLength.TextInputType = CommonCtrl.LimitTextBox.InputType.NumberInt;
            this.txtBarcodeLength.Click += new System.EventHandler(this.ConfigBarcode_Click);
            // 
            // lblBarcodeLength
            // 
            this.lblBarcodeLength.AutoSize = true;
            // 
            // 
            // 
            this.lblBarcodeLength.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBarcodeLength.Location = new System.Drawing.Point(30, 211);
            this.lblBarcodeLength.Name = "lblBarcodeLength";
            this.lblBarcodeLength.Size = new System.Drawing.Size(62, 18);
            this.lblBarcodeLength.TabIndex = 33;
            this.lblBarcodeLength.Text = "条码长度:";
            this.lblBarcodeLength.Click += new System.EventHandler(this.ConfigBarcode_Click);
            // 
            // lblBarcodeLengthTip
            // 
            // 
            // 
            // 
            this.lblBarcodeLengthTip.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBarcodeLengthTip.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblBarcodeLengthTip.Location = new System.Drawing.Point(45, 235);
            this.lblBarcodeLengthTip.Name = "lblBarcodeLengthTip";
            this.lblBarcodeLengthTip.Size = new System.Drawing.Size(487, 33);
            this.lblBarcodeLengthTip.TabIndex = 32;
            this.lblBarcodeLengthTip.Text = "手动扫描条码时有效，如果设置为0表示不限制长度";
            this.lblBarcodeLengthTip.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.lblBarcodeLengthTip.WordWrap = true;
            this.lblBarcodeLengthTip.Click += new System.EventHandler(this.ConfigBarcode_Click);
            // 
            // txtBarcodeCountEachUnit
            // 
            this.txtBarcodeCountEachUnit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtBarcodeCountEachUnit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBarcodeCountEachUnit.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtBarcodeCountEachUnit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtBarcodeCountEachUnit.Location = new System.Drawing.Point(204, 145);
            this.txtBarcodeCountEachUnit.MaxLength = 64;
            this.txtBarcodeCountEachUnit.Min = 0D;
            this.txtBarcodeCountEachUnit.Name = "txtBarcodeCountEachUnit";
            this.txtBarcodeCountEachUnit.Size = new System.Drawing.Size(64, 23);
            this.txtBarcodeCountEachUnit.TabIndex = 31;
            this.txtBarcodeCountEachUnit.Text = "16";
            this.txtBarcodeCountEachUnit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBarcodeCountEachUnit.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtBarcodeCountEachUnit.TextEncode")));
            this.txtBarcodeCountEachUnit.TextInputType = CommonCtrl.LimitTextBox.InputType.NumberInt;
            this.txtBarcodeCountEachUnit.Click += new System.EventHandler(this.ConfigBarcode_Click);
            // 
            // lblBarcodeCountEachUnit
            // 
            this.lblBarcodeCountEachUnit.AutoSize = true;
            // 
            // 
            // 
            this.lblBarcodeCountEachUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBarcodeCountEachUnit.Location = new System.Drawing.Point(30, 147);
            this.lblBarcodeCountEachUnit.Name = "lblBarcodeCountEachUnit";
            this.lblBarcodeCountEachUnit.Size = new System.Drawing.Size(112, 18);
            this.lblBarcodeCountEachUnit.TabIndex = 30;
            this.lblBarcodeCountEachUnit.Text = "每个单元条码个数:";
            this.lblBarcodeCountEachUnit.Click += new System.EventHandler(this.ConfigBarcode_Click);
            // 
            // panelBarcodeFileType
            // 
            this.panelBarcodeFileType.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelBarcodeFileType.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelBarcodeFileType.Controls.Add(this.checkBoxBarcodeTxt);
            this.panelBarcodeFileType.Controls.Add(this.checkBoxBarcodeCsv);
            this.panelBarcodeFileType.Controls.Add(this.checkBoxBarcodeDbf);
            this.panelBarcodeFileType.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelBarcodeFileType.Location = new System.Drawing.Point(45, 72);
            this.panelBarcodeFileType.Name = "panelBarcodeFileType";
            this.panelBarcodeFileType.Size = new System.Drawing.Size(367, 66);
            this.panelBarcodeFileType.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelBarcodeFileType.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelBarcodeFileType.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelBarcodeFileType.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelBarcodeFileType.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelBarcodeFileType.Style.GradientAngle = 90;
            this.panelBarcodeFileType.TabIndex = 29;
            this.panelBarcodeFileType.Click += new System.EventHandler(this.ConfigBarcode_Click);
            // 
            // checkBoxBarcodeTxt
            // 
            this.checkBoxBarcodeTxt.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxBarcodeTxt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxBarcodeTxt.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxBarcodeTxt.Location = new System.Drawing.Point(3, 46);
            this.checkBoxBarcodeTxt.Name = "checkBoxBarcodeTxt";
            this.checkBoxBarcodeTxt.Size = new System.Drawing.Size(45, 16);
            this.checkBoxBarcodeTxt.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.checkBoxBarcodeTxt.TabIndex = 10;
            this.checkBoxBarcodeTxt.Text = "TXT";
            this.checkBoxBarcodeTxt.Click += new System.EventHandler(this.ConfigBarcode_Click);
            // 
            // checkBoxBarcodeCsv
            // 
            this.checkBoxBarcodeCsv.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxBarcodeCsv.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxBarcodeCsv.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxBarcodeCsv.Location = new System.Drawing.Point(3, 24);
            this.checkBoxBarcodeCsv.Name = "checkBoxBarcodeCsv";
            this.checkBoxBarcodeCsv.Size = new System.Drawing.Size(45, 16);
            this.checkBoxBarcodeCsv.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.checkBoxBarcodeCsv.TabIndex = 9;
            this.checkBoxBarcodeCsv.Text = "CSV";
            this.checkBoxBarcodeCsv.Click += new System.EventHandler(this.ConfigBarcode_Click);
            // 
            // checkBoxBarcodeDbf
            // 
            this.checkBoxBarcodeDbf.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxBarcodeDbf.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxBarcodeDbf.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxBarcodeDbf.Checked = true;
            this.checkBoxBarcodeDbf.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxBarcodeDbf.CheckValue = "Y";
            this.checkBoxBarcodeDbf.Location = new System.Drawing.Point(3, 2);
            this.checkBoxBarcodeDbf.Name = "checkBoxBarcodeDbf";
            this.checkBoxBarcodeDbf.Size = new System.Drawing.Size(45, 16);
            this.checkBoxBarcodeDbf.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.checkBoxBarcodeDbf.TabIndex = 8;
            this.checkBoxBarcodeDbf.Text = "DBF";
            this.checkBoxBarcodeDbf.Click += new System.EventHandler(this.ConfigBarcode_Click);
            // 
            // lblBarcdeFileType
            // 
            this.lblBarcdeFileType.AutoSize = true;
            // 
            // 
            // 
            this.lblBarcdeFileType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBarcdeFileType.Location = new System.Drawing.Point(30, 29);
            this.lblBarcdeFileType.Name = "lblBarcdeFileType";
            this.lblBarcdeFileType.Size = new System.Drawing.Size(62, 18);
            this.lblBarcdeFileType.TabIndex = 28;
            this.lblBarcdeFileType.Text = "文件格式:";
            this.lblBarcdeFileType.Click += new System.EventHandler(this.ConfigBarcode_Click);
            // 
            // lblBarcode
            // 
            this.lblBarcode.AutoSize = true;
            // 
            // 
            // 
            this.lblBarcode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBarcode.Location = new System.Drawing.Point(5, 12);
            this.lblBarcode.Name = "lblBarcode";
            this.lblBarcode.Size = new System.Drawing.Size(31, 18);
            this.lblBarcode.TabIndex = 27;
            this.lblBarcode.Text = "条码";
            this.lblBarcode.Click += new System.EventHandler(this.ConfigBarcode_Click);
            // 
            // ConfigBarcode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 613);
            this.Controls.Add(this.lblHisBarcodeRepeate);
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.checkBoxHisBarcodeRepeat);
            this.Controls.Add(this.lblBarcdeFileTypeTip);
            this.Controls.Add(this.checkBoxBarcodeAllowSmallLetterTip);
            this.Controls.Add(this.checkBoxBarcodeAllowSmallLetter);
            this.Controls.Add(this.panelBarcodeEmpty);
            this.Controls.Add(this.lblBarcodeEmptyWhenStart);
            this.Controls.Add(this.lblBarcodeFormPathTip);
            this.Controls.Add(this.btnBarcodeSelectFormPath);
            this.Controls.Add(this.lblBarcodeFormPath);
            this.Controls.Add(this.txtBarcodeFormPath);
            this.Controls.Add(this.lblBarcodeCountTip);
            this.Controls.Add(this.txtBarcodeLength);
            this.Controls.Add(this.lblBarcodeLength);
            this.Controls.Add(this.lblBarcodeLengthTip);
            this.Controls.Add(this.txtBarcodeCountEachUnit);
            this.Controls.Add(this.lblBarcodeCountEachUnit);
            this.Controls.Add(this.panelBarcodeFileType);
            this.Controls.Add(this.lblBarcdeFileType);
            this.Controls.Add(this.lblBarcode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ConfigBarcode";
            this.Text = "ConfigBarcode";
            this.Click += new System.EventHandler(this.ConfigBarcode_Click);
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.panelBarcodeEmpty.ResumeLayout(false);
            this.panelBarcodeEmpty.PerformLayout();
            this.panelBarcodeFileType.ResumeLayout(false);
            this.panelBarcodeFileType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.LabelX lblHisBarcodeRepeate;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxHisBarcodeRepeatedForbit;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxHisBarcodeRepeatedAllow;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxHisBarcodeRepeat;
        private DevComponents.DotNetBar.LabelX lblBarcdeFileTypeTip;
        private DevComponents.DotNetBar.LabelX checkBoxBarcodeAllowSmallLetterTip;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxBarcodeAllowSmallLetter;
        private DevComponents.DotNetBar.PanelEx panelBarcodeEmpty;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxBarcodeEmptyForbitStart;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxBarcodeEmptyTipAndStart;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxBarcodeEmptyTip;
        private DevComponents.DotNetBar.LabelX lblBarcodeEmptyWhenStart;
        private DevComponents.DotNetBar.LabelX lblBarcodeFormPathTip;
        private System.Windows.Forms.Button btnBarcodeSelectFormPath;
        private DevComponents.DotNetBar.LabelX lblBarcodeFormPath;
        private System.Windows.Forms.TextBox txtBarcodeFormPath;
        private DevComponents.DotNetBar.LabelX lblBarcodeCountTip;
        private CommonCtrl.LimitTextBox txtBarcodeLength;
        private DevComponents.DotNetBar.LabelX lblBarcodeLength;
        private DevComponents.DotNetBar.LabelX lblBarcodeLengthTip;
        private CommonCtrl.LimitTextBox txtBarcodeCountEachUnit;
        private DevComponents.DotNetBar.LabelX lblBarcodeCountEachUnit;
        private DevComponents.DotNetBar.PanelEx panelBarcodeFileType;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxBarcodeTxt;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxBarcodeCsv;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxBarcodeDbf;
        private DevComponents.DotNetBar.LabelX lblBarcdeFileType;
        private DevComponents.DotNetBar.LabelX lblBarcode;
    }
}
