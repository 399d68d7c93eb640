/*
 * Edits the DCIR-fit and capacity-fit settings held in `_sysConfig.DcirFitParam` on a borderless
 * configuration page. `SetConfig` fills the controls from that object, creating it first if
 * absent. `GetConfig` writes the controls back into it. The two check-box handlers enable or
 * disable each coefficient group while the user edits. `InitParam` must run after
 * `InitializeComponent` and before any `SetConfig`, because the stored combo-box indexes point
 * into the items it adds.
 */
using AutoLine;
using Common;
using Common.Resource;
using System;

namespace BTS.MiniCell352.Config {
    public partial class AutoLineConfigFitParam : AutoLineConfigForm {
        /// <summary>
        /// `InitializeComponent` has to come first, since `InitParam` adds items to combo boxes
        /// that it creates.
        /// </summary>
        public AutoLineConfigFitParam() {
            this.InitializeComponent();
            this.InitParam();
        }

        /// <summary>
        /// The order of the added items is the meaning of the stored indexes. For example,
        /// `TimeRangeIndex` 0 is `Resource.begin`, 1 is `processing` and 2 is `End`. Reordering or
        /// inserting items changes how saved configurations are read.
        /// </summary>
        private void InitParam() {
            this.comboBoxTimeRange.Items.Add(Resource.begin);
            this.comboBoxTimeRange.Items.Add(Resource.processing);
            this.comboBoxTimeRange.Items.Add(Resource.End);

            this.comboBoxValueType.Items.Add(Resource.maxValue);
            this.comboBoxValueType.Items.Add(Resource.minValue);
            this.comboBoxValueType.Items.Add(Resource.mean);
        }

        /// <summary>
        /// Accepts every input without checking it. Bad coefficient text is dealt with later in
        /// `GetConfig`, where it is skipped.
        /// </summary>
        public override bool OnApply() {
            return true;
        }

        /// <summary>
        /// Reads the text boxes whether or not they are enabled. Coefficients are therefore saved
        /// even when the matching fit check box is cleared. Each value is parsed as a double, even
        /// for boxes whose input type is `IntNum` (A, C, X, N, Q and NCR).
        /// </summary>
        public override void GetConfig() {
            try {
                // Blank fields and text that does not parse leave the stored coefficient
                // unchanged.
                // The label formula is capacity * (A * B + T - C) / (D * T), where T is the start
                // temperature. With the defaults A = C = 25 and B = D = 1.0746, T = 25 gives
                // 26.865 / 26.865 = 1, so capacity is unchanged at 25 °C.
                if (!String.IsNullOrWhiteSpace(this.TextBoxFitCapacityA.Text)) {
                    double fitCapacityA = 0.0;
                    if (double.TryParse(this.TextBoxFitCapacityA.Text, out fitCapacityA)) {
                        this._sysConfig.DcirFitParam.FitCapacityA = fitCapacityA;
                    }
                }
                if (!String.IsNullOrWhiteSpace(this.TextBoxFitCapacityB.Text)) {
                    double fitCapacityB = 0.0;
                    if (double.TryParse(this.TextBoxFitCapacityB.Text, out fitCapacityB)) {
                        this._sysConfig.DcirFitParam.FitCapacityB = fitCapacityB;
                    }
                }
                if (!String.IsNullOrWhiteSpace(this.TextBoxFitCapacityC.Text)) {
                    double fitCapacityC = 0.0;
                    if (double.TryParse(this.TextBoxFitCapacityC.Text, out fitCapacityC)) {
                        this._sysConfig.DcirFitParam.FitCapacityC = fitCapacityC;
                    }
                }
                if (!String.IsNullOrWhiteSpace(this.TextBoxFitCapacityD.Text)) {
                    double fitCapacityD = 0.0;
                    if (double.TryParse(this.TextBoxFitCapacityD.Text, out fitCapacityD)) {
                        this._sysConfig.DcirFitParam.FitCapacityD = fitCapacityD;
                    }
                }
                // The label formula is DCIR * pow(X / interval hours, Y) + M * (N / exp(P) - Q /
                // exp(T / Z)). With the defaults X = 4, N = Q = 1, P ≈ 1.925417 and Z = 12.9842,
                // an interval of 4 h makes the power term 1. A temperature of T ≈ 12.9842 *
                // 1.925417 ≈ 25 makes the bracket 0, so the fitted value equals the measured one.
                if (!String.IsNullOrWhiteSpace(this.TextBoxFitDcirX.Text)) {
                    double fitDcirX = 0.0;
                    if (double.TryParse(this.TextBoxFitDcirX.Text, out fitDcirX)) {
                        this._sysConfig.DcirFitParam.FitDcirX = fitDcirX;
                    }
                }
                if (!String.IsNullOrWhiteSpace(this.TextBoxFitDcirY.Text)) {
                    double fitDcirY = 0.0;
                    if (double.TryParse(this.TextBoxFitDcirY.Text, out fitDcirY)) {
                        this._sysConfig.DcirFitParam.FitDcirY = fitDcirY;
                    }
                }
                if (!String.IsNullOrWhiteSpace(this.TextBoxFitDcirM.Text)) {
                    double fitDcirM = 0.0;
                    if (double.TryParse(this.TextBoxFitDcirM.Text, out fitDcirM)) {
                        this._sysConfig.DcirFitParam.FitDcirM = fitDcirM;
                    }
                }
                if (!String.IsNullOrWhiteSpace(this.TextBoxFitDcirN.Text)) {
                    double fitDcirN = 0.0;
                    if (double.TryParse(this.TextBoxFitDcirN.Text, out fitDcirN)) {
                        this._sysConfig.DcirFitParam.FitDcirN = fitDcirN;
                    }
                }
                if (!String.IsNullOrWhiteSpace(this.TextBoxFitDcirP.Text)) {
                    double fitDcirP = 0.0;
                    if (double.TryParse(this.TextBoxFitDcirP.Text, out fitDcirP)) {
                        this._sysConfig.DcirFitParam.FitDcirP = fitDcirP;
                    }
                }
                if (!String.IsNullOrWhiteSpace(this.TextBoxFitDcirQ.Text)) {
                    double fitDcirQ = 0.0;
                    if (double.TryParse(this.TextBoxFitDcirQ.Text, out fitDcirQ)) {
                        this._sysConfig.DcirFitParam.FitDcirQ = fitDcirQ;
                    }
                }
                if (!String.IsNullOrWhiteSpace(this.TextBoxFitDcirZ.Text)) {
                    double fitDcirZ = 0.0;
                    if (double.TryParse(this.TextBoxFitDcirZ.Text, out fitDcirZ)) {
                        this._sysConfig.DcirFitParam.FitDcirZ = fitDcirZ;
                    }
                }
                // These five values are copied unconditionally. A combo box with nothing selected
                // stores -1, which `SetConfig` accepts when it reads the value back.
                this._sysConfig.DcirFitParam.IsFitCapacity = this.checkBoxFitCapacity.Checked;
                this._sysConfig.DcirFitParam.IsFitDCIR = this.checkBoxFitDCIR.Checked;
                this._sysConfig.DcirFitParam.TimeRangeIndex = this.comboBoxTimeRange.SelectedIndex;
                this._sysConfig.DcirFitParam.ValueTypeIndex = this.comboBoxValueType.SelectedIndex;
                this._sysConfig.DcirFitParam.IsFitDcirCap = this.checkBoxIsFitDcirCap.Checked;

                // `TryParse` follows the current culture, as `ToString` does in `SetConfig`. A
                // value therefore round-trips only while the culture stays the same.
                if (!String.IsNullOrWhiteSpace(this.TextBoxFitParamNCR.Text)) {
                    double ncrFlag = 0.0;
                    if (double.TryParse(this.TextBoxFitParamNCR.Text, out ncrFlag)) {
                        this._sysConfig.DcirFitParam.NCRFlag = ncrFlag;
                    }
                }
            } catch (Exception ex) {
                // An exception part-way through leaves the fields already written in place. This
                // includes a null `DcirFitParam` when `SetConfig` has never run.
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// `_loading` is raised while the controls are filled. It is lowered after the try block,
        /// so it is cleared even when an exception was logged.
        /// </summary>
        public override void SetConfig() {
            this._loading = true;
            try {
                // Runs before the values are filled so that the labels show the current resource
                // language each time the page is loaded.
                this.RefreshLanguage();
                // Creating a default object here also lets a later `GetConfig` write into it
                // instead of a null reference.
                if (this._sysConfig.DcirFitParam == null) {
                    this._sysConfig.DcirFitParam = new FitParamData();
                }
                this.TextBoxFitCapacityA.Text = this._sysConfig.DcirFitParam.FitCapacityA.ToString();
                this.TextBoxFitCapacityB.Text = this._sysConfig.DcirFitParam.FitCapacityB.ToString();
                this.TextBoxFitCapacityC.Text = this._sysConfig.DcirFitParam.FitCapacityC.ToString();
                this.TextBoxFitCapacityD.Text = this._sysConfig.DcirFitParam.FitCapacityD.ToString();
                this.TextBoxFitDcirX.Text = this._sysConfig.DcirFitParam.FitDcirX.ToString();
                this.TextBoxFitDcirY.Text = this._sysConfig.DcirFitParam.FitDcirY.ToString();
                this.TextBoxFitDcirM.Text = this._sysConfig.DcirFitParam.FitDcirM.ToString();
                this.TextBoxFitDcirN.Text = this._sysConfig.DcirFitParam.FitDcirN.ToString();
                this.TextBoxFitDcirP.Text = this._sysConfig.DcirFitParam.FitDcirP.ToString();
                this.TextBoxFitDcirQ.Text = this._sysConfig.DcirFitParam.FitDcirQ.ToString();
                this.TextBoxFitDcirZ.Text = this._sysConfig.DcirFitParam.FitDcirZ.ToString();
                this.checkBoxFitCapacity.Checked = this._sysConfig.DcirFitParam.IsFitCapacity;
                this.checkBoxFitDCIR.Checked = this._sysConfig.DcirFitParam.IsFitDCIR;
                // Throws `ArgumentOutOfRangeException` if the stored index is not between -1 and
                // 2. The catch then skips the remaining lines, including the NCR text and the
                // enable states.
                this.comboBoxTimeRange.SelectedIndex = this._sysConfig.DcirFitParam.TimeRangeIndex;
                this.comboBoxValueType.SelectedIndex = this._sysConfig.DcirFitParam.ValueTypeIndex;
                this.checkBoxIsFitDcirCap.Checked = this._sysConfig.DcirFitParam.IsFitDcirCap;
                this.TextBoxFitParamNCR.Text = this._sysConfig.DcirFitParam.NCRFlag.ToString();
                // Setting `Checked` above raises `CheckedChanged` only when the value changes.
                // This block sets the enable state for the case where the box already held the
                // stored value.
                if (this.checkBoxFitCapacity.Checked) {
                    this.TextBoxFitCapacityA.Enabled = true;
                    this.TextBoxFitCapacityB.Enabled = true;
                    this.TextBoxFitCapacityC.Enabled = true;
                    this.TextBoxFitCapacityD.Enabled = true;
                } else {
                    this.TextBoxFitCapacityA.Enabled = false;
                    this.TextBoxFitCapacityB.Enabled = false;
                    this.TextBoxFitCapacityC.Enabled = false;
                    this.TextBoxFitCapacityD.Enabled = false;
                }
                if (this.checkBoxFitDCIR.Checked) {
                    this.TextBoxFitDcirX.Enabled = true;
                    this.TextBoxFitDcirY.Enabled = true;
                    this.TextBoxFitDcirM.Enabled = true;
                    this.TextBoxFitDcirN.Enabled = true;
                    this.TextBoxFitDcirP.Enabled = true;
                    this.TextBoxFitDcirQ.Enabled = true;
                    this.TextBoxFitDcirZ.Enabled = true;
                } else {
                    this.TextBoxFitDcirX.Enabled = false;
                    this.TextBoxFitDcirY.Enabled = false;
                    this.TextBoxFitDcirM.Enabled = false;
                    this.TextBoxFitDcirN.Enabled = false;
                    this.TextBoxFitDcirP.Enabled = false;
                    this.TextBoxFitDcirQ.Enabled = false;
                    this.TextBoxFitDcirZ.Enabled = false;
                }
            } catch (Exception ex) {
                LogFile.LogErr(ex.ToString());
            }
            this._loading = false;
        }

        /// <summary>
        /// Replaces the designer's fixed texts with localized resource strings. The coefficient
        /// labels get a ":" appended after each resource value.
        /// </summary>
        private void RefreshLanguage() {
            this.groupPanelFitCapacity.Text = Resource.FitCapacity;
            this.groupPanelFitDCIR.Text = Resource.FitDCIR;
            this.labeltxtFitCapacityFormula.Text = Resource.FitCapacityFormula;
            this.labeltxtFitCapacityDefaultValue.Text = Resource.FitCapacityDefaultValue;
            this.labeltxtFitDCIRFormula.Text = Resource.FitDCIRFormula;
            this.labeltxtFitDCIRDefaultValue.Text = Resource.FitDCIRDefaultValue;
            this.txtTimeRange.Text = Resource.TimeRange2;
            this.txtValueType.Text = Resource.ValueType2;
            this.txtFitCapacityA.Text = Resource.A_V + ":";
            this.txtFitCapacityB.Text = Resource.B_V + ":";
            this.txtFitCapacityC.Text = Resource.C_V + ":";
            this.txtFitCapacityD.Text = Resource.D_V + ":";
            this.txtFitDcirX.Text = Resource.X_V + ":";
            this.txtFitDcirY.Text = Resource.Y_V + ":";
            this.txtFitDcirM.Text = Resource.M_V + ":";
            this.txtFitDcirN.Text = Resource.N_V + ":";
            this.txtFitDcirP.Text = Resource.P_V + ":";
            this.txtFitDcirQ.Text = Resource.Q_V + ":";
            this.txtFitDcirZ.Text = Resource.Z_V + ":";
            this.groupPanelExportData.Text = Resource.DataExport;
            this.checkBoxIsFitDcirCap.Text = Resource.IsFitDcirCap ;
        }

        /// <summary>
        /// Enables the four capacity coefficient boxes only while capacity fitting is checked.
        /// </summary>
        private void checkBoxFitCapacity_CheckedChanged(object sender, EventArgs e) {
            if (this.checkBoxFitCapacity.Checked) {
                this.TextBoxFitCapacityA.Enabled = true;
                this.TextBoxFitCapacityB.Enabled = true;
                this.TextBoxFitCapacityC.Enabled = true;
                this.TextBoxFitCapacityD.Enabled = true;
                return;
            }
            this.TextBoxFitCapacityA.Enabled = false;
            this.TextBoxFitCapacityB.Enabled = false;
            this.TextBoxFitCapacityC.Enabled = false;
            this.TextBoxFitCapacityD.Enabled = false;
        }

        /// <summary>
        /// Enables the seven DCIR coefficient boxes only while DCIR fitting is checked. This
        /// mirrors the enable block at the end of `SetConfig`.
        /// </summary>
        private void checkBoxFitDCIR_CheckedChanged(object sender, EventArgs e) {
            if (this.checkBoxFitDCIR.Checked) {
                this.TextBoxFitDcirX.Enabled = true;
                this.TextBoxFitDcirY.Enabled = true;
                this.TextBoxFitDcirM.Enabled = true;
                this.TextBoxFitDcirN.Enabled = true;
                this.TextBoxFitDcirP.Enabled = true;
                this.TextBoxFitDcirQ.Enabled = true;
                this.TextBoxFitDcirZ.Enabled = true;
                return;
            }
            this.TextBoxFitDcirX.Enabled = false;
            this.TextBoxFitDcirY.Enabled = false;
            this.TextBoxFitDcirM.Enabled = false;
            this.TextBoxFitDcirN.Enabled = false;
            this.TextBoxFitDcirP.Enabled = false;
            this.TextBoxFitDcirQ.Enabled = false;
            this.TextBoxFitDcirZ.Enabled = false;
        }
    }
}
