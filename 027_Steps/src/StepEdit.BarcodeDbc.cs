/*
 * Handles two parts of the step editor: the barcode grid and the list of CAN and RS485 interface
 * definitions. In the barcode grid, ProcessCmdKey sets _isEnterPress when Enter is pressed, and
 * SelectionChanged consumes that flag to move to the next checked row. Delete, the context menu
 * and Ctrl+C/Ctrl+V edit only the barcode, remark and BDMS barcode columns. Import and export use
 * .txt files and store the folder last used in BTS.ini. The two DBC grids take their cell values
 * on demand from _listDbc and dbcView.ListInfo. btnDBCEdit_Click rebuilds _listDbc with CAN/LIN
 * entries first and RS485 entries after them, and CheckInterfaceID depends on that order when it
 * validates interface IDs typed into the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using CommonCtrl;
using Common;
using Regedit;

using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;


namespace Steps
{
    /// <summary>
    /// 自动化步骤需要编辑条码文件
    /// </summary>
    public partial class StepEdit : FormEx, IStepDownloadStepGuidFile, ISubStep
    {

        #region 事件

        /// <summary>
        /// 条码DataGridView
        /// 鼠标单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewBarcode_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (dataGridViewBarcode.RowCount > 0)
                {
                    // With cutOverflow false this is the last row's full display rectangle. When
                    // that row is scrolled out of view the rectangle is empty, so its Bottom is 0.
                    Rectangle rect = dataGridViewBarcode.GetRowDisplayRectangle(dataGridViewBarcode.RowCount - 1, false);
                    // Continues only while the last row is on screen. A click made while the last
                    // row is scrolled away is ignored.
                    if (rect.Bottom > 0)//filter header
                    {
                        // The click fell in the empty area below the last row, where no cell can
                        // take it.
                        if (e.Y > rect.Bottom)//last row
                        {
                            // Removing the current cell here means no row still looks selected
                            // after clicking into the blank area.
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

        /// <summary>
        /// 条码DataGridView
        /// 失去Focus
        /// </summary>
        public void dataGridViewBarcodeLoseFouse()
        {
            try
            {
                // Setting CurrentCell to null ends any cell edit and removes the current-cell
                // mark. If the grid refuses, for example because the edit cannot be committed, the
                // exception is swallowed and the current cell stays where it was.
                dataGridViewBarcode.CurrentCell = null;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 条码DataGridView
        /// ProcessCmdKey函数
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Applies only while the grid itself has focus. While a cell is in edit mode, its
            // editing control has the focus instead, so these keys pass through untouched.
            if (dataGridViewBarcode.Focused)
            {
                if (keyData == Keys.Return)
                {
                    if (dataGridViewBarcode.CurrentCell != null)
                    {
                        // Enter moves the current cell one row down. The flag tells
                        // dataGridViewBarcode_SelectionChanged that this move came from Enter, so
                        // that handler can skip unchecked rows.
                        _isEnterPress = true;   
                    }
                }
                if (keyData == Keys.Delete || keyData == Keys.Back)
                {
                    if (dataGridViewBarcode.CurrentCell != null)
                    {
                        // Only the three text columns are cleared; the check and channel columns
                        // keep their values.
                        if (dataGridViewBarcode.CurrentCell.ColumnIndex == colBarcode.Index ||
                            dataGridViewBarcode.CurrentCell.ColumnIndex == colRemark.Index ||
                            dataGridViewBarcode.CurrentCell.ColumnIndex == colBdmsBarcode.Index)
                        {
                            dataGridViewBarcode.CurrentCell.Value = "";
                        }
                    }
                }
            }
            // The base call always runs, so Enter still moves down and Delete/Backspace still
            // reach the grid after the handling above.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 条码DataGridView
        /// CurrentCell选中值改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewBarcode_SelectionChanged(object sender, EventArgs e)
        {
            // The flag is cleared first because setting CurrentCell below raises SelectionChanged
            // again. That second call then finds the flag false and returns at once.
            if (_isEnterPress)
            {
                _isEnterPress = false;

                // If Enter landed on a checked row, the selection stays there. This cast assumes
                // every check cell holds a bool, and this handler has no try block around it.
                if ((bool)dataGridViewBarcode.Rows[dataGridViewBarcode.CurrentCell.RowIndex].Cells[colBarcodeCheck.Name].Value)
                {
                    return;
                }

                int index = dataGridViewBarcode.CurrentCell.RowIndex;
                int columnIndex = dataGridViewBarcode.CurrentCell.ColumnIndex;

                // Walks down from the row Enter landed on to the first checked row. Example: Enter
                // on row 2 lands on row 3; if rows 3 and 4 are unchecked and row 5 is checked, the
                // current cell becomes row 5 in the same column.
                for (; index < dataGridViewBarcode.RowCount; index++)
                {
                    if ((bool)dataGridViewBarcode.Rows[index].Cells[colBarcodeCheck.Name].Value)
                    {
                        break;
                    }
                }

                // When no checked row follows, the loop ends at RowCount and the current cell
                // stays where Enter put it.
                if (index < dataGridViewBarcode.RowCount)
                {
                    dataGridViewBarcode.CurrentCell = dataGridViewBarcode.Rows[index].Cells[columnIndex];
                }
            }
        }

        /// <summary>
        /// 获取已选通道
        /// </summary>
        /// <returns></returns>
        public List<Channel> GetSelChl()
        {
            // Returns the channels of the checked rows in grid order. The cast assumes the channel
            // column holds StepChl objects.
            List<Channel> list = new List<Channel>();
            foreach (DataGridViewRow rw in dataGridViewBarcode.Rows)
            {
                if ((bool)rw.Cells[colBarcodeCheck.Name].Value)
                {
                    list.Add(((StepChl)rw.Cells[colBarcodeChl.Name].Value).Chl);
                }
            }
            return list;
        }


        /// <summary>
        /// 条码DataGridView
        /// 右键菜单--选定条码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // Every row that has any selected cell, in any column, is checked. A row with
                // several selected cells is simply set more than once.
                foreach (DataGridViewCell c in  dataGridViewBarcode.SelectedCells)
                {
                    dataGridViewBarcode.Rows[c.RowIndex].Cells[colBarcodeCheck.Name].Value = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 条码DataGridView
        /// 右键菜单--取消条码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemCancel_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewCell c in dataGridViewBarcode.SelectedCells)
                {
                    // Same rule as the select item, but unchecks: every row touched by the
                    // selection is set to false.
                    dataGridViewBarcode.Rows[c.RowIndex].Cells[colBarcodeCheck.Name].Value = false;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 左侧右侧选项卡标签页改变
        /// 改动主窗口标题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barLeft_TabIndexChanged(object sender, EventArgs e)
        {
            // The left bar's caption follows the text of its selected tab.
            barLeft.Text = barLeft.SelectedDockContainerItem.Text;
        }

        /// <summary>
        /// Right-bar counterpart: its caption follows the text of its selected tab.
        /// </summary>
        private void barRight_TabIndexChanged(object sender, EventArgs e)
        {
            barRight.Text = barRight.SelectedDockContainerItem.Text;
        }
        /// <summary>
        /// 从文件继续导入选中的条码列条码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemImport_Click(object sender, EventArgs e)
        {
            try
            {
                // Import fills only the column of the current cell. It must be one of the barcode,
                // remark or BDMS barcode columns, or the menu click does nothing.
                if (dataGridViewBarcode.CurrentCell == null)
                {
                    return;
                }
                int currColIndex = dataGridViewBarcode.CurrentCell.ColumnIndex;
                if (currColIndex != colBarcode.Index && currColIndex != colRemark.Index && currColIndex != colBdmsBarcode.Index)
                {
                    return;
                }

                OpenFileDialog fileDialog = new OpenFileDialog();//创建打开文件对话框
                // The dialog opens in the barcode folder stored in BTS.ini, if that folder still
                // exists; otherwise the dialog uses its own default.
                string strPath = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "BarcodeDir");
                if (!string.IsNullOrWhiteSpace(strPath) && Directory.Exists(strPath))
                {
                    fileDialog.InitialDirectory = strPath;
                }
                fileDialog.Filter = "*.txt|*.txt";
                fileDialog.Title = "导入条码";
                if (fileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // The folder is stored as soon as a file is picked, so the next import or export
                // opens there even if this file is then rejected.
                IniFile.WriteDocuments("BTS.ini", "DefaultDir", "BarcodeDir", Path.GetDirectoryName(fileDialog.FileName));
                StreamReader sr = new StreamReader(fileDialog.FileName, Encoding.Default);
                string strLine;
                // If any character from this set appears on any line, the whole import stops with
                // a message listing the set. Cells are written only after every line has been
                // read, so a rejected file changes no cell.
                string strChar = @"^\/:*?""<>|";
                List<string> listBarcode = new List<string>();
                // The using block closes the reader on the early return as well.
                using (sr)
                {
                    while ((strLine = sr.ReadLine()) != null)
                    {
                        for (int i = 0; i < strLine.Length; i++)
                        {
                            if (strChar.Contains(strLine.Substring(i, 1)))
                            {
                                MessageBox.Show(string.Format("{0}:\n{1}", Common.Resource.Resource.ExceptionChar, strChar));
                                return;
                            }
                        }
                        listBarcode.Add(strLine);
                    }
                }
                // Lines fill the chosen column from the first row down, not from the current row,
                // one line per row. Lines beyond the row count are dropped, and rows beyond the
                // line count keep their old values. Example: 3 lines into 5 rows replace rows 0–2
                // and leave rows 3–4 as they were.
                int temp = 0;
                foreach (string str in listBarcode)
                {
                    if (temp >= dataGridViewBarcode.RowCount)
                    {
                        break;
                    }
                    // Leading and trailing spaces and tabs of each line are removed before it goes
                    // into the cell.
                    dataGridViewBarcode.Rows[temp].Cells[currColIndex].Value = str.Trim();
                    temp++;
                }
            }
            catch (Exception ex)
            {
                
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 导出数据到文本
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemExport_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewBarcode.CurrentCell == null)
                {
                    return;
                }

                // Export takes the same three columns as import: barcode, remark or BDMS barcode.
                int currColIndex = dataGridViewBarcode.CurrentCell.ColumnIndex;
                if (currColIndex != colBarcode.Index && currColIndex != colRemark.Index && currColIndex != colBdmsBarcode.Index)
                {
                    return;
                }

                // Every row contributes exactly one entry, an empty string for an empty cell. Line
                // N of the exported file therefore belongs to row N, matching import, which fills
                // from row 0.
                List<string> list = new List<string>();
                foreach (DataGridViewRow rw in dataGridViewBarcode.Rows)
                {
                    if (rw.Cells[currColIndex].Value != null)
                    {
                        list.Add(rw.Cells[currColIndex].Value.ToString().Trim());
                    }
                    else
                    {
                        list.Add("");
                    }
                }
                SaveExportBarcode(list);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 扫描自动生成条码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuScanAutoBarcode_Click(object sender, EventArgs e)
        {
            try
            {
                // EndIndex is preset to the row count, so the dialog starts out covering the whole
                // grid.
                CreateBarcode newBarcode = new CreateBarcode();
                newBarcode.SysConfig = _sysConfig;
                newBarcode.EndIndex = dataGridViewBarcode.RowCount;//行数
                if (newBarcode.ShowDialog() == DialogResult.OK)
                {
                    int number = 0;
                    // The last four characters of the start barcode are the counter and the rest
                    // is the prefix. Example: "ABC0012" gives prefix "ABC" and number 12. A start
                    // barcode shorter than four characters throws here, and the exception is
                    // logged below.
                    string str1 = newBarcode.StartBarcode.Substring(0, newBarcode.StartBarcode.Length - 4);
                    string str2 = newBarcode.StartBarcode.Substring(str1.Length);
                    // If the last four characters are not a number, TryParse leaves number at 0,
                    // so numbering starts at 0000.
                    int.TryParse(str2, out number);
                    // StartIndex and EndIndex are 1-based and inclusive. The loop turns them into
                    // 0-based rows: StartIndex 3 and EndIndex 5 give rows 2, 3 and 4.
                    for (int i = newBarcode.StartIndex - 1; i < newBarcode.EndIndex; i++)
                    {
                        if (i >= 0 && i <= _listChl.Count)
                        {
                            // The D4 format pads the counter to at least four digits, so prefix
                            // "ABC" from 12 gives ABC0012, ABC0013 and so on. Past 9999 the
                            // counter grows to five digits.
                            dataGridViewBarcode.Rows[i].Cells[colBarcode.Name].Value = String.Format("{0}{1:D" + 4 + "}", str1, number++);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("MenuScanAutoBarcode_Click:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 弹出的右击菜单-复制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemBarcodeCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies the whole current selection of the grid, in any column.
                OnCopy(dataGridViewBarcode);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("MenuItemBarcodeCopy_Click {0}", ex.ToString()));
            }
        }
        /// <summary>   
		/// Copys a selection of cells in the DataGridView.
        /// Ctrl +C 复制内容
		/// </summary>   
        private void OnCopy(DataGridView dataGridView)
        {
            try
            {
                // An empty selection still replaces the clipboard, with an empty string.
                if (dataGridView.SelectedCells.Count <= 0)
                {
                    Clipboard.SetDataObject(string.Empty, true);
                    return;
                }
                // The bounds start at 100000 and 0 so that the first selected cell sets both ends.
                // This assumes fewer than 100000 rows and columns.
                int minrow = 100000;
                int maxrow = 0;
                int mincol = 100000;
                int maxcol = 0;
                //选择区域
                Dictionary<int, Dictionary<int, DataGridViewCell>> dicRowSelectCellList = new Dictionary<int, Dictionary<int, DataGridViewCell>>();
                List<int> listSelectCol = new List<int>();

                foreach (DataGridViewCell dgvc in dataGridView.SelectedCells)
                {
                    if (dgvc.RowIndex < minrow)
                    {
                        minrow = dgvc.RowIndex;
                    }
                    if (dgvc.RowIndex > maxrow)
                    {
                        maxrow = dgvc.RowIndex;
                    }
                    if (dgvc.ColumnIndex < mincol)
                    {
                        mincol = dgvc.ColumnIndex;
                    }
                    if (dgvc.ColumnIndex > maxcol)
                    {
                        maxcol = dgvc.ColumnIndex;
                    }

                    if (!dicRowSelectCellList.ContainsKey(dgvc.RowIndex))
                    {
                        dicRowSelectCellList[dgvc.RowIndex] = new Dictionary<int, DataGridViewCell>();
                    }

                    if (!dicRowSelectCellList[dgvc.RowIndex].ContainsKey(dgvc.ColumnIndex))
                    {
                        dicRowSelectCellList[dgvc.RowIndex][dgvc.ColumnIndex] = dgvc;
                    }

                    if (!listSelectCol.Contains(dgvc.ColumnIndex))
                    {
                        listSelectCol.Add(dgvc.ColumnIndex);
                    }
                }

                string strClipBoard = string.Empty;
                // The output covers the selection's bounding box, skipping rows with no selected
                // cell, hidden columns and columns selected nowhere. Example: cells (row 1, col 2)
                // and (row 2, col 3) give "v12\t\r\n\tv23\r\n". The empty field keeps each value
                // under its own column.
                for (int i = minrow; i <= maxrow; i++)
                {
                    if (!dicRowSelectCellList.ContainsKey(i))
                    {
                        continue;
                    }

                    for (int j = mincol; j <= maxcol; j++)
                    {
                        if (!dataGridView.Columns[j].Visible)
                        {
                            continue;
                        }

                        if (!listSelectCol.Contains(j))
                        {
                            continue;
                        }

                        if (dicRowSelectCellList[i].ContainsKey(j) && dicRowSelectCellList[i][j].Value != null)
                        {
                            strClipBoard += dicRowSelectCellList[i][j].Value.ToString();
                        }

                        // Fields are separated by a tab, with no tab after the box's last column.
                        if (j != maxcol)
                        {
                            strClipBoard += "\t";
                        }
                    }
                    // Each row ends with CRLF, including the last row.
                    strClipBoard += "\r\n";
                }

                // With true, the text stays on the clipboard after the program exits.
                Clipboard.SetDataObject(strClipBoard, true);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }      

        /// <summary>
        /// 弹出的右击菜单-粘贴
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemBarcodePaste_Click(object sender, EventArgs e)
        {
            //粘贴从多个文本编辑器复制过来的内容会产生错误；
            //原因：文本编辑器复制时，在每一行后面添加了"\r" 或"\n"；
            //解决办法：
            //1、文本编辑器要在每行后加"\t"
            //2、在做替换时，要去掉"\r" 或"\n"
            if (dataGridViewBarcode.CurrentCell != null)
            {
                // Paste is accepted only when the current cell is in one of the three text
                // columns.
                int currColIndex = dataGridViewBarcode.CurrentCell.ColumnIndex;
                if (currColIndex == colBarcode.Index || currColIndex == colRemark.Index || currColIndex == colBdmsBarcode.Index)
                {
                    // Goes into the current cell's column from its row downward (see OnPaste),
                    // whatever other cells are selected.
                    OnPaste(dataGridViewBarcode);
                }
            }
        }
        /// <summary>   
        /// Pastes the clipboard contents into the DataGridView, starting 
        /// at the upper-left corner of the selected cells.
        /// Ctrl +V 粘贴内容
        /// </summary>      
        private void OnPaste(DataGridView dataGridView)
        {
            try
            {
                if (dataGridView.CurrentCell == null)
                {
                    return;
                }

                // The same character set as file import is checked against the whole clipboard
                // text. Any match shows the message and leaves every cell unchanged.
                string text = Clipboard.GetText();
                string strChar = @"^\/:*?""<>|";
                for (int i = 0; i < text.Length; i++)
                {
                    if (strChar.Contains(text.Substring(i, 1)))
                    {
                        MessageBox.Show(string.Format("{0}:\n{1}", Common.Resource.Resource.ExceptionChar, strChar));
                        return;
                    }
                }
                // The text is split on '\n' only, and only completely empty pieces are dropped. In
                // CRLF text each line keeps its '\r', which Trim removes below, and a blank CRLF
                // line becomes a piece of just "\r", so it pastes an empty value. Tabs inside a
                // line stay, so "x\ty" goes into one cell.
                string[] lines = text.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);

                //当前单元格
                int index = dataGridView.CurrentCell.RowIndex;
                int columnIndex = dataGridView.CurrentCell.ColumnIndex;
                int nLineIndex = 0;

                // One line per row, going down from the current cell in its column. Pasting stops
                // when either the lines or the rows run out.
                for (; index < dataGridView.RowCount; index++)
                {
                    if (nLineIndex >= lines.Count())
                    {
                        break;
                    }
                    dataGridView.Rows[index].Cells[columnIndex].Value = lines[nLineIndex].Trim();
                    nLineIndex++;
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("OnPaste {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 弹出的右击菜单-删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemBarcodeDel_Click(object sender, EventArgs e)
        {
            try
            {
                // Only selected cells in the three text columns are cleared; selected check or
                // channel cells keep their values.
                foreach (DataGridViewCell c in dataGridViewBarcode.SelectedCells)
                {
                    if (c.ColumnIndex == colBarcode.Index || c.ColumnIndex == colRemark.Index || c.ColumnIndex == colBdmsBarcode.Index)
                    {
                        c.Value = "";
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("MenuItemBarcodeDel_Click {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 条码DataGridView
        /// 键盘按下KeyDown事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewBarcode_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // ModifierKeys must equal Control exactly, so Ctrl+Shift+C or Ctrl+Alt+V do not
                // trigger these actions.
                if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.C)
                {
                    OnCopy(dataGridViewBarcode);
                }
                else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.V && dataGridViewBarcode.CurrentCell != null)
                {
                    // Ctrl+V follows the same column rule as the Paste menu item.
                    if (dataGridViewBarcode.CurrentCell.ColumnIndex == colBarcode.Index ||
                        dataGridViewBarcode.CurrentCell.ColumnIndex == colRemark.Index ||
                        dataGridViewBarcode.CurrentCell.ColumnIndex == colBdmsBarcode.Index)
                    {
                        OnPaste(dataGridViewBarcode);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("dataGridViewBarcode_KeyDown {0}", ex.ToString()));
            }
        }
        #endregion
    
        /// <summary>
        /// 条码文件另存为txt文
        /// </summary>
        /// <param name="listBarcode"></param>
        private void SaveExportBarcode(List<string> listBarcode)
        {
            // Shares the BarcodeDir entry in BTS.ini with import, so both dialogs open in the
            // folder used last by either one.
            SaveFileDialog saveFile = new SaveFileDialog();
            string strPath = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "BarcodeDir");
            if (!string.IsNullOrWhiteSpace(strPath) && Directory.Exists(strPath))
            {
                saveFile.InitialDirectory = strPath;
            }
            saveFile.Filter = "*.txt|*.txt";
            saveFile.Title = Common.Resource.Resource.exportBarcode;
            if (saveFile.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            IniFile.WriteDocuments("BTS.ini", "DefaultDir", "BarcodeDir", Path.GetDirectoryName(saveFile.FileName));
            string strTemp = string.Empty;
            // Rows are joined with CRLF and no trailing newline. Example: ["A", "", "C"] gives
            // "A\r\n\r\nC", which imports back as three lines.
            for (int i = 0; i < listBarcode.Count; i++)
            {
                if (i != 0)
                {
                    strTemp += "\r\n";
                }
                strTemp += listBarcode[i];
            }
            // FileMode.Create overwrites an existing file. The text is written in
            // Encoding.Default, the same encoding the import reads with.
            FileStream aFile = new FileStream(saveFile.FileName, FileMode.Create);
            byte[] by = System.Text.Encoding.Default.GetBytes(strTemp);
            aFile.Write(by, 0, by.Length);
            aFile.Flush();
            aFile.Close();
        }

        private void contextMenuStripBarocde_Opening(object sender, CancelEventArgs e)
        {
            // Without a current cell the context menu does not open at all.
            if (dataGridViewBarcode.CurrentCell == null)
            {
                e.Cancel = true;
                return;
            }
            // Only Import and Export depend on the column. The other menu items stay as they are,
            // and their handlers check the column themselves.
            if (dataGridViewBarcode.CurrentCell.ColumnIndex == colBarcode.Index || dataGridViewBarcode.CurrentCell.ColumnIndex == colRemark.Index || dataGridViewBarcode.CurrentCell.ColumnIndex == colBdmsBarcode.Index)
            {
                MenuItemImport.Enabled = true;
                MenuItemExport.Enabled = true;
            }
            else
            {
                MenuItemImport.Enabled = false;
                MenuItemExport.Enabled = false;

            }
        }

        //备份和步骤联动
        private void checkBoxBackup_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Only in new-step and copied-step windows, and not while _isLoading is set during
                // loading, does checking Backup bring the backup tab forward in the left bar and
                // pin it open.
                if (_wndType == type.newAdd || _wndType == type.stepCopy)
                {
                    if (!_isLoading)
                    {
                        // The tab is selected only when it is actually in the left bar's items.
                        if (checkBoxBackup.Checked && barLeft.Items.Contains(dockContainerItemBackup))
                        {
                            barLeft.SelectedDockContainerItem = dockContainerItemBackup;
                            barLeft.AutoHide = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 检查备份路径
        /// </summary>
        /// <param name="TmepBackupParam"></param>
        /// <returns></returns>
        private bool CheckBackupPath(BackupParam TmepBackupParam)
        {
            try
            {
                bool bRet = true;
                string strErrMsg = string.Empty;
                // A null parameter fails the check without any message.
                if (TmepBackupParam == null)
                {
                    return false;
                }
                // The local backup folder must exist. If it does not, an error is shown, the
                // message is logged and the check returns false.
                if (!Directory.Exists(TmepBackupParam.BackupDir))
                {
                    string strMsg = string.Format("备份路径有误 !");
                    MessageBox.Show(strMsg, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    new StepErr();
                    LogFile.LogHit(strMsg);
                    bRet = false;
                    return bRet;
                }

                // The network folder is optional: an empty or blank RemoteDir passes once the
                // backup folder exists.
                if (string.IsNullOrWhiteSpace(TmepBackupParam.RemoteDir))
                {
                    return true;
                }
                // A given network folder must exist, with the same message, log and false result
                // as the backup folder.
                if (!Directory.Exists(TmepBackupParam.RemoteDir))
                {
                    string strMsg = string.Format("网络路径有误 !");
                    MessageBox.Show(strMsg, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    new StepErr();
                    LogFile.LogHit(strMsg);
                    bRet = false;
                    return bRet;
                }
                return bRet;
            }
            catch (Exception ex)
            {
                // An exception anywhere in the check is logged and counts as a failed check.
                LogFile.LogErr(string.Format("CheckBackupPath异常消息{0}", ex.ToString()));
                return false;
            }
        }
        #region  接口方法的实现

        /// <summary>
        /// CAN总线和RS485的信息
        /// </summary>
        public List<DBC> ListDbc
        {
            get
            {
                // Returns the editor's own list. Changes made through ListDbc, such as a new
                // CanID, change _listDbc itself.
                return _listDbc;
            }
        }

        /// <summary>
        /// 用户自定义变量的分组信息
        /// </summary>
        public Grouping CusVarGroup
        {
            get
            {
                // Asked of the step list panel on every access. It is null when there is no panel.
                if (stepListPanelNormal != null)
                {
                    return stepListPanelNormal.GetCustomVarGroup();
                }
                return null;
            }
        }

        #region CAN总线和RS485的信息相关事件

        /// <summary>
        /// 获取显示数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewListDbc_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                //范围检查
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= ListDbc.Count)
                {
                    // Rows and columns outside ListDbc get no value, so the cell stays empty.
                    return;
                }
                // Row i shows ListDbc[i]. Only RS485 and CAN get a type text, so for example a LIN
                // entry shows an empty type cell.
                DBC dbc = ListDbc[e.RowIndex];
                if (e.ColumnIndex == colDbcType.Index)
                {
                    if (dbc.sendType == DBC.Type.RS485)
                    {
                        e.Value = "RS485";
                    }
                    else if (dbc.sendType == DBC.Type.CAN)
                    {
                        e.Value = "CAN";
                    }
                }
                else if (e.ColumnIndex == colInterfaceId.Index)
                {
                    // The interface ID column shows CanID for both buses.
                    e.Value = dbc.CanID.ToString();
                }
                else if (e.ColumnIndex == colPath.Index)
                {
                    // The path column shows the DBC's file path as stored in the entry.
                    e.Value = dbc.DBCFilePath;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }     
        /// <summary>
        /// 修改接口ID
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewListDbc_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // Only the interface ID column is written back; other columns pushed here change
                // nothing.
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                //修改接口ID为符号设置新变量的开头部分
                if (e.ColumnIndex == colInterfaceId.Index)
                {
                    // CellValidating runs before this and cancels text that CheckInterfaceID
                    // rejects, so the text normally parses. If it does not, the value is 0.
                    uint outvalue = 0;
                    uint.TryParse(e.Value.ToString(), out outvalue);

                    if (e.RowIndex < ListDbc.Count)
                    {
                        // Re-entering the same ID does not mark the step as changed.
                        if (ListDbc[e.RowIndex].CanID == outvalue)
                        {
                            return;
                        }

                        // The prefix is read while CanID still holds the old ID.
                        // SetCustomVarGroupsSigStr then gets it together with the DBC that carries
                        // the new ID, so these steps must stay in this order.
                        string strPrefix = ListDbc[e.RowIndex].GetPrefix("");
                        // Marks the step changed and refreshes the title before the new ID is
                        // stored.
                        _isStepChanged = true;
                        RefreshTitle();

                        ListDbc[e.RowIndex].CanID = outvalue;
                        ListDbc[e.RowIndex].SetCustomVarGroupsSigStr(CusVarGroup, strPrefix);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 校验输入的接口ID
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewListDbc_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                // Rows beyond ListDbc are not validated.
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= ListDbc.Count)
                {
                    return;
                }

                if (e.ColumnIndex == colInterfaceId.Index)
                {
                    string str = string.Empty;
                    if (e.FormattedValue != null)
                    {
                        str = e.FormattedValue.ToString();
                    }

                    // A non-empty message means the value is rejected. It is shown, and e.Cancel
                    // keeps the cell in edit mode with the typed text.
                    string strTemp = CheckInterfaceID(str, e.RowIndex);
                    if (!string.IsNullOrWhiteSpace(strTemp))
                    {
                        MessageBox.Show(strTemp);
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 单击显示标准的详细信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewListDbc_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= ListDbc.Count)
                {
                    return;
                }
                //获取显示的信息
                dbcView.ListInfo = dbcView.GetDbcShow(ListDbc[e.RowIndex]);

                // Setting RowCount to 0 and then to the new count drops all rows, so every detail
                // cell is fetched again, even when the count is unchanged.
                dataGridViewCurDbc.RowCount = 0;
                dataGridViewCurDbc.RowCount = dbcView.ListInfo.Count;

                // Remembers which entry the detail grid is showing.
                CurrentDbcIndex = e.RowIndex;
            }
            catch(Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 滚动DataGridViewListDbc 刷新表格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewListDbc_Scroll(object sender, ScrollEventArgs e)
        {
            // Repaints the whole list after each scroll, so the visible cells are fetched again.
            dataGridViewListDbc.Invalidate();
        }
        #endregion

        #region CAN总线和RS485的详细信息相关事件
        /// <summary>
        /// 获取显示数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewCurDbc_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Rows outside ListInfo and columns beyond StepEditColType stay empty. Column j shows
            // the field that StepEditColType[j] selects from the row's DbcViewInfo.
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= dbcView.ListInfo.Count || e.ColumnIndex >= DbcView.StepEditColType.Length)
            {
                return;
            }

            Common.DbcViewInfo dbcInfo = dbcView.ListInfo[e.RowIndex];
            Common.DbcView.ColType ct = Common.DbcView.StepEditColType[e.ColumnIndex];
            e.Value = DbcView.GetValue(ct, dbcInfo);
        }
        private void dataGridViewCurDbc_Scroll(object sender, ScrollEventArgs e)
        {
            // Repaints the detail grid after each scroll, as for the list grid.
            dataGridViewCurDbc.Invalidate();
        }
        #endregion

        /// <summary>
        /// 打开CAN总线和RS485列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDBCEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // With both bus counts set to 0, only a warning is shown and the window does not
                // open.
                if (_sysConfig.sysSet.CanDbcCount == 0 && _sysConfig.sysSet.Rs485Count == 0)
                {
                    MessageBox.Show(Common.Resource.Resource.TheNumberOfCANBusAndRS485BusIsNotSet, Common.Resource.Resource.warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // CAN and LIN entries go into the CAN list and RS485 entries into their own list.
                // Entries of any other sendType are not passed to the window, and on OK _listDbc
                // is rebuilt from the window's two lists alone.
                List<DBC> listCan = _listDbc.FindAll(p => (p.sendType == DBC.Type.CAN || p.sendType == DBC.Type.LIN));
                List<DBC> listRs485 = _listDbc.FindAll(p => p.sendType == DBC.Type.RS485);

                NetCommWnd wnd = new NetCommWnd(_sysConfig);
                // The window's state and size come from stored settings; an empty stored size
                // keeps the window's default size.
                wnd.WindowState = (FormWindowState)BTSAuto.ReadInt("DBCEditWndState", "0");
                Size wndSize = BTSAuto.ReadSize("DBCEditSize", "");
                if (!wndSize.IsEmpty)
                {
                    wnd.Size = wndSize;
                }
                //将现有的配置VAR传入
                wnd.ListCanDbc = listCan;
                wnd.ListRs485 = listRs485;

                //将channel count传入
                wnd.DicCount = new Dictionary<NetCommItem.Type, int>()
                {
                { NetCommItem.Type.CAN, (int)_sysConfig.sysSet.CanDbcCount },
                { NetCommItem.Type.RS485, (int)_sysConfig.sysSet.Rs485Count }
                };

                // Opens the window in edit mode, with the custom variable groups of the step list.
                wnd.ShowType = CanDbcEdit.ShowMode.EditMode;
                wnd.CusVarGroup = CusVarGroup;
                // Changes apply only on OK. _listDbc is rebuilt with the CAN/LIN list first and
                // the RS485 list after it. CheckInterfaceID relies on this order: it treats every
                // entry before the first RS485 entry as CAN.
                if (wnd.ShowDialog() == DialogResult.OK)
                {
                    _listDbc.Clear();
                    _listDbc.AddRange(wnd.ListCanDbc);
                    _listDbc.AddRange(wnd.ListRs485);
                    // The group signal strings are updated first, and then the step list panel
                    // gets the new list.
                    SetGroupsSignalStr();
                    stepListPanelNormal.SetListDbc(_listDbc);

                    // Reloads the list grid and shows the details of the first entry, if there is
                    // one.
                    dataGridViewListDbc.RowCount = 0;
                    dataGridViewListDbc.RowCount = _listDbc.Count;
                    CurrentDbcIndex = 0;

                    if (_listDbc.Count > CurrentDbcIndex)
                    {
                        dbcView.ListInfo = dbcView.GetDbcShow(_listDbc[CurrentDbcIndex]);
                        dataGridViewCurDbc.RowCount = 0;
                        dataGridViewCurDbc.RowCount = dbcView.ListInfo.Count;
                    }

                    //已经更改
                    if (wnd.IsChanged)
                    {
                        // Only when the window reports a change is the step marked changed,
                        // through the same handler a text edit uses.
                        txt_TextChanged(sender, e);
                    }
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 检查当前的InterfaceID
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="nRow"></param>
        /// <returns></returns>
        public string CheckInterfaceID(string strValue, int nRow)
        {
            // An empty result means the value is accepted; otherwise the result is the message to
            // show.
            string strError = string.Empty;
            try
            {
                UInt32 outvalue = 0;
                UInt32 nMin = 0;
                UInt32 nMax = 8;
                // The allowed range is 0–8 while the DBC has no messages and 1–8 once it has some.
                // Example: "0" is rejected for a DBC with messages, and "9" is always rejected.
                if (ListDbc[nRow].messages.Count > 0)
                {
                    nMin = 1;
                }
                if (!UInt32.TryParse(strValue, out outvalue))
                {
                    strError = string.Format(Common.Resource.ResourceN.InputInvalidRange, strError, nMin, nMax);
                    return strError;
                }
                if ((outvalue > nMax) || (outvalue < nMin))
                {
                    strError = string.Format(Common.Resource.ResourceN.InputInvalidRange, strError, nMin, nMax);
                    return strError;
                }
                // A DBC without messages skips the duplicate check entirely.
                if (ListDbc[nRow].messages.Count == 0)
                {
                    return strError;
                }
                // A CAN row is compared with the entries before the first RS485 entry, which
                // include LIN entries. Entries without messages are ignored. Example: for [CAN id
                // 1 with messages, CAN, RS485 id 1], typing 1 in row 1 is a duplicate, but typing
                // 1 in the RS485 row is not.
                if (ListDbc[nRow].sendType == DBC.Type.CAN)
                {
                    int nLastIndex = ListDbc.Count;
                    int nFirstRs485Index = ListDbc.FindIndex(p => p.sendType == DBC.Type.RS485);
                    if (nFirstRs485Index != -1)
                    {
                        nLastIndex = nFirstRs485Index;
                    }

                    for (int i = 0; i < nLastIndex; i++)
                    {
                        if (i == nRow)
                        {
                            continue;
                        }
                        if (ListDbc[i].messages.Count == 0)
                        {
                            continue;
                        }
                        if (ListDbc[i].CanID == outvalue)
                        {
                            strError = string.Format(Common.Resource.Resource1.TheSameCANInterfaceExists, outvalue);
                            return strError;
                        }
                    }
                }
                else if (ListDbc[nRow].sendType == DBC.Type.RS485)
                {
                    // An RS485 row is compared only with the entries from the first RS485 entry to
                    // the end of the list.
                    int nFirstRs485Index = ListDbc.FindIndex(p => p.sendType == DBC.Type.RS485);
                    if (nFirstRs485Index == -1)
                    {
                        return strError;
                    }

                    for (int i = nFirstRs485Index; i < ListDbc.Count; i++)
                    {
                        if (i == nRow)
                        {
                            continue;
                        }
                        if (ListDbc[i].messages.Count == 0)
                        {
                            continue;
                        }
                        if (ListDbc[i].CanID == outvalue)
                        {
                            strError = string.Format(Common.Resource.Resource1.RS485HasTheSameBusSerialNumber, outvalue);
                            return strError;
                        }
                    }
                }
                return strError;
            }
            catch (Exception ex)
            {
                // strError is only set directly before a return, so it is still empty when an
                // exception reaches this point, and the value counts as accepted.
                LogFile.LogErr(ex.ToString());
                return strError;
            }
        }
        #endregion

    }
}
