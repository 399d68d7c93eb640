/*
 * Edits the device-layout part of the system configuration in _sysConfig. SetConfig fills the
 * controls from the stored values, GetConfig parses them back, and OnApply refuses the edit while
 * any of five required boxes is blank. The start mode in _sysConfigParam.sysSet decides which
 * panels show, which labels change and which device types the combo offers. A private list of
 * FixtureConfig entries holds the per-fixture channel settings: the channel dialog replaces it on
 * OK, switching the radio mode clears it, and GetConfig hands it to _sysConfig. The _loading flag,
 * set while SetConfig runs, stops radio events from clearing that list during filling.
 */
using AutoLine;
using Common;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BTS.MiniCell352.Config
{
    /// <summary>
    /// Implements the three overrides GetConfig, OnApply and SetConfig on top of
    /// AutoLineConfigForm, and adds the event handlers and visibility helpers that those overrides
    /// rely on.
    /// </summary>
    public class AutoLineConfigDevInfo : AutoLineConfigForm
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Each label and LimitTextBox pair below sits inside one PanelExBorder.
        /// ControlHidingSettings shows or hides whole panels, never the single controls.
        /// </summary>
        private System.Windows.Forms.Label lblFixCountEachLibrary;
        private CommonCtrl.LimitTextBox txtFixCountEachLibrary;
        private System.Windows.Forms.Label lblDevCountEachLibrary;
        private CommonCtrl.LimitTextBox txtDevCountEachLibrary;
        private System.Windows.Forms.Label lblEachLibrary;
        private CommonCtrl.LimitTextBox txtStartDevID;
        private System.Windows.Forms.Label labStartDevID;
        /// <summary>
        /// Set up with the Float input type, but GetConfig reads it with int.TryParse, so only
        /// whole-number text is stored.
        /// </summary>
        private CommonCtrl.LimitTextBox txtLastZwjFixCountInPlc;
        private System.Windows.Forms.Label lblLastZwjFixCountInPlc;
        private CommonCtrl.LimitTextBox txtLastZwjFixCount;
        private System.Windows.Forms.Label lblLastZwjFixCount;
        private CommonCtrl.LimitTextBox txtPlcCount;
        private System.Windows.Forms.CheckBox checkBoxFormToCap;
        private System.Windows.Forms.Label lblFloorCount;
        private CommonCtrl.LimitTextBox txtCoolCount;
        private System.Windows.Forms.Label lblFloorChlCount;
        private System.Windows.Forms.Label lblDevType;
        private CommonCtrl.LimitTextBox txtFloorChlCount;
        private System.Windows.Forms.Label lblCoolCount;
        private System.Windows.Forms.Button btnChlSet;
        private System.Windows.Forms.Label lblZwjOrFixCount;
        private CommonCtrl.LimitTextBox txtFloorCount;
        private System.Windows.Forms.RadioButton radioButtonOneZwjSomeFix;
        private CommonCtrl.LimitTextBox txtFixtureCount;
        private System.Windows.Forms.Label lblFixCount;
        private System.Windows.Forms.Label lblPlcCount;
        private System.Windows.Forms.RadioButton radioButtonOneFixSomeZwj;
        private CommonCtrl.LimitTextBox txtDevCountEachFixture;
        private System.Windows.Forms.ComboBox comboBoxDevType;
        private CommonCtrl.LimitTextBox txtFanCount;

        private System.Windows.Forms.Label lblFanCount;
        /// <summary>
        /// Carries the tooltip that SetEnableOrOther attaches to lblFloorCount in some start modes,
        /// and the fixed tooltip on ckbPressJudg.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox ckbNoPLCConnect;
        private System.Windows.Forms.CheckBox ckbPressJudg;
        private CommonCtrl.PanelExBorder pnlDevType;
        private CommonCtrl.PanelExBorder pnlZwjAndFix;
        private CommonCtrl.PanelExBorder pnlFixtureConfig;
        private CommonCtrl.PanelExBorder pnlCoolCount;
        private CommonCtrl.PanelExBorder pnlStartDevID;
        private CommonCtrl.PanelExBorder pnlLastZwjFixCountInPlc;
        private CommonCtrl.PanelExBorder pnlLastZwjFixCount;
        private CommonCtrl.PanelExBorder pnlEachLibrary;
        private CommonCtrl.PanelExBorder pnlFanCount;
        private CommonCtrl.PanelExBorder pnlFormToCap;
        private CommonCtrl.PanelExBorder panelExBorder2;
        private CommonCtrl.PanelExBorder pnlNoPLCConnect;
        private CommonCtrl.PanelExBorder pnlPressJudg;
        private CommonCtrl.PanelExBorder pnlBlowerCount;
        private System.Windows.Forms.Label lblBlowerCount;
        private CommonCtrl.LimitTextBox txtBlowerCount;
        private CommonCtrl.PanelExBorder pnlLastFixZwjCountInPlc;
        private System.Windows.Forms.Label lblLastFixZwjCountInPlc;
        private CommonCtrl.LimitTextBox txtLastFixZwjCountInPlc;
        private CommonCtrl.PanelExBorder pnlCellTempCount;
        private System.Windows.Forms.Label labCellTempCount;
        private CommonCtrl.LimitTextBox txtCellTempCount;
        /// <summary>
        /// Working copy of the channel configuration for each fixture. SetConfig refills it,
        /// btnChlSet_Click replaces it when the dialog returns OK, and either radio handler empties
        /// it outside loading. GetConfig stores this same list instance in _sysConfig, so later
        /// changes to it also show there.
        /// </summary>
        private List<FixtureConfig> _listFixtureConfig = new List<FixtureConfig>();

        public AutoLineConfigDevInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Copies the controls back into _sysConfig. Any numeric box whose text int.TryParse
        /// rejects, including empty text, leaves the previous _sysConfig value unchanged. It does
        /// not reset the value to 0. One iValue is reused for every parse.
        /// </summary>
        public override void GetConfig()
        {
            _sysConfig.DevType = comboBoxDevType.Text;
            _sysConfig.OneZwjSomeFix = radioButtonOneZwjSomeFix.Checked;
            int iValue = 0;
            // The same two text boxes feed different settings depending on the mode. With one
            // device to several fixtures, they become FixCountEachDev and DevCountEachPlc;
            // otherwise they become DevCountEachFixture and FixCountEachPlc. The settings of the
            // other mode keep their old values.
            if (_sysConfig.OneZwjSomeFix)
            {
                if (int.TryParse(txtDevCountEachFixture.Text, out iValue))
                {
                    _sysConfig.FixCountEachDev = iValue;
                }
                if (int.TryParse(txtFixtureCount.Text, out iValue))
                {
                    _sysConfig.DevCountEachPlc = iValue;
                }
            }
            else
            {
                if (int.TryParse(txtDevCountEachFixture.Text, out iValue))
                {
                    _sysConfig.DevCountEachFixture = iValue;
                }
                if (int.TryParse(txtFixtureCount.Text, out iValue))
                {
                    _sysConfig.FixCountEachPlc = iValue;
                }
            }

            if (int.TryParse(txtLastZwjFixCount.Text, out iValue))
            {
                _sysConfig.LastZwjFixCount = iValue;
            }
            if (int.TryParse(txtLastZwjFixCountInPlc.Text, out iValue))
            {
                _sysConfig.LastZwjFixCountInPlc = iValue;
            }
            if (int.TryParse(txtLastFixZwjCountInPlc.Text, out iValue))
            {
                _sysConfig.LastFixZwjCountInPlc = iValue;
            }
            if (int.TryParse(txtPlcCount.Text, out iValue))
            {
                _sysConfig.PlcCount = iValue;
            }
            // Assigns the reference, not a copy. _sysConfig and this form then share one list
            // until SetConfig rebuilds _listFixtureConfig.
            _sysConfig.ListFixtureConfig = _listFixtureConfig;

            if (int.TryParse(txtFloorChlCount.Text, out iValue))
            {
                _sysConfig.FloorChlCount = iValue;
            }
            if (int.TryParse(txtFloorCount.Text, out iValue))
            {
                _sysConfig.FloorCountEachFix = iValue;
            }
            if (int.TryParse(txtCoolCount.Text, out iValue))
            {
                _sysConfig.CoolFixCount = iValue;
            }
            _sysConfig.FormToCap = checkBoxFormToCap.Checked;
            _sysConfig.NoPLCConnect = ckbNoPLCConnect.Checked;

            if (int.TryParse(txtStartDevID.Text, out iValue))
            {
                _sysConfig.StartDevID = iValue;
            }
            if (int.TryParse(txtFixCountEachLibrary.Text, out iValue))
            {
                _sysConfig.FixCountEachLibrary = iValue;
            }
            if (int.TryParse(txtDevCountEachLibrary.Text, out iValue))
            {
                _sysConfig.DevCountEachLibrary = iValue;
            }
            if (int.TryParse(txtFanCount.Text, out iValue))
            {
                _sysConfig.FanFixCount = iValue;
            }
            if (int.TryParse(txtBlowerCount.Text, out iValue))
            {
                _sysConfig.BlowerCount = iValue;
            }
            if (int.TryParse(txtCellTempCount.Text, out iValue))
            {
                _sysConfig.CellTempCount = iValue;
            }
            _sysConfig.PressJudg = ckbPressJudg.Checked;
        }

        /// <summary>
        /// Checks only that the five core boxes are not blank or whitespace. It does not check
        /// their numeric range. The first empty box shows its error message and returns false, so
        /// the user sees one error at a time. The order of the checks decides which error appears
        /// first.
        /// </summary>
        public override bool OnApply()
        {
            if (string.IsNullOrWhiteSpace(txtDevCountEachFixture.Text))
            {
                // The message for the first box depends on the radio mode, because that box means
                // devices per fixture in one mode and fixtures per device in the other.
                if (radioButtonOneFixSomeZwj.Checked)
                {
                    System.Windows.Forms.MessageBox.Show(Common.Resource.Resource.EqparaFixzwj, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(Common.Resource.Resource.EqparazwjFix, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return false;
            }
            if (string.IsNullOrWhiteSpace(txtFixtureCount.Text))
            {
                System.Windows.Forms.MessageBox.Show(Common.Resource.Resource.EqparaPLCFix, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrWhiteSpace(txtPlcCount.Text))
            {
                System.Windows.Forms.MessageBox.Show(Common.Resource.Resource.EqparaPLCCout, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrWhiteSpace(txtFloorChlCount.Text))
            {
                System.Windows.Forms.MessageBox.Show(Common.Resource.Resource.EqparaChlNum, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrWhiteSpace(txtFloorCount.Text))
            {
                System.Windows.Forms.MessageBox.Show(Common.Resource.Resource.EqparaFixNum, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fills the form from _sysConfig. _loading stays true during the work, so the
        /// CheckedChanged handlers only update labels and do not clear the fixture list or show
        /// their prompt. The flag is reset after the catch block, so an exception inside the try is
        /// logged and still leaves _loading false.
        /// </summary>
        public override void SetConfig()
        {
            _loading = true;
            try
            {
                // RefreshLanguage must run before SetEnableOrOther. RefreshLanguage writes the
                // default lblFloorCount text, and SetEnableOrOther then replaces it for some
                // modes; in the other order, that replacement would be overwritten.
                RefreshLanguage();
                SetEnableOrOther();
                ControlHidingSettings();
                // The combo always offers the first type. Two more types are added only for the
                // ErrorCellTest and NewLIME start modes. Items are added to whatever the combo
                // already holds.
                List<DevType.type> listDevType = new List<DevType.type>()
                {
                    DevType.type.失效检测,
                };
                if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.ErrorCellTest || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.NewLIME)
                {
                    listDevType.Add(DevType.type.分容控温);
                    listDevType.Add(DevType.type.充放电化成);
                }
                foreach (DevType.type dtType in listDevType)
                {
                    comboBoxDevType.Items.Add(DevType.Text(dtType));
                }
                // With no stored type, the last entry added is selected. That is the last of the
                // three types in the ErrorCellTest or NewLIME modes, and the single entry
                // otherwise.
                if (string.IsNullOrWhiteSpace(_sysConfig.DevType))
                {
                    comboBoxDevType.SelectedIndex = comboBoxDevType.Items.Count - 1;
                }
                else
                {
                    comboBoxDevType.Text = _sysConfig.DevType;
                }

                // Both radio buttons are set from one flag. The handler of whichever button
                // becomes checked updates the two count labels; because _loading is true, it does
                // not clear the list.
                radioButtonOneFixSomeZwj.Checked = !_sysConfig.OneZwjSomeFix;
                radioButtonOneZwjSomeFix.Checked = _sysConfig.OneZwjSomeFix;
                if (_sysConfig.OneZwjSomeFix)
                {
                    txtDevCountEachFixture.Text = _sysConfig.FixCountEachDev.ToString();
                    txtFixtureCount.Text = _sysConfig.DevCountEachPlc.ToString();
                }
                else
                {
                    txtDevCountEachFixture.Text = _sysConfig.DevCountEachFixture.ToString();
                    txtFixtureCount.Text = _sysConfig.FixCountEachPlc.ToString();
                }
                // The saved list is copied before _listFixtureConfig is cleared. After an earlier
                // GetConfig, _sysConfig.ListFixtureConfig can be this same instance, and clearing
                // it first would leave nothing to copy back.
                List<FixtureConfig> listSavedFixtureConfig = new List<FixtureConfig>(_sysConfig.ListFixtureConfig);
                _listFixtureConfig.Clear();
                _listFixtureConfig.AddRange(listSavedFixtureConfig);
                txtPlcCount.Text = _sysConfig.PlcCount.ToString();
                txtFloorChlCount.Text = _sysConfig.FloorChlCount.ToString();
                txtFloorCount.Text = _sysConfig.FloorCountEachFix.ToString();
                txtCoolCount.Text = _sysConfig.CoolFixCount.ToString();
                checkBoxFormToCap.Checked = _sysConfig.FormToCap;
                txtLastZwjFixCount.Text = _sysConfig.LastZwjFixCount.ToString();
                txtLastZwjFixCountInPlc.Text = _sysConfig.LastZwjFixCountInPlc.ToString();
                txtLastFixZwjCountInPlc.Text = _sysConfig.LastFixZwjCountInPlc.ToString();

                txtStartDevID.Text = _sysConfig.StartDevID.ToString();
                txtDevCountEachLibrary.Text = _sysConfig.DevCountEachLibrary.ToString();
                txtFixCountEachLibrary.Text = _sysConfig.FixCountEachLibrary.ToString();
                txtFanCount.Text = _sysConfig.FanFixCount.ToString();
                txtBlowerCount.Text = _sysConfig.BlowerCount.ToString();
                ckbNoPLCConnect.Checked = _sysConfig.NoPLCConnect;
                ckbPressJudg.Checked = _sysConfig.PressJudg;
                txtCellTempCount.Text = _sysConfig.CellTempCount.ToString();

                // Permission is applied last, after all values are in place. ControlEnable is then
                // given this form and the result of the AutoLineConfDevInfo check for the current
                // user group.
                bool bAllow = UserManager.Allow(_client.UserGroup.IsAdmin, _client.UserGroup.Popedom, UserManager.type.AutoLineConfDevInfo, false);
                ControlEnable(this, bAllow);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            _loading = false;
        }

        /// <summary>
        /// Adjusts the fixture panel for groups of start modes. One group makes the
        /// channels-per-board box read-only and relabels the floor count with a tooltip. EvsVM
        /// hides the channel button and both floor fields and shrinks the panel to 90 pixels high.
        /// DuratyCycleTest disables both the mode panel and the fixture panel. Other modes leave
        /// the panel unchanged.
        /// </summary>
        private void SetEnableOrOther()
        {
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.L52Color || SystemSet.IsQHAutoProject(_sysConfigParam.sysSet.StartModee) || SystemSet.IsL52AutoProject(_sysConfigParam.sysSet.StartModee)||SystemSet.IsC2AutoProject(_sysConfigParam.sysSet.StartModee) || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.MiDian || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.BiPanGuan)
            {
                txtFloorChlCount.ReadOnly = true;
                lblFloorCount.Text = Common.Resource.Resource.NumChlPress;
                toolTip1.SetToolTip(lblFloorCount, Common.Resource.Resource.FixturesToCorresT);
            }
            else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.EvsVM)
            {
                btnChlSet.Visible = false;
                lblFloorChlCount.Visible = false;
                txtFloorChlCount.Visible = false;
                lblFloorCount.Visible = false;
                txtFloorCount.Visible = false;
                this.pnlFixtureConfig.Height = 90;
            }
            else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.DuratyCycleTest)
            {
                this.pnlFixtureConfig.Enabled = false;
                this.pnlZwjAndFix.Enabled = false;
            }
        }

        /// <summary>
        /// Opens the channel dialog that fits the radio mode. One fixture to several devices uses
        /// ChlSetWnd; the other mode uses ChlSetWnd10PPM. The dialog gets the current entries plus
        /// the parsed counts. A count whose text fails to parse is not assigned. Only an OK result
        /// replaces _listFixtureConfig, and _sysConfig is not touched until GetConfig runs.
        /// </summary>
        private void btnChlSet_Click(object sender, EventArgs e)
        {
            int iJiaJuChlCount = 1;
            int.TryParse(txtDevCountEachFixture.Text, out iJiaJuChlCount);

            if (radioButtonOneFixSomeZwj.Checked)
            {
                ChlSetWnd wndChlSet = new ChlSetWnd();
                wndChlSet.EnableEdit = _enableEdit;
                wndChlSet.ClientBts = _client;
                wndChlSet.DevType = DevType.TextToType(comboBoxDevType.Text);
                // AddRange puts the current entries into the dialog's own list, so cancelling the
                // dialog cannot change _listFixtureConfig.
                wndChlSet.ListFixtureConfig.AddRange(_listFixtureConfig);
                int iValue = 0;
                if (int.TryParse(txtDevCountEachFixture.Text, out iValue))
                {
                    wndChlSet.DevCountEarchFix = iValue;
                }
                if (int.TryParse(txtFloorChlCount.Text, out iValue))
                {
                    wndChlSet.ChlCountEachFloor = iValue;
                }
                if (int.TryParse(txtFloorCount.Text, out iValue))
                {
                    wndChlSet.FloorCount = iValue;
                }
                if (wndChlSet.ShowDialog() == DialogResult.OK)
                {
                    _listFixtureConfig.Clear();
                    _listFixtureConfig.AddRange(wndChlSet.ListFixtureConfig);
                }
            }
            else
            {
                ChlSetWnd10PPM wndChlSet = new ChlSetWnd10PPM();
                wndChlSet.EnableEdit = _enableEdit;
                wndChlSet.ClientBts = _client;
                wndChlSet.DevType = DevType.TextToType(comboBoxDevType.Text);
                wndChlSet.ListFixtureConfig.AddRange(_listFixtureConfig);
                int iValue = 0;
                if (int.TryParse(txtDevCountEachFixture.Text, out iValue))
                {
                    // In this mode the box holds fixtures per device, so the same text goes to
                    // FixCountEachDev instead of DevCountEarchFix.
                    wndChlSet.FixCountEachDev = iValue;
                }
                if (int.TryParse(txtFloorChlCount.Text, out iValue))
                {
                    wndChlSet.ChlCountEachFloor = iValue;
                }
                if (int.TryParse(txtFloorCount.Text, out iValue))
                {
                    wndChlSet.FloorCount = iValue;
                }
                if (wndChlSet.ShowDialog() == DialogResult.OK)
                {
                    _listFixtureConfig.Clear();
                    _listFixtureConfig.AddRange(wndChlSet.ListFixtureConfig);
                }
            }
        }

        /// <summary>
        /// A mode switch raises CheckedChanged on both buttons, one becoming unchecked and one
        /// becoming checked. The Checked guard makes only the newly checked button's handler act.
        /// When the user switches outside SetConfig, the saved channel layout is cleared and the
        /// user is asked to configure channels again.
        /// </summary>
        private void radioButtonOneFixSomeZwj_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonOneFixSomeZwj.Checked)
            {
                lblZwjOrFixCount.Text = Common.Resource.Resource.NumMediFixT;
                lblFixCount.Text = Common.Resource.Resource.NumUnitFixT;
                if (!_loading)
                {
                    _listFixtureConfig.Clear();
                    MessageBox.Show(Common.Resource.Resource.PlesConfigChl);
                }
            }
        }

        /// <summary>
        /// Relabels the two count boxes for the mode with one device to several fixtures. The first
        /// label's wording depends on the same start-mode group that SetEnableOrOther uses.
        /// </summary>
        private void radioButtonOneZwjSomeFix_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonOneZwjSomeFix.Checked)
            {
                if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.L52Color || SystemSet.IsQHAutoProject(_sysConfigParam.sysSet.StartModee) || SystemSet.IsL52AutoProject(_sysConfigParam.sysSet.StartModee) || SystemSet.IsC2AutoProject(_sysConfigParam.sysSet.StartModee))
                {
                    lblZwjOrFixCount.Text = Common.Resource.Resource.NumzwjPressT;
                }
                else
                {
                    lblZwjOrFixCount.Text = Common.Resource.Resource.NumzwjFixT;
                }
                lblFixCount.Text = Common.Resource.Resource.NumUnitzwjT;
                if (!_loading)
                {
                    _listFixtureConfig.Clear();
                    MessageBox.Show(Common.Resource.Resource.PlesConfigChl);
                }
            }
        }

        /// <summary>
        /// Sets localized text for each label, radio button, check box and the button. The count
        /// labels get the wording for one fixture to several devices; the radio handlers change it
        /// for the other mode. The temperature-count label uses different text for TJ_Space
        /// projects.
        /// </summary>
        private void RefreshLanguage()
        {
            lblFixCountEachLibrary.Text = Common.Resource.Resource.GeFix;
            lblDevCountEachLibrary.Text = Common.Resource.Resource.Gezwj;
            lblEachLibrary.Text = Common.Resource.Resource.EachwareLocation;
            labStartDevID.Text = Common.Resource.Resource.StartDeviceNum;
            lblLastZwjFixCountInPlc.Text = Common.Resource.Resource.EverLastzwjFixCout;
            lblLastZwjFixCount.Text = Common.Resource.Resource.LastzwjFixCout;
            checkBoxFormToCap.Text = Common.Resource.Resource.FormaConverCap;
            lblFloorCount.Text = Common.Resource.Resource.NumLayersClampT;
            lblFloorChlCount.Text = Common.Resource.Resource.SplintChlCoutT;
            lblDevType.Text = Common.Resource.Resource.devType + ":";//设备类型
            lblCoolCount.Text = Common.Resource.Resource.ColdPressNum;
            btnChlSet.Text = Common.Resource.Resource.ChannelConfiguration;
            lblZwjOrFixCount.Text = Common.Resource.Resource.NumMediFixT;
            radioButtonOneZwjSomeFix.Text = Common.Resource.Resource.CorresToFixtures;
            lblFixCount.Text = Common.Resource.Resource.NumUnitFixT;
            lblPlcCount.Text = Common.Resource.Resource.unit_lg + " " + Common.Resource.Resource.Number + ":";
            radioButtonOneFixSomeZwj.Text = Common.Resource.Resource.FixturesToCorresT;
            lblFanCount.Text = Common.Resource.Resource.FanNum;
            lblBlowerCount.Text = Common.Resource.Resource.BlowerNum;
            if (SystemSet.IsTJ_Space(_sysConfigParam.sysSet.StartModee))
            {
                labCellTempCount.Text = Common.Resource.Resource.EnvironmentTempCount;
            }
            else
            {
                labCellTempCount.Text = Common.Resource.Resource.CellTempCount;
            }
            
        }

        private void toolTip1_Popup(object sender, PopupEventArgs e)
        {

        }

        /// <summary>
        /// Every panel is given an explicit Visible value in both branches, so calling this again
        /// under another start mode leaves no panel from the previous mode. The device-type,
        /// fixture, fan and blower panels are not changed here.
        /// </summary>
        private void ControlHidingSettings()
        {
            // The radio choice between the two layouts is hidden for EvsVM and LIME. GetConfig
            // still reads whichever button is checked.
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.EvsVM || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.LIME)
            {
                this.pnlZwjAndFix.Visible = false;
            }
            else
            {
                this.pnlZwjAndFix.Visible = true;
            }
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.L52Color || SystemSet.IsQHAutoProject(_sysConfigParam.sysSet.StartModee) || SystemSet.IsL52AutoProject(_sysConfigParam.sysSet.StartModee) || SystemSet.IsC2AutoProject(_sysConfigParam.sysSet.StartModee) || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.MiDian
                || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.BiPanGuan || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.CellHuangheji || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.EvsVM || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.LIME
                || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.ERPCD || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.CapacityAging || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.NewLIME
                || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SpaceCapacity || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.OverCharge)
            {
                this.pnlCoolCount.Visible = false;
            }
            else
            {
                this.pnlCoolCount.Visible = true;
            }
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.LongLastTimeAging || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.L52Color || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.NewLIME ||
                _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.MiDian ||
                _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.OverCharge || SystemSet.IsQHAutoProject(_sysConfigParam.sysSet.StartModee) || SystemSet.IsL52AutoProject(_sysConfigParam.sysSet.StartModee) || SystemSet.IsC2AutoProject(_sysConfigParam.sysSet.StartModee))
            {
                this.pnlStartDevID.Visible = true;
            }
            else
            {
                this.pnlStartDevID.Visible = false;
            }
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.PlcFixAging || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.LongLastTimeAging || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.ZYJ)
            {
                this.pnlLastZwjFixCountInPlc.Visible = true;
            }
            else
            {
                this.pnlLastZwjFixCountInPlc.Visible = false;
            }
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.MultiFixAging || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.LastFixAging)
            {
                this.pnlLastZwjFixCount.Visible = true;
            }
            else
            {
                this.pnlLastZwjFixCount.Visible = false;
            }
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.LibraryFormation || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.LibraryAging)
            {
                this.pnlEachLibrary.Visible = true;
            }
            else
            {
                this.pnlEachLibrary.Visible = false;
            }
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.L52Color || SystemSet.IsQHAutoProject(_sysConfigParam.sysSet.StartModee) || SystemSet.IsL52AutoProject(_sysConfigParam.sysSet.StartModee) || SystemSet.IsC2AutoProject(_sysConfigParam.sysSet.StartModee) || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.MiDian ||
                _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.BiPanGuan || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.ERPCD || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.EvsVM || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.LIME ||
                _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.CellHuangheji || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.NewLIME ||
                _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SpaceCapacity || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.LastFixAging || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.OverCharge)
            {
                this.pnlFormToCap.Visible = false;
            }
            else
            {
                this.pnlFormToCap.Visible = true;
            }
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.MiDian || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.LIME)
            {
                this.pnlNoPLCConnect.Visible = true;
            }
            else
            {
                this.pnlNoPLCConnect.Visible = false;
            }
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.MiDian)
            {
                this.pnlPressJudg.Visible = true;
            }
            else
            {
                this.pnlPressJudg.Visible = false;
            }
            // The per-PLC "last fixture" devices box appears only in EXHoster mode. Its
            // counterpart for the last device per PLC follows the PlcFixAging, LongLastTimeAging
            // and ZYJ modes above.
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.EXHoster)
            {
                this.pnlLastFixZwjCountInPlc.Visible = true;
            }
            else
            {
                this.pnlLastFixZwjCountInPlc.Visible = false;
            }
            if (SystemSet.IsWX(_sysConfigParam.sysSet.StartModee) || SystemSet.IsTJ_Space(_sysConfigParam.sysSet.StartModee))
            {
                this.pnlCellTempCount.Visible = true;
            }
            else
            {
                this.pnlCellTempCount.Visible = false;
            }
            // Runs after every panel's Visible flag has its final value, and is given this form.
            InitHideAutomaticLayout(this);
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposing components also releases toolTip1, which InitializeComponent created
            // inside that container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls. Many text boxes are limited to two characters, so
        /// their values run from 0 to 99; txtPlcCount, txtStartDevID and both floor boxes allow
        /// three. radioButtonOneFixSomeZwj is set to Checked before its CheckedChanged handler is
        /// attached, so building the form does not run the handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoLineConfigDevInfo));
            this.lblFixCountEachLibrary = new System.Windows.Forms.Label();
            this.txtFixCountEachLibrary = new CommonCtrl.LimitTextBox();
            this.lblDevCountEachLibrary = new System.Windows.Forms.Label();
            this.txtDevCountEachLibrary = new CommonCtrl.LimitTextBox();
            this.lblEachLibrary = new System.Windows.Forms.Label();
            this.txtStartDevID = new CommonCtrl.LimitTextBox();
            this.labStartDevID = new System.Windows.Forms.Label();
            this.txtLastZwjFixCountInPlc = new CommonCtrl.LimitTextBox();
            this.lblLastZwjFixCountInPlc = new System.Windows.Forms.Label();
            this.txtLastZwjFixCount = new CommonCtrl.LimitTextBox();
            this.lblLastZwjFixCount = new System.Windows.Forms.Label();
            this.txtPlcCount = new CommonCtrl.LimitTextBox();
            this.checkBoxFormToCap = new System.Windows.Forms.CheckBox();
            this.lblFloorCount = new System.Windows.Forms.Label();
            this.txtCoolCount = new CommonCtrl.LimitTextBox();
            this.lblFloorChlCount = new System.Windows.Forms.Label();
            this.lblDevType = new System.Windows.Forms.Label();
            this.txtFloorChlCount = new CommonCtrl.LimitTextBox();
            this.lblCoolCount = new System.Windows.Forms.Label();
            this.btnChlSet = new System.Windows.Forms.Button();
            this.lblZwjOrFixCount = new System.Windows.Forms.Label();
            this.txtFloorCount = new CommonCtrl.LimitTextBox();
            this.radioButtonOneZwjSomeFix = new System.Windows.Forms.RadioButton();
            this.txtFixtureCount = new CommonCtrl.LimitTextBox();
            this.lblFixCount = new System.Windows.Forms.Label();
            this.lblPlcCount = new System.Windows.Forms.Label();
            this.radioButtonOneFixSomeZwj = new System.Windows.Forms.RadioButton();
            this.txtDevCountEachFixture = new CommonCtrl.LimitTextBox();
            this.comboBoxDevType = new System.Windows.Forms.ComboBox();
            this.txtFanCount = new CommonCtrl.LimitTextBox();
            this.lblFanCount = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ckbPressJudg = new System.Windows.Forms.CheckBox();
            this.ckbNoPLCConnect = new System.Windows.Forms.CheckBox();
            this.pnlDevType = new CommonCtrl.PanelExBorder();
            this.pnlZwjAndFix = new CommonCtrl.PanelExBorder();
            this.pnlFixtureConfig = new CommonCtrl.PanelExBorder();
            this.pnlCoolCount = new CommonCtrl.PanelExBorder();
            this.pnlStartDevID = new CommonCtrl.PanelExBorder();
            this.pnlLastZwjFixCountInPlc = new CommonCtrl.PanelExBorder();
            this.pnlLastZwjFixCount = new CommonCtrl.PanelExBorder();
            this.pnlEachLibrary = new CommonCtrl.PanelExBorder();
            this.pnlFanCount = new CommonCtrl.PanelExBorder();
            this.pnlFormToCap = new CommonCtrl.PanelExBorder();
            this.panelExBorder2 = new CommonCtrl.PanelExBorder();
            this.pnlNoPLCConnect = new CommonCtrl.PanelExBorder();
            this.pnlPressJudg = new CommonCtrl.PanelExBorder();
            this.pnlBlowerCount = new CommonCtrl.PanelExBorder();
            this.lblBlowerCount = new System.Windows.Forms.Label();
            this.txtBlowerCount = new CommonCtrl.LimitTextBox();
            this.pnlLastFixZwjCountInPlc = new CommonCtrl.PanelExBorder();
            this.lblLastFixZwjCountInPlc = new System.Windows.Forms.Label();
            this.txtLastFixZwjCountInPlc = new CommonCtrl.LimitTextBox();
            this.pnlCellTempCount = new CommonCtrl.PanelExBorder();
            this.labCellTempCount = new System.Windows.Forms.Label();
            this.txtCellTempCount = new CommonCtrl.LimitTextBox();
            this.pnlDevType.SuspendLayout();
            this.pnlZwjAndFix.SuspendLayout();
            this.pnlFixtureConfig.SuspendLayout();
            this.pnlCoolCount.SuspendLayout();
            this.pnlStartDevID.SuspendLayout();
            this.pnlLastZwjFixCountInPlc.SuspendLayout();
            this.pnlLastZwjFixCount.SuspendLayout();
            this.pnlEachLibrary.SuspendLayout();
            this.pnlFanCount.SuspendLayout();
            this.pnlFormToCap.SuspendLayout();
            this.pnlNoPLCConnect.SuspendLayout();
            this.pnlPressJudg.SuspendLayout();
            this.pnlBlowerCount.SuspendLayout();
            this.pnlLastFixZwjCountInPlc.SuspendLayout();
            this.pnlCellTempCount.SuspendLayout();
            this.SuspendLayout();
            // lblFixCountEachLibrary
            this.lblFixCountEachLibrary.AutoSize = true;
            this.lblFixCountEachLibrary.Location = new System.Drawing.Point(314, 58);
            this.lblFixCountEachLibrary.Name = "lblFixCountEachLibrary";
            this.lblFixCountEachLibrary.Size = new System.Drawing.Size(41, 12);
            this.lblFixCountEachLibrary.TabIndex = 69;
            this.lblFixCountEachLibrary.Text = "个夹具";
            // txtFixCountEachLibrary
            this.txtFixCountEachLibrary.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtFixCountEachLibrary.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFixCountEachLibrary.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtFixCountEachLibrary.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtFixCountEachLibrary.Location = new System.Drawing.Point(179, 54);
            this.txtFixCountEachLibrary.MaxLength = 2;
            this.txtFixCountEachLibrary.Name = "txtFixCountEachLibrary";
            this.txtFixCountEachLibrary.Size = new System.Drawing.Size(99, 23);
            this.txtFixCountEachLibrary.TabIndex = 59;
            this.txtFixCountEachLibrary.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtFixCountEachLibrary.TextEncode")));
            this.txtFixCountEachLibrary.TextInputType = CommonCtrl.LimitTextBox.InputType.Numberic;
            // lblDevCountEachLibrary
            this.lblDevCountEachLibrary.AutoSize = true;
            this.lblDevCountEachLibrary.Location = new System.Drawing.Point(314, 21);
            this.lblDevCountEachLibrary.Name = "lblDevCountEachLibrary";
            this.lblDevCountEachLibrary.Size = new System.Drawing.Size(53, 12);
            this.lblDevCountEachLibrary.TabIndex = 68;
            this.lblDevCountEachLibrary.Text = "个中位机";
            // txtDevCountEachLibrary
            this.txtDevCountEachLibrary.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtDevCountEachLibrary.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDevCountEachLibrary.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDevCountEachLibrary.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDevCountEachLibrary.Location = new System.Drawing.Point(179, 17);
            this.txtDevCountEachLibrary.MaxLength = 2;
            this.txtDevCountEachLibrary.Name = "txtDevCountEachLibrary";
            this.txtDevCountEachLibrary.Size = new System.Drawing.Size(99, 23);
            this.txtDevCountEachLibrary.TabIndex = 58;
            this.txtDevCountEachLibrary.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDevCountEachLibrary.TextEncode")));
            this.txtDevCountEachLibrary.TextInputType = CommonCtrl.LimitTextBox.InputType.Numberic;
            // lblEachLibrary
            this.lblEachLibrary.AutoEllipsis = true;
            this.lblEachLibrary.Location = new System.Drawing.Point(12, 11);
            this.lblEachLibrary.Name = "lblEachLibrary";
            this.lblEachLibrary.Size = new System.Drawing.Size(164, 63);
            this.lblEachLibrary.TabIndex = 67;
            this.lblEachLibrary.Text = "每个库位:           (用于一个库位多个中位机且中位机带的夹具数量不一致，0表示无效) ";
            // txtStartDevID
            this.txtStartDevID.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtStartDevID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStartDevID.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtStartDevID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtStartDevID.Location = new System.Drawing.Point(179, 7);
            this.txtStartDevID.MaxLength = 3;
            this.txtStartDevID.Name = "txtStartDevID";
            this.txtStartDevID.Size = new System.Drawing.Size(99, 23);
            this.txtStartDevID.TabIndex = 57;
            this.txtStartDevID.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtStartDevID.TextEncode")));
            this.txtStartDevID.TextInputType = CommonCtrl.LimitTextBox.InputType.OtherNumberic;
            // labStartDevID
            this.labStartDevID.AutoEllipsis = true;
            this.labStartDevID.Location = new System.Drawing.Point(12, 11);
            this.labStartDevID.Name = "labStartDevID";
            this.labStartDevID.Size = new System.Drawing.Size(161, 12);
            this.labStartDevID.TabIndex = 66;
            this.labStartDevID.Text = "起始设备号:";
            // txtLastZwjFixCountInPlc
            this.txtLastZwjFixCountInPlc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtLastZwjFixCountInPlc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLastZwjFixCountInPlc.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtLastZwjFixCountInPlc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtLastZwjFixCountInPlc.Location = new System.Drawing.Point(179, 18);
            this.txtLastZwjFixCountInPlc.MaxLength = 2;
            this.txtLastZwjFixCountInPlc.Name = "txtLastZwjFixCountInPlc";
            this.txtLastZwjFixCountInPlc.Size = new System.Drawing.Size(99, 23);
            this.txtLastZwjFixCountInPlc.TabIndex = 56;
            this.txtLastZwjFixCountInPlc.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtLastZwjFixCountInPlc.TextEncode")));
            this.txtLastZwjFixCountInPlc.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // lblLastZwjFixCountInPlc
            this.lblLastZwjFixCountInPlc.AutoEllipsis = true;
            this.lblLastZwjFixCountInPlc.Location = new System.Drawing.Point(12, 9);
            this.lblLastZwjFixCountInPlc.Name = "lblLastZwjFixCountInPlc";
            this.lblLastZwjFixCountInPlc.Size = new System.Drawing.Size(163, 41);
            this.lblLastZwjFixCountInPlc.TabIndex = 65;
            this.lblLastZwjFixCountInPlc.Text = "每个PLC最后一个中位机夹具数量(0表示全部一致)";
            // txtLastZwjFixCount
            this.txtLastZwjFixCount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtLastZwjFixCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLastZwjFixCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtLastZwjFixCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtLastZwjFixCount.Location = new System.Drawing.Point(179, 14);
            this.txtLastZwjFixCount.MaxLength = 2;
            this.txtLastZwjFixCount.Name = "txtLastZwjFixCount";
            this.txtLastZwjFixCount.Size = new System.Drawing.Size(99, 23);
            this.txtLastZwjFixCount.TabIndex = 55;
            this.txtLastZwjFixCount.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtLastZwjFixCount.TextEncode")));
            this.txtLastZwjFixCount.TextInputType = CommonCtrl.LimitTextBox.InputType.OtherNumberic;
            // lblLastZwjFixCount
            this.lblLastZwjFixCount.AutoEllipsis = true;
            this.lblLastZwjFixCount.Location = new System.Drawing.Point(12, 11);
            this.lblLastZwjFixCount.Name = "lblLastZwjFixCount";
            this.lblLastZwjFixCount.Size = new System.Drawing.Size(163, 24);
            this.lblLastZwjFixCount.TabIndex = 64;
            this.lblLastZwjFixCount.Text = "最后一个中位机夹具数量(0表示全部一致):";
            // txtPlcCount
            this.txtPlcCount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPlcCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPlcCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPlcCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPlcCount.Location = new System.Drawing.Point(179, 61);
            this.txtPlcCount.MaxLength = 3;
            this.txtPlcCount.Name = "txtPlcCount";
            this.txtPlcCount.Size = new System.Drawing.Size(99, 23);
            this.txtPlcCount.TabIndex = 50;
            this.txtPlcCount.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPlcCount.TextEncode")));
            this.txtPlcCount.TextInputType = CommonCtrl.LimitTextBox.InputType.OtherNumberic;
            // checkBoxFormToCap
            this.checkBoxFormToCap.AutoSize = true;
            this.checkBoxFormToCap.Location = new System.Drawing.Point(12, 3);
            this.checkBoxFormToCap.Name = "checkBoxFormToCap";
            this.checkBoxFormToCap.Size = new System.Drawing.Size(84, 16);
            this.checkBoxFormToCap.TabIndex = 54;
            this.checkBoxFormToCap.Text = "化成转容量";
            this.checkBoxFormToCap.UseVisualStyleBackColor = true;
            // lblFloorCount
            this.lblFloorCount.AutoEllipsis = true;
            this.lblFloorCount.Location = new System.Drawing.Point(12, 91);
            this.lblFloorCount.Name = "lblFloorCount";
            this.lblFloorCount.Size = new System.Drawing.Size(161, 12);
            this.lblFloorCount.TabIndex = 61;
            this.lblFloorCount.Text = "每个夹具夹板层数:";
            // txtCoolCount
            this.txtCoolCount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCoolCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCoolCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCoolCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCoolCount.Location = new System.Drawing.Point(179, 7);
            this.txtCoolCount.MaxLength = 2;
            this.txtCoolCount.Name = "txtCoolCount";
            this.txtCoolCount.Size = new System.Drawing.Size(99, 23);
            this.txtCoolCount.TabIndex = 53;
            this.txtCoolCount.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCoolCount.TextEncode")));
            this.txtCoolCount.TextInputType = CommonCtrl.LimitTextBox.InputType.Numberic;
            // lblFloorChlCount
            this.lblFloorChlCount.AutoEllipsis = true;
            this.lblFloorChlCount.Location = new System.Drawing.Point(12, 118);
            this.lblFloorChlCount.Name = "lblFloorChlCount";
            this.lblFloorChlCount.Size = new System.Drawing.Size(161, 12);
            this.lblFloorChlCount.TabIndex = 60;
            this.lblFloorChlCount.Text = "每个层板通道个数:";
            // lblDevType
            this.lblDevType.AutoSize = true;
            this.lblDevType.Location = new System.Drawing.Point(12, 11);
            this.lblDevType.Name = "lblDevType";
            this.lblDevType.Size = new System.Drawing.Size(59, 12);
            this.lblDevType.TabIndex = 41;
            this.lblDevType.Text = "设备类型:";
            // txtFloorChlCount
            this.txtFloorChlCount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtFloorChlCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFloorChlCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtFloorChlCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtFloorChlCount.Location = new System.Drawing.Point(179, 115);
            this.txtFloorChlCount.MaxLength = 3;
            this.txtFloorChlCount.Name = "txtFloorChlCount";
            this.txtFloorChlCount.Size = new System.Drawing.Size(99, 23);
            this.txtFloorChlCount.TabIndex = 51;
            this.txtFloorChlCount.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtFloorChlCount.TextEncode")));
            this.txtFloorChlCount.TextInputType = CommonCtrl.LimitTextBox.InputType.OtherNumberic;
            // lblCoolCount
            this.lblCoolCount.AutoEllipsis = true;
            this.lblCoolCount.Location = new System.Drawing.Point(12, 12);
            this.lblCoolCount.Name = "lblCoolCount";
            this.lblCoolCount.Size = new System.Drawing.Size(161, 12);
            this.lblCoolCount.TabIndex = 63;
            this.lblCoolCount.Text = "冷压个数:";
            // btnChlSet
            this.btnChlSet.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnChlSet.Location = new System.Drawing.Point(305, 6);
            this.btnChlSet.Name = "btnChlSet";
            this.btnChlSet.Size = new System.Drawing.Size(75, 23);
            this.btnChlSet.TabIndex = 48;
            this.btnChlSet.Text = "通道配置";
            this.btnChlSet.Click += new System.EventHandler(this.btnChlSet_Click);
            // lblZwjOrFixCount
            this.lblZwjOrFixCount.AutoEllipsis = true;
            this.lblZwjOrFixCount.Location = new System.Drawing.Point(12, 11);
            this.lblZwjOrFixCount.Name = "lblZwjOrFixCount";
            this.lblZwjOrFixCount.Size = new System.Drawing.Size(161, 12);
            this.lblZwjOrFixCount.TabIndex = 44;
            this.lblZwjOrFixCount.Text = "每个夹具中位机数量:";
            // txtFloorCount
            this.txtFloorCount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtFloorCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFloorCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtFloorCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtFloorCount.Location = new System.Drawing.Point(179, 88);
            this.txtFloorCount.MaxLength = 3;
            this.txtFloorCount.Name = "txtFloorCount";
            this.txtFloorCount.Size = new System.Drawing.Size(99, 23);
            this.txtFloorCount.TabIndex = 52;
            this.txtFloorCount.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtFloorCount.TextEncode")));
            this.txtFloorCount.TextInputType = CommonCtrl.LimitTextBox.InputType.OtherNumberic;
            // radioButtonOneZwjSomeFix
            this.radioButtonOneZwjSomeFix.AutoEllipsis = true;
            this.radioButtonOneZwjSomeFix.Location = new System.Drawing.Point(215, 10);
            this.radioButtonOneZwjSomeFix.Name = "radioButtonOneZwjSomeFix";
            this.radioButtonOneZwjSomeFix.Size = new System.Drawing.Size(184, 16);
            this.radioButtonOneZwjSomeFix.TabIndex = 45;
            this.radioButtonOneZwjSomeFix.Text = "一个中位机对应多个夹具";
            this.radioButtonOneZwjSomeFix.UseVisualStyleBackColor = true;
            this.radioButtonOneZwjSomeFix.CheckedChanged += new System.EventHandler(this.radioButtonOneZwjSomeFix_CheckedChanged);
            // txtFixtureCount
            this.txtFixtureCount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtFixtureCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFixtureCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtFixtureCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtFixtureCount.Location = new System.Drawing.Point(179, 34);
            this.txtFixtureCount.MaxLength = 2;
            this.txtFixtureCount.Name = "txtFixtureCount";
            this.txtFixtureCount.Size = new System.Drawing.Size(99, 23);
            this.txtFixtureCount.TabIndex = 49;
            this.txtFixtureCount.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtFixtureCount.TextEncode")));
            this.txtFixtureCount.TextInputType = CommonCtrl.LimitTextBox.InputType.OtherNumberic;
            // lblFixCount
            this.lblFixCount.AutoEllipsis = true;
            this.lblFixCount.Location = new System.Drawing.Point(12, 37);
            this.lblFixCount.Name = "lblFixCount";
            this.lblFixCount.Size = new System.Drawing.Size(161, 12);
            this.lblFixCount.TabIndex = 46;
            this.lblFixCount.Text = "每个单元夹具个数:";
            // lblPlcCount
            this.lblPlcCount.AutoEllipsis = true;
            this.lblPlcCount.Location = new System.Drawing.Point(12, 64);
            this.lblPlcCount.Name = "lblPlcCount";
            this.lblPlcCount.Size = new System.Drawing.Size(161, 12);
            this.lblPlcCount.TabIndex = 62;
            this.lblPlcCount.Text = "单元个数:";
            // radioButtonOneFixSomeZwj
            this.radioButtonOneFixSomeZwj.AutoEllipsis = true;
            this.radioButtonOneFixSomeZwj.Checked = true;
            this.radioButtonOneFixSomeZwj.Location = new System.Drawing.Point(12, 10);
            this.radioButtonOneFixSomeZwj.Name = "radioButtonOneFixSomeZwj";
            this.radioButtonOneFixSomeZwj.Size = new System.Drawing.Size(197, 16);
            this.radioButtonOneFixSomeZwj.TabIndex = 43;
            this.radioButtonOneFixSomeZwj.TabStop = true;
            this.radioButtonOneFixSomeZwj.Text = "一个夹具对应多个中位机";
            this.radioButtonOneFixSomeZwj.UseVisualStyleBackColor = true;
            this.radioButtonOneFixSomeZwj.CheckedChanged += new System.EventHandler(this.radioButtonOneFixSomeZwj_CheckedChanged);
            // txtDevCountEachFixture
            this.txtDevCountEachFixture.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtDevCountEachFixture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDevCountEachFixture.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDevCountEachFixture.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDevCountEachFixture.Location = new System.Drawing.Point(179, 7);
            this.txtDevCountEachFixture.MaxLength = 2;
            this.txtDevCountEachFixture.Name = "txtDevCountEachFixture";
            this.txtDevCountEachFixture.Size = new System.Drawing.Size(99, 23);
            this.txtDevCountEachFixture.TabIndex = 47;
            this.txtDevCountEachFixture.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDevCountEachFixture.TextEncode")));
            this.txtDevCountEachFixture.TextInputType = CommonCtrl.LimitTextBox.InputType.OtherNumberic;
            // comboBoxDevType
            this.comboBoxDevType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDevType.FormattingEnabled = true;
            this.comboBoxDevType.ItemHeight = 12;
            this.comboBoxDevType.Location = new System.Drawing.Point(139, 8);
            this.comboBoxDevType.Name = "comboBoxDevType";
            this.comboBoxDevType.Size = new System.Drawing.Size(99, 20);
            this.comboBoxDevType.TabIndex = 42;
            // txtFanCount
            this.txtFanCount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtFanCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFanCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtFanCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtFanCount.Location = new System.Drawing.Point(179, 9);
            this.txtFanCount.MaxLength = 2;
            this.txtFanCount.Name = "txtFanCount";
            this.txtFanCount.Size = new System.Drawing.Size(99, 23);
            this.txtFanCount.TabIndex = 70;
            this.txtFanCount.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtFanCount.TextEncode")));
            this.txtFanCount.TextInputType = CommonCtrl.LimitTextBox.InputType.Numberic;
            // lblFanCount
            this.lblFanCount.AutoEllipsis = true;
            this.lblFanCount.Location = new System.Drawing.Point(12, 12);
            this.lblFanCount.Name = "lblFanCount";
            this.lblFanCount.Size = new System.Drawing.Size(161, 12);
            this.lblFanCount.TabIndex = 71;
            this.lblFanCount.Text = "风扇个数:";
            // toolTip1
            this.toolTip1.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTip1_Popup);
            // ckbPressJudg
            this.ckbPressJudg.AutoSize = true;
            this.ckbPressJudg.Location = new System.Drawing.Point(13, 3);
            this.ckbPressJudg.Name = "ckbPressJudg";
            this.ckbPressJudg.Size = new System.Drawing.Size(120, 16);
            this.ckbPressJudg.TabIndex = 73;
            this.ckbPressJudg.Text = "启动压床状态判断";
            this.toolTip1.SetToolTip(this.ckbPressJudg, "通讯正常、自动、无火警、门、4个托盘");
            this.ckbPressJudg.UseVisualStyleBackColor = true;
            // ckbNoPLCConnect
            this.ckbNoPLCConnect.AutoSize = true;
            this.ckbNoPLCConnect.Location = new System.Drawing.Point(13, 3);
            this.ckbNoPLCConnect.Name = "ckbNoPLCConnect";
            this.ckbNoPLCConnect.Size = new System.Drawing.Size(114, 16);
            this.ckbNoPLCConnect.TabIndex = 72;
            this.ckbNoPLCConnect.Text = "模拟PLC通讯连接";
            this.ckbNoPLCConnect.UseVisualStyleBackColor = true;
            // pnlDevType
            this.pnlDevType.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlDevType.Controls.Add(this.lblDevType);
            this.pnlDevType.Controls.Add(this.comboBoxDevType);
            this.pnlDevType.Location = new System.Drawing.Point(13, 12);
            this.pnlDevType.Name = "pnlDevType";
            this.pnlDevType.Size = new System.Drawing.Size(402, 35);
            this.pnlDevType.TabIndex = 74;
            // pnlZwjAndFix
            this.pnlZwjAndFix.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlZwjAndFix.Controls.Add(this.radioButtonOneFixSomeZwj);
            this.pnlZwjAndFix.Controls.Add(this.radioButtonOneZwjSomeFix);
            this.pnlZwjAndFix.Location = new System.Drawing.Point(13, 54);
            this.pnlZwjAndFix.Name = "pnlZwjAndFix";
            this.pnlZwjAndFix.Size = new System.Drawing.Size(402, 35);
            this.pnlZwjAndFix.TabIndex = 75;
            // pnlFixtureConfig
            this.pnlFixtureConfig.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlFixtureConfig.Controls.Add(this.lblZwjOrFixCount);
            this.pnlFixtureConfig.Controls.Add(this.txtDevCountEachFixture);
            this.pnlFixtureConfig.Controls.Add(this.btnChlSet);
            this.pnlFixtureConfig.Controls.Add(this.lblFixCount);
            this.pnlFixtureConfig.Controls.Add(this.txtFixtureCount);
            this.pnlFixtureConfig.Controls.Add(this.lblPlcCount);
            this.pnlFixtureConfig.Controls.Add(this.txtPlcCount);
            this.pnlFixtureConfig.Controls.Add(this.lblFloorCount);
            this.pnlFixtureConfig.Controls.Add(this.txtFloorCount);
            this.pnlFixtureConfig.Controls.Add(this.txtFloorChlCount);
            this.pnlFixtureConfig.Controls.Add(this.lblFloorChlCount);
            this.pnlFixtureConfig.Location = new System.Drawing.Point(13, 96);
            this.pnlFixtureConfig.Name = "pnlFixtureConfig";
            this.pnlFixtureConfig.Size = new System.Drawing.Size(402, 146);
            this.pnlFixtureConfig.TabIndex = 76;
            // pnlCoolCount
            this.pnlCoolCount.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlCoolCount.Controls.Add(this.lblCoolCount);
            this.pnlCoolCount.Controls.Add(this.txtCoolCount);
            this.pnlCoolCount.Location = new System.Drawing.Point(13, 248);
            this.pnlCoolCount.Name = "pnlCoolCount";
            this.pnlCoolCount.Size = new System.Drawing.Size(402, 35);
            this.pnlCoolCount.TabIndex = 77;
            // pnlStartDevID
            this.pnlStartDevID.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlStartDevID.Controls.Add(this.labStartDevID);
            this.pnlStartDevID.Controls.Add(this.txtStartDevID);
            this.pnlStartDevID.Location = new System.Drawing.Point(13, 289);
            this.pnlStartDevID.Name = "pnlStartDevID";
            this.pnlStartDevID.Size = new System.Drawing.Size(402, 35);
            this.pnlStartDevID.TabIndex = 78;
            // pnlLastZwjFixCountInPlc
            this.pnlLastZwjFixCountInPlc.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlLastZwjFixCountInPlc.Controls.Add(this.lblLastZwjFixCountInPlc);
            this.pnlLastZwjFixCountInPlc.Controls.Add(this.txtLastZwjFixCountInPlc);
            this.pnlLastZwjFixCountInPlc.Location = new System.Drawing.Point(13, 330);
            this.pnlLastZwjFixCountInPlc.Name = "pnlLastZwjFixCountInPlc";
            this.pnlLastZwjFixCountInPlc.Size = new System.Drawing.Size(402, 58);
            this.pnlLastZwjFixCountInPlc.TabIndex = 79;
            // pnlLastZwjFixCount
            this.pnlLastZwjFixCount.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlLastZwjFixCount.Controls.Add(this.lblLastZwjFixCount);
            this.pnlLastZwjFixCount.Controls.Add(this.txtLastZwjFixCount);
            this.pnlLastZwjFixCount.Location = new System.Drawing.Point(13, 394);
            this.pnlLastZwjFixCount.Name = "pnlLastZwjFixCount";
            this.pnlLastZwjFixCount.Size = new System.Drawing.Size(402, 48);
            this.pnlLastZwjFixCount.TabIndex = 80;
            // pnlEachLibrary
            this.pnlEachLibrary.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlEachLibrary.Controls.Add(this.lblEachLibrary);
            this.pnlEachLibrary.Controls.Add(this.txtDevCountEachLibrary);
            this.pnlEachLibrary.Controls.Add(this.lblDevCountEachLibrary);
            this.pnlEachLibrary.Controls.Add(this.txtFixCountEachLibrary);
            this.pnlEachLibrary.Controls.Add(this.lblFixCountEachLibrary);
            this.pnlEachLibrary.Location = new System.Drawing.Point(13, 448);
            this.pnlEachLibrary.Name = "pnlEachLibrary";
            this.pnlEachLibrary.Size = new System.Drawing.Size(402, 84);
            this.pnlEachLibrary.TabIndex = 81;
            // pnlFanCount
            this.pnlFanCount.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlFanCount.Controls.Add(this.lblFanCount);
            this.pnlFanCount.Controls.Add(this.txtFanCount);
            this.pnlFanCount.Location = new System.Drawing.Point(13, 539);
            this.pnlFanCount.Name = "pnlFanCount";
            this.pnlFanCount.Size = new System.Drawing.Size(402, 35);
            this.pnlFanCount.TabIndex = 82;
            // pnlFormToCap
            this.pnlFormToCap.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlFormToCap.Controls.Add(this.checkBoxFormToCap);
            this.pnlFormToCap.Location = new System.Drawing.Point(13, 621);
            this.pnlFormToCap.Name = "pnlFormToCap";
            this.pnlFormToCap.Size = new System.Drawing.Size(402, 21);
            this.pnlFormToCap.TabIndex = 83;
            // panelExBorder2
            this.panelExBorder2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.panelExBorder2.Location = new System.Drawing.Point(280, 805);
            this.panelExBorder2.Name = "panelExBorder2";
            this.panelExBorder2.Size = new System.Drawing.Size(105, 27);
            this.panelExBorder2.TabIndex = 84;
            this.panelExBorder2.Visible = false;
            // pnlNoPLCConnect
            this.pnlNoPLCConnect.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlNoPLCConnect.Controls.Add(this.ckbNoPLCConnect);
            this.pnlNoPLCConnect.Location = new System.Drawing.Point(13, 648);
            this.pnlNoPLCConnect.Name = "pnlNoPLCConnect";
            this.pnlNoPLCConnect.Size = new System.Drawing.Size(402, 21);
            this.pnlNoPLCConnect.TabIndex = 85;
            // pnlPressJudg
            this.pnlPressJudg.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlPressJudg.Controls.Add(this.ckbPressJudg);
            this.pnlPressJudg.Location = new System.Drawing.Point(13, 675);
            this.pnlPressJudg.Name = "pnlPressJudg";
            this.pnlPressJudg.Size = new System.Drawing.Size(402, 21);
            this.pnlPressJudg.TabIndex = 86;
            // pnlBlowerCount
            this.pnlBlowerCount.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlBlowerCount.Controls.Add(this.lblBlowerCount);
            this.pnlBlowerCount.Controls.Add(this.txtBlowerCount);
            this.pnlBlowerCount.Location = new System.Drawing.Point(13, 580);
            this.pnlBlowerCount.Name = "pnlBlowerCount";
            this.pnlBlowerCount.Size = new System.Drawing.Size(402, 35);
            this.pnlBlowerCount.TabIndex = 87;
            // lblBlowerCount
            this.lblBlowerCount.AutoEllipsis = true;
            this.lblBlowerCount.Location = new System.Drawing.Point(12, 12);
            this.lblBlowerCount.Name = "lblBlowerCount";
            this.lblBlowerCount.Size = new System.Drawing.Size(161, 12);
            this.lblBlowerCount.TabIndex = 71;
            this.lblBlowerCount.Text = "风机个数:";
            // txtBlowerCount
            this.txtBlowerCount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtBlowerCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBlowerCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtBlowerCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtBlowerCount.Location = new System.Drawing.Point(179, 9);
            this.txtBlowerCount.MaxLength = 2;
            this.txtBlowerCount.Name = "txtBlowerCount";
            this.txtBlowerCount.Size = new System.Drawing.Size(99, 23);
            this.txtBlowerCount.TabIndex = 70;
            this.txtBlowerCount.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtBlowerCount.TextEncode")));
            this.txtBlowerCount.TextInputType = CommonCtrl.LimitTextBox.InputType.Numberic;
            // pnlLastFixZwjCountInPlc
            this.pnlLastFixZwjCountInPlc.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlLastFixZwjCountInPlc.Controls.Add(this.lblLastFixZwjCountInPlc);
            this.pnlLastFixZwjCountInPlc.Controls.Add(this.txtLastFixZwjCountInPlc);
            this.pnlLastFixZwjCountInPlc.Location = new System.Drawing.Point(13, 702);
            this.pnlLastFixZwjCountInPlc.Name = "pnlLastFixZwjCountInPlc";
            this.pnlLastFixZwjCountInPlc.Size = new System.Drawing.Size(402, 58);
            this.pnlLastFixZwjCountInPlc.TabIndex = 88;
            // lblLastFixZwjCountInPlc
            this.lblLastFixZwjCountInPlc.AutoEllipsis = true;
            this.lblLastFixZwjCountInPlc.Location = new System.Drawing.Point(12, 9);
            this.lblLastFixZwjCountInPlc.Name = "lblLastFixZwjCountInPlc";
            this.lblLastFixZwjCountInPlc.Size = new System.Drawing.Size(163, 41);
            this.lblLastFixZwjCountInPlc.TabIndex = 65;
            this.lblLastFixZwjCountInPlc.Text = "每个PLC最后一个夹具中位机数量(0表示全部一致)";
            // txtLastFixZwjCountInPlc
            this.txtLastFixZwjCountInPlc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtLastFixZwjCountInPlc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLastFixZwjCountInPlc.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtLastFixZwjCountInPlc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtLastFixZwjCountInPlc.Location = new System.Drawing.Point(179, 18);
            this.txtLastFixZwjCountInPlc.MaxLength = 2;
            this.txtLastFixZwjCountInPlc.Name = "txtLastFixZwjCountInPlc";
            this.txtLastFixZwjCountInPlc.Size = new System.Drawing.Size(99, 23);
            this.txtLastFixZwjCountInPlc.TabIndex = 56;
            this.txtLastFixZwjCountInPlc.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtLastFixZwjCountInPlc.TextEncode")));
            this.txtLastFixZwjCountInPlc.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // pnlCellTempCount
            this.pnlCellTempCount.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlCellTempCount.Controls.Add(this.labCellTempCount);
            this.pnlCellTempCount.Controls.Add(this.txtCellTempCount);
            this.pnlCellTempCount.Location = new System.Drawing.Point(13, 766);
            this.pnlCellTempCount.Name = "pnlCellTempCount";
            this.pnlCellTempCount.Size = new System.Drawing.Size(402, 32);
            this.pnlCellTempCount.TabIndex = 89;
            // labCellTempCount
            this.labCellTempCount.AutoEllipsis = true;
            this.labCellTempCount.Location = new System.Drawing.Point(12, 9);
            this.labCellTempCount.Name = "labCellTempCount";
            this.labCellTempCount.Size = new System.Drawing.Size(161, 12);
            this.labCellTempCount.TabIndex = 71;
            this.labCellTempCount.Text = "库位温度个数:";
            // txtCellTempCount
            this.txtCellTempCount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCellTempCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCellTempCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCellTempCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCellTempCount.Location = new System.Drawing.Point(179, 6);
            this.txtCellTempCount.MaxLength = 2;
            this.txtCellTempCount.Name = "txtCellTempCount";
            this.txtCellTempCount.Size = new System.Drawing.Size(99, 23);
            this.txtCellTempCount.TabIndex = 70;
            this.txtCellTempCount.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCellTempCount.TextEncode")));
            this.txtCellTempCount.TextInputType = CommonCtrl.LimitTextBox.InputType.Numberic;
            // AutoLineConfigDevInfo
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(495, 554);
            this.Controls.Add(this.pnlDevType);
            this.Controls.Add(this.pnlZwjAndFix);
            this.Controls.Add(this.pnlFixtureConfig);
            this.Controls.Add(this.pnlStartDevID);
            this.Controls.Add(this.pnlCoolCount);
            this.Controls.Add(this.pnlLastZwjFixCountInPlc);
            this.Controls.Add(this.pnlLastFixZwjCountInPlc);
            this.Controls.Add(this.pnlLastZwjFixCount);
            this.Controls.Add(this.pnlEachLibrary);
            this.Controls.Add(this.pnlFanCount);
            this.Controls.Add(this.pnlBlowerCount);
            this.Controls.Add(this.pnlFormToCap);
            this.Controls.Add(this.pnlNoPLCConnect);
            this.Controls.Add(this.pnlPressJudg);
            this.Controls.Add(this.panelExBorder2);
            this.Controls.Add(this.pnlCellTempCount);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AutoLineConfigDevInfo";
            this.Text = "AutoLineDevInfo";
            this.pnlDevType.ResumeLayout(false);
            this.pnlDevType.PerformLayout();
            this.pnlZwjAndFix.ResumeLayout(false);
            this.pnlFixtureConfig.ResumeLayout(false);
            this.pnlFixtureConfig.PerformLayout();
            this.pnlCoolCount.ResumeLayout(false);
            this.pnlCoolCount.PerformLayout();
            this.pnlStartDevID.ResumeLayout(false);
            this.pnlStartDevID.PerformLayout();
            this.pnlLastZwjFixCountInPlc.ResumeLayout(false);
            this.pnlLastZwjFixCountInPlc.PerformLayout();
            this.pnlLastZwjFixCount.ResumeLayout(false);
            this.pnlLastZwjFixCount.PerformLayout();
            this.pnlEachLibrary.ResumeLayout(false);
            this.pnlEachLibrary.PerformLayout();
            this.pnlFanCount.ResumeLayout(false);
            this.pnlFanCount.PerformLayout();
            this.pnlFormToCap.ResumeLayout(false);
            this.pnlFormToCap.PerformLayout();
            this.pnlNoPLCConnect.ResumeLayout(false);
            this.pnlNoPLCConnect.PerformLayout();
            this.pnlPressJudg.ResumeLayout(false);
            this.pnlPressJudg.PerformLayout();
            this.pnlBlowerCount.ResumeLayout(false);
            this.pnlBlowerCount.PerformLayout();
            this.pnlLastFixZwjCountInPlc.ResumeLayout(false);
            this.pnlLastFixZwjCountInPlc.PerformLayout();
            this.pnlCellTempCount.ResumeLayout(false);
            this.pnlCellTempCount.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
