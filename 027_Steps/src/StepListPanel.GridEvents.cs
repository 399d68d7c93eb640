using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Common;

namespace Steps
{
    /// <summary>
    /// The members of the step list that its designer wires and its other files call but no file
    /// held: the row's step type, ID and count, the selection, the other-condition cell, the grid
    /// handlers (they hand on to OnCellBeginEdit, OnCellEndEdit, OnCellValidating, OnStepChange and
    /// ResetStepTypeComboBox) and the colourings of the step kinds that share another kind's rules.
    /// Column 0 holds the step ID, column 1 the step type (as the other files read them).
    /// </summary>
    public partial class StepListPanel
    {
        private const int StepIDColumn = 0;
        private const int StepTypeColumn = 1;

        #region 步次类型与编号

        /// <summary>
        /// A step type from its shown text; a custom name of the settings wins over the built-in one.
        /// </summary>
        private StepType.type GetStepType(string strStepType)
        {
            foreach (KeyValuePair<StepType.type, string> kv in _sysConfig.sysSet.DicStepStepTypeCustom)
            {
                if (kv.Value == strStepType)
                {
                    return kv.Key;
                }
            }
            return StepType.GetStepType(strStepType);
        }

        /// <summary>
        /// The text a step type is shown by in the type list: the settings' custom name, else the
        /// built-in one (GetStepType(string) reads it back).
        /// </summary>
        private new string Text(StepType.type t)
        {
            string custom;
            if (_sysConfig.sysSet.DicStepStepTypeCustom.TryGetValue(t, out custom) && !string.IsNullOrWhiteSpace(custom))
            {
                return custom;
            }
            return StepType.Text(t);
        }

        /// <summary>
        /// The type of the step in a row; an empty row or one out of range gives None.
        /// </summary>
        private StepType.type GetStepType(int nRow)
        {
            if (nRow < 0 || nRow >= dataGridView1.RowCount)
            {
                return StepType.type.None;
            }
            object value = dataGridView1.Rows[nRow].Cells[StepTypeColumn].Value;
            if (null == value || string.IsNullOrWhiteSpace(value.ToString()))
            {
                return StepType.type.None;
            }
            return GetStepType(value.ToString());
        }

        /// <summary>
        /// The row's type when it is a step the lower machine runs itself; None otherwise.
        /// </summary>
        private StepType.type GetZwjStepType(int nRow)
        {
            StepType.type t = GetStepType(nRow);
            return StepType.IsZwjStep(t) ? t : StepType.type.None;
        }

        /// <summary>
        /// The steps are the rows from the top that have a type, the end step included.
        /// </summary>
        public int GetStepCount()
        {
            int count = 0;
            for (int i = 0; i < dataGridView1.RowCount; i++)
            {
                StepType.type t = GetStepType(i);
                if (t == StepType.type.None)
                {
                    break;
                }
                count++;
                if (t == StepType.type.End)
                {
                    break;
                }
            }
            return count;
        }

        /// <summary>
        /// The ID of the step in a row: its place from 1; bDisplay gives the number the ID column
        /// shows (hidden control steps shift it).
        /// </summary>
        public int GetStepID(int nRow, bool bDisplay)
        {
            if (bDisplay && nRow >= 0 && nRow < dataGridView1.RowCount)
            {
                object value = dataGridView1.Rows[nRow].Cells[StepIDColumn].Value;
                int id;
                if (null != value && int.TryParse(value.ToString(), out id))
                {
                    return id;
                }
            }
            return nRow + 1;
        }

        public int GetStepID(int nRow)
        {
            return GetStepID(nRow, false);
        }

        /// <summary>
        /// Numbers the step rows from 1 in the ID column and blanks the rows after the last step.
        /// </summary>
        private void RefreshStepID()
        {
            int count = GetStepCount();
            for (int i = 0; i < dataGridView1.RowCount; i++)
            {
                dataGridView1.Rows[i].Cells[StepIDColumn].Value = i < count ? (object)(i + 1) : null;
            }
        }

        /// <summary>
        /// The selected rows a menu action applies to, in grid order, up to the end step; the end
        /// step itself only with bEndStepEnable (insert before it).
        /// </summary>
        private List<DataGridViewRow> GetSelectedRow(bool bEndStepEnable)
        {
            List<DataGridViewRow> list = new List<DataGridViewRow>();
            for (int i = 0; i < dataGridView1.RowCount; i++)
            {
                DataGridViewRow row = dataGridView1.Rows[i];
                StepType.type t = GetStepType(i);
                if (row.Selected && (t != StepType.type.End || bEndStepEnable))
                {
                    list.Add(row);
                }
                if (t == StepType.type.End)
                {
                    break;
                }
            }
            return list;
        }

        /// <summary>
        /// Empties a row's values (the step type goes with its values when it changes).
        /// </summary>
        private void ClearStepValue(int nRow)
        {
            if (nRow < 0 || nRow >= dataGridView1.RowCount)
            {
                return;
            }
            for (int col = 0; col < dataGridView1.Columns.Count; col++)
            {
                if (col == StepTypeColumn || col == StepIDColumn)
                {
                    continue;
                }
                dataGridView1.Rows[nRow].Cells[col].Value = null;
                dataGridView1.Rows[nRow].Cells[col].ToolTipText = string.Empty;
            }
        }

        /// <summary>
        /// The other-condition cell holds its OtherValue and shows the summary, with every
        /// condition in the tooltip.
        /// </summary>
        private void SetOtherValueDisplay(DataGridViewCell cell, OtherValue otherValue)
        {
            if (null == cell)
            {
                return;
            }
            cell.Value = otherValue;
            cell.ToolTipText = null == otherValue ? string.Empty : otherValue.Text();
        }

        #endregion

        #region dataGridView1 事件

        private void dataGridView1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            OnCellBeginEdit(sender, e);
        }

        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            OnCellEndEdit(sender, e);
        }

        private void dataGridView1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            OnCellValidating(sender, e);
        }

        /// <summary>
        /// A changed value marks the list changed and tells the editor; a changed type rebuilds the
        /// row (OnStepChange).
        /// </summary>
        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (_isLoading || e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex == StepTypeColumn)
            {
                OnStepChange(sender, e);
            }
            _isStepChanged = true;
            if (null != ValueChanged)
            {
                ValueChanged(this, EventArgs.Empty);
            }
        }

        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (null != dataGridView1.CurrentCell && dataGridView1.CurrentCell.ColumnIndex == StepTypeColumn)
            {
                ResetStepTypeComboBox(sender, e);
            }
        }

        /// <summary>
        /// A value the grid cannot take (an item no longer in a list) is dropped, not shown as an
        /// error box per cell.
        /// </summary>
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        /// <summary>
        /// The current row's step is announced to the editor (the other panels show its values).
        /// </summary>
        private void dataGridView1_CurrentCellChanged(object sender, EventArgs e)
        {
            if (null == dataGridView1.CurrentCell)
            {
                return;
            }
            _currStepID = GetStepID(dataGridView1.CurrentCell.RowIndex, true);
        }

        /// <summary>
        /// One click on a type or list cell opens its list at once.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || !_enableEdit)
            {
                return;
            }
            DataGridViewCell cell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (!cell.ReadOnly && cell is DataGridViewComboBoxCell)
            {
                dataGridView1.BeginEdit(true);
                ComboBox cbo = dataGridView1.EditingControl as ComboBox;
                if (null != cbo)
                {
                    cbo.DroppedDown = true;
                }
            }
        }

        /// <summary>
        /// A double click on the other-condition cell opens it for editing (BeginEdit hands it to
        /// OnCellBeginEdit, which opens the conditions window).
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || !_enableEdit)
            {
                return;
            }
            if (null != _colOther && e.ColumnIndex == _colOther.Index && e.RowIndex < GetStepCount())
            {
                dataGridView1.CurrentCell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
                dataGridView1.BeginEdit(true);
            }
        }

        /// <summary>
        /// A click below the last row ends the edit (the value goes into the list).
        /// </summary>
        private void dataGridView1_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (dataGridView1.RowCount <= 0)
                {
                    return;
                }
                Rectangle rect = dataGridView1.GetRowDisplayRectangle(dataGridView1.RowCount - 1, false);
                if (rect.Bottom > 0 && e.Y > rect.Bottom)
                {
                    dataGridView1.CurrentCell = null;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #endregion

        #region 行颜色

        /// <summary>
        /// Colours a row by the rules of another kind, then gives it its own kind's colour.
        /// </summary>
        private void RecolourAs(DataGridViewRow row, StepType.type from, StepType.type to)
        {
            Color fromColor = GetBackColor(from);
            Color toColor = GetBackColor(to);
            foreach (DataGridViewCell cell in row.Cells)
            {
                if (cell.Style.BackColor == fromColor)
                {
                    cell.Style.BackColor = toColor;
                }
            }
        }

        /// <summary>
        /// Constant-voltage discharge: the fields of a constant-voltage charge.
        /// </summary>
        private void InitStepBackgroundColorCVDChg(DataGridViewRow row)
        {
            InitStepBackgroundColorCVChg(row);
            RecolourAs(row, StepType.type.CV_CHG, StepType.type.CV_DC);
        }

        /// <summary>
        /// Constant-current constant-voltage discharge: the fields of the CC-CV charge.
        /// </summary>
        private void InitStepBackgroundColorCCCVDChg(DataGridViewRow row)
        {
            InitStepBackgroundColorCCCVChg(row);
            RecolourAs(row, StepType.type.CC_CV_CHG, StepType.type.CC_CV_DC);
        }

        /// <summary>
        /// Constant-power constant-voltage charge: the fields of the CC-CV charge.
        /// </summary>
        private void InitStepBackgroundColorPCCCVChg(DataGridViewRow row)
        {
            InitStepBackgroundColorCCCVChg(row);
            RecolourAs(row, StepType.type.CC_CV_CHG, StepType.type.PCC_CV_CHG);
        }

        /// <summary>
        /// Open-circuit voltage: the fields of a rest (time, voltage bounds, recording).
        /// </summary>
        private void InitStepBackgroundColorOcv(DataGridViewRow row)
        {
            InitStepBackgroundColorRest(row);
            RecolourAs(row, StepType.type.REST_T, StepType.type.OCV);
        }

        /// <summary>
        /// Steps edited in their own window (control, sub step, follow and the control-type steps):
        /// the type can be changed and the other-condition cell opens the window; the rest is off.
        /// </summary>
        private void InitStepBackgroundColorWindowStep(DataGridViewRow row, StepType.type t)
        {
            Color color = GetBackColor(t);
            for (int i = 0; i < dataGridView1.Columns.Count; i++)
            {
                DataGridViewCell cell = row.Cells[i];
                if (i == StepTypeColumn)
                {
                    cell.ReadOnly = !_enableEdit;
                    cell.Style.BackColor = color;
                }
                else if (null != _colOther && i == _colOther.Index)
                {
                    cell.ReadOnly = true;
                    cell.Style.BackColor = color;
                }
                else
                {
                    cell.ReadOnly = true;
                    cell.Style.BackColor = _disableColor;
                }
            }
        }

        private void InitStepBackgroundColorCtrl(DataGridViewRow row)
        {
            InitStepBackgroundColorWindowStep(row, StepType.type.CTRL);
        }

        private void InitStepBackgroundColorSubStep(DataGridViewRow row)
        {
            InitStepBackgroundColorWindowStep(row, StepType.type.SUB_STEP);
        }

        private void InitStepBackgroundColorFollow(DataGridViewRow row)
        {
            InitStepBackgroundColorWindowStep(row, StepType.type.FOLLOW);
        }

        private void InitStepBackgroundColorCtrlTypeStep(DataGridViewRow row, StepType.type nType)
        {
            InitStepBackgroundColorWindowStep(row, nType);
        }

        #endregion
    }
}
