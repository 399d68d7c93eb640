namespace BTS.DevTree
{
	partial class ViewZwjXwj
	{
		/// <summary>
		/// 必需的设计器变量
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 清理所有正在使用的资源
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// 设计器支持所需的方法
		/// </summary>
		private void InitializeComponent()
		{
			this.groupPanelZwjInfo = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.txtZwjVer = new System.Windows.Forms.TextBox();
			this.lblZwjVer = new DevComponents.DotNetBar.LabelX();
			this.txtZwjSn = new System.Windows.Forms.TextBox();
			this.lblZwjSn = new DevComponents.DotNetBar.LabelX();
			this.txtZwjIP = new System.Windows.Forms.TextBox();
			this.lblZwjIP = new DevComponents.DotNetBar.LabelX();
			this.btnSetZwjDevID = new System.Windows.Forms.Button();
			this.lblZwjDevID = new DevComponents.DotNetBar.LabelX();
			this.txtZwjDevID = new CommonCtrl.LimitTextBox();
			this.groupPanelXwjInfo = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.richTextBoxXwjVer = new System.Windows.Forms.RichTextBox();
			this.lblXwjVer = new DevComponents.DotNetBar.LabelX();
			this.groupPanelZwjInfo.SuspendLayout();
			this.groupPanelXwjInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupPanelZwjInfo
			// 
			this.groupPanelZwjInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
			this.groupPanelZwjInfo.CanvasColor = System.Drawing.SystemColors.Control;
			this.groupPanelZwjInfo.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.groupPanelZwjInfo.Controls.Add(this.txtZwjVer);
			this.groupPanelZwjInfo.Controls.Add(this.lblZwjVer);
			this.groupPanelZwjInfo.Controls.Add(this.txtZwjSn);
			this.groupPanelZwjInfo.Controls.Add(this.lblZwjSn);
			this.groupPanelZwjInfo.Controls.Add(this.txtZwjIP);
			this.groupPanelZwjInfo.Controls.Add(this.lblZwjIP);
			this.groupPanelZwjInfo.Controls.Add(this.btnSetZwjDevID);
			this.groupPanelZwjInfo.Controls.Add(this.lblZwjDevID);
			this.groupPanelZwjInfo.Controls.Add(this.txtZwjDevID);
			this.groupPanelZwjInfo.DisabledBackColor = System.Drawing.Color.Empty;
			this.groupPanelZwjInfo.DrawTitleBox = false;
			this.groupPanelZwjInfo.Location = new System.Drawing.Point(12, 12);
			this.groupPanelZwjInfo.Name = "groupPanelZwjInfo";
			this.groupPanelZwjInfo.Size = new System.Drawing.Size(209, 437);
			this.groupPanelZwjInfo.Style.BackColor = System.Drawing.SystemColors.Control;
			this.groupPanelZwjInfo.Style.BackColor2 = System.Drawing.SystemColors.Control;
			this.groupPanelZwjInfo.Style.BackColorGradientAngle = 90;
			this.groupPanelZwjInfo.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanelZwjInfo.Style.BorderBottomWidth = 1;
			this.groupPanelZwjInfo.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.groupPanelZwjInfo.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanelZwjInfo.Style.BorderLeftWidth = 1;
			this.groupPanelZwjInfo.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanelZwjInfo.Style.BorderRightWidth = 1;
			this.groupPanelZwjInfo.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanelZwjInfo.Style.BorderTopWidth = 1;
			this.groupPanelZwjInfo.Style.CornerDiameter = 4;
			this.groupPanelZwjInfo.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.groupPanelZwjInfo.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.groupPanelZwjInfo.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.groupPanelZwjInfo.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupPanelZwjInfo.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupPanelZwjInfo.TabIndex = 0;
			this.groupPanelZwjInfo.Text = "中位机信息";
			// 
			// txtZwjVer
			// 
			this.txtZwjVer.BackColor = System.Drawing.SystemColors.Control;
			this.txtZwjVer.Location = new System.Drawing.Point(14, 247);
			this.txtZwjVer.Name = "txtZwjVer";
			this.txtZwjVer.ReadOnly = true;
			this.txtZwjVer.Size = new System.Drawing.Size(171, 21);
			this.txtZwjVer.TabIndex = 30;
			// 
			// lblZwjVer
			// 
			this.lblZwjVer.AutoSize = true;
			this.lblZwjVer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblZwjVer.Location = new System.Drawing.Point(3, 222);
			this.lblZwjVer.Name = "lblZwjVer";
			this.lblZwjVer.Size = new System.Drawing.Size(81, 18);
			this.lblZwjVer.TabIndex = 29;
			this.lblZwjVer.Text = "中位机版本：";
			// 
			// txtZwjSn
			// 
			this.txtZwjSn.BackColor = System.Drawing.SystemColors.Control;
			this.txtZwjSn.Location = new System.Drawing.Point(14, 182);
			this.txtZwjSn.Name = "txtZwjSn";
			this.txtZwjSn.ReadOnly = true;
			this.txtZwjSn.Size = new System.Drawing.Size(171, 21);
			this.txtZwjSn.TabIndex = 28;
			// 
			// lblZwjSn
			// 
			this.lblZwjSn.AutoSize = true;
			this.lblZwjSn.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblZwjSn.Location = new System.Drawing.Point(3, 157);
			this.lblZwjSn.Name = "lblZwjSn";
			this.lblZwjSn.Size = new System.Drawing.Size(93, 18);
			this.lblZwjSn.TabIndex = 27;
			this.lblZwjSn.Text = "中位机序列号：";
			// 
			// txtZwjIP
			// 
			this.txtZwjIP.BackColor = System.Drawing.SystemColors.Control;
			this.txtZwjIP.Location = new System.Drawing.Point(14, 112);
			this.txtZwjIP.Name = "txtZwjIP";
			this.txtZwjIP.ReadOnly = true;
			this.txtZwjIP.Size = new System.Drawing.Size(171, 21);
			this.txtZwjIP.TabIndex = 26;
			// 
			// lblZwjIP
			// 
			this.lblZwjIP.AutoSize = true;
			this.lblZwjIP.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblZwjIP.Location = new System.Drawing.Point(3, 87);
			this.lblZwjIP.Name = "lblZwjIP";
			this.lblZwjIP.Size = new System.Drawing.Size(68, 18);
			this.lblZwjIP.TabIndex = 25;
			this.lblZwjIP.Text = "中位机IP：";
			// 
			// btnSetZwjDevID
			// 
			this.btnSetZwjDevID.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnSetZwjDevID.Location = new System.Drawing.Point(117, 43);
			this.btnSetZwjDevID.Name = "btnSetZwjDevID";
			this.btnSetZwjDevID.Size = new System.Drawing.Size(68, 21);
			this.btnSetZwjDevID.TabIndex = 2;
			this.btnSetZwjDevID.Text = "设置";
			this.btnSetZwjDevID.Click += new System.EventHandler(this.btnSetZwjDevID_Click);
			// 
			// lblZwjDevID
			// 
			this.lblZwjDevID.AutoSize = true;
			this.lblZwjDevID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblZwjDevID.Location = new System.Drawing.Point(3, 14);
			this.lblZwjDevID.Name = "lblZwjDevID";
			this.lblZwjDevID.Size = new System.Drawing.Size(93, 18);
			this.lblZwjDevID.TabIndex = 24;
			this.lblZwjDevID.Text = "中位机设备号：";
			// 
			// txtZwjDevID
			// 
			this.txtZwjDevID.Location = new System.Drawing.Point(14, 43);
			this.txtZwjDevID.Max = 255D;
			this.txtZwjDevID.MaxLength = 7;
			this.txtZwjDevID.Min = 1D;
			this.txtZwjDevID.Name = "txtZwjDevID";
			this.txtZwjDevID.Size = new System.Drawing.Size(85, 21);
			this.txtZwjDevID.TabIndex = 23;
			this.txtZwjDevID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtZwjDevID.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;
			// 
			// groupPanelXwjInfo
			// 
			this.groupPanelXwjInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.groupPanelXwjInfo.CanvasColor = System.Drawing.SystemColors.Control;
			this.groupPanelXwjInfo.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.groupPanelXwjInfo.Controls.Add(this.richTextBoxXwjVer);
			this.groupPanelXwjInfo.Controls.Add(this.lblXwjVer);
			this.groupPanelXwjInfo.DisabledBackColor = System.Drawing.Color.Empty;
			this.groupPanelXwjInfo.DrawTitleBox = false;
			this.groupPanelXwjInfo.Location = new System.Drawing.Point(227, 12);
			this.groupPanelXwjInfo.Name = "groupPanelXwjInfo";
			this.groupPanelXwjInfo.Size = new System.Drawing.Size(330, 437);
			this.groupPanelXwjInfo.Style.BackColor = System.Drawing.SystemColors.Control;
			this.groupPanelXwjInfo.Style.BackColor2 = System.Drawing.SystemColors.Control;
			this.groupPanelXwjInfo.Style.BackColorGradientAngle = 90;
			this.groupPanelXwjInfo.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanelXwjInfo.Style.BorderBottomWidth = 1;
			this.groupPanelXwjInfo.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.groupPanelXwjInfo.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanelXwjInfo.Style.BorderLeftWidth = 1;
			this.groupPanelXwjInfo.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanelXwjInfo.Style.BorderRightWidth = 1;
			this.groupPanelXwjInfo.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanelXwjInfo.Style.BorderTopWidth = 1;
			this.groupPanelXwjInfo.Style.CornerDiameter = 4;
			this.groupPanelXwjInfo.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.groupPanelXwjInfo.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.groupPanelXwjInfo.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.groupPanelXwjInfo.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupPanelXwjInfo.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupPanelXwjInfo.TabIndex = 1;
			this.groupPanelXwjInfo.Text = "下位机信息";
			// 
			// richTextBoxXwjVer
			// 
			this.richTextBoxXwjVer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.richTextBoxXwjVer.BackColor = System.Drawing.SystemColors.Control;
			this.richTextBoxXwjVer.Location = new System.Drawing.Point(3, 43);
			this.richTextBoxXwjVer.Name = "richTextBoxXwjVer";
			this.richTextBoxXwjVer.ReadOnly = true;
			this.richTextBoxXwjVer.Size = new System.Drawing.Size(318, 367);
			this.richTextBoxXwjVer.TabIndex = 1;
			this.richTextBoxXwjVer.Text = "";
			// 
			// lblXwjVer
			// 
			this.lblXwjVer.AutoSize = true;
			this.lblXwjVer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblXwjVer.Location = new System.Drawing.Point(12, 12);
			this.lblXwjVer.Name = "lblXwjVer";
			this.lblXwjVer.Size = new System.Drawing.Size(81, 18);
			this.lblXwjVer.TabIndex = 0;
			this.lblXwjVer.Text = "下位机版本：";
			// 
			// ViewZwjXwj
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(569, 461);
			this.Controls.Add(this.groupPanelXwjInfo);
			this.Controls.Add(this.groupPanelZwjInfo);
			this.MinimizeBox = false;
			this.Name = "ViewZwjXwj";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "中/下位机设置";
			this.Load += new System.EventHandler(this.ViewZwjXwj_Load);
			this.groupPanelZwjInfo.ResumeLayout(false);
			this.groupPanelZwjInfo.PerformLayout();
			this.groupPanelXwjInfo.ResumeLayout(false);
			this.groupPanelXwjInfo.PerformLayout();
			this.ResumeLayout(false);
		}

		private DevComponents.DotNetBar.Controls.GroupPanel groupPanelZwjInfo;
		private DevComponents.DotNetBar.Controls.GroupPanel groupPanelXwjInfo;
		private System.Windows.Forms.Button btnSetZwjDevID;
		private DevComponents.DotNetBar.LabelX lblXwjVer;
		private DevComponents.DotNetBar.LabelX lblZwjDevID;
		private CommonCtrl.LimitTextBox txtZwjDevID;
		private System.Windows.Forms.TextBox txtZwjVer;
		private DevComponents.DotNetBar.LabelX lblZwjVer;
		private System.Windows.Forms.TextBox txtZwjSn;
		private DevComponents.DotNetBar.LabelX lblZwjSn;
		private System.Windows.Forms.TextBox txtZwjIP;
		private DevComponents.DotNetBar.LabelX lblZwjIP;
		private System.Windows.Forms.RichTextBox richTextBoxXwjVer;
	}
}
