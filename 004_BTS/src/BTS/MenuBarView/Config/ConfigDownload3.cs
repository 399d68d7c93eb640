/*
 * Shows and edits a SystemSet's data-viewer, auto-backup, export and upload options on a
 * borderless form. A host calls SetConfigToDisplay to load a SystemSet into the controls and
 * GetConfigFromDisplay to write the control values back into a SystemSet. The form keeps no copy
 * of the settings between those calls. Clicks on most labels, panels, check boxes and on the form
 * itself go to ConfigDownload_Click, which re-raises OnClicked so the host hears of the
 * interaction.
 */
using System;
using System.Windows.Forms;

using Common;

namespace BTS.MenuBarView.Config
{
	public class ConfigDownload3 : System.Windows.Forms.Form
	{
        /// <summary>
        /// Raised from ConfigDownload_Click and from the folder button handler. It may have no
        /// subscribers, which the raiser checks before invoking.
        /// </summary>
        public event EventHandler OnClicked;

        #region 界面定义
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxSaveAsJM;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxBTSDA;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxBTSDAEx;
        private DevComponents.DotNetBar.LabelX lblViewData;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxBackupClearCustomAuto;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxBackupClearNetPathAuto;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxBackupMustSetNetPath;
        private DevComponents.DotNetBar.PanelEx panelbackupDefaultNameType;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxBackupDevID;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxBackupSvrIPDevID;
        private DevComponents.DotNetBar.LabelX lblbackupDefaultNameType;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxAutoBackup;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxDownloadCurrAbs;
        private System.Windows.Forms.Button btnDownloadTestNameRoot;
        private DevComponents.DotNetBar.LabelX lblDownloadTestNameRoot;
        private System.Windows.Forms.TextBox txtDownloadTestNameRoot;
        private DevComponents.DotNetBar.LabelX lblServerIP;
        private System.Windows.Forms.TextBox txtServerIP;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkupload;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region 窗体接口
        public ConfigDownload3()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it writes to controls that only exist once
            // that method has created them. It replaces the fixed designer captions with resource
            // strings.
            RefreshLanguage();
        }

        /// <summary>
        /// 刷新语言
        /// </summary>
        private void RefreshLanguage()
        {
            this.lblDownloadTestNameRoot.Text = Common.Resource.Resource.testNameRoot; //"测试名根目录:";
            this.checkBoxDownloadCurrAbs.Text = Common.Resource.Resource.ExportCurrAbs; //"导出电流是否使用绝对值";
            this.checkBoxAutoBackup.Text = Common.Resource.Resource.autoBackup; ;//"自动备份";
            this.checkBoxBackupSvrIPDevID.Text = Common.Resource.Resource.svrIPTestID; //"服务器IP_设备号_单元号_通道号_测试ID";
            this.checkBoxBackupDevID.Text = Common.Resource.Resource.devIDTestID;//"设备号_单元号_通道号_测试ID";
            this.lblbackupDefaultNameType.Text = Common.Resource.Resource.backupDefaultFileType; //"自动备份默认名称格式";
            this.checkBoxBackupMustSetNetPath.Text = Common.Resource.Resource.BackupMustSetNetPath; //"自动备份必须设置网络路径";
            this.checkBoxBackupClearNetPathAuto.Text = Common.Resource.Resource.BackupClearNetPathAuto; //"自动备份自动清除上次⽹络路径";
            this.checkBoxBackupClearCustomAuto.Text = Common.Resource.Resource.BackupClearCustomAuto; //"自动备份自动清除⾃自定义名称";
            this.lblViewData.Text = Common.Resource.Resource.viewNdaData; //"查看数据:";
            this.checkBoxSaveAsJM.Text = Common.Resource.Resource.saveAsJmReport;  // "数据另存为Excel时导出JM报表";
            // The resource string carries no colon, so one is appended here.
            this.lblServerIP.Text = Common.Resource.Resource.UploadServerIP + ":";
            this.chkupload.Text = Common.Resource.Resource.Upload;
        }

		/// <summary>
		/// 将系统配置显示给页面
		/// </summary>
        public void SetConfigToDisplay(SystemSet sysSet)
		{
            // Only the matching radio-style box in panelEx1 is set checked. The other box is not
            // explicitly unchecked here.
            if (sysSet.UseBTSDAEx)
            {
                this.checkBoxBTSDAEx.Checked = true;
            }
            else
            {
                this.checkBoxBTSDA.Checked = true;
            }

            this.txtDownloadTestNameRoot.Text = sysSet.LgTestNameRoot;
            this.checkBoxDownloadCurrAbs.Checked = sysSet.ExportCurrAbs;
            this.checkBoxAutoBackup.Checked = sysSet.ExportAutoBackup;
            // Any name type other than SvrIPDevID is shown as the DevID choice.
            if (sysSet.BackupDefaultFileNameType == SystemSet.DefaultFileNameType.SvrIPDevID)
            {
                this.checkBoxBackupSvrIPDevID.Checked = true;
            }
            else
            {
                this.checkBoxBackupDevID.Checked = true;
            }
            this.checkBoxBackupMustSetNetPath.Checked = sysSet.BackupMustSetNetPath;
            this.checkBoxBackupClearNetPathAuto.Checked = sysSet.BackupClearNetPath;
            this.checkBoxBackupClearCustomAuto.Checked = sysSet.BackupClearCustomName;
            this.checkBoxSaveAsJM.Checked = sysSet.SaveAsJmReport;
            // When this changes the checked state, chkupload_CheckedChanged runs and enables
            // txtServerIP to match. If the state stays false, the box keeps its designer default
            // of disabled.
            this.chkupload.Checked = sysSet.isUpLoad;
            
            this.txtServerIP.Text = sysSet.UpLoadServerIP;
           // The test-name root row and the current-absolute-value box are shown only when
           // IsQuavilor accepts StartModee. Hidden controls still hold the loaded values.
           if(SystemSet.IsQuavilor(sysSet.StartModee))
            {
                this.lblDownloadTestNameRoot.Visible = true;
                this.txtDownloadTestNameRoot.Visible = true;
                this.btnDownloadTestNameRoot.Visible = true;
                this.checkBoxDownloadCurrAbs.Visible = true;
            }
            else
            {
                this.lblDownloadTestNameRoot.Visible = false;
                this.txtDownloadTestNameRoot.Visible = false;
                this.btnDownloadTestNameRoot.Visible = false;
                this.checkBoxDownloadCurrAbs.Visible = false;
            }
		}

		/// <summary>
		/// 获取界面值
		/// </summary>
        public void GetConfigFromDisplay(SystemSet sysSet)
		{
            // Every control is read whether or not it is visible, so hidden fields are written
            // back as they were loaded.
            sysSet.LgTestNameRoot = this.txtDownloadTestNameRoot.Text;
            sysSet.ExportCurrAbs = this.checkBoxDownloadCurrAbs.Checked;
            sysSet.ExportAutoBackup = this.checkBoxAutoBackup.Checked;
            // Only a checked SvrIPDevID box selects that type. Anything else, including neither
            // box being checked, maps to DevID.
            if (this.checkBoxBackupSvrIPDevID.Checked)
            {
                sysSet.BackupDefaultFileNameType = SystemSet.DefaultFileNameType.SvrIPDevID;
            }
            else 
            {
                sysSet.BackupDefaultFileNameType = SystemSet.DefaultFileNameType.DevID;
            }
            sysSet.BackupMustSetNetPath = this.checkBoxBackupMustSetNetPath.Checked;
            sysSet.BackupClearNetPath = this.checkBoxBackupClearNetPathAuto.Checked;
            sysSet.BackupClearCustomName = this.checkBoxBackupClearCustomAuto.Checked;
            // UseBTSDAEx is the inverse of checkBoxBTSDA. If neither viewer box is checked, it
            // becomes true.
            if (this.checkBoxBTSDA.Checked)
            {
                sysSet.UseBTSDAEx = false;
            }
            else
            {
                sysSet.UseBTSDAEx = true;
            }

            sysSet.SaveAsJmReport = this.checkBoxSaveAsJM.Checked;
            sysSet.isUpLoad = this.chkupload.Checked;

            // The server address is trimmed before it is stored. The test-name root above is
            // stored untrimmed.
            sysSet.UpLoadServerIP = this.txtServerIP.Text.Trim();
        }
        #endregion

        /// <summary>
        /// 解决编写基本类的页面点击会导致保存按钮不可用
        /// </summary>
        private void ConfigDownload_Click(object sender, EventArgs e)
        {
            // Forwards the sender and arguments unchanged, so the host sees which control was
            // clicked.
            if (this.OnClicked != null) this.OnClicked(sender, e);
        }

        private void btnDownloadTestNameRoot_Click(object sender, EventArgs e)
        {
            // Notifies the host before the dialog opens, so it is informed even if the user
            // cancels.
            this.ConfigDownload_Click(sender, e);
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            // Starts browsing at the current text. On any result other than OK, the text box keeps
            // its old value.
            dialog.SelectedPath = txtDownloadTestNameRoot.Text;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.txtDownloadTestNameRoot.Text = dialog.SelectedPath;
            }
        }

        private void chkupload_CheckedChanged(object sender, EventArgs e)
        {
            // The server address can be edited only while upload is checked.
            this.txtServerIP.Enabled = this.chkupload.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it was created and disposal was requested from
            // code.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and positions every control. The radio boxes, txtServerIP and chkupload get no
        /// ConfigDownload_Click handler, so clicking them does not raise OnClicked. The folder
        /// button uses its own handler, which forwards the click.
        /// </summary>
        private void InitializeComponent()
        {
            checkBoxSaveAsJM = new DevComponents.DotNetBar.Controls.CheckBoxX();
            panelEx1 = new DevComponents.DotNetBar.PanelEx();
            checkBoxBTSDA = new DevComponents.DotNetBar.Controls.CheckBoxX();
            checkBoxBTSDAEx = new DevComponents.DotNetBar.Controls.CheckBoxX();
            lblViewData = new DevComponents.DotNetBar.LabelX();
            checkBoxBackupClearCustomAuto = new DevComponents.DotNetBar.Controls.CheckBoxX();
            checkBoxBackupClearNetPathAuto = new DevComponents.DotNetBar.Controls.CheckBoxX();
            checkBoxBackupMustSetNetPath = new DevComponents.DotNetBar.Controls.CheckBoxX();
            panelbackupDefaultNameType = new DevComponents.DotNetBar.PanelEx();
            checkBoxBackupDevID = new DevComponents.DotNetBar.Controls.CheckBoxX();
            checkBoxBackupSvrIPDevID = new DevComponents.DotNetBar.Controls.CheckBoxX();
            lblbackupDefaultNameType = new DevComponents.DotNetBar.LabelX();
            checkBoxAutoBackup = new DevComponents.DotNetBar.Controls.CheckBoxX();
            checkBoxDownloadCurrAbs = new DevComponents.DotNetBar.Controls.CheckBoxX();
            btnDownloadTestNameRoot = new System.Windows.Forms.Button();
            lblDownloadTestNameRoot = new DevComponents.DotNetBar.LabelX();
            txtDownloadTestNameRoot = new System.Windows.Forms.TextBox();
            lblServerIP = new DevComponents.DotNetBar.LabelX();
            txtServerIP = new System.Windows.Forms.TextBox();
            chkupload = new DevComponents.DotNetBar.Controls.CheckBoxX();
            panelEx1.SuspendLayout();
            panelbackupDefaultNameType.SuspendLayout();
            SuspendLayout();
            // 
            // checkBoxSaveAsJM
            // 
            checkBoxSaveAsJM.AutoSize = true;
            // 
            // 
            // 
            checkBoxSaveAsJM.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            checkBoxSaveAsJM.Location = new System.Drawing.Point(30, 272);
            checkBoxSaveAsJM.Name = "checkBoxSaveAsJM";
            checkBoxSaveAsJM.Size = new System.Drawing.Size(193, 18);
            checkBoxSaveAsJM.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            checkBoxSaveAsJM.TabIndex = 142;
            checkBoxSaveAsJM.Text = "数据另存为Excel时导出JM报表";
            checkBoxSaveAsJM.Click += new System.EventHandler(ConfigDownload_Click);
            // 
            // panelEx1
            // 
            panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            panelEx1.Controls.Add(checkBoxBTSDA);
            panelEx1.Controls.Add(checkBoxBTSDAEx);
            panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            panelEx1.Location = new System.Drawing.Point(49, 27);
            panelEx1.Name = "panelEx1";
            panelEx1.Size = new System.Drawing.Size(396, 50);
            panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            panelEx1.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            panelEx1.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            panelEx1.Style.GradientAngle = 90;
            panelEx1.TabIndex = 141;
            panelEx1.Click += new System.EventHandler(ConfigDownload_Click);
            // 
            // checkBoxBTSDA
            // 
            checkBoxBTSDA.AutoSize = true;
            // 
            // 
            // 
            checkBoxBTSDA.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            checkBoxBTSDA.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            checkBoxBTSDA.Location = new System.Drawing.Point(3, 25);
            checkBoxBTSDA.Name = "checkBoxBTSDA";
            checkBoxBTSDA.Size = new System.Drawing.Size(57, 16);
            checkBoxBTSDA.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            checkBoxBTSDA.TabIndex = 9;
            checkBoxBTSDA.Text = "BTSDA";
            // 
            // checkBoxBTSDAEx
            // 
            checkBoxBTSDAEx.AutoSize = true;
            // 
            // 
            // 
            checkBoxBTSDAEx.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            checkBoxBTSDAEx.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            checkBoxBTSDAEx.Location = new System.Drawing.Point(3, 3);
            checkBoxBTSDAEx.Name = "checkBoxBTSDAEx";
            checkBoxBTSDAEx.Size = new System.Drawing.Size(70, 16);
            checkBoxBTSDAEx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            checkBoxBTSDAEx.TabIndex = 8;
            checkBoxBTSDAEx.Text = "BTSDAEx";
            // 
            // lblViewData
            // 
            lblViewData.AutoSize = true;
            // 
            // 
            // 
            lblViewData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            lblViewData.Location = new System.Drawing.Point(30, 8);
            lblViewData.Name = "lblViewData";
            lblViewData.Size = new System.Drawing.Size(62, 18);
            lblViewData.TabIndex = 140;
            lblViewData.Text = "查看数据:";
            lblViewData.Click += new System.EventHandler(ConfigDownload_Click);
            // 
            // checkBoxBackupClearCustomAuto
            // 
            checkBoxBackupClearCustomAuto.AutoSize = true;
            // 
            // 
            // 
            checkBoxBackupClearCustomAuto.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            checkBoxBackupClearCustomAuto.Location = new System.Drawing.Point(30, 246);
            checkBoxBackupClearCustomAuto.Name = "checkBoxBackupClearCustomAuto";
            checkBoxBackupClearCustomAuto.Size = new System.Drawing.Size(187, 18);
            checkBoxBackupClearCustomAuto.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            checkBoxBackupClearCustomAuto.TabIndex = 139;
            checkBoxBackupClearCustomAuto.Text = "自动备份自动清除自定义名称";
            checkBoxBackupClearCustomAuto.Click += new System.EventHandler(ConfigDownload_Click);
            // 
            // checkBoxBackupClearNetPathAuto
            // 
            checkBoxBackupClearNetPathAuto.AutoSize = true;
            // 
            // 
            // 
            checkBoxBackupClearNetPathAuto.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            checkBoxBackupClearNetPathAuto.Location = new System.Drawing.Point(30, 221);
            checkBoxBackupClearNetPathAuto.Name = "checkBoxBackupClearNetPathAuto";
            checkBoxBackupClearNetPathAuto.Size = new System.Drawing.Size(199, 18);
            checkBoxBackupClearNetPathAuto.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            checkBoxBackupClearNetPathAuto.TabIndex = 138;
            checkBoxBackupClearNetPathAuto.Text = "自动备份自动清除上次网络路径";
            checkBoxBackupClearNetPathAuto.Click += new System.EventHandler(ConfigDownload_Click);
            // 
            // checkBoxBackupMustSetNetPath
            // 
            checkBoxBackupMustSetNetPath.AutoSize = true;
            // 
            // 
            // 
            checkBoxBackupMustSetNetPath.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            checkBoxBackupMustSetNetPath.Location = new System.Drawing.Point(30, 194);
            checkBoxBackupMustSetNetPath.Name = "checkBoxBackupMustSetNetPath";
            checkBoxBackupMustSetNetPath.Size = new System.Drawing.Size(175, 18);
            checkBoxBackupMustSetNetPath.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            checkBoxBackupMustSetNetPath.TabIndex = 137;
            checkBoxBackupMustSetNetPath.Text = "自动备份必须设置网络路径";
            checkBoxBackupMustSetNetPath.Click += new System.EventHandler(ConfigDownload_Click);
            // 
            // panelbackupDefaultNameType
            // 
            panelbackupDefaultNameType.CanvasColor = System.Drawing.SystemColors.Control;
            panelbackupDefaultNameType.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            panelbackupDefaultNameType.Controls.Add(checkBoxBackupDevID);
            panelbackupDefaultNameType.Controls.Add(checkBoxBackupSvrIPDevID);
            panelbackupDefaultNameType.DisabledBackColor = System.Drawing.Color.Empty;
            panelbackupDefaultNameType.Location = new System.Drawing.Point(49, 136);
            panelbackupDefaultNameType.Name = "panelbackupDefaultNameType";
            panelbackupDefaultNameType.Size = new System.Drawing.Size(396, 50);
            panelbackupDefaultNameType.Style.Alignment = System.Drawing.StringAlignment.Center;
            panelbackupDefaultNameType.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            panelbackupDefaultNameType.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            panelbackupDefaultNameType.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            panelbackupDefaultNameType.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            panelbackupDefaultNameType.Style.GradientAngle = 90;
            panelbackupDefaultNameType.TabIndex = 136;
            panelbackupDefaultNameType.Click += new System.EventHandler(ConfigDownload_Click);
            // 
            // checkBoxBackupDevID
            // 
            checkBoxBackupDevID.AutoSize = true;
            // 
            // 
            // 
            checkBoxBackupDevID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            checkBoxBackupDevID.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            checkBoxBackupDevID.Location = new System.Drawing.Point(3, 25);
            checkBoxBackupDevID.Name = "checkBoxBackupDevID";
            checkBoxBackupDevID.Size = new System.Drawing.Size(193, 18);
            checkBoxBackupDevID.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            checkBoxBackupDevID.TabIndex = 9;
            checkBoxBackupDevID.Text = "设备号_单元号_通道号_测试ID";
            // 
            // checkBoxBackupSvrIPDevID
            // 
            checkBoxBackupSvrIPDevID.AutoSize = true;
            // 
            // 
            // 
            checkBoxBackupSvrIPDevID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            checkBoxBackupSvrIPDevID.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            checkBoxBackupSvrIPDevID.Location = new System.Drawing.Point(3, 3);
            checkBoxBackupSvrIPDevID.Name = "checkBoxBackupSvrIPDevID";
            checkBoxBackupSvrIPDevID.Size = new System.Drawing.Size(249, 18);
            checkBoxBackupSvrIPDevID.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            checkBoxBackupSvrIPDevID.TabIndex = 8;
            checkBoxBackupSvrIPDevID.Text = "服务器IP_设备号_单元号_通道号_测试ID";
            // 
            // lblbackupDefaultNameType
            // 
            lblbackupDefaultNameType.AutoSize = true;
            // 
            // 
            // 
            lblbackupDefaultNameType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            lblbackupDefaultNameType.Location = new System.Drawing.Point(49, 111);
            lblbackupDefaultNameType.Name = "lblbackupDefaultNameType";
            lblbackupDefaultNameType.Size = new System.Drawing.Size(130, 18);
            lblbackupDefaultNameType.TabIndex = 135;
            lblbackupDefaultNameType.Text = "自动备份默认名称格式";
            lblbackupDefaultNameType.Click += new System.EventHandler(ConfigDownload_Click);
            // 
            // checkBoxAutoBackup
            // 
            checkBoxAutoBackup.AutoSize = true;
            // 
            // 
            // 
            checkBoxAutoBackup.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            checkBoxAutoBackup.Location = new System.Drawing.Point(30, 87);
            checkBoxAutoBackup.Name = "checkBoxAutoBackup";
            checkBoxAutoBackup.Size = new System.Drawing.Size(76, 18);
            checkBoxAutoBackup.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            checkBoxAutoBackup.TabIndex = 134;
            checkBoxAutoBackup.Text = "自动备份";
            checkBoxAutoBackup.Click += new System.EventHandler(ConfigDownload_Click);
            // 
            // checkBoxDownloadCurrAbs
            // 
            checkBoxDownloadCurrAbs.AutoSize = true;
            // 
            // 
            // 
            checkBoxDownloadCurrAbs.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            checkBoxDownloadCurrAbs.Location = new System.Drawing.Point(30, 323);
            checkBoxDownloadCurrAbs.Name = "checkBoxDownloadCurrAbs";
            checkBoxDownloadCurrAbs.Size = new System.Drawing.Size(162, 18);
            checkBoxDownloadCurrAbs.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            checkBoxDownloadCurrAbs.TabIndex = 133;
            checkBoxDownloadCurrAbs.Text = "导出电流是否使用绝对值";
            checkBoxDownloadCurrAbs.Click += new System.EventHandler(ConfigDownload_Click);
            // 
            // btnDownloadTestNameRoot
            // 
            btnDownloadTestNameRoot.Location = new System.Drawing.Point(434, 295);
            btnDownloadTestNameRoot.Name = "btnDownloadTestNameRoot";
            btnDownloadTestNameRoot.Size = new System.Drawing.Size(28, 23);
            btnDownloadTestNameRoot.TabIndex = 132;
            btnDownloadTestNameRoot.Text = "...";
            btnDownloadTestNameRoot.UseVisualStyleBackColor = true;
            btnDownloadTestNameRoot.Click += new System.EventHandler(btnDownloadTestNameRoot_Click);
            // 
            // lblDownloadTestNameRoot
            // 
            lblDownloadTestNameRoot.AutoSize = true;
            // 
            // 
            // 
            lblDownloadTestNameRoot.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            lblDownloadTestNameRoot.Location = new System.Drawing.Point(30, 298);
            lblDownloadTestNameRoot.Name = "lblDownloadTestNameRoot";
            lblDownloadTestNameRoot.Size = new System.Drawing.Size(87, 18);
            lblDownloadTestNameRoot.TabIndex = 131;
            lblDownloadTestNameRoot.Text = "测试名根目录:";
            lblDownloadTestNameRoot.Click += new System.EventHandler(ConfigDownload_Click);
            // 
            // txtDownloadTestNameRoot
            // 
            txtDownloadTestNameRoot.Location = new System.Drawing.Point(202, 296);
            txtDownloadTestNameRoot.Name = "txtDownloadTestNameRoot";
            txtDownloadTestNameRoot.Size = new System.Drawing.Size(232, 21);
            txtDownloadTestNameRoot.TabIndex = 130;
            txtDownloadTestNameRoot.Click += new System.EventHandler(ConfigDownload_Click);
            // 
            // lblServerIP
            // 
            lblServerIP.AutoSize = true;
            // 
            // 
            // 
            lblServerIP.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            lblServerIP.Location = new System.Drawing.Point(49, 373);
            lblServerIP.Name = "lblServerIP";
            lblServerIP.Size = new System.Drawing.Size(173, 18);
            lblServerIP.TabIndex = 131;
            lblServerIP.Text = "上传通道状态时的服务器地址:";
            lblServerIP.Click += new System.EventHandler(ConfigDownload_Click);
            // 
            // txtServerIP
            // 
            txtServerIP.Enabled = false;
            txtServerIP.Location = new System.Drawing.Point(49, 397);
            txtServerIP.Name = "txtServerIP";
            txtServerIP.Size = new System.Drawing.Size(413, 21);
            txtServerIP.TabIndex = 143;
            // 
            // chkupload
            // 
            chkupload.AutoSize = true;
            // 
            // 
            // 
            chkupload.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            chkupload.Location = new System.Drawing.Point(30, 348);
            chkupload.Name = "chkupload";
            chkupload.Size = new System.Drawing.Size(76, 18);
            chkupload.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            chkupload.TabIndex = 133;
            chkupload.Text = "数据上传";
            chkupload.CheckedChanged += new System.EventHandler(chkupload_CheckedChanged);
            // 
            // ConfigDownload3
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(560, 437);
            Controls.Add(txtServerIP);
            Controls.Add(checkBoxSaveAsJM);
            Controls.Add(panelEx1);
            Controls.Add(lblViewData);
            Controls.Add(checkBoxBackupClearCustomAuto);
            Controls.Add(checkBoxBackupClearNetPathAuto);
            Controls.Add(checkBoxBackupMustSetNetPath);
            Controls.Add(panelbackupDefaultNameType);
            Controls.Add(lblbackupDefaultNameType);
            Controls.Add(checkBoxAutoBackup);
            Controls.Add(chkupload);
            Controls.Add(checkBoxDownloadCurrAbs);
            Controls.Add(btnDownloadTestNameRoot);
            Controls.Add(lblServerIP);
            Controls.Add(lblDownloadTestNameRoot);
            Controls.Add(txtDownloadTestNameRoot);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "ConfigDownload3";
            Text = "ConfigDownload3";
            Click += new System.EventHandler(ConfigDownload_Click);
            panelEx1.ResumeLayout(false);
            panelEx1.PerformLayout();
            panelbackupDefaultNameType.ResumeLayout(false);
            panelbackupDefaultNameType.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
