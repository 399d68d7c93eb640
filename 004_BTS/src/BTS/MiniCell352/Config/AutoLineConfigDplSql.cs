/*
 * A WinForms settings page edits the dispatch database connection, the RENRIRA web settings and,
 * in KHYZ mode, two data table names. All of these live in the _sysConfig object that comes from
 * AutoLineConfigForm. SetConfig first shows or hides controls for the current start mode, then
 * copies _sysConfig into the controls, filling defaults for an empty line code or URL. OnApply
 * checks the fields and reports the first problem it finds. GetConfig copies the control values
 * back into _sysConfig without checking them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;

namespace BTS.MiniCell352.Config
{
	public class AutoLineConfigDplSql : AutoLineConfigForm
	{
		/// <summary>
		/// RefreshLanguage must run after InitializeComponent because it sets Text on controls that
		/// only exist once InitializeComponent has created them.
		/// </summary>
		public AutoLineConfigDplSql()
		{
			this.InitializeComponent();
			this.RefreshLanguage();
		}

		/// <summary>
		/// Checks run in order and stop at the first failure, which shows one message and returns
		/// false. The line code and URL are always required, even when pnlRenriraWeb is hidden.
		/// </summary>
		public override bool OnApply()
		{
			if (string.IsNullOrWhiteSpace(this.txtDplIP.Text))
			{
				MessageBox.Show(Common.Resource.Resource.SchedParam1, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}
			// The blank check runs first, so IsIP only ever sees non-blank text.
			if (!Common.ValueValidate.IsIP(this.txtDplIP.Text))
			{
				MessageBox.Show(Common.Resource.Resource.SchedParam2, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}
			if (string.IsNullOrWhiteSpace(this.txtDplDbName.Text))
			{
				MessageBox.Show(Common.Resource.Resource.SchedParam3, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}
			if (string.IsNullOrWhiteSpace(this.txtDplDbUserName.Text))
			{
				MessageBox.Show(Common.Resource.Resource.SchedParam4, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}
			if (string.IsNullOrWhiteSpace(this.txtDplDbPwd.Text))
			{
				MessageBox.Show(Common.Resource.Resource.SchedParam5, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}
			if (string.IsNullOrWhiteSpace(this.txtStayguy.Text))
			{
				MessageBox.Show(Common.Resource.Resource.SchedParam6, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}
			if (string.IsNullOrWhiteSpace(this.txtRenrira_Url.Text))
			{
				MessageBox.Show(Common.Resource.Resource.SchedParam7, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}
			// The table names are required only when plDataBaseName is visible, which
			// SetEnableOrVisible arranges only in KHYZ mode. In WinForms, Visible reads false
			// while the page itself is not shown, so in that case these two checks are skipped.
			if (this.plDataBaseName.Visible)
			{
				if (string.IsNullOrWhiteSpace(this.txtFrom.Text))
				{
					MessageBox.Show("化成表名不能为空", Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return false;
				}
				if (string.IsNullOrWhiteSpace(this.txtCap.Text))
				{
					MessageBox.Show("分容表名不能为空", Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return false;
				}
			}
			return true;
		}

		public override void GetConfig()
		{
			// The catch logs and swallows any exception, so _loading is lowered afterwards even
			// when a setter throws.
			this._loading = true;
			try
			{
				this._sysConfig.HasMysql = this.checkBoxMysql.Checked;
				this._sysConfig.DplIP = this.txtDplIP.Text;
				this._sysConfig.DplDbName = this.txtDplDbName.Text;
				this._sysConfig.DplUserName = this.txtDplDbUserName.Text;
				this._sysConfig.DplPwd = this.txtDplDbPwd.Text;
				// The port is stored as raw text. OnApply does not check it; only the box's
				// integer input type and five-character limit constrain it.
				this._sysConfig.DplPort = this.txb_SqlPort.Text;
				this._sysConfig.IsProtectionCodePostWebRENRIRA = this.ckbProtectionCodePostWebRENRIRA.Checked;
				this._sysConfig.strProductionLineCode = this.txtStayguy.Text;
				this._sysConfig.RenriraWebUrl = this.txtRenrira_Url.Text;
				this._sysConfig.bNoWriteResult = this.ckbNoWriteResult.Checked;
				this._sysConfig.FromData = this.txtFrom.Text;
				this._sysConfig.CapData = this.txtCap.Text;
			}
			catch (Exception ex)
			{
				// Properties assigned before the failing one keep their new values, so _sysConfig
				// can end up partly updated.
				Common.LogFile.LogErr(ex.ToString());
			}
			this._loading = false;
		}

		public override void SetConfig()
		{
			try
			{
				// Visibility is settled before values are loaded, so the KHYZ table-name panel is
				// already shown when its text boxes are filled.
				this.SetEnableOrVisible();
				this.checkBoxMysql.Checked = this._sysConfig.HasMysql;
				this.txtDplIP.Text = this._sysConfig.DplIP;
				this.txtDplDbName.Text = this._sysConfig.DplDbName;
				this.txtDplDbUserName.Text = this._sysConfig.DplUserName;
				this.txtDplDbPwd.Text = this._sysConfig.DplPwd;
				this.txb_SqlPort.Text = this._sysConfig.DplPort;
				// Defaults are written into _sysConfig itself, not only into the controls. For
				// example, an empty line code becomes "L31" in the config even if the user never
				// applies the page.
				if (string.IsNullOrWhiteSpace(this._sysConfig.strProductionLineCode))
				{
					this._sysConfig.strProductionLineCode = "L31";
				}
				if (string.IsNullOrWhiteSpace(this._sysConfig.RenriraWebUrl))
				{
					this._sysConfig.RenriraWebUrl = "http://localhost:1851";
				}
				this.ckbProtectionCodePostWebRENRIRA.Checked = this._sysConfig.IsProtectionCodePostWebRENRIRA;
				this.txtStayguy.Text = this._sysConfig.strProductionLineCode;
				this.txtRenrira_Url.Text = this._sysConfig.RenriraWebUrl;
				this.ckbNoWriteResult.Checked = this._sysConfig.bNoWriteResult;
				this.txtFrom.Text = this._sysConfig.FromData;
				this.txtCap.Text = this._sysConfig.CapData;
			}
			catch (Exception ex)
			{
				Common.LogFile.LogErr(ex.ToString());
			}
		}

		private void SetEnableOrVisible()
		{
			// The checkbox starts hidden and is shown again only for L52 and the QH, L52 and C2
			// auto projects.
			this.ckbNoWriteResult.Visible = false;
			// The RENRIRA panel is shown only in L52 mode.
			if (this._sysConfigParam.sysSet.StartModee != Common.SystemSet.StartMode.L52)
			{
				this.pnlRenriraWeb.Visible = false;
			}
			// In these modes the port label and box are hidden, but GetConfig still copies
			// whatever text the port box holds.
			if (this._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.L52 || Common.SystemSet.IsQHAutoProject(this._sysConfigParam.sysSet.StartModee) || Common.SystemSet.IsL52AutoProject(this._sysConfigParam.sysSet.StartModee) || Common.SystemSet.IsC2AutoProject(this._sysConfigParam.sysSet.StartModee))
			{
				this.labelDpSqlPort.Visible = false;
				this.txb_SqlPort.Visible = false;
				this.ckbNoWriteResult.Visible = true;
			}
			// C6 and C7 also hide the database checkbox, yet its Checked state is still loaded and
			// saved.
			if (this._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.C6 || this._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.C7)
			{
				this.checkBoxMysql.Visible = false;
				this.labelDpSqlPort.Visible = false;
				this.txb_SqlPort.Visible = false;
			}
			// The suffix is appended to the text RefreshLanguage set in the constructor.
			if (this._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.C31 || this._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.NM352)
			{
				this.checkBoxMysql.Text = Common.Resource.Resource.DplSqlResoucrce2 + "_SqlServer";
			}
			if (this._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.KHYZ)
			{
				// The table-name panel takes the RENRIRA panel's slot. KHYZ is not L52, so that slot
				// has already been hidden.
				this.plDataBaseName.Visible = true;
				this.plDataBaseName.Location = this.pnlRenriraWeb.Location;
			}
		}

		private void checkBoxShowPwd_CheckedChanged(object sender, EventArgs e)
		{
			if (this.checkBoxShowPwd.Checked)
			{
				// A PasswordChar of '\0' turns masking off and shows the password as plain text;
				// '*' masks it again.
				this.txtDplDbPwd.PasswordChar = '\0';
				return;
			}
			this.txtDplDbPwd.PasswordChar = '*';
		}

		/// <summary>
		/// lblRenrira_Url, lblCap and lblFrom are not refreshed here and keep their designer text.
		/// </summary>
		private void RefreshLanguage()
		{
			this.labelDpSqlPort.Text = Common.Resource.Resource.DplSqlResoucrce1;
			this.checkBoxMysql.Text = Common.Resource.Resource.DplSqlResoucrce2;
			this.lblDplIP.Text = Common.Resource.Resource.DplSqlResoucrce3;
			this.lblDplSqlPwd.Text = Common.Resource.Resource.DplSqlResoucrce4;
			this.lblDplSqlDbName.Text = Common.Resource.Resource.DplSqlResoucrce5;
			this.checkBoxShowPwd.Text = Common.Resource.Resource.showPwd;
			this.lblDplSqlUserName.Text = Common.Resource.Resource.DplSqlResoucrce6;
			this.lblStayguy.Text = Common.Resource.Resource.DplSqlResoucrce7;
			this.ckbProtectionCodePostWebRENRIRA.Text = Common.Resource.Resource.uploadTheProtection;
		}

		protected override void Dispose(bool disposing)
		{
			// components owns toolTip1, so disposing it releases the tooltip along with it.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The password box starts masked, matching the unchecked show-password box. plDataBaseName
		/// starts hidden at (12, 355) until KHYZ mode moves it into the RENRIRA panel's place.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(AutoLineConfigDplSql));
			this.labelDpSqlPort = new Label();
			this.txb_SqlPort = new CommonCtrl.LimitTextBox();
			this.checkBoxMysql = new CheckBox();
			this.lblDplIP = new Label();
			this.txtDplIP = new CommonCtrl.LimitTextBox();
			this.txtDplDbUserName = new CommonCtrl.LimitTextBox();
			this.lblDplSqlPwd = new Label();
			this.lblDplSqlDbName = new Label();
			this.checkBoxShowPwd = new CheckBox();
			this.txtDplDbPwd = new CommonCtrl.LimitTextBox();
			this.txtDplDbName = new CommonCtrl.LimitTextBox();
			this.lblDplSqlUserName = new Label();
			this.pnlRenriraWeb = new CommonCtrl.PanelExBorder();
			this.txtRenrira_Url = new CommonCtrl.LimitTextBox();
			this.lblRenrira_Url = new Label();
			this.txtStayguy = new CommonCtrl.LimitTextBox();
			this.lblStayguy = new Label();
			this.ckbProtectionCodePostWebRENRIRA = new CheckBox();
			this.toolTip1 = new ToolTip(this.components);
			this.ckbNoWriteResult = new CheckBox();
			this.plDataBaseName = new CommonCtrl.PanelExBorder();
			this.txtCap = new CommonCtrl.LimitTextBox();
			this.txtFrom = new CommonCtrl.LimitTextBox();
			this.lblCap = new Label();
			this.lblFrom = new Label();
			this.pnlRenriraWeb.SuspendLayout();
			this.plDataBaseName.SuspendLayout();
			base.SuspendLayout();
			this.labelDpSqlPort.AutoSize = true;
			this.labelDpSqlPort.Location = new global::System.Drawing.Point(37, 208);
			this.labelDpSqlPort.Name = "labelDpSqlPort";
			this.labelDpSqlPort.Size = new global::System.Drawing.Size(83, 12);
			this.labelDpSqlPort.TabIndex = 37;
			this.labelDpSqlPort.Text = "数据库端口号:";
			this.txb_SqlPort.BackColor = global::System.Drawing.Color.FromArgb(254, 240, 158);
			this.txb_SqlPort.BorderStyle = BorderStyle.FixedSingle;
			this.txb_SqlPort.Font = new global::System.Drawing.Font("微软雅黑", 9f);
			this.txb_SqlPort.ForeColor = global::System.Drawing.Color.FromArgb(36, 47, 68);
			this.txb_SqlPort.Location = new global::System.Drawing.Point(155, 207);
			this.txb_SqlPort.MaxLength = 5;
			this.txb_SqlPort.Name = "txb_SqlPort";
			this.txb_SqlPort.Size = new global::System.Drawing.Size(166, 23);
			this.txb_SqlPort.TabIndex = 36;
			this.txb_SqlPort.TextEncode = (Encoding)componentResourceManager.GetObject("txb_SqlPort.TextEncode");
			this.txb_SqlPort.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
			this.checkBoxMysql.AutoSize = true;
			this.checkBoxMysql.Location = new global::System.Drawing.Point(39, 42);
			this.checkBoxMysql.Name = "checkBoxMysql";
			this.checkBoxMysql.Size = new global::System.Drawing.Size(120, 16);
			this.checkBoxMysql.TabIndex = 35;
			this.checkBoxMysql.Text = "是否有调度数据库";
			this.checkBoxMysql.UseVisualStyleBackColor = true;
			this.lblDplIP.AutoSize = true;
			this.lblDplIP.Location = new global::System.Drawing.Point(37, 70);
			this.lblDplIP.Name = "lblDplIP";
			this.lblDplIP.Size = new global::System.Drawing.Size(59, 12);
			this.lblDplIP.TabIndex = 33;
			this.lblDplIP.Text = "数据库IP:";
			this.txtDplIP.BackColor = global::System.Drawing.Color.FromArgb(254, 240, 158);
			this.txtDplIP.BorderStyle = BorderStyle.FixedSingle;
			this.txtDplIP.Font = new global::System.Drawing.Font("微软雅黑", 9f);
			this.txtDplIP.ForeColor = global::System.Drawing.Color.FromArgb(36, 47, 68);
			this.txtDplIP.Location = new global::System.Drawing.Point(155, 63);
			this.txtDplIP.MaxLength = 20;
			this.txtDplIP.Name = "txtDplIP";
			this.txtDplIP.Size = new global::System.Drawing.Size(167, 23);
			this.txtDplIP.TabIndex = 34;
			this.txtDplIP.TextEncode = (Encoding)componentResourceManager.GetObject("txtDplIP.TextEncode");
			this.txtDplDbUserName.BackColor = global::System.Drawing.Color.FromArgb(254, 240, 158);
			this.txtDplDbUserName.BorderStyle = BorderStyle.FixedSingle;
			this.txtDplDbUserName.Font = new global::System.Drawing.Font("微软雅黑", 9f);
			this.txtDplDbUserName.ForeColor = global::System.Drawing.Color.FromArgb(36, 47, 68);
			this.txtDplDbUserName.Location = new global::System.Drawing.Point(155, 134);
			this.txtDplDbUserName.MaxLength = 20;
			this.txtDplDbUserName.Name = "txtDplDbUserName";
			this.txtDplDbUserName.Size = new global::System.Drawing.Size(167, 23);
			this.txtDplDbUserName.TabIndex = 31;
			this.txtDplDbUserName.TextEncode = (Encoding)componentResourceManager.GetObject("txtDplDbUserName.TextEncode");
			this.lblDplSqlPwd.AutoSize = true;
			this.lblDplSqlPwd.Location = new global::System.Drawing.Point(37, 174);
			this.lblDplSqlPwd.Name = "lblDplSqlPwd";
			this.lblDplSqlPwd.Size = new global::System.Drawing.Size(95, 12);
			this.lblDplSqlPwd.TabIndex = 28;
			this.lblDplSqlPwd.Text = "数据库登录密码:";
			this.lblDplSqlDbName.AutoSize = true;
			this.lblDplSqlDbName.Location = new global::System.Drawing.Point(37, 103);
			this.lblDplSqlDbName.Name = "lblDplSqlDbName";
			this.lblDplSqlDbName.Size = new global::System.Drawing.Size(71, 12);
			this.lblDplSqlDbName.TabIndex = 26;
			this.lblDplSqlDbName.Text = "数据库名称:";
			this.checkBoxShowPwd.AutoSize = true;
			this.checkBoxShowPwd.Location = new global::System.Drawing.Point(331, 174);
			this.checkBoxShowPwd.Name = "checkBoxShowPwd";
			this.checkBoxShowPwd.Size = new global::System.Drawing.Size(72, 16);
			this.checkBoxShowPwd.TabIndex = 29;
			this.checkBoxShowPwd.Text = "显示密码";
			this.checkBoxShowPwd.UseVisualStyleBackColor = true;
			this.checkBoxShowPwd.CheckedChanged += new EventHandler(this.checkBoxShowPwd_CheckedChanged);
			this.txtDplDbPwd.BackColor = global::System.Drawing.Color.FromArgb(254, 240, 158);
			this.txtDplDbPwd.BorderStyle = BorderStyle.FixedSingle;
			this.txtDplDbPwd.Font = new global::System.Drawing.Font("微软雅黑", 9f);
			this.txtDplDbPwd.ForeColor = global::System.Drawing.Color.FromArgb(36, 47, 68);
			this.txtDplDbPwd.Location = new global::System.Drawing.Point(155, 169);
			this.txtDplDbPwd.MaxLength = 50;
			this.txtDplDbPwd.Name = "txtDplDbPwd";
			this.txtDplDbPwd.PasswordChar = '*';
			this.txtDplDbPwd.Size = new global::System.Drawing.Size(167, 23);
			this.txtDplDbPwd.TabIndex = 32;
			this.txtDplDbPwd.TextEncode = (Encoding)componentResourceManager.GetObject("txtDplDbPwd.TextEncode");
			this.txtDplDbName.BackColor = global::System.Drawing.Color.FromArgb(254, 240, 158);
			this.txtDplDbName.BorderStyle = BorderStyle.FixedSingle;
			this.txtDplDbName.Font = new global::System.Drawing.Font("微软雅黑", 9f);
			this.txtDplDbName.ForeColor = global::System.Drawing.Color.FromArgb(36, 47, 68);
			this.txtDplDbName.Location = new global::System.Drawing.Point(155, 100);
			this.txtDplDbName.MaxLength = 20;
			this.txtDplDbName.Name = "txtDplDbName";
			this.txtDplDbName.Size = new global::System.Drawing.Size(167, 23);
			this.txtDplDbName.TabIndex = 30;
			this.txtDplDbName.TextEncode = (Encoding)componentResourceManager.GetObject("txtDplDbName.TextEncode");
			this.lblDplSqlUserName.AutoSize = true;
			this.lblDplSqlUserName.Location = new global::System.Drawing.Point(37, 137);
			this.lblDplSqlUserName.Name = "lblDplSqlUserName";
			this.lblDplSqlUserName.Size = new global::System.Drawing.Size(107, 12);
			this.lblDplSqlUserName.TabIndex = 27;
			this.lblDplSqlUserName.Text = "数据库登录用户名:";
			this.pnlRenriraWeb.BorderColor = global::System.Drawing.Color.FromArgb(113, 147, 180);
			this.pnlRenriraWeb.Controls.Add(this.txtRenrira_Url);
			this.pnlRenriraWeb.Controls.Add(this.lblRenrira_Url);
			this.pnlRenriraWeb.Controls.Add(this.txtStayguy);
			this.pnlRenriraWeb.Controls.Add(this.lblStayguy);
			this.pnlRenriraWeb.Controls.Add(this.ckbProtectionCodePostWebRENRIRA);
			this.pnlRenriraWeb.Location = new global::System.Drawing.Point(12, 261);
			this.pnlRenriraWeb.Name = "pnlRenriraWeb";
			this.pnlRenriraWeb.Size = new global::System.Drawing.Size(403, 77);
			this.pnlRenriraWeb.TabIndex = 38;
			this.txtRenrira_Url.BackColor = global::System.Drawing.Color.FromArgb(254, 240, 158);
			this.txtRenrira_Url.BorderStyle = BorderStyle.FixedSingle;
			this.txtRenrira_Url.Font = new global::System.Drawing.Font("微软雅黑", 9f);
			this.txtRenrira_Url.ForeColor = global::System.Drawing.Color.FromArgb(36, 47, 68);
			this.txtRenrira_Url.Location = new global::System.Drawing.Point(143, 45);
			this.txtRenrira_Url.Max = 50000.0;
			this.txtRenrira_Url.Min = 1.0;
			this.txtRenrira_Url.Name = "txtRenrira_Url";
			this.txtRenrira_Url.Size = new global::System.Drawing.Size(238, 23);
			this.txtRenrira_Url.TabIndex = 36;
			this.txtRenrira_Url.Text = "http://localhost:1851";
			this.txtRenrira_Url.TextEncode = (Encoding)componentResourceManager.GetObject("txtRenrira_Url.TextEncode");
			this.lblRenrira_Url.AutoSize = true;
			this.lblRenrira_Url.Location = new global::System.Drawing.Point(25, 48);
			this.lblRenrira_Url.Name = "lblRenrira_Url";
			this.lblRenrira_Url.Size = new global::System.Drawing.Size(53, 12);
			this.lblRenrira_Url.TabIndex = 35;
			this.lblRenrira_Url.Text = "Renrira_Url:";
			this.txtStayguy.BackColor = global::System.Drawing.Color.FromArgb(254, 240, 158);
			this.txtStayguy.BorderStyle = BorderStyle.FixedSingle;
			this.txtStayguy.Font = new global::System.Drawing.Font("微软雅黑", 9f);
			this.txtStayguy.ForeColor = global::System.Drawing.Color.FromArgb(36, 47, 68);
			this.txtStayguy.Location = new global::System.Drawing.Point(319, 14);
			this.txtStayguy.Max = 50000.0;
			this.txtStayguy.Min = 1.0;
			this.txtStayguy.Name = "txtStayguy";
			this.txtStayguy.Size = new global::System.Drawing.Size(62, 23);
			this.txtStayguy.TabIndex = 34;
			this.txtStayguy.Text = "L31";
			this.txtStayguy.TextEncode = (Encoding)componentResourceManager.GetObject("txtStayguy.TextEncode");
			this.lblStayguy.AutoEllipsis = true;
			this.lblStayguy.Location = new global::System.Drawing.Point(266, 19);
			this.lblStayguy.Name = "lblStayguy";
			this.lblStayguy.Size = new global::System.Drawing.Size(35, 12);
			this.lblStayguy.TabIndex = 33;
			this.lblStayguy.Text = "拉线:";
			this.ckbProtectionCodePostWebRENRIRA.AutoEllipsis = true;
			this.ckbProtectionCodePostWebRENRIRA.Location = new global::System.Drawing.Point(27, 18);
			this.ckbProtectionCodePostWebRENRIRA.Name = "ckbProtectionCodePostWebRENRIRA";
			this.ckbProtectionCodePostWebRENRIRA.Size = new global::System.Drawing.Size(168, 16);
			this.ckbProtectionCodePostWebRENRIRA.TabIndex = 32;
			this.ckbProtectionCodePostWebRENRIRA.Text = "保护码实时上传JSH的Web端";
			this.ckbProtectionCodePostWebRENRIRA.UseVisualStyleBackColor = true;
			this.ckbNoWriteResult.AutoSize = true;
			this.ckbNoWriteResult.Location = new global::System.Drawing.Point(39, 239);
			this.ckbNoWriteResult.Name = "ckbNoWriteResult";
			this.ckbNoWriteResult.Size = new global::System.Drawing.Size(144, 16);
			this.ckbNoWriteResult.TabIndex = 39;
			this.ckbNoWriteResult.Text = "不写结果到调度数据库";
			this.ckbNoWriteResult.UseVisualStyleBackColor = true;
			this.plDataBaseName.BorderColor = global::System.Drawing.Color.FromArgb(113, 147, 180);
			this.plDataBaseName.Controls.Add(this.txtCap);
			this.plDataBaseName.Controls.Add(this.txtFrom);
			this.plDataBaseName.Controls.Add(this.lblCap);
			this.plDataBaseName.Controls.Add(this.lblFrom);
			this.plDataBaseName.Location = new global::System.Drawing.Point(12, 355);
			this.plDataBaseName.Name = "plDataBaseName";
			this.plDataBaseName.Size = new global::System.Drawing.Size(403, 77);
			this.plDataBaseName.TabIndex = 40;
			this.plDataBaseName.Visible = false;
			this.txtCap.BackColor = global::System.Drawing.Color.FromArgb(254, 240, 158);
			this.txtCap.BorderStyle = BorderStyle.FixedSingle;
			this.txtCap.Font = new global::System.Drawing.Font("微软雅黑", 9f);
			this.txtCap.ForeColor = global::System.Drawing.Color.FromArgb(36, 47, 68);
			this.txtCap.Location = new global::System.Drawing.Point(137, 45);
			this.txtCap.MaxLength = 20;
			this.txtCap.Name = "txtCap";
			this.txtCap.Size = new global::System.Drawing.Size(167, 23);
			this.txtCap.TabIndex = 41;
			this.txtCap.TextEncode = (Encoding)componentResourceManager.GetObject("txtCap.TextEncode");
			this.txtFrom.BackColor = global::System.Drawing.Color.FromArgb(254, 240, 158);
			this.txtFrom.BorderStyle = BorderStyle.FixedSingle;
			this.txtFrom.Font = new global::System.Drawing.Font("微软雅黑", 9f);
			this.txtFrom.ForeColor = global::System.Drawing.Color.FromArgb(36, 47, 68);
			this.txtFrom.Location = new global::System.Drawing.Point(137, 15);
			this.txtFrom.MaxLength = 20;
			this.txtFrom.Name = "txtFrom";
			this.txtFrom.Size = new global::System.Drawing.Size(167, 23);
			this.txtFrom.TabIndex = 40;
			this.txtFrom.TextEncode = (Encoding)componentResourceManager.GetObject("txtFrom.TextEncode");
			this.lblCap.AutoSize = true;
			this.lblCap.Location = new global::System.Drawing.Point(25, 48);
			this.lblCap.Name = "lblCap";
			this.lblCap.Size = new global::System.Drawing.Size(95, 12);
			this.lblCap.TabIndex = 39;
			this.lblCap.Text = "分容数据表名称:";
			this.lblFrom.AutoSize = true;
			this.lblFrom.Location = new global::System.Drawing.Point(25, 20);
			this.lblFrom.Name = "lblFrom";
			this.lblFrom.Size = new global::System.Drawing.Size(95, 12);
			this.lblFrom.TabIndex = 38;
			this.lblFrom.Text = "化成数据表名称:";
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.Control;
			base.ClientSize = new global::System.Drawing.Size(427, 554);
			base.Controls.Add(this.plDataBaseName);
			base.Controls.Add(this.ckbNoWriteResult);
			base.Controls.Add(this.pnlRenriraWeb);
			base.Controls.Add(this.labelDpSqlPort);
			base.Controls.Add(this.txb_SqlPort);
			base.Controls.Add(this.checkBoxMysql);
			base.Controls.Add(this.lblDplIP);
			base.Controls.Add(this.txtDplIP);
			base.Controls.Add(this.txtDplDbUserName);
			base.Controls.Add(this.lblDplSqlPwd);
			base.Controls.Add(this.lblDplSqlDbName);
			base.Controls.Add(this.checkBoxShowPwd);
			base.Controls.Add(this.txtDplDbPwd);
			base.Controls.Add(this.txtDplDbName);
			base.Controls.Add(this.lblDplSqlUserName);
			base.FormBorderStyle = FormBorderStyle.None;
			base.Name = "AutoLineConfigDplSql";
			this.Text = "AutoLineConfigDplSql";
			this.pnlRenriraWeb.ResumeLayout(false);
			this.pnlRenriraWeb.PerformLayout();
			this.plDataBaseName.ResumeLayout(false);
			this.plDataBaseName.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// Created in InitializeComponent to hold toolTip1, and disposed in Dispose.
		/// </summary>
		private IContainer components;

		private Label labelDpSqlPort;

		private CommonCtrl.LimitTextBox txb_SqlPort;

		private CheckBox checkBoxMysql;

		private Label lblDplIP;

		private CommonCtrl.LimitTextBox txtDplIP;

		private CommonCtrl.LimitTextBox txtDplDbUserName;

		private Label lblDplSqlPwd;

		private Label lblDplSqlDbName;

		private CheckBox checkBoxShowPwd;

		private CommonCtrl.LimitTextBox txtDplDbPwd;

		private CommonCtrl.LimitTextBox txtDplDbName;

		private Label lblDplSqlUserName;

		private CommonCtrl.PanelExBorder pnlRenriraWeb;

		private CommonCtrl.LimitTextBox txtRenrira_Url;

		private Label lblRenrira_Url;

		private CommonCtrl.LimitTextBox txtStayguy;

		private Label lblStayguy;

		private CheckBox ckbProtectionCodePostWebRENRIRA;

		private ToolTip toolTip1;

		private CheckBox ckbNoWriteResult;

		private CommonCtrl.PanelExBorder plDataBaseName;

		private CommonCtrl.LimitTextBox txtCap;

		private CommonCtrl.LimitTextBox txtFrom;

		private Label lblCap;

		private Label lblFrom;
	}
}
