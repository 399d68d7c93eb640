/*
 * Copies the tray-code, cell-verification, mode, scanner-port, upload-failure-backup and
 * temperature-detection-shield settings between this page's controls and the shared _sysConfig
 * object. SetConfig fills the controls from _sysConfig while _loading is true, then derives enable
 * states, builds the shield grid and applies user permissions. GetConfig reads the controls back
 * into _sysConfig, rebuilding the shield dictionary from the grid. OnApply runs the shield and
 * backup-folder checks, showing an error box and returning false on the first failure. The two
 * checkbox handlers keep the dependent controls' enable and read-only states in step with their
 * boxes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;

using System.Data.SqlClient;

using Common;
using Common.Resource;
using CommonCtrl;
using CommonMySql;
using NwCaliUI;
using MySql.Data.MySqlClient;
using Microsoft.WindowsAPICodePack.Dialogs;

namespace BTS.MiniCell352.Config
{
    public partial class AutoLineTrayCode : AutoLineConfigForm
    {
        public AutoLineTrayCode()
        {
            // Builds the controls and wires the click and CheckedChanged handlers below.
            InitializeComponent();
        }

        public override bool OnApply()
        {
            // The shield check runs first and the folder check only if it passes, so at most one
            // error dialog appears per apply.
            if (!CheckTempDetectionShield())
            {
                return false;
            }
            if (!CheckUploadFailBackupDir())
            {
                return false;
            }
            return true;
        }

        /// <summary>获取配置</summary>
        public override void GetConfig()
        {
            // Any exception is logged and swallowed, so fields assigned before the failing line
            // keep their new values while later ones are left unchanged.
            try
            {
                _sysConfig.TrayCodeWnd.PostCode = textBoxPostCode.Text;
                _sysConfig.TrayCodeWnd.TrayCode = textBoxTrayCode.Text;

                _sysConfig.TrayCodeWnd.CellVerify.CellNum = textBoxCellNumber.Text;
                _sysConfig.TrayCodeWnd.CellVerify.Verify = textBoxVerifyCode.Text;
                _sysConfig.TrayCodeWnd.CellVerify.IsVerify = checkBoxIsVerify.Checked;
                _sysConfig.IsHaveMaterialStartCheck = checkBoxHaveMaterialStartCheck.Checked;

                _sysConfig.DevConfig = textBoxDevConfig.Text;

                _sysConfig.IsModeMes = radioModeMES.Checked;
                _sysConfig.IsModeLocal = radioModeLocal.Checked;
                // A blank port is replaced with COM3 both in the text box and in _sysConfig, so
                // the page shows the value that was stored.
                if (string.IsNullOrWhiteSpace(textBoxScannerCom.Text))
                {
                    textBoxScannerCom.Text = "COM3";
                }
                _sysConfig.ScannerCom = textBoxScannerCom.Text;
                _sysConfig.UploadFailBackupPath = textBoxReslutPath.Text;
                _sysConfig.IsUploadFailBackup = checkBoxUploadFailBacup.Checked;
                _sysConfig.StepDataPath = textBoxStepDataPath.Text;
                _sysConfig.UploadFailDetailedPath = textBoxDetailedPath.Text;
                _sysConfig.IsTempDetectShield = checkBoxIsTempDetectionShield.Checked;
                // The whole dictionary is replaced with one built from the current grid rows,
                // keyed from 1.
                _sysConfig.dicTempDetectShield = GetTempDetectShield();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>显示配置</summary>
        public override void SetConfig()
        {
            // _loading stays true while controls are filled and is reset after the catch, so a
            // failed load still clears it.
            _loading = true;
            try
            {
                RefreshLanguage();
                // Trim is called on each stored string; if one is null the exception is caught and
                // logged and the controls after it stay unfilled.
                textBoxPostCode.Text = _sysConfig.TrayCodeWnd.PostCode.Trim();
                textBoxTrayCode.Text = _sysConfig.TrayCodeWnd.TrayCode.Trim();
                textBoxCellNumber.Text = _sysConfig.TrayCodeWnd.CellVerify.CellNum.Trim();
                textBoxVerifyCode.Text = _sysConfig.TrayCodeWnd.CellVerify.Verify.Trim();
                checkBoxIsVerify.Checked = _sysConfig.TrayCodeWnd.CellVerify.IsVerify;
                checkBoxHaveMaterialStartCheck.Checked = _sysConfig.IsHaveMaterialStartCheck;

                textBoxDevConfig.Text = _sysConfig.DevConfig;
                textBoxScannerCom.Text = _sysConfig.ScannerCom;
                radioModeMES.Checked = _sysConfig.IsModeMes;
                radioModeLocal.Checked = _sysConfig.IsModeLocal;
                textBoxReslutPath.Text = _sysConfig.UploadFailBackupPath;
                textBoxDetailedPath.Text = _sysConfig.UploadFailDetailedPath;
                textBoxStepDataPath.Text = _sysConfig.StepDataPath;
                checkBoxUploadFailBacup.Checked = _sysConfig.IsUploadFailBackup;
                checkBoxIsTempDetectionShield.Checked = _sysConfig.IsTempDetectShield;
                // These derived states are applied explicitly because setting Checked above raises
                // CheckedChanged only when the value actually changes.
                UploadMesFailBackupEnable();
                TempDetectionShieldCheck();
                InitDataGridView();
                // Permissions are applied last, after the enable states set above.
                InitUserManager();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            _loading = false;
        }

        /// <summary>
        /// Replaces the designer's fixed texts with resource strings; several labels get a colon
        /// appended here rather than in the resource.
        /// </summary>
        private void RefreshLanguage()
        {
            groupPanelTrayCode.Text = Resource.InputPostCodeAndTrayCode;
            labelPostCodeTxt.Text = Resource.Operator + "：";
            labelTrayCode.Text = Resource.TrayCode2 + "：";
            labelCellCodeVerify.Text = Resource.CellCodeVerify + ":";
            groupPanelParaConfig.Text = Resource.param;
            labelDevConfig.Text = Resource.DevConfig + ":";
            checkBoxIsVerify.Text = Resource.IsVerify;
            groupPanelModeSelect.Text = Resource.ModeSelect;
            radioModeMES.Text = Resource.MesMode;
            radioModeLocal.Text = Resource.LocalMode;
            labeltxtScannerCom.Text = Resource.ScannerCom;
            labeltxtReslutPath.Text = Resource.BackupdirectoryT + "：";
            checkBoxUploadFailBacup.Text = Resource.UploadFailBacup;
            labeltxtStepDataPath.Text = Resource.StepDataPath + ":";
            labelDetailedPath.Text = Resource.DetailedPath + ":";
            checkBoxHaveMaterialStartCheck.Text = Resource.HaveMaterialStartCheck;
            colSelect.HeaderText = Resource.select;
            colShield.HeaderText = Resource.TempDetectShield;
            checkBoxIsTempDetectionShield.Text = Resource.IsTempDetectShield;
        }

        /// <summary>
        /// Each check can only disable its controls and never re-enables them; the three group
        /// calls at the end pass the permission result to ControlEnable or GroupBoxEnable instead.
        /// </summary>
        private void InitUserManager()
        {
            bool allow = false;

            allow = UserManager.Allow(_client.UserGroup.IsAdmin, _client.UserGroup.Popedom, UserManager.type.AutoLineConfTrayCodeOperator, false);
            if (!allow)
            {
                textBoxPostCode.Enabled = false;
            }
            allow = UserManager.Allow(_client.UserGroup.IsAdmin, _client.UserGroup.Popedom, UserManager.type.AutoLineConfTrayCodeTxtTrayCode, false);
            if (!allow)
            {
                textBoxTrayCode.Enabled = false;
            }
            allow = UserManager.Allow(_client.UserGroup.IsAdmin, _client.UserGroup.Popedom, UserManager.type.AutoLineConfTrayCodeCodeVerify, false);
            if (!allow)
            {
                textBoxCellNumber.Enabled = false;
                textBoxVerifyCode.Enabled = false;
                checkBoxIsVerify.Enabled = false;
                checkBoxHaveMaterialStartCheck.Enabled = false;
            }

            allow = UserManager.Allow(_client.UserGroup.IsAdmin, _client.UserGroup.Popedom, UserManager.type.AutoLineConfTrayCodeTempShield, false);
            GroupBoxEnable(groupPanelTempDetectionShield, allow);

            //模式选择
            allow = UserManager.Allow(_client.UserGroup.IsAdmin, _client.UserGroup.Popedom, UserManager.type.AutoLineConfTrayCodeModeSelect, false);
            ControlEnable(groupPanelModeSelect, allow);
            //上传mes失败时备份
            allow = UserManager.Allow(_client.UserGroup.IsAdmin, _client.UserGroup.Popedom, UserManager.type.AutoLineConfTrayCodeMesFailBackup, false);
            ControlEnable(groupUploadMesFailBackup, allow);
            //参数设置
            allow = UserManager.Allow(_client.UserGroup.IsAdmin, _client.UserGroup.Popedom, UserManager.type.AutoLineConfTrayCodePara, false);
            ControlEnable(groupPanelParaConfig, allow);
        }

        /// <summary>
        /// Re-derives the path controls' enable state whenever the backup box is toggled.
        /// </summary>
        private void checkBoxUploadFailBacup_CheckedChanged(object sender, EventArgs e)
        {
            UploadMesFailBackupEnable();
        }

        private void btnBackupDir_Click(object sender, EventArgs e)
        {
            // Folder picker; if the dialog is cancelled the text box keeps its previous value.
            CommonOpenFileDialog dialog = new CommonOpenFileDialog();
            dialog.IsFolderPicker = true;
            if (dialog.ShowDialog() == CommonFileDialogResult.Ok)
            {
                textBoxReslutPath.Text = dialog.FileName;
            }
        }

        private void buttonStepDataPath_Click(object sender, EventArgs e)
        {
            // Same folder picker as the result path; only a confirmed choice overwrites the step
            // data path.
            CommonOpenFileDialog dialog = new CommonOpenFileDialog();
            dialog.IsFolderPicker = true;
            if (dialog.ShowDialog() == CommonFileDialogResult.Ok)
            {
                textBoxStepDataPath.Text = dialog.FileName;
            }
        }

        private void toolTip1_Popup(object sender, PopupEventArgs e)
        {

        }

        private void btnDetailedDir_Click(object sender, EventArgs e)
        {
            // Same folder picker pattern; only a confirmed choice overwrites the detailed path.
            CommonOpenFileDialog dialog = new CommonOpenFileDialog();
            dialog.IsFolderPicker = true;
            if (dialog.ShowDialog() == CommonFileDialogResult.Ok)
            {
                textBoxDetailedPath.Text = dialog.FileName;
            }
        }

        private void checkBoxIsTempDetectionShield_CheckedChanged(object sender, EventArgs e)
        {
            // Re-derives the grid's editability whenever the shield box is toggled.
            TempDetectionShieldCheck();
        }

        private void UploadMesFailBackupEnable()
        {
            // Both path text boxes and both browse buttons follow the checkbox together, so with
            // backup off none of them can be edited.
            if (checkBoxUploadFailBacup.Checked)
            {
                textBoxReslutPath.Enabled = true;
                btnReslutDir.Enabled = true;
                textBoxDetailedPath.Enabled = true;
                btnDetailedDir.Enabled = true;
            }
            else
            {
                textBoxReslutPath.Enabled = false;
                btnReslutDir.Enabled = false;
                textBoxDetailedPath.Enabled = false;
                btnDetailedDir.Enabled = false;
            }
        }

        private void TempDetectionShieldCheck()
        {
            // The grid is editable whenever the box is checked, but it is painted white only when
            // _enableEdit is also true; otherwise it is silver.
            bool enable = checkBoxIsTempDetectionShield.Checked;
            dataGridViewTempDetectionShield.ReadOnly = !enable;
            dataGridViewTempDetectionShield.DefaultCellStyle.BackColor = enable && _enableEdit ? System.Drawing.Color.White : System.Drawing.Color.Silver;
        }

        private void InitDataGridView()
        {
            // The grid shows at least 9 rows, or more if the stored dictionary is larger. Example:
            // 5 stored entries give 9 rows, and rows for keys 6 to 9 start unchecked.
            int count = _sysConfig.dicTempDetectShield.Count(), rowsCount = System.Math.Max(9, count);
            for (int i = 0; i < rowsCount; i++)
            {
                dataGridViewTempDetectionShield.Rows.Add();
                DataGridViewRow row = dataGridViewTempDetectionShield.Rows[dataGridViewTempDetectionShield.RowCount - 1];
                // Row i maps to key i + 1; a key missing from the dictionary shows as unchecked.
                if (_sysConfig.dicTempDetectShield.ContainsKey(i + 1))
                {
                    row.Cells[colSelect.Index].Value = _sysConfig.dicTempDetectShield[i + 1];
                }
                else
                {
                    row.Cells[colSelect.Index].Value = false;
                }
                // The label comes from the PlcStatus entry DETECTION_SHIELD_1 offset by i, so
                // those enum values must be consecutive for every row shown.
                row.Cells[colShield.Index].Value = PlcStatus.Text((PlcStatus.type)((int)PlcStatus.type.DETECTION_SHIELD_1 + i));
            }
        }

        private Dictionary<int, bool> GetTempDetectShield()
        {
            var dic = new Dictionary<int, bool>();
            // Keys are row.Index + 1, matching how InitDataGridView reads them, so a save followed
            // by a load puts each flag back on its own row.
            foreach (DataGridViewRow row in dataGridViewTempDetectionShield.Rows)
            {
                bool value = false;
                // A cell that was never given a value counts as not selected.
                if (row.Cells[colSelect.Index].Value != null)
                {
                    value = Convert.ToBoolean(row.Cells[colSelect.Index].Value);
                }
                if (dic.ContainsKey(row.Index + 1))
                {
                    dic[row.Index + 1] = value;
                }
                else
                {
                    dic.Add(row.Index + 1, value);
                }
            }
            return dic;
        }

        private bool CheckTempDetectionShield()
        {
            // Nothing is validated when shielding is off. Otherwise the selection must be
            // non-empty and leave at least three rows unselected.
            if (checkBoxIsTempDetectionShield.Checked)
            {
                var dic = GetTempDetectShield();
                var count = dic.Where(p => p.Value).Select(p => p.Value);
                // Example with 9 rows: 0 selected fails here, 9 fails the all-selected branch, 7
                // or 8 fail the last branch because 7 >= 9 - 2, and 1 to 6 pass.
                if (count.Count() == 0)
                {
                    MessageBox.Show(Resource.TempDetectShieldCountEmpty, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else if (count.Count() == dic.Count)
                {
                    MessageBox.Show(Resource.TempDetectShieldAllCheck, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else if (count.Count() >= dic.Count - 2)
                {
                    MessageBox.Show(string.Format(Common.Resource.Resource1.TempDetectShieldCheckNum, count.Count()), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }
        private bool CheckUploadFailBackupDir()
        {
            // Only checked when backup is on: the result path is tested first, then the detailed
            // path, each for being blank and then for not being an existing directory.
            if (checkBoxUploadFailBacup.Checked)
            {
                if (string.IsNullOrWhiteSpace(textBoxReslutPath.Text))
                {
                    MessageBox.Show(Resource.ReslutPathPathNull, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else if (!Directory.Exists(textBoxReslutPath.Text))
                {
                    MessageBox.Show(Resource.ReslutPathNotExists, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                if (string.IsNullOrWhiteSpace(textBoxDetailedPath.Text))
                {
                    MessageBox.Show(Resource.DetailedPathNull, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else if (!Directory.Exists(textBoxDetailedPath.Text))
                {
                    MessageBox.Show(Resource.DetailedPathNotExists, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }
    }
}
