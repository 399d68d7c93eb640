/*
 * Edits a list of statistics variables and, for one variable at a time, the read signals that feed
 * it and the statistic layers (cycle, step) that apply to it. The left grid runs in virtual mode
 * over _exportParam.ListAdapterVar, and the right grid runs in virtual mode over
 * _listAllReadItemView, which wraps the signals given to the constructor. Grid edits are written
 * straight back into those lists through the CellValuePushed handlers. The right panel holds the
 * state of a single variable, _currAdapterVar. Before that field changes, GetVarInfo must copy the
 * panel into the old variable, and afterwards RefreshVarInfo loads the new variable's state into
 * the panel. OK runs CheckAdapterStatVars and closes only when it returns an empty string.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Common;
using Common.Resource;
using Common.Nda;

namespace Steps
{
    public partial class ExportStatVarSet : Form
    {
        #region 变量

        /// <summary>
        /// When false, RefreshEnable makes both grids read-only, disables the layer checkboxes and
        /// hides the buttons, and the context menus refuse to open. RefreshEnable runs only in
        /// Load, so this must be set before the form is shown.
        /// </summary>
        private bool _enableEdit = true;

        /// <summary>
        /// Set to true by every edit path and never reset here, so it tells the caller whether
        /// anything was touched during the dialog's lifetime.
        /// </summary>
        private bool _isChanged;

        /// <summary>
        /// Holds one view per signal passed to the constructor, in the same order. Its Select flags
        /// show the selection of the current variable only, and they reach that variable only when
        /// GetVarInfo runs.
        /// </summary>
        private List<AdapterReadElementView> _listAllReadItemView = new List<AdapterReadElementView>();
        /// <summary>
        /// The variable whose signals and layers the right panel shows. It is null when the
        /// variable list is empty or after Clear, and the unit-copy code in the signal menus skips
        /// its work in that case.
        /// </summary>
        private AdapterVar _currAdapterVar;
        private AdapterDataExport _exportParam = new AdapterDataExport();

        /// <summary>
        /// A combo box built by hand for the unit column, together with the grid cell it writes
        /// into. Both are created in EditingControlShowing and released in CellEndEdit.
        /// </summary>
        private ComboBox _cellComboBox;
        private DataGridViewCell _cellEdit;
        private SystemUnit _sysUnit = new SystemUnit();

        /// <summary>
        /// Back color used to mark calculation-type cells for which AdapterEnum.IsSaveAllValue
        /// returns true.
        /// </summary>
        private Color _noticeColor = Color.FromArgb(250, 249, 195);
        #endregion

        #region 属性
        /// <summary>
        /// Read only by RefreshEnable at load time and by the menu handlers, so changing it after
        /// Load does not re-enable controls that were already locked.
        /// </summary>
        public bool EnableEdit
        {
            get { return _enableEdit; }
            set { _enableEdit = value; }
        }

        /// <summary>
        /// Lets the caller learn whether any edit, insert, delete or selection change happened.
        /// </summary>
        public bool IsChanged
        {
            get { return _isChanged; }
            set { _isChanged = value; }
        }

        /// <summary>
        /// Returns the export parameters that the constructor stored, which the dialog has edited
        /// in place.
        /// </summary>
        public AdapterDataExport ExportParam
        {
            get { return _exportParam; }
        }
        /// <summary>
        /// Supplies the default unit text for an axis unit type. It is used when a unit cell has no
        /// valid value and when a row switches to AxisX or AxisZ.
        /// </summary>
        public SystemUnit SysUnit
        {
            get { return _sysUnit; }
            set { _sysUnit = value; }
        }
        #endregion

        #region Init
        /// <summary>
        /// The controls must exist before RefreshLanguage sets their texts, so InitializeComponent
        /// comes first. The signal views are built with nothing selected, and the export parameters
        /// are then refreshed against the same signal list. The grids are filled later, in Load,
        /// not here.
        /// </summary>
        public ExportStatVarSet(List<AdapterReadElement> listRead, AdapterDataExport exportParam)
        {
            InitializeComponent();
            Icon = ProgramImage.Icon;
            RefreshLanguage();
            SetListElementView(listRead);
            _exportParam = exportParam;
            _exportParam.RefreshElementInfo(listRead);
        }

        private void ExportStatVarSet_Load(object sender, EventArgs e)
        {
            // Init fills the grids before RefreshEnable applies read-only mode. Any exception is
            // logged and the dialog stays open.
            try
            {
                Init();
                RefreshEnable();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        #region 界面
        private void RefreshLanguage()
        {
            // Replaces the designer captions with localized resource strings. The index, PLC and
            // filler columns keep their designer headers.
            MenuItemDelete.Text = Resource.delete;
            MenuItemClear.Text = Resource.Clear;
            MenuItemInsertUp.Text = Resource.InsertUp;
            MenuItemInsertDown.Text = Resource.InsertDown;

            colVarName.HeaderText = Resource.VariableName;
            colUnit.HeaderText = Resource.unit;
            colVarType.HeaderText = Resource.variableType;
            colCalcType.HeaderText = Resource.CalculateType;

            groupBoxStatLayerType.Text = Resource.StatLayer;
            checkBoxCycle.Text = Resource.cycleLayer;
            checkBoxStep.Text = Resource.stepLayer;

            colCheck.HeaderText = Resource.select;
            colLevelIndex.HeaderText = Resource.floorID;
            colName.HeaderText = Resource.SignalName;
            colSigUnit.HeaderText = Resource.unit;

            MenuItemSelect.Text = Resource.select;
            MenuItemCancel.Text = Resource.cancel;
            MenuItemSelectAll.Text = Resource.selectAll;
            MenuItemInvertSelect.Text = Resource.InverseSelection;

            btnOK.Text = Resource.ok;
            btnCancel.Text = Resource.cancel;

            Text = Resource.StatVarSet;
        }

        private void RefreshEnable()
        {
            try
            {
                // Only ever locks controls. Nothing here unlocks them, so it has no effect when
                // editing is enabled.
                if (!_enableEdit)
                {
                    dataGridViewStatVar.ReadOnly = true;
                    dataGridViewList.ReadOnly = true;
                    checkBoxCycle.Enabled = false;
                    checkBoxStep.Enabled = false;
                    btnOK.Enabled = false;
                    btnOK.Visible = false;
                    btnCancel.Visible = false;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        private void Init()
        {
            try
            {
                // Empties the signal grid before the current variable is chosen, so no stale check
                // states are painted while the selection is being rebuilt.
                dataGridViewList.RowCount = 0;
                RefreshDataGridView();
                _currAdapterVar = null;
                // Keeps the row the cursor is on if it still indexes a variable. Otherwise it
                // falls back to row 0 and moves the grid cursor there, so that the grid and
                // _currAdapterVar agree.
                if ((_exportParam != null) && (_exportParam.ListAdapterVar.Count > 0))
                {
                    if ((dataGridViewStatVar.CurrentCell != null) && _exportParam.ListAdapterVar.Count > dataGridViewStatVar.CurrentCell.RowIndex)
                    {
                        _currAdapterVar = _exportParam.ListAdapterVar[dataGridViewStatVar.CurrentCell.RowIndex];
                    }
                    else
                    {
                        _currAdapterVar = _exportParam.ListAdapterVar[0];
                        dataGridViewStatVar.CurrentCell = dataGridViewStatVar.Rows[0].Cells[0];
                    }
                }
                // The combo columns need these item texts before rows are painted, because a cell
                // value missing from Items raises DataError. That event is silently absorbed by
                // the empty handler below.
                colCalcType.Items.Clear();
                foreach (AdapterEnum.CalcTypes calcType in AdapterEnum.DefaultCalcTypes)
                {
                    colCalcType.Items.Add(AdapterEnum.Text(calcType));
                }
                colVarType.Items.Clear();
                foreach (AdapterEnum.VarTypes varType in AdapterEnum.DefaultVarTypes)
                {
                    colVarType.Items.Add(AdapterEnum.Text(varType));
                }
                RefreshVarInfo();
                // Setting RowCount to 0 and then back to the full count makes the virtual grid
                // drop its cached rows and call CellValueNeeded again with the Select flags that
                // RefreshVarInfo has just set.
                dataGridViewList.RowCount = 0;
                dataGridViewList.RowCount = _listAllReadItemView.Count;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #region 信号表格
        //信号表格
        private void dataGridViewStatVar_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Supplies each displayed cell of the variable grid from ListAdapterVar. As a side
            // effect it also sets per-cell style, tooltip and read-only state, so those follow the
            // model every time the row repaints.
            try
            {
                if (e.RowIndex < 0)
                {
                    return;
                }
                if (e.ColumnIndex < 0)
                {
                    return;
                }
                // Columns from the filler column onward carry no data.
                if (e.ColumnIndex >= colFill.Index)
                {
                    return;
                }
                // Guards against requests for rows that no longer exist in the list while RowCount
                // is being changed.
                if (e.RowIndex >= _exportParam.ListAdapterVar.Count)
                {
                    return;
                }
                AdapterVar var = _exportParam.ListAdapterVar[e.RowIndex];

                if (e.ColumnIndex == colIndex.Index)
                {
                    // The row number is 1-based, so row index 0 shows "1".
                    e.Value = (e.RowIndex + 1).ToString();
                }
                else if (e.ColumnIndex == colVarName.Index)
                {
                    e.Value = var.Name;
                }
                else if (e.ColumnIndex == colCalcType.Index)
                {
                    e.Value = AdapterEnum.Text(var.CalcType);
                    // Calculation types that keep every value are highlighted and get a tooltip
                    // naming the type. For other types the cell takes the back color of column 0,
                    // which clears a highlight left over from an earlier calculation type.
                    if (AdapterEnum.IsSaveAllValue(var.CalcType))
                    {
                        dataGridViewStatVar.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = _noticeColor;
                        dataGridViewStatVar.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = string.Format(Resource.testDataExportParamNoteTip, AdapterEnum.Text(var.CalcType));
                    }
                    else
                    {
                        dataGridViewStatVar.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = dataGridViewStatVar.Rows[e.RowIndex].Cells[0].Style.BackColor;
                        dataGridViewStatVar.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = string.Empty;
                    }
                }
                else if (e.ColumnIndex == colVarType.Index)
                {
                    e.Value = AdapterEnum.Text(var.VarType);
                }
                else if (e.ColumnIndex == colUnit.Index)
                {
                    e.Value = var.Unit;
                }

                // Rows typed AxisX or AxisZ always lock their name and calculation type, even when
                // editing is enabled, because VarTypeComboBox_SelectedIndexChanged fills those in.
                // Other rows follow _enableEdit. This runs for every column request, so the lock
                // follows a type change as soon as the row repaints.
                if (var.VarType == AdapterEnum.VarTypes.AxisX || var.VarType == AdapterEnum.VarTypes.AxisZ)
                {
                    dataGridViewStatVar.Rows[e.RowIndex].Cells[colCalcType.Index].ReadOnly = true;
                    dataGridViewStatVar.Rows[e.RowIndex].Cells[colVarName.Index].ReadOnly = true;
                }
                else
                {
                    dataGridViewStatVar.Rows[e.RowIndex].Cells[colCalcType.Index].ReadOnly = !_enableEdit;
                    dataGridViewStatVar.Rows[e.RowIndex].Cells[colVarName.Index].ReadOnly = !_enableEdit;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewStatVar_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            // Writes an edited cell back into its AdapterVar. A null value becomes an empty
            // string, and combo texts are turned back into enum values with the AdapterEnum
            // lookups.
            try
            {
                if (e.RowIndex < 0)
                {
                    return;
                }
                if (e.ColumnIndex < 0)
                {
                    return;
                }
                // The index and filler columns have nothing to store.
                if (e.ColumnIndex == colIndex.Index || e.ColumnIndex == colFill.Index)
                {
                    return;
                }
                if (e.RowIndex >= _exportParam.ListAdapterVar.Count)
                {
                    return;
                }
                string strNew = string.Empty;
                if (e.Value != null)
                {
                    strNew = e.Value.ToString();
                }
                AdapterVar var = _exportParam.ListAdapterVar[e.RowIndex];
                if (e.ColumnIndex == colVarName.Index)
                {
                    var.Name = strNew;
                }
                else if (e.ColumnIndex == colUnit.Index)
                {
                    var.Unit = strNew;
                }
                else if (e.ColumnIndex == colCalcType.Index)
                {
                    var.CalcType = AdapterEnum.GetCalcTypes(strNew);
                }
                else if (e.ColumnIndex == colVarType.Index)
                {
                    var.VarType = AdapterEnum.GetVarTypes(strNew);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewStatVar_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Switches the right panel to the clicked variable. GetVarInfo must run before
            // _currAdapterVar changes, or the old panel state would be saved into the newly
            // clicked variable. The row index is not checked against the list, so an out-of-range
            // row throws and is logged.
            try
            {
                if (e.RowIndex < 0)
                {
                    return;
                }
                if (e.ColumnIndex < 0)
                {
                    return;
                }
                GetVarInfo();
                _currAdapterVar = _exportParam.ListAdapterVar[e.RowIndex];
                RefreshVarInfo();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewStatVar_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only marks the dialog as changed. The value itself was already stored by
            // CellValuePushed.
            try
            {
                if (e.RowIndex < 0)
                {
                    return;
                }
                if (e.ColumnIndex < 0)
                {
                    return;
                }
                _isChanged = true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewStatVar_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Prepares the editor for the current cell. The variable-type column gets a filtered
            // list, and the unit column gets a hand-made combo box in the editing panel.
            try
            {
                ComboBox editBox = e.Control as ComboBox;
                if (editBox != null)
                {
                    // The grid can reuse the same ComboBox editing control for other combo
                    // columns, such as the calculation type. Detaching first keeps the
                    // variable-type handler from firing for those columns.
                    editBox.SelectedIndexChanged -= VarTypeComboBox_SelectedIndexChanged;
                }
                if (colVarType.Index == dataGridViewStatVar.CurrentCell.ColumnIndex)
                {
                    if (dataGridViewStatVar.CurrentCell is DataGridViewComboBoxCell)
                    {
                        if (colVarType.Index == dataGridViewStatVar.CurrentCell.ColumnIndex)
                        {
                            ComboBox box = (ComboBox)e.Control;
                            int cnt = _exportParam.ListAdapterVar.Count;
                            // Removes from the drop-down the text of every variable type used on
                            // another row, except AxisY. For example, if row 3 is AxisX, AxisX
                            // cannot be picked on any other row, while AxisY can be repeated.
                            for (int i = 0; i < cnt; i++)
                            {
                                AdapterVar item = _exportParam.ListAdapterVar[i];
                                if (i != dataGridViewStatVar.CurrentCell.RowIndex)
                                {
                                    if (item.VarType != AdapterEnum.VarTypes.AxisY)
                                    {
                                        string strText = AdapterEnum.Text(item.VarType);
                                        if (!string.IsNullOrWhiteSpace(strText))
                                        {
                                            box.Items.Remove(strText);
                                        }
                                    }
                                }
                            }
                            // Detach, then attach, so the handler is subscribed exactly once even
                            // when the same editing control comes back.
                            box.SelectedIndexChanged -= VarTypeComboBox_SelectedIndexChanged;
                            box.SelectedIndexChanged += VarTypeComboBox_SelectedIndexChanged;
                        }
                    }
                }
                else if (colUnit.Index == dataGridViewStatVar.CurrentCell.ColumnIndex)
                {
                    DataGridViewCell cell = dataGridViewStatVar.CurrentCell;
                    if (cell == null)
                    {
                        return;
                    }
                    int rowIndex = cell.RowIndex;
                    if (_exportParam.ListAdapterVar.Count <= cell.RowIndex)
                    {
                        return;
                    }
                    AdapterVar item = _exportParam.ListAdapterVar[rowIndex];
                    // The allowed units come from the axis type of the row's variable type, using
                    // RateType.Percent. The default unit for that unit type comes from _sysUnit.
                    Unit.type unitType = Curve.UnitType(AdapterEnum.ConvertToAxisType(item.VarType), RateType.Percent);
                    string strDefault = _sysUnit.GetUnitStr(unitType);
                    List<string> listText = Unit.GetAllUnitText(unitType);
                    // When no unit choices exist, no combo box is built and the standard editor is
                    // left in place.
                    if (listText.Count <= 0)
                    {
                        return;
                    }
                    _cellComboBox = new ComboBox();
                    _cellComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                    _cellComboBox.FlatStyle = FlatStyle.Flat;
                    _cellComboBox.Dock = DockStyle.Fill;
                    foreach (string strUnit in listText)
                    {
                        _cellComboBox.Items.Add(strUnit);
                    }
                    // Keeps the current unit if it is one of the allowed texts. Otherwise the
                    // default unit is written into the model and into the cell at once, so the
                    // stored unit is valid even if the user picks nothing.
                    if ((cell.Value != null) && listText.Contains(cell.Value.ToString()))
                    {
                        _cellComboBox.Text = cell.Value.ToString();
                    }
                    else
                    {
                        _cellComboBox.Text = strDefault;
                        item.Unit = strDefault;
                        cell.Value = strDefault;
                    }
                    _cellComboBox.SelectedIndexChanged += cellComboBox_SelectedIndexChanged;

                    // Swaps the grid's own editing control for the custom combo box. _cellEdit
                    // records the cell that later selections write into.
                    dataGridViewStatVar.EditingPanel.Controls.Clear();
                    dataGridViewStatVar.EditingPanel.Controls.Add(_cellComboBox);
                    _cellEdit = cell;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewStatVar_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Tears down the unit combo box after editing ends. The handler is removed first, so
            // that disposing the box cannot push a value into a cell that is no longer being
            // edited.
            try
            {
                DataGridView dataView = sender as DataGridView;
                if (dataView == null)
                {
                    return;
                }
                if (_cellComboBox != null)
                {
                    _cellComboBox.SelectedIndexChanged -= cellComboBox_SelectedIndexChanged;
                    _cellComboBox.Dispose();
                    _cellComboBox = null;
                    _cellEdit = null;
                    if (dataView.EditingPanel != null)
                    {
                        dataView.EditingPanel.Controls.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void VarTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Handles a change of a row's variable type. The old type is read from the cell
                // value before the model is updated, so the old and new types can be compared.
                ComboBox box = (ComboBox)sender;
                int rowIndex = dataGridViewStatVar.CurrentCell.RowIndex;
                AdapterEnum.VarTypes varTypeNew = AdapterEnum.GetVarTypes(box.Text);
                string strOldValue = string.Empty;
                if (dataGridViewStatVar.CurrentCell.Value != null)
                {
                    strOldValue = dataGridViewStatVar.CurrentCell.Value.ToString();
                }
                AdapterEnum.VarTypes varTypeOld = AdapterEnum.GetVarTypes(strOldValue);
                if (_exportParam.ListAdapterVar.Count > rowIndex)
                {
                    _exportParam.ListAdapterVar[rowIndex].VarType = varTypeNew;
                    // A new type also resets the calculation type to the default that AdapterEnum
                    // gives for that type.
                    _exportParam.ListAdapterVar[rowIndex].CalcType = AdapterEnum.GetCalcTypesFromVarTypes(varTypeNew);
                }
                // Switching into AxisX or AxisZ from a different type sets the row name to the
                // type's text and the unit to the system default for that axis. Setting the cell
                // values in virtual mode raises CellValuePushed, which stores them in the
                // variable.
                if (varTypeNew == AdapterEnum.VarTypes.AxisX || varTypeNew == AdapterEnum.VarTypes.AxisZ)
                {
                    if (_exportParam.ListAdapterVar.Count > rowIndex && (varTypeNew != varTypeOld))
                    {
                        Unit.type unit = Curve.UnitType(AdapterEnum.ConvertToAxisType(_exportParam.ListAdapterVar[rowIndex].VarType), RateType.Percent);
                        string strUint = _sysUnit.GetUnitStr(unit);
                        dataGridViewStatVar.Rows[rowIndex].Cells[colVarName.Index].Value = AdapterEnum.Text(varTypeNew);
                        dataGridViewStatVar.Rows[rowIndex].Cells[colUnit.Index].Value = strUint;
                        dataGridViewStatVar.InvalidateRow(rowIndex);
                    }
                }
                else if (varTypeOld == AdapterEnum.VarTypes.AxisX || varTypeOld == AdapterEnum.VarTypes.AxisZ)
                {
                    dataGridViewStatVar.Rows[rowIndex].Cells[colVarName.Index].Value = string.Empty;
                    _exportParam.ListAdapterVar[rowIndex].Name = string.Empty;
                    dataGridViewStatVar.Rows[rowIndex].Cells[colUnit.Index].Value = string.Empty;
                    dataGridViewStatVar.InvalidateRow(rowIndex);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void cellComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Writes the chosen unit into the edited cell, which stores it through
                // CellValuePushed. A blank selection is ignored.
                ComboBox box = (ComboBox)sender;
                if (_cellEdit != null && !string.IsNullOrWhiteSpace(box.Text))
                {
                    _cellEdit.Value = box.Text;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion
        private void dataGridViewStatVar_Validating(object sender, CancelEventArgs e)
        {
        }
        /// <summary>
        /// Because this handler is attached, data errors in the grid are ignored without the
        /// default error dialog.
        /// </summary>
        private void dataGridViewStatVar_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        #region 选择信号表格
        private void dataGridViewList_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Supplies the signal grid cells from the view list. The check column shows each
            // view's Select flag for the current variable.
            try
            {
                if (e.RowIndex < 0)
                {
                    return;
                }
                if (e.ColumnIndex < 0)
                {
                    return;
                }
                // The filler column and any columns after it carry no data.
                if (e.ColumnIndex >= colSigFill.Index)
                {
                    return;
                }
                if (e.RowIndex >= _listAllReadItemView.Count)
                {
                    return;
                }
                var item = _listAllReadItemView[e.RowIndex];
                if (e.ColumnIndex == colListIndex.Index)
                {
                    e.Value = (e.RowIndex + 1).ToString();
                }
                else if (e.ColumnIndex == colCheck.Index)
                {
                    e.Value = item.Select;
                }
                else if (e.ColumnIndex == colPlc.Index)
                {
                    e.Value = item.GetPlcString();
                }
                else if (e.ColumnIndex == colLevelIndex.Index)
                {
                    e.Value = item.LevelIndex.ToString();
                }
                else if (e.ColumnIndex == colName.Index)
                {
                    e.Value = item.Name;
                }
                else if (e.ColumnIndex == colSigUnit.Index)
                {
                    e.Value = item.Unit;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 设置CheckBox是否选中的真正入口
        /// </summary>
        private void dataGridViewList_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            // The cast to bool relies on the check column being a DataGridViewCheckBoxColumn.
            // Checking a signal also copies that signal's unit into the current variable and
            // repaints its unit cell. For example, ticking a signal whose unit is "V" sets the
            // current variable's unit to "V". Unticking leaves the unit as it was.
            try
            {
                if (e.RowIndex < 0)
                {
                    return;
                }
                if (e.ColumnIndex < 0)
                {
                    return;
                }
                if (e.ColumnIndex != colCheck.Index)
                {
                    return;
                }
                if (e.RowIndex >= _listAllReadItemView.Count)
                {
                    return;
                }
                AdapterReadElementView item = _listAllReadItemView[e.RowIndex];
                if (e.ColumnIndex == colCheck.Index)
                {
                    item.Select = (bool)e.Value;
                    if (item.Select)
                    {
                        if (_currAdapterVar != null)
                        {
                            _currAdapterVar.Unit = item.Unit;
                            int idx = _exportParam.ListAdapterVar.FindIndex(p => p == _currAdapterVar);
                            if (idx != -1)
                            {
                                dataGridViewStatVar.InvalidateCell(colUnit.Index, idx);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Only check-box changes count as edits in the signal grid.
                if (e.ColumnIndex != colCheck.Index)
                {
                    return;
                }
                _isChanged = true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 将脏值提交
        /// </summary>
        private void dataGridViewList_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits a check-box click immediately, so CellValuePushed and the unit copy run on
            // the click rather than when the cell loses focus.
            try
            {
                DataGridView dataView = sender as DataGridView;
                if (dataView.IsCurrentCellDirty)
                {
                    dataView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion


        private void MenuStripCustom_Opening(object sender, CancelEventArgs e)
        {
            // Context menu of the variable grid. It does not open when editing is off, when there
            // are no signals at all, or when the right-click is on the column header band.
            try
            {
                if (!_enableEdit)
                {
                    e.Cancel = true;
                    return;
                }
                if (!HaveElementCollection())
                {
                    e.Cancel = true;
                    return;
                }
                ContextMenuStrip strip = sender as ContextMenuStrip;
                if (strip == null)
                {
                    return;
                }
                DataGridView dataView = strip.SourceControl as DataGridView;
                if (dataView == null)
                {
                    return;
                }
                if (dataView.PointToClient(Control.MousePosition).Y < dataView.ColumnHeadersHeight)
                {
                    e.Cancel = true;
                    return;
                }

                // Delete and Clear are only offered when at least one variable exists. The insert
                // items stay enabled, so an empty list can still be filled.
                if (_exportParam.ListAdapterVar.Count <= 0)
                {
                    MenuItemDelete.Enabled = false;
                    MenuItemClear.Enabled = false;
                }
                else
                {
                    MenuItemDelete.Enabled = true;
                    MenuItemClear.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemInsertDown_Click(object sender, EventArgs e)
        {
            // Inserts a blank variable below the current row. For example, with the cursor on row
            // 2 of 5 the new variable goes to index 3. With an empty list it goes to index 0.
            try
            {
                if (!_enableEdit)
                {
                    return;
                }
                int index = 0;
                if (dataGridViewStatVar != null && dataGridViewStatVar.CurrentCell != null)
                {
                    index = dataGridViewStatVar.CurrentCell.RowIndex;
                }
                if (_exportParam.ListAdapterVar.Count == 0)
                {
                    index = 0;
                }
                else
                {
                    index++;
                }
                // The panel is saved into the old variable before the new one becomes current. The
                // grid is then resized, the new variable's state is loaded into the panel, and the
                // cursor moves to the new row.
                GetVarInfo();
                _exportParam.ListAdapterVar.Insert(index, new AdapterVar());
                _currAdapterVar = _exportParam.ListAdapterVar[index];

                RefreshDataGridView();
                RefreshVarInfo();
                dataGridViewStatVar.CurrentCell = dataGridViewStatVar.Rows[index].Cells[0];
                _isChanged = true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemInsertUp_Click(object sender, EventArgs e)
        {
            // Inserts a blank variable at the current row, which pushes the current variable down
            // one place. Without a current cell it inserts at index 0.
            try
            {
                if (!_enableEdit)
                {
                    return;
                }
                int index = 0;
                if (dataGridViewStatVar != null && dataGridViewStatVar.CurrentCell != null)
                {
                    index = dataGridViewStatVar.CurrentCell.RowIndex;
                }
                if (_exportParam.ListAdapterVar.Count < index)
                {
                    return;
                }

                GetVarInfo();
                _exportParam.ListAdapterVar.Insert(index, new AdapterVar());
                _currAdapterVar = _exportParam.ListAdapterVar[index];

                RefreshDataGridView();
                RefreshVarInfo();
                dataGridViewStatVar.CurrentCell = dataGridViewStatVar.Rows[index].Cells[0];
                _isChanged = true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemDelete_Click(object sender, EventArgs e)
        {
            // After confirmation, removes the variables on the rows returned by
            // NetCommWnd.GetSelectRow, in the order of that dictionary, from both the model and
            // the grid.
            try
            {
                if (!_enableEdit)
                {
                    return;
                }
                if (MessageBox.Show(Resource.makeSureDelete, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
                GetVarInfo();
                Dictionary<int, DataGridViewRow> dicSelectRow = NetCommWnd.GetSelectRow(dataGridViewStatVar, false);
                foreach (var selectRow in dicSelectRow)
                {
                    _exportParam.ListAdapterVar.RemoveAt(selectRow.Key);
                    dataGridViewStatVar.Rows.RemoveAt(selectRow.Key);
                }
                // The row under the cursor after deletion becomes the current variable. If no
                // variable is left at that index, the panel is cleared.
                int index = 0;
                if (dataGridViewStatVar != null && dataGridViewStatVar.CurrentCell != null)
                {
                    index = dataGridViewStatVar.CurrentCell.RowIndex;
                }
                if (_exportParam.ListAdapterVar.Count > index)
                {
                    _currAdapterVar = _exportParam.ListAdapterVar[index];
                }
                else
                {
                    _currAdapterVar = null;
                }

                RefreshVarInfo();
                RefreshDataGridView();
                if (dicSelectRow.Count > 0)
                {
                    _isChanged = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemClear_Click(object sender, EventArgs e)
        {
            // Removes every variable without asking. The change flag is only set if there was
            // something to remove.
            try
            {
                if (_exportParam.ListAdapterVar.Count > 0)
                {
                    _isChanged = true;
                }
                _exportParam.ListAdapterVar.Clear();
                dataGridViewStatVar.RowCount = 0;
                _currAdapterVar = null;
                RefreshVarInfo();
                RefreshDataGridView();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuStripList_Opening(object sender, CancelEventArgs e)
        {
            // Context menu of the signal grid. It does not open when editing is off, when the
            // click is on the column header, or when there are no rows.
            try
            {
                if (!_enableEdit)
                {
                    e.Cancel = true;
                    return;
                }

                ContextMenuStrip strip = sender as ContextMenuStrip;
                if (strip == null)
                {
                    return;
                }
                DataGridView dataView = strip.SourceControl as DataGridView;
                if (dataView == null)
                {
                    return;
                }
                if (dataView.PointToClient(Control.MousePosition).Y < dataView.ColumnHeadersHeight || dataView.RowCount == 0)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemSelect_Click(object sender, EventArgs e)
        {
            // Ticks every row returned by NetCommWnd.GetSelectRow. The last row visited in that
            // loop supplies the current variable's unit.
            try
            {
                DataGridView dataView = Rs485Edit.GetDataGridView(sender);
                if (dataView == null)
                {
                    return;
                }
                int lineIndex = -1;
                Dictionary<int, DataGridViewRow> dicSelectRow = NetCommWnd.GetSelectRow(dataView, true);
                foreach (var kp in dicSelectRow)
                {
                    _listAllReadItemView[kp.Key].Select = true;
                    _isChanged = true;
                    lineIndex = kp.Key;
                }
                if (_currAdapterVar != null)
                {
                    if (lineIndex > -1 && _listAllReadItemView.Count > lineIndex)
                    {
                        _currAdapterVar.Unit = _listAllReadItemView[lineIndex].Unit;
                        var idx = _exportParam.ListAdapterVar.FindIndex(p => p == _currAdapterVar);
                        if (idx != -1)
                        {
                            dataGridViewStatVar.InvalidateCell(colUnit.Index, idx);
                        }
                    }
                }

                // Closes the menu, then RefreshEdit and Invalidate make a check cell that is still
                // being edited show the new flags.
                var strip = Rs485Edit.GetContextMenuStrip(sender);
                if (strip != null)
                {
                    strip.Close();
                }
                dataView.RefreshEdit();
                dataView.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemCancel_Click(object sender, EventArgs e)
        {
            // Unticks the rows returned by NetCommWnd.GetSelectRow. Unlike selecting, it leaves
            // the current variable's unit alone.
            try
            {
                DataGridView dataView = Rs485Edit.GetDataGridView(sender);
                if (dataView == null)
                {
                    return;
                }
                Dictionary<int, DataGridViewRow> dicSelectRow = NetCommWnd.GetSelectRow(dataView, true);
                foreach (var kp in dicSelectRow)
                {
                    _listAllReadItemView[kp.Key].Select = false;
                    _isChanged = true;
                }
                dataView.RefreshEdit();
                dataView.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemSelectAll_Click(object sender, EventArgs e)
        {
            // Ticks every signal and takes the unit of the last signal in the list. For example,
            // with three signals whose units are A, B and C, the variable's unit becomes C.
            try
            {
                if (!_enableEdit)
                {
                    return;
                }
                foreach (AdapterReadElementView item in _listAllReadItemView)
                {
                    item.Select = true;
                }
                if (_currAdapterVar != null)
                {
                    if ((_listAllReadItemView.Count > 0))
                    {
                        _currAdapterVar.Unit = _listAllReadItemView.Last().Unit;
                        var idx = _exportParam.ListAdapterVar.FindIndex(p => p == _currAdapterVar);
                        if (idx != -1)
                        {
                            dataGridViewStatVar.InvalidateCell(colUnit.Index, idx);
                        }
                    }
                }
                dataGridViewList.RefreshEdit();
                dataGridViewList.Invalidate();
                _isChanged = true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemInvertSelect_Click(object sender, EventArgs e)
        {
            // Flips every signal's flag, and the last signal that ends up ticked supplies the
            // unit. For example, flags F,T,F become T,F,T, so the unit comes from index 2. If
            // nothing ends up ticked, the unit is left unchanged.
            try
            {
                int newIndex = -1;
                int index = 0;
                foreach (AdapterReadElementView item in _listAllReadItemView)
                {
                    item.Select = !item.Select;
                    if (item.Select)
                    {
                        newIndex = index;
                    }
                    index++;
                }
                if (_currAdapterVar != null)
                {
                    if (newIndex > -1 && _listAllReadItemView.Count > newIndex)
                    {
                        _currAdapterVar.Unit = _listAllReadItemView[newIndex].Unit;
                        var idx = _exportParam.ListAdapterVar.FindIndex(p => p == _currAdapterVar);
                        if (idx != -1)
                        {
                            dataGridViewStatVar.InvalidateCell(colUnit.Index, idx);
                        }
                    }
                }
                dataGridViewList.RefreshEdit();
                dataGridViewList.Invalidate();
                _isChanged = true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The panel is copied into the current variable first, so the check sees the latest
            // signal and layer choices. The first error found is shown, and the dialog stays open.
            try
            {
                GetVarInfo();
                string strErrInfo = CheckAdapterStatVars();
                if (!string.IsNullOrWhiteSpace(strErrInfo))
                {
                    MessageBox.Show(strErrInfo, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                Close();
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without undoing anything. Edits already pushed into the variables remain in
            // the export parameters.
            Close();
            DialogResult = DialogResult.Cancel;
        }

        private void GetVarInfo()
        {
            // Copies the panel into the current variable only: the ReadItem of each ticked signal,
            // in list order, and a freshly built layer list with Cycle before Step. When no
            // variable is current, nothing is saved.
            if (_currAdapterVar != null)
            {
                _currAdapterVar.ListReadItem = _listAllReadItemView.Where(p => p.Select).Select(p => p.ReadItem).ToList();

                _currAdapterVar.ListStatLayerType = new List<AdapterEnum.StatLayerTypes>();
                if (checkBoxCycle.Checked)
                {
                    _currAdapterVar.ListStatLayerType.Add(AdapterEnum.StatLayerTypes.Cycle);
                }
                if (checkBoxStep.Checked)
                {
                    _currAdapterVar.ListStatLayerType.Add(AdapterEnum.StatLayerTypes.Step);
                }
            }
        }

        private void RefreshVarInfo()
        {
            try
            {
                // Does the reverse of GetVarInfo. It sets the two layer checkboxes from the
                // variable, and ticks each signal view that has a stored read item with the same
                // Name, PlcIndex and LevelIndex. Matching is by these fields, not by object
                // identity.
                if (_currAdapterVar != null)
                {
                    checkBoxCycle.Checked = _currAdapterVar.HasCycle();
                    checkBoxStep.Checked = _currAdapterVar.HasStep();
                    if ((_currAdapterVar.ListReadItem != null) && (_currAdapterVar.ListReadItem.Count > 0))
                    {
                        foreach (AdapterReadElementView item in _listAllReadItemView)
                        {
                            if (_currAdapterVar.ListReadItem.FindIndex(p =>
                                p.Name.Equals(item.Name) && (p.PlcIndex == item.PlcIndex) && (p.LevelIndex == item.LevelIndex)) !=
                                -1)
                            {
                                item.Select = true;
                            }
                            else
                            {
                                item.Select = false;
                            }
                        }
                    }
                    else
                    {
                        foreach (AdapterReadElementView item in _listAllReadItemView)
                        {
                            item.Select = false;
                        }
                    }
                }
                else
                {
                    checkBoxCycle.Checked = false;
                    checkBoxStep.Checked = false;
                    foreach (AdapterReadElementView item in _listAllReadItemView)
                    {
                        item.Select = false;
                    }
                }

                dataGridViewList.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void RefreshDataGridView()
        {
            // Setting RowCount to 0 and then to the list size makes the virtual grid discard its
            // cached rows and ask for every value again.
            dataGridViewStatVar.RowCount = 0;
            dataGridViewStatVar.RowCount = _exportParam.ListAdapterVar.Count;
        }

        public string CheckAdapterStatVars()
        {
            // Returns the first problem as a localized message, or an empty string when all
            // variables pass. Each variable is checked in order: name present, name not repeated,
            // at least one layer, at least one signal, then the units. An exception is logged and
            // returns the empty string, because every error is returned as soon as it is found.
            string strErrInfo = string.Empty;
            try
            {
                int cnt = _exportParam.ListAdapterVar.Count;
                for (int i = 0; i < cnt; i++)
                {
                    AdapterVar item = _exportParam.ListAdapterVar[i];
                    if (string.IsNullOrWhiteSpace(item.Name))
                    {
                        strErrInfo = string.Format(Resource2.rowEmpty, i + 1, colVarName.HeaderText);
                        return strErrInfo;
                    }
                    // Looks only at later rows, so each duplicate pair is reported once, at its
                    // earlier row. For example, equal names on rows 2 and 5 report 2 and 5. The
                    // comparison is case-sensitive.
                    int idx = _exportParam.ListAdapterVar.FindIndex(i + 1, p => p.Name.Equals(item.Name));
                    if (idx != -1)
                    {
                        strErrInfo = string.Format(ResourceN.SameLineInfo, colVarName.HeaderText, i + 1, idx + 1);
                        return strErrInfo;
                    }
                    if (item.ListStatLayerType == null || item.ListStatLayerType.Count <= 0)
                    {
                        strErrInfo = string.Format(Resource2.rowEmpty, i + 1, groupBoxStatLayerType.Text);
                        return strErrInfo;
                    }
                    if (item.ListReadItem == null || item.ListReadItem.Count <= 0)
                    {
                        strErrInfo = string.Format(Resource1.NoSelectSig, item.Name);
                        return strErrInfo;
                    }

                    // The variable's unit is lower-cased but not trimmed. Each signal unit is
                    // trimmed and lower-cased before comparing, so a variable unit "V" matches a
                    // signal unit " v ".
                    string strLowerUnit = item.Unit.ToLower();
                    Curve.AxisType axisType = AdapterEnum.ConvertToAxisType(item.VarType);
                    // For axis types that Curve.IsSignalStatDataNormal accepts, the unit must be
                    // non-blank, must be one of the allowed texts for that axis, and must match
                    // the unit of every selected signal.
                    if (Curve.IsSignalStatDataNormal(axisType))
                    {
                        if (string.IsNullOrWhiteSpace(item.Unit))
                        {
                            strErrInfo = string.Format(Resource2.rowEmpty, i + 1, colUnit.HeaderText);
                            return strErrInfo;
                        }

                        Unit.type uintType = Curve.UnitType(axisType, RateType.Percent);
                        if (!Unit.GetAllUnitText(uintType).Contains(item.Unit))
                        {
                            strErrInfo = string.Format(Resource2.StatVarUnitErr, i + 1, Unit.Text(uintType));
                            return strErrInfo;
                        }

                        int cntRead = item.ListReadItem.Count;
                        for (int j = 0; j < cntRead; j++)
                        {
                            AdapterReadElement read = item.ListReadItem[j];
                            if (string.IsNullOrWhiteSpace(read.Unit))
                            {
                                strErrInfo = string.Format(Resource2.StatVarSigEmpty, i + 1, read.Name);
                                return strErrInfo;
                            }

                            if (!read.Unit.Trim().ToLower().Equals(strLowerUnit))
                            {
                                strErrInfo = string.Format(Resource2.StatVarAndSigMustBeTheSame, i + 1, item.Name,
                                    read.Name);
                                return strErrInfo;
                            }
                        }
                    }
                    else
                    {
                        idx = item.ListReadItem.FindIndex(p => !p.Unit.Trim().ToLower().Equals(strLowerUnit));
                        if (idx != -1)
                        {
                            strErrInfo = string.Format(Resource2.StatVarAndSigMustBeTheSame, i + 1, item.Name, item.ListReadItem[idx].Name);
                            return strErrInfo;
                        }
                    }
                }
                return strErrInfo;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return strErrInfo;
            }
        }
        #region SetListElementView
        private void SetListElementView(List<AdapterReadElement> listItem)
        {
            try
            {
                // Builds one unticked view per read element, in the given order. If an exception
                // occurs, the views built so far are kept.
                _listAllReadItemView = new List<AdapterReadElementView>();
                int length = listItem.Count;
                for (int i = 0; i < length; i++)
                {
                    _listAllReadItemView.Add(new AdapterReadElementView(false, listItem[i]));
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        /// <summary>
        /// 是否有选项
        /// </summary>
        private bool HaveElementCollection()
        {
            // True only when at least one signal view exists. The variable menu uses it and stays
            // closed when there are no signals to assign.
            if (_listAllReadItemView != null && _listAllReadItemView.Count > 0)
            {
                return true;
            }
            return false;
        }
    }
}
