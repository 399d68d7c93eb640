/*
 * Sets up, lays out and colors the step-list grid. The constructor and the Load handler build the
 * grid with a fixed 255 rows, apply the language text, and switch between the simple and full
 * column layouts. RefreshStepID walks the rows, numbers the typed steps up to the first End, and
 * records each row's own and parent step type in _listStepID. GetStepType(int) and
 * GetParentStepType read that list by row index, so they only reflect edits after it has run
 * again. The row-coloring methods call SetColor, which honours EnableEdit, to pick colors and
 * decide which cells are editable. When a cell enters edit mode, EditingControlShowing chooses a
 * custom editor; the variable-picker handlers then open a dialog and push the chosen variable back
 * into that editor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common;
using CommonCtrl;
using CommonCtrlEx;
using NPOI.SS.Formula.Functions;
using Resource = Common.Resource;
using CrossThreadAccess = Common.FunctionalFormula.CrossThreadAccess;

namespace Steps
{
    public partial class StepListWnd : Form
    {

        /// <summary>
        /// 初始化Cycle的背景颜色
        /// </summary>
        private void InitBackgroundCycle(DataGridViewRow row)
        {
            // For a Cycle row only the step type, step value, time and voltage cells stay editable
            // (ReadOnly false); every other cell gets the disabled background and is read-only.
            // The cutoff, other and extra-operation cells also use the disabled color for their
            // text, so any text in them blends into the background.
            Color backColor = GetBackColor(StepType.type.Cycle);
            Color foreColor = GetForeColor(StepType.type.Cycle);
            SetColor(row.Cells[colStepID.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colStepType.Index], true, backColor, foreColor, false);
            SetColor(row.Cells[colStepValue.Index], true, backColor, foreColor, false);
            SetColor(row.Cells[colCutoff.Index], true, _disableColor, _disableColor, true);
            SetColor(row.Cells[this.colOther.Index], true, _disableColor, _disableColor, true);
            SetColor(row.Cells[colExtraOperation.Index], true, _disableColor, _disableColor, true);
            SetColor(row.Cells[this.colTime.Index], true, backColor, foreColor, false);
            SetColor(row.Cells[this.colVolt.Index], true, backColor, foreColor, false);
            SetColor(row.Cells[this.colCurr.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[this.colCurrRate.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[this.colCutoffVolt.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[this.colCutoffCurr.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[this.colCap.Index], true, _disableColor, foreColor, true);
        }

        /// <summary>
        /// 初始化NextCycle and End的背景颜色
        /// </summary>
        private void InitBackgroundEnd(DataGridViewRow row)
        {
            // An End row leaves only the step-type cell editable, so the user can still change the
            // type; every parameter cell is disabled and read-only.
            Color backColor = GetBackColor(StepType.type.End);
            Color foreColor = GetForeColor(StepType.type.End);
            SetColor(row.Cells[colStepID.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colStepType.Index], true, backColor, foreColor, false);
            SetColor(row.Cells[colStepValue.Index], true, _disableColor, _disableColor, true);
            SetColor(row.Cells[colCutoff.Index], true, _disableColor, _disableColor, true);
            SetColor(row.Cells[this.colOther.Index], true, _disableColor, _disableColor, true);
            SetColor(row.Cells[colExtraOperation.Index], true, _disableColor, _disableColor, true);
            SetColor(row.Cells[this.colTime.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[this.colVolt.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[this.colCurr.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[this.colCurrRate.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[this.colCutoffVolt.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[this.colCutoffCurr.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[this.colCap.Index], true, _disableColor, foreColor, true);
        }

        /// <summary>
        /// 初始化Cutoff的背景颜色
        /// </summary>
        private void InitBackgroundCutooff(DataGridViewRow row)
        {
            // A cutoff row has no step type of its own, so its colors come from the step above it,
            // as RefreshStepID recorded in _listStepID. If the row index is outside that list, the
            // enum's zero value is used and the color lookups fall back to their defaults.
            var stepType = GetParentStepType(row.Index);//cutoff上层的step type
            // 上层step type
            var backColor = GetBackColor(stepType);
            var foreColor = GetForeColor(stepType);
            SetColor(row.Cells[colStepID.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[colStepType.Index], true, _disableColor, _disableColor, true);
            SetColor(row.Cells[colStepValue.Index], true, _disableColor, _disableColor, true);
            // Only the cutoff column is editable on a cutoff row, and it is shown in the parent
            // step's colors.
            SetColor(row.Cells[colCutoff.Index], true, backColor, foreColor, false);
            SetColor(row.Cells[this.colOther.Index], true, _disableColor, _disableColor, true);
            SetColor(row.Cells[colExtraOperation.Index], true, _disableColor, _disableColor, true);
            SetColor(row.Cells[this.colTime.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[this.colVolt.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[this.colCurr.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[this.colCurrRate.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[this.colCutoffVolt.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[this.colCutoffCurr.Index], true, _disableColor, foreColor, true);
            SetColor(row.Cells[this.colCap.Index], true, _disableColor, foreColor, true);
        }

        /// <summary>
        /// 初始化行没有任何样式
        /// </summary>
        private void InitStepBackgroundColorNone(DataGridViewRow row)
        {
            // Unlike SetColor, this ignores EnableEdit and makes every cell read-only. The
            // selection background equals the normal background, so a selected blank row shows no
            // highlight. Text colors are left unchanged.
            for (int i = 0; i < row.Cells.Count; i++)
            {
                row.Cells[i].Style.BackColor = _disableColor;
                row.Cells[i].Style.SelectionBackColor = _disableColor;
                row.Cells[i].ReadOnly = true;
            }
        }

        /// <summary>
        /// The per-type foreground from the system settings wins; otherwise
        /// SystemSet.GetDefaultColor supplies it, so the Black start value is always replaced.
        /// </summary>
        private Color GetForeColor(StepType.type t)
        {
            Color color = Color.Black;
            if (_sysConfig.sysSet.DicStepColor.ContainsKey(t))
            {
                color = _sysConfig.sysSet.DicStepColor[t];
            }
            else
            {
                color = SystemSet.GetDefaultColor(t);
            }

            return color;
        }

        /// <summary>
        /// Unlike the foreground, the background has no per-type default: a step type missing from
        /// DicStepBlackColor is shown on white.
        /// </summary>
        private Color GetBackColor(StepType.type t)
        {
            Color color = Color.White;
            if (_sysConfig.sysSet.DicStepBlackColor.ContainsKey(t))
            {
                color = _sysConfig.sysSet.DicStepBlackColor[t];
            }
            return color;
        }


        /// <summary>
        /// Styles one cell. With bAllowSelect false the selection background equals the normal
        /// background, so selecting the cell shows no highlight; with true it gets a fixed orange
        /// highlight. The selection text color always follows the grid default.
        /// </summary>
        private void SetColor(
            DataGridViewCell cell,
            bool bAllowSelect,
            Color backColor,
            Color foreColor,
            bool bReadOnly)
        {
            cell.Style.BackColor = backColor;
            if (!bAllowSelect)
            {
                cell.Style.SelectionBackColor = backColor;
            }
            else
            {
                cell.Style.SelectionBackColor = Color.FromArgb(255, 170, 5);
            }
            cell.Style.ForeColor = foreColor;
            cell.Style.SelectionForeColor = this.dataGridView1.DefaultCellStyle.SelectionForeColor;
            // bReadOnly is honoured only while EnableEdit is true; with editing disabled every
            // styled cell is read-only. Cells styled earlier keep their ReadOnly state until they
            // are styled again.
            if (_enableEdit)
                cell.ReadOnly = bReadOnly;
            else
                cell.ReadOnly = true;
        }
        #region 属性


        /// <summary>
        /// 电流量程
        /// </summary>
        public float CurrRange
        {
            get
            {
                return this._currRange;
            }
            set
            {
                this._currRange = value;
            }
        }

        /// <summary>
        /// 电压量程
        /// </summary>
        public int VoltRange
        {
            get
            {
                return this._voltRange;
            }
            set
            {
                this._voltRange = value;
            }
        }

        /// <summary>
        /// 步骤是否改变
        /// </summary>
        public bool IsStepChanged
        {
            // ValueChanged fires on every assignment of true, even if the flag was already true;
            // assigning false only clears the flag and raises no event.
            set
            {
                this._isStepChanged = value;
                if (value && this.ValueChanged != null)
                    this.ValueChanged(this, new EventArgs());
            }
            get
            {
                return this._isStepChanged;
            }
        }
        public event EventHandler ValueChanged;

        /// <summary>
        /// Read by SetColor each time a cell is styled.
        /// </summary>
        private bool _enableEdit = true;
        public bool EnableEdit
        {
            set
            {
                _enableEdit = value;
            }
            get { return _enableEdit; }
        }

        public event EventMenuItemClickHandle MenuItemClicked;

        public event EventCurrentRowChangedHandle CurrentRowChanged;

        public int CurrStepID
        {
            get
            {
                return _currStepID;
            }
            set
            {
                _currStepID = value;
            }
        }

        /// <summary>
        /// 手册界面简化样式
        /// </summary>
        public bool IsSimpleEditMode
        {
            get { return _isSimpleEditMode; }
            set
            {
                // The column layout switches at once through RefreshEditModeDisplay.
                _isSimpleEditMode = value;
                RefreshEditModeDisplay();
            }
        }

        /// <summary>
        /// 恒流的时间计算方式，时间,容量,倍率
        /// </summary>
        public Step.RateType RateType
        {
            get { return _rateType; }
            set
            {
                _rateType = value;
                // Only the current cell's row is re-initialized. With no current cell, the new
                // rate type is just stored.
                if (this.dataGridView1.CurrentCell != null)
                {
                    InitStepBackgroundColor(this.dataGridView1.CurrentCell.RowIndex);
                }
            }
        }

        #endregion

        #region 私有变量

        //禁止操作的背景颜色
        private Color _disableColor = SystemSet.StepDisableBackColor;

        /// <summary>
        /// Kept index for index with colStepType.Items; InitStepTypeCombBox fills both together.
        /// </summary>
        private List<StepType.type> _allStepType = new List<StepType.type>();

        /// <summary>
        /// Variable items grouped by kind; every variable-picker dialog below is handed this
        /// dictionary. ResetExtraOperationCombBox uses its own argument instead.
        /// </summary>
        public Dictionary<VarItem.Types, List<VarItem>> DicVarTypeItem = new Dictionary<VarItem.Types, List<VarItem>>();

        /// <summary>
        /// Cutoff variables chosen through the picker. A variable chosen again reuses its
        /// ParamValueBase instance from here; the list is cleared on Load.
        /// </summary>
        private List<ParamValueBase> ListCutOffVarType = new List<ParamValueBase>();

        private Step.RateType _rateType = Step.RateType.Rate;

        private List<StepItem9> _listCopyStepData = new List<StepItem9>();
        #endregion

        #region 构造函数
        public StepListWnd(Common.SysConfigParam sysConfig)
        {
            // _isLoading is raised around InitializeComponent and cleared before the saved
            // settings are applied.
            _isLoading = true;

            InitializeComponent();
            _sysConfig = sysConfig;
            if (_sysConfig != null)
            {
                _isSimpleEditMode = _sysConfig.sysSet.Is9sSimpleEditMode;
            }
            // This must follow the assignment of _sysConfig, because building the step-type list
            // and the simple-mode headers both read it.
            this.RefreshLanguage();
            dataGridView1.ReDrawHead = true;

            //设置表头的背景颜色                
            this.dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = this._disableColor;

            _isLoading = false;
            // A nonzero stored value for StepOtherShowAllValue checks Show All and turns on text
            // wrapping, so long cell text spans several lines; zero keeps each cell on one line.
            MenuItemShowAll.Checked = BTSAuto.ReadInt("StepOtherShowAllValue", "0") != 0;
            if (MenuItemShowAll.Checked)
            {
                dataGridView1.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }
            else
            {
                dataGridView1.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
            }
            // Applied last, so the visible columns match the _isSimpleEditMode value read from the
            // settings.
            RefreshEditModeDisplay();
        }


        private void StepListWnd_Load(object sender, EventArgs e)
        {
            _isLoading = true;

            // The grid gets a fixed 255 rows, created with _isLoading raised, as in the
            // constructor.
            this.dataGridView1.RowCount = 255;

            _isLoading = false;
            // The cached cutoff variables are cleared before the rows are colored from scratch.
            ListCutOffVarType.Clear();
            InitStepBackgroundColor();
        }
        #endregion

        /// <summary>
        /// 清除所有选择
        /// </summary>
        public void ClearSelect()
        {
            //清除所有选择
            foreach (DataGridViewRow r in dataGridView1.Rows)
            {
                // Only row selection is cleared; the current cell stays where it is.
                r.Selected = false;
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void InitStepTypeCombBox()
        {
            try
            {
                // Both lists are cleared together, so a language refresh rebuilds them with
                // matching indexes.
                _allStepType.Clear();
                colStepType.Items.Clear();
                foreach (StepType.type stepType in StepType.DisplayStepType9s)
                {
                    var str = GetStepTypeStr(stepType);
                    // Types with blank display text are skipped in both lists, which keeps them
                    // aligned. On an exception the lists stay partly filled and the error is only
                    // logged.
                    if (!string.IsNullOrWhiteSpace(str))
                    {
                        colStepType.Items.Add(str);
                        _allStepType.Add(stepType);
                    }
                }
            }
            catch (Exception ef)
            {
                LogFile.LogErr(ef.ToString());
            }
        }

        /// <summary>
        /// 初始化特别运算下拉列表
        /// </summary>
        public void ResetExtraOperationCombBox(Dictionary<VarItem.Types, List<VarItem>> dicVarTypeItem)
        {
            try
            {
                colExtraOperation.Items.Clear();

                // The empty first item lets a row have no extra operation.
                colExtraOperation.Items.Add("");//默认空

                // Each entry shows as Name=Description; for example, an item named K1 described as
                // Reset shows "K1=Reset". If the dictionary lacks that kind, only the empty item
                // remains.
                if (dicVarTypeItem.ContainsKey(VarItem.Types.ExtraOperation))
                {
                    foreach (var extraOpt in dicVarTypeItem[VarItem.Types.ExtraOperation])
                    {
                        var str = extraOpt.Name + "=" + extraOpt.Description;
                        colExtraOperation.Items.Add(str);
                    }
                }
            }
            catch (Exception ef)
            {
                LogFile.LogErr(ef.ToString());
            }
        }

        public void RefreshLanguage()
        {
            colStepID.HeaderText = Resource.Resource.stepID;
            colStepType.HeaderText = Resource.Resource.stepType;
            colStepValue.HeaderText = Resource.Resource.stepValue;
            colCutoff.HeaderText = Resource.Resource.abortParam;
            colOther.HeaderText = Resource.Resource.other;
            colExtraOperation.HeaderText = Resource.Resource.ExtraOperation;

            MenuItemCopy.Text = Resource.Resource.copy;
            MenuItemPause.Text = Resource.Resource.paste;
            MenuItemClear.Text = Resource.Resource.Clear;
            MenuItemInsert.Text = Resource.Resource.insert;
            MenuItemDelete.Text = Resource.Resource.delete;
            MenuItemShowAll.Text = Resource.Resource.showAllStepParam;
            // Runs here so custom step names and unit headers are rebuilt whenever the language
            // changes; RefreshSimpleColumnHeader also resizes those columns.
            InitStepTypeCombBox();
            RefreshSimpleColumnHeader();
        }

        private void RefreshEditModeDisplay()
        {
            // Simple mode hides step value, cutoff and extra operation and shows the seven flat
            // columns from time to capacity instead; full mode does the reverse. Step ID, step
            // type and other keep their visibility in both modes.
            this.colCutoff.Visible = !_isSimpleEditMode;//简洁模式，不显示其他选项  IsVisibleRow_Cutoff
            this.colStepValue.Visible = !_isSimpleEditMode;//简洁模式，不显示其他选项  IsVisibleRow_Cutoff
            this.colExtraOperation.Visible = !_isSimpleEditMode;//简洁模式，不显示其他选项  IsVisibleRow_Cutoff
            this.colTime.Visible = _isSimpleEditMode;
            this.colVolt.Visible = _isSimpleEditMode;
            this.colCurr.Visible = _isSimpleEditMode;
            this.colCurrRate.Visible = _isSimpleEditMode;
            this.colCutoffVolt.Visible = _isSimpleEditMode;
            this.colCutoffCurr.Visible = _isSimpleEditMode;
            this.colCap.Visible = _isSimpleEditMode;//简洁模式，不显示其他选项  IsVisibleRow_Cutoff
        }

        private void RefreshSimpleColumnHeader()
        {
            //Time
            var unitdefine = _sysConfig.SysUnit;
            // Each header is the limit's label followed by the configured unit string in
            // parentheses.
            this.colTime.HeaderText = SysStepLimit.Text(SysStepLimit.type.TIME) + string.Format("({0})", unitdefine.GetUnitStr(SysStepLimit.UnitType(SysStepLimit.type.TIME)));
            this.colVolt.HeaderText = SysStepLimit.Text(SysStepLimit.type.VOLT) + string.Format("({0})", unitdefine.GetUnitStr(SysStepLimit.UnitType(SysStepLimit.type.VOLT)));
            this.colCurr.HeaderText = SysStepLimit.Text(SysStepLimit.type.CURR) + string.Format("({0})", unitdefine.GetUnitStr(SysStepLimit.UnitType(SysStepLimit.type.CURR)));
            // The rate column uses the fixed unit C rather than a configured one.
            this.colCurrRate.HeaderText = StepValueItem.Text(StepValueItem.Type.CCRate) + string.Format("({0})", "C");
            this.colCutoffVolt.HeaderText = SysStepLimit.Text(SysStepLimit.type.VQ) + string.Format("({0})", unitdefine.GetUnitStr(SysStepLimit.UnitType(SysStepLimit.type.VQ)));
            this.colCutoffCurr.HeaderText = SysStepLimit.Text(SysStepLimit.type.CC) + string.Format("({0})", unitdefine.GetUnitStr(SysStepLimit.UnitType(SysStepLimit.type.CC)));
            this.colCap.HeaderText = SysStepLimit.Text(SysStepLimit.type.CAP) + string.Format("({0})", unitdefine.GetUnitStr(SysStepLimit.UnitType(SysStepLimit.type.CAP)));
            ResizeSimpleColumnHeader();
        }

        private void ResizeSimpleColumnHeader()
        {
            // In full mode these columns are hidden, so their widths are left alone.
            if (!_isSimpleEditMode)
            {
                return;
            }
            var graphics = this.dataGridView1.CreateGraphics();
            foreach (DataGridViewColumn column in this.dataGridView1.Columns)
            {
                // This relies on the columns from colTime to colCap being contiguous by index;
                // every column in that range is sized.
                if (column.Index >= this.colTime.Index && column.Index <= this.colCap.Index)
                {
                    // The width is the header text measured in the column's cell font, at least
                    // 100 pixels, and at least 120 for voltage. A header measuring 80 becomes 100,
                    // a voltage header of 110 becomes 120, and one of 150 stays 150.
                    var textSize = TextRenderer.MeasureText(graphics, column.HeaderText, column.DefaultCellStyle.Font);
                    var width = textSize.Width;
                    if (width < 100)
                    {
                        width = 100;
                    }
                    if (column == this.colVolt && width < 120)
                    {
                        width = 120;
                    }
                    column.Width = width;
                }
            }
        }

        private string GetStepTypeStr(StepType.type t)
        {
            // A nonblank custom name from the settings overrides the built-in text for that type.
            if (_sysConfig.sysSet.DicStepStepTypeCustom.ContainsKey(t))
            {
                var tmpStr = _sysConfig.sysSet.DicStepStepTypeCustom[t];
                if (!string.IsNullOrWhiteSpace(tmpStr))
                {
                    return tmpStr;
                }
            }

            return StepType.Text(t);
        }


        /// <summary>
        /// 私有方法获取当前Step type
        /// </summary>
        private StepType.type GetStepType(DataGridViewRow row)
        {
            // A row whose type cell has no value yields the enum's zero value, which RefreshStepID
            // compares against None.
            StepType.type stepType = 0;

            if (row.Cells[colStepType.Index].Value != null)
            {
                stepType = GetStepType(row.Cells[colStepType.Index].Value.ToString());
            }

            return stepType;
        }

        private StepType.type GetStepType(string strStepType)
        {
            // The reverse of GetStepTypeStr: custom names are matched first, exactly and
            // case-sensitively, and only then the built-in parser. If two types share a custom
            // name, the first found while enumerating the dictionary wins.
            foreach (KeyValuePair<Common.StepType.type, string> kv in _sysConfig.sysSet.DicStepStepTypeCustom)
            {
                if (kv.Value == strStepType)
                    return kv.Key;
            }
            return StepType.GetStepType(strStepType);
        }


        private StepType.type GetStepType(int nRow)
        {
            // nRow is a grid row index into _listStepID; an index out of range yields the enum's
            // zero value.
            if (nRow < 0 || nRow >= this._listStepID.Count)
            {
                return 0;
            }
            return _listStepID[nRow].StepType;
        }

        /// <summary>
        /// ParentStepType is the type of the nearest typed row at or above nRow, as RefreshStepID
        /// set it.
        /// </summary>
        private StepType.type GetParentStepType(int nRow)
        {
            if (nRow < 0 || nRow >= this._listStepID.Count)
            {
                return 0;
            }
            return _listStepID[nRow].ParentStepType;
        }




        //记录当前的StepID是第几步的
        private List<StepIDParam> _listStepID = new List<StepIDParam>();

        /// <summary>
        /// 刷新StepID
        /// </summary>
        private void RefreshStepID()
        {
            // The walk builds a new list and swaps it into _listStepID only at the end, so the old
            // list stays intact until it finishes.
            var listStepID = new List<StepIDParam>();

            int stepID = 0;
            int index = 0;
            StepType.type parentStepType = 0;
            foreach (DataGridViewRow r in this.dataGridView1.Rows)
            {
                var st = GetStepType(r);

                // A typed row starts a new step: the counter increases, and the row becomes the
                // parent of the untyped rows that follow.
                if (st != StepType.type.None)
                {
                    stepID++;
                    index = r.Index;
                    parentStepType = st;
                    r.Cells[colStepID.Index].Value = stepID;
                    listStepID.Add(new StepIDParam(stepID, index, st, parentStepType));

                    // Rows after the first End are not visited, so they get no entries.
                    if (st == StepType.type.End)
                        break;
                }
                else
                {
                    // An untyped row before any typed row adds nothing. One after a typed row gets
                    // an entry with the parent's number, the parent's row index and its own None
                    // type. For rows typed A, blank, End, the entries are (1,0,A,A), (1,0,None,A)
                    // and (2,2,End,End), with a step count of 2.
                    r.Cells[colStepID.Index].Value = null;
                    if (stepID > 0)
                    {
                        listStepID.Add(new StepIDParam(stepID, index, st, parentStepType));
                    }
                }
            }

            // Entries before the End entry that are still None are relabelled VSetPoint, and their
            // ParentStepType is kept; in the trace above the middle entry becomes
            // (1,0,VSetPoint,A).
            for (int i = 0; i < listStepID.Count; i++)
            {
                if (listStepID[i].StepType == StepType.type.End)
                    break;
                if (listStepID[i].StepType == StepType.type.None)
                {
                    listStepID[i].StepType =
                        StepType.type.VSetPoint;
                }
            }

            // This pass overwrites the numbers from the first walk. A row shows a step number only
            // if its entry's type sorts before PreCycle in the enum, so relabelled rows can show
            // their parent's number; rows past the end of the list are blanked.
            for (int i = 0; i < dataGridView1.RowCount; i++)
            {
                if (i < listStepID.Count && listStepID[i].StepType < StepType.type.PreCycle)
                {
                    dataGridView1.Rows[i].Cells[this.colStepID.Index].Value = listStepID[i].StepID;
                }
                else
                {
                    dataGridView1.Rows[i].Cells[this.colStepID.Index].Value = null;
                }
            }

            _listStepID = listStepID;
            // _stepCount counts the typed rows up to and including the first End.
            _stepCount = stepID;

        }



        /// <summary>
        /// Also called by the mouse-click handler when the user clicks below the last row.
        /// </summary>
        public void dataGridViewLoseFouse()
        {
            try
            {
                // Clearing the current cell ends any edit in progress; an exception while leaving
                // the cell is ignored.
                this.dataGridView1.CurrentCell = null;
            }
            catch
            {
            }
        }
        private void dataGridView1_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (this.dataGridView1.RowCount > 0)
                {
                    // GetRowDisplayRectangle returns an empty rectangle when the last row is
                    // scrolled out of view, so Bottom is 0 and the click is ignored. Only a click
                    // below a visible last row drops the current cell; for example, with the
                    // bottom at 400, a click at Y 450 does so.
                    var rect = this.dataGridView1.GetRowDisplayRectangle(this.dataGridView1.RowCount - 1, false);
                    if (rect.Bottom > 0)
                    {
                        if (e.Y > rect.Bottom)
                        {
                            dataGridViewLoseFouse();
                        }
                    }
                }
            }
            catch (Exception e2)
            {
                LogFile.LogErr(e2.ToString());
            }
        }

        /// <summary>
        /// An empty handler stops the grid's default error dialog, so formatting or parsing errors
        /// raise no message.
        /// </summary>
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                if (this.dataGridView1.CurrentCell == null)
                {
                    return;
                }
                // The step type comes from _listStepID, so it reflects the last RefreshStepID.
                var stepType = GetStepType(this.dataGridView1.CurrentCell.RowIndex);
                if (this.dataGridView1.CurrentCell.ColumnIndex == colStepType.Index)
                {
                    OnStepTypeControlShowing(sender, e);
                }
                else if (this.dataGridView1.CurrentCell.ColumnIndex == colStepValue.Index)
                {
                    OnStepValueControlShowing(sender, e);
                }
                else if (this.dataGridView1.CurrentCell.ColumnIndex == colCutoff.Index)
                {
                    OnCutoffControlShowing(sender, e);
                }

                // Cycle rows get the cycle handler in addition to any column handler above.
                if (stepType == StepType.type.Cycle)
                {
                    OnCycleControlShowing(sender, e);
                }

                // Tag is cleared, then set to the cell's value only when that value is a variable
                // ParamValueBase, so no variable from an earlier edit remains.
                this.dataGridView1.CurrentCell.Tag = null;
                if (this.dataGridView1.CurrentCell.Value != null && this.dataGridView1.CurrentCell.Value is ParamValueBase)
                {
                    var paramValue = this.dataGridView1.CurrentCell.Value as ParamValueBase;
                    if (paramValue != null && paramValue.IsVar)
                    {
                        this.dataGridView1.CurrentCell.Tag = paramValue;
                    }
                }

            }
            catch (Exception ef)
            {
                LogFile.LogErr(ef.ToString());
            }
        }

        private void OnStepValueControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            var stepType = GetStepType(this.dataGridView1.CurrentCell.RowIndex);
            var stepValue = this.dataGridView1.CurrentCell.Value as StepValue;
            // An empty cell gets a fresh StepValue tagged with the row's step type, so the editor
            // still has a value to show.
            if (stepValue == null)
            {
                stepValue = new StepValue();
                stepValue.StepType = stepType;
            }

            // Cycle rows always use the cycle editor; otherwise the number of values picks the
            // one-, two- or three-value editor. Only lblText2 receives ListStepValue directly, and
            // the three-value editor gets no variable-picker handler.
            var valueCount = stepValue.ListStepValue.Count;
            if (stepType == StepType.type.Cycle)
            {
                var bt = new lblTextCycle();
                bt.Set(stepValue, _sysConfig.SysUnit);
                bt.actVarMangerEvent += lblTextCycle_actVarMangerEvent;
                _editCtrl = bt;
            }
            else if (valueCount == 1)
            {
                lblText bt = new lblText();
                bt.Step9Type = stepValue.StepType;
                bt.Set(stepValue, _sysConfig.SysUnit);
                bt.actVarMangerEvent += lblText_actVarMangerEvent;
                _editCtrl = bt;
            }
            else if (valueCount == 2)
            {
                lblText2 bt = new lblText2 { ListStepValue = stepValue.ListStepValue };
                bt.Set(stepValue, _sysConfig.SysUnit);
                bt.actVarMangerEvent += lblText2_actVarMangerEvent;
                _editCtrl = bt;
            }
            else if (valueCount == 3)
            {
                lblText3 bt = new lblText3();
                bt.Set(stepValue, _sysConfig.SysUnit);
                _editCtrl = bt;
            }



            if (_editCtrl != null)
            {
                // The editor fills the grid's editing panel; the panel is cleared first, so only
                // this editor sits in it.
                _editCtrl.Dock = DockStyle.Fill;
                this.dataGridView1.EditingPanel.Controls.Clear();
                this.dataGridView1.EditingPanel.Controls.Add(_editCtrl);
            }
        }

        private void lblTextCycle_actVarMangerEvent(lblTextCycle lblTextCycle, bool isStartStep)
        {
            try
            {
                // Each picker handler follows the same pattern: a modal VarListWnd over
                // DicVarTypeItem. On OK, the chosen item is wrapped as VarParam(item, 0) in a new
                // ParamValueBase and handed to the editor through CrossThreadAccess.ControlInvoke.
                // On cancel the editor is left untouched, and exceptions are only logged.
                var vm = new VarListWnd(new Point(0, 0));
                vm.VarType = ViewGlobalPrt.Step9VarType.VarMangerType;
                vm.DicVarTypeItem = this.DicVarTypeItem;
                if (vm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    var varInfo = new VarParam(vm._CurrVarItem, 0);
                    var paramValueBase = new ParamValueBase();
                    paramValueBase.SetValue(varInfo);
                    CrossThreadAccess.ControlInvoke(this, () =>
                    {
                        lblTextCycle.SetValue(paramValueBase, isStartStep);
                    });
                }
            }
            catch (Exception ef)
            {
                LogFile.LogErr("lblTextCycle_actVarMangerEvent Exception:" + ef.ToString());
            }
        }



        private void lblText_actVarMangerEvent(lblText lblText, StepType.type StepType)
        {
            try
            {
                // Same flow as the cycle handler, but the variable goes into the editor's text
                // box; the StepType argument is not read.
                var vm = new VarListWnd(new Point(0, 0));
                vm.VarType = ViewGlobalPrt.Step9VarType.VarMangerType;
                vm.DicVarTypeItem = this.DicVarTypeItem;
                if (vm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    var varInfo = new VarParam(vm._CurrVarItem, 0);
                    var paramValueBase = new ParamValueBase();
                    paramValueBase.SetValue(varInfo);
                    CrossThreadAccess.ControlInvoke(this, () =>
                    {
                        lblText.SetTextBox(paramValueBase);
                    });
                }
            }
            catch (Exception ef)
            {
                LogFile.LogErr("lblText_actVarMangerEvent Exception:" + ef.ToString());
            }
        }

        private void lblText2_actVarMangerEvent(lblText2 lblText2, byte bTextBoxType)
        {
            try
            {
                // Same flow; bTextBoxType tells lblText2 which of its boxes receives the variable.
                var vm = new VarListWnd(new Point(0, 0));
                vm.VarType = ViewGlobalPrt.Step9VarType.VarMangerType;
                vm.DicVarTypeItem = this.DicVarTypeItem;
                if (vm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    var varInfo = new VarParam(vm._CurrVarItem, 0);
                    var paramValueBase = new ParamValueBase();
                    paramValueBase.SetValue(varInfo);
                    CrossThreadAccess.ControlInvoke(this, () =>
                    {
                        lblText2.SetValue(paramValueBase, bTextBoxType);
                    });
                }
            }
            catch (Exception ef)
            {
                LogFile.LogErr("lblText2_actVarMangerEvent Exception:" + ef.ToString());
            }
        }

        private void lblTextCutoff_actVarMangerEvent(lblTextCutoff lblTextCutoff, StepType.type StepType)
        {
            try
            {
                // Same flow, putting the variable into the cutoff editor's text box.
                var vm = new VarListWnd(new Point(0, 0));
                vm.VarType = ViewGlobalPrt.Step9VarType.VarMangerType;
                vm.DicVarTypeItem = this.DicVarTypeItem;
                if (vm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    var varInfo = new VarParam(vm._CurrVarItem, 0);
                    var paramValueBase = new ParamValueBase();
                    paramValueBase.SetValue(varInfo);
                    CrossThreadAccess.ControlInvoke(this, () =>
                    {
                        lblTextCutoff.SetTextBox(paramValueBase);
                    });
                }
            }
            catch (Exception ef)
            {
                LogFile.LogErr("lblTextCutoff_actVarMangerEvent Exception:" + ef.ToString());
            }

        }
        private void ComBoxCutoff_actVarMangerEvent(lblTextCutoff lblTextCutoff)
        {
            try
            {
                // Same flow, but the variable goes into the cutoff editor's combo box and is
                // cached in ListCutOffVarType.
                var vm = new VarListWnd(new Point(0, 0));
                vm.VarType = ViewGlobalPrt.Step9VarType.VarMangerType;
                vm.DicVarTypeItem = this.DicVarTypeItem;
                if (vm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    var varInfo = new VarParam(vm._CurrVarItem, 0);
                    var paramValueBase = new ParamValueBase();
                    paramValueBase.SetValue(varInfo);

                    var paramValueItem = new StepValueItem { T = StepValueItem.Type.AbortType };

                    paramValueItem.Value = paramValueBase;

                    // Variables are matched by their ToString text. A match is updated with the
                    // new VarParam and reused, so the combo box gets the same instance as before
                    // instead of a duplicate; choosing one variable twice leaves a single cached
                    // entry.
                    var oleItem = ListCutOffVarType.Where(item => item.ToString() == paramValueBase.ToString()).FirstOrDefault();
                    if (oleItem != null)
                    {
                        oleItem.SetValue(varInfo);
                        paramValueBase = oleItem;
                    }
                    else
                    {
                        ListCutOffVarType.Add(paramValueBase);
                    }

                    CrossThreadAccess.ControlInvoke(this, () =>
                    {
                        lblTextCutoff.SetComboBox(paramValueBase);
                    });
                }
            }
            catch (Exception ef)
            {
                LogFile.LogErr("lblText_actVarMangerEvent Exception:" + ef.ToString());
            }

        }
    }
}
