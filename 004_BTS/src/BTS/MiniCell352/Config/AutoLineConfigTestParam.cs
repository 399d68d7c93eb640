/*
 * Edits one page of automatic-line test settings by moving values between the page's controls and
 * the inherited _sysConfig object. SetConfig localizes captions, shows or hides control groups
 * according to _sysConfigParam.sysSet.StartModee, copies the stored values into the controls and
 * then recomputes which inputs are enabled. GetConfig copies the controls back as raw checkbox
 * states and unparsed text. OnApply runs a chain of validators that stops at the first failure and
 * shows an error message box. CheckedChanged handlers keep each text box or button enabled only
 * while its governing checkbox is checked, and two folder-picker buttons fill the backup and
 * version path boxes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BTS.Properties;

namespace BTS.MiniCell352.Config
{
    /// <summary>
    /// Borderless settings page derived from AutoLineConfigForm; it reads the base members
    /// _sysConfig and _sysConfigParam and overrides OnApply, GetConfig and SetConfig.
    /// </summary>
    public class AutoLineConfigTestParam : AutoLineConfigForm
    {
        /// <summary>
        /// Designer container that owns toolTip1; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelExportData;
        private CheckBox checkBoxChannelState;
        private Button btnBackupDataDirectory;
        private CheckBox checkBoxBackupDataDirectory;
        private TextBox textBackupDataDirectory;
        private Button btnVersionFilePath;
        private CheckBox checkBoxVersionFilePath;
        private TextBox txtVersionFilePath;
        private CheckBox checkBoxDeleteHistoryData;
        private Label lblExportCoolIntervalUnit;
        /// <summary>
        /// Export interval box, configured as an integer input of at most two characters with Min
        /// 0; its unit label shares its visibility through ExportCoolDataVisible.
        /// </summary>
        private CommonCtrl.LimitTextBox txtExportCoolInterval;
        private CheckBox checkBoxExportCoolData;
        /// <summary>
        /// Carries the hints set in RefreshLanguage for the delete-history checkbox, the four
        /// factor boxes and the step list box.
        /// </summary>
        private ToolTip toolTip1;

        private CommonCtrl.GroupBoxExBorder groupBoxCalculateVolPrt;
        private CommonCtrl.LimitTextBox txtUpperLimit;
        private CommonCtrl.LimitTextBox txtLowerLimit;
        private CheckBox checkBoxIsCalculateVolPrt;
        private CommonCtrl.LimitTextBox txtSampleCount;
        private Label labSampleCount;
        private CheckBox checkBoxLowerFormula;
        private CheckBox checkBoxUpperFormula;
        private CommonCtrl.GroupBoxExBorder groupBoxCapScatterCalculat;
        private Label labNoCalculate;
        private CommonCtrl.LimitTextBox txtTestCount;
        private CheckBox checkBoxCapLowerFormula;
        private CheckBox checkBoxCapUpperFormula;
        private CommonCtrl.LimitTextBox txtCapUpperLimit;
        private CommonCtrl.LimitTextBox txtCapLowerLimit;
        private CheckBox checkBoxCapacityScatterCalculat;
        private CommonCtrl.LimitTextBox txtCapStep;
        private Label labCapStep;
        private Label labTestCount;
        private CommonCtrl.GroupBoxExBorder groupBoxChannelStatus;
        private Label lblms;
        private Label lblData;
        private CommonCtrl.LimitTextBox txtTime;
        private CheckBox checkBoxChannelStatus;
        private CommonCtrl.GroupBoxExBorder groupPrtCount;
        private Label lblPrtCountEx;
        private CommonCtrl.LimitTextBox textPrtCount;
        private CheckBox checkBoxTip;
        private CheckBox checkBoxPrtCount;
        private CheckBox checkBoxsecondPrt;
        private CheckBox checkBoxDelVolt;
        /// <summary>
        /// Plain TextBox holding a dash-separated list of step numbers such as 2-5;
        /// CheckEliminateVoltStep rejects any empty segment.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxDelVolt;
        private CommonCtrl.LimitTextBox txtRemoveCount;
        private Label lblRemoveCount;
        /// <summary>
        /// Only builds the controls; captions, visibility and values come from SetConfig, so the
        /// page shows designer defaults until that runs.
        /// </summary>
        public AutoLineConfigTestParam()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Validates in a fixed order and returns false at the first failing check, so the user
        /// sees one error box at a time. Nothing here writes to _sysConfig; copying the values is
        /// done by GetConfig.
        /// </summary>
        public override bool OnApply()
        {
            if (!CheckBackupDataDir())
            {
                return false;
            }

            if (!CheckVersionFilePath())
            {
                return false;
            }

            if (!CheckCalculateVolPrt())
            {
                return false;
            }

            if (!CheckEliminateVoltStep())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Copies every control straight into _sysConfig with no parsing, so numeric settings are
        /// stored as the typed text (for example "10" for the sample count), and disabled or hidden
        /// controls are copied too. An exception is only logged, which leaves every property
        /// assigned before the failing line already updated.
        /// </summary>
        public override void GetConfig()
        {
            try
            {
                _sysConfig.IsBackupData = checkBoxBackupDataDirectory.Checked;
                _sysConfig.BackupDataDirectory = textBackupDataDirectory.Text;
                _sysConfig.IsTimerDelHistory = checkBoxDeleteHistoryData.Checked;
                _sysConfig.IsExportCoolData = checkBoxExportCoolData.Checked;
                _sysConfig.ExportCoolDataInterval = txtExportCoolInterval.Text;
                _sysConfig.IsChannelState = checkBoxChannelState.Checked;
                _sysConfig.IsWriteVerFile = checkBoxVersionFilePath.Checked;
                _sysConfig.VerFilePath = txtVersionFilePath.Text;
                _sysConfig.IsDynamicVolLimit = checkBoxIsCalculateVolPrt.Checked;
                _sysConfig.SampleCount = txtSampleCount.Text;
                _sysConfig.IsUpperFormula = checkBoxUpperFormula.Checked;
                _sysConfig.IsLowerFormula = checkBoxLowerFormula.Checked;
                _sysConfig.UpperFactor = txtUpperLimit.Text;
                _sysConfig.LowerFactor = txtLowerLimit.Text;
                _sysConfig.IsDynamicCapLimit = checkBoxCapacityScatterCalculat.Checked;
                _sysConfig.CapStep = txtCapStep.Text;
                _sysConfig.TestCount = txtTestCount.Text;
                _sysConfig.IsCapUpperFormula = checkBoxCapUpperFormula.Checked;
                _sysConfig.IsCapLowerFormula = checkBoxCapLowerFormula.Checked;
                _sysConfig.CapUpperFactor = txtCapUpperLimit.Text;
                _sysConfig.CapLowerFactor = txtCapLowerLimit.Text;
                _sysConfig.IsChannelStatus = checkBoxChannelStatus.Checked;
                _sysConfig.StrUpdataTime = txtTime.Text;
                _sysConfig.StrPrtCount = textPrtCount.Text;
                _sysConfig.IsChannelAlarm = checkBoxTip.Checked;
                _sysConfig.IsSecondPrtAlarm = checkBoxsecondPrt.Checked;
                _sysConfig.IsPrtCount = checkBoxPrtCount.Checked;
                _sysConfig.IsEliminateVoltStep = checkBoxDelVolt.Checked;
                _sysConfig.StrEliminateVoltStep = textBoxDelVolt.Text;
                _sysConfig.RemoveCount = txtRemoveCount.Text;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Order matters: captions and visibility are set first, then values. Assigning Checked
        /// raises CheckedChanged when the value changes, so handlers run while later controls still
        /// hold old values; ControlsCheckInit at the end recomputes the Enabled states from the
        /// final values. Exceptions are logged and swallowed as in GetConfig.
        /// </summary>
        public override void SetConfig()
        {
            try
            {
                RefreshLanguage();
                ControlsHiddenInit();

                checkBoxBackupDataDirectory.Checked = _sysConfig.IsBackupData;
                textBackupDataDirectory.Text = _sysConfig.BackupDataDirectory;
                checkBoxDeleteHistoryData.Checked = _sysConfig.IsTimerDelHistory;
                checkBoxExportCoolData.Checked = _sysConfig.IsExportCoolData;
                txtExportCoolInterval.Text = _sysConfig.ExportCoolDataInterval;
                checkBoxChannelState.Checked = _sysConfig.IsChannelState;
                checkBoxVersionFilePath.Checked = _sysConfig.IsWriteVerFile;
                txtVersionFilePath.Text = _sysConfig.VerFilePath;
                checkBoxIsCalculateVolPrt.Checked = _sysConfig.IsDynamicVolLimit;
                txtSampleCount.Text = _sysConfig.SampleCount;
                checkBoxUpperFormula.Checked = _sysConfig.IsUpperFormula;
                checkBoxLowerFormula.Checked = _sysConfig.IsLowerFormula;
                txtLowerLimit.Text = _sysConfig.LowerFactor;
                txtUpperLimit.Text = _sysConfig.UpperFactor;
                checkBoxCapacityScatterCalculat.Checked = _sysConfig.IsDynamicCapLimit;
                txtCapStep.Text = _sysConfig.CapStep;
                txtTestCount.Text = _sysConfig.TestCount;
                checkBoxCapUpperFormula.Checked = _sysConfig.IsCapUpperFormula;
                checkBoxCapLowerFormula.Checked = _sysConfig.IsCapLowerFormula;
                txtCapUpperLimit.Text = _sysConfig.CapUpperFactor;
                txtCapLowerLimit.Text = _sysConfig.CapLowerFactor;
                checkBoxChannelStatus.Checked = _sysConfig.IsChannelStatus;
                txtTime.Text = _sysConfig.StrUpdataTime;
                textPrtCount.Text = _sysConfig.StrPrtCount;
                checkBoxTip.Checked = _sysConfig.IsChannelAlarm;
                checkBoxsecondPrt.Checked = _sysConfig.IsSecondPrtAlarm;
                checkBoxPrtCount.Checked = _sysConfig.IsPrtCount;
                checkBoxDelVolt.Checked = _sysConfig.IsEliminateVoltStep;
                textBoxDelVolt.Text = _sysConfig.StrEliminateVoltStep;
                txtRemoveCount.Text = _sysConfig.RemoveCount;
                ControlsCheckInit();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Replaces designer captions with resource strings on every SetConfig, so a language
        /// change shows the next time the page is loaded. Some captions are composed: a ≤ or ≥
        /// suffix marks the field after it as a bound, and the "(2-5-...)" hint shows the dash
        /// format that CheckEliminateVoltStep splits on.
        /// </summary>
        private void RefreshLanguage()
        {
            checkBoxBackupDataDirectory.Text = Common.Resource.Resource.BackupDataDirectory; //数据文件备份
            checkBoxExportCoolData.Text = Common.Resource.Resource.ExportCoolData; //导出冷压数据
            checkBoxChannelState.Text = Common.Resource.Resource.ExportChannelState;
            checkBoxVersionFilePath.Text = Common.Resource.Resource.VersionFilePath; //版本信息文件路径
            toolTip1.SetToolTip(checkBoxDeleteHistoryData, Common.Resource.Resource.DeleteHistoryInterval);//定时删除历史数据
            labSampleCount.Text = Common.Resource.Resource.SampleCount;//样本数量
            checkBoxIsCalculateVolPrt.Text = Common.Resource.Resource.IsCalculateVolPrt; //启用动态计算电压保护、电压保护上下限值
            checkBoxUpperFormula.Text = Common.Resource.Resource.UpperFormula;
            checkBoxLowerFormula.Text = Common.Resource.Resource.LowerFormula;
            toolTip1.SetToolTip(txtUpperLimit, Common.Resource.Resource.UpperFactor);
            toolTip1.SetToolTip(txtLowerLimit, Common.Resource.Resource.LowerFactor);
            checkBoxCapacityScatterCalculat.Text = Common.Resource.Resource.CapScatterPrt;
            labCapStep.Text = Common.Resource.Resource.cap + Common.Resource.Resource.TimesTheValueOfStep;
            labTestCount.Text = Common.Resource.Resource.TestCount + " ≤";
            labNoCalculate.Text = Common.Resource.Resource.NoCalculate;
            checkBoxCapUpperFormula.Text = Common.Resource.Resource.UpperFormula;
            checkBoxCapLowerFormula.Text = Common.Resource.Resource.LowerFormula;
            checkBoxChannelStatus.Text = Common.Resource.Resource.chlStatus;
            lblData.Text = Common.Resource.Resource.UpdateInterval;
            groupPrtCount.Text = Common.Resource.Resource.PrtChlCount;
            checkBoxPrtCount.Text = Common.Resource.Resource.PrtChlCount + " ≥";
            lblPrtCountEx.Text = Common.Resource.Resource.ChlprtTip;
            checkBoxTip.Text = Common.Resource.Resource.chlPrt + Common.Resource.Resource.Alarm;
            checkBoxsecondPrt.Text = Common.Resource.Resource.secondPrt + Common.Resource.Resource.Alarm;
            toolTip1.SetToolTip(txtCapUpperLimit, Common.Resource.Resource.UpperFactor);
            toolTip1.SetToolTip(txtCapLowerLimit, Common.Resource.Resource.LowerFactor);
            checkBoxDeleteHistoryData.Text = Common.Resource.Resource.DeleteHistoryDat; //定时删除历史数据
            groupPanelExportData.Text = Common.Resource.Resource.DataExport;
            checkBoxDelVolt.Text = Common.Resource.Resource.EliminateVoltageStep + "(2-5-...)"; //剔除电压取值步次
            toolTip1.SetToolTip(textBoxDelVolt, Common.Resource.Resource.SeparateDiffSteps); //剔除电压取值步次
            lblRemoveCount.Text = Common.Resource.Resource.RemoveCount;//剔除数量
        }

        private void checkBoxBackupDataDirectory_CheckedChanged(object sender, EventArgs e)
        {
            BackupDataDirectoryChecked();
        }

        /// <summary>
        /// Only an Ok result writes the chosen path, so cancelling keeps the existing text. The
        /// path is not checked here; CheckBackupDataDir tests that the folder exists when applying.
        /// </summary>
        private void btnBackupDataDirectory_Click(object sender, EventArgs e)
        {
            Microsoft.WindowsAPICodePack.Dialogs.CommonOpenFileDialog dialog = new Microsoft.WindowsAPICodePack.Dialogs.CommonOpenFileDialog();

            // With IsFolderPicker set, FileName returns the selected folder rather than a file.
            dialog.IsFolderPicker = true;

            switch (dialog.ShowDialog())
            {
                case Microsoft.WindowsAPICodePack.Dialogs.CommonFileDialogResult.Ok:
                    {
                        textBackupDataDirectory.Text = dialog.FileName;
                        break;
                    }
            }
        }

        private void checkBoxExportCoolData_CheckedChanged(object sender, EventArgs e)
        {
            ExportCoolDataChecked();
        }

        private void checkBoxVersionFilePath_CheckedChanged(object sender, EventArgs e)
        {
            VersionFilePathChecked();
        }

        private void checkBoxIsCalculateVolPrt_CheckedChanged(object sender, EventArgs e)
        {
            CalculateVolPrtChecked();
        }

        private void checkBoxUpperFormula_CheckedChanged(object sender, EventArgs e)
        {
            UpperFormulaChecked();
        }

        private void checkBoxLowerFormula_CheckedChanged(object sender, EventArgs e)
        {
            LowerFormulaChecked();
        }

        /// <summary>
        /// The capacity toggle reuses CalculateVolPrtChecked, which recomputes the voltage,
        /// capacity and channel-alarm inputs together rather than only the capacity ones.
        /// </summary>
        private void checkBoxCapacityScatterCalculat_CheckedChanged(object sender, EventArgs e)
        {
            CalculateVolPrtChecked();
        }

        private void checkBoxCapUpperFormula_CheckedChanged(object sender, EventArgs e)
        {
            CapUpperFormulaChecked();
        }

        private void checkBoxCapLowerFormula_CheckedChanged(object sender, EventArgs e)
        {
            CapLowerFormulaChecked();
        }

        /// <summary>
        /// Enables the update interval box only while channel status output is checked;
        /// CheckCalculateVolPrt requires that box to be non-empty in the same case.
        /// </summary>
        private void checkBoxChannelStatus_CheckedChanged(object sender, EventArgs e)
        {
            txtTime.Enabled = checkBoxChannelStatus.Checked;
        }


        private void checkBoxDelVolt_CheckedChanged(object sender, EventArgs e)
        {
            EliminateVoltStep();
        }

        /// <summary>
        /// The channel protection alarm acts as the master switch of its group: the
        /// second-protection box, the count checkbox and the count field all follow its state
        /// together.
        /// </summary>
        private void checkBoxTip_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxsecondPrt.Enabled = checkBoxTip.Checked;
            checkBoxPrtCount.Enabled = checkBoxTip.Checked;
            textPrtCount.Enabled = checkBoxTip.Checked;
        }

        private void checkBoxPrtCount_CheckedChanged(object sender, EventArgs e)
        {
            textPrtCount.Enabled = checkBoxPrtCount.Checked;
        }

        /// <summary>
        /// Same folder-picker flow as the backup button; the chosen folder goes to the version path
        /// box and is validated by CheckVersionFilePath.
        /// </summary>
        private void btnVersionFilePath_Click(object sender, EventArgs e)
        {
            Microsoft.WindowsAPICodePack.Dialogs.CommonOpenFileDialog dialog = new Microsoft.WindowsAPICodePack.Dialogs.CommonOpenFileDialog();

            dialog.IsFolderPicker = true;

            switch (dialog.ShowDialog())
            {
                case Microsoft.WindowsAPICodePack.Dialogs.CommonFileDialogResult.Ok:
                    {
                        txtVersionFilePath.Text = dialog.FileName;
                        break;
                    }
            }
        }

        /// <summary>
        /// Keeps the path box and browse button in step with the checkbox; called from the handler
        /// and again from ControlsCheckInit after loading.
        /// </summary>
        private void BackupDataDirectoryChecked()
        {
            if (checkBoxBackupDataDirectory.Checked == true)
            {
                textBackupDataDirectory.Enabled = true;
                btnBackupDataDirectory.Enabled = true;
            }
            else
            {
                textBackupDataDirectory.Enabled = false;
                btnBackupDataDirectory.Enabled = false;
            }
        }

        private void ExportCoolDataChecked()
        {
            if (checkBoxExportCoolData.Checked == true)
            {
                txtExportCoolInterval.Enabled = true;
            }
            else
            {
                txtExportCoolInterval.Enabled = false;
            }
        }

        private void VersionFilePathChecked()
        {
            if (checkBoxVersionFilePath.Checked == true)
            {
                txtVersionFilePath.Enabled = true;
                btnVersionFilePath.Enabled = true;
            }
            else
            {
                txtVersionFilePath.Enabled = false;
                btnVersionFilePath.Enabled = false;
            }
        }

        /// <summary>
        /// Recomputes Enabled for three groups from their master checkboxes: voltage limits,
        /// capacity scatter and channel protection alarm. When a master is on, each factor box then
        /// follows its own formula checkbox; when it is off, the factor boxes are forced off.
        /// Example: voltage on, upper formula checked, lower unchecked gives txtUpperLimit enabled
        /// and txtLowerLimit disabled; voltage off disables both.
        /// </summary>
        private void CalculateVolPrtChecked()
        {

            // The three master states are read once, so every assignment below uses the same
            // snapshot.
            bool bCalculateVolPrt = checkBoxIsCalculateVolPrt.Checked;
            bool bCapacityScatter = checkBoxCapacityScatterCalculat.Checked;
            bool bChannelSection = checkBoxTip.Checked;
            //电压动态计算参数
            txtSampleCount.Enabled = bCalculateVolPrt;
            txtRemoveCount.Enabled = bCalculateVolPrt;
            checkBoxUpperFormula.Enabled = bCalculateVolPrt;
            checkBoxLowerFormula.Enabled = bCalculateVolPrt;
            checkBoxDelVolt.Enabled = bCalculateVolPrt;
            //容量散点计算参数
            txtCapStep.Enabled = bCapacityScatter;
            txtTestCount.Enabled = bCapacityScatter;
            checkBoxCapUpperFormula.Enabled = bCapacityScatter;
            checkBoxCapLowerFormula.Enabled = bCapacityScatter;

            checkBoxsecondPrt.Enabled = bChannelSection;//二次保护  
            checkBoxPrtCount.Enabled = bChannelSection;
            // Delegating to the per-checkbox helpers keeps a single rule for each dependent box
            // instead of repeating it here.
            if (bCalculateVolPrt)
            {
                UpperFormulaChecked();
                LowerFormulaChecked();
                EliminateVoltStep();
            }
            else
            {
                txtUpperLimit.Enabled = bCalculateVolPrt;
                txtLowerLimit.Enabled = bCalculateVolPrt;
                textBoxDelVolt.Enabled = bCalculateVolPrt;
            }

            if (bCapacityScatter)
            {
                CapUpperFormulaChecked();
                CapLowerFormulaChecked();
            }
            else
            {
                txtCapUpperLimit.Enabled = bCapacityScatter;
                txtCapLowerLimit.Enabled = bCapacityScatter;
            }


            if (bChannelSection == true && checkBoxPrtCount.Checked == true)
            {
                textPrtCount.Enabled = checkBoxPrtCount.Checked;
            }
            else
            {
                textPrtCount.Enabled = bChannelSection;
            }
        }

        /// <summary>
        /// Each of these one-line helpers ties one input to one checkbox; they are shared by the
        /// CheckedChanged handlers, CalculateVolPrtChecked and ControlsCheckInit.
        /// </summary>
        private void UpperFormulaChecked()
        {
            txtUpperLimit.Enabled = checkBoxUpperFormula.Checked;
        }

        private void LowerFormulaChecked()
        {
            txtLowerLimit.Enabled = checkBoxLowerFormula.Checked;
        }

        private void CapUpperFormulaChecked()
        {
            txtCapUpperLimit.Enabled = checkBoxCapUpperFormula.Checked;
        }

        private void CapLowerFormulaChecked()
        {
            txtCapLowerLimit.Enabled = checkBoxCapLowerFormula.Checked;
        }

        private void EliminateVoltStep()
        {
            textBoxDelVolt.Enabled = checkBoxDelVolt.Checked;
        }

        /// <summary>
        /// With the default argument the three backup controls are shown; passing false hides them
        /// together.
        /// </summary>
        private void BackupDataDirectoryVisible(bool bVisible = true)
        {
            checkBoxBackupDataDirectory.Visible = bVisible;
            textBackupDataDirectory.Visible = bVisible;
            btnBackupDataDirectory.Visible = bVisible;
        }

        private void ExportCoolDataVisible(bool bVisible = true)
        {
            checkBoxExportCoolData.Visible = bVisible;
            txtExportCoolInterval.Visible = bVisible;
            lblExportCoolIntervalUnit.Visible = bVisible;
        }

        /// <summary>
        /// Sets visibility from the start mode before values are loaded. Backup controls are always
        /// shown, while the export, channel-state and calculation controls depend on StartModee.
        /// The version path controls and the delete-history checkbox are not touched here and keep
        /// their designer visibility.
        /// </summary>
        private void ControlsHiddenInit()
        {
            BackupDataDirectoryVisible(true);
            ExportCoolDataVisibleInit();
            ChannelStateVisible();
            CalculateVolPrtVisible();
        }

        private void ExportCoolDataVisibleInit()
        {
            // Hiding first means any start mode not listed below ends up hidden; only CyclerLine,
            // PulseCyclerLine and ColdPressLine show the export controls.
            ExportCoolDataVisible(false);
            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.CyclerLine ||
                _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.PulseCyclerLine ||
                _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.ColdPressLine
                )
            {
                ExportCoolDataVisible(true);
            }
        }

        /// <summary>
        /// Three independent mode tests: the ChannelState export checkbox for
        /// InternalResistanceLine, Socing and PreChargeLine; the channel status group for
        /// InternalResistanceLine and Socing; the protection count group for Socing and PPuncture.
        /// So Socing shows all three, while PreChargeLine shows only the checkbox.
        /// </summary>
        private void ChannelStateVisible()
        {
            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.InternalResistanceLine
                || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.Socing
                || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.PreChargeLine)
            {
                checkBoxChannelState.Visible = true;
            }
            else
            {
                checkBoxChannelState.Visible = false;
            }

            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.InternalResistanceLine
                || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.Socing)
            {
                groupBoxChannelStatus.Visible = true;
            }
            else
            {
                groupBoxChannelStatus.Visible = false;
            }

            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.Socing
                || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.PPuncture)
            {
                groupPrtCount.Visible = true;
            }
            else
            {
                groupPrtCount.Visible = false;
            }

            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.PPuncture)
            {
                checkBoxsecondPrt.Visible = false;
            }
        }

        /// <summary>
        /// The voltage and capacity calculation groups are shown or hidden together, and only for
        /// CyclerLine, InternalResistanceLine, Socing and PulseCyclerLine; both start hidden in the
        /// designer.
        /// </summary>
        private void CalculateVolPrtVisible()
        {

            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.CyclerLine ||
                _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.InternalResistanceLine||
                _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.Socing||
                _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.PulseCyclerLine)
            {
                groupBoxCalculateVolPrt.Visible = true;
                groupBoxCapScatterCalculat.Visible = true;
            }
            else
            {
                groupBoxCalculateVolPrt.Visible = false;
                groupBoxCapScatterCalculat.Visible = false;
            }
        }

        /// <summary>
        /// Runs each enable-sync helper once after values are loaded. This is needed because
        /// assigning a Checked value equal to the current one raises no CheckedChanged, which would
        /// otherwise leave the designer Enabled states in place.
        /// </summary>
        private void ControlsCheckInit()
        {
            BackupDataDirectoryChecked();
            ExportCoolDataChecked();
            VersionFilePathChecked();
            CalculateVolPrtChecked();
            UpperFormulaChecked();
            LowerFormulaChecked();
            CapUpperFormulaChecked();
            CapLowerFormulaChecked();
            EliminateVoltStep();
        }

        /// <summary>
        /// Applies only when backup is enabled. A blank or whitespace path shows the empty-path
        /// message; otherwise the folder must exist at apply time. Example: a path on a removed
        /// drive fails Directory.Exists and blocks Apply.
        /// </summary>
        private bool CheckBackupDataDir()
        {
            if (checkBoxBackupDataDirectory.Checked)
            {
                if (string.IsNullOrWhiteSpace(textBackupDataDirectory.Text))
                {
                    MessageBox.Show(Common.Resource.Resource.BackupDataDirNull, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else
                {
                    if (!System.IO.Directory.Exists(textBackupDataDirectory.Text))
                    {
                        MessageBox.Show(Common.Resource.Resource.BackupDataDirNotExists, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Same two-stage rule as CheckBackupDataDir. The version location is tested as a
        /// directory, matching the folder picker that fills it.
        /// </summary>
        private bool CheckVersionFilePath()
        {
            if (checkBoxVersionFilePath.Checked)
            {
                if (string.IsNullOrWhiteSpace(txtVersionFilePath.Text))
                {
                    MessageBox.Show(Common.Resource.Resource.VersionFilePathNull, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else
                {
                    if (!System.IO.Directory.Exists(txtVersionFilePath.Text))
                    {
                        MessageBox.Show(Common.Resource.Resource.VersionFilePathNotExists, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Checks run in this order. When voltage calculation is enabled, it needs a sample count
        /// and at least one formula checkbox. When capacity calculation is enabled, it needs a step
        /// value and at least one formula. Channel status needs an interval. Then each checked
        /// formula needs its factor. Only emptiness is tested here, not numeric range.
        /// </summary>
        private bool CheckCalculateVolPrt()
        {
            if (checkBoxIsCalculateVolPrt.Checked)
            {
                if (string.IsNullOrWhiteSpace(txtSampleCount.Text))
                {
                    MessageBox.Show(Common.Resource.Resource.SampleCountEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (checkBoxUpperFormula.Checked == false && checkBoxLowerFormula.Checked == false)
                {
                    MessageBox.Show(Common.Resource.Resource.UpperLowerNoChecck, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            if (checkBoxCapacityScatterCalculat.Checked)
            {
                if (string.IsNullOrWhiteSpace(txtCapStep.Text))
                {
                    MessageBox.Show(Common.Resource.Resource.stepID + Common.Resource.Resource.cannotBeEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (checkBoxCapUpperFormula.Checked == false && checkBoxCapLowerFormula.Checked == false)
                {
                    MessageBox.Show(Common.Resource.Resource.UpperLowerNoChecck, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            if (checkBoxChannelStatus.Checked && string.IsNullOrWhiteSpace(txtTime.Text))
            {
                MessageBox.Show(Common.Resource.Resource.Update + Common.Resource.Resource.timeInterval + Common.Resource.Resource.cannotBeEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // The factor checks test only each formula checkbox, not the group master, so a
            // checked formula with an empty factor fails even while its group is off.
            if (!CheckUpperFormula())
            {
                return false;
            }
            if (!CheckLowerFormula())
            {
                return false;
            }
            if (!CheckCapUpperFormula())
            {
                return false;
            }
            if (!CheckCapLowerFormula())
            {
                return false;
            }
            return true;
        }

        private bool CheckUpperFormula()
        {
            if (checkBoxUpperFormula.Checked && string.IsNullOrWhiteSpace(txtUpperLimit.Text))
            {
                MessageBox.Show(Common.Resource.Resource.UpperFactorEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        private bool CheckLowerFormula()
        {
            if (checkBoxLowerFormula.Checked && string.IsNullOrWhiteSpace(txtLowerLimit.Text))
            {
                MessageBox.Show(Common.Resource.Resource.LowerFactorEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The capacity factor checks reuse the voltage factor messages, so the message alone does
        /// not say which group failed.
        /// </summary>
        private bool CheckCapUpperFormula()
        {
            if (checkBoxCapUpperFormula.Checked && string.IsNullOrWhiteSpace(txtCapUpperLimit.Text))
            {
                MessageBox.Show(Common.Resource.Resource.UpperFactorEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        private bool CheckCapLowerFormula()
        {
            if (checkBoxCapLowerFormula.Checked && string.IsNullOrWhiteSpace(txtCapLowerLimit.Text))
            {
                MessageBox.Show(Common.Resource.Resource.LowerFactorEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查电压步次不能为空
        /// </summary>
        /// <returns></returns>
        private bool CheckEliminateVoltStep()
        {
            // Applies only when both voltage calculation and step removal are on. Split keeps
            // empty pieces: "2-5" gives ["2","5"] and passes, while "2--5", "2-5-" and an empty
            // box each produce an empty piece and fail. Pieces are not checked to be numbers, so
            // "2-a" passes.
            if (checkBoxIsCalculateVolPrt.Checked && checkBoxDelVolt.Checked)
            {
                string[] str = textBoxDelVolt.Text.Split('-');
                // Count() is the LINQ extension over the array, which is why System.Linq is
                // imported; the loop stops at the first blank piece.
                for (int i = 0; i < str.Count(); i++)
                {
                    if (string.IsNullOrWhiteSpace(str[i]))
                    {
                        MessageBox.Show(Common.Resource.Resource.VoltStepIsNull, //电压步次不能为空
                            Common.Resource.Resource.error,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        return false;
                    }
                }
            }
            return true;
        }

        #region AutoLineConfigTestParam 组件设计器生成的代码
        /// <summary>
        /// Disposes the designer container, which owns toolTip1, before the base form releases its
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds and nests the controls, wires the CheckedChanged and Click handlers and sets the
        /// initial state that SetConfig later overrides: all four bordered group boxes hidden, both
        /// browse buttons disabled and the export checkbox hidden. Input limits are set here as
        /// well. For example, txtCapStep is an integer box with Min 1 and Max 100, textPrtCount is
        /// a positive-integer box with Min 0 and Max 100, and the four factor boxes are Double
        /// inputs with Min 1. Checkboxes with no dependent control get no handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoLineConfigTestParam));
            this.groupPanelExportData = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblExportCoolIntervalUnit = new System.Windows.Forms.Label();
            this.txtExportCoolInterval = new CommonCtrl.LimitTextBox();
            this.checkBoxExportCoolData = new System.Windows.Forms.CheckBox();
            this.btnVersionFilePath = new System.Windows.Forms.Button();
            this.checkBoxVersionFilePath = new System.Windows.Forms.CheckBox();
            this.txtVersionFilePath = new System.Windows.Forms.TextBox();
            this.checkBoxDeleteHistoryData = new System.Windows.Forms.CheckBox();
            this.btnBackupDataDirectory = new System.Windows.Forms.Button();
            this.checkBoxBackupDataDirectory = new System.Windows.Forms.CheckBox();
            this.textBackupDataDirectory = new System.Windows.Forms.TextBox();
            this.checkBoxChannelState = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBoxCalculateVolPrt = new CommonCtrl.GroupBoxExBorder();
            this.txtRemoveCount = new CommonCtrl.LimitTextBox();
            this.lblRemoveCount = new System.Windows.Forms.Label();
            this.textBoxDelVolt = new System.Windows.Forms.TextBox();
            this.checkBoxDelVolt = new System.Windows.Forms.CheckBox();
            this.checkBoxLowerFormula = new System.Windows.Forms.CheckBox();
            this.checkBoxUpperFormula = new System.Windows.Forms.CheckBox();
            this.txtUpperLimit = new CommonCtrl.LimitTextBox();
            this.txtLowerLimit = new CommonCtrl.LimitTextBox();
            this.checkBoxIsCalculateVolPrt = new System.Windows.Forms.CheckBox();
            this.txtSampleCount = new CommonCtrl.LimitTextBox();
            this.labSampleCount = new System.Windows.Forms.Label();
            this.groupBoxCapScatterCalculat = new CommonCtrl.GroupBoxExBorder();
            this.labNoCalculate = new System.Windows.Forms.Label();
            this.txtTestCount = new CommonCtrl.LimitTextBox();
            this.labTestCount = new System.Windows.Forms.Label();
            this.checkBoxCapLowerFormula = new System.Windows.Forms.CheckBox();
            this.checkBoxCapUpperFormula = new System.Windows.Forms.CheckBox();
            this.txtCapUpperLimit = new CommonCtrl.LimitTextBox();
            this.txtCapLowerLimit = new CommonCtrl.LimitTextBox();
            this.checkBoxCapacityScatterCalculat = new System.Windows.Forms.CheckBox();
            this.txtCapStep = new CommonCtrl.LimitTextBox();
            this.labCapStep = new System.Windows.Forms.Label();
            this.groupBoxChannelStatus = new CommonCtrl.GroupBoxExBorder();
            this.lblms = new System.Windows.Forms.Label();
            this.lblData = new System.Windows.Forms.Label();
            this.txtTime = new CommonCtrl.LimitTextBox();
            this.checkBoxChannelStatus = new System.Windows.Forms.CheckBox();
            this.groupPrtCount = new CommonCtrl.GroupBoxExBorder();
            this.checkBoxsecondPrt = new System.Windows.Forms.CheckBox();
            this.checkBoxPrtCount = new System.Windows.Forms.CheckBox();
            this.lblPrtCountEx = new System.Windows.Forms.Label();
            this.textPrtCount = new CommonCtrl.LimitTextBox();
            this.checkBoxTip = new System.Windows.Forms.CheckBox();
            this.groupPanelExportData.SuspendLayout();
            this.groupBoxCalculateVolPrt.SuspendLayout();
            this.groupBoxCapScatterCalculat.SuspendLayout();
            this.groupBoxChannelStatus.SuspendLayout();
            this.groupPrtCount.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanelExportData
            // 
            this.groupPanelExportData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanelExportData.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelExportData.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelExportData.Controls.Add(this.lblExportCoolIntervalUnit);
            this.groupPanelExportData.Controls.Add(this.txtExportCoolInterval);
            this.groupPanelExportData.Controls.Add(this.checkBoxExportCoolData);
            this.groupPanelExportData.Controls.Add(this.btnVersionFilePath);
            this.groupPanelExportData.Controls.Add(this.checkBoxVersionFilePath);
            this.groupPanelExportData.Controls.Add(this.txtVersionFilePath);
            this.groupPanelExportData.Controls.Add(this.checkBoxDeleteHistoryData);
            this.groupPanelExportData.Controls.Add(this.btnBackupDataDirectory);
            this.groupPanelExportData.Controls.Add(this.checkBoxBackupDataDirectory);
            this.groupPanelExportData.Controls.Add(this.textBackupDataDirectory);
            this.groupPanelExportData.Controls.Add(this.checkBoxChannelState);
            this.groupPanelExportData.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanelExportData.DrawTitleBox = false;
            this.groupPanelExportData.Location = new System.Drawing.Point(12, 9);
            this.groupPanelExportData.Name = "groupPanelExportData";
            this.groupPanelExportData.Size = new System.Drawing.Size(409, 148);
            this.groupPanelExportData.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanelExportData.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanelExportData.Style.BackColorGradientAngle = 90;
            this.groupPanelExportData.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelExportData.Style.BorderBottomWidth = 1;
            this.groupPanelExportData.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelExportData.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelExportData.Style.BorderLeftWidth = 1;
            this.groupPanelExportData.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelExportData.Style.BorderRightWidth = 1;
            this.groupPanelExportData.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelExportData.Style.BorderTopWidth = 1;
            this.groupPanelExportData.Style.CornerDiameter = 4;
            this.groupPanelExportData.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelExportData.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelExportData.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanelExportData.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelExportData.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelExportData.TabIndex = 68;
            this.groupPanelExportData.Text = "导出数据";
            // 
            // lblExportCoolIntervalUnit
            // 
            this.lblExportCoolIntervalUnit.AutoSize = true;
            this.lblExportCoolIntervalUnit.Location = new System.Drawing.Point(228, 53);
            this.lblExportCoolIntervalUnit.Name = "lblExportCoolIntervalUnit";
            this.lblExportCoolIntervalUnit.Size = new System.Drawing.Size(17, 12);
            this.lblExportCoolIntervalUnit.TabIndex = 97;
            this.lblExportCoolIntervalUnit.Text = "s)";
            // 
            // txtExportCoolInterval
            // 
            this.txtExportCoolInterval.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtExportCoolInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtExportCoolInterval.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtExportCoolInterval.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtExportCoolInterval.Location = new System.Drawing.Point(169, 48);
            this.txtExportCoolInterval.MaxLength = 2;
            this.txtExportCoolInterval.Min = 0D;
            this.txtExportCoolInterval.Name = "txtExportCoolInterval";
            this.txtExportCoolInterval.Size = new System.Drawing.Size(54, 23);
            this.txtExportCoolInterval.TabIndex = 98;
            this.txtExportCoolInterval.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtExportCoolInterval.TextEncode")));
            this.txtExportCoolInterval.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // checkBoxExportCoolData
            // 
            this.checkBoxExportCoolData.AutoSize = true;
            this.checkBoxExportCoolData.Location = new System.Drawing.Point(12, 51);
            this.checkBoxExportCoolData.Name = "checkBoxExportCoolData";
            this.checkBoxExportCoolData.Size = new System.Drawing.Size(150, 16);
            this.checkBoxExportCoolData.TabIndex = 96;
            this.checkBoxExportCoolData.Text = "导出冷压数据(时间间隔";
            this.checkBoxExportCoolData.UseVisualStyleBackColor = true;
            this.checkBoxExportCoolData.Visible = false;
            this.checkBoxExportCoolData.CheckedChanged += new System.EventHandler(this.checkBoxExportCoolData_CheckedChanged);
            // 
            // btnVersionFilePath
            // 
            this.btnVersionFilePath.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnVersionFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnVersionFilePath.Enabled = false;
            this.btnVersionFilePath.Location = new System.Drawing.Point(370, 91);
            this.btnVersionFilePath.Name = "btnVersionFilePath";
            this.btnVersionFilePath.Size = new System.Drawing.Size(28, 23);
            this.btnVersionFilePath.TabIndex = 92;
            this.btnVersionFilePath.Text = "...";
            this.btnVersionFilePath.Click += new System.EventHandler(this.btnVersionFilePath_Click);
            // 
            // checkBoxVersionFilePath
            // 
            this.checkBoxVersionFilePath.AutoSize = true;
            this.checkBoxVersionFilePath.Location = new System.Drawing.Point(12, 95);
            this.checkBoxVersionFilePath.Name = "checkBoxVersionFilePath";
            this.checkBoxVersionFilePath.Size = new System.Drawing.Size(120, 16);
            this.checkBoxVersionFilePath.TabIndex = 91;
            this.checkBoxVersionFilePath.Text = "版本信息文件路径";
            this.checkBoxVersionFilePath.UseVisualStyleBackColor = true;
            this.checkBoxVersionFilePath.CheckedChanged += new System.EventHandler(this.checkBoxVersionFilePath_CheckedChanged);
            // 
            // txtVersionFilePath
            // 
            this.txtVersionFilePath.Location = new System.Drawing.Point(216, 92);
            this.txtVersionFilePath.Name = "txtVersionFilePath";
            this.txtVersionFilePath.Size = new System.Drawing.Size(154, 21);
            this.txtVersionFilePath.TabIndex = 90;
            // 
            // checkBoxDeleteHistoryData
            // 
            this.checkBoxDeleteHistoryData.AutoSize = true;
            this.checkBoxDeleteHistoryData.Location = new System.Drawing.Point(12, 28);
            this.checkBoxDeleteHistoryData.Name = "checkBoxDeleteHistoryData";
            this.checkBoxDeleteHistoryData.Size = new System.Drawing.Size(120, 16);
            this.checkBoxDeleteHistoryData.TabIndex = 89;
            this.checkBoxDeleteHistoryData.Text = "定时删除历史数据";
            this.checkBoxDeleteHistoryData.UseVisualStyleBackColor = true;
            // 
            // btnBackupDataDirectory
            // 
            this.btnBackupDataDirectory.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBackupDataDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBackupDataDirectory.Enabled = false;
            this.btnBackupDataDirectory.Location = new System.Drawing.Point(370, 2);
            this.btnBackupDataDirectory.Name = "btnBackupDataDirectory";
            this.btnBackupDataDirectory.Size = new System.Drawing.Size(28, 23);
            this.btnBackupDataDirectory.TabIndex = 88;
            this.btnBackupDataDirectory.Text = "...";
            this.btnBackupDataDirectory.Click += new System.EventHandler(this.btnBackupDataDirectory_Click);
            // 
            // checkBoxBackupDataDirectory
            // 
            this.checkBoxBackupDataDirectory.AutoSize = true;
            this.checkBoxBackupDataDirectory.Location = new System.Drawing.Point(12, 6);
            this.checkBoxBackupDataDirectory.Name = "checkBoxBackupDataDirectory";
            this.checkBoxBackupDataDirectory.Size = new System.Drawing.Size(96, 16);
            this.checkBoxBackupDataDirectory.TabIndex = 87;
            this.checkBoxBackupDataDirectory.Text = "备份数据目录";
            this.checkBoxBackupDataDirectory.UseVisualStyleBackColor = true;
            this.checkBoxBackupDataDirectory.CheckedChanged += new System.EventHandler(this.checkBoxBackupDataDirectory_CheckedChanged);
            // 
            // textBackupDataDirectory
            // 
            this.textBackupDataDirectory.Location = new System.Drawing.Point(216, 3);
            this.textBackupDataDirectory.Name = "textBackupDataDirectory";
            this.textBackupDataDirectory.Size = new System.Drawing.Size(154, 21);
            this.textBackupDataDirectory.TabIndex = 86;
            // 
            // checkBoxChannelState
            // 
            this.checkBoxChannelState.AutoSize = true;
            this.checkBoxChannelState.Location = new System.Drawing.Point(12, 72);
            this.checkBoxChannelState.Name = "checkBoxChannelState";
            this.checkBoxChannelState.Size = new System.Drawing.Size(144, 16);
            this.checkBoxChannelState.TabIndex = 79;
            this.checkBoxChannelState.Text = "导出ChannelState文件";
            this.checkBoxChannelState.UseVisualStyleBackColor = true;
            // 
            // groupBoxCalculateVolPrt
            // 
            this.groupBoxCalculateVolPrt.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.groupBoxCalculateVolPrt.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupBoxCalculateVolPrt.Controls.Add(this.txtRemoveCount);
            this.groupBoxCalculateVolPrt.Controls.Add(this.lblRemoveCount);
            this.groupBoxCalculateVolPrt.Controls.Add(this.textBoxDelVolt);
            this.groupBoxCalculateVolPrt.Controls.Add(this.checkBoxDelVolt);
            this.groupBoxCalculateVolPrt.Controls.Add(this.checkBoxLowerFormula);
            this.groupBoxCalculateVolPrt.Controls.Add(this.checkBoxUpperFormula);
            this.groupBoxCalculateVolPrt.Controls.Add(this.txtUpperLimit);
            this.groupBoxCalculateVolPrt.Controls.Add(this.txtLowerLimit);
            this.groupBoxCalculateVolPrt.Controls.Add(this.checkBoxIsCalculateVolPrt);
            this.groupBoxCalculateVolPrt.Controls.Add(this.txtSampleCount);
            this.groupBoxCalculateVolPrt.Controls.Add(this.labSampleCount);
            this.groupBoxCalculateVolPrt.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.groupBoxCalculateVolPrt.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupBoxCalculateVolPrt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.groupBoxCalculateVolPrt.Location = new System.Drawing.Point(12, 168);
            this.groupBoxCalculateVolPrt.Name = "groupBoxCalculateVolPrt";
            this.groupBoxCalculateVolPrt.Size = new System.Drawing.Size(409, 146);
            this.groupBoxCalculateVolPrt.TabIndex = 69;
            this.groupBoxCalculateVolPrt.TabStop = false;
            this.groupBoxCalculateVolPrt.Visible = false;
            // 
            // txtRemoveCount
            // 
            this.txtRemoveCount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtRemoveCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRemoveCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRemoveCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRemoveCount.Location = new System.Drawing.Point(268, 23);
            this.txtRemoveCount.MaxLength = 10;
            this.txtRemoveCount.Min = 1D;
            this.txtRemoveCount.Name = "txtRemoveCount";
            this.txtRemoveCount.Size = new System.Drawing.Size(59, 23);
            this.txtRemoveCount.TabIndex = 102;
            this.txtRemoveCount.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRemoveCount.TextEncode")));
            this.txtRemoveCount.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // lblRemoveCount
            // 
            this.lblRemoveCount.AutoEllipsis = true;
            this.lblRemoveCount.Location = new System.Drawing.Point(198, 28);
            this.lblRemoveCount.Name = "lblRemoveCount";
            this.lblRemoveCount.Size = new System.Drawing.Size(57, 18);
            this.lblRemoveCount.TabIndex = 101;
            this.lblRemoveCount.Text = "剔除数量";
            // 
            // textBoxDelVolt
            // 
            this.textBoxDelVolt.Location = new System.Drawing.Point(219, 111);
            this.textBoxDelVolt.Name = "textBoxDelVolt";
            this.textBoxDelVolt.Size = new System.Drawing.Size(154, 23);
            this.textBoxDelVolt.TabIndex = 99;
            // 
            // checkBoxDelVolt
            // 
            this.checkBoxDelVolt.AutoEllipsis = true;
            this.checkBoxDelVolt.Location = new System.Drawing.Point(12, 113);
            this.checkBoxDelVolt.Name = "checkBoxDelVolt";
            this.checkBoxDelVolt.Size = new System.Drawing.Size(180, 21);
            this.checkBoxDelVolt.TabIndex = 100;
            this.checkBoxDelVolt.Text = "剔除电压取值步次(2-5- ...)";
            this.checkBoxDelVolt.UseVisualStyleBackColor = true;
            this.checkBoxDelVolt.CheckedChanged += new System.EventHandler(this.checkBoxDelVolt_CheckedChanged);
            // 
            // checkBoxLowerFormula
            // 
            this.checkBoxLowerFormula.AutoEllipsis = true;
            this.checkBoxLowerFormula.Location = new System.Drawing.Point(12, 84);
            this.checkBoxLowerFormula.Name = "checkBoxLowerFormula";
            this.checkBoxLowerFormula.Size = new System.Drawing.Size(252, 21);
            this.checkBoxLowerFormula.TabIndex = 93;
            this.checkBoxLowerFormula.Text = "下限计算公式：下限(mean值) - Sigma  * ";
            this.checkBoxLowerFormula.UseVisualStyleBackColor = true;
            this.checkBoxLowerFormula.CheckedChanged += new System.EventHandler(this.checkBoxLowerFormula_CheckedChanged);
            // 
            // checkBoxUpperFormula
            // 
            this.checkBoxUpperFormula.AutoEllipsis = true;
            this.checkBoxUpperFormula.Location = new System.Drawing.Point(12, 55);
            this.checkBoxUpperFormula.Name = "checkBoxUpperFormula";
            this.checkBoxUpperFormula.Size = new System.Drawing.Size(252, 21);
            this.checkBoxUpperFormula.TabIndex = 92;
            this.checkBoxUpperFormula.Text = "上限计算公式：上限(mean值) + Sigma  * ";
            this.checkBoxUpperFormula.UseVisualStyleBackColor = true;
            this.checkBoxUpperFormula.CheckedChanged += new System.EventHandler(this.checkBoxUpperFormula_CheckedChanged);
            // 
            // txtUpperLimit
            // 
            this.txtUpperLimit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtUpperLimit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUpperLimit.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtUpperLimit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtUpperLimit.Location = new System.Drawing.Point(268, 53);
            this.txtUpperLimit.MaxLength = 10;
            this.txtUpperLimit.Min = 1D;
            this.txtUpperLimit.Name = "txtUpperLimit";
            this.txtUpperLimit.Size = new System.Drawing.Size(59, 23);
            this.txtUpperLimit.TabIndex = 32;
            this.txtUpperLimit.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtUpperLimit.TextEncode")));
            this.txtUpperLimit.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            // 
            // txtLowerLimit
            // 
            this.txtLowerLimit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtLowerLimit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLowerLimit.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtLowerLimit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtLowerLimit.Location = new System.Drawing.Point(268, 82);
            this.txtLowerLimit.MaxLength = 10;
            this.txtLowerLimit.Min = 1D;
            this.txtLowerLimit.Name = "txtLowerLimit";
            this.txtLowerLimit.Size = new System.Drawing.Size(59, 23);
            this.txtLowerLimit.TabIndex = 30;
            this.txtLowerLimit.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtLowerLimit.TextEncode")));
            this.txtLowerLimit.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            // 
            // checkBoxIsCalculateVolPrt
            // 
            this.checkBoxIsCalculateVolPrt.AutoSize = true;
            this.checkBoxIsCalculateVolPrt.ForeColor = System.Drawing.Color.Black;
            this.checkBoxIsCalculateVolPrt.Location = new System.Drawing.Point(6, 3);
            this.checkBoxIsCalculateVolPrt.Name = "checkBoxIsCalculateVolPrt";
            this.checkBoxIsCalculateVolPrt.Size = new System.Drawing.Size(147, 21);
            this.checkBoxIsCalculateVolPrt.TabIndex = 29;
            this.checkBoxIsCalculateVolPrt.Text = "启用动态计算电压保护";
            this.checkBoxIsCalculateVolPrt.UseVisualStyleBackColor = true;
            this.checkBoxIsCalculateVolPrt.CheckedChanged += new System.EventHandler(this.checkBoxIsCalculateVolPrt_CheckedChanged);
            // 
            // txtSampleCount
            // 
            this.txtSampleCount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtSampleCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSampleCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtSampleCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtSampleCount.Location = new System.Drawing.Point(108, 25);
            this.txtSampleCount.MaxLength = 10;
            this.txtSampleCount.Min = 1D;
            this.txtSampleCount.Name = "txtSampleCount";
            this.txtSampleCount.Size = new System.Drawing.Size(77, 23);
            this.txtSampleCount.TabIndex = 24;
            this.txtSampleCount.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtSampleCount.TextEncode")));
            this.txtSampleCount.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // labSampleCount
            // 
            this.labSampleCount.AutoEllipsis = true;
            this.labSampleCount.Location = new System.Drawing.Point(12, 30);
            this.labSampleCount.Name = "labSampleCount";
            this.labSampleCount.Size = new System.Drawing.Size(69, 18);
            this.labSampleCount.TabIndex = 23;
            this.labSampleCount.Text = "样本数量";
            // 
            // groupBoxCapScatterCalculat
            // 
            this.groupBoxCapScatterCalculat.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.groupBoxCapScatterCalculat.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupBoxCapScatterCalculat.Controls.Add(this.labNoCalculate);
            this.groupBoxCapScatterCalculat.Controls.Add(this.txtTestCount);
            this.groupBoxCapScatterCalculat.Controls.Add(this.labTestCount);
            this.groupBoxCapScatterCalculat.Controls.Add(this.checkBoxCapLowerFormula);
            this.groupBoxCapScatterCalculat.Controls.Add(this.checkBoxCapUpperFormula);
            this.groupBoxCapScatterCalculat.Controls.Add(this.txtCapUpperLimit);
            this.groupBoxCapScatterCalculat.Controls.Add(this.txtCapLowerLimit);
            this.groupBoxCapScatterCalculat.Controls.Add(this.checkBoxCapacityScatterCalculat);
            this.groupBoxCapScatterCalculat.Controls.Add(this.txtCapStep);
            this.groupBoxCapScatterCalculat.Controls.Add(this.labCapStep);
            this.groupBoxCapScatterCalculat.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.groupBoxCapScatterCalculat.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupBoxCapScatterCalculat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.groupBoxCapScatterCalculat.Location = new System.Drawing.Point(12, 320);
            this.groupBoxCapScatterCalculat.Name = "groupBoxCapScatterCalculat";
            this.groupBoxCapScatterCalculat.Size = new System.Drawing.Size(409, 109);
            this.groupBoxCapScatterCalculat.TabIndex = 94;
            this.groupBoxCapScatterCalculat.TabStop = false;
            this.groupBoxCapScatterCalculat.Visible = false;
            // 
            // labNoCalculate
            // 
            this.labNoCalculate.AutoEllipsis = true;
            this.labNoCalculate.Location = new System.Drawing.Point(333, 27);
            this.labNoCalculate.Name = "labNoCalculate";
            this.labNoCalculate.Size = new System.Drawing.Size(70, 17);
            this.labNoCalculate.TabIndex = 96;
            this.labNoCalculate.Text = "不进行计算";
            // 
            // txtTestCount
            // 
            this.txtTestCount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtTestCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTestCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTestCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtTestCount.Location = new System.Drawing.Point(269, 21);
            this.txtTestCount.MaxLength = 10;
            this.txtTestCount.Min = 1D;
            this.txtTestCount.Name = "txtTestCount";
            this.txtTestCount.Size = new System.Drawing.Size(58, 23);
            this.txtTestCount.TabIndex = 95;
            this.txtTestCount.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTestCount.TextEncode")));
            this.txtTestCount.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // labTestCount
            // 
            this.labTestCount.AutoEllipsis = true;
            this.labTestCount.Location = new System.Drawing.Point(191, 25);
            this.labTestCount.Name = "labTestCount";
            this.labTestCount.Size = new System.Drawing.Size(79, 18);
            this.labTestCount.TabIndex = 94;
            this.labTestCount.Text = "测试次数 <=";
            // 
            // checkBoxCapLowerFormula
            // 
            this.checkBoxCapLowerFormula.AutoEllipsis = true;
            this.checkBoxCapLowerFormula.Location = new System.Drawing.Point(12, 78);
            this.checkBoxCapLowerFormula.Name = "checkBoxCapLowerFormula";
            this.checkBoxCapLowerFormula.Size = new System.Drawing.Size(252, 21);
            this.checkBoxCapLowerFormula.TabIndex = 93;
            this.checkBoxCapLowerFormula.Text = "下限计算公式：下限(mean值) - Sigma  * ";
            this.checkBoxCapLowerFormula.UseVisualStyleBackColor = true;
            this.checkBoxCapLowerFormula.CheckedChanged += new System.EventHandler(this.checkBoxCapLowerFormula_CheckedChanged);
            // 
            // checkBoxCapUpperFormula
            // 
            this.checkBoxCapUpperFormula.AutoEllipsis = true;
            this.checkBoxCapUpperFormula.Location = new System.Drawing.Point(12, 52);
            this.checkBoxCapUpperFormula.Name = "checkBoxCapUpperFormula";
            this.checkBoxCapUpperFormula.Size = new System.Drawing.Size(252, 21);
            this.checkBoxCapUpperFormula.TabIndex = 92;
            this.checkBoxCapUpperFormula.Text = "上限计算公式：上限(mean值) + Sigma  * ";
            this.checkBoxCapUpperFormula.UseVisualStyleBackColor = true;
            this.checkBoxCapUpperFormula.CheckedChanged += new System.EventHandler(this.checkBoxCapUpperFormula_CheckedChanged);
            // 
            // txtCapUpperLimit
            // 
            this.txtCapUpperLimit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCapUpperLimit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCapUpperLimit.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCapUpperLimit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCapUpperLimit.Location = new System.Drawing.Point(268, 50);
            this.txtCapUpperLimit.MaxLength = 10;
            this.txtCapUpperLimit.Min = 1D;
            this.txtCapUpperLimit.Name = "txtCapUpperLimit";
            this.txtCapUpperLimit.Size = new System.Drawing.Size(59, 23);
            this.txtCapUpperLimit.TabIndex = 32;
            this.txtCapUpperLimit.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCapUpperLimit.TextEncode")));
            this.txtCapUpperLimit.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            // 
            // txtCapLowerLimit
            // 
            this.txtCapLowerLimit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCapLowerLimit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCapLowerLimit.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCapLowerLimit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCapLowerLimit.Location = new System.Drawing.Point(268, 76);
            this.txtCapLowerLimit.MaxLength = 10;
            this.txtCapLowerLimit.Min = 1D;
            this.txtCapLowerLimit.Name = "txtCapLowerLimit";
            this.txtCapLowerLimit.Size = new System.Drawing.Size(59, 23);
            this.txtCapLowerLimit.TabIndex = 30;
            this.txtCapLowerLimit.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCapLowerLimit.TextEncode")));
            this.txtCapLowerLimit.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            // 
            // checkBoxCapacityScatterCalculat
            // 
            this.checkBoxCapacityScatterCalculat.AutoSize = true;
            this.checkBoxCapacityScatterCalculat.ForeColor = System.Drawing.Color.Black;
            this.checkBoxCapacityScatterCalculat.Location = new System.Drawing.Point(6, 0);
            this.checkBoxCapacityScatterCalculat.Name = "checkBoxCapacityScatterCalculat";
            this.checkBoxCapacityScatterCalculat.Size = new System.Drawing.Size(123, 21);
            this.checkBoxCapacityScatterCalculat.TabIndex = 29;
            this.checkBoxCapacityScatterCalculat.Text = "启用容量散点计算";
            this.checkBoxCapacityScatterCalculat.UseVisualStyleBackColor = true;
            this.checkBoxCapacityScatterCalculat.CheckedChanged += new System.EventHandler(this.checkBoxCapacityScatterCalculat_CheckedChanged);
            // 
            // txtCapStep
            // 
            this.txtCapStep.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCapStep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCapStep.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCapStep.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCapStep.Location = new System.Drawing.Point(108, 23);
            this.txtCapStep.Max = 100D;
            this.txtCapStep.MaxLength = 10;
            this.txtCapStep.Min = 1D;
            this.txtCapStep.Name = "txtCapStep";
            this.txtCapStep.Size = new System.Drawing.Size(77, 23);
            this.txtCapStep.TabIndex = 24;
            this.txtCapStep.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCapStep.TextEncode")));
            this.txtCapStep.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // labCapStep
            // 
            this.labCapStep.AutoEllipsis = true;
            this.labCapStep.Location = new System.Drawing.Point(12, 27);
            this.labCapStep.Name = "labCapStep";
            this.labCapStep.Size = new System.Drawing.Size(81, 17);
            this.labCapStep.TabIndex = 23;
            this.labCapStep.Text = "容量取值步次";
            // 
            // groupBoxChannelStatus
            // 
            this.groupBoxChannelStatus.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.groupBoxChannelStatus.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupBoxChannelStatus.Controls.Add(this.lblms);
            this.groupBoxChannelStatus.Controls.Add(this.lblData);
            this.groupBoxChannelStatus.Controls.Add(this.txtTime);
            this.groupBoxChannelStatus.Controls.Add(this.checkBoxChannelStatus);
            this.groupBoxChannelStatus.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.groupBoxChannelStatus.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupBoxChannelStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.groupBoxChannelStatus.Location = new System.Drawing.Point(12, 435);
            this.groupBoxChannelStatus.Name = "groupBoxChannelStatus";
            this.groupBoxChannelStatus.Size = new System.Drawing.Size(409, 55);
            this.groupBoxChannelStatus.TabIndex = 97;
            this.groupBoxChannelStatus.TabStop = false;
            this.groupBoxChannelStatus.Visible = false;
            // 
            // lblms
            // 
            this.lblms.AutoSize = true;
            this.lblms.Location = new System.Drawing.Point(195, 27);
            this.lblms.Name = "lblms";
            this.lblms.Size = new System.Drawing.Size(25, 17);
            this.lblms.TabIndex = 97;
            this.lblms.Text = "ms";
            // 
            // lblData
            // 
            this.lblData.AutoSize = true;
            this.lblData.Location = new System.Drawing.Point(13, 27);
            this.lblData.Name = "lblData";
            this.lblData.Size = new System.Drawing.Size(80, 17);
            this.lblData.TabIndex = 96;
            this.lblData.Text = "更新时间间隔";
            // 
            // txtTime
            // 
            this.txtTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtTime.Location = new System.Drawing.Point(108, 22);
            this.txtTime.MaxLength = 10;
            this.txtTime.Min = 1D;
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(77, 23);
            this.txtTime.TabIndex = 95;
            this.txtTime.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTime.TextEncode")));
            this.txtTime.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            // 
            // checkBoxChannelStatus
            // 
            this.checkBoxChannelStatus.AutoSize = true;
            this.checkBoxChannelStatus.ForeColor = System.Drawing.Color.Black;
            this.checkBoxChannelStatus.Location = new System.Drawing.Point(6, 0);
            this.checkBoxChannelStatus.Name = "checkBoxChannelStatus";
            this.checkBoxChannelStatus.Size = new System.Drawing.Size(75, 21);
            this.checkBoxChannelStatus.TabIndex = 29;
            this.checkBoxChannelStatus.Text = "通道状态";
            this.checkBoxChannelStatus.UseVisualStyleBackColor = true;
            this.checkBoxChannelStatus.CheckedChanged += new System.EventHandler(this.checkBoxChannelStatus_CheckedChanged);
            // 
            // groupPrtCount
            // 
            this.groupPrtCount.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.groupPrtCount.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupPrtCount.Controls.Add(this.checkBoxsecondPrt);
            this.groupPrtCount.Controls.Add(this.checkBoxPrtCount);
            this.groupPrtCount.Controls.Add(this.lblPrtCountEx);
            this.groupPrtCount.Controls.Add(this.textPrtCount);
            this.groupPrtCount.Controls.Add(this.checkBoxTip);
            this.groupPrtCount.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.groupPrtCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupPrtCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.groupPrtCount.Location = new System.Drawing.Point(12, 498);
            this.groupPrtCount.Name = "groupPrtCount";
            this.groupPrtCount.Size = new System.Drawing.Size(409, 74);
            this.groupPrtCount.TabIndex = 98;
            this.groupPrtCount.TabStop = false;
            this.groupPrtCount.Visible = false;
            // 
            // checkBoxsecondPrt
            // 
            this.checkBoxsecondPrt.AutoSize = true;
            this.checkBoxsecondPrt.Location = new System.Drawing.Point(9, 20);
            this.checkBoxsecondPrt.Name = "checkBoxsecondPrt";
            this.checkBoxsecondPrt.Size = new System.Drawing.Size(99, 21);
            this.checkBoxsecondPrt.TabIndex = 98;
            this.checkBoxsecondPrt.Text = "二次保护报警";
            this.checkBoxsecondPrt.UseVisualStyleBackColor = true;
            // 
            // checkBoxPrtCount
            // 
            this.checkBoxPrtCount.AutoSize = true;
            this.checkBoxPrtCount.Location = new System.Drawing.Point(8, 44);
            this.checkBoxPrtCount.Name = "checkBoxPrtCount";
            this.checkBoxPrtCount.Size = new System.Drawing.Size(112, 21);
            this.checkBoxPrtCount.TabIndex = 97;
            this.checkBoxPrtCount.Text = "保护通道个数 ≥";
            this.checkBoxPrtCount.UseVisualStyleBackColor = true;
            this.checkBoxPrtCount.CheckedChanged += new System.EventHandler(this.checkBoxPrtCount_CheckedChanged);
            // 
            // lblPrtCountEx
            // 
            this.lblPrtCountEx.AutoSize = true;
            this.lblPrtCountEx.Location = new System.Drawing.Point(266, 47);
            this.lblPrtCountEx.Name = "lblPrtCountEx";
            this.lblPrtCountEx.Size = new System.Drawing.Size(56, 17);
            this.lblPrtCountEx.TabIndex = 32;
            this.lblPrtCountEx.Text = "个时报警";
            // 
            // textPrtCount
            // 
            this.textPrtCount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.textPrtCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textPrtCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.textPrtCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.textPrtCount.Location = new System.Drawing.Point(219, 41);
            this.textPrtCount.Max = 100D;
            this.textPrtCount.Min = 0D;
            this.textPrtCount.Name = "textPrtCount";
            this.textPrtCount.Size = new System.Drawing.Size(36, 23);
            this.textPrtCount.TabIndex = 31;
            this.textPrtCount.TextEncode = ((System.Text.Encoding)(resources.GetObject("textPrtCount.TextEncode")));
            this.textPrtCount.TextInputType = CommonCtrl.LimitTextBox.InputType.Positiveint;
            // 
            // checkBoxTip
            // 
            this.checkBoxTip.AutoSize = true;
            this.checkBoxTip.ForeColor = System.Drawing.Color.Black;
            this.checkBoxTip.Location = new System.Drawing.Point(6, 0);
            this.checkBoxTip.Name = "checkBoxTip";
            this.checkBoxTip.Size = new System.Drawing.Size(99, 21);
            this.checkBoxTip.TabIndex = 29;
            this.checkBoxTip.Text = "通道保护报警";
            this.checkBoxTip.UseVisualStyleBackColor = true;
            this.checkBoxTip.CheckedChanged += new System.EventHandler(this.checkBoxTip_CheckedChanged);
            // 
            // AutoLineConfigTestParam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(433, 592);
            this.Controls.Add(this.groupPrtCount);
            this.Controls.Add(this.groupBoxChannelStatus);
            this.Controls.Add(this.groupBoxCapScatterCalculat);
            this.Controls.Add(this.groupBoxCalculateVolPrt);
            this.Controls.Add(this.groupPanelExportData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AutoLineConfigTestParam";
            this.Text = "AutoLineConfigTestParam";
            this.groupPanelExportData.ResumeLayout(false);
            this.groupPanelExportData.PerformLayout();
            this.groupBoxCalculateVolPrt.ResumeLayout(false);
            this.groupBoxCalculateVolPrt.PerformLayout();
            this.groupBoxCapScatterCalculat.ResumeLayout(false);
            this.groupBoxCapScatterCalculat.PerformLayout();
            this.groupBoxChannelStatus.ResumeLayout(false);
            this.groupBoxChannelStatus.PerformLayout();
            this.groupPrtCount.ResumeLayout(false);
            this.groupPrtCount.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
