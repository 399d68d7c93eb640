/*
 * Edits one settings page of a WinForms configuration dialog by moving values between its controls
 * and the shared `_sysConfig` object. `SetConfig` pushes `_sysConfig` into the controls, then
 * enables or disables them by checkbox state and by the current user's permission. `GetConfig`
 * reads the controls back into `_sysConfig`, parsing numeric text and clamping or defaulting
 * values that fall out of range. `OnApply` validates combinations of checkboxes and text before an
 * apply is allowed, and stops at the first failing group with a message box. Several checkboxes
 * map to their setting inverted, so checked means the stored flag is false.
 */
using System;
using System.Windows.Forms;
using Common;
using Common.Resource;

namespace BTS.MiniCell352.Config
{
    public partial class AutoLineConfigStay : AutoLineConfigForm
    {
        private System.ComponentModel.IContainer components;
        private Panel pnlConfigStay;
        /// <summary>
        /// `radioDoubleSide` and `radioSingleSide` act as a pair: `SetConfig` checks exactly one of
        /// them from `IsDoubleSide`, while `GetConfig` reads only `radioDoubleSide.Checked` back.
        /// </summary>
        private RadioButton radioDoubleSide;
        /// <summary>
        /// Holds `MatchStartPos`; in `GetConfig` a parsed value below 1 becomes 1, and text that
        /// does not parse leaves the stored value unchanged.
        /// </summary>
        private CommonCtrl.LimitTextBox TextMatchStartPos;
        /// <summary>
        /// Mirrors `MatchBarcodeAndStepName` directly; `SetConfig` calls `BarcodeAndStepNameCheck`
        /// after this box and both match positions have been filled.
        /// </summary>
        private CheckBox checkBarcodeAndStepName;
        private DevComponents.DotNetBar.Controls.GroupPanel groupBarcodeType;
        private RadioButton radioSingleSide;
        private CheckBox checkBoxFixBefore;
        private Label lblNGCountEx;
        private DevComponents.DotNetBar.Controls.GroupPanel groupBarcodeTray;
        /// <summary>
        /// Stored inverted: checked writes `KeepBarcode = false` in `GetConfig`, and `SetConfig`
        /// checks it when `KeepBarcode` is false.
        /// </summary>
        private CheckBox checkBoxMoveBarcode;
        /// <summary>
        /// Stored inverted against `BarcodeCntDetect`, in the same way as `checkBoxMoveBarcode`.
        /// </summary>
        private CheckBox checkBoxBarcode;
        private DevComponents.DotNetBar.Controls.GroupPanel groupFixBefore;
        private ToolTip toolTip1;
        private Label lblLayerProtectNoEx;
        private Label llblLayerProtectNo;
        private DevComponents.DotNetBar.Controls.GroupPanel grpLayerProtect;
        /// <summary>
        /// Holds `LayerProtectCount`; a negative parsed value is stored as 0.
        /// </summary>
        private CommonCtrl.LimitTextBox txtLayerProtectNo;
        private Label lblOpenBedWaitTime;
        /// <summary>
        /// Holds `OpenBedWaitTime`; a negative parsed value is replaced by 300 rather than clamped
        /// to 0.
        /// </summary>
        private CommonCtrl.LimitTextBox txtOpenBedWaitTime;
        private Label lblWait;
        private Label lblFPress;
        private Label lblOpenBedPrt;
        /// <summary>
        /// The pressure and temperature range boxes (IC and AG min and max, plus the two time-outs)
        /// are copied as raw text, so `GetConfig` stores whatever is typed without parsing or range
        /// checks.
        /// </summary>
        private CommonCtrl.LimitTextBox textAGPressMin;
        private Label lblPressTrayCapValue;
        private CommonCtrl.LimitTextBox textICPressMax;
        private Label lblPressTrayFormTo;
        private CommonCtrl.LimitTextBox textICPressMin;
        private Label lblPressTrayFormValue;
        private Label lblPressTrayTimeOutUnit;
        private CommonCtrl.LimitTextBox textPressTimeOut;
        private Label lblPressTrayTimeOut;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPressTray;
        private Label lblPressTrayCapUnit;
        private Label lblPressTrayFormUnit;
        private CommonCtrl.LimitTextBox textAGPressMax;
        private Label lblPressTrayCapTo;
        private Label lblNGCount;
        /// <summary>
        /// Holds `FPress`; a negative parsed value is stored as 0.
        /// </summary>
        private CommonCtrl.LimitTextBox txtFPress;
        private CheckBox chkTempRange;
        /// <summary>
        /// Governs `lmtxtAutoLock`, `lmtxtNormalProduct` and `lmtxtNormal2Product`: `SetConfig`
        /// enables all three only when this is checked, and `OnApply` refuses `ckb_StepID` without
        /// it.
        /// </summary>
        private CheckBox chkAutoLock;
        private DevComponents.DotNetBar.Controls.GroupPanel grpAutoLock;
        /// <summary>
        /// Holds `NormalProductNumbel2`; if its text does not parse, `GetConfig` copies
        /// `NormalProductNumbel` into it instead.
        /// </summary>
        private CommonCtrl.LimitTextBox lmtxtNormal2Product;
        private CheckBox ckb_DCVoltValue;
        private CheckBox chkNegativeCCLock;
        private Label lblNormalProduct;
        private CommonCtrl.LimitTextBox lmtxtNormalProduct;
        private Label lblAutoLock;
        /// <summary>
        /// Holds `NgCount`; `GetConfig` raises a parsed value below 1 to 1, so 0 or -5 is stored as
        /// 1.
        /// </summary>
        private CommonCtrl.LimitTextBox lmtxtAutoLock;
        private CommonCtrl.LimitTextBox textAGTempMax;
        private Label lblTempTrayCapTo;
        private CommonCtrl.LimitTextBox textAGTempMin;
        private Label lblTempTrayCapValue;
        private CommonCtrl.LimitTextBox textICTempMax;
        private Label lblTempTrayFormTo;
        private DevComponents.DotNetBar.Controls.GroupPanel grpTempRange;
        private Label lblRetestProtectedChlNoEx;
        private Label lblRetestProtectedChlNo;
        /// <summary>
        /// Holds `MaxRetestProtectChlCount`; unlike `textNGCount`, a parsed negative number is
        /// stored as is.
        /// </summary>
        private CommonCtrl.LimitTextBox textRetestProtectedChlNo;
        private Label lblProtectedChlNoEx;
        private Label lblProtectedChlNo;
        private CommonCtrl.LimitTextBox textProtectedChlNo;
        private Label lblTempTrayFormUnit;
        private DevComponents.DotNetBar.Controls.GroupPanel groupChlProtNotExport;
        private Label lblTempTrayCapUnit;
        private DevComponents.DotNetBar.Controls.GroupPanel groupNGCount;
        /// <summary>
        /// Holds `MinNGCountToAllNG`; a parsed negative value is stored as 0.
        /// </summary>
        private CommonCtrl.LimitTextBox textNGCount;
        private CommonCtrl.LimitTextBox textICTempMin;
        private Label lblTempTrayFormValue;
        private Label lblTempTrayTimeOutUnit;
        private CommonCtrl.LimitTextBox textTempTimeOut;
        private DevComponents.DotNetBar.Controls.GroupPanel groupTempTray;
        private Label lblTempTrayTimeOut;
        private DevComponents.DotNetBar.Controls.GroupPanel grpOpenBedPrt;
        /// <summary>
        /// Holds `TotalProductNumbel2`; unparseable text makes it copy `TotalProductNumbel`, in the
        /// same way as the per-channel pair.
        /// </summary>
        private CommonCtrl.LimitTextBox lmtxtTotal2Product;
        private Label lblTotalProduct;
        private CommonCtrl.LimitTextBox lmtxtTotalProduct;
        private Label lblTotalLock;
        /// <summary>
        /// Holds `NgTotalCount`; parsed values below 1 are raised to 1.
        /// </summary>
        private CommonCtrl.LimitTextBox limitTotalLock;
        /// <summary>
        /// Enables or disables `limitTotalLock`, `lmtxtTotalProduct` and `lmtxtTotal2Product`
        /// together in `SetConfig`.
        /// </summary>
        private CheckBox checkBoxTotalLock;
        private CommonCtrl.PanelExBorder pnlTotalLock;
        private CommonCtrl.PanelExBorder pnlAutoLock;
        private DevComponents.DotNetBar.Controls.GroupPanel grpCheckNumberSteps;
        /// <summary>
        /// Stored inverted as `anti_IsCheckNumberSteps`: checked means the stored flag is false.
        /// </summary>
        private CheckBox ckbCheckNumberSteps;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelStepStaySet;
        private CheckBox checkBoxStepFileNameStay;
        /// <summary>
        /// Stored inverted as `NoJudegStepDirHorL`.
        /// </summary>
        private CheckBox checkBoxJudgeStepDirHOrL;
        private CommonCtrl.GroupBoxExBorder grpLockEnabledchlDataSampleNip;
        private Button btnlecds_StoreDirectory;
        private Label lbllecds_FileIntervalDaysR;
        private Label lbllecds_SamplingFrequencyR;
        private CommonCtrl.LimitTextBox txtlecds_FileIntervalDays;
        private CommonCtrl.LimitTextBox txtlecds_StoreDirectory;
        private CommonCtrl.LimitTextBox txtlecds_SamplingFrequency;
        private Label lbllecds_FileIntervalDays;
        private Label lbllecds_StoreDirectory;
        private Label lbllecds_SamplingFrequency;
        /// <summary>
        /// When checked, `OnApply` requires the sampling frequency and interval-days boxes to be
        /// non-blank and the store directory to exist on disk.
        /// </summary>
        private CheckBox ckbLockEnabledchlDataSampleNip;
        /// <summary>
        /// Holds `MatchEndPos`; a parsed value below 1 becomes 3, not 1 as for the start position.
        /// </summary>
        private CommonCtrl.LimitTextBox TextMatchEndPos;
        private DevComponents.DotNetBar.Controls.GroupPanel grpNoAllowOperaVacuum;
        private CheckBox ckbLeakNoAllowOperaVacuum;
        private CheckBox ckbWallNoAllowOperaVacuum;
        /// <summary>
        /// Mirrors `IsStepCountNG`; `OnApply` rejects it being checked while `chkAutoLock` is
        /// unchecked.
        /// </summary>
        private CheckBox ckb_StepID;
        private Label label3;
        private Label lblEndPoint;
        private Label lblStartPoint;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelAlarm;
        private CommonCtrl.PanelExBorder panelTotalAutoAlarm;
        private CheckBox checkBoxTotalAutoAlarm;
        private CommonCtrl.LimitTextBox txtTotalNgCount;
        private Label labTotalNgCount;
        private CommonCtrl.PanelExBorder panelAutoAlarm;
        private CheckBox checkBoxAutoAlarm;
        /// <summary>
        /// Text for `NgCountAlarm`; `OnApply` rejects it blank when `checkBoxAutoAlarm` is checked,
        /// and `GetConfig` stores 0 when it does not parse.
        /// </summary>
        private CommonCtrl.LimitTextBox txtNgCount;
        private Label labNgCount;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelMix;
        private Label label1;
        private Label lblMixEnd;
        private Label label4;
        private CommonCtrl.LimitTextBox txtMixEnd;
        private CommonCtrl.LimitTextBox txtMixStart;
        /// <summary>
        /// Mirrors `CheckMixStart`; its state is passed to `MixEnanle` at the end of the loading
        /// sequence in `SetConfig`.
        /// </summary>
        private CheckBox chkboxMix;
        private CheckBox checkBoxAllProtected;
        private CommonCtrl.PanelExBorder panelExBorder1;
        private CheckBox checkBoxSingleChlAddNgAlarm;
        /// <summary>
        /// Text for `SingleChlAddNgAlarm`; `GetConfig` writes the parsed number back, so "abc" is
        /// replaced by "0" in the box.
        /// </summary>
        private CommonCtrl.LimitTextBox txtSingleChlAddNgCount;
        private Label lblSingleChlAddNgCount;
        private CommonCtrl.GroupBoxExBorder groupBoxDisengageSample;
        private Button btnDisengageSampleDir;
        private Label lblDisengageSampleCreateFileIntervalUnit;
        private Label lblDisengageSampleUnit;
        private CommonCtrl.LimitTextBox txtDisengageSampleCreateFileInterval;
        private CommonCtrl.LimitTextBox txtDisengageSampleDir;
        private CommonCtrl.LimitTextBox txtDisengageSample;
        private Label lblDisengageSampleCreateFileInterval;
        private Label lblDisengageSampleDir;
        private Label lblDisengageSample;
        /// <summary>
        /// When checked, `OnApply` requires `txtDisengageSample` and
        /// `txtDisengageSampleCreateFileInterval` to be filled and `txtDisengageSampleDir` to name
        /// an existing directory.
        /// </summary>
        private CheckBox checkBoxDisengageSample;

        public AutoLineConfigStay()
        {
            // Controls must exist before `RefreshLanguage` can set their texts, so the designer
            // setup runs first.
            InitializeComponent();
            RefreshLanguage();
        }

        /// <summary>
        ///点apply时的配置
        /// </summary>
        /// <returns>是否允许apply</returns>
        public override bool OnApply()
        {
            // Checked in order, and the first failing rule shows its message and returns false, so
            // later rules are not reported until this one passes.
            if (ckb_StepID.Checked && !chkAutoLock.Checked)
            {
                MessageBox.Show(Resource.Not + Resource.select + Resource.ConfigStayText6, Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            // Each alarm box may be left blank only while its checkbox is off; whitespace-only
            // text counts as blank.
            if(this.checkBoxAutoAlarm.Checked && string.IsNullOrWhiteSpace(txtNgCount.Text))
            {
                MessageBox.Show(string.Format(Resource1.HasCheckedNGNumberIsEmpty, checkBoxAutoAlarm.Text), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            if(this.checkBoxTotalAutoAlarm.Checked && string.IsNullOrWhiteSpace(txtTotalNgCount.Text))
            {
                MessageBox.Show(string.Format(Resource1.HasCheckedNGNumberIsEmpty, checkBoxTotalAutoAlarm.Text), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            if(this.checkBoxSingleChlAddNgAlarm.Checked && string.IsNullOrWhiteSpace(txtSingleChlAddNgCount.Text))
            {
                MessageBox.Show(string.Format(Resource1.HasCheckedNGNumberIsEmpty, checkBoxSingleChlAddNgAlarm.Text), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            // Unlike the single checks above, this group collects every problem into `lstMsg` so
            // one message reports all of them.
            if (this.ckbLockEnabledchlDataSampleNip.Checked)
            {
                System.Collections.Generic.List<string> lstMsg = new System.Collections.Generic.List<string>();

                if(string.IsNullOrWhiteSpace(txtlecds_SamplingFrequency.Text))
                {
                    lstMsg.Add(string.Format(Resource1.empty, "采样频率"));
                }

                // A blank path and a path that does not exist produce the same message;
                // `Directory.Exists` also returns false for a path that names a file.
                if (string.IsNullOrWhiteSpace(txtlecds_StoreDirectory.Text) 
                    || !System.IO.Directory.Exists(txtlecds_StoreDirectory.Text))
                {
                    lstMsg.Add(string.Format(Resource1.DonotExist, "存储目录"));
                }

                if (string.IsNullOrWhiteSpace(txtlecds_FileIntervalDays.Text) )
                {
                    lstMsg.Add(string.Format(Resource1.empty, "文件生成间隔天数"));
                }

                if (lstMsg.Count > 0)
                {
                    // The messages are joined with commas after a fixed prefix; for example, a
                    // blank frequency plus a missing directory gives two entries in one box.
                    MessageBox.Show(string.Format("已勾选--启用锁定压合通道数据采样,{0}", string.Join(",", lstMsg)), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }


            // Same three checks as the locked-sampling group, applied to the disengage-sampling
            // boxes, with their own prefix in the message.
            if (this.checkBoxDisengageSample.Checked)
            {
                System.Collections.Generic.List<string> lstMsg = new System.Collections.Generic.List<string>();

                if (string.IsNullOrWhiteSpace(txtDisengageSample.Text))
                {
                    lstMsg.Add(string.Format(Resource1.empty, "采样频率"));
                }

                if(string.IsNullOrWhiteSpace(txtDisengageSampleDir.Text)
                    || !System.IO.Directory.Exists(txtDisengageSampleDir.Text))
                {
                    lstMsg.Add(string.Format(Resource1.DonotExist, "存储目录"));
                }

                if (string.IsNullOrWhiteSpace(txtDisengageSampleCreateFileInterval.Text))
                {
                    lstMsg.Add(string.Format(Resource1.empty, "文件生成间隔天数"));
                }

                if (lstMsg.Count > 0)
                {
                    MessageBox.Show(string.Format("已勾选--启用脱开后通道数据采样,{0}", string.Join(",",lstMsg)), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }

            // Reached only when every enabled rule passed.
            return true;
        }

        /// <summary>
        /// 获取配置
        /// 用来查看设置的UI变化后，配置是否改变
        /// </summary>
        public override void GetConfig()
        {
            // Any exception is logged and swallowed, so the fields assigned before the failure
            // keep their new values and the rest keep their old ones.
            try
            {
                // `intValue` is reused by every parse below; the guarded parses only assign on
                // success, so text that does not parse leaves the setting untouched.
                int intValue = 0;
                if (Int32.TryParse(textProtectedChlNo.Text, out intValue))
                {
                    // No range check: a parsed negative count is stored as is.
                    _sysConfig.MaxProtectChlCount = intValue;
                }
                if (Int32.TryParse(textRetestProtectedChlNo.Text, out intValue))
                {
                    _sysConfig.MaxRetestProtectChlCount = intValue;
                }
                _sysConfig.StartChlAllProtectNoExport = checkBoxAllProtected.Checked;
                if (Int32.TryParse(textNGCount.Text, out intValue))
                {
                    if (intValue >= 0)
                    {
                        _sysConfig.MinNGCountToAllNG = intValue;
                    }
                    else
                    {
                        _sysConfig.MinNGCountToAllNG = 0;
                    }
                }
                _sysConfig.IsTempOutofRangeSet1 = chkTempRange.Checked;
                _sysConfig.PressTimeOutSet = textPressTimeOut.Text;
                _sysConfig.PressICMin = textICPressMin.Text;
                _sysConfig.PressICMax = textICPressMax.Text;
                _sysConfig.PressAGMin = textAGPressMin.Text;
                _sysConfig.PressAGMax = textAGPressMax.Text;
                _sysConfig.TempTimeOutSet = textTempTimeOut.Text;
                _sysConfig.TempICMin = textICTempMin.Text;
                _sysConfig.TempICMax = textICTempMax.Text;
                _sysConfig.TempAGMin = textAGTempMin.Text;
                _sysConfig.TempAGMax = textAGTempMax.Text;
                _sysConfig.BarcodeCntDetect = !checkBoxBarcode.Checked;
                _sysConfig.KeepBarcode = !checkBoxMoveBarcode.Checked;
                _sysConfig.MatchBarcodeAndStepName = checkBarcodeAndStepName.Checked;
                _sysConfig.IsFixBeforeOnly = checkBoxFixBefore.Checked;
                _sysConfig.AutoLock = chkAutoLock.Checked;
                _sysConfig.NegativeCCLock = chkNegativeCCLock.Checked;
                _sysConfig.IsDCVoltValueLockChl = ckb_DCVoltValue.Checked;
                _sysConfig.TotalLock = checkBoxTotalLock.Checked;
                _sysConfig.IsStepCountNG = ckb_StepID.Checked;

                // A parse failure keeps the previous `NgCount`; only a successful parse goes
                // through the minimum of 1.
                if (Int32.TryParse(lmtxtAutoLock.Text, out intValue))
                {
                    if (intValue >= 1)
                    {
                        _sysConfig.NgCount = intValue;
                    }
                    else
                    {
                        _sysConfig.NgCount = 1;
                    }
                }
                // `NormalProductNumbel` is assigned before the fallback below reads it, so the
                // fallback copies the value just entered, not the old one.
                if (Int32.TryParse(lmtxtNormalProduct.Text, out intValue))
                {
                    _sysConfig.NormalProductNumbel = intValue;//非异常品数量
                }
                if (Int32.TryParse(lmtxtNormal2Product.Text, out intValue))
                {
                    _sysConfig.NormalProductNumbel2 = intValue;//非异常品数量
                }
                else
                {
                    // Example: "10" in the first box and blank in the second store 10 in both
                    // settings.
                    _sysConfig.NormalProductNumbel2 = _sysConfig.NormalProductNumbel;
                }


                if (Int32.TryParse(limitTotalLock.Text, out intValue))
                {
                    if (intValue >= 1)
                    {
                        _sysConfig.NgTotalCount = intValue;
                    }
                    else
                    {
                        _sysConfig.NgTotalCount = 1;
                    }
                }
                if (Int32.TryParse(lmtxtTotalProduct.Text, out intValue))
                {
                    _sysConfig.TotalProductNumbel = intValue;//总输出非异常品数量
                }
                if (Int32.TryParse(lmtxtTotal2Product.Text, out intValue))
                {
                    _sysConfig.TotalProductNumbel2 = intValue;//总输出非异常品数量
                }
                else
                {
                    _sysConfig.TotalProductNumbel2 = _sysConfig.TotalProductNumbel;
                }
                // Both match positions are clamped on their own; nothing here makes the end
                // position at least the start position.
                if (Int32.TryParse(TextMatchStartPos.Text, out intValue))
                {
                    if (intValue >= 1)
                    {
                        _sysConfig.MatchStartPos = intValue;
                    }
                    else
                    {
                        _sysConfig.MatchStartPos = 1;
                    }
                }
                if (Int32.TryParse(TextMatchEndPos.Text, out intValue))
                {
                    if (intValue >= 1)
                    {
                        _sysConfig.MatchEndPos = intValue;
                    }
                    else
                    {
                        _sysConfig.MatchEndPos = 3;
                    }
                }
                _sysConfig.IsDoubleSide = radioDoubleSide.Checked;
                if (Int32.TryParse(txtLayerProtectNo.Text, out intValue))
                {
                    if (intValue >= 0)
                    {
                        _sysConfig.LayerProtectCount = intValue;
                    }
                    else
                    {
                        _sysConfig.LayerProtectCount = 0;
                    }
                }
                if (Int32.TryParse(txtFPress.Text, out intValue))
                {
                    if (intValue >= 0)
                    {
                        _sysConfig.FPress = intValue;
                    }
                    else
                    {
                        _sysConfig.FPress = 0;
                    }
                }
                if (Int32.TryParse(txtOpenBedWaitTime.Text, out intValue))
                {
                    if (intValue >= 0)
                    {
                        _sysConfig.OpenBedWaitTime = intValue;
                    }
                    else
                    {
                        _sysConfig.OpenBedWaitTime = 300;
                    }
                }
                
                // The inverted checkbox and setting mappings must match the inversions in
                // `SetConfig`, or a load followed by a read would flip the setting.
                _sysConfig.anti_IsCheckNumberSteps = !ckbCheckNumberSteps.Checked;
                _sysConfig.IsStepFileNameStay = checkBoxStepFileNameStay.Checked;
                _sysConfig.NoJudegStepDirHorL = !checkBoxJudgeStepDirHOrL.Checked;

                if (Int32.TryParse(txtlecds_SamplingFrequency.Text, out intValue))
                {
                    _sysConfig.lecds_SamplingFrequency = intValue;
                }

                if (Int32.TryParse(txtlecds_FileIntervalDays.Text, out intValue))
                {
                    _sysConfig.lecds_FileIntervalDays = intValue;
                }
                _sysConfig.LockEnabledchlDataSampleNip = ckbLockEnabledchlDataSampleNip.Checked;
                // The directory text is stored even if it is blank or missing; existence is
                // checked only in `OnApply` while the feature is on.
                _sysConfig.lecds_StoreDirectory = txtlecds_StoreDirectory.Text;

                _sysConfig.IsDisengageSample = checkBoxDisengageSample.Checked;
                if (Int32.TryParse(txtDisengageSample.Text, out intValue))
                {
                    _sysConfig.DisengageSampleFrequency = intValue;
                }
                // Unlike the locked-sampling directory, this path gets no default in `SetConfig`,
                // so an empty setting shows as an empty box.
                _sysConfig.DisengageSampleDir = txtDisengageSampleDir.Text;
                if (Int32.TryParse(txtDisengageSampleCreateFileInterval.Text, out intValue))
                {
                    _sysConfig.DisengageSampleCreateFileInterval = intValue;
                }
                


                _sysConfig.IsWallNoAllowOperaVacuum = ckbWallNoAllowOperaVacuum.Checked;
                _sysConfig.IsLeakNoAllowOperaVacuum = ckbLeakNoAllowOperaVacuum.Checked;

                _sysConfig.AutoAlarm = checkBoxAutoAlarm.Checked;
                // The unguarded `int.TryParse` sets `intValue` to 0 on failure, so blank or
                // non-numeric text stores 0 rather than keeping the old value.
                int.TryParse(txtNgCount.Text, out intValue);
                _sysConfig.NgCountAlarm = intValue;
                _sysConfig.TotalAutoAlarm = checkBoxTotalAutoAlarm.Checked;
                int.TryParse(txtTotalNgCount.Text, out intValue);
                _sysConfig.TotalNgCountAlarm = intValue;
                _sysConfig.IsSingleChlAddNgAlarm = checkBoxSingleChlAddNgAlarm.Checked;
                int.TryParse(txtSingleChlAddNgCount.Text, out intValue);
                _sysConfig.SingleChlAddNgAlarm = intValue;
                // Writing the parsed number back normalizes the box, for example " 7" becomes "7".
                txtSingleChlAddNgCount.Text = _sysConfig.SingleChlAddNgAlarm.ToString();

                _sysConfig.CheckMixStart = chkboxMix.Checked;
                // `MixStart` and `MixEnd` are parsed with no ordering or range check, and both
                // become 0 when their text does not parse.
                int.TryParse(txtMixStart.Text, out intValue);
                _sysConfig.MixStart = intValue;
                int.TryParse(txtMixEnd.Text, out intValue);
                _sysConfig.MixEnd = intValue;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 设置配置
        /// 用来把配置呈现在UI上
        /// </summary>
        public override void SetConfig()
        {
            // `_loading` stays true while controls are filled programmatically; it is reset after
            // the catch, so it is cleared even when an exception is logged.
            _loading = true;
            try
            {
                // Runs before any control is filled.
                SetEnableOrOther();
                this.checkBoxBarcode.Checked = !this._sysConfig.BarcodeCntDetect;
                this.checkBoxMoveBarcode.Checked = !this._sysConfig.KeepBarcode;
                this.checkBarcodeAndStepName.Checked = this._sysConfig.MatchBarcodeAndStepName;
                this.TextMatchStartPos.Text = this._sysConfig.MatchStartPos.ToString();
                this.TextMatchEndPos.Text = this._sysConfig.MatchEndPos.ToString();
                // Called only after the match checkbox and both position boxes hold the loaded
                // values.
                BarcodeAndStepNameCheck();
                this.textPressTimeOut.Text = _sysConfig.PressTimeOutSet;
                this.textICPressMin.Text = _sysConfig.PressICMin;
                this.textICPressMax.Text = _sysConfig.PressICMax;
                this.textAGPressMin.Text = _sysConfig.PressAGMin;
                this.textAGPressMax.Text = _sysConfig.PressAGMax;
                this.textTempTimeOut.Text = _sysConfig.TempTimeOutSet;
                this.textICTempMin.Text = _sysConfig.TempICMin;
                this.textICTempMax.Text = _sysConfig.TempICMax;
                this.textAGTempMin.Text = _sysConfig.TempAGMin;
                this.textAGTempMax.Text = _sysConfig.TempAGMax;

                // Both radios are set explicitly so exactly one is checked whatever state the
                // designer left.
                if (this._sysConfig.IsDoubleSide)
                {
                    this.radioDoubleSide.Checked = true;
                    this.radioSingleSide.Checked = false;
                }
                else
                {
                    this.radioDoubleSide.Checked = false;
                    this.radioSingleSide.Checked = true;
                }
                this.checkBoxFixBefore.Checked = this._sysConfig.IsFixBeforeOnly;
                this.textProtectedChlNo.Text = _sysConfig.MaxProtectChlCount.ToString();
                this.textRetestProtectedChlNo.Text = _sysConfig.MaxRetestProtectChlCount.ToString();


                this.checkBoxAllProtected.Checked = this._sysConfig.StartChlAllProtectNoExport;
                this.textNGCount.Text = this._sysConfig.MinNGCountToAllNG.ToString();
                chkTempRange.Checked = this._sysConfig.IsTempOutofRangeSet1;
                chkAutoLock.Checked = this._sysConfig.AutoLock;
                this.lmtxtAutoLock.Text = this._sysConfig.NgCount.ToString();
                this.lmtxtNormalProduct.Text = this._sysConfig.NormalProductNumbel.ToString();
                this.lmtxtNormal2Product.Text = this._sysConfig.NormalProductNumbel2.ToString();
                // Runs after the three auto-lock boxes have their loaded text.
                InitAutoLockTip();
                this.checkBoxTotalLock.Checked = this._sysConfig.TotalLock;
                this.limitTotalLock.Text = this._sysConfig.NgTotalCount.ToString();
                this.lmtxtTotalProduct.Text = this._sysConfig.TotalProductNumbel.ToString();
                this.lmtxtTotal2Product.Text = this._sysConfig.TotalProductNumbel2.ToString();
                
                chkNegativeCCLock.Checked = this._sysConfig.NegativeCCLock;
                ckb_DCVoltValue.Checked = this._sysConfig.IsDCVoltValueLockChl;
                ckb_StepID.Checked = this._sysConfig.IsStepCountNG;
                // The enabled state follows the freshly loaded `chkAutoLock` value, so loading a
                // config with auto-lock off disables the three count boxes.
                if (chkAutoLock.Checked)
                {
                    lmtxtAutoLock.Enabled = true;
                    lmtxtNormalProduct.Enabled = true;
                    lmtxtNormal2Product.Enabled = true;
                }
                else
                {
                    lmtxtAutoLock.Enabled = false;
                    lmtxtNormalProduct.Enabled = false;
                    lmtxtNormal2Product.Enabled = false;
                }
                if (checkBoxTotalLock.Checked)
                {
                    this.limitTotalLock.Enabled = true;
                    this.lmtxtTotalProduct.Enabled = true;
                    this.lmtxtTotal2Product.Enabled = true;
                }
                else
                {
                    this.limitTotalLock.Enabled = false;
                    this.lmtxtTotalProduct.Enabled = false;
                    this.lmtxtTotal2Product.Enabled = false;
                }
                this.txtLayerProtectNo.Text = this._sysConfig.LayerProtectCount.ToString();
                this.txtFPress.Text = this._sysConfig.FPress.ToString();
                this.txtOpenBedWaitTime.Text = this._sysConfig.OpenBedWaitTime.ToString();
                this.ckbCheckNumberSteps.Checked = !this._sysConfig.anti_IsCheckNumberSteps;

                this.checkBoxStepFileNameStay.Checked = this._sysConfig.IsStepFileNameStay;
                this.checkBoxJudgeStepDirHOrL.Checked = !this._sysConfig.NoJudegStepDirHorL;



                this.ckbLockEnabledchlDataSampleNip.Checked = this._sysConfig.LockEnabledchlDataSampleNip;
                this.txtlecds_SamplingFrequency.Text = this._sysConfig.lecds_SamplingFrequency.ToString();
                // A blank or whitespace setting is shown as a fixed default path, which
                // `GetConfig` then saves unless the user changes it.
                if (string.IsNullOrWhiteSpace(this._sysConfig.lecds_StoreDirectory))
                {
                    this.txtlecds_StoreDirectory.Text = @"D:\锁定压合通道数据采样";
                }
                else
                {
                    this.txtlecds_StoreDirectory.Text = this._sysConfig.lecds_StoreDirectory;
                }
                this.txtlecds_FileIntervalDays.Text = this._sysConfig.lecds_FileIntervalDays.ToString();


                this.checkBoxDisengageSample.Checked = this._sysConfig.IsDisengageSample;
                this.txtDisengageSample.Text = this._sysConfig.DisengageSampleFrequency.ToString();
                this.txtDisengageSampleDir.Text = this._sysConfig.DisengageSampleDir;
                this.txtDisengageSampleCreateFileInterval.Text = this._sysConfig.DisengageSampleCreateFileInterval.ToString();

                this.ckbWallNoAllowOperaVacuum.Checked = this._sysConfig.IsWallNoAllowOperaVacuum;
                this.ckbLeakNoAllowOperaVacuum.Checked = this._sysConfig.IsLeakNoAllowOperaVacuum;

                this.checkBoxAutoAlarm.Checked = this._sysConfig.AutoAlarm;
                this.txtNgCount.Text = this._sysConfig.NgCountAlarm.ToString();
                this.checkBoxTotalAutoAlarm.Checked = this._sysConfig.TotalAutoAlarm;
                this.txtTotalNgCount.Text = this._sysConfig.TotalNgCountAlarm.ToString();
                this.checkBoxSingleChlAddNgAlarm.Checked = this._sysConfig.IsSingleChlAddNgAlarm;
                this.txtSingleChlAddNgCount.Text = this._sysConfig.SingleChlAddNgAlarm.ToString();

                this.chkboxMix.Checked = this._sysConfig.CheckMixStart;
                this.txtMixStart.Text = this._sysConfig.MixStart.ToString();
                this.txtMixEnd.Text = this._sysConfig.MixEnd.ToString();
                // Runs after both mix boxes are filled, passing the loaded checkbox state.
                MixEnanle(this.chkboxMix.Checked);

                // The permission check uses the connected client's user group and the page's own
                // permission type.
                bool enable = UserManager.Allow(_client.UserGroup.IsAdmin, _client.UserGroup.Popedom, UserManager.type.AutoLineConfStay, false);
                // Runs last, after the per-checkbox enabling above, applying the permission result
                // to the whole page.
                ControlEnable(this, enable);
            }
            catch (Exception ex)
            {
                // Errors while loading are logged, not shown; controls filled before the failure
                // keep their new values.
                LogFile.LogErr(ex.ToString());
            }
            _loading = false;
        }
    }
}
