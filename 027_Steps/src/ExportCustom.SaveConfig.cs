/*
 * Copies the settings on this export dialog into _customReport and runs the dialog's buttons, row
 * reordering and checkbox syncing for the cycle, step and record title grids. SaveConfig reads
 * every checkbox, text box, grid and the curve tree. It rebuilds the display lists and title
 * dictionaries, so the on-screen row order becomes the stored order. In the three title grids, row
 * 0 acts as an "all" row: EnableUpDownBtn, OnUp/OnDown and OnCellValueChanged each handle it
 * separately, and the _isSetting flag stops OnCellValueChanged from reacting to its own writes.
 * Most handlers log exceptions instead of letting them escape.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CommonCtrl;
using Common;
using DevComponents.AdvTree;
using Common.Nda;
using static Common.Nda.Curve;

namespace Steps
{
    /// <summary>
    /// 带数据自定义TXT报表
    /// </summary>
    public partial class ExportCustom : FormEx
    {
        /// <summary>
        /// 界面参数，保存到配置
        /// </summary>
        public void SaveConfig()
        {
            // A single try covers the whole save, so the first exception (a bad number, a null
            // check cell, a wrong cell type) stops it there. Settings after that point keep
            // whatever _customReport already held, and the caller gets no signal.
            try
            {
                // Clearing CurrentCell makes each grid leave edit mode, so a title being typed or
                // a box being toggled is committed to its cell value before the loops below read
                // it.
                dataGridViewStepInfo.CurrentCell = null;
                dataGridViewCycle.CurrentCell = null;
                dataGridViewStep.CurrentCell = null;
                dataGridViewRecord.CurrentCell = null;
                dataGridViewAux.CurrentCell = null;

                // Each section flag and sheet name is copied directly from its control, with no
                // checks, so an empty sheet name is stored as empty.
                _customReport.HasUnit = this.checkBoxUnit.Checked;
                _customReport.HasChlInfo = this.checkBoxChlInfo.Checked;
                _customReport.HasCycle = this.checkBoxCycle.Checked;
                _customReport.HasStep = this.checkBoxStep.Checked;
                _customReport.HasRecord = this.checkBoxRecord.Checked;
                _customReport.HasCurve = this.checkBoxCurve.Checked;
                _customReport.HasAux = this.checkBoxAux.Checked;
                _customReport.HasLog = this.checkBoxLog.Checked;                
                _customReport.HasFree = this.checkBoxFree.Checked;

                _customReport.UnitTableName = this.txtSheetNameUnit.Text;
                _customReport.ChlInfoTableName = this.txtSheetNameChlInfo.Text;
                _customReport.CycleTableName = this.txtSheetNameCycle.Text;
                _customReport.StepTableName = this.txtSheetNameStep.Text;
                _customReport.RecordTableName = this.txtSheetNameRecord.Text;
                _customReport.CurveTableName = this.txtSheetNameCurve.Text;
                _customReport.AuxTableName = this.txtSheetNameAux.Text;
                _customReport.LogTableName = this.txtSheetNameLog.Text;
                _customReport.FreeTableName = this.txtSheetNameFree.Text;

                // If none of the three radios is checked, CustomTxtType is not assigned and keeps
                // its previous value.
                if(this.radioButtonDetail.Checked)
                {
                    _customReport.CustomTxtType = DataType.DETAIL;
                }    
                else if(this.radioButtonStep.Checked)
                {
                    _customReport.CustomTxtType = DataType.STEP;
                }    
                else if(this.radioButtonCycle.Checked)
                {
                    _customReport.CustomTxtType = DataType.CYCLE;
                }

                // The three unit options are saved even when rbUnitAppendTitle is disabled because
                // checkBoxWithUnit is off, so the radio's last state is kept.
                _customReport.UnitInTable = this.checkBoxWithUnit.Checked;
                _customReport.DisplayUnitList = this.checkBoxUnitFunction.Checked;
                _customReport.UnitAppendTitle = this.rbUnitAppendTitle.Checked;

                // ListChlInfo is rebuilt from scratch. Each row whose check cell is true adds its
                // ChlInfoCell's T, in grid row order. A check cell that is null or not a bool
                // throws and ends the save through the catch.
                _customReport.ListChlInfo.Clear();
                foreach (DataGridViewRow dr in dataGridViewStepInfo.Rows)
                {
                    if ((bool)dr.Cells[colChlInfoCheck.Name].Value)
                    {
                        _customReport.ListChlInfo.Add(((ChlInfoCell)dr.Cells[colChlInfoValue.Name].Value).T);
                    }
                }

                // The three cycle collections are cleared together so they always describe one
                // pass over the grid. ListAllCycleDisplay records every known parameter in row
                // order whether checked or not, and ListCycleDisplay keeps only the checked ones
                // in the same order.
                _customReport.ListCycleDisplay.Clear();
                _customReport.DicCycleDisplayTitle.Clear();
                _customReport.ListAllCycleDisplay.Clear();
                foreach (DataGridViewRow dr in dataGridViewCycle.Rows)
                {
                    AxisTypeItem axisTypeItem = (AxisTypeItem)dr.Cells[colCycleTitleParam.Name].Value;
                    // Rows whose parameter is AxisType.UNKNOW are left out of all three
                    // collections, along with their check and title cells.
                    if (axisTypeItem.T != AxisType.UNKNOW)
                    {
                        if ((bool)dr.Cells[colCycleTitleCheck.Name].Value)
                        {
                            _customReport.ListCycleDisplay.Add(axisTypeItem.T);
                        }
                        _customReport.ListAllCycleDisplay.Add(axisTypeItem.T);

                        // A custom title is stored only when it is non-blank, and it is trimmed
                        // first ("  Cap  " becomes "Cap"). A blank cell adds no dictionary entry.
                        // If two rows carry the same AxisType, both are added to the lists and the
                        // later row's title wins.
                        DataGridViewCell dgCell = dr.Cells[colCycleTitleCustom.Name];
                        if (dgCell.Value != null)
                        {
                            string strValue = dgCell.Value.ToString();
                            if (!string.IsNullOrWhiteSpace(strValue))
                            {
                                _customReport.DicCycleDisplayTitle[axisTypeItem.T] = strValue.Trim();
                            }
                        }
                    }
                }
                // AllCycle is true only when the "all" radio is checked; any other radio gives
                // false.
                if (this.rbCycleRangeAll.Checked)
                {
                    _customReport.AllCycle = true;
                }
                else
                {
                    _customReport.AllCycle = false;
                }
                // The range fields are parsed only when the From radio is checked. A blank field
                // leaves the previous CycleFrom or CycleTo unchanged, and non-numeric text makes
                // int.Parse throw, which ends the save.
                if (this.rbCycleRangeFrom.Checked)
                {
                    if (!string.IsNullOrWhiteSpace(this.txtCycleRangeFrom.Text))
                    {
                        _customReport.CycleFrom = int.Parse(this.txtCycleRangeFrom.Text);
                    }
                    if (!string.IsNullOrWhiteSpace(this.txtCycleRangeTo.Text))
                    {
                        _customReport.CycleTo = int.Parse(this.txtCycleRangeTo.Text);
                    }
                    //从1到最大
                    if(_customReport.CycleFrom > _customReport.CycleTo)
                    {
                        int nTemp = _customReport.CycleFrom;
                        _customReport.CycleFrom = _customReport.CycleTo;
                        _customReport.CycleTo = nTemp;
                    }
                }
                // The start row is parsed whatever range radio is selected; blank text keeps the
                // earlier value.
                if (!string.IsNullOrWhiteSpace(this.txtCycleDataStartRow.Text))
                {
                    _customReport.CycleDataStartRow = int.Parse(this.txtCycleDataStartRow.Text);
                }

                // The step grid is read by the same rules as the cycle grid: rows marked UNKNOW
                // are skipped, the "all" list keeps row order, and only non-blank trimmed titles
                // are stored.
                _customReport.ListStepDisplay.Clear();
                _customReport.DicStepDisplayTitle.Clear();
                _customReport.ListAllStepDisplay.Clear();
                foreach (DataGridViewRow dr in dataGridViewStep.Rows)
                {
                    AxisTypeItem axisTypeItem = (AxisTypeItem)dr.Cells[colStepTitleParam.Name].Value;
                    if (axisTypeItem.T != AxisType.UNKNOW)
                    {
                        if ((bool)dr.Cells[colStepTitleCheck.Name].Value)
                        {
                            _customReport.ListStepDisplay.Add(axisTypeItem.T);
                        }
                        _customReport.ListAllStepDisplay.Add(axisTypeItem.T);

                        DataGridViewCell dgCell = dr.Cells[colStepTitleCustom.Name];
                        if (dgCell.Value != null)
                        {
                            string strValue = dgCell.Value.ToString();
                            if (!string.IsNullOrWhiteSpace(strValue))
                            {
                                _customReport.DicStepDisplayTitle[axisTypeItem.T] = strValue.Trim();
                            }
                        }
                    }
                }
                // Step range handling matches the cycle range: the flag comes from rbAllStep, and
                // the numbers are read and swapped only when rbStepFrom is checked.
                if (this.rbAllStep.Checked)
                {
                    _customReport.AllStep = true;
                }
                else
                {
                    _customReport.AllStep = false;
                }
                if (this.rbStepFrom.Checked)
                {
                    if (!string.IsNullOrWhiteSpace(this.txtStepFrom.Text))
                    {
                        _customReport.StepFrom = int.Parse(this.txtStepFrom.Text);
                    }
                    if (!string.IsNullOrWhiteSpace(this.txtStepTo.Text))
                    {
                        _customReport.StepTo = int.Parse(this.txtStepTo.Text);
                    }
                    //从1到最大
                    if (_customReport.StepFrom > _customReport.StepTo)
                    {
                        int nTemp = _customReport.StepFrom;
                        _customReport.StepFrom = _customReport.StepTo;
                        _customReport.StepTo = nTemp;
                    }
                }
                // AllStepType comes only from its radio. The charge and discharge boxes below are
                // saved whatever this radio's state, so the export has to decide which one takes
                // priority.
                if (this.rbAllStepType.Checked)
                {
                    _customReport.AllStepType = true;
                }
                else
                {
                    _customReport.AllStepType = false;
                }
                _customReport.ChgStepType = this.cbChgStep.Checked;
                _customReport.DChgStepType = this.cbDChgStep.Checked;
                if (!string.IsNullOrWhiteSpace(this.txtStepDataStartRow.Text))
                {
                    _customReport.StepDataStartRow = int.Parse(this.txtStepDataStartRow.Text);
                }

                // The record grid fills the Detail collections by the same rules as the cycle and
                // step grids, so its row order becomes ListAllDetailDisplay's order.
                _customReport.ListDetailDisplay.Clear();
                _customReport.DicDetailDisplayTitle.Clear();
                _customReport.ListAllDetailDisplay.Clear();
                foreach (DataGridViewRow dr in dataGridViewRecord.Rows)
                {
                    AxisTypeItem axisTypeItem = (AxisTypeItem)dr.Cells[colRecordTitleParam.Name].Value;
                    if (axisTypeItem.T != AxisType.UNKNOW)
                    {
                        if ((bool)dr.Cells[colRecordTitleCheck.Name].Value)
                        {
                            _customReport.ListDetailDisplay.Add(axisTypeItem.T);
                        }
                        _customReport.ListAllDetailDisplay.Add(axisTypeItem.T);

                        DataGridViewCell dgCell = dr.Cells[colRecordTitleCustom.Name];
                        if (dgCell.Value != null)
                        {
                            string strValue = dgCell.Value.ToString();
                            if (!string.IsNullOrWhiteSpace(strValue))
                            {
                                _customReport.DicDetailDisplayTitle[axisTypeItem.T] = strValue.Trim();
                            }
                        }
                    }
                }
                // Cycle and step ranges for the record section are kept in their own InRecord
                // fields, separate from the cycle and step section ranges above, but are parsed
                // and swapped the same way.
                if (this.rbAllCycleDetail.Checked)
                {
                    _customReport.AllCycleInRecord = true;
                }
                else
                {
                    _customReport.AllCycleInRecord = false;
                }
                if (this.rbCycleFromDetail.Checked)
                {
                    if (!string.IsNullOrWhiteSpace(this.txtCycleFromDetail.Text))
                    {
                        _customReport.CycleFromInRecord = int.Parse(this.txtCycleFromDetail.Text);
                    }
                    if (!string.IsNullOrWhiteSpace(this.txtCycleToDetail.Text))
                    {
                        _customReport.CycleToInRecord = int.Parse(this.txtCycleToDetail.Text);
                    }
                    //从1到最大
                    if (_customReport.CycleFromInRecord > _customReport.CycleToInRecord)
                    {
                        int nTemp = _customReport.CycleFromInRecord;
                        _customReport.CycleFromInRecord = _customReport.CycleToInRecord;
                        _customReport.CycleToInRecord = nTemp;
                    }
                }
                if (this.rbAllStepDetail.Checked)
                {
                    _customReport.AllStepInRecord = true;
                }
                else
                {
                    _customReport.AllStepInRecord = false;
                }
                if (this.rbStepFromDetail.Checked)
                {
                    if (!string.IsNullOrWhiteSpace(this.txtStepFromDetail.Text))
                    {
                        _customReport.StepFromInRecord = int.Parse(this.txtStepFromDetail.Text);
                    }
                    if (!string.IsNullOrWhiteSpace(this.txtStepToDetail.Text))
                    {
                        _customReport.StepToInRecord = int.Parse(this.txtStepToDetail.Text);
                    }
                    //从1到最大
                    if (_customReport.StepFromInRecord > _customReport.StepToInRecord)
                    {
                        int nTemp = _customReport.StepFromInRecord;
                        _customReport.StepFromInRecord = _customReport.StepToInRecord;
                        _customReport.StepToInRecord = nTemp;
                    }
                }
                // As in the step section, the charge and discharge flags for records are saved
                // whatever AllStepTypeInRecord is set to.
                if (this.rbAllStepTypeDetail.Checked)
                {
                    _customReport.AllStepTypeInRecord = true;
                }
                else
                {
                    _customReport.AllStepTypeInRecord = false;
                }
                _customReport.ChgStepTypeInRecord = this.cbChgStepDetail.Checked;
                _customReport.DChgStepTypeInRecord = this.cbDChgStepDetail.Checked;

                // Blank text keeps the earlier DetailDataStartRow; non-numeric text throws and
                // ends the save here.
                if (!string.IsNullOrWhiteSpace(this.txtDetailDataStartRow.Text))
                {
                    _customReport.DetailDataStartRow = int.Parse(this.txtDetailDataStartRow.Text);
                }

                // ListCurve is rebuilt in tree order. Each node's curve goes through Clone(), and
                // IsShow on the result is set from the node's check state. The foreach cast means
                // any top-level node that is not a NodeCurve throws.
                _customReport.ListCurve.Clear();
                foreach (CurverConfigWnd.NodeCurve nodeCurve in this.advTreeCurve.Nodes)
                {
                    CurveParam curveClone = nodeCurve.Curve.Clone();
                    curveClone.IsShow = nodeCurve.Checked;
                    _customReport.ListCurve.Add(curveClone);
                }

                // Unlike the other lists, ListAuxDataType is not cleared. It is updated in place,
                // so aux types with no row in this grid stay in it. Checked rows add their type if
                // it is absent, and unchecked rows remove it.
                foreach (DataGridViewRow dr in dataGridViewAux.Rows)
                {
                    // The "as" cast skips rows whose parameter cell does not hold a DataTypeItem,
                    // such as an empty cell, so those rows leave the list untouched.
                    AuxDataType.DataTypeItem dataTypeItem = dr.Cells[colAuxParam.Name].Value as AuxDataType.DataTypeItem;
                    if (dataTypeItem != null)
                    {
                        if ((bool)dr.Cells[colSelectAux.Name].Value)
                        {
                            if (!_customReport.ListAuxDataType.Contains(dataTypeItem.T))
                            {
                                _customReport.ListAuxDataType.Add(dataTypeItem.T);
                            }
                        }
                        else
                        {
                            if (_customReport.ListAuxDataType.Contains(dataTypeItem.T))
                            {
                                _customReport.ListAuxDataType.Remove(dataTypeItem.T);
                            }
                        }
                    }
                }
                
                // Parsed last, so any earlier exception leaves AuxDataStartRow unchanged.
                if (!string.IsNullOrWhiteSpace(this.txtAuxDataStartRow.Text))
                {
                    _customReport.AuxDataStartRow = int.Parse(this.txtAuxDataStartRow.Text);
                }

            }
            catch (Exception ex)
            {
                // The full exception text is logged. SaveConfig returns normally, so callers
                // cannot tell that a partial save happened.
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 点击确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // _enableDispose is set before Close() so it is already true while the form closes.
            // DialogResult is assigned only after Close() returns.
            _enableDispose = true;
            this.Close();
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 点击取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel does the same as OK except that it leaves DialogResult as it was.
            _enableDispose = true;
            this.Close();
        }

        #region 标题顺序框的上下移动
        /// <summary>
        /// 标题顺序框的上下移动按键
        /// </summary>
        /// <param name="dg"></param>
        private void EnableUpDownBtn(DataGridView dg,Button btnUp,Button btnDown)
        {
            // Sets the move buttons for one title grid from its current row. While _enableEidt is
            // false the buttons are left exactly as they are.
            try
            {
                if(!_enableEidt)
                {
                    return;
                }
                // Moving needs exactly one selected row; with none or several, both arrows are
                // disabled.
                if(dg.SelectedRows.Count != 1)
                {
                    btnUp.Enabled = false;
                    btnDown.Enabled = false;
                    return;
                }

                // 第一行，"全部"
                if (dg.CurrentCell.RowIndex == 0)
                {
                    btnUp.Enabled = false;
                    btnDown.Enabled = false;
                    return;
                }

                //第0行为“全部”，顺序调节在从第1行开始

                //第一行
                if (dg.CurrentCell.RowIndex <= 1)
                {
                    btnUp.Enabled = false;
                }
                else
                {
                    btnUp.Enabled = true;
                }

                //最后一行
                if(dg.CurrentCell.RowIndex == dg.RowCount - 1)
                {
                    btnDown.Enabled = false;
                }
                else
                {
                    btnDown.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("EnableUpDownBtn " + ex.ToString());
            }
        }

        /// <summary>
        /// 记录标题选择改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewRecord_SelectionChanged(object sender, EventArgs e)
        {
            // All three SelectionChanged handlers pass their own grid and arrow pair to the shared
            // EnableUpDownBtn.
            EnableUpDownBtn(dataGridViewRecord,this.btnUpDetail,this.btnDownDetail);
        }

        /// <summary>
        /// 工序标题选择改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewStep_SelectionChanged(object sender, EventArgs e)
        {
            EnableUpDownBtn(dataGridViewStep, this.btnUpStep, this.btnDownStep);
        }

        /// <summary>
        /// 循环信息标题选择改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewCycle_SelectionChanged(object sender, EventArgs e)
        {
            EnableUpDownBtn(dataGridViewCycle, this.btnUpCycle, this.btnDownCycle);
        }

        /// <summary>
        /// 数据标题上移一位
        /// </summary>
        /// <param name="dg"></param>
        private void OnUp(DataGridView dg)
        {
            // Moves the single selected row up by one. The grid and its RowCount change at once,
            // and callers refresh the arrows afterwards.
            try
            {
                if (dg.SelectedRows.Count != 1)
                {
                    return;
                }
                DataGridViewRow drCurrent = dg.SelectedRows[0];
                int nIndex = drCurrent.Index;
                //第0行为全部，不能移动
                if (nIndex <= 0)
                {
                    return;
                }
                // Remove-then-insert: the row at index 3 is taken out, then put back at index 2,
                // just above its former upper neighbour.
                dg.Rows.Remove(drCurrent);
                dg.Rows.Insert(nIndex - 1, drCurrent);
                // Making the moved row's first cell current keeps it current and selected, so
                // EnableUpDownBtn reads its new index.
                dg.CurrentCell = drCurrent.Cells[0];
            }
            catch (Exception ex)
            {
                LogFile.LogErr("OnUp " + ex.ToString());
            }
        }

        /// <summary>
        /// 数据标题下移一位
        /// </summary>
        /// <param name="dg"></param>
        private void OnDown(DataGridView dg)
        {
            // Moves the single selected row down by one. Row 0 is not rejected here;
            // EnableUpDownBtn disables Down for it.
            try
            {
                if (dg.SelectedRows.Count != 1)
                {
                    return;
                }
                DataGridViewRow drCurrent = dg.SelectedRows[0];
                int nIndex = drCurrent.Index;
                // The last row cannot move down; with 5 rows, index 4 returns here.
                if (nIndex >= dg.RowCount - 1)
                {
                    return;
                }
                // With 5 rows, row 2 is removed (the old row 3 shifts to 2) and reinserted at 3,
                // so it ends up just below that row.
                dg.Rows.Remove(drCurrent);
                dg.Rows.Insert(nIndex + 1, drCurrent);
                dg.CurrentCell = drCurrent.Cells[0];             
            }
            catch (Exception ex)
            {
                LogFile.LogErr("OnDown " + ex.ToString());
            }
        }

        /// <summary>
        /// 循环信息向上箭头
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpCycle_Click(object sender, EventArgs e)
        {
            // Each arrow click moves the row and then recomputes both arrows, because the row's
            // position has changed.
            OnUp(dataGridViewCycle);
            this.EnableUpDownBtn(dataGridViewCycle, this.btnUpCycle, this.btnDownCycle);
        }

        /// <summary>
        /// 循环信息向下箭头
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDownCycle_Click(object sender, EventArgs e)
        {
            OnDown(dataGridViewCycle);
            this.EnableUpDownBtn(dataGridViewCycle, this.btnUpCycle, this.btnDownCycle);
        }

        /// <summary>
        /// 工序信息向上箭头
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpStep_Click(object sender, EventArgs e)
        {
            OnUp(dataGridViewStep);
            this.EnableUpDownBtn(dataGridViewStep, this.btnUpStep, this.btnDownStep);
        }

        /// <summary>
        /// 工序信息向下箭头
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDownStep_Click(object sender, EventArgs e)
        {
            OnDown(dataGridViewStep);
            this.EnableUpDownBtn(dataGridViewStep, this.btnUpStep, this.btnDownStep);
        }

        /// <summary>
        /// 记录信息向上箭头
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpDetail_Click(object sender, EventArgs e)
        {
            OnUp(dataGridViewRecord);
            this.EnableUpDownBtn(dataGridViewRecord, this.btnUpDetail, this.btnDownDetail);
        }

        /// <summary>
        /// 记录信息向下箭头
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDownDetail_Click(object sender, EventArgs e)
        {
            OnDown(dataGridViewRecord);
            this.EnableUpDownBtn(dataGridViewRecord, this.btnUpDetail, this.btnDownDetail);
        }
        #endregion

        #region 右键菜单
        /// <summary>
        /// 选择选中位置的Check
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // The target grid is found through the ContextMenuStrip's SourceControl, so one
                // menu handler serves every grid the menu is attached to. A sender that is not a
                // menu item, not owned by a context menu, or opened from a non-grid control makes
                // it return silently.
                ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
                if (menuItem == null)
                {
                    return;
                }
                ContextMenuStrip menuStrip = menuItem.Owner as ContextMenuStrip;
                if (menuStrip == null)
                {
                    return;
                }
                DataGridView dataGridView = menuStrip.SourceControl as DataGridView;
                if (dataGridView == null)
                {
                    return;
                }
                // Sets cell 0 of each selected row to true. Each assignment raises
                // CellValueChanged, which for the cycle, step and record grids runs
                // OnCellValueChanged and updates the "all" row.
                foreach (DataGridViewRow dr in dataGridView.SelectedRows)
                {
                    dr.Cells[0].Value = true;
                } 
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("MenuItemSelect_Click {0}", ex.ToString()));
            }            
        }

        /// <summary>
        /// 选择选中位置的Uncheck
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Mirror of MenuItemSelect_Click, but clears cell 0 of each selected row.
                ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
                if (menuItem == null)
                {
                    return;
                }
                ContextMenuStrip menuStrip = menuItem.Owner as ContextMenuStrip;
                if (menuStrip == null)
                {
                    return;
                }
                DataGridView dataGridView = menuStrip.SourceControl as DataGridView;
                if (dataGridView == null)
                {
                    return;
                }
                foreach (DataGridViewRow dr in dataGridView.SelectedRows)
                {
                    dr.Cells[0].Value = false;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("MenuItemCancel_Click {0}", ex.ToString()));
            }
        }
        #endregion

        /// <summary>
        /// 表头中是否有单位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxWithUnit_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The two unit-placement radios are enabled only while units appear in the header.
                // While _enableEidt is false the change is ignored, so their enabled state is not
                // updated.
                if (_enableEidt)
                {
                    //表头中是否有单位
                    rbUnitAppendTitle.Enabled = checkBoxWithUnit.Checked;
                    rbUnitNextRow.Enabled = checkBoxWithUnit.Checked;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("checkBoxWithUnit_CheckedChanged {0}", ex.ToString()));
            }
            
        }

        /// <summary>
        /// 当checkbox变化时显示的计算
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewCycle_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // The three CellValueChanged handlers forward to OnCellValueChanged with their own
            // check column. The shared method ignores changes in any other column.
            OnCellValueChanged(dataGridViewCycle, colCycleTitleCheck,e.RowIndex,e.ColumnIndex);
        }

        /// <summary>
        /// 当checkbox变化时显示的计算
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewStep_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            OnCellValueChanged(dataGridViewStep, colStepTitleCheck, e.RowIndex, e.ColumnIndex);
        }

        /// <summary>
        /// 当checkbox变化时显示的计算
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewRecord_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            OnCellValueChanged(dataGridViewRecord, colRecordTitleCheck, e.RowIndex, e.ColumnIndex);
        }

        /// <summary>
        /// 当checkbox变化时显示的计算
        /// </summary>
        /// <param name="dg"></param>
        /// <param name="col"></param>
        /// <param name="nRowIndex"></param>
        /// <param name="nColIndex"></param>
        private void OnCellValueChanged(DataGridView dg, DataGridViewColumn col, int nRowIndex, int nColIndex)
        {
            // Keeps the "all" row (row 0) and the other rows' check boxes consistent in the given
            // column. Its own writes raise CellValueChanged again and re-enter this method, and
            // _isSetting makes those nested calls return at once.
            try
            {
                if(dg.RowCount <= 0)
                {
                    return;
                }

                // Without this guard, each write below would restart the full update from inside
                // itself.
                if (_isSetting)
                {
                    return;
                }
                if (nColIndex != col.Index)
                {
                    return;
                }
                // A change on row 0 is pushed to every other row: checking "all" checks them all,
                // and unchecking it clears them all.
                if (nRowIndex == 0)
                {
                    _isSetting = true;

                    //设置所有选中
                    bool bIsCheck = (bool)dg.Rows[0].Cells[col.Index].Value;
                    
                    foreach (DataGridViewRow dr in dg.Rows)
                    {
                        if(dr.Index == 0)
                        {
                            continue;
                        }
                        else
                        {
                            dr.Cells[col.Name].Value = bIsCheck;
                        }
                    }
                    _isSetting = false;
                }
                //当标题有复选框被单独选中的时候，上面的全选复选框不应该被选中
                //当标题复选框都被选中时，应该把全选也自动选中
                else
                {
                    // A change on any other row recomputes row 0. For example, with rows 1 to 3
                    // all checked, unchecking row 2 sets row 0 to false, and checking it again
                    // sets row 0 back to true. The loop scans every row and does not stop at the
                    // first unchecked one.
                    bool bIsAllChecked = true;
                    foreach (DataGridViewRow dr in dg.Rows)
                    {
                        if (dr.Index != 0 && (bool)dr.Cells[col.Index].Value == false)
                        {
                            bIsAllChecked = false;
                        }
                    }
                    if(bIsAllChecked)
                    {
                        _isSetting = true;
                        dg.Rows[0].Cells[col.Name].Value = true;
                        _isSetting = false;
                    }
                    else
                    {
                        _isSetting = true;
                        dg.Rows[0].Cells[col.Name].Value = false;
                        _isSetting = false;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Checkbox调用CommitEdit()进行提交
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewCycle_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                //立即提交值的改变
                if (this.dataGridViewCycle.IsCurrentCellDirty)
                {
                    this.dataGridViewCycle.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Checkbox调用CommitEdit()进行提交
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewStep_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                //立即提交值的改变
                if (this.dataGridViewStep.IsCurrentCellDirty)
                {
                    // Same immediate commit for the step grid.
                    this.dataGridViewStep.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Checkbox调用CommitEdit()进行提交
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewRecord_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                //立即提交值的改变
                if (this.dataGridViewRecord.IsCurrentCellDirty)
                {
                    // Same immediate commit for the record grid.
                    this.dataGridViewRecord.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 清理
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Standard WinForms disposal: the designer's components container is disposed only on
            // an explicit dispose, then the base form cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
