/*
 * Drives the condition grids of the step editor: an If grid whose rows open expression, global-set
 * or AUX dialogs, a DBC signal grid and an SMBus grid, and an embedded AtlPrt window. The Init
 * methods fill the combo columns from Grouping lists, and InitDBCValue loads the saved DBC
 * conditions from _otherValue into rows. While the user edits, cell events lock and unlock cells,
 * validate the text and retitle the compare-value header with the signal's unit. GetDBCValue reads
 * the rows back into DBCcndStep objects. The two GetJumpType overloads convert jump targets
 * between display text and jumpType, and _enableEdit decides throughout whether cells can be
 * edited.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;
using System.Linq;
using Common.Resource;

namespace Steps
{
    public partial class StepOtherView : Form
    {
        /// <summary>
        /// 双击打开表达式窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewIf_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the If grid opens an editor chosen by the row's value-type text.
            // Expression and global-set rows open ExpressionWnd, while fixed and choice AUX rows
            // open SelectAuxID. Any exception is logged and swallowed, so a failed dialog leaves
            // the cell as it was.
            try
            {
                // Header clicks give a negative row index, and a row with no value type has
                // nothing to edit.
                if (e.RowIndex < 0) return;
                if (dataGridViewIf.Rows[e.RowIndex].Cells[colIfValueType.Index].Value == null) return;
                ConditionStep.type type;
                type = ConditionStep.TextToType(dataGridViewIf.Rows[e.RowIndex].Cells[colIfValueType.Index].Value.ToString());
                // Expression rows react only to the fill column. Global-set rows react to the fill
                // column or to any column right of the value-type column.
                if (type == ConditionStep.type.expression || type == ConditionStep.type.gobleSet)
                {
                    if (e.ColumnIndex == colIfFill.Index || (type == ConditionStep.type.gobleSet && e.ColumnIndex > colIfValueType.Index))
                    {
                        ExpressionWnd expressionWnd = new ExpressionWnd();
                        expressionWnd.EnableEdit = EnableEdit;
                        expressionWnd.IsGrobleSet = type == ConditionStep.type.gobleSet ? true : false;
                        // The fill cell holds a ConditionStep object rather than text. For
                        // anything else "as" yields null, and the dialog then opens empty.
                        ConditionStep step = dataGridViewIf.Rows[e.RowIndex].Cells[colIfFill.Name].Value as ConditionStep;
                        if(step != null)
                        {
                            if(step.ConditionType == ConditionStep.type.expression)
                            {
                                expressionWnd.ExpressionName = step.ExpressionName;
                                expressionWnd.ExpressionValue = step.Expression;
                            }else if(step.ConditionType == ConditionStep.type.gobleSet)
                            {
                                // Expression.Key turns the stored global variable ID into the name
                                // the dialog shows. KeyToType does the reverse when the result is
                                // read back.
                                expressionWnd.GrobalName = Expression.Key(step.GlobleVarUserID);
                                expressionWnd.SetType = step.GlobleType;
                                // For the gobaleVar set type, only the ID-derived name of the
                                // source variable is passed. Other set types pass an expression
                                // name and value.
                                if(step.GlobleType == ConditionStep.SetType.gobaleVar)
                                {
                                    expressionWnd.ExpressionName = Expression.Key(step.ISGlobleVarID);
                                }else
                                {
                                    expressionWnd.ExpressionName = step.ExpressionName;
                                    expressionWnd.ExpressionValue = step.Expression;
                                }
                            }
                        }

                        // In view-only mode the dialog still opens for reading, but its result is
                        // discarded because EnableEdit is false.
                        if (expressionWnd.ShowDialog() == DialogResult.OK && EnableEdit)
                        {
                            // A fresh ConditionStep replaces the old one instead of editing it, so
                            // any field not copied from the dialog returns to its default.
                            step = new ConditionStep();
                            step.ConditionType = type;
                            if (step.ConditionType == ConditionStep.type.expression)
                            {
                                step.ExpressionName = expressionWnd.ExpressionName;
                                step.Expression = expressionWnd.ExpressionValue;
                            }
                            else if (step.ConditionType == ConditionStep.type.gobleSet)
                            {
                                step.GlobleVarUserID = Expression.KeyToType(expressionWnd.GrobalName);
                                step.GlobleType = expressionWnd.SetType;
                                if (step.GlobleType == ConditionStep.SetType.gobaleVar)
                                {
                                    step.ISGlobleVarID = Expression.KeyToType(expressionWnd.ExpressionName);
                                }
                                else
                                {
                                    step.ExpressionName = expressionWnd.ExpressionName;
                                    step.Expression = expressionWnd.ExpressionValue;
                                }
                            }

                            dataGridViewIf.Rows[e.RowIndex].Cells[colIfFill.Name].Value = step;
                            // The tooltip lets the expression be read without reopening the
                            // dialog.
                            dataGridViewIf.Rows[e.RowIndex].Cells[colIfFill.Name].ToolTipText = step.Expression;
                        }
                    }
                }
                else if (e.ColumnIndex == colIfFill.Index)
                {
                    // AUX rows store a channel ID string in the fill cell, not a ConditionStep.
                    // SelectAuxID receives the current channel and the existing ID.
                    if (type == ConditionStep.type.fixedAUX || type == ConditionStep.type.choiceAUX)
                    {
                        SelectAuxID fm = new SelectAuxID();
                        fm.Chl = CurrChl;
                        if (dataGridViewIf.Rows[e.RowIndex].Cells[colIfFill.Name].Value != null)
                        {
                            fm.CurrChlID = dataGridViewIf.Rows[e.RowIndex].Cells[colIfFill.Name].Value.ToString();
                        }

                        if (fm.ShowDialog() == DialogResult.OK)
                        {
                            // Only an OK result overwrites the cell, so cancelling keeps the
                            // previous ID.
                            dataGridViewIf.Rows[e.RowIndex].Cells[colIfFill.Name].Value = fm.CurrChlID;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        private void dataGridViewIf_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Locks operator, compare value and goto on the grid's last row, which is where the
            // new-entry row sits.
            try
            {
                DataGridViewRow lastRow = dataGridViewIf.Rows[dataGridViewIf.RowCount - 1];
                lastRow.Cells[colIfOperator.Name].ReadOnly = true;
                lastRow.Cells[colIfCompareValue.Name].ReadOnly = true;
                lastRow.Cells[colIfGoto.Name].ReadOnly = true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 初始化步骤窗口
        /// </summary>
        void InitAtlPrtWnd()
        {
            _atlPrtWnd = new AtlPrtItem(_stepType,_enableEdit,true);
            // AtlPrtItem is a Form, and TopLevel must be false before it can be added to the
            // panel's controls as a child.
            _atlPrtWnd.TopLevel = false;
            panelAtlPrt.Controls.Add(_atlPrtWnd);
            if (!_enableEdit)//只有设置查看需设置(Only view need to set)
            {
                // The flags come from the saved AtlPrt safety settings. Any valid item sets
                // HasSafe, any valid second safety entry sets HasSafe2, and HasSafeGroup follows
                // HasSafeGroup().
                if (_otherValue.AtlPrt.Safe.GetValidItemCount() > 0)
                {
                    _atlPrtWnd.HasSafe = true;
                }
                if (_otherValue.AtlPrt.Safe.GetValidSafe2Count()>0)
                {
                    _atlPrtWnd.HasSafe2 = true;
                }
                _atlPrtWnd.HasSafeGroup = _otherValue.AtlPrt.Safe.HasSafeGroup();
            }
            
            _atlPrtWnd.Dock = DockStyle.Fill;
            // Init receives the start mode from the system settings. SetPrt then wraps the saved
            // AtlPrt in a StepAtlPrt so the window shows the stored values.
            _atlPrtWnd.Init(_sysConfig.sysSet.StartModee, false);
            _atlPrtWnd.Show();
            StepAtlPrt Atl = new StepAtlPrt();
            Atl.Atl = _otherValue.AtlPrt;
            _atlPrtWnd.SetPrt(Atl);
        }
        void InitDBCCombBox()
        {
            try
            {

                // ListDbcIfStr is kept in a field because InitDBCValue checks each saved signal
                // against it.
                ListDbcIfStr = GetDbcIfStr();
                foreach (var item in ListDbcIfStr)
                {
                    colDBCSignal.Items.Add(item);
                }

                List<CompareBase.compareType> lstCompareType = new List<CompareBase.compareType>();
                foreach (var item in _otherValue.ListDBC)
                {
                    if (!lstCompareType.Contains(item.CompareType))
                    {
                        lstCompareType.Add(item.CompareType);
                    }
                }
                // The operator column gets every compare type so that any saved operator text can
                // be displayed. The editing combo later trims this list to the default types.
                foreach (var item in CompareBase.AllCompareType)
                {
                    colDBCOperator.Items.Add(CompareBase.Text(item));
                }
                // Goto choices are the default jump texts followed by the DBC jump names.
                // GetJumpType(string) maps either kind back to a jumpType.
                foreach (var item in ConditionStep.DefaultJumpType)
                {
                    colDBCGoto.Items.Add(ConditionStep.Text(item));
                }
                foreach (var item in ListDbcGotoStr)
                {
                    colDBCGoto.Items.Add(item);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        void InitDBCValue()
        {
            // Loads each saved DBC condition into a new row of the DBC grid.
            foreach (var item in _otherValue.ListDBC)
            {
                bool f = true;
                dataGridViewOtherDBC.Rows.Add();
                // RowCount - 2 takes the row just added, because the grid's last row is its
                // new-entry row.
                DataGridViewRow row = dataGridViewOtherDBC.Rows[dataGridViewOtherDBC.RowCount - 2];
                // A signal missing from ListDbcIfStr is shown empty and its comment is dropped,
                // tracked by f. When read back, such a row is skipped, because GetDBCValue ignores
                // rows with a blank signal.
                if (!ListDbcIfStr.Contains(item.DBCsignal))
                {
                    row.Cells[colDBCSignal.Name].Value = "";
                    f = false;
                }
                else
                {
                    row.Cells[colDBCSignal.Name].Value = item.DBCsignal;
                }
                row.Cells[colDBCCompareValue.Name].Value = item.Value;
                row.Cells[colDBCOperator.Name].Value = CompareBase.Text(item.CompareType);
                // A jump in the step range (after stepBase, up to stepEnd) shows its stored
                // JumpLineName, and other jumps show their ConditionStep.Text. A step name that is
                // not in ListDbcGotoStr becomes an empty cell.
                string strGoto = GetJumpType(item.JumpLine,item.JumpLineName);
                if (!ListDbcGotoStr.Contains(strGoto)&&item.JumpLine>ConditionStep.jumpType.stepBase&&item.JumpLine<=ConditionStep.jumpType.stepEnd)
                {
                    row.Cells[colDBCGoto.Name].Value = string.Empty;
                }
                else
                {
                    row.Cells[colDBCGoto.Name].Value = strGoto;
                }
                if (f)
                {
                    row.Cells[colDBCComment.Name].Value = item.Comment;
                }
                else
                {
                    row.Cells[colDBCComment.Name].Value = "";
                }
                // Compare value, operator and goto are editable only when editing is enabled.
                row.Cells[colDBCCompareValue.Name].ReadOnly = !_enableEdit;
                row.Cells[colDBCOperator.Name].ReadOnly = !_enableEdit;
                row.Cells[colDBCGoto.Name].ReadOnly = !_enableEdit;
                // Calling the current-cell handler refreshes the compare-value header with the
                // unit of the selected row's signal.
                if (dataGridViewOtherDBC.CurrentCell != null)
                {
                    dataGridViewOtherDBC_CurrentCellChanged(dataGridViewOtherDBC, null);
                }
            }
            if (!_enableEdit)
            {
                dataGridViewOtherDBC.ReadOnly = true;
            }
        }
        bool GetDBCValue()
        {
            // Rebuilds _otherValue.ListDBC from the grid. Because the list is cleared first, it
            // stays empty when the method returns false.
            _otherValue.ListDBC.Clear();
            // EndEdit commits a cell that is still being edited, so its text is included in the
            // read.
            dataGridViewOtherDBC.EndEdit();
            List <DBCcndStep> rows = GetDBCValue(GetRows(dataGridViewOtherDBC.Rows));

            if (rows == null)
            {
                return false;
            }

            _otherValue.ListDBC.AddRange(rows);
            return true;
        }

        /// <summary>
        /// These helpers delegate to Grouping, passing the DBC list, SMBus data and custom variable
        /// group held by this form.
        /// </summary>
        public List<string> GetDbcIfStr()
        {
            return Grouping.GetDbcIfStr(ListDbc, CusVarGroup);
        }
        public List<string> GetSmbusIfStr()
        {
            return Grouping.GetSmbusIfStr(Smbus, CusVarGroup);
        }
        public List<string> GetAllGotoStr()
        {
            return Grouping.GetAllGotoStr(ListDbc, Smbus);
        }
        public List<string> GetDbcGotoStr()
        {
            return Grouping.GetDbcGotoStr(ListDbc);
        }
        public List<string> GetSmbusGotoStr()
        {
            return Grouping.GetSmbusGotoStr(Smbus);
        }

        List<DBCcndStep> GetDBCValue(List<DataGridViewRow> rows)
        {
            // Converts grid rows into DBCcndStep items. It returns null after showing a message
            // when a row is incomplete, or after logging an exception.
            try
            {
                List<DBCcndStep> lstDBCStep = new List<DBCcndStep>();
                foreach (var item in rows)
                {
                    
                    string strName = string.Empty;
                    string strComment = string.Empty;
                    if (item.Cells[colDBCSignal.Name].Value != null)
                    {
                        strName = item.Cells[colDBCSignal.Name].Value.ToString();
                    }
                    if (item.Cells[colDBCComment.Index].Value!=null)
                    {
                        strComment = item.Cells[colDBCComment.Index].Value.ToString();
                    }
                    // Rows with a blank signal are skipped silently, including the new-entry row.
                    if (!string.IsNullOrWhiteSpace(strName))
                    {
                        if (item.Cells[colDBCOperator.Name].Value == null || string.IsNullOrWhiteSpace(item.Cells[colDBCOperator.Name].Value.ToString()))
                        {
                            // Row numbers in these messages are 1-based: the grid row with Index 2
                            // is reported as 3.
                            MessageBox.Show(string.Format(Resource1.noDBCOperatore, item.Index + 1));
                            return null;
                        }
                        if (item.Cells[colDBCCompareValue.Name].Value == null || string.IsNullOrWhiteSpace(item.Cells[colDBCCompareValue.Name].Value.ToString()))
                        {
                            MessageBox.Show(string.Format(Resource1.noDBCCompareValue, item.Index + 1));
                            return null;
                        }
                        if (item.Cells[colDBCGoto.Name].Value == null || string.IsNullOrWhiteSpace(item.Cells[colDBCGoto.Name].Value.ToString()))
                        {
                            MessageBox.Show(string.Format(Resource1.noDBCGoTo, item.Index + 1));
                            return null;
                        }
                        DBCcndStep dbcstep = new DBCcndStep();
                        dbcstep.DBCsignal = item.Cells[colDBCSignal.Name].Value.ToString();
                        dbcstep.CompareType = CompareBase.TextToCompareType(item.Cells[colDBCOperator.Name].Value.ToString());
                        dbcstep.JumpLine = GetJumpType(item.Cells[colDBCGoto.Name].Value.ToString());
                        // For example, with StepID 4, a jump whose numeric value is 5 is stored as
                        // nextStep instead.
                        if ((int)dbcstep.JumpLine == StepID + 1)
                        {
                            dbcstep.JumpLine = ConditionStep.jumpType.nextStep;
                        }                        
                        // Only jumps after stepBase up to stepEnd keep the goto text as
                        // JumpLineName. GetJumpType(jumpType, string) shows that name again when
                        // the rows are reloaded.
                        if (dbcstep.JumpLine > ConditionStep.jumpType.stepBase && dbcstep.JumpLine <= ConditionStep.jumpType.stepEnd && item.Cells[colDBCGoto.Name].Value != null)
                        {
                            dbcstep.JumpLineName = item.Cells[colDBCGoto.Name].Value.ToString();
                        }
                        // TryParse leaves 0 when the text is not a number. CellValidating normally
                        // rejects such text before it reaches this point.
                        double jumpvale = 0.0;
                        double.TryParse(item.Cells[colDBCCompareValue.Name].Value.ToString(), out jumpvale);
                        dbcstep.Value = jumpvale;
                        // The unit is looked up from the signal name at save time rather than read
                        // from the grid.
                        dbcstep.Unit = SetDBCUnit(dbcstep.DBCsignal);
                        dbcstep.Comment = strComment;
                        dbcstep.GlobleType = ConditionStep.SetType.gobaleVar;
                        lstDBCStep.Add(dbcstep);
                    }
                }
                if (lstDBCStep.Count>0)
                {
                    // A list whose last condition jumps to nextLoop is refused with the
                    // canNotAndLastRow message.
                    if (lstDBCStep[lstDBCStep.Count-1].JumpLine == ConditionStep.jumpType.nextLoop)
                    {
                        MessageBox.Show(Resource.canNotAndLastRow);
                        return null;
                    }
                }
                
                return lstDBCStep;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return null;
            }

        }

        private void dataGridViewOtherDBC_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Blank text is let through, and only non-blank text in the compare-value and goto
            // columns is checked. Setting e.Cancel keeps the focus in the cell until the input is
            // corrected.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            
            DataGridViewCell cell = dataGridViewOtherDBC.Rows[e.RowIndex].Cells[e.ColumnIndex];

            if (cell.EditedFormattedValue == null)
            {
                return;
            }
            string str = cell.EditedFormattedValue.ToString();
            if (string.IsNullOrWhiteSpace(str))
            { 
                return;
            }
            if (e.ColumnIndex == colDBCCompareValue.Index)
            {
                if (!ValueValidate.IsNumber(str))
                {
                    MessageBox.Show(Resource.inputFormatErr);
                    e.Cancel = true;
                }
            }
            else if (e.ColumnIndex == colDBCGoto.Index)
            {
                // Goto text is valid if it is a standard jump text or a DBC or SMBus jump name.
                // Any other text maps to jumpType.no.
                if (GetJumpType(str) == ConditionStep.jumpType.no)
                {
                    MessageBox.Show(Resource.inputFormatErr);
                    e.Cancel = true;
                    return;
                }
            }
        }

        private void dataGridViewOtherDBC_CurrentCellChanged(object sender, EventArgs e)
        {
            // Retitles the compare-value column with the selected row's signal unit. For a signal
            // whose unit is V, the header becomes the value text followed by "(V)"; without a
            // unit, the plain value text is used.
            try
            {
                if (dataGridViewOtherDBC.CurrentCell == null)
                {
                    return;
                }
                int rowIndex = dataGridViewOtherDBC.CurrentCell.RowIndex;                
                DataGridViewRow row = dataGridViewOtherDBC.Rows[rowIndex];
                
                if (rowIndex < 0 || dataGridViewOtherDBC.CurrentCell.ColumnIndex < 0)
                {
                    return;
                }
                string strName = string.Empty;
                // A row with no signal leaves the header unchanged.
                if (row.Cells[colDBCSignal.Index].Value == null)
                {
                    return;
                }
                strName = row.Cells[colDBCSignal.Index].Value.ToString();
                string strText = Resource.value;
                if (!string.IsNullOrWhiteSpace(strName))
                {
                    string unit = SetDBCUnit(strName);
                    if (!string.IsNullOrWhiteSpace(unit))
                    {
                        strText = string.Format("{0}({1})", Resource.value, unit);
                    }
                    row.Cells[colDBCCompareValue.Index].ReadOnly = !_enableEdit;
                }
                colDBCCompareValue.HeaderText = strText;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        string SetDBCUnit(string SigName)
        {
            // The lookup searches the DBC, SMBus and custom variable data, so the SMBus grid uses
            // this method too.
            return Grouping.GetUnit(SigName,ListDbc,Smbus,CusVarGroup);
        }
        /// <summary>
        /// An empty DataError handler keeps the grid from showing its own error dialog, for example
        /// when a cell value is not among its combo items.
        /// </summary>
        private void dataGridViewOtherDBC_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void dataGridViewOtherDBC_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // Text cells have no combo to adjust.
                if (!(dataGridViewOtherDBC.CurrentCell is DataGridViewComboBoxCell)) return;
                if (colDBCSignal.Index == dataGridViewOtherDBC.CurrentCell.ColumnIndex)
                {
                    ComboBox comboBox = (ComboBox)e.Control;
                    // The grid reuses the editing control between cells. The handler is removed
                    // before it is added so that only one subscription remains.
                    comboBox.SelectionChangeCommitted -= new EventHandler(DBCSignalComboBox_SelectedIndexChanged);
                    comboBox.SelectionChangeCommitted += new EventHandler(DBCSignalComboBox_SelectedIndexChanged);
                }
                else if (colDBCOperator.Index == dataGridViewOtherDBC.CurrentCell.ColumnIndex)
                {
                    ComboBox comboBox = (ComboBox)e.Control;
                    // Only the editing combo loses the non-default compare types. The column keeps
                    // them all, so saved values can still be formatted.
                    foreach (var item in CompareBase.AllCompareType)
                    {
                        if (!CompareBase.DefaultCompareType.Contains(item))
                        {
                            comboBox.Items.Remove(CompareBase.Text(item));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        private void DBCSignalComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When a signal choice is committed, fills the comment for that signal and unlocks the
            // row's other cells if editing is enabled, undoing the lock set when the row was the
            // new-entry row.
            try
            {
                ComboBox comboBox = (ComboBox)sender;
                int columnIndex = dataGridViewOtherDBC.CurrentCell.ColumnIndex;
                int rowIndex = dataGridViewOtherDBC.CurrentCell.RowIndex;
                
                if (colDBCSignal.Name == dataGridViewOtherDBC.Columns[columnIndex].Name)
                {
                    DataGridViewRow row = dataGridViewOtherDBC.Rows[rowIndex];
                    row.Cells[colDBCComment.Name].Value = SetDBCComment(comboBox.Text);

                    row.Cells[colDBCCompareValue.Name].ReadOnly = !_enableEdit;
                    row.Cells[colDBCOperator.Name].ReadOnly = !_enableEdit;
                    row.Cells[colDBCGoto.Name].ReadOnly = !_enableEdit;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        string SetDBCComment(string SigName)
        {
            // Like the unit, the comment is looked up by name across the DBC, SMBus and custom
            // variable data.
            return Grouping.GetComment(SigName, ListDbc, Smbus, CusVarGroup);
        }

        private void dataGridViewOtherDBC_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                // On the new-entry row, the comment, operator, compare value and goto start
                // read-only; SelectionChangeCommitted unlocks all but the comment.
                DataGridViewRow LastRow = dataGridViewOtherDBC.Rows[dataGridViewOtherDBC.RowCount - 1];
                LastRow.Cells[colDBCComment.Name].ReadOnly = true;
                LastRow.Cells[colDBCOperator.Name].ReadOnly = true;
                LastRow.Cells[colDBCCompareValue.Name].ReadOnly = true;
                LastRow.Cells[colDBCGoto.Name].ReadOnly = true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        

        private void dataGridViewOtherDBC_MouseClick(object sender, MouseEventArgs e)
        {
            // A click below the last displayed row, in the grid's empty area, calls
            // dataGridViewLoseFouse.
            try
            {
                DataGridView dgv = sender as DataGridView;
                if (dgv == null)
                {
                    return;
                }
                if (dgv.RowCount > 0)
                {
                    Rectangle rect = dgv.GetRowDisplayRectangle(dgv.RowCount - 1, false);
                    // A last row that is not displayed gives an empty rectangle whose Bottom is 0,
                    // so that case is skipped.
                    if (rect.Bottom > 0)
                    {
                        if (e.Y > rect.Bottom)
                        {
                            dataGridViewLoseFouse();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        public ConditionStep.jumpType GetJumpType(string strGoto)
        {
            // Maps goto text to a jumpType. A standard jump text is tried first, then a DBC jump
            // name gives dbc0 and an SMBus jump name gives smbus0; unknown text gives no. For
            // example, a name found only in ListSmbusGotoStr returns smbus0.
            ConditionStep.jumpType type = ConditionStep.jumpType.no;
            try
            {
                type = ConditionStep.TextToJumpType(strGoto);
                if (type != ConditionStep.jumpType.no)
                {
                    return type;
                }

                // DBC names are checked before SMBus names, so a name that appears in both lists
                // maps to dbc0.
                if (ListDbcGotoStr.FindIndex(p => p.Equals(strGoto)) != -1)
                {
                    type = ConditionStep.jumpType.dbc0;
                }
                else if (ListSmbusGotoStr.FindIndex(p => p.Equals(strGoto)) != -1)
                {
                    type = ConditionStep.jumpType.smbus0;
                }
                return type;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return type;
            }
        }
        public static string GetJumpType(ConditionStep.jumpType t, string strName)
        {
            // Maps a jump back to display text: step-range jumps show their stored name, and all
            // other jumps show their standard text. Being static, it needs no form state.
            string strText = string.Empty;
            try
            {
                strText = ConditionStep.Text(t);
                if (t > ConditionStep.jumpType.stepBase && t <= ConditionStep.jumpType.stepEnd)
                {
                    strText = strName;
                }
                return strText;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return strText;
            }
        }
        private void dataGridViewSmbus_CurrentCellChanged(object sender, EventArgs e)
        {
            // Uses the same header logic as the DBC grid, keyed on the SMBus name column, with the
            // unit found through SetDBCUnit.
            try
            {
                if (dataGridViewSmbus.CurrentCell == null)
                {
                    return;
                }
                int rowIndex = dataGridViewSmbus.CurrentCell.RowIndex;
                int columnIndex = dataGridViewSmbus.CurrentCell.ColumnIndex;
                if (rowIndex < 0 || columnIndex < 0)
                {
                    return;
                }
                DataGridViewRow row = dataGridViewSmbus.Rows[rowIndex];
                string strName = string.Empty;
                if (row.Cells[colName.Index].Value == null)
                {
                    return;
                }
                strName = row.Cells[colName.Index].Value.ToString();
                string strText = Resource.value;
                if (!string.IsNullOrWhiteSpace(strName))
                {
                    string unit = SetDBCUnit(strName);
                    if (!string.IsNullOrWhiteSpace(unit))
                    {
                        strText = string.Format("{0}({1})", Resource.value, unit);
                    }
                    row.Cells[colSmbusCompareValue.Index].ReadOnly = !_enableEdit;
                }
                colSmbusCompareValue.HeaderText = strText;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewSmbus_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Validates the SMBus compare-value and goto columns the same way as the DBC grid.
            // Because goto text goes through the same GetJumpType, DBC jump names are accepted
            // here as well.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            
            DataGridViewCell cell = dataGridViewSmbus.Rows[e.RowIndex].Cells[e.ColumnIndex];

            if (cell.EditedFormattedValue == null)
            {
                return;
            }
            string str = cell.EditedFormattedValue.ToString();
            if (string.IsNullOrWhiteSpace(str))
            { 
                return;
            }
            if (e.ColumnIndex == colSmbusCompareValue.Index)
            {
                if (!ValueValidate.IsNumber(str))
                {
                    MessageBox.Show(Resource.inputFormatErr);
                    e.Cancel = true;
                }
            }
            else if (e.ColumnIndex == colSmbusGoto.Index)
            {
                if (GetJumpType(str) == ConditionStep.jumpType.no)
                {
                    MessageBox.Show(Resource.inputFormatErr);
                    e.Cancel = true;
                    return;
                }
            }
        }

        private void dataGridViewSmbus_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // Here the name combo subscribes to SelectedIndexChanged, not
                // SelectionChangeCommitted. The comment and unlock step therefore also runs when
                // the index changes without a user commit.
                int ColIndex = dataGridViewSmbus.CurrentCell.ColumnIndex;
                if (ColIndex == colName.Index)
                {
                    ComboBox comboBox = (ComboBox)e.Control;
                    comboBox.SelectedIndexChanged -= new EventHandler(SmbusComboBox_SelectedIndexChanged);
                    comboBox.SelectedIndexChanged += new EventHandler(SmbusComboBox_SelectedIndexChanged);
                }
                else if (colSmbusOperator.Index == ColIndex)
                {
                    // As in the DBC grid, only the editing combo drops the non-default compare
                    // types.
                    ComboBox comboBox = (ComboBox)e.Control;
                    foreach (var item in CompareBase.AllCompareType)
                    {
                        if (!CompareBase.DefaultCompareType.Contains(item))
                        {
                            comboBox.Items.Remove(CompareBase.Text(item));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void SmbusComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fills the SMBus comment from the chosen name and unlocks operator, compare value and
            // goto when editing is enabled.
            try
            {
                ComboBox comboBox = (ComboBox)sender;
                int columnIndex = dataGridViewSmbus.CurrentCell.ColumnIndex;
                int rowIndex = dataGridViewSmbus.CurrentCell.RowIndex;
                
                if (colName.Name == dataGridViewSmbus.Columns[columnIndex].Name)
                {
                    DataGridViewRow row = dataGridViewSmbus.Rows[rowIndex];
                    row.Cells[colComment.Name].Value = SetDBCComment(comboBox.Text);

                    row.Cells[colSmbusCompareValue.Name].ReadOnly = !_enableEdit;
                    row.Cells[colSmbusOperator.Name].ReadOnly = !_enableEdit;
                    row.Cells[colSmbusGoto.Name].ReadOnly = !_enableEdit;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewSmbus_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                // Unlike the DBC grid, the comment cell of the new-entry row is not locked here.
                DataGridViewRow LastRow = dataGridViewSmbus.Rows[dataGridViewSmbus.RowCount - 1];
                LastRow.Cells[colSmbusOperator.Name].ReadOnly = true;
                LastRow.Cells[colSmbusCompareValue.Name].ReadOnly = true;
                LastRow.Cells[colSmbusGoto.Name].ReadOnly = true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewSmbus_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Works like the DBC grid's click handler, but reads dataGridViewSmbus directly
                // instead of the sender.
                if (dataGridViewSmbus.RowCount > 0)
                {
                    Rectangle rect = dataGridViewSmbus.GetRowDisplayRectangle(dataGridViewSmbus.RowCount - 1, false);
                    if (rect.Bottom > 0)
                    {
                        if (e.Y > rect.Bottom)
                        {
                            dataGridViewLoseFouse();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewSmbus_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void dataGridViewSmbus_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
        }
        public void InitSmbusComBox()
        {
            try
            {

                // Fills the SMBus columns the same way InitDBCCombBox fills the DBC columns. The
                // goto column lists the default jump texts followed by the SMBus jump names.
                ListSmbusIfStr = GetSmbusIfStr();
                foreach (var item in ListSmbusIfStr)
                {
                    colName.Items.Add(item);
                }

                List<CompareBase.compareType> lstCompareType = new List<CompareBase.compareType>();
                foreach (var item in _otherValue.ListSmbusCnd)
                {
                    if (!lstCompareType.Contains(item.CompareType))
                    {
                        lstCompareType.Add(item.CompareType);
                    }
                }
                foreach (var item in CompareBase.AllCompareType)
                {
                    colSmbusOperator.Items.Add(CompareBase.Text(item));
                }
                foreach (var item in ConditionStep.DefaultJumpType)
                {
                    colSmbusGoto.Items.Add(ConditionStep.Text(item));
                }
                foreach (var item in ListSmbusGotoStr)
                {
                    colSmbusGoto.Items.Add(item);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
    }
}
