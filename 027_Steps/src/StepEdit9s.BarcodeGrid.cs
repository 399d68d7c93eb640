/*
 * Drives the barcode grid of the step-editing form and the actions around it. Keyboard handling,
 * copy and paste, text-file import and export, and the context menu all edit the grid, and only
 * the barcode, remark and Bdms barcode columns take values from the user. ProcessCmdKey and
 * dataGridViewBarcode_SelectionChanged share the _isEnterPress flag, so Enter first lets the grid
 * move and then jumps to the next checked row. MenuItemDisplayAllChl_Click fills one row per entry
 * of _listChl, and GetSelChl reads the checked channels back from those rows. The file also
 * confirms or saves a changed step before starting, stores barcode definitions per channel, checks
 * backup directories and opens the channel-selection dialog.
 */
using Common;
using Common.Resource;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Steps
{
    public partial class StepEdit9s : Form
    {
        /// <summary>
        /// Runs before the grid handles the key. Enter only raises _isEnterPress, because the grid
        /// moves the current cell itself and the jump to a checked row happens later in
        /// dataGridViewBarcode_SelectionChanged. Delete and Backspace blank the current cell only
        /// in the three editable columns. Every key still reaches base.ProcessCmdKey, so the
        /// default handling also runs.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (dataGridViewBarcode.Focused)
            {
                if (keyData == Keys.Enter)
                {
                    if (dataGridViewBarcode.CurrentCell != null)
                    { _isEnterPress = true; }
                }
                if ((keyData == Keys.Delete) || (keyData == Keys.Back))
                {
                    if (dataGridViewBarcode.CurrentCell != null)
                    {
                        if ((dataGridViewBarcode.CurrentCell.ColumnIndex == colBarcode.Index) || (dataGridViewBarcode.CurrentCell.ColumnIndex == colRemark.Index) || (dataGridViewBarcode.CurrentCell.ColumnIndex == colBdmsBarcode.Index))
                        {
                            dataGridViewBarcode.CurrentCell.Value = "";
                        }
                    }
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Acts only on the selection change that follows Enter. If the row the grid moved into is
        /// checked, nothing more happens. Otherwise it scans downward in the same column to the
        /// first checked row. Example: Enter moves from row 2 to row 3, rows 3 and 4 are unchecked
        /// and row 5 is checked, so the current cell goes to row 5. If no checked row lies below,
        /// the cell stays where the grid put it.
        /// </summary>
        private void dataGridViewBarcode_SelectionChanged(object sender, EventArgs e)
        {
            if (_isEnterPress)//Enter键跳转
            {
                // The flag is cleared before CurrentCell is set below, so the SelectionChanged
                // raised by that assignment returns at once instead of scanning again.
                _isEnterPress = false;
                // The check cell is cast straight to bool, so every row is expected to hold a bool
                // in colBarcodeCheck.
                if ((bool)(dataGridViewBarcode.Rows[dataGridViewBarcode.CurrentCell.RowIndex].Cells[colBarcodeCheck.Name].Value))//是有效行
                {
                    return;
                }
                int okIndex = dataGridViewBarcode.CurrentCell.RowIndex;
                int col = dataGridViewBarcode.CurrentCell.ColumnIndex;
                for (; okIndex < dataGridViewBarcode.RowCount; okIndex++)
                {
                    if ((bool)(dataGridViewBarcode.Rows[okIndex].Cells[colBarcodeCheck.Name].Value))
                    {
                        break;
                    }
                }
                if (okIndex < dataGridViewBarcode.RowCount)
                {
                    dataGridViewBarcode.CurrentCell = dataGridViewBarcode.Rows[okIndex].Cells[col];
                }
            }
        }
        /// <summary>
        /// Control.ModifierKeys equals Keys.Control only when Ctrl is the sole modifier held, so
        /// Ctrl+Shift+C or Ctrl+Shift+V do nothing here. Copy works from any column, but paste
        /// works only when the current cell is in one of the editable columns. Exceptions are
        /// logged and not rethrown.
        /// </summary>
        private void dataGridViewBarcode_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.C)
                {
                    OnCopy(dataGridViewBarcode);//COPY
                }
                else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.V)
                {
                    if (dataGridViewBarcode.CurrentCell != null)
                    {
                        if ((dataGridViewBarcode.CurrentCell.ColumnIndex == colBarcode.Index) || (dataGridViewBarcode.CurrentCell.ColumnIndex == colRemark.Index) || (dataGridViewBarcode.CurrentCell.ColumnIndex == colBdmsBarcode.Index))
                        {
                            OnPaste(dataGridViewBarcode);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("dataGridViewBarcode_KeyDown {0}", ex.ToString()));
            }
        }
        /// <summary>
        /// 单击黑色区域，清除焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewBarcode_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (dataGridViewBarcode.RowCount > 0)
                {
                    // GetRowDisplayRectangle gives an empty rectangle when the last row isn't on
                    // screen, so a Bottom of 0 or less skips the check. A click below the last
                    // row's bottom edge is in the blank area under the rows.
                    Rectangle rec = dataGridViewBarcode.GetRowDisplayRectangle(dataGridViewBarcode.RowCount - 1, false);
                    if (rec.Bottom > 0)
                    {
                        if (e.Y > rec.Bottom)
                        {
                            dataGridViewBarcodeLoseFouse();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        public void dataGridViewBarcodeLoseFouse()
        {
            try
            {
                // Setting CurrentCell to null leaves the grid with no current cell. Any exception
                // from this assignment is discarded, so callers never see a failure.
                dataGridViewBarcode.CurrentCell = null;
            }
            catch
            {
            }
        }

        //右键菜单
        private void contextMenuStripBarocde_Opening(object sender, CancelEventArgs e)
        {
            // With no current cell the menu is cancelled and does not open. Import and export work
            // on the current cell's whole column, so they are enabled only for the three editable
            // columns.
            if (dataGridViewBarcode.CurrentCell == null)
            {
                e.Cancel = true;
                return;
            }
            if ((dataGridViewBarcode.CurrentCell.ColumnIndex == colBarcode.Index) || (dataGridViewBarcode.CurrentCell.ColumnIndex == colRemark.Index) || (dataGridViewBarcode.CurrentCell.ColumnIndex == colBdmsBarcode.Index))
            {
                this.MenuItemImport.Enabled = true;
                this.MenuItemExport.Enabled = true;
            }
            else
            {
                this.MenuItemImport.Enabled = false;
                this.MenuItemExport.Enabled = false;
            }
        }
        private void MenuItemSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // Checks every row that holds at least one selected cell. A row with several
                // selected cells is just set true more than once.
                foreach (DataGridViewCell cell in dataGridViewBarcode.SelectedCells)
                {
                    dataGridViewBarcode.Rows[cell.RowIndex].Cells[colBarcodeCheck.Name].Value = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        private void MenuItemCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Same as MenuItemSelect_Click but unchecks the rows.
                foreach (DataGridViewCell cell in dataGridViewBarcode.SelectedCells)
                {
                    dataGridViewBarcode.Rows[cell.RowIndex].Cells[colBarcodeCheck.Name].Value = false;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemDisplayAllChl_Click(object sender, EventArgs e)
        {
            // _isLoading stays true while the rows are rewritten. It is reset after the catch, so
            // it is cleared even when filling throws.
            _isLoading = true;
            try
            {
                // Resizing RowCount gives exactly one row per channel, so row j always maps to
                // _listChl[j].
                dataGridViewBarcode.RowCount = _listChl.Count;
                for (int j = 0; j < _listChl.Count; j++)
                {
                    DataGridViewRow dgr = dataGridViewBarcode.Rows[j];
                    // The check state comes only from membership in _listSelChl; whatever the grid
                    // showed before is overwritten.
                    if (_listSelChl.Contains(_listChl[j]))
                    {
                        dgr.Cells[colBarcodeCheck.Name].Value = true;
                    }
                    else
                    {
                        dgr.Cells[colBarcodeCheck.Name].Value = false;
                    }
                    // The channel cell holds a StepEdit.StepChl built from the channel and its row
                    // index. GetSelChl later reads the channel back out of this cell. ShowIndex is
                    // set only when SystemSet.IsQuavilor accepts the start mode.
                    StepEdit.StepChl scl = new StepEdit.StepChl(_listChl[j], j);
                    if (SystemSet.IsQuavilor(_sysConfig.sysSet.StartModee))
                    {
                        scl.ShowIndex = true;
                    }
                    dgr.Cells[colBarcodeChl.Name].Value = scl;//显示
                    dgr.Cells[colBarcodeChl.Name].ToolTipText = scl.ToolTip();

                    // Only the barcode is trimmed; the remark and Bdms barcode are shown as
                    // stored.
                    dgr.Cells[colBarcode.Name].Value = _listChl[j].Barcode.Trim();
                    dgr.Cells[colRemark.Name].Value = _listChl[j].StartRemark;
                    dgr.Cells[colBdmsBarcode.Name].Value = _listChl[j].BdmsBarcode;
                }
                // The menu item is hidden only when every row was filled without an exception.
                this.MenuItemDisplayAllChl.Visible = false;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            _isLoading = false;
        }
        private void MenuItemImport_Click(object sender, EventArgs e)
        {
            try
            {
                // These guards repeat the rule from contextMenuStripBarocde_Opening, so import
                // only ever writes into an editable column.
                if (dataGridViewBarcode.CurrentCell == null)
                {
                    return;
                }
                int col = dataGridViewBarcode.CurrentCell.ColumnIndex;
                if ((col != colBarcode.Index) && (col != colRemark.Index) && (col != colBdmsBarcode.Index))
                {
                    return;
                }
                OpenFileDialog openFileDialog = new OpenFileDialog();
                // The last-used directory comes from BTS.ini and is used only if it still exists.
                string defaultDir = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "BarcodeDir", "", 1024);//获取路径
                if (!string.IsNullOrWhiteSpace(defaultDir) && System.IO.Directory.Exists(defaultDir))
                {
                    openFileDialog.InitialDirectory = defaultDir;
                }
                openFileDialog.Filter = "*.txt|*.txt";
                openFileDialog.Title = Resource.importBarcode;
                if (openFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // The chosen directory is stored before the file is read, so it is remembered even
                // if reading fails.
                IniFile.WriteDocuments("BTS.ini", "DefaultDir", "BarcodeDir", System.IO.Path.GetDirectoryName(openFileDialog.FileName));
                // Encoding.Default is the system's default code page, the same encoding
                // SaveExportBarcode writes with, so an exported file reads back unchanged.
                System.IO.StreamReader streamR = new System.IO.StreamReader(openFileDialog.FileName, System.Text.Encoding.Default);
                string str;
                // If any character of this set appears on any line, the whole import stops with a
                // message. All lines are collected before any cell is written, so a rejected file
                // leaves the grid untouched.
                string warnStr = @"^\/:*?""<>|";
                List<string> listContent = new List<string>();
                using (streamR)
                {
                    while ((str = streamR.ReadLine()) != null)
                    {
                        for (int i = 0; i < str.Length; i++)
                        {
                            if (warnStr.Contains(str.Substring(i, 1)))
                            {
                                MessageBox.Show(string.Format("{0}:\n{1}", Resource.ExceptionChar, warnStr));
                                return;
                            }
                        }

                        listContent.Add(str);
                    }
                }
                // Lines go into the chosen column starting at row 0, whatever the current row is.
                // Example: 3 lines and 5 rows set rows 0 to 2 and keep rows 3 and 4. Lines beyond
                // the last row are dropped, and empty lines become empty cells.
                int index = 0;
                foreach (string con in listContent)
                {
                    if (index >= dataGridViewBarcode.RowCount)
                    {
                        break;
                    }
                    dataGridViewBarcode.Rows[index].Cells[col].Value = con.Trim();
                    index++;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        private void MenuItemExport_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewBarcode.CurrentCell == null)
                {
                    return;
                }
                int col = dataGridViewBarcode.CurrentCell.ColumnIndex;
                if ((col != colBarcode.Index) && (col != colRemark.Index) && (col != colBdmsBarcode.Index))
                {
                    return;
                }
                List<string> listContent = new List<string>();

                // Writes one entry per row, with null cells as empty strings. Line i of the file
                // therefore matches row i, the same mapping MenuItemImport_Click uses when
                // reading.
                foreach (DataGridViewRow row in dataGridViewBarcode.Rows)
                {
                    if (row.Cells[col].Value != null)
                    {
                        listContent.Add(row.Cells[col].Value.ToString().Trim());
                    }
                    else
                    {
                        listContent.Add("");
                    }
                }
                SaveExportBarcode(listContent);//导出文件
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        private void MenuScanAutoBarcode_Click(object sender, EventArgs e)
        {
            try
            {
                CreateBarcode wndCreate = new CreateBarcode();
                wndCreate.Is9s = true;
                wndCreate.SysConfig = _sysConfig;
                // The dialog is offered the row count as its default end index.
                wndCreate.EndIndex = dataGridViewBarcode.RowCount;
                if (wndCreate.ShowDialog() == DialogResult.OK)
                {
                    int num = 0;
                    // The last four characters of StartBarcode are read as a counter and the rest
                    // as the prefix. Example: "ABC0012" gives prefix "ABC" and counter 12, so the
                    // rows get ABC0012, ABC0013, and so on. If those four characters aren't
                    // digits, TryParse leaves 0 and numbering starts at 0000. A StartBarcode
                    // shorter than four characters makes Substring throw, which is logged. D4 pads
                    // to at least four digits, so 9999 is followed by 10000.
                    string startBarcode = wndCreate.StartBarcode.Substring(0, wndCreate.StartBarcode.Length - 4);
                    int.TryParse(wndCreate.StartBarcode.Substring(startBarcode.Length), out num);
                    // StartIndex is 1-based and is turned into a 0-based row index here. The range
                    // runs through EndIndex − 1.
                    for (int index = wndCreate.StartIndex - 1; index < wndCreate.EndIndex; index++)
                    {
                        if (index >= 0 && index <= _listChl.Count)
                        {
                            dataGridViewBarcode.Rows[index].Cells[colBarcode.Name].Value = string.Format("{0}{1:D4}", startBarcode, num++);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("MenuScanAutoBarcode_Click:{0}", ex.ToString()));
            }
        }

        private void MenuItemBarcodeCopy_Click(object sender, EventArgs e)
        {
            try
            {
                OnCopy(this.dataGridViewBarcode);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("MenuItemBarcodeCopy_Click {0}", ex.ToString()));
            }
        }
        /// <summary>
        /// This has the same column rule as Ctrl+V. OnPaste catches and logs its own exceptions.
        /// </summary>
        private void MenuItemBarcodePaste_Click(object sender, EventArgs e)
        {
            if (dataGridViewBarcode.CurrentCell != null)
            {
                if ((dataGridViewBarcode.CurrentCell.ColumnIndex == colBarcode.Index) || (dataGridViewBarcode.CurrentCell.ColumnIndex == colRemark.Index) || (dataGridViewBarcode.CurrentCell.ColumnIndex == colBdmsBarcode.Index))
                {
                    OnPaste(this.dataGridViewBarcode);
                }
            }
        }
        private void MenuItemBarcodeDel_Click(object sender, EventArgs e)
        {
            try
            {
                // Cells in other columns are left as they are even when they are part of the
                // selection.
                foreach (DataGridViewCell cell in dataGridViewBarcode.SelectedCells)
                {
                    if ((cell.ColumnIndex == colBarcode.Index) || (cell.ColumnIndex == colRemark.Index) || (cell.ColumnIndex == colBdmsBarcode.Index))
                    {
                        cell.Value = "";
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("MenuItemBarcodeDel_Click {0}", ex.ToString()));
            }
        }
        /// <summary>
        /// 应用步骤
        /// </summary>
        /// <returns></returns>
        private bool OnAllpyStart()
        {
            // For a copy window, starting needs at least one target channel in ListCopyChl.
            if (_wndType == StepEdit.type.stepCopy)
            {
                if (ListCopyChl.Count <= 0)
                {
                    MessageBox.Show(Resource.copyChlEmpty);
                    return false;
                }
            }
            else if (_wndType == StepEdit.type.stepSingle)
            {
                bool isSaveStep = false;
                // The save decision is made only when the form or the step window reports a
                // change. An unchanged step, or any AutoSaveFileType other than the three handled,
                // goes ahead without saving.
                if (_isStepChanged || _stepWnd.IsStepChanged)
                {
                    if (_sysConfig.sysSet.AutoSaveFileType == SystemSet.AutoSaveFile.stepNever)//启动复制步骤未更改过不提示用户保存
                    {
                        #region 启动复制步骤未更改过不提示用户保存
                        // With stepNever nothing is saved, and answering anything but Yes aborts
                        // the start.
                        if (MessageBox.Show(Resource.stepFileChangedStart, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        {
                            return false;
                        }
                        #endregion
                    }
                    else if (_sysConfig.sysSet.AutoSaveFileType == SystemSet.AutoSaveFile.stepAsk)/////启动复制步骤时要求用户保存//////////////////////////////
                    {
                        #region 启动复制步骤时要求用户保存提示用户保存
                        // Yes saves and then continues, No continues without saving, and Cancel
                        // aborts.
                        DialogResult result = MessageBox.Show(Resource.stepFileChangedSave, Resource.ask, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        if (result == DialogResult.Cancel)
                        {
                            return false;
                        }
                        if (result == DialogResult.Yes)
                        {
                            isSaveStep = true;
                        }
                        #endregion
                    }
                    else if (_sysConfig.sysSet.AutoSaveFileType == SystemSet.AutoSaveFile.stepAuto)//启动复制步骤时自动保存不显示提示
                    {
                        isSaveStep = true;
                    }
                }
                if (isSaveStep)
                {
                    // A failed SaveStep(false) aborts the start. Every other window type reaches
                    // true without checks.
                    if (!SaveStep(false))
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        public List<Channel> GetSelChl()
        {
            List<Channel> listSelChl = new List<Channel>();
            // Channels are returned in grid row order. Each row must hold a bool in the check cell
            // and a StepEdit.StepChl in the channel cell, as MenuItemDisplayAllChl_Click puts
            // there.
            foreach (DataGridViewRow row in dataGridViewBarcode.Rows)
            {
                if ((bool)(row.Cells[colBarcodeCheck.Name].Value))
                {
                    listSelChl.Add(((StepEdit.StepChl)(row.Cells[colBarcodeChl.Name].Value)).Chl);
                }
            }
            return listSelChl;
        }
        private void checkBoxRateMode_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The rate type is recomputed from the mass-unit label's unit index and the
                // checkbox. The step table's colours are then redrawn for it.
                _stepWnd.RateType = Step.GetRateType(Unit.GetIndex(this.lblBatteryMassUnit.Text), this.checkBoxRateMode.Checked, false);
                RefreshRateMode();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("checkBoxRateMode_CheckedChanged {0}", ex.ToString()));
            }
        }
        /// <summary>
        /// 恒流速率类型切换，刷新表格
        /// </summary>
        private void RefreshRateMode()
        {
            _stepWnd.InitStepBackgroundColor();
        }
        private void ShowTip(string str)
        {
            // The tip is shown modelessly with its Timer set to 1000.
            Tip tip = new Tip();
            tip.TipMsg = str;
            tip.Timer = 1000;
            tip.Show();
        }

        /// <summary>
        /// 存储条码
        /// </summary>
        private void SaveNewBarcode()
        {
            try
            {
                // With no channels nothing is saved, not even an empty list.
                if (_listChl.Count <= 0)
                {
                    return;
                }

                // Each channel gets one BarcodeDefine carrying its device type, device, unit and
                // channel IDs. Values come from _listChl, not from the grid cells, so grid edits
                // appear here only once they have been written back to the channels.
                List<BarcodeDefine> listBarcodeDefine = new List<BarcodeDefine>();
                for (int i = 0; i < _listChl.Count; i++)
                {
                    BarcodeDefine define = new BarcodeDefine();
                    define.DevType = (byte)_listChl[i].DevType;
                    define.DevID = _listChl[i].DevID;
                    define.UnitID = _listChl[i].UnitID;
                    define.ChlID = _listChl[i].ChlID;

                    // When SaveBarcodeUnAuto is set, the barcode is left at its default and not
                    // stored.
                    if (!_sysConfig.sysSet.SaveBarcodeUnAuto)//条码勾选不保存
                    {
                        define.Barcode = _listChl[i].Barcode;
                    }

                    // The remark and Bdms barcode are both governed by the single
                    // SaveSingleRemarkUnAuto setting.
                    if (!_sysConfig.sysSet.SaveSingleRemarkUnAuto)//备注勾选不保存
                    {
                        define.Remark = _listChl[i].StartRemark;
                        define.BdmsBarcode = _listChl[i].BdmsBarcode;
                    }

                    listBarcodeDefine.Add(define);
                }
                // The definitions are saved under SvrIP.
                BarcodeFile.SaveTempBarcode(SvrIP, listBarcodeDefine);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 复制
        /// </summary>
        private void OnCopy(DataGridView dataGridView)
        {
            try
            {
                // An empty selection puts an empty string on the clipboard, replacing what was
                // there.
                if (dataGridView.SelectedCells.Count <= 0)
                {
                    Clipboard.SetDataObject(string.Empty, true);
                    return;
                }
                // The loop finds the bounding block of rows and columns over the selection; the
                // 100000 start values only serve as upper bounds for the minimums.
                int rowMin = 100000;
                int rowMax = 0;
                int colMin = 100000;
                int colMax = 0;
                // dic maps row to column to selected cell, and listCol holds every column with at
                // least one selected cell.
                Dictionary<int/*Row*/, Dictionary<int/*Col*/, DataGridViewCell>> dic = new Dictionary<int, Dictionary<int, DataGridViewCell>>();
                List<int> listCol = new List<int>();
                foreach (DataGridViewCell cell in dataGridView.SelectedCells)
                {
                    if (cell.RowIndex < rowMin)
                    {
                        rowMin = cell.RowIndex;
                    }
                    if (cell.RowIndex > rowMax)
                    {
                        rowMax = cell.RowIndex;
                    }
                    if (cell.ColumnIndex < colMin)
                    {
                        colMin = cell.ColumnIndex;
                    }
                    if (cell.ColumnIndex > colMax)
                    {
                        colMax = cell.ColumnIndex;
                    }
                    if (!dic.ContainsKey(cell.RowIndex))
                    {
                        dic[cell.RowIndex] = new Dictionary<int, DataGridViewCell>();
                    }
                    if (!dic[cell.RowIndex].ContainsKey(cell.ColumnIndex))
                    {
                        dic[cell.RowIndex][cell.ColumnIndex] = cell;
                    }
                    if (!listCol.Contains(cell.ColumnIndex))
                    {
                        listCol.Add(cell.ColumnIndex);
                    }
                }
                string value = string.Empty;
                // Rows with no selected cell produce no output line at all. Hidden columns, and
                // columns with nothing selected in any row, produce no field. A column selected in
                // some other row but not in this one gives an empty field. Example: cells (1,2)=a,
                // (1,4)=b and (3,4)=c give "a\tb\r\n\tc\r\n"; row 2 and column 3 are skipped.
                for (int row = rowMin; row <= rowMax; row++)
                {
                    if (dic.ContainsKey(row))
                    {
                        for (int col = colMin; col <= colMax; col++)
                        {
                            if (!dataGridView.Columns[col].Visible)
                            {
                                continue;
                            }
                            if (!listCol.Contains(col))
                            {
                                continue;
                            }
                            if (dic[row].ContainsKey(col))
                            {
                                if (dic[row][col].Value != null)
                                {
                                    value += dic[row][col].Value.ToString();
                                }
                            }
                            if (col != colMax)
                            {
                                value += "\t";
                            }
                        }
                        value += "\r\n";
                    }
                }
                // Passing true to SetDataObject keeps the text on the clipboard after the
                // application exits.
                Clipboard.SetDataObject(value, true);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 粘贴
        /// </summary>
        private void OnPaste(DataGridView dataGridView)
        {
            try
            {
                if (dataGridView.CurrentCell == null)
                {
                    return;
                }
                string str = @Clipboard.GetText();
                // If any character of this set appears anywhere in the clipboard text, the whole
                // paste is refused before any cell changes.
                string warnStr = @"^\/:*?""<>|";
                for (int i = 0; i < str.Length; i++)
                {
                    if (warnStr.Contains(str.Substring(i, 1)))
                    {
                        MessageBox.Show(string.Format("{0}:\n{1}", Resource.ExceptionChar, warnStr));
                        return;
                    }
                }
                // Only '\n' separates rows, so tabs stay inside the value and only one column is
                // filled. Trim then removes the '\r' and any edge whitespace. Example:
                // "A\r\nB\r\n" splits to "A\r" and "B\r", which become A and B. A blank line in
                // the middle survives as "\r" and becomes an empty cell.
                string[] asRows = str.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                int row = dataGridView.CurrentCell.RowIndex;
                int col = dataGridView.CurrentCell.ColumnIndex;
                int index = 0;
                // Values go down the current column from the current row. Filling stops at the
                // last grid row or when the lines run out, and extra lines are dropped.
                for (; row < dataGridView.RowCount; row++)
                {
                    if (index >= asRows.Count())
                    {
                        break;
                    }
                    dataGridView.Rows[row].Cells[col].Value = asRows[index].Trim();
                    index++;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("OnPaste {0}", ex.ToString()));
            }
        }
        /// <summary>
        /// 导出文件
        /// </summary>
        /// <param name="listBarcode"></param>
        private void SaveExportBarcode(List<string> listBarcode)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            string defaultDir = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "BarcodeDir", "", 1024);//获取路径
            if (!string.IsNullOrWhiteSpace(defaultDir) && System.IO.Directory.Exists(defaultDir))
            {
                saveFileDialog.InitialDirectory = defaultDir;
            }
            saveFileDialog.Filter = "*.txt|*.txt";
            saveFileDialog.Title = Resource.exportBarcode;
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            IniFile.WriteDocuments("BTS.ini", "DefaultDir", "BarcodeDir", System.IO.Path.GetDirectoryName(saveFileDialog.FileName));
            string txt = string.Empty;
            // Entries are joined with CRLF and no trailing line break, so n rows give exactly n
            // lines for import.
            for (int i = 0; i < listBarcode.Count; i++)
            {
                if (i != 0)
                {
                    txt += "\r\n";
                }
                txt += listBarcode[i];
            }
            // FileMode.Create replaces an existing file of the same name.
            System.IO.FileStream fs = new System.IO.FileStream(saveFileDialog.FileName, System.IO.FileMode.Create);
            byte[] wordByte = Encoding.Default.GetBytes(txt);
            fs.Write(wordByte, 0, wordByte.Length);
            fs.Flush();
            fs.Close();
        }
        /// <summary>
        /// 检验断开续作路径
        /// </summary>
        /// <returns>成功 true；失败 false</returns>
        private bool CheckBackupPath(BackupParam TmepBackupParam)
        {
            try
            {
                bool result = true;
                // A null parameter fails without showing a message.
                if (TmepBackupParam == null)
                {
                    return false;
                }
                // The backup directory must exist. When it doesn't, the user is told, a StepErr is
                // constructed, the message is logged as a hit and the check fails.
                if (!System.IO.Directory.Exists(TmepBackupParam.BackupDir))
                {
                    string str = string.Format("{0}", "备份路径有误 !");
                    MessageBox.Show(str, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    new StepErr();
                    LogFile.LogHit(str);
                    result = false;
                    return result;
                }
                // The remote directory is optional: when it is blank, only the backup directory is
                // checked.
                if (string.IsNullOrWhiteSpace(TmepBackupParam.RemoteDir))
                {
                    return true;
                }
                if (!System.IO.Directory.Exists(TmepBackupParam.RemoteDir))
                {
                    string str = string.Format("{0}", "网络路径有误 !");
                    MessageBox.Show(str, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    new StepErr();
                    LogFile.LogHit(str);
                    result = false;
                    return result;
                }
                return result;
            }
            catch (Exception ex)
            {
                // Any exception counts as a failed check.
                LogFile.LogErr(string.Format("CheckBackupPath异常消息{0}", ex.ToString()));
                return false;
            }
        }
        #region 通道选择
        private void btnSelChl_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog's result isn't examined. Whatever it changes reaches this form only
                // through the objects handed to it, such as _listChl and _listCopyChl.
                StepCopyChl wndCopyChl = new StepCopyChl();
                wndCopyChl.SysSet = _sysConfig.sysSet;
                wndCopyChl.ListChl = _listChl;
                wndCopyChl.CurrChl = _currChl;
                wndCopyChl.ListCopyChl = _listCopyChl;
                wndCopyChl.DeviceType = _currChl.DevType;
                wndCopyChl.ShowDialog();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call, not from a finalizer,
            // before the base form releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
