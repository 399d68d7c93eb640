namespace BTS.MiniCell352.Config {
    partial class AutoLineConfigFitParam {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.labeltxtFitDCIRFormula = new System.Windows.Forms.Label();
            this.groupPanelFitDCIR = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.TextBoxFitDcirX = new CommonCtrl.LimitTextBox();
            this.checkBoxFitDCIR = new System.Windows.Forms.CheckBox();
            this.txtFitDcirZ = new System.Windows.Forms.Label();
            this.TextBoxFitDcirZ = new CommonCtrl.LimitTextBox();
            this.txtFitDcirQ = new System.Windows.Forms.Label();
            this.TextBoxFitDcirQ = new CommonCtrl.LimitTextBox();
            this.txtFitDcirP = new System.Windows.Forms.Label();
            this.TextBoxFitDcirP = new CommonCtrl.LimitTextBox();
            this.txtFitDcirN = new System.Windows.Forms.Label();
            this.TextBoxFitDcirN = new CommonCtrl.LimitTextBox();
            this.txtFitDcirM = new System.Windows.Forms.Label();
            this.txtFitDcirY = new System.Windows.Forms.Label();
            this.txtFitDcirX = new System.Windows.Forms.Label();
            this.TextBoxFitDcirM = new CommonCtrl.LimitTextBox();
            this.TextBoxFitDcirY = new CommonCtrl.LimitTextBox();
            this.labeltxtFitDCIRDefaultValue = new System.Windows.Forms.Label();
            this.txtTimeRange = new System.Windows.Forms.Label();
            this.comboBoxTimeRange = new System.Windows.Forms.ComboBox();
            this.groupPanelDCIRTemp = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.comboBoxValueType = new System.Windows.Forms.ComboBox();
            this.txtValueType = new System.Windows.Forms.Label();
            this.groupPanelFitCapacity = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.TextBoxFitCapacityC = new CommonCtrl.LimitTextBox();
            this.checkBoxFitCapacity = new System.Windows.Forms.CheckBox();
            this.txtFitCapacityD = new System.Windows.Forms.Label();
            this.TextBoxFitCapacityD = new CommonCtrl.LimitTextBox();
            this.labeltxtFitCapacityDefaultValue = new System.Windows.Forms.Label();
            this.labeltxtFitCapacityFormula = new System.Windows.Forms.Label();
            this.TextBoxFitCapacityA = new CommonCtrl.LimitTextBox();
            this.txtFitCapacityC = new System.Windows.Forms.Label();
            this.TextBoxFitCapacityB = new CommonCtrl.LimitTextBox();
            this.txtFitCapacityB = new System.Windows.Forms.Label();
            this.txtFitCapacityA = new System.Windows.Forms.Label();
            this.txtFitParamNCR = new System.Windows.Forms.Label();
            this.TextBoxFitParamNCR = new CommonCtrl.LimitTextBox();
            this.groupPanelExportData = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.checkBoxIsFitDcirCap = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.limitTextBox1 = new CommonCtrl.LimitTextBox();
            this.groupPanelFitDCIR.SuspendLayout();
            this.groupPanelDCIRTemp.SuspendLayout();
            this.groupPanelFitCapacity.SuspendLayout();
            this.groupPanelExportData.SuspendLayout();
            this.SuspendLayout();
            // 
            // labeltxtFitDCIRFormula
            // 
            this.labeltxtFitDCIRFormula.Location = new System.Drawing.Point(41, 2);
            this.labeltxtFitDCIRFormula.Name = "labeltxtFitDCIRFormula";
            this.labeltxtFitDCIRFormula.Size = new System.Drawing.Size(344, 28);
            this.labeltxtFitDCIRFormula.TabIndex = 8;
            this.labeltxtFitDCIRFormula.Text = "拟合DCIR公式：DCIR测试值 *pow((X/DCR与二次分容间隔时间(H)),Y) + M * (N/exp(P) - Q/exp((测试温度)/Z))";
            // 
            // groupPanelFitDCIR
            // 
            this.groupPanelFitDCIR.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelFitDCIR.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelFitDCIR.Controls.Add(this.TextBoxFitDcirX);
            this.groupPanelFitDCIR.Controls.Add(this.checkBoxFitDCIR);
            this.groupPanelFitDCIR.Controls.Add(this.txtFitDcirZ);
            this.groupPanelFitDCIR.Controls.Add(this.TextBoxFitDcirZ);
            this.groupPanelFitDCIR.Controls.Add(this.txtFitDcirQ);
            this.groupPanelFitDCIR.Controls.Add(this.TextBoxFitDcirQ);
            this.groupPanelFitDCIR.Controls.Add(this.txtFitDcirP);
            this.groupPanelFitDCIR.Controls.Add(this.TextBoxFitDcirP);
            this.groupPanelFitDCIR.Controls.Add(this.txtFitDcirN);
            this.groupPanelFitDCIR.Controls.Add(this.TextBoxFitDcirN);
            this.groupPanelFitDCIR.Controls.Add(this.txtFitDcirM);
            this.groupPanelFitDCIR.Controls.Add(this.txtFitDcirY);
            this.groupPanelFitDCIR.Controls.Add(this.txtFitDcirX);
            this.groupPanelFitDCIR.Controls.Add(this.TextBoxFitDcirM);
            this.groupPanelFitDCIR.Controls.Add(this.TextBoxFitDcirY);
            this.groupPanelFitDCIR.Controls.Add(this.labeltxtFitDCIRDefaultValue);
            this.groupPanelFitDCIR.Controls.Add(this.labeltxtFitDCIRFormula);
            this.groupPanelFitDCIR.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanelFitDCIR.DrawTitleBox = false;
            this.groupPanelFitDCIR.Location = new System.Drawing.Point(4, 154);
            this.groupPanelFitDCIR.Name = "groupPanelFitDCIR";
            this.groupPanelFitDCIR.Size = new System.Drawing.Size(417, 209);
            // 
            // 
            // 
            this.groupPanelFitDCIR.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanelFitDCIR.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanelFitDCIR.Style.BackColorGradientAngle = 90;
            this.groupPanelFitDCIR.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelFitDCIR.Style.BorderBottomWidth = 1;
            this.groupPanelFitDCIR.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelFitDCIR.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelFitDCIR.Style.BorderLeftWidth = 1;
            this.groupPanelFitDCIR.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelFitDCIR.Style.BorderRightWidth = 1;
            this.groupPanelFitDCIR.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelFitDCIR.Style.BorderTopWidth = 1;
            this.groupPanelFitDCIR.Style.CornerDiameter = 4;
            this.groupPanelFitDCIR.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelFitDCIR.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelFitDCIR.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanelFitDCIR.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanelFitDCIR.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelFitDCIR.TabIndex = 40;
            this.groupPanelFitDCIR.Text = "拟合DCIR";
            // 
            // TextBoxFitDcirX
            // 
            this.TextBoxFitDcirX.Location = new System.Drawing.Point(74, 60);
            this.TextBoxFitDcirX.Name = "TextBoxFitDcirX";
            this.TextBoxFitDcirX.Size = new System.Drawing.Size(90, 21);
            this.TextBoxFitDcirX.TabIndex = 14;
            this.TextBoxFitDcirX.TextInputType = CommonCtrl.LimitTextBox.InputType.IntNum;
            // 
            // checkBoxFitDCIR
            // 
            this.checkBoxFitDCIR.AutoSize = true;
            this.checkBoxFitDCIR.ForeColor = System.Drawing.Color.Black;
            this.checkBoxFitDCIR.Location = new System.Drawing.Point(12, 16);
            this.checkBoxFitDCIR.Name = "checkBoxFitDCIR";
            this.checkBoxFitDCIR.Size = new System.Drawing.Size(15, 14);
            this.checkBoxFitDCIR.TabIndex = 41;
            this.checkBoxFitDCIR.UseVisualStyleBackColor = true;
            this.checkBoxFitDCIR.CheckedChanged += new System.EventHandler(this.checkBoxFitDCIR_CheckedChanged);
            // 
            // txtFitDcirZ
            // 
            this.txtFitDcirZ.AutoSize = true;
            this.txtFitDcirZ.Location = new System.Drawing.Point(38, 158);
            this.txtFitDcirZ.Name = "txtFitDcirZ";
            this.txtFitDcirZ.Size = new System.Drawing.Size(35, 12);
            this.txtFitDcirZ.TabIndex = 25;
            this.txtFitDcirZ.Text = "Z值：";
            // 
            // TextBoxFitDcirZ
            // 
            this.TextBoxFitDcirZ.Location = new System.Drawing.Point(73, 154);
            this.TextBoxFitDcirZ.Name = "TextBoxFitDcirZ";
            this.TextBoxFitDcirZ.Size = new System.Drawing.Size(90, 21);
            this.TextBoxFitDcirZ.TabIndex = 24;
            this.TextBoxFitDcirZ.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            // 
            // txtFitDcirQ
            // 
            this.txtFitDcirQ.AutoSize = true;
            this.txtFitDcirQ.Location = new System.Drawing.Point(226, 127);
            this.txtFitDcirQ.Name = "txtFitDcirQ";
            this.txtFitDcirQ.Size = new System.Drawing.Size(35, 12);
            this.txtFitDcirQ.TabIndex = 23;
            this.txtFitDcirQ.Text = "Q值：";
            // 
            // TextBoxFitDcirQ
            // 
            this.TextBoxFitDcirQ.Location = new System.Drawing.Point(261, 123);
            this.TextBoxFitDcirQ.Name = "TextBoxFitDcirQ";
            this.TextBoxFitDcirQ.Size = new System.Drawing.Size(90, 21);
            this.TextBoxFitDcirQ.TabIndex = 22;
            this.TextBoxFitDcirQ.TextInputType = CommonCtrl.LimitTextBox.InputType.IntNum;
            // 
            // txtFitDcirP
            // 
            this.txtFitDcirP.AutoSize = true;
            this.txtFitDcirP.Location = new System.Drawing.Point(38, 126);
            this.txtFitDcirP.Name = "txtFitDcirP";
            this.txtFitDcirP.Size = new System.Drawing.Size(35, 12);
            this.txtFitDcirP.TabIndex = 21;
            this.txtFitDcirP.Text = "P值：";
            // 
            // TextBoxFitDcirP
            // 
            this.TextBoxFitDcirP.Location = new System.Drawing.Point(73, 122);
            this.TextBoxFitDcirP.Name = "TextBoxFitDcirP";
            this.TextBoxFitDcirP.Size = new System.Drawing.Size(90, 21);
            this.TextBoxFitDcirP.TabIndex = 20;
            this.TextBoxFitDcirP.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            // 
            // txtFitDcirN
            // 
            this.txtFitDcirN.AutoSize = true;
            this.txtFitDcirN.Location = new System.Drawing.Point(226, 95);
            this.txtFitDcirN.Name = "txtFitDcirN";
            this.txtFitDcirN.Size = new System.Drawing.Size(35, 12);
            this.txtFitDcirN.TabIndex = 19;
            this.txtFitDcirN.Text = "N值：";
            // 
            // TextBoxFitDcirN
            // 
            this.TextBoxFitDcirN.Location = new System.Drawing.Point(261, 91);
            this.TextBoxFitDcirN.Name = "TextBoxFitDcirN";
            this.TextBoxFitDcirN.Size = new System.Drawing.Size(90, 21);
            this.TextBoxFitDcirN.TabIndex = 18;
            this.TextBoxFitDcirN.TextInputType = CommonCtrl.LimitTextBox.InputType.IntNum;
            // 
            // txtFitDcirM
            // 
            this.txtFitDcirM.AutoSize = true;
            this.txtFitDcirM.Location = new System.Drawing.Point(39, 94);
            this.txtFitDcirM.Name = "txtFitDcirM";
            this.txtFitDcirM.Size = new System.Drawing.Size(35, 12);
            this.txtFitDcirM.TabIndex = 15;
            this.txtFitDcirM.Text = "M值：";
            // 
            // txtFitDcirY
            // 
            this.txtFitDcirY.AutoSize = true;
            this.txtFitDcirY.Location = new System.Drawing.Point(226, 64);
            this.txtFitDcirY.Name = "txtFitDcirY";
            this.txtFitDcirY.Size = new System.Drawing.Size(35, 12);
            this.txtFitDcirY.TabIndex = 16;
            this.txtFitDcirY.Text = "Y值：";
            // 
            // txtFitDcirX
            // 
            this.txtFitDcirX.AutoSize = true;
            this.txtFitDcirX.Location = new System.Drawing.Point(40, 64);
            this.txtFitDcirX.Name = "txtFitDcirX";
            this.txtFitDcirX.Size = new System.Drawing.Size(35, 12);
            this.txtFitDcirX.TabIndex = 17;
            this.txtFitDcirX.Text = "X值：";
            // 
            // TextBoxFitDcirM
            // 
            this.TextBoxFitDcirM.Location = new System.Drawing.Point(74, 90);
            this.TextBoxFitDcirM.Name = "TextBoxFitDcirM";
            this.TextBoxFitDcirM.Size = new System.Drawing.Size(90, 21);
            this.TextBoxFitDcirM.TabIndex = 12;
            this.TextBoxFitDcirM.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            // 
            // TextBoxFitDcirY
            // 
            this.TextBoxFitDcirY.Location = new System.Drawing.Point(261, 60);
            this.TextBoxFitDcirY.Name = "TextBoxFitDcirY";
            this.TextBoxFitDcirY.Size = new System.Drawing.Size(90, 21);
            this.TextBoxFitDcirY.TabIndex = 13;
            this.TextBoxFitDcirY.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            // 
            // labeltxtFitDCIRDefaultValue
            // 
            this.labeltxtFitDCIRDefaultValue.ForeColor = System.Drawing.Color.Red;
            this.labeltxtFitDCIRDefaultValue.Location = new System.Drawing.Point(41, 30);
            this.labeltxtFitDCIRDefaultValue.Name = "labeltxtFitDCIRDefaultValue";
            this.labeltxtFitDCIRDefaultValue.Size = new System.Drawing.Size(367, 26);
            this.labeltxtFitDCIRDefaultValue.TabIndex = 10;
            this.labeltxtFitDCIRDefaultValue.Text = "默认值:X(4)  Y(0.0251)  M(4.16851)  N(1)  P(1.925417045332)  Q(1)  Z(12.9842)";
            // 
            // txtTimeRange
            // 
            this.txtTimeRange.AutoSize = true;
            this.txtTimeRange.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.txtTimeRange.Location = new System.Drawing.Point(16, 6);
            this.txtTimeRange.Name = "txtTimeRange";
            this.txtTimeRange.Size = new System.Drawing.Size(59, 12);
            this.txtTimeRange.TabIndex = 42;
            this.txtTimeRange.Text = "取值范围:";
            // 
            // comboBoxTimeRange
            // 
            this.comboBoxTimeRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTimeRange.FormattingEnabled = true;
            this.comboBoxTimeRange.ItemHeight = 12;
            this.comboBoxTimeRange.Location = new System.Drawing.Point(77, 2);
            this.comboBoxTimeRange.Name = "comboBoxTimeRange";
            this.comboBoxTimeRange.Size = new System.Drawing.Size(94, 20);
            this.comboBoxTimeRange.TabIndex = 41;
            // 
            // groupPanelDCIRTemp
            // 
            this.groupPanelDCIRTemp.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelDCIRTemp.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelDCIRTemp.Controls.Add(this.txtFitParamNCR);
            this.groupPanelDCIRTemp.Controls.Add(this.TextBoxFitParamNCR);
            this.groupPanelDCIRTemp.Controls.Add(this.comboBoxValueType);
            this.groupPanelDCIRTemp.Controls.Add(this.txtValueType);
            this.groupPanelDCIRTemp.Controls.Add(this.comboBoxTimeRange);
            this.groupPanelDCIRTemp.Controls.Add(this.txtTimeRange);
            this.groupPanelDCIRTemp.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanelDCIRTemp.DrawTitleBox = false;
            this.groupPanelDCIRTemp.Location = new System.Drawing.Point(4, 374);
            this.groupPanelDCIRTemp.Name = "groupPanelDCIRTemp";
            this.groupPanelDCIRTemp.Size = new System.Drawing.Size(417, 95);
            // 
            // 
            // 
            this.groupPanelDCIRTemp.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanelDCIRTemp.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanelDCIRTemp.Style.BackColorGradientAngle = 90;
            this.groupPanelDCIRTemp.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelDCIRTemp.Style.BorderBottomWidth = 1;
            this.groupPanelDCIRTemp.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelDCIRTemp.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelDCIRTemp.Style.BorderLeftWidth = 1;
            this.groupPanelDCIRTemp.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelDCIRTemp.Style.BorderRightWidth = 1;
            this.groupPanelDCIRTemp.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelDCIRTemp.Style.BorderTopWidth = 1;
            this.groupPanelDCIRTemp.Style.CornerDiameter = 4;
            this.groupPanelDCIRTemp.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelDCIRTemp.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelDCIRTemp.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanelDCIRTemp.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanelDCIRTemp.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelDCIRTemp.TabIndex = 43;
            this.groupPanelDCIRTemp.Text = "温度";
            // 
            // comboBoxValueType
            // 
            this.comboBoxValueType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxValueType.FormattingEnabled = true;
            this.comboBoxValueType.ItemHeight = 12;
            this.comboBoxValueType.Location = new System.Drawing.Point(260, 2);
            this.comboBoxValueType.Name = "comboBoxValueType";
            this.comboBoxValueType.Size = new System.Drawing.Size(94, 20);
            this.comboBoxValueType.TabIndex = 43;
            // 
            // txtValueType
            // 
            this.txtValueType.AutoSize = true;
            this.txtValueType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.txtValueType.Location = new System.Drawing.Point(199, 6);
            this.txtValueType.Name = "txtValueType";
            this.txtValueType.Size = new System.Drawing.Size(59, 12);
            this.txtValueType.TabIndex = 44;
            this.txtValueType.Text = "取值类型:";
            // 
            // groupPanelFitCapacity
            // 
            this.groupPanelFitCapacity.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelFitCapacity.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelFitCapacity.Controls.Add(this.TextBoxFitCapacityC);
            this.groupPanelFitCapacity.Controls.Add(this.checkBoxFitCapacity);
            this.groupPanelFitCapacity.Controls.Add(this.txtFitCapacityD);
            this.groupPanelFitCapacity.Controls.Add(this.TextBoxFitCapacityD);
            this.groupPanelFitCapacity.Controls.Add(this.labeltxtFitCapacityDefaultValue);
            this.groupPanelFitCapacity.Controls.Add(this.labeltxtFitCapacityFormula);
            this.groupPanelFitCapacity.Controls.Add(this.TextBoxFitCapacityA);
            this.groupPanelFitCapacity.Controls.Add(this.txtFitCapacityC);
            this.groupPanelFitCapacity.Controls.Add(this.TextBoxFitCapacityB);
            this.groupPanelFitCapacity.Controls.Add(this.txtFitCapacityB);
            this.groupPanelFitCapacity.Controls.Add(this.txtFitCapacityA);
            this.groupPanelFitCapacity.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanelFitCapacity.DrawTitleBox = false;
            this.groupPanelFitCapacity.Location = new System.Drawing.Point(4, 11);
            this.groupPanelFitCapacity.Name = "groupPanelFitCapacity";
            this.groupPanelFitCapacity.Size = new System.Drawing.Size(417, 131);
            // 
            // 
            // 
            this.groupPanelFitCapacity.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanelFitCapacity.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanelFitCapacity.Style.BackColorGradientAngle = 90;
            this.groupPanelFitCapacity.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelFitCapacity.Style.BorderBottomWidth = 1;
            this.groupPanelFitCapacity.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelFitCapacity.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelFitCapacity.Style.BorderLeftWidth = 1;
            this.groupPanelFitCapacity.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelFitCapacity.Style.BorderRightWidth = 1;
            this.groupPanelFitCapacity.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelFitCapacity.Style.BorderTopWidth = 1;
            this.groupPanelFitCapacity.Style.CornerDiameter = 4;
            this.groupPanelFitCapacity.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelFitCapacity.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelFitCapacity.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanelFitCapacity.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanelFitCapacity.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelFitCapacity.TabIndex = 44;
            this.groupPanelFitCapacity.Text = "拟合容量";
            // 
            // TextBoxFitCapacityC
            // 
            this.TextBoxFitCapacityC.Location = new System.Drawing.Point(74, 78);
            this.TextBoxFitCapacityC.Name = "TextBoxFitCapacityC";
            this.TextBoxFitCapacityC.Size = new System.Drawing.Size(90, 21);
            this.TextBoxFitCapacityC.TabIndex = 45;
            this.TextBoxFitCapacityC.TextInputType = CommonCtrl.LimitTextBox.InputType.IntNum;
            // 
            // checkBoxFitCapacity
            // 
            this.checkBoxFitCapacity.AutoSize = true;
            this.checkBoxFitCapacity.ForeColor = System.Drawing.Color.Black;
            this.checkBoxFitCapacity.Location = new System.Drawing.Point(12, 15);
            this.checkBoxFitCapacity.Name = "checkBoxFitCapacity";
            this.checkBoxFitCapacity.Size = new System.Drawing.Size(15, 14);
            this.checkBoxFitCapacity.TabIndex = 53;
            this.checkBoxFitCapacity.UseVisualStyleBackColor = true;
            this.checkBoxFitCapacity.CheckedChanged += new System.EventHandler(this.checkBoxFitCapacity_CheckedChanged);
            // 
            // txtFitCapacityD
            // 
            this.txtFitCapacityD.AutoSize = true;
            this.txtFitCapacityD.Location = new System.Drawing.Point(226, 83);
            this.txtFitCapacityD.Name = "txtFitCapacityD";
            this.txtFitCapacityD.Size = new System.Drawing.Size(35, 12);
            this.txtFitCapacityD.TabIndex = 52;
            this.txtFitCapacityD.Text = "D值：";
            // 
            // TextBoxFitCapacityD
            // 
            this.TextBoxFitCapacityD.Location = new System.Drawing.Point(261, 79);
            this.TextBoxFitCapacityD.Name = "TextBoxFitCapacityD";
            this.TextBoxFitCapacityD.Size = new System.Drawing.Size(90, 21);
            this.TextBoxFitCapacityD.TabIndex = 51;
            this.TextBoxFitCapacityD.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            // 
            // labeltxtFitCapacityDefaultValue
            // 
            this.labeltxtFitCapacityDefaultValue.ForeColor = System.Drawing.Color.Red;
            this.labeltxtFitCapacityDefaultValue.Location = new System.Drawing.Point(41, 29);
            this.labeltxtFitCapacityDefaultValue.Name = "labeltxtFitCapacityDefaultValue";
            this.labeltxtFitCapacityDefaultValue.Size = new System.Drawing.Size(346, 12);
            this.labeltxtFitCapacityDefaultValue.TabIndex = 50;
            this.labeltxtFitCapacityDefaultValue.Text = "默认值:A(25)  B(1.0746)  C(25)  D(1.0746)";
            // 
            // labeltxtFitCapacityFormula
            // 
            this.labeltxtFitCapacityFormula.Font = new System.Drawing.Font("宋体", 9F);
            this.labeltxtFitCapacityFormula.Location = new System.Drawing.Point(41, 2);
            this.labeltxtFitCapacityFormula.Name = "labeltxtFitCapacityFormula";
            this.labeltxtFitCapacityFormula.Size = new System.Drawing.Size(346, 27);
            this.labeltxtFitCapacityFormula.TabIndex = 49;
            this.labeltxtFitCapacityFormula.Text = "拟合容量公式：测试容量(mAh)*(A * B + 测试开始温度(℃) - C) / (D * 测试开始温度(℃)) ";
            // 
            // TextBoxFitCapacityA
            // 
            this.TextBoxFitCapacityA.Location = new System.Drawing.Point(74, 47);
            this.TextBoxFitCapacityA.Name = "TextBoxFitCapacityA";
            this.TextBoxFitCapacityA.Size = new System.Drawing.Size(90, 21);
            this.TextBoxFitCapacityA.TabIndex = 43;
            this.TextBoxFitCapacityA.TextInputType = CommonCtrl.LimitTextBox.InputType.IntNum;
            // 
            // txtFitCapacityC
            // 
            this.txtFitCapacityC.AutoSize = true;
            this.txtFitCapacityC.Location = new System.Drawing.Point(40, 82);
            this.txtFitCapacityC.Name = "txtFitCapacityC";
            this.txtFitCapacityC.Size = new System.Drawing.Size(35, 12);
            this.txtFitCapacityC.TabIndex = 46;
            this.txtFitCapacityC.Text = "C值：";
            // 
            // TextBoxFitCapacityB
            // 
            this.TextBoxFitCapacityB.Location = new System.Drawing.Point(261, 47);
            this.TextBoxFitCapacityB.Name = "TextBoxFitCapacityB";
            this.TextBoxFitCapacityB.Size = new System.Drawing.Size(90, 21);
            this.TextBoxFitCapacityB.TabIndex = 44;
            this.TextBoxFitCapacityB.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            // 
            // txtFitCapacityB
            // 
            this.txtFitCapacityB.AutoSize = true;
            this.txtFitCapacityB.Location = new System.Drawing.Point(226, 51);
            this.txtFitCapacityB.Name = "txtFitCapacityB";
            this.txtFitCapacityB.Size = new System.Drawing.Size(35, 12);
            this.txtFitCapacityB.TabIndex = 47;
            this.txtFitCapacityB.Text = "B值：";
            // 
            // txtFitCapacityA
            // 
            this.txtFitCapacityA.AutoSize = true;
            this.txtFitCapacityA.Location = new System.Drawing.Point(40, 51);
            this.txtFitCapacityA.Name = "txtFitCapacityA";
            this.txtFitCapacityA.Size = new System.Drawing.Size(35, 12);
            this.txtFitCapacityA.TabIndex = 48;
            this.txtFitCapacityA.Text = "A值：";
            // 
            // txtFitParamNCR
            // 
            this.txtFitParamNCR.AutoSize = true;
            this.txtFitParamNCR.Location = new System.Drawing.Point(16, 40);
            this.txtFitParamNCR.Name = "txtFitParamNCR";
            this.txtFitParamNCR.Size = new System.Drawing.Size(35, 12);
            this.txtFitParamNCR.TabIndex = 46;
            this.txtFitParamNCR.Text = "NCR：";
            // 
            // TextBoxFitParamNCR
            // 
            this.TextBoxFitParamNCR.Location = new System.Drawing.Point(77, 36);
            this.TextBoxFitParamNCR.Name = "TextBoxFitParamNCR";
            this.TextBoxFitParamNCR.Size = new System.Drawing.Size(94, 21);
            this.TextBoxFitParamNCR.TabIndex = 45;
            this.TextBoxFitParamNCR.TextInputType = CommonCtrl.LimitTextBox.InputType.IntNum;
            // 
            // groupPanelExportData
            // 
            this.groupPanelExportData.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelExportData.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelExportData.Controls.Add(this.checkBoxIsFitDcirCap);
            this.groupPanelExportData.Controls.Add(this.label1);
            this.groupPanelExportData.Controls.Add(this.limitTextBox1);
            this.groupPanelExportData.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanelExportData.DrawTitleBox = false;
            this.groupPanelExportData.Location = new System.Drawing.Point(4, 481);
            this.groupPanelExportData.Name = "groupPanelExportData";
            this.groupPanelExportData.Size = new System.Drawing.Size(417, 55);
            // 
            // 
            // 
            this.groupPanelExportData.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanelExportData.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanelExportData.Style.BackColorGradientAngle = 90;
            this.groupPanelExportData.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelExportData.Style.BorderBottomWidth = 1;
            this.groupPanelExportData.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelExportData.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelExportData.Style.BorderLeftWidth = 1;
            this.groupPanelExportData.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelExportData.Style.BorderRightWidth = 1;
            this.groupPanelExportData.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelExportData.Style.BorderTopWidth = 1;
            this.groupPanelExportData.Style.CornerDiameter = 4;
            this.groupPanelExportData.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelExportData.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelExportData.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanelExportData.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanelExportData.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelExportData.TabIndex = 47;
            this.groupPanelExportData.Text = "导数据";
            // 
            // checkBoxIsFitDcirCap
            // 
            this.checkBoxIsFitDcirCap.AutoSize = true;
            this.checkBoxIsFitDcirCap.Location = new System.Drawing.Point(12, 3);
            this.checkBoxIsFitDcirCap.Name = "checkBoxIsFitDcirCap";
            this.checkBoxIsFitDcirCap.Size = new System.Drawing.Size(180, 16);
            this.checkBoxIsFitDcirCap.TabIndex = 68;
            this.checkBoxIsFitDcirCap.Text = "是否自动拟合DCIR和拟合容量";
            this.checkBoxIsFitDcirCap.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 46;
            this.label1.Text = "NCR：";
            // 
            // limitTextBox1
            // 
            this.limitTextBox1.Location = new System.Drawing.Point(77, 39);
            this.limitTextBox1.Name = "limitTextBox1";
            this.limitTextBox1.Size = new System.Drawing.Size(94, 21);
            this.limitTextBox1.TabIndex = 45;
            this.limitTextBox1.TextInputType = CommonCtrl.LimitTextBox.InputType.IntNum;
            // 
            // AutoLineConfigFitParam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(433, 560);
            this.Controls.Add(this.groupPanelExportData);
            this.Controls.Add(this.groupPanelFitCapacity);
            this.Controls.Add(this.groupPanelDCIRTemp);
            this.Controls.Add(this.groupPanelFitDCIR);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AutoLineConfigFitParam";
            this.Text = "AutoLineConfigFitParam";
            this.groupPanelFitDCIR.ResumeLayout(false);
            this.groupPanelFitDCIR.PerformLayout();
            this.groupPanelDCIRTemp.ResumeLayout(false);
            this.groupPanelDCIRTemp.PerformLayout();
            this.groupPanelFitCapacity.ResumeLayout(false);
            this.groupPanelFitCapacity.PerformLayout();
            this.groupPanelExportData.ResumeLayout(false);
            this.groupPanelExportData.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labeltxtFitDCIRFormula;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelFitDCIR;
        private System.Windows.Forms.Label txtFitDcirZ;
        private CommonCtrl.LimitTextBox TextBoxFitDcirZ;
        private System.Windows.Forms.Label txtFitDcirQ;
        private CommonCtrl.LimitTextBox TextBoxFitDcirQ;
        private System.Windows.Forms.Label txtFitDcirP;
        private CommonCtrl.LimitTextBox TextBoxFitDcirP;
        private System.Windows.Forms.Label txtFitDcirN;
        private CommonCtrl.LimitTextBox TextBoxFitDcirN;
        private System.Windows.Forms.Label txtFitDcirM;
        private System.Windows.Forms.Label txtFitDcirY;
        private System.Windows.Forms.Label txtFitDcirX;
        private CommonCtrl.LimitTextBox TextBoxFitDcirM;
        private CommonCtrl.LimitTextBox TextBoxFitDcirY;
        private CommonCtrl.LimitTextBox TextBoxFitDcirX;
        private System.Windows.Forms.Label labeltxtFitDCIRDefaultValue;
        private System.Windows.Forms.CheckBox checkBoxFitDCIR;
        private System.Windows.Forms.Label txtTimeRange;
        private System.Windows.Forms.ComboBox comboBoxTimeRange;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelDCIRTemp;
        private System.Windows.Forms.ComboBox comboBoxValueType;
        private System.Windows.Forms.Label txtValueType;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelFitCapacity;
        private System.Windows.Forms.CheckBox checkBoxFitCapacity;
        private System.Windows.Forms.Label txtFitCapacityD;
        private CommonCtrl.LimitTextBox TextBoxFitCapacityD;
        private System.Windows.Forms.Label labeltxtFitCapacityDefaultValue;
        private System.Windows.Forms.Label labeltxtFitCapacityFormula;
        private CommonCtrl.LimitTextBox TextBoxFitCapacityA;
        private System.Windows.Forms.Label txtFitCapacityC;
        private CommonCtrl.LimitTextBox TextBoxFitCapacityB;
        private System.Windows.Forms.Label txtFitCapacityB;
        private CommonCtrl.LimitTextBox TextBoxFitCapacityC;
        private System.Windows.Forms.Label txtFitCapacityA;
        private System.Windows.Forms.Label txtFitParamNCR;
        private CommonCtrl.LimitTextBox TextBoxFitParamNCR;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelExportData;
        private System.Windows.Forms.CheckBox checkBoxIsFitDcirCap;
        private System.Windows.Forms.Label label1;
        private CommonCtrl.LimitTextBox limitTextBox1;
    }
}
