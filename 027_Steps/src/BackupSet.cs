/*
 * Edits a backup configuration in a borderless form and returns it to the caller through
 * BackupParam. The caller sets EnableEdit and IsStartTest, then calls Set, which stores a clone of
 * the given parameters and fills the controls from it. While the form is open, the check-box and
 * radio handlers toggle which fields can be edited, and two sub-dialogs (report settings and
 * custom file name) write their results straight into that clone when closed with OK. OnApply then
 * validates the inputs, creates the chosen directories and copies every control value back into
 * the clone. A false result means the caller should keep the form open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonCtrl;
using System.IO;
using Common;

namespace Steps
{
    public partial class BackupSet : Form
    {
        /// <summary>
        /// Working object for the whole form. Set replaces it with a clone, OnApply and both
        /// sub-dialogs write into it, and BackupParam exposes it. It is created here, not left
        /// null, because the constructor's RefreshLanguage calls ResetCustomToolTip, which reads it
        /// before Set has run.
        /// </summary>
        private BackupParam _backupParam = new BackupParam();//临时变量
        /// <summary>
        /// Read in the Load handler and in every CheckedChanged handler, so it must be assigned
        /// before the form is shown. It is also passed to both sub-dialogs.
        /// </summary>
        private bool _enableEdit = true;//渲染开启参数更改
        public BackupParam BackupParam { get { return _backupParam; } }
        public bool EnableEdit
        {
            get
            {
                return _enableEdit;
            }

            set
            {
                _enableEdit = value;
            }
        }

        /// <summary>
        /// Supplies the sysSet flags read by RefreshLanguage (tooltip name style), Set (clearing
        /// fields) and OnApply (whether a network path is required). It is dereferenced without a
        /// null check.
        /// </summary>
        SysConfigParam _sysConfig = null;
        /// <summary>
        /// Only read inside Set, so it has to be assigned before Set is called to have any effect
        /// on clearing the remote directory and custom name.
        /// </summary>
        public bool IsStartTest { get { return _isStartTest; } set { _isStartTest = value; } }
        bool _isStartTest = false;

        /// <summary>
        /// InitializeComponent must run first so the controls exist, and _sysConfig must be stored
        /// before RefreshLanguage, because RefreshLanguage reads _sysConfig.sysSet.
        /// </summary>
        public BackupSet(SysConfigParam sysConfig)
        {
            this.InitializeComponent();
            _sysConfig = sysConfig;
            this.RefreshLanguage();

            this.Icon = ProgramImage.Icon;
        }

        /// <summary>
        /// In read-only mode every input is disabled, but the two directory boxes are only made
        /// ReadOnly. txtFileNameCustom is left alone because the designer creates it ReadOnly and
        /// its handler skips the change when editing is off. btnCustomSet and btnExcelSet are not
        /// disabled here, so their sub-dialogs can still be opened and receive EnableEdit = false.
        /// </summary>
        private void BackupSet_Load(object sender, EventArgs e)
        {
            if (!EnableEdit)
            {
                btnBackupDir.Enabled = false;
                btnRemoteDir.Enabled = false;
                radioButtonFileNameDefault.Enabled = false;
                radioButtonFileNameBarcode.Enabled = false;
                radioButtonFileNameCustom.Enabled = false;
                radioButtonBatchAndDefault.Enabled = false;
                checkBoxFileNameRepeat.Enabled = false;
                checkBoxCreateFolder.Enabled = false;
                radioButtonFileTypeNda.Enabled = false;
                radioButtonFileTypeExcel.Enabled = false;
                checkBoxBackupOnTime.Enabled = false;
                checkBoxBackupFree.Enabled = false;
                checkBoxBackupFinish.Enabled = false;
                txtBackupOnTime.Enabled = false;
                checkBoxBackupFixedTime.Enabled = false;
                txtBackupFixedTime.Enabled = false;

                txtBackupDir.ReadOnly = true;

                txtRemoteDir.ReadOnly = true;
            }
        }

        //渲染言语
        private void RefreshLanguage()
        {
            this.Text = Common.Resource.Resource.backupSet;
            this.lblBackupDir.Text = Common.Resource.Resource.backupDir;
            this.groupBoxFileName.Text = Common.Resource.Resource.fileName;
            this.lblRemoteDir.Text = Common.Resource.Resource.RemoteDir;

            this.radioButtonFileNameDefault.Text = Common.Resource.Resource.Default;
            this.radioButtonFileNameBarcode.Text = Common.Resource.Resource.barcode;
            this.radioButtonFileNameCustom.Text = Common.Resource.Resource.custom;
            this.radioButtonBatchAndDefault.Text = Common.Resource.Resource.batchDefault;
            this.checkBoxFileNameRepeat.Text = Common.Resource.Resource.ifFileRepeat;
            this.checkBoxCreateFolder.Text = Common.Resource.Resource.CreatFolderByDate;
            this.btnCustomSet.Text = Common.Resource.Resource.customSet;

            {
                // Picks the sample name for the default file-name tooltip. The server-IP style is
                // the fallback, and it is replaced only when BackupDefaultFileNameType is
                // DevID_TestID.
                string toolip = Common.Resource.Resource.svrIPTestID;
                if (_sysConfig.sysSet.BackupDefaultFileNameType == SystemSet.DefaultFileNameType.DevID_TestID)
                {
                    toolip = Common.Resource.Resource.devIDTestID;
                }
                toolTip1.SetToolTip(this.radioButtonFileNameDefault, toolip + ".nda");

                toolTip1.SetToolTip(this.radioButtonFileNameBarcode, string.Format("{0}({1}).nda", Common.Resource.Resource.barcode, Common.Resource.Resource.ifNoBarcode));
                // The batch-name tooltip reuses the same default sample, joined with an
                // underscore. With DevID_TestID this gives batchDefault + "_" + devIDTestID +
                // ".nda".
                toolTip1.SetToolTip(this.radioButtonBatchAndDefault, string.Format("{0}_{1}.nda", Common.Resource.Resource.batchDefault, toolip));
            }
            // Builds the custom-name tooltip from the initial empty BackupParam. Set and
            // btnCustomSet_Click rebuild it once real values are known.
            ResetCustomToolTip();

            this.btnExcelSet.Text = Common.Resource.Resource.reportSet;
            this.groupBoxFileType.Text = Common.Resource.Resource.fileType;

            this.groupBoxBackupStyle.Text = Common.Resource.Resource.backupStyle;
            this.checkBoxBackupOnTime.Text = Common.Resource.Resource.backupOnTimeTime;
            this.checkBoxBackupFree.Text = Common.Resource.Resource.backupFree;
            this.checkBoxBackupFinish.Text = Common.Resource.Resource.backupFinish;
            this.checkBoxBackupFixedTime.Text = Common.Resource.Resource.fixedTimeBackup;
        }

        //导出excel
        public void SetEnableExcel(bool bEnable)
        {
            // Enabling restores the Excel option only in edit mode, so read-only forms stay
            // locked.
            if (bEnable)
            {
                if (_enableEdit)
                {
                    radioButtonFileTypeExcel.Enabled = true;
                }
            }
            else //不能用Excel导出
            {
                // In edit mode, a checked Excel option is moved to NDA, which raises Excel's
                // CheckedChanged and disables btnExcelSet. In read-only mode the Excel option
                // stays checked even though it is now disabled.
                radioButtonFileTypeExcel.Enabled = false;
                if (_enableEdit)//可编辑状态
                {
                    if (radioButtonFileTypeExcel.Checked)
                    {
                        radioButtonFileTypeNda.Checked = true;
                    }
                }
            }
        }

        //渲染数据
        public void Set(BackupParam backupParam)
        {
            // The form edits the clone, so the caller's object is changed only through what the
            // caller does with BackupParam afterwards.
            _backupParam = backupParam.Clone();
            // This tests the argument, but the empty report is placed on the clone.
            // btnExcelSet_Click calls CustomReport.Clone(), so a null value here would make that
            // click throw.
            if (null == backupParam.CustomReport)
            {
                _backupParam.CustomReport = new CustomReportParam();
                _backupParam.CustomReport.Init();
            }

            this.txtBackupDir.Text = _backupParam.BackupDir;
            {
                // When a test is starting and the system asks for it, the network path is shown
                // blank. OnApply then stores that blank unless the user enters a path again.
                if (_isStartTest && _sysConfig.sysSet.BackupClearNetPath)
                {
                    this.txtRemoteDir.Text = "";
                }
                else
                {
                    this.txtRemoteDir.Text = _backupParam.RemoteDir;
                }
            }

            // Checking a radio raises its CheckedChanged handler, so choosing Custom here also
            // enables btnCustomSet and, in edit mode, unlocks txtFileNameCustom. A value matching
            // no case leaves the radios as they were.
            switch (_backupParam.FileNameTypee)
            {
                case BackupParam.FileNameType.Default:
                    this.radioButtonFileNameDefault.Checked = true;
                    break;
                case BackupParam.FileNameType.Barcode:
                    this.radioButtonFileNameBarcode.Checked = true;
                    break;
                case BackupParam.FileNameType.Custom:
                    this.radioButtonFileNameCustom.Checked = true;
                    break;
                case BackupParam.FileNameType.BatchAndDefault:
                    this.radioButtonBatchAndDefault.Checked = true;
                    break;
            }

            {
                // Same rule as the network path: a blank custom name is shown and later saved by
                // OnApply.
                if (_isStartTest && _sysConfig.sysSet.BackupClearCustomName)
                {
                    this.txtFileNameCustom.Text = "";
                }
                else
                {
                    this.txtFileNameCustom.Text = _backupParam.CustomFileName;
                }
            }
            this.checkBoxFileNameRepeat.Checked = _backupParam.AddTimeWhenRepeat;
            this.checkBoxCreateFolder.Checked = _backupParam.CreateDirByDate;

            // Any unrecognized file type is shown as NDA, so OnApply will save it as Nda.
            switch (_backupParam.FileTypee)
            {
                case BackupParam.FileType.Nda:
                    this.radioButtonFileTypeNda.Checked = true;
                    break;
                case BackupParam.FileType.Excel:
                    this.radioButtonFileTypeExcel.Checked = true;
                    break;
                default:
                    this.radioButtonFileTypeNda.Checked = true;
                    break;
            }

            // BackupTypee is a flag set. Each check box reflects one bit, e.g. OnTimeInterval |
            // Free checks the interval and idle boxes and clears the fixed-time one. The Finish
            // bit is not read back; that box keeps its designer state.
            if ((_backupParam.BackupTypee & BackupParam.BackupType.OnTimeInterval) != 0)
            {
                this.checkBoxBackupOnTime.Checked = true;
            }
            else
            {
                this.checkBoxBackupOnTime.Checked = false;
            }

            if ((_backupParam.BackupTypee & BackupParam.BackupType.OnTimePoint) != 0)
            {
                this.checkBoxBackupFixedTime.Checked = true;
            }
            else
            {
                this.checkBoxBackupFixedTime.Checked = false;
            }

            if ((_backupParam.BackupTypee & BackupParam.BackupType.Free) != 0)
            {
                this.checkBoxBackupFree.Checked = true;
            }
            else
            {
                this.checkBoxBackupFree.Checked = false;
            }
            // Both numbers are shown even when their check box is off. The matching text box then
            // stays ReadOnly through the CheckedChanged handlers.
            this.txtBackupOnTime.Text = _backupParam.OnTimeInterval.ToString();
            this.txtBackupFixedTime.Text = _backupParam.FixedTime.ToString();

            // SelectCustomFileNameType came in with the clone, so the custom-name sample must be
            // rebuilt.
            ResetCustomToolTip();
        }

        //检查可否关闭窗体
        public bool OnApply()
        {
            try
            {
                {
                    // Checks run in order and stop at the first failure. The message is built from
                    // the label or check-box caption, and nothing has been written to _backupParam
                    // yet.
                    if (string.IsNullOrWhiteSpace(txtBackupDir.Text))
                    {
                        MessageBox.Show(string.Format(Common.Resource.Resource1.empty, lblBackupDir.Text));
                        return false;
                    }
                    if (_sysConfig.sysSet.BackupMustSetNetPath)
                    {
                        if (string.IsNullOrWhiteSpace(txtRemoteDir.Text))
                        {
                            MessageBox.Show(string.Format(Common.Resource.Resource1.empty, lblRemoteDir.Text));
                            return false;
                        }
                    }
                    if (checkBoxBackupOnTime.Checked && string.IsNullOrWhiteSpace(txtBackupOnTime.Text))
                    {
                        MessageBox.Show(string.Format(Common.Resource.Resource1.empty, checkBoxBackupOnTime.Text));
                        return false;
                    }
                    if (checkBoxBackupFixedTime.Checked && string.IsNullOrWhiteSpace(txtBackupFixedTime.Text))
                    {
                        MessageBox.Show(string.Format(Common.Resource.Resource1.empty, checkBoxBackupFixedTime.Text));
                        return false;
                    }
                }

                // Create makes the full path and does nothing if it already exists. An invalid
                // path or a denied access throws into the catch below. By then no field is saved
                // for the local directory, but a failure on the remote directory leaves BackupDir
                // already updated.
                DirectoryInfo directoryInfo = new DirectoryInfo(txtBackupDir.Text);
                directoryInfo.Create();
                _backupParam.BackupDir = this.txtBackupDir.Text;
                if (!string.IsNullOrWhiteSpace(txtRemoteDir.Text))
                {
                    DirectoryInfo remoteDirInfo = new DirectoryInfo(txtRemoteDir.Text);
                    remoteDirInfo.Create();
                }
                _backupParam.RemoteDir = this.txtRemoteDir.Text;
                // If no file-name radio is checked, FileNameTypee keeps its previous value.
                if (radioButtonFileNameDefault.Checked)
                {
                    _backupParam.FileNameTypee = BackupParam.FileNameType.Default;
                }
                else if (radioButtonFileNameBarcode.Checked)
                {
                    _backupParam.FileNameTypee = BackupParam.FileNameType.Barcode;
                }
                else if (radioButtonFileNameCustom.Checked)
                {
                    _backupParam.FileNameTypee = BackupParam.FileNameType.Custom;
                }
                else if (radioButtonBatchAndDefault.Checked)
                {
                    _backupParam.FileNameTypee = BackupParam.FileNameType.BatchAndDefault;
                }
                // The custom text is saved whatever naming mode is selected.
                _backupParam.CustomFileName = this.txtFileNameCustom.Text;
                _backupParam.AddTimeWhenRepeat = this.checkBoxFileNameRepeat.Checked;
                _backupParam.CreateDirByDate = this.checkBoxCreateFolder.Checked;

                if (this.radioButtonFileTypeNda.Checked)
                {
                    _backupParam.FileTypee = BackupParam.FileType.Nda;
                }
                else if (this.radioButtonFileTypeExcel.Checked)
                {
                    _backupParam.FileTypee = BackupParam.FileType.Excel;
                }

                // Resetting to Null first ensures that unchecked modes drop out, not just that
                // checked ones are added. For example, with the interval and Finish boxes checked,
                // the result is OnTimeInterval | Finish.
                _backupParam.BackupTypee = BackupParam.BackupType.Null;
                if (checkBoxBackupOnTime.Checked)
                {
                    _backupParam.BackupTypee |= BackupParam.BackupType.OnTimeInterval;
                }
                if (checkBoxBackupFixedTime.Checked)
                {
                    _backupParam.BackupTypee |= BackupParam.BackupType.OnTimePoint;
                }
                if (checkBoxBackupFree.Checked)
                {
                    _backupParam.BackupTypee |= BackupParam.BackupType.Free;
                }
                // checkBoxBackupFinish is checked and disabled by the designer and not changed in
                // this class, so Finish is added here.
                if (checkBoxBackupFinish.Checked)
                {
                    _backupParam.BackupTypee |= BackupParam.BackupType.Finish;
                }
                // The numbers are parsed only when their mode is on, so a disabled interval keeps
                // its last saved value. For example, "30" gives OnTimeInterval = 30. Text that
                // int.Parse or uint.Parse rejects throws into the catch and makes OnApply return
                // false.
                if (checkBoxBackupOnTime.Checked)
                {
                    _backupParam.OnTimeInterval = int.Parse(this.txtBackupOnTime.Text);
                }
                if (checkBoxBackupFixedTime.Checked)
                {
                    _backupParam.FixedTime = uint.Parse(this.txtBackupFixedTime.Text);
                }

                return true;
            }
            catch (Exception exception)
            {
                // The user sees only the message, while the log gets the full exception with its
                // stack trace.
                MessageBox.Show(exception.Message);
                LogFile.LogErr(exception.ToString());

                return false;
            }
        }

        //选择本地备份目录
        private void btnBackupDir_Click(object sender, EventArgs e)
        {
            try
            {
                // A folder picker opens at the last local directory saved in BTS.ini, but only if
                // that path still exists. A confirmed choice fills the text box and is saved back
                // to the ini file, and focus returns to this form afterwards.
                Microsoft.WindowsAPICodePack.Dialogs.CommonOpenFileDialog fbDialog = new Microsoft.WindowsAPICodePack.Dialogs.CommonOpenFileDialog();
                fbDialog.IsFolderPicker = true;
                {
                    string initPath = Common.IniFile.ReadLocal("BTS.ini", "BTS", "BackupDir", "", 1024);
                    if (!string.IsNullOrWhiteSpace(initPath) && Directory.Exists(initPath))
                    {
                        fbDialog.InitialDirectory = initPath;
                    }
                }

                if (fbDialog.ShowDialog() == Microsoft.WindowsAPICodePack.Dialogs.CommonFileDialogResult.Ok)
                {
                    txtBackupDir.Text = fbDialog.FileName;
                    Common.IniFile.WriteLocal("BTS.ini", "BTS", "BackupDir", fbDialog.FileName);
                }

                this.Focus();
            }
            catch (Exception exception)
            {
                // Errors here are only logged, and the text box keeps its old value.
                Common.LogFile.LogErr(exception.ToString());
            }
        }

        //自定义后缀选择框是否可编辑
        private void radioButtonFileNameCustom_CheckedChanged(object sender, EventArgs e)
        {
            // The button follows the radio even in read-only mode, so the custom-name dialog can
            // still be opened to view the settings.
            btnCustomSet.Enabled = radioButtonFileNameCustom.Checked;

            if (_enableEdit)
            {
                // The text box is unlocked only while Custom is selected and editing is allowed.
                // Focus moves to it so the user can type straight away.
                txtFileNameCustom.ReadOnly = !radioButtonFileNameCustom.Checked;

                if (radioButtonFileNameCustom.Checked)
                {
                    txtFileNameCustom.Focus();
                }
            }
        }

        //编辑模式下显示界面调整
        private void checkBoxBackupOnTime_CheckedChanged(object sender, EventArgs e)
        {
            if (_enableEdit)
            {
                // Outside edit mode the box stays ReadOnly, as the designer created it, whatever
                // the check box says.
                txtBackupOnTime.ReadOnly = !checkBoxBackupOnTime.Checked;
            }
        }

        private void checkBoxBackupFixedTime_CheckedChanged(object sender, EventArgs e)
        {
            if (_enableEdit)
            {
                txtBackupFixedTime.ReadOnly = !checkBoxBackupFixedTime.Checked;
            }
        }

        //选择网络备份目录
        private void btnRemoteDir_Click(object sender, EventArgs e)
        {
            try
            {
                // Same flow as the local picker, but it uses the RemoteDir key so each picker
                // remembers its own last folder.
                Microsoft.WindowsAPICodePack.Dialogs.CommonOpenFileDialog fbDialog = new Microsoft.WindowsAPICodePack.Dialogs.CommonOpenFileDialog();
                fbDialog.IsFolderPicker = true;
                {
                    string initPath = Common.IniFile.ReadLocal("BTS.ini", "BTS", "RemoteDir", "", 1024);
                    if (!string.IsNullOrWhiteSpace(initPath) && Directory.Exists(initPath))
                    {
                        fbDialog.InitialDirectory = initPath;
                    }
                }

                if (fbDialog.ShowDialog() == Microsoft.WindowsAPICodePack.Dialogs.CommonFileDialogResult.Ok)
                {
                    txtRemoteDir.Text = fbDialog.FileName;
                    Common.IniFile.WriteLocal("BTS.ini", "BTS", "RemoteDir", fbDialog.FileName);
                }

                this.Focus();
            }
            catch (Exception exception)
            {
                Common.LogFile.LogErr(exception.ToString());
            }
        }

        //设置Excel按钮显示
        private void radioButtonFileTypeExcel_CheckedChanged(object sender, EventArgs e)
        {
            // The report-settings button is usable only while Excel is the chosen type. It is not
            // tied to _enableEdit, so read-only users can still open it.
            btnExcelSet.Enabled = radioButtonFileTypeExcel.Checked;
        }

        //Excel详细设置
        private void btnExcelSet_Click(object sender, EventArgs e)
        {
            try
            {
                // The report is passed as a clone, so cancelling ExportSet leaves _backupParam
                // unchanged. On OK all four export values are copied back, with the report cloned
                // again.
                ExportSet exportSet = new ExportSet();
                exportSet.EnableEdit = _enableEdit;
                exportSet.ExportTypee = _backupParam.ExportTypee;
                exportSet.ExportAux = _backupParam.ExportAux;
                exportSet.ExportMainAuxMerge = _backupParam.ExportMainAuxMerge;
                exportSet.CustomReport = _backupParam.CustomReport.Clone();
                if (exportSet.ShowDialog() == DialogResult.OK)
                {
                    _backupParam.ExportTypee = exportSet.ExportTypee;
                    _backupParam.ExportAux = exportSet.ExportAux;
                    _backupParam.ExportMainAuxMerge = exportSet.ExportMainAuxMerge;
                    _backupParam.CustomReport = exportSet.CustomReport.Clone();
                }
            }
            catch (Exception exception)
            {
                Common.LogFile.LogErr("btnExcelSet_Click " + exception.ToString());
            }
        }

        private void btnCustomSet_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog gets copies of both lists. On OK the lists in _backupParam are
                // cleared and refilled rather than replaced, and the tooltip is rebuilt to show
                // the new selection.
                BackupCustomName backupCustomName = new BackupCustomName();
                backupCustomName.AllCustomFileNameTypee.AddRange(_backupParam.AllCustomFileNameTypee);
                backupCustomName.SelectCustomFileNameType.AddRange(_backupParam.SelectCustomFileNameType);
                backupCustomName.SaveFileNameMiddleLine = _backupParam.SaveFileNameMiddleLine;
                backupCustomName.EnableEdit = _enableEdit;
                if (backupCustomName.ShowDialog() == DialogResult.OK)
                {
                    _backupParam.AllCustomFileNameTypee.Clear();
                    _backupParam.AllCustomFileNameTypee.AddRange(backupCustomName.AllCustomFileNameTypee);
                    _backupParam.SelectCustomFileNameType.Clear();
                    _backupParam.SelectCustomFileNameType.AddRange(backupCustomName.SelectCustomFileNameType);
                    _backupParam.SaveFileNameMiddleLine = backupCustomName.SaveFileNameMiddleLine;

                    ResetCustomToolTip();
                }
            }
            catch (Exception exception)
            {
                Common.LogFile.LogErr("btnCustomSet_Click " + exception.ToString());
            }
        }

        /// <summary>
        /// Builds a sample custom file name for the tooltip. fileName starts as "XXXX" and is never
        /// blank, so a separator goes before every selected part. For example, two parts A and B
        /// without the middle-line option give "XXXX_A_B.nda". An empty selection gives "XXXX.nda".
        /// </summary>
        private void ResetCustomToolTip()
        {
            string fileName = "XXXX";
            string spliter = "_";
            if (_backupParam.SaveFileNameMiddleLine)
            {
                spliter = "-";
            }
            foreach (SystemSet.CustomFileNameType customFileNameType in _backupParam.SelectCustomFileNameType)
            {
                if (!string.IsNullOrWhiteSpace(fileName))
                {
                    fileName += spliter;
                }
                fileName += SystemSet.Text(customFileNameType);
            }
            fileName += ".nda";

            toolTip1.SetToolTip(this.radioButtonFileNameCustom, fileName);
        }
    }
}
