/*
 * A Windows Forms page for constant-current charge protection settings. It shows localized labels
 * and tooltips, hides sections depending on mode, and fills its text boxes, check boxes and grids
 * from a Common.TelletiaPrtCCChg object. The constructor builds the controls and sets their text.
 * Init sets which sections are visible and editable, and gives each of the three grids three
 * numbered rows. SetCCChg then writes the object's values into those controls, mostly through
 * TelletiaPrtData helpers that take a unit index and the current range. Callers are expected to
 * call Init before SetCCChg, so that the grids already have the three rows that the three-section
 * lists fill.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Common;
using Common.Resource;
using CommonCtrl;


namespace Steps.TelletiaProtect
{
    public partial class TelletiaPrtCCChg : Form
    {
        /// <summary>
        /// Start mode handed to Init. Init checks it through SystemSet.IsTelletia to decide whether
        /// Telletia-only columns and panels stay visible.
        /// </summary>
        private SystemSet.StartMode _startMode;
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.PanelEx panelCCChg;
        private DevComponents.DotNetBar.Controls.GroupPanel groupCCChgVoltPrtFloor;
        private DevComponents.DotNetBar.LabelX lblCCChgVoltAbsFloor;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxCCChgOpenBed;
        private DevComponents.DotNetBar.LabelX lblCCChgUnitVoltFLoor;
        private CommonCtrl.LimitTextBox txtCCChgVoltPrtFloor;
        private DevComponents.DotNetBar.Controls.GroupPanel groupCCChgVoltPrt;
        private DevComponents.DotNetBar.LabelX lblCCChgVoltPrtAbs;
        private DevComponents.DotNetBar.LabelX lblCCChgUnitVolt;
        private CommonCtrl.LimitTextBox txtCCChgVoltPrt;
        private DevComponents.DotNetBar.Controls.GroupPanel groupCCChgVoltWave;
        private CommonCtrl.DataGridViewNF dataGridViewCCChgVoltWave;
        private DevComponents.DotNetBar.Controls.GroupPanel groupCCChgVoltRise;
        private CommonCtrl.DataGridViewNF dataGridViewCCChgVoltRise;
        private DevComponents.DotNetBar.Controls.GroupPanel groupCCChgCurr;
        private DevComponents.DotNetBar.LabelX lblCCChgCurrPercent;
        private DevComponents.DotNetBar.LabelX lblCCChgCurrAbs;
        private DevComponents.DotNetBar.LabelX lblCCChgUnitCurrPercent;
        private CommonCtrl.LimitTextBox txtCCChgCurrPercent;
        private DevComponents.DotNetBar.LabelX lblCCChgUnitCurrAbs;
        private CommonCtrl.LimitTextBox txtCCChgCurrAbs;
        private DevComponents.DotNetBar.Controls.GroupPanel groupCCChgVolt;
        private DevComponents.DotNetBar.LabelX lblCCChgUnitVoltL;
        private CommonCtrl.LimitTextBox txtCCChgVoltL;
        private DevComponents.DotNetBar.LabelX lblCCChgUnitVoltH;
        private CommonCtrl.LimitTextBox txtCCChgVoltH;
        private CommonCtrl.LimitTextBox txtCCChgSec;
        private CommonCtrl.LimitTextBox txtCCChgMin;
        private DevComponents.DotNetBar.LabelX lblCCChgSec;
        private DevComponents.DotNetBar.LabelX lblCCChgMin;
        private System.Windows.Forms.ToolTip toolTip1;
        private DevComponents.DotNetBar.LabelX lblCCChgVoltL;
        private DevComponents.DotNetBar.LabelX lblCCChgVoltH;
        private DevComponents.DotNetBar.LabelX lblCCChgTime;
        private DevComponents.DotNetBar.LabelX lblCCChgVoltWave;
        private DevComponents.DotNetBar.LabelX lblCCChgVoltRise;
        private DevComponents.DotNetBar.LabelX lblCCChgCurr;
        private DevComponents.DotNetBar.LabelX lblCCChgVolt;
        private DevComponents.DotNetBar.LabelX lblCCChgVoltPrtFloor;
        private DevComponents.DotNetBar.LabelX lblCCChgVoltPrt;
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
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelAdjacent;
        private DevComponents.DotNetBar.LabelX lblAdjacentVoltDrop;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private CommonCtrl.DataGridViewNF dataGridViewAdjacentVoltDrop;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCCChgVoltRiseIndex;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colCCChgVoltRiseL;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colCCChgVoltRiseH;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colCCChgVoltRiseTime;
        private DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn colCCChgVoltRiseOperator;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colCCChgVoltRiseDV;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCCChgVoltRiseFill;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCCChgVoltWaveIndex;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colCCChgVoltWaveL;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colCCChgVoltWaveH;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colCCChgVoltWaveTime;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colCCChgVoltWaveAbs;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colCCChgVoltWaveErrCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCCChgVoltWaveFill;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAdjIndex;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colAdjCapL;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colAdjCapH;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colAdjTime;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colAdjAbs;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colAdjErrCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.Panel panelDelay;
        private DevComponents.DotNetBar.LabelX lblDelayProtection;
        private DevComponents.DotNetBar.Controls.GroupPanel grpDelayProtection;
        private DevComponents.DotNetBar.LabelX lbldelayMainAuxL;
        private CommonCtrl.LimitTextBox txtdelayMainAux;
        private DevComponents.DotNetBar.LabelX lbldelayMainAux;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxFirstStepEnable;
        private DevComponents.DotNetBar.LabelX lbldelayStepL;
        private CommonCtrl.LimitTextBox txtdelayStep;
        private DevComponents.DotNetBar.LabelX lbldelayStep;
        private System.Windows.Forms.Panel panelCycleIR;
        private DevComponents.DotNetBar.LabelX lblCycleIR;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelCycleIR;
        private DevComponents.DotNetBar.LabelX lblCycleIRUnit;
        private CommonCtrl.LimitTextBox txtCycleIR;
        private DevComponents.DotNetBar.LabelX lblCycleIRValue;
        private DevComponents.DotNetBar.LabelX lblAuxDiffVoltUnit;
        private CommonCtrl.LimitTextBox txtAuxDiffVolt;
        private DevComponents.DotNetBar.LabelX lblAuxDiffVolt;
        private DevComponents.DotNetBar.LabelX lblMainAuxDiffVoltUnit;
        private CommonCtrl.LimitTextBox txtMainAuxDiffVolt;
        private DevComponents.DotNetBar.LabelX lblMainAuxDiffVolt;
        /// <summary>
        /// Starts as true and is overwritten by Init with bEnableEdit. Init then reads it, together
        /// with the single-step flag, to decide whether the delay panel is shown.
        /// </summary>
        private bool _enableEdit = true;

        /// <summary>
        /// InitializeComponent must run first, because RefreshLanguage writes to the labels,
        /// columns and tooltip that it creates.
        /// </summary>
        public TelletiaPrtCCChg()
        {
            InitializeComponent();
            RefreshLanguage();
        }
        /// <summary>
        /// Each label or column header is a Resource string, sometimes followed by the text
        /// TestSimuIni.GetMap returns for a pair of numbers and by a comparison sign such as "
        /// &gt;=" or " &lt;=". Calling this again rebuilds every text from the current resources.
        /// </summary>
        private void RefreshLanguage()
        {
            this.lblCCChgVolt.Text = Resource.outOfVoltInTimeRange;
            this.lblCCChgTime.Text = Resource.chgTime + TestSimuIni.GetMap(3, 1);
            this.lblCCChgVoltH.Text = Resource.VoltH + TestSimuIni.GetMap(3, 2) + " >=";
            this.lblCCChgVoltL.Text = Resource.VoltL + TestSimuIni.GetMap(3, 3) + " <=";
            this.lblCCChgCurr.Text = Resource.currBiasPrt;
            this.lblCCChgCurrAbs.Text = Resource.absSetting + TestSimuIni.GetMap(3, 7) + " >=";
            this.lblCCChgCurrPercent.Text = Resource.percentSetting + TestSimuIni.GetMap(3, 8) + " >=";
            // The rise-rate label joins three separate GetMap results after the resource text, one
            // after another with no separator.
            this.lblCCChgVoltRise.Text = Resource.chgVoltRiseRate + TestSimuIni.GetMap(3, 4) + TestSimuIni.GetMap(3, 5) + TestSimuIni.GetMap(3, 6);
            this.colCCChgVoltRiseIndex.HeaderText = Resource.segmentID;
            this.colCCChgVoltRiseL.HeaderText = Resource.VoltL + "(mV)";
            this.colCCChgVoltRiseH.HeaderText = Resource.VoltH + "(mv)";
            this.colCCChgVoltRiseTime.HeaderText = Resource.timeInterval + "(ms)";
            this.colCCChgVoltRiseOperator.HeaderText = Resource.LessOrLarge;
            // The V3 voltage drop label is built from the resource text, the literal "(V3)" and
            // four GetMap results. The expression continues onto the next line.
            this.lblCCChgVoltWave.Text = Resource.voltDrop + "(V3)" + TestSimuIni.GetMap(3, 9)
                + TestSimuIni.GetMap(3, 10) + TestSimuIni.GetMap(3, 11) + TestSimuIni.GetMap(3, 25);
            this.colCCChgVoltWaveIndex.HeaderText = Resource.segmentID;
            this.colCCChgVoltWaveL.HeaderText = Resource.capL + "(mAh)";
            this.colCCChgVoltWaveH.HeaderText = Resource.capH + "(mAh)";
            this.colCCChgVoltWaveAbs.HeaderText = Resource.abs + "(mV)";
            this.colCCChgVoltWaveErrCount.HeaderText = Resource.errCount;
            this.colCCChgVoltWaveTime.HeaderText = Resource.timeInterval + "(ms)";

            // The V4 label takes one GetMap suffix. The floor label below takes its suffix from a
            // different first argument, 6 instead of 3.
            this.lblCCChgVoltPrt.Text = Resource.voltageDrop + "(V4)" + TestSimuIni.GetMap(3, 31);
            this.lblCCChgVoltPrtAbs.Text = Resource.abs + " >=";
            this.lblCCChgVoltPrtFloor.Text = Resource.VoltBiasPrtWholeFloor + TestSimuIni.GetMap(6, 12);
            this.lblCCChgVoltAbsFloor.Text = Resource.abs + " >=";
            this.checkBoxCCChgOpenBed.Text = Resource.openBed;

            // The temperature (T4) and pressure (P2) labels follow the same pattern: resource
            // text, a literal tag, then one GetMap suffix.
            this.lblTempWorkRise.Text = Resource.tempWorkRise + "(T4)" + TestSimuIni.GetMap(8, 9);
            this.lblTempRise.Text = Resource.tempRise + " >=";
            this.lblPressWorkRise.Text = Resource.pressWorkRise + "(P2)" + TestSimuIni.GetMap(8, 11);
            this.lblPressRise.Text = Resource.pressRise + " >=";
            this.lblCurrSave.Text = Resource.currSavePrt;
            this.checkBoxCurrSave.Text = Resource.currNegative + TestSimuIni.GetMap(9, 23);

            // The adjacent voltage drop grid uses the same header set as the V3 wave grid:
            // segment, capacity low/high in mAh, interval in ms, abs in mV, and error count.
            this.lblAdjacentVoltDrop.Text = Resource.AdjVoltDrop + TestSimuIni.GetMap(10, 18);
            this.colAdjIndex.HeaderText = Resource.segmentID;
            this.colAdjCapL.HeaderText = Resource.capL + "(mAh)";
            this.colAdjCapH.HeaderText = Resource.capH + "(mAh)";
            this.colAdjAbs.HeaderText = Resource.abs + "(mV)";
            this.colAdjErrCount.HeaderText = Resource.errCount;
            this.colAdjTime.HeaderText = Resource.timeInterval + "(ms)";
            this.lblDelayProtection.Text = Resource.delayPrt;
            this.checkBoxFirstStepEnable.Text = Resource.validInFirstStep;
            this.lbldelayStep.Text = Resource.delayStep + TestSimuIni.GetMap(4, 26);
            this.lbldelayMainAux.Text = Resource.delayMainAux + TestSimuIni.GetMap(4, 25);
            this.lblAuxDiffVolt.Text = Resource.auxDiffVolt; //辅助压差
            this.lblMainAuxDiffVolt.Text = Resource.mainAuxDiffVolt;//与主辅压差
            this.lblCycleIR.Text = Resource.cycleIR;    //循环内阻保护
            this.lblCycleIRValue.Text = Resource.cycleIRValue;  //循环内阻变化值保护

            // Tooltips are cleared first, so that on a repeat call no control keeps a tooltip this
            // method no longer assigns.
            this.toolTip1.RemoveAll();
            this.toolTip1.SetToolTip(lblCCChgVolt, Resource.CCChgVoltTip);
            this.toolTip1.SetToolTip(lblCCChgTime, Resource.CCChgTimeTip);
            this.toolTip1.SetToolTip(lblCCChgVoltH, Resource.CCChgVoltHTip);
            this.toolTip1.SetToolTip(lblCCChgVoltL, Resource.CCChgVoltLTip);
            this.toolTip1.SetToolTip(lblCCChgCurr, Resource.CCChgCurrTip);
            this.toolTip1.SetToolTip(lblCCChgCurrAbs, Resource.CCChgCurrAbsTip);
            this.toolTip1.SetToolTip(lblCCChgCurrPercent, Resource.CCChgCurrPercentTip);
            this.toolTip1.SetToolTip(lblCCChgVoltRise, Resource.CCChgVoltRiseTip);
            this.toolTip1.SetToolTip(lblCCChgVoltWave, Resource.CCChgVoltWaveTip);
            this.toolTip1.SetToolTip(lblCCChgVoltPrt, Resource.CCChgVoltPrtTip);
            this.toolTip1.SetToolTip(lblCCChgVoltPrtAbs, Resource.CCChgVoltPrtAbs);
            this.toolTip1.SetToolTip(lblCCChgVoltPrtFloor, Resource.CCChgVoltPrtFloorTip);
            // The floor's abs label reuses the floor group's tooltip instead of having its own
            // resource.
            this.toolTip1.SetToolTip(lblCCChgVoltAbsFloor, Resource.CCChgVoltPrtFloorTip);
            this.toolTip1.SetToolTip(checkBoxCCChgOpenBed, Resource.CCChgOpenBedTip);
            this.toolTip1.SetToolTip(lblTempWorkRise, Resource.tempWorkCCTip);
            this.toolTip1.SetToolTip(lblPressWorkRise, Resource.pressWorkCCTip);
            this.toolTip1.SetToolTip(lblCurrSave, Resource.CurrSave);
        }
        // 初始化，ATL的内容特殊处理
        public void Init(bool bEnableEdit, bool bSingleStep, SystemSet.StartMode startMode)
        {
            // Stored before any visibility change. Only the Telletia check just below reads it
            // here.
            _startMode = startMode;
            // Outside Telletia start modes the voltage drop time column and the whole adjacent
            // voltage drop panel are hidden; their values are still filled by SetCCChg.
            if (!SystemSet.IsTelletia(startMode))
            {
                this.colCCChgVoltWaveTime.Visible = false;
                this.panelAdjacent.Visible = false;
            }
            // In single-step mode the cycle internal-resistance group and its heading label are
            // hidden.
            if (bSingleStep)
            {
                this.groupPanelCycleIR.Visible = false;
                this.lblCycleIR.Visible = false;
            }
            _enableEdit = bEnableEdit; //恒流充电页面是否可以编辑
            // All three grids get the same fixed row count. Row i has its first cell set to i + 1,
            // so the rows read 1, 2, 3.
            int rowNum = 3;
            //防止分段不在1-3中显示异常的问题，直接限制总分段数 SWBT-9961
            dataGridViewCCChgVoltRise.RowCount = rowNum;
            // The wave and adjacent grids are resized the same way as the rise grid, even when the
            // adjacent panel was hidden above.
            dataGridViewCCChgVoltWave.RowCount = rowNum;
            dataGridViewAdjacentVoltDrop.RowCount = rowNum;
            var dgs = new List<DataGridViewNF>();
            dgs.Add(dataGridViewCCChgVoltRise);
            dgs.Add(dataGridViewCCChgVoltWave);
            dgs.Add(dataGridViewAdjacentVoltDrop);
            // For each row index, every grid that has at least one column gets its index cell
            // written. The ColumnCount check avoids indexing Cells[0] on a grid without columns.
            // For example, index 0 writes 1 into row 0 of each of the three grids.
            for (int index = 0; index < rowNum; index++)
            {
                foreach (var da in dgs)
                {
                    if (da.ColumnCount > 0)
                        da.Rows[index].Cells[0].Value = index + 1;
                }
            }

            // When editing is off, each text box and check box is disabled and the three grids are
            // made read-only. Visibility is not changed here, so the values stay readable.
            if (!bEnableEdit)
            {
                this.txtCCChgMin.Enabled = false;
                this.txtCCChgSec.Enabled = false;
                this.txtCCChgVoltH.Enabled = false;
                this.txtCCChgVoltL.Enabled = false;
                this.txtCCChgCurrAbs.Enabled = false;
                this.txtCCChgCurrPercent.Enabled = false;
                this.dataGridViewCCChgVoltRise.ReadOnly = true;
                this.dataGridViewCCChgVoltWave.ReadOnly = true;
                this.dataGridViewAdjacentVoltDrop.ReadOnly = true;
                this.txtCCChgVoltPrt.Enabled = false;
                this.txtCCChgVoltPrtFloor.Enabled = false;
                this.checkBoxCCChgOpenBed.Enabled = false;
                this.txtTempRise.Enabled = false;
                this.txtPressRise.Enabled = false;
                this.checkBoxCurrSave.Enabled = false;
                this.checkBoxFirstStepEnable.Enabled = false;
                this.txtdelayStep.Enabled = false;
                this.txtdelayMainAux.Enabled = false;


                this.txtCycleIR.Enabled = false;
                this.txtAuxDiffVolt.Enabled = false;
                this.txtMainAuxDiffVolt.Enabled = false;
            }
            // _enableEdit was just assigned from bEnableEdit, so the delay panel is hidden when
            // either editing is off or the page is in single-step mode.
            if (!_enableEdit || bSingleStep)
            {
                this.panelDelay.Visible = false;
            }
        }
        //显示恒流充电值
        public void SetCCChg(Common.TelletiaPrtCCChg CCChg, int nCurrRange/*电流档位*/)
        {
            //恒流充电时间：分秒
            if (!string.IsNullOrWhiteSpace(CCChg.chg_time))
            {
                // chg_time holds milliseconds. It is split into whole minutes and leftover
                // seconds, and any leftover milliseconds are dropped. For example, "125000" gives
                // 125 seconds, so sec = 5 and min = 2. If the parse fails, ms stays 0.
                long ms = 0;
                long.TryParse(CCChg.chg_time, out ms);
                long second = ms / 1000;
                int sec = (int)(second % 60);
                second = second / 60;
                int min = (int)(second);
                // A part equal to zero is not written, so that box keeps whatever text it already
                // had. For example, "120000" writes 2 minutes and leaves the seconds box
                // untouched.
                if (min != 0)
                {
                    this.txtCCChgMin.Text = min.ToString();
                }
                if (sec != 0)
                {
                    this.txtCCChgSec.Text = sec.ToString();
                }
            }
            else
            {
                // A null, empty or whitespace time clears both boxes.
                this.txtCCChgMin.Text = "";
                this.txtCCChgSec.Text = "";
            }

            //中高端夹具 夹具高压变为 V1H
            TelletiaPrtData.SetText(CCChg.prtTelletiaVoltH, txtCCChgVoltH, Unit.UnitIndex.VoltL, nCurrRange);
            // The low limit is formatted with the same VoltL unit index and current range as the
            // high limit above.
            TelletiaPrtData.SetText(CCChg.prtTelletiaVoltL, txtCCChgVoltL, Unit.UnitIndex.VoltL, nCurrRange);
            // The absolute and percent current values are passed together in one call, each paired
            // with its own text box, using the Curr1 unit index.
            TelletiaPrtData.SetText(CCChg.prtCurrAbs, txtCCChgCurrAbs, CCChg.prtCurrPercent, txtCCChgCurrPercent, Unit.UnitIndex.Curr1, nCurrRange);
            // The three rise-rate sections go in as a list in order 1, 2, 3, to match the three
            // numbered rows Init created.
            TelletiaPrtData.SetVoltSection(new List<Common.TelletiaVoltSectionPrt>()
            {
                CCChg.chgVoltRiseSpeed1,
                CCChg.chgVoltRiseSpeed2,
                CCChg.chgVoltRiseSpeed3
            }, dataGridViewCCChgVoltRise);
            // The three V3 wave sections are passed in the same fixed order as the rise sections,
            // with Unit.type.Vocv as the unit type.
            TelletiaPrtData.SetWave(new List<Common.TelletiaWaveSectionPrt>()
            {
                CCChg.voltWaveBias1,
                CCChg.voltWaveBias2,
                CCChg.voltWaveBias3
            }, dataGridViewCCChgVoltWave, Unit.type.Vocv);
            // The error count comes from a separate field and is written into the same wave grid
            // after SetWave has filled it.
            TelletiaPrtData.SetErrCount(CCChg.VoltDropErrCount, dataGridViewCCChgVoltWave);
            // The adjacent voltage drop list is passed as it is stored, instead of as a fixed
            // three-element list. Its grid was sized to three rows in Init.
            TelletiaPrtData.SetWave(CCChg.ListAdjacentVoltDrop, dataGridViewAdjacentVoltDrop, Unit.type.Vocv);
            // The V4 voltage drop value uses the VoltL unit index, like the other voltage text
            // boxes.
            TelletiaPrtData.SetText(CCChg.prtVoltDrop, txtCCChgVoltPrt, Unit.UnitIndex.VoltL, nCurrRange);

            // One call sets both the floor voltage text box and the open-bed check box, from the
            // voltage-change value and its flag.
            TelletiaPrtData.SetTest(CCChg.VoltChange, CCChg.OpenNeedleBedWhenVoltChange, txtCCChgVoltPrtFloor, checkBoxCCChgOpenBed, Unit.UnitIndex.VoltL, nCurrRange);

            // Temperature rise and pressure rise use their own unit indexes, TempTran and
            // Pressure, but the same current range.
            TelletiaPrtData.SetText(CCChg.T4Temp, this.txtTempRise, Unit.UnitIndex.TempTran, nCurrRange);
            TelletiaPrtData.SetText(CCChg.P2Press, this.txtPressRise, Unit.UnitIndex.Pressure, nCurrRange);
            // Only the exact string "1" checks the box. Null, "0" or any other text leaves it
            // unchecked.
            if (CCChg.PrtCurrSafe == "1")
            {
                this.checkBoxCurrSave.Checked = true;
            }
            else
            {
                this.checkBoxCurrSave.Checked = false;
            }
            // The first-step delay flag uses the same rule: only "1" checks the box.
            if (CCChg.fristDelayEnable == "1")
            {
                this.checkBoxFirstStepEnable.Checked = true;
            }
            else
            {
                this.checkBoxFirstStepEnable.Checked = false;
            }
            // Both delay values are formatted with the Chg_Time unit index.
            TelletiaPrtData.SetText(CCChg.delayStep, txtdelayStep, Unit.UnitIndex.Chg_Time, nCurrRange);
            TelletiaPrtData.SetText(CCChg.delayMainAux, txtdelayMainAux, Unit.UnitIndex.Chg_Time, nCurrRange);
            // The cycle internal-resistance value is formatted with the PHASE unit index. The two
            // voltage-difference values after it use VoltL.
            TelletiaPrtData.SetText(CCChg.cycleIR, txtCycleIR, Unit.UnitIndex.PHASE, nCurrRange);
            TelletiaPrtData.SetText(CCChg.auxDiffVolt, txtAuxDiffVolt, Unit.UnitIndex.VoltL, nCurrRange);
            TelletiaPrtData.SetText(CCChg.mainAuxDiffVolt, txtMainAuxDiffVolt, Unit.UnitIndex.VoltL, nCurrRange);
        }
    }


}
