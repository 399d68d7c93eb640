/*
 * Shows every PLC status type of the configured PLC model as a grid row and writes the user's
 * choices back into the _configPlus object. LoadPageWnd fills the grid from the saved status list
 * and custom titles, and rowAdd formats each row. The grid then holds the working state until
 * Check clears and rebuilds _configPlus's status list, custom titles, signal lists and display
 * list from the rows in their current order. The up and down buttons reorder rows by swapping cell
 * contents, and double-clicking an edit cell opens an editor for that row's signal list. Preview
 * and validation both call Check first, so they see the grid as it is now.
 */
#region using

using AutoLineLogistics.Offer.Other;
using AutoLineLogistics.Offer.Plc;
using Common;
using AutoLinePlusConfig = Common.AutoLinePlusConfig;
using CommonCtrl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

#endregion

namespace BTS.MiniCellPlus.Config
{
    public partial class _SignalFieldWnd : PageBasisWnd
    {
        public _SignalFieldWnd()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Runs Check to copy the grid into _configPlus. Check returns true whenever it finishes,
        /// so a false result here comes from an exception, which is logged and shown in a message
        /// box.
        /// </summary>
        public override bool VerifyParameIsLegal()
        {
            try
            {
                if (!Check())
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        public override void ShowHide()
        {
        }
        /// <summary>
        /// Rebuilds the grid from scratch. The saved, selected status types come first in their
        /// saved order, and every other type of the PLC model is appended after them.
        /// </summary>
        public override void LoadPageWnd()
        {
            dataGridViewSignalField.Rows.Clear();
            PlcStatus.type[] allsignaltype = new PlcStatus.type[] { };
            PlcStatus.type[] mergesignaltype = new PlcStatus.type[] { };
            // Both arrays are filled by reference for the configured PLC type; only allsignaltype
            // is used below.
            FixStatusMenuHead.GetStatusAndmergeStatus(_configPlus.devPlcType, ref allsignaltype, ref mergesignaltype);

            // When devPlcType is 2, ToAgvPos is added to the saved list if it is missing. This
            // happens for nMiniCellPlusType 1 with bTheAgvPlc set, or for types other than 1, 2
            // and 3 when the line number is 57. Types 2 and 3 add nothing.
            if (2 == (int)_configPlus.devPlcType)
            {
                if (1 == _configPlus.nMiniCellPlusType)
                {
                    // MiniCell-型
                    if (_configPlus.bTheAgvPlc && !_configPlus.listPlcStatustype.Contains(PlcStatus.type.ToAgvPos))
                    {
                        // ToAgvPos的状态与飞达处于同一局号
                        _configPlus.listPlcStatustype.Add(PlcStatus.type.ToAgvPos);
                    }
                }
                else if (2 == _configPlus.nMiniCellPlusType || 3 == _configPlus.nMiniCellPlusType)
                {
                    // MiniCell+型
                }
                else
                {
                    if (57 == AutoLine_Ch_Info._LNO && !_configPlus.listPlcStatustype.Contains(PlcStatus.type.ToAgvPos))
                    {
                        // ToAgvPos的状态与飞达处于同一局号
                        _configPlus.listPlcStatustype.Add(PlcStatus.type.ToAgvPos);
                    }
                }
            }

            bool bSelect;
            // Saved types become checked rows, so their order in listPlcStatustype fixes the top
            // of the grid.
            foreach (PlcStatus.type item in _configPlus.listPlcStatustype)
            {
                int nRows = dataGridViewSignalField.Rows.Add();
                rowAdd(nRows, item, true);
            }

            // An empty saved list means nothing has been chosen yet, so every remaining row starts
            // checked; otherwise they start unchecked. The list is tested after the ToAgvPos step
            // above, so an added ToAgvPos counts as a saved entry.
            bSelect = false;
            if (_configPlus.listPlcStatustype.Count< 1)
            {
                // 第一次进来的时候
                bSelect = true;
            }

            foreach (PlcStatus.type item in allsignaltype)
            {
                // Contains skips types already shown above, so no type gets two rows.
                if (!_configPlus.listPlcStatustype.Contains(item))
                {
                    int nRows = dataGridViewSignalField.Rows.Add();
                    rowAdd(nRows, item, bSelect);
                }
            }
        }
        /// <summary>
        /// Fills row nRows for type t. bSelect is the initial check state for types outside
        /// PlcStatus.NeedTreatment.
        /// </summary>
        private void rowAdd(int nRows, PlcStatus.type t, bool bSelect)
        {
            // NeedTreatment types are forced checked, read-only and gray, so the user cannot
            // deselect them.
            if (PlcStatus.NeedTreatment.Contains(t))
            {
                dataGridViewSignalField.Rows[nRows].Cells[colSelect.Index].Value = true;
                dataGridViewSignalField.Rows[nRows].Cells[colSelect.Index].ReadOnly = true;
                dataGridViewSignalField.Rows[nRows].Cells[colSelect.Index].Style.BackColor = System.Drawing.Color.Gray;
            }
            else
            {
                dataGridViewSignalField.Rows[nRows].Cells[colSelect.Index].Value = bSelect;
                dataGridViewSignalField.Rows[nRows].Cells[colSelect.Index].ReadOnly = false;
                dataGridViewSignalField.Rows[nRows].Cells[colSelect.Index].Style.BackColor = System.Drawing.Color.White;
            }
            dataGridViewSignalField.Rows[nRows].Cells[colstatuetype.Index].Value = t;

            dataGridViewSignalField.Rows[nRows].Cells[colStateDef.Index].Value = PlcStatus.Text(t);

            // A missing custom title shows as an empty string, which Check treats as no title.
            dataGridViewSignalField.Rows[nRows].Cells[colCustomTitle.Index].Value = _configPlus.dicPlcStatusCustomTitle.ContainsKey(t) ? _configPlus.dicPlcStatusCustomTitle[t] : "";

            // 特殊处理的不能编辑
            if (PlcStatus.SpecialTreatment.Contains(t))
            {
                // The method returns before colValues is set, leaving it null. As a result, Check
                // stores no signal list for this type.
                dataGridViewSignalField.Rows[nRows].Cells[colEdit.Index].Value = "特殊";
                dataGridViewSignalField.Rows[nRows].Cells[colEdit.Index].Style.BackColor = System.Drawing.Color.Gray;
                return;
            }

            //////////////////////////////////////////
            // 有配置信息
            List<AutoLinePlusConfig.PlcStateSignal> l = new List<AutoLinePlusConfig.PlcStateSignal>();
            // A saved signal list for t is shown if one exists; otherwise the list from
            // Other.GetDefaultListPlcStateSignal is used.
            if (_configPlus.dicplcStatusSignalField.ContainsKey(t))
            {
                l = _configPlus.dicplcStatusSignalField[t];
            }
            else
            {
                l = Other.GetDefaultListPlcStateSignal();
            }
            // The edit column shows the elements' ToString results joined by ';'. The hidden
            // colValues cell keeps the list object that Check and the editor read.
            dataGridViewSignalField.Rows[nRows].Cells[colEdit.Index].Value = string.Join(";", l);
            dataGridViewSignalField.Rows[nRows].Cells[colValues.Index].Value = l;
        }
        public override void SaveParame()
        {
        }
        /// <summary>
        /// Check writes the grid into _configPlus first, so the preview shows the current rows,
        /// including edits not yet saved.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            if (!Check())
            {
                return;
            }
            _SignalFieldWnd_PreView preview = new _SignalFieldWnd_PreView();
            preview.dicplcStatusSignalField = _configPlus.dicplcStatusSignalField;
            preview.ShowDialog();
        }
        /// <summary>
        /// Clears the status list, custom titles and signal-list dictionary of _configPlus and
        /// refills them from each grid row in display order. It then copies the selected list into
        /// listPlcStatusDisplay.
        /// </summary>
        private bool Check()
        {
            _configPlus.dicplcStatusSignalField.Clear();
            _configPlus.dicPlcStatusCustomTitle.Clear();
            _configPlus.listPlcStatustype.Clear();
            // colstatuetype and colSelect are cast directly, relying on rowAdd having set both on
            // every row.
            foreach (DataGridViewRow item in dataGridViewSignalField.Rows)
            {
                // 状态类型
                PlcStatus.type t = (PlcStatus.type)item.Cells[colstatuetype.Index].Value;

                // 自定义状态名
                string sCustomTitle = item.Cells[colCustomTitle.Index].EditedFormattedValue.ToString();
                // EditedFormattedValue includes text still being typed in the active cell, so a
                // title not yet committed is saved too. Whitespace-only titles are dropped.
                if (!string.IsNullOrWhiteSpace(sCustomTitle))
                {
                    _configPlus.dicPlcStatusCustomTitle[t] = sCustomTitle;
                }

                List<AutoLinePlusConfig.PlcStateSignal> l = item.Cells[colValues.Index].Value as List<AutoLinePlusConfig.PlcStateSignal>;
                // Rows of SpecialTreatment types carry no list and so get no entry in
                // dicplcStatusSignalField.
                if (l != null)
                {
                    _configPlus.dicplcStatusSignalField[t] = l;
                }

                // Only checked rows enter listPlcStatustype, in grid order, which is the order
                // LoadPageWnd restores next time.
                if ((bool)item.Cells[colSelect.Index].Value)
                {
                    _configPlus.listPlcStatustype.Add(t);
                }
            }

            _configPlus.listPlcStatusDisplay.Clear();
            _configPlus.listPlcStatusDisplay.AddRange(_configPlus.listPlcStatustype);

            return true;
        }
        /// <summary>
        /// Opens the signal-list editor when the current cell is in the edit column, skipping
        /// SpecialTreatment types.
        /// </summary>
        private void dataGridViewSignalField_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DataGridViewCell c = dataGridViewSignalField.CurrentCell;
            if (c == null)
            {
                return;
            }

            // 编辑列
            if (c.ColumnIndex == colEdit.Index)
            {
                // 状态类型
                object t = dataGridViewSignalField.Rows[c.RowIndex].Cells[colstatuetype.Index].Value;
                if (t != null)
                {
                    // 特殊处理的不能编辑
                    PlcStatus.type ps = (PlcStatus.type)t;
                    if (PlcStatus.SpecialTreatment.Contains(ps))
                    {
                        return;
                    }
                }

                _SignalFieldWnd_Edit p = new _SignalFieldWnd_Edit();
                // The editor receives the row's colValues list. On OK, its listPlcStateSignal
                // replaces that cell and the visible joined text is rebuilt.
                p.listPlcStateSignal = dataGridViewSignalField.Rows[c.RowIndex].Cells[colValues.Index].Value as List<AutoLinePlusConfig.PlcStateSignal>;
                if (p.ShowDialog() == DialogResult.OK)
                {
                    dataGridViewSignalField.Rows[c.RowIndex].Cells[colValues.Index].Value = p.listPlcStateSignal;
                    c.Value = string.Join(";", p.listPlcStateSignal);
                }
            }
        }

        /// <summary>
        /// Moves the current row up one place by swapping every column, plus the edit cell's style,
        /// with the row above. For example, a current cell in row 3 swaps rows 3 and 2 and then
        /// moves to row 2 in the same column.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridView dv = dataGridViewSignalField;
                if (dv.CurrentCell == null || dv.CurrentCell.RowIndex == 0)
                {
                    return;
                }
                int curRow = dv.CurrentCell.RowIndex - 1;
                // rowUp holds the current row and rowDown the row above it.
                DataGridViewRow rowUp = dv.Rows[curRow + 1];
                DataGridViewRow rowDown = dv.Rows[curRow];
                PlcStatus.type t1 = (PlcStatus.type)rowUp.Cells[colstatuetype.Index].Value;
                PlcStatus.type t2 = (PlcStatus.type)rowDown.Cells[colstatuetype.Index].Value;
                // If either row holds a NeedTreatment type the swap is refused, which keeps those
                // forced rows in place.
                if (PlcStatus.NeedTreatment.Contains(t1) || PlcStatus.NeedTreatment.Contains(t2))
                {
                    // 前几列位置固定，不可移动
                    MessageBox.Show("前几列位置固定不可移动");
                    return;
                }

                bool bool_temp = (bool)rowDown.Cells[colSelect.Index].Value;
                object o1 = rowDown.Cells[colStateDef.Index].Value;
                object o2 = rowDown.Cells[colCustomTitle.Index].Value;
                object o3 = rowDown.Cells[colEdit.Index].Value;
                object o5 = rowDown.Cells[colValues.Index].Value;
                // Only the edit cell's style is swapped. Select cells need no style swap because
                // NeedTreatment rows, the only gray read-only ones, never reach this point.
                DataGridViewCellStyle dataGridViewCellStyle = rowDown.Cells[colEdit.Index].Style;

                rowDown.Cells[colSelect.Index].Value = rowUp.Cells[colSelect.Index].Value;
                rowDown.Cells[colstatuetype.Index].Value = rowUp.Cells[colstatuetype.Index].Value;
                rowDown.Cells[colStateDef.Index].Value = rowUp.Cells[colStateDef.Index].Value;
                rowDown.Cells[colCustomTitle.Index].Value = rowUp.Cells[colCustomTitle.Index].Value;
                rowDown.Cells[colEdit.Index].Value = rowUp.Cells[colEdit.Index].Value;
                rowDown.Cells[colValues.Index].Value = rowUp.Cells[colValues.Index].Value;
                rowDown.Cells[colEdit.Index].Style = rowUp.Cells[colEdit.Index].Style;

                rowUp.Cells[colSelect.Index].Value = bool_temp;
                rowUp.Cells[colstatuetype.Index].Value = t2;
                rowUp.Cells[colStateDef.Index].Value = o1;
                rowUp.Cells[colCustomTitle.Index].Value = o2;
                rowUp.Cells[colEdit.Index].Value = o3;
                rowUp.Cells[colValues.Index].Value = o5;
                rowUp.Cells[colEdit.Index].Style = dataGridViewCellStyle;

                // The current cell follows the moved data to its new row.
                dv.CurrentCell = rowDown.Cells[dv.CurrentCell.ColumnIndex];
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("_SignalFieldWnd.btnUp_Click {0}", ex.ToString()));
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Mirror of btnUp_Click that swaps the current row with the one below. A current cell in
        /// row 3 swaps rows 3 and 4 and then moves to row 4; the last row cannot move down.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridView dv = dataGridViewSignalField;
                if (dv.CurrentCell == null || dv.CurrentCell.RowIndex >= (dv.RowCount - 1))
                {
                    return;
                }
                int curRow = dv.CurrentCell.RowIndex + 1;
                // Here rowUp is the current row and rowDown the row below it.
                DataGridViewRow rowUp = dv.Rows[curRow - 1];
                DataGridViewRow rowDown = dv.Rows[curRow];
                PlcStatus.type t1 = (PlcStatus.type)rowUp.Cells[colstatuetype.Index].Value;
                PlcStatus.type t2 = (PlcStatus.type)rowDown.Cells[colstatuetype.Index].Value;
                if (PlcStatus.NeedTreatment.Contains(t1) || PlcStatus.NeedTreatment.Contains(t2))
                {
                    // 前几列位置固定，不可移动
                    MessageBox.Show("前几列位置固定不可移动");
                    return;
                }

                bool bool_temp = (bool)rowDown.Cells[colSelect.Index].Value;
                object o1 = rowDown.Cells[colStateDef.Index].Value;
                object o2 = rowDown.Cells[colCustomTitle.Index].Value;
                object o3 = rowDown.Cells[colEdit.Index].Value;
                object o5 = rowDown.Cells[colValues.Index].Value;
                DataGridViewCellStyle dataGridViewCellStyle = rowDown.Cells[colEdit.Index].Style;

                rowDown.Cells[colSelect.Index].Value = rowUp.Cells[colSelect.Index].Value;
                rowDown.Cells[colstatuetype.Index].Value = rowUp.Cells[colstatuetype.Index].Value;
                rowDown.Cells[colStateDef.Index].Value = rowUp.Cells[colStateDef.Index].Value;
                rowDown.Cells[colCustomTitle.Index].Value = rowUp.Cells[colCustomTitle.Index].Value;
                rowDown.Cells[colEdit.Index].Value = rowUp.Cells[colEdit.Index].Value;
                rowDown.Cells[colValues.Index].Value = rowUp.Cells[colValues.Index].Value;
                rowDown.Cells[colEdit.Index].Style = rowUp.Cells[colEdit.Index].Style;

                rowUp.Cells[colSelect.Index].Value = bool_temp;
                rowUp.Cells[colstatuetype.Index].Value = t2;
                rowUp.Cells[colStateDef.Index].Value = o1;
                rowUp.Cells[colCustomTitle.Index].Value = o2;
                rowUp.Cells[colEdit.Index].Value = o3;
                rowUp.Cells[colValues.Index].Value = o5;
                rowUp.Cells[colEdit.Index].Style = dataGridViewCellStyle;

                dv.CurrentCell = rowDown.Cells[dv.CurrentCell.ColumnIndex];
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("_SignalFieldWnd.btnDown_Click {0}", ex.ToString()));
                MessageBox.Show(ex.Message);
            }
        }
    }
}
