/*
 * Edits one step's protection and record limits, step values and If rules in three grids backed by
 * an OtherValue9. Load fills the grids from that model, or from a new one, and outside simple edit
 * mode fills only the protection grid and drops the other two tabs. Each cell's Tag carries a
 * custom variable from the start of an edit to CellEndEdit, so non-numeric text falls back to it.
 * btnOK_Click reads the If rules, which alone can refuse, then the step values, then the
 * protection rows into the model. Menu events let the owner delete or apply protection rows across
 * steps.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CommonCtrl;
using System.Linq;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Common;

namespace Steps
{
    public partial class OtherParamWnd9 : Form
    {
        /// <summary>
        /// Signature of the menu events that hand the owner a MenuEvent holding this step's ID, its
        /// type and the protection rows built by GetMenuEvent.
        /// </summary>
        public delegate void MenuMsg(object sender, MenuEvent e);

        /// <summary>
        /// Raised by the delete-this-condition-in-all-steps menu item with the selected protection
        /// rows. It fires after the user confirms and before those rows are removed from this grid.
        /// </summary>
        public event MenuMsg DeleteAllThisPrt;
        /// <summary>
        /// Raised with empty EventArgs when the user confirms deleting all protection and record
        /// conditions. The protection grid is cleared right after the handlers return.
        /// </summary>
        public event EventHandler DeleteAllPrt;
        /// <summary>
        /// Raised by the apply-to-all-steps menu item through OnApplyPrtToAllStep, and carries only
        /// the selected protection rows.
        /// </summary>
        public event MenuMsg ApplyPrtToAllStep;
        
        /// <summary>
        /// Model being edited. It may be null when passed in, and Load and btnOK_Click then create
        /// one from SysConfig and CurrRange. Grid contents reach it only in btnOK_Click, so
        /// cancelling leaves its lists as they were.
        /// </summary>
        OtherValue9 _otherValue;
        /// <summary>
        /// Read by the owner after ShowDialog. When the constructor got null, this returns the
        /// object created during Load or OK.
        /// </summary>
        public OtherValue9 OtherValue
        {
            get { return _otherValue; }
        }

        /// <summary>
        /// Read in Load, in the validation handlers and in btnOK_Click, so it has to be set before
        /// the dialog is shown. When false, every grid is read-only, most validation handlers and
        /// both CheckRange overloads return early, and OK closes without writing anything back.
        /// </summary>
        public bool EnableEdit
        {
            get { return _enableEdit; }
            set { _enableEdit = value; }
        }
        bool _enableEdit = true;

        /// <summary>
        /// Supplies SysUnit for every conversion between display and base units. It also supplies
        /// sysSet.PrtRange, the percentage applied to the voltage and current ranges in both
        /// CheckRange overloads.
        /// </summary>
        SysConfigParam _sysConfig = new SysConfigParam();
        public SysConfigParam SysConfig
        {
            get { return _sysConfig; }
            set { _sysConfig = value; }
        }

        /// <summary>
        /// Copied into each MenuEvent. GetIfValue compares it with every If rule's goto action cast
        /// to int and refuses a rule whose action equals this value.
        /// </summary>
        int _stepID;
        public int StepID
        {
            get { return _stepID; }
            set { _stepID = value; }
        }

        /// <summary>
        /// Selects which If parameters, operators and step-value types are offered, which step
        /// types skip range checks, and where negative voltages are refused. It must be set before
        /// Load, because the combo lists are built there.
        /// </summary>
        StepType.type _stepType = Common.StepType.type.idle;
        public StepType.type StepType
        {
            get { return _stepType; }
            set { _stepType = value; }
        }

        /// <summary>
        /// Full current scale. CheckRange uses it as the limit |range| * PrtRange / 100. It is
        /// copied into a new OtherValue9 and into every StepValueItem, and passed to the display
        /// conversion in InitStepValue.
        /// </summary>
        float _currRange = 1000;
        public float CurrRange
        {
            get { return _currRange; }
            set { _currRange = value; }
        }

        /// <summary>
        /// Full voltage scale. CheckRange divides the base value by 10000 before comparing it with
        /// VoltRange * PrtRange / 100.
        /// </summary>
        int _voltRange = 1000;
        public int VoltRange
        {
            get { return _voltRange; }
            set { _voltRange = value; }
        }
       

        // 用于判断自定义参数
        public List<ParamValueBase> _listCustomVarType = new List<ParamValueBase>();

        //管理变量参数
        public Dictionary<VarItem.Types, List<VarItem>> DicVarTypeItem = new Dictionary<VarItem.Types, List<VarItem>>();

        /// <summary>
        /// True by default. When false, Load skips the step-value and If grids and removes their
        /// tab pages, and btnOK_Click only rebuilds ListPrtAndRecord.
        /// </summary>
        public bool IsSimpleEditMode
        {
            get { return _isSimpleEditMode; }
            set { _isSimpleEditMode = value; }
        }
        bool _isSimpleEditMode = true;

        /// <summary>
        /// 添加对辅助电压和辅助温度的判断
        /// </summary>
        /// <param name="otherValue"></param>
        public OtherParamWnd9(OtherValue9 otherValue)
        {
            // Controls must exist before RefreshLanguage sets their texts.
            InitializeComponent();
            this.Icon = ProgramImage.Icon;

            // Resource strings replace the designer's fixed captions. The value column headers set
            // here are replaced with a value-plus-unit caption as soon as a row becomes current.
            RefreshLanguage();
            // Only stored here. The grids are filled in Load, so properties assigned after
            // construction, such as StepType, SysConfig and IsSimpleEditMode, are already in
            // effect by then.
            _otherValue = otherValue;
        }
        /// <summary>
        /// Sets the form, tab, button, menu and column captions from Common.Resource.Resource. It
        /// touches no data.
        /// </summary>
        private void RefreshLanguage()
        {
            Text = Common.Resource.Resource.other;
            tabPageStepValue.Text = Common.Resource.Resource.stepValue;
            tabPagePrtAndRecord.Text = Common.Resource.Resource.prtAndRecord;
            tabPageIf.Text = Common.Resource.Resource.If;
            btnCancel.Text = Common.Resource.Resource.cancel;
            btnOK.Text = Common.Resource.Resource.ok;
            ToolStripMenuItemDelete.Text = Common.Resource.Resource.delete;
            ToolStripMenuItemDel.Text = Common.Resource.Resource.delete;
            ToolStripMenuItemDeleteAllThisPrt.Text = Common.Resource.Resource.deleteAllStepThisPrt;
            ToolStripMenuItemDeleteAllPrt.Text = Common.Resource.Resource.deleteAllStepPrtAndRecord;
            ToolStripMenuItemApplyToAllStep.Text = Common.Resource.Resource.applyToAllStep;
            MenuItemToDesignatedStep.Text = Common.Resource.Resource.applyToDesignatedStep;

            colStepValueType.HeaderText = Common.Resource.Resource.param;
            colStepValue.HeaderText = Common.Resource.Resource.param;
            colPrtAndRecordParam.HeaderText = Common.Resource.Resource.param;
            colPrtAndRecordValue.HeaderText = Common.Resource.Resource.value;
            colIfValueType.HeaderText = Common.Resource.Resource.param;
            colIfCompareValue.HeaderText = Common.Resource.Resource.ComparisonValue;
            colIfOperator.HeaderText = Common.Resource.Resource.ComparisonOperators;
            colIfExtraOperation.HeaderText = Common.Resource.Resource.ExtraOperation;
        }

        /// <summary>
        /// Builds each combo column's item list before adding rows, because a combo cell whose
        /// value is not in its column's items raises DataError. Both DataError handlers swallow
        /// that event.
        /// </summary>
        private void OtherParamWnd9_Load(object sender, EventArgs e)
        {
            // A dialog opened without a model starts from an empty OtherValue9 tied to the current
            // SysConfig and CurrRange.
            if (_otherValue == null)
            {
                _otherValue = new OtherValue9(this.SysConfig);
                _otherValue.CurrRange = this.CurrRange;
            }

            InitPrtAndRecordCombBox();
            InitPrtAndRecordValue();

            if (_isSimpleEditMode)
            {
                InitStepValueCombBox();
                InitStepValue();

                // The If type list depends on _listCustomVarType, which InitIfValue may extend.
                // InitIfCombBox therefore runs first, and InitIfValue rebuilds the type list
                // whenever it adds a variable.
                InitIfCombBox();
                InitIfValue();
            }
            // Runs after the grids are filled. In either mode the protection page stays.
            InitEditModeDisPlay();

            // Read-only is applied last, after all rows exist, so loading itself is unaffected.
            if (!_enableEdit)
            {
                this.dataGridViewPrtAndRecord.ReadOnly = true;
                this.dataGridViewIf.ReadOnly = true;
                this.dataGridViewStepValue.ReadOnly = true;
            }
        }

        private void InitEditModeDisPlay()
        {
            if (!_isSimpleEditMode)
            {
                // Setting Parent to null detaches the TabPage from tabControl, so the user sees
                // only the protection tab. The pages and their grids still exist.
                tabPageStepValue.Parent = null;
                tabPageIf.Parent = null;
            }
        }

        #region 保护条件&记录条件
        private void InitPrtAndRecordCombBox()
        {
            // Clears first so that a second call does not duplicate entries. Each item is the
            // display text of a type in SysStepLimit.AllPrtType9, which is also what the row cells
            // hold.
            colPrtAndRecordParam.Items.Clear();
            foreach(SysStepLimit.type t in SysStepLimit.AllPrtType9)
            {
                colPrtAndRecordParam.Items.Add(SysStepLimit.Text(t));
            }
        }
        private void InitPrtAndRecordValue()
        {
            if (_otherValue == null)
            {
                return;
            }

            // Adds exactly one row per type in AllPrtType9, in that order, so the grid lists every
            // available limit whether or not the model sets it. Rows without a stored entry get a
            // null value.
            foreach (SysStepLimit.type t in SysStepLimit.AllPrtType9)
            {
                // The code relies on the grid keeping a trailing new row. Rows.Add inserts above
                // it, so the row just added sits at RowCount - 2. The delete handlers rely on the
                // same layout and skip the last row.
                dataGridViewPrtAndRecord.Rows.Add();
                DataGridViewRow row = dataGridViewPrtAndRecord.Rows[dataGridViewPrtAndRecord.RowCount - 2];
                row.Cells[colPrtAndRecordParam.Index].Value = SysStepLimit.Text(t);

                // Only the first entry of a type is shown. If ListPrtAndRecord holds two entries
                // of the same type, the second is not displayed and is dropped when OK rebuilds
                // the list.
                StepValueParam v = _otherValue.ListPrtAndRecord.Where(prt => prt.Type == t).FirstOrDefault();
                if (v != null)
                {
                    row.Cells[colPrtAndRecordValue.Index].Value = v.Value;
                }
                else
                {
                    row.Cells[colPrtAndRecordValue.Index].Value = (object)null;
                }
            }
        }

        private void dataGridViewPrtAndRecord_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // Only the parameter column's combo editor is narrowed. The value column uses a
                // limit text box editor and returns here.
                if(!(this.dataGridViewPrtAndRecord.CurrentCell is DataGridViewComboBoxCell))
                {
                    return;
                }
                if(this.colPrtAndRecordParam.Index != this.dataGridViewPrtAndRecord.CurrentCell.ColumnIndex)
                {
                    return;
                }

                // e.Control is the grid's editing ComboBox for this cell. Items removed below
                // leave only the editor's list, not the column's, so a type already chosen in
                // another row cannot be picked a second time.
                ComboBox comboBox = (ComboBox)e.Control;
                
                foreach (DataGridViewRow row in this.dataGridViewPrtAndRecord.Rows)
                {
                    // The current row is skipped so its own type stays available and stays
                    // selected.
                    if(row.Cells[this.colPrtAndRecordParam.Name].Value != null && row.Index != this.dataGridViewPrtAndRecord.CurrentCell.RowIndex)
                    {
                        string strType = row.Cells[this.colPrtAndRecordParam.Name].Value.ToString();
                        if (!string.IsNullOrWhiteSpace(strType))
                        {
                            comboBox.Items.Remove(strType);
                        }
                    }
                   
                }

                // The editing control is reused for later edits, so the handler is removed before
                // it is added again. Otherwise each edit would add one more subscription and the
                // handler would run several times.
                comboBox.SelectedIndexChanged -= PrtAndRecordComboBox_SelectedIndexChanged;
                comboBox.SelectedIndexChanged += PrtAndRecordComboBox_SelectedIndexChanged;
            }
            catch (Exception ex){
                // Failures are only logged, and the edit continues.
                LogFile.LogErr(ex.ToString());
            }
        }

        private void PrtAndRecordComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fires while the user moves through the combo list, before the cell value is
            // committed. That is why comboBox.Text is compared with the committed cell value.
            ComboBox comboBox = (ComboBox)sender;
            int nCell = this.dataGridViewPrtAndRecord.CurrentCell.ColumnIndex;
            int nRow = this.dataGridViewPrtAndRecord.CurrentCell.RowIndex;

            // 第一列 参数 类型
            if (this.colPrtAndRecordParam.Index != this.dataGridViewPrtAndRecord.Columns[nCell].Index)
            {
                // Only a change made in the parameter column is handled.
                return;
            }
            string currText = comboBox.Text;
            string cellText = string.Empty;
            if (this.dataGridViewPrtAndRecord.CurrentCell.Value != null)
            {
                cellText = this.dataGridViewPrtAndRecord.CurrentCell.Value.ToString();
            }

            // Picking the same type again leaves the value untouched. A different type empties the
            // value cell, and the header unit and read-only state then follow the new type.
            if (currText != cellText)
            {
                // An empty string is stored, not null, so the value cell later passes the null
                // check in dataGridViewPrtAndRecord_CellValidating and is validated.
                this.dataGridViewPrtAndRecord.Rows[nRow].Cells[this.colPrtAndRecordValue.Index].Value = string.Empty;
                OnCurrStepCellChanged(currText, nRow);
                return;
            }

            return;
        }

        private void dataGridViewPrtAndRecord_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                // Nothing is checked when editing is disabled, since the grid is read-only then.
                if(!_enableEdit)
                {
                    return;
                }

                // Header cells, whose index is -1, are not validated.
                if(e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }

                DataGridViewRow row = this.dataGridViewPrtAndRecord.Rows[e.RowIndex];
                DataGridViewCell cell = row.Cells[e.ColumnIndex];

                // A cell whose committed value is null is accepted without checks. A value cell
                // emptied by PrtAndRecordComboBox_SelectedIndexChanged holds an empty string
                // instead, so it is checked.
                if (cell.Value == null)
                {
                    return;
                }
                // EditedFormattedValue is the text typed so far, which Value does not hold until
                // the edit commits. Blank text is accepted here and later skipped by
                // GetPrtAndRecordValue.
                string strValue = cell.EditedFormattedValue.ToString();
                if (string.IsNullOrWhiteSpace(strValue))
                {
                    return;
                }
                // The row's type picks the range rule. A row with no type makes ToString throw.
                // The catch below logs it, and the edit is accepted.
                SysStepLimit.type prtValueType = SysStepLimit.TextToType(row.Cells[this.colPrtAndRecordParam.Name].Value.ToString());

                // Only the value column must be numeric, and cancelling keeps the focus in the
                // cell. The range check after it runs only when this check passed, so the user
                // sees at most one message.
                if (e.ColumnIndex == this.colPrtAndRecordValue.Index && !ValueValidate.IsNumber(strValue))
                {
                    MessageBox.Show(Common.Resource.Resource.inputFormatErr);
                    e.Cancel = true;
                }

                // 检测数值是否越界 
                if (!e.Cancel && !CheckRange(cell, _stepType, prtValueType))
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Returns false, after showing a message, only when a voltage or current type value
        /// exceeds its range scaled by the sysSet.PrtRange percentage. Every other case returns
        /// true, including an exception.
        /// </summary>
        private bool CheckRange(DataGridViewCell cell, StepType.type stepType, SysStepLimit.type valueType)
        {
            try
            {
                if(!_enableEdit)
                {
                    return true;
                }

                // 只检测value
                if(cell.ColumnIndex != 1)
                {
                    // Column index 1 is the value column in both grids that call the CheckRange
                    // overloads. The parameter column, at index 0, passes.
                    return true;
                }
                
                // These step types take no range check at all.
                switch(stepType)
                {
                    case Common.StepType.type.suspend:
                    case Common.StepType.type.endall:
                    case Common.StepType.type.wait:
                    case Common.StepType.type.constVolt:
                    case Common.StepType.type.divedeSubList:
                        return true;

                    default:
                        break;
                }

                // For these step types, limit types whose enum value is at or below
                // SysStepLimit.type.time are accepted without a range check. The test depends on
                // the declaration order of that enum.
                if (stepType == Common.StepType.type.DC ||
                    stepType == Common.StepType.type.VoltBetweenStepTime ||
                    stepType == Common.StepType.type.extCharge ||
                    stepType == Common.StepType.type.millivoltCharge ||
                    stepType >= Common.StepType.type.PressurizeTemp)
                {
                    if (valueType <= SysStepLimit.type.time)
                    {
                        return true;
                    }
                }

                if (cell.EditedFormattedValue == null)
                {
                    return true;
                }

                double validateValue = 0.0;

                float currRange = _currRange;
                Unit.type type = SysStepLimit.UnitType(valueType);
                // The typed text is converted to base units for the limit's unit type before it is
                // compared. The display unit chosen in SysUnit therefore does not change the
                // result.
                string baseValue = _sysConfig.SysUnit.ToBaseValueStr(cell.EditedFormattedValue.ToString(), type);
                // If the converted text does not parse, TryParse leaves 0, which passes every
                // limit. Math.Abs then makes negative limits compare by magnitude.
                double.TryParse(baseValue, out validateValue);
                validateValue = Math.Abs(validateValue);

                switch (valueType)
                {
                    case SysStepLimit.type.volt:
                    case SysStepLimit.type.StepChaFromVolt:
                    case SysStepLimit.type.StepDisChaFromVolt:
                        // Worked example: with _voltRange 1000 and PrtRange 110 the limit is 1000
                        // * 110 / 100 = 1100. A base value of 12000000 becomes 1200 and is
                        // refused, while 10000000 becomes 1000 and passes.
                        validateValue /= 10000;
                        if (validateValue > _voltRange * _sysConfig.sysSet.PrtRange / 100.0)
                        {
                            MessageBox.Show(string.Format(Common.Resource.Resource1.outofRange, Common.Resource.Resource.volt));
                            return false;
                        }
                        break;

                    case SysStepLimit.type.curr:
                    case SysStepLimit.type.StepChaFromCur:
                    case SysStepLimit.type.StepDisChaFromCur:
                        // Current is compared without scaling. With _currRange 1000 and PrtRange
                        // 120 the limit is 1200, so a base value of -1300 fails once Math.Abs has
                        // made it 1300.
                        if (validateValue > Math.Abs(currRange) * _sysConfig.sysSet.PrtRange / 100.0)
                        {
                            MessageBox.Show(string.Format(Common.Resource.Resource1.outofRange, Common.Resource.Resource.curr));
                            return false;
                        }
                        break;

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // An exception is logged and the value is accepted.
                LogFile.LogErr(string.Format("StepListPanel.CheckRange:{0}", ex.ToString()));
            }
           
            return true;
        }

        /// <summary>
        /// Handling DataError stops the grid from showing its default error dialog, for example
        /// when a loaded value is not among the combo items.
        /// </summary>
        private void dataGridViewPrtAndRecord_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            
        }

        private void dataGridViewPrtAndRecord_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                // CurrentCell is null while the grid has no current cell, for example after
                // dataGridViewLoseFouse.
                if(this.dataGridViewPrtAndRecord.CurrentCell == null)
                {
                    return;
                }

                int nRow = this.dataGridViewPrtAndRecord.CurrentCell.RowIndex;
                int nCol = this.dataGridViewPrtAndRecord.CurrentCell.ColumnIndex;

                if(nRow < 0 || nCol < 0)
                {
                    return;
                }

                string cellType = string.Empty;
                if(this.dataGridViewPrtAndRecord.Rows[nRow].Cells[this.colPrtAndRecordParam.Index].Value != null)
                {
                    cellType = this.dataGridViewPrtAndRecord.Rows[nRow].Cells[this.colPrtAndRecordParam.Index].Value.ToString();
                }

                // Called for a change to any cell in a row, not only the parameter column, so the
                // header unit and read-only flag always match the current row's type.
                OnCurrStepCellChanged(cellType, nRow);
            }
            catch(Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// The value column header is shared by all rows, so it shows the unit of whichever row is
        /// current. It reads value(unit) when GetUnitStr returns text, and the plain caption
        /// otherwise.
        /// </summary>
        private void OnCurrStepCellChanged(string strType, int nRow)
        {
            SysStepLimit.type type = SysStepLimit.TextToType(strType);

            string strUnit = _sysConfig.SysUnit.GetUnitStr(SysStepLimit.UnitType(type));
            if (!string.IsNullOrWhiteSpace(strUnit))
            {
                colPrtAndRecordValue.HeaderText = string.Format("{0}({1})", Common.Resource.Resource.value, strUnit);
            }
            else
            {
                colPrtAndRecordValue.HeaderText = Common.Resource.Resource.value;
            }

            // A row whose type text maps to Unknown cannot take a value. Any other type unlocks
            // the value cell.
            if (type == SysStepLimit.type.Unknown)
            {
                this.dataGridViewPrtAndRecord.Rows[nRow].Cells[this.colPrtAndRecordValue.Name].ReadOnly = true;
            }
            else
            {
                this.dataGridViewPrtAndRecord.Rows[nRow].Cells[this.colPrtAndRecordValue.Name].ReadOnly = false;
            }
            return;
        }

        private void dataGridViewPrtAndRecord_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void GetPrtAndRecordValue()
        {
            // The list is rebuilt from scratch, so protection entries whose rows were deleted or
            // emptied are dropped.
            _otherValue.ListPrtAndRecord.Clear();

            // GetRows yields the rows in index order, so the saved list follows the grid's order.
            // Rows with a null type or value, including rows loaded without a stored entry, are
            // skipped below.
            foreach (DataGridViewRow row in GetRows(this.dataGridViewPrtAndRecord.Rows))
            {
                if (row.Cells[this.colPrtAndRecordParam.Index].Value == null || row.Cells[this.colPrtAndRecordValue.Index].Value == null)
                {
                    continue;
                }

                string strType = row.Cells[this.colPrtAndRecordParam.Index].Value.ToString();
                if (string.IsNullOrWhiteSpace(strType))
                {
                    continue;
                }

                StepValueParam prt = new StepValueParam();
                prt.Type = SysStepLimit.TextToType(strType);
                // Unknown types and blank values are not saved. The value is stored as the text
                // shown in the cell, without unit conversion, which is also how
                // InitPrtAndRecordValue put it in.
                if (prt.Type != SysStepLimit.type.Unknown)
                {
                    string val = row.Cells[this.colPrtAndRecordValue.Index].Value.ToString();
                    if (!string.IsNullOrWhiteSpace(val))
                    {
                        prt.Value = val;

                        _otherValue.ListPrtAndRecord.Add(prt);
                    }
                }
            }
        }

        private void dataGridViewPrtAndRecord_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                DataGridView dataGridView = sender as DataGridView;
                if (dataGridView == null)
                {
                    return;
                }

                // A click below the last displayed row clears the current cell.
                // GetRowDisplayRectangle returns an empty rectangle when that row is not on
                // screen, and the Bottom > 0 test skips that case.
                if (dataGridView.RowCount > 0)
                {
                    Rectangle rect = dataGridView.GetRowDisplayRectangle(dataGridView.RowCount - 1, false);
                    if (rect.Bottom > 0 && e.Y > rect.Bottom)
                    {
                        dataGridViewLoseFouse();
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewLoseFouse()
        {
            try
            {
                // Setting CurrentCell to null ends any edit. If the grid refuses, the exception is
                // ignored and the current cell stays as it was.
                this.dataGridViewPrtAndRecord.CurrentCell = null;
            }
            catch { }
        }

        /// <summary>
        /// 对DataGridViewRow进行排序
        /// </summary>
        /// <param name="rows"></param>
        /// <returns></returns>
        private List<DataGridViewRow> GetRows(DataGridViewRowCollection rows)
        {
            // Copies the rows into a list sorted by Index, so callers can rely on grid order
            // however the collection enumerates.
            List<DataGridViewRow> list = new List<DataGridViewRow>();
            foreach (DataGridViewRow row in rows)
            {
                list.Add(row);
            }
            // Linq排序
            var items = list.OrderBy(table => table.Index);
            return items.ToList();
        }
        #endregion

        #region If
        private void InitIfCombBox()
        {
            // Each list is built from the current StepType and DicVarTypeItem, so both must be set
            // before Load.
            InitIfTypeCombBox();
            InitIfOperatorCombBox();
            InitIfGotoCombBox();
            InitIfExtraOperationCombBox();
        }

        private void InitIfTypeCombBox(ComboBox comboBox = null)
        {
            // Column items mix two kinds. First come the display strings of the predefined
            // CutoffValueItem types for this StepType, then the ParamValueBase objects in
            // _listCustomVarType, whose cells hold the object itself.
            colIfValueType.Items.Clear();

            // 预定参数
            foreach (CutoffValueItem.Type type in CutoffValueItem.GetAllType(StepType))
            {
                colIfValueType.Items.Add(CutoffValueItem.Text(type));
                
            }

            // 自定义参数
            foreach (ParamValueBase item in _listCustomVarType)
            {
                colIfValueType.Items.Add(item);
            }
            // When an editing ComboBox is passed, its items are replaced by the column's list.
            // Custom variables added since the editor last opened then also appear.
            if (comboBox != null)
            {
                comboBox.Items.Clear();
                foreach (object item in colIfValueType.Items)
                {
                    comboBox.Items.Add(item);
                }
            }
        }

        private void InitIfOperatorCombBox(ComboBox comboBox = null, CutoffValueItem.Type cutoffType = CutoffValueItem.Type.time)
        {
            // The operator list depends on the row's parameter type and on StepType. Load calls it
            // with the default type time, and dataGridViewIf_EditingControlShowing calls it again
            // for each edited row. Each call also replaces the column's item list with that set.
            colIfOperator.Items.Clear();

            // 预定比较符参数 比较符
            foreach (CompareBase.compareType type in CutoffValueItem.GetAllOperator(cutoffType, StepType))
            {
                colIfOperator.Items.Add(CompareBase.Text(type));
            }

            if (comboBox != null)
            {
                comboBox.Items.Clear();
                foreach (object o in colIfOperator.Items)
                {
                    comboBox.Items.Add(o);
                }
            }
        }

        private void InitIfGotoCombBox()
        {
            // The goto column offers the action texts from CutoffValueItem.GetAllAction.
            // GetIfValue maps the chosen text back with TextToAction.
            colIfGoto.Items.Clear();

            foreach (CutoffValueItem.Action type in CutoffValueItem.GetAllAction())
            {
                colIfGoto.Items.Add(CutoffValueItem.Text(type));
            }
        }

        private void InitIfExtraOperationCombBox()
        {
            try
            {
                colIfExtraOperation.Items.Clear();
                // An empty first item lets the user clear the extra action. GetIfValue then stores
                // it as an empty string.
                colIfExtraOperation.Items.Add("");

                // Without output variables, only the empty item is offered.
                if (this.DicVarTypeItem.ContainsKey(VarItem.Types.Output) == false)
                {
                    return;
                }

                foreach (VarItem item in this.DicVarTypeItem[VarItem.Types.Output])
                {
                    // Each item reads Name=Description. This exact text is what GetIfValue stores
                    // in ExtraAction and what InitIfValue puts back in the cell.
                    string str = item.Name + "=" + item.Description;
                    colIfExtraOperation.Items.Add(str);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void InitIfValue()
        {
            // Adds one row per rule in ListCutoff, in list order, using the same RowCount - 2
            // placement as the protection grid.
            foreach (CutoffValueItem cutoff in _otherValue.ListCutoff)
            {
                dataGridViewIf.Rows.Add();
                DataGridViewRow row = dataGridViewIf.Rows[dataGridViewIf.RowCount - 2];

                // A rule on a custom variable shows the ParamValueBase object instead of a type
                // text, matched by ToString. An existing entry in _listCustomVarType replaces the
                // rule's object, so the cell and the combo item are the same instance. An unseen
                // variable is added and the type list rebuilt, so the cell's value is among the
                // items.
                if (cutoff.OtherVar != null)
                {
                    var findItem = _listCustomVarType.Where(item => item.ToString() == cutoff.OtherVar.ToString()).FirstOrDefault();
                    if (findItem != null)
                    {
                        cutoff.OtherVar = findItem;
                    }
                    else
                    {
                        _listCustomVarType.Add(cutoff.OtherVar);
                        InitIfTypeCombBox();
                    }
                    row.Cells[colIfValueType.Name].Value = cutoff.OtherVar;
                }
                else
                {
                    row.Cells[colIfValueType.Name].Value = CutoffValueItem.Text(cutoff.T);
                }

                row.Cells[colIfOperator.Name].Value = CompareBase.Text(cutoff.Operator);

                // The stored base-unit text is turned into display text using the unit of
                // cutoff.T. A value that is itself a ParamValueBase is shown as the object.
                Unit.UnitIndex unitIndex = SysConfig.SysUnit.GetUnitIndex(CutoffValueItem.GetUnit(cutoff.T));
                if (cutoff.Value is ParamValueBase)
                {
                    row.Cells[colIfCompareValue.Name].Value = (cutoff.Value as ParamValueBase);
                }
                else
                {
                    row.Cells[colIfCompareValue.Name].Value = SystemUnit.ToDisplayValueStr(cutoff.Value.ToString(), unitIndex, 1000f, true, 0);
                }
               

                row.Cells[colIfGoto.Name].Value = CutoffValueItem.Text(cutoff.Actionn);

                // Goto and extra action cells receive text. An extra action text missing from the
                // output-variable list raises DataError, which dataGridViewIf_DataError swallows.
                row.Cells[colIfExtraOperation.Name].Value = cutoff.ExtraAction;
            }
        }

        private void dataGridViewIf_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // Prepares the editor for each column. For the parameter column, the shared
                // ComboBox is rebuilt from the column items with the change handler detached, so
                // clearing and refilling the list does not run IfComboBox_SelectedIndexChanged and
                // wipe the row.
                if (colIfValueType.Index == this.dataGridViewIf.CurrentCell.ColumnIndex)
                {
                    ComboBox comboBox = (ComboBox)e.Control;
                    comboBox.SelectedIndexChanged -= IfComboBox_SelectedIndexChanged;
                    InitIfTypeCombBox(comboBox);
                    if (this.dataGridViewIf.CurrentCell.Value != null && this.dataGridViewIf.CurrentCell.Value is ParamValueBase)
                    {
                        // A custom variable in the cell is parked in Tag.
                        // dataGridViewIf_CellEndEdit puts this object back as the cell value when
                        // the edit ends.
                        this.dataGridViewIf.CurrentCell.Tag = this.dataGridViewIf.CurrentCell.Value;
                    }
                    if (this.dataGridViewIf.CurrentCell.Value != null)
                    {
                        // Selecting the current value keeps the editor on the row's existing
                        // choice instead of the first item.
                        comboBox.SelectedItem = this.dataGridViewIf.CurrentCell.Value;
                    }
                    comboBox.SelectedIndexChanged += IfComboBox_SelectedIndexChanged;
                }
                else if (colIfOperator.Index == this.dataGridViewIf.CurrentCell.ColumnIndex)
                {
                    DataGridViewCell cell = this.dataGridViewIf.CurrentCell;
                    ComboBox comboBox = (ComboBox)e.Control;

                    // Operators are narrowed to those valid for the row's parameter type. A row
                    // with no parameter makes ToString throw, and the catch below logs it.
                    CutoffValueItem.Type ifType = CutoffValueItem.TextToType(this.dataGridViewIf.Rows[cell.RowIndex].Cells[colIfValueType.Index].Value.ToString());
                    InitIfOperatorCombBox(comboBox, ifType);
                    if (cell.Value == null)
                    {
                        // An empty operator cell starts with the default operator for this step
                        // type and parameter type.
                        comboBox.Text = CompareBase.Text(CutoffValueItem.DefaultOperator(_stepType, ifType));
                    }
                }
                else if (colIfCompareValue.Index == this.dataGridViewIf.CurrentCell.ColumnIndex)
                {
                    DataGridViewCell cell = this.dataGridViewIf.CurrentCell;

                    // A compare value that is a custom variable is parked in Tag, so CellEndEdit
                    // can restore it if the user types something that is not a number.
                    if (cell.Value != null && cell.Value is ParamValueBase)
                    {
                        // 选中编辑时 判断是否为自定义参数 辅助电压，温度
                        ParamValueBase value = cell.Value as ParamValueBase;
                        if (value != null)
                        {
                            cell.Tag = value;
                        }
                    }
                }
                else if (colIfGoto.Index == this.dataGridViewIf.CurrentCell.ColumnIndex)
                {
                    DataGridViewCell cell = this.dataGridViewIf.CurrentCell;
                    ComboBox comboBox = (ComboBox)e.Control;

                    // An empty goto cell starts with the stop-recording-and-next-step action text.
                    if (cell.Value == null)
                    {
                        comboBox.Text = Common.CutoffValueItem.Text(Common.CutoffValueItem.Action.StopRecorderAndNextStep);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void IfComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs while the user changes the parameter choice. It compares the editor text with
            // the committed cell value to tell a real change from re-selecting the same item.
            ComboBox combx = (ComboBox)sender;

            int nCell = this.dataGridViewIf.CurrentCell.ColumnIndex;
            int nRow = this.dataGridViewIf.CurrentCell.RowIndex;

            // 第一列 参数 类型
            if (colIfValueType.Name != this.dataGridViewIf.Columns[nCell].Name)
            {
                return;
            }

            string currText = combx.Text;
            string cellText = string.Empty;
            if (this.dataGridViewIf.CurrentCell.Value != null)
            {
                cellText = this.dataGridViewIf.CurrentCell.Value.ToString();
            }

            CutoffValueItem.Type type = CutoffValueItem.TextToType(currText);

            if (currText != cellText)
            {
                // Any variable parked by EditingControlShowing is dropped, since it belonged to
                // the previous choice.
                this.dataGridViewIf.Rows[nRow].Cells[colIfValueType.Index].Tag = null;

                // Choosing the XXXXX entry opens the variable manager instead of setting a type.
                // The chosen variable then becomes the row's parameter.
                if (type == CutoffValueItem.Type.XXXXX)
                {
                    // 用于添加自定义参数（辅助电压、辅助温度）
                    ComBoxCutoff_actVarMangerEvent(combx, nRow);
                }
                else if (type == CutoffValueItem.Type.time && combx.SelectedItem != null && combx.SelectedItem is ParamValueBase)
                {
                    // A custom variable item whose text maps to time is kept in Tag, so
                    // CellEndEdit stores the object rather than its text.
                    this.dataGridViewIf.CurrentCell.Tag = combx.SelectedItem;
                }

                // The header unit and read-only flags are updated before the other cells are
                // cleared below.
                OnCurrIfCellChanged(currText, nRow);

                // Operator, compare value, goto, filler and extra action belonged to the old
                // parameter, so all are reset to null. GetIfValue skips the row until a compare
                // value is entered again.
                DataGridViewRow row = dataGridViewIf.Rows[nRow];
                row.Cells[colIfOperator.Index].Value = null;
                row.Cells[colIfCompareValue.Index].Value = null;
                row.Cells[colIfGoto.Index].Value = null;
                row.Cells[colIfFill.Index].Value = null;
                row.Cells[colIfExtraOperation.Index].Value = null;
            }

            return;
        }

        private void ComBoxCutoff_actVarMangerEvent(ComboBox comboBox, int rowIndex)
        {
            try
            {
                // Called from IfComboBox_SelectedIndexChanged with the active editor. It lets the
                // user pick a variable of ViewGlobalPrt.Step9VarType.VarMangerType and makes that
                // variable the row's parameter.
                if (comboBox == null)
                {
                    return;
                }

                VarListWnd varForm = new VarListWnd();
                varForm.VarType = ViewGlobalPrt.Step9VarType.VarMangerType;
                varForm.DicVarTypeItem = this.DicVarTypeItem;
                // Cancelling the variable dialog leaves the editor as it is. The caller clears the
                // rest of the row afterwards in either case.
                if (varForm.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                // The chosen variable is wrapped in a new ParamValueBase before the list is
                // searched for an existing one.
                VarParam newItem = new VarParam(varForm._CurrVarItem, 0);
                ParamValueBase param = new ParamValueBase();
                param.SetValue(newItem);

                // 替换之前的自定义变量
                var findItem = _listCustomVarType.Where(item => item.ToString() == param.ToString()).FirstOrDefault();
                // An existing entry with the same ToString text is updated in place and reused.
                // Cells that already hold that object then show the new settings, and the list
                // holds no duplicates.
                if (findItem != null)
                {
                    findItem.SetValue(newItem);
                    param = findItem;
                }
                else
                {
                    _listCustomVarType.Add(param);
                }

                // The reused object is added to the column list and to the open editor only when
                // it is not already there.
                if (!colIfValueType.Items.Contains(param))
                {
                    colIfValueType.Items.Add(param);
                }
                if (!comboBox.Items.Contains(param))
                {
                    comboBox.Items.Add(param);
                }
                comboBox.SelectedItem = param;


                // The object is also parked in the parameter cell's Tag.
                // dataGridViewIf_CellEndEdit then commits it as the value, and
                // dataGridViewIf_CellValidating checks the typed ID against it.
                this.dataGridViewIf.Rows[rowIndex].Cells[colIfValueType.Index].Tag = param;

                // Auxiliary voltage and temperature variables need an ID typed after the prefix,
                // so the editor becomes editable with the caret at the end. For example, the user
                // turns AuxVolt_ into AuxVolt_3, and validation then sets AuxID to 3. Other
                // variables keep a pick-only list.
                if (param.VarName == "AuxVolt_" || param.VarName == "AuxTemp_")
                {
                    comboBox.DropDownStyle = ComboBoxStyle.DropDown;
                    comboBox.Focus();
                    comboBox.Select(comboBox.Text.Length, 0);
                }
                else
                {
                    comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("lblText_actVarMangerEvent Exception:" + ex.ToString());
            }
        }

        private void OnCurrIfCellChanged(object typeValue, int rowIndex)
        {
            // Sets the compare value header and the read-only flags for one row from its
            // parameter, which may be a type text or a ParamValueBase. The filler column is
            // read-only in every case.
            DataGridViewRow row = dataGridViewIf.Rows[rowIndex];
            // A row without a parameter locks every other cell.
            if (typeValue == null)
            {
                colIfCompareValue.HeaderText = string.Format(Common.Resource.Resource.ComparisonValue + "");
                colIfCompareValue.ToolTipText = "";
                // 设置只读
                row.Cells[colIfOperator.Index].ReadOnly = true;
                row.Cells[colIfCompareValue.Index].ReadOnly = true;
                row.Cells[colIfGoto.Index].ReadOnly = true;
                row.Cells[colIfExtraOperation.Index].ReadOnly = true;
                row.Cells[colIfFill.Index].ReadOnly = true;
                return;
            }

            // The header shows the unit of the parsed type, for example ComparisonValue(unit) when
            // GetUnitStr returns one.
            CutoffValueItem.Type type = CutoffValueItem.TextToType(typeValue.ToString());
            string strUnit = _sysConfig.SysUnit.GetUnitStr(CutoffValueItem.GetUnit(type));
            if (!string.IsNullOrWhiteSpace(strUnit))
            {
                colIfCompareValue.HeaderText = string.Format("{0}({1})", Common.Resource.Resource.ComparisonValue, strUnit);
                colIfCompareValue.ToolTipText = "";
            }
            else
            {
                colIfCompareValue.HeaderText = string.Format(Common.Resource.Resource.ComparisonValue + "");
                colIfCompareValue.ToolTipText = "";

            }

            // A time row is editable only when its parameter cell holds a custom variable object.
            // A plain time entry stays locked.
            if (type == CutoffValueItem.Type.time)
            {
                // 自定义参数
                if (row.Cells[colIfValueType.Index].Value != null
                    && row.Cells[colIfValueType.Index].Value is ParamValueBase)
                {
                    row.Cells[colIfOperator.Index].ReadOnly = false;
                    row.Cells[colIfCompareValue.Index].ReadOnly = false;
                    row.Cells[colIfGoto.Index].ReadOnly = false;
                    row.Cells[colIfExtraOperation.Index].ReadOnly = false;
                    row.Cells[colIfFill.Index].ReadOnly = true;
                    return;
                }

                // 设置只读
                row.Cells[colIfOperator.Index].ReadOnly = true;
                row.Cells[colIfCompareValue.Index].ReadOnly = true;
                row.Cells[colIfGoto.Index].ReadOnly = true;
                row.Cells[colIfExtraOperation.Index].ReadOnly = true;
                row.Cells[colIfFill.Index].ReadOnly = true;
            }
            else if (type == CutoffValueItem.Type.XXXXX)
            {
                // 设置只读
                row.Cells[colIfOperator.Index].ReadOnly = true;
                // A row left on the XXXXX entry stays locked until a variable is chosen.
                row.Cells[colIfCompareValue.Index].ReadOnly = true;
                row.Cells[colIfGoto.Index].ReadOnly = true;
                row.Cells[colIfExtraOperation.Index].ReadOnly = true;
                row.Cells[colIfFill.Index].ReadOnly = true;

            }
            else
            {
                // All other types unlock operator, compare value, goto and extra action.
                row.Cells[colIfOperator.Index].ReadOnly = false;
                row.Cells[colIfCompareValue.Index].ReadOnly = false;
                row.Cells[colIfGoto.Index].ReadOnly = false;
                row.Cells[colIfExtraOperation.Index].ReadOnly = false;
                row.Cells[colIfFill.Index].ReadOnly = true;

            }
        }

        private void dataGridViewIf_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }

                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }

                DataGridViewCell cell = this.dataGridViewIf.Rows[e.RowIndex].Cells[e.ColumnIndex];

                // Rows without a parameter are treated as time.
                CutoffValueItem.Type type = CutoffValueItem.Type.time;
                if (this.dataGridViewIf.Rows[e.RowIndex].Cells[colIfValueType.Name].Value != null)
                {
                    type = CutoffValueItem.TextToType(this.dataGridViewIf.Rows[e.RowIndex].Cells[colIfValueType.Name].Value.ToString());
                }

                // 可修改电压
                if (colIfCompareValue.Index == dataGridViewIf.CurrentCell.ColumnIndex
                    && type == CutoffValueItem.Type.volt)
                {
                    // When a volt row's compare cell is empty as editing starts, it is prefilled
                    // with zero formatted in the system time unit, but only when that unit is
                    // Second or MinuteSecond. CellEndEdit and CellValidating apply the same time
                    // rules to these rows.
                    if (cell.Value == null || string.IsNullOrWhiteSpace(cell.Value.ToString()))
                    {
                        Unit.UnitIndex unitIndex = _sysConfig.SysUnit.GetUnitIndex(Unit.type.sec);
                        if (unitIndex == Unit.UnitIndex.MinuteSecond || unitIndex == Unit.UnitIndex.Second)
                        {
                            cell.Value = SystemUnit.ToDisplayValueStr(0.0, unitIndex, 0, true, 0);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewIf_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }

                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }

                DataGridViewCell cell = this.dataGridViewIf.Rows[e.RowIndex].Cells[e.ColumnIndex];

                CutoffValueItem.Type type = CutoffValueItem.Type.time;
                if (this.dataGridViewIf.Rows[e.RowIndex].Cells[colIfValueType.Name].Value != null)
                {
                    type = CutoffValueItem.TextToType(this.dataGridViewIf.Rows[e.RowIndex].Cells[colIfValueType.Name].Value.ToString());
                }

                // In the parameter column, a variable parked in Tag becomes the committed value
                // and replaces whatever the editor wrote.
                if (this.colIfValueType.Index == dataGridViewIf.CurrentCell.ColumnIndex)
                {
                    // 自定义参数
                    if (this.dataGridViewIf.CurrentCell.Tag != null)
                    {
                        ParamValueBase param = this.dataGridViewIf.CurrentCell.Tag as ParamValueBase;
                        if (param != null)
                        {
                            this.dataGridViewIf.CurrentCell.Value = param;
                        }
                    }
                }
                else if (this.colIfCompareValue.Index == dataGridViewIf.CurrentCell.ColumnIndex)
                {
                    // 自定义参数
                    if (this.dataGridViewIf.CurrentCell.Tag != null)
                    {
                        // In the compare column, a parked variable decides the outcome.
                        // Non-numeric text restores the variable, and numeric text is kept with
                        // spaces trimmed. For example, typing " 12 " over a variable stores "12",
                        // while typing abc puts the variable back.
                        ParamValueBase param = this.dataGridViewIf.CurrentCell.Tag as ParamValueBase;
                        if (param != null)
                        {
                            // 已填写数据 设置为空
                            if (type == CutoffValueItem.Type.volt)
                            {
                                // On a volt row the cell is emptied before the number test.
                                cell.Value = (object)null;
                            }

                            // 输入错误的变量名，还原为之前参数
                            if (!ValueValidate.IsNumber(this.dataGridViewIf.CurrentCell.Value.ToString()))
                            {
                                this.dataGridViewIf.CurrentCell.Value = param;
                            }
                            else  // 将空格去除
                            {
                                this.dataGridViewIf.CurrentCell.Value = this.dataGridViewIf.CurrentCell.Value.ToString().Trim();
                            }

                        }
                    }

                    // 可修改电压
                    if (type == CutoffValueItem.Type.volt)
                    {
                        // On a volt row, text is read as seconds in base units. Zero empties the
                        // cell, and anything else is rewritten in the system time format and then
                        // trimmed.
                        if (cell.Value is string)
                        {
                            // The cast to long drops any fraction of the base value.
                            long s = (long)_sysConfig.SysUnit.ToBaseValue(cell.Value.ToString(), Unit.type.sec);
                            if (s == 0)
                            {
                                cell.Value = null;
                            }
                            else
                            {
                                cell.Value = _sysConfig.SysUnit.ToDisplayValueStr(s, Unit.type.sec, 0, true, 0);
                            }
                        }
                        if (cell.Value is string)
                        {
                            cell.Value = cell.Value.ToString().Trim();
                        }
                    }

                }

                // 恢复
                this.dataGridViewIf.CurrentCell.Tag = null;

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewIf_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }

                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }

                DataGridViewCell cell = this.dataGridViewIf.Rows[e.RowIndex].Cells[e.ColumnIndex];
                // EditedFormattedValue is the pending text. Blank text is always accepted.
                if (cell.EditedFormattedValue == null)
                {
                    return;
                }

                string strValue = cell.EditedFormattedValue.ToString();
                if (string.IsNullOrWhiteSpace(strValue))
                {
                    return;
                }

                // Rows without a parameter are validated as time.
                CutoffValueItem.Type type = CutoffValueItem.Type.time;
                if (this.dataGridViewIf.Rows[e.RowIndex].Cells[colIfValueType.Name].Value != null)
                {
                    type = CutoffValueItem.TextToType(this.dataGridViewIf.Rows[e.RowIndex].Cells[colIfValueType.Name].Value.ToString());
                }

                // In the parameter column, only a parked auxiliary variable is checked. The typed
                // text must start with the same 8-character prefix and end with an unsigned
                // integer ID, which is written to AuxID.
                if (e.ColumnIndex == this.colIfValueType.Index)
                {
                    // 自定义参数
                    if (cell.Tag != null)
                    {
                        // 自定义参数
                        ParamValueBase param = cell.Tag as ParamValueBase;
                        if (param != null)
                        {
                            string name = param.VarName;
                            // 辅助电压，温度
                            if (name.Length >= 8)
                            {
                                // The prefix comes from the first 8 characters of the variable's
                                // own name, AuxVolt_ or AuxTemp_. Names shorter than 8 characters
                                // skip the check.
                                string top8 = name.Substring(0, 8);
                                if (top8 == "AuxVolt_")
                                {
                                    // 辅助电压名称错误 必须以AuxVolt_开头，后面数据为ID
                                    if (strValue.Length < 9)
                                    {
                                        // AuxVolt_ alone is 8 characters, so at least 9 are needed
                                        // to hold an ID.
                                        MessageBox.Show(string.Format(Common.Resource.Resource1.auxVoltVarNameErrTopFormat, strValue));
                                        e.Cancel = true;
                                        return;
                                    }
                                    string strTop8 = strValue.ToString().Substring(0, 8);
                                    string str2ID = strValue.ToString().Substring(8);
                                    // 辅助电压名称错误 必须以AuxVolt_开头，后面数据为ID
                                    if (strTop8 != "AuxVolt_" || !ValueValidate.IsUInt(str2ID))
                                    {
                                        MessageBox.Show(string.Format(Common.Resource.Resource1.auxVoltVarNameErrTopFormat, strValue));
                                        e.Cancel = true;
                                        return;
                                    }
                                    // Example: AuxVolt_12 splits into AuxVolt_ and 12, passes
                                    // IsUInt and sets AuxID to 12. AuxVolt_x, or AuxTemp_12 typed
                                    // for a voltage variable, is refused and the focus stays in
                                    // the cell.
                                    param.AuxID = uint.Parse(str2ID);
                                }
                                else if (top8 == "AuxTemp_")
                                {
                                    if (strValue.Length < 9)
                                    {
                                        MessageBox.Show(string.Format(Common.Resource.Resource1.auxTempVarNameErrTopFormat, strValue));
                                        e.Cancel = true;
                                        return;
                                    }
                                    string strTop8 = strValue.ToString().Substring(0, 8);
                                    string str2ID = strValue.ToString().Substring(8);
                                    // 辅助温度名称错误 必须以AuxTemp_开头，后面数据为ID
                                    if (strTop8 != "AuxTemp_" || !ValueValidate.IsUInt(str2ID))
                                    {
                                        MessageBox.Show(string.Format(Common.Resource.Resource1.auxTempVarNameErrTopFormat, strValue));
                                        e.Cancel = true;
                                        return;
                                    }
                                    // Same rule for temperature variables: AuxTemp_5 sets AuxID to
                                    // 5.
                                    param.AuxID = uint.Parse(str2ID);
                                }
                            }

                        }
                    }
                }
                else if (e.ColumnIndex == colIfCompareValue.Index)
                {
                    // 自定义参数
                    if (cell.Tag != null)
                    {
                        // 自定义参数
                        ParamValueBase param = cell.Tag as ParamValueBase;
                        if (param != null)
                        {

                            // The compare column repeats the auxiliary name check when a variable
                            // is parked in its Tag. In that case no number test is made.
                            string name = param.VarName;
                            // 辅助电压，温度
                            if (name.Length >= 8)
                            {
                                string top8 = name.Substring(0, 8);
                                if (top8 == "AuxVolt_")
                                {
                                    // 辅助电压名称错误 必须以AuxVolt_开头，后面数据为ID
                                    if (strValue.Length < 9)
                                    {
                                        MessageBox.Show(string.Format(Common.Resource.Resource1.auxVoltVarNameErrTopFormat, strValue));
                                        e.Cancel = true;
                                        return;
                                    }
                                    string strTop8 = strValue.ToString().Substring(0, 8);
                                    string str2ID = strValue.ToString().Substring(8);
                                    // 辅助电压名称错误 必须以AuxVolt_开头，后面数据为ID
                                    if (strTop8 != "AuxVolt_" || !ValueValidate.IsUInt(str2ID))
                                    {
                                        MessageBox.Show(string.Format(Common.Resource.Resource1.auxVoltVarNameErrTopFormat, strValue));
                                        e.Cancel = true;
                                        return;
                                    }
                                    param.AuxID = uint.Parse(str2ID);
                                }
                                else if (top8 == "AuxTemp_")
                                {
                                    if (strValue.Length < 9)
                                    {
                                        MessageBox.Show(string.Format(Common.Resource.Resource1.auxTempVarNameErrTopFormat, strValue));
                                        e.Cancel = true;
                                        return;
                                    }
                                    string strTop8 = strValue.ToString().Substring(0, 8);
                                    string str2ID = strValue.ToString().Substring(8);
                                    // 辅助温度名称错误 必须以AuxTemp_开头，后面数据为ID
                                    if (strTop8 != "AuxTemp_" || !ValueValidate.IsUInt(str2ID))
                                    {
                                        MessageBox.Show(string.Format(Common.Resource.Resource1.auxTempVarNameErrTopFormat, strValue));
                                        e.Cancel = true;
                                        return;
                                    }
                                    param.AuxID = uint.Parse(str2ID);
                                }
                            }

                        }
                    }
                    // 可修改电压
                    else if (type == CutoffValueItem.Type.volt)
                    {
                        // A volt row without a parked variable is validated as a time in the
                        // system time unit, and only when that unit is Second or MinuteSecond.
                        Unit.UnitIndex unitIndex = _sysConfig.SysUnit.GetUnitIndex(Unit.type.sec);
                        if ((unitIndex == Unit.UnitIndex.Second || unitIndex == Unit.UnitIndex.MinuteSecond)
                            && !ValueValidate.IsTime(strValue.ToString(), unitIndex))
                        {
                            if (unitIndex == Unit.UnitIndex.Second)
                            {
                                MessageBox.Show(Common.Resource.Resource.inputTimeFormatErr);
                            }
                            else if (unitIndex == Unit.UnitIndex.MinuteSecond)
                            {
                                MessageBox.Show(Common.Resource.Resource.inputTimeFormatErr2);
                            }
                            else
                            {
                                MessageBox.Show(Common.Resource.Resource.inputTimeFormatErr3);
                            }

                            e.Cancel = true;
                        }
                    }

                    // 判断比较值
                    else if (!ValueValidate.IsNumber(strValue))
                    {
                        // Every other compare value must be numeric.
                        MessageBox.Show(Common.Resource.Resource.inputFormatErr);
                        e.Cancel = true;
                        return;
                    }
                }
                // 判断GOTO
                else if (e.ColumnIndex == colIfGoto.Index)
                {
                    // A goto text that does not map to an action gives Action.NULL and is refused.
                    CutoffValueItem.Action cutoffAction = CutoffValueItem.TextToAction(strValue);
                    if (cutoffAction == CutoffValueItem.Action.NULL)
                    {
                        MessageBox.Show(Common.Resource.Resource.inputFormatErr);
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewIf_CellValidated(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void dataGridViewIf_CurrentCellChanged(object sender, EventArgs e)
        {
            if (this.dataGridViewIf.CurrentCell == null)
            {
                return;
            }

            int nRow = this.dataGridViewIf.CurrentCell.RowIndex;
            int nCol = this.dataGridViewIf.CurrentCell.ColumnIndex;

            if (nRow < 0 || nCol < 0)
            {
                return;
            }

            // The parameter cell's value is passed as an object, so OnCurrIfCellChanged can tell a
            // custom variable from a type text.
            object cellType = null;
            if (this.dataGridViewIf.Rows[nRow].Cells[colIfValueType.Index].Value != null)
            {
                cellType = this.dataGridViewIf.Rows[nRow].Cells[colIfValueType.Index].Value;
            }

            OnCurrIfCellChanged(cellType, nRow);

        }

        private void dataGridViewIf_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }

                // 右键单击的CELL为空
                if (this.dataGridViewIf.CurrentCell == null)
                {
                    return;
                }

                int nRow = this.dataGridViewIf.CurrentCell.RowIndex;
                int nCol = this.dataGridViewIf.CurrentCell.ColumnIndex;

                if (nRow < 0 || nCol < 0)
                {
                    return;
                }


                // Double-clicking the compare value of any non-volt row opens the variable
                // manager, so a variable can replace the number.
                if (this.dataGridViewIf.CurrentCell.ColumnIndex == colIfCompareValue.Index)
                {
                    CutoffValueItem.Type type = CutoffValueItem.Type.time;
                    if (this.dataGridViewIf.Rows[e.RowIndex].Cells[colIfValueType.Name].Value != null)
                    {
                        type = CutoffValueItem.TextToType(this.dataGridViewIf.Rows[e.RowIndex].Cells[colIfValueType.Name].Value.ToString());
                    }
                    if (type != CutoffValueItem.Type.volt)
                    {
                        // 管理变量参数
                        OnSetVarParamDoubleClickSimple(this.dataGridViewIf.CurrentCell, this.dataGridViewIf);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewIf_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Handling DataError suppresses the grid's default error dialog, for example for a
            // value that is not among a combo column's items.
            Exception ex = e.Exception;
        }


        /// <summary>
        /// 管理变量参数
        /// </summary>
        private void OnSetVarParamDoubleClickSimple(DataGridViewCell cell, DataGridView dataGridView)
        {
            // Shared by the If and step-value grids. After the user picks a variable, an existing
            // one with the same ToString text is updated in place and reused. Otherwise the new
            // one joins _listCustomVarType.
            try
            {
                VarListWnd varForm = new VarListWnd();
                varForm.VarType = ViewGlobalPrt.Step9VarType.VarMangerType;
                varForm.DicVarTypeItem = this.DicVarTypeItem;
                if (varForm.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                VarParam newItem = new VarParam(varForm._CurrVarItem, 0);
                ParamValueBase param = new ParamValueBase();
                param.SetValue(newItem);

                // 替换之前的自定义变量
                var findItem = _listCustomVarType.Where(item => item.ToString() == param.ToString()).FirstOrDefault();
                if (findItem != null)
                {
                    findItem.SetValue(newItem);
                    param = findItem;
                }
                else
                {
                    _listCustomVarType.Add(param);
                }


                // Both Tag and Value get the object. Value shows it now, and Tag lets CellEndEdit
                // restore it if the text committed by the open editor is not a number.
                cell.Tag = param;
                cell.Value = param;
                // If a text editor is open, its text is replaced with the variable's text and the
                // caret moves to the end, so the edit in progress shows the same variable.
                if (dataGridView.EditingControl != null && dataGridView.EditingControl is TextBox)
                {
                    ((TextBox)dataGridView.EditingControl).Text = param.ToString();
                    ((TextBox)dataGridView.EditingControl).SelectionStart = ((TextBox)dataGridView.EditingControl).Text.Length;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private bool GetIfValue()
        {
            // ListCutoff is cleared only after the rows are accepted. If GetIfValue(rows) rejects
            // the set, ListCutoff is left as it was and btnOK_Click keeps the dialog open.
            List<CutoffValueItem> list = GetIfValue(GetRows(this.dataGridViewIf.Rows));
            if (list == null)
            {
                return false;
            }
            _otherValue.ListCutoff.Clear();
            _otherValue.ListCutoff.AddRange(list);
            return true;
        }

        private List<CutoffValueItem> GetIfValue(List<DataGridViewRow> rows)
        {
            // Builds the rules in grid order. It returns null, after a message, when any row or
            // the whole set is refused. Nothing is written to _otherValue here.
            List<CutoffValueItem> list = new List<CutoffValueItem>();

            foreach (DataGridViewRow row in rows)
            {
                // Rows without a parameter or a compare value are left out, including rows whose
                // parameter was changed and not refilled.
                if (row.Cells[this.colIfValueType.Name].Value == null
                    || string.IsNullOrWhiteSpace(row.Cells[this.colIfValueType.Name].Value.ToString())
                    || row.Cells[this.colIfCompareValue.Name].Value == null
                    || string.IsNullOrWhiteSpace(row.Cells[this.colIfCompareValue.Name].Value.ToString()))
                {
                    continue;
                }

                // For a custom variable parameter, TextToType sees the object's text. The check
                // below then overrides T with XXXXX and keeps the object in OtherVar.
                CutoffValueItem.Type valueType = CutoffValueItem.TextToType(row.Cells[this.colIfValueType.Name].Value.ToString());

                ParamValueBase param = row.Cells[colIfValueType.Name].Value as ParamValueBase;

                CutoffValueItem _cutoffValue = new CutoffValueItem();
                _cutoffValue.SysUnit = _sysConfig.SysUnit;
                _cutoffValue.T = valueType;
                if (param != null && param.IsVar)
                {
                    _cutoffValue.T = CutoffValueItem.Type.XXXXX;
                    _cutoffValue.OtherVar = param;
                }
                // An empty operator or goto cell passes null to the text converters.
                string strOperator = row.Cells[this.colIfOperator.Name].Value?.ToString();
                _cutoffValue.Operator = CompareBase.TextToCompareType(strOperator);

                // The compare value is converted from display text to base-unit text using the
                // unit of the final T.
                Unit.UnitIndex unitIndex = SysConfig.SysUnit.GetUnitIndex(CutoffValueItem.GetUnit(_cutoffValue.T));
                string strValue = SystemUnit.ToBaseValueStr(row.Cells[this.colIfCompareValue.Name].Value?.ToString(), unitIndex);
                // A variable compare value gets the auxiliary name check on the converted text. A
                // failure refuses the whole set, so OK keeps the dialog open.
                param = row.Cells[colIfCompareValue.Name].Value as ParamValueBase;
                if (param != null && param.IsVar)
                {
                    string name = param.VarName;
                    // 辅助电压，温度
                    if (name.Length >= 8)
                    {
                        string top8 = name.Substring(0, 8);
                        if (top8 == "AuxVolt_")
                        {
                            // 辅助电压名称错误 必须以AuxVolt_开头，后面数据为ID
                            if (strValue.Length < 9)
                            {
                                MessageBox.Show(string.Format(Common.Resource.Resource1.auxVoltVarNameErrTopFormat, strValue), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return null;
                            }
                            string strTop8 = strValue.ToString().Substring(0, 8);
                            string str2ID = strValue.ToString().Substring(8);
                            // 辅助电压名称错误 必须以AuxVolt_开头，后面数据为ID
                            if (strTop8 != "AuxVolt_" || !ValueValidate.IsUInt(str2ID))
                            {
                                MessageBox.Show(string.Format(Common.Resource.Resource1.auxVoltVarNameErrTopFormat, strValue), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return null;
                            }
                            param.AuxID = uint.Parse(str2ID);
                        }
                        else if (top8 == "AuxTemp_")
                        {
                            if (strValue.Length < 9)
                            {
                                MessageBox.Show(string.Format(Common.Resource.Resource1.auxTempVarNameErrTopFormat, strValue), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return null;
                            }
                            string strTop8 = strValue.ToString().Substring(0, 8);
                            string str2ID = strValue.ToString().Substring(8);
                            // 辅助温度名称错误 必须以AuxTemp_开头，后面数据为ID
                            if (strTop8 != "AuxTemp_" || !ValueValidate.IsUInt(str2ID))
                            {
                                MessageBox.Show(string.Format(Common.Resource.Resource1.auxTempVarNameErrTopFormat, strValue), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return null;
                            }
                            param.AuxID = uint.Parse(str2ID);
                        }
                    }

                    _cutoffValue.Value = param;
                }
                else if (!string.IsNullOrWhiteSpace(strValue))
                {
                    // 可修改电压
                    if (unitIndex == Unit.UnitIndex.MinuteSecond || unitIndex == Unit.UnitIndex.Second)
                    {
                        // For rules in a time unit, a base value of "0" is stored as an empty
                        // string. Any other text is stored as converted.
                        if (strValue == "0")
                        {
                            _cutoffValue.Value = "";
                        }
                        else
                        {
                            _cutoffValue.Value = strValue;
                        }
                    }
                    else
                    {
                        _cutoffValue.Value = strValue;
                    }
                }

                // Delay is always empty for rules saved here.
                _cutoffValue.Delay = "";
                _cutoffValue.Actionn = CutoffValueItem.TextToAction(row.Cells[this.colIfGoto.Name].Value?.ToString());
                // 附加动作
                if (row.Cells[this.colIfExtraOperation.Name].Value != null)
                {
                    // A null extra action cell leaves ExtraAction at its default. The empty first
                    // item stores an empty string.
                    _cutoffValue.ExtraAction = row.Cells[this.colIfExtraOperation.Name].Value.ToString();
                }

                list.Add(_cutoffValue);
            }

            // The last rule may not use Action.Next. For example, with three rules whose third
            // uses Action.Next, the whole set is refused.
            if (list.Count > 0 && list[list.Count - 1].Actionn == CutoffValueItem.Action.Next)
            {
                MessageBox.Show(Common.Resource.Resource.canNotAndLastRow);
                return null;
            }

            //***跳转一行（列）需要检验
            for (int i = 0; i < list.Count; i++)
            {
                // A rule whose goto action, cast to int, equals _stepID is refused. With _stepID
                // 5, an action whose value is 5 fails the whole set.
                if ((int)list[i].Actionn == _stepID)
                {
                    MessageBox.Show(Common.Resource.Resource.ifCanNotJumpCurrLine);
                    return null;
                }
            }
            return list;
        }
        #endregion

        #region 参数设置
        private void InitStepValueCombBox()
        {
            colStepValueType.Items.Clear();
            // Offers the step-value types for StepType except volt, curr and MaxSoCContinueTime.
            // Rows loaded by InitStepValue still show their own type text even when that type is
            // not offered.
            foreach (StepValueItem.Type t in StepValueItem.GetAllType(this.StepType))
            {
                if (t == StepValueItem.Type.volt || t == StepValueItem.Type.curr || t == StepValueItem.Type.MaxSoCContinueTime)
                {
                    continue;
                }

                colStepValueType.Items.Add(StepValueItem.Text(t));
            }
        }
        private void InitStepValue()
        {
            foreach (StepValueItem value in _otherValue.ListStepValue)
            {
                dataGridViewStepValue.Rows.Add();
                // Uses the same RowCount - 2 placement as the other grids, with one row per entry
                // of ListStepValue in list order.
                DataGridViewRow row = dataGridViewStepValue.Rows[dataGridViewStepValue.RowCount - 2];

                row.Cells[this.colStepValueType.Index].Value = StepValueItem.Text(value.T);

                ParamValueBase param = value.Value as ParamValueBase;
                // A variable value stays an object. Other values are stored text, converted from
                // base units to display text with the type's unit and CurrRange.
                if (param != null && param.IsVar)
                {
                    row.Cells[this.colStepValue.Index].Value = param;
                }
                else
                {
                    row.Cells[this.colStepValue.Index].Value = _sysConfig.SysUnit.ToDisplayValueStr(value.ValueStr, StepValueItem.GetUnit(value.T), this.CurrRange);
                }
            }

            if (!_enableEdit)
            {
                this.dataGridViewStepValue.ReadOnly = true;
            }
        }

        private void dataGridViewStepValue_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // Value column: Tag is reset on every edit, then set to the cell's variable object
                // if it holds one. CellEndEdit can then restore that object when non-numeric text
                // is typed over it.
                if (dataGridViewStepValue.CurrentCell.ColumnIndex == colStepValue.Index)
                {
                    dataGridViewStepValue.CurrentCell.Tag = null;
                    // Rows whose type maps to Unknown get no parked variable. A row with no type
                    // makes ToString throw, and the catch logs it.
                    if (StepValueItem.TextToType(dataGridViewStepValue.Rows[dataGridViewStepValue.CurrentCell.RowIndex].Cells[colStepValueType.Name].Value.ToString()) == StepValueItem.Type.Unknown)
                    {
                        return;
                    }

                    // 选中编辑时 判断是否为自定义参数 辅助电压，温度
                    if (this.dataGridViewStepValue.CurrentCell.Value != null && this.dataGridViewStepValue.CurrentCell.Value is ParamValueBase)
                    {
                        ParamValueBase value = this.dataGridViewStepValue.CurrentCell.Value as ParamValueBase;
                        if (value != null && value.IsVar)
                        {
                            this.dataGridViewStepValue.CurrentCell.Tag = value;
                        }
                    }
                    return;
                }
                // Type column: as in the protection grid, types used by other rows are removed
                // from this editor's list, so each type can be chosen once.
                if (!(dataGridViewStepValue.CurrentCell is DataGridViewComboBoxCell)) return;
                if (colStepValueType.Index != this.dataGridViewStepValue.CurrentCell.ColumnIndex) return;

                ComboBox comboBox = (ComboBox)e.Control;

                foreach (DataGridViewRow row in this.dataGridViewStepValue.Rows)
                {
                    if (row.Cells[this.colStepValueType.Name].Value != null && row.Index != this.dataGridViewStepValue.CurrentCell.RowIndex)
                    {
                        string strType = row.Cells[this.colStepValueType.Name].Value.ToString();
                        if (!string.IsNullOrWhiteSpace(strType))
                        {
                            comboBox.Items.Remove(strType);
                        }
                    }

                }

                comboBox.SelectedIndexChanged -= StepValueComboBox_SelectedIndexChanged;
                comboBox.SelectedIndexChanged += StepValueComboBox_SelectedIndexChanged;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        private void StepValueComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same change test as PrtAndRecordComboBox_SelectedIndexChanged. A different type
            // empties the value cell and refreshes the header and read-only state.
            ComboBox comboBox = (ComboBox)sender;
            int nCell = this.dataGridViewStepValue.CurrentCell.ColumnIndex;
            int nRow = this.dataGridViewStepValue.CurrentCell.RowIndex;

            // 第一列 参数 类型
            if (colStepValueType.Index != this.dataGridViewStepValue.Columns[nCell].Index)
            {
                return;
            }
            string currText = comboBox.Text;
            string cellText = string.Empty;
            if (this.dataGridViewStepValue.CurrentCell.Value != null)
            {
                cellText = this.dataGridViewStepValue.CurrentCell.Value.ToString();
            }

            if (currText != cellText)
            {
                this.dataGridViewStepValue.Rows[nRow].Cells[this.colStepValue.Index].Value = string.Empty;
                OnCurrStepValueCellChanged(currText, nRow);
                return;
            }

            return;
        }

        private void OnCurrStepValueCellChanged(string strType, int nRow)
        {
            // The header unit and read-only state follow the current row's type. Unknown and
            // record rows cannot take a value.
            StepValueItem.Type type = StepValueItem.TextToType(strType);

            string strUnit = _sysConfig.SysUnit.GetUnitStr(StepValueItem.GetUnit(type));
            if (!string.IsNullOrWhiteSpace(strUnit))
            {
                colStepValue.HeaderText = string.Format("{0}({1})", Common.Resource.Resource.value, strUnit);
            }
            else
            {
                colStepValue.HeaderText = Common.Resource.Resource.value;
            }
            if (type == StepValueItem.Type.Unknown || type == StepValueItem.Type.record)
            {
                this.dataGridViewStepValue.Rows[nRow].Cells[this.colStepValue.Name].ReadOnly = true;
            }
            else
            {
                this.dataGridViewStepValue.Rows[nRow].Cells[this.colStepValue.Name].ReadOnly = false;
            }

            // 设置单元格可输入字符长度
            DataGridViewCell cell = this.dataGridViewStepValue.Rows[nRow].Cells[this.colStepValue.Name];
            // MaxInputLength is a column property, so it is set for the row just made current. It
            // allows 50 characters while a variable is the value or is parked in Tag, and 7 for a
            // plain number such as 3.14159.
            ParamValueBase param = cell.Value as ParamValueBase;
            ParamValueBase param2 = cell.Tag as ParamValueBase;
            if ((param != null && param.IsVar) || (param2 != null && param2.IsVar))
            {
                this.colStepValue.MaxInputLength = 50;
            }
            else
            {
                this.colStepValue.MaxInputLength = 7;
            }
        }

        private void dataGridViewStepValue_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }

                DataGridViewCell cell = this.dataGridViewStepValue.Rows[e.RowIndex].Cells[e.ColumnIndex];

                // Only the value column is touched, and only when a variable was parked in Tag by
                // EditingControlShowing or by the double-click handler.
                if (cell.ColumnIndex == this.colStepValue.Index)
                {
                    // 自定义参数
                    if (cell.Tag != null && cell.Tag is ParamValueBase)
                    {
                        // 自定义参数
                        ParamValueBase param = cell.Tag as ParamValueBase;
                        if (param != null && param.IsVar)
                        {
                            // 输入错误的变量名，还原为之前参数
                            if (!ValueValidate.IsNumber(cell.Value.ToString()))
                            {
                                // Non-numeric text puts the variable back, and numeric text
                                // replaces it trimmed, so " 25" becomes "25". Tag is cleared
                                // either way, so the next edit starts clean.
                                cell.Value = param;
                            }
                            else  // 将空格去除
                            {
                                cell.Value = cell.Value.ToString().Trim();
                            }

                            cell.Tag = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewStepValue_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }

                DataGridViewCell cell = this.dataGridViewStepValue.Rows[e.RowIndex].Cells[e.ColumnIndex];

                // A cell whose committed value is null is accepted without checks. So are rows of
                // Unknown or record type, below.
                if (cell.Value == null)
                {
                    return;
                }

                StepValueItem.Type stepValueType = StepValueItem.TextToType(this.dataGridViewStepValue.Rows[e.RowIndex].Cells[this.colStepValueType.Name].Value?.ToString());
                if (stepValueType == StepValueItem.Type.Unknown || stepValueType == StepValueItem.Type.record)
                {
                    return;
                }

                if (e.ColumnIndex == this.colStepValue.Index)
                {
                    string strValue = cell.EditedFormattedValue.ToString();
                    if (string.IsNullOrWhiteSpace(strValue))
                    {
                        return;
                    }

                    // 检查自定义参数
                    bool cancel = false;
                    // A parked variable is checked by ValidatingCellParamVar. When it reports a
                    // variable, the number, sign and range checks are skipped, whether or not it
                    // cancelled.
                    bool isParamVar = ValidatingCellParamVar(cell, strValue, out cancel);
                    if (cancel)
                    {
                        e.Cancel = true;
                    }
                    if (isParamVar)
                    {
                        return;
                    }

                    // Non-numeric text is refused, but the sign check still runs. A failed parse
                    // there reads as 0 and raises no second message.
                    if (!ValueValidate.IsNumber(strValue))
                    {
                        MessageBox.Show(Common.Resource.Resource.inputFormatErr);
                        e.Cancel = true;
                    }

                    // 限制不能设置为负数
                    switch (stepValueType)
                    {
                        // These types refuse negative numbers. For example, -5 for VoltLimitBottom
                        // shows canNotSetNegative and keeps the focus in the cell.
                        case StepValueItem.Type.curr:
                        case StepValueItem.Type.MaxSoCContinueTime:
                        case StepValueItem.Type.VoltLimitBottom:
                        case StepValueItem.Type.VoltLimitSectionTime:
                        case StepValueItem.Type.VoltLimitSectionVolt:
                            double val = 0.0;
                            double.TryParse(strValue, out val);
                            if (val < 0)
                            {
                                MessageBox.Show(Common.Resource.Resource.canNotSetNegative);
                                e.Cancel = true;
                            }
                            break;
                        default:
                            // A negative volt value is refused only for the listed step types.
                            if (stepValueType == StepValueItem.Type.volt)
                            {
                                if (_stepType == Common.StepType.type.suspend 
                                    || _stepType == Common.StepType.type.wait
                                    || _stepType == Common.StepType.type.VoltBetweenStepTime
                                    || _stepType == Common.StepType.type.tempBetweenStepTime
                                    || _stepType == Common.StepType.type.PressurizeStep)
                                {
                                    double dtime = 0.0;
                                    double.TryParse(strValue, out dtime);
                                    if (dtime < 0)
                                    {
                                        MessageBox.Show(Common.Resource.Resource.canNotSetNegative);
                                        e.Cancel = true;
                                    }
                                }
                            }
                            break;
                    }
                }

                // 检测数值是否越界 
                if (!e.Cancel && !CheckRange(cell, _stepType, stepValueType))
                {
                    // The range is checked last, and only when nothing above cancelled. The column
                    // and step-type rules are in the StepValueItem overload of CheckRange.
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewStepValue_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }

                if (this.dataGridViewStepValue.CurrentCell == null)
                {
                    return;
                }

                int nRow = this.dataGridViewStepValue.CurrentCell.RowIndex;
                int nCol = this.dataGridViewStepValue.CurrentCell.ColumnIndex;

                if (nRow < 0 || nCol < 0)
                {
                    return;
                }

                // Double-clicking the value of a row whose type is known and not record opens the
                // variable manager. The input length is then reset for the result.
                if (this.dataGridViewStepValue.CurrentCell.ColumnIndex == colStepValue.Index)
                {
                    string strValueType = this.dataGridViewStepValue.Rows[nRow].Cells[this.colStepValueType.Index].Value?.ToString();
                    if (string.IsNullOrWhiteSpace(strValueType))
                    {
                        return;
                    }
                    StepValueItem.Type type = StepValueItem.TextToType(strValueType);
                    if (type == StepValueItem.Type.Unknown || type == StepValueItem.Type.record)
                    {
                        return;
                    }

                    // 管理变量参数
                    OnSetVarParamDoubleClickSimple(this.dataGridViewStepValue.CurrentCell, this.dataGridViewStepValue);

                    // 设置单元格可输入字符长度
                    DataGridViewCell cell = this.dataGridViewStepValue.CurrentCell;
                    ParamValueBase param = cell.Value as ParamValueBase;
                    ParamValueBase param2 = cell.Tag as ParamValueBase;
                    if ((param != null && param.IsVar) || (param2 != null && param2.IsVar))
                    {
                        // After a variable is chosen, the cell holds it, so 50 characters are
                        // allowed. If the dialog was cancelled, the old value decides.
                        this.colStepValue.MaxInputLength = 50;
                    }
                    else
                    {
                        this.colStepValue.MaxInputLength = 7;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }


        /// <summary>
        /// 检查自定义参数
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="strValue"></param>
        /// <param name="cancel"></param>
        /// <returns></returns>
        private bool ValidatingCellParamVar(DataGridViewCell cell, string strValue, out bool cancel)
        {
            // Returns true whenever the cell's Tag holds a variable, telling the caller to skip
            // number checks, and sets cancel when an auxiliary name is malformed. Here the prefix
            // is read from the typed text, not from the variable's name, and the ID suffix is
            // tested with IsNumber.
            cancel = false;

            try
            {
                if (cell.Tag != null && cell.Tag is ParamValueBase)
                {
                    // 自定义参数
                    ParamValueBase param = cell.Tag as ParamValueBase;
                    if (param != null && param.IsVar)
                    {
                        // 辅助电压，温度
                        if (strValue.Length >= 8)
                        {
                            string top8 = strValue.Substring(0, 8);
                            if (top8 == "AuxVolt_")
                            {
                                // 辅助电压名称错误 必须以AuxVolt_开头，后面数据为ID
                                if (strValue.Length < 9)
                                {
                                    // AuxVolt_ alone is 8 characters and is refused. AuxVolt_4
                                    // sets AuxID to 4.
                                    MessageBox.Show(string.Format(Common.Resource.Resource1.auxVoltVarNameErrTopFormat, strValue), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    cancel = true;
                                    return true;
                                }
                                string strTop8 = strValue.ToString().Substring(0, 8);
                                string str2ID = strValue.ToString().Substring(8);
                                // 辅助电压名称错误 必须以AuxVolt_开头，后面数据为ID
                                if (strTop8 != "AuxVolt_" || !ValueValidate.IsNumber(str2ID))
                                {
                                    MessageBox.Show(string.Format(Common.Resource.Resource1.auxVoltVarNameErrTopFormat, strValue), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    cancel = true;
                                    return true;
                                }
                                param.AuxID = uint.Parse(str2ID);
                            }
                            else if (top8 == "AuxTemp_")
                            {
                                if (strValue.Length < 9)
                                {
                                    // AuxTemp_ alone is refused the same way. AuxTemp_7 sets AuxID
                                    // to 7.
                                    MessageBox.Show(string.Format(Common.Resource.Resource1.auxTempVarNameErrTopFormat, strValue), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    cancel = true;
                                    return true;
                                }
                                string strTop8 = strValue.ToString().Substring(0, 8);
                                string str2ID = strValue.ToString().Substring(8);
                                // 辅助温度名称错误 必须以AuxTemp_开头，后面数据为ID
                                if (strTop8 != "AuxTemp_" || !ValueValidate.IsNumber(str2ID))
                                {
                                    MessageBox.Show(string.Format(Common.Resource.Resource1.auxTempVarNameErrTopFormat, strValue), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    cancel = true;
                                    return true;
                                }
                                param.AuxID = uint.Parse(str2ID);
                            }
                        }

                        // Text without an auxiliary prefix is accepted as a variable without
                        // further checks.
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }

            // No variable in Tag, or an exception, returns false and leaves validation to the
            // caller.
            return false;
        }


        /// <summary>
        /// Same rules as the SysStepLimit overload. Only column 1 is checked, and the listed step
        /// types are exempt. For the second group of step types, value types at or below
        /// VoltLimitSectionVolt in enum order are exempt. Only volt and curr have limits.
        /// </summary>
        private bool CheckRange(DataGridViewCell cell, StepType.type stepType, StepValueItem.Type valueType)
        {
            try
            {
                if (!_enableEdit)
                {
                    return true;
                }

                // 只检测value
                if (cell.ColumnIndex != 1)
                {
                    return true;
                }

                switch (stepType)
                {
                    case Common.StepType.type.suspend:
                    case Common.StepType.type.endall:
                    case Common.StepType.type.wait:
                    case Common.StepType.type.constVolt:
                    case Common.StepType.type.divedeSubList:
                        return true;

                    default:
                        break;
                }

                if (stepType == Common.StepType.type.DC ||
                    StepType == Common.StepType.type.VoltBetweenStepTime ||
                    stepType == Common.StepType.type.extCharge ||
                    stepType == Common.StepType.type.millivoltCharge ||
                    stepType >= Common.StepType.type.PressurizeTemp)
                {
                    if (valueType <= StepValueItem.Type.VoltLimitSectionVolt)
                    {
                        return true;
                    }
                }

                if (cell.EditedFormattedValue == null)
                {
                    return true;
                }

                double validateValue = 0.0;

                float currRange = _currRange;
                Unit.type type = StepValueItem.GetUnit(valueType);
                string baseValue = _sysConfig.SysUnit.ToBaseValueStr(cell.EditedFormattedValue.ToString(), type);
                double.TryParse(baseValue, out validateValue);
                validateValue = Math.Abs(validateValue);

                switch (valueType)
                {
                    case StepValueItem.Type.volt:
                        // Example: _voltRange 1000 and PrtRange 100 give a limit of 1000. A base
                        // value of 9000000 becomes 900 and passes.
                        validateValue /= 10000;
                        if (validateValue > _voltRange * _sysConfig.sysSet.PrtRange / 100.0)
                        {
                            MessageBox.Show(string.Format(Common.Resource.Resource1.outofRange, Common.Resource.Resource.volt));
                            return false;
                        }
                        break;

                    case StepValueItem.Type.curr:
                        if (validateValue > Math.Abs(currRange) * _sysConfig.sysSet.PrtRange / 100.0)
                        {
                            MessageBox.Show(string.Format(Common.Resource.Resource1.outofRange, Common.Resource.Resource.curr));
                            return false;
                        }
                        break;

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("StepListPanel.CheckRange:{0}", ex.ToString()));
            }

            return true;
        }

        private void dataGridViewStepValue_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.dataGridViewStepValue.CurrentCell == null)
                {
                    return;
                }

                int nRow = this.dataGridViewStepValue.CurrentCell.RowIndex;
                int nCol = this.dataGridViewStepValue.CurrentCell.ColumnIndex;

                if (nRow < 0 || nCol < 0)
                {
                    return;
                }

                string strValueType = string.Empty;
                if (this.dataGridViewStepValue.Rows[nRow].Cells[this.colStepValueType.Index].Value != null)
                {
                    strValueType = this.dataGridViewStepValue.Rows[nRow].Cells[this.colStepValueType.Index].Value.ToString();
                }
                // Refreshes the header, read-only flag and input length for the row that just
                // became current. An empty type is passed as an empty string.
                OnCurrStepValueCellChanged(strValueType, nRow);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private bool GetStepValue()
        {
            // Always returns true, because GetStepValue(rows) refuses nothing. The list is
            // replaced with the parsed rows.
            _otherValue.ListStepValue.Clear();
            _otherValue.ListStepValue.AddRange(GetStepValue(GetRows(this.dataGridViewStepValue.Rows)));

            return true;
        }

        private List<StepValueItem> GetStepValue(List<DataGridViewRow> rows)
        {
            // Builds the step values in grid order for btnOK_Click.
            List<StepValueItem> list = new List<StepValueItem>();

            // 包含空行设置
            foreach (DataGridViewRow row in rows)
            {
                //空行
                if (row.Cells[this.colStepValueType.Index].Value == null
                        || row.Cells[this.colStepValue.Index].Value == null)
                {
                    continue;
                }

                string strValueType = row.Cells[this.colStepValueType.Index].Value.ToString();
                if (string.IsNullOrWhiteSpace(strValueType))
                {
                    continue;
                }

                StepValueItem value = new StepValueItem();
                value.CurrRange = this._currRange;
                value.SysUnit = _sysConfig.SysUnit;
                value.T = StepValueItem.TextToType(strValueType);
                // An item is added for every row with a known type, even when no value is set
                // below. A rejected variable or blank text therefore yields an item without a
                // value.
                if (value.T != StepValueItem.Type.Unknown)
                {
                    DataGridViewCell cell = row.Cells[this.colStepValue.Index];

                    if (cell.Value != null && !string.IsNullOrWhiteSpace(cell.Value.ToString()))
                    {
                        if (cell.Value is ParamValueBase)
                        {
                            ParamValueBase param = cell.Value as ParamValueBase;
                            // A variable is kept only if StepListWnd.CheckStepValueParamVar
                            // accepts it for this type.
                            if (StepListWnd.CheckStepValueParamVar(param, value.T))
                            {
                                value.Value = param;
                            }
                        }
                        else
                        {
                            // Number text is converted from display to base units for the type.
                            // Unlike the protection grid, the stored value is base-unit text.
                            string strValue = _sysConfig.SysUnit.ToBaseValueStr(cell.Value.ToString(), StepValueItem.GetUnit(value.T));
                            if (!string.IsNullOrWhiteSpace(strValue))
                            {
                                value.Value = strValue;
                            }
                        }

                    }

                    list.Add(value);
                }
            }

            return list;
        }


        private void btnOK_Click(object sender, EventArgs e)
        {
            // 不能修改工步参数
            if (_enableEdit)
            {
                // A model created here starts empty, like the one made in Load.
                if (_otherValue == null)
                {
                    _otherValue = new OtherValue9(this._sysConfig);
                    _otherValue.CurrRange = this.CurrRange;
                }


                // Protection values are written after the If rules are accepted, so a rejected set
                // leaves ListPrtAndRecord as it was.
                // Outside simple mode the step-value and If grids were never filled, so ListCutoff
                // and ListStepValue are left as they came in.
                if (_isSimpleEditMode)
                {
                    // GetIfValue runs first and is the only step that can refuse. A refusal
                    // returns without closing.
                    if (!GetIfValue())
                    {
                        return;
                    }
                    if (!GetStepValue())
                    {
                        return;
                    }

                }
                GetPrtAndRecordValue();
                // DialogResult is set only when editing was allowed. With editing disabled, Close
                // ends the modal dialog without OK, so the owner sees a result other than OK.
                DialogResult = DialogResult.OK;
            }

            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without reading the grids, so _otherValue keeps its lists as they came in.
            Close();
        }

        /// <summary>
        /// 获取表格
        /// </summary>
        /// <param name="sender"></param>
        /// <returns></returns>
        private DataGridView GetMenuDataGridView(object sender)
        {
            // The context menu reports the grid it opened on through SourceControl.
            // contextMenuStrip2 is shared by the step-value and If grids, so this is how the
            // delete handler tells them apart. Null is returned when any link is missing.
            ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
            if (menuItem == null)
            {
                return null;
            }

            ContextMenuStrip conMenu = menuItem.Owner as ContextMenuStrip;
            if (conMenu == null)
            {
                return null;
            }

            DataGridView dataGridView = conMenu.SourceControl as DataGridView;
            if (dataGridView == null)
            {
                return null;
            }

            return dataGridView;
        }

        private void ToolStripMenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // 弹出询问框
                if (System.Windows.Forms.MessageBox.Show(Common.Resource.Resource.makeSureDelete, Common.Resource.Resource.ask, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                {
                    return;
                }
                DataGridView dataGridView = GetMenuDataGridView(sender);
                if (dataGridView == null)
                {
                    return;
                }

                // Selected rows are collected first and removed afterwards, since removing a row
                // changes SelectedRows while it is being enumerated. The last row is skipped
                // because it is the grid's new row, which cannot be removed.
                List<DataGridViewRow> lstRow = new List<DataGridViewRow>();

                foreach (DataGridViewRow row in dataGridView.SelectedRows)
                {
                    if(row.Index == dataGridView.RowCount - 1)
                    {
                        continue;
                    }
                    lstRow.Add(row);
                }

                foreach (DataGridViewRow row in lstRow)
                {
                    // Removal only changes the grid. _otherValue is updated from the grid when OK
                    // is pressed.
                    dataGridView.Rows.Remove(row);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("StepOtherView.ToolStripMenuItemDelete_Click:{0}", ex.ToString()));
            }
        }

        private void ToolStripMenuItemDeleteAllThisPrt_Click(object sender, EventArgs e)
        {
            try
            {
                // 弹出询问框
                if (System.Windows.Forms.MessageBox.Show(Common.Resource.Resource.makesureDelAllStepThisParam, Common.Resource.Resource.ask, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                {
                    return;
                }

                DataGridView dataGridView = GetMenuDataGridView(sender);
                if (dataGridView == null)
                {
                    return;
                }

                // The owner is told before the rows are removed here, so the event carries the
                // selected rows' types and values.
                MenuEvent evt = GetMenuEvent(dataGridView, true);
                if (evt != null && this.DeleteAllThisPrt != null)
                {
                    DeleteAllThisPrt(this, evt);
                }

                List<DataGridViewRow> lstRow = new List<DataGridViewRow>();

                foreach (DataGridViewRow row in dataGridView.SelectedRows)
                {
                    if (row.Index == dataGridView.RowCount - 1)
                    {
                        continue;
                    }
                    lstRow.Add(row);
                }

                foreach (DataGridViewRow row in lstRow)
                {
                    dataGridView.Rows.Remove(row);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("ToolStripMenuItemDeleteAllThisPrt_Click " + ex.ToString());
            }
        }

        private void ToolStripMenuItemDeleteAllPrt_Click(object sender, EventArgs e)
        {
            try
            {
                // 弹出询问框
                if (System.Windows.Forms.MessageBox.Show(Common.Resource.Resource.makesureDelAllStepPrt, Common.Resource.Resource.ask, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                {
                    return;
                }

                if (DeleteAllPrt != null)
                {
                    DeleteAllPrt(this, new EventArgs());
                }

                // After the grid is cleared, OK saves an empty ListPrtAndRecord.
                this.dataGridViewPrtAndRecord.Rows.Clear();
            }
            catch (Exception ex)
            {
                LogFile.LogErr("ToolStripMenuItemDeleteAllPrt_Click " + ex.ToString());
            }
        }

        private void ToolStripMenuItemApplyToAllStep_Click(object sender, EventArgs e)
        {
            // Only the selected rows are sent, since bSelect is true, so MenuEvent.ApplyAll stays
            // at its default.
            DataGridView dataGridView = GetMenuDataGridView(sender);

            // 应用到所有工步
            OnApplyPrtToAllStep(dataGridView, true);
            return;
        }

        private MenuEvent GetMenuEvent(DataGridView dataGridView, bool bSelect)
        {
            MenuEvent menuEvent = new MenuEvent();

            // StepID and StepType identify the source step. bSelect true sends the selected rows;
            // false sends every row and sets ApplyAll.
            menuEvent.StepID = this._stepID;
            menuEvent.StepType = this._stepType;

            List<StepValueParam> list = null;
            if (bSelect)
            {
                list = GetPrtValue(GetRows(dataGridView.SelectedRows));
            }
            else
            {
                list = GetPrtValue(GetRows(dataGridView.Rows));
                menuEvent.ApplyAll = true;
            }

            if (list == null)
            {
                return null;
            }
            menuEvent.ListStepPrt9 = list;

            return menuEvent;
        }

        private List<DataGridViewRow> GetRows(DataGridViewSelectedRowCollection rows)
        {
            // SelectedRows does not enumerate in grid order, so the rows are sorted by Index
            // before the list is built.
            List<DataGridViewRow> list = new List<DataGridViewRow>();
            foreach (DataGridViewRow row in rows)
            {
                list.Add(row);
            }
            // Linq排序
            var items = list.OrderBy(table => table.Index);
            return items.ToList();
        }

        private List<StepValueParam> GetPrtValue(List<DataGridViewRow> rows)
        {
            // Filters the same way as GetPrtAndRecordValue but into a new list, leaving
            // _otherValue untouched. Rows with no type or value, Unknown types and blank values
            // are left out, and values stay as display text.
            List<StepValueParam> list = new List<StepValueParam>();

            foreach (DataGridViewRow row in rows)
            {
                if(row.Cells[this.colPrtAndRecordParam.Index].Value == null || row.Cells[this.colPrtAndRecordValue.Index].Value == null)
                {
                    continue;
                }

                string strType = row.Cells[this.colPrtAndRecordParam.Index].Value.ToString();

                if(string.IsNullOrWhiteSpace(strType))
                {
                    continue;
                }

                StepValueParam prt = new StepValueParam();
                prt.Type = SysStepLimit.TextToType(strType);
                if (prt.Type != SysStepLimit.type.Unknown)
                {
                    string val = row.Cells[this.colPrtAndRecordValue.Index].Value.ToString();
                    if(!string.IsNullOrWhiteSpace(val))
                    {
                        prt.Value = val;

                        list.Add(prt);
                    }
                }

            }

            return list;

        }

        private void OnApplyPrtToAllStep(DataGridView dataGridView, bool bSelect)
        {
            // Nothing is raised when GetMenuEvent returns null or no handler is attached.
            MenuEvent menuEvent = GetMenuEvent(dataGridView, bSelect);
            if (menuEvent == null)
            {
                return;
            }

            if (this.ApplyPrtToAllStep != null)
            {
                this.ApplyPrtToAllStep(this, menuEvent);
            }
        }
        #endregion

    }
}
