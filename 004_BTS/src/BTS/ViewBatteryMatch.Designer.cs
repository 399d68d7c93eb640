namespace BTS
{
    public partial class ViewBatteryMatch
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容
        /// </summary>
        private void InitializeComponent()
        {
	        this.components = new System.ComponentModel.Container();
	        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewBatteryMatch));
	        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
	        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
	        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
	        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
	        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
	        this.groupBoxRange = new CommonCtrl.GroupBoxExBorder();
	        this.lblUnitOpenVolt = new CommonCtrl.NwLabel();
	        this.label24 = new CommonCtrl.NwLabel();
	        this.txtOpenVoltMax = new CommonCtrl.LimitTextBox();
	        this.txtOpenVoltMin = new CommonCtrl.LimitTextBox();
	        this.checkBoxOpenVolt = new CommonCtrl.NwCtrlEx.NwCheckBox();
	        this.lblUnitEndVolt = new CommonCtrl.NwLabel();
	        this.label18 = new CommonCtrl.NwLabel();
	        this.txtEndVoltMax = new CommonCtrl.LimitTextBox();
	        this.txtEndVoltMin = new CommonCtrl.LimitTextBox();
	        this.checkBoxEndVolt = new CommonCtrl.NwCtrlEx.NwCheckBox();
	        this.lblUnitPlatCap3 = new CommonCtrl.NwLabel();
	        this.label20 = new CommonCtrl.NwLabel();
	        this.txtPlatCap3Max = new CommonCtrl.LimitTextBox();
	        this.txtPlatCap3Min = new CommonCtrl.LimitTextBox();
	        this.checkBoxPlatCap3 = new CommonCtrl.NwCtrlEx.NwCheckBox();
	        this.lblUnitIR = new CommonCtrl.NwLabel();
	        this.label14 = new CommonCtrl.NwLabel();
	        this.txtIRMax = new CommonCtrl.LimitTextBox();
	        this.txtIRMin = new CommonCtrl.LimitTextBox();
	        this.checkBoxIR = new CommonCtrl.NwCtrlEx.NwCheckBox();
	        this.lblUnitPlatCap2 = new CommonCtrl.NwLabel();
	        this.label16 = new CommonCtrl.NwLabel();
	        this.txtPlatCap2Max = new CommonCtrl.LimitTextBox();
	        this.txtPlatCap2Min = new CommonCtrl.LimitTextBox();
	        this.checkBoxPlatCap2 = new CommonCtrl.NwCtrlEx.NwCheckBox();
	        this.lblUnitWeakPerc = new CommonCtrl.NwLabel();
	        this.label10 = new CommonCtrl.NwLabel();
	        this.txtWeakPercMax = new CommonCtrl.LimitTextBox();
	        this.txtWeakPercMin = new CommonCtrl.LimitTextBox();
	        this.checkBoxWeakPerc = new CommonCtrl.NwCtrlEx.NwCheckBox();
	        this.lblUnitPlatCap1 = new CommonCtrl.NwLabel();
	        this.label12 = new CommonCtrl.NwLabel();
	        this.txtPlatCap1Max = new CommonCtrl.LimitTextBox();
	        this.txtPlatCap1Min = new CommonCtrl.LimitTextBox();
	        this.checkBoxPlatCap1 = new CommonCtrl.NwCtrlEx.NwCheckBox();
	        this.lblUnitDcrEff = new CommonCtrl.NwLabel();
	        this.label6 = new CommonCtrl.NwLabel();
	        this.txtDcrEffMax = new CommonCtrl.LimitTextBox();
	        this.txtDcrEffMin = new CommonCtrl.LimitTextBox();
	        this.checkBoxDcrEff = new CommonCtrl.NwCtrlEx.NwCheckBox();
	        this.lblUnitDChgTime = new CommonCtrl.NwLabel();
	        this.label8 = new CommonCtrl.NwLabel();
	        this.txtDChgTimeMax = new CommonCtrl.LimitTextBox();
	        this.txtDChgTimeMin = new CommonCtrl.LimitTextBox();
	        this.checkBoxDChgTime = new CommonCtrl.NwCtrlEx.NwCheckBox();
	        this.lblUnitMidVolt = new CommonCtrl.NwLabel();
	        this.label4 = new CommonCtrl.NwLabel();
	        this.txtMidVoltMax = new CommonCtrl.LimitTextBox();
	        this.txtMidVoltMin = new CommonCtrl.LimitTextBox();
	        this.checkBoxMidVolt = new CommonCtrl.NwCtrlEx.NwCheckBox();
	        this.lblUnitDChgCap = new CommonCtrl.NwLabel();
	        this.label1 = new CommonCtrl.NwLabel();
	        this.txtDChgCapMax = new CommonCtrl.LimitTextBox();
	        this.txtDChgCapMin = new CommonCtrl.LimitTextBox();
	        this.checkBoxDChgCap = new CommonCtrl.NwCtrlEx.NwCheckBox();
	        this.lblMax2 = new CommonCtrl.NwLabel();
	        this.lblMin2 = new CommonCtrl.NwLabel();
	        this.lblMax = new CommonCtrl.NwLabel();
	        this.lblMin = new CommonCtrl.NwLabel();
	        this.groupBoxTeamRange = new CommonCtrl.GroupBoxExBorder();
	        this.lblTip = new CommonCtrl.NwLabel();
	        this.lblUnitOpenVoltTeam = new CommonCtrl.NwLabel();
	        this.txtOpenVoltStdDev = new CommonCtrl.LimitTextBox();
	        this.txtOpenVoltMaxDiff = new CommonCtrl.LimitTextBox();
	        this.checkBoxOpenVoltTeam = new CommonCtrl.NwCtrlEx.NwCheckBox();
	        this.lblUnitEndVoltTeam = new CommonCtrl.NwLabel();
	        this.txtEndVoltStdDev = new CommonCtrl.LimitTextBox();
	        this.txtEndVoltMaxDiff = new CommonCtrl.LimitTextBox();
	        this.checkBoxEndVoltTeam = new CommonCtrl.NwCtrlEx.NwCheckBox();
	        this.lblUnitPlatCap3Team = new CommonCtrl.NwLabel();
	        this.txtPlatCap3StdDev = new CommonCtrl.LimitTextBox();
	        this.txtPlatCap3MaxDiff = new CommonCtrl.LimitTextBox();
	        this.checkBoxPlatCap3Team = new CommonCtrl.NwCtrlEx.NwCheckBox();
	        this.lblUnitIRTeam = new CommonCtrl.NwLabel();
	        this.txtIRStdDev = new CommonCtrl.LimitTextBox();
	        this.txtIRMaxDiff = new CommonCtrl.LimitTextBox();
	        this.checkBoxIRTeam = new CommonCtrl.NwCtrlEx.NwCheckBox();
	        this.lblUnitPlatCap2Team = new CommonCtrl.NwLabel();
	        this.txtPlatCap2StdDev = new CommonCtrl.LimitTextBox();
	        this.txtPlatCap2MaxDiff = new CommonCtrl.LimitTextBox();
	        this.checkBoxPlatCap2Team = new CommonCtrl.NwCtrlEx.NwCheckBox();
	        this.lblUnitWeakPercTeam = new CommonCtrl.NwLabel();
	        this.txtWeakPercStdDev = new CommonCtrl.LimitTextBox();
	        this.txtWeakPercMaxDiff = new CommonCtrl.LimitTextBox();
	        this.checkBoxWeakPercTeam = new CommonCtrl.NwCtrlEx.NwCheckBox();
	        this.lblUnitPlatCap1Team = new CommonCtrl.NwLabel();
	        this.txtPlatCap1StdDev = new CommonCtrl.LimitTextBox();
	        this.txtPlatCap1MaxDiff = new CommonCtrl.LimitTextBox();
	        this.checkBoxPlatCap1Team = new CommonCtrl.NwCtrlEx.NwCheckBox();
	        this.lblUnitDcrEffTeam = new CommonCtrl.NwLabel();
	        this.txtDcrEffStdDev = new CommonCtrl.LimitTextBox();
	        this.txtDcrEffMaxDiff = new CommonCtrl.LimitTextBox();
	        this.checkBoxDcrEffTeam = new CommonCtrl.NwCtrlEx.NwCheckBox();
	        this.lblUnitDChgTimeTeam = new CommonCtrl.NwLabel();
	        this.txtDChgTimeStdDev = new CommonCtrl.LimitTextBox();
	        this.txtDChgTimeMaxDiff = new CommonCtrl.LimitTextBox();
	        this.checkBoxDChgTimeTeam = new CommonCtrl.NwCtrlEx.NwCheckBox();
	        this.lblUnitMidVoltTeam = new CommonCtrl.NwLabel();
	        this.txtMidVoltStdDev = new CommonCtrl.LimitTextBox();
	        this.txtMidVoltMaxDiff = new CommonCtrl.LimitTextBox();
	        this.checkBoxMidVoltTeam = new CommonCtrl.NwCtrlEx.NwCheckBox();
	        this.lblUnitDChgCapTeam = new CommonCtrl.NwLabel();
	        this.txtDChgCapStdDev = new CommonCtrl.LimitTextBox();
	        this.txtDChgCapMaxDiff = new CommonCtrl.LimitTextBox();
	        this.checkBoxDChgCapTeam = new CommonCtrl.NwCtrlEx.NwCheckBox();
	        this.lblStdDev2 = new CommonCtrl.NwLabel();
	        this.lblMaxDiff2 = new CommonCtrl.NwLabel();
	        this.lblStdDev = new CommonCtrl.NwLabel();
	        this.lblMaxDiff = new CommonCtrl.NwLabel();
	        this.lblCountEvery = new CommonCtrl.NwLabel();
	        this.txtCount = new CommonCtrl.LimitTextBox();
	        this.lblCount = new CommonCtrl.NwLabel();
	        this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
	        this.dataGridViewResultDetail = new CommonCtrl.DataGridViewNF();
	        this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
	        this.colGroupNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
	        this.colDevChl = new System.Windows.Forms.DataGridViewTextBoxColumn();
	        this.dataGridViewGroupView = new CommonCtrl.DataGridViewNF();
	        this.ColChkSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
	        this.ColTxtSerial = new System.Windows.Forms.DataGridViewTextBoxColumn();
	        this.ColBattCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
	        this.ColChkLight = new System.Windows.Forms.DataGridViewCheckBoxColumn();
	        this.btnMatch = new CommonCtrl.ButtonExYellow();
	        this.btnOpen = new CommonCtrl.ButtonExYellow();
	        this.btnSave = new CommonCtrl.ButtonExYellow();
	        this.ProgressMatchSelect = new DevComponents.DotNetBar.Controls.CircularProgress();
	        this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
	        this.treeViewDevType = new DevComponents.AdvTree.AdvTree();
	        this.imageListOnline = new System.Windows.Forms.ImageList(this.components);
	        this.groupBoxRange.SuspendLayout();
	        this.groupBoxTeamRange.SuspendLayout();
	        ((System.ComponentModel.ISupportInitialize)(this.dataGridViewResultDetail)).BeginInit();
	        ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGroupView)).BeginInit();
	        ((System.ComponentModel.ISupportInitialize)(this.treeViewDevType)).BeginInit();
	        this.SuspendLayout();
	        // 
	        // groupBoxRange
	        // 
	        this.groupBoxRange.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
	        this.groupBoxRange.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
	        this.groupBoxRange.Controls.Add(this.lblUnitOpenVolt);
	        this.groupBoxRange.Controls.Add(this.label24);
	        this.groupBoxRange.Controls.Add(this.txtOpenVoltMax);
	        this.groupBoxRange.Controls.Add(this.txtOpenVoltMin);
	        this.groupBoxRange.Controls.Add(this.checkBoxOpenVolt);
	        this.groupBoxRange.Controls.Add(this.lblUnitEndVolt);
	        this.groupBoxRange.Controls.Add(this.label18);
	        this.groupBoxRange.Controls.Add(this.txtEndVoltMax);
	        this.groupBoxRange.Controls.Add(this.txtEndVoltMin);
	        this.groupBoxRange.Controls.Add(this.checkBoxEndVolt);
	        this.groupBoxRange.Controls.Add(this.lblUnitPlatCap3);
	        this.groupBoxRange.Controls.Add(this.label20);
	        this.groupBoxRange.Controls.Add(this.txtPlatCap3Max);
	        this.groupBoxRange.Controls.Add(this.txtPlatCap3Min);
	        this.groupBoxRange.Controls.Add(this.checkBoxPlatCap3);
	        this.groupBoxRange.Controls.Add(this.lblUnitIR);
	        this.groupBoxRange.Controls.Add(this.label14);
	        this.groupBoxRange.Controls.Add(this.txtIRMax);
	        this.groupBoxRange.Controls.Add(this.txtIRMin);
	        this.groupBoxRange.Controls.Add(this.checkBoxIR);
	        this.groupBoxRange.Controls.Add(this.lblUnitPlatCap2);
	        this.groupBoxRange.Controls.Add(this.label16);
	        this.groupBoxRange.Controls.Add(this.txtPlatCap2Max);
	        this.groupBoxRange.Controls.Add(this.txtPlatCap2Min);
	        this.groupBoxRange.Controls.Add(this.checkBoxPlatCap2);
	        this.groupBoxRange.Controls.Add(this.lblUnitWeakPerc);
	        this.groupBoxRange.Controls.Add(this.label10);
	        this.groupBoxRange.Controls.Add(this.txtWeakPercMax);
	        this.groupBoxRange.Controls.Add(this.txtWeakPercMin);
	        this.groupBoxRange.Controls.Add(this.checkBoxWeakPerc);
	        this.groupBoxRange.Controls.Add(this.lblUnitPlatCap1);
	        this.groupBoxRange.Controls.Add(this.label12);
	        this.groupBoxRange.Controls.Add(this.txtPlatCap1Max);
	        this.groupBoxRange.Controls.Add(this.txtPlatCap1Min);
	        this.groupBoxRange.Controls.Add(this.checkBoxPlatCap1);
	        this.groupBoxRange.Controls.Add(this.lblUnitDcrEff);
	        this.groupBoxRange.Controls.Add(this.label6);
	        this.groupBoxRange.Controls.Add(this.txtDcrEffMax);
	        this.groupBoxRange.Controls.Add(this.txtDcrEffMin);
	        this.groupBoxRange.Controls.Add(this.checkBoxDcrEff);
	        this.groupBoxRange.Controls.Add(this.lblUnitDChgTime);
	        this.groupBoxRange.Controls.Add(this.label8);
	        this.groupBoxRange.Controls.Add(this.txtDChgTimeMax);
	        this.groupBoxRange.Controls.Add(this.txtDChgTimeMin);
	        this.groupBoxRange.Controls.Add(this.checkBoxDChgTime);
	        this.groupBoxRange.Controls.Add(this.lblUnitMidVolt);
	        this.groupBoxRange.Controls.Add(this.label4);
	        this.groupBoxRange.Controls.Add(this.txtMidVoltMax);
	        this.groupBoxRange.Controls.Add(this.txtMidVoltMin);
	        this.groupBoxRange.Controls.Add(this.checkBoxMidVolt);
	        this.groupBoxRange.Controls.Add(this.lblUnitDChgCap);
	        this.groupBoxRange.Controls.Add(this.label1);
	        this.groupBoxRange.Controls.Add(this.txtDChgCapMax);
	        this.groupBoxRange.Controls.Add(this.txtDChgCapMin);
	        this.groupBoxRange.Controls.Add(this.checkBoxDChgCap);
	        this.groupBoxRange.Controls.Add(this.lblMax2);
	        this.groupBoxRange.Controls.Add(this.lblMin2);
	        this.groupBoxRange.Controls.Add(this.lblMax);
	        this.groupBoxRange.Controls.Add(this.lblMin);
	        this.groupBoxRange.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
	        this.groupBoxRange.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.groupBoxRange.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.groupBoxRange.Location = new System.Drawing.Point(12, 9);
	        this.groupBoxRange.Name = "groupBoxRange";
	        this.groupBoxRange.Size = new System.Drawing.Size(514, 258);
	        this.groupBoxRange.TabIndex = 0;
	        this.groupBoxRange.TabStop = false;
	        this.groupBoxRange.Text = "参与配组数据范围";
	        this.groupBoxRange.Paint += new System.Windows.Forms.PaintEventHandler(this.grpBorderColor_Paint);
	        // 
	        // lblUnitOpenVolt
	        // 
	        this.lblUnitOpenVolt.AutoSize = true;
	        this.lblUnitOpenVolt.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.lblUnitOpenVolt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.lblUnitOpenVolt.Location = new System.Drawing.Point(229, 202);
	        this.lblUnitOpenVolt.Name = "lblUnitOpenVolt";
	        this.lblUnitOpenVolt.Size = new System.Drawing.Size(16, 17);
	        this.lblUnitOpenVolt.TabIndex = 58;
	        this.lblUnitOpenVolt.Text = "V";
	        // 
	        // label24
	        // 
	        this.label24.AutoSize = true;
	        this.label24.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.label24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.label24.Location = new System.Drawing.Point(158, 203);
	        this.label24.Name = "label24";
	        this.label24.Size = new System.Drawing.Size(17, 17);
	        this.label24.TabIndex = 57;
	        this.label24.Text = "~";
	        // 
	        // txtOpenVoltMax
	        // 
	        this.txtOpenVoltMax.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
	        this.txtOpenVoltMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.txtOpenVoltMax.Enabled = false;
	        this.txtOpenVoltMax.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.txtOpenVoltMax.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.txtOpenVoltMax.Location = new System.Drawing.Point(175, 199);
	        this.txtOpenVoltMax.MaxLength = 7;
	        this.txtOpenVoltMax.Name = "txtOpenVoltMax";
	        this.txtOpenVoltMax.Size = new System.Drawing.Size(50, 23);
	        this.txtOpenVoltMax.TabIndex = 56;
	        this.txtOpenVoltMax.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtOpenVoltMax.TextEncode")));
	        // 
	        // txtOpenVoltMin
	        // 
	        this.txtOpenVoltMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
	        this.txtOpenVoltMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.txtOpenVoltMin.Enabled = false;
	        this.txtOpenVoltMin.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.txtOpenVoltMin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.txtOpenVoltMin.Location = new System.Drawing.Point(107, 199);
	        this.txtOpenVoltMin.MaxLength = 7;
	        this.txtOpenVoltMin.Name = "txtOpenVoltMin";
	        this.txtOpenVoltMin.Size = new System.Drawing.Size(50, 23);
	        this.txtOpenVoltMin.TabIndex = 55;
	        this.txtOpenVoltMin.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtOpenVoltMin.TextEncode")));
	        // 
	        // checkBoxOpenVolt
	        // 
	        this.checkBoxOpenVolt.AutoSize = true;
	        this.checkBoxOpenVolt.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.checkBoxOpenVolt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.checkBoxOpenVolt.Location = new System.Drawing.Point(11, 200);
	        this.checkBoxOpenVolt.Name = "checkBoxOpenVolt";
	        this.checkBoxOpenVolt.SelectColor = System.Drawing.Color.Yellow;
	        this.checkBoxOpenVolt.Size = new System.Drawing.Size(75, 21);
	        this.checkBoxOpenVolt.TabIndex = 54;
	        this.checkBoxOpenVolt.Text = "开路电压";
	        this.checkBoxOpenVolt.UseVisualStyleBackColor = true;
	        this.checkBoxOpenVolt.CheckedChanged += new System.EventHandler(this.checkBoxOpenVolt_CheckedChanged);
	        // 
	        // lblUnitEndVolt
	        // 
	        this.lblUnitEndVolt.AutoSize = true;
	        this.lblUnitEndVolt.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.lblUnitEndVolt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.lblUnitEndVolt.Location = new System.Drawing.Point(493, 155);
	        this.lblUnitEndVolt.Name = "lblUnitEndVolt";
	        this.lblUnitEndVolt.Size = new System.Drawing.Size(16, 17);
	        this.lblUnitEndVolt.TabIndex = 53;
	        this.lblUnitEndVolt.Text = "V";
	        // 
	        // label18
	        // 
	        this.label18.AutoSize = true;
	        this.label18.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.label18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.label18.Location = new System.Drawing.Point(424, 149);
	        this.label18.Name = "label18";
	        this.label18.Size = new System.Drawing.Size(17, 17);
	        this.label18.TabIndex = 52;
	        this.label18.Text = "~";
	        // 
	        // txtEndVoltMax
	        // 
	        this.txtEndVoltMax.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
	        this.txtEndVoltMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.txtEndVoltMax.Enabled = false;
	        this.txtEndVoltMax.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.txtEndVoltMax.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.txtEndVoltMax.Location = new System.Drawing.Point(439, 145);
	        this.txtEndVoltMax.MaxLength = 7;
	        this.txtEndVoltMax.Name = "txtEndVoltMax";
	        this.txtEndVoltMax.Size = new System.Drawing.Size(50, 23);
	        this.txtEndVoltMax.TabIndex = 51;
	        this.txtEndVoltMax.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtEndVoltMax.TextEncode")));
	        // 
	        // txtEndVoltMin
	        // 
	        this.txtEndVoltMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
	        this.txtEndVoltMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.txtEndVoltMin.Enabled = false;
	        this.txtEndVoltMin.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.txtEndVoltMin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.txtEndVoltMin.Location = new System.Drawing.Point(372, 145);
	        this.txtEndVoltMin.MaxLength = 7;
	        this.txtEndVoltMin.Name = "txtEndVoltMin";
	        this.txtEndVoltMin.Size = new System.Drawing.Size(50, 23);
	        this.txtEndVoltMin.TabIndex = 50;
	        this.txtEndVoltMin.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtEndVoltMin.TextEncode")));
	        // 
	        // checkBoxEndVolt
	        // 
	        this.checkBoxEndVolt.AutoSize = true;
	        this.checkBoxEndVolt.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.checkBoxEndVolt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.checkBoxEndVolt.Location = new System.Drawing.Point(268, 151);
	        this.checkBoxEndVolt.Name = "checkBoxEndVolt";
	        this.checkBoxEndVolt.SelectColor = System.Drawing.Color.Yellow;
	        this.checkBoxEndVolt.Size = new System.Drawing.Size(75, 21);
	        this.checkBoxEndVolt.TabIndex = 49;
	        this.checkBoxEndVolt.Text = "终止电压";
	        this.checkBoxEndVolt.UseVisualStyleBackColor = true;
	        this.checkBoxEndVolt.CheckedChanged += new System.EventHandler(this.checkBoxEndVolt_CheckedChanged);
	        // 
	        // lblUnitPlatCap3
	        // 
	        this.lblUnitPlatCap3.AutoSize = true;
	        this.lblUnitPlatCap3.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.lblUnitPlatCap3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.lblUnitPlatCap3.Location = new System.Drawing.Point(229, 174);
	        this.lblUnitPlatCap3.Name = "lblUnitPlatCap3";
	        this.lblUnitPlatCap3.Size = new System.Drawing.Size(34, 17);
	        this.lblUnitPlatCap3.TabIndex = 48;
	        this.lblUnitPlatCap3.Text = "mAh";
	        // 
	        // label20
	        // 
	        this.label20.AutoSize = true;
	        this.label20.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.label20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.label20.Location = new System.Drawing.Point(158, 175);
	        this.label20.Name = "label20";
	        this.label20.Size = new System.Drawing.Size(17, 17);
	        this.label20.TabIndex = 47;
	        this.label20.Text = "~";
	        // 
	        // txtPlatCap3Max
	        // 
	        this.txtPlatCap3Max.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
	        this.txtPlatCap3Max.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.txtPlatCap3Max.Enabled = false;
	        this.txtPlatCap3Max.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.txtPlatCap3Max.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.txtPlatCap3Max.Location = new System.Drawing.Point(175, 171);
	        this.txtPlatCap3Max.MaxLength = 7;
	        this.txtPlatCap3Max.Name = "txtPlatCap3Max";
	        this.txtPlatCap3Max.Size = new System.Drawing.Size(50, 23);
	        this.txtPlatCap3Max.TabIndex = 46;
	        this.txtPlatCap3Max.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPlatCap3Max.TextEncode")));
	        // 
	        // txtPlatCap3Min
	        // 
	        this.txtPlatCap3Min.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
	        this.txtPlatCap3Min.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.txtPlatCap3Min.Enabled = false;
	        this.txtPlatCap3Min.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.txtPlatCap3Min.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.txtPlatCap3Min.Location = new System.Drawing.Point(107, 171);
	        this.txtPlatCap3Min.MaxLength = 7;
	        this.txtPlatCap3Min.Name = "txtPlatCap3Min";
	        this.txtPlatCap3Min.Size = new System.Drawing.Size(50, 23);
	        this.txtPlatCap3Min.TabIndex = 45;
	        this.txtPlatCap3Min.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPlatCap3Min.TextEncode")));
	        // 
	        // checkBoxPlatCap3
	        // 
	        this.checkBoxPlatCap3.AutoSize = true;
	        this.checkBoxPlatCap3.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.checkBoxPlatCap3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.checkBoxPlatCap3.Location = new System.Drawing.Point(11, 172);
	        this.checkBoxPlatCap3.Name = "checkBoxPlatCap3";
	        this.checkBoxPlatCap3.SelectColor = System.Drawing.Color.Yellow;
	        this.checkBoxPlatCap3.Size = new System.Drawing.Size(82, 21);
	        this.checkBoxPlatCap3.TabIndex = 44;
	        this.checkBoxPlatCap3.Text = "平台3容量";
	        this.checkBoxPlatCap3.UseVisualStyleBackColor = true;
	        this.checkBoxPlatCap3.CheckedChanged += new System.EventHandler(this.checkBoxPlatCap3_CheckedChanged);
	        // 
	        // lblUnitIR
	        // 
	        this.lblUnitIR.AutoSize = true;
	        this.lblUnitIR.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.lblUnitIR.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.lblUnitIR.Location = new System.Drawing.Point(491, 182);
	        this.lblUnitIR.Name = "lblUnitIR";
	        this.lblUnitIR.Size = new System.Drawing.Size(18, 17);
	        this.lblUnitIR.TabIndex = 43;
	        this.lblUnitIR.Text = "Ω";
	        this.lblUnitIR.Visible = false;
	        // 
	        // label14
	        // 
	        this.label14.AutoSize = true;
	        this.label14.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.label14.Location = new System.Drawing.Point(424, 178);
	        this.label14.Name = "label14";
	        this.label14.Size = new System.Drawing.Size(17, 17);
	        this.label14.TabIndex = 42;
	        this.label14.Text = "~";
	        this.label14.Visible = false;
	        // 
	        // txtIRMax
	        // 
	        this.txtIRMax.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
	        this.txtIRMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.txtIRMax.Enabled = false;
	        this.txtIRMax.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.txtIRMax.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.txtIRMax.Location = new System.Drawing.Point(439, 174);
	        this.txtIRMax.MaxLength = 7;
	        this.txtIRMax.Name = "txtIRMax";
	        this.txtIRMax.Size = new System.Drawing.Size(50, 23);
	        this.txtIRMax.TabIndex = 41;
	        this.txtIRMax.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtIRMax.TextEncode")));
	        this.txtIRMax.Visible = false;
	        // 
	        // txtIRMin
	        // 
	        this.txtIRMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
	        this.txtIRMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.txtIRMin.Enabled = false;
	        this.txtIRMin.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.txtIRMin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.txtIRMin.Location = new System.Drawing.Point(372, 174);
	        this.txtIRMin.MaxLength = 7;
	        this.txtIRMin.Name = "txtIRMin";
	        this.txtIRMin.Size = new System.Drawing.Size(50, 23);
	        this.txtIRMin.TabIndex = 40;
	        this.txtIRMin.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtIRMin.TextEncode")));
	        this.txtIRMin.Visible = false;
	        // 
	        // checkBoxIR
	        // 
	        this.checkBoxIR.AutoSize = true;
	        this.checkBoxIR.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.checkBoxIR.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.checkBoxIR.Location = new System.Drawing.Point(268, 180);
	        this.checkBoxIR.Name = "checkBoxIR";
	        this.checkBoxIR.SelectColor = System.Drawing.Color.Yellow;
	        this.checkBoxIR.Size = new System.Drawing.Size(51, 21);
	        this.checkBoxIR.TabIndex = 39;
	        this.checkBoxIR.Text = "内阻";
	        this.checkBoxIR.UseVisualStyleBackColor = true;
	        this.checkBoxIR.Visible = false;
	        this.checkBoxIR.CheckedChanged += new System.EventHandler(this.checkBoxIR_CheckedChanged);
	        // 
	        // lblUnitPlatCap2
	        // 
	        this.lblUnitPlatCap2.AutoSize = true;
	        this.lblUnitPlatCap2.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.lblUnitPlatCap2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.lblUnitPlatCap2.Location = new System.Drawing.Point(229, 146);
	        this.lblUnitPlatCap2.Name = "lblUnitPlatCap2";
	        this.lblUnitPlatCap2.Size = new System.Drawing.Size(34, 17);
	        this.lblUnitPlatCap2.TabIndex = 38;
	        this.lblUnitPlatCap2.Text = "mAh";
	        // 
	        // label16
	        // 
	        this.label16.AutoSize = true;
	        this.label16.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.label16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.label16.Location = new System.Drawing.Point(158, 147);
	        this.label16.Name = "label16";
	        this.label16.Size = new System.Drawing.Size(17, 17);
	        this.label16.TabIndex = 37;
	        this.label16.Text = "~";
	        // 
	        // txtPlatCap2Max
	        // 
	        this.txtPlatCap2Max.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
	        this.txtPlatCap2Max.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.txtPlatCap2Max.Enabled = false;
	        this.txtPlatCap2Max.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.txtPlatCap2Max.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.txtPlatCap2Max.Location = new System.Drawing.Point(175, 143);
	        this.txtPlatCap2Max.MaxLength = 7;
	        this.txtPlatCap2Max.Name = "txtPlatCap2Max";
	        this.txtPlatCap2Max.Size = new System.Drawing.Size(50, 23);
	        this.txtPlatCap2Max.TabIndex = 36;
	        this.txtPlatCap2Max.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPlatCap2Max.TextEncode")));
	        // 
	        // txtPlatCap2Min
	        // 
	        this.txtPlatCap2Min.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
	        this.txtPlatCap2Min.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.txtPlatCap2Min.Enabled = false;
	        this.txtPlatCap2Min.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.txtPlatCap2Min.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.txtPlatCap2Min.Location = new System.Drawing.Point(107, 143);
	        this.txtPlatCap2Min.MaxLength = 7;
	        this.txtPlatCap2Min.Name = "txtPlatCap2Min";
	        this.txtPlatCap2Min.Size = new System.Drawing.Size(50, 23);
	        this.txtPlatCap2Min.TabIndex = 35;
	        this.txtPlatCap2Min.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPlatCap2Min.TextEncode")));
	        // 
	        // checkBoxPlatCap2
	        // 
	        this.checkBoxPlatCap2.AutoSize = true;
	        this.checkBoxPlatCap2.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.checkBoxPlatCap2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.checkBoxPlatCap2.Location = new System.Drawing.Point(11, 144);
	        this.checkBoxPlatCap2.Name = "checkBoxPlatCap2";
	        this.checkBoxPlatCap2.SelectColor = System.Drawing.Color.Yellow;
	        this.checkBoxPlatCap2.Size = new System.Drawing.Size(82, 21);
	        this.checkBoxPlatCap2.TabIndex = 34;
	        this.checkBoxPlatCap2.Text = "平台2容量";
	        this.checkBoxPlatCap2.UseVisualStyleBackColor = true;
	        this.checkBoxPlatCap2.CheckedChanged += new System.EventHandler(this.checkBoxPlatCap2_CheckedChanged);
	        // 
	        // lblUnitWeakPerc
	        // 
	        this.lblUnitWeakPerc.AutoSize = true;
	        this.lblUnitWeakPerc.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.lblUnitWeakPerc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.lblUnitWeakPerc.Location = new System.Drawing.Point(493, 119);
	        this.lblUnitWeakPerc.Name = "lblUnitWeakPerc";
	        this.lblUnitWeakPerc.Size = new System.Drawing.Size(19, 17);
	        this.lblUnitWeakPerc.TabIndex = 33;
	        this.lblUnitWeakPerc.Text = "%";
	        // 
	        // label10
	        // 
	        this.label10.AutoSize = true;
	        this.label10.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.label10.Location = new System.Drawing.Point(424, 120);
	        this.label10.Name = "label10";
	        this.label10.Size = new System.Drawing.Size(17, 17);
	        this.label10.TabIndex = 32;
	        this.label10.Text = "~";
	        // 
	        // txtWeakPercMax
	        // 
	        this.txtWeakPercMax.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
	        this.txtWeakPercMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.txtWeakPercMax.Enabled = false;
	        this.txtWeakPercMax.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.txtWeakPercMax.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.txtWeakPercMax.Location = new System.Drawing.Point(439, 116);
	        this.txtWeakPercMax.MaxLength = 7;
	        this.txtWeakPercMax.Name = "txtWeakPercMax";
	        this.txtWeakPercMax.Size = new System.Drawing.Size(50, 23);
	        this.txtWeakPercMax.TabIndex = 31;
	        this.txtWeakPercMax.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtWeakPercMax.TextEncode")));
	        // 
	        // txtWeakPercMin
	        // 
	        this.txtWeakPercMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
	        this.txtWeakPercMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.txtWeakPercMin.Enabled = false;
	        this.txtWeakPercMin.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.txtWeakPercMin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.txtWeakPercMin.Location = new System.Drawing.Point(372, 116);
	        this.txtWeakPercMin.MaxLength = 7;
	        this.txtWeakPercMin.Name = "txtWeakPercMin";
	        this.txtWeakPercMin.Size = new System.Drawing.Size(50, 23);
	        this.txtWeakPercMin.TabIndex = 30;
	        this.txtWeakPercMin.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtWeakPercMin.TextEncode")));
	        // 
	        // checkBoxWeakPerc
	        // 
	        this.checkBoxWeakPerc.AutoSize = true;
	        this.checkBoxWeakPerc.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.checkBoxWeakPerc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.checkBoxWeakPerc.Location = new System.Drawing.Point(268, 119);
	        this.checkBoxWeakPerc.Name = "checkBoxWeakPerc";
	        this.checkBoxWeakPerc.SelectColor = System.Drawing.Color.Yellow;
	        this.checkBoxWeakPerc.Size = new System.Drawing.Size(87, 21);
	        this.checkBoxWeakPerc.TabIndex = 29;
	        this.checkBoxWeakPerc.Text = "衰减百分比";
	        this.checkBoxWeakPerc.UseVisualStyleBackColor = true;
	        this.checkBoxWeakPerc.CheckedChanged += new System.EventHandler(this.checkBoxWeakPerc_CheckedChanged);
	        // 
	        // lblUnitPlatCap1
	        // 
	        this.lblUnitPlatCap1.AutoSize = true;
	        this.lblUnitPlatCap1.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.lblUnitPlatCap1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.lblUnitPlatCap1.Location = new System.Drawing.Point(229, 118);
	        this.lblUnitPlatCap1.Name = "lblUnitPlatCap1";
	        this.lblUnitPlatCap1.Size = new System.Drawing.Size(34, 17);
	        this.lblUnitPlatCap1.TabIndex = 28;
	        this.lblUnitPlatCap1.Text = "mAh";
	        // 
	        // label12
	        // 
	        this.label12.AutoSize = true;
	        this.label12.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.label12.Location = new System.Drawing.Point(158, 119);
	        this.label12.Name = "label12";
	        this.label12.Size = new System.Drawing.Size(17, 17);
	        this.label12.TabIndex = 27;
	        this.label12.Text = "~";
	        // 
	        // txtPlatCap1Max
	        // 
	        this.txtPlatCap1Max.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
	        this.txtPlatCap1Max.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.txtPlatCap1Max.Enabled = false;
	        this.txtPlatCap1Max.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.txtPlatCap1Max.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.txtPlatCap1Max.Location = new System.Drawing.Point(175, 115);
	        this.txtPlatCap1Max.MaxLength = 7;
	        this.txtPlatCap1Max.Name = "txtPlatCap1Max";
	        this.txtPlatCap1Max.Size = new System.Drawing.Size(50, 23);
	        this.txtPlatCap1Max.TabIndex = 26;
	        this.txtPlatCap1Max.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPlatCap1Max.TextEncode")));
	        // 
	        // txtPlatCap1Min
	        // 
	        this.txtPlatCap1Min.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
	        this.txtPlatCap1Min.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.txtPlatCap1Min.Enabled = false;
	        this.txtPlatCap1Min.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.txtPlatCap1Min.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.txtPlatCap1Min.Location = new System.Drawing.Point(107, 115);
	        this.txtPlatCap1Min.MaxLength = 7;
	        this.txtPlatCap1Min.Name = "txtPlatCap1Min";
	        this.txtPlatCap1Min.Size = new System.Drawing.Size(50, 23);
	        this.txtPlatCap1Min.TabIndex = 25;
	        this.txtPlatCap1Min.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPlatCap1Min.TextEncode")));
	        // 
	        // checkBoxPlatCap1
	        // 
	        this.checkBoxPlatCap1.AutoSize = true;
	        this.checkBoxPlatCap1.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.checkBoxPlatCap1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.checkBoxPlatCap1.Location = new System.Drawing.Point(11, 116);
	        this.checkBoxPlatCap1.Name = "checkBoxPlatCap1";
	        this.checkBoxPlatCap1.SelectColor = System.Drawing.Color.Yellow;
	        this.checkBoxPlatCap1.Size = new System.Drawing.Size(82, 21);
	        this.checkBoxPlatCap1.TabIndex = 24;
	        this.checkBoxPlatCap1.Text = "平台1容量";
	        this.checkBoxPlatCap1.UseVisualStyleBackColor = true;
	        this.checkBoxPlatCap1.CheckedChanged += new System.EventHandler(this.checkBoxPlatCap1_CheckedChanged);
	        // 
	        // lblUnitDcrEff
	        // 
	        this.lblUnitDcrEff.AutoSize = true;
	        this.lblUnitDcrEff.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.lblUnitDcrEff.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.lblUnitDcrEff.Location = new System.Drawing.Point(493, 91);
	        this.lblUnitDcrEff.Name = "lblUnitDcrEff";
	        this.lblUnitDcrEff.Size = new System.Drawing.Size(19, 17);
	        this.lblUnitDcrEff.TabIndex = 23;
	        this.lblUnitDcrEff.Text = "%";
	        // 
	        // label6
	        // 
	        this.label6.AutoSize = true;
	        this.label6.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.label6.Location = new System.Drawing.Point(424, 91);
	        this.label6.Name = "label6";
	        this.label6.Size = new System.Drawing.Size(17, 17);
	        this.label6.TabIndex = 22;
	        this.label6.Text = "~";
	        // 
	        // txtDcrEffMax
	        // 
	        this.txtDcrEffMax.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
	        this.txtDcrEffMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.txtDcrEffMax.Enabled = false;
	        this.txtDcrEffMax.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.txtDcrEffMax.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.txtDcrEffMax.Location = new System.Drawing.Point(439, 87);
	        this.txtDcrEffMax.MaxLength = 7;
	        this.txtDcrEffMax.Name = "txtDcrEffMax";
	        this.txtDcrEffMax.Size = new System.Drawing.Size(50, 23);
	        this.txtDcrEffMax.TabIndex = 21;
	        this.txtDcrEffMax.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDcrEffMax.TextEncode")));
	        // 
	        // txtDcrEffMin
	        // 
	        this.txtDcrEffMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
	        this.txtDcrEffMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.txtDcrEffMin.Enabled = false;
	        this.txtDcrEffMin.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.txtDcrEffMin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.txtDcrEffMin.Location = new System.Drawing.Point(372, 87);
	        this.txtDcrEffMin.MaxLength = 7;
	        this.txtDcrEffMin.Name = "txtDcrEffMin";
	        this.txtDcrEffMin.Size = new System.Drawing.Size(50, 23);
	        this.txtDcrEffMin.TabIndex = 20;
	        this.txtDcrEffMin.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDcrEffMin.TextEncode")));
	        // 
	        // checkBoxDcrEff
	        // 
	        this.checkBoxDcrEff.AutoSize = true;
	        this.checkBoxDcrEff.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.checkBoxDcrEff.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.checkBoxDcrEff.Location = new System.Drawing.Point(268, 91);
	        this.checkBoxDcrEff.Name = "checkBoxDcrEff";
	        this.checkBoxDcrEff.SelectColor = System.Drawing.Color.Yellow;
	        this.checkBoxDcrEff.Size = new System.Drawing.Size(87, 21);
	        this.checkBoxDcrEff.TabIndex = 19;
	        this.checkBoxDcrEff.Text = "充放电效率";
	        this.checkBoxDcrEff.UseVisualStyleBackColor = true;
	        this.checkBoxDcrEff.CheckedChanged += new System.EventHandler(this.checkBoxDcrEff_CheckedChanged);
	        // 
	        // lblUnitDChgTime
	        // 
	        this.lblUnitDChgTime.AutoSize = true;
	        this.lblUnitDChgTime.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.lblUnitDChgTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.lblUnitDChgTime.Location = new System.Drawing.Point(229, 90);
	        this.lblUnitDChgTime.Name = "lblUnitDChgTime";
	        this.lblUnitDChgTime.Size = new System.Drawing.Size(29, 17);
	        this.lblUnitDChgTime.TabIndex = 18;
	        this.lblUnitDChgTime.Text = "min";
	        // 
	        // label8
	        // 
	        this.label8.AutoSize = true;
	        this.label8.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.label8.Location = new System.Drawing.Point(158, 91);
	        this.label8.Name = "label8";
	        this.label8.Size = new System.Drawing.Size(17, 17);
	        this.label8.TabIndex = 17;
	        this.label8.Text = "~";
	        // 
	        // txtDChgTimeMax
	        // 
	        this.txtDChgTimeMax.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
	        this.txtDChgTimeMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.txtDChgTimeMax.Enabled = false;
	        this.txtDChgTimeMax.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.txtDChgTimeMax.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.txtDChgTimeMax.Location = new System.Drawing.Point(175, 87);
	        this.txtDChgTimeMax.MaxLength = 7;
	        this.txtDChgTimeMax.Name = "txtDChgTimeMax";
	        this.txtDChgTimeMax.Size = new System.Drawing.Size(50, 23);
	        this.txtDChgTimeMax.TabIndex = 16;
	        this.txtDChgTimeMax.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDChgTimeMax.TextEncode")));
	        // 
	        // txtDChgTimeMin
	        // 
	        this.txtDChgTimeMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
	        this.txtDChgTimeMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.txtDChgTimeMin.Enabled = false;
	        this.txtDChgTimeMin.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.txtDChgTimeMin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.txtDChgTimeMin.Location = new System.Drawing.Point(107, 87);
	        this.txtDChgTimeMin.MaxLength = 7;
	        this.txtDChgTimeMin.Name = "txtDChgTimeMin";
	        this.txtDChgTimeMin.Size = new System.Drawing.Size(50, 23);
	        this.txtDChgTimeMin.TabIndex = 15;
	        this.txtDChgTimeMin.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDChgTimeMin.TextEncode")));
	        // 
	        // checkBoxDChgTime
	        // 
	        this.checkBoxDChgTime.AutoSize = true;
	        this.checkBoxDChgTime.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.checkBoxDChgTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.checkBoxDChgTime.Location = new System.Drawing.Point(11, 88);
	        this.checkBoxDChgTime.Name = "checkBoxDChgTime";
	        this.checkBoxDChgTime.SelectColor = System.Drawing.Color.Yellow;
	        this.checkBoxDChgTime.Size = new System.Drawing.Size(75, 21);
	        this.checkBoxDChgTime.TabIndex = 14;
	        this.checkBoxDChgTime.Text = "放电时间";
	        this.checkBoxDChgTime.UseVisualStyleBackColor = true;
	        this.checkBoxDChgTime.CheckedChanged += new System.EventHandler(this.checkBoxDChgTime_CheckedChanged);
	        // 
	        // lblUnitMidVolt
	        // 
	        this.lblUnitMidVolt.AutoSize = true;
	        this.lblUnitMidVolt.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.lblUnitMidVolt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.lblUnitMidVolt.Location = new System.Drawing.Point(493, 61);
	        this.lblUnitMidVolt.Name = "lblUnitMidVolt";
	        this.lblUnitMidVolt.Size = new System.Drawing.Size(16, 17);
	        this.lblUnitMidVolt.TabIndex = 13;
	        this.lblUnitMidVolt.Text = "V";
	        // 
	        // label4
	        // 
	        this.label4.AutoSize = true;
	        this.label4.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.label4.Location = new System.Drawing.Point(424, 62);
	        this.label4.Name = "label4";
	        this.label4.Size = new System.Drawing.Size(17, 17);
	        this.label4.TabIndex = 12;
	        this.label4.Text = "~";
	        // 
	        // txtMidVoltMax
	        // 
	        this.txtMidVoltMax.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
	        this.txtMidVoltMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.txtMidVoltMax.Enabled = false;
	        this.txtMidVoltMax.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.txtMidVoltMax.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.txtMidVoltMax.Location = new System.Drawing.Point(439, 58);
	        this.txtMidVoltMax.MaxLength = 7;
	        this.txtMidVoltMax.Name = "txtMidVoltMax";
	        this.txtMidVoltMax.Size = new System.Drawing.Size(50, 23);
	        this.txtMidVoltMax.TabIndex = 11;
	        this.txtMidVoltMax.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtMidVoltMax.TextEncode")));
	        // 
	        // txtMidVoltMin
	        // 
	        this.txtMidVoltMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
	        this.txtMidVoltMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.txtMidVoltMin.Enabled = false;
	        this.txtMidVoltMin.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.txtMidVoltMin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.txtMidVoltMin.Location = new System.Drawing.Point(372, 58);
	        this.txtMidVoltMin.MaxLength = 7;
	        this.txtMidVoltMin.Name = "txtMidVoltMin";
	        this.txtMidVoltMin.Size = new System.Drawing.Size(50, 23);
	        this.txtMidVoltMin.TabIndex = 10;
	        this.txtMidVoltMin.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtMidVoltMin.TextEncode")));
	        // 
	        // checkBoxMidVolt
	        // 
	        this.checkBoxMidVolt.AutoSize = true;
	        this.checkBoxMidVolt.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.checkBoxMidVolt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.checkBoxMidVolt.Location = new System.Drawing.Point(268, 61);
	        this.checkBoxMidVolt.Name = "checkBoxMidVolt";
	        this.checkBoxMidVolt.SelectColor = System.Drawing.Color.Yellow;
	        this.checkBoxMidVolt.Size = new System.Drawing.Size(99, 21);
	        this.checkBoxMidVolt.TabIndex = 9;
	        this.checkBoxMidVolt.Text = "放电中值电压";
	        this.checkBoxMidVolt.UseVisualStyleBackColor = true;
	        this.checkBoxMidVolt.CheckedChanged += new System.EventHandler(this.checkBoxMidVolt_CheckedChanged);
	        // 
	        // lblUnitDChgCap
	        // 
	        this.lblUnitDChgCap.AutoSize = true;
	        this.lblUnitDChgCap.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.lblUnitDChgCap.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.lblUnitDChgCap.Location = new System.Drawing.Point(229, 62);
	        this.lblUnitDChgCap.Name = "lblUnitDChgCap";
	        this.lblUnitDChgCap.Size = new System.Drawing.Size(34, 17);
	        this.lblUnitDChgCap.TabIndex = 8;
	        this.lblUnitDChgCap.Text = "mAh";
	        // 
	        // label1
	        // 
	        this.label1.AutoSize = true;
	        this.label1.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.label1.Location = new System.Drawing.Point(158, 63);
	        this.label1.Name = "label1";
	        this.label1.Size = new System.Drawing.Size(17, 17);
	        this.label1.TabIndex = 7;
	        this.label1.Text = "~";
	        // 
	        // txtDChgCapMax
	        // 
	        this.txtDChgCapMax.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
	        this.txtDChgCapMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.txtDChgCapMax.Enabled = false;
	        this.txtDChgCapMax.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.txtDChgCapMax.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.txtDChgCapMax.Location = new System.Drawing.Point(175, 59);
	        this.txtDChgCapMax.MaxLength = 7;
	        this.txtDChgCapMax.Name = "txtDChgCapMax";
	        this.txtDChgCapMax.Size = new System.Drawing.Size(50, 23);
	        this.txtDChgCapMax.TabIndex = 6;
	        this.txtDChgCapMax.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDChgCapMax.TextEncode")));
	        // 
	        // txtDChgCapMin
	        // 
	        this.txtDChgCapMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
	        this.txtDChgCapMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.txtDChgCapMin.Enabled = false;
	        this.txtDChgCapMin.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.txtDChgCapMin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.txtDChgCapMin.Location = new System.Drawing.Point(107, 59);
	        this.txtDChgCapMin.MaxLength = 7;
	        this.txtDChgCapMin.Name = "txtDChgCapMin";
	        this.txtDChgCapMin.Size = new System.Drawing.Size(50, 23);
	        this.txtDChgCapMin.TabIndex = 5;
	        this.txtDChgCapMin.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDChgCapMin.TextEncode")));
	        // 
	        // checkBoxDChgCap
	        // 
	        this.checkBoxDChgCap.AutoSize = true;
	        this.checkBoxDChgCap.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.checkBoxDChgCap.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.checkBoxDChgCap.Location = new System.Drawing.Point(11, 60);
	        this.checkBoxDChgCap.Name = "checkBoxDChgCap";
	        this.checkBoxDChgCap.SelectColor = System.Drawing.Color.Yellow;
	        this.checkBoxDChgCap.Size = new System.Drawing.Size(75, 21);
	        this.checkBoxDChgCap.TabIndex = 4;
	        this.checkBoxDChgCap.Text = "放电容量";
	        this.checkBoxDChgCap.UseVisualStyleBackColor = true;
	        this.checkBoxDChgCap.CheckedChanged += new System.EventHandler(this.checkBoxDChgCap_CheckedChanged);
	        // 
	        // lblMax2
	        // 
	        this.lblMax2.AutoSize = true;
	        this.lblMax2.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.lblMax2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.lblMax2.Location = new System.Drawing.Point(440, 26);
	        this.lblMax2.Name = "lblMax2";
	        this.lblMax2.Size = new System.Drawing.Size(44, 17);
	        this.lblMax2.TabIndex = 3;
	        this.lblMax2.Text = "最大值";
	        // 
	        // lblMin2
	        // 
	        this.lblMin2.AutoSize = true;
	        this.lblMin2.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.lblMin2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.lblMin2.Location = new System.Drawing.Point(373, 26);
	        this.lblMin2.Name = "lblMin2";
	        this.lblMin2.Size = new System.Drawing.Size(44, 17);
	        this.lblMin2.TabIndex = 2;
	        this.lblMin2.Text = "最小值";
	        // 
	        // lblMax
	        // 
	        this.lblMax.AutoSize = true;
	        this.lblMax.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.lblMax.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.lblMax.Location = new System.Drawing.Point(177, 26);
	        this.lblMax.Name = "lblMax";
	        this.lblMax.Size = new System.Drawing.Size(44, 17);
	        this.lblMax.TabIndex = 1;
	        this.lblMax.Text = "最大值";
	        // 
	        // lblMin
	        // 
	        this.lblMin.AutoSize = true;
	        this.lblMin.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.lblMin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.lblMin.Location = new System.Drawing.Point(108, 26);
	        this.lblMin.Name = "lblMin";
	        this.lblMin.Size = new System.Drawing.Size(44, 17);
	        this.lblMin.TabIndex = 0;
	        this.lblMin.Text = "最小值";
	        // 
	        // groupBoxTeamRange
	        // 
	        this.groupBoxTeamRange.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
	        this.groupBoxTeamRange.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
	        this.groupBoxTeamRange.Controls.Add(this.lblTip);
	        this.groupBoxTeamRange.Controls.Add(this.lblUnitOpenVoltTeam);
	        this.groupBoxTeamRange.Controls.Add(this.txtOpenVoltStdDev);
	        this.groupBoxTeamRange.Controls.Add(this.txtOpenVoltMaxDiff);
	        this.groupBoxTeamRange.Controls.Add(this.checkBoxOpenVoltTeam);
	        this.groupBoxTeamRange.Controls.Add(this.lblUnitEndVoltTeam);
	        this.groupBoxTeamRange.Controls.Add(this.txtEndVoltStdDev);
	        this.groupBoxTeamRange.Controls.Add(this.txtEndVoltMaxDiff);
	        this.groupBoxTeamRange.Controls.Add(this.checkBoxEndVoltTeam);
	        this.groupBoxTeamRange.Controls.Add(this.lblUnitPlatCap3Team);
	        this.groupBoxTeamRange.Controls.Add(this.txtPlatCap3StdDev);
	        this.groupBoxTeamRange.Controls.Add(this.txtPlatCap3MaxDiff);
	        this.groupBoxTeamRange.Controls.Add(this.checkBoxPlatCap3Team);
	        this.groupBoxTeamRange.Controls.Add(this.lblUnitIRTeam);
	        this.groupBoxTeamRange.Controls.Add(this.txtIRStdDev);
	        this.groupBoxTeamRange.Controls.Add(this.txtIRMaxDiff);
	        this.groupBoxTeamRange.Controls.Add(this.checkBoxIRTeam);
	        this.groupBoxTeamRange.Controls.Add(this.lblUnitPlatCap2Team);
	        this.groupBoxTeamRange.Controls.Add(this.txtPlatCap2StdDev);
	        this.groupBoxTeamRange.Controls.Add(this.txtPlatCap2MaxDiff);
	        this.groupBoxTeamRange.Controls.Add(this.checkBoxPlatCap2Team);
	        this.groupBoxTeamRange.Controls.Add(this.lblUnitWeakPercTeam);
	        this.groupBoxTeamRange.Controls.Add(this.txtWeakPercStdDev);
	        this.groupBoxTeamRange.Controls.Add(this.txtWeakPercMaxDiff);
	        this.groupBoxTeamRange.Controls.Add(this.checkBoxWeakPercTeam);
	        this.groupBoxTeamRange.Controls.Add(this.lblUnitPlatCap1Team);
	        this.groupBoxTeamRange.Controls.Add(this.txtPlatCap1StdDev);
	        this.groupBoxTeamRange.Controls.Add(this.txtPlatCap1MaxDiff);
	        this.groupBoxTeamRange.Controls.Add(this.checkBoxPlatCap1Team);
	        this.groupBoxTeamRange.Controls.Add(this.lblUnitDcrEffTeam);
	        this.groupBoxTeamRange.Controls.Add(this.txtDcrEffStdDev);
	        this.groupBoxTeamRange.Controls.Add(this.txtDcrEffMaxDiff);
	        this.groupBoxTeamRange.Controls.Add(this.checkBoxDcrEffTeam);
	        this.groupBoxTeamRange.Controls.Add(this.lblUnitDChgTimeTeam);
	        this.groupBoxTeamRange.Controls.Add(this.txtDChgTimeStdDev);
	        this.groupBoxTeamRange.Controls.Add(this.txtDChgTimeMaxDiff);
	        this.groupBoxTeamRange.Controls.Add(this.checkBoxDChgTimeTeam);
	        this.groupBoxTeamRange.Controls.Add(this.lblUnitMidVoltTeam);
	        this.groupBoxTeamRange.Controls.Add(this.txtMidVoltStdDev);
	        this.groupBoxTeamRange.Controls.Add(this.txtMidVoltMaxDiff);
	        this.groupBoxTeamRange.Controls.Add(this.checkBoxMidVoltTeam);
	        this.groupBoxTeamRange.Controls.Add(this.lblUnitDChgCapTeam);
	        this.groupBoxTeamRange.Controls.Add(this.txtDChgCapStdDev);
	        this.groupBoxTeamRange.Controls.Add(this.txtDChgCapMaxDiff);
	        this.groupBoxTeamRange.Controls.Add(this.checkBoxDChgCapTeam);
	        this.groupBoxTeamRange.Controls.Add(this.lblStdDev2);
	        this.groupBoxTeamRange.Controls.Add(this.lblMaxDiff2);
	        this.groupBoxTeamRange.Controls.Add(this.lblStdDev);
	        this.groupBoxTeamRange.Controls.Add(this.lblMaxDiff);
	        this.groupBoxTeamRange.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
	        this.groupBoxTeamRange.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.groupBoxTeamRange.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.groupBoxTeamRange.Location = new System.Drawing.Point(530, 9);
	        this.groupBoxTeamRange.Name = "groupBoxTeamRange";
	        this.groupBoxTeamRange.Size = new System.Drawing.Size(543, 258);
	        this.groupBoxTeamRange.TabIndex = 1;
	        this.groupBoxTeamRange.TabStop = false;
	        this.groupBoxTeamRange.Text = "组内比较";
	        this.groupBoxTeamRange.Paint += new System.Windows.Forms.PaintEventHandler(this.grpBorderColor_Paint);
	        // 
	        // lblTip
	        // 
	        this.lblTip.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.lblTip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.lblTip.Location = new System.Drawing.Point(20, 236);
	        this.lblTip.Name = "lblTip";
	        this.lblTip.Size = new System.Drawing.Size(500, 19);
	        this.lblTip.TabIndex = 53;
	        this.lblTip.Text = "（注:如果只比较偏差、标准差中的一项，另一项默认为0即可）";
	        // 
	        // lblUnitOpenVoltTeam
	        // 
	        this.lblUnitOpenVoltTeam.AutoSize = true;
	        this.lblUnitOpenVoltTeam.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.lblUnitOpenVoltTeam.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.lblUnitOpenVoltTeam.Location = new System.Drawing.Point(235, 206);
	        this.lblUnitOpenVoltTeam.Name = "lblUnitOpenVoltTeam";
	        this.lblUnitOpenVoltTeam.Size = new System.Drawing.Size(16, 17);
	        this.lblUnitOpenVoltTeam.TabIndex = 52;
	        this.lblUnitOpenVoltTeam.Text = "V";
	        // 
	        // txtOpenVoltStdDev
	        // 
	        this.txtOpenVoltStdDev.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
	        this.txtOpenVoltStdDev.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.txtOpenVoltStdDev.Enabled = false;
	        this.txtOpenVoltStdDev.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.txtOpenVoltStdDev.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.txtOpenVoltStdDev.Location = new System.Drawing.Point(180, 203);
	        this.txtOpenVoltStdDev.MaxLength = 7;
	        this.txtOpenVoltStdDev.Name = "txtOpenVoltStdDev";
	        this.txtOpenVoltStdDev.Size = new System.Drawing.Size(50, 23);
	        this.txtOpenVoltStdDev.TabIndex = 51;
	        this.txtOpenVoltStdDev.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtOpenVoltStdDev.TextEncode")));
	        // 
	        // txtOpenVoltMaxDiff
	        // 
	        this.txtOpenVoltMaxDiff.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
	        this.txtOpenVoltMaxDiff.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.txtOpenVoltMaxDiff.Enabled = false;
	        this.txtOpenVoltMaxDiff.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.txtOpenVoltMaxDiff.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.txtOpenVoltMaxDiff.Location = new System.Drawing.Point(120, 203);
	        this.txtOpenVoltMaxDiff.MaxLength = 7;
	        this.txtOpenVoltMaxDiff.Name = "txtOpenVoltMaxDiff";
	        this.txtOpenVoltMaxDiff.Size = new System.Drawing.Size(50, 23);
	        this.txtOpenVoltMaxDiff.TabIndex = 50;
	        this.txtOpenVoltMaxDiff.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtOpenVoltMaxDiff.TextEncode")));
	        // 
	        // checkBoxOpenVoltTeam
	        // 
	        this.checkBoxOpenVoltTeam.AutoSize = true;
	        this.checkBoxOpenVoltTeam.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.checkBoxOpenVoltTeam.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.checkBoxOpenVoltTeam.Location = new System.Drawing.Point(19, 206);
	        this.checkBoxOpenVoltTeam.Name = "checkBoxOpenVoltTeam";
	        this.checkBoxOpenVoltTeam.SelectColor = System.Drawing.Color.Yellow;
	        this.checkBoxOpenVoltTeam.Size = new System.Drawing.Size(75, 21);
	        this.checkBoxOpenVoltTeam.TabIndex = 49;
	        this.checkBoxOpenVoltTeam.Text = "开路电压";
	        this.checkBoxOpenVoltTeam.UseVisualStyleBackColor = true;
	        this.checkBoxOpenVoltTeam.CheckedChanged += new System.EventHandler(this.checkBoxOpenVoltTeam_CheckedChanged);
	        // 
	        // lblUnitEndVoltTeam
	        // 
	        this.lblUnitEndVoltTeam.AutoSize = true;
	        this.lblUnitEndVoltTeam.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.lblUnitEndVoltTeam.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.lblUnitEndVoltTeam.Location = new System.Drawing.Point(509, 146);
	        this.lblUnitEndVoltTeam.Name = "lblUnitEndVoltTeam";
	        this.lblUnitEndVoltTeam.Size = new System.Drawing.Size(16, 17);
	        this.lblUnitEndVoltTeam.TabIndex = 48;
	        this.lblUnitEndVoltTeam.Text = "V";
	        // 
	        // txtEndVoltStdDev
	        // 
	        this.txtEndVoltStdDev.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
	        this.txtEndVoltStdDev.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.txtEndVoltStdDev.Enabled = false;
	        this.txtEndVoltStdDev.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.txtEndVoltStdDev.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.txtEndVoltStdDev.Location = new System.Drawing.Point(455, 143);
	        this.txtEndVoltStdDev.MaxLength = 7;
	        this.txtEndVoltStdDev.Name = "txtEndVoltStdDev";
	        this.txtEndVoltStdDev.Size = new System.Drawing.Size(50, 23);
	        this.txtEndVoltStdDev.TabIndex = 47;
	        this.txtEndVoltStdDev.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtEndVoltStdDev.TextEncode")));
	        // 
	        // txtEndVoltMaxDiff
	        // 
	        this.txtEndVoltMaxDiff.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
	        this.txtEndVoltMaxDiff.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.txtEndVoltMaxDiff.Enabled = false;
	        this.txtEndVoltMaxDiff.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.txtEndVoltMaxDiff.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.txtEndVoltMaxDiff.Location = new System.Drawing.Point(395, 143);
	        this.txtEndVoltMaxDiff.MaxLength = 7;
	        this.txtEndVoltMaxDiff.Name = "txtEndVoltMaxDiff";
	        this.txtEndVoltMaxDiff.Size = new System.Drawing.Size(50, 23);
	        this.txtEndVoltMaxDiff.TabIndex = 46;
	        this.txtEndVoltMaxDiff.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtEndVoltMaxDiff.TextEncode")));
	        // 
	        // checkBoxEndVoltTeam
	        // 
	        this.checkBoxEndVoltTeam.AutoSize = true;
	        this.checkBoxEndVoltTeam.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.checkBoxEndVoltTeam.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.checkBoxEndVoltTeam.Location = new System.Drawing.Point(287, 146);
	        this.checkBoxEndVoltTeam.Name = "checkBoxEndVoltTeam";
	        this.checkBoxEndVoltTeam.SelectColor = System.Drawing.Color.Yellow;
	        this.checkBoxEndVoltTeam.Size = new System.Drawing.Size(75, 21);
	        this.checkBoxEndVoltTeam.TabIndex = 45;
	        this.checkBoxEndVoltTeam.Text = "终止电压";
	        this.checkBoxEndVoltTeam.UseVisualStyleBackColor = true;
	        this.checkBoxEndVoltTeam.CheckedChanged += new System.EventHandler(this.checkBoxEndVoltTeam_CheckedChanged);
	        // 
	        // lblUnitPlatCap3Team
	        // 
	        this.lblUnitPlatCap3Team.AutoSize = true;
	        this.lblUnitPlatCap3Team.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.lblUnitPlatCap3Team.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.lblUnitPlatCap3Team.Location = new System.Drawing.Point(235, 176);
	        this.lblUnitPlatCap3Team.Name = "lblUnitPlatCap3Team";
	        this.lblUnitPlatCap3Team.Size = new System.Drawing.Size(34, 17);
	        this.lblUnitPlatCap3Team.TabIndex = 44;
	        this.lblUnitPlatCap3Team.Text = "mAh";
	        // 
	        // txtPlatCap3StdDev
	        // 
	        this.txtPlatCap3StdDev.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
	        this.txtPlatCap3StdDev.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.txtPlatCap3StdDev.Enabled = false;
	        this.txtPlatCap3StdDev.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.txtPlatCap3StdDev.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.txtPlatCap3StdDev.Location = new System.Drawing.Point(180, 173);
	        this.txtPlatCap3StdDev.MaxLength = 7;
	        this.txtPlatCap3StdDev.Name = "txtPlatCap3StdDev";
	        this.txtPlatCap3StdDev.Size = new System.Drawing.Size(50, 23);
	        this.txtPlatCap3StdDev.TabIndex = 43;
	        this.txtPlatCap3StdDev.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPlatCap3StdDev.TextEncode")));
	        // 
	        // txtPlatCap3MaxDiff
	        // 
	        this.txtPlatCap3MaxDiff.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
	        this.txtPlatCap3MaxDiff.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.txtPlatCap3MaxDiff.Enabled = false;
	        this.txtPlatCap3MaxDiff.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.txtPlatCap3MaxDiff.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.txtPlatCap3MaxDiff.Location = new System.Drawing.Point(120, 173);
	        this.txtPlatCap3MaxDiff.MaxLength = 7;
	        this.txtPlatCap3MaxDiff.Name = "txtPlatCap3MaxDiff";
	        this.txtPlatCap3MaxDiff.Size = new System.Drawing.Size(50, 23);
	        this.txtPlatCap3MaxDiff.TabIndex = 42;
	        this.txtPlatCap3MaxDiff.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPlatCap3MaxDiff.TextEncode")));
	        // 
	        // checkBoxPlatCap3Team
	        // 
	        this.checkBoxPlatCap3Team.AutoSize = true;
	        this.checkBoxPlatCap3Team.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.checkBoxPlatCap3Team.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.checkBoxPlatCap3Team.Location = new System.Drawing.Point(19, 176);
	        this.checkBoxPlatCap3Team.Name = "checkBoxPlatCap3Team";
	        this.checkBoxPlatCap3Team.SelectColor = System.Drawing.Color.Yellow;
	        this.checkBoxPlatCap3Team.Size = new System.Drawing.Size(82, 21);
	        this.checkBoxPlatCap3Team.TabIndex = 41;
	        this.checkBoxPlatCap3Team.Text = "平台3容量";
	        this.checkBoxPlatCap3Team.UseVisualStyleBackColor = true;
	        this.checkBoxPlatCap3Team.CheckedChanged += new System.EventHandler(this.checkBoxPlatCap3Team_CheckedChanged);
	        // 
	        // lblUnitIRTeam
	        // 
	        this.lblUnitIRTeam.AutoSize = true;
	        this.lblUnitIRTeam.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.lblUnitIRTeam.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.lblUnitIRTeam.Location = new System.Drawing.Point(509, 177);
	        this.lblUnitIRTeam.Name = "lblUnitIRTeam";
	        this.lblUnitIRTeam.Size = new System.Drawing.Size(18, 17);
	        this.lblUnitIRTeam.TabIndex = 40;
	        this.lblUnitIRTeam.Text = "Ω";
	        this.lblUnitIRTeam.Visible = false;
	        // 
	        // txtIRStdDev
	        // 
	        this.txtIRStdDev.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
	        this.txtIRStdDev.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.txtIRStdDev.Enabled = false;
	        this.txtIRStdDev.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.txtIRStdDev.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.txtIRStdDev.Location = new System.Drawing.Point(455, 174);
	        this.txtIRStdDev.MaxLength = 7;
	        this.txtIRStdDev.Name = "txtIRStdDev";
	        this.txtIRStdDev.Size = new System.Drawing.Size(50, 23);
	        this.txtIRStdDev.TabIndex = 39;
	        this.txtIRStdDev.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtIRStdDev.TextEncode")));
	        this.txtIRStdDev.Visible = false;
	        // 
	        // txtIRMaxDiff
	        // 
	        this.txtIRMaxDiff.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
	        this.txtIRMaxDiff.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.txtIRMaxDiff.Enabled = false;
	        this.txtIRMaxDiff.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.txtIRMaxDiff.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.txtIRMaxDiff.Location = new System.Drawing.Point(395, 174);
	        this.txtIRMaxDiff.MaxLength = 7;
	        this.txtIRMaxDiff.Name = "txtIRMaxDiff";
	        this.txtIRMaxDiff.Size = new System.Drawing.Size(50, 23);
	        this.txtIRMaxDiff.TabIndex = 38;
	        this.txtIRMaxDiff.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtIRMaxDiff.TextEncode")));
	        this.txtIRMaxDiff.Visible = false;
	        // 
	        // checkBoxIRTeam
	        // 
	        this.checkBoxIRTeam.AutoSize = true;
	        this.checkBoxIRTeam.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.checkBoxIRTeam.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.checkBoxIRTeam.Location = new System.Drawing.Point(287, 177);
	        this.checkBoxIRTeam.Name = "checkBoxIRTeam";
	        this.checkBoxIRTeam.SelectColor = System.Drawing.Color.Yellow;
	        this.checkBoxIRTeam.Size = new System.Drawing.Size(51, 21);
	        this.checkBoxIRTeam.TabIndex = 37;
	        this.checkBoxIRTeam.Text = "内阻";
	        this.checkBoxIRTeam.UseVisualStyleBackColor = true;
	        this.checkBoxIRTeam.Visible = false;
	        this.checkBoxIRTeam.CheckedChanged += new System.EventHandler(this.checkBoxIRTeam_CheckedChanged);
	        // 
	        // lblUnitPlatCap2Team
	        // 
	        this.lblUnitPlatCap2Team.AutoSize = true;
	        this.lblUnitPlatCap2Team.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.lblUnitPlatCap2Team.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.lblUnitPlatCap2Team.Location = new System.Drawing.Point(235, 147);
	        this.lblUnitPlatCap2Team.Name = "lblUnitPlatCap2Team";
	        this.lblUnitPlatCap2Team.Size = new System.Drawing.Size(34, 17);
	        this.lblUnitPlatCap2Team.TabIndex = 36;
	        this.lblUnitPlatCap2Team.Text = "mAh";
	        // 
	        // txtPlatCap2StdDev
	        // 
	        this.txtPlatCap2StdDev.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
	        this.txtPlatCap2StdDev.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.txtPlatCap2StdDev.Enabled = false;
	        this.txtPlatCap2StdDev.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.txtPlatCap2StdDev.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.txtPlatCap2StdDev.Location = new System.Drawing.Point(180, 144);
	        this.txtPlatCap2StdDev.MaxLength = 7;
	        this.txtPlatCap2StdDev.Name = "txtPlatCap2StdDev";
	        this.txtPlatCap2StdDev.Size = new System.Drawing.Size(50, 23);
	        this.txtPlatCap2StdDev.TabIndex = 35;
	        this.txtPlatCap2StdDev.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPlatCap2StdDev.TextEncode")));
	        // 
	        // txtPlatCap2MaxDiff
	        // 
	        this.txtPlatCap2MaxDiff.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
	        this.txtPlatCap2MaxDiff.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.txtPlatCap2MaxDiff.Enabled = false;
	        this.txtPlatCap2MaxDiff.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.txtPlatCap2MaxDiff.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.txtPlatCap2MaxDiff.Location = new System.Drawing.Point(120, 144);
	        this.txtPlatCap2MaxDiff.MaxLength = 7;
	        this.txtPlatCap2MaxDiff.Name = "txtPlatCap2MaxDiff";
	        this.txtPlatCap2MaxDiff.Size = new System.Drawing.Size(50, 23);
	        this.txtPlatCap2MaxDiff.TabIndex = 34;
	        this.txtPlatCap2MaxDiff.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPlatCap2MaxDiff.TextEncode")));
	        // 
	        // checkBoxPlatCap2Team
	        // 
	        this.checkBoxPlatCap2Team.AutoSize = true;
	        this.checkBoxPlatCap2Team.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.checkBoxPlatCap2Team.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.checkBoxPlatCap2Team.Location = new System.Drawing.Point(19, 147);
	        this.checkBoxPlatCap2Team.Name = "checkBoxPlatCap2Team";
	        this.checkBoxPlatCap2Team.SelectColor = System.Drawing.Color.Yellow;
	        this.checkBoxPlatCap2Team.Size = new System.Drawing.Size(82, 21);
	        this.checkBoxPlatCap2Team.TabIndex = 33;
	        this.checkBoxPlatCap2Team.Text = "平台2容量";
	        this.checkBoxPlatCap2Team.UseVisualStyleBackColor = true;
	        this.checkBoxPlatCap2Team.CheckedChanged += new System.EventHandler(this.checkBoxPlatCap2Team_CheckedChanged);
	        // 
	        // lblUnitWeakPercTeam
	        // 
	        this.lblUnitWeakPercTeam.AutoSize = true;
	        this.lblUnitWeakPercTeam.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.lblUnitWeakPercTeam.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.lblUnitWeakPercTeam.Location = new System.Drawing.Point(509, 118);
	        this.lblUnitWeakPercTeam.Name = "lblUnitWeakPercTeam";
	        this.lblUnitWeakPercTeam.Size = new System.Drawing.Size(19, 17);
	        this.lblUnitWeakPercTeam.TabIndex = 32;
	        this.lblUnitWeakPercTeam.Text = "%";
	        // 
	        // txtWeakPercStdDev
	        // 
	        this.txtWeakPercStdDev.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
	        this.txtWeakPercStdDev.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.txtWeakPercStdDev.Enabled = false;
	        this.txtWeakPercStdDev.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.txtWeakPercStdDev.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.txtWeakPercStdDev.Location = new System.Drawing.Point(455, 115);
	        this.txtWeakPercStdDev.MaxLength = 7;
	        this.txtWeakPercStdDev.Name = "txtWeakPercStdDev";
	        this.txtWeakPercStdDev.Size = new System.Drawing.Size(50, 23);
	        this.txtWeakPercStdDev.TabIndex = 31;
	        this.txtWeakPercStdDev.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtWeakPercStdDev.TextEncode")));
	        // 
	        // txtWeakPercMaxDiff
	        // 
	        this.txtWeakPercMaxDiff.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
	        this.txtWeakPercMaxDiff.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.txtWeakPercMaxDiff.Enabled = false;
	        this.txtWeakPercMaxDiff.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.txtWeakPercMaxDiff.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.txtWeakPercMaxDiff.Location = new System.Drawing.Point(395, 115);
	        this.txtWeakPercMaxDiff.MaxLength = 7;
	        this.txtWeakPercMaxDiff.Name = "txtWeakPercMaxDiff";
	        this.txtWeakPercMaxDiff.Size = new System.Drawing.Size(50, 23);
	        this.txtWeakPercMaxDiff.TabIndex = 30;
	        this.txtWeakPercMaxDiff.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtWeakPercMaxDiff.TextEncode")));
	        // 
	        // checkBoxWeakPercTeam
	        // 
	        this.checkBoxWeakPercTeam.AutoSize = true;
	        this.checkBoxWeakPercTeam.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.checkBoxWeakPercTeam.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.checkBoxWeakPercTeam.Location = new System.Drawing.Point(287, 118);
	        this.checkBoxWeakPercTeam.Name = "checkBoxWeakPercTeam";
	        this.checkBoxWeakPercTeam.SelectColor = System.Drawing.Color.Yellow;
	        this.checkBoxWeakPercTeam.Size = new System.Drawing.Size(87, 21);
	        this.checkBoxWeakPercTeam.TabIndex = 29;
	        this.checkBoxWeakPercTeam.Text = "衰减百分比";
	        this.checkBoxWeakPercTeam.UseVisualStyleBackColor = true;
	        this.checkBoxWeakPercTeam.CheckedChanged += new System.EventHandler(this.checkBoxWeakPercTeam_CheckedChanged);
	        // 
	        // lblUnitPlatCap1Team
	        // 
	        this.lblUnitPlatCap1Team.AutoSize = true;
	        this.lblUnitPlatCap1Team.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.lblUnitPlatCap1Team.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.lblUnitPlatCap1Team.Location = new System.Drawing.Point(235, 119);
	        this.lblUnitPlatCap1Team.Name = "lblUnitPlatCap1Team";
	        this.lblUnitPlatCap1Team.Size = new System.Drawing.Size(34, 17);
	        this.lblUnitPlatCap1Team.TabIndex = 28;
	        this.lblUnitPlatCap1Team.Text = "mAh";
	        // 
	        // txtPlatCap1StdDev
	        // 
	        this.txtPlatCap1StdDev.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
	        this.txtPlatCap1StdDev.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.txtPlatCap1StdDev.Enabled = false;
	        this.txtPlatCap1StdDev.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.txtPlatCap1StdDev.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.txtPlatCap1StdDev.Location = new System.Drawing.Point(180, 116);
	        this.txtPlatCap1StdDev.MaxLength = 7;
	        this.txtPlatCap1StdDev.Name = "txtPlatCap1StdDev";
	        this.txtPlatCap1StdDev.Size = new System.Drawing.Size(50, 23);
	        this.txtPlatCap1StdDev.TabIndex = 27;
	        this.txtPlatCap1StdDev.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPlatCap1StdDev.TextEncode")));
	        // 
	        // txtPlatCap1MaxDiff
	        // 
	        this.txtPlatCap1MaxDiff.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
	        this.txtPlatCap1MaxDiff.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.txtPlatCap1MaxDiff.Enabled = false;
	        this.txtPlatCap1MaxDiff.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.txtPlatCap1MaxDiff.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.txtPlatCap1MaxDiff.Location = new System.Drawing.Point(120, 116);
	        this.txtPlatCap1MaxDiff.MaxLength = 7;
	        this.txtPlatCap1MaxDiff.Name = "txtPlatCap1MaxDiff";
	        this.txtPlatCap1MaxDiff.Size = new System.Drawing.Size(50, 23);
	        this.txtPlatCap1MaxDiff.TabIndex = 26;
	        this.txtPlatCap1MaxDiff.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPlatCap1MaxDiff.TextEncode")));
	        // 
	        // checkBoxPlatCap1Team
	        // 
	        this.checkBoxPlatCap1Team.AutoSize = true;
	        this.checkBoxPlatCap1Team.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.checkBoxPlatCap1Team.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.checkBoxPlatCap1Team.Location = new System.Drawing.Point(19, 119);
	        this.checkBoxPlatCap1Team.Name = "checkBoxPlatCap1Team";
	        this.checkBoxPlatCap1Team.SelectColor = System.Drawing.Color.Yellow;
	        this.checkBoxPlatCap1Team.Size = new System.Drawing.Size(82, 21);
	        this.checkBoxPlatCap1Team.TabIndex = 25;
	        this.checkBoxPlatCap1Team.Text = "平台1容量";
	        this.checkBoxPlatCap1Team.UseVisualStyleBackColor = true;
	        this.checkBoxPlatCap1Team.CheckedChanged += new System.EventHandler(this.checkBoxPlatCap1Team_CheckedChanged);
	        // 
	        // lblUnitDcrEffTeam
	        // 
	        this.lblUnitDcrEffTeam.AutoSize = true;
	        this.lblUnitDcrEffTeam.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.lblUnitDcrEffTeam.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.lblUnitDcrEffTeam.Location = new System.Drawing.Point(509, 90);
	        this.lblUnitDcrEffTeam.Name = "lblUnitDcrEffTeam";
	        this.lblUnitDcrEffTeam.Size = new System.Drawing.Size(19, 17);
	        this.lblUnitDcrEffTeam.TabIndex = 24;
	        this.lblUnitDcrEffTeam.Text = "%";
	        // 
	        // txtDcrEffStdDev
	        // 
	        this.txtDcrEffStdDev.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
	        this.txtDcrEffStdDev.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.txtDcrEffStdDev.Enabled = false;
	        this.txtDcrEffStdDev.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.txtDcrEffStdDev.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.txtDcrEffStdDev.Location = new System.Drawing.Point(455, 87);
	        this.txtDcrEffStdDev.MaxLength = 7;
	        this.txtDcrEffStdDev.Name = "txtDcrEffStdDev";
	        this.txtDcrEffStdDev.Size = new System.Drawing.Size(50, 23);
	        this.txtDcrEffStdDev.TabIndex = 23;
	        this.txtDcrEffStdDev.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDcrEffStdDev.TextEncode")));
	        // 
	        // txtDcrEffMaxDiff
	        // 
	        this.txtDcrEffMaxDiff.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
	        this.txtDcrEffMaxDiff.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.txtDcrEffMaxDiff.Enabled = false;
	        this.txtDcrEffMaxDiff.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.txtDcrEffMaxDiff.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.txtDcrEffMaxDiff.Location = new System.Drawing.Point(395, 87);
	        this.txtDcrEffMaxDiff.MaxLength = 7;
	        this.txtDcrEffMaxDiff.Name = "txtDcrEffMaxDiff";
	        this.txtDcrEffMaxDiff.Size = new System.Drawing.Size(50, 23);
	        this.txtDcrEffMaxDiff.TabIndex = 22;
	        this.txtDcrEffMaxDiff.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDcrEffMaxDiff.TextEncode")));
	        // 
	        // checkBoxDcrEffTeam
	        // 
	        this.checkBoxDcrEffTeam.AutoSize = true;
	        this.checkBoxDcrEffTeam.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.checkBoxDcrEffTeam.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.checkBoxDcrEffTeam.Location = new System.Drawing.Point(287, 90);
	        this.checkBoxDcrEffTeam.Name = "checkBoxDcrEffTeam";
	        this.checkBoxDcrEffTeam.SelectColor = System.Drawing.Color.Yellow;
	        this.checkBoxDcrEffTeam.Size = new System.Drawing.Size(87, 21);
	        this.checkBoxDcrEffTeam.TabIndex = 21;
	        this.checkBoxDcrEffTeam.Text = "充放电效率";
	        this.checkBoxDcrEffTeam.UseVisualStyleBackColor = true;
	        this.checkBoxDcrEffTeam.CheckedChanged += new System.EventHandler(this.checkBoxDcrEffTeam_CheckedChanged);
	        // 
	        // lblUnitDChgTimeTeam
	        // 
	        this.lblUnitDChgTimeTeam.AutoSize = true;
	        this.lblUnitDChgTimeTeam.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.lblUnitDChgTimeTeam.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.lblUnitDChgTimeTeam.Location = new System.Drawing.Point(235, 91);
	        this.lblUnitDChgTimeTeam.Name = "lblUnitDChgTimeTeam";
	        this.lblUnitDChgTimeTeam.Size = new System.Drawing.Size(29, 17);
	        this.lblUnitDChgTimeTeam.TabIndex = 20;
	        this.lblUnitDChgTimeTeam.Text = "min";
	        // 
	        // txtDChgTimeStdDev
	        // 
	        this.txtDChgTimeStdDev.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
	        this.txtDChgTimeStdDev.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.txtDChgTimeStdDev.Enabled = false;
	        this.txtDChgTimeStdDev.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.txtDChgTimeStdDev.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.txtDChgTimeStdDev.Location = new System.Drawing.Point(180, 88);
	        this.txtDChgTimeStdDev.MaxLength = 7;
	        this.txtDChgTimeStdDev.Name = "txtDChgTimeStdDev";
	        this.txtDChgTimeStdDev.Size = new System.Drawing.Size(50, 23);
	        this.txtDChgTimeStdDev.TabIndex = 19;
	        this.txtDChgTimeStdDev.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDChgTimeStdDev.TextEncode")));
	        // 
	        // txtDChgTimeMaxDiff
	        // 
	        this.txtDChgTimeMaxDiff.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
	        this.txtDChgTimeMaxDiff.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.txtDChgTimeMaxDiff.Enabled = false;
	        this.txtDChgTimeMaxDiff.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.txtDChgTimeMaxDiff.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.txtDChgTimeMaxDiff.Location = new System.Drawing.Point(120, 88);
	        this.txtDChgTimeMaxDiff.MaxLength = 7;
	        this.txtDChgTimeMaxDiff.Name = "txtDChgTimeMaxDiff";
	        this.txtDChgTimeMaxDiff.Size = new System.Drawing.Size(50, 23);
	        this.txtDChgTimeMaxDiff.TabIndex = 18;
	        this.txtDChgTimeMaxDiff.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDChgTimeMaxDiff.TextEncode")));
	        // 
	        // checkBoxDChgTimeTeam
	        // 
	        this.checkBoxDChgTimeTeam.AutoSize = true;
	        this.checkBoxDChgTimeTeam.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.checkBoxDChgTimeTeam.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.checkBoxDChgTimeTeam.Location = new System.Drawing.Point(19, 91);
	        this.checkBoxDChgTimeTeam.Name = "checkBoxDChgTimeTeam";
	        this.checkBoxDChgTimeTeam.SelectColor = System.Drawing.Color.Yellow;
	        this.checkBoxDChgTimeTeam.Size = new System.Drawing.Size(75, 21);
	        this.checkBoxDChgTimeTeam.TabIndex = 17;
	        this.checkBoxDChgTimeTeam.Text = "放电时间";
	        this.checkBoxDChgTimeTeam.UseVisualStyleBackColor = true;
	        this.checkBoxDChgTimeTeam.CheckedChanged += new System.EventHandler(this.checkBoxDChgTimeTeam_CheckedChanged);
	        // 
	        // lblUnitMidVoltTeam
	        // 
	        this.lblUnitMidVoltTeam.AutoSize = true;
	        this.lblUnitMidVoltTeam.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.lblUnitMidVoltTeam.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.lblUnitMidVoltTeam.Location = new System.Drawing.Point(509, 59);
	        this.lblUnitMidVoltTeam.Name = "lblUnitMidVoltTeam";
	        this.lblUnitMidVoltTeam.Size = new System.Drawing.Size(16, 17);
	        this.lblUnitMidVoltTeam.TabIndex = 16;
	        this.lblUnitMidVoltTeam.Text = "V";
	        // 
	        // txtMidVoltStdDev
	        // 
	        this.txtMidVoltStdDev.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
	        this.txtMidVoltStdDev.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.txtMidVoltStdDev.Enabled = false;
	        this.txtMidVoltStdDev.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.txtMidVoltStdDev.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.txtMidVoltStdDev.Location = new System.Drawing.Point(455, 56);
	        this.txtMidVoltStdDev.MaxLength = 7;
	        this.txtMidVoltStdDev.Name = "txtMidVoltStdDev";
	        this.txtMidVoltStdDev.Size = new System.Drawing.Size(50, 23);
	        this.txtMidVoltStdDev.TabIndex = 15;
	        this.txtMidVoltStdDev.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtMidVoltStdDev.TextEncode")));
	        // 
	        // txtMidVoltMaxDiff
	        // 
	        this.txtMidVoltMaxDiff.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
	        this.txtMidVoltMaxDiff.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.txtMidVoltMaxDiff.Enabled = false;
	        this.txtMidVoltMaxDiff.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.txtMidVoltMaxDiff.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.txtMidVoltMaxDiff.Location = new System.Drawing.Point(395, 56);
	        this.txtMidVoltMaxDiff.MaxLength = 7;
	        this.txtMidVoltMaxDiff.Name = "txtMidVoltMaxDiff";
	        this.txtMidVoltMaxDiff.Size = new System.Drawing.Size(50, 23);
	        this.txtMidVoltMaxDiff.TabIndex = 14;
	        this.txtMidVoltMaxDiff.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtMidVoltMaxDiff.TextEncode")));
	        // 
	        // checkBoxMidVoltTeam
	        // 
	        this.checkBoxMidVoltTeam.AutoSize = true;
	        this.checkBoxMidVoltTeam.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.checkBoxMidVoltTeam.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.checkBoxMidVoltTeam.Location = new System.Drawing.Point(287, 59);
	        this.checkBoxMidVoltTeam.Name = "checkBoxMidVoltTeam";
	        this.checkBoxMidVoltTeam.SelectColor = System.Drawing.Color.Yellow;
	        this.checkBoxMidVoltTeam.Size = new System.Drawing.Size(99, 21);
	        this.checkBoxMidVoltTeam.TabIndex = 13;
	        this.checkBoxMidVoltTeam.Text = "放电中值电压";
	        this.checkBoxMidVoltTeam.UseVisualStyleBackColor = true;
	        this.checkBoxMidVoltTeam.CheckedChanged += new System.EventHandler(this.checkBoxMidVoltTeam_CheckedChanged);
	        // 
	        // lblUnitDChgCapTeam
	        // 
	        this.lblUnitDChgCapTeam.AutoSize = true;
	        this.lblUnitDChgCapTeam.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.lblUnitDChgCapTeam.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.lblUnitDChgCapTeam.Location = new System.Drawing.Point(235, 60);
	        this.lblUnitDChgCapTeam.Name = "lblUnitDChgCapTeam";
	        this.lblUnitDChgCapTeam.Size = new System.Drawing.Size(34, 17);
	        this.lblUnitDChgCapTeam.TabIndex = 12;
	        this.lblUnitDChgCapTeam.Text = "mAh";
	        // 
	        // txtDChgCapStdDev
	        // 
	        this.txtDChgCapStdDev.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
	        this.txtDChgCapStdDev.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.txtDChgCapStdDev.Enabled = false;
	        this.txtDChgCapStdDev.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.txtDChgCapStdDev.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.txtDChgCapStdDev.Location = new System.Drawing.Point(180, 57);
	        this.txtDChgCapStdDev.MaxLength = 7;
	        this.txtDChgCapStdDev.Name = "txtDChgCapStdDev";
	        this.txtDChgCapStdDev.Size = new System.Drawing.Size(50, 23);
	        this.txtDChgCapStdDev.TabIndex = 11;
	        this.txtDChgCapStdDev.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDChgCapStdDev.TextEncode")));
	        // 
	        // txtDChgCapMaxDiff
	        // 
	        this.txtDChgCapMaxDiff.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
	        this.txtDChgCapMaxDiff.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.txtDChgCapMaxDiff.Enabled = false;
	        this.txtDChgCapMaxDiff.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.txtDChgCapMaxDiff.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.txtDChgCapMaxDiff.Location = new System.Drawing.Point(120, 57);
	        this.txtDChgCapMaxDiff.MaxLength = 7;
	        this.txtDChgCapMaxDiff.Name = "txtDChgCapMaxDiff";
	        this.txtDChgCapMaxDiff.Size = new System.Drawing.Size(50, 23);
	        this.txtDChgCapMaxDiff.TabIndex = 10;
	        this.txtDChgCapMaxDiff.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDChgCapMaxDiff.TextEncode")));
	        // 
	        // checkBoxDChgCapTeam
	        // 
	        this.checkBoxDChgCapTeam.AutoSize = true;
	        this.checkBoxDChgCapTeam.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.checkBoxDChgCapTeam.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.checkBoxDChgCapTeam.Location = new System.Drawing.Point(19, 60);
	        this.checkBoxDChgCapTeam.Name = "checkBoxDChgCapTeam";
	        this.checkBoxDChgCapTeam.SelectColor = System.Drawing.Color.Yellow;
	        this.checkBoxDChgCapTeam.Size = new System.Drawing.Size(75, 21);
	        this.checkBoxDChgCapTeam.TabIndex = 9;
	        this.checkBoxDChgCapTeam.Text = "放电容量";
	        this.checkBoxDChgCapTeam.UseVisualStyleBackColor = true;
	        this.checkBoxDChgCapTeam.CheckedChanged += new System.EventHandler(this.checkBoxDChgCapTeam_CheckedChanged);
	        // 
	        // lblStdDev2
	        // 
	        this.lblStdDev2.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.lblStdDev2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.lblStdDev2.Location = new System.Drawing.Point(457, 17);
	        this.lblStdDev2.Name = "lblStdDev2";
	        this.lblStdDev2.Size = new System.Drawing.Size(61, 35);
	        this.lblStdDev2.TabIndex = 4;
	        this.lblStdDev2.Text = "标准差";
	        this.lblStdDev2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
	        // 
	        // lblMaxDiff2
	        // 
	        this.lblMaxDiff2.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.lblMaxDiff2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.lblMaxDiff2.Location = new System.Drawing.Point(392, 17);
	        this.lblMaxDiff2.Name = "lblMaxDiff2";
	        this.lblMaxDiff2.Size = new System.Drawing.Size(61, 35);
	        this.lblMaxDiff2.TabIndex = 3;
	        this.lblMaxDiff2.Text = "最大偏差";
	        this.lblMaxDiff2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
	        // 
	        // lblStdDev
	        // 
	        this.lblStdDev.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.lblStdDev.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.lblStdDev.Location = new System.Drawing.Point(183, 17);
	        this.lblStdDev.Name = "lblStdDev";
	        this.lblStdDev.Size = new System.Drawing.Size(61, 35);
	        this.lblStdDev.TabIndex = 2;
	        this.lblStdDev.Text = "标准差";
	        this.lblStdDev.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
	        // 
	        // lblMaxDiff
	        // 
	        this.lblMaxDiff.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.lblMaxDiff.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.lblMaxDiff.Location = new System.Drawing.Point(116, 17);
	        this.lblMaxDiff.Name = "lblMaxDiff";
	        this.lblMaxDiff.Size = new System.Drawing.Size(61, 35);
	        this.lblMaxDiff.TabIndex = 1;
	        this.lblMaxDiff.Text = "最大偏差";
	        this.lblMaxDiff.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
	        // 
	        // lblCountEvery
	        // 
	        this.lblCountEvery.AutoSize = true;
	        this.lblCountEvery.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.lblCountEvery.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.lblCountEvery.Location = new System.Drawing.Point(11, 280);
	        this.lblCountEvery.Name = "lblCountEvery";
	        this.lblCountEvery.Size = new System.Drawing.Size(68, 17);
	        this.lblCountEvery.TabIndex = 2;
	        this.lblCountEvery.Text = "每组电池数";
	        // 
	        // txtCount
	        // 
	        this.txtCount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
	        this.txtCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.txtCount.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.txtCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.txtCount.Location = new System.Drawing.Point(97, 278);
	        this.txtCount.MaxLength = 4;
	        this.txtCount.Name = "txtCount";
	        this.txtCount.Size = new System.Drawing.Size(50, 23);
	        this.txtCount.TabIndex = 3;
	        this.txtCount.Text = "3";
	        this.txtCount.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCount.TextEncode")));
	        this.txtCount.TextInputType = CommonCtrl.LimitTextBox.InputType.PositiveInteger;
	        // 
	        // lblCount
	        // 
	        this.lblCount.AutoSize = true;
	        this.lblCount.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.lblCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.lblCount.Location = new System.Drawing.Point(163, 280);
	        this.lblCount.Name = "lblCount";
	        this.lblCount.Size = new System.Drawing.Size(20, 17);
	        this.lblCount.TabIndex = 4;
	        this.lblCount.Text = "个";
	        // 
	        // nodeConnector1
	        // 
	        this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
	        // 
	        // dataGridViewResultDetail
	        // 
	        this.dataGridViewResultDetail.AllowUserToAddRows = false;
	        this.dataGridViewResultDetail.AllowUserToResizeRows = false;
	        this.dataGridViewResultDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
	        this.dataGridViewResultDetail.BackgroundColor = System.Drawing.SystemColors.Control;
	        this.dataGridViewResultDetail.bIntervalColor = false;
	        this.dataGridViewResultDetail.bNeedDisableGray = false;
	        this.dataGridViewResultDetail.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
	        this.dataGridViewResultDetail.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
	        dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
	        dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
	        dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
	        dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
	        dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
	        dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
	        this.dataGridViewResultDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
	        this.dataGridViewResultDetail.ColumnHeadersHeight = 20;
	        this.dataGridViewResultDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colGroupNumber,
            this.colDevChl});
	        dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
	        dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
	        dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 9F);
	        dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
	        dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
	        this.dataGridViewResultDetail.DefaultCellStyle = dataGridViewCellStyle4;
	        this.dataGridViewResultDetail.EnableHeadersVisualStyles = false;
	        this.dataGridViewResultDetail.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.dataGridViewResultDetail.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
	        this.dataGridViewResultDetail.Location = new System.Drawing.Point(245, 313);
	        this.dataGridViewResultDetail.Name = "dataGridViewResultDetail";
	        this.dataGridViewResultDetail.ReadOnly = true;
	        this.dataGridViewResultDetail.ReDrawHead = false;
	        this.dataGridViewResultDetail.RowHeadersVisible = false;
	        this.dataGridViewResultDetail.RowTemplate.Height = 23;
	        this.dataGridViewResultDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
	        this.dataGridViewResultDetail.Size = new System.Drawing.Size(828, 177);
	        this.dataGridViewResultDetail.TabIndex = 9;
	        // 
	        // colIndex
	        // 
	        dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
	        this.colIndex.DefaultCellStyle = dataGridViewCellStyle1;
	        this.colIndex.HeaderText = "序号";
	        this.colIndex.Name = "colIndex";
	        this.colIndex.ReadOnly = true;
	        this.colIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
	        this.colIndex.Width = 60;
	        // 
	        // colGroupNumber
	        // 
	        this.colGroupNumber.HeaderText = "组号";
	        this.colGroupNumber.Name = "colGroupNumber";
	        this.colGroupNumber.ReadOnly = true;
	        this.colGroupNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
	        this.colGroupNumber.Width = 85;
	        // 
	        // colDevChl
	        // 
	        this.colDevChl.HeaderText = "设备-通道";
	        this.colDevChl.Name = "colDevChl";
	        this.colDevChl.ReadOnly = true;
	        this.colDevChl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
	        // 
	        // dataGridViewGroupView
	        // 
	        this.dataGridViewGroupView.AllowUserToAddRows = false;
	        this.dataGridViewGroupView.AllowUserToResizeRows = false;
	        this.dataGridViewGroupView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
	        this.dataGridViewGroupView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
	        this.dataGridViewGroupView.bIntervalColor = false;
	        this.dataGridViewGroupView.bNeedDisableGray = false;
	        this.dataGridViewGroupView.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
	        this.dataGridViewGroupView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
	        dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
	        dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
	        dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 9F);
	        dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
	        dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
	        dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
	        this.dataGridViewGroupView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
	        this.dataGridViewGroupView.ColumnHeadersHeight = 22;
	        this.dataGridViewGroupView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColChkSelect,
            this.ColTxtSerial,
            this.ColBattCount,
            this.ColChkLight});
	        dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
	        dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
	        dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
	        dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
	        dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
	        this.dataGridViewGroupView.DefaultCellStyle = dataGridViewCellStyle2;
	        this.dataGridViewGroupView.EnableHeadersVisualStyles = false;
	        this.dataGridViewGroupView.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.dataGridViewGroupView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
	        this.dataGridViewGroupView.Location = new System.Drawing.Point(12, 313);
	        this.dataGridViewGroupView.Name = "dataGridViewGroupView";
	        this.dataGridViewGroupView.ReDrawHead = false;
	        this.dataGridViewGroupView.RowHeadersVisible = false;
	        this.dataGridViewGroupView.RowTemplate.Height = 23;
	        this.dataGridViewGroupView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
	        this.dataGridViewGroupView.Size = new System.Drawing.Size(227, 177);
	        this.dataGridViewGroupView.TabIndex = 10;
	        this.dataGridViewGroupView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewGroupView_CellValueChanged);
	        this.dataGridViewGroupView.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewGroupView_CurrentCellDirtyStateChanged);
	        // 
	        // ColChkSelect
	        // 
	        this.ColChkSelect.Frozen = true;
	        this.ColChkSelect.HeaderText = "选择";
	        this.ColChkSelect.Name = "ColChkSelect";
	        this.ColChkSelect.Resizable = System.Windows.Forms.DataGridViewTriState.True;
	        this.ColChkSelect.Width = 45;
	        // 
	        // ColTxtSerial
	        // 
	        this.ColTxtSerial.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
	        this.ColTxtSerial.HeaderText = "组号";
	        this.ColTxtSerial.Name = "ColTxtSerial";
	        this.ColTxtSerial.ReadOnly = true;
	        this.ColTxtSerial.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
	        // 
	        // ColBattCount
	        // 
	        this.ColBattCount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
	        this.ColBattCount.HeaderText = "电池个数";
	        this.ColBattCount.Name = "ColBattCount";
	        this.ColBattCount.ReadOnly = true;
	        this.ColBattCount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
	        // 
	        // ColChkLight
	        // 
	        this.ColChkLight.FillWeight = 111.7834F;
	        this.ColChkLight.HeaderText = "点灯";
	        this.ColChkLight.Name = "ColChkLight";
	        this.ColChkLight.Resizable = System.Windows.Forms.DataGridViewTriState.True;
	        this.ColChkLight.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
	        this.ColChkLight.Width = 40;
	        // 
	        // btnMatch
	        // 
	        this.btnMatch.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
	        this.btnMatch.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.btnMatch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.btnMatch.Location = new System.Drawing.Point(417, 280);
	        this.btnMatch.Name = "btnMatch";
	        this.btnMatch.Size = new System.Drawing.Size(75, 23);
	        this.btnMatch.TabIndex = 11;
	        this.btnMatch.Text = "配组";
	        this.btnMatch.Click += new System.EventHandler(this.btnMatch_Click);
	        // 
	        // btnOpen
	        // 
	        this.btnOpen.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
	        this.btnOpen.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.btnOpen.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.btnOpen.Location = new System.Drawing.Point(315, 280);
	        this.btnOpen.Name = "btnOpen";
	        this.btnOpen.Size = new System.Drawing.Size(75, 23);
	        this.btnOpen.TabIndex = 12;
	        this.btnOpen.Text = "打开文件";
	        this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
	        // 
	        // btnSave
	        // 
	        this.btnSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
	        this.btnSave.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.btnSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
	        this.btnSave.Location = new System.Drawing.Point(213, 280);
	        this.btnSave.Name = "btnSave";
	        this.btnSave.Size = new System.Drawing.Size(75, 23);
	        this.btnSave.TabIndex = 13;
	        this.btnSave.Text = "保存文件";
	        this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
	        // 
	        // ProgressMatchSelect
	        // 
	        this.ProgressMatchSelect.Anchor = System.Windows.Forms.AnchorStyles.Left;
	        this.ProgressMatchSelect.BackColor = System.Drawing.Color.Transparent;
	        // 
	        // 
	        // 
	        this.ProgressMatchSelect.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
	        this.ProgressMatchSelect.Location = new System.Drawing.Point(500, 248);
	        this.ProgressMatchSelect.Name = "ProgressMatchSelect";
	        this.ProgressMatchSelect.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Dot;
	        this.ProgressMatchSelect.ProgressColor = System.Drawing.Color.LawnGreen;
	        this.ProgressMatchSelect.Size = new System.Drawing.Size(115, 115);
	        this.ProgressMatchSelect.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
	        this.ProgressMatchSelect.TabIndex = 59;
	        this.ProgressMatchSelect.Visible = false;
	        // 
	        // elementStyle1
	        // 
	        this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
	        this.elementStyle1.Name = "elementStyle1";
	        this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
	        // 
	        // treeViewDevType
	        // 
	        this.treeViewDevType.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
	        this.treeViewDevType.AllowDrop = true;
	        this.treeViewDevType.AllowExternalDrop = false;
	        this.treeViewDevType.AlternateRowColor = System.Drawing.Color.Transparent;
	        this.treeViewDevType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
	        this.treeViewDevType.BackColor = System.Drawing.Color.Maroon;
	        // 
	        // 
	        // 
	        this.treeViewDevType.BackgroundStyle.Class = "TreeBorderKey";
	        this.treeViewDevType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
	        this.treeViewDevType.CellStyleDefault = this.elementStyle1;
	        this.treeViewDevType.DragDropEnabled = false;
	        this.treeViewDevType.DragDropNodeCopyEnabled = false;
	        this.treeViewDevType.GridLinesColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
	        this.treeViewDevType.ImageList = this.imageListOnline;
	        this.treeViewDevType.Location = new System.Drawing.Point(916, 283);
	        this.treeViewDevType.Name = "treeViewDevType";
	        this.treeViewDevType.NodesConnector = this.nodeConnector1;
	        this.treeViewDevType.NodeStyle = this.elementStyle1;
	        this.treeViewDevType.PathSeparator = ";";
	        this.treeViewDevType.Size = new System.Drawing.Size(152, 16);
	        this.treeViewDevType.Styles.Add(this.elementStyle1);
	        this.treeViewDevType.TabIndex = 60;
	        this.treeViewDevType.Text = "advTree1";
	        this.treeViewDevType.TileGroupLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
	        this.treeViewDevType.Visible = false;
	        this.treeViewDevType.AfterCheck += new DevComponents.AdvTree.AdvTreeCellEventHandler(this.treeViewDevType_AfterCheck);
	        this.treeViewDevType.AfterCollapse += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.treeViewDevType_AfterCollapse);
	        this.treeViewDevType.AfterExpand += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.treeViewDevType_AfterExpand);
	        // 
	        // imageListOnline
	        // 
	        this.imageListOnline.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListOnline.ImageStream")));
	        this.imageListOnline.TransparentColor = System.Drawing.Color.Transparent;
	        this.imageListOnline.Images.SetKeyName(0, "finish");
	        this.imageListOnline.Images.SetKeyName(1, "offline");
	        this.imageListOnline.Images.SetKeyName(2, "offlineClose");
	        this.imageListOnline.Images.SetKeyName(3, "offlineOpen");
	        this.imageListOnline.Images.SetKeyName(4, "OnlineClose");
	        this.imageListOnline.Images.SetKeyName(5, "OnlineOpen");
	        this.imageListOnline.Images.SetKeyName(6, "running");
	        this.imageListOnline.Images.SetKeyName(7, "protected");
	        this.imageListOnline.Images.SetKeyName(8, "stop");
	        // 
	        // ViewBatteryMatch
	        // 
	        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
	        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	        this.AutoScroll = true;
	        this.BackColor = System.Drawing.SystemColors.Control;
	        this.ClientSize = new System.Drawing.Size(1085, 502);
	        this.Controls.Add(this.ProgressMatchSelect);
	        this.Controls.Add(this.treeViewDevType);
	        this.Controls.Add(this.btnSave);
	        this.Controls.Add(this.btnOpen);
	        this.Controls.Add(this.btnMatch);
	        this.Controls.Add(this.dataGridViewGroupView);
	        this.Controls.Add(this.dataGridViewResultDetail);
	        this.Controls.Add(this.lblCount);
	        this.Controls.Add(this.txtCount);
	        this.Controls.Add(this.lblCountEvery);
	        this.Controls.Add(this.groupBoxTeamRange);
	        this.Controls.Add(this.groupBoxRange);
	        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
	        this.Name = "ViewBatteryMatch";
	        this.Text = "ViewBatteryMatch";
	        this.groupBoxRange.ResumeLayout(false);
	        this.groupBoxRange.PerformLayout();
	        this.groupBoxTeamRange.ResumeLayout(false);
	        this.groupBoxTeamRange.PerformLayout();
	        ((System.ComponentModel.ISupportInitialize)(this.dataGridViewResultDetail)).EndInit();
	        ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGroupView)).EndInit();
	        ((System.ComponentModel.ISupportInitialize)(this.treeViewDevType)).EndInit();
	        this.ResumeLayout(false);
	        this.PerformLayout();

        }

        #endregion
    }
}
