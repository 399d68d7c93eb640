/*
 * Shows and edits the negative-pressure calibration settings held in the inherited `_sysConfig`.
 * `SetConfig` fills the boxes from `_sysConfig`, turning stored values into display units with
 * `ToDisplayValue`. `OnApply` checks the entries and returns false, after showing an error box, at
 * the first failed check. `GetConfig` writes the box text back into `_sysConfig`, converting
 * through `ToBaseValue`; it does no checking of its own. `RefreshLanguage` replaces the designer's
 * fixed captions with resource strings and attaches tooltips to the labels.
 */
using Common;
using Common.Resource;
using CommonCtrl;
using System;

namespace BTS.MiniCell352.Config
{
    public partial class AutoLineConfigNegativePressCali : AutoLineConfigForm
    {
        /// <summary>
        /// `InitializeComponent` must run first because `RefreshLanguage` writes to controls that
        /// it creates. The resource captions then replace the designer's fixed Chinese text.
        /// </summary>
        public AutoLineConfigNegativePressCali()
        {
            InitializeComponent();
            RefreshLanguage();
        }

        /// <summary>
        /// The checks run in this order: save path not blank, fixture IP not blank, port not blank,
        /// IP well formed, then the P3/P4 pair and the P9/P10 pair. Only the first failure is
        /// reported. Other numeric boxes are not checked here and rely on the limits set on each
        /// LimitTextBox.
        /// </summary>
        public override bool OnApply()
        {
            if (string.IsNullOrWhiteSpace(txtNPSavePath.Text))
            {
                System.Windows.Forms.MessageBox.Show(Resource.NegativePressBox1, Resource.error,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrWhiteSpace(txtNPFrockIP.Text))
            {
                System.Windows.Forms.MessageBox.Show(Resource.NegativePressBox2, Resource.error,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrWhiteSpace(txtNPFrockProt.Text))
            {
                System.Windows.Forms.MessageBox.Show("负压工装端口不能为空", Resource.error,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            // This runs after the blank check, so `IsIP` only sees non-blank text and a blank box
            // gets its own message.
            if (!ValueValidate.IsIP(txtNPFrockIP.Text))
            {
                System.Windows.Forms.MessageBox.Show(Resource.NegativePressBox3, Resource.error,
                   System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }

            //负压校准参数配置--P3(低真空下限)、P4(低真空上限)大小比较
            if (!string.IsNullOrWhiteSpace(txtNPLowLower.Text) && !string.IsNullOrWhiteSpace(txtNPLowUpper.Text))
            { 
                // The range check is skipped if either box is blank. Text that is not a number
                // is reported as an error.
                double dNLowLower, dNPLowUpper;
                if (!double.TryParse(txtNPLowLower.Text, out dNLowLower) || !double.TryParse(txtNPLowUpper.Text, out dNPLowUpper))
                {
                    System.Windows.Forms.MessageBox.Show("负压校准参数配置--P3(低真空下限)或P4(低真空上限)不是有效数字", Resource.error,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return false;
                }
                // Equal values fail as well as reversed ones. For example, P3 = 50 and P4 = 50 are
                // rejected, while P3 = 40 and P4 = 50 pass.
                if (dNLowLower >= dNPLowUpper)
                {
                    System.Windows.Forms.MessageBox.Show(string.Format("负压校准参数配置--P3(低真空下限){0}不能大于等于P4(低真空上限){1}", dNLowLower, dNPLowUpper), Resource.error,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return false;
                }
            }

            //负压校准参数配置--P9(检测气压下限)、P10(检测气压上限)大小比较
            if (!string.IsNullOrWhiteSpace(txtNPLeakRatePressL.Text) && !string.IsNullOrWhiteSpace(txtNPLeakRatePressH.Text))
            {
                // This follows the same pattern as the low-vacuum pair. It is skipped when either
                // box is blank, and text that does not parse is an error.
                double dNLeakRatePressL, dNLeakRatePressH;
                if (!double.TryParse(txtNPLeakRatePressL.Text, out dNLeakRatePressL) || !double.TryParse(txtNPLeakRatePressH.Text, out dNLeakRatePressH))
                {
                    System.Windows.Forms.MessageBox.Show("负压校准参数配置--P9(检测气压下限)或P10(检测气压上限)不是有效数字", Resource.error,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return false;
                }
                // For example, P9 = 20.5 and P10 = 20.5 fail, and P9 = 10 with P10 = 20.5 passes.
                // Both are compared as parsed doubles, not as text.
                if (dNLeakRatePressL >= dNLeakRatePressH)
                {
                    System.Windows.Forms.MessageBox.Show(string.Format("负压校准参数配置--P9(检测气压下限){0}不能大于等于P9(检测气压上限){1}", dNLeakRatePressL, dNLeakRatePressH), Resource.error,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// All assignments share one try block. If one throws, the later fields keep their old
        /// values while the earlier ones are already overwritten. The exception is only logged, so
        /// the caller is not told.
        /// </summary>
        public override void GetConfig()
        {
            try
            {
                // Pressures go through `UnitIndex.PressureReal` and durations through
                // `UnitIndex.Time`, so the stored values are in base units whatever unit the boxes
                // display.
                _sysConfig.NPPluggingValue = ToBaseValue(txtNPPluggingValue.Text, Common.Unit.UnitIndex.PressureReal);
                _sysConfig.NPHighTime = ToBaseValue(txtNPHighTime.Text, Common.Unit.UnitIndex.Time);
                // This value is stored as raw text with no unit conversion. `SetConfig` reads it
                // back the same way.
                _sysConfig.NPLeakValue = txtNPLeakValue.Text;
                _sysConfig.NPLeakTime = ToBaseValue(txtNPLeakTime.Text, Common.Unit.UnitIndex.Time);
                _sysConfig.NPDelayedCloseHigh = ToBaseValue(txtNPDelayedCloseHigh.Text, Common.Unit.UnitIndex.Time);
                _sysConfig.NPPressurePreserving = ToBaseValue(txtNPPressurePreserving.Text, Common.Unit.UnitIndex.Time);
                _sysConfig.NPTestingTime = ToBaseValue(txtNPTestingTime.Text, Common.Unit.UnitIndex.Time);

                _sysConfig.NPLeakRatePressL = ToBaseValue(txtNPLeakRatePressL.Text, Common.Unit.UnitIndex.PressureReal);
                _sysConfig.NPLeakRatePressH = ToBaseValue(txtNPLeakRatePressH.Text, Common.Unit.UnitIndex.PressureReal);

                _sysConfig.NPLowUpper = ToBaseValue(txtNPLowUpper.Text, Common.Unit.UnitIndex.PressureReal);
                _sysConfig.NPLowLower = ToBaseValue(txtNPLowLower.Text, Common.Unit.UnitIndex.PressureReal);
                _sysConfig.NPLowTime = ToBaseValue(txtNPLowTime.Text, Common.Unit.UnitIndex.Time);
                _sysConfig.NPSavePath = txtNPSavePath.Text;

                _sysConfig.NPPressPressTime = ToBaseValue(txtPressPress.Text, Common.Unit.UnitIndex.Time);
                _sysConfig.NPPressOpenTime = ToBaseValue(txtPressOpen.Text, Common.Unit.UnitIndex.Time);

                _sysConfig.NPFrockIP = txtNPFrockIP.Text;
                // `int.Parse` throws on blank or non-integer text. Because this is the last
                // assignment, every other field has already been written by the time it fails.
                _sysConfig.NPFrockProt = int.Parse(txtNPFrockProt.Text);
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }

        /// <summary>
        /// `_loading` is set for the whole fill and cleared afterwards. The catch block does not
        /// rethrow, so the flag is cleared even when a conversion fails.
        /// </summary>
        public override void SetConfig()
        {
            _loading = true;
            try
            {
                // Each box is filled with the inverse of the conversion `GetConfig` uses for the
                // same field, so a load followed by a save keeps the stored values.
                txtNPPluggingValue.Text = ToDisplayValue(_sysConfig.NPPluggingValue, Common.Unit.UnitIndex.PressureReal);
                txtNPHighTime.Text = ToDisplayValue(_sysConfig.NPHighTime, Common.Unit.UnitIndex.Time);
                if (string.IsNullOrWhiteSpace(_sysConfig.NPLeakValue))
                {
                    txtNPLeakValue.Text = "";
                }
                txtNPLeakValue.Text = _sysConfig.NPLeakValue;
                txtNPLeakTime.Text = ToDisplayValue(_sysConfig.NPLeakTime, Common.Unit.UnitIndex.Time);
                txtNPDelayedCloseHigh.Text = ToDisplayValue(_sysConfig.NPDelayedCloseHigh, Common.Unit.UnitIndex.Time);
                txtNPPressurePreserving.Text = ToDisplayValue(_sysConfig.NPPressurePreserving, Common.Unit.UnitIndex.Time);
                txtNPTestingTime.Text = ToDisplayValue(_sysConfig.NPTestingTime, Common.Unit.UnitIndex.Time);

                txtNPLeakRatePressL.Text = ToDisplayValue(_sysConfig.NPLeakRatePressL, Common.Unit.UnitIndex.PressureReal);
                txtNPLeakRatePressH.Text = ToDisplayValue(_sysConfig.NPLeakRatePressH, Common.Unit.UnitIndex.PressureReal);

                txtNPLowUpper.Text = ToDisplayValue(_sysConfig.NPLowUpper, Common.Unit.UnitIndex.PressureReal);
                txtNPLowLower.Text = ToDisplayValue(_sysConfig.NPLowLower, Common.Unit.UnitIndex.PressureReal);
                txtNPLowTime.Text = ToDisplayValue(_sysConfig.NPLowTime, Common.Unit.UnitIndex.Time);
                // A blank path is replaced with a resource default in `_sysConfig` itself, not
                // only in the box. Loading the page therefore changes the configuration object.
                if (string.IsNullOrWhiteSpace(_sysConfig.NPSavePath))
                {
                    _sysConfig.NPSavePath = Common.Resource.Resource.NegativePressText3;
                }
                txtNPSavePath.Text = _sysConfig.NPSavePath;

                txtPressPress.Text = ToDisplayValue(_sysConfig.NPPressPressTime, Common.Unit.UnitIndex.Time);
                txtPressOpen.Text = ToDisplayValue(_sysConfig.NPPressOpenTime, Common.Unit.UnitIndex.Time);

                // Like the save path, a blank IP is written back into `_sysConfig` as the loopback
                // address before it is displayed.
                if (string.IsNullOrWhiteSpace(_sysConfig.NPFrockIP))
                {
                    _sysConfig.NPFrockIP = "127.0.0.1";
                }
                txtNPFrockIP.Text = _sysConfig.NPFrockIP;
                // The stored integer port is shown as plain text. `GetConfig` parses it back with
                // `int.Parse`.
                txtNPFrockProt.Text = _sysConfig.NPFrockProt.ToString();
            }
            catch (System.Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
            _loading = false;
        }

        /// <summary>
        /// The designer makes `txtNPSavePath` read-only, so this button is the only way to change
        /// the path on this form.
        /// </summary>
        private void btnNPSavePath_Click(object sender, EventArgs e)
        {
            try
            {
                string strPath = txtNPSavePath.Text;
                System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog();
                // The dialog starts in the current folder only when the box has text. Otherwise it
                // keeps its default start location.
                if (strPath != "")
                {
                    dialog.SelectedPath = strPath;
                }
                // The path changes only when the user confirms with OK. Cancelling leaves the old
                // path in place.
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    txtNPSavePath.Text = dialog.SelectedPath;
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, formatted into a resource template, not
                // the full stack trace.
                LogFile.LogErr(string.Format(Common.Resource.Resource1.NegativePressLogfile1, ex.Message));
            }
        }

        /// <summary>
        /// This is called once from the constructor and overwrites the captions set in the
        /// designer. The port label keeps its designer text because it is not set here.
        /// </summary>
        private void RefreshLanguage()
        {
            grbNPOther.Text = Resource.other;
            lblNPFrockIP.Text = Resource.NegativePressText1;
            lblNPSavePath.Text = Resource.NegativePressText2;
            grpNPLowVacuum.Text = Resource.NegativePressText4;
            lblNPLowLower.Text = Resource.LeakResource12;
            lblNPLowUpper.Text = Resource.LeakResource13;
            lblNPLowTime.Text = Resource.NegativePressText5;
            grpNPLeak.Text = Resource.NegativePressText6;
            lblNPLeakValue.Text = Resource.LeakResource15;
            lblNPDelayedCloseHigh.Text = Resource.LeakResource18;
            lblNPPressurePreserving.Text = Resource.LeakResource19;
            // This caption is built from a fixed "T5(" prefix, a resource word and a closing
            // bracket, so only the middle part is translated.
            lblNPTestingTime.Text = "T5(" + Resource.testTime + ")";
            lblNPLeakRatePressH.Text = Resource.LeakResource16;
            lblNPLeakRatePressL.Text = Resource.LeakResource17;
            lblNPLeakTime.Text = Resource.LeakResource20;
            grpNPPlugging.Text = Resource.NegativePressText8;
            lblNPPluggingValue.Text = Resource.NegativePressText9;
            lblNPHighTime.Text = Resource.LeakResource23;
            grbPressTestTime.Text = Resource.NegativePressText10;
            lblPressPress.Text = Resource.NegativePressText11;
            lblPressOpen.Text = Resource.NegativePressText12;
            // Tooltips are attached to the labels, not to the input boxes, so they appear when the
            // pointer rests on a caption.
            this.toolTipNegativePressCali.SetToolTip(lblNPPluggingValue, Resource.actualVacuumValue);
            this.toolTipNegativePressCali.SetToolTip(lblNPHighTime, Resource.waitingTimeAfter);
            this.toolTipNegativePressCali.SetToolTip(lblNPLeakValue, Resource.preCheckleakageRate);
            this.toolTipNegativePressCali.SetToolTip(lblNPLeakTime, Resource.vacuumTimeLeakTest);
            this.toolTipNegativePressCali.SetToolTip(lblNPDelayedCloseHigh, Resource.releaseTheHighVac);
            this.toolTipNegativePressCali.SetToolTip(lblNPPressurePreserving, Resource.holdingPressureTime);
            this.toolTipNegativePressCali.SetToolTip(lblNPTestingTime, Resource.firstTimeToObtain);
            this.toolTipNegativePressCali.SetToolTip(lblNPLeakRatePressL, Resource.checkTheLowerLimit);
            this.toolTipNegativePressCali.SetToolTip(lblNPLeakRatePressH, Resource.negativePressureValue);
            this.toolTipNegativePressCali.SetToolTip(lblNPLowTime, Resource.timeOfVacuumRelease);
            // The save-path and IP labels get the same text as their captions as tooltips. Their
            // `AutoEllipsis` setting can cut the caption short, and the tooltip still shows it in
            // full.
            this.toolTipNegativePressCali.SetToolTip(lblNPSavePath, Resource.NegativePressText2);
            this.toolTipNegativePressCali.SetToolTip(lblNPFrockIP, Resource.NegativePressText1);
        }
    }
}
