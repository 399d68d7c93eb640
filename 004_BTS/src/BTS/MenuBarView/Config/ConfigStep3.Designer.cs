namespace BTS.MenuBarView.Config
{
    partial class ConfigStep3
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
            this.checkBoxStepDCToDVNo = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxStepDCToDVYes = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblStepDCToDV = new DevComponents.DotNetBar.LabelX();
            this.panelStepDCToDVCurr = new DevComponents.DotNetBar.PanelEx();
            this.checkBoxStepDCToDVCurrNo = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxStepDCToDVCurrYes = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblStepDCToDVCurr = new DevComponents.DotNetBar.LabelX();
            this.panelStepCCToCVCurr = new DevComponents.DotNetBar.PanelEx();
            this.checkBoxStepCCToCVCurrNo = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxStepCCToCVCurrYes = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblStepCCToCVCurr = new DevComponents.DotNetBar.LabelX();
            this.lblMagnificationValue = new DevComponents.DotNetBar.LabelX();
            this.panelMagnification = new DevComponents.DotNetBar.PanelEx();
            this.checkBoxNominalSpecificCap = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxNominalCap = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblcutofflimitJudge = new DevComponents.DotNetBar.LabelX();
            this.panelbignessJudge = new DevComponents.DotNetBar.PanelEx();
            this.checkBoxcutofflimitNO = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkcutofflimit = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.panelStepChanged = new DevComponents.DotNetBar.PanelEx();
            this.checkBoxAutoSaveWhenStepChanged = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxTipSaveWhenStepChanged = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxTipWhenStepChanged = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxNoActionWhenStepChanged = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblStepChanged = new DevComponents.DotNetBar.LabelX();
            this.panelStepCCToCV = new DevComponents.DotNetBar.PanelEx();
            this.checkBoxStepCCToCVNo = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxStepCCToCVYes = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblStepCCToCV = new DevComponents.DotNetBar.LabelX();
            this.panelStepRecordRangeLimit = new DevComponents.DotNetBar.PanelEx();
            this.checkBoxStepRecordRangeLimitForbit = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxStepRecordRangeLimitTip = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxStepRecordRangeLimitNoTip = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblStepRecordRangeLimit = new DevComponents.DotNetBar.LabelX();
            this.panelEx3.SuspendLayout();
            this.panelStepDCToDVCurr.SuspendLayout();
            this.panelStepCCToCVCurr.SuspendLayout();
            this.panelMagnification.SuspendLayout();
            this.panelbignessJudge.SuspendLayout();
            this.panelStepChanged.SuspendLayout();
            this.panelStepCCToCV.SuspendLayout();
            this.panelStepRecordRangeLimit.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx3
            // 
            this.panelEx3.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.panelEx3.Controls.Add(this.checkBoxStepDCToDVNo);
            this.panelEx3.Controls.Add(this.checkBoxStepDCToDVYes);
            this.panelEx3.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx3.Location = new System.Drawing.Point(45, 263);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(396, 45);
            this.panelEx3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx3.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelEx3.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelEx3.Style.BorderColor.Color = System.Drawing.SystemColors.HotTrack;
            this.panelEx3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx3.Style.GradientAngle = 90;
            this.panelEx3.TabIndex = 141;
            this.panelEx3.Click += new System.EventHandler(this.ConfigStep3_Click);
            // 
            // checkBoxStepDCToDVNo
            // 
            this.checkBoxStepDCToDVNo.AutoSize = true;
            this.checkBoxStepDCToDVNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStepDCToDVNo.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxStepDCToDVNo.Location = new System.Drawing.Point(19, 25);
            this.checkBoxStepDCToDVNo.Name = "checkBoxStepDCToDVNo";
            this.checkBoxStepDCToDVNo.Size = new System.Drawing.Size(39, 18);
            this.checkBoxStepDCToDVNo.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.checkBoxStepDCToDVNo.TabIndex = 9;
            this.checkBoxStepDCToDVNo.Text = "否";
            this.checkBoxStepDCToDVNo.Click += new System.EventHandler(this.ConfigStep3_Click);
            // 
            // checkBoxStepDCToDVYes
            // 
            this.checkBoxStepDCToDVYes.AutoSize = true;
            this.checkBoxStepDCToDVYes.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStepDCToDVYes.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxStepDCToDVYes.Location = new System.Drawing.Point(19, 3);
            this.checkBoxStepDCToDVYes.Name = "checkBoxStepDCToDVYes";
            this.checkBoxStepDCToDVYes.Size = new System.Drawing.Size(39, 18);
            this.checkBoxStepDCToDVYes.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.checkBoxStepDCToDVYes.TabIndex = 8;
            this.checkBoxStepDCToDVYes.Text = "是";
            this.checkBoxStepDCToDVYes.Click += new System.EventHandler(this.ConfigStep3_Click);
            // 
            // lblStepDCToDV
            // 
            this.lblStepDCToDV.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStepDCToDV.Location = new System.Drawing.Point(30, 235);
            this.lblStepDCToDV.Name = "lblStepDCToDV";
            this.lblStepDCToDV.Size = new System.Drawing.Size(518, 28);
            this.lblStepDCToDV.TabIndex = 140;
            this.lblStepDCToDV.Text = "是否将恒流放电的截止电压赋值给恒压放电的限制电压：";
            this.lblStepDCToDV.TextLineAlignment = System.Drawing.StringAlignment.Far;
            this.lblStepDCToDV.WordWrap = true;
            this.lblStepDCToDV.Click += new System.EventHandler(this.ConfigStep3_Click);
            // 
            // panelStepDCToDVCurr
            // 
            this.panelStepDCToDVCurr.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelStepDCToDVCurr.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.panelStepDCToDVCurr.Controls.Add(this.checkBoxStepDCToDVCurrNo);
            this.panelStepDCToDVCurr.Controls.Add(this.checkBoxStepDCToDVCurrYes);
            this.panelStepDCToDVCurr.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelStepDCToDVCurr.Location = new System.Drawing.Point(45, 337);
            this.panelStepDCToDVCurr.Name = "panelStepDCToDVCurr";
            this.panelStepDCToDVCurr.Size = new System.Drawing.Size(396, 45);
            this.panelStepDCToDVCurr.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelStepDCToDVCurr.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelStepDCToDVCurr.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelStepDCToDVCurr.Style.BorderColor.Color = System.Drawing.SystemColors.HotTrack;
            this.panelStepDCToDVCurr.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelStepDCToDVCurr.Style.GradientAngle = 90;
            this.panelStepDCToDVCurr.TabIndex = 139;
            this.panelStepDCToDVCurr.Click += new System.EventHandler(this.ConfigStep3_Click);
            // 
            // checkBoxStepDCToDVCurrNo
            // 
            this.checkBoxStepDCToDVCurrNo.AutoSize = true;
            this.checkBoxStepDCToDVCurrNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStepDCToDVCurrNo.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxStepDCToDVCurrNo.Location = new System.Drawing.Point(19, 25);
            this.checkBoxStepDCToDVCurrNo.Name = "checkBoxStepDCToDVCurrNo";
            this.checkBoxStepDCToDVCurrNo.Size = new System.Drawing.Size(39, 18);
            this.checkBoxStepDCToDVCurrNo.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.checkBoxStepDCToDVCurrNo.TabIndex = 9;
            this.checkBoxStepDCToDVCurrNo.Text = "否";
            this.checkBoxStepDCToDVCurrNo.Click += new System.EventHandler(this.ConfigStep3_Click);
            // 
            // checkBoxStepDCToDVCurrYes
            // 
            this.checkBoxStepDCToDVCurrYes.AutoSize = true;
            this.checkBoxStepDCToDVCurrYes.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStepDCToDVCurrYes.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxStepDCToDVCurrYes.Location = new System.Drawing.Point(19, 3);
            this.checkBoxStepDCToDVCurrYes.Name = "checkBoxStepDCToDVCurrYes";
            this.checkBoxStepDCToDVCurrYes.Size = new System.Drawing.Size(39, 18);
            this.checkBoxStepDCToDVCurrYes.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.checkBoxStepDCToDVCurrYes.TabIndex = 8;
            this.checkBoxStepDCToDVCurrYes.Text = "是";
            this.checkBoxStepDCToDVCurrYes.Click += new System.EventHandler(this.ConfigStep3_Click);
            // 
            // lblStepDCToDVCurr
            // 
            this.lblStepDCToDVCurr.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStepDCToDVCurr.Location = new System.Drawing.Point(30, 309);
            this.lblStepDCToDVCurr.Name = "lblStepDCToDVCurr";
            this.lblStepDCToDVCurr.Size = new System.Drawing.Size(518, 28);
            this.lblStepDCToDVCurr.TabIndex = 138;
            this.lblStepDCToDVCurr.Text = "是否将恒流放电的电流值赋值给恒压放电的限制电流：";
            this.lblStepDCToDVCurr.TextLineAlignment = System.Drawing.StringAlignment.Far;
            this.lblStepDCToDVCurr.WordWrap = true;
            this.lblStepDCToDVCurr.Click += new System.EventHandler(this.ConfigStep3_Click);
            // 
            // panelStepCCToCVCurr
            // 
            this.panelStepCCToCVCurr.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelStepCCToCVCurr.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.panelStepCCToCVCurr.Controls.Add(this.checkBoxStepCCToCVCurrNo);
            this.panelStepCCToCVCurr.Controls.Add(this.checkBoxStepCCToCVCurrYes);
            this.panelStepCCToCVCurr.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelStepCCToCVCurr.Location = new System.Drawing.Point(45, 189);
            this.panelStepCCToCVCurr.Name = "panelStepCCToCVCurr";
            this.panelStepCCToCVCurr.Size = new System.Drawing.Size(396, 45);
            this.panelStepCCToCVCurr.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelStepCCToCVCurr.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelStepCCToCVCurr.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelStepCCToCVCurr.Style.BorderColor.Color = System.Drawing.SystemColors.HotTrack;
            this.panelStepCCToCVCurr.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelStepCCToCVCurr.Style.GradientAngle = 90;
            this.panelStepCCToCVCurr.TabIndex = 137;
            this.panelStepCCToCVCurr.Click += new System.EventHandler(this.ConfigStep3_Click);
            // 
            // checkBoxStepCCToCVCurrNo
            // 
            this.checkBoxStepCCToCVCurrNo.AutoSize = true;
            this.checkBoxStepCCToCVCurrNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStepCCToCVCurrNo.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxStepCCToCVCurrNo.Location = new System.Drawing.Point(19, 25);
            this.checkBoxStepCCToCVCurrNo.Name = "checkBoxStepCCToCVCurrNo";
            this.checkBoxStepCCToCVCurrNo.Size = new System.Drawing.Size(39, 18);
            this.checkBoxStepCCToCVCurrNo.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.checkBoxStepCCToCVCurrNo.TabIndex = 9;
            this.checkBoxStepCCToCVCurrNo.Text = "否";
            this.checkBoxStepCCToCVCurrNo.Click += new System.EventHandler(this.ConfigStep3_Click);
            // 
            // checkBoxStepCCToCVCurrYes
            // 
            this.checkBoxStepCCToCVCurrYes.AutoSize = true;
            this.checkBoxStepCCToCVCurrYes.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStepCCToCVCurrYes.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxStepCCToCVCurrYes.Location = new System.Drawing.Point(19, 3);
            this.checkBoxStepCCToCVCurrYes.Name = "checkBoxStepCCToCVCurrYes";
            this.checkBoxStepCCToCVCurrYes.Size = new System.Drawing.Size(39, 18);
            this.checkBoxStepCCToCVCurrYes.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.checkBoxStepCCToCVCurrYes.TabIndex = 8;
            this.checkBoxStepCCToCVCurrYes.Text = "是";
            this.checkBoxStepCCToCVCurrYes.Click += new System.EventHandler(this.ConfigStep3_Click);
            // 
            // lblStepCCToCVCurr
            // 
            this.lblStepCCToCVCurr.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStepCCToCVCurr.Location = new System.Drawing.Point(30, 159);
            this.lblStepCCToCVCurr.Name = "lblStepCCToCVCurr";
            this.lblStepCCToCVCurr.Size = new System.Drawing.Size(518, 28);
            this.lblStepCCToCVCurr.TabIndex = 136;
            this.lblStepCCToCVCurr.Text = "是否将恒流充电的电流值赋值给恒压充电的限制电流：";
            this.lblStepCCToCVCurr.TextLineAlignment = System.Drawing.StringAlignment.Far;
            this.lblStepCCToCVCurr.WordWrap = true;
            this.lblStepCCToCVCurr.Click += new System.EventHandler(this.ConfigStep3_Click);
            // 
            // lblMagnificationValue
            // 
            this.lblMagnificationValue.AutoSize = true;
            this.lblMagnificationValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMagnificationValue.Location = new System.Drawing.Point(30, 553);
            this.lblMagnificationValue.Name = "lblMagnificationValue";
            this.lblMagnificationValue.Size = new System.Drawing.Size(93, 18);
            this.lblMagnificationValue.TabIndex = 133;
            this.lblMagnificationValue.Text = "倍率工步参数：";
            this.lblMagnificationValue.Click += new System.EventHandler(this.ConfigStep3_Click);
            // 
            // panelMagnification
            // 
            this.panelMagnification.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelMagnification.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.panelMagnification.Controls.Add(this.checkBoxNominalSpecificCap);
            this.panelMagnification.Controls.Add(this.checkBoxNominalCap);
            this.panelMagnification.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelMagnification.Location = new System.Drawing.Point(45, 574);
            this.panelMagnification.Name = "panelMagnification";
            this.panelMagnification.Size = new System.Drawing.Size(396, 45);
            this.panelMagnification.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelMagnification.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelMagnification.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelMagnification.Style.BorderColor.Color = System.Drawing.SystemColors.HotTrack;
            this.panelMagnification.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelMagnification.Style.GradientAngle = 90;
            this.panelMagnification.TabIndex = 132;
            this.panelMagnification.Click += new System.EventHandler(this.ConfigStep3_Click);
            // 
            // checkBoxNominalSpecificCap
            // 
            this.checkBoxNominalSpecificCap.AutoSize = true;
            this.checkBoxNominalSpecificCap.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxNominalSpecificCap.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxNominalSpecificCap.Location = new System.Drawing.Point(19, 25);
            this.checkBoxNominalSpecificCap.Name = "checkBoxNominalSpecificCap";
            this.checkBoxNominalSpecificCap.Size = new System.Drawing.Size(88, 18);
            this.checkBoxNominalSpecificCap.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.checkBoxNominalSpecificCap.TabIndex = 9;
            this.checkBoxNominalSpecificCap.Text = "标称比容量";
            this.checkBoxNominalSpecificCap.Click += new System.EventHandler(this.ConfigStep3_Click);
            // 
            // checkBoxNominalCap
            // 
            this.checkBoxNominalCap.AutoSize = true;
            this.checkBoxNominalCap.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxNominalCap.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxNominalCap.Location = new System.Drawing.Point(19, 3);
            this.checkBoxNominalCap.Name = "checkBoxNominalCap";
            this.checkBoxNominalCap.Size = new System.Drawing.Size(76, 18);
            this.checkBoxNominalCap.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.checkBoxNominalCap.TabIndex = 8;
            this.checkBoxNominalCap.Text = "标称容量";
            this.checkBoxNominalCap.Click += new System.EventHandler(this.ConfigStep3_Click);
            // 
            // lblcutofflimitJudge
            // 
            this.lblcutofflimitJudge.AutoSize = true;
            this.lblcutofflimitJudge.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblcutofflimitJudge.Location = new System.Drawing.Point(30, 486);
            this.lblcutofflimitJudge.Name = "lblcutofflimitJudge";
            this.lblcutofflimitJudge.Size = new System.Drawing.Size(229, 18);
            this.lblcutofflimitJudge.TabIndex = 131;
            this.lblcutofflimitJudge.Text = "是否必须判断截止电流与限制电流大小：";
            this.lblcutofflimitJudge.Click += new System.EventHandler(this.ConfigStep3_Click);
            // 
            // panelbignessJudge
            // 
            this.panelbignessJudge.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelbignessJudge.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.panelbignessJudge.Controls.Add(this.checkBoxcutofflimitNO);
            this.panelbignessJudge.Controls.Add(this.checkcutofflimit);
            this.panelbignessJudge.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelbignessJudge.Location = new System.Drawing.Point(45, 507);
            this.panelbignessJudge.Name = "panelbignessJudge";
            this.panelbignessJudge.Size = new System.Drawing.Size(396, 45);
            this.panelbignessJudge.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelbignessJudge.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelbignessJudge.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelbignessJudge.Style.BorderColor.Color = System.Drawing.SystemColors.HotTrack;
            this.panelbignessJudge.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelbignessJudge.Style.GradientAngle = 90;
            this.panelbignessJudge.TabIndex = 130;
            this.panelbignessJudge.Click += new System.EventHandler(this.ConfigStep3_Click);
            // 
            // checkBoxcutofflimitNO
            // 
            this.checkBoxcutofflimitNO.AutoSize = true;
            this.checkBoxcutofflimitNO.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxcutofflimitNO.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxcutofflimitNO.Location = new System.Drawing.Point(19, 25);
            this.checkBoxcutofflimitNO.Name = "checkBoxcutofflimitNO";
            this.checkBoxcutofflimitNO.Size = new System.Drawing.Size(39, 18);
            this.checkBoxcutofflimitNO.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.checkBoxcutofflimitNO.TabIndex = 9;
            this.checkBoxcutofflimitNO.Text = "否";
            this.checkBoxcutofflimitNO.Click += new System.EventHandler(this.ConfigStep3_Click);
            // 
            // checkcutofflimit
            // 
            this.checkcutofflimit.AutoSize = true;
            this.checkcutofflimit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkcutofflimit.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkcutofflimit.Location = new System.Drawing.Point(19, 3);
            this.checkcutofflimit.Name = "checkcutofflimit";
            this.checkcutofflimit.Size = new System.Drawing.Size(39, 18);
            this.checkcutofflimit.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.checkcutofflimit.TabIndex = 8;
            this.checkcutofflimit.Text = "是";
            this.checkcutofflimit.Click += new System.EventHandler(this.ConfigStep3_Click);
            // 
            // panelStepChanged
            // 
            this.panelStepChanged.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelStepChanged.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.panelStepChanged.Controls.Add(this.checkBoxAutoSaveWhenStepChanged);
            this.panelStepChanged.Controls.Add(this.checkBoxTipSaveWhenStepChanged);
            this.panelStepChanged.Controls.Add(this.checkBoxTipWhenStepChanged);
            this.panelStepChanged.Controls.Add(this.checkBoxNoActionWhenStepChanged);
            this.panelStepChanged.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelStepChanged.Location = new System.Drawing.Point(45, 401);
            this.panelStepChanged.Name = "panelStepChanged";
            this.panelStepChanged.Size = new System.Drawing.Size(396, 84);
            this.panelStepChanged.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelStepChanged.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelStepChanged.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelStepChanged.Style.BorderColor.Color = System.Drawing.SystemColors.HotTrack;
            this.panelStepChanged.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelStepChanged.Style.GradientAngle = 90;
            this.panelStepChanged.TabIndex = 122;
            this.panelStepChanged.Click += new System.EventHandler(this.ConfigStep3_Click);
            // 
            // checkBoxAutoSaveWhenStepChanged
            // 
            this.checkBoxAutoSaveWhenStepChanged.AutoSize = true;
            this.checkBoxAutoSaveWhenStepChanged.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxAutoSaveWhenStepChanged.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxAutoSaveWhenStepChanged.Location = new System.Drawing.Point(19, 64);
            this.checkBoxAutoSaveWhenStepChanged.Name = "checkBoxAutoSaveWhenStepChanged";
            this.checkBoxAutoSaveWhenStepChanged.Size = new System.Drawing.Size(76, 18);
            this.checkBoxAutoSaveWhenStepChanged.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.checkBoxAutoSaveWhenStepChanged.TabIndex = 11;
            this.checkBoxAutoSaveWhenStepChanged.Text = "自动保存";
            this.checkBoxAutoSaveWhenStepChanged.Click += new System.EventHandler(this.ConfigStep3_Click);
            // 
            // checkBoxTipSaveWhenStepChanged
            // 
            this.checkBoxTipSaveWhenStepChanged.AutoSize = true;
            this.checkBoxTipSaveWhenStepChanged.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxTipSaveWhenStepChanged.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxTipSaveWhenStepChanged.Location = new System.Drawing.Point(19, 43);
            this.checkBoxTipSaveWhenStepChanged.Name = "checkBoxTipSaveWhenStepChanged";
            this.checkBoxTipSaveWhenStepChanged.Size = new System.Drawing.Size(76, 18);
            this.checkBoxTipSaveWhenStepChanged.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.checkBoxTipSaveWhenStepChanged.TabIndex = 10;
            this.checkBoxTipSaveWhenStepChanged.Text = "提示保存";
            this.checkBoxTipSaveWhenStepChanged.Click += new System.EventHandler(this.ConfigStep3_Click);
            // 
            // checkBoxTipWhenStepChanged
            // 
            this.checkBoxTipWhenStepChanged.AutoSize = true;
            this.checkBoxTipWhenStepChanged.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxTipWhenStepChanged.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxTipWhenStepChanged.Location = new System.Drawing.Point(19, 23);
            this.checkBoxTipWhenStepChanged.Name = "checkBoxTipWhenStepChanged";
            this.checkBoxTipWhenStepChanged.Size = new System.Drawing.Size(51, 18);
            this.checkBoxTipWhenStepChanged.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.checkBoxTipWhenStepChanged.TabIndex = 9;
            this.checkBoxTipWhenStepChanged.Text = "提示";
            this.checkBoxTipWhenStepChanged.Click += new System.EventHandler(this.ConfigStep3_Click);
            // 
            // checkBoxNoActionWhenStepChanged
            // 
            this.checkBoxNoActionWhenStepChanged.AutoSize = true;
            this.checkBoxNoActionWhenStepChanged.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxNoActionWhenStepChanged.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxNoActionWhenStepChanged.Location = new System.Drawing.Point(19, 2);
            this.checkBoxNoActionWhenStepChanged.Name = "checkBoxNoActionWhenStepChanged";
            this.checkBoxNoActionWhenStepChanged.Size = new System.Drawing.Size(64, 18);
            this.checkBoxNoActionWhenStepChanged.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.checkBoxNoActionWhenStepChanged.TabIndex = 8;
            this.checkBoxNoActionWhenStepChanged.Text = "不处理";
            this.checkBoxNoActionWhenStepChanged.Click += new System.EventHandler(this.ConfigStep3_Click);
            // 
            // lblStepChanged
            // 
            this.lblStepChanged.AutoSize = true;
            this.lblStepChanged.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStepChanged.Location = new System.Drawing.Point(30, 383);
            this.lblStepChanged.Name = "lblStepChanged";
            this.lblStepChanged.Size = new System.Drawing.Size(155, 18);
            this.lblStepChanged.TabIndex = 121;
            this.lblStepChanged.Text = "单点启动时文件发生改变：";
            this.lblStepChanged.Click += new System.EventHandler(this.ConfigStep3_Click);
            // 
            // panelStepCCToCV
            // 
            this.panelStepCCToCV.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelStepCCToCV.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.panelStepCCToCV.Controls.Add(this.checkBoxStepCCToCVNo);
            this.panelStepCCToCV.Controls.Add(this.checkBoxStepCCToCVYes);
            this.panelStepCCToCV.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelStepCCToCV.Location = new System.Drawing.Point(45, 113);
            this.panelStepCCToCV.Name = "panelStepCCToCV";
            this.panelStepCCToCV.Size = new System.Drawing.Size(396, 45);
            this.panelStepCCToCV.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelStepCCToCV.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelStepCCToCV.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelStepCCToCV.Style.BorderColor.Color = System.Drawing.SystemColors.HotTrack;
            this.panelStepCCToCV.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelStepCCToCV.Style.GradientAngle = 90;
            this.panelStepCCToCV.TabIndex = 145;
            this.panelStepCCToCV.Click += new System.EventHandler(this.ConfigStep3_Click);
            // 
            // checkBoxStepCCToCVNo
            // 
            this.checkBoxStepCCToCVNo.AutoSize = true;
            this.checkBoxStepCCToCVNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStepCCToCVNo.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxStepCCToCVNo.Location = new System.Drawing.Point(19, 25);
            this.checkBoxStepCCToCVNo.Name = "checkBoxStepCCToCVNo";
            this.checkBoxStepCCToCVNo.Size = new System.Drawing.Size(39, 18);
            this.checkBoxStepCCToCVNo.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.checkBoxStepCCToCVNo.TabIndex = 9;
            this.checkBoxStepCCToCVNo.Text = "否";
            this.checkBoxStepCCToCVNo.Click += new System.EventHandler(this.ConfigStep3_Click);
            // 
            // checkBoxStepCCToCVYes
            // 
            this.checkBoxStepCCToCVYes.AutoSize = true;
            this.checkBoxStepCCToCVYes.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStepCCToCVYes.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxStepCCToCVYes.Location = new System.Drawing.Point(19, 3);
            this.checkBoxStepCCToCVYes.Name = "checkBoxStepCCToCVYes";
            this.checkBoxStepCCToCVYes.Size = new System.Drawing.Size(39, 18);
            this.checkBoxStepCCToCVYes.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.checkBoxStepCCToCVYes.TabIndex = 8;
            this.checkBoxStepCCToCVYes.Text = "是";
            this.checkBoxStepCCToCVYes.Click += new System.EventHandler(this.ConfigStep3_Click);
            // 
            // lblStepCCToCV
            // 
            this.lblStepCCToCV.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStepCCToCV.Location = new System.Drawing.Point(30, 85);
            this.lblStepCCToCV.Name = "lblStepCCToCV";
            this.lblStepCCToCV.Size = new System.Drawing.Size(518, 28);
            this.lblStepCCToCV.TabIndex = 144;
            this.lblStepCCToCV.Text = "是否将恒流充电的截止电压赋值给恒压充电的限制电压：";
            this.lblStepCCToCV.TextLineAlignment = System.Drawing.StringAlignment.Far;
            this.lblStepCCToCV.WordWrap = true;
            this.lblStepCCToCV.Click += new System.EventHandler(this.ConfigStep3_Click);
            // 
            // panelStepRecordRangeLimit
            // 
            this.panelStepRecordRangeLimit.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelStepRecordRangeLimit.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.panelStepRecordRangeLimit.Controls.Add(this.checkBoxStepRecordRangeLimitForbit);
            this.panelStepRecordRangeLimit.Controls.Add(this.checkBoxStepRecordRangeLimitTip);
            this.panelStepRecordRangeLimit.Controls.Add(this.checkBoxStepRecordRangeLimitNoTip);
            this.panelStepRecordRangeLimit.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelStepRecordRangeLimit.Location = new System.Drawing.Point(45, 21);
            this.panelStepRecordRangeLimit.Name = "panelStepRecordRangeLimit";
            this.panelStepRecordRangeLimit.Size = new System.Drawing.Size(396, 63);
            this.panelStepRecordRangeLimit.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelStepRecordRangeLimit.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelStepRecordRangeLimit.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelStepRecordRangeLimit.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelStepRecordRangeLimit.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelStepRecordRangeLimit.Style.GradientAngle = 90;
            this.panelStepRecordRangeLimit.TabIndex = 143;
            this.panelStepRecordRangeLimit.Click += new System.EventHandler(this.ConfigStep3_Click);
            // 
            // checkBoxStepRecordRangeLimitForbit
            // 
            this.checkBoxStepRecordRangeLimitForbit.AutoSize = true;
            this.checkBoxStepRecordRangeLimitForbit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStepRecordRangeLimitForbit.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxStepRecordRangeLimitForbit.Location = new System.Drawing.Point(19, 44);
            this.checkBoxStepRecordRangeLimitForbit.Name = "checkBoxStepRecordRangeLimitForbit";
            this.checkBoxStepRecordRangeLimitForbit.Size = new System.Drawing.Size(51, 18);
            this.checkBoxStepRecordRangeLimitForbit.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.checkBoxStepRecordRangeLimitForbit.TabIndex = 10;
            this.checkBoxStepRecordRangeLimitForbit.Text = "禁止";
            this.checkBoxStepRecordRangeLimitForbit.Click += new System.EventHandler(this.ConfigStep3_Click);
            // 
            // checkBoxStepRecordRangeLimitTip
            // 
            this.checkBoxStepRecordRangeLimitTip.AutoSize = true;
            this.checkBoxStepRecordRangeLimitTip.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStepRecordRangeLimitTip.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxStepRecordRangeLimitTip.Location = new System.Drawing.Point(19, 23);
            this.checkBoxStepRecordRangeLimitTip.Name = "checkBoxStepRecordRangeLimitTip";
            this.checkBoxStepRecordRangeLimitTip.Size = new System.Drawing.Size(51, 18);
            this.checkBoxStepRecordRangeLimitTip.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.checkBoxStepRecordRangeLimitTip.TabIndex = 9;
            this.checkBoxStepRecordRangeLimitTip.Text = "提示";
            this.checkBoxStepRecordRangeLimitTip.Click += new System.EventHandler(this.ConfigStep3_Click);
            // 
            // checkBoxStepRecordRangeLimitNoTip
            // 
            this.checkBoxStepRecordRangeLimitNoTip.AutoSize = true;
            this.checkBoxStepRecordRangeLimitNoTip.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStepRecordRangeLimitNoTip.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxStepRecordRangeLimitNoTip.Location = new System.Drawing.Point(19, 2);
            this.checkBoxStepRecordRangeLimitNoTip.Name = "checkBoxStepRecordRangeLimitNoTip";
            this.checkBoxStepRecordRangeLimitNoTip.Size = new System.Drawing.Size(64, 18);
            this.checkBoxStepRecordRangeLimitNoTip.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.checkBoxStepRecordRangeLimitNoTip.TabIndex = 8;
            this.checkBoxStepRecordRangeLimitNoTip.Text = "不处理";
            this.checkBoxStepRecordRangeLimitNoTip.Click += new System.EventHandler(this.ConfigStep3_Click);
            // 
            // lblStepRecordRangeLimit
            // 
            this.lblStepRecordRangeLimit.AutoSize = true;
            this.lblStepRecordRangeLimit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStepRecordRangeLimit.Location = new System.Drawing.Point(30, 3);
            this.lblStepRecordRangeLimit.Name = "lblStepRecordRangeLimit";
            this.lblStepRecordRangeLimit.Size = new System.Drawing.Size(167, 18);
            this.lblStepRecordRangeLimit.TabIndex = 142;
            this.lblStepRecordRangeLimit.Text = "记录条件小于量程千分之二：";
            this.lblStepRecordRangeLimit.Click += new System.EventHandler(this.ConfigStep3_Click);
            // 
            // ConfigStep3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 630);
            this.Controls.Add(this.panelStepCCToCV);
            this.Controls.Add(this.lblStepCCToCV);
            this.Controls.Add(this.panelStepRecordRangeLimit);
            this.Controls.Add(this.lblStepRecordRangeLimit);
            this.Controls.Add(this.panelEx3);
            this.Controls.Add(this.lblStepDCToDV);
            this.Controls.Add(this.panelStepDCToDVCurr);
            this.Controls.Add(this.lblStepDCToDVCurr);
            this.Controls.Add(this.panelStepCCToCVCurr);
            this.Controls.Add(this.lblStepCCToCVCurr);
            this.Controls.Add(this.lblMagnificationValue);
            this.Controls.Add(this.panelMagnification);
            this.Controls.Add(this.lblcutofflimitJudge);
            this.Controls.Add(this.panelbignessJudge);
            this.Controls.Add(this.panelStepChanged);
            this.Controls.Add(this.lblStepChanged);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ConfigStep3";
            this.Text = "ConfigStep3";
            this.Click += new System.EventHandler(this.ConfigStep3_Click);
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            this.panelStepDCToDVCurr.ResumeLayout(false);
            this.panelStepDCToDVCurr.PerformLayout();
            this.panelStepCCToCVCurr.ResumeLayout(false);
            this.panelStepCCToCVCurr.PerformLayout();
            this.panelMagnification.ResumeLayout(false);
            this.panelMagnification.PerformLayout();
            this.panelbignessJudge.ResumeLayout(false);
            this.panelbignessJudge.PerformLayout();
            this.panelStepChanged.ResumeLayout(false);
            this.panelStepChanged.PerformLayout();
            this.panelStepCCToCV.ResumeLayout(false);
            this.panelStepCCToCV.PerformLayout();
            this.panelStepRecordRangeLimit.ResumeLayout(false);
            this.panelStepRecordRangeLimit.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevComponents.DotNetBar.PanelEx panelEx3;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStepDCToDVNo;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStepDCToDVYes;
        private DevComponents.DotNetBar.LabelX lblStepDCToDV;
        private DevComponents.DotNetBar.PanelEx panelStepDCToDVCurr;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStepDCToDVCurrNo;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStepDCToDVCurrYes;
        private DevComponents.DotNetBar.LabelX lblStepDCToDVCurr;
        private DevComponents.DotNetBar.PanelEx panelStepCCToCVCurr;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStepCCToCVCurrNo;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStepCCToCVCurrYes;
        private DevComponents.DotNetBar.LabelX lblStepCCToCVCurr;
        private DevComponents.DotNetBar.LabelX lblMagnificationValue;
        private DevComponents.DotNetBar.PanelEx panelMagnification;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxNominalSpecificCap;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxNominalCap;
        private DevComponents.DotNetBar.LabelX lblcutofflimitJudge;
        private DevComponents.DotNetBar.PanelEx panelbignessJudge;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxcutofflimitNO;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkcutofflimit;
        private DevComponents.DotNetBar.PanelEx panelStepChanged;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxAutoSaveWhenStepChanged;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxTipSaveWhenStepChanged;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxTipWhenStepChanged;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxNoActionWhenStepChanged;
        private DevComponents.DotNetBar.LabelX lblStepChanged;
        private DevComponents.DotNetBar.PanelEx panelStepCCToCV;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStepCCToCVNo;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStepCCToCVYes;
        private DevComponents.DotNetBar.LabelX lblStepCCToCV;
        private DevComponents.DotNetBar.PanelEx panelStepRecordRangeLimit;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStepRecordRangeLimitForbit;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStepRecordRangeLimitTip;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStepRecordRangeLimitNoTip;
        private DevComponents.DotNetBar.LabelX lblStepRecordRangeLimit;
    }
}
