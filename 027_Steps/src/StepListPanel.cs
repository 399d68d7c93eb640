/*
 * Sets how each row of the step grid looks and which of its cells can be typed into, based on the
 * step type held in that row. InitStepBackgroundColor() walks all grid rows and hands each one to
 * InitStepBackgroundColor(int). That method sends rows past the step count to the blank style and
 * otherwise dispatches on the row's step type to one per-type method. Each per-type method walks
 * the columns, maps each column name to a SysStepLimit.type and makes that cell editable in the
 * step's back color, read-only in the step's back color, or read-only in _disableColor. Two shared
 * fields steer the result: _rateMode swaps current columns against rate columns, and _enableEdit,
 * cleared by SetUnEnable, finally forces rows read-only.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data.OleDb;
using Common;
using CommonCtrl;

namespace Steps
{
    public partial class StepListPanel : Panel
    {
        bool _isJumpWnd = false;     
        bool _isBuildTest = false;
        ISubStep _parent = null;
        DevType.type _devType;
        Device _StartDev = null;
        Channel _currChl = null;

        /// <summary>
        /// Turns editing off for the whole grid: clears _enableEdit and marks each existing row
        /// read-only. Colors are not changed here. A later InitStepBackgroundColor pass reads
        /// _enableEdit, keeps rows read-only, and greys the step-type cell of an END row.
        /// </summary>
        public void SetUnEnable()        
        {
            _enableEdit = false;

            // Only rows present now are locked here. Rows added later are locked when
            // InitStepBackgroundColor(int) styles them while _enableEdit is false.
            for (int i = 0; i < this.dataGridView1.RowCount; i++)
            {
                this.dataGridView1.Rows[i].ReadOnly = true;
            }
        }
        int _auxVoltRange = 0;
        int _auxTempRange = 0;
        int _currStepID = 0;
        bool _isStepChanged = false;
        /// <summary>
        /// When true, the per-type methods open the rate columns (CRATE, and for CV-based steps
        /// also CUT_CRATE) and grey the current columns (CUR, CUT_CUR). When false it is the other
        /// way round, so only one column of each pair can be entered.
        /// </summary>
        bool _rateMode = false;
        DataGridViewComboBoxColumn _colStepName = null;
        DataGridViewTextBoxColumn _colOther = null;
        DataGridViewComboBoxColumn _colTimeGoTo = null;
        laltxt _Comlaltxt = null;
        bool _isRateChanging = false;
        bool _isExpressionLimitChanging = false;
        DataGridViewCell _lastCell = null;
        private IContainer components = null;
        private DataGridViewNF dataGridView1;
        private ImageList imageList1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem MenuItemInsert;
        private ToolStripMenuItem MenuItemDelete;
        private ToolStripMenuItem MenuItemCopy;
        private ToolStripMenuItem MenuItemPause;
        private ToolStripMenuItem MenuItemClear;
        private ToolStripMenuItem MenuItemRecovery;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem MenuItemShowAll;
        private ToolStripMenuItem MenuItemCustomVar;
        bool _isLoading = false;

        /// <summary>
        /// Restyles every grid row in order. It returns at once on an empty grid, so row 0 is never
        /// indexed when there are no rows.
        /// </summary>
        public void InitStepBackgroundColor()
        {
            if (this.dataGridView1.Rows.Count == 0)
            {
                return;
            }

            //初始化dataGridView的背景色
            for (int i = 0; i < this.dataGridView1.RowCount; i++)
            {
                InitStepBackgroundColor(i);
            }

            // With no steps defined, row 0 has just been given the blank, read-only style. Here
            // its step-type cell is set back to not read-only and painted white, so a user who may
            // edit can still choose the first step's type. When editing is off this is skipped.
            if (this.GetStepCount() == 0 && _enableEdit)
            {
                // The step-type column name comes from SysStepLimit.Text, the mapping that
                // TextToType reverses in the per-type methods. Grid columns must therefore be
                // named with that text for the lookups below to find them.
                string name = SysStepLimit.Text(SysStepLimit.type.STEP_TYPE);
                this.dataGridView1.Rows[0].Cells[name].ReadOnly = false;
                this.dataGridView1.Rows[0].Cells[name].Style.BackColor = Color.White;
                this.dataGridView1.Rows[0].Cells[name].Style.SelectionBackColor = Color.White;
            }
        } 
        
        /// <summary>
        /// Styles a single row. Indexes outside the grid are ignored. Rows at or beyond
        /// GetStepCount() hold no step: with 5 steps and 7 grid rows, rows 5 and 6 get the blank
        /// style and the disabled selection color, and return before any step-type lookup.
        /// </summary>
        private void InitStepBackgroundColor(int nRow)
        {
            if (nRow < 0 || nRow >= this.dataGridView1.RowCount)
            {
                return;
            }

            DataGridViewRow row = this.dataGridView1.Rows[nRow];

            if (nRow >= this.GetStepCount())
            {
                this.InitStepBackgroundColorNone(row);
                // A selected blank row shows the disabled color instead of the highlight used for
                // step rows.
                row.DefaultCellStyle.SelectionBackColor = _disableColor;
                return;
            }

            // For a row that holds a step, its type chooses the styling method, and that method
            // sets ReadOnly and BackColor cell by cell.
            StepType.type nType = this.GetStepType(nRow);

            switch (nType)
            {
                case StepType.type.CC_CHG:
                    this.InitStepBackgroundColorCCChg(row);
                    break;
                case StepType.type.CCD_CHG:
                    this.InitStepBackgroundColorCCDChg(row);
                    break;
                case StepType.type.CV_CHG:
                    this.InitStepBackgroundColorCVChg(row);
                    break;
                case StepType.type.REST_T:
                    this.InitStepBackgroundColorRest(row);
                    break;
                case StepType.type.CYCLE:
                    this.InitStepBackgroundColorCycle(row);
                    break;
                case StepType.type.END:
                    this.InitStepBackgroundColorEnd(row);
                    break;
                case StepType.type.CC_CV_CHG:
                    this.InitStepBackgroundColorCCCVChg(row);
                    break;
                case StepType.type.CP_DC:
                    this.InitStepBackgroundColorCPDChg(row);
                    break;
                case StepType.type.CP_CHG:
                    this.InitStepBackgroundColorCPChg(row);
                    break;
                case StepType.type.CR_DC:
                    this.InitStepBackgroundColorCRDChg(row);
                    break;
                case StepType.type.CR_CHG:
                    this.InitStepBackgroundColorCRChg(row);
                    break;
                case StepType.type.PAUSE:
                    this.InitStepBackgroundColorPause(row);
                    break;
                case StepType.type.PULSE:
                    this.InitStepBackgroundColorPulse(row);
                    break;
                case StepType.type.SLOPE:
                    this.InitStepBackgroundColorSlope(row);
                    break;
                case StepType.type.SIM:
                    this.InitStepBackgroundColorSim(row);
                    break;
                case StepType.type.PCC_CV_CHG:
                    this.InitStepBackgroundColorPCCCVChg(row);
                    break;
                case StepType.type.CV_DC:
                    this.InitStepBackgroundColorCVDChg(row);
                    break;
                case StepType.type.CC_CV_DC:
                    this.InitStepBackgroundColorCCCVDChg(row);
                    break;
                case StepType.type.CTRL:
                    this.InitStepBackgroundColorCtrl(row);
                    break;    
                case StepType.type.OCV:
                    this.InitStepBackgroundColorOcv(row);
                    break;
                case StepType.type.SUB_STEP:
                    this.InitStepBackgroundColorSubStep(row);
                    break;
                case StepType.type.FOLLOW:                    
                    this.InitStepBackgroundColorFollow(row);
                    break;
                default:
                    {
                        // Types without their own case are split by enum order. Those after
                        // OPTION_M go to the control-type handler, which is passed the type
                        // itself. The rest, NONE included, get the blank read-only style.
                        if (nType > StepType.type.OPTION_M)
                        {
                            this.InitStepBackgroundColorCtrlTypeStep(row, nType);
                        }
                        else
                        {
                            this.InitStepBackgroundColorNone(row);
                        }
                        break;
                    }
            }

            // Selection colors: NONE rows keep the disabled color when selected, and every other
            // row is highlighted below.
            if (nType == StepType.type.NONE)
            {
                row.DefaultCellStyle.SelectionBackColor = _disableColor;
            }
            else
            {
                string step_name = SysStepLimit.Text(SysStepLimit.type.STEP_TYPE);
                Color col = row.Cells[step_name].Style.SelectionBackColor;
                // new Color() is Color.Empty. Clearing the step-type cell's own selection back
                // color, which the empty-grid case sets to white, lets that cell inherit the row
                // default set next, so a selected row shows one color across all cells.
                if (!col.IsEmpty)
                {
                    row.Cells[step_name].Style.SelectionBackColor = new Color();
                }
          
                // Every row with a step uses the same orange highlight (255,170,5) when selected,
                // whatever its type.
                row.DefaultCellStyle.SelectionBackColor = Color.FromArgb(255, 170, 5);
            }

            // Text color follows the step type through GetForeColor for every cell. Selected text
            // uses CtrlParameter.FontColor for every type.
            for (int i = 0; i < this.dataGridView1.Columns.Count; i++)
            {
                DataGridViewColumn col = this.dataGridView1.Columns[i];
                DataGridViewCell cell = row.Cells[i];
                cell.Style.ForeColor = GetForeColor(nType);

                cell.Style.SelectionForeColor = CtrlParameter.FontColor;
            }

            // This runs after the per-type method, so with editing off it overrides any cell that
            // method opened. The row is locked but keeps its type colors.
            if (!_enableEdit)
            {
                row.ReadOnly = true;
            }            
        }

        /// <summary>
        /// Blank style: locks the row and fills every cell with _disableColor. It is used for rows
        /// beyond the step count and for types with no styling of their own.
        /// </summary>
        private void InitStepBackgroundColorNone(DataGridViewRow row)
        {
            row.ReadOnly = true;
            foreach (DataGridViewCell cell in row.Cells)
            {
                cell.Style.BackColor = _disableColor;
            }
        }

        /// <summary>
        /// Text color for a step type, taken from the configured DicStepColor map. Types missing
        /// from the map fall back to black.
        /// </summary>
        Color GetForeColor(StepType.type t)
        {
            Color color = Color.Black;
            if (_sysConfig.sysSet.DicStepColor.ContainsKey(t))
            {
                color = _sysConfig.sysSet.DicStepColor[t];
            }

            return color;
        }

        /// <summary>
        /// Back color for a step type, taken from DicStepBlackColor. Types missing from that map
        /// fall back to white, so an unconfigured step still shows its editable cells as white.
        /// </summary>
        Color GetBackColor(StepType.type t)
        {
            Color color = Color.White;
            if (_sysConfig.sysSet.DicStepBlackColor.ContainsKey(t))
            {
                color = _sysConfig.sysSet.DicStepBlackColor[t];
            }

            return color;
        }

        /// <summary>
        /// Styles a CC_CHG row. Each column name is turned into a SysStepLimit.type and tested
        /// against fixed groups in order, and the first match wins. CUR and CRATE depend on
        /// _rateMode. The named groups are editable in the step color, greyed, and read-only in the
        /// step color. Types in no group are tested against numeric ranges, and anything left is
        /// greyed.
        /// </summary>
        private void InitStepBackgroundColorCCChg(DataGridViewRow row)
        {
            for (int i = 0; i < this.dataGridView1.Columns.Count; i++)
            {
                DataGridViewColumn col = this.dataGridView1.Columns[i];
                DataGridViewCell cell = row.Cells[i];
                // Column names that TextToType does not recognise come back as NONE and are greyed
                // by the first branch.
                SysStepLimit.type type = SysStepLimit.TextToType(col.Name);                
                // Every column of the row gets the same color. It is looked up again for each
                // column inside the loop.
                var color = GetBackColor(StepType.type.CC_CHG);

                if (type == SysStepLimit.type.NONE)
                {
                    cell.ReadOnly = true;
                    cell.Style.BackColor = _disableColor;
                }
                else if (type == SysStepLimit.type.CUR)
                {
                    // The set current is typed directly only outside rate mode; in rate mode it is
                    // locked and greyed.
                    if (_rateMode)
                    {
                        cell.ReadOnly = true;
                        cell.Style.BackColor = _disableColor;
                    }
                    else
                    {
                        cell.ReadOnly = false;
                        cell.Style.BackColor = color;
                    }                                                          
                }
                else if (type == SysStepLimit.type.CRATE)
                {
                    // The rate column mirrors CUR: it is open only in rate mode, so a CC_CHG row
                    // never has both open at once.
                    if (_rateMode)
                    {
                        cell.ReadOnly = false;
                        cell.Style.BackColor = color;
                    }
                    else
                    {
                        cell.ReadOnly = true;
                        cell.Style.BackColor = _disableColor;
                    }                    
                }
                else if (type == SysStepLimit.type.STEP_TYPE ||
                         type == SysStepLimit.type.TIME ||
                         type == SysStepLimit.type.CUT_VOLT ||
                         type == SysStepLimit.type.CAP_LIMIT_MAX ||
                         type == SysStepLimit.type.WATT_LIMIT_MAX ||
                         type == SysStepLimit.type.DIV ||
                         type == SysStepLimit.type.PROTECTCUT ||
                         type == SysStepLimit.type.OVERFLOW ||
                         type == SysStepLimit.type.RECORD_DTIME ||
                         type == SysStepLimit.type.AUX_VOLT ||
                         type == SysStepLimit.type.AUX_TEMP_RANGE ||
                         type == SysStepLimit.type.RECORD_TIME ||
                         type == SysStepLimit.type.CAL_POINT ||
                         type == SysStepLimit.type.AC1_NUM ||
                         type == SysStepLimit.type.DCR ||
                         type == SysStepLimit.type.AC_Enable ||
                         type == SysStepLimit.type.AC2_NUM ||
                         type == SysStepLimit.type.CAN_MODE ||
                         type == SysStepLimit.type.CUR_DIV_SET ||
                         type == SysStepLimit.type.CR_MAX_SAFE_ENABLE ||
                         type == SysStepLimit.type.INPUTGROUP)
                {                    
                    // Settings that a CC_CHG step accepts, among them time, cutoff voltage,
                    // capacity and power limits, DIV, protection, and the record, auxiliary and AC
                    // fields. These are open and shown in the step color.
                    cell.ReadOnly = false;
                    cell.Style.BackColor = color;
                }
                else if (
                    type == SysStepLimit.type.VOLT ||
                    type == SysStepLimit.type.DQDV ||
                    type == SysStepLimit.type.NT ||
                    type == SysStepLimit.type.CUT_CUR ||
                    type == SysStepLimit.type.CUT_CRATE ||
                    type == SysStepLimit.type.TIME_GOTO ||
                    type == SysStepLimit.type.CCTURN ||
                    type == SysStepLimit.type.LOOP_TYPE ||
                    type == SysStepLimit.type.CCTURN_CUR ||
                    type == SysStepLimit.type.MUT ||
                    type == SysStepLimit.type.CAN_LOAD_METHOD)
                {
                    // Columns that do not apply to CC_CHG, such as VOLT, CUT_CUR, TIME_GOTO and
                    // MUT, are locked and greyed.
                    cell.ReadOnly = true;
                    cell.Style.BackColor = _disableColor;
                   
                }
                else if (type == SysStepLimit.type.OTHER_CONDITION ||
                         type == SysStepLimit.type.REL ||
                         type == SysStepLimit.type.CUR_MAX_SAFE_ENABLE ||
                         type == SysStepLimit.type.CUR_MAX ||
                         type == SysStepLimit.type.WORK_DIR ||
                         type == SysStepLimit.type.CAL_EVERY ||
                         type == SysStepLimit.type.DATASTEP ||
                         type == SysStepLimit.type.CAN ||
                         type == SysStepLimit.type.CAN_LOAD_MFTSET ||
                         type == SysStepLimit.type.AUX_COUNT ||
                         type == SysStepLimit.type.AC_CYCLE_NUM ||
                         type == SysStepLimit.type.AC_CYCLE_COUNT ||
                         type == SysStepLimit.type.DEV_SET ||
                         type == SysStepLimit.type.AUX_TYPE)
                {
                    // These columns are locked but painted in the step color instead of grey, so
                    // they still look part of the step although they cannot be typed into here.
                    cell.ReadOnly = true;
                    cell.Style.BackColor = color;
                }
                else if (((int)type > 100 && (int)type < 110) ||
                         ((int)type > 200 && (int)type < 249) ||
                         ((int)type > 300 && (int)type < 304))
                {
                    // Column types outside the named groups are matched by enum value: 101–109,
                    // 201–248 and 301–303 are open. For example a value of 205 is open.
                    cell.ReadOnly = false;
                    cell.Style.BackColor = color;
                }
                else
                {
                    // Any remaining type, for example a value of 110 or 249, is locked and greyed.
                    cell.ReadOnly = true;
                    cell.Style.BackColor = _disableColor;
                }
            }
        }

        /// <summary>
        /// Styles a CCD_CHG row with the same structure as CC_CHG. Two columns differ: MUT is open
        /// here but greyed for CC_CHG, and DIV is greyed here but open for CC_CHG.
        /// </summary>
        private  void InitStepBackgroundColorCCDChg(DataGridViewRow row)
        {
            for (int i = 0; i < this.dataGridView1.Columns.Count; i++)
            {
                DataGridViewColumn col = this.dataGridView1.Columns[i];
                DataGridViewCell cell = row.Cells[i];
                SysStepLimit.type type = SysStepLimit.TextToType(col.Name);
                var color = GetBackColor(StepType.type.CCD_CHG);

                if (type == SysStepLimit.type.NONE)
                {
                    cell.ReadOnly = true;
                    cell.Style.BackColor = _disableColor;
                }
                else if (type == SysStepLimit.type.CUR)
                {
                    // As for CC_CHG, _rateMode decides whether the current or the rate column is
                    // the open one.
                    if (_rateMode)
                    {
                        cell.ReadOnly = true;
                        cell.Style.BackColor = _disableColor;
                    }
                    else
                    {
                        cell.ReadOnly = false;
                        cell.Style.BackColor = color;
                    }
                }
                else if (type == SysStepLimit.type.CRATE)
                {
                    if (_rateMode)
                    {
                        cell.ReadOnly = false;
                        cell.Style.BackColor = color;
                    }
                    else
                    {
                        cell.ReadOnly = true;
                        cell.Style.BackColor = _disableColor;
                    }
                }
                else if (type == SysStepLimit.type.STEP_TYPE ||
                        type == SysStepLimit.type.TIME ||
                        type == SysStepLimit.type.CUT_VOLT ||
                        type == SysStepLimit.type.CAP_LIMIT_MAX ||
                        type == SysStepLimit.type.WATT_LIMIT_MAX ||
                        type == SysStepLimit.type.PROTECTCUT ||
                        type == SysStepLimit.type.OVERFLOW ||
                        type == SysStepLimit.type.RECORD_DTIME ||
                        type == SysStepLimit.type.AUX_VOLT ||
                        type == SysStepLimit.type.AUX_TEMP_RANGE ||
                        type == SysStepLimit.type.RECORD_TIME ||
                        type == SysStepLimit.type.CAL_POINT ||
                        type == SysStepLimit.type.AC1_NUM ||
                        type == SysStepLimit.type.DCR ||
                        type == SysStepLimit.type.AC_Enable ||
                        type == SysStepLimit.type.AC2_NUM ||
                        type == SysStepLimit.type.CAN_MODE ||
                        type == SysStepLimit.type.MUT ||
                        type == SysStepLimit.type.CUR_DIV_SET ||
                        type == SysStepLimit.type.CR_MAX_SAFE_ENABLE ||
                        type == SysStepLimit.type.INPUTGROUP)
                {
                    // Open settings for CCD_CHG. This list includes MUT but not DIV.
                    cell.ReadOnly = false;
                    cell.Style.BackColor = color;
                }
                else if (
                    type == SysStepLimit.type.VOLT ||
                        type == SysStepLimit.type.DIV ||
                        type == SysStepLimit.type.DQDV ||
                        type == SysStepLimit.type.NT ||
                        type == SysStepLimit.type.CUT_CUR ||
                        type == SysStepLimit.type.CUT_CRATE ||
                        type == SysStepLimit.type.TIME_GOTO ||
                        type == SysStepLimit.type.CCTURN ||
                        type == SysStepLimit.type.LOOP_TYPE ||
                        type == SysStepLimit.type.CCTURN_CUR ||
                        type == SysStepLimit.type.CAN_LOAD_METHOD)
                {
                    // DIV falls in this greyed group for CCD_CHG, together with the voltage and
                    // cutoff-current columns.
                    cell.ReadOnly = true;
                    cell.Style.BackColor = _disableColor;
                 
                }
                else if (type == SysStepLimit.type.OTHER_CONDITION ||
                        type == SysStepLimit.type.REL ||
                        type == SysStepLimit.type.CUR_MAX_SAFE_ENABLE ||
                        type == SysStepLimit.type.CUR_MAX ||
                        type == SysStepLimit.type.WORK_DIR ||
                        type == SysStepLimit.type.CAL_EVERY ||
                        type == SysStepLimit.type.DATASTEP ||
                        type == SysStepLimit.type.CAN ||
                        type == SysStepLimit.type.CAN_LOAD_MFTSET ||
                        type == SysStepLimit.type.AUX_COUNT ||
                        type == SysStepLimit.type.AC_CYCLE_NUM ||
                        type == SysStepLimit.type.AC_CYCLE_COUNT ||
                        type == SysStepLimit.type.DEV_SET ||
                        type == SysStepLimit.type.AUX_TYPE)
                {
                    // Shown in the step color but locked, the same set as for CC_CHG.
                    cell.ReadOnly = true;
                    cell.Style.BackColor = color;
                }
                else if (((int)type > 100 && (int)type < 110) ||
                         ((int)type > 200 && (int)type < 249) ||
                         ((int)type > 300 && (int)type < 304))
                {
                    // The same numeric ranges as for CC_CHG open the remaining columns: 101–109,
                    // 201–248 and 301–303.
                    cell.ReadOnly = false;
                    cell.Style.BackColor = color;
                }
                else
                {
                    cell.ReadOnly = true;
                    cell.Style.BackColor = _disableColor;
                }
            }
        }
        /// <summary>
        /// Styles a CV_CHG row. Here both the set current and the cutoff current follow _rateMode,
        /// together with their rate counterparts. VOLT is open and CUT_VOLT is greyed, the reverse
        /// of the current-controlled types. CCTURN_CUR is open while CCTURN is locked in the step
        /// color. DCR, AC_Enable and CR_MAX_SAFE_ENABLE are greyed.
        /// </summary>
        private  void InitStepBackgroundColorCVChg(DataGridViewRow row)
        {
            for (int i = 0; i < this.dataGridView1.Columns.Count; i++)
            {
                DataGridViewColumn col = this.dataGridView1.Columns[i];
                DataGridViewCell cell = row.Cells[i];
                SysStepLimit.type type = SysStepLimit.TextToType(col.Name);
                var color = GetBackColor(StepType.type.CV_CHG);

                if (type == SysStepLimit.type.NONE)
                {
                    cell.ReadOnly = true;
                    cell.Style.BackColor = _disableColor;
                }
                else if (type == SysStepLimit.type.CUR || type == SysStepLimit.type.CUT_CUR)
                {
                    // In rate mode CUR and CUT_CUR are both locked. With _rateMode false both are
                    // open, and CRATE and CUT_CRATE below are greyed instead.
                    if (_rateMode)
                    {
                        cell.ReadOnly = true;
                        cell.Style.BackColor = _disableColor;
                    }
                    else
                    {
                        cell.ReadOnly = false;
                        cell.Style.BackColor = color;
                    }
                }
                else if (type == SysStepLimit.type.CRATE ||
                     type == SysStepLimit.type.CUT_CRATE)
                {
                    // CRATE and CUT_CRATE are open only in rate mode, the mirror of the branch
                    // above.
                    if (_rateMode)
                    {
                        cell.ReadOnly = false;
                        cell.Style.BackColor = color;
                    }
                    else
                    {
                        cell.ReadOnly = true;
                        cell.Style.BackColor = _disableColor;
                    }
                }
                else if (type == SysStepLimit.type.STEP_TYPE ||
                        type == SysStepLimit.type.TIME ||
                        type == SysStepLimit.type.VOLT ||
                        type == SysStepLimit.type.CAP_LIMIT_MAX ||
                        type == SysStepLimit.type.WATT_LIMIT_MAX ||
                        type == SysStepLimit.type.PROTECTCUT ||
                        type == SysStepLimit.type.OVERFLOW ||
                        type == SysStepLimit.type.RECORD_DTIME ||
                        type == SysStepLimit.type.AUX_VOLT ||
                        type == SysStepLimit.type.AUX_TEMP_RANGE ||
                        type == SysStepLimit.type.RECORD_TIME ||
                        type == SysStepLimit.type.CAL_POINT ||
                        type == SysStepLimit.type.CCTURN_CUR ||
                        type == SysStepLimit.type.AC1_NUM ||
                        type == SysStepLimit.type.MUT ||
                        type == SysStepLimit.type.AC2_NUM ||
                        type == SysStepLimit.type.CAN_MODE ||
                        type == SysStepLimit.type.CUR_DIV_SET ||
                        type == SysStepLimit.type.INPUTGROUP)
                {
                    // Open settings for CV_CHG, led by VOLT as the set voltage.
                    cell.ReadOnly = false;
                    cell.Style.BackColor = color;
                }
                else if (type == SysStepLimit.type.CUT_VOLT ||
                    type == SysStepLimit.type.DIV ||
                    type == SysStepLimit.type.DQDV ||
                    type == SysStepLimit.type.NT ||
                    type == SysStepLimit.type.TIME_GOTO ||
                    type == SysStepLimit.type.CAN ||
                    type == SysStepLimit.type.LOOP_TYPE ||
                    type == SysStepLimit.type.CAN_LOAD_METHOD ||
                    type == SysStepLimit.type.DCR ||
                    type == SysStepLimit.type.AC_Enable ||
                    type == SysStepLimit.type.CR_MAX_SAFE_ENABLE)
                {
                    // CUT_VOLT is greyed for CV_CHG, along with CAN, DCR, AC_Enable and
                    // CR_MAX_SAFE_ENABLE.
                    cell.ReadOnly = true;
                    cell.Style.BackColor = _disableColor;
                   
                }
                else if (type == SysStepLimit.type.OTHER_CONDITION ||
                        type == SysStepLimit.type.REL ||
                        type == SysStepLimit.type.CUR_MAX_SAFE_ENABLE ||
                        type == SysStepLimit.type.CUR_MAX ||
                        type == SysStepLimit.type.WORK_DIR ||
                        type == SysStepLimit.type.CAL_EVERY ||
                        type == SysStepLimit.type.DATASTEP ||
                        type == SysStepLimit.type.CCTURN ||
                        type == SysStepLimit.type.CAN_LOAD_MFTSET ||
                        type == SysStepLimit.type.AC_CYCLE_NUM ||
                        type == SysStepLimit.type.AC_CYCLE_COUNT ||
                        type == SysStepLimit.type.DEV_SET ||
                        type == SysStepLimit.type.AUX_COUNT ||
                        type == SysStepLimit.type.AUX_TYPE)
                {
                    // Locked but in the step color. For CV_CHG this group also holds CCTURN.
                    cell.ReadOnly = true;
                    cell.Style.BackColor = color;
                }
                else if (((int)type > 100 && (int)type < 110) ||
                         ((int)type > 200 && (int)type < 249) ||
                         ((int)type > 300 && (int)type < 304))
                {
                    // The same numeric ranges as the other charge steps open the remaining
                    // columns.
                    cell.ReadOnly = false;
                    cell.Style.BackColor = color;
                }
                else
                {
                    cell.ReadOnly = true;
                    cell.Style.BackColor = _disableColor;
                }
            }
        }
        /// <summary>
        /// Styles a REST_T row. Almost every electrical column is greyed. The open ones are the
        /// step type, time, the low and high cutoff voltages, record time, LOOP_TYPE, the AC and
        /// CAN mode fields, CUR_DIV_SET and INPUTGROUP. No column here depends on _rateMode.
        /// </summary>
        private  void InitStepBackgroundColorRest(DataGridViewRow row)
        {
            for (int i = 0; i < this.dataGridView1.Columns.Count; i++)
            {
                DataGridViewColumn col = this.dataGridView1.Columns[i];
                DataGridViewCell cell = row.Cells[i];
                SysStepLimit.type type = SysStepLimit.TextToType(col.Name);
                var color = GetBackColor(StepType.type.REST_T);

                if (type == SysStepLimit.type.NONE)
                {
                    cell.ReadOnly = true;
                    cell.Style.BackColor = _disableColor;
                }
                else if (type == SysStepLimit.type.STEP_TYPE)
                {
                    cell.ReadOnly = false;
                    // For REST_T only, the step-type cell is white while it is the grid's current
                    // cell and the step color otherwise. This is decided when the row is styled,
                    // so it reflects whichever cell was current at that moment.
                    if (this.dataGridView1.CurrentCell == cell)
                    {
                        cell.Style.BackColor = Color.White;
                    }
                    else
                    {
                        cell.Style.BackColor = color;
                    }
                }
                else if (type == SysStepLimit.type.TIME ||
                        type == SysStepLimit.type.CUT_VOLT_LOW ||
                        type == SysStepLimit.type.CUT_VOLT_UP ||
                        type == SysStepLimit.type.RECORD_TIME ||
                        type == SysStepLimit.type.LOOP_TYPE ||
                        type == SysStepLimit.type.AC1_NUM ||
                        type == SysStepLimit.type.AC2_NUM ||
                        type == SysStepLimit.type.CAN_MODE ||
                        type == SysStepLimit.type.CUR_DIV_SET ||
                        type == SysStepLimit.type.INPUTGROUP)
                {
                    // Open settings for a rest step, including the pair of cutoff voltages
                    // CUT_VOLT_LOW and CUT_VOLT_UP.
                    cell.ReadOnly = false;
                    cell.Style.BackColor = color;
                }
                else if (
                    type == SysStepLimit.type.VOLT ||
                    type == SysStepLimit.type.CUT_VOLT ||
                    type == SysStepLimit.type.CUR ||
                    type == SysStepLimit.type.CRATE ||
                    type == SysStepLimit.type.CAP_LIMIT_MAX ||
                    type == SysStepLimit.type.WATT_LIMIT_MAX ||
                    type == SysStepLimit.type.DIV ||
                    type == SysStepLimit.type.DQDV ||
                    type == SysStepLimit.type.NT ||
                    type == SysStepLimit.type.CUT_CUR ||
                    type == SysStepLimit.type.CUT_CRATE ||
                    type == SysStepLimit.type.PROTECTCUT ||
                    type == SysStepLimit.type.OVERFLOW ||
                    type == SysStepLimit.type.RECORD_DTIME ||
                    type == SysStepLimit.type.AUX_VOLT ||
                    type == SysStepLimit.type.AUX_TEMP_RANGE ||
                    type == SysStepLimit.type.TIME_GOTO ||
                    type == SysStepLimit.type.CAL_POINT ||
                    type == SysStepLimit.type.CAL_MUT ||
                    type == SysStepLimit.type.CAL_DCR ||
                    type == SysStepLimit.type.CCTURN ||
                    type == SysStepLimit.type.CAN ||
                    type == SysStepLimit.type.CCTURN_CUR ||
                    type == SysStepLimit.type.MUT ||
                    type == SysStepLimit.type.DCR ||
                    type == SysStepLimit.type.AC_Enable ||
                    type == SysStepLimit.type.CR_MAX_SAFE_ENABLE)
                {
                    // Current, rate, capacity, power and protection columns do not apply to a rest
                    // and are locked and greyed, together with CUT_VOLT.
                    cell.ReadOnly = true;
                    cell.Style.BackColor = _disableColor;
                }
                else if (type == SysStepLimit.type.OTHER_CONDITION ||
                      type == SysStepLimit.type.REL ||
                      type == SysStepLimit.type.RECORD_TIME ||
                      type == SysStepLimit.type.CUR_MAX_SAFE_ENABLE ||
                      type == SysStepLimit.type.CUR_MAX ||
                      type == SysStepLimit.type.WORK_DIR ||
                      type == SysStepLimit.type.CAL_EVERY ||
                      type == SysStepLimit.type.DATASTEP ||
                      type == SysStepLimit.type.CAN_LOAD_MFTSET ||
                      type == SysStepLimit.type.CAN_LOAD_METHOD ||
                      type == SysStepLimit.type.AC_CYCLE_NUM ||
                      type == SysStepLimit.type.AC_CYCLE_COUNT ||
                      type == SysStepLimit.type.DEV_SET ||
                      type == SysStepLimit.type.AUX_COUNT ||
                      type == SysStepLimit.type.AUX_TYPE
                      )
                {
                    // Locked but kept in the step color, the same kind of group as in the charge
                    // steps.
                    cell.ReadOnly = true;
                    cell.Style.BackColor = color;
                }
                else if (((int)type > 100 && (int)type < 110) ||
                         ((int)type > 200 && (int)type < 249) ||
                         ((int)type > 300 && (int)type < 304))
                {
                    // The numeric ranges stay open for rest steps as well.
                    cell.ReadOnly = false;
                    cell.Style.BackColor = color;
                }
                else
                {
                    cell.ReadOnly = true;
                    cell.Style.BackColor = _disableColor;
                }
            }
        }
        
        /// <summary>
        /// Styles a CYCLE row. Besides the step-type column, the columns at positions 2 and 3 are
        /// opened by index whatever their names, so reordering or inserting grid columns changes
        /// which cells a cycle row can edit. Every other column, including the numeric-range
        /// columns, is greyed.
        /// </summary>
        private  void InitStepBackgroundColorCycle(DataGridViewRow row)
        {
            for (int i = 0; i < this.dataGridView1.Columns.Count; i++)
            {
                DataGridViewColumn col = this.dataGridView1.Columns[i];
                DataGridViewCell cell = row.Cells[i];
                SysStepLimit.type type = SysStepLimit.TextToType(col.Name);
                var color = GetBackColor(StepType.type.CYCLE);

                // A name that maps to NONE is tested first, so a column at index 2 or 3 with an
                // unrecognised name stays greyed.
                if (type == SysStepLimit.type.NONE)
                {
                    cell.ReadOnly = true;
                    cell.Style.BackColor = _disableColor;
                }
                else if (type == SysStepLimit.type.STEP_TYPE || 
                          i == 2 || i == 3)
                {
                    cell.ReadOnly = false;
                    cell.Style.BackColor = color;
                }
                else
                {
                    cell.ReadOnly = true;
                    cell.Style.BackColor = _disableColor;
                }
            }
        }
        /// <summary>
        /// Styles an END row. Only the step-type cell can be opened, and only while _enableEdit is
        /// true, so the step can be switched to another type. With editing off the whole row, that
        /// cell included, is greyed.
        /// </summary>
        private  void InitStepBackgroundColorEnd(DataGridViewRow row)
        {
            for (int i = 0; i < this.dataGridView1.Columns.Count; i++)
            {
                DataGridViewColumn col = this.dataGridView1.Columns[i];
                DataGridViewCell cell = row.Cells[i];
                SysStepLimit.type type = SysStepLimit.TextToType(col.Name);
                var color = GetBackColor(StepType.type.END);

                if (type == SysStepLimit.type.NONE)
                {
                    cell.ReadOnly = true;
                    cell.Style.BackColor = _disableColor;
                }
                else if (type == SysStepLimit.type.STEP_TYPE && _enableEdit)
                {
                    cell.ReadOnly = false;
                    cell.Style.BackColor = color;
                }
                else
                {
                    cell.ReadOnly = true;
                    cell.Style.BackColor = _disableColor;
                }
            }
        }
        /// <summary>
        /// Styles a CC_CV_CHG row. It follows the CV_CHG layout: CUR and CUT_CUR against CRATE and
        /// CUT_CRATE by _rateMode, VOLT open and CUT_VOLT greyed. Unlike CV_CHG it opens DCR and
        /// CR_MAX_SAFE_ENABLE, and shows CAN locked in the step color instead of greyed.
        /// </summary>
        private  void InitStepBackgroundColorCCCVChg(DataGridViewRow row)
        {
            for (int i = 0; i < this.dataGridView1.Columns.Count; i++)
            {
                DataGridViewColumn col = this.dataGridView1.Columns[i];
                DataGridViewCell cell = row.Cells[i];
                SysStepLimit.type type = SysStepLimit.TextToType(col.Name);
                var color = GetBackColor(StepType.type.CC_CV_CHG);

                if (type == SysStepLimit.type.NONE)
                {
                    cell.ReadOnly = true;
                    cell.Style.BackColor = _disableColor;
                }
                else if (type == SysStepLimit.type.CUR || type == SysStepLimit.type.CUT_CUR)
                {
                    // Current and cutoff current are open only outside rate mode, as for CV_CHG.
                    if (_rateMode)
                    {
                        cell.ReadOnly = true;
                        cell.Style.BackColor = _disableColor;
                    }
                    else
                    {
                        cell.ReadOnly = false;
                        cell.Style.BackColor = color;
                    }
                }
                else if (type == SysStepLimit.type.CRATE || type == SysStepLimit.type.CUT_CRATE)
                {
                    // Rate and cutoff rate are open only in rate mode.
                    if (_rateMode)
                    {
                        cell.ReadOnly = false;
                        cell.Style.BackColor = color;
                    }
                    else
                    {
                        cell.ReadOnly = true;
                        cell.Style.BackColor = _disableColor;
                    }
                }
                else if (type == SysStepLimit.type.STEP_TYPE ||
                        type == SysStepLimit.type.TIME ||
                        type == SysStepLimit.type.VOLT ||
                        type == SysStepLimit.type.CAP_LIMIT_MAX ||
                        type == SysStepLimit.type.WATT_LIMIT_MAX ||
                        type == SysStepLimit.type.PROTECTCUT ||
                        type == SysStepLimit.type.OVERFLOW ||
                        type == SysStepLimit.type.RECORD_DTIME ||
                        type == SysStepLimit.type.AUX_VOLT ||
                        type == SysStepLimit.type.AUX_TEMP_RANGE ||
                        type == SysStepLimit.type.RECORD_TIME ||
                        type == SysStepLimit.type.CAL_POINT ||
                        type == SysStepLimit.type.CCTURN_CUR ||
                        type == SysStepLimit.type.AC1_NUM ||
                        type == SysStepLimit.type.MUT ||
                        type == SysStepLimit.type.DCR ||
                        type == SysStepLimit.type.AC2_NUM ||
                        type == SysStepLimit.type.CAN_MODE ||
                        type == SysStepLimit.type.CUR_DIV_SET ||
                        type == SysStepLimit.type.CR_MAX_SAFE_ENABLE ||
                        type == SysStepLimit.type.INPUTGROUP)
                {
                    // Open settings for CC_CV_CHG, which include DCR and CR_MAX_SAFE_ENABLE.
                    cell.ReadOnly = false;
                    cell.Style.BackColor = color;
                }
                else if (type == SysStepLimit.type.CUT_VOLT ||
                    type == SysStepLimit.type.DIV ||
                    type == SysStepLimit.type.DQDV ||
                    type == SysStepLimit.type.NT ||
                    type == SysStepLimit.type.TIME_GOTO ||
                    type == SysStepLimit.type.LOOP_TYPE ||
                    type == SysStepLimit.type.CAN_LOAD_METHOD ||
                    type == SysStepLimit.type.AC_Enable)
                {
                    // Greyed for CC_CV_CHG: the cutoff voltage, DIV, DQDV, NT, TIME_GOTO,
                    // LOOP_TYPE, CAN_LOAD_METHOD and AC_Enable.
                    cell.ReadOnly = true;
                    cell.Style.BackColor = _disableColor;
             
                }
                else if (type == SysStepLimit.type.OTHER_CONDITION ||
                        type == SysStepLimit.type.REL ||
                        type == SysStepLimit.type.CUR_MAX_SAFE_ENABLE ||
                        type == SysStepLimit.type.CUR_MAX ||
                        type == SysStepLimit.type.WORK_DIR ||
                        type == SysStepLimit.type.CAL_EVERY ||
                        type == SysStepLimit.type.DATASTEP ||
                        type == SysStepLimit.type.CCTURN ||
                        type == SysStepLimit.type.CAN ||
                        type == SysStepLimit.type.CAN_LOAD_MFTSET ||
                        type == SysStepLimit.type.AC_CYCLE_NUM ||
                        type == SysStepLimit.type.AC_CYCLE_COUNT ||
                        type == SysStepLimit.type.DEV_SET ||
                        type == SysStepLimit.type.AUX_COUNT ||
                        type == SysStepLimit.type.AUX_TYPE)
                {
                    // Locked in the step color. For this type the group holds CCTURN and CAN.
                    cell.ReadOnly = true;
                    cell.Style.BackColor = color;
                }
                else if (((int)type > 100 && (int)type < 110) ||
                         ((int)type > 200 && (int)type < 249) ||
                         ((int)type > 300 && (int)type < 304))
                {
                    // Columns in the numeric ranges 101–109, 201–248 and 301–303 are open, as for
                    // the other charge steps.
                    cell.ReadOnly = false;
                    cell.Style.BackColor = color;
                }
                else
                {
                    // Anything not matched above, for example a value of 110, is locked and
                    // greyed.
                    cell.ReadOnly = true;
                    cell.Style.BackColor = _disableColor;
                }
            }
        }
    }
}
