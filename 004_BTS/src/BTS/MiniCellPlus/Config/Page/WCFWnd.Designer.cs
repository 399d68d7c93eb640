namespace BTS.MiniCellPlus.Config.Page
{
    partial class WCFWnd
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
            this.lblLocalBaseStationAddress = new System.Windows.Forms.Label();
            this.txtLocalBaseStationAddress = new CommonCtrl.LimitTextBox();
            this.lblProvideServiceAddress = new System.Windows.Forms.Label();
            this.txtProvideServiceAddress = new CommonCtrl.LimitTextBox();
            this.grpWCF = new System.Windows.Forms.GroupBox();
            this.panelNF1 = new CommonCtrl.PanelExBorder();
            this.txtDispatchServerAddr = new CommonCtrl.LimitTextBox();
            this.lblDispatchServerAddr = new System.Windows.Forms.Label();
            this.grpWCFType = new CommonCtrl.GroupBoxExSingleLine();
            this.ckbWCFAnalogDocking = new System.Windows.Forms.CheckBox();
            this.lblWCFType = new System.Windows.Forms.Label();
            this.cmbWCFType = new System.Windows.Forms.ComboBox();
            this.lbltxtTransferMode = new System.Windows.Forms.Label();
            this.comboBoxTransferMode = new System.Windows.Forms.ComboBox();
            this.ckbWCFPrintThrowMsg = new System.Windows.Forms.CheckBox();
            this.panelExBorder1 = new CommonCtrl.PanelExBorder();
            this.grpWCF.SuspendLayout();
            this.panelNF1.SuspendLayout();
            this.grpWCFType.SuspendLayout();
            this.panelExBorder1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblLocalBaseStationAddress
            // 
            this.lblLocalBaseStationAddress.AutoSize = true;
            this.lblLocalBaseStationAddress.ForeColor = System.Drawing.Color.Black;
            this.lblLocalBaseStationAddress.Location = new System.Drawing.Point(8, 14);
            this.lblLocalBaseStationAddress.Name = "lblLocalBaseStationAddress";
            this.lblLocalBaseStationAddress.Size = new System.Drawing.Size(77, 12);
            this.lblLocalBaseStationAddress.TabIndex = 31;
            this.lblLocalBaseStationAddress.Text = "本地基站地址";
            // 
            // txtLocalBaseStationAddress
            // 
            this.txtLocalBaseStationAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLocalBaseStationAddress.Location = new System.Drawing.Point(106, 11);
            this.txtLocalBaseStationAddress.MaxLength = 100;
            this.txtLocalBaseStationAddress.Name = "txtLocalBaseStationAddress";
            this.txtLocalBaseStationAddress.Size = new System.Drawing.Size(310, 21);
            this.txtLocalBaseStationAddress.TabIndex = 33;
            // 
            // lblProvideServiceAddress
            // 
            this.lblProvideServiceAddress.AutoSize = true;
            this.lblProvideServiceAddress.ForeColor = System.Drawing.Color.Black;
            this.lblProvideServiceAddress.Location = new System.Drawing.Point(8, 45);
            this.lblProvideServiceAddress.Name = "lblProvideServiceAddress";
            this.lblProvideServiceAddress.Size = new System.Drawing.Size(77, 12);
            this.lblProvideServiceAddress.TabIndex = 32;
            this.lblProvideServiceAddress.Text = "提供服务地址";
            // 
            // txtProvideServiceAddress
            // 
            this.txtProvideServiceAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtProvideServiceAddress.Location = new System.Drawing.Point(106, 42);
            this.txtProvideServiceAddress.MaxLength = 100;
            this.txtProvideServiceAddress.Name = "txtProvideServiceAddress";
            this.txtProvideServiceAddress.Size = new System.Drawing.Size(310, 21);
            this.txtProvideServiceAddress.TabIndex = 34;
            // 
            // grpWCF
            // 
            this.grpWCF.Controls.Add(this.panelExBorder1);
            this.grpWCF.Controls.Add(this.panelNF1);
            this.grpWCF.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpWCF.Location = new System.Drawing.Point(10, 93);
            this.grpWCF.Name = "grpWCF";
            this.grpWCF.Size = new System.Drawing.Size(505, 206);
            this.grpWCF.TabIndex = 35;
            this.grpWCF.TabStop = false;
            this.grpWCF.Text = "WCF";
            // 
            // panelNF1
            // 
            this.panelNF1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelNF1.BorderColor = System.Drawing.Color.FromArgb(113, 147, 180);
            this.panelNF1.Controls.Add(this.lblLocalBaseStationAddress);
            this.panelNF1.Controls.Add(this.lblProvideServiceAddress);
            this.panelNF1.Controls.Add(this.txtLocalBaseStationAddress);
            this.panelNF1.Controls.Add(this.txtProvideServiceAddress);
            this.panelNF1.Location = new System.Drawing.Point(6, 17);
            this.panelNF1.Name = "panelNF1";
            this.panelNF1.Size = new System.Drawing.Size(493, 71);
            this.panelNF1.TabIndex = 36;
            // 
            // txtDispatchServerAddr
            // 
            this.txtDispatchServerAddr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDispatchServerAddr.Location = new System.Drawing.Point(109, 15);
            this.txtDispatchServerAddr.MaxLength = 100;
            this.txtDispatchServerAddr.Name = "txtDispatchServerAddr";
            this.txtDispatchServerAddr.Size = new System.Drawing.Size(364, 21);
            this.txtDispatchServerAddr.TabIndex = 36;
            // 
            // lblDispatchServerAddr
            // 
            this.lblDispatchServerAddr.AutoSize = true;
            this.lblDispatchServerAddr.ForeColor = System.Drawing.Color.Black;
            this.lblDispatchServerAddr.Location = new System.Drawing.Point(11, 18);
            this.lblDispatchServerAddr.Name = "lblDispatchServerAddr";
            this.lblDispatchServerAddr.Size = new System.Drawing.Size(77, 12);
            this.lblDispatchServerAddr.TabIndex = 36;
            this.lblDispatchServerAddr.Text = "调度服务地址";
            // 
            // grpWCFType
            // 
            this.grpWCFType.Controls.Add(this.ckbWCFAnalogDocking);
            this.grpWCFType.Controls.Add(this.lblWCFType);
            this.grpWCFType.Controls.Add(this.cmbWCFType);
            this.grpWCFType.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpWCFType.Location = new System.Drawing.Point(10, 10);
            this.grpWCFType.Name = "grpWCFType";
            this.grpWCFType.Size = new System.Drawing.Size(505, 83);
            this.grpWCFType.TabIndex = 36;
            this.grpWCFType.TabStop = false;
            this.grpWCFType.Text = "WCF类型";
            // 
            // ckbWCFAnalogDocking
            // 
            this.ckbWCFAnalogDocking.AutoSize = true;
            this.ckbWCFAnalogDocking.Location = new System.Drawing.Point(29, 55);
            this.ckbWCFAnalogDocking.Name = "ckbWCFAnalogDocking";
            this.ckbWCFAnalogDocking.Size = new System.Drawing.Size(114, 16);
            this.ckbWCFAnalogDocking.TabIndex = 3;
            this.ckbWCFAnalogDocking.Text = "启用WCF模拟对接";
            this.ckbWCFAnalogDocking.UseVisualStyleBackColor = true;
            // 
            // lblWCFType
            // 
            this.lblWCFType.AutoSize = true;
            this.lblWCFType.Location = new System.Drawing.Point(27, 26);
            this.lblWCFType.Name = "lblWCFType";
            this.lblWCFType.Size = new System.Drawing.Size(71, 12);
            this.lblWCFType.TabIndex = 1;
            this.lblWCFType.Text = "WCF类型选择";
            // 
            // cmbWCFType
            // 
            this.cmbWCFType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWCFType.FormattingEnabled = true;
            this.cmbWCFType.Location = new System.Drawing.Point(186, 23);
            this.cmbWCFType.Name = "cmbWCFType";
            this.cmbWCFType.Size = new System.Drawing.Size(121, 20);
            this.cmbWCFType.TabIndex = 0;
            // 
            // lbltxtTransferMode
            // 
            this.lbltxtTransferMode.AutoSize = true;
            this.lbltxtTransferMode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbltxtTransferMode.Location = new System.Drawing.Point(11, 48);
            this.lbltxtTransferMode.Name = "lbltxtTransferMode";
            this.lbltxtTransferMode.Size = new System.Drawing.Size(77, 12);
            this.lbltxtTransferMode.TabIndex = 73;
            this.lbltxtTransferMode.Text = "消息传输模式";
            // 
            // comboBoxTransferMode
            // 
            this.comboBoxTransferMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTransferMode.FormattingEnabled = true;
            this.comboBoxTransferMode.ItemHeight = 12;
            this.comboBoxTransferMode.Location = new System.Drawing.Point(107, 44);
            this.comboBoxTransferMode.Name = "comboBoxTransferMode";
            this.comboBoxTransferMode.Size = new System.Drawing.Size(120, 20);
            this.comboBoxTransferMode.TabIndex = 72;
            // 
            // ckbWCFPrintThrowMsg
            // 
            this.ckbWCFPrintThrowMsg.AutoSize = true;
            this.ckbWCFPrintThrowMsg.Location = new System.Drawing.Point(13, 76);
            this.ckbWCFPrintThrowMsg.Name = "ckbWCFPrintThrowMsg";
            this.ckbWCFPrintThrowMsg.Size = new System.Drawing.Size(306, 16);
            this.ckbWCFPrintThrowMsg.TabIndex = 71;
            this.ckbWCFPrintThrowMsg.Text = "打印上抛详细信息，导出对接WCF出问题时可勾选分析";
            this.ckbWCFPrintThrowMsg.UseVisualStyleBackColor = true;
            // 
            // panelExBorder1
            // 
            this.panelExBorder1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelExBorder1.BorderColor = System.Drawing.Color.FromArgb(113, 147, 180);
            this.panelExBorder1.Controls.Add(this.ckbWCFPrintThrowMsg);
            this.panelExBorder1.Controls.Add(this.lblDispatchServerAddr);
            this.panelExBorder1.Controls.Add(this.txtDispatchServerAddr);
            this.panelExBorder1.Controls.Add(this.lbltxtTransferMode);
            this.panelExBorder1.Controls.Add(this.comboBoxTransferMode);
            this.panelExBorder1.Location = new System.Drawing.Point(6, 94);
            this.panelExBorder1.Name = "panelExBorder1";
            this.panelExBorder1.Size = new System.Drawing.Size(493, 99);
            this.panelExBorder1.TabIndex = 37;
            // 
            // WCFWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(525, 399);
            this.Controls.Add(this.grpWCF);
            this.Controls.Add(this.grpWCFType);
            this.Name = "WCFWnd";
            this.Text = "WCFWnd";
            this.Controls.SetChildIndex(this.grpWCFType, 0);
            this.Controls.SetChildIndex(this.grpWCF, 0);
            this.grpWCF.ResumeLayout(false);
            this.panelNF1.ResumeLayout(false);
            this.panelNF1.PerformLayout();
            this.grpWCFType.ResumeLayout(false);
            this.grpWCFType.PerformLayout();
            this.panelExBorder1.ResumeLayout(false);
            this.panelExBorder1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lblLocalBaseStationAddress;
        private CommonCtrl.LimitTextBox txtLocalBaseStationAddress;
        private System.Windows.Forms.Label lblProvideServiceAddress;
        private CommonCtrl.LimitTextBox txtProvideServiceAddress;
        private System.Windows.Forms.GroupBox grpWCF;
        private CommonCtrl.PanelExBorder panelNF1;
        private CommonCtrl.LimitTextBox txtDispatchServerAddr;
        private System.Windows.Forms.Label lblDispatchServerAddr;
        private CommonCtrl.GroupBoxExSingleLine grpWCFType;
        private System.Windows.Forms.CheckBox ckbWCFAnalogDocking;
        private System.Windows.Forms.Label lblWCFType;
        private System.Windows.Forms.ComboBox cmbWCFType;
        private CommonCtrl.PanelExBorder panelExBorder1;
        private System.Windows.Forms.CheckBox ckbWCFPrintThrowMsg;
        private System.Windows.Forms.Label lbltxtTransferMode;
        private System.Windows.Forms.ComboBox comboBoxTransferMode;
    }
}
