/*
 * Edits one two-pulse DCR step held in a DcrStepValue9: its mode, pulse 1 time and current, rest
 * time, and pulse 2 time and current. On Load, Init copies the step into the controls, RefreshMode
 * relabels the current fields for the mode, and RefreshCurver plots the profile as a step line.
 * While _bLoading is true, the change handlers return at once, so filling the controls does not
 * write back into the step. After that, every text edit is written straight into the step and
 * redrawn. OK validates the fields and writes the final values. Double-clicking a current box can
 * bind a variable in place of a number.
 */
namespace Steps {
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Common;
    using Resource = Common.Resource;

    public partial class DcrWnd9s : Form {
        /// <summary>
        /// Variable-backed currents picked by double-click. They stand in for the typed current
        /// whenever the box text does not parse as a number, and RefreshMode sets them to null in
        /// Rates mode.
        /// </summary>
        private ParamValueBase paramValue1;
        private ParamValueBase paramValue2;

        /// <summary>
        /// Read only in Load. When false, every input is disabled and OK closes without setting
        /// DialogResult.OK, so it must be set before the form is shown.
        /// </summary>
        public bool EnableEdit {
            get {
                return this._enableEdit;
            }

            set {
                this._enableEdit = value;
            }
        }

        /// <summary>
        /// Unit system used to convert currents between the stored value and the displayed text,
        /// and to choose the unit label beside each current box.
        /// </summary>
        public SystemUnit SysUnit {
            get {
                return this._sysUnit;
            }

            set {
                this._sysUnit = value;
            }
        }

        /// <summary>
        /// The step being edited. Text edits modify this object as the user types, not only on OK,
        /// so Cancel closes with those changes already applied to it.
        /// </summary>
        public DcrStepValue9 DcrStep {
            get {
                return this._dcrStep;
            }

            set {
                this._dcrStep = value;
            }
        }

        private bool _enableEdit = true;
        /// <summary>
        /// Stays true from construction until Load has filled every control. The combo and text
        /// handlers check it so that the values Init sets programmatically are not echoed back into
        /// the step.
        /// </summary>
        private bool _bLoading = true;
        private SystemUnit _sysUnit = new SystemUnit();
        private DcrStepValue9 _dcrStep = new DcrStepValue9();

        /// <summary>
        /// Variable lists keyed by type, passed to VarListWnd when a current box is double-clicked.
        /// The caller is expected to fill it.
        /// </summary>
        public Dictionary<VarItem.Types, List<VarItem>> DicVarTypeItem = new Dictionary<VarItem.Types, List<VarItem>>();

        /// <summary>
        /// The flag is set before InitializeComponent so any change events raised while the
        /// controls are built are ignored.
        /// </summary>
        public DcrWnd9s() {
            this._bLoading = true;
            this.InitializeComponent();
            this.Icon = ProgramImage.Icon;
            this.RefreshLanguage();
        }

        /// <summary>
        /// Overwrites the designer texts with localized resource strings. The title is fixed to
        /// "DCIR", and the pulse group titles are the resource text plus "1" or "2".
        /// </summary>
        private void RefreshLanguage() {
            this.Text = "DCIR";
            gpbCurrMode.Text = Resource.Resource.mode;
            lblCurrMode.Text = Resource.Resource.mode;

            gpbPulseOne.Text = Resource.Resource.pulse + "1";
            lblPulseOneTime.Text = Resource.Resource.time;
            lblPulseOneCurr.Text = Resource.Resource.curr;

            gpbRestTime.Text = Resource.Resource.RestTime;
            lblRestTime.Text = Resource.Resource.time;

            gpbPulseTwo.Text = Resource.Resource.pulse + "2";
            lblPulseTwoTime.Text = Resource.Resource.time;
            lblPulseTwoCurr.Text = Resource.Resource.curr;

            btnOK.Text = Resource.Resource.ok;
            btnCancel.Text = Resource.Resource.cancel;
        }

        private void Init() {
            // The combo is filled with every mode string and then selected by setting Text to the
            // step's mode text. The resulting SelectedIndexChanged is ignored because _bLoading is
            // still true.
            var model_strs = DcrStepValue9.GetAllDcrModesStr();
            comBoxCurrMode.Items.Clear();
            foreach (var model in model_strs) {
                comBoxCurrMode.Items.Add(model);
            }

            comBoxCurrMode.Text = BTS9.BTS.Text(this._dcrStep.Mode);
            txtPulseOneTime.Text = this._dcrStep.PulseTime1;
            txtRestTime.Text = this._dcrStep.RestTime;
            txtPulseTwoTime.Text = this._dcrStep.PulseTime2;
            // In Rates mode the boxes show the stored rate strings as they are. In other modes the
            // stored current is converted through the unit system, using the unit type of the
            // mode.
            if (this._dcrStep.Mode == BTS9.BTS.DcrModes.Rates) {
                txtPulseOneCurr.Text = this._dcrStep.PulseRate1;
                txtPulseTwoCurr.Text = this._dcrStep.PulseRate2;
            } else {
                txtPulseOneCurr.Text = this._dcrStep.PulseCurr1.GetValue(this._sysUnit, BTS9.BTS.GetUnitType(this._dcrStep.Mode));
                txtPulseTwoCurr.Text = this._dcrStep.PulseCurr2.GetValue(this._sysUnit, BTS9.BTS.GetUnitType(this._dcrStep.Mode));
            }

            // Runs after the boxes are filled because, in Rates mode, it clears any current box
            // whose text is not numeric.
            this.RefreshMode();

            this.RefreshCurver();

        }

        private void PulseWnd_Load(object sender, EventArgs e) {
            try {
                this.Init();
                // Only the mode combo and the five inputs are disabled; OK and Cancel stay usable.
                if (!this._enableEdit) {
                    comBoxCurrMode.Enabled = false;
                    txtPulseOneTime.Enabled = false;
                    txtPulseOneCurr.Enabled = false;
                    txtRestTime.Enabled = false;
                    txtPulseTwoCurr.Enabled = false;
                    txtPulseTwoTime.Enabled = false;
                }
                // Handlers become live only after Init has completed without throwing.
                this._bLoading = false;
            } catch (Exception ex) {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Rebuilds the chart from the step object, not from the text boxes: pulse 1, an optional
        /// rest at current 0, then pulse 2. Each point sits at the end time of its segment. For
        /// example, pulse 1 of 10 ms at 100, rest 5, and pulse 2 of 10 ms at 200 give the points
        /// (10,100), (15,0) and (25,200). Any value that fails to parse is plotted as 0.
        /// </summary>
        private void RefreshCurver() {
            chart1.Series["Series1"].Points.Clear();
            double total_time = 0;
            List<double> l_curr = new List<double>();
            List<double> l_time = new List<double>();
            double pulse_time1;
            double.TryParse(this._dcrStep.PulseTime1, out pulse_time1);
            double pulse_curr1;
            double.TryParse(this._dcrStep.PulseCurr1.Text, out pulse_curr1);
            l_time.Add(pulse_time1);
            l_curr.Add(pulse_curr1);

            uint rest_time;
            // The rest time is parsed as uint, so an empty, negative or non-numeric rest text
            // gives 0 and the rest segment is left out entirely.
            uint.TryParse(this._dcrStep.RestTime, out rest_time);
            if (rest_time != 0) {
                l_time.Add((double)rest_time);
                l_curr.Add(0);
            }

            double pulse_time2;
            double.TryParse(this._dcrStep.PulseTime2, out pulse_time2);
            double pulse_curr2;
            double.TryParse(this._dcrStep.PulseCurr2.Text, out pulse_curr2);
            l_time.Add(pulse_time2);
            l_curr.Add(pulse_curr2);

            // total_time accumulates the segment lengths, so each X value is the running end time
            // of its segment.
            for (int i = 0; i < l_curr.Count; i++) {
                this.chart1.Series["Series1"].Points.AddXY(total_time + l_time[i], l_curr[i]);
                total_time += l_time[i];
            }
        }

        /// <summary>
        /// Current labels show the mode text, the unit labels come from the unit system for the
        /// mode, and the chart title reads "mode(unit) / time(ms)". In Rates mode, picked variables
        /// are dropped, and boxes holding non-numeric text, such as a variable name left from an
        /// earlier mode, are cleared.
        /// </summary>
        private void RefreshMode() {
            try {
                lblPulseOneCurr.Text = BTS9.BTS.Text(this._dcrStep.Mode);
                lblPulseTwoCurr.Text = BTS9.BTS.Text(this._dcrStep.Mode);
                lblPulseOneCurrUnit.Text = this._sysUnit.GetUnitStr(BTS9.BTS.GetUnitType(this._dcrStep.Mode));
                lblPulseTwoCurrUnit.Text = this._sysUnit.GetUnitStr(BTS9.BTS.GetUnitType(this._dcrStep.Mode));
                // Reads lblPulseOneCurrUnit, so the unit labels must be set first.
                chart1.Titles[0].Text = string.Format("{0}({1}) / {2}(ms)", comBoxCurrMode.Text, lblPulseOneCurrUnit.Text, Resource.Resource.time);
                if (this._dcrStep.Mode == BTS9.BTS.DcrModes.Rates) {
                    this.paramValue1 = null;
                    this.paramValue2 = null;
                    double pulse_curr1;
                    var success1 = double.TryParse(txtPulseOneCurr.Text, out pulse_curr1);
                    double pulse_curr2;
                    var success2 = double.TryParse(txtPulseTwoCurr.Text, out pulse_curr2);
                    if (!success1) {
                        this.txtPulseOneCurr.Clear();
                    }
                    if (!success2) {
                        this.txtPulseTwoCurr.Clear();
                    }
                }
            } catch (Exception ex) {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void comBoxCurrMode_SelectedIndexChanged(object sender, EventArgs e) {
            if (this._bLoading) {
                return;
            }

            // Updates the mode and relabels the fields. Existing box values are not converted, and
            // the chart is not redrawn here.
            this._dcrStep.Mode = BTS9.BTS.TextToDcrModes(this.comBoxCurrMode.Text);
            this.RefreshMode();
        }

        /// <summary>
        /// Shared by all five boxes. Any change copies every box into the step. Times are copied as
        /// raw text, even when empty. A numeric current is stored through SetValue with unit
        /// conversion; a non-numeric one is replaced by the picked variable if there is one,
        /// otherwise the stored current is left as it was. The chart is then redrawn.
        /// </summary>
        private void txt_TextChanged(object sender, EventArgs e) {
            if (this._bLoading) {
                return;
            }
            double pulse_curr1;
            var success1 = double.TryParse(txtPulseOneCurr.Text, out pulse_curr1);
            double pulse_curr2;
            var success2 = double.TryParse(txtPulseTwoCurr.Text, out pulse_curr2);
            this._dcrStep.PulseTime1 = this.txtPulseOneTime.Text;
            if (success1) {
                this._dcrStep.PulseCurr1.SetValue(this.txtPulseOneCurr.Text, this._sysUnit, BTS9.BTS.GetUnitType(this._dcrStep.Mode));
            } else if (paramValue1 != null) {
                this._dcrStep.PulseCurr1 = paramValue1;
            }
            this._dcrStep.RestTime = this.txtRestTime.Text;
            this._dcrStep.PulseTime2 = this.txtPulseTwoTime.Text;
            if (success2) {
                this._dcrStep.PulseCurr2.SetValue(this.txtPulseTwoCurr.Text, this._sysUnit, BTS9.BTS.GetUnitType(this._dcrStep.Mode));
            } else if (paramValue2 != null) {
                this._dcrStep.PulseCurr2 = paramValue2;
            }
            this.RefreshCurver();
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, which shows a message and keeps the
        /// dialog open. Pulse times must be non-empty and at least 10, both currents must be
        /// non-empty, and pulse 2 must exceed pulse 1 when both are numeric. Rest time is not
        /// checked.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e) {
            try {
                this._dcrStep.Mode = BTS9.BTS.TextToDcrModes(this.comBoxCurrMode.Text);

                if (String.IsNullOrWhiteSpace(this.txtPulseOneTime.Text)) {
                    string str = string.Format("{0}-{1},", this.gpbPulseOne.Text, this.lblPulseOneTime.Text);
                    MessageBox.Show(string.Format(Common.Resource.Resource1.canNotEmpty, str), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                uint pulse_time1;
                // A failed parse leaves 0, so a non-numeric time is caught by the check below. For
                // example, "5" is rejected and "10" is accepted.
                uint.TryParse(this.txtPulseOneTime.Text, out pulse_time1);
                if (pulse_time1 < 10) {
                    string str = string.Format("{0}-{1},", this.gpbPulseOne.Text, this.lblPulseOneTime.Text);
                    MessageBox.Show(string.Format(Common.Resource.Resource2.lessThan, str, "10"), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (String.IsNullOrWhiteSpace(this.txtPulseTwoTime.Text)) {
                    string str = string.Format("{0}-{1},", this.gpbPulseTwo.Text, this.lblPulseTwoTime.Text);
                    MessageBox.Show(string.Format(Common.Resource.Resource1.canNotEmpty, str), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                uint pulse_time2;
                uint.TryParse(this.txtPulseTwoTime.Text, out pulse_time2);
                if (pulse_time2 < 10) {
                    string str = string.Format("{0}-{1},", this.gpbPulseTwo.Text, this.lblPulseTwoTime.Text);
                    MessageBox.Show(string.Format(Common.Resource.Resource2.lessThan, str, "10"), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (String.IsNullOrWhiteSpace(this.txtPulseOneCurr.Text)) {
                    string str = string.Format("{0}-{1},", this.gpbPulseOne.Text, this.lblPulseOneCurr.Text);
                    MessageBox.Show(string.Format(Common.Resource.Resource1.canNotEmpty, str), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (String.IsNullOrWhiteSpace(this.txtPulseTwoCurr.Text)) {
                    string str = string.Format("{0}-{1},", this.gpbPulseTwo.Text, this.lblPulseTwoCurr.Text);
                    MessageBox.Show(string.Format(Common.Resource.Resource1.canNotEmpty, str), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                double pulse_curr1;
                double pulse_curr2;
                var success1 = double.TryParse(this.txtPulseOneCurr.Text, out pulse_curr1);
                var success2 = double.TryParse(this.txtPulseTwoCurr.Text, out pulse_curr2);

                // Compared only when both currents are numeric. With 100 and 100 the step is
                // rejected, and variable-backed currents skip this check.
                if (success1 && success2 && pulse_curr2 <= pulse_curr1) {
                    MessageBox.Show(Resource.Resource.PulseTwoCurrLessThanPulseOneCurr, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // In Rates mode a non-numeric current returns without any message, leaving the
                // dialog open.
                if (this._dcrStep.Mode == BTS9.BTS.DcrModes.Rates && (success1 == false || success2 == false)) {
                    return;
                }

                this._dcrStep.PulseTime1 = this.txtPulseOneTime.Text;
                this._dcrStep.RestTime = this.txtRestTime.Text;
                this._dcrStep.PulseTime2 = this.txtPulseTwoTime.Text;
                if (this._dcrStep.Mode == BTS9.BTS.DcrModes.Rates) {
                    // Rates are stored as the parsed numbers reformatted by ToString, so "1.50" is
                    // saved as "1.5".
                    this._dcrStep.PulseRate1 = pulse_curr1.ToString();
                    this._dcrStep.PulseRate2 = pulse_curr2.ToString();
                } else {
                    if (success1) {
                        this._dcrStep.PulseCurr1.SetValue(this.txtPulseOneCurr.Text, this._sysUnit, BTS9.BTS.GetUnitType(this._dcrStep.Mode));
                    } else if (paramValue1 != null) {
                        this._dcrStep.PulseCurr1 = paramValue1;
                    }

                    if (success2) {
                        this._dcrStep.PulseCurr2.SetValue(this.txtPulseTwoCurr.Text, this._sysUnit, BTS9.BTS.GetUnitType(this._dcrStep.Mode));
                    } else if (paramValue2 != null) {
                        this._dcrStep.PulseCurr2 = paramValue2;
                    }
                }

                // In read-only use the dialog still closes, but with the default DialogResult, so
                // callers can tell that nothing was accepted.
                if (this._enableEdit) {
                    this.DialogResult = DialogResult.OK;
                }

                this.Close();
            } catch (Exception ex) {
                LogFile.LogErr(ex.ToString());
                MessageBox.Show(ex.Message);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Ignored in Rates mode. Otherwise it opens the variable picker; on OK the chosen item is
        /// wrapped in a VarParam with 0, stored in paramValue1, and its name is shown in the box.
        /// Because that name does not parse as a number, later writes to the step use paramValue1
        /// instead of the text.
        /// </summary>
        private void txtPulseOneCurr_MouseDoubleClick(object sender, MouseEventArgs e) {
            try {
                if (this._dcrStep.Mode == BTS9.BTS.DcrModes.Rates) {
                    return;
                }

                VarListWnd var_wnd = new VarListWnd();
                var_wnd.VarType = ViewGlobalPrt.Step9VarType.VarMangerType;
                var_wnd.DicVarTypeItem = this.DicVarTypeItem;
                if (var_wnd.ShowDialog() == DialogResult.OK) {
                    VarParam varparam = new VarParam(var_wnd._CurrVarItem, 0u);
                    ParamValueBase paramValue = new ParamValueBase();
                    paramValue.SetValue(varparam);
                    this.txtPulseOneCurr.Text = varparam.Name;
                    this.paramValue1 = paramValue;
                }
            } catch (Exception ex) {
                LogFile.LogErr("txtPulseOneCurr_MouseDoubleClick Exception:" + ex.ToString());
            }
        }

        /// <summary>
        /// Same as the pulse one handler, but for pulse 2, storing the choice in paramValue2 and
        /// showing it in txtPulseTwoCurr.
        /// </summary>
        private void txtPulseTwoCurr_MouseDoubleClick(object sender, MouseEventArgs e) {
            try {
                if (this._dcrStep.Mode == BTS9.BTS.DcrModes.Rates) {
                    return;
                }

                VarListWnd var_wnd = new VarListWnd();
                var_wnd.VarType = ViewGlobalPrt.Step9VarType.VarMangerType;
                var_wnd.DicVarTypeItem = this.DicVarTypeItem;
                if (var_wnd.ShowDialog() == DialogResult.OK) {
                    VarParam varparam = new VarParam(var_wnd._CurrVarItem, 0u);
                    ParamValueBase paramValue = new ParamValueBase();
                    paramValue.SetValue(varparam);
                    this.txtPulseTwoCurr.Text = varparam.Name;
                    this.paramValue2 = paramValue;
                }
            } catch (Exception ex) {
                LogFile.LogErr("txtPulseTwoCurr_MouseDoubleClick Exception:" + ex.ToString());
            }
        }
    }
}
