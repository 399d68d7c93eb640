/*
 * Moves the IFactory settings between the shared _sysConfig object and this settings page.
 * SetConfig loads resource texts, sets which controls are visible for the current start mode,
 * fills the scheme combo and copies the saved values into the controls while _loading is true.
 * GetConfig copies the control values back into _sysConfig, and OnApply returns false when
 * CheckMESReform rejects the pairing of the MES checkbox and the scheme. The MES group is shown
 * only in 化成对接 mode, where its checkbox turns the two radio buttons on or off through MESEnable.
 */
using System;
using System.Windows.Forms;

namespace BTS.MiniCell352.Config {
    /// <inheritdoc />
    public partial class AutoLineConfigIFactoryParam : AutoLineConfigForm {
        public AutoLineConfigIFactoryParam() {
            InitializeComponent();
        }

        /// <summary>
        /// The result comes only from CheckMESReform; this form runs no other check before
        /// applying.
        /// </summary>
        public override bool OnApply() {
            if (!CheckMESReform()) return false;
            return true;
        }

        /// <summary>
        /// Values are copied as raw text with no parsing; the interval and timeout boxes only take
        /// unsigned-integer input. An exception is logged and skips the assignments after it, so
        /// _sysConfig can be left partly updated.
        /// </summary>
        public override void GetConfig() {
            try {
                _sysConfig.IFactoryMode = comboBoxIFactoryMode.Text; //化成/容量方案
                _sysConfig.IsUseTempPressUpload = checkBoxIsUseTempPressUpload.Checked;
                _sysConfig.UploadInterval = limitTextBoxUploadInterval.Text;
                _sysConfig.GetResultTimeOut = limitTextBoxGetResultTimeout.Text;
                _sysConfig.ProductLineNO =
                    limitTextBoxProductLineNO.Text; //经确认Parameter参数名修改与UI及IFactory不需保持一致，但是需保证Config.cs定义字段不能修改
                _sysConfig.DeviceGroupDID = limitTextBoxDeviceGroupDID.Text;
                _sysConfig.MiPackageNO = limitTextBoxMiPackageNO.Text;
                _sysConfig.ProductNO = limitTextBoxProductNO.Text;
                _sysConfig.EndProductNO = limitTextBoxEndProductNO.Text;
                _sysConfig.AssetsNO = limitTextBoxAssetsNO.Text;
                _sysConfig.IFactoryShift = limitTextBoxShift.Text; //AgShift->Shift
                _sysConfig.IschangeAgDevice = checkBoxIschangeAgDevice.Checked;
                _sysConfig.IsPrintJson = checkBoxPrintJsonLog.Checked;
                _sysConfig.IsMesReform = checkBoxMES.Checked;
                // The two flags are always written as opposites, so with neither radio button
                // checked IsMesLYH becomes true.
                if (radioBtnAli.Checked) {
                    _sysConfig.IsMesAli = true;
                    _sysConfig.IsMesLYH = false;
                } else {
                    _sysConfig.IsMesAli = false;
                    _sysConfig.IsMesLYH = true;
                }
            } catch (Exception ex) {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// _loading is reset after the try block, so it is cleared even when an exception was
        /// logged partway through the fill.
        /// </summary>
        public override void SetConfig() {
            _loading = true;
            try {
                RefreshLanguage();
                // This runs before checkBoxMES is loaded, so MESEnable first sees the checkbox's
                // earlier state; the CheckedChanged handler runs it again if the later assignment
                // changes Checked.
                MesReform();
                checkBoxIsUseTempPressUpload.Checked = _sysConfig.IsUseTempPressUpload;
                limitTextBoxUploadInterval.Text = _sysConfig.UploadInterval;
                limitTextBoxGetResultTimeout.Text = _sysConfig.GetResultTimeOut;
                limitTextBoxProductLineNO.Text = _sysConfig.ProductLineNO;
                limitTextBoxDeviceGroupDID.Text = _sysConfig.DeviceGroupDID;
                limitTextBoxMiPackageNO.Text = _sysConfig.MiPackageNO;
                limitTextBoxProductNO.Text = _sysConfig.ProductNO;
                limitTextBoxEndProductNO.Text = _sysConfig.EndProductNO;
                limitTextBoxAssetsNO.Text = _sysConfig.AssetsNO;
                limitTextBoxShift.Text = _sysConfig.IFactoryShift; //AgShift->Shift
                checkBoxIschangeAgDevice.Checked = _sysConfig.IschangeAgDevice;
                // In these four start modes the combo gets items "1" to "4"; with a blank or
                // whitespace saved mode the last item, "4", is selected, otherwise setting Text
                // picks the matching item.
                if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.化成对接 ||
                    _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.容量对接 ||
                    _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.铝壳 ||
                    _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.铝壳对接) {
                    comboBoxIFactoryMode.Enabled = true;
                    comboBoxIFactoryMode.Items.Add("1");
                    comboBoxIFactoryMode.Items.Add("2");
                    comboBoxIFactoryMode.Items.Add("3");
                    comboBoxIFactoryMode.Items.Add("4");
                    if (string.IsNullOrWhiteSpace(_sysConfig.IFactoryMode))
                        comboBoxIFactoryMode.SelectedIndex = comboBoxIFactoryMode.Items.Count - 1;
                    else comboBoxIFactoryMode.Text = _sysConfig.IFactoryMode;

                    comboBoxIFactoryMode.Visible = true;
                    lblIFactoryMode.Visible = true;
                    // For 容量对接 and 铝壳 the scheme cannot be changed, and every parameter control
                    // except the device-group label and box is hidden.
                    if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.容量对接 ||
                        _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.铝壳) {
                        comboBoxIFactoryMode.Enabled = false;
                        // Each child is cast with as Control before Visible is set.
                        foreach (var c in groupPanelParameter.Controls)
                            if (c != labeltxtDeviceGroupDID && c != limitTextBoxDeviceGroupDID)
                                (c as Control).Visible = false;
                    }
                }

                // In 化成对接 only the product-line and device-group fields stay visible in the
                // parameter panel; the product, asset and shift fields and the AG checkbox are
                // hidden.
                if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.化成对接) {
                    labeltxtMiPackageNO.Visible = false;
                    labeltxtProductNO.Visible = false;
                    labeltxtEndProductNO.Visible = false;
                    labeltxtAssetsNO.Visible = false;
                    labeltxtShift.Visible = false;
                    limitTextBoxMiPackageNO.Visible = false;
                    limitTextBoxProductNO.Visible = false;
                    limitTextBoxEndProductNO.Visible = false;
                    limitTextBoxAssetsNO.Visible = false;
                    limitTextBoxShift.Visible = false;
                    checkBoxIschangeAgDevice.Visible = false;
                }

                checkBoxPrintJsonLog.Checked = _sysConfig.IsPrintJson;

                //MES改造
                checkBoxMES.Checked = _sysConfig.IsMesReform;
                // Both radio buttons are in the MES group box, so checking one clears the other;
                // with both flags false neither ends up checked.
                radioBtnAli.Checked = _sysConfig.IsMesAli;
                radioBtnLYH.Checked = _sysConfig.IsMesLYH;
            } catch (Exception ex) {
                Common.LogFile.LogErr(ex.ToString());
            }

            _loading = false;
        }

        /// <summary>
        /// Replaces the designer's fixed texts with resource strings, so labels follow the resource
        /// language; the radio labels add a fixed suffix to the shared Docking text.
        /// </summary>
        private void RefreshLanguage() {
            lblIFactoryMode.Text = Common.Resource.Resource.M352Resource1;
            groupPanelParameter.Text = Common.Resource.Resource.param;
            checkBoxIschangeAgDevice.Text = Common.Resource.Resource.M352Resource2;
            labeltxtShift.Text = Common.Resource.Resource.M352Resource3;
            labeltxtProductNO.Text = Common.Resource.Resource.M352Resource4;
            labeltxtAssetsNO.Text = Common.Resource.Resource.M352Resource5;
            labeltxtEndProductNO.Text = Common.Resource.Resource.M352Resource6;
            labeltxtMiPackageNO.Text = Common.Resource.Resource.M352Resource7;
            labeltxtDeviceGroupDID.Text = Common.Resource.Resource.M352Resource8;
            labeltxtProductLineNO.Text = Common.Resource.Resource.M352Resource9;
            groupPanelSolutions.Text = Common.Resource.Resource.M352Resource10;
            groupPanelTempPress.Text = Common.Resource.Resource.M352Resource11;
            labeltxtUploadSecond.Text = Common.Resource.Resource.Second;
            labeltxtUploadInterval.Text = Common.Resource.Resource.M352Resource12;
            checkBoxIsUseTempPressUpload.Text = Common.Resource.Resource.M352Resource13;
            groupPanelTimeSet.Text = Common.Resource.Resource.M352Resource14;
            labeltxtGetResultMaxSecon.Text = Common.Resource.Resource.Second;
            labeltxtGetResultTimeMax.Text = Common.Resource.Resource.Thread0Send49;
            checkBoxPrintJsonLog.Text = Common.Resource.Resource.PrintJsonLog;

            //MES改造
            checkBoxMES.Text = Common.Resource.Resource.MESTransform;
            radioBtnAli.Text = Common.Resource.Resource.Docking + " AL";
            radioBtnLYH.Text = Common.Resource.Resource.Docking + " LYH";
        }

        /// <summary>
        /// MES改造
        /// </summary>
        private void MesReform() {
            // In other start modes the MES group keeps the hidden state set in the designer and
            // its radio buttons are left as they are.
            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.化成对接) {
                groupBoxExBorderMES.Visible = true;
                MESEnable();
            }
        }

        /// <summary>
        /// Enable
        /// </summary>
        private void MESEnable() {
            // The radio buttons can be changed only while the MES checkbox is checked.
            if (checkBoxMES.Checked) {
                radioBtnAli.Enabled = true;
                radioBtnLYH.Enabled = true;
            } else {
                radioBtnAli.Enabled = false;
                radioBtnLYH.Enabled = false;
            }
        }

        #region Event

        private void toolTip1_Popup(object sender, PopupEventArgs e) {
        }

        /// <summary>
        /// Keeps the radio buttons in step with the checkbox both when the user clicks it and when
        /// SetConfig assigns it.
        /// </summary>
        private void checkBoxMES_CheckedChanged(object sender, EventArgs e) {
            MESEnable();
        }

        #endregion

        #region 校验

        /// <summary>
        /// Checks only in 化成对接 mode. Together the two tests require MES to be checked exactly when
        /// the scheme is "4": MES with scheme "2" fails the first test, scheme "4" without MES
        /// fails the second, and scheme "4" with MES passes.
        /// </summary>
        private bool CheckMESReform() {
            if (_sysConfigParam.sysSet.StartModee != Common.SystemSet.StartMode.化成对接)
                return true;
            if (checkBoxMES.Checked && comboBoxIFactoryMode.Text != "4") {
                System.Windows.Forms.MessageBox.Show("化成/容量方案为非数据库方案"
                    , Common.Resource.Resource.error
                    , System.Windows.Forms.MessageBoxButtons.OK
                    , System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }

            if (comboBoxIFactoryMode.Text == "4" && !checkBoxMES.Checked) {
                System.Windows.Forms.MessageBox.Show("未选择MES改造对接方"
                    , Common.Resource.Resource.error
                    , System.Windows.Forms.MessageBoxButtons.OK
                    , System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        #endregion
    }
}
