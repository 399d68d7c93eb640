using System;

namespace BTS.MiniCell352.Config
{
    partial class AutoLineConfigScanCodeGun
    {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.Controls.GroupPanel groupScanInquire;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Label lblNetworkSegment;
        private System.Windows.Forms.ComboBox comBoxSelect;
        private CommonCtrl.DataGridViewNF dataGridGunIP;
        private System.Windows.Forms.Label lblGunIP;
        private DevComponents.DotNetBar.Controls.GroupPanel groupGunSelect;
        private System.Windows.Forms.Label lblIP;
        private CommonCtrl.LimitTextBox textPort;
        private System.Windows.Forms.Label lblPort;
        private CommonCtrl.LimitTextBox textGunIP;
        private System.Windows.Forms.ToolTip toolTip1;
        private DevComponents.DotNetBar.Controls.DataGridViewIntegerInputColumn SerialNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn ScanCodeGunIP;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupScanInquire = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblGunIP = new System.Windows.Forms.Label();
            this.dataGridGunIP = new CommonCtrl.DataGridViewNF();
            this.SerialNumber = new DevComponents.DotNetBar.Controls.DataGridViewIntegerInputColumn();
            this.ScanCodeGunIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSelect = new System.Windows.Forms.Button();
            this.lblNetworkSegment = new System.Windows.Forms.Label();
            this.comBoxSelect = new System.Windows.Forms.ComboBox();
            this.groupGunSelect = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.textPort = new CommonCtrl.LimitTextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.textGunIP = new CommonCtrl.LimitTextBox();
            this.lblIP = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupScanInquire.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridGunIP)).BeginInit();
            this.groupGunSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupScanInquire
            // 
            this.groupScanInquire.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupScanInquire.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupScanInquire.Controls.Add(this.lblGunIP);
            this.groupScanInquire.Controls.Add(this.dataGridGunIP);
            this.groupScanInquire.Controls.Add(this.btnSelect);
            this.groupScanInquire.Controls.Add(this.lblNetworkSegment);
            this.groupScanInquire.Controls.Add(this.comBoxSelect);
            this.groupScanInquire.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupScanInquire.DrawTitleBox = false;
            this.groupScanInquire.Location = new System.Drawing.Point(3, 12);
            this.groupScanInquire.Name = "groupScanInquire";
            this.groupScanInquire.Size = new System.Drawing.Size(407, 265);
            this.groupScanInquire.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupScanInquire.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupScanInquire.Style.BackColorGradientAngle = 90;
            this.groupScanInquire.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupScanInquire.Style.BorderBottomWidth = 1;
            this.groupScanInquire.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupScanInquire.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupScanInquire.Style.BorderLeftWidth = 1;
            this.groupScanInquire.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupScanInquire.Style.BorderRightWidth = 1;
            this.groupScanInquire.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupScanInquire.Style.BorderTopWidth = 1;
            this.groupScanInquire.Style.CornerDiameter = 4;
            this.groupScanInquire.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupScanInquire.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupScanInquire.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupScanInquire.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupScanInquire.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupScanInquire.TabIndex = 38;
            this.groupScanInquire.Text = "扫码枪查询";
            // 
            // lblGunIP
            // 
            this.lblGunIP.AutoSize = true;
            this.lblGunIP.Location = new System.Drawing.Point(6, 66);
            this.lblGunIP.Name = "lblGunIP";
            this.lblGunIP.Size = new System.Drawing.Size(131, 12);
            this.lblGunIP.TabIndex = 72;
            this.lblGunIP.Text = "当前网段下的条码枪IP:";
            // 
            // dataGridGunIP
            // 
            this.dataGridGunIP.AllowUserToAddRows = false;
            this.dataGridGunIP.AllowUserToResizeColumns = false;
            this.dataGridGunIP.AllowUserToResizeRows = false;
            this.dataGridGunIP.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridGunIP.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SerialNumber,
            this.ScanCodeGunIP});
            this.dataGridGunIP.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridGunIP.Location = new System.Drawing.Point(6, 81);
            this.dataGridGunIP.Name = "dataGridGunIP";
            this.dataGridGunIP.ReDrawHead = false;
            this.dataGridGunIP.RowHeadersVisible = false;
            this.dataGridGunIP.RowTemplate.Height = 23;
            this.dataGridGunIP.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridGunIP.Size = new System.Drawing.Size(392, 141);
            this.dataGridGunIP.TabIndex = 71;
            // 
            // SerialNumber
            // 
            this.SerialNumber.BackgroundStyle.Class = "DataGridViewNumericBorder";
            this.SerialNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.SerialNumber.HeaderText = "序号";
            this.SerialNumber.Name = "SerialNumber";
            // 
            // ScanCodeGunIP
            // 
            this.ScanCodeGunIP.HeaderText = "扫码枪信息";
            this.ScanCodeGunIP.Name = "ScanCodeGunIP";
            this.ScanCodeGunIP.Width = 289;
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(324, 26);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(56, 21);
            this.btnSelect.TabIndex = 11;
            this.btnSelect.Text = "选择";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // lblNetworkSegment
            // 
            this.lblNetworkSegment.AutoSize = true;
            this.lblNetworkSegment.Location = new System.Drawing.Point(4, 11);
            this.lblNetworkSegment.Name = "lblNetworkSegment";
            this.lblNetworkSegment.Size = new System.Drawing.Size(83, 12);
            this.lblNetworkSegment.TabIndex = 10;
            this.lblNetworkSegment.Text = "当前所有网段:";
            // 
            // comBoxSelect
            // 
            this.comBoxSelect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comBoxSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxSelect.FormattingEnabled = true;
            this.comBoxSelect.ItemHeight = 12;
            this.comBoxSelect.Location = new System.Drawing.Point(6, 26);
            this.comBoxSelect.Name = "comBoxSelect";
            this.comBoxSelect.Size = new System.Drawing.Size(312, 20);
            this.comBoxSelect.TabIndex = 9;
            this.comBoxSelect.SelectedValueChanged += new System.EventHandler(this.comBoxSelect_SelectedValueChanged);
            // 
            // groupGunSelect
            // 
            this.groupGunSelect.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupGunSelect.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupGunSelect.Controls.Add(this.textPort);
            this.groupGunSelect.Controls.Add(this.lblPort);
            this.groupGunSelect.Controls.Add(this.textGunIP);
            this.groupGunSelect.Controls.Add(this.lblIP);
            this.groupGunSelect.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupGunSelect.DrawTitleBox = false;
            this.groupGunSelect.Location = new System.Drawing.Point(3, 293);
            this.groupGunSelect.Name = "groupGunSelect";
            this.groupGunSelect.Size = new System.Drawing.Size(407, 105);
            this.groupGunSelect.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupGunSelect.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupGunSelect.Style.BackColorGradientAngle = 90;
            this.groupGunSelect.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupGunSelect.Style.BorderBottomWidth = 1;
            this.groupGunSelect.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupGunSelect.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupGunSelect.Style.BorderLeftWidth = 1;
            this.groupGunSelect.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupGunSelect.Style.BorderRightWidth = 1;
            this.groupGunSelect.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupGunSelect.Style.BorderTopWidth = 1;
            this.groupGunSelect.Style.CornerDiameter = 4;
            this.groupGunSelect.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupGunSelect.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupGunSelect.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupGunSelect.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupGunSelect.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupGunSelect.TabIndex = 39;
            this.groupGunSelect.Text = "扫码枪选择";
            // 
            // textPort
            // 
            this.textPort.Location = new System.Drawing.Point(84, 44);
            this.textPort.MaxLength = 20;
            this.textPort.Name = "textPort";
            this.textPort.Size = new System.Drawing.Size(97, 21);
            this.textPort.TabIndex = 76;
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(19, 47);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(47, 12);
            this.lblPort.TabIndex = 75;
            this.lblPort.Text = "端口号:";
            // 
            // textGunIP
            // 
            this.textGunIP.Location = new System.Drawing.Point(84, 13);
            this.textGunIP.MaxLength = 20;
            this.textGunIP.Name = "textGunIP";
            this.textGunIP.Size = new System.Drawing.Size(97, 21);
            this.textGunIP.TabIndex = 74;
            // 
            // lblIP
            // 
            this.lblIP.AutoSize = true;
            this.lblIP.Location = new System.Drawing.Point(19, 16);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(59, 12);
            this.lblIP.TabIndex = 73;
            this.lblIP.Text = "扫码枪IP:";
            this.toolTip1.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTip1_Popup);
            // 
            // AutoLineConfigScanCodeGun
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(411, 515);
            this.Controls.Add(this.groupGunSelect);
            this.Controls.Add(this.groupScanInquire);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AutoLineConfigScanCodeGun";
            this.Text = "AutoLineConfigScanCodeGun";
            this.groupScanInquire.ResumeLayout(false);
            this.groupScanInquire.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridGunIP)).EndInit();
            this.groupGunSelect.ResumeLayout(false);
            this.groupGunSelect.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
