/*
 * Borderless form that shows and edits the timed-push settings of a Common.SystemSet: IP, port,
 * new-format flag and interval. SetConfigToDisplay copies the settings into the controls, and
 * GetConfigFromDisplay writes the edited values back with parse fallbacks. Clicks anywhere on the
 * form are forwarded through OnClicked.
 */
using CommonCtrl;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BTS.MenuBarView.Config
{
	public class ConfigPush : Form
	{
		private IContainer components = null;

		private LimitTextBox txtPushInterval;

		private DevComponents.DotNetBar.LabelX lblPushInterval;

		private DevComponents.DotNetBar.Controls.CheckBoxX ckbTimingPushNew;

		private TextBox txtPortTimingPush;

		private CommonCtrl.IPAddressCtrl.IPAddressControl ipTimingPush;

		private DevComponents.DotNetBar.LabelX lblPortTimingPush;

		private DevComponents.DotNetBar.LabelX lblIPTimingPush;

		private DevComponents.DotNetBar.LabelX lblHZHPConfig;

		/// <summary>
		/// Raised for clicks on the form itself and on each of its child controls, since every one
		/// is wired to ConfigPush_Click.
		/// </summary>
		public event EventHandler OnClicked;

		public ConfigPush()
		{
			this.InitializeComponent();
			this.RefreshLanguage();
		}

		private void RefreshLanguage()
		{
		}

		public void SetConfigToDisplay(Common.SystemSet sysSet)
		{
			this.ipTimingPush.Text = sysSet.TimingPushIP;
			this.txtPortTimingPush.Text = sysSet.TimingPushPort.ToString();
			this.ckbTimingPushNew.Checked = sysSet.IsTimingPushNew;
			this.txtPushInterval.Text = sysSet.PushInterval.ToString();
		}

		public void GetConfigFromDisplay(Common.SystemSet sysSet)
		{
			sysSet.TimingPushIP = this.ipTimingPush.Text;
			int timingPushPort = 0;
			// On failed parsing the port becomes 0.
			int.TryParse(this.txtPortTimingPush.Text, out timingPushPort);
			sysSet.TimingPushPort = timingPushPort;
			sysSet.IsTimingPushNew = this.ckbTimingPushNew.Checked;
			int timingPushInterval = 60;
			// TryParse overwrites the 60 with 0 on failure, so "abc" gives 0, which the check
			// below turns into 60; "3" also becomes 60, while "10" stays 10.
			int.TryParse(this.txtPushInterval.Text, out timingPushInterval);
			bool flag = timingPushInterval < 5;
			if (flag)
			{
				timingPushInterval = 60;
			}
			sysSet.PushInterval = timingPushInterval;
		}

		private void ConfigPush_Click(object sender, EventArgs e)
		{
			bool flag = this.OnClicked != null;
			if (flag)
			{
				this.OnClicked(sender, e);
			}
		}

		protected override void Dispose(bool disposing)
		{
			bool flag = disposing && this.components != null;
			if (flag)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigPush));
			this.txtPushInterval = new LimitTextBox();
			this.lblPushInterval = new DevComponents.DotNetBar.LabelX();
			this.ckbTimingPushNew = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.txtPortTimingPush = new TextBox();
			this.ipTimingPush = new CommonCtrl.IPAddressCtrl.IPAddressControl();
			this.lblPortTimingPush = new DevComponents.DotNetBar.LabelX();
			this.lblIPTimingPush = new DevComponents.DotNetBar.LabelX();
			this.lblHZHPConfig = new DevComponents.DotNetBar.LabelX();
			base.SuspendLayout();
			this.txtPushInterval.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
			this.txtPushInterval.BorderStyle = BorderStyle.FixedSingle;
			this.txtPushInterval.Font = new System.Drawing.Font("微软雅黑", 9f);
			this.txtPushInterval.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
			this.txtPushInterval.Location = new System.Drawing.Point(129, 94);
			this.txtPushInterval.Max = 6.5535E+08;
			this.txtPushInterval.MaxLength = 9;
			this.txtPushInterval.Min = 5.0;
			this.txtPushInterval.Name = "txtPushInterval";
			this.txtPushInterval.Size = new System.Drawing.Size(58, 23);
			this.txtPushInterval.TabIndex = 39;
			this.txtPushInterval.Text = "69";
			this.txtPushInterval.TextEncode = (System.Text.Encoding)resources.GetObject("txtPushInterval.TextEncode");
			this.txtPushInterval.TextInputType = LimitTextBox.InputType.POSER_INT_OR_ZERO;
			this.txtPushInterval.Click += new System.EventHandler(this.ConfigPush_Click);
			this.lblPushInterval.AutoSize = true;
			this.lblPushInterval.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblPushInterval.Location = new System.Drawing.Point(30, 94);
			this.lblPushInterval.Name = "lblPushInterval";
			this.lblPushInterval.Size = new System.Drawing.Size(81, 18);
			this.lblPushInterval.TabIndex = 38;
			this.lblPushInterval.Text = "定时推送时间";
			this.lblPushInterval.Click += new System.EventHandler(this.ConfigPush_Click);
			this.ckbTimingPushNew.AutoSize = true;
			this.ckbTimingPushNew.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ckbTimingPushNew.Location = new System.Drawing.Point(30, 121);
			this.ckbTimingPushNew.Name = "ckbTimingPushNew";
			this.ckbTimingPushNew.Size = new System.Drawing.Size(169, 18);
			this.ckbTimingPushNew.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.ckbTimingPushNew.TabIndex = 37;
			this.ckbTimingPushNew.Text = "新推送格式(+dev、cycle)";
			this.ckbTimingPushNew.Click += new System.EventHandler(this.ConfigPush_Click);
			this.txtPortTimingPush.Location = new System.Drawing.Point(129, 62);
			this.txtPortTimingPush.Name = "txtPortTimingPush";
			this.txtPortTimingPush.Size = new System.Drawing.Size(58, 21);
			this.txtPortTimingPush.TabIndex = 36;
			this.txtPortTimingPush.Click += new System.EventHandler(this.ConfigPush_Click);
			this.ipTimingPush.BackColor = System.Drawing.SystemColors.Window;
			this.ipTimingPush.Location = new System.Drawing.Point(129, 34);
			this.ipTimingPush.MinimumSize = new System.Drawing.Size(116, 21);
			this.ipTimingPush.Name = "ipTimingPush";
			this.ipTimingPush.ReadOnly = false;
			this.ipTimingPush.Size = new System.Drawing.Size(116, 21);
			this.ipTimingPush.TabIndex = 35;
			this.ipTimingPush.Click += new System.EventHandler(this.ConfigPush_Click);
			this.lblPortTimingPush.AutoSize = true;
			this.lblPortTimingPush.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblPortTimingPush.Location = new System.Drawing.Point(30, 65);
			this.lblPortTimingPush.Name = "lblPortTimingPush";
			this.lblPortTimingPush.Size = new System.Drawing.Size(93, 18);
			this.lblPortTimingPush.TabIndex = 32;
			this.lblPortTimingPush.Text = "定时推送端口号";
			this.lblPortTimingPush.Click += new System.EventHandler(this.ConfigPush_Click);
			this.lblIPTimingPush.AutoSize = true;
			this.lblIPTimingPush.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblIPTimingPush.Location = new System.Drawing.Point(30, 37);
			this.lblIPTimingPush.Name = "lblIPTimingPush";
			this.lblIPTimingPush.Size = new System.Drawing.Size(93, 18);
			this.lblIPTimingPush.TabIndex = 33;
			this.lblIPTimingPush.Text = "定时推送IP地址";
			this.lblIPTimingPush.Click += new System.EventHandler(this.ConfigPush_Click);
			this.lblHZHPConfig.AutoSize = true;
			this.lblHZHPConfig.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblHZHPConfig.Location = new System.Drawing.Point(5, 5);
			this.lblHZHPConfig.Name = "lblHZHPConfig";
			this.lblHZHPConfig.Size = new System.Drawing.Size(56, 18);
			this.lblHZHPConfig.TabIndex = 34;
			this.lblHZHPConfig.Text = "推送配置";
			this.lblHZHPConfig.Click += new System.EventHandler(this.ConfigPush_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(560, 151);
			base.Controls.Add(this.txtPushInterval);
			base.Controls.Add(this.lblPushInterval);
			base.Controls.Add(this.ckbTimingPushNew);
			base.Controls.Add(this.txtPortTimingPush);
			base.Controls.Add(this.ipTimingPush);
			base.Controls.Add(this.lblPortTimingPush);
			base.Controls.Add(this.lblIPTimingPush);
			base.Controls.Add(this.lblHZHPConfig);
			base.FormBorderStyle = FormBorderStyle.None;
			base.Name = "ConfigPush";
			this.Text = "ConfigPush";
			base.Click += new System.EventHandler(this.ConfigPush_Click);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
