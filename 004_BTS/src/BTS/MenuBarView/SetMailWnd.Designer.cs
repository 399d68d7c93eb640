namespace BTS.MenuBarView
{
    partial class SetMailWnd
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetMailWnd));
            this.lblMailTitle = new DevComponents.DotNetBar.LabelX();
            this.lblRecipientName = new DevComponents.DotNetBar.LabelX();
            this.lblReceiverAddress = new DevComponents.DotNetBar.LabelX();
            this.lblSendContent = new DevComponents.DotNetBar.LabelX();
            this.lblEmailSubject = new DevComponents.DotNetBar.LabelX();
            this.lblOutboxSmtp = new DevComponents.DotNetBar.LabelX();
            this.lblSendEmPassword = new DevComponents.DotNetBar.LabelX();
            this.lblSenderAddress = new DevComponents.DotNetBar.LabelX();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblTemperatureFloat = new DevComponents.DotNetBar.LabelX();
            this.groupBoxMail = new System.Windows.Forms.GroupBox();
            this.dataViewReceiverAddress = new CommonCtrl.DataGridViewNF();
            this.txtMailTitle = new CommonCtrl.LimitTextBox();
            this.txtSendContent = new CommonCtrl.LimitTextBox();
            this.txtRecipientName = new CommonCtrl.LimitTextBox();
            this.txtSenderAddress = new CommonCtrl.LimitTextBox();
            this.txtSenderName = new CommonCtrl.LimitTextBox();
            this.txtOutboxSmtp = new CommonCtrl.LimitTextBox();
            this.lblSenderName = new DevComponents.DotNetBar.LabelX();
            this.txtEmailSubject = new CommonCtrl.LimitTextBox();
            this.txtSendEmPassword = new CommonCtrl.LimitTextBox();
            this.groupTemperatureFloat = new System.Windows.Forms.GroupBox();
            this.lblHumidityunit = new DevComponents.DotNetBar.LabelX();
            this.txtHumidityFloat = new CommonCtrl.LimitTextBox();
            this.lblHumidityFloat = new DevComponents.DotNetBar.LabelX();
            this.lblTemperatureunit = new DevComponents.DotNetBar.LabelX();
            this.txtTemperatureFloat = new CommonCtrl.LimitTextBox();
            this.groupTestRemind = new System.Windows.Forms.GroupBox();
            this.labelhours = new DevComponents.DotNetBar.LabelX();
            this.lbltimeinterval = new DevComponents.DotNetBar.LabelX();
            this.txttimeinterval = new CommonCtrl.LimitTextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupLocSetting = new System.Windows.Forms.GroupBox();
            this.btnLocSetting = new System.Windows.Forms.Button();
            this.address1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.address2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBoxMail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataViewReceiverAddress)).BeginInit();
            this.groupTemperatureFloat.SuspendLayout();
            this.groupTestRemind.SuspendLayout();
            this.groupLocSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMailTitle
            // 
            this.lblMailTitle.AntiAlias = false;
            this.lblMailTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMailTitle.Location = new System.Drawing.Point(280, 52);
            this.lblMailTitle.Name = "lblMailTitle";
            this.lblMailTitle.Size = new System.Drawing.Size(74, 18);
            this.lblMailTitle.TabIndex = 80;
            this.lblMailTitle.Text = "邮件标题:";
            this.lblMailTitle.UseMnemonic = false;
            // 
            // lblRecipientName
            // 
            this.lblRecipientName.AntiAlias = false;
            this.lblRecipientName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRecipientName.Location = new System.Drawing.Point(280, 21);
            this.lblRecipientName.Name = "lblRecipientName";
            this.lblRecipientName.Size = new System.Drawing.Size(74, 18);
            this.lblRecipientName.TabIndex = 79;
            this.lblRecipientName.Text = "收件人名称:";
            this.lblRecipientName.UseMnemonic = false;
            // 
            // lblReceiverAddress
            // 
            this.lblReceiverAddress.AntiAlias = false;
            this.lblReceiverAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblReceiverAddress.Location = new System.Drawing.Point(19, 195);
            this.lblReceiverAddress.Name = "lblReceiverAddress";
            this.lblReceiverAddress.Size = new System.Drawing.Size(112, 18);
            this.lblReceiverAddress.TabIndex = 78;
            this.lblReceiverAddress.Text = "收件人地址:";
            this.lblReceiverAddress.UseMnemonic = false;
            // 
            // lblSendContent
            // 
            this.lblSendContent.AntiAlias = false;
            this.lblSendContent.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSendContent.Location = new System.Drawing.Point(19, 148);
            this.lblSendContent.Name = "lblSendContent";
            this.lblSendContent.Size = new System.Drawing.Size(112, 18);
            this.lblSendContent.TabIndex = 76;
            this.lblSendContent.Text = "发送邮件内容:";
            this.lblSendContent.UseMnemonic = false;
            // 
            // lblEmailSubject
            // 
            this.lblEmailSubject.AntiAlias = false;
            this.lblEmailSubject.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblEmailSubject.Location = new System.Drawing.Point(280, 84);
            this.lblEmailSubject.Name = "lblEmailSubject";
            this.lblEmailSubject.Size = new System.Drawing.Size(74, 18);
            this.lblEmailSubject.TabIndex = 75;
            this.lblEmailSubject.Text = "邮件主题:";
            this.lblEmailSubject.UseMnemonic = false;
            // 
            // lblOutboxSmtp
            // 
            this.lblOutboxSmtp.AntiAlias = false;
            this.lblOutboxSmtp.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblOutboxSmtp.Location = new System.Drawing.Point(19, 84);
            this.lblOutboxSmtp.Name = "lblOutboxSmtp";
            this.lblOutboxSmtp.Size = new System.Drawing.Size(112, 18);
            this.lblOutboxSmtp.TabIndex = 74;
            this.lblOutboxSmtp.Text = "发件箱服务器Smtp:";
            this.lblOutboxSmtp.UseMnemonic = false;
            // 
            // lblSendEmPassword
            // 
            this.lblSendEmPassword.AntiAlias = false;
            this.lblSendEmPassword.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSendEmPassword.Location = new System.Drawing.Point(19, 53);
            this.lblSendEmPassword.Name = "lblSendEmPassword";
            this.lblSendEmPassword.Size = new System.Drawing.Size(112, 18);
            this.lblSendEmPassword.TabIndex = 73;
            this.lblSendEmPassword.Text = "发件人邮箱密码:";
            this.lblSendEmPassword.UseMnemonic = false;
            // 
            // lblSenderAddress
            // 
            this.lblSenderAddress.AntiAlias = false;
            this.lblSenderAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSenderAddress.Location = new System.Drawing.Point(19, 20);
            this.lblSenderAddress.Name = "lblSenderAddress";
            this.lblSenderAddress.Size = new System.Drawing.Size(112, 18);
            this.lblSenderAddress.TabIndex = 71;
            this.lblSenderAddress.Text = "发件人地址:";
            this.lblSenderAddress.UseMnemonic = false;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Location = new System.Drawing.Point(124, 430);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 75;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Location = new System.Drawing.Point(297, 430);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 76;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblTemperatureFloat
            // 
            this.lblTemperatureFloat.AntiAlias = false;
            this.lblTemperatureFloat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTemperatureFloat.Location = new System.Drawing.Point(19, 23);
            this.lblTemperatureFloat.Name = "lblTemperatureFloat";
            this.lblTemperatureFloat.Size = new System.Drawing.Size(99, 18);
            this.lblTemperatureFloat.TabIndex = 77;
            this.lblTemperatureFloat.Text = "温度浮动范围值:";
            this.lblTemperatureFloat.UseMnemonic = false;
            // 
            // groupBoxMail
            // 
            this.groupBoxMail.Controls.Add(this.dataViewReceiverAddress);
            this.groupBoxMail.Controls.Add(this.lblMailTitle);
            this.groupBoxMail.Controls.Add(this.txtMailTitle);
            this.groupBoxMail.Controls.Add(this.txtSendContent);
            this.groupBoxMail.Controls.Add(this.txtRecipientName);
            this.groupBoxMail.Controls.Add(this.lblRecipientName);
            this.groupBoxMail.Controls.Add(this.txtSenderAddress);
            this.groupBoxMail.Controls.Add(this.lblSenderAddress);
            this.groupBoxMail.Controls.Add(this.lblReceiverAddress);
            this.groupBoxMail.Controls.Add(this.lblSendContent);
            this.groupBoxMail.Controls.Add(this.txtSenderName);
            this.groupBoxMail.Controls.Add(this.txtOutboxSmtp);
            this.groupBoxMail.Controls.Add(this.lblSenderName);
            this.groupBoxMail.Controls.Add(this.txtEmailSubject);
            this.groupBoxMail.Controls.Add(this.lblOutboxSmtp);
            this.groupBoxMail.Controls.Add(this.lblSendEmPassword);
            this.groupBoxMail.Controls.Add(this.txtSendEmPassword);
            this.groupBoxMail.Controls.Add(this.lblEmailSubject);
            this.groupBoxMail.Location = new System.Drawing.Point(30, 12);
            this.groupBoxMail.Name = "groupBoxMail";
            this.groupBoxMail.Size = new System.Drawing.Size(511, 296);
            this.groupBoxMail.TabIndex = 78;
            this.groupBoxMail.TabStop = false;
            this.groupBoxMail.Text = "邮件信息";
            // 
            // dataViewReceiverAddress
            // 
            this.dataViewReceiverAddress.AllowUserToAddRows = false;
            this.dataViewReceiverAddress.AllowUserToResizeRows = false;
            this.dataViewReceiverAddress.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataViewReceiverAddress.bIntervalColor = false;
            this.dataViewReceiverAddress.bNeedDisableGray = false;
            this.dataViewReceiverAddress.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataViewReceiverAddress.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataViewReceiverAddress.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataViewReceiverAddress.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataViewReceiverAddress.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.address1,
            this.address2});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataViewReceiverAddress.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataViewReceiverAddress.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataViewReceiverAddress.EnableHeadersVisualStyles = false;
            this.dataViewReceiverAddress.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataViewReceiverAddress.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataViewReceiverAddress.Location = new System.Drawing.Point(134, 196);
            this.dataViewReceiverAddress.Name = "dataViewReceiverAddress";
            this.dataViewReceiverAddress.ReDrawHead = false;
            this.dataViewReceiverAddress.RowHeadersVisible = false;
            this.dataViewReceiverAddress.RowHeadersWidth = 30;
            this.dataViewReceiverAddress.RowTemplate.Height = 23;
            this.dataViewReceiverAddress.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataViewReceiverAddress.Size = new System.Drawing.Size(359, 91);
            this.dataViewReceiverAddress.TabIndex = 88;
            // 
            // txtMailTitle
            // 
            this.txtMailTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtMailTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMailTitle.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtMailTitle.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtMailTitle.Location = new System.Drawing.Point(360, 52);
            this.txtMailTitle.MaxLength = 64;
            this.txtMailTitle.Min = ((double)(0));
            this.txtMailTitle.Name = "txtMailTitle";
            this.txtMailTitle.Size = new System.Drawing.Size(134, 23);
            this.txtMailTitle.TabIndex = 86;
            this.txtMailTitle.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtMailTitle.TextEncode")));
            // 
            // txtSendContent
            // 
            this.txtSendContent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtSendContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSendContent.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtSendContent.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtSendContent.Location = new System.Drawing.Point(134, 144);
            this.txtSendContent.MaxLength = 64;
            this.txtSendContent.Min = ((double)(0));
            this.txtSendContent.Multiline = true;
            this.txtSendContent.Name = "txtSendContent";
            this.txtSendContent.Size = new System.Drawing.Size(360, 46);
            this.txtSendContent.TabIndex = 87;
            this.txtSendContent.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtSendContent.TextEncode")));
            // 
            // txtRecipientName
            // 
            this.txtRecipientName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtRecipientName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRecipientName.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRecipientName.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtRecipientName.Location = new System.Drawing.Point(360, 20);
            this.txtRecipientName.MaxLength = 64;
            this.txtRecipientName.Min = ((double)(0));
            this.txtRecipientName.Name = "txtRecipientName";
            this.txtRecipientName.Size = new System.Drawing.Size(134, 23);
            this.txtRecipientName.TabIndex = 85;
            this.txtRecipientName.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRecipientName.TextEncode")));
            // 
            // txtSenderAddress
            // 
            this.txtSenderAddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtSenderAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSenderAddress.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtSenderAddress.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtSenderAddress.Location = new System.Drawing.Point(134, 20);
            this.txtSenderAddress.MaxLength = 64;
            this.txtSenderAddress.Min = ((double)(0));
            this.txtSenderAddress.Name = "txtSenderAddress";
            this.txtSenderAddress.Size = new System.Drawing.Size(134, 23);
            this.txtSenderAddress.TabIndex = 72;
            this.txtSenderAddress.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtSenderAddress.TextEncode")));
            // 
            // txtSenderName
            // 
            this.txtSenderName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtSenderName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSenderName.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtSenderName.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtSenderName.Location = new System.Drawing.Point(134, 113);
            this.txtSenderName.MaxLength = 64;
            this.txtSenderName.Min = ((double)(0));
            this.txtSenderName.Name = "txtSenderName";
            this.txtSenderName.Size = new System.Drawing.Size(134, 23);
            this.txtSenderName.TabIndex = 82;
            this.txtSenderName.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtSenderName.TextEncode")));
            // 
            // txtOutboxSmtp
            // 
            this.txtOutboxSmtp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtOutboxSmtp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOutboxSmtp.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtOutboxSmtp.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtOutboxSmtp.Location = new System.Drawing.Point(134, 84);
            this.txtOutboxSmtp.MaxLength = 64;
            this.txtOutboxSmtp.Min = ((double)(0));
            this.txtOutboxSmtp.Name = "txtOutboxSmtp";
            this.txtOutboxSmtp.Size = new System.Drawing.Size(134, 23);
            this.txtOutboxSmtp.TabIndex = 82;
            this.txtOutboxSmtp.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtOutboxSmtp.TextEncode")));
            // 
            // lblSenderName
            // 
            this.lblSenderName.AntiAlias = false;
            this.lblSenderName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSenderName.Location = new System.Drawing.Point(18, 113);
            this.lblSenderName.Name = "lblSenderName";
            this.lblSenderName.Size = new System.Drawing.Size(112, 18);
            this.lblSenderName.TabIndex = 74;
            this.lblSenderName.Text = "发件人名称:";
            this.lblSenderName.UseMnemonic = false;
            // 
            // txtEmailSubject
            // 
            this.txtEmailSubject.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtEmailSubject.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEmailSubject.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtEmailSubject.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtEmailSubject.Location = new System.Drawing.Point(360, 84);
            this.txtEmailSubject.MaxLength = 64;
            this.txtEmailSubject.Min = ((double)(0));
            this.txtEmailSubject.Name = "txtEmailSubject";
            this.txtEmailSubject.Size = new System.Drawing.Size(134, 23);
            this.txtEmailSubject.TabIndex = 83;
            this.txtEmailSubject.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtEmailSubject.TextEncode")));
            // 
            // txtSendEmPassword
            // 
            this.txtSendEmPassword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtSendEmPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSendEmPassword.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtSendEmPassword.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtSendEmPassword.Location = new System.Drawing.Point(134, 53);
            this.txtSendEmPassword.MaxLength = 64;
            this.txtSendEmPassword.Min = ((double)(0));
            this.txtSendEmPassword.Name = "txtSendEmPassword";
            this.txtSendEmPassword.Size = new System.Drawing.Size(134, 23);
            this.txtSendEmPassword.TabIndex = 81;
            this.txtSendEmPassword.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtSendEmPassword.TextEncode")));
            this.txtSendEmPassword.UseSystemPasswordChar = true;
            // 
            // groupTemperatureFloat
            // 
            this.groupTemperatureFloat.Controls.Add(this.lblHumidityunit);
            this.groupTemperatureFloat.Controls.Add(this.txtHumidityFloat);
            this.groupTemperatureFloat.Controls.Add(this.lblHumidityFloat);
            this.groupTemperatureFloat.Controls.Add(this.lblTemperatureunit);
            this.groupTemperatureFloat.Controls.Add(this.lblTemperatureFloat);
            this.groupTemperatureFloat.Controls.Add(this.txtTemperatureFloat);
            this.groupTemperatureFloat.Location = new System.Drawing.Point(30, 314);
            this.groupTemperatureFloat.Name = "groupTemperatureFloat";
            this.groupTemperatureFloat.Size = new System.Drawing.Size(511, 52);
            this.groupTemperatureFloat.TabIndex = 79;
            this.groupTemperatureFloat.TabStop = false;
            this.groupTemperatureFloat.Text = "浮动值设置";
            // 
            // lblHumidityunit
            // 
            this.lblHumidityunit.AutoSize = true;
            this.lblHumidityunit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblHumidityunit.Location = new System.Drawing.Point(434, 23);
            this.lblHumidityunit.Name = "lblHumidityunit";
            this.lblHumidityunit.Size = new System.Drawing.Size(19, 16);
            this.lblHumidityunit.TabIndex = 88;
            this.lblHumidityunit.Text = "℃";
            this.lblHumidityunit.UseMnemonic = false;
            // 
            // txtHumidityFloat
            // 
            this.txtHumidityFloat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtHumidityFloat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtHumidityFloat.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtHumidityFloat.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtHumidityFloat.Location = new System.Drawing.Point(385, 20);
            this.txtHumidityFloat.MaxLength = 64;
            this.txtHumidityFloat.Min = ((double)(0));
            this.txtHumidityFloat.Name = "txtHumidityFloat";
            this.txtHumidityFloat.Size = new System.Drawing.Size(46, 23);
            this.txtHumidityFloat.TabIndex = 87;
            this.txtHumidityFloat.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtHumidityFloat.TextEncode")));
            // 
            // lblHumidityFloat
            // 
            this.lblHumidityFloat.AntiAlias = false;
            this.lblHumidityFloat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblHumidityFloat.Location = new System.Drawing.Point(280, 23);
            this.lblHumidityFloat.Name = "lblHumidityFloat";
            this.lblHumidityFloat.Size = new System.Drawing.Size(99, 18);
            this.lblHumidityFloat.TabIndex = 86;
            this.lblHumidityFloat.Text = "湿度浮动范围值:";
            this.lblHumidityFloat.UseMnemonic = false;
            // 
            // lblTemperatureunit
            // 
            this.lblTemperatureunit.AutoSize = true;
            this.lblTemperatureunit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTemperatureunit.Location = new System.Drawing.Point(171, 25);
            this.lblTemperatureunit.Name = "lblTemperatureunit";
            this.lblTemperatureunit.Size = new System.Drawing.Size(19, 16);
            this.lblTemperatureunit.TabIndex = 85;
            this.lblTemperatureunit.Text = "℃";
            this.lblTemperatureunit.UseMnemonic = false;
            // 
            // txtTemperatureFloat
            // 
            this.txtTemperatureFloat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtTemperatureFloat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTemperatureFloat.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTemperatureFloat.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtTemperatureFloat.Location = new System.Drawing.Point(123, 20);
            this.txtTemperatureFloat.MaxLength = 64;
            this.txtTemperatureFloat.Min = ((double)(0));
            this.txtTemperatureFloat.Name = "txtTemperatureFloat";
            this.txtTemperatureFloat.Size = new System.Drawing.Size(46, 23);
            this.txtTemperatureFloat.TabIndex = 84;
            this.txtTemperatureFloat.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTemperatureFloat.TextEncode")));
            // 
            // groupTestRemind
            // 
            this.groupTestRemind.Controls.Add(this.labelhours);
            this.groupTestRemind.Controls.Add(this.lbltimeinterval);
            this.groupTestRemind.Controls.Add(this.txttimeinterval);
            this.groupTestRemind.Location = new System.Drawing.Point(30, 372);
            this.groupTestRemind.Name = "groupTestRemind";
            this.groupTestRemind.Size = new System.Drawing.Size(259, 52);
            this.groupTestRemind.TabIndex = 80;
            this.groupTestRemind.TabStop = false;
            this.groupTestRemind.Text = "测试完成提醒";
            // 
            // labelhours
            // 
            this.labelhours.AutoSize = true;
            this.labelhours.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelhours.Location = new System.Drawing.Point(175, 23);
            this.labelhours.Name = "labelhours";
            this.labelhours.Size = new System.Drawing.Size(31, 18);
            this.labelhours.TabIndex = 85;
            this.labelhours.Text = "小时";
            this.labelhours.UseMnemonic = false;
            // 
            // lbltimeinterval
            // 
            this.lbltimeinterval.AntiAlias = false;
            this.lbltimeinterval.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbltimeinterval.Location = new System.Drawing.Point(19, 23);
            this.lbltimeinterval.Name = "lbltimeinterval";
            this.lbltimeinterval.Size = new System.Drawing.Size(62, 18);
            this.lbltimeinterval.TabIndex = 77;
            this.lbltimeinterval.Text = "时间间隔:";
            this.lbltimeinterval.UseMnemonic = false;
            // 
            // txttimeinterval
            // 
            this.txttimeinterval.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txttimeinterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txttimeinterval.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txttimeinterval.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txttimeinterval.Location = new System.Drawing.Point(123, 20);
            this.txttimeinterval.MaxLength = 64;
            this.txttimeinterval.Min = ((double)(0));
            this.txttimeinterval.Name = "txttimeinterval";
            this.txttimeinterval.Size = new System.Drawing.Size(46, 23);
            this.txttimeinterval.TabIndex = 84;
            this.txttimeinterval.TextEncode = ((System.Text.Encoding)(resources.GetObject("txttimeinterval.TextEncode")));
            // 
            // toolTip1
            // 
            this.toolTip1.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTip1_Popup);
            // 
            // groupLocSetting
            // 
            this.groupLocSetting.Controls.Add(this.btnLocSetting);
            this.groupLocSetting.Location = new System.Drawing.Point(297, 372);
            this.groupLocSetting.Name = "groupLocSetting";
            this.groupLocSetting.Size = new System.Drawing.Size(244, 52);
            this.groupLocSetting.TabIndex = 80;
            this.groupLocSetting.TabStop = false;
            this.groupLocSetting.Text = "区域设置";
            // 
            // btnLocSetting
            // 
            this.btnLocSetting.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnLocSetting.Location = new System.Drawing.Point(89, 18);
            this.btnLocSetting.Name = "btnLocSetting";
            this.btnLocSetting.Size = new System.Drawing.Size(75, 23);
            this.btnLocSetting.TabIndex = 75;
            this.btnLocSetting.Text = "设置";
            this.btnLocSetting.Click += new System.EventHandler(this.btnLocSetting_Click);
            // 
            // address1
            // 
            this.address1.HeaderText = "地址栏";
            this.address1.Name = "address1";
            this.address1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.address1.ToolTipText = "fixid";
            this.address1.Width = 183;
            // 
            // address2
            // 
            this.address2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.address2.HeaderText = "地址栏";
            this.address2.Name = "address2";
            // 
            // SetMailWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(575, 465);
            this.Controls.Add(this.groupLocSetting);
            this.Controls.Add(this.groupTestRemind);
            this.Controls.Add(this.groupTemperatureFloat);
            this.Controls.Add(this.groupBoxMail);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetMailWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SetMailWnd";
            this.Load += new System.EventHandler(this.SetMailWnd_Load);
            this.groupBoxMail.ResumeLayout(false);
            this.groupBoxMail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataViewReceiverAddress)).EndInit();
            this.groupTemperatureFloat.ResumeLayout(false);
            this.groupTemperatureFloat.PerformLayout();
            this.groupTestRemind.ResumeLayout(false);
            this.groupTestRemind.PerformLayout();
            this.groupLocSetting.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private CommonCtrl.LimitTextBox txtSenderAddress;
        private DevComponents.DotNetBar.LabelX lblSenderAddress;
        private CommonCtrl.LimitTextBox txtSendContent;
        private CommonCtrl.LimitTextBox txtMailTitle;
        private CommonCtrl.LimitTextBox txtRecipientName;
        private CommonCtrl.LimitTextBox txtEmailSubject;
        private CommonCtrl.LimitTextBox txtOutboxSmtp;
        private CommonCtrl.LimitTextBox txtSendEmPassword;
        private DevComponents.DotNetBar.LabelX lblMailTitle;
        private DevComponents.DotNetBar.LabelX lblRecipientName;
        private DevComponents.DotNetBar.LabelX lblReceiverAddress;
        private DevComponents.DotNetBar.LabelX lblSendContent;
        private DevComponents.DotNetBar.LabelX lblEmailSubject;
        private DevComponents.DotNetBar.LabelX lblOutboxSmtp;
        private DevComponents.DotNetBar.LabelX lblSendEmPassword;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private CommonCtrl.LimitTextBox txtTemperatureFloat;
        private DevComponents.DotNetBar.LabelX lblTemperatureFloat;
        private System.Windows.Forms.GroupBox groupBoxMail;
        private System.Windows.Forms.GroupBox groupTemperatureFloat;
        private DevComponents.DotNetBar.LabelX lblTemperatureunit;
        private DevComponents.DotNetBar.LabelX lblHumidityunit;
        private CommonCtrl.LimitTextBox txtHumidityFloat;
        private DevComponents.DotNetBar.LabelX lblHumidityFloat;
        private System.Windows.Forms.GroupBox groupTestRemind;
        private DevComponents.DotNetBar.LabelX labelhours;
        private DevComponents.DotNetBar.LabelX lbltimeinterval;
        private CommonCtrl.LimitTextBox txttimeinterval;
        private System.Windows.Forms.ToolTip toolTip1;
        private CommonCtrl.DataGridViewNF dataViewReceiverAddress;
        private CommonCtrl.LimitTextBox txtSenderName;
        private DevComponents.DotNetBar.LabelX lblSenderName;
        private System.Windows.Forms.GroupBox groupLocSetting;
        private System.Windows.Forms.Button btnLocSetting;
        private System.Windows.Forms.DataGridViewTextBoxColumn address1;
        private System.Windows.Forms.DataGridViewTextBoxColumn address2;
    }
}
