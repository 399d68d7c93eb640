/*
 * A modal dialog edits one ControlStep. On Load it pairs each optional label with its input
 * control, fills the combo boxes, selects the step's control type and copies the step's stored
 * values into the inputs, converted to display units. RefreshEnable shows only the rows that the
 * selected control type uses and stacks them under the control-type row. It runs again whenever
 * the control-type, vacuum-type or vacuum-style selection changes. CAN/RS485 data is edited
 * through BinDataWnd on lists built from Clone results. On OK, GetCtrlData builds a fresh
 * ControlStep from the visible fields, converted back to base units, and only a fully valid result
 * replaces CtrlStep.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Common.Resource;
using DevComponents.DotNetBar;
using CommonCtrl;

namespace Steps
{
    public partial class CtrlStepWnd : Form
    {
        /// <summary>
        /// When false the dialog is view-only: RefreshEnable disables or locks the inputs,
        /// EditDbcData opens the editor in redisplay mode, and btnOK_Click does not set
        /// DialogResult to OK.
        /// </summary>
        public bool EnableEdit
        {
            get { return _enableEdit; }
            set { _enableEdit = value; }
        }
		/// <summary>
		/// Source of unit conversions, unit strings, the configured step-type list and the
		/// CAN/RS485 count limits. Load reads it, so it must be assigned before the form is shown.
		/// </summary>
		public SysConfigParam SysConfig
		{
			get { return _sysConfig; }
			set { _sysConfig = value; }
		}
		/// <summary>
		/// Read on Load to fill the inputs. After a successful OK it refers to the new object built
		/// by GetCtrlData, not to the object that was assigned.
		/// </summary>
		public ControlStep CtrlStep
        {
            get { return _ctrlStep; }
            set { _ctrlStep = value; }
        }
        /// <summary>
        /// When true, the control-type combo is disabled and every default control type is listed,
        /// regardless of the configured step-type list.
        /// </summary>
        public bool IsCtrlTypeStep
        {
            get { return _isCtrlType; }
            set { _isCtrlType = value; }
        }
        private            bool                     _enableEdit     = true; 
        private            SysConfigParam           _sysConfig      = new SysConfigParam();
        private            ControlStep              _ctrlStep       = new ControlStep();
        /// <summary>
        /// Working value of the step's CtrlJump. It is handed to BinDataWnd, updated from it on OK
        /// there, and written into the new step only for CAN operation steps.
        /// </summary>
        private            ControlStep.CtrlJumpType ctrlJump;
        /// <summary>
        /// Working DBC list taken from the step on Load and replaced when the data editor returns
        /// OK.
        /// </summary>
        private            List<DBC>                _listDbc        = new List<DBC>();
        private            SMBUS                    _smbus          = new SMBUS();
        private            bool                     _isCtrlType;
        /// <summary>
        /// _listLabel and _listValue are parallel: index i of one is the label for the input
        /// control at index i of the other. Their order is the top-to-bottom order of the visible
        /// rows.
        /// </summary>
        private            List<Control>            _listLabel      = new List<Control>();
        private            List<Control>            _listValue      = new List<Control>();
		/// <summary>
		/// Designer texts are replaced right after InitializeComponent, so the localized resource
		/// strings win over the literals set in the designer file.
		/// </summary>
		public             CtrlStepWnd()
		{
			InitializeComponent();
			Icon = ProgramImage.Icon;
            RefreshLanguage();
		}
        /// <summary>
        /// Several of these label texts are temporary: RefreshEnable later rewrites lblValue,
        /// lblOpenTime and lblCloseTime with a unit suffix that depends on the selected type.
        /// </summary>
        private void RefreshLanguage()
        {
            Text = Resource.ctrlType;
            lblCtrlType.Text = Resource.ctrlType;
            lblVacuumType.Text = Resource.vacuumType;
            lblVacuumStyle.Text = Resource.vacuumStyle;
            lblValue.Text = Resource.waitDelayTime;
            lblOpenTime.Text = Resource.SolenoidValveOpenTime;
            lblCloseTime.Text = Resource.SolenoidValveCloseTime;
            lblChlStatus.Text = Resource.status;
            lblPolarStatus.Text = Resource.status;
            lblWhetherUsing.Text = Resource.whetherUsing;
            btnOK.Text = Resource.ok;
            btnCancel.Text = Resource.cancel;
            labCanData.Text = Resource.data;
            lblOcvTestMode.Text = Resource.testMode;
        }
        /// <summary>
        /// Order matters here. The row lists must exist before RefreshEnable runs, and each
        /// SelectedIndex or Text change on the type and vacuum combos raises SelectedIndexChanged,
        /// which calls RefreshEnable again.
        /// </summary>
        private void CtrlStepWnd_Load(object sender, EventArgs e)
		{
            // The type is locked here. The list below still contains every default type because
            // the filter lets everything through when IsCtrlTypeStep is set.
            if (IsCtrlTypeStep)
            {
                comboBoxCtrlType.Enabled = false;
            }

            // The status row borrows the vacuum-type row's coordinates. Both rows belong to the
            // layout lists, so RefreshEnable recomputes the Y position anyway.
            comboBoxChlStatus.Location  = comboBoxVacuumType.Location;
            lblChlStatus.Location       = lblVacuumType.Location;

            _listLabel.Add(lblChlStatus);
            _listValue.Add(comboBoxChlStatus);

            _listLabel.Add(lblPolarStatus);
            _listValue.Add(comboBoxPolar);

            _listLabel.Add(lblWhetherUsing);
            _listValue.Add(comboBoxWhetherUsing);

            _listLabel.Add(lblVacuumType);
            _listValue.Add(comboBoxVacuumType);

            _listLabel.Add(lblVacuumStyle);
            _listValue.Add(comboBoxVacuumStyle);

            _listLabel.Add(lblOcvTestMode);
            _listValue.Add(panelOcvTestMode);

            _listLabel.Add(lblValue);
            _listValue.Add(txtValue);
                
            _listLabel.Add(lblOpenTime);
            _listValue.Add(txtOpenTime);

            _listLabel.Add(lblCloseTime);
            _listValue.Add(txtCloseTime);

            _listLabel.Add(labCanData);
            _listValue.Add(dataGridViewCanData);

            // Runs while comboBoxCtrlType is still empty, so the type is resolved from empty text.
            // The call that matters comes from the SelectedIndexChanged events raised below.
            RefreshEnable();
            foreach (var type in ControlStep.DefaultCtlType)
            {
                // Maps a control type to its StepType by a fixed offset. A type whose integer
                // value is 1 becomes StepType 242, value 2 becomes 243, and so on.
                StepType.type stepType = (StepType.type)((int)type - 1 + 242);

                // A type is offered if this is a control-type step, or the configured ListStepType
                // does not contain its StepType, or it is the step's current type. Types listed in
                // ListStepType are therefore hidden unless the step already uses them.
                if (IsCtrlTypeStep 
                || !_sysConfig.sysSet.ListStepType.Contains(stepType) 
                || _ctrlStep == null
                || _ctrlStep.ControlType == type)
                {
                    comboBoxCtrlType.Items.Add(ControlStep.Text(type));
                }
            }
            // Needs at least one added item, because WinForms throws on SelectedIndex 0 of an
            // empty combo. Selecting it also raises SelectedIndexChanged, so RefreshEnable runs
            // with a real type.
            comboBoxCtrlType.SelectedIndex = 0;

            foreach (var type in ControlStep.DefaultVacuumStype)
            {
                comboBoxVacuumStyle.Items.Add(ControlStep.Text(type));
            }
            comboBoxVacuumStyle.SelectedIndex = 0;

            foreach (var type in ControlStep.DefaultVacuumType)
            {
                comboBoxVacuumType.Items.Add(ControlStep.Text(type));
            }
            comboBoxVacuumType.SelectedIndex = 0;

            foreach (var type in ControlStep.DefaultPolarStatusType)
            {
                comboBoxPolar.Items.Add(ControlStep.Text(type));
            }
            comboBoxPolar.SelectedIndex = 0;

            foreach (var type in ControlStep.DefaultThicknessAction)
            {
                comboBoxWhetherUsing.Items.Add(ControlStep.Text(type));
            }
            comboBoxWhetherUsing.SelectedIndex = 0;

            // Changing the selection here refreshes the layout before the per-type values are
            // written. This matters for the channel-status combo, which RefreshEnable clears and
            // refills: the status text set further down is applied after that refill, so it is not
            // lost.
            comboBoxCtrlType.Text = ControlStep.Text(_ctrlStep.ControlType);

            // Each branch puts the stored value into the same inputs that RefreshEnable shows for
            // that type. Time values go through ToDisplayTime, and the others go through
            // ToDisplayValue with their unit type.
            if (_ctrlStep.ControlType == ControlStep.CtrlType.TimeCtrl)
            {
                txtValue.Text = _sysConfig.SysUnit.ToDisplayTime(_ctrlStep.WaitTime).ToString();
            }
            else if (_ctrlStep.ControlType == ControlStep.CtrlType.VacuumCtrl)
            {
                comboBoxVacuumType.Text = ControlStep.Text(_ctrlStep.VacuumTypee);
                if (_ctrlStep.VacuumTypee != ControlStep.VacuumType.NoVacuumCtr)
                {
                    comboBoxVacuumStyle.Text = ControlStep.Text(_ctrlStep.VacuumStylee);
                    if (_ctrlStep.VacuumStylee != ControlStep.VacuumStyle.HighVacuumCtrl)
                    {
                        txtOpenTime.Text  = _sysConfig.SysUnit.ToDisplayTime(_ctrlStep.OpenTime).ToString();
                        txtCloseTime.Text = _sysConfig.SysUnit.ToDisplayTime(_ctrlStep.CloseTime).ToString();
                    }
                }
                txtValue.Text = _sysConfig.SysUnit.ToDisplayValue(_ctrlStep.VacuumValue, Unit.type.Vacuum).ToString();
            }
            else if (_ctrlStep.ControlType == ControlStep.CtrlType.AirPressureCtrl)
            {
                txtValue.Text = _sysConfig.SysUnit.ToDisplayValue(_ctrlStep.VacuumValue, Unit.type.Vacuum).ToString();
            }
            else if (_ctrlStep.ControlType == ControlStep.CtrlType.AddPressureCtrl
            ||       _ctrlStep.ControlType == ControlStep.CtrlType.PressureMaintain)
            {
                txtValue.Text = _sysConfig.SysUnit.ToDisplayValue(_ctrlStep.PressChange, Unit.type.PvDeltaPressure).ToString();
            }
            else if (_ctrlStep.ControlType == ControlStep.CtrlType.TempCtrl)
            {
                txtValue.Text = _sysConfig.SysUnit.ToDisplayValue(_ctrlStep.TempCtrl, Unit.type.Temp).ToString();
            }
            else if (_ctrlStep.ControlType == ControlStep.CtrlType.AddPressTempCtrl)
            {
                // This type reuses the open-time box for the temperature, matching the relabelling
                // of lblOpenTime in RefreshEnable.
                txtValue.Text     = _sysConfig.SysUnit.ToDisplayValue(_ctrlStep.PressChange, Unit.type.PvDeltaPressure).ToString();
                txtOpenTime.Text  = _sysConfig.SysUnit.ToDisplayValue(_ctrlStep.TempCtrl, Unit.type.Temp).ToString();
            }
            else if (_ctrlStep.ControlType == ControlStep.CtrlType.HumidityCtrl)
            {
                txtValue.Text  = _sysConfig.SysUnit.ToDisplayValue(_ctrlStep.HumidityValue, Unit.type.HumidityCtrl).ToString();
            }
            else if (_ctrlStep.ControlType == ControlStep.CtrlType.ChlOpenCloseCtrl)
            {
                comboBoxChlStatus.Text = ControlStep.Text(_ctrlStep.ModeOpenClose);
            }
            else if (_ctrlStep.ControlType == ControlStep.CtrlType.PolarCtrl)
            {
                comboBoxPolar.Text = ControlStep.Text(_ctrlStep.PolarStatusTypee);
            }
            else if (_ctrlStep.ControlType == ControlStep.CtrlType.EvacuateChamber)
            {
                comboBoxChlStatus.Text = ControlStep.Text(_ctrlStep.ModeOpenClose);
            }
            else if (_ctrlStep.ControlType == ControlStep.CtrlType.FlowCtrl)
            {
                txtValue.Text = _sysConfig.SysUnit.ToDisplayValue(_ctrlStep.Flow , Unit.type.Flow).ToString();
            }
            else if (_ctrlStep.ControlType == ControlStep.CtrlType.VocCtrl)
            {
                txtValue.Text = _sysConfig.SysUnit.ToDisplayValue(_ctrlStep.Voc, Unit.type.Voc).ToString();
            }
            else if (_ctrlStep.ControlType == ControlStep.CtrlType.OcvTest)
            {
                // OcvTestMode is read as a bit mask: bit 0 checks OCV1 and bit 1 checks OCV2. A
                // value of 3 checks both boxes, and 2 checks only OCV2.
                txtValue.Text       = _ctrlStep.OcvMaxTestCount.ToString();
                cbOcv1.Checked      = (_ctrlStep.OcvTestMode & (byte)1) != 0;
                cbOcv2.Checked      = (_ctrlStep.OcvTestMode & (byte)2) != 0;
            }

            // The grid is filled only after the working DBC/SMBUS copies exist, because
            // RefreshCanData builds its text from _listDbc and _smbus.
            CloneListDbcSmbus();
			InitDataGridView();
		}
        /// <summary>
        /// Exceptions are logged and swallowed. If a Clone call throws, _listDbc keeps whatever was
        /// added before the failure, and _smbus keeps its previous value.
        /// </summary>
        private void CloneListDbcSmbus()
        {
            try
            {
                // The jump setting is taken from the step before the lists are cloned, so it stays
                // set even if cloning fails.
                ctrlJump = _ctrlStep.CtrlJump;
                _listDbc = new List<DBC>();
                foreach (var item in _ctrlStep.ListBinDbc)
                {
                    _listDbc.Add(item.Clone());
                }
                _smbus = _ctrlStep.BinSmbus.Clone();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// The grid is used as a single clickable cell. RowCount 0 followed by Rows.Add leaves
        /// exactly one row, and RefreshCanData writes into it.
        /// </summary>
        private void InitDataGridView()
        {
            try
            {
                dataGridViewCanData.BorderStyle = BorderStyle.None;
                dataGridViewCanData.RowCount    = 0;
                dataGridViewCanData.Rows.Add();
                RefreshCanData();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
		/// <summary>
		/// A failed validation returns early and keeps the dialog open with the user's input
		/// intact.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
            if (!GetCtrlData()) return;
			Close();
            // Only an editable dialog reports OK, so opening the dialog read-only never produces
            // OK from this handler.
            if (_enableEdit)
            {
                DialogResult = DialogResult.OK;
            }
		}
        private void btnCancel_Click(object sender, EventArgs e)
		{
            Close();
		}
		/// <summary>
		/// Builds listEnable from the labels of the rows that the selected type needs, then lays
		/// out every row pair. Some branches also change the shared label texts and the input type
		/// of the shared text boxes.
		/// </summary>
		private void RefreshEnable()
        {
            List<Control> listEnable = new List<Control>();
            ControlStep.CtrlType ctrl = ControlStep.TextToCtrlType(comboBoxCtrlType.Text);
            if (ctrl == ControlStep.CtrlType.TimeCtrl)
            {
                lblValue.Text = string.Format("{0}({1})：", Resource.waitDelayTime, _sysConfig.SysUnit.GetUnitStr(Unit.type.Time));
                txtValue.TextInputType = LimitTextBox.InputType.Time;
                listEnable.Add(lblValue);
            }
            else if (ctrl == ControlStep.CtrlType.AirPressureCtrl)
            {
                lblValue.Text = string.Format("{0}({1})：", Resource.vacuumValue, _sysConfig.SysUnit.GetUnitStr(Unit.type.Vacuum));
                txtValue.TextInputType = LimitTextBox.InputType.Float;
                listEnable.Add(lblValue);
            }
            else if (ctrl == ControlStep.CtrlType.AddPressureCtrl || ctrl == ControlStep.CtrlType.PressureMaintain)
            {
                lblValue.Text = string.Format("{0}({1})：", Resource.pressChange, _sysConfig.SysUnit.GetUnitStr(Unit.type.PvDeltaPressure));
                txtValue.TextInputType = LimitTextBox.InputType.Float;
                listEnable.Add(lblValue);
            }
            else if (ctrl == ControlStep.CtrlType.OcvTest)
            {
                // Uses the plain resource text without a unit suffix because the value is a count.
                // txtValue is limited to 16-bit integers up to 65535, matching the ushort.Parse in
                // GetCtrlData.
                lblValue.Text           = Resource.maxTestCount;
                txtValue.TextInputType  = LimitTextBox.InputType.Integer16;
                txtValue.Max            = ushort.MaxValue;
                listEnable.Add(lblValue);
                // Adding lblOcvTestMode shows panelOcvTestMode, its paired entry in _listValue,
                // with the OCV1/OCV2 check boxes.
                listEnable.Add(lblOcvTestMode);
            }
            else if (ctrl == ControlStep.CtrlType.HumidityCtrl)
            {
                lblValue.Text = string.Format("{0}(%)：", Resource.HumidityChange);
                txtValue.TextInputType = LimitTextBox.InputType.Float;
                listEnable.Add(lblValue);
            }
            else if (ctrl == ControlStep.CtrlType.TempCtrl)
            {
                lblValue.Text = string.Format("{0}({1})：", Resource.tempCtrl, _sysConfig.SysUnit.GetUnitStr(Unit.type.Temp));
                txtValue.TextInputType = LimitTextBox.InputType.Double;
                listEnable.Add(lblValue);
            }
            else if (ctrl == ControlStep.CtrlType.AddPressTempCtrl)
            {
                lblValue.Text = string.Format("{0}({1})：", Resource.pressChange, _sysConfig.SysUnit.GetUnitStr(Unit.type.PvDeltaPressure));
                lblOpenTime.Text = string.Format("{0}({1})：", Resource.tempCtrl, _sysConfig.SysUnit.GetUnitStr(Unit.type.Temp));
                txtValue.TextInputType = LimitTextBox.InputType.Float;
                txtOpenTime.TextInputType = LimitTextBox.InputType.Double;
                listEnable.Add(lblValue);
                listEnable.Add(lblOpenTime);
            }
            else if (ctrl == ControlStep.CtrlType.ChlOpenCloseCtrl)
            {
                // The status combo is cleared and refilled on every refresh, so any earlier choice
                // resets to the first default status.
                listEnable.Add(lblChlStatus);
                comboBoxChlStatus.Items.Clear();

                foreach (var type in ControlStep.DefaultChlStatusType)
                {
                    comboBoxChlStatus.Items.Add(ControlStep.Text(type));
                }
                comboBoxChlStatus.SelectedIndex = 0;
            }
            else if (ctrl == ControlStep.CtrlType.EvacuateChamber)
            {
                // Evacuate-chamber steps can only use the channel-open mode, so it is the single
                // item in the list.
                listEnable.Add(lblChlStatus);
                comboBoxChlStatus.Items.Clear();
                comboBoxChlStatus.Items.Add(ControlStep.Text(ControlStep.ModeOpenCloseType.ChlOpen));
                comboBoxChlStatus.SelectedIndex = 0;
            }
            else if (ctrl == ControlStep.CtrlType.PolarCtrl)
            {
                listEnable.Add(lblPolarStatus);
            }
            else if (ctrl == ControlStep.CtrlType.ThickDetec)
            {
                listEnable.Add(lblWhetherUsing);
            }
            else if (ctrl == ControlStep.CtrlType.CanOpearteCtrl)
            {
                listEnable.Add(labCanData);
            }
            else if (ctrl == ControlStep.CtrlType.FlowCtrl)
            {
                lblValue.Text = string.Format("{0}({1})：", Resource.flow, _sysConfig.SysUnit.GetUnitStr(Unit.type.Flow));
                txtValue.TextInputType = LimitTextBox.InputType.Double;
                listEnable.Add(lblValue);
            }
            else if (ctrl == ControlStep.CtrlType.VocCtrl)
            {
                lblValue.Text = string.Format("{0}({1})：", "VOC", _sysConfig.SysUnit.GetUnitStr(Unit.type.Voc));
                txtValue.TextInputType = LimitTextBox.InputType.Double;
                listEnable.Add(lblValue);
            }
            else
            {
                lblValue.Text = string.Format("{0}({1})：", Resource.vacuumValue, _sysConfig.SysUnit.GetUnitStr(Unit.type.Vacuum));
                lblOpenTime.Text = string.Format("{0}({1})：", Resource.SolenoidValveOpenTime, _sysConfig.SysUnit.GetUnitStr(Unit.type.Time));
                lblCloseTime.Text = string.Format("{0}({1})：", Resource.SolenoidValveCloseTime, _sysConfig.SysUnit.GetUnitStr(Unit.type.Time));
                listEnable.Add(lblVacuumType);

                // With no vacuum control, only the value row is shown; the style and valve-time
                // rows stay hidden.
                if (ControlStep.TextToVacuumType(comboBoxVacuumType.Text) == ControlStep.VacuumType.NoVacuumCtr)
                {
                    listEnable.Add(lblValue);
                    txtValue.TextInputType = LimitTextBox.InputType.Float;
                }
                else
                {
                    txtValue.TextInputType = LimitTextBox.InputType.Float;
                    listEnable.Add(lblValue);
                    listEnable.Add(lblVacuumStyle);
                    // Valve open and close times are needed for every vacuum style except
                    // high-vacuum control.
                    if (ControlStep.TextToVacuumStyle(comboBoxVacuumStyle.Text) != ControlStep.VacuumStyle.HighVacuumCtrl)
                    {
                        listEnable.Add(lblOpenTime);
                        listEnable.Add(lblCloseTime);
                        txtOpenTime.TextInputType = LimitTextBox.InputType.Float;
                        txtCloseTime.TextInputType = LimitTextBox.InputType.Float;
                    }
                }
            }

            // 使能的加入界面中，未使能的隐藏
            int notEnableCount = 0;
            // listEnable holds labels only. The input control at the same index in _listValue is
            // shown or hidden with its label.
            for (int i = 0; i < _listLabel.Count; i++)
            {
                if (listEnable.Contains(_listLabel[i]))
                {
                    _listLabel[i].Location = new Point(_listLabel[i].Location.X, 55 + notEnableCount * 35);
                    _listValue[i].Location = new Point(_listValue[i].Location.X, 60 + notEnableCount * 35);
                    _listLabel[i].Visible  = true;
                    _listValue[i].Visible  = true;
                    notEnableCount++;
                }
                else
                {
                    _listLabel[i].Visible = false;
                    _listValue[i].Visible = false;
                }
            }
            // notEnableCount counts the rows that were shown, so the form height grows with the
            // number of visible rows.
            Height = 150 + notEnableCount * 35;

            // Applied on every refresh so that controls stay locked after a type change.
            if (!_enableEdit)
            {
                comboBoxCtrlType.Enabled = false;
                comboBoxVacuumType.Enabled = false;
                comboBoxVacuumStyle.Enabled = false;
                comboBoxChlStatus.Enabled = false;
                comboBoxWhetherUsing.Enabled = false;
                txtValue.ReadOnly = true;
                txtOpenTime.ReadOnly = true;
                txtCloseTime.ReadOnly = true;
                dataGridViewCanData.ReadOnly = true;
                cbOcv1.Enabled = false;
                cbOcv2.Enabled = false;
            }
		}
        /// <summary>
        /// All three selection handlers call the same refresh, because both the row set and the
        /// label texts depend on the type, vacuum-type and vacuum-style selections together.
        /// </summary>
        private void comboBoxCtrlType_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshEnable();
        }
		private void comboBoxVacuumType_SelectedIndexChanged(object sender, EventArgs e)
		{
			RefreshEnable();
		}
        private void comboBoxVacuumStyle_SelectedIndexChanged(object sender, EventArgs e)
		{
			RefreshEnable();
		}
        /// <summary>
        /// Validates and converts the fields for the selected type into a new ControlStep. Any
        /// failure shows a message and returns false before _ctrlStep is touched, so a rejected OK
        /// leaves CtrlStep as it was.
        /// </summary>
        private bool GetCtrlData()
        {
            ControlStep ctrl = new ControlStep();
            ctrl.ControlType = ControlStep.TextToCtrlType(comboBoxCtrlType.Text);

            if (ctrl.ControlType == ControlStep.CtrlType.TimeCtrl)
            {
                if (string.IsNullOrWhiteSpace(txtValue.Text))
                {
                    MessageBox.Show(Resource.waitDelayTimeCanNotEmpty);
                    return false;
                }
                // Converts the display time to the base unit as a string, then parses it as a
                // double and narrows it through BTS.ToUInt32.
                ctrl.WaitTime = BTS.ToUInt32(double.Parse(_sysConfig.SysUnit.ToBaseTimeStr(txtValue.Text)));
            }
            else if (ctrl.ControlType == ControlStep.CtrlType.AirPressureCtrl)
            {
                if (string.IsNullOrWhiteSpace(txtValue.Text))
                {
                    MessageBox.Show(Resource.vacuumValueCanNotEmpty);
                    return false;
                }
                ctrl.VacuumValue = BTS.ToUInt32(double.Parse(_sysConfig.SysUnit.ToBaseValueStr(txtValue.Text, Unit.type.Vacuum)));
            }
            else if (ctrl.ControlType == ControlStep.CtrlType.AddPressureCtrl || ctrl.ControlType == ControlStep.CtrlType.PressureMaintain)
            {
                if (string.IsNullOrWhiteSpace(txtValue.Text))
                {
                    MessageBox.Show(Resource.pressChangeCanNotEmpty);
                    return false;
                }
                ctrl.PressChange = (float)_sysConfig.SysUnit.ToBaseValue(txtValue.Text, Unit.type.PvDeltaPressure);
            }
            else if (ctrl.ControlType == ControlStep.CtrlType.OcvTest)
            {
                // At least one OCV module must be chosen; this check comes before the count check.
                if (!cbOcv1.Checked && !cbOcv2.Checked)
                {
                    MessageBox.Show(Resource.Ocv1Ocv2Empty);
                    return false;
                }
                if (string.IsNullOrWhiteSpace(txtValue.Text))
                {
                    MessageBox.Show(string.Format(Resource1.empty, lblValue.Text));
                    return false;
                }
                // The count is parsed as a ushort; the 16-bit input type set in RefreshEnable
                // limits what can be typed.
                ctrl.OcvMaxTestCount = ushort.Parse(txtValue.Text);
                // Sets or clears bit 0 for OCV1 and bit 1 for OCV2, the same bits Load reads back.
                // With only OCV2 checked, bit 0 is cleared and bit 1 is set.
                if (cbOcv1.Checked)
                {
                    ctrl.OcvTestMode |= 0x01;
                }
                else
                {
                    ctrl.OcvTestMode &= 0xFE;
                }
                if (cbOcv2.Checked)
                {
                    ctrl.OcvTestMode |= 0x02;
                }
                else
                {
                    ctrl.OcvTestMode &= 0xFD;
                }
            }
            else if (ctrl.ControlType == ControlStep.CtrlType.TempCtrl)
            {
                if (string.IsNullOrWhiteSpace(txtValue.Text))
                {
                    MessageBox.Show(Resource.tempCtrlCanNotEmpty);
                    return false;
                }
                ctrl.TempCtrl = BTS.ToInt32(_sysConfig.SysUnit.ToBaseValue(txtValue.Text, Unit.type.Temp));
            }
            else if (ctrl.ControlType == ControlStep.CtrlType.AddPressTempCtrl)
            {
                if (string.IsNullOrWhiteSpace(txtValue.Text))
                {
                    MessageBox.Show(Resource.pressChangeCanNotEmpty);
                    return false;
                }
                if (string.IsNullOrWhiteSpace(txtOpenTime.Text))
                {
                    MessageBox.Show(Resource.tempCtrlCanNotEmpty);
                    return false;
                }
                // The pressure change comes from txtValue and the temperature from txtOpenTime,
                // mirroring the layout for this type.
                ctrl.PressChange = BTS.ToInt32(_sysConfig.SysUnit.ToBaseValue(txtValue.Text, Unit.type.PvDeltaPressure));
                ctrl.TempCtrl = BTS.ToInt32(_sysConfig.SysUnit.ToBaseValue(txtOpenTime.Text, Unit.type.Temp));
            }
            else if (ctrl.ControlType == ControlStep.CtrlType.HumidityCtrl)
            {
                ctrl.HumidityValue = _sysConfig.SysUnit.ToBaseValue(txtValue.Text, Unit.type.HumidityCtrl);
            }
            else if (ctrl.ControlType == ControlStep.CtrlType.ChlOpenCloseCtrl)
            {
                ctrl.ModeOpenClose = ControlStep.TextToModeOpenCloseType(comboBoxChlStatus.Text);
            }
            else if (ctrl.ControlType == ControlStep.CtrlType.EvacuateChamber)
            {
                ctrl.ModeOpenClose = ControlStep.TextToModeOpenCloseType(comboBoxChlStatus.Text);
            }
            else if (ctrl.ControlType == ControlStep.CtrlType.PolarCtrl)
            {
                ctrl.PolarStatusTypee = ControlStep.TextToPolarStatusType(comboBoxPolar.Text);
            }
            else if (ctrl.ControlType == ControlStep.CtrlType.ThickDetec)
            {
                ctrl.ThickAction = ControlStep.TextToThick(comboBoxWhetherUsing.Text);
            }
            else if (ctrl.ControlType == ControlStep.CtrlType.CanOpearteCtrl)
            {
                // Stores the form's working DBC list, SMBUS object and jump value, which
                // EditDbcData may have replaced. The step is rejected when ControlStep counts zero
                // BMS data frames in them.
                ctrl.CtrlJump = ctrlJump;
                ctrl.ListBinDbc = _listDbc;
                ctrl.BinSmbus = _smbus;
                if (ctrl.GetBmsDataFrameCount() == 0)
                {
                    MessageBox.Show(Resource.CanDataNoEmpty);
                    return false;
                }
            }
            else if (ctrl.ControlType == ControlStep.CtrlType.FlowCtrl)
            {
                if (string.IsNullOrWhiteSpace(txtValue.Text))
                {
                    MessageBox.Show(string.Format(Resource1.empty, Resource.flow));
                    return false;
                }
                ctrl.Flow = BTS.ToInt32(_sysConfig.SysUnit.ToBaseValue(txtValue.Text, Unit.type.Flow));
            }
            else if (ctrl.ControlType == ControlStep.CtrlType.VocCtrl)
            {
                if (string.IsNullOrWhiteSpace(txtValue.Text))
                {
                    MessageBox.Show(string.Format(Resource1.empty, "VOC"));
                    return false;
                }
                ctrl.Voc = BTS.ToFloat(_sysConfig.SysUnit.ToBaseValue(txtValue.Text, Unit.type.Voc ));
            }
            else
            {
                // Uses the same rules as RefreshEnable. The vacuum value is always required; the
                // style is read only when a vacuum type is selected; the valve times are required
                // only for styles other than high-vacuum control.
                ctrl.VacuumTypee = ControlStep.TextToVacuumType(comboBoxVacuumType.Text);

                if (string.IsNullOrWhiteSpace(txtValue.Text))
                {
                    MessageBox.Show(Resource.vacuumValueCanNotEmpty);
                    return false;
                }

                ctrl.VacuumValue = BTS.ToUInt32(double.Parse(_sysConfig.SysUnit.ToBaseValueStr(txtValue.Text, Unit.type.Vacuum)));

                if (ctrl.VacuumTypee != ControlStep.VacuumType.NoVacuumCtr)
                {
                    ctrl.VacuumStylee = ControlStep.TextToVacuumStyle(comboBoxVacuumStyle.Text);
                    if (ctrl.VacuumStylee != ControlStep.VacuumStyle.HighVacuumCtrl)
                    {
                        if (string.IsNullOrWhiteSpace(txtOpenTime.Text))
                        {
                            MessageBox.Show(Resource.SolenoidValveOpenTimeCanNotEmpty);
                            return false;
                        }
                        if (string.IsNullOrWhiteSpace(txtCloseTime.Text))
                        {
                            MessageBox.Show(Resource.SolenoidValveCloseTimeCanNotEmpty);
                            return false;
                        }
                        ctrl.OpenTime  = BTS.ToUInt32(double.Parse(_sysConfig.SysUnit.ToBaseTimeStr(txtOpenTime.Text)));
                        ctrl.CloseTime = BTS.ToUInt32(double.Parse(_sysConfig.SysUnit.ToBaseTimeStr(txtCloseTime.Text)));
                    }
                }
            }
            // Reached only after every check for the selected type has passed.
            _ctrlStep = ctrl;
            return true;
		}
        
        /// <summary>
        /// Any click in the grid opens the editor, then the cell summary is rebuilt from the
        /// possibly replaced working lists.
        /// </summary>
        private void dataGridViewDataEdit_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            EditDbcData();
            RefreshCanData();
        }
        /// <summary>
        /// When the summary text is blank, the click-to-edit prompt is used as both the cell text
        /// and its tooltip.
        /// </summary>
        private void RefreshCanData()
        {
            try
            {
                string text = GetBmsCtrlStepText();
                string tip = GetBmsCtrlStepTip();
                if (string.IsNullOrWhiteSpace(text))
                {
                    text = Resource.CellClickEditData;
                    tip = text;
                }
                dataGridViewCanData.Rows[0].Cells[0].Value = text;
                dataGridViewCanData.Rows[0].Cells[0].ToolTipText = tip;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Opens BinDataWnd on the working data. It is editable when EnableEdit is true and opens
        /// in redisplay mode otherwise. Errors are logged and the working data stays as it was.
        /// </summary>
        public void EditDbcData()
        {
            try
            {
                BinDataWnd.ShowMode mode = BinDataWnd.ShowMode.CtrlBinData;
                if (!_enableEdit)
                {
                    mode = BinDataWnd.ShowMode.CtrlRedisplay;
                }
                // Only DBC entries whose send type is CAN1 or CAN2 (the CAN list) or CANDriverEx
                // or CANDriverExDebug (the RS485 list) are passed to the editor.
                var listCan     = _listDbc.FindAll(p => p.sendType == DBC.Type.CAN1 || p.sendType == DBC.Type.CAN2);
                var listRs485   = _listDbc.FindAll(p => p.sendType == DBC.Type.CANDriverEx || p.sendType == DBC.Type.CANDriverExDebug);
                var bindDataWnd = new BinDataWnd();
                bindDataWnd.BinEditType = BinDataWnd.EditType.All;
                bindDataWnd.ShowType    = mode;
                bindDataWnd.EnableEdit  = _enableEdit;
                bindDataWnd.CtrlJump    = ctrlJump;
                bindDataWnd.ListCanDbc  = listCan;
                bindDataWnd.ListRs485   = listRs485;
                bindDataWnd.BinSmbus    = _smbus;

                // Passes the configured CAN DBC and RS485 counts to the editor as per-type
                // entries.
                bindDataWnd.DicCount    = new Dictionary<NetCommItem.Type, int>
                {
                    {NetCommItem.Type.CAN,      (int) _sysConfig.sysSet.CanDbcCount},
                    {NetCommItem.Type.RS485,    (int) _sysConfig.sysSet.Rs485Count}
                };
                
                // On OK, the working list becomes the editor's CAN list with its RS485 list
                // appended, and SMBUS and the jump value are taken from the editor. Any other
                // result leaves the working data unchanged.
                if (bindDataWnd.ShowDialog() == DialogResult.OK)
                {
                    _listDbc.Clear();
                    _listDbc     = bindDataWnd.ListCanDbc;
                    _listDbc.AddRange(bindDataWnd.ListRs485);
                    _smbus       = bindDataWnd.BinSmbus;
                    ctrlJump     = bindDataWnd.CtrlJump;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Both helpers return the static ControlStep summary of the current working DBC list and
        /// SMBUS, used for the grid cell text and tooltip.
        /// </summary>
        public string GetBmsCtrlStepText()
        {
            return ControlStep.GetBmsCtrlStepText(_listDbc, _smbus);
        }
        public string GetBmsCtrlStepTip()
        {
            return ControlStep.GetBmsCtrlStepTip(_listDbc, _smbus);
        }
	}
}
