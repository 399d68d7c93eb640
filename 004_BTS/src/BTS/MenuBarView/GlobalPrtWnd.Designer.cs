namespace BTS.MenuBarView
{
    partial class GlobalPrtWnd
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GlobalPrtWnd));
            this.groupBoxFixError = new System.Windows.Forms.GroupBox();
            this.lblAuxVoltLUnit = new System.Windows.Forms.Label();
            this.txtAuxVoltL = new CommonCtrl.LimitTextBox();
            this.lblAuxVoltL = new System.Windows.Forms.Label();
            this.lblAuxVoltHUnit = new System.Windows.Forms.Label();
            this.txtAuxVoltH = new CommonCtrl.LimitTextBox();
            this.lblAuxVoltH = new System.Windows.Forms.Label();
            this.lblVoltLUnit = new System.Windows.Forms.Label();
            this.txtVoltL = new CommonCtrl.LimitTextBox();
            this.lblVoltL = new System.Windows.Forms.Label();
            this.lblVoltHUnit = new System.Windows.Forms.Label();
            this.txtVoltH = new CommonCtrl.LimitTextBox();
            this.lblVoltH = new System.Windows.Forms.Label();
            this.groupBoxFire = new System.Windows.Forms.GroupBox();
            this.lblTempLUnit = new System.Windows.Forms.Label();
            this.txtTempL = new CommonCtrl.LimitTextBox();
            this.lblTempL = new System.Windows.Forms.Label();
            this.lblTempHUnit = new System.Windows.Forms.Label();
            this.txtTempH = new CommonCtrl.LimitTextBox();
            this.lblTempH = new System.Windows.Forms.Label();
            this.groupBoxRelease = new System.Windows.Forms.GroupBox();
            this.lblT2Unit = new System.Windows.Forms.Label();
            this.txtT2 = new CommonCtrl.LimitTextBox();
            this.lblT2 = new System.Windows.Forms.Label();
            this.lblT1Unit = new System.Windows.Forms.Label();
            this.lblT1 = new System.Windows.Forms.Label();
            this.txtT1 = new CommonCtrl.LimitTextBox();
            this.lblPUnit = new System.Windows.Forms.Label();
            this.txtP2 = new CommonCtrl.LimitTextBox();
            this.lblP2 = new System.Windows.Forms.Label();
            this.lblPTo = new System.Windows.Forms.Label();
            this.lblP1 = new System.Windows.Forms.Label();
            this.lblT = new System.Windows.Forms.Label();
            this.txtP1 = new CommonCtrl.LimitTextBox();
            this.lblP = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlcontrol = new System.Windows.Forms.Panel();
            this.gbTailBattery = new System.Windows.Forms.GroupBox();
            this.lblTailBatteryTimeOutUnit = new System.Windows.Forms.Label();
            this.txtTailBatteryTimeOut = new CommonCtrl.LimitTextBox();
            this.lblTailBatteryTimeOut = new System.Windows.Forms.Label();
            this.txtTailBatteryCount = new CommonCtrl.LimitTextBox();
            this.lblTailBatteryCount = new System.Windows.Forms.Label();
            this.panelZeroRecord = new System.Windows.Forms.Panel();
            this.cbZeroRecord = new System.Windows.Forms.CheckBox();
            this.panelPrtWhenPanErr = new System.Windows.Forms.Panel();
            this.cbPrtWhenPanErr = new System.Windows.Forms.CheckBox();
            this.gbVoltCheckFree = new System.Windows.Forms.GroupBox();
            this.lblPressCndUnit = new System.Windows.Forms.Label();
            this.lblPressVoltLUnit = new System.Windows.Forms.Label();
            this.txtPressVoltL = new CommonCtrl.LimitTextBox();
            this.lblPressVoltL = new System.Windows.Forms.Label();
            this.txtPressCnd = new CommonCtrl.LimitTextBox();
            this.lblPressCnd = new System.Windows.Forms.Label();
            this.groupBoxFixError.SuspendLayout();
            this.groupBoxFire.SuspendLayout();
            this.groupBoxRelease.SuspendLayout();
            this.pnlcontrol.SuspendLayout();
            this.gbTailBattery.SuspendLayout();
            this.panelZeroRecord.SuspendLayout();
            this.panelPrtWhenPanErr.SuspendLayout();
            this.gbVoltCheckFree.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxFixError
            // 
            this.groupBoxFixError.BackColor = System.Drawing.Color.White;
            this.groupBoxFixError.Controls.Add(this.lblAuxVoltLUnit);
            this.groupBoxFixError.Controls.Add(this.txtAuxVoltL);
            this.groupBoxFixError.Controls.Add(this.lblAuxVoltL);
            this.groupBoxFixError.Controls.Add(this.lblAuxVoltHUnit);
            this.groupBoxFixError.Controls.Add(this.txtAuxVoltH);
            this.groupBoxFixError.Controls.Add(this.lblAuxVoltH);
            this.groupBoxFixError.Controls.Add(this.lblVoltLUnit);
            this.groupBoxFixError.Controls.Add(this.txtVoltL);
            this.groupBoxFixError.Controls.Add(this.lblVoltL);
            this.groupBoxFixError.Controls.Add(this.lblVoltHUnit);
            this.groupBoxFixError.Controls.Add(this.txtVoltH);
            this.groupBoxFixError.Controls.Add(this.lblVoltH);
            this.groupBoxFixError.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxFixError.Location = new System.Drawing.Point(0, 0);
            this.groupBoxFixError.Name = "groupBoxFixError";
            this.groupBoxFixError.Size = new System.Drawing.Size(498, 80);
            this.groupBoxFixError.TabIndex = 0;
            this.groupBoxFixError.TabStop = false;
            this.groupBoxFixError.Text = "通道异常禁止入料";
            this.groupBoxFixError.Paint += new System.Windows.Forms.PaintEventHandler(this.grpBorderColor_Paint);
            // 
            // lblAuxVoltLUnit
            // 
            this.lblAuxVoltLUnit.AutoSize = true;
            this.lblAuxVoltLUnit.Location = new System.Drawing.Point(467, 57);
            this.lblAuxVoltLUnit.Name = "lblAuxVoltLUnit";
            this.lblAuxVoltLUnit.Size = new System.Drawing.Size(11, 12);
            this.lblAuxVoltLUnit.TabIndex = 11;
            this.lblAuxVoltLUnit.Text = "V";
            // 
            // txtAuxVoltL
            // 
            this.txtAuxVoltL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtAuxVoltL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAuxVoltL.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtAuxVoltL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtAuxVoltL.Location = new System.Drawing.Point(402, 50);
            this.txtAuxVoltL.MaxLength = 10;
            this.txtAuxVoltL.Name = "txtAuxVoltL";
            this.txtAuxVoltL.Size = new System.Drawing.Size(59, 23);
            this.txtAuxVoltL.TabIndex = 10;
            this.txtAuxVoltL.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtAuxVoltL.TextEncode")));
            this.txtAuxVoltL.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // lblAuxVoltL
            // 
            this.lblAuxVoltL.AutoSize = true;
            this.lblAuxVoltL.Location = new System.Drawing.Point(263, 56);
            this.lblAuxVoltL.Name = "lblAuxVoltL";
            this.lblAuxVoltL.Size = new System.Drawing.Size(101, 12);
            this.lblAuxVoltL.TabIndex = 9;
            this.lblAuxVoltL.Text = "辅助通道电压下限";
            // 
            // lblAuxVoltHUnit
            // 
            this.lblAuxVoltHUnit.AutoSize = true;
            this.lblAuxVoltHUnit.Location = new System.Drawing.Point(217, 57);
            this.lblAuxVoltHUnit.Name = "lblAuxVoltHUnit";
            this.lblAuxVoltHUnit.Size = new System.Drawing.Size(11, 12);
            this.lblAuxVoltHUnit.TabIndex = 8;
            this.lblAuxVoltHUnit.Text = "V";
            // 
            // txtAuxVoltH
            // 
            this.txtAuxVoltH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtAuxVoltH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAuxVoltH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtAuxVoltH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtAuxVoltH.Location = new System.Drawing.Point(152, 50);
            this.txtAuxVoltH.MaxLength = 10;
            this.txtAuxVoltH.Name = "txtAuxVoltH";
            this.txtAuxVoltH.Size = new System.Drawing.Size(59, 23);
            this.txtAuxVoltH.TabIndex = 7;
            this.txtAuxVoltH.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtAuxVoltH.TextEncode")));
            this.txtAuxVoltH.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // lblAuxVoltH
            // 
            this.lblAuxVoltH.AutoSize = true;
            this.lblAuxVoltH.Location = new System.Drawing.Point(13, 56);
            this.lblAuxVoltH.Name = "lblAuxVoltH";
            this.lblAuxVoltH.Size = new System.Drawing.Size(101, 12);
            this.lblAuxVoltH.TabIndex = 6;
            this.lblAuxVoltH.Text = "辅助通道电压上限";
            // 
            // lblVoltLUnit
            // 
            this.lblVoltLUnit.AutoSize = true;
            this.lblVoltLUnit.Location = new System.Drawing.Point(467, 27);
            this.lblVoltLUnit.Name = "lblVoltLUnit";
            this.lblVoltLUnit.Size = new System.Drawing.Size(11, 12);
            this.lblVoltLUnit.TabIndex = 5;
            this.lblVoltLUnit.Text = "V";
            // 
            // txtVoltL
            // 
            this.txtVoltL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtVoltL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtVoltL.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtVoltL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtVoltL.Location = new System.Drawing.Point(402, 20);
            this.txtVoltL.MaxLength = 10;
            this.txtVoltL.Name = "txtVoltL";
            this.txtVoltL.Size = new System.Drawing.Size(59, 23);
            this.txtVoltL.TabIndex = 4;
            this.txtVoltL.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtVoltL.TextEncode")));
            this.txtVoltL.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // lblVoltL
            // 
            this.lblVoltL.AutoSize = true;
            this.lblVoltL.Location = new System.Drawing.Point(263, 26);
            this.lblVoltL.Name = "lblVoltL";
            this.lblVoltL.Size = new System.Drawing.Size(53, 12);
            this.lblVoltL.TabIndex = 3;
            this.lblVoltL.Text = "电压下限";
            // 
            // lblVoltHUnit
            // 
            this.lblVoltHUnit.AutoSize = true;
            this.lblVoltHUnit.Location = new System.Drawing.Point(217, 27);
            this.lblVoltHUnit.Name = "lblVoltHUnit";
            this.lblVoltHUnit.Size = new System.Drawing.Size(11, 12);
            this.lblVoltHUnit.TabIndex = 2;
            this.lblVoltHUnit.Text = "V";
            // 
            // txtVoltH
            // 
            this.txtVoltH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtVoltH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtVoltH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtVoltH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtVoltH.Location = new System.Drawing.Point(152, 20);
            this.txtVoltH.MaxLength = 10;
            this.txtVoltH.Name = "txtVoltH";
            this.txtVoltH.Size = new System.Drawing.Size(59, 23);
            this.txtVoltH.TabIndex = 1;
            this.txtVoltH.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtVoltH.TextEncode")));
            this.txtVoltH.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // lblVoltH
            // 
            this.lblVoltH.AutoSize = true;
            this.lblVoltH.Location = new System.Drawing.Point(13, 26);
            this.lblVoltH.Name = "lblVoltH";
            this.lblVoltH.Size = new System.Drawing.Size(53, 12);
            this.lblVoltH.TabIndex = 0;
            this.lblVoltH.Text = "电压上限";
            // 
            // groupBoxFire
            // 
            this.groupBoxFire.Controls.Add(this.lblTempLUnit);
            this.groupBoxFire.Controls.Add(this.txtTempL);
            this.groupBoxFire.Controls.Add(this.lblTempL);
            this.groupBoxFire.Controls.Add(this.lblTempHUnit);
            this.groupBoxFire.Controls.Add(this.txtTempH);
            this.groupBoxFire.Controls.Add(this.lblTempH);
            this.groupBoxFire.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxFire.Location = new System.Drawing.Point(0, 80);
            this.groupBoxFire.Name = "groupBoxFire";
            this.groupBoxFire.Size = new System.Drawing.Size(498, 52);
            this.groupBoxFire.TabIndex = 1;
            this.groupBoxFire.TabStop = false;
            this.groupBoxFire.Text = "火警";
            this.groupBoxFire.Paint += new System.Windows.Forms.PaintEventHandler(this.grpBorderColor_Paint);
            // 
            // lblTempLUnit
            // 
            this.lblTempLUnit.AutoSize = true;
            this.lblTempLUnit.Location = new System.Drawing.Point(467, 27);
            this.lblTempLUnit.Name = "lblTempLUnit";
            this.lblTempLUnit.Size = new System.Drawing.Size(17, 12);
            this.lblTempLUnit.TabIndex = 11;
            this.lblTempLUnit.Text = "℃";
            // 
            // txtTempL
            // 
            this.txtTempL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtTempL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTempL.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTempL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtTempL.Location = new System.Drawing.Point(402, 20);
            this.txtTempL.MaxLength = 10;
            this.txtTempL.Name = "txtTempL";
            this.txtTempL.Size = new System.Drawing.Size(59, 23);
            this.txtTempL.TabIndex = 10;
            this.txtTempL.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTempL.TextEncode")));
            this.txtTempL.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // lblTempL
            // 
            this.lblTempL.AutoSize = true;
            this.lblTempL.Location = new System.Drawing.Point(263, 25);
            this.lblTempL.Name = "lblTempL";
            this.lblTempL.Size = new System.Drawing.Size(53, 12);
            this.lblTempL.TabIndex = 9;
            this.lblTempL.Text = "温度下限";
            // 
            // lblTempHUnit
            // 
            this.lblTempHUnit.AutoSize = true;
            this.lblTempHUnit.Location = new System.Drawing.Point(217, 27);
            this.lblTempHUnit.Name = "lblTempHUnit";
            this.lblTempHUnit.Size = new System.Drawing.Size(17, 12);
            this.lblTempHUnit.TabIndex = 8;
            this.lblTempHUnit.Text = "℃";
            // 
            // txtTempH
            // 
            this.txtTempH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtTempH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTempH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTempH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtTempH.Location = new System.Drawing.Point(152, 20);
            this.txtTempH.MaxLength = 10;
            this.txtTempH.Name = "txtTempH";
            this.txtTempH.Size = new System.Drawing.Size(59, 23);
            this.txtTempH.TabIndex = 7;
            this.txtTempH.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTempH.TextEncode")));
            this.txtTempH.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // lblTempH
            // 
            this.lblTempH.AutoSize = true;
            this.lblTempH.Location = new System.Drawing.Point(13, 26);
            this.lblTempH.Name = "lblTempH";
            this.lblTempH.Size = new System.Drawing.Size(53, 12);
            this.lblTempH.TabIndex = 6;
            this.lblTempH.Text = "温度上限";
            // 
            // groupBoxRelease
            // 
            this.groupBoxRelease.Controls.Add(this.lblT2Unit);
            this.groupBoxRelease.Controls.Add(this.txtT2);
            this.groupBoxRelease.Controls.Add(this.lblT2);
            this.groupBoxRelease.Controls.Add(this.lblT1Unit);
            this.groupBoxRelease.Controls.Add(this.lblT1);
            this.groupBoxRelease.Controls.Add(this.txtT1);
            this.groupBoxRelease.Controls.Add(this.lblPUnit);
            this.groupBoxRelease.Controls.Add(this.txtP2);
            this.groupBoxRelease.Controls.Add(this.lblP2);
            this.groupBoxRelease.Controls.Add(this.lblPTo);
            this.groupBoxRelease.Controls.Add(this.lblP1);
            this.groupBoxRelease.Controls.Add(this.lblT);
            this.groupBoxRelease.Controls.Add(this.txtP1);
            this.groupBoxRelease.Controls.Add(this.lblP);
            this.groupBoxRelease.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxRelease.Location = new System.Drawing.Point(0, 132);
            this.groupBoxRelease.Name = "groupBoxRelease";
            this.groupBoxRelease.Size = new System.Drawing.Size(498, 81);
            this.groupBoxRelease.TabIndex = 1;
            this.groupBoxRelease.TabStop = false;
            this.groupBoxRelease.Text = "泄真空";
            this.groupBoxRelease.Paint += new System.Windows.Forms.PaintEventHandler(this.grpBorderColor_Paint);
            // 
            // lblT2Unit
            // 
            this.lblT2Unit.AutoSize = true;
            this.lblT2Unit.Location = new System.Drawing.Point(443, 55);
            this.lblT2Unit.Name = "lblT2Unit";
            this.lblT2Unit.Size = new System.Drawing.Size(11, 12);
            this.lblT2Unit.TabIndex = 21;
            this.lblT2Unit.Text = "s";
            // 
            // txtT2
            // 
            this.txtT2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtT2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtT2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtT2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtT2.Location = new System.Drawing.Point(381, 49);
            this.txtT2.MaxLength = 10;
            this.txtT2.Name = "txtT2";
            this.txtT2.Size = new System.Drawing.Size(59, 23);
            this.txtT2.TabIndex = 20;
            this.txtT2.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtT2.TextEncode")));
            this.txtT2.TextInputType = CommonCtrl.LimitTextBox.InputType.TimeHMS;
            // 
            // lblT2
            // 
            this.lblT2.AutoSize = true;
            this.lblT2.Location = new System.Drawing.Point(350, 56);
            this.lblT2.Name = "lblT2";
            this.lblT2.Size = new System.Drawing.Size(29, 12);
            this.lblT2.TabIndex = 19;
            this.lblT2.Text = "T2>=";
            // 
            // lblT1Unit
            // 
            this.lblT1Unit.AutoSize = true;
            this.lblT1Unit.Location = new System.Drawing.Point(331, 54);
            this.lblT1Unit.Name = "lblT1Unit";
            this.lblT1Unit.Size = new System.Drawing.Size(11, 12);
            this.lblT1Unit.TabIndex = 18;
            this.lblT1Unit.Text = "s";
            // 
            // lblT1
            // 
            this.lblT1.AutoSize = true;
            this.lblT1.Location = new System.Drawing.Point(237, 54);
            this.lblT1.Name = "lblT1";
            this.lblT1.Size = new System.Drawing.Size(29, 12);
            this.lblT1.TabIndex = 17;
            this.lblT1.Text = "T1>=";
            // 
            // txtT1
            // 
            this.txtT1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtT1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtT1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtT1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtT1.Location = new System.Drawing.Point(268, 49);
            this.txtT1.MaxLength = 10;
            this.txtT1.Name = "txtT1";
            this.txtT1.Size = new System.Drawing.Size(59, 23);
            this.txtT1.TabIndex = 16;
            this.txtT1.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtT1.TextEncode")));
            this.txtT1.TextInputType = CommonCtrl.LimitTextBox.InputType.TimeHMS;
            // 
            // lblPUnit
            // 
            this.lblPUnit.AutoSize = true;
            this.lblPUnit.Location = new System.Drawing.Point(443, 27);
            this.lblPUnit.Name = "lblPUnit";
            this.lblPUnit.Size = new System.Drawing.Size(23, 12);
            this.lblPUnit.TabIndex = 15;
            this.lblPUnit.Text = "kPa";
            // 
            // txtP2
            // 
            this.txtP2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtP2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtP2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtP2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtP2.Location = new System.Drawing.Point(381, 21);
            this.txtP2.MaxLength = 10;
            this.txtP2.Name = "txtP2";
            this.txtP2.Size = new System.Drawing.Size(59, 23);
            this.txtP2.TabIndex = 14;
            this.txtP2.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtP2.TextEncode")));
            this.txtP2.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // lblP2
            // 
            this.lblP2.AutoSize = true;
            this.lblP2.Location = new System.Drawing.Point(350, 28);
            this.lblP2.Name = "lblP2";
            this.lblP2.Size = new System.Drawing.Size(17, 12);
            this.lblP2.TabIndex = 13;
            this.lblP2.Text = "P2";
            // 
            // lblPTo
            // 
            this.lblPTo.AutoSize = true;
            this.lblPTo.Location = new System.Drawing.Point(331, 30);
            this.lblPTo.Name = "lblPTo";
            this.lblPTo.Size = new System.Drawing.Size(11, 12);
            this.lblPTo.TabIndex = 12;
            this.lblPTo.Text = "~";
            // 
            // lblP1
            // 
            this.lblP1.AutoSize = true;
            this.lblP1.Location = new System.Drawing.Point(237, 26);
            this.lblP1.Name = "lblP1";
            this.lblP1.Size = new System.Drawing.Size(17, 12);
            this.lblP1.TabIndex = 11;
            this.lblP1.Text = "P1";
            // 
            // lblT
            // 
            this.lblT.AutoSize = true;
            this.lblT.Location = new System.Drawing.Point(16, 54);
            this.lblT.Name = "lblT";
            this.lblT.Size = new System.Drawing.Size(95, 12);
            this.lblT.TabIndex = 10;
            this.lblT.Text = "泄真空超时设置:";
            // 
            // txtP1
            // 
            this.txtP1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtP1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtP1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtP1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtP1.Location = new System.Drawing.Point(268, 21);
            this.txtP1.MaxLength = 10;
            this.txtP1.Name = "txtP1";
            this.txtP1.Size = new System.Drawing.Size(59, 23);
            this.txtP1.TabIndex = 9;
            this.txtP1.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtP1.TextEncode")));
            this.txtP1.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // lblP
            // 
            this.lblP.AutoEllipsis = true;
            this.lblP.Location = new System.Drawing.Point(16, 18);
            this.lblP.Name = "lblP";
            this.lblP.Size = new System.Drawing.Size(219, 28);
            this.lblP.TabIndex = 8;
            this.lblP.Text = "泄真空气压偏差(负压绝对值):";
            this.lblP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Location = new System.Drawing.Point(164, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Location = new System.Drawing.Point(268, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlcontrol
            // 
            this.pnlcontrol.Controls.Add(this.btnOK);
            this.pnlcontrol.Controls.Add(this.btnCancel);
            this.pnlcontrol.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlcontrol.Location = new System.Drawing.Point(0, 332);
            this.pnlcontrol.Name = "pnlcontrol";
            this.pnlcontrol.Size = new System.Drawing.Size(498, 32);
            this.pnlcontrol.TabIndex = 4;
            // 
            // gbTailBattery
            // 
            this.gbTailBattery.Controls.Add(this.lblTailBatteryTimeOutUnit);
            this.gbTailBattery.Controls.Add(this.txtTailBatteryTimeOut);
            this.gbTailBattery.Controls.Add(this.lblTailBatteryTimeOut);
            this.gbTailBattery.Controls.Add(this.txtTailBatteryCount);
            this.gbTailBattery.Controls.Add(this.lblTailBatteryCount);
            this.gbTailBattery.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbTailBattery.Location = new System.Drawing.Point(0, 213);
            this.gbTailBattery.Name = "gbTailBattery";
            this.gbTailBattery.Size = new System.Drawing.Size(498, 10);
            this.gbTailBattery.TabIndex = 5;
            this.gbTailBattery.TabStop = false;
            this.gbTailBattery.Text = "强制判死拖尾电芯";
            this.gbTailBattery.Visible = false;
            this.gbTailBattery.Paint += new System.Windows.Forms.PaintEventHandler(this.grpBorderColor_Paint);
            // 
            // lblTailBatteryTimeOutUnit
            // 
            this.lblTailBatteryTimeOutUnit.AutoSize = true;
            this.lblTailBatteryTimeOutUnit.Location = new System.Drawing.Point(464, 25);
            this.lblTailBatteryTimeOutUnit.Name = "lblTailBatteryTimeOutUnit";
            this.lblTailBatteryTimeOutUnit.Size = new System.Drawing.Size(23, 12);
            this.lblTailBatteryTimeOutUnit.TabIndex = 22;
            this.lblTailBatteryTimeOutUnit.Text = "min";
            // 
            // txtTailBatteryTimeOut
            // 
            this.txtTailBatteryTimeOut.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtTailBatteryTimeOut.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTailBatteryTimeOut.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTailBatteryTimeOut.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtTailBatteryTimeOut.Location = new System.Drawing.Point(402, 20);
            this.txtTailBatteryTimeOut.Max = 9999D;
            this.txtTailBatteryTimeOut.MaxLength = 10;
            this.txtTailBatteryTimeOut.Name = "txtTailBatteryTimeOut";
            this.txtTailBatteryTimeOut.Size = new System.Drawing.Size(59, 23);
            this.txtTailBatteryTimeOut.TabIndex = 20;
            this.txtTailBatteryTimeOut.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTailBatteryTimeOut.TextEncode")));
            this.txtTailBatteryTimeOut.TextInputType = CommonCtrl.LimitTextBox.InputType.TimeHMS;
            // 
            // lblTailBatteryTimeOut
            // 
            this.lblTailBatteryTimeOut.AutoSize = true;
            this.lblTailBatteryTimeOut.Location = new System.Drawing.Point(263, 25);
            this.lblTailBatteryTimeOut.Name = "lblTailBatteryTimeOut";
            this.lblTailBatteryTimeOut.Size = new System.Drawing.Size(77, 12);
            this.lblTailBatteryTimeOut.TabIndex = 19;
            this.lblTailBatteryTimeOut.Text = "等待超时时间";
            // 
            // txtTailBatteryCount
            // 
            this.txtTailBatteryCount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtTailBatteryCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTailBatteryCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTailBatteryCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtTailBatteryCount.Location = new System.Drawing.Point(152, 20);
            this.txtTailBatteryCount.MaxLength = 3;
            this.txtTailBatteryCount.Name = "txtTailBatteryCount";
            this.txtTailBatteryCount.Size = new System.Drawing.Size(59, 23);
            this.txtTailBatteryCount.TabIndex = 18;
            this.txtTailBatteryCount.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTailBatteryCount.TextEncode")));
            this.txtTailBatteryCount.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // lblTailBatteryCount
            // 
            this.lblTailBatteryCount.AutoEllipsis = true;
            this.lblTailBatteryCount.Location = new System.Drawing.Point(13, 18);
            this.lblTailBatteryCount.Name = "lblTailBatteryCount";
            this.lblTailBatteryCount.Size = new System.Drawing.Size(136, 29);
            this.lblTailBatteryCount.TabIndex = 17;
            this.lblTailBatteryCount.Text = "完成通道数量";
            this.lblTailBatteryCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelZeroRecord
            // 
            this.panelZeroRecord.Controls.Add(this.cbZeroRecord);
            this.panelZeroRecord.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelZeroRecord.Location = new System.Drawing.Point(0, 223);
            this.panelZeroRecord.Name = "panelZeroRecord";
            this.panelZeroRecord.Size = new System.Drawing.Size(498, 26);
            this.panelZeroRecord.TabIndex = 6;
            // 
            // cbZeroRecord
            // 
            this.cbZeroRecord.AutoSize = true;
            this.cbZeroRecord.Location = new System.Drawing.Point(17, 6);
            this.cbZeroRecord.Name = "cbZeroRecord";
            this.cbZeroRecord.Size = new System.Drawing.Size(132, 16);
            this.cbZeroRecord.TabIndex = 0;
            this.cbZeroRecord.Text = "是否记录零时刻数据";
            this.cbZeroRecord.UseVisualStyleBackColor = true;
            // 
            // panelPrtWhenPanErr
            // 
            this.panelPrtWhenPanErr.Controls.Add(this.cbPrtWhenPanErr);
            this.panelPrtWhenPanErr.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPrtWhenPanErr.Location = new System.Drawing.Point(0, 249);
            this.panelPrtWhenPanErr.Name = "panelPrtWhenPanErr";
            this.panelPrtWhenPanErr.Size = new System.Drawing.Size(498, 26);
            this.panelPrtWhenPanErr.TabIndex = 7;
            // 
            // cbPrtWhenPanErr
            // 
            this.cbPrtWhenPanErr.AutoSize = true;
            this.cbPrtWhenPanErr.Location = new System.Drawing.Point(17, 6);
            this.cbPrtWhenPanErr.Name = "cbPrtWhenPanErr";
            this.cbPrtWhenPanErr.Size = new System.Drawing.Size(216, 16);
            this.cbPrtWhenPanErr.TabIndex = 0;
            this.cbPrtWhenPanErr.Text = "工步切换时如果风扇异常则通道保护";
            this.cbPrtWhenPanErr.UseVisualStyleBackColor = true;
            // 
            // gbVoltCheckFree
            // 
            this.gbVoltCheckFree.Controls.Add(this.lblPressCndUnit);
            this.gbVoltCheckFree.Controls.Add(this.lblPressVoltLUnit);
            this.gbVoltCheckFree.Controls.Add(this.txtPressVoltL);
            this.gbVoltCheckFree.Controls.Add(this.lblPressVoltL);
            this.gbVoltCheckFree.Controls.Add(this.txtPressCnd);
            this.gbVoltCheckFree.Controls.Add(this.lblPressCnd);
            this.gbVoltCheckFree.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbVoltCheckFree.Location = new System.Drawing.Point(0, 275);
            this.gbVoltCheckFree.Name = "gbVoltCheckFree";
            this.gbVoltCheckFree.Size = new System.Drawing.Size(498, 57);
            this.gbVoltCheckFree.TabIndex = 8;
            this.gbVoltCheckFree.TabStop = false;
            this.gbVoltCheckFree.Text = "通道空闲电压判断";
            // 
            // lblPressCndUnit
            // 
            this.lblPressCndUnit.AutoSize = true;
            this.lblPressCndUnit.Location = new System.Drawing.Point(217, 26);
            this.lblPressCndUnit.Name = "lblPressCndUnit";
            this.lblPressCndUnit.Size = new System.Drawing.Size(17, 12);
            this.lblPressCndUnit.TabIndex = 23;
            this.lblPressCndUnit.Text = "Kg";
            // 
            // lblPressVoltLUnit
            // 
            this.lblPressVoltLUnit.AutoSize = true;
            this.lblPressVoltLUnit.Location = new System.Drawing.Point(464, 25);
            this.lblPressVoltLUnit.Name = "lblPressVoltLUnit";
            this.lblPressVoltLUnit.Size = new System.Drawing.Size(11, 12);
            this.lblPressVoltLUnit.TabIndex = 22;
            this.lblPressVoltLUnit.Text = "V";
            // 
            // txtPressVoltL
            // 
            this.txtPressVoltL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPressVoltL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPressVoltL.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPressVoltL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPressVoltL.Location = new System.Drawing.Point(402, 20);
            this.txtPressVoltL.Max = 9999D;
            this.txtPressVoltL.MaxLength = 10;
            this.txtPressVoltL.Name = "txtPressVoltL";
            this.txtPressVoltL.Size = new System.Drawing.Size(59, 23);
            this.txtPressVoltL.TabIndex = 20;
            this.txtPressVoltL.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPressVoltL.TextEncode")));
            this.txtPressVoltL.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // lblPressVoltL
            // 
            this.lblPressVoltL.AutoSize = true;
            this.lblPressVoltL.Location = new System.Drawing.Point(263, 25);
            this.lblPressVoltL.Name = "lblPressVoltL";
            this.lblPressVoltL.Size = new System.Drawing.Size(71, 12);
            this.lblPressVoltL.TabIndex = 19;
            this.lblPressVoltL.Text = "电压下限 <=";
            // 
            // txtPressCnd
            // 
            this.txtPressCnd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPressCnd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPressCnd.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPressCnd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPressCnd.Location = new System.Drawing.Point(152, 20);
            this.txtPressCnd.MaxLength = 10;
            this.txtPressCnd.Name = "txtPressCnd";
            this.txtPressCnd.Size = new System.Drawing.Size(59, 23);
            this.txtPressCnd.TabIndex = 18;
            this.txtPressCnd.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPressCnd.TextEncode")));
            this.txtPressCnd.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // lblPressCnd
            // 
            this.lblPressCnd.AutoEllipsis = true;
            this.lblPressCnd.Location = new System.Drawing.Point(13, 18);
            this.lblPressCnd.Name = "lblPressCnd";
            this.lblPressCnd.Size = new System.Drawing.Size(136, 29);
            this.lblPressCnd.TabIndex = 17;
            this.lblPressCnd.Text = "压力判断条件";
            this.lblPressCnd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // GlobalPrtWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(498, 366);
            this.Controls.Add(this.pnlcontrol);
            this.Controls.Add(this.gbVoltCheckFree);
            this.Controls.Add(this.panelPrtWhenPanErr);
            this.Controls.Add(this.panelZeroRecord);
            this.Controls.Add(this.gbTailBattery);
            this.Controls.Add(this.groupBoxRelease);
            this.Controls.Add(this.groupBoxFire);
            this.Controls.Add(this.groupBoxFixError);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GlobalPrtWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "全局保护参数设置";
            this.Load += new System.EventHandler(this.GlobalPrtWnd_Load);
            this.groupBoxFixError.ResumeLayout(false);
            this.groupBoxFixError.PerformLayout();
            this.groupBoxFire.ResumeLayout(false);
            this.groupBoxFire.PerformLayout();
            this.groupBoxRelease.ResumeLayout(false);
            this.groupBoxRelease.PerformLayout();
            this.pnlcontrol.ResumeLayout(false);
            this.gbTailBattery.ResumeLayout(false);
            this.gbTailBattery.PerformLayout();
            this.panelZeroRecord.ResumeLayout(false);
            this.panelZeroRecord.PerformLayout();
            this.panelPrtWhenPanErr.ResumeLayout(false);
            this.panelPrtWhenPanErr.PerformLayout();
            this.gbVoltCheckFree.ResumeLayout(false);
            this.gbVoltCheckFree.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxFixError;
        private CommonCtrl.LimitTextBox txtVoltL;
        private System.Windows.Forms.Label lblVoltL;
        private System.Windows.Forms.Label lblVoltHUnit;
        private CommonCtrl.LimitTextBox txtVoltH;
        private System.Windows.Forms.Label lblVoltH;
        private System.Windows.Forms.GroupBox groupBoxFire;
        private System.Windows.Forms.GroupBox groupBoxRelease;
        private System.Windows.Forms.Label lblVoltLUnit;
        private System.Windows.Forms.Label lblTempLUnit;
        private CommonCtrl.LimitTextBox txtTempL;
        private System.Windows.Forms.Label lblTempL;
        private System.Windows.Forms.Label lblTempHUnit;
        private CommonCtrl.LimitTextBox txtTempH;
        private System.Windows.Forms.Label lblTempH;
        private System.Windows.Forms.Label lblT2Unit;
        private CommonCtrl.LimitTextBox txtT2;
        private System.Windows.Forms.Label lblT2;
        private System.Windows.Forms.Label lblT1Unit;
        private System.Windows.Forms.Label lblT1;
        private CommonCtrl.LimitTextBox txtT1;
        private System.Windows.Forms.Label lblPUnit;
        private CommonCtrl.LimitTextBox txtP2;
        private System.Windows.Forms.Label lblP2;
        private System.Windows.Forms.Label lblPTo;
        private System.Windows.Forms.Label lblP1;
        private System.Windows.Forms.Label lblT;
        private CommonCtrl.LimitTextBox txtP1;
        private System.Windows.Forms.Label lblP;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel pnlcontrol;
        private System.Windows.Forms.GroupBox gbTailBattery;
        private CommonCtrl.LimitTextBox txtTailBatteryTimeOut;
        private System.Windows.Forms.Label lblTailBatteryTimeOut;
        private CommonCtrl.LimitTextBox txtTailBatteryCount;
        private System.Windows.Forms.Label lblTailBatteryCount;
        private System.Windows.Forms.Panel panelZeroRecord;
        private System.Windows.Forms.CheckBox cbZeroRecord;
        private System.Windows.Forms.Label lblAuxVoltLUnit;
        private CommonCtrl.LimitTextBox txtAuxVoltL;
        private System.Windows.Forms.Label lblAuxVoltL;
        private System.Windows.Forms.Label lblAuxVoltHUnit;
        private CommonCtrl.LimitTextBox txtAuxVoltH;
        private System.Windows.Forms.Label lblAuxVoltH;
        private System.Windows.Forms.Label lblTailBatteryTimeOutUnit;
        private System.Windows.Forms.Panel panelPrtWhenPanErr;
        private System.Windows.Forms.CheckBox cbPrtWhenPanErr;
        private System.Windows.Forms.GroupBox gbVoltCheckFree;
        private System.Windows.Forms.Label lblPressCndUnit;
        private System.Windows.Forms.Label lblPressVoltLUnit;
        private CommonCtrl.LimitTextBox txtPressVoltL;
        private System.Windows.Forms.Label lblPressVoltL;
        private CommonCtrl.LimitTextBox txtPressCnd;
        private System.Windows.Forms.Label lblPressCnd;
    }
}
