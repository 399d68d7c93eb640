/*
 * Provides the editing form for the protection thresholds held in a Common.TelletiaPrtCVChg
 * object. The constructor builds the controls and replaces their designer text with localized
 * strings. Init then gives each grid its rows, numbers the segments, rearranges or hides groups
 * for the start mode and single-step case, and locks the inputs when editing is off. SetCVChg and
 * GetCVChg move values between the object and the controls through TelletiaPrtData converters, and
 * GetCVChg throws an Exception naming the bad row when a grid row fails. Init must run before
 * either transfer method, because the grids have no rows until it sets RowCount and GetCVChg
 * indexes rows 0 to 2 directly.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using Common.Resource;

namespace Steps.TelletiaProtect
{
    public partial class TelletiaPrtCVChg : Form
    {

        /// <summary>
        /// Starts as true and is overwritten only by Init. When false, Init disables every input
        /// and also hides the delay-protection group.
        /// </summary>
        private bool _enableEdit = true;

        public TelletiaPrtCVChg()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it writes into controls that only exist once
            // the designer code has created them. It overwrites every designer caption it touches.
            RefreshLanguage();
        }

        /// <summary>
        /// Builds each caption from a Resource string and sometimes a TestSimuIni.GetMap suffix.
        /// Calling it again gives the same result, since every control text is assigned rather than
        /// appended to.
        /// </summary>
        private void RefreshLanguage()
        {
            lblCVChgVoltPrt.Text = Resource.voltBIasProtect + "(V7)";
            lblCVChgVoltPrtAbs.Text = Resource.absSetting + TestSimuIni.GetMap(3, 13) + " >=";
            lblCVChgVoltPercent.Text = Resource.percentSetting + TestSimuIni.GetMap(3, 14) + " >=";
            lblCVChgCurrWave.Text = Resource.currRise + TestSimuIni.GetMap(3, 15) + TestSimuIni.GetMap(3, 16) + TestSimuIni.GetMap(3, 17) + TestSimuIni.GetMap(3, 18);
            colCVChgCurrWaveIndex.HeaderText = Resource.segmentID;
            colCVChgCurrWaveCapL.HeaderText = Resource.capL + "(mAh)";
            colCVChgCurrWaveCapH.HeaderText = Resource.capH + "(mAh)";
            colCVChgCurrWaveAbs.HeaderText = Resource.abs + "(mA)";
            colCVChgCurrWaveErrCount.HeaderText = Resource.errCount;
            colCVChgCurrWaveTime.HeaderText = Resource.timeInterval + "(ms)";
            lblCurrRise.Text = Resource.currRiseSpeed + TestSimuIni.GetMap(3, 21);
            colCurrRiseIndex.HeaderText = Resource.segmentID;
            colCurrRiseL.HeaderText = Resource.currL +　"(mA)";
            colCurrRiseH.HeaderText = Resource.currH + "(mA)";
            colCurrRiseTime.HeaderText = Resource.timeInterval + "(ms)";
            colCurrRiseOperator.HeaderText = Resource.LessOrLarge;
            lblCVChgCurrPrt.Text = Resource.currJump;
            lblCVChgCurrAbs.Text = Resource.abs + TestSimuIni.GetMap(3, 30) + " >=";
            lblCVChgCurrPer.Text = Resource.percent + TestSimuIni.GetMap(10, 19) + " >=";
            lblTempWorkRise.Text = Resource.tempWorkRise + "(T4)" + TestSimuIni.GetMap(8, 9);
            lblTempRise.Text = Resource.tempRise + " >=";
            lblPressWorkRise.Text = Resource.pressWorkRise + "(P2)" + TestSimuIni.GetMap(8, 11);
            lblPressRise.Text = Resource.pressRise + " >=";
            lblCurrSave.Text = Resource.currSavePrt;
            checkBoxCurrSave.Text = Resource.currNegative + TestSimuIni.GetMap(9,23);
            lblDelayProtection.Text = Resource.delayPrt;
            checkBoxFirstStepEnable.Text = Resource.validInFirstStep;
            lbldelayStep.Text = Resource.delayStep + TestSimuIni.GetMap(4,26); ;
            lbldelayMainAux.Text = Resource.delayMainAux + TestSimuIni.GetMap(4,25); ;
            labCycleIR.Text = Resource.cycleIR;
            lblAuxDiffVolt.Text = Resource.auxDiffVolt;
            lblMainAuxDiffVolt.Text = Resource.mainAuxDiffVolt;
            lblCycleIRValue.Text = Resource.cycleIRValue;
            // Clears every tip first, so a control that is not listed below is left with no stale
            // tip from an earlier call.
            toolTip1.RemoveAll();
            toolTip1.SetToolTip(lblCVChgVoltPrt, Resource.CVChgVoltPrtTip);
            toolTip1.SetToolTip(lblCVChgVoltPrtAbs, Resource.CVChgVoltPrtAbsTip);
            toolTip1.SetToolTip(lblCVChgVoltPercent, Resource.CVChgVoltPercentTip);
            toolTip1.SetToolTip(lblCVChgCurrWave, Resource.CVChgCurrWaveTip);
            toolTip1.SetToolTip(lblCVChgCurrPrt, Resource.cvCurrPrtTip);
            toolTip1.SetToolTip(lblCVChgCurrAbs, Resource.CVChgCurrPrtTip);
            toolTip1.SetToolTip(lblTempWorkRise, Resource.CVChgtempWorkRiseTip);
            toolTip1.SetToolTip(lblPressWorkRise, Resource.CVChgpressWorkRiseTip);
            toolTip1.SetToolTip(lblCurrSave, Resource.cvCurrSave2);
            toolTip1.SetToolTip(lblCVChgCurrPer, Resource.cvCurrPrtTip);//电流上升突变百分比设置提示
        }

        public void Init(bool bEnableEdit, bool bSingleStep, SystemSet.StartMode startMode)
        {
            _enableEdit = bEnableEdit;
            // GetCVChg reads exactly three rows from each grid with its own hard-coded loop bound.
            // If this count changes, those loops must change with it, or rows will be skipped or
            // the row index will go out of range.
            int nRowCount = 3;
            //2个表格各3行
            dataGridViewCVChgCurrWave.RowCount = nRowCount;
            dataGridViewCurrRise.RowCount = nRowCount;

            List<CommonCtrl.DataGridViewNF> listWaveDataGridView = new List<CommonCtrl.DataGridViewNF>();
            listWaveDataGridView.Add(dataGridViewCVChgCurrWave);
            listWaveDataGridView.Add(dataGridViewCurrRise);
            for (int i = 0; i < nRowCount; i++)
            {
                foreach (CommonCtrl.DataGridViewNF item in listWaveDataGridView)
                {
                    // Column 0 is the read-only segment column, so rows are labelled 1, 2 and 3.
                    // The ColumnCount check keeps the indexer from failing on a grid that has no
                    // columns.
                    if(item.ColumnCount > 0)
                        item.Rows[i].Cells[0].Value = (i + 1);
                }
            }

            // When the start mode is not WX, the current-rise grid is hidden and the groups below
            // it move up. Each statement reads the Bottom or Right of the group placed before it,
            // so the order must not change. Traced from groupCurrRise at (4,218): the current-jump
            // group moves to (4,218), the temperature group to (4,260) because 218+37+5 = 260, the
            // pressure group to (331,260) because 4+322+5 = 331, the current-safe group to
            // (4,302), and the delay group to (4,344). Each caption label sits 10 px right of its
            // group and 5 px above it.
            if(!SystemSet.IsWX(startMode))
            {
                lblCurrRise.Visible = false;
                groupCurrRise.Visible = false;
                groupCVChgCurrPrt.Location = groupCurrRise.Location;
                lblCVChgCurrPrt.Location = new System.Drawing.Point(groupCVChgCurrPrt.Left + 10, groupCVChgCurrPrt.Top - 5);
                groupTempWorkRise.Location = new System.Drawing.Point(groupCVChgCurrPrt.Left, groupCVChgCurrPrt.Bottom + 5);
                lblTempWorkRise.Location = new System.Drawing.Point(groupTempWorkRise.Left + 10, groupTempWorkRise.Top - 5);

                groupPressWorkRise.Location = new System.Drawing.Point(groupTempWorkRise.Right + 5, groupCVChgCurrPrt.Bottom + 5);
                lblPressWorkRise.Location = new System.Drawing.Point(groupPressWorkRise.Left + 10, groupPressWorkRise.Top - 5);
                groupPanelCurrSafe.Location = new System.Drawing.Point(groupTempWorkRise.Left, groupTempWorkRise.Bottom + 5);
                lblCurrSave.Location = new System.Drawing.Point(groupPanelCurrSafe.Left + 10, groupPanelCurrSafe.Top - 5);
                grpDelayProtection.Location = new System.Drawing.Point(groupPanelCurrSafe.Left, groupPanelCurrSafe.Bottom + 5);
                lblDelayProtection.Location = new System.Drawing.Point(grpDelayProtection.Left + 10, grpDelayProtection.Top - 5);
            }

            //非ATL机型隐藏该列
            if(!SystemSet.IsTelletia(startMode))
                colCVChgCurrWaveTime.Visible = false;

            // Text boxes and check boxes are disabled, but the grids are made ReadOnly instead, so
            // they still scroll and show their values.
            if (!_enableEdit)
            {
                txtCVChgVoltAbs.Enabled = false;
                txtCVChgVoltPercent.Enabled = false;
               
                dataGridViewCVChgCurrWave.ReadOnly = true;

                txtCVChgCurrAbs.Enabled = false;
                txtCVChgCurrPer.Enabled = false;
                txtTempRise.Enabled = false;
                txtPressRise.Enabled = false;

                dataGridViewCurrRise.ReadOnly = true;

                checkBoxCurrSave.Enabled = false;
                checkBoxFirstStepEnable.Enabled = false;
                txtdelayStep.Enabled = false;
                txtdelayMainAux.Enabled = false;
                txtCycleIR.Enabled = false;
                txtAuxDiffVolt.Enabled = false;
                txtMainAuxDiffVolt.Enabled = false;
            }

            // The delay group is hidden both in read-only mode and in single-step mode, even when
            // editing is allowed.
            if (!_enableEdit || bSingleStep)
            {
                grpDelayProtection.Visible = false;
                lblDelayProtection.Visible = false;
            }

            //单步隐藏回路阻抗
            if (bSingleStep)
            {
                groupPanelCycleIR.Visible = false;
                labCycleIR.Visible = false;
            }
        }

        /// <summary>
        /// Fills the controls from CVChg. nCurrRange is passed on with each unit index to
        /// TelletiaPrtData.
        /// </summary>
        public void SetCVChg(Common.TelletiaPrtCVChg CVChg,int nCurrRange)
        {
            TelletiaPrtData.SetText(CVChg.prtVoltAbs, txtCVChgVoltAbs, CVChg.prtVoltPercent, txtCVChgVoltPercent, Unit.UnitIndex.PrtVChg, nCurrRange);
            // The three sections fill grid rows 0 to 2 in this fixed order. GetCVChg writes them
            // back in the same order.
            TelletiaPrtData.SetWave(new List<TelletiaWaveSectionPrt>{ CVChg.currWaveBias1, CVChg.currWaveBias2, CVChg.currWaveBias3}, dataGridViewCVChgCurrWave, Unit.type.Sec);
            // The error counts go into the same grid as the wave sections, in the error-count
            // column that the validator caps at 10.
            TelletiaPrtData.SetErrCount(CVChg.CurrRiseErrCount, dataGridViewCVChgCurrWave);

            TelletiaPrtData.SetCurrSection(CVChg.ListCurrRiseSpeed, dataGridViewCurrRise);

            TelletiaPrtData.SetText(CVChg.prtCurrRise, txtCVChgCurrAbs, Unit.UnitIndex.PrtCurr, nCurrRange);
            // If the stored percent is blank, the text box keeps whatever text it already had
            // rather than being cleared.
            if (!string.IsNullOrWhiteSpace(CVChg.prtCurrRisePer))
                txtCVChgCurrPer.Text = TelletiaPrtData.ToDisplayPercent(CVChg.prtCurrRisePer);

            TelletiaPrtData.SetText(CVChg.T4Temp, txtTempRise, Unit.UnitIndex.T, nCurrRange);
            TelletiaPrtData.SetText(CVChg.P2Press, txtPressRise, Unit.UnitIndex.P, nCurrRange);
            // Only the exact string "1" checks the box. Null, empty or any other value leaves it
            // unchecked.
            if (CVChg.PrtCurrSafe == "1")
            {
                checkBoxCurrSave.Checked = true;
            }
            else
            {
                checkBoxCurrSave.Checked = false;
            }
            
            if (CVChg.fristDelayEnable=="1")
            {
                checkBoxFirstStepEnable.Checked = true;
            }
            else
            {
                checkBoxFirstStepEnable.Checked = false;
            }
            TelletiaPrtData.SetText(CVChg.delayStep, txtdelayStep, Unit.UnitIndex.DelayStep, nCurrRange);
            // The main/aux delay is converted with the same DelayStep unit index as the step
            // delay.
            TelletiaPrtData.SetText(CVChg.delayMainAux, txtdelayMainAux, Unit.UnitIndex.DelayStep, nCurrRange);
            TelletiaPrtData.SetText(CVChg.cycleIR, txtCycleIR, Unit.UnitIndex.CycleIR, nCurrRange);
            // Both auxiliary voltage differences use the PrtVChg unit index, the same one used for
            // the absolute voltage threshold.
            TelletiaPrtData.SetText(CVChg.auxDiffVolt, txtAuxDiffVolt, Unit.UnitIndex.PrtVChg, nCurrRange);
            TelletiaPrtData.SetText(CVChg.mainAuxDiffVolt, txtMainAuxDiffVolt, Unit.UnitIndex.PrtVChg, nCurrRange);
        }

        /// <summary>
        /// A blank text box leaves the matching field on CVChg untouched rather than clearing it.
        /// In contrast, the two check-box fields, the three wave sections and ListCurrRiseSpeed are
        /// always overwritten.
        /// </summary>
        public void GetCVChg(Common.TelletiaPrtCVChg CVChg)
        {
            //电压
            if (!string.IsNullOrWhiteSpace(txtCVChgVoltAbs.Text))
                CVChg.prtVoltAbs = TelletiaPrtData.ToBaseValueStr(txtCVChgVoltAbs, Unit.UnitIndex.PrtVChg);
            if (!string.IsNullOrWhiteSpace(txtCVChgVoltPercent.Text))
                CVChg.prtVoltPercent = TelletiaPrtData.ToBasePercentStr(txtCVChgVoltPercent.Text);

            // Exactly one entry is added per row, with null for a row that fails CheckWave. This
            // keeps listWave[i] aligned with row i, which the indexed GetWave call and the
            // assignments after the loop depend on.
            List<TelletiaWaveSectionPrt> listWave = new List<TelletiaWaveSectionPrt>();
            for (int i = 0; i < 3;i++ )
            {
                try
                {
                    if (!TelletiaPrtData.CheckWave(dataGridViewCVChgCurrWave.Rows[i]))
                    {
                        listWave.Add(null);
                        continue;
                    }
                    listWave.Add(new TelletiaWaveSectionPrt());
                    TelletiaPrtData.GetWave(dataGridViewCVChgCurrWave.Rows[i], listWave[i], Unit.type.Sec);
                }
                catch (Exception ex)
                {
                    // Wraps any failure with the 1-based row number. Only the inner message is
                    // kept, not the original exception.
                    throw new Exception(string.Format(Resource2.cvchgCurrBiasErr, i+1,ex.Message));
                }
            }
            CVChg.currWaveBias1 = listWave[0];
            CVChg.currWaveBias2 = listWave[1];
            CVChg.currWaveBias3 = listWave[2];
            // The list is rebuilt from scratch. Rows that fail CheckCurrSection are skipped
            // without a placeholder, so it ends up with zero to three entries and no gaps, unlike
            // the wave sections.
            CVChg.ListCurrRiseSpeed.Clear();

            for (int i = 0; i < 3; i++)
            {
                try
                {
                    if (TelletiaPrtData.CheckCurrSection(dataGridViewCurrRise.Rows[i]))
                    {
                        TelletiaCurrSectionPrt currSection = new TelletiaCurrSectionPrt();
                        CVChg.ListCurrRiseSpeed.Add(currSection);
                        TelletiaPrtData.GetCurrSection(dataGridViewCurrRise.Rows[i], currSection);
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception(string.Format(Resource2.cvCurrRiseErr, i + 1, ex.Message));
                }
            }
            // If the grid yields an empty ErrorCount, CurrRiseErrCount keeps its previous value.
            // Otherwise every count must be 10 or less, the same limit the cell validator and the
            // column Max apply.
            ErrorCount errorCount = TelletiaPrtData.GetErrCount(dataGridViewCVChgCurrWave);
            if (!errorCount.IsEmpty())
            {
                foreach (byte count in errorCount.Count)
                {
                    if (count > 10)
                    {
                        throw new Exception(string.Format("{0}-{1}", Resource.CVChg, Resource.errCountErr));
                    }
                }
                CVChg.CurrRiseErrCount = errorCount;
            }
            //电流
            if (!string.IsNullOrWhiteSpace(txtCVChgCurrAbs.Text))
                CVChg.prtCurrRise = TelletiaPrtData.ToBaseValueStr(txtCVChgCurrAbs, Unit.UnitIndex.PrtCurr);
            if (!string.IsNullOrWhiteSpace(txtCVChgCurrPer.Text))
                CVChg.prtCurrRisePer = TelletiaPrtData.ToBasePercentStr(txtCVChgCurrPer.Text);

            if (!string.IsNullOrWhiteSpace(txtTempRise.Text))
                CVChg.T4Temp = TelletiaPrtData.ToBaseValueStr(txtTempRise, Unit.UnitIndex.T);
            if (!string.IsNullOrWhiteSpace(txtPressRise.Text))
                CVChg.P2Press = TelletiaPrtData.ToBaseValueStr(txtPressRise, Unit.UnitIndex.P);
            if (checkBoxCurrSave.Checked)
            {
                CVChg.PrtCurrSafe = "1";
            }
            else
            {
                // An unchecked box stores string.Empty rather than "0". SetCVChg treats anything
                // other than "1" as unchecked, so the value round-trips.
                CVChg.PrtCurrSafe = string.Empty;
            }
            
            if (checkBoxFirstStepEnable.Checked)
            {
                CVChg.fristDelayEnable = "1";
            }
            else
            {
                CVChg.fristDelayEnable = string.Empty;
            }
            // Both delay fields are converted with the DelayStep unit index, matching how SetCVChg
            // displays them.
            if (!string.IsNullOrWhiteSpace(txtdelayStep.Text))
                CVChg.delayStep = TelletiaPrtData.ToBaseValueStr(txtdelayStep, Unit.UnitIndex.DelayStep);
            if (!string.IsNullOrWhiteSpace(txtdelayMainAux.Text))
                CVChg.delayMainAux = TelletiaPrtData.ToBaseValueStr(txtdelayMainAux, Unit.UnitIndex.DelayStep);
            if (!string.IsNullOrWhiteSpace(txtCycleIR.Text))
                CVChg.cycleIR = TelletiaPrtData.ToBaseValueStr(txtCycleIR, Unit.UnitIndex.CycleIR);
            if (!string.IsNullOrWhiteSpace(txtAuxDiffVolt.Text))
                CVChg.auxDiffVolt = TelletiaPrtData.ToBaseValueStr(txtAuxDiffVolt, Unit.UnitIndex.PrtVChg);
            if (!string.IsNullOrWhiteSpace(txtMainAuxDiffVolt.Text))
                CVChg.mainAuxDiffVolt = TelletiaPrtData.ToBaseValueStr(txtMainAuxDiffVolt, Unit.UnitIndex.PrtVChg);
           
        }

        //只有文本框输入达到要求才会切换到其他网格，切换至另外一个网格后会判断文本格式
        private void dataGridViewCVChgCurrWave_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Runs when focus leaves a cell of the wave grid. Setting e.Cancel keeps the user in
            // that cell until the value passes.
            DataGridViewCell cell = dataGridViewCVChgCurrWave.Rows[e.RowIndex].Cells[e.ColumnIndex];
            // The format check runs first, so the error-count limit is tested only on text that
            // already parsed. For example, "12" in the error-count column passes the format check
            // and is then rejected because 12 > 10.
            if (!TelletiaPrtData.OnWaveDataGridViewCellValiding(cell, e.ColumnIndex))
            {
                MessageBox.Show(Resource.inputFormatErr);
                e.Cancel = true;
            }
            else if (e.ColumnIndex == colCVChgCurrWaveErrCount.Index && TelletiaPrtData.GetErrCount(cell) > 10)
            {
                MessageBox.Show(Resource.errCountErr);
                e.Cancel = true;
            }
        }

      
    }
}
