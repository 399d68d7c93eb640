/*
 * Turns mouse, keyboard and context-menu input on the step list grid into edits of cell values or
 * into events for the owner. A double-click is routed by column and step type to a parameter
 * dialog. The dialog edits a clone of the stored step object, and only on OK is the result written
 * back into the row, sometimes mirrored as summary text into the voltage and current columns.
 * Copy, paste, insert, delete and clear collect the selected rows through GetSelectedRow and raise
 * MenuItemClicked with zero-based step indexes, while current-cell changes raise
 * CurrentRowChanged. The handlers share the disabled-cell colour check, the show-all menu state
 * and the per-row OtherValue9 objects in the other-parameters column.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Common.Resource;

namespace Steps
{
    public partial class StepListWnd : Form
    {
        #region 选中单元格的事件
        /// <summary>
        /// Routes a double-click by column and by the row's step type; the other-parameters column
        /// is ignored here. Exceptions from the row lookup or from any dialog are logged and
        /// swallowed, so this grid event never throws.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The step type is read first because every branch below chooses its dialog by it.
                // The cell is looked up once and passed on, so the handlers know which row to
                // write back to.
                StepType.type t = GetStepType(e.RowIndex);
                DataGridViewCell cell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
                if (e.ColumnIndex == colOther.Index) //其他参数
                {
                    return;
                }
                else if (e.ColumnIndex == colStepValue.Index)//1： 步骤参数
                {
                    // In the step-value column only pulse, DCR and simulation steps open a dialog;
                    // a double-click on any other step type does nothing.
                    if (t == StepType.type.Pulse)
                    {
                        OnPulseStepValueCellDoubleClick(cell);
                    }
                    else if (t == StepType.type.dcr)
                    {
                        OnDcrStepValueCellDoubleClick(cell);
                    }
                    else if (t == StepType.type.Simulate)
                    {
                        OnSimStepValueCellDoubleClick(cell);
                    }
                }
                else if (e.ColumnIndex == this.colTime.Index) //时间
                {
                    // The time column uses the Simple variants, which keep the StepValue object in
                    // the time cell of the row. Step types other than pulse, DCR and simulation do
                    // nothing here.
                    if (t == StepType.type.Pulse)
                    {
                        OnPulseStepValueCellDoubleClickSimple(cell);
                    }
                    else if (t == StepType.type.dcr)
                    {
                        OnDcrStepValueCellDoubleClickSimple(cell);
                    }
                    else if (t == StepType.type.Simulate)
                    {
                        OnSimStepValueCellDoubleClickSimple(cell);
                    }
                }
                    else if (e.ColumnIndex == this.colVolt.Index)   //电压
                    {
                        // In the voltage column, pulse and simulation rows reopen their step
                        // dialog, because their Simple variants write a summary into this column.
                        // Any other type, DCR included, opens the variable picker instead.
                        if (t == StepType.type.Pulse)
                        {
                            OnPulseStepValueCellDoubleClickSimple(cell);
                        }
                        else if (t == StepType.type.Simulate)
                        {
                            OnSimStepValueCellDoubleClickSimple(cell);
                        }
                        else
                        {
                            OnSetVarParamDoubleClickSimple(cell);
                        }
                    }
                    else if (e.ColumnIndex == this.colCurr.Index) //电流
                    {
                        // In the current column only simulation rows reopen the simulation dialog,
                        // whose Simple variant writes the factor here; every other type opens the
                        // variable picker.
                        if (t == StepType.type.Simulate)
                        {
                            OnSimStepValueCellDoubleClickSimple(cell);
                        }
                        else
                        {
                            OnSetVarParamDoubleClickSimple(cell);
                        }
                    }
                    else if (e.ColumnIndex == colCurrRate.Index)
                    {
                        // The current-rate, cutoff-voltage, cutoff-current and capacity columns
                        // always open the variable picker, whatever the step type.
                        OnSetVarParamDoubleClickSimple(cell);
                    }

                    else if (e.ColumnIndex == this.colCutoffVolt.Index)
                    {
                        OnSetVarParamDoubleClickSimple(cell);
                    }
                    else if (e.ColumnIndex == this.colCutoffCurr.Index)
                    {
                        OnSetVarParamDoubleClickSimple(cell);
                    }
                    else if (e.ColumnIndex == this.colCap.Index)
                    {
                        OnSetVarParamDoubleClickSimple(cell);
                    }
                
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #region 1，单击其他参数单元格时弹出其他参数设置对话框
        
        /// <summary>
        /// 单击其他参数单元格时弹出其他参数设置对话框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnOtherCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Opens the other-parameters dialog for the grid's current cell. The event's row and
            // column are not read, so the current cell must already be the one that was clicked.
            StepType.type t = GetStepType(dataGridView1.CurrentCell.RowIndex);
            // A cell painted in the disabled colour is treated as read-only and opens no dialog.
            if (this.dataGridView1.CurrentCell.Style.BackColor == _disableColor)
            {
                return;
            }
            OtherValue9 otherValue = this.dataGridView1.CurrentCell.Value as OtherValue9;
            // An empty cell gets a fresh OtherValue9 built from the system config and seeded with
            // the current range, so the dialog always has an object to edit.
            if (otherValue == null)
            {
                otherValue = new OtherValue9(_sysConfig);
                otherValue.CurrRange =this.CurrRange;
            }
            OtherParamWnd9 wnd = new OtherParamWnd9(otherValue);
            wnd.IsSimpleEditMode = this.IsSimpleEditMode;
            wnd.EnableEdit = this._enableEdit;
            wnd.SysConfig = _sysConfig;
            wnd.StepType = t;           
            wnd.CurrRange = this._currRange;
            wnd.VoltRange = this._voltRange;          
            wnd.DicVarTypeItem = DicVarTypeItem;          
            wnd._listCustomVarType = ListCutOffVarType;            
            // These three handlers run whenever the dialog raises them. They can change the
            // other-parameters cells of every row, not only the current one, and nothing here
            // undoes those changes if the dialog is cancelled.
            wnd.DeleteAllThisPrt += Wnd_DeleteAllThisPrt;
            wnd.DeleteAllPrt += Wnd_DeleteAllPrt;
            wnd.ApplyPrtToAllStep += Wnd_ApplyPrtToAllStep;
            if (wnd.ShowDialog() == DialogResult.OK)
            {
                // On OK the dialog's object replaces the local one and may be a different instance
                // from the cell's old value. In this file, IsStepChanged is set only on this path.
                otherValue = wnd.OtherValue;//set other value
                this.IsStepChanged = true;
                bool showAll = this.MenuItemShowAll.Checked;
                otherValue.ShowAllValue = showAll;
                SetOtherValueDisplay(this.dataGridView1.CurrentCell, otherValue);
            }                     
        }
        /// <summary>
        /// Stores the object in the cell and syncs its ShowAllValue flag with the show-all menu.
        /// With show-all on, the tooltip is cleared; otherwise it carries Text(). The menu toggle
        /// and the bulk delete handler reuse this method, so every path formats the cell the same
        /// way.
        /// </summary>
        private void SetOtherValueDisplay(DataGridViewCell cell, OtherValue9 otherValue)
        {
            bool showAll = this.MenuItemShowAll.Checked;
            otherValue.ShowAllValue = showAll;
            cell.Value = otherValue;
            if (showAll) { cell.ToolTipText = ""; }
            else
            {
                cell.ToolTipText = otherValue.Text();
            }
        }
        #endregion


        #region 2，单击脉冲步骤参数单元格时弹出脉冲步骤参数对话框


        /// <summary>
        /// Edits a pulse step stored directly in the clicked step-value cell. The dialog gets a
        /// clone, so Cancel leaves the stored object untouched; only on OK is the item's value
        /// replaced and the cell rewritten.
        /// </summary>
        private void OnPulseStepValueCellDoubleClick(DataGridViewCell cell)
        {
            try
            {
                // The disabled check reads the grid's current cell rather than the cell argument.
                if (this.dataGridView1.CurrentCell.Style.BackColor == _disableColor)
                {
                    return;
                }
                StepValue stepValue = this.dataGridView1.CurrentCell.Value as StepValue;
                // An empty cell gets a new pulse StepValue, which reaches the grid only if the
                // dialog returns OK.
                if (stepValue == null)
                {
                    stepValue = new StepValue();
                    stepValue.StepType = StepType.type.Pulse;
                }
                StepValueItem item = stepValue.GetObjectValue();
                PulseStepValue9 pulse = item.Value as PulseStepValue9;

                PulseWnd9s wnd = new PulseWnd9s();
                wnd.EnableEdit = this._enableEdit;
                wnd.SysUnit = _sysConfig.SysUnit;
                wnd.DicVarTypeItem = DicVarTypeItem;
                // When the item holds no pulse object, the dialog keeps whatever pulse step it
                // starts with.
                if (pulse != null)
                {
                    wnd.PulseStep = pulse.Clone();
                }
                if (wnd.ShowDialog() == DialogResult.OK)
                {
                    item.Value = wnd.PulseStep; //设置详细参数
                    // Reassigning the cell is what puts a newly created StepValue into the grid
                    // and refreshes its display.
                    cell.Value = stepValue;     //设置单元格的显示
                    cell.ToolTipText = wnd.PulseStep.ToolTip(_sysConfig.SysUnit);
                }
            }
            catch(Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }

        }
        #endregion
        #region 3，单击DCR参数单元格时弹出DCR参数对话框

        /// <summary>
        /// Same flow as the pulse editor, but for DCR steps with DcrWnd9s and DcrStepValue9. The
        /// variable dictionary is passed to this dialog too.
        /// </summary>
        private void OnDcrStepValueCellDoubleClick(DataGridViewCell cell)
        {
            try
            {
                if (this.dataGridView1.CurrentCell.Style.BackColor == _disableColor)
                {
                    return;
                }
                StepValue stepValue = this.dataGridView1.CurrentCell.Value as StepValue;
                if (stepValue == null)
                {
                    stepValue = new StepValue();
                    stepValue.StepType = StepType.type.dcr;
                }
                StepValueItem item = stepValue.GetObjectValue();
                DcrStepValue9 dcr = item.Value as DcrStepValue9;

                DcrWnd9s wnd = new DcrWnd9s();
                wnd.EnableEdit = this._enableEdit;
                wnd.SysUnit = _sysConfig.SysUnit;
                wnd.DicVarTypeItem = DicVarTypeItem;
                if (dcr != null)
                {
                    wnd.DcrStep = dcr.Clone();
                }
                if (wnd.ShowDialog() == DialogResult.OK)
                {
                    item.Value = wnd.DcrStep; //设置详细参数
                    cell.Value = stepValue;     //设置单元格的显示
                    cell.ToolTipText = wnd.DcrStep.ToolTip(_sysConfig.SysUnit);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }

        }
        #endregion
        #region 4，单击仿真参数单元格时弹出仿真参数对话框
        /// <summary>
        /// Same flow for simulation steps. Unlike the pulse and DCR editors, the simulation dialog
        /// is not given the variable dictionary.
        /// </summary>
        private void OnSimStepValueCellDoubleClick(DataGridViewCell cell)
        {
            try
            {
                if (this.dataGridView1.CurrentCell.Style.BackColor == _disableColor)
                {
                    return;
                }

                StepValue stepValue = this.dataGridView1.CurrentCell.Value as StepValue;
                if (stepValue == null)
                {
                    stepValue = new StepValue();
                    stepValue.StepType = StepType.type.Simulate;
                }
                StepValueItem item = stepValue.GetObjectValue();
                SimStepValue9 sim = item.Value as SimStepValue9;

                SimWnd9s wnd = new SimWnd9s();
                wnd.EnableEdit = this._enableEdit;
                wnd.SysUnit = _sysConfig.SysUnit;
                if (sim != null)
                {
                    wnd.SimStep = sim.Clone();
                }
                if (wnd.ShowDialog() == DialogResult.OK)
                {
                    item.Value = wnd.SimStep; //设置详细参数
                    cell.Value = stepValue;     //设置单元格的显示
                    cell.ToolTipText = wnd.SimStep.ToolTip(_sysConfig.SysUnit);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }

        }
        #endregion
        #region 1，1，单击脉冲步骤参数单元格时弹出脉冲步骤参数对话框


        /// <summary>
        /// Variant used from the time and voltage columns. The StepValue always lives in the time
        /// cell of the clicked row, whichever column was clicked, and on OK the voltage cell shows
        /// the cycle count with the same tooltip.
        /// </summary>
        private void OnPulseStepValueCellDoubleClickSimple(DataGridViewCell cell)
        {
            try
            {
                if (this.dataGridView1.CurrentCell.Style.BackColor == _disableColor)
                {
                    return;
                }
                // Reading from the time column means that double-clicking either time or voltage
                // edits the same object.
                StepValue stepValue = this.dataGridView1.Rows[cell.RowIndex].Cells[colTime.Index].Value as StepValue;
                if (stepValue == null)
                {
                    stepValue = new StepValue();
                    stepValue.StepType = StepType.type.Pulse;
                }
                StepValueItem item = stepValue.GetObjectValue();
                PulseStepValue9 pulse = item.Value as PulseStepValue9;

                PulseWnd9s wnd = new PulseWnd9s();
                wnd.EnableEdit = this._enableEdit;
                wnd.SysUnit = _sysConfig.SysUnit;
                wnd.DicVarTypeItem = DicVarTypeItem;
                if (pulse != null)
                {
                    wnd.PulseStep = pulse.Clone();
                }
                if (wnd.ShowDialog() == DialogResult.OK)
                {
                    item.Value = wnd.PulseStep; //设置详细参数
                    this.dataGridView1.Rows[cell.RowIndex].Cells[colTime.Index].Value = stepValue;     //设置单元格的显示
                    this.dataGridView1.Rows[cell.RowIndex].Cells[colTime.Index].ToolTipText = wnd.PulseStep.ToolTip(_sysConfig.SysUnit);
                    // Example: with CycleCount 3 the voltage cell reads the CycleCnd resource text
                    // followed by ":3".
                    this.dataGridView1.Rows[cell.RowIndex].Cells[colVolt.Index].Value = string.Format("{0}:{1}", Resource.CycleCnd, wnd.PulseStep.CycleCount);
                    this.dataGridView1.Rows[cell.RowIndex].Cells[colVolt.Index].ToolTipText = wnd.PulseStep.ToolTip(_sysConfig.SysUnit);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }

        }

        #endregion
        #region 3，1，单击DCR参数单元格时弹出DCR参数对话框

        /// <summary>
        /// DCR variant used from the time column. Only the time cell is rewritten; nothing is
        /// mirrored into the voltage or current columns.
        /// </summary>
        private void OnDcrStepValueCellDoubleClickSimple(DataGridViewCell cell)
        {
            try
            {
                if (this.dataGridView1.CurrentCell.Style.BackColor == _disableColor)
                {
                    return;
                }
                StepValue stepValue = this.dataGridView1.Rows[cell.RowIndex].Cells[colTime.Index].Value as StepValue;
                if (stepValue == null)
                {
                    stepValue = new StepValue();
                    stepValue.StepType = StepType.type.dcr;
                }
                StepValueItem item = stepValue.GetObjectValue();
                DcrStepValue9 dcr = item.Value as DcrStepValue9;

                DcrWnd9s wnd = new DcrWnd9s();
                wnd.EnableEdit = this._enableEdit;
                wnd.SysUnit = _sysConfig.SysUnit;
                wnd.DicVarTypeItem = DicVarTypeItem;
                if (dcr != null)
                {
                    wnd.DcrStep = dcr.Clone();
                }
                if (wnd.ShowDialog() == DialogResult.OK)
                {
                    item.Value = wnd.DcrStep; //设置详细参数
                    this.dataGridView1.Rows[cell.RowIndex].Cells[colTime.Index].Value = stepValue;     //设置单元格的显示
                    this.dataGridView1.Rows[cell.RowIndex].Cells[colTime.Index].ToolTipText = wnd.DcrStep.ToolTip(_sysConfig.SysUnit);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }

        }
        #endregion
        #region 4，1，单击仿真参数单元格时弹出仿真参数对话框
        /// <summary>
        /// Simulation variant. On OK the time cell holds the StepValue, voltage shows the
        /// simulation path and current shows the factor, and all three cells share one tooltip.
        /// </summary>
        private void OnSimStepValueCellDoubleClickSimple(DataGridViewCell cell)
        {
            try
            {
                if (this.dataGridView1.CurrentCell.Style.BackColor == _disableColor)
                {
                    return;
                }

                StepValue stepValue = this.dataGridView1.Rows[cell.RowIndex].Cells[colTime.Index].Value as StepValue;
                if (stepValue == null)
                {
                    stepValue = new StepValue();
                    stepValue.StepType = StepType.type.Simulate;
                }
                StepValueItem item = stepValue.GetObjectValue();
                SimStepValue9 sim = item.Value as SimStepValue9;

                SimWnd9s wnd = new SimWnd9s();
                wnd.EnableEdit = this._enableEdit;
                wnd.SysUnit = _sysConfig.SysUnit;
                if (sim != null)
                {
                    wnd.SimStep = sim.Clone();
                }
                if (wnd.ShowDialog() == DialogResult.OK)
                {
                    item.Value = wnd.SimStep; //设置详细参数
                    this.dataGridView1.Rows[cell.RowIndex].Cells[colTime.Index].Value = stepValue;     //设置单元格的显示
                    this.dataGridView1.Rows[cell.RowIndex].Cells[colTime.Index].ToolTipText = wnd.SimStep.ToolTip(_sysConfig.SysUnit);
                    this.dataGridView1.Rows[cell.RowIndex].Cells[colVolt.Index].Value = wnd.SimStep.Path; 
                    this.dataGridView1.Rows[cell.RowIndex].Cells[colVolt.Index].ToolTipText = wnd.SimStep.ToolTip(_sysConfig.SysUnit);
                    // Example: a factor of 2 shows as the multiple resource text followed by ":2".
                    this.dataGridView1.Rows[cell.RowIndex].Cells[colCurr.Index].Value = string.Format("{0}:{1}", Resource.multiple, wnd.SimStep.Factor);
                    this.dataGridView1.Rows[cell.RowIndex].Cells[colCurr.Index].ToolTipText = wnd.SimStep.ToolTip(_sysConfig.SysUnit);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }

        }
        #endregion

        #region 3 ，2 单击1变量参数时弹出变量参数对话框           
        /// <summary>
        /// Lets the user pick a variable for a plain parameter cell. Editing must be enabled and
        /// the cell must not be in the disabled colour; a cancelled picker leaves the cell
        /// unchanged.
        /// </summary>
        private void OnSetVarParamDoubleClickSimple(DataGridViewCell cell)
        {
            try
            {
                if (this._enableEdit == false)
                {
                    return;
                }
                if (this.dataGridView1.CurrentCell.Style.BackColor == _disableColor)
                {
                    return;
                }
                // The picker is created at the default point (0,0).
                VarListWnd wnd = new VarListWnd(new Point());
                wnd.VarType = ViewGlobalPrt.Step9VarType.VarMangerType;
                wnd.DicVarTypeItem = this.DicVarTypeItem;
                if (wnd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // The chosen item is wrapped as a VarParam with second argument 0 and then in a
                // ParamValueBase. The same object goes into both Tag and Value.
                VarParam varParam = new VarParam(wnd._CurrVarItem, 0);
                ParamValueBase pvb = new ParamValueBase();
                pvb.SetValue(varParam);
                cell.Tag = pvb;
                cell.Value = pvb;
                // If the cell is being edited with a text box, that text is replaced by the
                // variable's string and the caret moves to the end. The open editor then shows the
                // new value instead of what was typed before.
                if (this.dataGridView1.EditingControl != null)
                {
                    TextBox t = this.dataGridView1.EditingControl as TextBox;
                    if (t != null)
                    {
                        t.Text = pvb.ToString();
                        t.SelectionStart = t.Text.Length;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        #region 3 单元格状态发生改变，包括CurrentChanged、CellVlaueChange、Enter\Leave等改变事件
        private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Any exception while painting is dropped without being logged, so it cannot interrupt
            // grid painting.
            try
            {
                // _currStepID is a 1-based step position, and 0 means no marker; for example,
                // _currStepID 3 draws on row index 2.
                if (_currStepID != 0 && (e.RowIndex + 1) == _currStepID)
                {
                    {
                        Image img = imageList1.Images["index"];
                        // The marker is 14 by 20 pixels, 5 pixels in from the row's left edge and
                        // centred vertically. For a row at Y 100 with height 22, nHalfRowY is 111
                        // and the image top is 101.
                        int nHalfRowY = e.RowBounds.Y + ((int)e.RowBounds.Height / 2);
                        Rectangle recImg = new Rectangle(e.RowBounds.X + 5, nHalfRowY - 10, 14, 20);
                        e.Graphics.DrawImage(img, recImg, 0, 0, img.Width, img.Height, GraphicsUnit.Pixel);

                    }
                }
            }
            catch (Exception)
            {

            }
        }

        private void dataGridView1_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                // Repaints the whole grid after a scroll, so the marker drawn in RowPostPaint
                // follows the rows now on screen.
                this.dataGridView1.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridView1_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                // Every current-cell change, including one set in code by SetCurrSelectStepID, is
                // forwarded as CurrentRowChanged.
                this.CurrRowChanged();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Raises CurrentRowChanged only when someone is subscribed. StepID is the first column
        /// parsed as an integer; with no current cell or an empty first cell it keeps the args'
        /// default. Text that is not an integer throws and is logged, and the event is not raised.
        /// </summary>
        private void CurrRowChanged()
		{
            try
            {
                if (CurrentRowChanged != null)
                {
                    CurrentRowChangedEventArgs arg = new CurrentRowChangedEventArgs();
                    if (this.dataGridView1.CurrentCell != null)
                    {
                        if (dataGridView1.CurrentRow.Cells[0].Value != null)
                        {
                            arg.StepID = int.Parse(dataGridView1.CurrentRow.Cells[0].Value.ToString());
                        }
                    }
                    CurrentRowChanged(this, arg);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 曲线上双击某个点时，定位到StepList对应的步骤处
        /// </summary>
        /// <param name="nStepID"></param>
        /// <param name="nCutoffIndex"></param>
        public void SetCurrSelectStepID(int nStepID,int nCutoffIndex)
        {
            try
            {
                // _listStepID is walked in step with the grid, so entry i is taken to describe row
                // i.
                for (int i = 0; i < _listStepID.Count; i++)
                {
                    if (_listStepID[i].StepID == nStepID)
                    {
                        // A cutoff index of 0 selects the first row with the matching step ID.
                        if (nCutoffIndex == 0)
                        {
                            this.dataGridView1.CurrentCell = this.dataGridView1.Rows[i].Cells[0];
                            break;
                        }
                        else
                        {
                            // Otherwise the row's offset from its parent line must equal the
                            // cutoff index: with ParentLineIndex 4 and nCutoffIndex 2, only row 6
                            // matches. If nothing matches, the current cell stays as it was.
                            if ((i - _listStepID[i].ParentLineIndex) == nCutoffIndex)
                            {
                                this.dataGridView1.CurrentCell = this.dataGridView1.Rows[i].Cells[0];
                                break;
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
        #endregion
        #endregion

        #region MenuShowAll
        private void MenuItemShowAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Flips the check state and stores it as "1" or "0" under StepOtherShowAllValue.
                MenuItemShowAll.Checked = !MenuItemShowAll.Checked;
                int t = MenuItemShowAll.Checked ? 1 : 0;
                BTSAuto.Write("StepOtherShowAllValue", t.ToString());
                // Wrapping follows show-all, so long cell text wraps across lines instead of being
                // clipped.
                if (MenuItemShowAll.Checked)
                {
                    this.dataGridView1.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                }
                else
                {
                    this.dataGridView1.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
                }
                // Each row's other-parameters value is run through SetOtherValueDisplay again, so
                // its flag and tooltip match the new menu state; empty cells are skipped.
                foreach (DataGridViewRow row in this.dataGridView1.Rows)
                {
                    OtherValue9 otherValue = row.Cells[colOther.Index].Value as OtherValue9;
                    if (otherValue != null)
                    {
                        SetOtherValueDisplay(row.Cells[colOther.Index], otherValue);
                    }
                }
                this.dataGridView1.Invalidate();
                
            }
            catch (Exception ex)
            {
                LogFile.LogErr("MenuItemShowAll_CheckStateChanged " + ex.ToString());
            }
        }
        #endregion

        #region StepList右击菜单功能
        #region GetSelectedRow 
        /// <summary>
        /// 过滤选中的数据元
        /// </summary>
        /// <returns></returns>
        private List<DataGridViewRow> GetSelectedRow(bool bEndStepEnable =false)
        {
            // Scans rows from top to bottom and keeps selected rows in grid order. Start and End
            // rows are left out, except End when bEndStepEnable is true. The scan stops at the
            // first selected Start or End row, so selected rows below it are never returned.
            List<DataGridViewRow> ListSelectedRow = new List<DataGridViewRow>();           
            for (int i = 0; i < this.dataGridView1.RowCount; i++)
            {
                DataGridViewRow row = this.dataGridView1.Rows[i];
                if (row.Selected == true)
                {
                    StepType.type type = GetStepType(row.Index);
                    switch (type)
                    {
                        case StepType.type.Start:
                        case StepType.type.End:
                            {

                            }
                            break;
                        default:
                            {
                                ListSelectedRow.Add(row);
                            }
                            break;
                    }
                    if (bEndStepEnable)
                    {
                        if (type == StepType.type.End)
                        {
                            ListSelectedRow.Add(row);
                        }
                    }
                    // Example: with rows 3 and 4 and the End row 5 selected, the result is rows 3
                    // and 4, or rows 3, 4 and 5 when bEndStepEnable is true. With Start as row 0
                    // and rows 0, 1 and 2 selected, the result is empty.
                    switch (type)
                    {
                        case StepType.type.Start:
                        case StepType.type.End:
                            {
                                return ListSelectedRow;
                            }
                    }
                }
            }

            return ListSelectedRow;
        }
        #endregion

        #region AddSelectedRow
        /// <summary>
        /// Adds to the current selection without clearing it. Indexes at or past RowCount are
        /// skipped; a negative index throws and is logged, which also skips every later index.
        /// </summary>
        public void AddSelectedRow(List<int> listSelectedRow)
        {
            try
            {
                foreach (int index in listSelectedRow)
                {
                    if (index >= this.dataGridView1.RowCount)
                    {
                        continue;
                    }
                    this.dataGridView1.Rows[index].Selected = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        #region 报错 复制 粘贴 插入  插入循环 取消循环 插入截止 清除截止  删除 清除 
        public void SetCopyStepData(List<StepItem9> listStep)
        {
            try
            {
                // Keeps the caller's list reference itself, and GetCopyStepData hands back that
                // same list, so changes made through either side are shared.
                _listCopyStepData = listStep;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        public List<StepItem9> GetCopyStepData()
        {
            return _listCopyStepData;
        }

        /// <summary>
        /// Ctrl+C raises a copy request, and Ctrl+V raises the request of type pause, the same one
        /// sent by the pause menu item. Keys that ProcessCmdKey handles and returns true for never
        /// reach this handler.
        /// </summary>
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Control && e.KeyCode == Keys.C)
                {
                    OnMenuCopy();
                }
                else if (e.Control && e.KeyCode == Keys.V)
                {
                    OnMenuPause();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemCopy_Click(object sender, EventArgs e)
        {
            OnMenuCopy();
        }
        /// <summary>
        /// Sends the selected steps as zero-based indexes. The first column holds the 1-based step
        /// number, so "5" becomes 4. Rows with an empty first cell are skipped, and nothing is
        /// built when there is no subscriber.
        /// </summary>
        private void OnMenuCopy()
        {
            try
            {
                if (MenuItemClicked != null)
                {
                    MenuItemClickEventArgs arg = new MenuItemClickEventArgs();
                    arg.t = MenuItemClickEventArgs.type.copy;
                    foreach (DataGridViewRow row in GetSelectedRow())
                    {
                        if (row.Cells[0].Value != null)
                        {
                            arg.ListStepIndex.Add(int.Parse(row.Cells[0].Value.ToString()) - 1);
                        }
                    }
                    MenuItemClicked(this, arg);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        //进入暂停模式
        private void MenuItemPause_Click(object sender, EventArgs e)
        {
            OnMenuPause();
        }
        /// <summary>
        /// Builds the same index list as OnMenuCopy, but with type pause.
        /// </summary>
        private void OnMenuPause()
        {
            try
            {
                if (MenuItemClicked != null)
                {
                    MenuItemClickEventArgs arg = new MenuItemClickEventArgs();
                    arg.t = MenuItemClickEventArgs.type.pause;
                    foreach (DataGridViewRow row in GetSelectedRow())
                    {
                        if (row.Cells[0].Value != null)
                        {
                            arg.ListStepIndex.Add(int.Parse(row.Cells[0].Value.ToString()) - 1);
                        }
                    }
                    MenuItemClicked(this, arg);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Handles Ctrl+C and Ctrl+V while the grid's editing panel hosts controls, copying from or
        /// pasting into the focused text box or the active control of a user control. In that case
        /// it returns true even if no control was focused, so the key goes no further; otherwise
        /// normal key processing runs.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                if (keyData == (Keys.C | Keys.Control))
                {
                    if (this.dataGridView1.EditingPanel != null && this.dataGridView1.EditingPanel.Controls.Count > 0)
                    {
                        foreach (Control c in this.dataGridView1.EditingPanel.Controls)
                        {
                            TextBox txt = c as TextBox;
                            if (txt != null)
                            {
                                if (txt.Focused)
                                {
                                    // Clipboard.SetText throws on an empty string; the exception
                                    // is caught below and the method returns false.
                                    System.Windows.Forms.Clipboard.SetText(txt.Text);
                                }
                            }
                            else
                            {
                                UserControl uc = c as UserControl;
                                if (uc != null)
                                {
                                    if (uc.ActiveControl != null)
                                    {
                                        System.Windows.Forms.Clipboard.SetText(uc.ActiveControl.Text);
                                    }
                                }
                            }
                        }
                        return true;
                    }
                }
                else if (keyData == (Keys.V | Keys.Control))
                {
                    if (this.dataGridView1.EditingPanel != null && this.dataGridView1.EditingPanel.Controls.Count > 0)
                    {
                        foreach (Control c in this.dataGridView1.EditingPanel.Controls)
                        {
                            TextBox txt = c as TextBox;
                            if (txt != null)
                            {
                                if (txt.Focused)
                                {
                                    // Pasting replaces the whole text rather than inserting at the
                                    // caret.
                                    txt.Text = System.Windows.Forms.Clipboard.GetText();
                                }
                            }
                            else
                            {
                                UserControl uc = c as UserControl;
                                if (uc != null)
                                {
                                    if (uc.ActiveControl != null)
                                    {
                                        uc.ActiveControl.Text = System.Windows.Forms.Clipboard.GetText();
                                    }
                                }
                            }
                        }
                        return true;
                    }
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        

        private void MenuItemInsert_Click(object sender, EventArgs e)
        {
            try
            {
                if (MenuItemClicked != null)
                {
                    MenuItemClickEventArgs arg = new MenuItemClickEventArgs();
                    arg.t = MenuItemClickEventArgs.type.insert;
                    // Insert passes true, so a selected End row can serve as the insertion point.
                    foreach (DataGridViewRow row in GetSelectedRow(true))
                    {
                        if (row.Cells[0].Value != null)
                        {
                            arg.ListStepIndex.Add(int.Parse(row.Cells[0].Value.ToString()) - 1);
                        }
                    }
                    MenuItemClicked(this, arg);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (MenuItemClicked != null)
                {
                    MenuItemClickEventArgs arg = new MenuItemClickEventArgs();
                    arg.t = MenuItemClickEventArgs.type.delete;
                    // Delete uses the default selection, so Start and End rows are never sent.
                    foreach (DataGridViewRow row in GetSelectedRow())
                    {
                        if (row.Cells[0].Value != null)
                        {
                            arg.ListStepIndex.Add(int.Parse(row.Cells[0].Value.ToString()) - 1);
                        }
                    }
                    MenuItemClicked(this, arg);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemClear_Click(object sender, EventArgs e)
        {
            try
            {
                if (MenuItemClicked != null)
                {
                    MenuItemClickEventArgs arg = new MenuItemClickEventArgs();
                    arg.t = MenuItemClickEventArgs.type.clear;
                    // Clear also uses the default selection, excluding Start and End rows.
                    foreach (DataGridViewRow row in GetSelectedRow())
                    {
                        if (row.Cells[0].Value != null)
                        {
                            arg.ListStepIndex.Add(int.Parse(row.Cells[0].Value.ToString()) - 1);
                        }
                    }
                    MenuItemClicked(this, arg);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion
        #region 删除本工步的参数
        /// <summary>
        /// Removes from each row's other-parameters value every entry whose Type matches any entry
        /// in e.ListStepPrt9. Rows are visited top-down and the loop ends at the first Start or End
        /// row; loop, sub-loop and cutoff rows are skipped.
        /// </summary>
        private void Wnd_DeleteAllThisPrt(object sender, MenuEvent e)
        {
            try
            {
                foreach (DataGridViewRow row in this.dataGridView1.Rows)
                {
                    StepType.type type = GetStepType(row.Index);
                    if (type == StepType.type.Start || type == StepType.type.End) //开始 结束
                    {
                        break;
                    }
                    switch (type)
                    {
                        default:
                            {
                                OtherValue9 otherValue = row.Cells[colOther.Index].Value as OtherValue9;
                                if (otherValue != null)
                                {
                                    // Matches are collected first and removed afterwards, because
                                    // removing from ListPrtAndRecord while enumerating it would
                                    // throw. If the request lists the same Type twice, an entry is
                                    // collected twice and the second Remove finds nothing.
                                    List<StepValueParam> ListDelValuePrt = new List<StepValueParam>();
                                    foreach (StepValueParam svDel in e.ListStepPrt9)
                                    {
                                        foreach (StepValueParam sv in otherValue.ListPrtAndRecord)
                                        {
                                            if (svDel.Type == sv.Type)
                                            {
                                                ListDelValuePrt.Add(sv);
                                            }
                                        }
                                    }
                                    foreach (StepValueParam del in ListDelValuePrt)
                                    {
                                        otherValue.ListPrtAndRecord.Remove(del);
                                    }
                                    // The display is rebuilt so the tooltip reflects the shortened
                                    // list under the current show-all setting.
                                    SetOtherValueDisplay(row.Cells[colOther.Index], otherValue);
                                }
                            }
                            break;
                        case StepType.type.Loop:
                            {
                                continue;
                            }
                        case StepType.type.SubLoop: //子循环
                            {
                                continue;
                            }
                        case StepType.type.cutOff://截止
                            {
                                continue;
                            }

                    }
                }
                this.dataGridView1.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }

        }
        #endregion
        #region 删除所有工步参数
        /// <summary>
        /// Clears every recorded entry in every row that has an OtherValue9, with no stop at Start
        /// or End rows. The tooltip is set to Text() directly, so unlike SetOtherValueDisplay it is
        /// filled even while show-all is on.
        /// </summary>
        private void Wnd_DeleteAllPrt(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow row in this.dataGridView1.Rows)
                {
                    OtherValue9 otherValue = row.Cells[colOther.Index].Value as OtherValue9;
                    if (otherValue != null)
                    {
                        otherValue.ListPrtAndRecord.Clear();
                        row.Cells[colOther.Index].ToolTipText = otherValue.Text();
                    }
                }
                this.dataGridView1.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion
        #endregion
    }
}
