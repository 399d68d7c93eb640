namespace BTS.DevTree
{
    partial class SvrConfig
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SvrConfig));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControlSys = new System.Windows.Forms.TabControl();
            this.tabPageSys = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtDiskAlarm2 = new CommonCtrl.LimitTextBox();
            this.lblDiskAlarm2 = new System.Windows.Forms.Label();
            this.txtDiskAlarm1 = new CommonCtrl.LimitTextBox();
            this.lblDiskAlarm1 = new System.Windows.Forms.Label();
            this.txtRtInterval = new CommonCtrl.LimitTextBox();
            this.lblRtInterval = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtTimeOut = new CommonCtrl.LimitTextBox();
            this.lblTimeOut = new System.Windows.Forms.Label();
            this.txtMaxMsgCount = new CommonCtrl.LimitTextBox();
            this.lblMsgCount = new System.Windows.Forms.Label();
            this.txtMaxMemory = new CommonCtrl.LimitTextBox();
            this.lblMaxMemory = new System.Windows.Forms.Label();
            this.txtTftpPort = new CommonCtrl.LimitTextBox();
            this.lblTftpPort = new System.Windows.Forms.Label();
            this.tabPageData = new System.Windows.Forms.TabPage();
            this.checkBoxLogSaveToMysql = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblCompress = new System.Windows.Forms.Label();
            this.comboBoxCompressMode = new System.Windows.Forms.ComboBox();
            this.lblDelSleepTime = new System.Windows.Forms.Label();
            this.lblDelTime = new System.Windows.Forms.Label();
            this.lblCompressUnit = new System.Windows.Forms.Label();
            this.lblCompressInterval = new System.Windows.Forms.Label();
            this.lblDelAutoIntervalUnit = new System.Windows.Forms.Label();
            this.lblDelAutoInterval = new System.Windows.Forms.Label();
            this.checkBoxDelAuto = new System.Windows.Forms.CheckBox();
            this.btnNdcPath = new System.Windows.Forms.Button();
            this.checkBoxCapStepSaveToMysql = new System.Windows.Forms.CheckBox();
            this.lblDfThreadCount = new System.Windows.Forms.Label();
            this.lblNdcPath = new System.Windows.Forms.Label();
            this.checkBoxDfSaveToMysql = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.lblDfSaveInterval = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lblTmpFileSaveInterval = new System.Windows.Forms.Label();
            this.cbMapTableInterval = new System.Windows.Forms.ComboBox();
            this.lblMapTableInterval = new System.Windows.Forms.Label();
            this.lblDfTableIntervalUnit = new System.Windows.Forms.Label();
            this.lblDfTableInterval = new System.Windows.Forms.Label();
            this.txtDelSleepTime = new CommonCtrl.LimitTextBox();
            this.txtDelTime = new CommonCtrl.LimitTextBox();
            this.txtCompressInterval = new CommonCtrl.LimitTextBox();
            this.txtDelAutoInterval = new CommonCtrl.LimitTextBox();
            this.txtDfThreadCount = new CommonCtrl.LimitTextBox();
            this.txtNdcPath = new CommonCtrl.LimitTextBox();
            this.txtDfSaveInterval = new CommonCtrl.LimitTextBox();
            this.txtTmpFileSaveInterval = new CommonCtrl.LimitTextBox();
            this.txtMapTableInterval = new CommonCtrl.LimitTextBox();
            this.txtDfTableInterval = new CommonCtrl.LimitTextBox();
            this.tabPageParam = new System.Windows.Forms.TabPage();
            this.cbCustomDfParam = new System.Windows.Forms.CheckBox();
            this.dataGridViewParam = new CommonCtrl.DataGridViewNF();
            this.colMainCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colAuxCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colParam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnDefault = new System.Windows.Forms.Button();
            this.tabControlSys.SuspendLayout();
            this.tabPageSys.SuspendLayout();
            this.tabPageData.SuspendLayout();
            this.tabPageParam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewParam)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlSys
            // 
            this.tabControlSys.Controls.Add(this.tabPageSys);
            this.tabControlSys.Controls.Add(this.tabPageData);
            this.tabControlSys.Controls.Add(this.tabPageParam);
            this.tabControlSys.Location = new System.Drawing.Point(1, 1);
            this.tabControlSys.Name = "tabControlSys";
            this.tabControlSys.SelectedIndex = 0;
            this.tabControlSys.Size = new System.Drawing.Size(515, 491);
            this.tabControlSys.TabIndex = 0;
            // 
            // tabPageSys
            // 
            this.tabPageSys.Controls.Add(this.label2);
            this.tabPageSys.Controls.Add(this.label1);
            this.tabPageSys.Controls.Add(this.label5);
            this.tabPageSys.Controls.Add(this.label4);
            this.tabPageSys.Controls.Add(this.txtDiskAlarm2);
            this.tabPageSys.Controls.Add(this.lblDiskAlarm2);
            this.tabPageSys.Controls.Add(this.txtDiskAlarm1);
            this.tabPageSys.Controls.Add(this.lblDiskAlarm1);
            this.tabPageSys.Controls.Add(this.txtRtInterval);
            this.tabPageSys.Controls.Add(this.lblRtInterval);
            this.tabPageSys.Controls.Add(this.label7);
            this.tabPageSys.Controls.Add(this.txtTimeOut);
            this.tabPageSys.Controls.Add(this.lblTimeOut);
            this.tabPageSys.Controls.Add(this.txtMaxMsgCount);
            this.tabPageSys.Controls.Add(this.lblMsgCount);
            this.tabPageSys.Controls.Add(this.txtMaxMemory);
            this.tabPageSys.Controls.Add(this.lblMaxMemory);
            this.tabPageSys.Controls.Add(this.txtTftpPort);
            this.tabPageSys.Controls.Add(this.lblTftpPort);
            this.tabPageSys.Location = new System.Drawing.Point(4, 22);
            this.tabPageSys.Name = "tabPageSys";
            this.tabPageSys.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSys.Size = new System.Drawing.Size(507, 465);
            this.tabPageSys.TabIndex = 0;
            this.tabPageSys.Text = "系统参数";
            this.tabPageSys.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(385, 198);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 18;
            this.label2.Text = "s";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(385, 156);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 12);
            this.label1.TabIndex = 17;
            this.label1.Text = "s";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(385, 278);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(11, 12);
            this.label5.TabIndex = 16;
            this.label5.Text = "%";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(385, 237);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(11, 12);
            this.label4.TabIndex = 15;
            this.label4.Text = "%";
            // 
            // txtDiskAlarm2
            // 
            this.txtDiskAlarm2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtDiskAlarm2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDiskAlarm2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDiskAlarm2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDiskAlarm2.Location = new System.Drawing.Point(233, 271);
            this.txtDiskAlarm2.Max = 100D;
            this.txtDiskAlarm2.MaxLength = 5;
            this.txtDiskAlarm2.Name = "txtDiskAlarm2";
            this.txtDiskAlarm2.Size = new System.Drawing.Size(141, 23);
            this.txtDiskAlarm2.TabIndex = 14;
            this.txtDiskAlarm2.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDiskAlarm2.TextEncode")));
            this.txtDiskAlarm2.TextInputType = CommonCtrl.LimitTextBox.InputType.PositiveInteger;
            this.txtDiskAlarm2.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // lblDiskAlarm2
            // 
            this.lblDiskAlarm2.AutoSize = true;
            this.lblDiskAlarm2.Location = new System.Drawing.Point(94, 280);
            this.lblDiskAlarm2.Name = "lblDiskAlarm2";
            this.lblDiskAlarm2.Size = new System.Drawing.Size(59, 12);
            this.lblDiskAlarm2.TabIndex = 13;
            this.lblDiskAlarm2.Text = "磁盘告警2";
            // 
            // txtDiskAlarm1
            // 
            this.txtDiskAlarm1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtDiskAlarm1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDiskAlarm1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDiskAlarm1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDiskAlarm1.Location = new System.Drawing.Point(233, 232);
            this.txtDiskAlarm1.Max = 100D;
            this.txtDiskAlarm1.MaxLength = 5;
            this.txtDiskAlarm1.Name = "txtDiskAlarm1";
            this.txtDiskAlarm1.Size = new System.Drawing.Size(141, 23);
            this.txtDiskAlarm1.TabIndex = 12;
            this.txtDiskAlarm1.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDiskAlarm1.TextEncode")));
            this.txtDiskAlarm1.TextInputType = CommonCtrl.LimitTextBox.InputType.PositiveInteger;
            this.txtDiskAlarm1.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // lblDiskAlarm1
            // 
            this.lblDiskAlarm1.AutoSize = true;
            this.lblDiskAlarm1.Location = new System.Drawing.Point(94, 241);
            this.lblDiskAlarm1.Name = "lblDiskAlarm1";
            this.lblDiskAlarm1.Size = new System.Drawing.Size(59, 12);
            this.lblDiskAlarm1.TabIndex = 11;
            this.lblDiskAlarm1.Text = "磁盘告警1";
            // 
            // txtRtInterval
            // 
            this.txtRtInterval.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtRtInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRtInterval.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRtInterval.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRtInterval.Location = new System.Drawing.Point(233, 191);
            this.txtRtInterval.Max = 99D;
            this.txtRtInterval.MaxLength = 5;
            this.txtRtInterval.Name = "txtRtInterval";
            this.txtRtInterval.Size = new System.Drawing.Size(141, 23);
            this.txtRtInterval.TabIndex = 10;
            this.txtRtInterval.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRtInterval.TextEncode")));
            this.txtRtInterval.TextInputType = CommonCtrl.LimitTextBox.InputType.PositiveInteger;
            this.txtRtInterval.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // lblRtInterval
            // 
            this.lblRtInterval.AutoSize = true;
            this.lblRtInterval.Location = new System.Drawing.Point(94, 200);
            this.lblRtInterval.Name = "lblRtInterval";
            this.lblRtInterval.Size = new System.Drawing.Size(65, 12);
            this.lblRtInterval.TabIndex = 9;
            this.lblRtInterval.Text = "RT数据间隔";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(385, 81);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(11, 12);
            this.label7.TabIndex = 8;
            this.label7.Text = "%";
            // 
            // txtTimeOut
            // 
            this.txtTimeOut.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtTimeOut.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTimeOut.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTimeOut.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtTimeOut.Location = new System.Drawing.Point(233, 150);
            this.txtTimeOut.MaxLength = 3;
            this.txtTimeOut.Name = "txtTimeOut";
            this.txtTimeOut.Size = new System.Drawing.Size(141, 23);
            this.txtTimeOut.TabIndex = 7;
            this.txtTimeOut.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTimeOut.TextEncode")));
            this.txtTimeOut.TextInputType = CommonCtrl.LimitTextBox.InputType.PositiveInteger;
            this.txtTimeOut.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // lblTimeOut
            // 
            this.lblTimeOut.AutoSize = true;
            this.lblTimeOut.Location = new System.Drawing.Point(94, 159);
            this.lblTimeOut.Name = "lblTimeOut";
            this.lblTimeOut.Size = new System.Drawing.Size(53, 12);
            this.lblTimeOut.TabIndex = 6;
            this.lblTimeOut.Text = "超时时间";
            // 
            // txtMaxMsgCount
            // 
            this.txtMaxMsgCount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtMaxMsgCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMaxMsgCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtMaxMsgCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtMaxMsgCount.Location = new System.Drawing.Point(233, 112);
            this.txtMaxMsgCount.MaxLength = 5;
            this.txtMaxMsgCount.Name = "txtMaxMsgCount";
            this.txtMaxMsgCount.Size = new System.Drawing.Size(141, 23);
            this.txtMaxMsgCount.TabIndex = 5;
            this.txtMaxMsgCount.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtMaxMsgCount.TextEncode")));
            this.txtMaxMsgCount.TextInputType = CommonCtrl.LimitTextBox.InputType.PositiveInteger;
            this.txtMaxMsgCount.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // lblMsgCount
            // 
            this.lblMsgCount.AutoSize = true;
            this.lblMsgCount.Location = new System.Drawing.Point(94, 121);
            this.lblMsgCount.Name = "lblMsgCount";
            this.lblMsgCount.Size = new System.Drawing.Size(77, 12);
            this.lblMsgCount.TabIndex = 4;
            this.lblMsgCount.Text = "最大消息个数";
            // 
            // txtMaxMemory
            // 
            this.txtMaxMemory.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtMaxMemory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMaxMemory.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtMaxMemory.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtMaxMemory.Location = new System.Drawing.Point(233, 75);
            this.txtMaxMemory.Max = 100D;
            this.txtMaxMemory.MaxLength = 5;
            this.txtMaxMemory.Name = "txtMaxMemory";
            this.txtMaxMemory.Size = new System.Drawing.Size(141, 23);
            this.txtMaxMemory.TabIndex = 3;
            this.txtMaxMemory.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtMaxMemory.TextEncode")));
            this.txtMaxMemory.TextInputType = CommonCtrl.LimitTextBox.InputType.PositiveInteger;
            this.txtMaxMemory.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // lblMaxMemory
            // 
            this.lblMaxMemory.AutoSize = true;
            this.lblMaxMemory.Location = new System.Drawing.Point(94, 84);
            this.lblMaxMemory.Name = "lblMaxMemory";
            this.lblMaxMemory.Size = new System.Drawing.Size(53, 12);
            this.lblMaxMemory.TabIndex = 2;
            this.lblMaxMemory.Text = "最大内存";
            // 
            // txtTftpPort
            // 
            this.txtTftpPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtTftpPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTftpPort.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTftpPort.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtTftpPort.Location = new System.Drawing.Point(233, 39);
            this.txtTftpPort.MaxLength = 5;
            this.txtTftpPort.Name = "txtTftpPort";
            this.txtTftpPort.Size = new System.Drawing.Size(141, 23);
            this.txtTftpPort.TabIndex = 1;
            this.txtTftpPort.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTftpPort.TextEncode")));
            this.txtTftpPort.TextInputType = CommonCtrl.LimitTextBox.InputType.PositiveInteger;
            this.txtTftpPort.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // lblTftpPort
            // 
            this.lblTftpPort.AutoSize = true;
            this.lblTftpPort.Location = new System.Drawing.Point(94, 43);
            this.lblTftpPort.Name = "lblTftpPort";
            this.lblTftpPort.Size = new System.Drawing.Size(65, 12);
            this.lblTftpPort.TabIndex = 0;
            this.lblTftpPort.Text = "TFTP端口号";
            // 
            // tabPageData
            // 
            this.tabPageData.Controls.Add(this.checkBoxLogSaveToMysql);
            this.tabPageData.Controls.Add(this.label3);
            this.tabPageData.Controls.Add(this.lblCompress);
            this.tabPageData.Controls.Add(this.comboBoxCompressMode);
            this.tabPageData.Controls.Add(this.lblDelSleepTime);
            this.tabPageData.Controls.Add(this.lblDelTime);
            this.tabPageData.Controls.Add(this.lblCompressUnit);
            this.tabPageData.Controls.Add(this.lblCompressInterval);
            this.tabPageData.Controls.Add(this.lblDelAutoIntervalUnit);
            this.tabPageData.Controls.Add(this.lblDelAutoInterval);
            this.tabPageData.Controls.Add(this.checkBoxDelAuto);
            this.tabPageData.Controls.Add(this.btnNdcPath);
            this.tabPageData.Controls.Add(this.checkBoxCapStepSaveToMysql);
            this.tabPageData.Controls.Add(this.lblDfThreadCount);
            this.tabPageData.Controls.Add(this.lblNdcPath);
            this.tabPageData.Controls.Add(this.checkBoxDfSaveToMysql);
            this.tabPageData.Controls.Add(this.label13);
            this.tabPageData.Controls.Add(this.lblDfSaveInterval);
            this.tabPageData.Controls.Add(this.label11);
            this.tabPageData.Controls.Add(this.lblTmpFileSaveInterval);
            this.tabPageData.Controls.Add(this.cbMapTableInterval);
            this.tabPageData.Controls.Add(this.lblMapTableInterval);
            this.tabPageData.Controls.Add(this.lblDfTableIntervalUnit);
            this.tabPageData.Controls.Add(this.lblDfTableInterval);
            this.tabPageData.Controls.Add(this.txtDelSleepTime);
            this.tabPageData.Controls.Add(this.txtDelTime);
            this.tabPageData.Controls.Add(this.txtCompressInterval);
            this.tabPageData.Controls.Add(this.txtDelAutoInterval);
            this.tabPageData.Controls.Add(this.txtDfThreadCount);
            this.tabPageData.Controls.Add(this.txtNdcPath);
            this.tabPageData.Controls.Add(this.txtDfSaveInterval);
            this.tabPageData.Controls.Add(this.txtTmpFileSaveInterval);
            this.tabPageData.Controls.Add(this.txtMapTableInterval);
            this.tabPageData.Controls.Add(this.txtDfTableInterval);
            this.tabPageData.Location = new System.Drawing.Point(4, 22);
            this.tabPageData.Name = "tabPageData";
            this.tabPageData.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageData.Size = new System.Drawing.Size(507, 465);
            this.tabPageData.TabIndex = 1;
            this.tabPageData.Text = "数据库";
            this.tabPageData.UseVisualStyleBackColor = true;
            this.tabPageData.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // checkBoxLogSaveToMysql
            // 
            this.checkBoxLogSaveToMysql.AutoSize = true;
            this.checkBoxLogSaveToMysql.Location = new System.Drawing.Point(31, 210);
            this.checkBoxLogSaveToMysql.Name = "checkBoxLogSaveToMysql";
            this.checkBoxLogSaveToMysql.Size = new System.Drawing.Size(174, 16);
            this.checkBoxLogSaveToMysql.TabIndex = 36;
            this.checkBoxLogSaveToMysql.Text = "中位机日志是否保存到MySql";
            this.checkBoxLogSaveToMysql.UseVisualStyleBackColor = true;
            this.checkBoxLogSaveToMysql.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(375, 412);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 35;
            this.label3.Text = "ms";
            // 
            // lblCompress
            // 
            this.lblCompress.AutoSize = true;
            this.lblCompress.Location = new System.Drawing.Point(31, 329);
            this.lblCompress.Name = "lblCompress";
            this.lblCompress.Size = new System.Drawing.Size(77, 12);
            this.lblCompress.TabIndex = 34;
            this.lblCompress.Text = "数据存储模式";
            // 
            // comboBoxCompressMode
            // 
            this.comboBoxCompressMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCompressMode.FormattingEnabled = true;
            this.comboBoxCompressMode.Location = new System.Drawing.Point(228, 321);
            this.comboBoxCompressMode.Name = "comboBoxCompressMode";
            this.comboBoxCompressMode.Size = new System.Drawing.Size(141, 20);
            this.comboBoxCompressMode.TabIndex = 33;
            this.comboBoxCompressMode.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // lblDelSleepTime
            // 
            this.lblDelSleepTime.AutoSize = true;
            this.lblDelSleepTime.Location = new System.Drawing.Point(31, 416);
            this.lblDelSleepTime.Name = "lblDelSleepTime";
            this.lblDelSleepTime.Size = new System.Drawing.Size(77, 12);
            this.lblDelSleepTime.TabIndex = 31;
            this.lblDelSleepTime.Text = "删除时间间隔";
            // 
            // lblDelTime
            // 
            this.lblDelTime.AutoEllipsis = true;
            this.lblDelTime.Location = new System.Drawing.Point(31, 387);
            this.lblDelTime.Name = "lblDelTime";
            this.lblDelTime.Size = new System.Drawing.Size(161, 12);
            this.lblDelTime.TabIndex = 29;
            this.lblDelTime.Text = "删除或压缩启动时间点(0-23)";
            // 
            // lblCompressUnit
            // 
            this.lblCompressUnit.AutoSize = true;
            this.lblCompressUnit.Location = new System.Drawing.Point(373, 355);
            this.lblCompressUnit.Name = "lblCompressUnit";
            this.lblCompressUnit.Size = new System.Drawing.Size(17, 12);
            this.lblCompressUnit.TabIndex = 28;
            this.lblCompressUnit.Text = "天";
            // 
            // lblCompressInterval
            // 
            this.lblCompressInterval.AutoEllipsis = true;
            this.lblCompressInterval.Location = new System.Drawing.Point(31, 358);
            this.lblCompressInterval.Name = "lblCompressInterval";
            this.lblCompressInterval.Size = new System.Drawing.Size(141, 12);
            this.lblCompressInterval.TabIndex = 26;
            this.lblCompressInterval.Text = "自动压缩时间间隔";
            // 
            // lblDelAutoIntervalUnit
            // 
            this.lblDelAutoIntervalUnit.AutoSize = true;
            this.lblDelAutoIntervalUnit.Location = new System.Drawing.Point(373, 298);
            this.lblDelAutoIntervalUnit.Name = "lblDelAutoIntervalUnit";
            this.lblDelAutoIntervalUnit.Size = new System.Drawing.Size(17, 12);
            this.lblDelAutoIntervalUnit.TabIndex = 25;
            this.lblDelAutoIntervalUnit.Text = "天";
            // 
            // lblDelAutoInterval
            // 
            this.lblDelAutoInterval.AutoSize = true;
            this.lblDelAutoInterval.Location = new System.Drawing.Point(31, 300);
            this.lblDelAutoInterval.Name = "lblDelAutoInterval";
            this.lblDelAutoInterval.Size = new System.Drawing.Size(101, 12);
            this.lblDelAutoInterval.TabIndex = 23;
            this.lblDelAutoInterval.Text = "自动删除时间间隔";
            // 
            // checkBoxDelAuto
            // 
            this.checkBoxDelAuto.AutoSize = true;
            this.checkBoxDelAuto.Location = new System.Drawing.Point(31, 264);
            this.checkBoxDelAuto.Name = "checkBoxDelAuto";
            this.checkBoxDelAuto.Size = new System.Drawing.Size(120, 16);
            this.checkBoxDelAuto.TabIndex = 21;
            this.checkBoxDelAuto.Text = "是否自动删除数据";
            this.checkBoxDelAuto.UseVisualStyleBackColor = true;
            this.checkBoxDelAuto.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // btnNdcPath
            // 
            this.btnNdcPath.Location = new System.Drawing.Point(460, 235);
            this.btnNdcPath.Name = "btnNdcPath";
            this.btnNdcPath.Size = new System.Drawing.Size(37, 23);
            this.btnNdcPath.TabIndex = 20;
            this.btnNdcPath.Text = "...";
            this.btnNdcPath.UseVisualStyleBackColor = true;
            this.btnNdcPath.Click += new System.EventHandler(this.btnNdcPath_Click);
            // 
            // checkBoxCapStepSaveToMysql
            // 
            this.checkBoxCapStepSaveToMysql.AutoSize = true;
            this.checkBoxCapStepSaveToMysql.Location = new System.Drawing.Point(31, 183);
            this.checkBoxCapStepSaveToMysql.Name = "checkBoxCapStepSaveToMysql";
            this.checkBoxCapStepSaveToMysql.Size = new System.Drawing.Size(174, 16);
            this.checkBoxCapStepSaveToMysql.TabIndex = 19;
            this.checkBoxCapStepSaveToMysql.Text = "工步层数据是否保存到MySql";
            this.checkBoxCapStepSaveToMysql.UseVisualStyleBackColor = true;
            this.checkBoxCapStepSaveToMysql.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // lblDfThreadCount
            // 
            this.lblDfThreadCount.AutoEllipsis = true;
            this.lblDfThreadCount.Location = new System.Drawing.Point(31, 129);
            this.lblDfThreadCount.Name = "lblDfThreadCount";
            this.lblDfThreadCount.Size = new System.Drawing.Size(161, 12);
            this.lblDfThreadCount.TabIndex = 17;
            this.lblDfThreadCount.Text = "DF数据临时文件分解线程个数";
            // 
            // lblNdcPath
            // 
            this.lblNdcPath.AutoSize = true;
            this.lblNdcPath.Location = new System.Drawing.Point(31, 242);
            this.lblNdcPath.Name = "lblNdcPath";
            this.lblNdcPath.Size = new System.Drawing.Size(71, 12);
            this.lblNdcPath.TabIndex = 15;
            this.lblNdcPath.Text = "NDC保存路径";
            // 
            // checkBoxDfSaveToMysql
            // 
            this.checkBoxDfSaveToMysql.AutoSize = true;
            this.checkBoxDfSaveToMysql.Location = new System.Drawing.Point(31, 156);
            this.checkBoxDfSaveToMysql.Name = "checkBoxDfSaveToMysql";
            this.checkBoxDfSaveToMysql.Size = new System.Drawing.Size(150, 16);
            this.checkBoxDfSaveToMysql.TabIndex = 14;
            this.checkBoxDfSaveToMysql.Text = "DF数据是否保存到MySql";
            this.checkBoxDfSaveToMysql.UseVisualStyleBackColor = true;
            this.checkBoxDfSaveToMysql.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(375, 104);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(11, 12);
            this.label13.TabIndex = 13;
            this.label13.Text = "s";
            // 
            // lblDfSaveInterval
            // 
            this.lblDfSaveInterval.AutoEllipsis = true;
            this.lblDfSaveInterval.Location = new System.Drawing.Point(31, 101);
            this.lblDfSaveInterval.Name = "lblDfSaveInterval";
            this.lblDfSaveInterval.Size = new System.Drawing.Size(161, 12);
            this.lblDfSaveInterval.TabIndex = 11;
            this.lblDfSaveInterval.Text = "DF数据临时文件分解时间间隔";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(375, 75);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(11, 12);
            this.label11.TabIndex = 10;
            this.label11.Text = "h";
            // 
            // lblTmpFileSaveInterval
            // 
            this.lblTmpFileSaveInterval.AutoSize = true;
            this.lblTmpFileSaveInterval.Location = new System.Drawing.Point(31, 73);
            this.lblTmpFileSaveInterval.Name = "lblTmpFileSaveInterval";
            this.lblTmpFileSaveInterval.Size = new System.Drawing.Size(137, 12);
            this.lblTmpFileSaveInterval.TabIndex = 8;
            this.lblTmpFileSaveInterval.Text = "DF数据临时文件保存时间";
            // 
            // cbMapTableInterval
            // 
            this.cbMapTableInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMapTableInterval.FormattingEnabled = true;
            this.cbMapTableInterval.Location = new System.Drawing.Point(377, 41);
            this.cbMapTableInterval.Name = "cbMapTableInterval";
            this.cbMapTableInterval.Size = new System.Drawing.Size(53, 20);
            this.cbMapTableInterval.TabIndex = 7;
            this.cbMapTableInterval.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // lblMapTableInterval
            // 
            this.lblMapTableInterval.AutoSize = true;
            this.lblMapTableInterval.Location = new System.Drawing.Point(31, 45);
            this.lblMapTableInterval.Name = "lblMapTableInterval";
            this.lblMapTableInterval.Size = new System.Drawing.Size(89, 12);
            this.lblMapTableInterval.TabIndex = 5;
            this.lblMapTableInterval.Text = "索引表创建间隔";
            // 
            // lblDfTableIntervalUnit
            // 
            this.lblDfTableIntervalUnit.AutoSize = true;
            this.lblDfTableIntervalUnit.Location = new System.Drawing.Point(375, 16);
            this.lblDfTableIntervalUnit.Name = "lblDfTableIntervalUnit";
            this.lblDfTableIntervalUnit.Size = new System.Drawing.Size(17, 12);
            this.lblDfTableIntervalUnit.TabIndex = 4;
            this.lblDfTableIntervalUnit.Text = "天";
            // 
            // lblDfTableInterval
            // 
            this.lblDfTableInterval.AutoSize = true;
            this.lblDfTableInterval.Location = new System.Drawing.Point(31, 17);
            this.lblDfTableInterval.Name = "lblDfTableInterval";
            this.lblDfTableInterval.Size = new System.Drawing.Size(101, 12);
            this.lblDfTableInterval.TabIndex = 2;
            this.lblDfTableInterval.Text = "DF数据表创建间隔";
            // 
            // txtDelSleepTime
            // 
            this.txtDelSleepTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtDelSleepTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDelSleepTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDelSleepTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDelSleepTime.Location = new System.Drawing.Point(228, 408);
            this.txtDelSleepTime.MaxLength = 5;
            this.txtDelSleepTime.Name = "txtDelSleepTime";
            this.txtDelSleepTime.Size = new System.Drawing.Size(141, 23);
            this.txtDelSleepTime.TabIndex = 32;
            this.txtDelSleepTime.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDelSleepTime.TextEncode")));
            this.txtDelSleepTime.TextInputType = CommonCtrl.LimitTextBox.InputType.PositiveInteger;
            this.txtDelSleepTime.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // txtDelTime
            // 
            this.txtDelTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtDelTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDelTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDelTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDelTime.Location = new System.Drawing.Point(228, 378);
            this.txtDelTime.Max = 23D;
            this.txtDelTime.MaxLength = 5;
            this.txtDelTime.Name = "txtDelTime";
            this.txtDelTime.Size = new System.Drawing.Size(141, 23);
            this.txtDelTime.TabIndex = 30;
            this.txtDelTime.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDelTime.TextEncode")));
            this.txtDelTime.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            this.txtDelTime.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // txtCompressInterval
            // 
            this.txtCompressInterval.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCompressInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCompressInterval.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCompressInterval.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCompressInterval.Location = new System.Drawing.Point(228, 348);
            this.txtCompressInterval.MaxLength = 3;
            this.txtCompressInterval.Name = "txtCompressInterval";
            this.txtCompressInterval.Size = new System.Drawing.Size(141, 23);
            this.txtCompressInterval.TabIndex = 27;
            this.txtCompressInterval.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCompressInterval.TextEncode")));
            this.txtCompressInterval.TextInputType = CommonCtrl.LimitTextBox.InputType.PositiveInteger;
            this.txtCompressInterval.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // txtDelAutoInterval
            // 
            this.txtDelAutoInterval.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtDelAutoInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDelAutoInterval.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDelAutoInterval.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDelAutoInterval.Location = new System.Drawing.Point(228, 291);
            this.txtDelAutoInterval.MaxLength = 3;
            this.txtDelAutoInterval.Name = "txtDelAutoInterval";
            this.txtDelAutoInterval.Size = new System.Drawing.Size(141, 23);
            this.txtDelAutoInterval.TabIndex = 24;
            this.txtDelAutoInterval.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDelAutoInterval.TextEncode")));
            this.txtDelAutoInterval.TextInputType = CommonCtrl.LimitTextBox.InputType.PositiveInteger;
            this.txtDelAutoInterval.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // txtDfThreadCount
            // 
            this.txtDfThreadCount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtDfThreadCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDfThreadCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDfThreadCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDfThreadCount.Location = new System.Drawing.Point(228, 126);
            this.txtDfThreadCount.MaxLength = 2;
            this.txtDfThreadCount.Name = "txtDfThreadCount";
            this.txtDfThreadCount.Size = new System.Drawing.Size(141, 23);
            this.txtDfThreadCount.TabIndex = 18;
            this.txtDfThreadCount.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDfThreadCount.TextEncode")));
            this.txtDfThreadCount.TextInputType = CommonCtrl.LimitTextBox.InputType.PositiveInteger;
            this.txtDfThreadCount.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // txtNdcPath
            // 
            this.txtNdcPath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtNdcPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNdcPath.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtNdcPath.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtNdcPath.Location = new System.Drawing.Point(228, 236);
            this.txtNdcPath.MaxLength = 65536;
            this.txtNdcPath.Name = "txtNdcPath";
            this.txtNdcPath.Size = new System.Drawing.Size(232, 23);
            this.txtNdcPath.TabIndex = 16;
            this.txtNdcPath.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtNdcPath.TextEncode")));
            this.txtNdcPath.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // txtDfSaveInterval
            // 
            this.txtDfSaveInterval.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtDfSaveInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDfSaveInterval.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDfSaveInterval.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDfSaveInterval.Location = new System.Drawing.Point(228, 97);
            this.txtDfSaveInterval.MaxLength = 5;
            this.txtDfSaveInterval.Name = "txtDfSaveInterval";
            this.txtDfSaveInterval.Size = new System.Drawing.Size(141, 23);
            this.txtDfSaveInterval.TabIndex = 12;
            this.txtDfSaveInterval.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDfSaveInterval.TextEncode")));
            this.txtDfSaveInterval.TextInputType = CommonCtrl.LimitTextBox.InputType.PositiveInteger;
            this.txtDfSaveInterval.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // txtTmpFileSaveInterval
            // 
            this.txtTmpFileSaveInterval.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtTmpFileSaveInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTmpFileSaveInterval.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTmpFileSaveInterval.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtTmpFileSaveInterval.Location = new System.Drawing.Point(228, 68);
            this.txtTmpFileSaveInterval.Max = 99D;
            this.txtTmpFileSaveInterval.MaxLength = 5;
            this.txtTmpFileSaveInterval.Name = "txtTmpFileSaveInterval";
            this.txtTmpFileSaveInterval.Size = new System.Drawing.Size(141, 23);
            this.txtTmpFileSaveInterval.TabIndex = 9;
            this.txtTmpFileSaveInterval.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTmpFileSaveInterval.TextEncode")));
            this.txtTmpFileSaveInterval.TextInputType = CommonCtrl.LimitTextBox.InputType.PositiveInteger;
            this.txtTmpFileSaveInterval.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // txtMapTableInterval
            // 
            this.txtMapTableInterval.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtMapTableInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMapTableInterval.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtMapTableInterval.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtMapTableInterval.Location = new System.Drawing.Point(228, 39);
            this.txtMapTableInterval.Max = 30D;
            this.txtMapTableInterval.MaxLength = 5;
            this.txtMapTableInterval.Name = "txtMapTableInterval";
            this.txtMapTableInterval.Size = new System.Drawing.Size(141, 23);
            this.txtMapTableInterval.TabIndex = 6;
            this.txtMapTableInterval.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtMapTableInterval.TextEncode")));
            this.txtMapTableInterval.TextInputType = CommonCtrl.LimitTextBox.InputType.PositiveInteger;
            this.txtMapTableInterval.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // txtDfTableInterval
            // 
            this.txtDfTableInterval.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtDfTableInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDfTableInterval.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDfTableInterval.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDfTableInterval.Location = new System.Drawing.Point(228, 10);
            this.txtDfTableInterval.MaxLength = 2;
            this.txtDfTableInterval.Name = "txtDfTableInterval";
            this.txtDfTableInterval.Size = new System.Drawing.Size(141, 23);
            this.txtDfTableInterval.TabIndex = 3;
            this.txtDfTableInterval.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDfTableInterval.TextEncode")));
            this.txtDfTableInterval.TextInputType = CommonCtrl.LimitTextBox.InputType.PositiveInteger;
            this.txtDfTableInterval.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // tabPageParam
            // 
            this.tabPageParam.Controls.Add(this.cbCustomDfParam);
            this.tabPageParam.Controls.Add(this.dataGridViewParam);
            this.tabPageParam.Location = new System.Drawing.Point(4, 22);
            this.tabPageParam.Name = "tabPageParam";
            this.tabPageParam.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageParam.Size = new System.Drawing.Size(507, 465);
            this.tabPageParam.TabIndex = 2;
            this.tabPageParam.Text = "DF参数";
            this.tabPageParam.UseVisualStyleBackColor = true;
            // 
            // cbCustomDfParam
            // 
            this.cbCustomDfParam.AutoSize = true;
            this.cbCustomDfParam.Location = new System.Drawing.Point(17, 441);
            this.cbCustomDfParam.Name = "cbCustomDfParam";
            this.cbCustomDfParam.Size = new System.Drawing.Size(120, 16);
            this.cbCustomDfParam.TabIndex = 1;
            this.cbCustomDfParam.Text = "自定义DF参数保存";
            this.cbCustomDfParam.UseVisualStyleBackColor = true;
            this.cbCustomDfParam.CheckedChanged += new System.EventHandler(this.cbCustomDfParam_CheckedChanged);
            this.cbCustomDfParam.Click += new System.EventHandler(this.SvrConfig_Click);
            // 
            // dataGridViewParam
            // 
            this.dataGridViewParam.AllowUserToAddRows = false;
            this.dataGridViewParam.AllowUserToResizeRows = false;
            this.dataGridViewParam.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewParam.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewParam.bIntervalColor = false;
            this.dataGridViewParam.bNeedDisableGray = false;
            this.dataGridViewParam.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewParam.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewParam.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewParam.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewParam.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colMainCheck,
            this.colAuxCheck,
            this.colParam});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewParam.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewParam.Enabled = false;
            this.dataGridViewParam.EnableHeadersVisualStyles = false;
            this.dataGridViewParam.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewParam.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewParam.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewParam.Name = "dataGridViewParam";
            this.dataGridViewParam.ReDrawHead = false;
            this.dataGridViewParam.RowHeadersVisible = false;
            this.dataGridViewParam.RowTemplate.Height = 23;
            this.dataGridViewParam.Size = new System.Drawing.Size(501, 432);
            this.dataGridViewParam.TabIndex = 0;
            this.dataGridViewParam.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewParam_CellValueChanged);
            // 
            // colMainCheck
            // 
            this.colMainCheck.HeaderText = "主通道";
            this.colMainCheck.Name = "colMainCheck";
            // 
            // colAuxCheck
            // 
            this.colAuxCheck.HeaderText = "辅助通道";
            this.colAuxCheck.Name = "colAuxCheck";
            // 
            // colParam
            // 
            this.colParam.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colParam.HeaderText = "参数";
            this.colParam.Name = "colParam";
            this.colParam.ReadOnly = true;
            this.colParam.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(328, 499);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(417, 499);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnDefault
            // 
            this.btnDefault.Location = new System.Drawing.Point(22, 499);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(75, 23);
            this.btnDefault.TabIndex = 3;
            this.btnDefault.Text = "默认配置";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Visible = false;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // SvrConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(514, 534);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tabControlSys);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SvrConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "服务器配置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SvrConfig_FormClosing);
            this.Load += new System.EventHandler(this.SvrConfig_Load);
            this.Click += new System.EventHandler(this.SvrConfig_Click);
            this.tabControlSys.ResumeLayout(false);
            this.tabPageSys.ResumeLayout(false);
            this.tabPageSys.PerformLayout();
            this.tabPageData.ResumeLayout(false);
            this.tabPageData.PerformLayout();
            this.tabPageParam.ResumeLayout(false);
            this.tabPageParam.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewParam)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabControlSys;
        private System.Windows.Forms.TabPage tabPageSys;
        private System.Windows.Forms.TabPage tabPageData;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private CommonCtrl.LimitTextBox txtTftpPort;
        private System.Windows.Forms.Label lblTftpPort;
        private System.Windows.Forms.Label lblDfTableIntervalUnit;
        private CommonCtrl.LimitTextBox txtDfTableInterval;
        private System.Windows.Forms.Label lblDfTableInterval;
        private System.Windows.Forms.ComboBox cbMapTableInterval;
        private CommonCtrl.LimitTextBox txtMapTableInterval;
        private System.Windows.Forms.Label lblMapTableInterval;
        private CommonCtrl.LimitTextBox txtMaxMemory;
        private System.Windows.Forms.Label lblMaxMemory;
        private CommonCtrl.LimitTextBox txtMaxMsgCount;
        private System.Windows.Forms.Label lblMsgCount;
        private System.Windows.Forms.Label label7;
        private CommonCtrl.LimitTextBox txtTimeOut;
        private System.Windows.Forms.Label lblTimeOut;
        private CommonCtrl.LimitTextBox txtRtInterval;
        private System.Windows.Forms.Label lblRtInterval;
        private CommonCtrl.LimitTextBox txtDiskAlarm2;
        private System.Windows.Forms.Label lblDiskAlarm2;
        private CommonCtrl.LimitTextBox txtDiskAlarm1;
        private System.Windows.Forms.Label lblDiskAlarm1;
        private System.Windows.Forms.Label label11;
        private CommonCtrl.LimitTextBox txtTmpFileSaveInterval;
        private System.Windows.Forms.Label lblTmpFileSaveInterval;
        private System.Windows.Forms.Label label13;
        private CommonCtrl.LimitTextBox txtDfSaveInterval;
        private System.Windows.Forms.Label lblDfSaveInterval;
        private CommonCtrl.LimitTextBox txtNdcPath;
        private System.Windows.Forms.Label lblNdcPath;
        private System.Windows.Forms.CheckBox checkBoxDfSaveToMysql;
        private CommonCtrl.LimitTextBox txtDfThreadCount;
        private System.Windows.Forms.Label lblDfThreadCount;
        private System.Windows.Forms.CheckBox checkBoxCapStepSaveToMysql;
        private System.Windows.Forms.Button btnNdcPath;
        private System.Windows.Forms.CheckBox checkBoxDelAuto;
        private System.Windows.Forms.Label lblCompressUnit;
        private CommonCtrl.LimitTextBox txtCompressInterval;
        private System.Windows.Forms.Label lblCompressInterval;
        private System.Windows.Forms.Label lblDelAutoIntervalUnit;
        private CommonCtrl.LimitTextBox txtDelAutoInterval;
        private System.Windows.Forms.Label lblDelAutoInterval;
        private CommonCtrl.LimitTextBox txtDelTime;
        private System.Windows.Forms.Label lblDelTime;
        private CommonCtrl.LimitTextBox txtDelSleepTime;
        private System.Windows.Forms.Label lblDelSleepTime;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ComboBox comboBoxCompressMode;
        private System.Windows.Forms.Label lblCompress;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnDefault;
        private System.Windows.Forms.TabPage tabPageParam;
        private CommonCtrl.DataGridViewNF dataGridViewParam;
        private System.Windows.Forms.CheckBox cbCustomDfParam;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colMainCheck;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colAuxCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn colParam;
        private System.Windows.Forms.CheckBox checkBoxLogSaveToMysql;
    }
}
