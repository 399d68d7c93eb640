/*
 * Lets the user choose which barcode CSV fields of an AutoLineConfigPlus are used, in what order,
 * and with what custom header, column weight and row content interval. On load, the configured
 * fields fill the grid first as checked rows, followed by every other field as unchecked rows. The
 * up and down buttons reorder by swapping a row's contents with its neighbour, using the grid and
 * column indexes that GetCurrTabdtgv supplies. Pressing OK validates every row, then rewrites the
 * config's list and three dictionaries from the grid in row order; Cancel closes without touching
 * the config.
 */
using Common;
using Common.AutoLinePlusConfig;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Interface.EntryInterface
{
    public partial class mebPlusConfig_FullModeWnd : Form
    {
        //自动下线Plus配置

        private AutoLineConfigPlus _configPlus;

        public mebPlusConfig_FullModeWnd(AutoLineConfigPlus configPlus)
        {
            InitializeComponent();
            Icon = ProgramImage.Icon;

            // btnOK_Click edits the list and dictionaries reached through this field in place, so
            // the caller sees the result through its own object and nothing is returned.
            _configPlus = configPlus;
         }

        /// <summary>
        /// 取消按钮
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Nothing is written back here; the config is only changed in btnOK_Click.
            this.Close();
        }

        private void mebPlusConfig_FullModeWnd_Load(object sender, EventArgs e)
        {
            // Each row's value cell holds a mebPlusEnum wrapping the field, so the grid shows
            // whatever text that object formats to; btnOK_Click turns that text back into a field
            // with TextToBarCsv.
            Func<mebPlusEnum.BarCsv, object> funcObj = (mebPlusEnum.BarCsv t) =>
            {
                return new mebPlusEnum() { T = t };
            };

            // A field with no stored title gets an empty header, and one with no stored weight or
            // interval gets 1, which is the minimum btnOK_Click accepts, so a row filled from
            // defaults passes validation unchanged.
            Func<mebPlusEnum.BarCsv, string> funcStr = (mebPlusEnum.BarCsv t) =>
            {
                string sTitle = "";
                if (_configPlus.DicBarCsvDisplayTitle.ContainsKey(t))
                {
                    sTitle = _configPlus.DicBarCsvDisplayTitle[t];
                }
                return sTitle;
            };

            Func<mebPlusEnum.BarCsv, int> funcPercentage = (mebPlusEnum.BarCsv t) =>
            {
                int nPercentage = 1;
                if (_configPlus.DicPercentageBarCsv.ContainsKey(t))
                {
                    nPercentage = _configPlus.DicPercentageBarCsv[t];
                }
                return nPercentage;
            };

            Func<mebPlusEnum.BarCsv, int> funcContentInterval = (mebPlusEnum.BarCsv t) =>
            {
                int nContentInterval = 1;
                if (_configPlus.DicContentInterval.ContainsKey(t))
                {
                    nContentInterval = _configPlus.DicContentInterval[t];
                }
                return nContentInterval;
            };

            // Column positions are passed as indexes read from the designer columns, so the helper
            // does not depend on their order in the grid.
            this.InitDataGridView<mebPlusEnum.BarCsv>(dataGridViewEnterBarcodeForm, _configPlus.listBarCsv, mebPlusEnum.BarCsvAll.ToList(), funcObj,
                colChlInfoIndex.Index, colChlInfoCheck.Index, colChlInfoValue.Index, colChlInfoTitleCustom.Index, colPercentage.Index, colContentInterval.Index,
                funcStr, funcPercentage, funcContentInterval);
        }

        /// <summary>
        /// Fills the grid in two passes: first every configured item, checked, in configured order,
        /// then each item of the full list not already configured, unchecked, in the full list's
        /// order. For example, configured [B, A] with full list [A, B, C] gives rows B (1,
        /// checked), A (2, checked), C (3, unchecked). A duplicate in the configured list yields a
        /// duplicate row.
        /// </summary>
        private void InitDataGridView<T>(DataGridView dataGridView, List<T> listT_config, List<T> listT_All, Func<T, object> funcObj,
            int nIndex, int nCheck, int nValue, int nCustom, int nPercentage, int nContentInterval, Func<T, string> funcStr, Func<T, int> funcPercentage, Func<T, int> funcContentInterval)
        {
            //配置的列表
            foreach (T obj in listT_config)
            {
                dataGridView.Rows.Add();
                // The new row can be taken as the last row because AllowUserToAddRows is false, so
                // no blank new-row line sits at the end of the grid.
                DataGridViewRow row = dataGridView.Rows[dataGridView.RowCount - 1];
                row.Cells[nIndex].Value = row.Index + 1;
                row.Cells[nCheck].Value = true;
                row.Cells[nValue].Value = funcObj(obj);
                row.Cells[nCustom].Value = funcStr(obj);
                row.Cells[nPercentage].Value = funcPercentage(obj);
                row.Cells[nContentInterval].Value = funcContentInterval(obj);
            }

            //补充所有列表
            foreach (T obj in listT_All)
            {
                // Contains uses the item's default equality, so a field already added as checked
                // in the first pass is not added again as unchecked.
                if (!listT_config.Contains(obj))
                {
                    dataGridView.Rows.Add();
                    DataGridViewRow row = dataGridView.Rows[dataGridView.RowCount - 1];
                    row.Cells[nIndex].Value = row.Index + 1;
                    row.Cells[nCheck].Value = false;
                    row.Cells[nValue].Value = funcObj(obj);
                    row.Cells[nCustom].Value = funcStr(obj);
                    row.Cells[nPercentage].Value = funcPercentage(obj);
                    row.Cells[nContentInterval].Value = funcContentInterval(obj);
                }
            }
        }

        /// <summary>
        /// Moves the current row up by swapping every cell except the index cell with the row
        /// above; the index column stays put, so numbering remains 1..n. With no current cell, or
        /// on the first row, nothing happens. Any exception is written to the log rather than
        /// shown.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridView dtgv = null;
                int colCheckIndex = 0, colValueIndex = 0, colCustomIndex = 0, colPercentageIndex = 0, colContentIntervalIndex = 0;
                if (!GetCurrTabdtgv(out dtgv, out colCheckIndex, out colValueIndex, out colCustomIndex, out colPercentageIndex, out colContentIntervalIndex)) return;

                if (dtgv.CurrentCell == null || dtgv.CurrentCell.RowIndex == 0) return;
                DataGridViewRow row1 = dtgv.Rows[dtgv.CurrentCell.RowIndex];
                DataGridViewRow row2 = dtgv.Rows[dtgv.CurrentCell.RowIndex - 1];
                // The row above's values are saved first because the next five assignments
                // overwrite them before they are written into the current row.
                bool bCheadk = (bool)row2.Cells[colCheckIndex].Value;
                object obValue = row2.Cells[colValueIndex].Value;
                object obCustom = row2.Cells[colCustomIndex].Value;
                object obPercentage = row2.Cells[colPercentageIndex].Value;
                object obContentInterval = row2.Cells[colContentIntervalIndex].Value;
                row2.Cells[colCheckIndex].Value = row1.Cells[colCheckIndex].Value;
                row2.Cells[colValueIndex].Value = row1.Cells[colValueIndex].Value;
                row2.Cells[colCustomIndex].Value = row1.Cells[colCustomIndex].Value;
                row2.Cells[colPercentageIndex].Value = row1.Cells[colPercentageIndex].Value;
                row2.Cells[colContentIntervalIndex].Value = row1.Cells[colContentIntervalIndex].Value;
                row1.Cells[colCheckIndex].Value = bCheadk;
                row1.Cells[colValueIndex].Value = obValue;
                row1.Cells[colCustomIndex].Value = obCustom;
                row1.Cells[colPercentageIndex].Value = obPercentage;
                row1.Cells[colContentIntervalIndex].Value = obContentInterval;
                // The current cell follows the moved content to its new row, in the same column,
                // so repeated clicks keep moving the same field.
                dtgv.CurrentCell = row2.Cells[dtgv.CurrentCell.ColumnIndex];
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("mebPlusConfig_FullModeWnd.btnUp_Click {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Mirror of btnUp_Click: swaps with the row below and returns on the last row, where
        /// RowIndex &gt;= RowCount - 1.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridView dtgv = null;
                int colCheckIndex = 0, colValueIndex = 0, colCustomIndex = 0, colPercentageIndex = 0, colContentIntervalIndex = 0;
                if (!GetCurrTabdtgv(out dtgv, out colCheckIndex, out colValueIndex, out colCustomIndex, out colPercentageIndex, out colContentIntervalIndex)) return;

                if (dtgv.CurrentCell == null || dtgv.CurrentCell.RowIndex >= dtgv.RowCount - 1) return;
                DataGridViewRow row1 = dtgv.Rows[dtgv.CurrentCell.RowIndex];
                DataGridViewRow row2 = dtgv.Rows[dtgv.CurrentCell.RowIndex + 1];
                bool bCheadk = (bool)row2.Cells[colCheckIndex].Value;
                object obValue = row2.Cells[colValueIndex].Value;
                object obCustom = row2.Cells[colCustomIndex].Value;
                object obPercentage = row2.Cells[colPercentageIndex].Value;
                object obContentInterval = row2.Cells[colContentIntervalIndex].Value;
                row2.Cells[colCheckIndex].Value = row1.Cells[colCheckIndex].Value;
                row2.Cells[colValueIndex].Value = row1.Cells[colValueIndex].Value;
                row2.Cells[colCustomIndex].Value = row1.Cells[colCustomIndex].Value;
                row2.Cells[colPercentageIndex].Value = row1.Cells[colPercentageIndex].Value;
                row2.Cells[colContentIntervalIndex].Value = row1.Cells[colContentIntervalIndex].Value;
                row1.Cells[colCheckIndex].Value = bCheadk;
                row1.Cells[colValueIndex].Value = obValue;
                row1.Cells[colCustomIndex].Value = obCustom;
                row1.Cells[colPercentageIndex].Value = obPercentage;
                row1.Cells[colContentIntervalIndex].Value = obContentInterval;
                dtgv.CurrentCell = row2.Cells[dtgv.CurrentCell.ColumnIndex];
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("mebPlusConfig_FullModeWnd.btnDown_Click {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Always hands back the single barcode grid with the indexes of its check, value, custom
        /// title, weight and interval columns; it returns false only if that grid field is null, in
        /// which case both move handlers do nothing.
        /// </summary>
        private bool GetCurrTabdtgv(out DataGridView dtgv, out int colCheckIndex, out int colValueIndex, out int colCustomIndex, out int colPercentageIndex, out int colContentIntervalIndex)
        {
            dtgv = null;
            colCheckIndex = 0;
            colValueIndex = 0;
            colCustomIndex = 0;
            colPercentageIndex = 0;

            dtgv = dataGridViewEnterBarcodeForm;
            colCheckIndex = colChlInfoCheck.Index;
            colValueIndex = colChlInfoValue.Index;
            colCustomIndex = colChlInfoTitleCustom.Index;
            colPercentageIndex = colPercentage.Index;
            colContentIntervalIndex = colContentInterval.Index;
            if (dtgv == null) return false;

            return true;
        }

        /// <summary>
        /// 确定按钮
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Once every row has passed the checks, the lists are cleared and then rebuilt from
            // every grid row, so the grid is the only source of what gets saved. Rows are read top
            // to bottom, and that order becomes the saved column order.
            List<Action> listApply = new List<Action>();

            foreach (DataGridViewRow row in dataGridViewEnterBarcodeForm.Rows)
            {
                bool bCheck = (bool)row.Cells[colChlInfoCheck.Index].Value;
                // EditedFormattedValue is read so that a cell still being edited when OK is
                // pressed counts with the text typed into it.
                mebPlusEnum.BarCsv Value = mebPlusEnum.TextToBarCsv(row.Cells[colChlInfoValue.Index].EditedFormattedValue.ToString());
                string sTitle = row.Cells[colChlInfoTitleCustom.Index].EditedFormattedValue.ToString();

                int nPercentage = 0;
                // The weight must parse as a whole number of at least 1; text such as "0", "-2" or
                // "1.5" shows a message and returns before anything is cleared, so the config
                // keeps its earlier contents and the window stays open.
                bool bPercentage = int.TryParse(row.Cells[colPercentage.Index].EditedFormattedValue.ToString(), out nPercentage);
                if (!bPercentage)
                {
                    MessageBox.Show("手动录入条码配置界面，录入条码表格,列百分比不能为非整数类型");
                    return;
                }
                else if (nPercentage < 1)
                {
                    MessageBox.Show("手动录入条码配置界面，录入条码表格,列百分比不能为小于1");
                    return;
                }


                int nContentInterval = 0;
                // The row content interval follows the same rule as the weight: a whole number of
                // at least 1.
                bool bContentInterval = int.TryParse(row.Cells[colContentInterval.Index].EditedFormattedValue.ToString(), out nContentInterval);
                if (!bContentInterval)
                {
                    MessageBox.Show("手动录入条码配置界面，录入条码表格,行内容间隔不能为非整数类型");
                    return;
                }
                else if (nContentInterval < 1)
                {
                    MessageBox.Show("手动录入条码配置界面，录入条码表格,行内容间隔不能为小于1");
                    return;
                }


                // The write is queued rather than done now, so a later row that fails validation
                // cannot leave the config half rewritten. Unchecked rows still store their title,
                // weight and interval, so those settings survive while the field is left out of
                // the list.
                listApply.Add(() =>
                {
                if (bCheck)
                {
                    this._configPlus.listBarCsv.Add(Value);
                }

                this._configPlus.DicBarCsvDisplayTitle[Value] = sTitle;

                this._configPlus.DicPercentageBarCsv[Value] = nPercentage;

                this._configPlus.DicContentInterval[Value] = nContentInterval;
                });
            }

            this._configPlus.listBarCsv.Clear();
            this._configPlus.DicBarCsvDisplayTitle.Clear();
            this._configPlus.DicPercentageBarCsv.Clear();
            this._configPlus.DicContentInterval.Clear();
            // Actions run in row order, so listBarCsv receives the checked fields top to bottom;
            // if a field appears in two rows, the dictionaries keep the lower row's title, weight
            // and interval.
            foreach (Action apply in listApply)
            {
                apply();
            }

            this.Close();
            // Only this path sets OK; Cancel and a failed validation leave the config unchanged.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
    }

}
