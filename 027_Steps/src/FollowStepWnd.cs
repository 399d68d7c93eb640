/*
 * A modal WinForms dialog for editing one follow step. On Load it fills the follow-type list from
 * FollowStep.DefaultFollowType and the signal list from the DBC scripts and SMBUS registers, then
 * copies the current FollowStep into the controls and, if editing is off, disables the inputs.
 * Changing the follow type relabels the value units as A or W, and changing the signal looks up
 * its unit. On OK, CheckParam validates the inputs, GetFollowData builds a new FollowStep with
 * display values converted to base units, and FolStep is replaced. Callers must set FolStep,
 * ListDbc, Smbus and EnableEdit before the form loads, because Load reads them only once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Common;
using CommonCtrl;

namespace Steps
{
    /// <summary>
    /// Values the caller sets before showing the dialog, and the result it reads back through
    /// FolStep after DialogResult.OK.
    /// </summary>
    public class FollowStepWnd : Form
    {
        #region 属性
        /// <summary>
        /// 是否可编辑
        /// </summary>
        public bool EnableEdit
        {
            get { return _enableEdit; }
            set { _enableEdit = value; }
        }
        /// <summary>
        /// 跟随工步
        /// </summary>
        public FollowStep FolStep
        {
            // After a validated OK this returns a new FollowStep built by GetFollowData; the
            // object passed in is only read, never changed.
            get { return _folStep; }
            set { _folStep = value; }
        }
        /// <summary>
        /// 脚本列表
        /// </summary>
        public List<DBC> ListDbc
        {
            // Used twice: at load to list the selectable signals, and during validation to find a
            // signal's unit, offset and factor.
            get { return _listDbc; }
            set { _listDbc = value; }
        }
        /// <summary>
        /// SMBUS
        /// </summary>
        public SMBUS Smbus
        {
            get { return _smbus; }
            set { _smbus = value; }
        }
        #endregion

        #region 字段
        /// <summary>
        /// True only while FollowStepWnd_Load runs. Filling the combo boxes raises
        /// SelectedIndexChanged, and without this flag those handlers would replace the stored
        /// SigUnit with a fresh lookup before InitFollowStep has set it.
        /// </summary>
        private bool _bLoading;
        /// <summary>
        /// Editable by default; RefreshEnable only acts when this is false.
        /// </summary>
        private bool _enableEdit = true;
        /// <summary>
        /// Defaults mean the form still opens with empty data if the caller sets nothing.
        /// </summary>
        private FollowStep _folStep = new FollowStep();
        private List<DBC> _listDbc = new List<DBC>();
        private SMBUS _smbus = new SMBUS();
        #endregion

        /// <summary>
        /// Captions are set here, before Load, so they are in place before any data is filled in.
        /// </summary>
        public FollowStepWnd()
        {
            InitializeComponent();
            this.Icon = Common.ProgramImage.Icon;
            RefreshLanguage();
        }

        private void RefreshLanguage()
        {
            this.Text = Common.Resource.Resource.FollowSteps;
            // Each output caption is the localized name followed by the localized sign marker in
            // parentheses.
            labOutputMax.Text = Common.Resource.Resource.MaximumOutput + string.Format("({0})", Common.Resource.Resource.signe);
            labOutputMin.Text = Common.Resource.Resource.OutputMinimum + string.Format("({0})", Common.Resource.Resource.signe);
            labFollowType.Text = Common.Resource.Resource.FollowType;
            labSignal.Text = Common.Resource.Resource.signal;
            labCutoff.Text = Common.Resource.Resource.Cutoff;
            labCutoffDeviation.Text = Common.Resource.Resource.CutoffDeviation;
            labInitValue.Text = Common.Resource.Resource.InitialCurrent;
            labLimitTime.Text = Common.Resource.Resource.TimeCutoff;
            labLimitVolt.Text = Common.Resource.Resource.VoltageCutoff;
            btnOK.Text = Common.Resource.Resource.ok;
            btnCancel.Text = Common.Resource.Resource.cancel;
        }

        /// <summary>
        /// InitComboBoxItem must run first, because InitFollowStep picks entries by text from the
        /// items it adds, and RefreshEnable needs every control populated before disabling it.
        /// </summary>
        private void FollowStepWnd_Load(object sender, EventArgs e)
        {
            _bLoading = true;
            InitComboBoxItem();
            InitFollowStep();
            RefreshEnable();
            _bLoading = false;
        }

        /// <summary>
        /// Rebuilds both lists from scratch. SelectedIndex 0 preselects the first default type,
        /// which stays selected if the stored type's text matches no item. Any exception is logged
        /// and can leave the lists partly filled.
        /// </summary>
        private void InitComboBoxItem()
        {
            try
            {
                comboBoxFollowType.Items.Clear();
                foreach (FollowStep.FollowType var in FollowStep.DefaultFollowType)
                {
                    comboBoxFollowType.Items.Add(FollowStep.Text(var));
                }
                comboBoxFollowType.SelectedIndex = 0;
                comboBoxChgSignal.Items.Clear();
                List<DBC.ReadWrite> listReadWrite = new List<DBC.ReadWrite>();
                listReadWrite.Add(DBC.ReadWrite.Feedback);
                listReadWrite.Add(DBC.ReadWrite.Operate);
                // Offers DBC signals marked Feedback or Operate, followed by the readable SMBUS
                // bit registers, in that order.
                List<string> listSignal = Grouping.GetAllSignalIfStr(ListDbc, listReadWrite);
                listSignal.AddRange(Grouping.GetAllBitRegisterIfStr(Smbus, new List<SMBUS.RwType> { SMBUS.RwType.Read }));
                foreach (string signalName in listSignal)
                {
                    comboBoxChgSignal.Items.Add(signalName);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Copies the stored step into the controls. Output and cutoff strings are shown exactly as
        /// stored. Initial value, time and voltage are stored in base units and converted for
        /// display.
        /// </summary>
        private void InitFollowStep()
        {
            try
            {
                comboBoxFollowType.Text = FollowStep.Text(_folStep.FolType);
                comboBoxChgSignal.Text = _folStep.SigName;
                labSignalUnit.Text = _folStep.SigUnit;
                txtOutputMax.Text = _folStep.OutputMax;
                txtOutputMin.Text = _folStep.OutputMin;
                txtCutoff.Text = _folStep.Cutoff;
                txtCutoffDeviation.Text = _folStep.CutoffDeviation;
                // The initial value is converted only for current- or power-following types; for
                // any other type the box stays empty.
                if (!string.IsNullOrWhiteSpace(_folStep.InitialValue))
                {
                    if (_folStep.FolType == FollowStep.FollowType.FollowCurrent)
                    {
                        txtInitValue.Text = SystemUnit.ToDisplayValue(_folStep.InitialValue, Unit.UnitIndex.Current).ToString();
                    }
                    else if (_folStep.FolType == FollowStep.FollowType.FollowPower)
                    {
                        txtInitValue.Text = SystemUnit.ToDisplayValue(_folStep.InitialValue, Unit.UnitIndex.Power).ToString();
                    }
                }
                if (!string.IsNullOrWhiteSpace(_folStep.LimitTime))
                {
                    // The stored time is the raw number and is formatted as on Leave, so it
                    // displays in one format.
                    long time = 0L;
                    // If the stored text does not parse, time stays 0 and a formatted zero time is
                    // shown.
                    long.TryParse(_folStep.LimitTime, out time);
                    txtLimitTime.Text = SystemUnit.SetTimeDispaly((double)time, true, true);
                }
                else
                {
                    txtLimitTime.Text = string.Empty;
                }
                if (!string.IsNullOrWhiteSpace(_folStep.LimitVolt))
                {
                    txtLimitVolt.Text = SystemUnit.ToDisplayValue(_folStep.LimitVolt, Unit.UnitIndex.Voltage).ToString();
                }
                toolTip1.SetToolTip(labCutoff, Common.Resource.Resource.SignalIsFloat);
                toolTip1.SetToolTip(labCutoffDeviation, Common.Resource.Resource.SignalRange);
                // Called directly here because _bLoading keeps the type handler from doing it
                // during load.
                RefreshParamUnit();
                RefrshLabInitValue();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Only locks the form; nothing re-enables controls, since this runs once at load. Every
        /// non-label child of panelFollow is disabled, and OK and Cancel live in that panel, so
        /// they are turned back on to let the dialog close.
        /// </summary>
        private void RefreshEnable()
        {
            if (!_enableEdit)
            {
                foreach (Control control in panelFollow.Controls)
                {
                    if (!(control is LabelX))
                    {
                        control.Enabled = false;
                    }
                }
                btnOK.Enabled = true;
                btnCancel.Enabled = true;
            }
        }

        /// <summary>
        /// Keeps the unit labels and the initial-value caption in step with the chosen type.
        /// </summary>
        private void comboBoxFollowType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_bLoading)
            {
                RefreshParamUnit();
                RefrshLabInitValue();
            }
        }

        /// <summary>
        /// The unit comes from the selected signal's definition; if the lookup gives an empty unit,
        /// CheckParam later refuses OK.
        /// </summary>
        private void comboBoxChgSignal_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_bLoading)
            {
                labSignalUnit.Text = Grouping.GetUnit(comboBoxChgSignal.Text, ListDbc, Smbus, new Grouping());
            }
        }

        /// <summary>
        /// Clicking an empty time box fills in a zero time in display format as an editing
        /// template.
        /// </summary>
        private void txtTimeCutoff_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtLimitTime.Text))
            {
                txtLimitTime.Text = SystemUnit.ToDisplayValueStr(0.0, Unit.UnitIndex.TimeDisplay, 0f, true);
            }
        }

        /// <summary>
        /// Normalises the typed time into one display format. A result of 0, for example the
        /// untouched zero template from Click, clears the box, so a zero time is treated as no time
        /// limit.
        /// </summary>
        private void txtTimeCutoff_Leave(object sender, EventArgs e)
        {
            long timeFromDispaly = SystemUnit.GetTimeFromDispaly(txtLimitTime.Text, Unit.UnitIndex.TimeDisplay);
            if (timeFromDispaly == 0L)
            {
                txtLimitTime.Text = string.Empty;
                return;
            }
            txtLimitTime.Text = SystemUnit.SetTimeDispaly((double)timeFromDispaly, true, true);
        }

        /// <summary>
        /// When editing is disabled, OK just closes without setting DialogResult.OK, so the caller
        /// keeps its old step. When validation fails, the dialog stays open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (_enableEdit)
            {
                if (!GetFollowData())
                {
                    return;
                }
                this.DialogResult = DialogResult.OK;
            }
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 刷新参数单位
        /// </summary>
        private void RefreshParamUnit()
        {
            // Only a power-following type uses W. Every other type, current included, shows A on
            // all five value rows.
            try
            {
                FollowStep.FollowType followType = FollowStep.TextToFollowType(comboBoxFollowType.Text);
                string unitText = "A";
                if (followType == FollowStep.FollowType.FollowPower)
                {
                    unitText = "W";
                }
                labOutputMaxUnit.Text = unitText;
                labOutputMinUnit.Text = unitText;
                labCutoffUnit.Text = unitText;
                labCutoffDeviationUnit.Text = unitText;
                labInitValueUnit.Text = unitText;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Covers power and current only; any other type keeps the caption that was shown before.
        /// </summary>
        private void RefrshLabInitValue()
        {
            FollowStep.FollowType followType = FollowStep.TextToFollowType(comboBoxFollowType.Text);
            if (followType == FollowStep.FollowType.FollowPower)
            {
                labInitValue.Text = Common.Resource.Resource.InitialPower;
                return;
            }
            if (followType == FollowStep.FollowType.FollowCurrent)
            {
                labInitValue.Text = Common.Resource.Resource.InitialCurrent;
            }
        }

        /// <summary>
        /// Builds a fresh object, so failed validation leaves _folStep untouched. Outputs and
        /// cutoffs are saved as typed, while initial value, time and voltage are converted to base
        /// units. Blank optional boxes leave those members at FollowStep's defaults.
        /// </summary>
        private bool GetFollowData()
        {
            if (!CheckParam())
            {
                return false;
            }
            FollowStep folStep = new FollowStep();
            folStep.FolType = FollowStep.TextToFollowType(comboBoxFollowType.Text);
            folStep.SigName = comboBoxChgSignal.Text;
            folStep.OutputMax = txtOutputMax.Text;
            folStep.OutputMin = txtOutputMin.Text;
            folStep.Cutoff = txtCutoff.Text;
            folStep.CutoffDeviation = txtCutoffDeviation.Text;
            if (!string.IsNullOrWhiteSpace(txtInitValue.Text))
            {
                if (folStep.FolType == FollowStep.FollowType.FollowCurrent)
                {
                    folStep.InitialValue = SystemUnit.ToBaseValueStr(txtInitValue.Text, Unit.UnitIndex.Current);
                }
                else if (folStep.FolType == FollowStep.FollowType.FollowPower)
                {
                    folStep.InitialValue = SystemUnit.ToBaseValueStr(txtInitValue.Text, Unit.UnitIndex.Power);
                }
            }
            if (!string.IsNullOrWhiteSpace(txtLimitTime.Text))
            {
                // The time is stored as the raw number from GetTimeFromDispaly, which is the form
                // InitFollowStep parses back with long.TryParse.
                folStep.LimitTime = SystemUnit.GetTimeFromDispaly(txtLimitTime.Text, Unit.UnitIndex.TimeDisplay).ToString();
            }
            if (!string.IsNullOrWhiteSpace(txtLimitVolt.Text))
            {
                folStep.LimitVolt = SystemUnit.ToBaseValueStr(txtLimitVolt.Text, Unit.UnitIndex.Voltage);
            }
            folStep.SigUnit = labSignalUnit.Text;
            // Runs after SigUnit is assigned, so the index is derived from the final unit text.
            folStep.SetUnitIndex();
            _folStep = folStep;
            return true;
        }

        /// <summary>
        /// 判断信号是否合法
        /// </summary>
        public bool CheckParam()
        {
            // Checks run in a fixed order and stop at the first failure, which shows an error box
            // and returns false. The order is: signal, its unit, unit compatibility with the type,
            // output max and min, the float-signal deviation rule, then cutoff.
            try
            {
                if (string.IsNullOrWhiteSpace(comboBoxChgSignal.Text))
                {
                    MessageBox.Show(string.Format(Common.Resource.Resource1.empty, labSignal.Text), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                if (string.IsNullOrWhiteSpace(labSignalUnit.Text))
                {
                    MessageBox.Show(string.Format(Common.Resource.Resource2.UnitEmptyCannotFollowSignal, labSignal.Text, comboBoxChgSignal.Text), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                FollowStep.FollowType followType = FollowStep.TextToFollowType(comboBoxFollowType.Text);
                List<string> unitStr = FollowStep.GetUnitStr(followType, false);
                // The unit is lower-cased and looked up in the accepted list for the type. Outside
                // that list, current following still accepts "ua", while power following rejects
                // anything else. The list from the false call is used only to name the accepted
                // units in the message.
                if (!FollowStep.GetUnitStr(followType, true).Contains(labSignalUnit.Text.ToLower()))
                {
                    if ((followType == FollowStep.FollowType.FollowCurrent && !labSignalUnit.Text.ToLower().Equals("ua"))
                        || followType == FollowStep.FollowType.FollowPower)
                    {
                        MessageBox.Show(string.Format(Common.Resource.ResourceN.UnableToResolveUnit, comboBoxFollowType.Text, string.Join(",", unitStr), labSignal.Text, labSignalUnit.Text), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                }
                if (string.IsNullOrWhiteSpace(txtOutputMax.Text))
                {
                    MessageBox.Show(string.Format(Common.Resource.Resource1.empty, labOutputMax.Text), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                if (string.IsNullOrWhiteSpace(txtOutputMin.Text))
                {
                    MessageBox.Show(string.Format(Common.Resource.Resource1.empty, labOutputMin.Text), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                double outputMax = 0.0;
                double outputMin = 0.0;
                // Text that does not parse counts as 0. For example, max "abc" with min "1" gives
                // 0 < 1 and is rejected, while max "5" with min "abc" passes.
                double.TryParse(txtOutputMax.Text, out outputMax);
                double.TryParse(txtOutputMin.Text, out outputMin);
                if (outputMax < outputMin)
                {
                    MessageBox.Show(string.Format(Common.Resource.Resource2.largeThan, Common.Resource.Resource.MaximumOutput, Common.Resource.Resource.OutputMinimum), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                string offsetText = string.Empty;
                string factorText = string.Empty;
                // Looks up the selected name among DBC signals and SMBUS bit registers. If nothing
                // is found, offset and factor stay empty and the deviation rule below does not
                // apply.
                object signalOrVar = Grouping.GetSignalOrVar(comboBoxChgSignal.Text, ListDbc, Smbus, new Grouping());
                if (signalOrVar != null)
                {
                    if (signalOrVar is DBCSignal)
                    {
                        DBCSignal dbcsignal = signalOrVar as DBCSignal;
                        offsetText = dbcsignal.dOffset.ToString();
                        factorText = dbcsignal.dFactor.ToString();
                    }
                    else if (signalOrVar is BitRegister)
                    {
                        BitRegister bitRegister = signalOrVar as BitRegister;
                        offsetText = bitRegister.dOffset.ToString();
                        factorText = bitRegister.dFactor.ToString();
                    }
                }
                // A decimal point in the formatted offset or factor marks the signal as
                // fractional, and then a cutoff deviation is required. For example, factor 0.1
                // prints as "0.1" and requires one, while factor 1 prints as "1" and does not.
                if (offsetText.Contains(".") || factorText.Contains("."))
                {
                    if (string.IsNullOrWhiteSpace(txtCutoffDeviation.Text))
                    {
                        MessageBox.Show(string.Format(Common.Resource.Resource1.SignalIsFloat, comboBoxChgSignal.Text), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                }
                if (string.IsNullOrWhiteSpace(txtCutoff.Text))
                {
                    MessageBox.Show(string.Format(Common.Resource.Resource1.empty, labCutoff.Text), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                if (string.IsNullOrWhiteSpace(labCutoffDeviation.Text))
                {
                    MessageBox.Show(string.Format(Common.Resource.Resource1.empty, labCutoffDeviation.Text), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // An unexpected exception is logged and treated as invalid input, with no message
                // shown to the user.
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        #region Designer generated code

        #region Fields
        private System.Windows.Forms.Panel panelFollow;
        private System.Windows.Forms.ComboBox comboBoxChgSignal;
        private DevComponents.DotNetBar.LabelX labSignal;
        private DevComponents.DotNetBar.LabelX labSignalUnit;
        private DevComponents.DotNetBar.LabelX labOutputMax;
        private DevComponents.DotNetBar.LabelX labFollowType;
        private System.Windows.Forms.ComboBox comboBoxFollowType;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private CommonCtrl.LimitTextBox txtCutoffDeviation;
        private DevComponents.DotNetBar.LabelX labCutoffDeviation;
        private CommonCtrl.LimitTextBox txtCutoff;
        private DevComponents.DotNetBar.LabelX labCutoff;
        private DevComponents.DotNetBar.LabelX labOutputMinUnit;
        private DevComponents.DotNetBar.LabelX labOutputMaxUnit;
        private CommonCtrl.LimitTextBox txtOutputMin;
        private DevComponents.DotNetBar.LabelX labOutputMin;
        private CommonCtrl.LimitTextBox txtOutputMax;
        private DevComponents.DotNetBar.LabelX labCutoffDeviationUnit;
        private DevComponents.DotNetBar.LabelX labCutoffUnit;
        private CommonCtrl.LimitTextBox txtLimitVolt;
        private DevComponents.DotNetBar.LabelX labLimitVolt;
        private CommonCtrl.LimitTextBox txtLimitTime;
        private DevComponents.DotNetBar.LabelX labLimitTime;
        private CommonCtrl.LimitTextBox txtInitValue;
        private DevComponents.DotNetBar.LabelX labInitValue;
        private DevComponents.DotNetBar.LabelX labLimitVoltUnit;
        private DevComponents.DotNetBar.LabelX labInitValueUnit;
        private DevComponents.DotNetBar.LabelX labLimitTimeUnit;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.ComponentModel.IContainer components;
        #endregion

        /// <summary>
        /// Releases the components container, which owns toolTip1, before the base form disposes
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the Load, Click, Leave and SelectedIndexChanged handlers
        /// used above. The numeric boxes use the Number input type, but the time box does not,
        /// because its text is parsed by the Leave handler instead. The captions set here are
        /// replaced by RefreshLanguage.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FollowStepWnd));
            this.panelFollow = new System.Windows.Forms.Panel();
            this.labLimitTimeUnit = new DevComponents.DotNetBar.LabelX();
            this.labLimitVoltUnit = new DevComponents.DotNetBar.LabelX();
            this.labInitValueUnit = new DevComponents.DotNetBar.LabelX();
            this.txtLimitVolt = new CommonCtrl.LimitTextBox();
            this.labLimitVolt = new DevComponents.DotNetBar.LabelX();
            this.txtLimitTime = new CommonCtrl.LimitTextBox();
            this.labLimitTime = new DevComponents.DotNetBar.LabelX();
            this.txtInitValue = new CommonCtrl.LimitTextBox();
            this.labInitValue = new DevComponents.DotNetBar.LabelX();
            this.labCutoffDeviationUnit = new DevComponents.DotNetBar.LabelX();
            this.labCutoffUnit = new DevComponents.DotNetBar.LabelX();
            this.txtCutoffDeviation = new CommonCtrl.LimitTextBox();
            this.labCutoffDeviation = new DevComponents.DotNetBar.LabelX();
            this.txtCutoff = new CommonCtrl.LimitTextBox();
            this.labCutoff = new DevComponents.DotNetBar.LabelX();
            this.labOutputMinUnit = new DevComponents.DotNetBar.LabelX();
            this.labOutputMaxUnit = new DevComponents.DotNetBar.LabelX();
            this.txtOutputMin = new CommonCtrl.LimitTextBox();
            this.labOutputMin = new DevComponents.DotNetBar.LabelX();
            this.txtOutputMax = new CommonCtrl.LimitTextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.labFollowType = new DevComponents.DotNetBar.LabelX();
            this.comboBoxFollowType = new System.Windows.Forms.ComboBox();
            this.labOutputMax = new DevComponents.DotNetBar.LabelX();
            this.comboBoxChgSignal = new System.Windows.Forms.ComboBox();
            this.labSignal = new DevComponents.DotNetBar.LabelX();
            this.labSignalUnit = new DevComponents.DotNetBar.LabelX();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelFollow.SuspendLayout();
            this.SuspendLayout();
            // panelFollow
            this.panelFollow.BackColor = System.Drawing.SystemColors.Control;
            this.panelFollow.Controls.Add(this.labLimitTimeUnit);
            this.panelFollow.Controls.Add(this.labLimitVoltUnit);
            this.panelFollow.Controls.Add(this.labInitValueUnit);
            this.panelFollow.Controls.Add(this.txtLimitVolt);
            this.panelFollow.Controls.Add(this.labLimitVolt);
            this.panelFollow.Controls.Add(this.txtLimitTime);
            this.panelFollow.Controls.Add(this.labLimitTime);
            this.panelFollow.Controls.Add(this.txtInitValue);
            this.panelFollow.Controls.Add(this.labInitValue);
            this.panelFollow.Controls.Add(this.labCutoffDeviationUnit);
            this.panelFollow.Controls.Add(this.labCutoffUnit);
            this.panelFollow.Controls.Add(this.txtCutoffDeviation);
            this.panelFollow.Controls.Add(this.labCutoffDeviation);
            this.panelFollow.Controls.Add(this.txtCutoff);
            this.panelFollow.Controls.Add(this.labCutoff);
            this.panelFollow.Controls.Add(this.labOutputMinUnit);
            this.panelFollow.Controls.Add(this.labOutputMaxUnit);
            this.panelFollow.Controls.Add(this.txtOutputMin);
            this.panelFollow.Controls.Add(this.labOutputMin);
            this.panelFollow.Controls.Add(this.txtOutputMax);
            this.panelFollow.Controls.Add(this.btnCancel);
            this.panelFollow.Controls.Add(this.btnOK);
            this.panelFollow.Controls.Add(this.labFollowType);
            this.panelFollow.Controls.Add(this.comboBoxFollowType);
            this.panelFollow.Controls.Add(this.labOutputMax);
            this.panelFollow.Controls.Add(this.comboBoxChgSignal);
            this.panelFollow.Controls.Add(this.labSignal);
            this.panelFollow.Controls.Add(this.labSignalUnit);
            this.panelFollow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFollow.Location = new System.Drawing.Point(10, 10);
            this.panelFollow.Name = "panelFollow";
            this.panelFollow.Size = new System.Drawing.Size(440, 394);
            this.panelFollow.TabIndex = 0;
            // labLimitTimeUnit
            this.labLimitTimeUnit.AutoSize = true;
            this.labLimitTimeUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labLimitTimeUnit.Location = new System.Drawing.Point(367, 279);
            this.labLimitTimeUnit.Name = "labLimitTimeUnit";
            this.labLimitTimeUnit.Size = new System.Drawing.Size(75, 16);
            this.labLimitTimeUnit.TabIndex = 71;
            this.labLimitTimeUnit.Text = "hh:mm:ss.ms";
            this.labLimitTimeUnit.WordWrap = true;
            // labLimitVoltUnit
            this.labLimitVoltUnit.AutoSize = true;
            this.labLimitVoltUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labLimitVoltUnit.Location = new System.Drawing.Point(367, 317);
            this.labLimitVoltUnit.Name = "labLimitVoltUnit";
            this.labLimitVoltUnit.Size = new System.Drawing.Size(13, 16);
            this.labLimitVoltUnit.TabIndex = 70;
            this.labLimitVoltUnit.Text = "V";
            // labInitValueUnit
            this.labInitValueUnit.AutoSize = true;
            this.labInitValueUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labInitValueUnit.Location = new System.Drawing.Point(367, 240);
            this.labInitValueUnit.Name = "labInitValueUnit";
            this.labInitValueUnit.Size = new System.Drawing.Size(13, 16);
            this.labInitValueUnit.TabIndex = 69;
            this.labInitValueUnit.Text = "A";
            // txtLimitVolt
            this.txtLimitVolt.Location = new System.Drawing.Point(155, 314);
            this.txtLimitVolt.MaxLength = 15;
            this.txtLimitVolt.Name = "txtLimitVolt";
            this.txtLimitVolt.Size = new System.Drawing.Size(210, 21);
            this.txtLimitVolt.TabIndex = 68;
            this.txtLimitVolt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLimitVolt.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtLimitVolt.TextEncode")));
            this.txtLimitVolt.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            // labLimitVolt
            this.labLimitVolt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labLimitVolt.Location = new System.Drawing.Point(27, 312);
            this.labLimitVolt.Name = "labLimitVolt";
            this.labLimitVolt.Size = new System.Drawing.Size(117, 31);
            this.labLimitVolt.TabIndex = 67;
            this.labLimitVolt.Text = "电压截止";
            this.labLimitVolt.WordWrap = true;
            // txtLimitTime
            this.txtLimitTime.Location = new System.Drawing.Point(155, 276);
            this.txtLimitTime.Name = "txtLimitTime";
            this.txtLimitTime.Size = new System.Drawing.Size(210, 21);
            this.txtLimitTime.TabIndex = 66;
            this.txtLimitTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLimitTime.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtLimitTime.TextEncode")));
            this.txtLimitTime.Click += new System.EventHandler(this.txtTimeCutoff_Click);
            this.txtLimitTime.Leave += new System.EventHandler(this.txtTimeCutoff_Leave);
            // labLimitTime
            this.labLimitTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labLimitTime.Location = new System.Drawing.Point(27, 274);
            this.labLimitTime.Name = "labLimitTime";
            this.labLimitTime.Size = new System.Drawing.Size(117, 31);
            this.labLimitTime.TabIndex = 65;
            this.labLimitTime.Text = "时间截止";
            this.labLimitTime.WordWrap = true;
            // txtInitValue
            this.txtInitValue.Location = new System.Drawing.Point(155, 238);
            this.txtInitValue.MaxLength = 15;
            this.txtInitValue.Name = "txtInitValue";
            this.txtInitValue.Size = new System.Drawing.Size(210, 21);
            this.txtInitValue.TabIndex = 63;
            this.txtInitValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtInitValue.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtInitValue.TextEncode")));
            this.txtInitValue.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            // labInitValue
            this.labInitValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labInitValue.Location = new System.Drawing.Point(27, 236);
            this.labInitValue.Name = "labInitValue";
            this.labInitValue.Size = new System.Drawing.Size(117, 31);
            this.labInitValue.TabIndex = 62;
            this.labInitValue.Text = "初始电流";
            this.labInitValue.WordWrap = true;
            // labCutoffDeviationUnit
            this.labCutoffDeviationUnit.AutoSize = true;
            this.labCutoffDeviationUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labCutoffDeviationUnit.Location = new System.Drawing.Point(367, 204);
            this.labCutoffDeviationUnit.Name = "labCutoffDeviationUnit";
            this.labCutoffDeviationUnit.Size = new System.Drawing.Size(13, 16);
            this.labCutoffDeviationUnit.TabIndex = 61;
            this.labCutoffDeviationUnit.Text = "A";
            // labCutoffUnit
            this.labCutoffUnit.AutoSize = true;
            this.labCutoffUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labCutoffUnit.Location = new System.Drawing.Point(367, 166);
            this.labCutoffUnit.Name = "labCutoffUnit";
            this.labCutoffUnit.Size = new System.Drawing.Size(13, 16);
            this.labCutoffUnit.TabIndex = 60;
            this.labCutoffUnit.Text = "A";
            // txtCutoffDeviation
            this.txtCutoffDeviation.Location = new System.Drawing.Point(155, 200);
            this.txtCutoffDeviation.MaxLength = 15;
            this.txtCutoffDeviation.Name = "txtCutoffDeviation";
            this.txtCutoffDeviation.Size = new System.Drawing.Size(210, 21);
            this.txtCutoffDeviation.TabIndex = 59;
            this.txtCutoffDeviation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCutoffDeviation.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCutoffDeviation.TextEncode")));
            this.txtCutoffDeviation.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            // labCutoffDeviation
            this.labCutoffDeviation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labCutoffDeviation.Location = new System.Drawing.Point(27, 198);
            this.labCutoffDeviation.Name = "labCutoffDeviation";
            this.labCutoffDeviation.Size = new System.Drawing.Size(117, 31);
            this.labCutoffDeviation.TabIndex = 58;
            this.labCutoffDeviation.Text = "截止偏差值";
            this.labCutoffDeviation.WordWrap = true;
            // txtCutoff
            this.txtCutoff.Location = new System.Drawing.Point(155, 162);
            this.txtCutoff.MaxLength = 15;
            this.txtCutoff.Name = "txtCutoff";
            this.txtCutoff.Size = new System.Drawing.Size(210, 21);
            this.txtCutoff.TabIndex = 57;
            this.txtCutoff.Text = "0";
            this.txtCutoff.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCutoff.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCutoff.TextEncode")));
            this.txtCutoff.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            // labCutoff
            this.labCutoff.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labCutoff.Location = new System.Drawing.Point(27, 160);
            this.labCutoff.Name = "labCutoff";
            this.labCutoff.Size = new System.Drawing.Size(117, 31);
            this.labCutoff.TabIndex = 56;
            this.labCutoff.Text = "截止值";
            this.labCutoff.WordWrap = true;
            // labOutputMinUnit
            this.labOutputMinUnit.AutoSize = true;
            this.labOutputMinUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labOutputMinUnit.Location = new System.Drawing.Point(367, 127);
            this.labOutputMinUnit.Name = "labOutputMinUnit";
            this.labOutputMinUnit.Size = new System.Drawing.Size(13, 16);
            this.labOutputMinUnit.TabIndex = 55;
            this.labOutputMinUnit.Text = "A";
            // labOutputMaxUnit
            this.labOutputMaxUnit.AutoSize = true;
            this.labOutputMaxUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labOutputMaxUnit.Location = new System.Drawing.Point(367, 90);
            this.labOutputMaxUnit.Name = "labOutputMaxUnit";
            this.labOutputMaxUnit.Size = new System.Drawing.Size(13, 16);
            this.labOutputMaxUnit.TabIndex = 54;
            this.labOutputMaxUnit.Text = "A";
            // txtOutputMin
            this.txtOutputMin.Location = new System.Drawing.Point(155, 124);
            this.txtOutputMin.MaxLength = 15;
            this.txtOutputMin.Name = "txtOutputMin";
            this.txtOutputMin.Size = new System.Drawing.Size(210, 21);
            this.txtOutputMin.TabIndex = 53;
            this.txtOutputMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOutputMin.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtOutputMin.TextEncode")));
            this.txtOutputMin.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            // labOutputMin
            this.labOutputMin.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labOutputMin.Location = new System.Drawing.Point(27, 122);
            this.labOutputMin.Name = "labOutputMin";
            this.labOutputMin.Size = new System.Drawing.Size(117, 31);
            this.labOutputMin.TabIndex = 52;
            this.labOutputMin.Text = "输出最小值(有符号)";
            this.labOutputMin.WordWrap = true;
            // txtOutputMax
            this.txtOutputMax.Location = new System.Drawing.Point(155, 86);
            this.txtOutputMax.MaxLength = 15;
            this.txtOutputMax.Name = "txtOutputMax";
            this.txtOutputMax.Size = new System.Drawing.Size(210, 21);
            this.txtOutputMax.TabIndex = 51;
            this.txtOutputMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOutputMax.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtOutputMax.TextEncode")));
            this.txtOutputMax.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            // btnCancel
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(279, 357);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 50;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // btnOK
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(95, 357);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 49;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // labFollowType
            this.labFollowType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labFollowType.Location = new System.Drawing.Point(27, 8);
            this.labFollowType.Name = "labFollowType";
            this.labFollowType.Size = new System.Drawing.Size(117, 31);
            this.labFollowType.TabIndex = 48;
            this.labFollowType.Text = "跟随类型";
            this.labFollowType.WordWrap = true;
            // comboBoxFollowType
            this.comboBoxFollowType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFollowType.FormattingEnabled = true;
            this.comboBoxFollowType.Location = new System.Drawing.Point(155, 12);
            this.comboBoxFollowType.Name = "comboBoxFollowType";
            this.comboBoxFollowType.Size = new System.Drawing.Size(210, 20);
            this.comboBoxFollowType.TabIndex = 47;
            this.comboBoxFollowType.SelectedIndexChanged += new System.EventHandler(this.comboBoxFollowType_SelectedIndexChanged);
            // labOutputMax
            this.labOutputMax.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labOutputMax.Location = new System.Drawing.Point(27, 84);
            this.labOutputMax.Name = "labOutputMax";
            this.labOutputMax.Size = new System.Drawing.Size(117, 31);
            this.labOutputMax.TabIndex = 34;
            this.labOutputMax.Text = "输出最大值(有符号)";
            this.labOutputMax.WordWrap = true;
            // comboBoxChgSignal
            this.comboBoxChgSignal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxChgSignal.FormattingEnabled = true;
            this.comboBoxChgSignal.ItemHeight = 12;
            this.comboBoxChgSignal.Location = new System.Drawing.Point(155, 49);
            this.comboBoxChgSignal.Name = "comboBoxChgSignal";
            this.comboBoxChgSignal.Size = new System.Drawing.Size(210, 20);
            this.comboBoxChgSignal.TabIndex = 36;
            this.comboBoxChgSignal.SelectedIndexChanged += new System.EventHandler(this.comboBoxChgSignal_SelectedIndexChanged);
            // labSignal
            this.labSignal.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labSignal.Location = new System.Drawing.Point(27, 46);
            this.labSignal.Name = "labSignal";
            this.labSignal.Size = new System.Drawing.Size(117, 31);
            this.labSignal.TabIndex = 45;
            this.labSignal.Text = "信号";
            this.labSignal.WordWrap = true;
            // labSignalUnit
            this.labSignalUnit.AutoSize = true;
            this.labSignalUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labSignalUnit.Location = new System.Drawing.Point(367, 53);
            this.labSignalUnit.Name = "labSignalUnit";
            this.labSignalUnit.Size = new System.Drawing.Size(13, 16);
            this.labSignalUnit.TabIndex = 44;
            this.labSignalUnit.Text = "A";
            // FollowStepWnd
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 414);
            this.Controls.Add(this.panelFollow);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FollowStepWnd";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "跟随工步参数";
            this.Load += new System.EventHandler(this.FollowStepWnd_Load);
            this.panelFollow.ResumeLayout(false);
            this.panelFollow.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
