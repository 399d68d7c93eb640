/*
 * Colors the cells of the step grid row by row, according to the step type each row holds. The
 * public InitStepBackgroundColor walks every row. The private overload with the same name reads
 * one row's type through GetStepType and dispatches to one per-type method. Each per-type method
 * asks GetBackColor and GetForeColor for that type's color pair, then applies it cell by cell
 * through SetColor, using the shared _disableColor for columns that step type does not use. Two
 * pieces of shared state steer the result: _rateType picks which current column a constant-current
 * type colors, and _stepCount decides whether the first row's type cell is reset.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;
using CommonCtrl;
using static Common.Step;

namespace Steps
{
    public partial class StepListWnd : Form
    {
        SysConfigParam _sysConfig;
        float _currRange;
        int _voltRange;
        bool _isStepChanged;
        bool _isLoading;
        UserControl _editCtrl;
        /// <summary>
        /// Read by InitStepBackgroundColor: when it is zero, the first grid row's type cell is
        /// given a white background instead of a step-type color.
        /// </summary>
        int _stepCount;
        int _currStepID;
        bool _isSimpleEditMode;


        DataGridViewCell _lastCell;

        private IContainer components;
        private DataGridViewNF dataGridView1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem MenuItemInsert;
        private ToolStripMenuItem MenuItemClear;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem MenuItemCopy;
        private ToolStripMenuItem MenuItemPause;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem MenuItemShowAll;
        private ToolStripMenuItem MenuItemDelete;
        private ImageList imageList1;
        /// <summary>
        /// Every per-type coloring method addresses cells through these column fields' Index
        /// values, never through hard-coded positions, so the layouts below follow the columns
        /// wherever they sit in the grid.
        /// </summary>
        private DataGridViewTextBoxColumn colStepID;
        private DataGridViewComboBoxColumn colStepType;
        private DataGridViewTextBoxColumn colStepValue;
        private TextColumn colTime;
        private TextColumn colVolt;
        private TextColumn colCurr;
        private TextColumn colCurrRate;
        private TextColumn colCutoffVolt;
        private TextColumn colCutoffCurr;
        private TextColumn colCap;
        private DataGridViewTextBoxColumn colCutoff;
        private DataGridViewComboBoxColumn colExtraOperation;
        private DataGridViewTextBoxColumn colOther;

        /// <summary>
        /// 清除设置步背景颜色
        /// </summary>
        public void InitStepBackgroundColor()
        {
            // Repaints the whole grid in one pass, not just the rows up to _stepCount. Each row's
            // colors are set from scratch from that row's own type, so calling this again with
            // unchanged data gives the same result.
            for (int i = 0; i < dataGridView1.RowCount; i++)
            {
                InitStepBackgroundColor(i);
            }

            // With no steps, the first row's type cell is reset after the loop has colored it. It
            // gets a white background, the grid's default text color and false for both flags.
            // This branch indexes Rows[0], so it expects the grid to have at least one row.
            if (_stepCount == 0)
            {
                SetColor(dataGridView1.Rows[0].Cells[colStepType.Index], false, Color.White, dataGridView1.DefaultCellStyle.ForeColor, false);
            }
        }

        /// <summary>
        /// 设置步背景颜色
        /// </summary>
        /// <param name="nRow">行</param>
        private void InitStepBackgroundColor(int nRow)
        {
            // Out-of-range rows are ignored without error. For example, with RowCount 5, nRow 5 or
            // -1 returns at once and nothing is colored.
            if(nRow < 0 || nRow >= dataGridView1.RowCount)
            {
                return;
            }
            DataGridViewRow row = dataGridView1.Rows[nRow];

            // One case per step type, each calling its own layout method. Any type without a case,
            // including whatever GetStepType returns for an unset row, falls to the default at the
            // end.
            switch (GetStepType(nRow))
            {
                // Charge and discharge variants of the same regulation mode go to separate
                // methods, but those methods apply identical cell layouts and differ only in the
                // step type they pass to GetBackColor and GetForeColor.
                case StepType.type.StepTypeCCChg: 
                    InitBackgroundCCChg(row);
                    break;
                case StepType.type.StepTypeCCDchg:
                    InitBackgroundCCDChg(row);
                    break;
                case StepType.type.StepTypeCVChg: 
                    InitBackgroundCVChg(row);
                    break;
                case StepType.type.StepTypeCCCVChg: 
                    InitBackgroundCCCVChg(row);
                    break;
                case StepType.type.StepTypeCCCVDChg:
                    InitBackgroundCCCVDChg(row);
                    break;
                case StepType.type.StepTypeCPChg: 
                    InitBackgroundCPChg(row);
                    break;
                case StepType.type.StepTypeCPDchg:
                    InitBackgroundCPDChg(row);
                    break;

                case StepType.type.StepTypeCRChg: 
                    InitBackgroundCRChg(row);
                    break;
                case StepType.type.StepTypeCRDchg:
                    InitBackgroundCRDChg(row);
                    break;
                case StepType.type.StepTypePulse:    
                    InitBackgroundPulse(row);
                    break;
                case StepType.type.StepTypeIR: 
                    InitBackgroundIR(row);
                    break;
                case StepType.type.StepTypeRest:
                    InitBackgroundRest(row);
                    break;
                case StepType.type.StepTypeCPCVChg:
                    InitBackgroundCPCVChg(row);
                    break;
                case StepType.type.StepTypeCPCVDchg:
                    InitBackgroundCPCVDChg(row);
                    break;
                case StepType.type.StepTypeSim: 
                    InitBackgroundSim(row);
                    break;
                case StepType.type.StepTypePause:
                    InitBackgroundPause(row); 
                    break;
                case StepType.type.StepTypeCycle:
                    InitBackgroundCycle(row);
                    break;
                case StepType.type.StepTypeEnd:
                    InitBackgroundEnd(row);
                    break;
                case StepType.type.StepTypeCutoff:
                    InitBackgroundCutooff(row);
                    break;
                // The fallback for any type not matched above, so every in-range row gets some
                // coloring.
                default: 
                    InitStepBackgroundColorNone(row); 
                    break;

            }
        }

        /// <summary>
        /// 初始化恒流充电背景色
        /// </summary>
        /// <param name="row">行</param>
        private void InitBackgroundCCChg(DataGridViewRow row)
        {
            // The colors come from the step type, not from the row. All constant-current charge
            // rows share one background and one text color.
            Color color = GetBackColor(StepType.type.StepTypeCCChg);
            Color foreColor = GetForeColor(StepType.type.StepTypeCCChg);
            // The step ID cell gets _disableColor with the last flag true, as it does in every
            // per-type method in this class. The second flag is true in every SetColor call these
            // methods make.
            SetColor(row.Cells[colStepID.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colStepType.Index], true, color, foreColor, false);
            SetColor(row.Cells[colStepValue.Index], true, color, foreColor, false);
            SetColor(row.Cells[colCutoff.Index], true, color, foreColor, false);
            SetColor(row.Cells[colOther.Index], true, color, foreColor, true);
            SetColor(row.Cells[colExtraOperation.Index], true, color, foreColor, false);
            SetColor(row.Cells[colTime.Index], true, color, foreColor, false);
            // Constant-current steps leave the voltage column on _disableColor with the last flag
            // true. The voltage cell is colored only for the CV-based layouts, Pulse and Sim.
            SetColor(row.Cells[colVolt.Index], true, _disableColor, foreColor, true);
            // Exactly one of the two current columns receives the step color. If
            // IsRateModee(_rateType) is true, CurrRate is colored and Curr is disabled; otherwise
            // Curr is colored and CurrRate is disabled. Changing _rateType therefore needs this
            // repaint to move the highlight.
            if (Step.IsRateModee(_rateType))
            {
                SetColor(row.Cells[colCurr.Index], true, _disableColor, foreColor, true);
                SetColor(row.Cells[colCurrRate.Index], true, color, foreColor, false);
            }
            else
            {
                SetColor(row.Cells[colCurr.Index], true, color, foreColor, false);
                SetColor(row.Cells[colCurrRate.Index], true, _disableColor, foreColor, true);
            }

            // Among the cutoff columns, constant-current steps color cutoff voltage and capacity
            // and disable cutoff current. The CV-based layouts use the opposite cutoff pair.
            SetColor(row.Cells[colCutoffVolt.Index], true, color, foreColor, false);
            SetColor(row.Cells[colCutoffCurr.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colCap.Index], true, color, foreColor, false);
        }

        /// <summary>
        /// 初始化恒流放电背景色
        /// </summary>
        /// <param name="row">行</param>
        private void InitBackgroundCCDChg(DataGridViewRow row)
        {
            // Uses the same cell layout as InitBackgroundCCChg, including the rate-mode branch.
            // Only the step type passed for the colors differs, so a layout change made to one
            // should be made to both.
            Color color = GetBackColor(StepType.type.StepTypeCCDchg);
            Color foreColor = GetForeColor(StepType.type.StepTypeCCDchg);
            SetColor(row.Cells[colStepID.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colStepType.Index], true, color, foreColor, false);
            SetColor(row.Cells[colStepValue.Index], true, color, foreColor, false);
            SetColor(row.Cells[colCutoff.Index], true, color, foreColor, false);
            SetColor(row.Cells[colOther.Index], true, color, foreColor, true);
            SetColor(row.Cells[colExtraOperation.Index], true, color, foreColor, false);
            SetColor(row.Cells[colTime.Index], true, color, foreColor, false);
            SetColor(row.Cells[colVolt.Index], true, _disableColor, foreColor, true);
            // Same rate-mode choice as for constant-current charge: the column being entered (Curr
            // or CurrRate) gets the step color and the other is disabled.
            if (Step.IsRateModee(_rateType))
            {
                SetColor(row.Cells[colCurr.Index], true, _disableColor, foreColor, true);
                SetColor(row.Cells[colCurrRate.Index], true, color, foreColor, false);
            }
            else
            {
                SetColor(row.Cells[colCurr.Index], true, color, foreColor, false);
                SetColor(row.Cells[colCurrRate.Index], true, _disableColor, foreColor, true);
            }

            SetColor(row.Cells[colCutoffVolt.Index], true, color, foreColor, false);
            SetColor(row.Cells[colCutoffCurr.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colCap.Index], true, color, foreColor, false);
        }

        /// <summary>
        /// 初始化恒压充电背景色
        /// </summary>
        /// <param name="row">行</param>
        private void InitBackgroundCVChg(DataGridViewRow row)
        {
            // Constant-voltage layout: the voltage cell is colored and both current columns are
            // disabled with no rate-mode branch. On the cutoff side, cutoff voltage is disabled
            // while cutoff current and capacity are colored.
            Color color = GetBackColor(StepType.type.StepTypeCVChg);
            Color foreColor = GetForeColor(StepType.type.StepTypeCVChg);
            SetColor(row.Cells[colStepID.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colStepType.Index], true, color, foreColor, false);
            SetColor(row.Cells[colStepValue.Index], true, color, foreColor, false);
            SetColor(row.Cells[colCutoff.Index], true, color, foreColor, false);
            SetColor(row.Cells[colOther.Index], true, color, foreColor, true);
            SetColor(row.Cells[colExtraOperation.Index], true, color, foreColor, false);
            SetColor(row.Cells[colTime.Index], true, color, foreColor, false);
            // Here the voltage column carries the step color with the last flag false, unlike the
            // constant-current layouts where it is disabled.
            SetColor(row.Cells[colVolt.Index], true, color, foreColor, false);
            SetColor(row.Cells[colCurr.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colCurrRate.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colCutoffVolt.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colCutoffCurr.Index], true, color, foreColor, false);
            SetColor(row.Cells[colCap.Index], true, color, foreColor, false);
        }



        /// <summary>
        /// 初始化恒流恒压充电背景色
        /// </summary>
        /// <param name="row">行</param>
        private void InitBackgroundCCCVChg(DataGridViewRow row)
        {
            // Combines the two modes: the voltage column is colored as in constant voltage, and
            // the current columns follow the rate-mode branch as in constant current.
            Color color = GetBackColor(StepType.type.StepTypeCCCVChg);
            Color foreColor = GetForeColor(StepType.type.StepTypeCCCVChg);
            SetColor(row.Cells[colStepID.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colStepType.Index], true, color, foreColor, false);
            SetColor(row.Cells[colStepValue.Index], true, color, foreColor, false);
            SetColor(row.Cells[colCutoff.Index], true, color, foreColor, false);
            SetColor(row.Cells[colOther.Index], true, color, foreColor, true);
            SetColor(row.Cells[colExtraOperation.Index], true, color, foreColor, false);
            SetColor(row.Cells[colTime.Index], true, color, foreColor, false);
            SetColor(row.Cells[colVolt.Index], true, color, foreColor, false);
            // Choose between Curr and CurrRate the same way as the constant-current methods. For
            // example, when IsRateModee(_rateType) returns true, only CurrRate is colored.
            if (Step.IsRateModee(_rateType))
            {
                SetColor(row.Cells[colCurr.Index], true, _disableColor, foreColor, true);
                SetColor(row.Cells[colCurrRate.Index], true, color, foreColor, false);
            }
            else
            {
                SetColor(row.Cells[colCurr.Index], true, color, foreColor, false);
                SetColor(row.Cells[colCurrRate.Index], true, _disableColor, foreColor, true);
            }

            // The cutoff side matches constant voltage: cutoff voltage is disabled, while cutoff
            // current and capacity keep the step color.
            SetColor(row.Cells[colCutoffVolt.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colCutoffCurr.Index], true, color, foreColor, false);
            SetColor(row.Cells[colCap.Index], true, color, foreColor, false);
        }

        /// <summary>
        /// 初始化恒流恒压放电背景色
        /// </summary>
        /// <param name="row">行</param>
        private void InitBackgroundCCCVDChg(DataGridViewRow row)
        {
            // Same layout as InitBackgroundCCCVChg, with colors taken from the constant-current
            // constant-voltage discharge type.
            Color color = GetBackColor(StepType.type.StepTypeCCCVDChg);
            Color foreColor = GetForeColor(StepType.type.StepTypeCCCVDChg);
            SetColor(row.Cells[colStepID.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colStepType.Index], true, color, foreColor, false);
            SetColor(row.Cells[colStepValue.Index], true, color, foreColor, false);
            SetColor(row.Cells[colCutoff.Index], true, color, foreColor, false);
            SetColor(row.Cells[colOther.Index], true, color, foreColor, true);
            SetColor(row.Cells[colExtraOperation.Index], true, color, foreColor, false);
            SetColor(row.Cells[colTime.Index], true, color, foreColor, false);
            SetColor(row.Cells[colVolt.Index], true, color, foreColor, false);
            // Same rate-mode choice as the charge variant, so Curr and CurrRate are never both
            // colored for this type.
            if (Step.IsRateModee(_rateType))
            {
                SetColor(row.Cells[colCurr.Index], true, _disableColor, foreColor, true);
                SetColor(row.Cells[colCurrRate.Index], true, color, foreColor, false);
            }
            else
            {
                SetColor(row.Cells[colCurr.Index], true, color, foreColor, false);
                SetColor(row.Cells[colCurrRate.Index], true, _disableColor, foreColor, true);
            }

            SetColor(row.Cells[colCutoffVolt.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colCutoffCurr.Index], true, color, foreColor, false);
            SetColor(row.Cells[colCap.Index], true, color, foreColor, false);
        }

        /// <summary>
        /// 初始化恒功率充电背景色
        /// </summary>
        /// <param name="row">行</param>
        private void InitBackgroundCPChg(DataGridViewRow row)
        {
            // Constant-power layout: voltage, current and current-rate are all disabled with no
            // rate-mode branch. Cutoff voltage, cutoff current and capacity all keep the step
            // color.
            Color color = GetBackColor(StepType.type.StepTypeCPChg);
            Color foreColor = GetForeColor(StepType.type.StepTypeCPChg);
            SetColor(row.Cells[colStepID.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colStepType.Index], true, color, foreColor, false);
            SetColor(row.Cells[colStepValue.Index], true, color, foreColor, false);
            SetColor(row.Cells[colCutoff.Index], true, color, foreColor, false);
            SetColor(row.Cells[colOther.Index], true, color, foreColor, true);
            SetColor(row.Cells[colExtraOperation.Index], true, color, foreColor, false);
            SetColor(row.Cells[colTime.Index], true, color, foreColor, false);
            // These three disabled cells keep the step's text color on the disabled background,
            // unlike the Rest and Pause value cells whose text is also set to _disableColor.
            SetColor(row.Cells[colVolt.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colCurr.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colCurrRate.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colCutoffVolt.Index], true, color, foreColor, false);
            SetColor(row.Cells[colCutoffCurr.Index], true, color, foreColor, false);
            SetColor(row.Cells[colCap.Index], true, color, foreColor, false);
        }

        /// <summary>
        /// 初始化恒功率放电背景色
        /// </summary>
        /// <param name="row">行</param>
        private void InitBackgroundCPDChg(DataGridViewRow row)
        {
            // Same layout as InitBackgroundCPChg. Only the step type used to look up the
            // background and text colors differs.
            Color color = GetBackColor(StepType.type.StepTypeCPDchg);
            Color foreColor = GetForeColor(StepType.type.StepTypeCPDchg);
            SetColor(row.Cells[colStepID.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colStepType.Index], true, color, foreColor, false);
            SetColor(row.Cells[colStepValue.Index], true, color, foreColor, false);
            SetColor(row.Cells[colCutoff.Index], true, color, foreColor, false);
            SetColor(row.Cells[colOther.Index], true, color, foreColor, true);
            SetColor(row.Cells[colExtraOperation.Index], true, color, foreColor, false);
            SetColor(row.Cells[colTime.Index], true, color, foreColor, false);
            SetColor(row.Cells[colVolt.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colCurr.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colCurrRate.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colCutoffVolt.Index], true, color, foreColor, false);
            SetColor(row.Cells[colCutoffCurr.Index], true, color, foreColor, false);
            SetColor(row.Cells[colCap.Index], true, color, foreColor, false);
        }

        /// <summary>
        /// 初始化恒阻充电背景色
        /// </summary>
        /// <param name="row">行</param>
        private void InitBackgroundCRChg(DataGridViewRow row)
        {
            // Constant-resistance steps use exactly the same cell layout as constant-power steps:
            // the three voltage and current columns are disabled and all three cutoff columns are
            // colored.
            Color color = GetBackColor(StepType.type.StepTypeCRChg);
            Color foreColor = GetForeColor(StepType.type.StepTypeCRChg);
            SetColor(row.Cells[colStepID.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colStepType.Index], true, color, foreColor, false);
            SetColor(row.Cells[colStepValue.Index], true, color, foreColor, false);
            SetColor(row.Cells[colCutoff.Index], true, color, foreColor, false);
            SetColor(row.Cells[colOther.Index], true, color, foreColor, true);
            SetColor(row.Cells[colExtraOperation.Index], true, color, foreColor, false);
            SetColor(row.Cells[colTime.Index], true, color, foreColor, false);
            SetColor(row.Cells[colVolt.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colCurr.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colCurrRate.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colCutoffVolt.Index], true, color, foreColor, false);
            SetColor(row.Cells[colCutoffCurr.Index], true, color, foreColor, false);
            SetColor(row.Cells[colCap.Index], true, color, foreColor, false);
        }

        /// <summary>
        /// 初始化恒阻放电背景色
        /// </summary>
        /// <param name="row">行</param>
        private void InitBackgroundCRDChg(DataGridViewRow row)
        {
            // Same layout as InitBackgroundCRChg, with the discharge type's colors.
            Color color = GetBackColor(StepType.type.StepTypeCRDchg);
            Color foreColor = GetForeColor(StepType.type.StepTypeCRDchg);
            SetColor(row.Cells[colStepID.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colStepType.Index], true, color, foreColor, false);
            SetColor(row.Cells[colStepValue.Index], true, color, foreColor, false);
            SetColor(row.Cells[colCutoff.Index], true, color, foreColor, false);
            SetColor(row.Cells[colOther.Index], true, color, foreColor, true);
            SetColor(row.Cells[colExtraOperation.Index], true, color, foreColor, false);
            SetColor(row.Cells[colTime.Index], true, color, foreColor, false);
            SetColor(row.Cells[colVolt.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colCurr.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colCurrRate.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colCutoffVolt.Index], true, color, foreColor, false);
            SetColor(row.Cells[colCutoffCurr.Index], true, color, foreColor, false);
            SetColor(row.Cells[colCap.Index], true, color, foreColor, false);
        }

        /// <summary>
        /// 初始化脉冲背景色
        /// </summary>
        /// <param name="row">行</param>
        private void InitBackgroundPulse(DataGridViewRow row)
        {
            // Pulse layout: the value, time and voltage cells keep the step color but are passed
            // true as the last flag. Every cutoff column and both current columns are disabled.
            Color color = GetBackColor(StepType.type.StepTypePulse);
            Color foreColor = GetForeColor(StepType.type.StepTypePulse);
            SetColor(row.Cells[colStepID.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colStepType.Index], true, color, foreColor, false);
            // Unlike the constant-mode layouts, the step value cell here gets the step color
            // together with a true last flag, the same combination the Other column gets in every
            // layout.
            SetColor(row.Cells[colStepValue.Index], true, color, foreColor, true);
            SetColor(row.Cells[colCutoff.Index], true, color, foreColor, false);
            SetColor(row.Cells[colOther.Index], true, color, foreColor, true);
            SetColor(row.Cells[colExtraOperation.Index], true, color, foreColor, false);
            SetColor(row.Cells[colTime.Index], true, color, foreColor, true);
            SetColor(row.Cells[colVolt.Index], true, color, foreColor, true);
            // Current, current-rate, all cutoff columns and capacity all fall back to
            // _disableColor for pulse rows.
            SetColor(row.Cells[colCurr.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colCurrRate.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colCutoffVolt.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colCutoffCurr.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colCap.Index], true, _disableColor, foreColor, true);
        }

        /// <summary>
        /// 初始化内阻背景色
        /// </summary>
        /// <param name="row">行</param>
        private void InitBackgroundIR(DataGridViewRow row)
        {
            // Internal-resistance layout: the value and time cells keep the step color with the
            // last flag true. Voltage, both current columns, both cutoff columns and capacity are
            // all disabled.
            Color color = GetBackColor(StepType.type.StepTypeIR);
            Color foreColor = GetForeColor(StepType.type.StepTypeIR);
            SetColor(row.Cells[colStepID.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colStepType.Index], true, color, foreColor, false);
            SetColor(row.Cells[colStepValue.Index], true, color, foreColor, true);
            SetColor(row.Cells[colCutoff.Index], true, color, foreColor, false);
            SetColor(row.Cells[colOther.Index], true, color, foreColor, true);
            SetColor(row.Cells[colExtraOperation.Index], true, color, foreColor, false);
            SetColor(row.Cells[colTime.Index], true, color, foreColor, true);
            // Unlike Pulse, the voltage cell is disabled here, so only the type, value, cutoff,
            // other, extra-operation and time cells show the IR color.
            SetColor(row.Cells[colVolt.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colCurr.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colCurrRate.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colCutoffVolt.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colCutoffCurr.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colCap.Index], true, _disableColor, foreColor, true);
        }

        /// <summary>
        /// 初始化搁置背景色
        /// </summary>
        /// <param name="row">行</param>
        private void InitBackgroundRest(DataGridViewRow row)
        {
            // Rest layout: the time cell keeps the step color with the last flag false. All
            // electrical columns and all cutoff and capacity columns are disabled.
            Color color = GetBackColor(StepType.type.StepTypeRest);
            Color foreColor = GetForeColor(StepType.type.StepTypeRest);
            SetColor(row.Cells[colStepID.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colStepType.Index], true, color, foreColor, false);
            // Both background and text are _disableColor, so any text left in the value cell is
            // drawn in the same color as its background and does not stand out.
            SetColor(row.Cells[colStepValue.Index], true, _disableColor, _disableColor, true);
            SetColor(row.Cells[colCutoff.Index], true, color, foreColor, false);
            SetColor(row.Cells[colOther.Index], true, color, foreColor, true);
            SetColor(row.Cells[colExtraOperation.Index], true, color, foreColor, false);
            SetColor(row.Cells[colTime.Index], true, color, foreColor, false);
            // Voltage through capacity are all disabled for rest rows but keep the step's text
            // color, unlike the value cell above.
            SetColor(row.Cells[colVolt.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colCurr.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colCurrRate.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colCutoffVolt.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colCutoffCurr.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colCap.Index], true, _disableColor, foreColor, true);
        }

        /// <summary>
        /// 初始化恒功率恒压充电背景色
        /// </summary>
        /// <param name="row">行</param>
        private void InitBackgroundCPCVChg(DataGridViewRow row)
        {
            // Constant-power constant-voltage steps use the constant-voltage layout, not the
            // constant-power one: voltage is colored, both current columns are disabled, cutoff
            // voltage is disabled, and cutoff current and capacity are colored.
            Color color = GetBackColor(StepType.type.StepTypeCPCVChg);
            Color foreColor = GetForeColor(StepType.type.StepTypeCPCVChg);
            SetColor(row.Cells[colStepID.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colStepType.Index], true, color, foreColor, false);
            SetColor(row.Cells[colStepValue.Index], true, color, foreColor, false);
            SetColor(row.Cells[colCutoff.Index], true, color, foreColor, false);
            SetColor(row.Cells[colOther.Index], true, color, foreColor, true);
            SetColor(row.Cells[colExtraOperation.Index], true, color, foreColor, false);
            SetColor(row.Cells[colTime.Index], true, color, foreColor, false);
            SetColor(row.Cells[colVolt.Index], true, color, foreColor, false);
            // There is no rate-mode branch here, so Curr and CurrRate are disabled whatever
            // _rateType holds.
            SetColor(row.Cells[colCurr.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colCurrRate.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colCutoffVolt.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colCutoffCurr.Index], true, color, foreColor, false);
            SetColor(row.Cells[colCap.Index], true, color, foreColor, false);
        }

        /// <summary>
        /// 初始化恒功率恒压放电背景色
        /// </summary>
        /// <param name="row">行</param>
        private void InitBackgroundCPCVDChg(DataGridViewRow row)
        {
            // The colors are looked up with the StepTypeCPCVDchg enum member. The cell layout is
            // identical to InitBackgroundCPCVChg.
            Color color = GetBackColor(StepType.type.StepTypeCPCVDchg);
            Color foreColor = GetForeColor(StepType.type.StepTypeCPCVDchg);
            SetColor(row.Cells[colStepID.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colStepType.Index], true, color, foreColor, false);
            SetColor(row.Cells[colStepValue.Index], true, color, foreColor, false);
            SetColor(row.Cells[colCutoff.Index], true, color, foreColor, false);
            SetColor(row.Cells[colOther.Index], true, color, foreColor, true);
            SetColor(row.Cells[colExtraOperation.Index], true, color, foreColor, false);
            SetColor(row.Cells[colTime.Index], true, color, foreColor, false);
            SetColor(row.Cells[colVolt.Index], true, color, foreColor, false);
            SetColor(row.Cells[colCurr.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colCurrRate.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colCutoffVolt.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colCutoffCurr.Index], true, color, foreColor, false);
            SetColor(row.Cells[colCap.Index], true, color, foreColor, false);
        }

        /// <summary>
        /// 初始化模拟工况背景色
        /// </summary>
        /// <param name="row">行</param>
        private void InitBackgroundSim(DataGridViewRow row)
        {
            // Simulation layout: value, time, voltage and current keep the step color with the
            // last flag true. Current-rate, both cutoff columns and capacity are disabled.
            Color color = GetBackColor(StepType.type.StepTypeSim);
            Color foreColor = GetForeColor(StepType.type.StepTypeSim);
            SetColor(row.Cells[colStepID.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colStepType.Index], true, color, foreColor, false);
            SetColor(row.Cells[colStepValue.Index], true, color, foreColor, true);
            SetColor(row.Cells[colCutoff.Index], true, color, foreColor, false);
            SetColor(row.Cells[colOther.Index], true, color, foreColor, true);
            SetColor(row.Cells[colExtraOperation.Index], true, color, foreColor, false);
            SetColor(row.Cells[colTime.Index], true, color, foreColor, true);
            SetColor(row.Cells[colVolt.Index], true, color, foreColor, true);
            // Sim is the only type in this class that colors the Curr column with no rate-mode
            // branch, and it still leaves CurrRate disabled.
            SetColor(row.Cells[colCurr.Index], true, color, foreColor, true);
            SetColor(row.Cells[colCurrRate.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colCutoffVolt.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colCutoffCurr.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colCap.Index], true, _disableColor, foreColor, true);
        }

        /// <summary>
        /// 初始化暂停背景色
        /// </summary>
        /// <param name="row">行</param>
        private void InitBackgroundPause(DataGridViewRow row)
        {
            // Pause layout: apart from the step ID, only the type cell keeps the step color with
            // the last flag false. Every other cell is disabled.
            Color color = GetBackColor(StepType.type.StepTypePause);
            Color foreColor = GetForeColor(StepType.type.StepTypePause);
            SetColor(row.Cells[colStepID.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colStepType.Index], true, color, foreColor, false);
            // The value, cutoff, other and extra-operation cells use _disableColor for both
            // background and text, the same hidden-text treatment Rest gives its value cell.
            SetColor(row.Cells[colStepValue.Index], true, _disableColor, _disableColor, true);
            SetColor(row.Cells[colCutoff.Index], true, _disableColor, _disableColor, true);
            SetColor(row.Cells[colOther.Index], true, _disableColor, _disableColor, true);
            SetColor(row.Cells[colExtraOperation.Index], true, _disableColor, _disableColor, true);
            // The columns from time through capacity get the disabled background but keep the
            // pause type's text color. This differs from the four cells above, whose text color is
            // also _disableColor.
            SetColor(row.Cells[colTime.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colVolt.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colCurr.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colCurrRate.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colCutoffVolt.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colCutoffCurr.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colCap.Index], true, _disableColor, foreColor, true);
        }
    }
}
