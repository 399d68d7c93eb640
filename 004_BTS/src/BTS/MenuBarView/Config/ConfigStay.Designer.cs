namespace BTS.MenuBarView.Config
{
    partial class ConfigStay
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigStay));
            this.panelStayLoadPrtWhenStartSingle = new DevComponents.DotNetBar.PanelEx();
            this.checkBoxStayCapPrt = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxStayFormationPrt = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxStayUnloadPrt = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblStayLoadPrtWhenStartSingle = new DevComponents.DotNetBar.LabelX();
            this.panelStayPrtPwd = new DevComponents.DotNetBar.PanelEx();
            this.checkBoxStayPrttPwdNeed = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxStayPrttPwdDoNotNeed = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblStayPrtPwd = new DevComponents.DotNetBar.LabelX();
            this.panellblStayStartPwd = new DevComponents.DotNetBar.PanelEx();
            this.txtStartTip = new CommonCtrl.LimitTextBox();
            this.lblStartTip = new DevComponents.DotNetBar.LabelX();
            this.checkBoxlblStayStartTip = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxlblStayStartPwdNeed = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxlblStayStartPwdDoNotNeed = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.panelStayContinuePwd = new DevComponents.DotNetBar.PanelEx();
            this.txtContinueTip = new CommonCtrl.LimitTextBox();
            this.lblContinueTip = new DevComponents.DotNetBar.LabelX();
            this.checkBoxStayContinueTip = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxStayContinuePwdNeed = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxStayContinuePwdDoNotNeed = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblStayContinuePwd = new DevComponents.DotNetBar.LabelX();
            this.lblStayStartPwd = new DevComponents.DotNetBar.LabelX();
            this.panelStayContinueWhenPrt = new DevComponents.DotNetBar.PanelEx();
            this.checkBoxStayContinueWhenPrtForbit = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxStayContinueWhenPrtTip = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxStayContinueWhenPrtNoTip = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblStayContinueWhenPrt = new DevComponents.DotNetBar.LabelX();
            this.panelStayStartWhenPrt = new DevComponents.DotNetBar.PanelEx();
            this.checkBoxStayStartWhenPrtForbit = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxStayStartWhenPrtTip = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxStayStartWhenPrtNoTip = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblStayStartWhenPrt = new DevComponents.DotNetBar.LabelX();
            this.lblStay = new DevComponents.DotNetBar.LabelX();
            this.cbApplyToAllUsers = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.panelStayLoadPrtWhenStartSingle.SuspendLayout();
            this.panelStayPrtPwd.SuspendLayout();
            this.panellblStayStartPwd.SuspendLayout();
            this.panelStayContinuePwd.SuspendLayout();
            this.panelStayContinueWhenPrt.SuspendLayout();
            this.panelStayStartWhenPrt.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelStayLoadPrtWhenStartSingle
            // 
            this.panelStayLoadPrtWhenStartSingle.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelStayLoadPrtWhenStartSingle.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelStayLoadPrtWhenStartSingle.Controls.Add(this.checkBoxStayCapPrt);
            this.panelStayLoadPrtWhenStartSingle.Controls.Add(this.checkBoxStayFormationPrt);
            this.panelStayLoadPrtWhenStartSingle.Controls.Add(this.checkBoxStayUnloadPrt);
            this.panelStayLoadPrtWhenStartSingle.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelStayLoadPrtWhenStartSingle.Location = new System.Drawing.Point(45, 563);
            this.panelStayLoadPrtWhenStartSingle.Name = "panelStayLoadPrtWhenStartSingle";
            this.panelStayLoadPrtWhenStartSingle.Size = new System.Drawing.Size(396, 68);
            this.panelStayLoadPrtWhenStartSingle.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelStayLoadPrtWhenStartSingle.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelStayLoadPrtWhenStartSingle.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelStayLoadPrtWhenStartSingle.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelStayLoadPrtWhenStartSingle.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelStayLoadPrtWhenStartSingle.Style.GradientAngle = 90;
            this.panelStayLoadPrtWhenStartSingle.TabIndex = 54;
            this.panelStayLoadPrtWhenStartSingle.Click += new System.EventHandler(this.ConfigStay_Click);
            // 
            // checkBoxStayCapPrt
            // 
            this.checkBoxStayCapPrt.AutoSize = true;
            this.checkBoxStayCapPrt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStayCapPrt.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxStayCapPrt.Location = new System.Drawing.Point(3, 47);
            this.checkBoxStayCapPrt.Name = "checkBoxStayCapPrt";
            this.checkBoxStayCapPrt.Size = new System.Drawing.Size(125, 18);
            this.checkBoxStayCapPrt.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxStayCapPrt.TabIndex = 10;
            this.checkBoxStayCapPrt.Text = "加载容量保护参数";
            this.checkBoxStayCapPrt.Click += new System.EventHandler(this.ConfigStay_Click);
            // 
            // checkBoxStayFormationPrt
            // 
            this.checkBoxStayFormationPrt.AutoSize = true;
            this.checkBoxStayFormationPrt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStayFormationPrt.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxStayFormationPrt.Location = new System.Drawing.Point(3, 25);
            this.checkBoxStayFormationPrt.Name = "checkBoxStayFormationPrt";
            this.checkBoxStayFormationPrt.Size = new System.Drawing.Size(125, 18);
            this.checkBoxStayFormationPrt.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxStayFormationPrt.TabIndex = 9;
            this.checkBoxStayFormationPrt.Text = "加载化成保护参数";
            this.checkBoxStayFormationPrt.Click += new System.EventHandler(this.ConfigStay_Click);
            // 
            // checkBoxStayUnloadPrt
            // 
            this.checkBoxStayUnloadPrt.AutoSize = true;
            this.checkBoxStayUnloadPrt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStayUnloadPrt.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxStayUnloadPrt.Location = new System.Drawing.Point(3, 3);
            this.checkBoxStayUnloadPrt.Name = "checkBoxStayUnloadPrt";
            this.checkBoxStayUnloadPrt.Size = new System.Drawing.Size(64, 18);
            this.checkBoxStayUnloadPrt.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxStayUnloadPrt.TabIndex = 8;
            this.checkBoxStayUnloadPrt.Text = "不加载";
            this.checkBoxStayUnloadPrt.Click += new System.EventHandler(this.ConfigStay_Click);
            // 
            // lblStayLoadPrtWhenStartSingle
            // 
            this.lblStayLoadPrtWhenStartSingle.AutoSize = true;
            this.lblStayLoadPrtWhenStartSingle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStayLoadPrtWhenStartSingle.Location = new System.Drawing.Point(30, 545);
            this.lblStayLoadPrtWhenStartSingle.Name = "lblStayLoadPrtWhenStartSingle";
            this.lblStayLoadPrtWhenStartSingle.Size = new System.Drawing.Size(179, 18);
            this.lblStayLoadPrtWhenStartSingle.TabIndex = 53;
            this.lblStayLoadPrtWhenStartSingle.Text = "单点启动是否加载高级保护参数";
            this.lblStayLoadPrtWhenStartSingle.Click += new System.EventHandler(this.ConfigStay_Click);
            // 
            // panelStayPrtPwd
            // 
            this.panelStayPrtPwd.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelStayPrtPwd.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelStayPrtPwd.Controls.Add(this.checkBoxStayPrttPwdNeed);
            this.panelStayPrtPwd.Controls.Add(this.checkBoxStayPrttPwdDoNotNeed);
            this.panelStayPrtPwd.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelStayPrtPwd.Location = new System.Drawing.Point(45, 488);
            this.panelStayPrtPwd.Name = "panelStayPrtPwd";
            this.panelStayPrtPwd.Size = new System.Drawing.Size(396, 49);
            this.panelStayPrtPwd.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelStayPrtPwd.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelStayPrtPwd.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelStayPrtPwd.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelStayPrtPwd.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelStayPrtPwd.Style.GradientAngle = 90;
            this.panelStayPrtPwd.TabIndex = 52;
            this.panelStayPrtPwd.Click += new System.EventHandler(this.ConfigStay_Click);
            // 
            // checkBoxStayPrttPwdNeed
            // 
            this.checkBoxStayPrttPwdNeed.AutoSize = true;
            this.checkBoxStayPrttPwdNeed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStayPrttPwdNeed.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxStayPrttPwdNeed.Location = new System.Drawing.Point(3, 25);
            this.checkBoxStayPrttPwdNeed.Name = "checkBoxStayPrttPwdNeed";
            this.checkBoxStayPrttPwdNeed.Size = new System.Drawing.Size(51, 18);
            this.checkBoxStayPrttPwdNeed.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxStayPrttPwdNeed.TabIndex = 9;
            this.checkBoxStayPrttPwdNeed.Text = "需要";
            this.checkBoxStayPrttPwdNeed.Click += new System.EventHandler(this.ConfigStay_Click);
            // 
            // checkBoxStayPrttPwdDoNotNeed
            // 
            this.checkBoxStayPrttPwdDoNotNeed.AutoSize = true;
            this.checkBoxStayPrttPwdDoNotNeed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStayPrttPwdDoNotNeed.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxStayPrttPwdDoNotNeed.Location = new System.Drawing.Point(3, 3);
            this.checkBoxStayPrttPwdDoNotNeed.Name = "checkBoxStayPrttPwdDoNotNeed";
            this.checkBoxStayPrttPwdDoNotNeed.Size = new System.Drawing.Size(64, 18);
            this.checkBoxStayPrttPwdDoNotNeed.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxStayPrttPwdDoNotNeed.TabIndex = 8;
            this.checkBoxStayPrttPwdDoNotNeed.Text = "不需要";
            this.checkBoxStayPrttPwdDoNotNeed.Click += new System.EventHandler(this.ConfigStay_Click);
            // 
            // lblStayPrtPwd
            // 
            this.lblStayPrtPwd.AutoSize = true;
            this.lblStayPrtPwd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStayPrtPwd.Location = new System.Drawing.Point(30, 470);
            this.lblStayPrtPwd.Name = "lblStayPrtPwd";
            this.lblStayPrtPwd.Size = new System.Drawing.Size(217, 18);
            this.lblStayPrtPwd.TabIndex = 51;
            this.lblStayPrtPwd.Text = "更改高级保护参数是否需要密码确认：";
            this.lblStayPrtPwd.Click += new System.EventHandler(this.ConfigStay_Click);
            // 
            // panellblStayStartPwd
            // 
            this.panellblStayStartPwd.CanvasColor = System.Drawing.SystemColors.Control;
            this.panellblStayStartPwd.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panellblStayStartPwd.Controls.Add(this.txtStartTip);
            this.panellblStayStartPwd.Controls.Add(this.lblStartTip);
            this.panellblStayStartPwd.Controls.Add(this.checkBoxlblStayStartTip);
            this.panellblStayStartPwd.Controls.Add(this.checkBoxlblStayStartPwdNeed);
            this.panellblStayStartPwd.Controls.Add(this.checkBoxlblStayStartPwdDoNotNeed);
            this.panellblStayStartPwd.DisabledBackColor = System.Drawing.Color.Empty;
            this.panellblStayStartPwd.Location = new System.Drawing.Point(45, 157);
            this.panellblStayStartPwd.Name = "panellblStayStartPwd";
            this.panellblStayStartPwd.Size = new System.Drawing.Size(396, 97);
            this.panellblStayStartPwd.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panellblStayStartPwd.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panellblStayStartPwd.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panellblStayStartPwd.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panellblStayStartPwd.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panellblStayStartPwd.Style.GradientAngle = 90;
            this.panellblStayStartPwd.TabIndex = 50;
            this.panellblStayStartPwd.Click += new System.EventHandler(this.ConfigStay_Click);
            // 
            // txtStartTip
            // 
            this.txtStartTip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtStartTip.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStartTip.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtStartTip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtStartTip.Location = new System.Drawing.Point(121, 48);
            this.txtStartTip.Min = 1D;
            this.txtStartTip.Name = "txtStartTip";
            this.txtStartTip.Size = new System.Drawing.Size(264, 23);
            this.txtStartTip.TabIndex = 75;
            this.txtStartTip.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtStartTip.TextEncode")));
            this.txtStartTip.Click += new System.EventHandler(this.ConfigStay_Click);
            // 
            // lblStartTip
            // 
            this.lblStartTip.AutoSize = true;
            this.lblStartTip.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStartTip.Location = new System.Drawing.Point(25, 51);
            this.lblStartTip.Name = "lblStartTip";
            this.lblStartTip.Size = new System.Drawing.Size(68, 18);
            this.lblStartTip.TabIndex = 37;
            this.lblStartTip.Text = "提示信息：";
            this.lblStartTip.Click += new System.EventHandler(this.ConfigStay_Click);
            // 
            // checkBoxlblStayStartTip
            // 
            this.checkBoxlblStayStartTip.AutoSize = true;
            this.checkBoxlblStayStartTip.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxlblStayStartTip.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxlblStayStartTip.Location = new System.Drawing.Point(5, 27);
            this.checkBoxlblStayStartTip.Name = "checkBoxlblStayStartTip";
            this.checkBoxlblStayStartTip.Size = new System.Drawing.Size(51, 18);
            this.checkBoxlblStayStartTip.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxlblStayStartTip.TabIndex = 10;
            this.checkBoxlblStayStartTip.Text = "提示";
            this.checkBoxlblStayStartTip.CheckedChanged += new System.EventHandler(this.checkBoxlblStayStartPwdNeed_CheckValueChanged);
            this.checkBoxlblStayStartTip.Click += new System.EventHandler(this.ConfigStay_Click);
            // 
            // checkBoxlblStayStartPwdNeed
            // 
            this.checkBoxlblStayStartPwdNeed.AutoSize = true;
            this.checkBoxlblStayStartPwdNeed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxlblStayStartPwdNeed.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxlblStayStartPwdNeed.Location = new System.Drawing.Point(5, 6);
            this.checkBoxlblStayStartPwdNeed.Name = "checkBoxlblStayStartPwdNeed";
            this.checkBoxlblStayStartPwdNeed.Size = new System.Drawing.Size(76, 18);
            this.checkBoxlblStayStartPwdNeed.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxlblStayStartPwdNeed.TabIndex = 9;
            this.checkBoxlblStayStartPwdNeed.Text = "密码确认";
            this.checkBoxlblStayStartPwdNeed.CheckedChanged += new System.EventHandler(this.checkBoxlblStayStartPwdNeed_CheckValueChanged);
            this.checkBoxlblStayStartPwdNeed.Click += new System.EventHandler(this.ConfigStay_Click);
            // 
            // checkBoxlblStayStartPwdDoNotNeed
            // 
            this.checkBoxlblStayStartPwdDoNotNeed.AutoSize = true;
            this.checkBoxlblStayStartPwdDoNotNeed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxlblStayStartPwdDoNotNeed.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxlblStayStartPwdDoNotNeed.Location = new System.Drawing.Point(2, 76);
            this.checkBoxlblStayStartPwdDoNotNeed.Name = "checkBoxlblStayStartPwdDoNotNeed";
            this.checkBoxlblStayStartPwdDoNotNeed.Size = new System.Drawing.Size(64, 18);
            this.checkBoxlblStayStartPwdDoNotNeed.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxlblStayStartPwdDoNotNeed.TabIndex = 8;
            this.checkBoxlblStayStartPwdDoNotNeed.Text = "无提示";
            this.checkBoxlblStayStartPwdDoNotNeed.CheckedChanged += new System.EventHandler(this.checkBoxlblStayStartPwdNeed_CheckValueChanged);
            this.checkBoxlblStayStartPwdDoNotNeed.Click += new System.EventHandler(this.ConfigStay_Click);
            // 
            // panelStayContinuePwd
            // 
            this.panelStayContinuePwd.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelStayContinuePwd.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelStayContinuePwd.Controls.Add(this.txtContinueTip);
            this.panelStayContinuePwd.Controls.Add(this.lblContinueTip);
            this.panelStayContinuePwd.Controls.Add(this.checkBoxStayContinueTip);
            this.panelStayContinuePwd.Controls.Add(this.checkBoxStayContinuePwdNeed);
            this.panelStayContinuePwd.Controls.Add(this.checkBoxStayContinuePwdDoNotNeed);
            this.panelStayContinuePwd.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelStayContinuePwd.Location = new System.Drawing.Point(45, 369);
            this.panelStayContinuePwd.Name = "panelStayContinuePwd";
            this.panelStayContinuePwd.Size = new System.Drawing.Size(396, 95);
            this.panelStayContinuePwd.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelStayContinuePwd.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelStayContinuePwd.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelStayContinuePwd.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelStayContinuePwd.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelStayContinuePwd.Style.GradientAngle = 90;
            this.panelStayContinuePwd.TabIndex = 48;
            this.panelStayContinuePwd.Click += new System.EventHandler(this.ConfigStay_Click);
            // 
            // txtContinueTip
            // 
            this.txtContinueTip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtContinueTip.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtContinueTip.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtContinueTip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtContinueTip.Location = new System.Drawing.Point(122, 48);
            this.txtContinueTip.Min = 1D;
            this.txtContinueTip.Name = "txtContinueTip";
            this.txtContinueTip.Size = new System.Drawing.Size(264, 23);
            this.txtContinueTip.TabIndex = 78;
            this.txtContinueTip.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtContinueTip.TextEncode")));
            this.txtContinueTip.Click += new System.EventHandler(this.ConfigStay_Click);
            // 
            // lblContinueTip
            // 
            this.lblContinueTip.AutoSize = true;
            this.lblContinueTip.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblContinueTip.Location = new System.Drawing.Point(26, 51);
            this.lblContinueTip.Name = "lblContinueTip";
            this.lblContinueTip.Size = new System.Drawing.Size(68, 18);
            this.lblContinueTip.TabIndex = 77;
            this.lblContinueTip.Text = "提示信息：";
            this.lblContinueTip.Click += new System.EventHandler(this.ConfigStay_Click);
            // 
            // checkBoxStayContinueTip
            // 
            this.checkBoxStayContinueTip.AutoSize = true;
            this.checkBoxStayContinueTip.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStayContinueTip.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxStayContinueTip.Location = new System.Drawing.Point(6, 27);
            this.checkBoxStayContinueTip.Name = "checkBoxStayContinueTip";
            this.checkBoxStayContinueTip.Size = new System.Drawing.Size(51, 18);
            this.checkBoxStayContinueTip.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxStayContinueTip.TabIndex = 76;
            this.checkBoxStayContinueTip.Text = "提示";
            this.checkBoxStayContinueTip.CheckedChanged += new System.EventHandler(this.checkBoxStayContinuePwdNeed_CheckValueChanged);
            this.checkBoxStayContinueTip.Click += new System.EventHandler(this.ConfigStay_Click);
            // 
            // checkBoxStayContinuePwdNeed
            // 
            this.checkBoxStayContinuePwdNeed.AutoSize = true;
            this.checkBoxStayContinuePwdNeed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStayContinuePwdNeed.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxStayContinuePwdNeed.Location = new System.Drawing.Point(6, 6);
            this.checkBoxStayContinuePwdNeed.Name = "checkBoxStayContinuePwdNeed";
            this.checkBoxStayContinuePwdNeed.Size = new System.Drawing.Size(76, 18);
            this.checkBoxStayContinuePwdNeed.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxStayContinuePwdNeed.TabIndex = 9;
            this.checkBoxStayContinuePwdNeed.Text = "密码确认";
            this.checkBoxStayContinuePwdNeed.CheckedChanged += new System.EventHandler(this.checkBoxStayContinuePwdNeed_CheckValueChanged);
            this.checkBoxStayContinuePwdNeed.Click += new System.EventHandler(this.ConfigStay_Click);
            // 
            // checkBoxStayContinuePwdDoNotNeed
            // 
            this.checkBoxStayContinuePwdDoNotNeed.AutoSize = true;
            this.checkBoxStayContinuePwdDoNotNeed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStayContinuePwdDoNotNeed.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxStayContinuePwdDoNotNeed.Location = new System.Drawing.Point(5, 73);
            this.checkBoxStayContinuePwdDoNotNeed.Name = "checkBoxStayContinuePwdDoNotNeed";
            this.checkBoxStayContinuePwdDoNotNeed.Size = new System.Drawing.Size(64, 18);
            this.checkBoxStayContinuePwdDoNotNeed.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxStayContinuePwdDoNotNeed.TabIndex = 8;
            this.checkBoxStayContinuePwdDoNotNeed.Text = "无提示";
            this.checkBoxStayContinuePwdDoNotNeed.CheckedChanged += new System.EventHandler(this.checkBoxStayContinuePwdNeed_CheckValueChanged);
            this.checkBoxStayContinuePwdDoNotNeed.Click += new System.EventHandler(this.ConfigStay_Click);
            // 
            // lblStayContinuePwd
            // 
            this.lblStayContinuePwd.AutoSize = true;
            this.lblStayContinuePwd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStayContinuePwd.Location = new System.Drawing.Point(30, 351);
            this.lblStayContinuePwd.Name = "lblStayContinuePwd";
            this.lblStayContinuePwd.Size = new System.Drawing.Size(81, 18);
            this.lblStayContinuePwd.TabIndex = 47;
            this.lblStayContinuePwd.Text = "接续测试时：";
            this.lblStayContinuePwd.Click += new System.EventHandler(this.ConfigStay_Click);
            // 
            // lblStayStartPwd
            // 
            this.lblStayStartPwd.AutoSize = true;
            this.lblStayStartPwd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStayStartPwd.Location = new System.Drawing.Point(30, 139);
            this.lblStayStartPwd.Name = "lblStayStartPwd";
            this.lblStayStartPwd.Size = new System.Drawing.Size(81, 18);
            this.lblStayStartPwd.TabIndex = 49;
            this.lblStayStartPwd.Text = "启动测试时：";
            this.lblStayStartPwd.Click += new System.EventHandler(this.ConfigStay_Click);
            // 
            // panelStayContinueWhenPrt
            // 
            this.panelStayContinueWhenPrt.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelStayContinueWhenPrt.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelStayContinueWhenPrt.Controls.Add(this.checkBoxStayContinueWhenPrtForbit);
            this.panelStayContinueWhenPrt.Controls.Add(this.checkBoxStayContinueWhenPrtTip);
            this.panelStayContinueWhenPrt.Controls.Add(this.checkBoxStayContinueWhenPrtNoTip);
            this.panelStayContinueWhenPrt.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelStayContinueWhenPrt.Location = new System.Drawing.Point(45, 278);
            this.panelStayContinueWhenPrt.Name = "panelStayContinueWhenPrt";
            this.panelStayContinueWhenPrt.Size = new System.Drawing.Size(396, 67);
            this.panelStayContinueWhenPrt.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelStayContinueWhenPrt.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelStayContinueWhenPrt.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelStayContinueWhenPrt.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelStayContinueWhenPrt.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelStayContinueWhenPrt.Style.GradientAngle = 90;
            this.panelStayContinueWhenPrt.TabIndex = 46;
            this.panelStayContinueWhenPrt.Click += new System.EventHandler(this.ConfigStay_Click);
            // 
            // checkBoxStayContinueWhenPrtForbit
            // 
            this.checkBoxStayContinueWhenPrtForbit.AutoSize = true;
            this.checkBoxStayContinueWhenPrtForbit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStayContinueWhenPrtForbit.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxStayContinueWhenPrtForbit.Location = new System.Drawing.Point(3, 46);
            this.checkBoxStayContinueWhenPrtForbit.Name = "checkBoxStayContinueWhenPrtForbit";
            this.checkBoxStayContinueWhenPrtForbit.Size = new System.Drawing.Size(138, 18);
            this.checkBoxStayContinueWhenPrtForbit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxStayContinueWhenPrtForbit.TabIndex = 10;
            this.checkBoxStayContinueWhenPrtForbit.Text = "提示并且不允许接续";
            this.checkBoxStayContinueWhenPrtForbit.Click += new System.EventHandler(this.ConfigStay_Click);
            // 
            // checkBoxStayContinueWhenPrtTip
            // 
            this.checkBoxStayContinueWhenPrtTip.AutoSize = true;
            this.checkBoxStayContinueWhenPrtTip.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStayContinueWhenPrtTip.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxStayContinueWhenPrtTip.Location = new System.Drawing.Point(3, 25);
            this.checkBoxStayContinueWhenPrtTip.Name = "checkBoxStayContinueWhenPrtTip";
            this.checkBoxStayContinueWhenPrtTip.Size = new System.Drawing.Size(125, 18);
            this.checkBoxStayContinueWhenPrtTip.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxStayContinueWhenPrtTip.TabIndex = 9;
            this.checkBoxStayContinueWhenPrtTip.Text = "提示并且允许接续";
            this.checkBoxStayContinueWhenPrtTip.Click += new System.EventHandler(this.ConfigStay_Click);
            // 
            // checkBoxStayContinueWhenPrtNoTip
            // 
            this.checkBoxStayContinueWhenPrtNoTip.AutoSize = true;
            this.checkBoxStayContinueWhenPrtNoTip.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStayContinueWhenPrtNoTip.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxStayContinueWhenPrtNoTip.Location = new System.Drawing.Point(3, 3);
            this.checkBoxStayContinueWhenPrtNoTip.Name = "checkBoxStayContinueWhenPrtNoTip";
            this.checkBoxStayContinueWhenPrtNoTip.Size = new System.Drawing.Size(64, 18);
            this.checkBoxStayContinueWhenPrtNoTip.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxStayContinueWhenPrtNoTip.TabIndex = 8;
            this.checkBoxStayContinueWhenPrtNoTip.Text = "无提示";
            this.checkBoxStayContinueWhenPrtNoTip.Click += new System.EventHandler(this.ConfigStay_Click);
            // 
            // lblStayContinueWhenPrt
            // 
            this.lblStayContinueWhenPrt.AutoSize = true;
            this.lblStayContinueWhenPrt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStayContinueWhenPrt.Location = new System.Drawing.Point(30, 260);
            this.lblStayContinueWhenPrt.Name = "lblStayContinueWhenPrt";
            this.lblStayContinueWhenPrt.Size = new System.Drawing.Size(167, 18);
            this.lblStayContinueWhenPrt.TabIndex = 45;
            this.lblStayContinueWhenPrt.Text = "接续测试时如果有通道保护：";
            this.lblStayContinueWhenPrt.Click += new System.EventHandler(this.ConfigStay_Click);
            // 
            // panelStayStartWhenPrt
            // 
            this.panelStayStartWhenPrt.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelStayStartWhenPrt.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelStayStartWhenPrt.Controls.Add(this.checkBoxStayStartWhenPrtForbit);
            this.panelStayStartWhenPrt.Controls.Add(this.checkBoxStayStartWhenPrtTip);
            this.panelStayStartWhenPrt.Controls.Add(this.checkBoxStayStartWhenPrtNoTip);
            this.panelStayStartWhenPrt.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelStayStartWhenPrt.Location = new System.Drawing.Point(45, 67);
            this.panelStayStartWhenPrt.Name = "panelStayStartWhenPrt";
            this.panelStayStartWhenPrt.Size = new System.Drawing.Size(396, 67);
            this.panelStayStartWhenPrt.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelStayStartWhenPrt.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelStayStartWhenPrt.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelStayStartWhenPrt.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelStayStartWhenPrt.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelStayStartWhenPrt.Style.GradientAngle = 90;
            this.panelStayStartWhenPrt.TabIndex = 44;
            this.panelStayStartWhenPrt.Click += new System.EventHandler(this.ConfigStay_Click);
            // 
            // checkBoxStayStartWhenPrtForbit
            // 
            this.checkBoxStayStartWhenPrtForbit.AutoSize = true;
            this.checkBoxStayStartWhenPrtForbit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStayStartWhenPrtForbit.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxStayStartWhenPrtForbit.Location = new System.Drawing.Point(3, 46);
            this.checkBoxStayStartWhenPrtForbit.Name = "checkBoxStayStartWhenPrtForbit";
            this.checkBoxStayStartWhenPrtForbit.Size = new System.Drawing.Size(138, 18);
            this.checkBoxStayStartWhenPrtForbit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxStayStartWhenPrtForbit.TabIndex = 10;
            this.checkBoxStayStartWhenPrtForbit.Text = "提示并且不允许启动";
            this.checkBoxStayStartWhenPrtForbit.Click += new System.EventHandler(this.ConfigStay_Click);
            // 
            // checkBoxStayStartWhenPrtTip
            // 
            this.checkBoxStayStartWhenPrtTip.AutoSize = true;
            this.checkBoxStayStartWhenPrtTip.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStayStartWhenPrtTip.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxStayStartWhenPrtTip.Location = new System.Drawing.Point(3, 25);
            this.checkBoxStayStartWhenPrtTip.Name = "checkBoxStayStartWhenPrtTip";
            this.checkBoxStayStartWhenPrtTip.Size = new System.Drawing.Size(125, 18);
            this.checkBoxStayStartWhenPrtTip.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxStayStartWhenPrtTip.TabIndex = 9;
            this.checkBoxStayStartWhenPrtTip.Text = "提示并且允许启动";
            this.checkBoxStayStartWhenPrtTip.Click += new System.EventHandler(this.ConfigStay_Click);
            // 
            // checkBoxStayStartWhenPrtNoTip
            // 
            this.checkBoxStayStartWhenPrtNoTip.AutoSize = true;
            this.checkBoxStayStartWhenPrtNoTip.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStayStartWhenPrtNoTip.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxStayStartWhenPrtNoTip.Location = new System.Drawing.Point(3, 3);
            this.checkBoxStayStartWhenPrtNoTip.Name = "checkBoxStayStartWhenPrtNoTip";
            this.checkBoxStayStartWhenPrtNoTip.Size = new System.Drawing.Size(64, 18);
            this.checkBoxStayStartWhenPrtNoTip.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxStayStartWhenPrtNoTip.TabIndex = 8;
            this.checkBoxStayStartWhenPrtNoTip.Text = "无提示";
            this.checkBoxStayStartWhenPrtNoTip.Click += new System.EventHandler(this.ConfigStay_Click);
            // 
            // lblStayStartWhenPrt
            // 
            this.lblStayStartWhenPrt.AutoSize = true;
            this.lblStayStartWhenPrt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStayStartWhenPrt.Location = new System.Drawing.Point(30, 49);
            this.lblStayStartWhenPrt.Name = "lblStayStartWhenPrt";
            this.lblStayStartWhenPrt.Size = new System.Drawing.Size(167, 18);
            this.lblStayStartWhenPrt.TabIndex = 43;
            this.lblStayStartWhenPrt.Text = "启动测试时如果有通道保护：";
            this.lblStayStartWhenPrt.Click += new System.EventHandler(this.ConfigStay_Click);
            // 
            // lblStay
            // 
            this.lblStay.AutoSize = true;
            this.lblStay.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStay.Location = new System.Drawing.Point(5, 7);
            this.lblStay.Name = "lblStay";
            this.lblStay.Size = new System.Drawing.Size(31, 18);
            this.lblStay.TabIndex = 42;
            this.lblStay.Text = "防呆";
            this.lblStay.Click += new System.EventHandler(this.ConfigStay_Click);
            // 
            // cbApplyToAllUsers
            // 
            this.cbApplyToAllUsers.AutoSize = true;
            this.cbApplyToAllUsers.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbApplyToAllUsers.Location = new System.Drawing.Point(30, 25);
            this.cbApplyToAllUsers.Name = "cbApplyToAllUsers";
            this.cbApplyToAllUsers.Size = new System.Drawing.Size(175, 18);
            this.cbApplyToAllUsers.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbApplyToAllUsers.TabIndex = 55;
            this.cbApplyToAllUsers.Text = "所有电脑账号共用同一配置";
            // 
            // ConfigStay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 634);
            this.Controls.Add(this.cbApplyToAllUsers);
            this.Controls.Add(this.panelStayLoadPrtWhenStartSingle);
            this.Controls.Add(this.lblStayLoadPrtWhenStartSingle);
            this.Controls.Add(this.panelStayPrtPwd);
            this.Controls.Add(this.lblStayPrtPwd);
            this.Controls.Add(this.panellblStayStartPwd);
            this.Controls.Add(this.panelStayContinuePwd);
            this.Controls.Add(this.lblStayContinuePwd);
            this.Controls.Add(this.lblStayStartPwd);
            this.Controls.Add(this.panelStayContinueWhenPrt);
            this.Controls.Add(this.lblStayContinueWhenPrt);
            this.Controls.Add(this.panelStayStartWhenPrt);
            this.Controls.Add(this.lblStayStartWhenPrt);
            this.Controls.Add(this.lblStay);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ConfigStay";
            this.Text = "ConfigStay";
            this.Click += new System.EventHandler(this.ConfigStay_Click);
            this.panelStayLoadPrtWhenStartSingle.ResumeLayout(false);
            this.panelStayLoadPrtWhenStartSingle.PerformLayout();
            this.panelStayPrtPwd.ResumeLayout(false);
            this.panelStayPrtPwd.PerformLayout();
            this.panellblStayStartPwd.ResumeLayout(false);
            this.panellblStayStartPwd.PerformLayout();
            this.panelStayContinuePwd.ResumeLayout(false);
            this.panelStayContinuePwd.PerformLayout();
            this.panelStayContinueWhenPrt.ResumeLayout(false);
            this.panelStayContinueWhenPrt.PerformLayout();
            this.panelStayStartWhenPrt.ResumeLayout(false);
            this.panelStayStartWhenPrt.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevComponents.DotNetBar.PanelEx panelStayLoadPrtWhenStartSingle;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStayCapPrt;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStayFormationPrt;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStayUnloadPrt;
        private DevComponents.DotNetBar.LabelX lblStayLoadPrtWhenStartSingle;
        private DevComponents.DotNetBar.PanelEx panelStayPrtPwd;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStayPrttPwdNeed;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStayPrttPwdDoNotNeed;
        private DevComponents.DotNetBar.LabelX lblStayPrtPwd;
        private DevComponents.DotNetBar.PanelEx panellblStayStartPwd;
        private CommonCtrl.LimitTextBox txtStartTip;
        private DevComponents.DotNetBar.LabelX lblStartTip;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxlblStayStartTip;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxlblStayStartPwdNeed;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxlblStayStartPwdDoNotNeed;
        private DevComponents.DotNetBar.PanelEx panelStayContinuePwd;
        private CommonCtrl.LimitTextBox txtContinueTip;
        private DevComponents.DotNetBar.LabelX lblContinueTip;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStayContinueTip;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStayContinuePwdNeed;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStayContinuePwdDoNotNeed;
        private DevComponents.DotNetBar.LabelX lblStayContinuePwd;
        private DevComponents.DotNetBar.LabelX lblStayStartPwd;
        private DevComponents.DotNetBar.PanelEx panelStayContinueWhenPrt;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStayContinueWhenPrtForbit;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStayContinueWhenPrtTip;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStayContinueWhenPrtNoTip;
        private DevComponents.DotNetBar.LabelX lblStayContinueWhenPrt;
        private DevComponents.DotNetBar.PanelEx panelStayStartWhenPrt;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStayStartWhenPrtForbit;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStayStartWhenPrtTip;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStayStartWhenPrtNoTip;
        private DevComponents.DotNetBar.LabelX lblStayStartWhenPrt;
        private DevComponents.DotNetBar.LabelX lblStay;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbApplyToAllUsers;
    }
}
