/*
 * Handles in-place editing of the step table grid. It swaps custom editor controls into the grid's
 * editing panel when a cell enters edit mode, checks typed values before a cell is committed, and
 * turns the editor's contents back into cell values when editing ends. The active editor is shared
 * through the _editCtrl field: a ControlShowing handler sets it, CellValidating asks it for errors
 * through OnApply, and CellEndEdit reads its result and then disposes and clears it, so validation
 * and end-of-edit depend on the showing handler having run first. A step-type change clears the
 * rest of the row, removes the cutoff rows that follow it, renumbers steps, recolors rows and may
 * add an end row or more grid rows. Changes made while _isLoading is set are not marked as edits.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonCtrl;

namespace Steps
{
    public partial class StepListWnd : Form
    {
        /// <summary>
        /// Builds a cutoff editor for the current cell and puts it in the grid's editing panel in
        /// place of the default editor. The cutoff kinds offered depend on the type of the row's
        /// parent step, found by GetParentStepType. A CutoffValueItem already in the cell is loaded
        /// into the editor; any other value leaves the editor empty. The editor is stored in
        /// _editCtrl so that CellValidating and OnCutoffEndEdit can read it later.
        /// </summary>
        private void OnCutoffControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            Common.StepType.type stepType = GetParentStepType(dataGridView1.CurrentCell.RowIndex);

            lblTextCutoff ctrl = new lblTextCutoff();
            ctrl._listCustomVarType = ListCutOffVarType;
            // The editor can ask for another cutoff row to be added; Ctrl_OnAddCutoff inserts it.
            ctrl.OnAddCutoff += Ctrl_OnAddCutoff;

            List<Common.CutoffValueItem.Type> types = Common.CutoffValueItem.GetAllType(stepType);
            ctrl.InitType(types, stepType, _sysConfig.SysUnit);

            Common.CutoffValueItem cutoffValue = dataGridView1.CurrentCell.Value as Common.CutoffValueItem;
            if (cutoffValue != null)
            {
                ctrl.Set(cutoffValue, _sysConfig.SysUnit, 1000f);
            }

            ctrl.actComboBoxTypeVarMangerEvent += ComBoxCutoff_actVarMangerEvent;
            ctrl.actVarMangerEvent += lblTextCutoff_actVarMangerEvent;

            this._editCtrl = ctrl;
            this._editCtrl.Dock = DockStyle.Fill;
            // The panel is cleared first to remove the grid's own editing control, so only this
            // editor is shown and receives input.
            dataGridView1.EditingPanel.Controls.Clear();
            dataGridView1.EditingPanel.Controls.Add(this._editCtrl);
            ctrl.SetFocus();
        }

        /// <summary>
        /// Refills the extra-operation combo box from the given map of variable types to variable
        /// items whenever custom variables change.
        /// </summary>
        public void colExtraOperation_ModifyCustomVarEvent(Dictionary<Common.VarItem.Types, List<Common.VarItem>> dicVarTypeItem)
        {
            ResetExtraOperationCombBox(dicVarTypeItem);
        }

        /// <summary>
        /// 增加一个检查点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Ctrl_OnAddCutoff(object sender, EventArgs e)
        {
            // Inserts an empty row right below the current one. Step IDs and row colors are
            // rebuilt because every later row moves down by one; for example, editing row 4 puts
            // the new row at index 5 and the old row 5 becomes row 6.
            dataGridView1.Rows.Insert(dataGridView1.CurrentCell.RowIndex + 1);
            RefreshStepID();
            InitStepBackgroundColor();
        }

        /// <summary>
        /// Prepares the step-type combo box each time it is shown. The handlers are removed before
        /// they are added again because the grid may reuse the same ComboBox for later edits;
        /// adding without removing would make each selection or draw call run the handler several
        /// times.
        /// </summary>
        private void OnStepTypeControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (!(e.Control is ComboBox))
            {
                return;
            }

            ComboBox combBox = (ComboBox)e.Control;
            combBox.SelectedIndexChanged -= OnStepTypeComboBoxIndexChanged;
            combBox.DrawItem -= comboBox_DrawItem;

            int rawColumindex = dataGridView1.CurrentCell.ColumnIndex;

            // The end step type is removed from the choices so it cannot be picked by hand;
            // OnStepChange writes it into the row after the last step.
            combBox.Items.Remove(GetStepTypeStr(Common.StepType.type.STEP_END));

            // Owner drawing lets comboBox_DrawItem color each entry by its step type.
            combBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            combBox.SelectedIndexChanged += OnStepTypeComboBoxIndexChanged;
            combBox.DrawItem += comboBox_DrawItem;
        }

        /// <summary>
        /// When the chosen step type differs from the one stored in the cell, the rest of the row
        /// is reset, because values entered for the old type do not apply to the new one.
        /// </summary>
        private void OnStepTypeComboBoxIndexChanged(object sender, EventArgs e)
        {
            ComboBox combBoxSender = (ComboBox)sender;
            if (dataGridView1.CurrentCell.ColumnIndex == colStepType.Index)
            {
                // The combo box text is compared with the cell's committed value. A null cell
                // counts as an empty string, so choosing any type on a new row counts as a change.
                string currIndexValue = combBoxSender.Text;

                string oldValue = string.Empty;
                if (dataGridView1.CurrentCell.Value != null)
                {
                    oldValue = dataGridView1.CurrentCell.Value.ToString();
                }

                if (currIndexValue != oldValue)
                {
                    int rowIndex = dataGridView1.CurrentCell.RowIndex;
                    // Clearing starts at column 2, so column 0, which CellBeginEdit never lets the
                    // user edit, and column 1, which holds the step type, keep their values.
                    for (int index = 2; index < dataGridView1.Columns.Count; index++)
                    {
                        dataGridView1.Rows[rowIndex].Cells[index].Value = null;
                        dataGridView1.Rows[rowIndex].Cells[index].ToolTipText = string.Empty;
                    }

                    // The cutoff rows under this step were made for the old type and are removed
                    // as well.
                    this.RemoveAllCutoff(rowIndex);
                }
            }
        }

        /// <summary>
        /// 删除所有的check point
        /// </summary>
        /// <param name="nRow"></param>
        private void RemoveAllCutoff(int nRow)
        {
            // Rows are gathered first and removed afterward, because removing while looping would
            // shift the grid row indexes that _listStepID is read with. For example, with step row
            // 2 followed by cutoff rows 3 and 4 and a normal step at row 5, rows 3 and 4 are
            // removed.
            List<DataGridViewRow> listRemoveRows = new List<DataGridViewRow>();

            // The STEP_CUTOFF rows directly after nRow are collected, up to the first other row.
            for (int i = nRow + 1; i < _listStepID.Count; i++)
            {
                if (_listStepID[i].StepType == Common.StepType.type.STEP_CUTOFF)
                {
                    listRemoveRows.Add(dataGridView1.Rows[i]);
                }
                else
                {
                    break;
                }
            }

            // Step IDs and colors are rebuilt only when at least one row was removed.
            if (listRemoveRows.Count() > 0)
            {
                foreach (DataGridViewRow row in listRemoveRows)
                {
                    dataGridView1.Rows.Remove(row);
                }

                RefreshStepID();
                InitStepBackgroundColor();
            }
        }


        /// <summary>
        /// Draws the entries of the owner-drawn combo boxes. The grid's current column, not the
        /// sender, decides how: in the step-type column each entry is colored by its own step type,
        /// and in the extra-operation column every entry uses the color of the row's step type. In
        /// either case, and in any other column, a focus border is drawn afterward.
        /// </summary>
        private void comboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // An index of -1 is passed when there is no item to draw, and indexing Items with it
            // would throw.
            if (e.Index < 0)
            {
                return;
            }

            int columnIndex = dataGridView1.CurrentCell.ColumnIndex;
            if (columnIndex == colStepType.Index)
            {
                // The entry text is read from the column's item list at the same index as the
                // drawn entry.
                string strValue = colStepType.Items[e.Index].ToString();

                Common.StepType.type value = GetStepType(strValue);
                Color foreColor = GetForeColor(value);

                // The grid's default row font is used if set; otherwise the form's font.
                Font font = null;
                if (dataGridView1.RowsDefaultCellStyle.Font != null)
                {
                    font = dataGridView1.RowsDefaultCellStyle.Font;
                }
                else
                {
                    font = this.Font;
                }

                e.Graphics.FillRectangle(new SolidBrush(Color.White), e.Bounds);
                // The text rectangle is inset by 2 pixels at top and bottom: Y moves down by 2 and
                // the height shrinks by 4.
                e.Graphics.DrawString(
                    strValue,
                    font,
                    new SolidBrush(foreColor),
                    new Rectangle(e.Bounds.X, e.Bounds.Y + 2, e.Bounds.Width, e.Bounds.Height - 4));
            }
            else if (columnIndex == colExtraOperation.Index)
            {
                int rowIndex = dataGridView1.CurrentCell.RowIndex;
                // The step-type cell is read with ToString and no null check, so this path expects
                // the row's step type to be set.
                string strStepType = dataGridView1.Rows[rowIndex].Cells[colStepType.Index].Value.ToString();

                Common.StepType.type value = GetStepType(strStepType);
                Color foreColor = GetForeColor(value);

                Font font = null;
                if (dataGridView1.RowsDefaultCellStyle.Font != null)
                {
                    font = dataGridView1.RowsDefaultCellStyle.Font;
                }
                else
                {
                    font = this.Font;
                }

                string strAction = colExtraOperation.Items[e.Index].ToString();

                e.Graphics.FillRectangle(new SolidBrush(Color.White), e.Bounds);
                e.Graphics.DrawString(
                    strAction,
                    font,
                    new SolidBrush(foreColor),
                    new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height));
            }

            if (e.Index >= 0)
            {
                // The border is drawn 1 pixel inside the item bounds. The focused item gets blue
                // and other items white, which paints over a focus border left from an earlier
                // draw.
                Rectangle rBorder = e.Bounds;
                rBorder.Inflate(-1, -1);
                if ((e.State & DrawItemState.Focus) == DrawItemState.Focus)
                {
                    e.Graphics.DrawRectangle(Pens.Blue, rBorder);
                }
                else
                {
                    e.Graphics.DrawRectangle(Pens.White, rBorder);
                }
            }
        }

        /// <summary>
        /// 手动设置cell type的值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCycleControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // For cycle steps the time and voltage columns hold a start step and a cycle count, so
            // a labeled integer box replaces the editor there. Other step types and columns keep
            // the grid's own editor.
            DataGridViewCell cell = dataGridView1.CurrentCell;
            int columnIndex = dataGridView1.CurrentCell.ColumnIndex;
            int rowIndex = dataGridView1.CurrentCell.RowIndex;

            if (this.GetStepType(rowIndex) == Common.StepType.type.STEP_CYCLE)
            {
                if (columnIndex == this.colTime.Index || columnIndex == this.colVolt.Index)
                {
                    // The index tells GetCycleValue which part of the stored cycle text to return:
                    // 1 for the time column, 2 for the voltage column.
                    int index = 1;
                    if (columnIndex == this.colVolt.Index)
                    {
                        index = 2;
                    }
                    string value = Common.ValueValidate.GetCycleValue(cell.Value?.ToString(), index);

                    dataGridView1.EditingPanel.Controls.Clear();
                    laltxt ctrl = new laltxt();
                    ctrl.Dock = DockStyle.Fill;
                    ctrl.strTxtInfo = value;
                    ctrl.txtInfo.TextInputType = LimitTextBox.InputType.Integer;
                    // Input is limited to an integer of at most 5 characters with a minimum of 1.
                    ctrl.txtInfo.MaxLength = 5;
                    ctrl.txtInfo.Min = 1;

                    if (columnIndex == this.colTime.Index)
                    {
                        // The start step must come before the current step, so the maximum is
                        // stepID - 1; for step 7 the user can enter 1 to 6. How the ID is counted
                        // depends on the HideCtrlStepID setting passed to GetStepID.
                        int stepID = GetStepID(rowIndex, !_sysConfig.sysSet.HideCtrlStepID);

                        ctrl.txtInfo.Max = stepID - 1;
                        ctrl.strLblTip = Common.Resource.Resource.startStep;
                    }
                    else
                    {
                        // The cycle count may go up to 65535.
                        ctrl.txtInfo.Max = 65535;
                        ctrl.strLblTip = Common.Resource.Resource.cycleCount;
                    }

                    this._editCtrl = ctrl;
                    dataGridView1.EditingPanel.Controls.Add(this._editCtrl);
                }
            }
        }

        /// <summary>
        /// Runs before a typed value is committed; setting e.Cancel keeps the cell in edit mode
        /// with the text kept. Step-value and cutoff columns are checked by their editor's OnApply,
        /// which returns error text or blank. Other columns check the raw text according to the
        /// row's step type and the time unit.
        /// </summary>
        private void dataGridView1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // No checks run while editing is turned off.
            if (!_enableEdit)
            {
                return;
            }

            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            DataGridViewCell cell = this.dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (cell.EditedFormattedValue == null)
            {
                return;
            }

            Common.StepType.type stepType = GetStepType(e.RowIndex);
            if (e.ColumnIndex == colStepType.Index)
            {
                // Only the first row is checked: a cycle step there would have no earlier step to
                // return to, since its start step must be below its own step ID.
                if (e.RowIndex == 0)
                {
                    Common.StepType.type type = GetStepType(cell.EditedFormattedValue.ToString());
                    if (type == Common.StepType.type.STEP_CYCLE)
                    {
                        MessageBox.Show(string.Format(Common.Resource.Resource1.firstStepCanNotBe, GetStepTypeStr(type)));
                        e.Cancel = true;
                    }
                }
                //step类型
            }
            else if (e.ColumnIndex == this.colStepValue.Index)
            {
                // Without the custom editor in _editCtrl, the value is let through unchecked.
                lblTextBase ctrl = this._editCtrl as lblTextBase;
                if (ctrl == null)
                {
                    return;
                }

                string errInfo = ctrl.OnApply();
                if (!string.IsNullOrWhiteSpace(errInfo))
                {
                    MessageBox.Show(errInfo);
                    e.Cancel = true;
                    // SetErrFocus moves focus back to the field that failed.
                    ctrl.SetErrFocus();
                }
            }
            else if (e.ColumnIndex == this.colCutoff.Index)
            {
                lblTextCutoff ctrl = this._editCtrl as lblTextCutoff;
                if (ctrl == null)
                {
                    return;
                }

                string errInfo = ctrl.OnApply();
                if (!string.IsNullOrWhiteSpace(errInfo))
                {
                    MessageBox.Show(errInfo);
                    e.Cancel = true;
                    ctrl.SetErrFocus();
                }
            }
            else //其他数据
            {
                //cell.EditedFormattedValue：comBox控件在使用键盘输入时，无法同步选中下拉列表项，需要使用cell.EditedFormattedValue才能获取键入的数据；
                string value = cell.EditedFormattedValue.ToString();

                if (string.IsNullOrWhiteSpace(value))
                {
                    return;
                }

                //Time
                if (e.ColumnIndex == colTime.Index)
                {
                    // Time checks are skipped for these step types and for every type whose enum
                    // value is above STEP_SAFETY_POINT, so this test depends on the order of the
                    // enum.
                    if (stepType == Common.StepType.type.STEP_SAMPLING_CTRL ||
                        stepType == Common.StepType.type.STEP_WAIT_SAMPLING ||
                        stepType == Common.StepType.type.STEP_WAIT_START_POINT ||
                        stepType > Common.StepType.type.STEP_SAFETY_POINT)
                    {
                        return;
                    }

                    // Cycle steps are skipped because their time cell holds the start-step text,
                    // which the integer box already limits.
                    if (stepType != Common.StepType.type.STEP_CYCLE)
                    {
                        Common.Unit.UnitIndex index = _sysConfig.SysUnit.GetUnitIndex(Common.Unit.type.UNIT_TIME);
                        // With an hh:mm:ss or hh:mm:ss.cc time unit the text must pass IsTime for
                        // that format; with any other unit it only has to parse as a double, so
                        // "12.5" passes and "12s" is refused.
                        if (index == Common.Unit.UnitIndex.HHMMSS || index == Common.Unit.UnitIndex.HHMMSS_CC)
                        {
                            if (!Common.ValueValidate.IsTime(value.ToString(), index))   //输入的时间非法
                            {
                                if (index == Common.Unit.UnitIndex.HHMMSS)
                                {
                                    MessageBox.Show(Common.Resource.Resource.inputTimeFormatErr);
                                }
                                else if (index == Common.Unit.UnitIndex.HHMMSS_CC)
                                {
                                    MessageBox.Show(Common.Resource.Resource.inputTimeFormatErr2);
                                }
                                else
                                {
                                    MessageBox.Show(Common.Resource.Resource.inputTimeFormatErr3);
                                }

                                e.Cancel = true;
                                return;
                            }
                        }
                        else
                        {
                            double value2 = 0;
                            if (!double.TryParse(value, out value2))    //输入的数据非法
                            {
                                MessageBox.Show(Common.Resource.Resource.inputFormatErr);
                                e.Cancel = true;
                                return;
                            }
                        }
                    }
                }
                //Voltage
                else if (e.ColumnIndex == colVolt.Index && stepType == Common.StepType.type.STEP_CYCLE)
                {
                    // On a cycle step the voltage cell holds the cycle count, already limited by
                    // the integer box.
                    return;
                }
                //others
                else
                {
                    // Values in the colOther column are not checked here.
                    if (e.ColumnIndex == colOther.Index)
                    {
                        return;
                    }

                    // Columns up to and including colCurr are skipped for these step types; later
                    // columns are checked for every type. The test depends on column order.
                    if (e.ColumnIndex <= colCurr.Index)
                    {
                        if (stepType == Common.StepType.type.STEP_SAMPLING_CTRL ||
                            stepType == Common.StepType.type.STEP_WAIT_TRIGGER ||
                            stepType == Common.StepType.type.STEP_WAIT_SAMPLING ||
                            stepType > Common.StepType.type.STEP_SAFETY_POINT)
                        {
                            return;
                        }
                    }

                    bool bCancel2;
                    // A cell set up for a variable accepts a variable name instead of a number. A
                    // true result means the variable path handled the text, whether it was
                    // accepted or refused through bCancel2, and the numeric check is skipped; only
                    // a false result leads on to the number checks.
                    bool bValide = ValidatingCellParamVar(cell, value, out bCancel2);
                    if (bCancel2) {
                        e.Cancel = true;
                    }

                    if(bValide)
                    {
                        return;
                    }

                    double curValue = 0;
                    // A non-number cancels the edit but does not return. For such text, TryParse
                    // below leaves curValue at 0, so the negative-value message is not shown as
                    // well.
                    if (!Common.ValueValidate.IsNumber(value))  //输入的数据非法
                    {
                        MessageBox.Show(Common.Resource.Resource.inputFormatErr);
                        e.Cancel = true;
                    }
                    // Cutoff current and capacity may not be negative: "-1" is refused with
                    // canNotSetNegative, while "0" is accepted.
                    if (e.ColumnIndex == colCutoffCurr.Index || e.ColumnIndex == colCap.Index)
                    {
                        double.TryParse(value, out curValue);
                        if (curValue < 0)
                        {
                            MessageBox.Show(Common.Resource.Resource.canNotSetNegative);
                            e.Cancel = true;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Checks text typed into a cell whose Tag holds a ParamValueBase marked as a variable. It
        /// returns true whenever the Tag is such an item, so the caller skips its numeric check,
        /// and sets cancel only when an AuxVolt_ or AuxTemp_ name is malformed. It returns false
        /// when the Tag is missing or not a variable, or when an exception was caught and logged.
        /// </summary>
        private bool ValidatingCellParamVar(DataGridViewCell cell,string strValue, out bool cancel)
        {
            cancel = false;
            try
            {
                //参数
                if (cell.Tag != null)
                {
                    Common.ParamValueBase item = cell.Tag as Common.ParamValueBase;
                    if (item != null && item.IsVar == true)
                    {
                        // Text shorter than 8 characters cannot hold a prefix and is accepted as
                        // is, as is longer text that starts with neither prefix.
                        if (strValue.Length >= 8)
                        {
                            string sub = strValue.Substring(0, 8);
                            if (sub == "AuxVolt_")
                            {
                                // The bare prefix "AuxVolt_" is 8 characters, has no number after
                                // it and is refused.
                                if (strValue.Length < 9)
                                {
                                    MessageBox.Show(
                                        string.Format(Common.Resource.Resource1.auxVoltVarNameErrTopFormat, strValue),
                                        Common.Resource.Resource.error,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                                    cancel = true;
                                    return true;
                                }

                                string strFlag = strValue.ToString().Substring(0, 8);
                                string strValue2 = strValue.ToString().Substring(8);

                                // The part after the prefix must pass IsNumber; "AuxVolt_3" passes
                                // and "AuxVolt_x" is refused. If uint.Parse then throws, the catch
                                // below logs it and the method returns false, so the caller's
                                // numeric check runs on the whole text.
                                if (strFlag != "AuxVolt_" || !Common.ValueValidate.IsNumber(strValue2))
                                {
                                    MessageBox.Show(string.Format(Common.Resource.Resource1.auxVoltVarNameErrTopFormat, strValue),
                                        Common.Resource.Resource.error,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                                    cancel = true;
                                    return true;
                                }

                                // The number is stored on the item held in the Tag; CellEndEdit
                                // later puts that item into the cell.
                                item.AuxID = uint.Parse(strValue2);
                            }
                            else if (sub == "AuxTemp_")
                            {
                                if (strValue.Length < 9)
                                {
                                    MessageBox.Show(
                                        string.Format(Common.Resource.Resource1.auxTempVarNameErrTopFormat, strValue),
                                        Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    cancel = true;
                                    return true;
                                }

                                string strFlag = strValue.ToString().Substring(0, 8);
                                string strValue2 = strValue.ToString().Substring(8);

                                if (strFlag != "AuxTemp_" || !Common.ValueValidate.IsNumber(strValue2))
                                {
                                    MessageBox.Show(
                                        string.Format(Common.Resource.Resource1.auxTempVarNameErrTopFormat, strValue),
                                        Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    cancel = true;
                                    return true;
                                }

                                item.AuxID = uint.Parse(strValue2);
                            }
                        }

                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
            return false;
        }


        /// <summary>
        /// Prepares a cell before its editor opens. It blocks column 0, resets a step type that the
        /// drop-down cannot show, fills empty time and cycle cells with starting text and sets the
        /// maximum input length for the column. Exceptions are logged and the edit goes ahead.
        /// </summary>
        private void dataGridView1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }

                if (e.ColumnIndex == 0)
                {
                    // Column 0 is never editable.
                    e.Cancel = true;
                    return;
                }

                Common.StepType.type stepType = GetStepType(e.RowIndex);

                DataGridViewCell cell = this.dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];

                if (e.ColumnIndex == this.colStepType.Index)
                {
                    //如果step类型不再下拉列表中 则设置为rest
                    if (!_allStepType.Contains(stepType) || stepType == Common.StepType.type.STEP_END)
                    {
                        // A type not offered in the drop-down, including the end type removed in
                        // OnStepTypeControlShowing, would match no entry, so the cell is set to
                        // rest before the combo box opens.
                        this.dataGridView1.Rows[e.RowIndex].Cells[1].Value = GetStepTypeStr(Common.StepType.type.STEP_REST);
                    }
                }
                else if (e.ColumnIndex == this.colTime.Index)
                {
                    // For charge, discharge and rest steps an empty time cell gets a zero time in
                    // the hh:mm:ss format for the user to overwrite; with other time units it
                    // stays empty.
                    if (Common.StepType.IsCharge(stepType) || Common.StepType.IsDisCharge(stepType) || stepType == Common.StepType.type.STEP_REST)
                    {
                        if (cell.Value == null || string.IsNullOrWhiteSpace(cell.Value.ToString()))
                        {
                            Common.Unit.UnitIndex index = _sysConfig.SysUnit.GetUnitIndex(Common.Unit.type.UNIT_TIME);
                            if (index == Common.Unit.UnitIndex.HHMMSS || index == Common.Unit.UnitIndex.HHMMSS_CC)//时间  hh:mm:ss 
                            {
                                cell.Value = Common.SystemUnit.ToDisplayValueStr(0, index, 0, true, 0);
                            }
                        }
                        this.colTime.MaxInputLength = 15;
                    }
                    else if (stepType == Common.StepType.type.STEP_CYCLE)
                    {
                        if (cell.Value == null || string.IsNullOrWhiteSpace(cell.Value.ToString()))
                        {
                            // An empty cycle time cell gets the start-step label and a colon. The
                            // length limit allows that label, the colon and 5 more characters,
                            // matching the 5-digit limit of the integer box.
                            cell.Value = Common.Resource.Resource.startStep + ":";
                        }
                        this.colTime.MaxInputLength = (Common.Resource.Resource.startStep + ":").Length + 5;
                    }
                    else
                    {
                        this.colTime.MaxInputLength = 15;
                    }
                }
                else if (e.ColumnIndex == this.colVolt.Index)
                {
                    if (stepType == Common.StepType.type.STEP_CYCLE)
                    {
                        if (cell.Value == null || string.IsNullOrWhiteSpace(cell.Value.ToString()))
                        {
                            cell.Value = Common.Resource.Resource.cycleCount + ":";
                        }
                        this.colVolt.MaxInputLength = (Common.Resource.Resource.cycleCount + ":").Length + 5;
                    }
                    else
                    {
                        this.colVolt.MaxInputLength = 9;
                    }
                }
                else
                {
                    // Any other limited text column gets a 9-character limit and ChDoubleLen
                    // turned off.
                    DataGridViewLimitTextBoxColumn col = this.dataGridView1.Columns[e.ColumnIndex] as DataGridViewLimitTextBoxColumn;
                    if (col != null)
                    {
                        col.MaxInputLength = 9;
                        col.ChDoubleLen = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Turns the edited content into the stored cell value. Step-value, cutoff and
        /// extra-operation columns are passed to helpers that read _editCtrl, cycle time and
        /// voltage are rebuilt from the integer box, time text is rewritten in the configured unit,
        /// and other columns resolve variable text. The editor is disposed at the end so the next
        /// showing handler starts fresh. Exceptions are logged.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (this.dataGridView1.CurrentCell == null)
                {
                    return;
                }

                Common.StepType.type stepType = this.GetStepType(e.RowIndex);
                DataGridViewCell cell = this.dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
                if (this.dataGridView1.CurrentCell.ColumnIndex == this.colStepValue.Index)
                {
                    this.OnStepValueEndEdit(sender, e);
                }
                else if (this.dataGridView1.CurrentCell.ColumnIndex == this.colCutoff.Index)
                {
                    this.OnCutoffEndEdit(sender, e);
                }
                else if (this.dataGridView1.CurrentCell.ColumnIndex == this.colExtraOperation.Index)
                {
                    this.OnExtraActionEndEdit(sender, e);
                }
                else
                {
                    if (stepType == Common.StepType.type.STEP_CYCLE &&
                        (cell.ColumnIndex == this.colTime.Index || cell.ColumnIndex == this.colVolt.Index))
                    {
                        this.OnCycleEndEdit(sender, e);
                    }
                    else if (cell.ColumnIndex == this.colStepType.Index)
                    {
                        //step类型
                    }
                    else if (cell.ColumnIndex == colTime.Index)
                    {
                        // A ParamValueBase left in the time cell is dropped; the time column keeps
                        // only text.
                        if (cell.Value is Common.ParamValueBase)
                        {
                            cell.Value = null;
                        }

                        if (cell.Value is string)
                        {
                            if (Common.StepType.IsCharge(stepType) || Common.StepType.IsDisCharge(stepType) || stepType == Common.StepType.type.STEP_REST)
                            {
                                // The text is turned into a base value and back into display text,
                                // which rewrites it in the configured time format. A text whose
                                // value is 0, such as the zero template put in by CellBeginEdit,
                                // leaves the cell empty.
                                long value = (long)_sysConfig.SysUnit.ToBaseValue(cell.Value.ToString(), Common.Unit.type.UNIT_TIME);
                                if (value == 0)
                                {
                                    cell.Value = null;
                                }
                                else
                                {
                                    cell.Value = _sysConfig.SysUnit.ToDisplayValueStr(value, Common.Unit.type.UNIT_TIME, 0, true, 0);
                                }
                            }
                        }

                        if (cell.Value is string)
                        {
                            cell.Value = cell.Value.ToString().Trim();
                        }
                    }
                    else
                    {
                        if (cell.Tag != null)
                        {
                            // For a variable cell, text that is not a number is replaced by the
                            // ParamValueBase item from the Tag, which already carries any AuxID
                            // set during validation. Text that is a number stays as trimmed text.
                            // The Tag is cleared so the next edit starts with no variable pending.
                            Common.ParamValueBase item = cell.Tag as Common.ParamValueBase;
                            if (item != null && item.IsVar == true)
                            {
                                if (!Common.ValueValidate.IsNumber(cell.Value?.ToString()))
                                {
                                    cell.Value = item;
                                }
                                else//如果是变量字符开头 但整体是数值则当数值输入 
                                {
                                    cell.Value = cell.Value.ToString().Trim();
                                }

                                cell.Tag = null;
                            }
                        }

                        if (cell.Value is string)
                        {
                            cell.Value = cell.Value.ToString().Trim();
                        }
                    }
                }

                // The editor's life ends here; a later validation finds _editCtrl null and skips
                // the editor checks.
                if (this._editCtrl != null)
                {
                    this._editCtrl?.Dispose();
                    this._editCtrl = null;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Reads the step value from the editor for the current row's step type and stores it in
        /// the cell. IsStepChanged is set only when StepValue.Equal reports a difference from the
        /// old value. Nothing happens if no editor is present.
        /// </summary>
        private void OnStepValueEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            lblTextBase ctrl = this._editCtrl as lblTextBase;
            if (ctrl == null)
            {
                return;
            }

            Common.StepType.type stepType = this.GetStepType(this.dataGridView1.CurrentCell.RowIndex);

            Common.StepValue stepValue = ctrl.Get(stepType, _sysConfig.SysUnit, 1000f);

            Common.StepValue oldStepValue = this.dataGridView1.CurrentCell.Value as Common.StepValue;

            this.dataGridView1.CurrentCell.Value = stepValue;
            if (!stepValue.Equal(oldStepValue))
            {
                this.IsStepChanged = true;
            }
        }

        private void OnCutoffEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            lblTextCutoff ctrl = this._editCtrl as lblTextCutoff;
            if (ctrl == null)
            {
                return;
            }

            // The system unit is attached to the value, and the row's extra-operation text is
            // copied in so the cutoff keeps the action chosen for the row.
            Common.CutoffValueItem cutoffValue = ctrl.Get(_sysConfig.SysUnit);
            cutoffValue.SysUnit = _sysConfig.SysUnit;

            int nCurRow = this.dataGridView1.CurrentCell.RowIndex;
            if (this.dataGridView1.Rows[nCurRow].Cells[this.colExtraOperation.Index].Value != null)
            {
                string extraAction = this.dataGridView1.Rows[nCurRow].Cells[this.colExtraOperation.Index].Value.ToString();
                cutoffValue.ExtraAction = extraAction;
            }

            Common.CutoffValueItem oldCutoffValue = this.dataGridView1.CurrentCell.Value as Common.CutoffValueItem;

            this.dataGridView1.CurrentCell.Value = cutoffValue;
            if (!cutoffValue.Equal(oldCutoffValue))
            {
                this.IsStepChanged = true;
            }
        }

        /// <summary>
        /// Copies a non-blank extra operation into the row's cutoff value and writes that value
        /// back to the cutoff cell. Nothing happens when the row has no cutoff value or the
        /// selection is empty or blank.
        /// </summary>
        private void OnExtraActionEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int curRow = this.dataGridView1.CurrentCell.RowIndex;
            Common.CutoffValueItem cutoffValue = this.dataGridView1.Rows[curRow].Cells[this.colCutoff.Index].Value as Common.CutoffValueItem;
            if (cutoffValue != null && this.dataGridView1.CurrentCell.Value != null)
            {
                string extraAction = this.dataGridView1.CurrentCell.Value.ToString();
                if (!string.IsNullOrWhiteSpace(extraAction))
                {
                    cutoffValue.ExtraAction = extraAction;
                    this.dataGridView1.Rows[curRow].Cells[this.colCutoff.Index].Value = cutoffValue;
                }
            }
        }

        /// <summary>
        /// Rebuilds the cycle cell text from the integer box; entering 3 in the time column stores
        /// the start-step label followed by ":3". Blank input clears the cell.
        /// </summary>
        private void OnCycleEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            CommonCtrl.laltxt ctrl = this._editCtrl as CommonCtrl.laltxt;
            if (ctrl != null)
            {
                if (e.ColumnIndex == this.colTime.Index || e.ColumnIndex == this.colVolt.Index)
                {
                    string tempVal = ctrl.strTxtInfo;
                    if (string.IsNullOrWhiteSpace(tempVal))
                    {
                        if (e.ColumnIndex == this.colTime.Index)
                        {
                            dataGridView1.Rows[e.RowIndex].Cells[this.colTime.Index].Value = null;
                        }
                        else
                        {
                            dataGridView1.Rows[e.RowIndex].Cells[this.colVolt.Index].Value = null;
                        }

                        return;
                    }

                    if (e.ColumnIndex == this.colTime.Index)
                    {
                        dataGridView1.Rows[e.RowIndex].Cells[this.colTime.Index].Value = Common.Resource.Resource.startStep + ":" + tempVal;
                    }
                    else
                    {
                        dataGridView1.Rows[e.RowIndex].Cells[this.colVolt.Index].Value = Common.Resource.Resource.cycleCount + ":" + tempVal;
                    }
                }
            }
        }

        /// <summary>
        /// Marks the list as changed for every committed change on a row outside loading. A
        /// step-type change goes to OnStepChange first.
        /// </summary>
        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (this._isLoading)
                {
                    return;
                }

                if (e.ColumnIndex == this.colStepType.Index)
                {
                    //step类型发生变化
                    OnStepChange(sender, e);
                }

                if (!this._isLoading && e.RowIndex >= 0)
                {
                    IsStepChanged = true;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void OnStepChange(object sender, DataGridViewCellEventArgs e)
        {
            if (this._isLoading)
            {
                return;
            }

            // Step numbers and colors are rebuilt because a type change can alter the numbering.
            RefreshStepID();
            InitStepBackgroundColor(e.RowIndex);
            // When the last row gets a type, 50 more rows are added. BeginInvoke runs this after
            // the current handler returns, outside the grid's own value-change processing.
            if (e.RowIndex >= this.dataGridView1.RowCount - 1)
            {
                this.dataGridView1.BeginInvoke((MethodInvoker)(() =>
                {
                    dataGridView1.RowCount = dataGridView1.RowCount + 50;
                    this.InitStepBackgroundColor();
                }));
            }

            Common.StepType.type stepType = this.GetStepType(e.RowIndex);
            switch (stepType)
            {
                case Common.StepType.type.STEP_UNDEFINED:
                    break;
                case Common.StepType.type.STEP_END:
                    break;
                default:
                    // When the changed row holds the step whose ID equals _stepCount, the next row
                    // is set to the end type. Writing that cell raises CellValueChanged again for
                    // that row, which goes through OnStepChange with the end type and stops at the
                    // STEP_END case.
                    if (this._listStepID[e.RowIndex].StepID == this._stepCount)
                    {
                        this.dataGridView1.Rows[e.RowIndex + 1].Cells[1].Value = GetStepTypeStr(Common.StepType.type.STEP_END);
                        this.RefreshStepID();
                        this.InitStepBackgroundColor(e.RowIndex + 1);
                    }
                    break;
            }
        }

        /// <summary>
        /// A click in the colOther column runs OnOtherCellDoubleClick. After any click, the custom
        /// editor, if one is open, takes focus so typing goes to it.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == this.colOther.Index)
                {
                    this.OnOtherCellDoubleClick(sender, e);
                }

                if (this._editCtrl != null)
                {
                    this._editCtrl.Focus();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
    }
}
