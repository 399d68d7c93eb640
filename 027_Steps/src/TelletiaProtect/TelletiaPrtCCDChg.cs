/*
 * Edits one set of protection parameters held in a Common.TelletiaPrtCCDChg: current deviation
 * limits, two three-segment voltage grids, voltage, temperature and pressure rise limits, a
 * current-save flag, delay settings and loop-impedance values. The constructor builds the controls
 * and then fills their captions and tooltips from resources. The owner then calls Init, which
 * gives each grid three numbered rows and disables or hides controls according to edit mode,
 * single-step mode and start mode. SetCCDChg copies a model into the controls, and GetCCDChg reads
 * them back into a model; both go through TelletiaPrtData helpers that convert between stored base
 * values and displayed units. GetCCDChg reads grid rows 0 to 2 directly, so it needs Init to have
 * run first. The CellValidating handlers reject malformed cells while the user is typing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Steps.TelletiaProtect
{
    public class TelletiaPrtCCDChg : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private DevComponents.DotNetBar.PanelEx panelCCDChg;
        private DevComponents.DotNetBar.Controls.GroupPanel groupCCDChgVoltPrt;
        private DevComponents.DotNetBar.LabelX lblCCDChgUnitVoltL;
        private CommonCtrl.LimitTextBox txtCCDChgVoltL;
        private DevComponents.DotNetBar.LabelX lblCCDChgUnitVoltPrt;
        private CommonCtrl.LimitTextBox txtCCDChgVoltAbs;
        private DevComponents.DotNetBar.Controls.GroupPanel groupBoxCCDChgCurrPrt;
        private DevComponents.DotNetBar.LabelX lblCCDChgCurrPercent;
        private DevComponents.DotNetBar.LabelX lblCVDChgCurrAbs;
        private DevComponents.DotNetBar.LabelX lblCCDChgUnitCurrPercent;
        private CommonCtrl.LimitTextBox txtCCDChgCurrPercent;
        private DevComponents.DotNetBar.LabelX lblCCDChgUnitCurrAbs;
        private CommonCtrl.LimitTextBox txtCCDChgCurrAbs;
        private DevComponents.DotNetBar.Controls.GroupPanel groupCCDChgVoltWave;
        private CommonCtrl.DataGridViewNF dataGridViewCCDChgVoltWave;
        private DevComponents.DotNetBar.Controls.GroupPanel groupCCDChgVoltDescend;
        private CommonCtrl.DataGridViewNF dataGridViewCCDChgVoltDescend;
        private DevComponents.DotNetBar.LabelX lblCCDChgVoltL;
        private DevComponents.DotNetBar.LabelX lblCCDChgVoltPrt;
        private DevComponents.DotNetBar.LabelX lblCCDChgVoltWave;
        private DevComponents.DotNetBar.LabelX lblCCDChgVoltDescend;
        private DevComponents.DotNetBar.LabelX lblCCDChgCurrPrt;
        private ToolTip toolTip1;
        private DevComponents.DotNetBar.LabelX lblTempWorkRise;
        private DevComponents.DotNetBar.LabelX lblPressWorkRise;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPressWorkRise;
        private DevComponents.DotNetBar.LabelX lblPressRise;
        private DevComponents.DotNetBar.LabelX lblPressRiseUnit;
        private CommonCtrl.LimitTextBox txtPressRise;
        private DevComponents.DotNetBar.Controls.GroupPanel groupTempWorkRise;
        private DevComponents.DotNetBar.LabelX lblTempRise;
        private DevComponents.DotNetBar.LabelX lblTempRiseUnit;
        private CommonCtrl.LimitTextBox txtTempRise;
        private DevComponents.DotNetBar.LabelX lblCurrSave;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelCurrSafe;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxCurrSave;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCCDChgVoltWaveIndex;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colCCDChgVoltWaveCapL;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colCCDChgVoltWaveCapH;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colCCDChgVoltWaveTime;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colCCDChgVoltWaveAbs;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colCCDChgVoltWaveErrCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCCDChgVoltWaveFill;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCCDChgVoltDescendIndex;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colCCDChgVoltDescendVoltL;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colCCDChgVoltDescendVoltH;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colCCDChgVoltDescendTime;
        private DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn colCCDChgVoltDescendOperator;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colCCDChgVoltDescendDV;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCCDChgVoltDescendFill;
        private Panel panel1;
        private DevComponents.DotNetBar.LabelX lblDelayProtection;
        private DevComponents.DotNetBar.Controls.GroupPanel grpDelayProtection;
        private DevComponents.DotNetBar.LabelX lbldelayMainAuxL;
        private CommonCtrl.LimitTextBox txtdelayMainAux;
        private DevComponents.DotNetBar.LabelX lbldelayMainAux;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxFirstStepEnable;
        private DevComponents.DotNetBar.LabelX lbldelayStepL;
        private CommonCtrl.LimitTextBox txtdelayStep;
        private DevComponents.DotNetBar.LabelX lbldelayStep;
        private Label label1;
        private DevComponents.DotNetBar.LabelX labCycleIR;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelCycleIR;
        private DevComponents.DotNetBar.LabelX labAuxDiffVoltUnit;
        private CommonCtrl.LimitTextBox txtAuxDiffVolt;
        private DevComponents.DotNetBar.LabelX lblAuxDiffVolt;
        private DevComponents.DotNetBar.LabelX lblMainAuxDiffVoltUnit;
        private CommonCtrl.LimitTextBox txtMainAuxDiffVolt;
        private DevComponents.DotNetBar.LabelX lblMainAuxDiffVolt;
        private DevComponents.DotNetBar.LabelX labCycleIRUnit;
        private CommonCtrl.LimitTextBox txtCycleIR;
        private DevComponents.DotNetBar.LabelX lblCycleIRValue;

        /// <summary>
        /// Init writes this edit flag and only Init reads it. It starts as true, so before Init
        /// runs every control stays editable.
        /// </summary>
        private bool _enableEdit = true;

        public TelletiaPrtCCDChg()
        {
            // The captions must be assigned after InitializeComponent, because RefreshLanguage
            // writes to controls that InitializeComponent creates; running them in the other order
            // would throw a null reference.
            InitializeComponent();
            RefreshLanguage();
        }

        /// <summary>
        /// Overwrites the designer's fixed captions with resource strings. Some captions also have
        /// a TestSimuIni.GetMap fragment appended, and comparison labels end with " &gt;=" or "
        /// &lt;=". It sets grid header texts, with units added in parentheses, and replaces every
        /// tooltip on the form.
        /// </summary>
        private void RefreshLanguage()
        {
            lblCCDChgCurrPrt.Text = Common.Resource.Resource.currBiasPrt;

            // Each caption here is built by plain concatenation: the resource text, then the
            // mapped fragment, then the operator suffix. If GetMap returns an empty string, only
            // the resource text and the suffix are shown.
            lblCVDChgCurrAbs.Text = Common.Resource.Resource.absSetting + Common.TestSimuIni.GetMap(3, 7) + " >=";
            lblCCDChgCurrPercent.Text = Common.Resource.Resource.percentSetting + Common.TestSimuIni.GetMap(3, 8) + " >=";

            lblCCDChgVoltDescend.Text = Common.Resource.Resource.dchgVoltDropRate + Common.TestSimuIni.GetMap(3, 20) +
                                        Common.TestSimuIni.GetMap(3, 21) + Common.TestSimuIni.GetMap(3, 22);
            colCCDChgVoltDescendIndex.HeaderText = Common.Resource.Resource.segmentID;
            colCCDChgVoltDescendVoltL.HeaderText = Common.Resource.Resource.VoltL + "(mV)";
            colCCDChgVoltDescendVoltH.HeaderText = Common.Resource.Resource.VoltH + "(mV)";
            colCCDChgVoltDescendTime.HeaderText = Common.Resource.Resource.timeInterval + "(ms)";
            colCCDChgVoltDescendOperator.HeaderText = Common.Resource.Resource.LessOrLarge;

            lblCCDChgVoltWave.Text = Common.Resource.Resource.voltRise + Common.TestSimuIni.GetMap(3, 8) +
                                      Common.TestSimuIni.GetMap(3, 9) + Common.TestSimuIni.GetMap(3, 10) +
                                      Common.TestSimuIni.GetMap(3, 19);
            colCCDChgVoltWaveIndex.HeaderText = Common.Resource.Resource.segmentID;
            colCCDChgVoltWaveCapL.HeaderText = Common.Resource.Resource.capL + "(mAh)";
            colCCDChgVoltWaveCapH.HeaderText = Common.Resource.Resource.capH + "(mAh)";
            colCCDChgVoltWaveAbs.HeaderText = Common.Resource.Resource.abs + "(mV)";
            colCCDChgVoltWaveErrCount.HeaderText = Common.Resource.Resource.errCount;
            colCCDChgVoltWaveTime.HeaderText = Common.Resource.Resource.timeInterval + "(ms)";

            lblCCDChgVoltPrt.Text = Common.Resource.Resource.voltBiasAbs + Common.TestSimuIni.GetMap(3, 31) + " >=";
            lblCCDChgVoltL.Text = Common.Resource.Resource.overDChgPrt + Common.TestSimuIni.GetMap(1, 17) + " <=";

            lblTempWorkRise.Text = Common.Resource.Resource.tempWorkRise + Common.TestSimuIni.GetMap(8, 9) + "(T4)";
            lblTempRise.Text = Common.Resource.Resource.tempRise + " >=";

            lblPressWorkRise.Text = Common.Resource.Resource.pressWorkRise + Common.TestSimuIni.GetMap(8, 11) + "(P2)";
            lblPressRise.Text = Common.Resource.Resource.pressRise + " >=";

            lblCurrSave.Text = Common.Resource.Resource.currSavePrt;
            checkBoxCurrSave.Text = Common.Resource.Resource.currPositive + Common.TestSimuIni.GetMap(9, 23);

            lblDelayProtection.Text = Common.Resource.Resource.delayPrt;
            checkBoxFirstStepEnable.Text = Common.Resource.Resource.validInFirstStep;
            lbldelayStep.Text = Common.Resource.Resource.delayStep + Common.TestSimuIni.GetMap(4, 26);
            lbldelayMainAux.Text = Common.Resource.Resource.delayMainAux + Common.TestSimuIni.GetMap(4, 25);
            labCycleIR.Text = Common.Resource.Resource.cycleIR;
            lblAuxDiffVolt.Text = Common.Resource.Resource.auxDiffVolt;
            lblMainAuxDiffVolt.Text = Common.Resource.Resource.mainAuxDiffVolt;
            lblCycleIRValue.Text = Common.Resource.Resource.cycleIRValue;

            // RemoveAll clears the existing tooltips first, so calling this method again replaces
            // each tooltip rather than adding a second one to the same label.
            toolTip1.RemoveAll();
            toolTip1.SetToolTip(lblCCDChgCurrPrt, Common.Resource.Resource.CCDChgCurrPrtTip);
            toolTip1.SetToolTip(lblCVDChgCurrAbs, Common.Resource.Resource.CVDChgCurrAbsTip);
            toolTip1.SetToolTip(lblCCDChgCurrPercent, Common.Resource.Resource.CCDChgCurrPercentTip);
            toolTip1.SetToolTip(lblCCDChgVoltDescend, Common.Resource.Resource.CCDChgVoltDescendTip);
            toolTip1.SetToolTip(lblCCDChgVoltWave, Common.Resource.Resource.CCDChgVoltWaveTip);
            toolTip1.SetToolTip(lblCCDChgVoltPrt, Common.Resource.Resource.CCDChgVoltPrtTip);
            toolTip1.SetToolTip(lblCCDChgVoltL, Common.Resource.Resource.CCDChgVoltLTip);
            toolTip1.SetToolTip(lblTempWorkRise, Common.Resource.Resource.CCDCtempWorkRiseTip);
            toolTip1.SetToolTip(lblPressWorkRise, Common.Resource.Resource.CCDCpressWorkRiseTip);
            toolTip1.SetToolTip(lblCurrSave, Common.Resource.Resource.cvDCCurrSave2);
        }

        /// <summary>
        /// Must run before GetCCDChg. The designer turns off AllowUserToAddRows, so both grids have
        /// no rows until this method sets RowCount. The bEnableEdit and bSingleStep flags and the
        /// start mode only disable or hide controls here; none of them re-enable or re-show
        /// anything, so calling it a second time with looser flags does not undo an earlier call.
        /// </summary>
        public void Init(bool bEnableEdit, bool bSingleStep, Common.SystemSet.StartMode startMode)
        {
            _enableEdit = bEnableEdit;

            // Both grids always get exactly three rows, which matches the three model sections per
            // grid that SetCCDChg and GetCCDChg handle.
            int iRows = 3;
            dataGridViewCCDChgVoltDescend.RowCount = iRows;
            dataGridViewCCDChgVoltWave.RowCount = iRows;
            List<CommonCtrl.DataGridViewNF> lstDataGridView = new List<CommonCtrl.DataGridViewNF>();
            lstDataGridView.Add(dataGridViewCCDChgVoltDescend);
            lstDataGridView.Add(dataGridViewCCDChgVoltWave);

            // Writes the 1-based segment number into column 0 of each row. Rows 0, 1 and 2 show 1,
            // 2 and 3, and that column is read-only in the designer.
            for (int iWhichRow = 0; iWhichRow < iRows; iWhichRow++)
            {
                foreach (var dg in lstDataGridView)
                {
                    // Skips any grid that has no columns, so indexing Cells[0] cannot fail on an
                    // empty column set.
                    if (dg.ColumnCount <= 0) continue;
                    dg.Rows[iWhichRow].Cells[0].Value = iWhichRow + 1;
                }
            }

            // In read-only mode the text boxes and check boxes are disabled and the two grids are
            // set to ReadOnly. They stay visible, so the stored values can still be seen.
            if (!_enableEdit)
            {
                txtCCDChgCurrAbs.Enabled = false;
                txtCCDChgCurrPercent.Enabled = false;
                dataGridViewCCDChgVoltDescend.ReadOnly = true;
                dataGridViewCCDChgVoltWave.ReadOnly = true;
                txtCCDChgVoltAbs.Enabled = false;
                txtCCDChgVoltL.Enabled = false;
                txtTempRise.Enabled = false;
                txtPressRise.Enabled = false;
                checkBoxCurrSave.Enabled = false;
                checkBoxFirstStepEnable.Enabled = false;
                txtdelayStep.Enabled = false;
                txtdelayMainAux.Enabled = false;
                txtCycleIR.Enabled = false;
                txtAuxDiffVolt.Enabled = false;
                txtMainAuxDiffVolt.Enabled = false;
            }

            // The under-voltage field and its labels, and the whole delay-protection group, are
            // hidden either in read-only mode or for a single step. The under-voltage field can
            // also be hidden below by start mode; the two checks only ever hide.
            if (!_enableEdit || bSingleStep)
            {
                txtCCDChgVoltL.Visible = false;
                lblCCDChgUnitVoltL.Visible = false;
                lblCCDChgVoltL.Visible = false;
                grpDelayProtection.Visible = false;
                lblDelayProtection.Visible = false;
            }

            // Three listed start modes hide the under-voltage field directly. Any other mode hides
            // it only if one of the three SystemSet project checks returns true. For example, a
            // mode that is not listed and fails all three checks leaves the field visible, unless
            // the earlier check already hid it.
            bool bHideVoltL;
            switch (startMode)
            {
                case Common.SystemSet.StartMode.A99TelletiaBmsV04Store:
                case Common.SystemSet.StartMode.TelletiaBmsQinghuBMSS02:
                case Common.SystemSet.StartMode.FLYBACK_DC3470:
                    bHideVoltL = true;
                    break;
                default:
                    bHideVoltL = Common.SystemSet.IsQHAutoProject(startMode) || Common.SystemSet.IsL52AutoProject(startMode) || Common.SystemSet.IsC2AutoProject(startMode);
                    break;
            }
            if (bHideVoltL)
            {
                txtCCDChgVoltL.Visible = false;
                lblCCDChgUnitVoltL.Visible = false;
                lblCCDChgVoltL.Visible = false;
            }

            // The voltage-rise time-interval column is shown only for Telletia start modes. Its
            // cell values are still handed to GetWave.
            if (!Common.SystemSet.IsTelletia(startMode))
            {
                colCCDChgVoltWaveTime.Visible = false;
            }

            // The loop-impedance group and its caption are hidden only for a single step. Edit
            // mode does not affect them beyond the disabling done above.
            if (bSingleStep)
            {
                groupPanelCycleIR.Visible = false;
                labCycleIR.Visible = false;
            }
        }

        /// <summary>
        /// nCurrRange is passed to every SetText call, including the voltage, temperature, time and
        /// impedance fields, and the helper decides how to use it. The check boxes are set from
        /// string flags in which only "1" means checked.
        /// </summary>
        public void SetCCDChg(Common.TelletiaPrtCCDChg CCDChg, int nCurrRange)
        {
            // This overload fills two boxes at once: the absolute current in unit I, and the
            // percentage.
            TelletiaPrtData.SetText(CCDChg.prtCurrAbs, txtCCDChgCurrAbs, CCDChg.prtCurrPercent, txtCCDChgCurrPercent, Common.Unit.UnitIndex.I, nCurrRange);

            // The list order sets the grid rows, so descend sections 1, 2 and 3 go to rows 0, 1
            // and 2. The voltage-rise list below uses the same order.
            TelletiaPrtData.SetVoltSection(new List<Common.TelletiaVoltSectionPrt>() { CCDChg.dchgVoltDescend1, CCDChg.dchgVoltDescend2, CCDChg.dchgVoltDescend3 }, dataGridViewCCDChgVoltDescend);

            TelletiaPrtData.SetWave(new List<Common.TelletiaWaveSectionPrt>() { CCDChg.voltWaveBias1, CCDChg.voltWaveBias2, CCDChg.voltWaveBias3 }, dataGridViewCCDChgVoltWave, Common.Unit.type.V);
            // Error counts are written into the same voltage-rise grid after SetWave, so they
            // share rows with the wave values that were just placed.
            TelletiaPrtData.SetErrCount(CCDChg.VoltRiseErrCount, dataGridViewCCDChgVoltWave);

            TelletiaPrtData.SetText(CCDChg.prtVoltRise, txtCCDChgVoltAbs, Common.Unit.UnitIndex.m, nCurrRange);
            TelletiaPrtData.SetText(CCDChg.prtVoltL, txtCCDChgVoltL, Common.Unit.UnitIndex.m, nCurrRange);
            TelletiaPrtData.SetText(CCDChg.T4Temp, txtTempRise, Common.Unit.UnitIndex.C4, nCurrRange);
            TelletiaPrtData.SetText(CCDChg.P2Press, txtPressRise, Common.Unit.UnitIndex.kp, nCurrRange);

            // Any value other than exactly "1", including null or "0", leaves the box unchecked.
            // GetCCDChg writes an empty string for unchecked, so saving and loading again gives
            // the same state.
            if (CCDChg.PrtCurrSafe == "1")
            {
                checkBoxCurrSave.Checked = true;
            }
            else
            {
                checkBoxCurrSave.Checked = false;
            }

            if (CCDChg.fristDelayEnable == "1")
            {
                checkBoxFirstStepEnable.Checked = true;
            }
            else
            {
                checkBoxFirstStepEnable.Checked = false;
            }

            TelletiaPrtData.SetText(CCDChg.delayStep, txtdelayStep, Common.Unit.UnitIndex.T, nCurrRange);
            TelletiaPrtData.SetText(CCDChg.delayMainAux, txtdelayMainAux, Common.Unit.UnitIndex.T, nCurrRange);
            TelletiaPrtData.SetText(CCDChg.cycleIR, txtCycleIR, Common.Unit.UnitIndex.R, nCurrRange);
            TelletiaPrtData.SetText(CCDChg.auxDiffVolt, txtAuxDiffVolt, Common.Unit.UnitIndex.m, nCurrRange);
            TelletiaPrtData.SetText(CCDChg.mainAuxDiffVolt, txtMainAuxDiffVolt, Common.Unit.UnitIndex.m, nCurrRange);
        }

        /// <summary>
        /// Writes control values into the given model. A text box that is blank or only whitespace
        /// leaves its model field unchanged, so clearing a box does not clear the stored value.
        /// Grid sections that fail their check are stored as null. This method can throw part-way
        /// through: any groups it has already written to the model stay written.
        /// </summary>
        public void GetCCDChg(Common.TelletiaPrtCCDChg CCDChg)
        {
            //"电流超差保护 绝对值"
            if (!string.IsNullOrWhiteSpace(txtCCDChgCurrAbs.Text))
                CCDChg.prtCurrAbs = TelletiaPrtData.ToBaseValueStr(txtCCDChgCurrAbs, Common.Unit.UnitIndex.I);
            //"电流超差保护 百分比" 
            if (!string.IsNullOrWhiteSpace(txtCCDChgCurrPercent.Text))
                CCDChg.prtCurrPercent = TelletiaPrtData.ToBasePercentStr(txtCCDChgCurrPercent.Text);

            //"放电电压下降速率"      
            List<Common.TelletiaVoltSectionPrt> lstTelletiaVoltSectionPrt = new List<Common.TelletiaVoltSectionPrt>();
            // Each loop pass adds exactly one element, either null or a new section, so list index
            // iWhichSection always matches the grid row and the section number.
            for (int iWhichSection = 0; iWhichSection < 3; iWhichSection++)
            {
                try
                {
                    // A row that fails CheckVotSection counts as unused, and null goes in that
                    // position instead of a section object.
                    if (!TelletiaPrtData.CheckVotSection(dataGridViewCCDChgVoltDescend.Rows[iWhichSection]))
                    {
                        lstTelletiaVoltSectionPrt.Add(null);
                        continue;
                    }
                    // The new object is added before GetVoltSection fills it, because the fill
                    // reads the object back from the list by the same index.
                    lstTelletiaVoltSectionPrt.Add(new Common.TelletiaVoltSectionPrt());
                    TelletiaPrtData.GetVoltSection(dataGridViewCCDChgVoltDescend.Rows[iWhichSection], lstTelletiaVoltSectionPrt[iWhichSection]);
                }
                catch (Exception ex)
                {
                    // Any failure in this row, including an index error if Init never set three
                    // rows, is rethrown with a 1-based section number. For example, a failure in
                    // row index 2 reports section 3. Only the message of the original exception is
                    // kept.
                    throw new Exception(string.Format(Common.Resource.Resource2.ccdchgVoltRiseErr, iWhichSection + 1, ex.Message));
                }
            }
            // These assignments run only once all three rows have been read without an exception,
            // so an error in any row leaves all three descend fields unchanged.
            CCDChg.dchgVoltDescend1 = lstTelletiaVoltSectionPrt[0];
            CCDChg.dchgVoltDescend2 = lstTelletiaVoltSectionPrt[1];
            CCDChg.dchgVoltDescend3 = lstTelletiaVoltSectionPrt[2];

            //"电压上升异常点"
            {
                List<Common.TelletiaWaveSectionPrt> lstTelletiaWaveSectionPrt = new List<Common.TelletiaWaveSectionPrt>();
                for (int iWhichSection = 0; iWhichSection < 3; iWhichSection++)
                {
                    try
                    {
                        if (!TelletiaPrtData.CheckWave(dataGridViewCCDChgVoltWave.Rows[iWhichSection]))
                        {
                            lstTelletiaWaveSectionPrt.Add(null);
                            continue;
                        }
                        lstTelletiaWaveSectionPrt.Add(new Common.TelletiaWaveSectionPrt());
                        // Reads the row as type V, passing false as the last argument. The rows
                        // are still read even when Init has hidden the time column.
                        TelletiaPrtData.GetWave(dataGridViewCCDChgVoltWave.Rows[iWhichSection], lstTelletiaWaveSectionPrt[iWhichSection], Common.Unit.type.V, false);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(string.Format(Common.Resource.Resource2.ccdchgVoltBiasErr, iWhichSection + 1, ex.Message));
                    }
                }
                CCDChg.voltWaveBias1 = lstTelletiaWaveSectionPrt[0];
                CCDChg.voltWaveBias2 = lstTelletiaWaveSectionPrt[1];
                CCDChg.voltWaveBias3 = lstTelletiaWaveSectionPrt[2];
            }

            // The counts are read from the whole voltage-rise grid. If the result is empty,
            // VoltRiseErrCount is left unchanged. Otherwise every count must be 10 or less: counts
            // of 3, 0 and 11 throw because of the 11, and the model keeps its old counts.
            Common.ErrorCount errCount = TelletiaPrtData.GetErrCount(dataGridViewCCDChgVoltWave);
            if (!errCount.IsEmpty())
            {
                // Each count is a byte, so the check is against the limit of 10 that the
                // error-count column and its CellValidating handler also enforce.
                foreach (byte errCnt in errCount.Count)
                    if (errCnt > 10)
                        throw new Exception(string.Format("{0}-{1}", Common.Resource.Resource.CCDChg, Common.Resource.Resource.errCountErr));
                CCDChg.VoltRiseErrCount = errCount;
            }

            //"电压突升绝对值"
            if (!string.IsNullOrWhiteSpace(txtCCDChgVoltAbs.Text))
                CCDChg.prtVoltRise = TelletiaPrtData.ToBaseValueStr(txtCCDChgVoltAbs, Common.Unit.UnitIndex.m);
            //"过放保护<="
            if (!string.IsNullOrWhiteSpace(txtCCDChgVoltL.Text))
                CCDChg.prtVoltL = TelletiaPrtData.ToBaseValueStr(txtCCDChgVoltL, Common.Unit.UnitIndex.m);
            //"温度突升"
            if (!string.IsNullOrWhiteSpace(txtTempRise.Text))
                CCDChg.T4Temp = TelletiaPrtData.ToBaseValueStr(txtTempRise, Common.Unit.UnitIndex.C4);
            //"气压突升"
            if (!string.IsNullOrWhiteSpace(txtPressRise.Text))
                CCDChg.P2Press = TelletiaPrtData.ToBaseValueStr(txtPressRise, Common.Unit.UnitIndex.kp);

            //异常电流保护(所有通道进入保护状态并执行断电)
            if (checkBoxCurrSave.Checked)
            {
                // Only "1" and an empty string are written; SetCCDChg reads anything other than
                // "1" as unchecked.
                CCDChg.PrtCurrSafe = "1";
            }
            else
            {
                CCDChg.PrtCurrSafe = string.Empty;
            }

            //都有超差保护，首工步有效
            if (checkBoxFirstStepEnable.Checked)
            {
                // Uses the same "1" or empty-string encoding as the current-save flag above, and
                // SetCCDChg reads it the same way.
                CCDChg.fristDelayEnable = "1";
            }
            else
            {
                CCDChg.fristDelayEnable = string.Empty;
            }

            //  工步延时
            if (!string.IsNullOrWhiteSpace(txtdelayStep.Text))
            CCDChg.delayStep = TelletiaPrtData.ToBaseValueStr(txtdelayStep, Common.Unit.UnitIndex.T);

            //   主辅延时
            if (!string.IsNullOrWhiteSpace(txtdelayMainAux.Text))
                CCDChg.delayMainAux = TelletiaPrtData.ToBaseValueStr(txtdelayMainAux, Common.Unit.UnitIndex.T);

            // 回路阻抗
            if (!string.IsNullOrWhiteSpace(txtCycleIR.Text))
                CCDChg.cycleIR = TelletiaPrtData.ToBaseValueStr(txtCycleIR, Common.Unit.UnitIndex.R);
           
            //辅助电压差
            if (!string.IsNullOrWhiteSpace(txtAuxDiffVolt.Text))
            CCDChg.auxDiffVolt = TelletiaPrtData.ToBaseValueStr(txtAuxDiffVolt, Common.Unit.UnitIndex.m);

            // 主辅差
            if (!string.IsNullOrWhiteSpace(txtMainAuxDiffVolt.Text))
                CCDChg.mainAuxDiffVolt = TelletiaPrtData.ToBaseValueStr(txtMainAuxDiffVolt, Common.Unit.UnitIndex.m);
        }

        /// <summary>
        /// Setting e.Cancel keeps focus in the invalid cell, so the user cannot leave it until the
        /// text passes the check. A message box is shown each time the check fails.
        /// </summary>
        private void dataGridViewCCDChgVoltDescend_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // The column index is passed along with the cell, so TelletiaPrtData can apply the
            // rule for that column.
            if (!TelletiaPrtData.OnVoltSectionDataGridViewCellValiding(dataGridViewCCDChgVoltDescend.Rows[e.RowIndex].Cells[e.ColumnIndex], e.ColumnIndex))
            {
                MessageBox.Show(Common.Resource.Resource.inputFormatErr);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The format check runs first for every column. The error-count column gets an extra limit
        /// check. If the format check fails, the method returns early, so the count limit is never
        /// evaluated on malformed text.
        /// </summary>
        private void dataGridViewCCDChgVoltWave_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            var cell = dataGridViewCCDChgVoltWave.Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (!TelletiaPrtData.OnWaveDataGridViewCellValiding(cell, e.ColumnIndex))
            {
                MessageBox.Show(Common.Resource.Resource.inputFormatErr);
                e.Cancel = true;
                return;
            }

            // Applies the same limit of 10 that GetCCDChg enforces. Entering 11 in this column is
            // rejected here, so it cannot reach the save path.
            if (e.ColumnIndex == colCCDChgVoltWaveErrCount.Index)
                if (TelletiaPrtData.GetErrCount(cell) > 10)
                {
                    MessageBox.Show(Common.Resource.Resource.errCountErr);
                    e.Cancel = true;
                    return;
                }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds only the tooltip created in InitializeComponent. The child controls
            // are disposed by the base class through the Controls collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: one docked panel holds an auto-scrolling inner panel, and the groups
        /// are stacked down it. The delay and loop-impedance groups sit below the inner panel's
        /// visible height, so they are reached by scrolling. Both grids are given seven columns
        /// with a read-only number column first. The descend operator column offers a blank,
        /// "&gt;=" and "&lt;=".
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TelletiaPrtCCDChg));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelCCDChg = new DevComponents.DotNetBar.PanelEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labCycleIR = new DevComponents.DotNetBar.LabelX();
            this.groupPanelCycleIR = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labAuxDiffVoltUnit = new DevComponents.DotNetBar.LabelX();
            this.txtAuxDiffVolt = new CommonCtrl.LimitTextBox();
            this.lblAuxDiffVolt = new DevComponents.DotNetBar.LabelX();
            this.lblMainAuxDiffVoltUnit = new DevComponents.DotNetBar.LabelX();
            this.txtMainAuxDiffVolt = new CommonCtrl.LimitTextBox();
            this.lblMainAuxDiffVolt = new DevComponents.DotNetBar.LabelX();
            this.labCycleIRUnit = new DevComponents.DotNetBar.LabelX();
            this.txtCycleIR = new CommonCtrl.LimitTextBox();
            this.lblCycleIRValue = new DevComponents.DotNetBar.LabelX();
            this.label1 = new System.Windows.Forms.Label();
            this.lblDelayProtection = new DevComponents.DotNetBar.LabelX();
            this.grpDelayProtection = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lbldelayMainAuxL = new DevComponents.DotNetBar.LabelX();
            this.txtdelayMainAux = new CommonCtrl.LimitTextBox();
            this.lbldelayMainAux = new DevComponents.DotNetBar.LabelX();
            this.checkBoxFirstStepEnable = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lbldelayStepL = new DevComponents.DotNetBar.LabelX();
            this.txtdelayStep = new CommonCtrl.LimitTextBox();
            this.lbldelayStep = new DevComponents.DotNetBar.LabelX();
            this.lblCCDChgCurrPrt = new DevComponents.DotNetBar.LabelX();
            this.lblCCDChgVoltDescend = new DevComponents.DotNetBar.LabelX();
            this.lblCCDChgVoltWave = new DevComponents.DotNetBar.LabelX();
            this.groupBoxCCDChgCurrPrt = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblCCDChgCurrPercent = new DevComponents.DotNetBar.LabelX();
            this.lblCVDChgCurrAbs = new DevComponents.DotNetBar.LabelX();
            this.lblCCDChgUnitCurrPercent = new DevComponents.DotNetBar.LabelX();
            this.txtCCDChgCurrPercent = new CommonCtrl.LimitTextBox();
            this.lblCCDChgUnitCurrAbs = new DevComponents.DotNetBar.LabelX();
            this.txtCCDChgCurrAbs = new CommonCtrl.LimitTextBox();
            this.lblCurrSave = new DevComponents.DotNetBar.LabelX();
            this.groupCCDChgVoltDescend = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.dataGridViewCCDChgVoltDescend = new CommonCtrl.DataGridViewNF();
            this.colCCDChgVoltDescendIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCCDChgVoltDescendVoltL = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colCCDChgVoltDescendVoltH = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colCCDChgVoltDescendTime = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colCCDChgVoltDescendOperator = new DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn();
            this.colCCDChgVoltDescendDV = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colCCDChgVoltDescendFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupPanelCurrSafe = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.checkBoxCurrSave = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupCCDChgVoltWave = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.dataGridViewCCDChgVoltWave = new CommonCtrl.DataGridViewNF();
            this.colCCDChgVoltWaveIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCCDChgVoltWaveCapL = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colCCDChgVoltWaveCapH = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colCCDChgVoltWaveTime = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colCCDChgVoltWaveAbs = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colCCDChgVoltWaveErrCount = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colCCDChgVoltWaveFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblTempWorkRise = new DevComponents.DotNetBar.LabelX();
            this.groupCCDChgVoltPrt = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblCCDChgVoltL = new DevComponents.DotNetBar.LabelX();
            this.lblCCDChgVoltPrt = new DevComponents.DotNetBar.LabelX();
            this.lblCCDChgUnitVoltL = new DevComponents.DotNetBar.LabelX();
            this.txtCCDChgVoltL = new CommonCtrl.LimitTextBox();
            this.lblCCDChgUnitVoltPrt = new DevComponents.DotNetBar.LabelX();
            this.txtCCDChgVoltAbs = new CommonCtrl.LimitTextBox();
            this.lblPressWorkRise = new DevComponents.DotNetBar.LabelX();
            this.groupPressWorkRise = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblPressRise = new DevComponents.DotNetBar.LabelX();
            this.lblPressRiseUnit = new DevComponents.DotNetBar.LabelX();
            this.txtPressRise = new CommonCtrl.LimitTextBox();
            this.groupTempWorkRise = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblTempRise = new DevComponents.DotNetBar.LabelX();
            this.lblTempRiseUnit = new DevComponents.DotNetBar.LabelX();
            this.txtTempRise = new CommonCtrl.LimitTextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelCCDChg.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupPanelCycleIR.SuspendLayout();
            this.grpDelayProtection.SuspendLayout();
            this.groupBoxCCDChgCurrPrt.SuspendLayout();
            this.groupCCDChgVoltDescend.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCCDChgVoltDescend)).BeginInit();
            this.groupPanelCurrSafe.SuspendLayout();
            this.groupCCDChgVoltWave.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCCDChgVoltWave)).BeginInit();
            this.groupCCDChgVoltPrt.SuspendLayout();
            this.groupPressWorkRise.SuspendLayout();
            this.groupTempWorkRise.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCCDChg
            // 
            this.panelCCDChg.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelCCDChg.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelCCDChg.Controls.Add(this.panel1);
            this.panelCCDChg.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelCCDChg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCCDChg.Location = new System.Drawing.Point(0, 0);
            this.panelCCDChg.Name = "panelCCDChg";
            this.panelCCDChg.Size = new System.Drawing.Size(700, 529);
            // 
            // 
            // 
            this.panelCCDChg.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelCCDChg.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelCCDChg.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelCCDChg.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelCCDChg.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelCCDChg.Style.GradientAngle = 90;
            this.panelCCDChg.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.labCycleIR);
            this.panel1.Controls.Add(this.groupPanelCycleIR);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lblDelayProtection);
            this.panel1.Controls.Add(this.grpDelayProtection);
            this.panel1.Controls.Add(this.lblCCDChgCurrPrt);
            this.panel1.Controls.Add(this.lblCCDChgVoltDescend);
            this.panel1.Controls.Add(this.lblCCDChgVoltWave);
            this.panel1.Controls.Add(this.groupBoxCCDChgCurrPrt);
            this.panel1.Controls.Add(this.lblCurrSave);
            this.panel1.Controls.Add(this.groupCCDChgVoltDescend);
            this.panel1.Controls.Add(this.groupPanelCurrSafe);
            this.panel1.Controls.Add(this.groupCCDChgVoltWave);
            this.panel1.Controls.Add(this.lblTempWorkRise);
            this.panel1.Controls.Add(this.groupCCDChgVoltPrt);
            this.panel1.Controls.Add(this.lblPressWorkRise);
            this.panel1.Controls.Add(this.groupPressWorkRise);
            this.panel1.Controls.Add(this.groupTempWorkRise);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(684, 479);
            this.panel1.TabIndex = 0;
            // 
            // labCycleIR
            // 
            this.labCycleIR.AutoSize = true;
            // 
            // 
            // 
            this.labCycleIR.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labCycleIR.Location = new System.Drawing.Point(19, 561);
            this.labCycleIR.Name = "labCycleIR";
            this.labCycleIR.Size = new System.Drawing.Size(56, 18);
            this.labCycleIR.TabIndex = 77;
            this.labCycleIR.Text = "回路阻抗";
            // 
            // groupPanelCycleIR
            // 
            this.groupPanelCycleIR.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelCycleIR.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelCycleIR.Controls.Add(this.labAuxDiffVoltUnit);
            this.groupPanelCycleIR.Controls.Add(this.txtAuxDiffVolt);
            this.groupPanelCycleIR.Controls.Add(this.lblAuxDiffVolt);
            this.groupPanelCycleIR.Controls.Add(this.lblMainAuxDiffVoltUnit);
            this.groupPanelCycleIR.Controls.Add(this.txtMainAuxDiffVolt);
            this.groupPanelCycleIR.Controls.Add(this.lblMainAuxDiffVolt);
            this.groupPanelCycleIR.Controls.Add(this.labCycleIRUnit);
            this.groupPanelCycleIR.Controls.Add(this.txtCycleIR);
            this.groupPanelCycleIR.Controls.Add(this.lblCycleIRValue);
            this.groupPanelCycleIR.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanelCycleIR.DrawTitleBox = false;
            this.groupPanelCycleIR.Location = new System.Drawing.Point(5, 568);
            this.groupPanelCycleIR.Name = "groupPanelCycleIR";
            this.groupPanelCycleIR.Size = new System.Drawing.Size(649, 65);
            // 
            // 
            // 
            this.groupPanelCycleIR.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanelCycleIR.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanelCycleIR.Style.BackColorGradientAngle = 90;
            this.groupPanelCycleIR.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelCycleIR.Style.BorderBottomWidth = 1;
            this.groupPanelCycleIR.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelCycleIR.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelCycleIR.Style.BorderLeftWidth = 1;
            this.groupPanelCycleIR.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelCycleIR.Style.BorderRightWidth = 1;
            this.groupPanelCycleIR.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelCycleIR.Style.BorderTopWidth = 1;
            this.groupPanelCycleIR.Style.CornerDiameter = 4;
            this.groupPanelCycleIR.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelCycleIR.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelCycleIR.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanelCycleIR.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanelCycleIR.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelCycleIR.TabIndex = 76;
            // 
            // labAuxDiffVoltUnit
            // 
            this.labAuxDiffVoltUnit.AutoSize = true;
            // 
            // 
            // 
            this.labAuxDiffVoltUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labAuxDiffVoltUnit.Location = new System.Drawing.Point(245, 11);
            this.labAuxDiffVoltUnit.Name = "labAuxDiffVoltUnit";
            this.labAuxDiffVoltUnit.Size = new System.Drawing.Size(19, 16);
            this.labAuxDiffVoltUnit.TabIndex = 30;
            this.labAuxDiffVoltUnit.Text = "mV";
            // 
            // txtAuxDiffVolt
            // 
            this.txtAuxDiffVolt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtAuxDiffVolt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAuxDiffVolt.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtAuxDiffVolt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtAuxDiffVolt.Location = new System.Drawing.Point(167, 8);
            this.txtAuxDiffVolt.MaxLength = 7;
            this.txtAuxDiffVolt.Name = "txtAuxDiffVolt";
            this.txtAuxDiffVolt.Size = new System.Drawing.Size(70, 23);
            this.txtAuxDiffVolt.TabIndex = 29;
            this.txtAuxDiffVolt.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtAuxDiffVolt.TextEncode")));
            this.txtAuxDiffVolt.TextInputType = CommonCtrl.LimitTextBox.InputType.DecimalNum;
            // 
            // lblAuxDiffVolt
            // 
            this.lblAuxDiffVolt.AutoSize = true;
            // 
            // 
            // 
            this.lblAuxDiffVolt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAuxDiffVolt.Location = new System.Drawing.Point(18, 11);
            this.lblAuxDiffVolt.Name = "lblAuxDiffVolt";
            this.lblAuxDiffVolt.Size = new System.Drawing.Size(68, 18);
            this.lblAuxDiffVolt.TabIndex = 31;
            this.lblAuxDiffVolt.Text = "辅助电压差";
            // 
            // lblMainAuxDiffVoltUnit
            // 
            this.lblMainAuxDiffVoltUnit.AutoSize = true;
            // 
            // 
            // 
            this.lblMainAuxDiffVoltUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMainAuxDiffVoltUnit.Location = new System.Drawing.Point(546, 12);
            this.lblMainAuxDiffVoltUnit.Name = "lblMainAuxDiffVoltUnit";
            this.lblMainAuxDiffVoltUnit.Size = new System.Drawing.Size(19, 16);
            this.lblMainAuxDiffVoltUnit.TabIndex = 27;
            this.lblMainAuxDiffVoltUnit.Text = "mV";
            // 
            // txtMainAuxDiffVolt
            // 
            this.txtMainAuxDiffVolt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtMainAuxDiffVolt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMainAuxDiffVolt.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtMainAuxDiffVolt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtMainAuxDiffVolt.Location = new System.Drawing.Point(465, 9);
            this.txtMainAuxDiffVolt.MaxLength = 7;
            this.txtMainAuxDiffVolt.Name = "txtMainAuxDiffVolt";
            this.txtMainAuxDiffVolt.Size = new System.Drawing.Size(70, 23);
            this.txtMainAuxDiffVolt.TabIndex = 26;
            this.txtMainAuxDiffVolt.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtMainAuxDiffVolt.TextEncode")));
            this.txtMainAuxDiffVolt.TextInputType = CommonCtrl.LimitTextBox.InputType.DecimalNum;
            // 
            // lblMainAuxDiffVolt
            // 
            this.lblMainAuxDiffVolt.AutoSize = true;
            // 
            // 
            // 
            this.lblMainAuxDiffVolt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMainAuxDiffVolt.Location = new System.Drawing.Point(332, 12);
            this.lblMainAuxDiffVolt.Name = "lblMainAuxDiffVolt";
            this.lblMainAuxDiffVolt.Size = new System.Drawing.Size(44, 18);
            this.lblMainAuxDiffVolt.TabIndex = 28;
            this.lblMainAuxDiffVolt.Text = "主辅差";
            // 
            // labCycleIRUnit
            // 
            this.labCycleIRUnit.AutoSize = true;
            // 
            // 
            // 
            this.labCycleIRUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labCycleIRUnit.Location = new System.Drawing.Point(245, 36);
            this.labCycleIRUnit.Name = "labCycleIRUnit";
            this.labCycleIRUnit.Size = new System.Drawing.Size(25, 16);
            this.labCycleIRUnit.TabIndex = 17;
            this.labCycleIRUnit.Text = "mΩ";
            // 
            // txtCycleIR
            // 
            this.txtCycleIR.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCycleIR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCycleIR.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCycleIR.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCycleIR.Location = new System.Drawing.Point(167, 32);
            this.txtCycleIR.MaxLength = 7;
            this.txtCycleIR.Name = "txtCycleIR";
            this.txtCycleIR.Size = new System.Drawing.Size(70, 23);
            this.txtCycleIR.TabIndex = 1;
            this.txtCycleIR.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCycleIR.TextEncode")));
            this.txtCycleIR.TextInputType = CommonCtrl.LimitTextBox.InputType.DecimalNum;
            // 
            // lblCycleIRValue
            // 
            this.lblCycleIRValue.AutoSize = true;
            // 
            // 
            // 
            this.lblCycleIRValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCycleIRValue.Location = new System.Drawing.Point(18, 35);
            this.lblCycleIRValue.Name = "lblCycleIRValue";
            this.lblCycleIRValue.Size = new System.Drawing.Size(44, 18);
            this.lblCycleIRValue.TabIndex = 25;
            this.lblCycleIRValue.Text = "阻抗值";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(606, 574);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 71;
            this.label1.Text = "    ";
            // 
            // lblDelayProtection
            // 
            this.lblDelayProtection.AutoSize = true;
            // 
            // 
            // 
            this.lblDelayProtection.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDelayProtection.Location = new System.Drawing.Point(19, 490);
            this.lblDelayProtection.Name = "lblDelayProtection";
            this.lblDelayProtection.Size = new System.Drawing.Size(56, 18);
            this.lblDelayProtection.TabIndex = 52;
            this.lblDelayProtection.Text = "延时保护";
            // 
            // grpDelayProtection
            // 
            this.grpDelayProtection.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpDelayProtection.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpDelayProtection.Controls.Add(this.lbldelayMainAuxL);
            this.grpDelayProtection.Controls.Add(this.txtdelayMainAux);
            this.grpDelayProtection.Controls.Add(this.lbldelayMainAux);
            this.grpDelayProtection.Controls.Add(this.checkBoxFirstStepEnable);
            this.grpDelayProtection.Controls.Add(this.lbldelayStepL);
            this.grpDelayProtection.Controls.Add(this.txtdelayStep);
            this.grpDelayProtection.Controls.Add(this.lbldelayStep);
            this.grpDelayProtection.DisabledBackColor = System.Drawing.Color.Empty;
            this.grpDelayProtection.DrawTitleBox = false;
            this.grpDelayProtection.Location = new System.Drawing.Point(5, 497);
            this.grpDelayProtection.Name = "grpDelayProtection";
            this.grpDelayProtection.Size = new System.Drawing.Size(649, 64);
            // 
            // 
            // 
            this.grpDelayProtection.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpDelayProtection.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpDelayProtection.Style.BackColorGradientAngle = 90;
            this.grpDelayProtection.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpDelayProtection.Style.BorderBottomWidth = 1;
            this.grpDelayProtection.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpDelayProtection.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpDelayProtection.Style.BorderLeftWidth = 1;
            this.grpDelayProtection.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpDelayProtection.Style.BorderRightWidth = 1;
            this.grpDelayProtection.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpDelayProtection.Style.BorderTopWidth = 1;
            this.grpDelayProtection.Style.CornerDiameter = 4;
            this.grpDelayProtection.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpDelayProtection.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpDelayProtection.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.grpDelayProtection.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.grpDelayProtection.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpDelayProtection.TabIndex = 51;
            // 
            // lbldelayMainAuxL
            // 
            this.lbldelayMainAuxL.AutoSize = true;
            // 
            // 
            // 
            this.lbldelayMainAuxL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbldelayMainAuxL.Location = new System.Drawing.Point(546, 30);
            this.lbldelayMainAuxL.Name = "lbldelayMainAuxL";
            this.lbldelayMainAuxL.Size = new System.Drawing.Size(19, 16);
            this.lbldelayMainAuxL.TabIndex = 27;
            this.lbldelayMainAuxL.Text = "ms";
            // 
            // txtdelayMainAux
            // 
            this.txtdelayMainAux.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtdelayMainAux.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtdelayMainAux.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtdelayMainAux.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtdelayMainAux.Location = new System.Drawing.Point(465, 28);
            this.txtdelayMainAux.MaxLength = 7;
            this.txtdelayMainAux.Name = "txtdelayMainAux";
            this.txtdelayMainAux.Size = new System.Drawing.Size(70, 23);
            this.txtdelayMainAux.TabIndex = 26;
            this.txtdelayMainAux.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtdelayMainAux.TextEncode")));
            this.txtdelayMainAux.TextInputType = CommonCtrl.LimitTextBox.InputType.DecimalNum;
            // 
            // lbldelayMainAux
            // 
            this.lbldelayMainAux.AutoSize = true;
            // 
            // 
            // 
            this.lbldelayMainAux.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbldelayMainAux.Location = new System.Drawing.Point(332, 30);
            this.lbldelayMainAux.Name = "lbldelayMainAux";
            this.lbldelayMainAux.Size = new System.Drawing.Size(56, 18);
            this.lbldelayMainAux.TabIndex = 28;
            this.lbldelayMainAux.Text = "主辅延时";
            // 
            // checkBoxFirstStepEnable
            // 
            this.checkBoxFirstStepEnable.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxFirstStepEnable.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxFirstStepEnable.Location = new System.Drawing.Point(18, 9);
            this.checkBoxFirstStepEnable.Name = "checkBoxFirstStepEnable";
            this.checkBoxFirstStepEnable.Size = new System.Drawing.Size(138, 18);
            this.checkBoxFirstStepEnable.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxFirstStepEnable.TabIndex = 18;
            this.checkBoxFirstStepEnable.Text = "首工步时该参数有效";
            // 
            // lbldelayStepL
            // 
            this.lbldelayStepL.AutoSize = true;
            // 
            // 
            // 
            this.lbldelayStepL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbldelayStepL.Location = new System.Drawing.Point(245, 33);
            this.lbldelayStepL.Name = "lbldelayStepL";
            this.lbldelayStepL.Size = new System.Drawing.Size(19, 16);
            this.lbldelayStepL.TabIndex = 17;
            this.lbldelayStepL.Text = "ms";
            // 
            // txtdelayStep
            // 
            this.txtdelayStep.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtdelayStep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtdelayStep.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtdelayStep.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtdelayStep.Location = new System.Drawing.Point(167, 30);
            this.txtdelayStep.MaxLength = 7;
            this.txtdelayStep.Name = "txtdelayStep";
            this.txtdelayStep.Size = new System.Drawing.Size(70, 23);
            this.txtdelayStep.TabIndex = 1;
            this.txtdelayStep.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtdelayStep.TextEncode")));
            this.txtdelayStep.TextInputType = CommonCtrl.LimitTextBox.InputType.DecimalNum;
            // 
            // lbldelayStep
            // 
            this.lbldelayStep.AutoSize = true;
            // 
            // 
            // 
            this.lbldelayStep.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbldelayStep.Location = new System.Drawing.Point(18, 33);
            this.lbldelayStep.Name = "lbldelayStep";
            this.lbldelayStep.Size = new System.Drawing.Size(56, 18);
            this.lbldelayStep.TabIndex = 25;
            this.lbldelayStep.Text = "工步延时";
            // 
            // lblCCDChgCurrPrt
            // 
            this.lblCCDChgCurrPrt.AutoSize = true;
            // 
            // 
            // 
            this.lblCCDChgCurrPrt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCCDChgCurrPrt.Location = new System.Drawing.Point(15, 5);
            this.lblCCDChgCurrPrt.Name = "lblCCDChgCurrPrt";
            this.lblCCDChgCurrPrt.Size = new System.Drawing.Size(81, 18);
            this.lblCCDChgCurrPrt.TabIndex = 32;
            this.lblCCDChgCurrPrt.Text = "电流超差保护";
            // 
            // lblCCDChgVoltDescend
            // 
            this.lblCCDChgVoltDescend.AutoSize = true;
            // 
            // 
            // 
            this.lblCCDChgVoltDescend.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCCDChgVoltDescend.Location = new System.Drawing.Point(15, 76);
            this.lblCCDChgVoltDescend.Name = "lblCCDChgVoltDescend";
            this.lblCCDChgVoltDescend.Size = new System.Drawing.Size(105, 18);
            this.lblCCDChgVoltDescend.TabIndex = 33;
            this.lblCCDChgVoltDescend.Text = "放电电压下降速率";
            // 
            // lblCCDChgVoltWave
            // 
            this.lblCCDChgVoltWave.AutoSize = true;
            // 
            // 
            // 
            this.lblCCDChgVoltWave.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCCDChgVoltWave.Location = new System.Drawing.Point(15, 205);
            this.lblCCDChgVoltWave.Name = "lblCCDChgVoltWave";
            this.lblCCDChgVoltWave.Size = new System.Drawing.Size(93, 18);
            this.lblCCDChgVoltWave.TabIndex = 34;
            this.lblCCDChgVoltWave.Text = "电压上升异常点";
            // 
            // groupBoxCCDChgCurrPrt
            // 
            this.groupBoxCCDChgCurrPrt.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupBoxCCDChgCurrPrt.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupBoxCCDChgCurrPrt.Controls.Add(this.lblCCDChgCurrPercent);
            this.groupBoxCCDChgCurrPrt.Controls.Add(this.lblCVDChgCurrAbs);
            this.groupBoxCCDChgCurrPrt.Controls.Add(this.lblCCDChgUnitCurrPercent);
            this.groupBoxCCDChgCurrPrt.Controls.Add(this.txtCCDChgCurrPercent);
            this.groupBoxCCDChgCurrPrt.Controls.Add(this.lblCCDChgUnitCurrAbs);
            this.groupBoxCCDChgCurrPrt.Controls.Add(this.txtCCDChgCurrAbs);
            this.groupBoxCCDChgCurrPrt.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupBoxCCDChgCurrPrt.DrawTitleBox = false;
            this.groupBoxCCDChgCurrPrt.Location = new System.Drawing.Point(3, 13);
            this.groupBoxCCDChgCurrPrt.Name = "groupBoxCCDChgCurrPrt";
            this.groupBoxCCDChgCurrPrt.Size = new System.Drawing.Size(649, 57);
            // 
            // 
            // 
            this.groupBoxCCDChgCurrPrt.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxCCDChgCurrPrt.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupBoxCCDChgCurrPrt.Style.BackColorGradientAngle = 90;
            this.groupBoxCCDChgCurrPrt.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupBoxCCDChgCurrPrt.Style.BorderBottomWidth = 1;
            this.groupBoxCCDChgCurrPrt.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupBoxCCDChgCurrPrt.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupBoxCCDChgCurrPrt.Style.BorderLeftWidth = 1;
            this.groupBoxCCDChgCurrPrt.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupBoxCCDChgCurrPrt.Style.BorderRightWidth = 1;
            this.groupBoxCCDChgCurrPrt.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupBoxCCDChgCurrPrt.Style.BorderTopWidth = 1;
            this.groupBoxCCDChgCurrPrt.Style.CornerDiameter = 4;
            this.groupBoxCCDChgCurrPrt.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupBoxCCDChgCurrPrt.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupBoxCCDChgCurrPrt.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupBoxCCDChgCurrPrt.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupBoxCCDChgCurrPrt.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupBoxCCDChgCurrPrt.TabIndex = 12;
            // 
            // lblCCDChgCurrPercent
            // 
            this.lblCCDChgCurrPercent.AutoSize = true;
            // 
            // 
            // 
            this.lblCCDChgCurrPercent.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCCDChgCurrPercent.Location = new System.Drawing.Point(345, 17);
            this.lblCCDChgCurrPercent.Name = "lblCCDChgCurrPercent";
            this.lblCCDChgCurrPercent.Size = new System.Drawing.Size(87, 18);
            this.lblCCDChgCurrPercent.TabIndex = 26;
            this.lblCCDChgCurrPercent.Text = "百分比设置 >=";
            // 
            // lblCVDChgCurrAbs
            // 
            this.lblCVDChgCurrAbs.AutoSize = true;
            // 
            // 
            // 
            this.lblCVDChgCurrAbs.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCVDChgCurrAbs.Location = new System.Drawing.Point(21, 17);
            this.lblCVDChgCurrAbs.Name = "lblCVDChgCurrAbs";
            this.lblCVDChgCurrAbs.Size = new System.Drawing.Size(99, 18);
            this.lblCVDChgCurrAbs.TabIndex = 25;
            this.lblCVDChgCurrAbs.Text = "绝对值设置 >= ";
            // 
            // lblCCDChgUnitCurrPercent
            // 
            this.lblCCDChgUnitCurrPercent.AutoSize = true;
            // 
            // 
            // 
            this.lblCCDChgUnitCurrPercent.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCCDChgUnitCurrPercent.Location = new System.Drawing.Point(584, 17);
            this.lblCCDChgUnitCurrPercent.Name = "lblCCDChgUnitCurrPercent";
            this.lblCCDChgUnitCurrPercent.Size = new System.Drawing.Size(13, 16);
            this.lblCCDChgUnitCurrPercent.TabIndex = 20;
            this.lblCCDChgUnitCurrPercent.Text = "%";
            // 
            // txtCCDChgCurrPercent
            // 
            this.txtCCDChgCurrPercent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCCDChgCurrPercent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCCDChgCurrPercent.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCCDChgCurrPercent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCCDChgCurrPercent.Location = new System.Drawing.Point(508, 14);
            this.txtCCDChgCurrPercent.Max = 100D;
            this.txtCCDChgCurrPercent.Name = "txtCCDChgCurrPercent";
            this.txtCCDChgCurrPercent.Size = new System.Drawing.Size(70, 23);
            this.txtCCDChgCurrPercent.TabIndex = 2;
            this.txtCCDChgCurrPercent.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCCDChgCurrPercent.TextEncode")));
            this.txtCCDChgCurrPercent.TextInputType = CommonCtrl.LimitTextBox.InputType.DecimalNum;
            // 
            // lblCCDChgUnitCurrAbs
            // 
            this.lblCCDChgUnitCurrAbs.AutoSize = true;
            // 
            // 
            // 
            this.lblCCDChgUnitCurrAbs.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCCDChgUnitCurrAbs.Location = new System.Drawing.Point(272, 17);
            this.lblCCDChgUnitCurrAbs.Name = "lblCCDChgUnitCurrAbs";
            this.lblCCDChgUnitCurrAbs.Size = new System.Drawing.Size(19, 16);
            this.lblCCDChgUnitCurrAbs.TabIndex = 17;
            this.lblCCDChgUnitCurrAbs.Text = "mA";
            // 
            // txtCCDChgCurrAbs
            // 
            this.txtCCDChgCurrAbs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCCDChgCurrAbs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCCDChgCurrAbs.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCCDChgCurrAbs.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCCDChgCurrAbs.Location = new System.Drawing.Point(197, 14);
            this.txtCCDChgCurrAbs.MaxLength = 7;
            this.txtCCDChgCurrAbs.Name = "txtCCDChgCurrAbs";
            this.txtCCDChgCurrAbs.Size = new System.Drawing.Size(70, 23);
            this.txtCCDChgCurrAbs.TabIndex = 1;
            this.txtCCDChgCurrAbs.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCCDChgCurrAbs.TextEncode")));
            this.txtCCDChgCurrAbs.TextInputType = CommonCtrl.LimitTextBox.InputType.DecimalNum;
            // 
            // lblCurrSave
            // 
            this.lblCurrSave.AutoSize = true;
            // 
            // 
            // 
            this.lblCurrSave.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCurrSave.Location = new System.Drawing.Point(15, 442);
            this.lblCurrSave.Name = "lblCurrSave";
            this.lblCurrSave.Size = new System.Drawing.Size(278, 18);
            this.lblCurrSave.TabIndex = 48;
            this.lblCurrSave.Text = "异常电流保护(所有通道进入保护状态并执行断电)";
            // 
            // groupCCDChgVoltDescend
            // 
            this.groupCCDChgVoltDescend.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupCCDChgVoltDescend.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupCCDChgVoltDescend.Controls.Add(this.dataGridViewCCDChgVoltDescend);
            this.groupCCDChgVoltDescend.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupCCDChgVoltDescend.DrawTitleBox = false;
            this.groupCCDChgVoltDescend.Location = new System.Drawing.Point(3, 85);
            this.groupCCDChgVoltDescend.Name = "groupCCDChgVoltDescend";
            this.groupCCDChgVoltDescend.Size = new System.Drawing.Size(649, 116);
            // 
            // 
            // 
            this.groupCCDChgVoltDescend.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupCCDChgVoltDescend.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupCCDChgVoltDescend.Style.BackColorGradientAngle = 90;
            this.groupCCDChgVoltDescend.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupCCDChgVoltDescend.Style.BorderBottomWidth = 1;
            this.groupCCDChgVoltDescend.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupCCDChgVoltDescend.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupCCDChgVoltDescend.Style.BorderLeftWidth = 1;
            this.groupCCDChgVoltDescend.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupCCDChgVoltDescend.Style.BorderRightWidth = 1;
            this.groupCCDChgVoltDescend.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupCCDChgVoltDescend.Style.BorderTopWidth = 1;
            this.groupCCDChgVoltDescend.Style.CornerDiameter = 4;
            this.groupCCDChgVoltDescend.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupCCDChgVoltDescend.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupCCDChgVoltDescend.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupCCDChgVoltDescend.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupCCDChgVoltDescend.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupCCDChgVoltDescend.TabIndex = 13;
            // 
            // dataGridViewCCDChgVoltDescend
            // 
            this.dataGridViewCCDChgVoltDescend.AllowUserToAddRows = false;
            this.dataGridViewCCDChgVoltDescend.AllowUserToResizeRows = false;
            this.dataGridViewCCDChgVoltDescend.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewCCDChgVoltDescend.bIntervalColor = false;
            this.dataGridViewCCDChgVoltDescend.bNeedDisableGray = false;
            this.dataGridViewCCDChgVoltDescend.bWhetherWrap = DataGridViewTriState.True;
            this.dataGridViewCCDChgVoltDescend.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCCDChgVoltDescend.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewCCDChgVoltDescend.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCCDChgVoltDescend.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCCDChgVoltDescendIndex,
            this.colCCDChgVoltDescendVoltL,
            this.colCCDChgVoltDescendVoltH,
            this.colCCDChgVoltDescendTime,
            this.colCCDChgVoltDescendOperator,
            this.colCCDChgVoltDescendDV,
            this.colCCDChgVoltDescendFill});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewCCDChgVoltDescend.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewCCDChgVoltDescend.EnableHeadersVisualStyles = false;
            this.dataGridViewCCDChgVoltDescend.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewCCDChgVoltDescend.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewCCDChgVoltDescend.Location = new System.Drawing.Point(7, 10);
            this.dataGridViewCCDChgVoltDescend.Name = "dataGridViewCCDChgVoltDescend";
            this.dataGridViewCCDChgVoltDescend.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCCDChgVoltDescend.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewCCDChgVoltDescend.RowHeadersVisible = false;
            this.dataGridViewCCDChgVoltDescend.RowTemplate.Height = 23;
            this.dataGridViewCCDChgVoltDescend.Size = new System.Drawing.Size(632, 93);
            this.dataGridViewCCDChgVoltDescend.TabIndex = 0;
            this.dataGridViewCCDChgVoltDescend.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewCCDChgVoltDescend_CellValidating);
            // 
            // colCCDChgVoltDescendIndex
            // 
            this.colCCDChgVoltDescendIndex.HeaderText = "段号";
            this.colCCDChgVoltDescendIndex.Name = "colCCDChgVoltDescendIndex";
            this.colCCDChgVoltDescendIndex.ReadOnly = true;
            this.colCCDChgVoltDescendIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCCDChgVoltDescendIndex.Width = 85;
            // 
            // colCCDChgVoltDescendVoltL
            // 
            this.colCCDChgVoltDescendVoltL.HeaderText = "电压下限(mV)";
            this.colCCDChgVoltDescendVoltL.Max = 9999999D;
            this.colCCDChgVoltDescendVoltL.Min = -9999999D;
            this.colCCDChgVoltDescendVoltL.Name = "colCCDChgVoltDescendVoltL";
            this.colCCDChgVoltDescendVoltL.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCCDChgVoltDescendVoltL.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCCDChgVoltDescendVoltL.TextInputType = CommonCtrl.LimitTextBox.InputType.IntegerNum;
            this.colCCDChgVoltDescendVoltL.Width = 95;
            // 
            // colCCDChgVoltDescendVoltH
            // 
            this.colCCDChgVoltDescendVoltH.HeaderText = "电压上限(mV)";
            this.colCCDChgVoltDescendVoltH.Max = 9999999D;
            this.colCCDChgVoltDescendVoltH.Min = -9999999D;
            this.colCCDChgVoltDescendVoltH.Name = "colCCDChgVoltDescendVoltH";
            this.colCCDChgVoltDescendVoltH.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCCDChgVoltDescendVoltH.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCCDChgVoltDescendVoltH.TextInputType = CommonCtrl.LimitTextBox.InputType.IntegerNum;
            this.colCCDChgVoltDescendVoltH.Width = 95;
            // 
            // colCCDChgVoltDescendTime
            // 
            this.colCCDChgVoltDescendTime.HeaderText = "时间间隔(ms)";
            this.colCCDChgVoltDescendTime.Max = 9999999D;
            this.colCCDChgVoltDescendTime.Name = "colCCDChgVoltDescendTime";
            this.colCCDChgVoltDescendTime.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCCDChgVoltDescendTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCCDChgVoltDescendTime.TextInputType = CommonCtrl.LimitTextBox.InputType.HaveSymbolNum;
            this.colCCDChgVoltDescendTime.Width = 120;
            // 
            // colCCDChgVoltDescendOperator
            // 
            this.colCCDChgVoltDescendOperator.DropDownHeight = 106;
            this.colCCDChgVoltDescendOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colCCDChgVoltDescendOperator.DropDownWidth = 121;
            this.colCCDChgVoltDescendOperator.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colCCDChgVoltDescendOperator.HeaderText = "<=或>=";
            this.colCCDChgVoltDescendOperator.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.colCCDChgVoltDescendOperator.IntegralHeight = false;
            this.colCCDChgVoltDescendOperator.ItemHeight = 16;
            this.colCCDChgVoltDescendOperator.Items.AddRange(new object[] {
            " ",
            ">=",
            "<="});
            this.colCCDChgVoltDescendOperator.Name = "colCCDChgVoltDescendOperator";
            this.colCCDChgVoltDescendOperator.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCCDChgVoltDescendOperator.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.colCCDChgVoltDescendOperator.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colCCDChgVoltDescendDV
            // 
            this.colCCDChgVoltDescendDV.HeaderText = "△V(mV)";
            this.colCCDChgVoltDescendDV.Max = 9999999D;
            this.colCCDChgVoltDescendDV.Name = "colCCDChgVoltDescendDV";
            this.colCCDChgVoltDescendDV.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCCDChgVoltDescendDV.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCCDChgVoltDescendDV.TextInputType = CommonCtrl.LimitTextBox.InputType.DecimalNum;
            this.colCCDChgVoltDescendDV.Width = 120;
            // 
            // colCCDChgVoltDescendFill
            // 
            this.colCCDChgVoltDescendFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colCCDChgVoltDescendFill.HeaderText = "";
            this.colCCDChgVoltDescendFill.Name = "colCCDChgVoltDescendFill";
            this.colCCDChgVoltDescendFill.ReadOnly = true;
            this.colCCDChgVoltDescendFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // groupPanelCurrSafe
            // 
            this.groupPanelCurrSafe.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelCurrSafe.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelCurrSafe.Controls.Add(this.checkBoxCurrSave);
            this.groupPanelCurrSafe.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanelCurrSafe.DrawTitleBox = false;
            this.groupPanelCurrSafe.Location = new System.Drawing.Point(3, 447);
            this.groupPanelCurrSafe.Name = "groupPanelCurrSafe";
            this.groupPanelCurrSafe.Size = new System.Drawing.Size(649, 44);
            // 
            // 
            // 
            this.groupPanelCurrSafe.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanelCurrSafe.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanelCurrSafe.Style.BackColorGradientAngle = 90;
            this.groupPanelCurrSafe.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelCurrSafe.Style.BorderBottomWidth = 1;
            this.groupPanelCurrSafe.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelCurrSafe.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelCurrSafe.Style.BorderLeftWidth = 1;
            this.groupPanelCurrSafe.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelCurrSafe.Style.BorderRightWidth = 1;
            this.groupPanelCurrSafe.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelCurrSafe.Style.BorderTopWidth = 1;
            this.groupPanelCurrSafe.Style.CornerDiameter = 4;
            this.groupPanelCurrSafe.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelCurrSafe.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelCurrSafe.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanelCurrSafe.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanelCurrSafe.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelCurrSafe.TabIndex = 47;
            // 
            // checkBoxCurrSave
            // 
            this.checkBoxCurrSave.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxCurrSave.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxCurrSave.Location = new System.Drawing.Point(21, 13);
            this.checkBoxCurrSave.Name = "checkBoxCurrSave";
            this.checkBoxCurrSave.Size = new System.Drawing.Size(101, 18);
            this.checkBoxCurrSave.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxCurrSave.TabIndex = 21;
            this.checkBoxCurrSave.Text = "电流为正数时";
            // 
            // groupCCDChgVoltWave
            // 
            this.groupCCDChgVoltWave.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupCCDChgVoltWave.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupCCDChgVoltWave.Controls.Add(this.dataGridViewCCDChgVoltWave);
            this.groupCCDChgVoltWave.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupCCDChgVoltWave.DrawTitleBox = false;
            this.groupCCDChgVoltWave.Location = new System.Drawing.Point(3, 212);
            this.groupCCDChgVoltWave.Name = "groupCCDChgVoltWave";
            this.groupCCDChgVoltWave.Size = new System.Drawing.Size(649, 116);
            // 
            // 
            // 
            this.groupCCDChgVoltWave.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupCCDChgVoltWave.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupCCDChgVoltWave.Style.BackColorGradientAngle = 90;
            this.groupCCDChgVoltWave.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupCCDChgVoltWave.Style.BorderBottomWidth = 1;
            this.groupCCDChgVoltWave.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupCCDChgVoltWave.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupCCDChgVoltWave.Style.BorderLeftWidth = 1;
            this.groupCCDChgVoltWave.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupCCDChgVoltWave.Style.BorderRightWidth = 1;
            this.groupCCDChgVoltWave.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupCCDChgVoltWave.Style.BorderTopWidth = 1;
            this.groupCCDChgVoltWave.Style.CornerDiameter = 4;
            this.groupCCDChgVoltWave.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupCCDChgVoltWave.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupCCDChgVoltWave.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupCCDChgVoltWave.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupCCDChgVoltWave.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupCCDChgVoltWave.TabIndex = 14;
            // 
            // dataGridViewCCDChgVoltWave
            // 
            this.dataGridViewCCDChgVoltWave.AllowUserToAddRows = false;
            this.dataGridViewCCDChgVoltWave.AllowUserToResizeRows = false;
            this.dataGridViewCCDChgVoltWave.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewCCDChgVoltWave.bIntervalColor = false;
            this.dataGridViewCCDChgVoltWave.bNeedDisableGray = false;
            this.dataGridViewCCDChgVoltWave.bWhetherWrap = DataGridViewTriState.True;
            this.dataGridViewCCDChgVoltWave.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCCDChgVoltWave.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewCCDChgVoltWave.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCCDChgVoltWave.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCCDChgVoltWaveIndex,
            this.colCCDChgVoltWaveCapL,
            this.colCCDChgVoltWaveCapH,
            this.colCCDChgVoltWaveTime,
            this.colCCDChgVoltWaveAbs,
            this.colCCDChgVoltWaveErrCount,
            this.colCCDChgVoltWaveFill});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewCCDChgVoltWave.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewCCDChgVoltWave.EnableHeadersVisualStyles = false;
            this.dataGridViewCCDChgVoltWave.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewCCDChgVoltWave.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewCCDChgVoltWave.Location = new System.Drawing.Point(5, 13);
            this.dataGridViewCCDChgVoltWave.Name = "dataGridViewCCDChgVoltWave";
            this.dataGridViewCCDChgVoltWave.ReDrawHead = false;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCCDChgVoltWave.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewCCDChgVoltWave.RowHeadersVisible = false;
            this.dataGridViewCCDChgVoltWave.RowTemplate.Height = 23;
            this.dataGridViewCCDChgVoltWave.Size = new System.Drawing.Size(634, 93);
            this.dataGridViewCCDChgVoltWave.TabIndex = 1;
            this.dataGridViewCCDChgVoltWave.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewCCDChgVoltWave_CellValidating);
            // 
            // colCCDChgVoltWaveIndex
            // 
            this.colCCDChgVoltWaveIndex.HeaderText = "段号";
            this.colCCDChgVoltWaveIndex.Name = "colCCDChgVoltWaveIndex";
            this.colCCDChgVoltWaveIndex.ReadOnly = true;
            this.colCCDChgVoltWaveIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCCDChgVoltWaveIndex.Width = 85;
            // 
            // colCCDChgVoltWaveCapL
            // 
            this.colCCDChgVoltWaveCapL.HeaderText = "容量下限(mAh)";
            this.colCCDChgVoltWaveCapL.Max = 9999999D;
            this.colCCDChgVoltWaveCapL.Name = "colCCDChgVoltWaveCapL";
            this.colCCDChgVoltWaveCapL.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCCDChgVoltWaveCapL.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCCDChgVoltWaveCapL.TextInputType = CommonCtrl.LimitTextBox.InputType.DecimalNum;
            this.colCCDChgVoltWaveCapL.Width = 95;
            // 
            // colCCDChgVoltWaveCapH
            // 
            this.colCCDChgVoltWaveCapH.HeaderText = "容量上限(mAh)";
            this.colCCDChgVoltWaveCapH.Max = 9999999D;
            this.colCCDChgVoltWaveCapH.Name = "colCCDChgVoltWaveCapH";
            this.colCCDChgVoltWaveCapH.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCCDChgVoltWaveCapH.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCCDChgVoltWaveCapH.TextInputType = CommonCtrl.LimitTextBox.InputType.DecimalNum;
            this.colCCDChgVoltWaveCapH.Width = 95;
            // 
            // colCCDChgVoltWaveTime
            // 
            this.colCCDChgVoltWaveTime.HeaderText = "时间间隔";
            this.colCCDChgVoltWaveTime.Max = 9999999D;
            this.colCCDChgVoltWaveTime.Name = "colCCDChgVoltWaveTime";
            this.colCCDChgVoltWaveTime.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCCDChgVoltWaveTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCCDChgVoltWaveTime.TextInputType = CommonCtrl.LimitTextBox.InputType.HaveSymbolNum;
            this.colCCDChgVoltWaveTime.Width = 120;
            // 
            // colCCDChgVoltWaveAbs
            // 
            this.colCCDChgVoltWaveAbs.HeaderText = "绝对值(mV)";
            this.colCCDChgVoltWaveAbs.Max = 9999999D;
            this.colCCDChgVoltWaveAbs.Name = "colCCDChgVoltWaveAbs";
            this.colCCDChgVoltWaveAbs.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCCDChgVoltWaveAbs.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCCDChgVoltWaveAbs.TextInputType = CommonCtrl.LimitTextBox.InputType.DecimalNum;
            // 
            // colCCDChgVoltWaveErrCount
            // 
            this.colCCDChgVoltWaveErrCount.HeaderText = "异常点个数";
            this.colCCDChgVoltWaveErrCount.Max = 10D;
            this.colCCDChgVoltWaveErrCount.Name = "colCCDChgVoltWaveErrCount";
            this.colCCDChgVoltWaveErrCount.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCCDChgVoltWaveErrCount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCCDChgVoltWaveErrCount.TextInputType = CommonCtrl.LimitTextBox.InputType.DecimalNum;
            this.colCCDChgVoltWaveErrCount.Width = 120;
            // 
            // colCCDChgVoltWaveFill
            // 
            this.colCCDChgVoltWaveFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colCCDChgVoltWaveFill.HeaderText = "";
            this.colCCDChgVoltWaveFill.Name = "colCCDChgVoltWaveFill";
            this.colCCDChgVoltWaveFill.ReadOnly = true;
            this.colCCDChgVoltWaveFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // lblTempWorkRise
            // 
            this.lblTempWorkRise.AutoSize = true;
            // 
            // 
            // 
            this.lblTempWorkRise.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTempWorkRise.Location = new System.Drawing.Point(15, 386);
            this.lblTempWorkRise.Name = "lblTempWorkRise";
            this.lblTempWorkRise.Size = new System.Drawing.Size(105, 18);
            this.lblTempWorkRise.TabIndex = 38;
            this.lblTempWorkRise.Text = "温度忙时突升(T4)";
            // 
            // groupCCDChgVoltPrt
            // 
            this.groupCCDChgVoltPrt.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupCCDChgVoltPrt.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupCCDChgVoltPrt.Controls.Add(this.lblCCDChgVoltL);
            this.groupCCDChgVoltPrt.Controls.Add(this.lblCCDChgVoltPrt);
            this.groupCCDChgVoltPrt.Controls.Add(this.lblCCDChgUnitVoltL);
            this.groupCCDChgVoltPrt.Controls.Add(this.txtCCDChgVoltL);
            this.groupCCDChgVoltPrt.Controls.Add(this.lblCCDChgUnitVoltPrt);
            this.groupCCDChgVoltPrt.Controls.Add(this.txtCCDChgVoltAbs);
            this.groupCCDChgVoltPrt.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupCCDChgVoltPrt.DrawTitleBox = false;
            this.groupCCDChgVoltPrt.Location = new System.Drawing.Point(3, 332);
            this.groupCCDChgVoltPrt.Name = "groupCCDChgVoltPrt";
            this.groupCCDChgVoltPrt.Size = new System.Drawing.Size(649, 51);
            // 
            // 
            // 
            this.groupCCDChgVoltPrt.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupCCDChgVoltPrt.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupCCDChgVoltPrt.Style.BackColorGradientAngle = 90;
            this.groupCCDChgVoltPrt.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupCCDChgVoltPrt.Style.BorderBottomWidth = 1;
            this.groupCCDChgVoltPrt.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupCCDChgVoltPrt.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupCCDChgVoltPrt.Style.BorderLeftWidth = 1;
            this.groupCCDChgVoltPrt.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupCCDChgVoltPrt.Style.BorderRightWidth = 1;
            this.groupCCDChgVoltPrt.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupCCDChgVoltPrt.Style.BorderTopWidth = 1;
            this.groupCCDChgVoltPrt.Style.CornerDiameter = 4;
            this.groupCCDChgVoltPrt.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupCCDChgVoltPrt.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupCCDChgVoltPrt.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupCCDChgVoltPrt.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupCCDChgVoltPrt.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupCCDChgVoltPrt.TabIndex = 15;
            // 
            // lblCCDChgVoltL
            // 
            this.lblCCDChgVoltL.AntiAlias = false;
            // 
            // 
            // 
            this.lblCCDChgVoltL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCCDChgVoltL.Location = new System.Drawing.Point(344, 6);
            this.lblCCDChgVoltL.Name = "lblCCDChgVoltL";
            this.lblCCDChgVoltL.Size = new System.Drawing.Size(157, 33);
            this.lblCCDChgVoltL.TabIndex = 31;
            this.lblCCDChgVoltL.Text = "过放保护<=";
            this.lblCCDChgVoltL.WordWrap = true;
            // 
            // lblCCDChgVoltPrt
            // 
            this.lblCCDChgVoltPrt.AntiAlias = false;
            // 
            // 
            // 
            this.lblCCDChgVoltPrt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCCDChgVoltPrt.Location = new System.Drawing.Point(21, 6);
            this.lblCCDChgVoltPrt.Name = "lblCCDChgVoltPrt";
            this.lblCCDChgVoltPrt.Size = new System.Drawing.Size(170, 33);
            this.lblCCDChgVoltPrt.TabIndex = 30;
            this.lblCCDChgVoltPrt.Text = "电压突升绝对值";
            this.lblCCDChgVoltPrt.WordWrap = true;
            // 
            // lblCCDChgUnitVoltL
            // 
            this.lblCCDChgUnitVoltL.AutoSize = true;
            // 
            // 
            // 
            this.lblCCDChgUnitVoltL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCCDChgUnitVoltL.Location = new System.Drawing.Point(583, 15);
            this.lblCCDChgUnitVoltL.Name = "lblCCDChgUnitVoltL";
            this.lblCCDChgUnitVoltL.Size = new System.Drawing.Size(19, 16);
            this.lblCCDChgUnitVoltL.TabIndex = 27;
            this.lblCCDChgUnitVoltL.Text = "mV";
            // 
            // txtCCDChgVoltL
            // 
            this.txtCCDChgVoltL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCCDChgVoltL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCCDChgVoltL.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCCDChgVoltL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCCDChgVoltL.Location = new System.Drawing.Point(507, 10);
            this.txtCCDChgVoltL.MaxLength = 7;
            this.txtCCDChgVoltL.Name = "txtCCDChgVoltL";
            this.txtCCDChgVoltL.Size = new System.Drawing.Size(70, 23);
            this.txtCCDChgVoltL.TabIndex = 26;
            this.txtCCDChgVoltL.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCCDChgVoltL.TextEncode")));
            this.txtCCDChgVoltL.TextInputType = CommonCtrl.LimitTextBox.InputType.IntegerNum;
            // 
            // lblCCDChgUnitVoltPrt
            // 
            this.lblCCDChgUnitVoltPrt.AutoSize = true;
            // 
            // 
            // 
            this.lblCCDChgUnitVoltPrt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCCDChgUnitVoltPrt.Location = new System.Drawing.Point(272, 17);
            this.lblCCDChgUnitVoltPrt.Name = "lblCCDChgUnitVoltPrt";
            this.lblCCDChgUnitVoltPrt.Size = new System.Drawing.Size(19, 16);
            this.lblCCDChgUnitVoltPrt.TabIndex = 17;
            this.lblCCDChgUnitVoltPrt.Text = "mV";
            // 
            // txtCCDChgVoltAbs
            // 
            this.txtCCDChgVoltAbs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCCDChgVoltAbs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCCDChgVoltAbs.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCCDChgVoltAbs.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCCDChgVoltAbs.Location = new System.Drawing.Point(197, 13);
            this.txtCCDChgVoltAbs.MaxLength = 7;
            this.txtCCDChgVoltAbs.Name = "txtCCDChgVoltAbs";
            this.txtCCDChgVoltAbs.Size = new System.Drawing.Size(70, 23);
            this.txtCCDChgVoltAbs.TabIndex = 4;
            this.txtCCDChgVoltAbs.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCCDChgVoltAbs.TextEncode")));
            this.txtCCDChgVoltAbs.TextInputType = CommonCtrl.LimitTextBox.InputType.DecimalNum;
            // 
            // lblPressWorkRise
            // 
            this.lblPressWorkRise.AutoSize = true;
            // 
            // 
            // 
            this.lblPressWorkRise.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPressWorkRise.Location = new System.Drawing.Point(337, 386);
            this.lblPressWorkRise.Name = "lblPressWorkRise";
            this.lblPressWorkRise.Size = new System.Drawing.Size(105, 18);
            this.lblPressWorkRise.TabIndex = 37;
            this.lblPressWorkRise.Text = "气压忙时突升(P2)";
            // 
            // groupPressWorkRise
            // 
            this.groupPressWorkRise.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPressWorkRise.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPressWorkRise.Controls.Add(this.lblPressRise);
            this.groupPressWorkRise.Controls.Add(this.lblPressRiseUnit);
            this.groupPressWorkRise.Controls.Add(this.txtPressRise);
            this.groupPressWorkRise.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPressWorkRise.DrawTitleBox = false;
            this.groupPressWorkRise.Location = new System.Drawing.Point(324, 394);
            this.groupPressWorkRise.Name = "groupPressWorkRise";
            this.groupPressWorkRise.Size = new System.Drawing.Size(328, 45);
            // 
            // 
            // 
            this.groupPressWorkRise.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPressWorkRise.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPressWorkRise.Style.BackColorGradientAngle = 90;
            this.groupPressWorkRise.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPressWorkRise.Style.BorderBottomWidth = 1;
            this.groupPressWorkRise.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPressWorkRise.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPressWorkRise.Style.BorderLeftWidth = 1;
            this.groupPressWorkRise.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPressWorkRise.Style.BorderRightWidth = 1;
            this.groupPressWorkRise.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPressWorkRise.Style.BorderTopWidth = 1;
            this.groupPressWorkRise.Style.CornerDiameter = 4;
            this.groupPressWorkRise.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPressWorkRise.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPressWorkRise.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPressWorkRise.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPressWorkRise.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPressWorkRise.TabIndex = 36;
            // 
            // lblPressRise
            // 
            this.lblPressRise.AutoSize = true;
            // 
            // 
            // 
            this.lblPressRise.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPressRise.Location = new System.Drawing.Point(24, 13);
            this.lblPressRise.Name = "lblPressRise";
            this.lblPressRise.Size = new System.Drawing.Size(99, 18);
            this.lblPressRise.TabIndex = 24;
            this.lblPressRise.Text = "真空值突升 >= ";
            // 
            // lblPressRiseUnit
            // 
            this.lblPressRiseUnit.AutoSize = true;
            // 
            // 
            // 
            this.lblPressRiseUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPressRiseUnit.Location = new System.Drawing.Point(262, 15);
            this.lblPressRiseUnit.Name = "lblPressRiseUnit";
            this.lblPressRiseUnit.Size = new System.Drawing.Size(25, 16);
            this.lblPressRiseUnit.TabIndex = 20;
            this.lblPressRiseUnit.Text = "kpa";
            // 
            // txtPressRise
            // 
            this.txtPressRise.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPressRise.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPressRise.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPressRise.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPressRise.Location = new System.Drawing.Point(187, 11);
            this.txtPressRise.MaxLength = 7;
            this.txtPressRise.Name = "txtPressRise";
            this.txtPressRise.Size = new System.Drawing.Size(70, 23);
            this.txtPressRise.TabIndex = 11;
            this.txtPressRise.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPressRise.TextEncode")));
            this.txtPressRise.TextInputType = CommonCtrl.LimitTextBox.InputType.DecimalNum;
            // 
            // groupTempWorkRise
            // 
            this.groupTempWorkRise.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupTempWorkRise.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupTempWorkRise.Controls.Add(this.lblTempRise);
            this.groupTempWorkRise.Controls.Add(this.lblTempRiseUnit);
            this.groupTempWorkRise.Controls.Add(this.txtTempRise);
            this.groupTempWorkRise.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupTempWorkRise.DrawTitleBox = false;
            this.groupTempWorkRise.Location = new System.Drawing.Point(3, 394);
            this.groupTempWorkRise.Name = "groupTempWorkRise";
            this.groupTempWorkRise.Size = new System.Drawing.Size(315, 45);
            // 
            // 
            // 
            this.groupTempWorkRise.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupTempWorkRise.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupTempWorkRise.Style.BackColorGradientAngle = 90;
            this.groupTempWorkRise.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupTempWorkRise.Style.BorderBottomWidth = 1;
            this.groupTempWorkRise.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupTempWorkRise.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupTempWorkRise.Style.BorderLeftWidth = 1;
            this.groupTempWorkRise.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupTempWorkRise.Style.BorderRightWidth = 1;
            this.groupTempWorkRise.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupTempWorkRise.Style.BorderTopWidth = 1;
            this.groupTempWorkRise.Style.CornerDiameter = 4;
            this.groupTempWorkRise.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupTempWorkRise.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupTempWorkRise.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupTempWorkRise.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupTempWorkRise.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupTempWorkRise.TabIndex = 35;
            // 
            // lblTempRise
            // 
            this.lblTempRise.AutoSize = true;
            // 
            // 
            // 
            this.lblTempRise.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTempRise.Location = new System.Drawing.Point(21, 14);
            this.lblTempRise.Name = "lblTempRise";
            this.lblTempRise.Size = new System.Drawing.Size(87, 18);
            this.lblTempRise.TabIndex = 23;
            this.lblTempRise.Text = "温度突升 >= ";
            // 
            // lblTempRiseUnit
            // 
            this.lblTempRiseUnit.AutoSize = true;
            // 
            // 
            // 
            this.lblTempRiseUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTempRiseUnit.Location = new System.Drawing.Point(272, 17);
            this.lblTempRiseUnit.Name = "lblTempRiseUnit";
            this.lblTempRiseUnit.Size = new System.Drawing.Size(19, 16);
            this.lblTempRiseUnit.TabIndex = 17;
            this.lblTempRiseUnit.Text = "℃";
            // 
            // txtTempRise
            // 
            this.txtTempRise.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtTempRise.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTempRise.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTempRise.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtTempRise.Location = new System.Drawing.Point(197, 12);
            this.txtTempRise.MaxLength = 7;
            this.txtTempRise.Name = "txtTempRise";
            this.txtTempRise.Size = new System.Drawing.Size(70, 23);
            this.txtTempRise.TabIndex = 10;
            this.txtTempRise.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTempRise.TextEncode")));
            this.txtTempRise.TextInputType = CommonCtrl.LimitTextBox.InputType.DecimalNum;
            // 
            // TelletiaPrtCCDChg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 529);
            this.Controls.Add(this.panelCCDChg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TelletiaPrtCCDChg";
            this.Text = "TelletiaPrtCCDChg";
            this.panelCCDChg.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupPanelCycleIR.ResumeLayout(false);
            this.groupPanelCycleIR.PerformLayout();
            this.grpDelayProtection.ResumeLayout(false);
            this.grpDelayProtection.PerformLayout();
            this.groupBoxCCDChgCurrPrt.ResumeLayout(false);
            this.groupBoxCCDChgCurrPrt.PerformLayout();
            this.groupCCDChgVoltDescend.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCCDChgVoltDescend)).EndInit();
            this.groupPanelCurrSafe.ResumeLayout(false);
            this.groupPanelCurrSafe.PerformLayout();
            this.groupCCDChgVoltWave.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCCDChgVoltWave)).EndInit();
            this.groupCCDChgVoltPrt.ResumeLayout(false);
            this.groupCCDChgVoltPrt.PerformLayout();
            this.groupPressWorkRise.ResumeLayout(false);
            this.groupPressWorkRise.PerformLayout();
            this.groupTempWorkRise.ResumeLayout(false);
            this.groupTempWorkRise.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
