namespace Steps
{
    partial class UsrWnd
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrWnd));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelRight = new System.Windows.Forms.Panel();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnSet = new System.Windows.Forms.Button();
            this.tabControlCommBoxParam = new System.Windows.Forms.TabControl();
            this.tabPageCan1 = new System.Windows.Forms.TabPage();
            this.txtPackTimeCan1 = new CommonCtrl.LimitTextBox();
            this.labPackTimeCan1 = new System.Windows.Forms.Label();
            this.txtPackLenCan1 = new CommonCtrl.LimitTextBox();
            this.labPackLenCan1 = new System.Windows.Forms.Label();
            this.labCan1Baud = new System.Windows.Forms.Label();
            this.comboBoxCan1Baud = new System.Windows.Forms.ComboBox();
            this.tabPageCan2 = new System.Windows.Forms.TabPage();
            this.txtPackTimeCan2 = new CommonCtrl.LimitTextBox();
            this.labPackTimeCan2 = new System.Windows.Forms.Label();
            this.labCan2Baud = new System.Windows.Forms.Label();
            this.comboBoxCan2Baud = new System.Windows.Forms.ComboBox();
            this.labPackLenCan2 = new System.Windows.Forms.Label();
            this.txtPackLenCan2 = new CommonCtrl.LimitTextBox();
            this.tabPageRs485 = new System.Windows.Forms.TabPage();
            this.txtPackTime = new CommonCtrl.LimitTextBox();
            this.labPackTime = new System.Windows.Forms.Label();
            this.labPackLen = new System.Windows.Forms.Label();
            this.labBaud = new System.Windows.Forms.Label();
            this.labDataBit = new System.Windows.Forms.Label();
            this.labCheckBit = new System.Windows.Forms.Label();
            this.labStopBit = new System.Windows.Forms.Label();
            this.comboBoxBaud = new System.Windows.Forms.ComboBox();
            this.comboBoxDataBits = new System.Windows.Forms.ComboBox();
            this.comboBoxCheckBit = new System.Windows.Forms.ComboBox();
            this.comboBoxStopBit = new System.Windows.Forms.ComboBox();
            this.txtPackLen = new CommonCtrl.LimitTextBox();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.dataGridViewCommBox = new CommonCtrl.DataGridViewNF();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colZwj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuStripCommBox = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSearchAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemBindChl = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemUnbind = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelRight.SuspendLayout();
            this.tabControlCommBoxParam.SuspendLayout();
            this.tabPageCan1.SuspendLayout();
            this.tabPageCan2.SuspendLayout();
            this.tabPageRs485.SuspendLayout();
            this.panelLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCommBox)).BeginInit();
            this.MenuStripCommBox.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelRight
            // 
            this.panelRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelRight.BackColor = System.Drawing.SystemColors.Control;
            this.panelRight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelRight.Controls.Add(this.btnRefresh);
            this.panelRight.Controls.Add(this.btnSet);
            this.panelRight.Controls.Add(this.tabControlCommBoxParam);
            this.panelRight.Location = new System.Drawing.Point(425, 0);
            this.panelRight.Name = "panelRight";
            this.panelRight.Padding = new System.Windows.Forms.Padding(1);
            this.panelRight.Size = new System.Drawing.Size(324, 317);
            this.panelRight.TabIndex = 0;
            // 
            // btnRefresh
            // 
            this.btnRefresh.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Location = new System.Drawing.Point(45, 280);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 53;
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnSet
            // 
            this.btnSet.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSet.Location = new System.Drawing.Point(191, 280);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(75, 23);
            this.btnSet.TabIndex = 51;
            this.btnSet.Text = "设置";
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // tabControlCommBoxParam
            // 
            this.tabControlCommBoxParam.Controls.Add(this.tabPageCan1);
            this.tabControlCommBoxParam.Controls.Add(this.tabPageCan2);
            this.tabControlCommBoxParam.Controls.Add(this.tabPageRs485);
            this.tabControlCommBoxParam.Location = new System.Drawing.Point(1, 1);
            this.tabControlCommBoxParam.Name = "tabControlCommBoxParam";
            this.tabControlCommBoxParam.SelectedIndex = 0;
            this.tabControlCommBoxParam.Size = new System.Drawing.Size(320, 260);
            this.tabControlCommBoxParam.TabIndex = 0;
            // 
            // tabPageCan1
            // 
            this.tabPageCan1.BackColor = System.Drawing.SystemColors.Window;
            this.tabPageCan1.Controls.Add(this.txtPackTimeCan1);
            this.tabPageCan1.Controls.Add(this.labPackTimeCan1);
            this.tabPageCan1.Controls.Add(this.txtPackLenCan1);
            this.tabPageCan1.Controls.Add(this.labPackLenCan1);
            this.tabPageCan1.Controls.Add(this.labCan1Baud);
            this.tabPageCan1.Controls.Add(this.comboBoxCan1Baud);
            this.tabPageCan1.Location = new System.Drawing.Point(4, 22);
            this.tabPageCan1.Name = "tabPageCan1";
            this.tabPageCan1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCan1.Size = new System.Drawing.Size(312, 234);
            this.tabPageCan1.TabIndex = 0;
            this.tabPageCan1.Text = "CAN1";
            // 
            // txtPackTimeCan1
            // 
            this.txtPackTimeCan1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPackTimeCan1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPackTimeCan1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPackTimeCan1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPackTimeCan1.Location = new System.Drawing.Point(123, 87);
            this.txtPackTimeCan1.Name = "txtPackTimeCan1";
            this.txtPackTimeCan1.Size = new System.Drawing.Size(167, 23);
            this.txtPackTimeCan1.TabIndex = 83;
            this.txtPackTimeCan1.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPackTimeCan1.TextEncode")));
            this.txtPackTimeCan1.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            this.txtPackTimeCan1.Visible = false;
            // 
            // labPackTimeCan1
            // 
            this.labPackTimeCan1.AutoSize = true;
            this.labPackTimeCan1.Location = new System.Drawing.Point(15, 91);
            this.labPackTimeCan1.Name = "labPackTimeCan1";
            this.labPackTimeCan1.Size = new System.Drawing.Size(89, 12);
            this.labPackTimeCan1.TabIndex = 82;
            this.labPackTimeCan1.Text = "打包时间(ms)：";
            this.labPackTimeCan1.Visible = false;
            // 
            // txtPackLenCan1
            // 
            this.txtPackLenCan1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPackLenCan1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPackLenCan1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPackLenCan1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPackLenCan1.Location = new System.Drawing.Point(123, 51);
            this.txtPackLenCan1.Name = "txtPackLenCan1";
            this.txtPackLenCan1.Size = new System.Drawing.Size(167, 23);
            this.txtPackLenCan1.TabIndex = 81;
            this.txtPackLenCan1.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPackLenCan1.TextEncode")));
            this.txtPackLenCan1.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            this.txtPackLenCan1.Visible = false;
            // 
            // labPackLenCan1
            // 
            this.labPackLenCan1.AutoSize = true;
            this.labPackLenCan1.Location = new System.Drawing.Point(15, 55);
            this.labPackLenCan1.Name = "labPackLenCan1";
            this.labPackLenCan1.Size = new System.Drawing.Size(89, 12);
            this.labPackLenCan1.TabIndex = 80;
            this.labPackLenCan1.Text = "打包长度(帧)：";
            this.labPackLenCan1.Visible = false;
            // 
            // labCan1Baud
            // 
            this.labCan1Baud.AutoSize = true;
            this.labCan1Baud.Location = new System.Drawing.Point(15, 19);
            this.labCan1Baud.Name = "labCan1Baud";
            this.labCan1Baud.Size = new System.Drawing.Size(47, 12);
            this.labCan1Baud.TabIndex = 73;
            this.labCan1Baud.Text = "波特率:";
            // 
            // comboBoxCan1Baud
            // 
            this.comboBoxCan1Baud.FormattingEnabled = true;
            this.comboBoxCan1Baud.Location = new System.Drawing.Point(123, 15);
            this.comboBoxCan1Baud.Name = "comboBoxCan1Baud";
            this.comboBoxCan1Baud.Size = new System.Drawing.Size(167, 20);
            this.comboBoxCan1Baud.TabIndex = 74;
            // 
            // tabPageCan2
            // 
            this.tabPageCan2.BackColor = System.Drawing.SystemColors.Window;
            this.tabPageCan2.Controls.Add(this.txtPackTimeCan2);
            this.tabPageCan2.Controls.Add(this.labPackTimeCan2);
            this.tabPageCan2.Controls.Add(this.labCan2Baud);
            this.tabPageCan2.Controls.Add(this.comboBoxCan2Baud);
            this.tabPageCan2.Controls.Add(this.labPackLenCan2);
            this.tabPageCan2.Controls.Add(this.txtPackLenCan2);
            this.tabPageCan2.Location = new System.Drawing.Point(4, 22);
            this.tabPageCan2.Name = "tabPageCan2";
            this.tabPageCan2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCan2.Size = new System.Drawing.Size(312, 234);
            this.tabPageCan2.TabIndex = 1;
            this.tabPageCan2.Text = "CAN2";
            // 
            // txtPackTimeCan2
            // 
            this.txtPackTimeCan2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPackTimeCan2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPackTimeCan2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPackTimeCan2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPackTimeCan2.Location = new System.Drawing.Point(123, 87);
            this.txtPackTimeCan2.Name = "txtPackTimeCan2";
            this.txtPackTimeCan2.Size = new System.Drawing.Size(167, 23);
            this.txtPackTimeCan2.TabIndex = 83;
            this.txtPackTimeCan2.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPackTimeCan2.TextEncode")));
            this.txtPackTimeCan2.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            this.txtPackTimeCan2.Visible = false;
            // 
            // labPackTimeCan2
            // 
            this.labPackTimeCan2.AutoSize = true;
            this.labPackTimeCan2.Location = new System.Drawing.Point(15, 91);
            this.labPackTimeCan2.Name = "labPackTimeCan2";
            this.labPackTimeCan2.Size = new System.Drawing.Size(89, 12);
            this.labPackTimeCan2.TabIndex = 82;
            this.labPackTimeCan2.Text = "打包时间(ms)：";
            this.labPackTimeCan2.Visible = false;
            // 
            // labCan2Baud
            // 
            this.labCan2Baud.AutoSize = true;
            this.labCan2Baud.Location = new System.Drawing.Point(15, 19);
            this.labCan2Baud.Name = "labCan2Baud";
            this.labCan2Baud.Size = new System.Drawing.Size(47, 12);
            this.labCan2Baud.TabIndex = 73;
            this.labCan2Baud.Text = "波特率:";
            // 
            // comboBoxCan2Baud
            // 
            this.comboBoxCan2Baud.FormattingEnabled = true;
            this.comboBoxCan2Baud.Location = new System.Drawing.Point(123, 15);
            this.comboBoxCan2Baud.Name = "comboBoxCan2Baud";
            this.comboBoxCan2Baud.Size = new System.Drawing.Size(167, 20);
            this.comboBoxCan2Baud.TabIndex = 74;
            // 
            // labPackLenCan2
            // 
            this.labPackLenCan2.AutoSize = true;
            this.labPackLenCan2.Location = new System.Drawing.Point(15, 55);
            this.labPackLenCan2.Name = "labPackLenCan2";
            this.labPackLenCan2.Size = new System.Drawing.Size(89, 12);
            this.labPackLenCan2.TabIndex = 80;
            this.labPackLenCan2.Text = "打包长度(帧)：";
            this.labPackLenCan2.Visible = false;
            // 
            // txtPackLenCan2
            // 
            this.txtPackLenCan2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPackLenCan2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPackLenCan2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPackLenCan2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPackLenCan2.Location = new System.Drawing.Point(123, 51);
            this.txtPackLenCan2.Name = "txtPackLenCan2";
            this.txtPackLenCan2.Size = new System.Drawing.Size(167, 23);
            this.txtPackLenCan2.TabIndex = 81;
            this.txtPackLenCan2.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPackLenCan2.TextEncode")));
            this.txtPackLenCan2.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            this.txtPackLenCan2.Visible = false;
            // 
            // tabPageRs485
            // 
            this.tabPageRs485.BackColor = System.Drawing.SystemColors.Window;
            this.tabPageRs485.Controls.Add(this.txtPackTime);
            this.tabPageRs485.Controls.Add(this.labPackTime);
            this.tabPageRs485.Controls.Add(this.labPackLen);
            this.tabPageRs485.Controls.Add(this.labBaud);
            this.tabPageRs485.Controls.Add(this.labDataBit);
            this.tabPageRs485.Controls.Add(this.labCheckBit);
            this.tabPageRs485.Controls.Add(this.labStopBit);
            this.tabPageRs485.Controls.Add(this.comboBoxBaud);
            this.tabPageRs485.Controls.Add(this.comboBoxDataBits);
            this.tabPageRs485.Controls.Add(this.comboBoxCheckBit);
            this.tabPageRs485.Controls.Add(this.comboBoxStopBit);
            this.tabPageRs485.Controls.Add(this.txtPackLen);
            this.tabPageRs485.Location = new System.Drawing.Point(4, 22);
            this.tabPageRs485.Name = "tabPageRs485";
            this.tabPageRs485.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRs485.Size = new System.Drawing.Size(312, 234);
            this.tabPageRs485.TabIndex = 2;
            this.tabPageRs485.Text = "RS485";
            // 
            // txtPackTime
            // 
            this.txtPackTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPackTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPackTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPackTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPackTime.Location = new System.Drawing.Point(123, 196);
            this.txtPackTime.Name = "txtPackTime";
            this.txtPackTime.Size = new System.Drawing.Size(167, 23);
            this.txtPackTime.TabIndex = 79;
            this.txtPackTime.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPackTime.TextEncode")));
            this.txtPackTime.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            this.txtPackTime.Visible = false;
            // 
            // labPackTime
            // 
            this.labPackTime.AutoSize = true;
            this.labPackTime.Location = new System.Drawing.Point(15, 199);
            this.labPackTime.Name = "labPackTime";
            this.labPackTime.Size = new System.Drawing.Size(89, 12);
            this.labPackTime.TabIndex = 78;
            this.labPackTime.Text = "打包时间(ms)：";
            this.labPackTime.Visible = false;
            // 
            // labPackLen
            // 
            this.labPackLen.AutoSize = true;
            this.labPackLen.Location = new System.Drawing.Point(15, 163);
            this.labPackLen.Name = "labPackLen";
            this.labPackLen.Size = new System.Drawing.Size(101, 12);
            this.labPackLen.TabIndex = 76;
            this.labPackLen.Text = "打包长度(字节)：";
            this.labPackLen.Visible = false;
            // 
            // labBaud
            // 
            this.labBaud.AutoSize = true;
            this.labBaud.Location = new System.Drawing.Point(15, 19);
            this.labBaud.Name = "labBaud";
            this.labBaud.Size = new System.Drawing.Size(53, 12);
            this.labBaud.TabIndex = 0;
            this.labBaud.Text = "波特率：";
            // 
            // labDataBit
            // 
            this.labDataBit.AutoSize = true;
            this.labDataBit.Location = new System.Drawing.Point(15, 55);
            this.labDataBit.Name = "labDataBit";
            this.labDataBit.Size = new System.Drawing.Size(53, 12);
            this.labDataBit.TabIndex = 66;
            this.labDataBit.Text = "数据位：";
            // 
            // labCheckBit
            // 
            this.labCheckBit.AutoSize = true;
            this.labCheckBit.Location = new System.Drawing.Point(15, 91);
            this.labCheckBit.Name = "labCheckBit";
            this.labCheckBit.Size = new System.Drawing.Size(53, 12);
            this.labCheckBit.TabIndex = 68;
            this.labCheckBit.Text = "校验位：";
            // 
            // labStopBit
            // 
            this.labStopBit.AutoSize = true;
            this.labStopBit.Location = new System.Drawing.Point(15, 127);
            this.labStopBit.Name = "labStopBit";
            this.labStopBit.Size = new System.Drawing.Size(53, 12);
            this.labStopBit.TabIndex = 70;
            this.labStopBit.Text = "停止位：";
            // 
            // comboBoxBaud
            // 
            this.comboBoxBaud.FormattingEnabled = true;
            this.comboBoxBaud.Location = new System.Drawing.Point(123, 15);
            this.comboBoxBaud.Name = "comboBoxBaud";
            this.comboBoxBaud.Size = new System.Drawing.Size(167, 20);
            this.comboBoxBaud.TabIndex = 72;
            // 
            // comboBoxDataBits
            // 
            this.comboBoxDataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDataBits.FormattingEnabled = true;
            this.comboBoxDataBits.Location = new System.Drawing.Point(123, 51);
            this.comboBoxDataBits.Name = "comboBoxDataBits";
            this.comboBoxDataBits.Size = new System.Drawing.Size(167, 20);
            this.comboBoxDataBits.TabIndex = 73;
            // 
            // comboBoxCheckBit
            // 
            this.comboBoxCheckBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCheckBit.FormattingEnabled = true;
            this.comboBoxCheckBit.Location = new System.Drawing.Point(123, 87);
            this.comboBoxCheckBit.Name = "comboBoxCheckBit";
            this.comboBoxCheckBit.Size = new System.Drawing.Size(167, 20);
            this.comboBoxCheckBit.TabIndex = 74;
            // 
            // comboBoxStopBit
            // 
            this.comboBoxStopBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStopBit.FormattingEnabled = true;
            this.comboBoxStopBit.Location = new System.Drawing.Point(123, 123);
            this.comboBoxStopBit.Name = "comboBoxStopBit";
            this.comboBoxStopBit.Size = new System.Drawing.Size(167, 20);
            this.comboBoxStopBit.TabIndex = 75;
            // 
            // txtPackLen
            // 
            this.txtPackLen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPackLen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPackLen.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPackLen.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPackLen.Location = new System.Drawing.Point(123, 159);
            this.txtPackLen.Name = "txtPackLen";
            this.txtPackLen.Size = new System.Drawing.Size(167, 23);
            this.txtPackLen.TabIndex = 77;
            this.txtPackLen.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPackLen.TextEncode")));
            this.txtPackLen.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            this.txtPackLen.Visible = false;
            // 
            // panelLeft
            // 
            this.panelLeft.BackColor = System.Drawing.SystemColors.Window;
            this.panelLeft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelLeft.Controls.Add(this.dataGridViewCommBox);
            this.panelLeft.Location = new System.Drawing.Point(0, 0);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Padding = new System.Windows.Forms.Padding(1);
            this.panelLeft.Size = new System.Drawing.Size(420, 317);
            this.panelLeft.TabIndex = 76;
            // 
            // dataGridViewCommBox
            // 
            this.dataGridViewCommBox.AllowUserToAddRows = false;
            this.dataGridViewCommBox.AllowUserToDeleteRows = false;
            this.dataGridViewCommBox.AllowUserToResizeRows = false;
            this.dataGridViewCommBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewCommBox.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewCommBox.bIntervalColor = false;
            this.dataGridViewCommBox.bNeedDisableGray = false;
            this.dataGridViewCommBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewCommBox.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCommBox.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCommBox.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewCommBox.ColumnHeadersHeight = 25;
            this.dataGridViewCommBox.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewCommBox.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colZwj,
            this.colChl,
            this.colIp,
            this.colName,
            this.colFill});
            this.dataGridViewCommBox.ContextMenuStrip = this.MenuStripCommBox;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewCommBox.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewCommBox.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewCommBox.EnableHeadersVisualStyles = false;
            this.dataGridViewCommBox.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewCommBox.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewCommBox.Location = new System.Drawing.Point(1, 1);
            this.dataGridViewCommBox.MultiSelect = false;
            this.dataGridViewCommBox.Name = "dataGridViewCommBox";
            this.dataGridViewCommBox.ReDrawHead = false;
            this.dataGridViewCommBox.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCommBox.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewCommBox.RowHeadersVisible = false;
            this.dataGridViewCommBox.RowHeadersWidth = 40;
            this.dataGridViewCommBox.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGridViewCommBox.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewCommBox.RowTemplate.Height = 25;
            this.dataGridViewCommBox.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewCommBox.Size = new System.Drawing.Size(416, 316);
            this.dataGridViewCommBox.TabIndex = 75;
            this.dataGridViewCommBox.VirtualMode = true;
            this.dataGridViewCommBox.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewCommBox_CellClick);
            this.dataGridViewCommBox.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewCommBox_CellValueNeeded);
            // 
            // colIndex
            // 
            this.colIndex.HeaderText = "序号";
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
            this.colIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIndex.Width = 50;
            // 
            // colZwj
            // 
            this.colZwj.HeaderText = "中位机";
            this.colZwj.Name = "colZwj";
            this.colZwj.ReadOnly = true;
            this.colZwj.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colZwj.Width = 80;
            // 
            // colChl
            // 
            this.colChl.HeaderText = "通道号";
            this.colChl.Name = "colChl";
            this.colChl.ReadOnly = true;
            this.colChl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colChl.Width = 80;
            // 
            // colIp
            // 
            this.colIp.HeaderText = "通信模块IP";
            this.colIp.Name = "colIp";
            this.colIp.ReadOnly = true;
            this.colIp.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colIp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colName
            // 
            this.colName.HeaderText = "名称";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colFill
            // 
            this.colFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFill.HeaderText = "";
            this.colFill.Name = "colFill";
            this.colFill.ReadOnly = true;
            this.colFill.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // MenuStripCommBox
            // 
            this.MenuStripCommBox.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemSearch,
            this.MenuItemAdd,
            this.MenuItemSearchAll,
            this.toolStripSeparator1,
            this.MenuItemBindChl,
            this.MenuItemUnbind});
            this.MenuStripCommBox.Name = "MenuStripCommBox";
            this.MenuStripCommBox.Size = new System.Drawing.Size(125, 120);
            this.MenuStripCommBox.Opening += new System.ComponentModel.CancelEventHandler(this.MenuStripCommBox_Opening);
            // 
            // MenuItemSearch
            // 
            this.MenuItemSearch.Name = "MenuItemSearch";
            this.MenuItemSearch.Size = new System.Drawing.Size(124, 22);
            this.MenuItemSearch.Text = "搜索";
            this.MenuItemSearch.ToolTipText = "搜索当前通道通信模块";
            this.MenuItemSearch.Click += new System.EventHandler(this.MenuItemSearch_Click);
            // 
            // MenuItemAdd
            // 
            this.MenuItemAdd.Name = "MenuItemAdd";
            this.MenuItemAdd.Size = new System.Drawing.Size(124, 22);
            this.MenuItemAdd.Text = "添加";
            this.MenuItemAdd.Click += new System.EventHandler(this.MenuItemAdd_Click);
            // 
            // MenuItemSearchAll
            // 
            this.MenuItemSearchAll.Name = "MenuItemSearchAll";
            this.MenuItemSearchAll.Size = new System.Drawing.Size(124, 22);
            this.MenuItemSearchAll.Text = "搜索全部";
            this.MenuItemSearchAll.ToolTipText = "搜索全部通信模块";
            this.MenuItemSearchAll.Click += new System.EventHandler(this.MenuItemSearchAll_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(121, 6);
            // 
            // MenuItemBindChl
            // 
            this.MenuItemBindChl.Name = "MenuItemBindChl";
            this.MenuItemBindChl.Size = new System.Drawing.Size(124, 22);
            this.MenuItemBindChl.Text = "绑定通道";
            // 
            // MenuItemUnbind
            // 
            this.MenuItemUnbind.Name = "MenuItemUnbind";
            this.MenuItemUnbind.Size = new System.Drawing.Size(124, 22);
            this.MenuItemUnbind.Text = "解除绑定";
            this.MenuItemUnbind.Click += new System.EventHandler(this.MenuItemUnbind_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panelRight);
            this.panel1.Controls.Add(this.panelLeft);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(10, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(749, 317);
            this.panel1.TabIndex = 77;
            // 
            // UsrWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(769, 337);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UsrWnd";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "通讯参数设置";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.UsrWnd_FormClosed);
            this.Load += new System.EventHandler(this.UsrWnd_Load);
            this.panelRight.ResumeLayout(false);
            this.tabControlCommBoxParam.ResumeLayout(false);
            this.tabPageCan1.ResumeLayout(false);
            this.tabPageCan1.PerformLayout();
            this.tabPageCan2.ResumeLayout(false);
            this.tabPageCan2.PerformLayout();
            this.tabPageRs485.ResumeLayout(false);
            this.tabPageRs485.PerformLayout();
            this.panelLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCommBox)).EndInit();
            this.MenuStripCommBox.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelRight;
        private System.Windows.Forms.TabControl tabControlCommBoxParam;
        private System.Windows.Forms.TabPage tabPageCan1;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.TabPage tabPageCan2;
        private System.Windows.Forms.TabPage tabPageRs485;
        private System.Windows.Forms.Label labBaud;
        private System.Windows.Forms.Label labDataBit;
        private System.Windows.Forms.Label labCheckBit;
        private System.Windows.Forms.Label labStopBit;
        private System.Windows.Forms.ComboBox comboBoxBaud;
        private System.Windows.Forms.ComboBox comboBoxDataBits;
        private System.Windows.Forms.ComboBox comboBoxCheckBit;
        private System.Windows.Forms.ComboBox comboBoxStopBit;
        private System.Windows.Forms.Label labCan1Baud;
        private System.Windows.Forms.ComboBox comboBoxCan1Baud;
        private System.Windows.Forms.Label labCan2Baud;
        private System.Windows.Forms.ComboBox comboBoxCan2Baud;
        private System.Windows.Forms.Panel panelLeft;
        private CommonCtrl.DataGridViewNF dataGridViewCommBox;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ContextMenuStrip MenuStripCommBox;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSearch;
        private System.Windows.Forms.ToolStripMenuItem MenuItemAdd;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.ToolTip toolTip1;
        private CommonCtrl.LimitTextBox txtPackTimeCan1;
        private System.Windows.Forms.Label labPackTimeCan1;
        private CommonCtrl.LimitTextBox txtPackLenCan1;
        private System.Windows.Forms.Label labPackLenCan1;
        private CommonCtrl.LimitTextBox txtPackTimeCan2;
        private System.Windows.Forms.Label labPackTimeCan2;
        private System.Windows.Forms.Label labPackLenCan2;
        private CommonCtrl.LimitTextBox txtPackLenCan2;
        private CommonCtrl.LimitTextBox txtPackTime;
        private System.Windows.Forms.Label labPackTime;
        private System.Windows.Forms.Label labPackLen;
        private CommonCtrl.LimitTextBox txtPackLen;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSearchAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemBindChl;
        private System.Windows.Forms.ToolStripMenuItem MenuItemUnbind;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colZwj;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChl;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIp;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFill;
    }
}
