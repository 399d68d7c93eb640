using CommonCtrl;

namespace Steps
{
    partial class ExternalAdapterWnd
    {
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExternalAdapterWnd));
            this.txtOfflineCntInNormalTime.Max = 4294967295D;
            this.txtOfflineCntInNormalTime.MaxLength = 10;
            this.txtOfflineCntInNormalTime.Min = 0D;
            this.txtOfflineCntInNormalTime.Name = "txtOfflineCntInNormalTime";
            this.txtOfflineCntInNormalTime.Size = new System.Drawing.Size(122, 23);
            this.txtOfflineCntInNormalTime.TabIndex = 199;
            this.txtOfflineCntInNormalTime.Text = "3";
            this.txtOfflineCntInNormalTime.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtOfflineCntInNormalTime.TextEncode")));
            this.txtOfflineCntInNormalTime.TextInputType = CommonCtrl.LimitTextBox.InputType.Num;
            this.txtOfflineCntInNormalTime.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // lblOfflineCntInNormalTime
            this.lblOfflineCntInNormalTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblOfflineCntInNormalTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblOfflineCntInNormalTime.Location = new System.Drawing.Point(1, 1);
            this.lblOfflineCntInNormalTime.Margin = new System.Windows.Forms.Padding(0);
            this.lblOfflineCntInNormalTime.Name = "lblOfflineCntInNormalTime";
            this.lblOfflineCntInNormalTime.Size = new System.Drawing.Size(110, 27);
            this.lblOfflineCntInNormalTime.TabIndex = 200;
            this.lblOfflineCntInNormalTime.Text = "频繁掉线次数";
            this.lblOfflineCntInNormalTime.WordWrap = true;
            // panelProtoType
            this.panelProtoType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.panelProtoType.Controls.Add(this.comboBoxProtoType);
            this.panelProtoType.Controls.Add(this.lblProtoType);
            this.panelProtoType.Location = new System.Drawing.Point(0, 0);
            this.panelProtoType.Margin = new System.Windows.Forms.Padding(0);
            this.panelProtoType.Name = "panelProtoType";
            this.panelProtoType.Size = new System.Drawing.Size(253, 31);
            this.panelProtoType.TabIndex = 205;
            // comboBoxProtoType
            this.comboBoxProtoType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxProtoType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxProtoType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxProtoType.FormattingEnabled = true;
            this.comboBoxProtoType.Location = new System.Drawing.Point(118, 5);
            this.comboBoxProtoType.Name = "comboBoxProtoType";
            this.comboBoxProtoType.Size = new System.Drawing.Size(122, 25);
            this.comboBoxProtoType.TabIndex = 194;
            this.comboBoxProtoType.SelectedIndexChanged += new System.EventHandler(this.comboBoxProtoType_SelectedIndexChanged);
            this.comboBoxProtoType.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // lblProtoType
            this.lblProtoType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblProtoType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblProtoType.Location = new System.Drawing.Point(1, 1);
            this.lblProtoType.Name = "lblProtoType";
            this.lblProtoType.Size = new System.Drawing.Size(110, 27);
            this.lblProtoType.TabIndex = 200;
            this.lblProtoType.Text = "协议类型";
            this.lblProtoType.WordWrap = true;
            // panelComType
            this.panelComType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.panelComType.Controls.Add(this.comboBoxComType);
            this.panelComType.Controls.Add(this.labComType);
            this.panelComType.Location = new System.Drawing.Point(0, 31);
            this.panelComType.Margin = new System.Windows.Forms.Padding(0);
            this.panelComType.Name = "panelComType";
            this.panelComType.Size = new System.Drawing.Size(253, 31);
            this.panelComType.TabIndex = 206;
            // comboBoxComType
            this.comboBoxComType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxComType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxComType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxComType.FormattingEnabled = true;
            this.comboBoxComType.Location = new System.Drawing.Point(118, 6);
            this.comboBoxComType.Name = "comboBoxComType";
            this.comboBoxComType.Size = new System.Drawing.Size(122, 25);
            this.comboBoxComType.TabIndex = 201;
            this.comboBoxComType.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // labComType
            this.labComType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labComType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labComType.Location = new System.Drawing.Point(1, 1);
            this.labComType.Name = "labComType";
            this.labComType.Size = new System.Drawing.Size(88, 27);
            this.labComType.TabIndex = 202;
            this.labComType.Text = "UDP/TCP";
            this.labComType.WordWrap = true;
            // panelCSType
            this.panelCSType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.panelCSType.Controls.Add(this.comboBoxCSType);
            this.panelCSType.Controls.Add(this.lblCSType);
            this.panelCSType.Location = new System.Drawing.Point(0, 62);
            this.panelCSType.Margin = new System.Windows.Forms.Padding(0);
            this.panelCSType.Name = "panelCSType";
            this.panelCSType.Size = new System.Drawing.Size(253, 31);
            this.panelCSType.TabIndex = 207;
            // comboBoxCSType
            this.comboBoxCSType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxCSType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCSType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxCSType.FormattingEnabled = true;
            this.comboBoxCSType.Location = new System.Drawing.Point(118, 5);
            this.comboBoxCSType.Name = "comboBoxCSType";
            this.comboBoxCSType.Size = new System.Drawing.Size(122, 25);
            this.comboBoxCSType.TabIndex = 203;
            this.comboBoxCSType.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // lblCSType
            this.lblCSType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCSType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCSType.Location = new System.Drawing.Point(1, 1);
            this.lblCSType.Name = "lblCSType";
            this.lblCSType.Size = new System.Drawing.Size(88, 27);
            this.lblCSType.TabIndex = 204;
            this.lblCSType.Text = "C/S";
            this.lblCSType.WordWrap = true;
            // panelIP
            this.panelIP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.panelIP.Controls.Add(this.txtIP);
            this.panelIP.Controls.Add(this.lblIP);
            this.panelIP.Location = new System.Drawing.Point(0, 93);
            this.panelIP.Margin = new System.Windows.Forms.Padding(0);
            this.panelIP.Name = "panelIP";
            this.panelIP.Size = new System.Drawing.Size(253, 31);
            this.panelIP.TabIndex = 207;
            // txtIP
            this.txtIP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtIP.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtIP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtIP.Location = new System.Drawing.Point(118, 4);
            this.txtIP.MaxLength = 65536;
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(122, 23);
            this.txtIP.TabIndex = 77;
            this.txtIP.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtIP.TextEncode")));
            this.txtIP.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // lblIP
            this.lblIP.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblIP.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblIP.Location = new System.Drawing.Point(1, 1);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(61, 27);
            this.lblIP.TabIndex = 196;
            this.lblIP.Text = "IP";
            this.lblIP.WordWrap = true;
            // panelPort
            this.panelPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.panelPort.Controls.Add(this.txtPort);
            this.panelPort.Controls.Add(this.lblPort);
            this.panelPort.Location = new System.Drawing.Point(0, 124);
            this.panelPort.Margin = new System.Windows.Forms.Padding(0);
            this.panelPort.Name = "panelPort";
            this.panelPort.Size = new System.Drawing.Size(253, 31);
            this.panelPort.TabIndex = 207;
            // txtPort
            this.txtPort.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPort.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPort.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPort.Location = new System.Drawing.Point(118, 4);
            this.txtPort.Max = 4294967295D;
            this.txtPort.MaxLength = 10;
            this.txtPort.Min = 0D;
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(122, 23);
            this.txtPort.TabIndex = 85;
            this.txtPort.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPort.TextEncode")));
            this.txtPort.TextInputType = CommonCtrl.LimitTextBox.InputType.Num;
            this.txtPort.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // lblPort
            this.lblPort.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPort.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPort.Location = new System.Drawing.Point(1, 1);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(110, 27);
            this.lblPort.TabIndex = 197;
            this.lblPort.Text = "端口号";
            this.lblPort.WordWrap = true;
            // panelDevAddr
            this.panelDevAddr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.panelDevAddr.Controls.Add(this.txtDevAddr);
            this.panelDevAddr.Controls.Add(this.lblDevAddr);
            this.panelDevAddr.Location = new System.Drawing.Point(0, 155);
            this.panelDevAddr.Margin = new System.Windows.Forms.Padding(0);
            this.panelDevAddr.Name = "panelDevAddr";
            this.panelDevAddr.Size = new System.Drawing.Size(253, 31);
            this.panelDevAddr.TabIndex = 207;
            // txtDevAddr
            this.txtDevAddr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDevAddr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtDevAddr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDevAddr.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDevAddr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDevAddr.Location = new System.Drawing.Point(118, 4);
            this.txtDevAddr.Max = 4294967295D;
            this.txtDevAddr.MaxLength = 10;
            this.txtDevAddr.Min = 0D;
            this.txtDevAddr.Name = "txtDevAddr";
            this.txtDevAddr.Size = new System.Drawing.Size(122, 23);
            this.txtDevAddr.TabIndex = 199;
            this.txtDevAddr.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDevAddr.TextEncode")));
            this.txtDevAddr.TextInputType = CommonCtrl.LimitTextBox.InputType.Num;
            this.txtDevAddr.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // lblDevAddr
            this.lblDevAddr.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDevAddr.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDevAddr.Location = new System.Drawing.Point(1, 1);
            this.lblDevAddr.Name = "lblDevAddr";
            this.lblDevAddr.Size = new System.Drawing.Size(110, 27);
            this.lblDevAddr.TabIndex = 200;
            this.lblDevAddr.Text = "外部设备地址";
            this.lblDevAddr.WordWrap = true;
            // panelCommInterval
            this.panelCommInterval.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.panelCommInterval.Controls.Add(this.txtFrameCommInterval);
            this.panelCommInterval.Controls.Add(this.lblFrameCommInterval);
            this.panelCommInterval.Location = new System.Drawing.Point(0, 186);
            this.panelCommInterval.Margin = new System.Windows.Forms.Padding(0);
            this.panelCommInterval.Name = "panelCommInterval";
            this.panelCommInterval.Size = new System.Drawing.Size(253, 31);
            this.panelCommInterval.TabIndex = 207;
            // txtFrameCommInterval
            this.txtFrameCommInterval.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFrameCommInterval.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtFrameCommInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFrameCommInterval.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtFrameCommInterval.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtFrameCommInterval.Location = new System.Drawing.Point(118, 4);
            this.txtFrameCommInterval.Max = 4294967295D;
            this.txtFrameCommInterval.MaxLength = 10;
            this.txtFrameCommInterval.Min = 0D;
            this.txtFrameCommInterval.Name = "txtFrameCommInterval";
            this.txtFrameCommInterval.Size = new System.Drawing.Size(122, 23);
            this.txtFrameCommInterval.TabIndex = 199;
            this.txtFrameCommInterval.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtFrameCommInterval.TextEncode")));
            this.txtFrameCommInterval.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // lblFrameCommInterval
            this.lblFrameCommInterval.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFrameCommInterval.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFrameCommInterval.Location = new System.Drawing.Point(1, 1);
            this.lblFrameCommInterval.Name = "lblFrameCommInterval";
            this.lblFrameCommInterval.Size = new System.Drawing.Size(120, 27);
            this.lblFrameCommInterval.TabIndex = 200;
            this.lblFrameCommInterval.Text = "相邻帧通讯间隔(ms)";
            this.lblFrameCommInterval.WordWrap = true;
            // panelCommTimeout
            this.panelCommTimeout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.panelCommTimeout.Controls.Add(this.txtCommTimeout);
            this.panelCommTimeout.Controls.Add(this.lblCommTimeout);
            this.panelCommTimeout.Location = new System.Drawing.Point(0, 217);
            this.panelCommTimeout.Margin = new System.Windows.Forms.Padding(0);
            this.panelCommTimeout.Name = "panelCommTimeout";
            this.panelCommTimeout.Size = new System.Drawing.Size(253, 31);
            this.panelCommTimeout.TabIndex = 207;
            // txtCommTimeout
            this.txtCommTimeout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCommTimeout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCommTimeout.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCommTimeout.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCommTimeout.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCommTimeout.Location = new System.Drawing.Point(118, 4);
            this.txtCommTimeout.Max = 4294967295D;
            this.txtCommTimeout.MaxLength = 4;
            this.txtCommTimeout.Min = 0D;
            this.txtCommTimeout.Name = "txtCommTimeout";
            this.txtCommTimeout.ReadOnly = true;
            this.txtCommTimeout.Size = new System.Drawing.Size(122, 23);
            this.txtCommTimeout.TabIndex = 199;
            this.txtCommTimeout.Text = "300";
            this.txtCommTimeout.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCommTimeout.TextEncode")));
            this.txtCommTimeout.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // lblCommTimeout
            this.lblCommTimeout.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCommTimeout.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCommTimeout.Location = new System.Drawing.Point(1, 1);
            this.lblCommTimeout.Name = "lblCommTimeout";
            this.lblCommTimeout.Size = new System.Drawing.Size(110, 27);
            this.lblCommTimeout.TabIndex = 200;
            this.lblCommTimeout.Text = "回复超时时间(ms)";
            this.lblCommTimeout.WordWrap = true;
            // panelRepeactReadNum
            this.panelRepeactReadNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.panelRepeactReadNum.Controls.Add(this.txtRepeactReadNum);
            this.panelRepeactReadNum.Controls.Add(this.lblRepeactReadNum);
            this.panelRepeactReadNum.Location = new System.Drawing.Point(0, 248);
            this.panelRepeactReadNum.Margin = new System.Windows.Forms.Padding(0);
            this.panelRepeactReadNum.Name = "panelRepeactReadNum";
            this.panelRepeactReadNum.Size = new System.Drawing.Size(253, 31);
            this.panelRepeactReadNum.TabIndex = 207;
            // txtRepeactReadNum
            this.txtRepeactReadNum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRepeactReadNum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtRepeactReadNum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRepeactReadNum.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRepeactReadNum.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRepeactReadNum.Location = new System.Drawing.Point(118, 4);
            this.txtRepeactReadNum.Max = 4294967295D;
            this.txtRepeactReadNum.MaxLength = 10;
            this.txtRepeactReadNum.Min = 0D;
            this.txtRepeactReadNum.Name = "txtRepeactReadNum";
            this.txtRepeactReadNum.Size = new System.Drawing.Size(122, 23);
            this.txtRepeactReadNum.TabIndex = 199;
            this.txtRepeactReadNum.Text = "10";
            this.txtRepeactReadNum.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRepeactReadNum.TextEncode")));
            this.txtRepeactReadNum.TextInputType = CommonCtrl.LimitTextBox.InputType.Num;
            this.txtRepeactReadNum.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // lblRepeactReadNum
            this.lblRepeactReadNum.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRepeactReadNum.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblRepeactReadNum.Location = new System.Drawing.Point(1, 1);
            this.lblRepeactReadNum.Name = "lblRepeactReadNum";
            this.lblRepeactReadNum.Size = new System.Drawing.Size(110, 27);
            this.lblRepeactReadNum.TabIndex = 200;
            this.lblRepeactReadNum.Text = "回复超时次数";
            this.lblRepeactReadNum.WordWrap = true;
            // panelPlcRemark
            this.panelPlcRemark.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.panelPlcRemark.Controls.Add(this.txtPlcRemark);
            this.panelPlcRemark.Controls.Add(this.lblPlcRemark);
            this.panelPlcRemark.Location = new System.Drawing.Point(0, 279);
            this.panelPlcRemark.Margin = new System.Windows.Forms.Padding(0);
            this.panelPlcRemark.Name = "panelPlcRemark";
            this.panelPlcRemark.Size = new System.Drawing.Size(253, 31);
            this.panelPlcRemark.TabIndex = 215;
            // txtPlcRemark
            this.txtPlcRemark.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPlcRemark.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPlcRemark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPlcRemark.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPlcRemark.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPlcRemark.Location = new System.Drawing.Point(118, 4);
            this.txtPlcRemark.Max = 4294967295D;
            this.txtPlcRemark.MaxLength = 100;
            this.txtPlcRemark.Min = 0D;
            this.txtPlcRemark.Name = "txtPlcRemark";
            this.txtPlcRemark.Size = new System.Drawing.Size(122, 23);
            this.txtPlcRemark.TabIndex = 199;
            this.txtPlcRemark.Text = "10";
            this.txtPlcRemark.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPlcRemark.TextEncode")));
            this.txtPlcRemark.TextChanged += new System.EventHandler(this.txtPlcRemark_TextChanged);
            // lblPlcRemark
            this.lblPlcRemark.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPlcRemark.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPlcRemark.Location = new System.Drawing.Point(1, 1);
            this.lblPlcRemark.Name = "lblPlcRemark";
            this.lblPlcRemark.Size = new System.Drawing.Size(110, 27);
            this.lblPlcRemark.TabIndex = 200;
            this.lblPlcRemark.Text = "备注";
            this.lblPlcRemark.WordWrap = true;
            // panelEmpty
            this.panelEmpty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.panelEmpty.Location = new System.Drawing.Point(0, 310);
            this.panelEmpty.Margin = new System.Windows.Forms.Padding(0);
            this.panelEmpty.Name = "panelEmpty";
            this.panelEmpty.Size = new System.Drawing.Size(253, 20);
            this.panelEmpty.TabIndex = 208;
            // panelErrJudge
            this.panelErrJudge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.panelErrJudge.Controls.Add(this.lblErrJudge);
            this.panelErrJudge.Location = new System.Drawing.Point(0, 330);
            this.panelErrJudge.Margin = new System.Windows.Forms.Padding(0);
            this.panelErrJudge.Name = "panelErrJudge";
            this.panelErrJudge.Size = new System.Drawing.Size(253, 31);
            this.panelErrJudge.TabIndex = 209;
            // lblErrJudge
            this.lblErrJudge.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblErrJudge.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblErrJudge.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblErrJudge.Location = new System.Drawing.Point(1, 1);
            this.lblErrJudge.Name = "lblErrJudge";
            this.lblErrJudge.Size = new System.Drawing.Size(238, 27);
            this.lblErrJudge.TabIndex = 200;
            this.lblErrJudge.Text = "通讯异常判断逻辑";
            this.lblErrJudge.WordWrap = true;
            // panelLogicType
            this.panelLogicType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.panelLogicType.Controls.Add(this.comboBoxLogicType);
            this.panelLogicType.Controls.Add(this.lblLogicType);
            this.panelLogicType.Location = new System.Drawing.Point(0, 361);
            this.panelLogicType.Margin = new System.Windows.Forms.Padding(0);
            this.panelLogicType.Name = "panelLogicType";
            this.panelLogicType.Size = new System.Drawing.Size(253, 31);
            this.panelLogicType.TabIndex = 210;
            // comboBoxLogicType
            this.comboBoxLogicType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxLogicType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLogicType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxLogicType.FormattingEnabled = true;
            this.comboBoxLogicType.Location = new System.Drawing.Point(118, 5);
            this.comboBoxLogicType.Name = "comboBoxLogicType";
            this.comboBoxLogicType.Size = new System.Drawing.Size(122, 25);
            this.comboBoxLogicType.TabIndex = 201;
            this.comboBoxLogicType.SelectedIndexChanged += new System.EventHandler(this.comboBoxLogicType_SelectedIndexChanged);
            this.comboBoxLogicType.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // lblLogicType
            this.lblLogicType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLogicType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLogicType.Location = new System.Drawing.Point(1, 1);
            this.lblLogicType.Name = "lblLogicType";
            this.lblLogicType.Size = new System.Drawing.Size(110, 27);
            this.lblLogicType.TabIndex = 200;
            this.lblLogicType.Text = "判断类型";
            this.lblLogicType.WordWrap = true;
            // dockContainerItemPlcInfo
            this.dockContainerItemPlcInfo.Control = this.panelDockContainerPlcInfo;
            this.dockContainerItemPlcInfo.DefaultFloatingSize = new System.Drawing.Size(193, 290);
            this.dockContainerItemPlcInfo.GlobalItem = true;
            this.dockContainerItemPlcInfo.GlobalName = "TaskPane1";
            this.dockContainerItemPlcInfo.Name = "dockContainerItemPlcInfo";
            this.dockContainerItemPlcInfo.Text = "当前PLC: PLC1";
            // dotNetBarManager1
            this.dotNetBarManager1.AllowUserBarCustomize = false;
            this.dotNetBarManager1.BottomDockSite = this.barBottomDockSite;
            this.dotNetBarManager1.LeftDockSite = this.barLeftDockSite;
            this.dotNetBarManager1.MdiSystemItemVisible = false;
            this.dotNetBarManager1.ParentForm = null;
            this.dotNetBarManager1.RightDockSite = this.barRightDockSite;
            this.dotNetBarManager1.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.dotNetBarManager1.ToolbarBottomDockSite = this.dockSiteBottom;
            this.dotNetBarManager1.ToolbarLeftDockSite = this.dockSiteLeft;
            this.dotNetBarManager1.ToolbarRightDockSite = this.dockSiteRigth;
            this.dotNetBarManager1.ToolbarTopDockSite = this.dockSiteTop;
            this.dotNetBarManager1.TopDockSite = this.barTopDockSite;
            // panelTabCtrl
            this.panelTabCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTabCtrl.BackColor = System.Drawing.SystemColors.Control;
            this.panelTabCtrl.Controls.Add(this.panelBottom);
            this.panelTabCtrl.Controls.Add(this.panelBody);
            this.panelTabCtrl.Location = new System.Drawing.Point(1, 43);
            this.panelTabCtrl.Name = "panelTabCtrl";
            this.panelTabCtrl.Padding = new System.Windows.Forms.Padding(3);
            this.panelTabCtrl.Size = new System.Drawing.Size(1198, 756);
            this.panelTabCtrl.TabIndex = 89;
            // ExternalAdapterWnd
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(1200, 800);
            this.Controls.Add(this.panelTabCtrl);
            this.MinimumSize = new System.Drawing.Size(1024, 600);
            this.Name = "ExternalAdapterWnd";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Text = "外部设备转换器配置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExternalAdapterWnd_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ExternalAdapterWnd_FormClosed);
            this.Load += new System.EventHandler(this.ExternalAdapterWnd_Load);
            this.Controls.SetChildIndex(this.panelTitle, 0);
            this.Controls.SetChildIndex(this.panelTabCtrl, 0);
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitle)).EndInit();
            this.MenuStripSet.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.panelBody.ResumeLayout(false);
            this.barLeftDockSite.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barLeft)).EndInit();
            this.barLeft.ResumeLayout(false);
            this.panelDockContainerFileManager.ResumeLayout(false);
            this.panelFileManager.ResumeLayout(false);
            this.panelFileManager.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFile)).EndInit();
            this.contextMenuStripFileManager.ResumeLayout(false);
            this.panelDockContainerGlobalFunCmdRead.ResumeLayout(false);
            this.panelGlobalFunCmdRead.ResumeLayout(false);
            this.splitContainerGlobalFunCmdRead.Panel1.ResumeLayout(false);
            this.splitContainerGlobalFunCmdRead.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerGlobalFunCmdRead)).EndInit();
            this.splitContainerGlobalFunCmdRead.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFunRead)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFunReadCollection)).EndInit();
            this.panelDockContainerGlobalFunCmdWrite.ResumeLayout(false);
            this.panelGlobalFunCmdWrite.ResumeLayout(false);
            this.splitContainerGlobalFunCmdWrite.Panel1.ResumeLayout(false);
            this.splitContainerGlobalFunCmdWrite.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerGlobalFunCmdWrite)).EndInit();
            this.splitContainerGlobalFunCmdWrite.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFunWrite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFunWriteCollection)).EndInit();
            this.panelDockContainerDataExport.ResumeLayout(false);
            this.panelDataExport.ResumeLayout(false);
            this.splitContainerDataExport.Panel1.ResumeLayout(false);
            this.splitContainerDataExport.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerDataExport)).EndInit();
            this.splitContainerDataExport.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDataExportStatVar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDataExportSignal)).EndInit();
            this.panelDockContainerAssociationProtects.ResumeLayout(false);
            this.panelAssociationProtects.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewProtects)).EndInit();
            this.MenuStripProtects.ResumeLayout(false);
            this.panelDockContainerUpload.ResumeLayout(false);
            this.panelUpload.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewThirdSysInfo)).EndInit();
            this.MenuStripThirdSysInfo.ResumeLayout(false);
            this.barRightDockSite.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barRight)).EndInit();
            this.barRight.ResumeLayout(false);
            this.panelDockContainerPlcInfo.ResumeLayout(false);
            this.panelPlcBase.ResumeLayout(false);
            this.flowLayoutPanelCommErrJudgeLogic.ResumeLayout(false);
            this.panelErrMax.ResumeLayout(false);
            this.panelErrMax.PerformLayout();
            this.panelStopComTime.ResumeLayout(false);
            this.panelStopComTime.PerformLayout();
            this.panelStopComErrMax.ResumeLayout(false);
            this.panelStopComErrMax.PerformLayout();
            this.panelContinueErrCnt.ResumeLayout(false);
            this.panelContinueErrCnt.PerformLayout();
            this.panelOfflineTime.ResumeLayout(false);
            this.panelOfflineTime.PerformLayout();
            this.panelNormalTimeLen.ResumeLayout(false);
            this.panelNormalTimeLen.PerformLayout();
            this.panelOfflineCntInNormalTime.ResumeLayout(false);
            this.panelOfflineCntInNormalTime.PerformLayout();
            this.panelProtoType.ResumeLayout(false);
            this.panelComType.ResumeLayout(false);
            this.panelCSType.ResumeLayout(false);
            this.panelIP.ResumeLayout(false);
            this.panelIP.PerformLayout();
            this.panelPort.ResumeLayout(false);
            this.panelPort.PerformLayout();
            this.panelDevAddr.ResumeLayout(false);
            this.panelDevAddr.PerformLayout();
            this.panelCommInterval.ResumeLayout(false);
            this.panelCommInterval.PerformLayout();
            this.panelCommTimeout.ResumeLayout(false);
            this.panelCommTimeout.PerformLayout();
            this.panelRepeactReadNum.ResumeLayout(false);
            this.panelRepeactReadNum.PerformLayout();
            this.panelPlcRemark.ResumeLayout(false);
            this.panelPlcRemark.PerformLayout();
            this.panelErrJudge.ResumeLayout(false);
            this.panelLogicType.ResumeLayout(false);
            this.panelTabCtrl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
