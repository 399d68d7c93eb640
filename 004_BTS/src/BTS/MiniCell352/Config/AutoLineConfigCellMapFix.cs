/*
 * Edits two settings held in the inherited _sysConfig: a map from integer fixture number to a cell
 * code string, and a list of error codes that raise an alarm without uploading the test result.
 * SetConfig copies _sysConfig into the controls, OnApply checks the error-code list, and GetConfig
 * writes the controls back to _sysConfig. The fixture map comes either from the editable grid or
 * from a CSV file read by LoadCellMapFix, as chosen by the two radio buttons. The error-code grid
 * runs in virtual mode over ListWxErrorCode: CellValueNeeded reads from the list, CellValuePushed
 * writes to it, and the insert and delete menu items change the list and then call
 * RefreshDataGridView to resize the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Common;
using System.Data;
using CommonCtrl;
using Common.Resource;

namespace BTS.MiniCell352.Config
{
    public partial class AutoLineConfigCellMapFix : AutoLineConfigForm
    {
        /// <summary>
        /// Backing store for the virtual error-code grid: element i is grid row i, holding the
        /// error code in Item1 and its event description (possibly empty) in Item2.
        /// </summary>
        public List<Tuple<string,string>> ListWxErrorCode { get; set; } = new List<Tuple<string, string>>();
        /// <summary>
        /// Lookup list of device log items that have a non-blank WXErrorCode; SetConfig rebuilds it
        /// and uses it, as CellValuePushed does, to find the description for a code.
        /// </summary>
        public List<DevLogItem> ListWxDevLogItem { get; set; } = new List<DevLogItem>();
        public AutoLineConfigCellMapFix()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it overwrites texts on controls that
            // InitializeComponent creates.
            RefreshLanguage();
        }
        public override bool OnApply()
        {
            try
            {
                // The code list is checked only while the alarm option is enabled.
                if (this.checkBoxAlarmCodeNotUploadData.Checked)
                {
                    if (this.ListWxErrorCode.Count == 0)
                    {
                        // An empty list only shows a message; control then falls through to return
                        // true.
                        MessageBox.Show(string.Format(Resource1.empty, this.colErrorCode.HeaderText), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        // Any blank code makes apply fail; CheckWxerrorCode has already shown
                        // which row.
                        if (!this.CheckWxerrorCode())
                            return false;
                    }
                }
            }
            catch(Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
            return true;
        }
        public override void GetConfig()
        {
            // Only the checked radio's source is written. If neither radio is checked, the map and
            // its flags keep their old values and only the alarm settings below are updated.
            if (radioIFixMapCellTable.Checked == true)
            {
                _sysConfig.DicFixMapCellNew.Clear();
                // Rows whose cells are empty or whose fixture number is not an integer are
                // skipped, and for a repeated fixture number the first row wins: rows (3,"A") and
                // (3,"B") store only 3 → "A". The grid's blank new row has null values and is
                // skipped as well.
                foreach (DataGridViewRow row in dataGridViewFixMapCell.Rows)
                {

                    if (row == null)
                    {
                        continue;
                    }

                    if (row.Cells[0].Value == null ||
                        row.Cells[1].Value == null ||
                        string.IsNullOrWhiteSpace(row.Cells[0].Value.ToString()) ||
                        string.IsNullOrWhiteSpace(row.Cells[1].Value.ToString()))
                    {
                        continue;
                    }

                    int id = 0;
                    if (int.TryParse(row.Cells[0].Value.ToString(), out id))
                    {
                        if (false == _sysConfig.DicFixMapCellNew.ContainsKey(id))
                            _sysConfig.DicFixMapCellNew.Add(id, row.Cells[1].Value.ToString());
                    }

                }
                _sysConfig.IsUsecellMapFixTable = true;
            }
            else if (radioIFixMapCellFile.Checked == true)
            {
                _sysConfig.UseCellMapFixFileName = TextBoxFixMapCellFile.Text;
                _sysConfig.DicFixMapCellNew.Clear();
                // The boolean result is not checked here; if loading stops partway, the rows added
                // before the failure stay in the dictionary.
                LoadCellMapFix(_sysConfig.DicFixMapCellNew, _sysConfig.UseCellMapFixFileName);
                _sysConfig.IsUsecellMapFixTable = false;
            }
            _sysConfig.IsAlarmWxErrorCode = checkBoxAlarmCodeNotUploadData.Checked;
            // Only the codes are stored; the descriptions in Item2 are rebuilt from the device log
            // by SetConfig.
            var listWxErrorCode = ListWxErrorCode.Select(p => p.Item1).ToList();
            if(listWxErrorCode == null)
            {
                listWxErrorCode = new List<string>();
            }
            _sysConfig.ListAlarmWxErrorCode = listWxErrorCode;
        }
        /// <summary>
        /// Adds the file's fixture-to-cell pairs to NeedSaveData and returns false if the file is
        /// missing, a fixture number does not parse, or any exception occurs. A fixture number
        /// already in the dictionary makes Dictionary.Add throw, which the catch turns into false.
        /// Pairs added before a failure are not removed.
        /// </summary>
        public bool LoadCellMapFix(Dictionary<int, string> NeedSaveData,string filePath)
        {
            try
            {
                if (false == File.Exists(filePath))
                {
                    LogFile.LogHit(string.Format("开始加载库位映射关系表，找不到文件：{0}", filePath));
                    return false;
                }

                CsvStreamReader sr = new CsvStreamReader(filePath);

                // At least two columns are needed because each data row reads column 1 for the
                // fixture and column 2 for the cell.
                if (sr.ColCount < 2)
                {
                    throw new Exception("csv column count error");
                }

                LogFile.LogHit(string.Format("开始加载库位映射关系表：{0}，读取到{1}行数据", filePath, sr.RowCount));
                //sr.RowCount + 1 代表数据有效行数，第0行是表头，数据从第二行开始
                for (int row = 2; row < sr.RowCount + 1; row++)
                {
                    int fixtureID = 0;
                    // With a RowCount of 5 the loop reads rows 2 through 5; the first non-integer
                    // fixture value ends the whole load with false.
                    if (false == int.TryParse(sr[row, 1], out fixtureID))
                    {
                        LogFile.LogErr(string.Format("加载CSV文件{0}：{1}行{2}列失败", filePath, row, 1));
                        return false;
                    }
                    //工位编码可能存在0开头的编码，因此需要按string获取
                    string strcellID = sr[row, 2];
                    NeedSaveData.Add(fixtureID, strcellID);
                    LogFile.LogHit(string.Format("[获取一行数据：夹具号：{0} | 工位编号：{1} ]", fixtureID, strcellID));
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(string.Format("加载CSV文件{0}失败：{1}", filePath, e.Message));
                return false;
            }
            return true;
        }
        public override void SetConfig()
        {
            // Rows are appended to whatever the grid already holds; the grid is not cleared first.
            foreach (var item in _sysConfig.DicFixMapCellNew)
            {
                int index1 = dataGridViewFixMapCell.Rows.Add();

                dataGridViewFixMapCell.Rows[index1].Cells[0].Value = item.Key;
                dataGridViewFixMapCell.Rows[index1].Cells[1].Value = item.Value;

            }
            TextBoxFixMapCellFile.Text = _sysConfig.UseCellMapFixFileName;
            // These enable states match the ones set by radioIFixMapCellFile_CheckedChanged. They
            // are set here as well so the controls are right whether or not changing Checked
            // raises that event.
            if (_sysConfig.IsUsecellMapFixTable==true)
            {
                radioIFixMapCellTable.Checked = true;
                TextBoxFixMapCellFile.Enabled = false;
                dataGridViewFixMapCell.ReadOnly = false;
                btnSelMultiCellFilePath.Enabled = false;
            }
            else if (_sysConfig.IsUsecellMapFixTable == false)
            {
                radioIFixMapCellFile.Checked = true;
                TextBoxFixMapCellFile.Enabled = true;
                dataGridViewFixMapCell.ReadOnly = true;
                btnSelMultiCellFilePath.Enabled = true;
            }
            this.checkBoxAlarmCodeNotUploadData.Checked = _sysConfig.IsAlarmWxErrorCode;
            ListWxErrorCode = new List<Tuple<string, string>>();
            // Only log items that carry an error code can supply a description.
            ListWxDevLogItem = DevLog.GetInstance().DicLogs.Values.Where(p => !string.IsNullOrWhiteSpace(p.WXErrorCode)).ToList();
            if(ListWxDevLogItem == null)
            {
                ListWxDevLogItem = new List<DevLogItem>();
            }
            // Each saved code is matched to its first log item; an unknown code is still kept,
            // with an empty description, so it is not lost.
            foreach (var item in _sysConfig.ListAlarmWxErrorCode)
            {
                int index = ListWxDevLogItem.FindIndex(p => p.WXErrorCode.Equals(item));
                if(-1 == index)
                {
                    ListWxErrorCode.Add(new Tuple<string, string>(item, string.Empty));
                }
                else
                {
                    ListWxErrorCode.Add(new Tuple<string, string>(ListWxDevLogItem[index].WXErrorCode, ListWxDevLogItem[index].Text(this._sysConfigParam.Language)));
                }
            }
            // Sets the grid's row count so the virtual grid asks for the new list's cells.
            this.RefreshDataGridView();
            // The code column is editable only while the alarm option is on;
            // MenuStripAlarmCode_Opening also reads this flag.
            colErrorCode.ReadOnly = !_sysConfig.IsAlarmWxErrorCode;
        }
        /// <summary>
        /// Replaces the designer texts with localized resource strings; other control texts keep
        /// the values set in InitializeComponent.
        /// </summary>
        private void RefreshLanguage()
        {
            groupBoxFixMapCell.Text = Resource.fixLocationMapTable;
            FixtureID.HeaderText = Resource.FixtureID;
            CellID.HeaderText = Resource.CellInfo;
            MenuItemInsertUp.Text = Resource.InsertUp;
            MenuItemInsertDown.Text = Resource.InsertDown;
            MenuItemDelete.Text = Resource.delete;
            colIndex.HeaderText = Resource.index;
            colEvent.HeaderText = Resource.Event;
            checkBoxAlarmCodeNotUploadData.Text = Resource.OnlyTheAlarmDoesNotTestTheResultErrorcode;
        }
        
        /// <summary>
        /// Cancelling keeps the user in the cell until the value passes the check.
        /// </summary>
        private void dataGridViewChangeStep_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            // A row whose fixture cell is empty is not checked at all, so a row left blank can be
            // left without a prompt.
            if (dataGridViewFixMapCell.Rows[e.RowIndex].Cells[FixtureID.Index].EditedFormattedValue.ToString() == string.Empty)
            {
                return;
            }

            string strValue = dataGridViewFixMapCell.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue.ToString();

            // Only a fixture number that fails ValueValidate.IsNumber is rejected here; GetConfig
            // later drops any value that int.TryParse cannot read.
            if (e.ColumnIndex == FixtureID.Index && !Common.ValueValidate.IsNumber(strValue))
            {
                MessageBox.Show(Resource.IsNotNumber);
                e.Cancel = true;
                return;
            }
            if (e.ColumnIndex == CellID.Index && strValue == string.Empty)
            {
                MessageBox.Show(Resource.InputNotEmpty);
                e.Cancel = true;
                return;
            }
        }
        private void ChangeStep_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header cells report an index of -1, so the delete menu opens only on a right-click
            // over a data cell.
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                if (e.Button == MouseButtons.Right)
                {
                    // MousePosition is in screen coordinates, which matches this Show overload.
                    contextMenuChangeStep.Show(MousePosition.X, MousePosition.Y);
                }
            }
        }
        private void ToolStripMenuDeleteItems_Click(object sender, EventArgs e)
        {
            try
            {
                List<int> RowIndexs = new List<int>();
                // The grid selects single cells, so one row can appear several times among the
                // selected cells.
                for (int j = 0; j < this.dataGridViewFixMapCell.SelectedCells.Count; j++)
                {
                    RowIndexs.Add(this.dataGridViewFixMapCell.SelectedCells[j].RowIndex);
                }
                RowIndexs = RowIndexs.Distinct().ToList();
                RowIndexs.Sort();
                // Rows are removed from the highest index down, so each removal leaves the lower
                // indices still valid. For selected cells in rows 4, 1 and 4 the list becomes [1,
                // 4], and row 4 is removed before row 1.
                for (int i = RowIndexs.Count - 1; i >= 0; i--)
                {
                    int index = RowIndexs[i];
                    // The uncommitted new row cannot be removed by RemoveAt, so it is skipped.
                    if (this.dataGridViewFixMapCell.Rows[index].IsNewRow == false)
                    {
                        this.dataGridViewFixMapCell.Rows.RemoveAt(this.dataGridViewFixMapCell.Rows[index].Index);
                    }
                }
            }
            catch(Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void ToolStripMenuDeleteAllItems_Click(object sender, EventArgs e)
        {
            try
            {
                // The loop walks backwards for the same reason, and it leaves only the new row.
                for (int i = this.dataGridViewFixMapCell.Rows.Count - 1; i >= 0; i--)
                {
                    if (this.dataGridViewFixMapCell.Rows[i].IsNewRow == false)
                    {
                        this.dataGridViewFixMapCell.Rows.RemoveAt(this.dataGridViewFixMapCell.Rows[i].Index);
                    }
                }
            }
            catch(Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Only the file radio is wired to this handler, but its CheckedChanged fires both when it
        /// is checked and when it is cleared, so each switch between the two modes passes through
        /// here.
        /// </summary>
        private void radioIFixMapCellFile_CheckedChanged(object sender, EventArgs e)
        {
            if (radioIFixMapCellTable.Checked == true)
            {
                TextBoxFixMapCellFile.Enabled = false;
                dataGridViewFixMapCell.ReadOnly = false;
                btnSelMultiCellFilePath.Enabled = false;
            }
            else if (radioIFixMapCellFile.Checked == true)
            {
                TextBoxFixMapCellFile.Enabled = true;
                dataGridViewFixMapCell.ReadOnly = true;
                btnSelMultiCellFilePath.Enabled = true;
            }
        }

        private void btnSelMultiCellFilePath_Click(object sender, EventArgs e)
        {
            OpenFileDialog open = new OpenFileDialog();
            // The dialog lists only names ending in csv in either case; the path is copied to the
            // text box only when the user confirms with OK.
            open.Filter = "*.csv,*.CSV|*csv;*CSV";
            open.Title = "请选择需要打开的库位表文件";
            if (DialogResult.OK == open.ShowDialog())
            {
                TextBoxFixMapCellFile.Text = open.FileName;
            }
        }
        private void checkBoxOpenM2Autoline_Chick(object sender, EventArgs e)
        {
            MessageBox.Show("改变该设置，请修改成对应WCF地址，保存后请重启软件！！！");
        }
        /// <summary>
        /// The virtual grid calls this for every cell it draws, and row indices past the list's end
        /// get no value. The index column shows the row number counted from 1, so row 0 shows "1".
        /// </summary>
        private void dataGridViewAlarmCodeNotUploadData_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= this.ListWxErrorCode.Count)
                {
                    return;
                }
                if (e.ColumnIndex == this.colIndex.Index)
                {
                    e.Value = (e.RowIndex + 1).ToString();
                }
                else if (e.ColumnIndex == this.colErrorCode.Index)
                {
                    e.Value = this.ListWxErrorCode[e.RowIndex].Item1;
                }
                else if (e.ColumnIndex == this.colEvent.Index)
                {
                    e.Value = this.ListWxErrorCode[e.RowIndex].Item2;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Only the error-code column is editable, so edits to any other column are ignored.
        /// </summary>
        private void dataGridViewAlarmCodeNotUploadData_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex != this.colErrorCode.Index || e.RowIndex >= this.ListWxErrorCode.Count)
                {
                    return;
                }
                string WXErrorCode = string.Empty;
                
                if (e.Value != null)
                {
                    // Surrounding spaces are trimmed, so " E01 " is stored as "E01".
                    WXErrorCode = e.Value.ToString().Trim();
                }
                // An unchanged code returns early, which keeps the current description.
                if (this.ListWxErrorCode[e.RowIndex].Item1.Equals(WXErrorCode))
                {
                    return;
                }
                if (string.IsNullOrWhiteSpace(WXErrorCode))
                {
                    this.ListWxErrorCode[e.RowIndex] = new Tuple<string, string>(WXErrorCode, string.Empty);
                }
                else
                {
                    // A code found in the device log gets that log item's text in the configured
                    // language; an unknown or blank code gets an empty description.
                    int index = this.ListWxDevLogItem.FindIndex(p => p.WXErrorCode.Equals(WXErrorCode));
                    if (index != -1)
                    {
                        this.ListWxErrorCode[e.RowIndex] = new Tuple<string, string>(WXErrorCode, this.ListWxDevLogItem[index].Text(this._sysConfigParam.Language));
                    }
                    else
                    {
                        this.ListWxErrorCode[e.RowIndex] = new Tuple<string, string>(WXErrorCode, string.Empty);
                    }
                }

                // Redraws only the event cell of this row, which makes the grid read the new
                // description through CellValueNeeded.
                this.dataGridViewAlarmCodeNotUploadData.Invalidate(this.dataGridViewAlarmCodeNotUploadData.GetCellDisplayRectangle(colEvent.Index, e.RowIndex, false));
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewAlarmCodeNotUploadData_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                // Cancelling keeps focus in the grid until every code in the list is filled in.
                if (!this.CheckWxerrorCode())
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Returns false at the first blank code and reports it by its row number counted from 1.
        /// An exception is logged and counts as passing.
        /// </summary>
        public bool CheckWxerrorCode()
        {
            try
            {
                for (int i = 0; i < this.ListWxErrorCode.Count; i++)
                {
                    if (string.IsNullOrWhiteSpace(this.ListWxErrorCode[i].Item1))
                    {
                        MessageBox.Show(string.Format(Resource2.rowEmpty, i + 1, this.colErrorCode.HeaderText), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return true;
            }
        }
        /// <summary>表格标题点击返回true，默认返回false所有ui右击都能有响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="bEnableEdit"></param>
        /// <returns></returns>
        public static bool MenuStripIsCancel(object sender, bool bEnableEdit)
        {
            // A return of true cancels the menu. This happens when editing is off, when the sender
            // is not a context menu, when the menu was not opened from a grid, or when the pointer
            // is over the column headers.
            if (!bEnableEdit)
            {
                return true;
            }
            var contextMenu = sender as ContextMenuStrip;
            if (contextMenu == null)
            {
                return true;
            }
            var owner = contextMenu.SourceControl as DataGridView;
            if (owner == null)
            {
                return true;
            }
            //标题不响应右击事件
            if (owner.PointToClient(MousePosition).Y < owner.ColumnHeadersHeight)
            {
                return true;
            }
            return false;
        }

        private void MenuStripAlarmCode_Opening(object sender, CancelEventArgs e)
        {
            // The menu opens only when editing is enabled and the code column is editable, which
            // depends on the alarm checkbox.
            if (MenuStripIsCancel(sender, (this._enableEdit && !this.colErrorCode.ReadOnly)))
            {
                e.Cancel = true;
                return;
            }
        }

        private void MenuItemInsertUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (!this._enableEdit)
                {
                    return;
                }
                // Without a current cell the insert position is row 0.
                int row = 0;
                if (this.dataGridViewAlarmCodeNotUploadData != null && this.dataGridViewAlarmCodeNotUploadData.CurrentCell != null)
                {
                    row = this.dataGridViewAlarmCodeNotUploadData.CurrentCell.RowIndex;
                }
                // The entry is inserted at the current row, which pushes that row down: with five
                // rows and row 2 current, a blank entry goes to index 2 and the old row 2 moves to
                // 3.
                if (this.ListWxErrorCode.Count >= row)
                {
                    this.ListWxErrorCode.Insert(row, new Tuple<string, string>(string.Empty, string.Empty));
                    this.RefreshDataGridView();
                    // After the refresh the new blank row becomes current so the user can type
                    // into it.
                    this.dataGridViewAlarmCodeNotUploadData.CurrentCell = this.dataGridViewAlarmCodeNotUploadData.Rows[row].Cells[0];
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemInsertDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (!this._enableEdit)
                {
                    return;
                }
                int row = 0;
                if (this.dataGridViewAlarmCodeNotUploadData != null && this.dataGridViewAlarmCodeNotUploadData.CurrentCell != null)
                {
                    row = this.dataGridViewAlarmCodeNotUploadData.CurrentCell.RowIndex;
                }
                // An empty list inserts at 0. Otherwise the entry goes below the current row, so
                // current row 2 inserts at 3, and with no current cell it inserts at 1.
                if (this.ListWxErrorCode.Count == 0)
                {
                    row = 0;
                }
                else
                {
                    row += 1;
                }
                this.ListWxErrorCode.Insert(row, new Tuple<string, string>(string.Empty, string.Empty));
                this.RefreshDataGridView();
                this.dataGridViewAlarmCodeNotUploadData.CurrentCell = this.dataGridViewAlarmCodeNotUploadData.Rows[row].Cells[0];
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
                if (!this._enableEdit)
                {
                    return;
                }
                if (DialogResult.Yes != MessageBox.Show(Resource.makeSureDelete, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    return;
                }
                DataGridView tmp = this.dataGridViewAlarmCodeNotUploadData;
                List<int> listRow = new List<int>();
                // The grid selects whole rows; the indices are deduplicated and sorted, then
                // removed from the highest down so each removal leaves the lower indices still
                // valid.
                foreach (DataGridViewRow row in tmp.SelectedRows)
                {
                    if (!listRow.Contains(row.Index))
                    {
                        listRow.Add(row.Index);
                    }
                }
                listRow.Sort();
                for (int i = listRow.Count - 1; i >= 0; i--)
                {
                    // The list entry and its grid row are removed at the same index, which keeps
                    // the two aligned row for row.
                    this.ListWxErrorCode.RemoveAt(listRow[i]);
                    tmp.Rows.RemoveAt(listRow[i]);
                }
                this.RefreshDataGridView();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Setting the row count to 0 first makes the virtual grid drop every row. Restoring the
        /// list's count then makes it ask for every cell again, so row numbers and descriptions
        /// match the list after an insert or delete.
        /// </summary>
        private void RefreshDataGridView()
        {
            this.dataGridViewAlarmCodeNotUploadData.RowCount = 0;
            this.dataGridViewAlarmCodeNotUploadData.RowCount = this.ListWxErrorCode.Count;
        }

        private void checkBoxAlarmCodeNotUploadData_CheckedChanged(object sender, EventArgs e)
        {
            // This also controls whether MenuStripAlarmCode_Opening lets the insert and delete
            // menu open.
            this.colErrorCode.ReadOnly = !this.checkBoxAlarmCodeNotUploadData.Checked;
        }
    }
}
