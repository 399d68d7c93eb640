/*
 * Moves SMBus condition rows between the step's stored condition list and the dataGridViewSmbus
 * grid, in both directions. InitSmbusValue fills one grid row per stored condition and locks cells
 * when editing is disabled. GetSmbusValue reads the rows back through GetSmbusCond, which checks
 * each named row and builds new SmbusCnd objects. The stored list in _otherValue is replaced only
 * after every row passes, so a failed check leaves the earlier conditions in place.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common.Resource;
using Common;

namespace Steps
{
    public partial class StepOtherView : Form
    {
        /// <summary>
        /// 初始化Smbus控件显示
        /// </summary>
        public void InitSmbusValue()
        {
            try
            {
                // Rows are appended in the stored list's order, so the grid order matches the
                // condition order that GetSmbusCond later rebuilds.
                foreach (SmbusCnd smbus in _otherValue.ListSmbusCnd)
                {
                    bool needSetComment = true;
                    this.dataGridViewSmbus.Rows.Add();
                    // The row just added is taken at RowCount - 2, not RowCount - 1, because the
                    // grid keeps a trailing new-row entry as its last row.
                    DataGridViewRow row = this.dataGridViewSmbus.Rows[this.dataGridViewSmbus.RowCount - 2];
                    // A name missing from ListSmbusIfStr is shown blank and its comment is dropped
                    // too. On save, GetSmbusCond skips blank-named rows, so such a condition is
                    // removed from the step.
                    if (!this.ListSmbusIfStr.Contains(smbus.Name))
                    {
                        row.Cells[this.colName.Name].Value = "";
                        needSetComment = false;
                    }
                    else
                    {
                        row.Cells[this.colName.Name].Value = smbus.Name;
                    }

                    row.Cells[this.colSmbusCompareValue.Name].Value = smbus.Value;

                    row.Cells[this.colSmbusOperator.Name].Value = CompareBase.Text(smbus.CompareType);

                    string jumpType = GetJumpType(smbus.JumpLine, smbus.JumpLineName);
                    // The goto cell is blanked only when both tests hold: the text is not in
                    // ListSmbusGotoStr and JumpLine lies above 60672 and at most 65280. A jump
                    // outside that range is shown even if unlisted. A blanked goto on a named row
                    // later fails the noSmbusGoTo check.
                    if (!this.ListSmbusGotoStr.Contains(jumpType) && (int)smbus.JumpLine > 60672 && (int)smbus.JumpLine <= 65280)
                    {
                        row.Cells[this.colSmbusGoto.Name].Value = string.Empty;
                    }
                    else
                    {
                        row.Cells[this.colSmbusGoto.Name].Value = jumpType;
                    }

                    if (needSetComment)
                    {
                        row.Cells[this.colComment.Name].Value = smbus.Comment;
                    }
                    else
                    {
                        row.Cells[this.colComment.Name].Value = "";
                    }

                    // Only the value, operator and goto cells are locked per row. The name and
                    // comment cells stay editable unless the whole grid is made read-only below.
                    row.Cells[this.colSmbusCompareValue.Name].ReadOnly = !this._enableEdit;
                    row.Cells[this.colSmbusOperator.Name].ReadOnly = !this._enableEdit;
                    row.Cells[this.colSmbusGoto.Name].ReadOnly = !this._enableEdit;
                }
                if (this.dataGridViewSmbus.CurrentCell != null)
                {
                    // Called directly with null event args so that controls tied to the current
                    // cell reflect the newly loaded rows.
                    dataGridViewSmbus_CurrentCellChanged(this.dataGridViewSmbus, null);
                }
                if (!this._enableEdit)
                {
                    this.dataGridViewSmbus.ReadOnly = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #region 从dataGridView上获取Smbus Condition数据
        /// <summary>
        /// Returns false on the first bad row, after showing a message with its 1-based number
        /// (row.Index + 1). A row whose name is null or whitespace is skipped without any message.
        /// The checks run in this order: operator, then compare value, then goto.
        /// </summary>
        public bool GetSmbusCond(List<DataGridViewRow> rows, out List<SmbusCnd> listSmbusCnd)
        {
            // Assigned before the try block so the out value is set even when an exception is
            // caught.
            listSmbusCnd = new List<SmbusCnd>();
            try
            {
                SmbusCnd smbus;
                string strDBCName;
                string strSmbusCondComment;
                foreach (DataGridViewRow row in rows)
                {
                    strDBCName = string.Empty;
                    strSmbusCondComment = string.Empty;
                    if (row.Cells[(int)(row.DataGridView.Columns.IndexOf(colName))].Value != null)
                    {
                        strDBCName = row.Cells[(int)(row.DataGridView.Columns.IndexOf(colName))].Value.ToString();
                    }
                    if (row.Cells[(int)(row.DataGridView.Columns.IndexOf(colComment))].Value != null)
                    {
                        strSmbusCondComment = row.Cells[(int)(row.DataGridView.Columns.IndexOf(colComment))].Value.ToString();
                    }
                    if (string.IsNullOrWhiteSpace(strDBCName))   //没有设置名字则不保存这一行
                    {
                        continue;
                    }
                    if (row.Cells[(int)(row.DataGridView.Columns.IndexOf(colSmbusOperator))].Value == null
                        || string.IsNullOrWhiteSpace(row.Cells[(int)(row.DataGridView.Columns.IndexOf(colSmbusOperator))].Value.ToString()))
                    {
                        MessageBox.Show(string.Format(Resource1.noSmbusOperatore, row.Index + 1));
                        return false;
                    }
                    if (row.Cells[(int)(row.DataGridView.Columns.IndexOf(this.colSmbusCompareValue))].Value == null
                        || string.IsNullOrWhiteSpace(row.Cells[(int)(row.DataGridView.Columns.IndexOf(this.colSmbusCompareValue))].Value.ToString()))
                    {
                        MessageBox.Show(string.Format(Resource1.noSmbusCompareValue, row.Index + 1));
                        return false;
                    }
                    if (row.Cells[(int)(row.DataGridView.Columns.IndexOf(this.colSmbusGoto))].Value == null
                        || string.IsNullOrWhiteSpace(row.Cells[(int)(row.DataGridView.Columns.IndexOf(this.colSmbusGoto))].Value.ToString()))
                    {
                        MessageBox.Show(string.Format(Resource1.noSmbusGoTo, row.Index + 1));
                        return false;
                    }
                    smbus = new SmbusCnd();
                    smbus.Name = row.Cells[(int)(row.DataGridView.Columns.IndexOf(colName))].Value.ToString();
                    smbus.CompareType = CompareBase.TextToCompareType(row.Cells[(int)(row.DataGridView.Columns.IndexOf(colSmbusOperator))].Value.ToString());
                    smbus.JumpLine = GetJumpType(row.Cells[(int)(row.DataGridView.Columns.IndexOf(this.colSmbusGoto))].Value.ToString());
                    // A jump to the following step is stored as Type_Next. For example, with
                    // StepID 5 a goto that resolves to 6 becomes Next.
                    if ((int)smbus.JumpLine == StepID + 1) //如果跳转目标为下一步则设置为Next
                    {
                        smbus.JumpLine = ConditionStep.jumpType.Type_Next;
                    }
                    if ((int)smbus.JumpLine > 60672 && (int)smbus.JumpLine <= 65280 
                        && row.Cells[(int)(row.DataGridView.Columns.IndexOf(this.colSmbusGoto))].Value!=null )  //Flag跳转时保存Flag名字
                    {
                        smbus.JumpLineName = row.Cells[(int)(row.DataGridView.Columns.IndexOf(this.colSmbusGoto))].Value.ToString();
                    }
                    // If the text does not parse as a long, TryParse leaves l at 0, so "abc" is
                    // saved as value 0 and no message is shown.
                    long l = 0;
                    long.TryParse(row.Cells[(int)(row.DataGridView.Columns.IndexOf(this.colSmbusCompareValue))].Value.ToString(), out l);
                    smbus.Value = l;           
                    smbus.Unit = SetDBCUnit(smbus.Name);
 
                    smbus.Comment = strSmbusCondComment;
                    // Every condition built here gets the _Logic type, whatever the grid shows.
                    smbus.GlobleType = ConditionStep.SetType._Logic;
                    listSmbusCnd.Add(smbus);
                }
                // The last saved condition may not jump to Type_End. Skipped blank-named rows do
                // not count, so this tests the last named row.
                if (listSmbusCnd.Count > 0 && listSmbusCnd[listSmbusCnd.Count - 1].JumpLine == ConditionStep.jumpType.Type_End)
                {
                    MessageBox.Show(Resource.canNotAndLastRow);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // An exception anywhere rejects the whole save, even if some conditions were
                // already built.
                LogFile.LogErr(ex.ToString());
                return false;
            }
            return true;
        }

        #endregion 从dataGridView上获取Smbus Condition数据
        #region 从dataGridView上获取Smbus 数据
        //从dataGridView上获取Smbus 数据
        public bool GetSmbusValue()
        {
            try
            {
                // The list is cleared only after validation, so when this returns false the step
                // keeps its SMBus conditions.
                List<SmbusCnd> listSmbusCnd = new List<SmbusCnd>();

                // The rows from GetRows go through full validation before _otherValue is touched.
                if (!this.GetSmbusCond(GetRows(this.dataGridViewSmbus.Rows), out listSmbusCnd))
                {
                    return false;
                }
                // Clear and AddRange replace the list contents rather than the list object, so any
                // other code holding this list sees the new conditions.
                this._otherValue.ListSmbusCnd.Clear();
                this._otherValue.ListSmbusCnd.AddRange(listSmbusCnd);
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }
        #endregion 从dataGridView上获取Smbus 数据

        /// <summary>
        /// Disposes the designer components container only on an explicit dispose, then lets the
        /// base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
