/*
 * Lets an operator enter barcodes channel by channel in one of two virtual-mode grids and export
 * them to a CSV file. The full grid shows configurable columns, one row per channel; the easy grid
 * lays channels out as serial/barcode column pairs. Both grids read from and write to
 * _listEntryBarcodePlusData through their CellValueNeeded and CellValidating handlers, so that
 * list is the only place values live. UpdateArea rebuilds everything from _configPlus on load and
 * whenever the config window raises actUpdata. IsBarcodeQualified sorts barcodes into blank,
 * correct or error, and that one rule drives cell colours, the preview counts and double-click
 * navigation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Common;
using Common.AutoLinePlusConfig;
using Common.IoDirFile;
using Common.AutoLinePlusConfig.ExportData;
using static Common.AutoLinePlusConfig.mebPlusEnum;
using Common.Resource;
using CommonCtrl;

namespace Interface.EntryInterface
{
    public partial class mebPlusWnd : Form
    {
        /// <summary>
        /// Fixture and device numbers. Both feed the output path in UpdateStatusValue, and
        /// GetChlConfig is called with _fixID - 1 to look up unit and channel numbers.
        /// </summary>
        public int _fixID;
        public int _devId;

        /// <summary>
        /// Rename strings passed to EditFileNameReplace with the IDs. Load runs UpdateArea, so they
        /// only affect the path if they are set before the form loads or before a later config
        /// update.
        /// </summary>
        public string _fixIDRename = "";
        public string _devDRename = "";

        //数据
        private List<EntryBarcodePlusData> _listEntryBarcodePlusData = new List<EntryBarcodePlusData>();

        //标识
        private AutoLineConfigPlus _configPlus;

        //手动录入条码函数配置
        private bool _bIsOpenConfig;
        /// <summary>
        /// Created on first use by ShowCustomWnd, reused while the form is open, and disposed and
        /// cleared in FormClosing.
        /// </summary>
        private mebPlusConfigWnd _mebPlusConfigWnd;

        //加载手动录入条码函数
        public mebPlusWnd(AutoLineConfigPlus configPlus,int fixID,int devId)
        {
            // Must run first: every later step and every handler touches the designer controls.
            InitializeComponent();

            Icon = ProgramImage.Icon;

            _configPlus = configPlus;
            _fixID = fixID;
            _devId = devId;
        }

        private void mebPlusWnd_Load(object sender, EventArgs e)
        {
            // UpdateArea works in a fixed order. The data list is resized first, because grid row
            // counts and preview counts depend on it. Status colours are set before the grids are
            // rebuilt, because cell colouring reads the textbox BackColor values. Retest flags are
            // rewritten last.
            UpdateArea();
        }



        //更新界面
        private void UpdateArea()
        {
            //数据加载
            UpdatelistEntryBarcodePlusData();
            //右边表格数据
            UpdatedataGridView();
            //表格颜色
            UpdatetxtBackColor();
            //状态保存栏
            UpdateStatusValue();

            //手动录入区域
            if (_configPlus.IsFullMode)
            {
                // Full mode rebuilds only the full grid's columns and rows; the easy grid is left
                // as it was and stays hidden.
                UpdataFullModeCol();
            }
            else
            {
                // Easy mode rebuilds the easy grid from scratch, so its column count follows the
                // current channel and row settings.
                UpdatedataGridViewEasyMode();
            }

            //ret值修改
            updataRetest();
        }

        /// <summary>
        /// Only one grid is visible at a time, and the visible one is docked to fill pnlTableArea.
        /// </summary>
        private void UpdatedataGridView()
        {
            dataGridViewManualEntryBarcodePlus.Visible = _configPlus.IsFullMode;
            dataGridViewEasyMode.Visible = !_configPlus.IsFullMode;

            if (_configPlus.IsFullMode)
            {
                dataGridViewManualEntryBarcodePlus.Dock = DockStyle.Fill;
            }
            else
            {
                dataGridViewEasyMode.Dock = DockStyle.Fill;
            }
        }
        //更新储存状态栏颜色
        private void UpdatetxtBackColor()
        {
            // An alpha of 0 is treated as an unset colour. The designer's textbox colour is
            // written back into the config in that case, so the config always ends up holding a
            // usable colour.
            if (_configPlus.meb_Error.A == 0)
                _configPlus.meb_Error = txtError.BackColor;
            if (_configPlus.meb_Correct.A == 0)
                _configPlus.meb_Correct = txtCorrect.BackColor;
            if (_configPlus.meb_Blank.A == 0)
                _configPlus.meb_Blank = txtblank.BackColor;

            // The textbox colours are the ones CellValueNeeded paints barcode cells with, so
            // configured colours reach the grids through these controls.
            txtError.BackColor = _configPlus.meb_Error;
            txtCorrect.BackColor = _configPlus.meb_Correct;
            txtblank.BackColor = _configPlus.meb_Blank;
        }

        //更新储存状态栏
        private void UpdateStatusValue()
        {
            //替换正在生成的目录
            EditFileNameReplace _editFileNameReplace = new EditFileNameReplace();

            // The same replacer, with fixture and device values and their rename strings, is
            // applied to both the directory template and the file-name template.
            _editFileNameReplace.fixID = _fixID.ToString();
            _editFileNameReplace.devID = _devId.ToString();

            _editFileNameReplace.fixIDRename = _fixIDRename;
            _editFileNameReplace.devIDRename = _devDRename;


            // Directory after substitution. It is created here, not at export time, so a bad path
            // is reported as soon as the form loads.
            string strFilePath = _editFileNameReplace.Replace(_configPlus.meb_StoreDir);

            //创建目录
            try
            {
                // A failure is logged and shown, but the method goes on, so the status label is
                // still filled in.
                if (!System.IO.Directory.Exists(strFilePath))
                    System.IO.Directory.CreateDirectory(strFilePath);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                MessageBox.Show(string.Format("创建目录:{0}失败,{1}", strFilePath, ex.ToString()));
            }

            //替换后的文件名
            string strFileName = _editFileNameReplace.Replace(_configPlus.meb_StoreFileName);

            // The label text is the export target: btnGenerateBarcode_Click reads it back as the
            // CSV file path, with ".csv" appended here.
            toolStripStatusLabelBarcode.Text = string.Format("{0}\\{1}.csv", DirComUse.GetDir_LessSR(strFilePath), strFileName);
        }

        #region 正常录入区域配置


        private void UpdataFullModeCol()
        {
            // A column kind with no entry in DicPercentageBarCsv gets a FillWeight of 100.
            Func<BarCsv, int> funcFillWeight= t =>
            {

                if (!_configPlus.DicPercentageBarCsv.ContainsKey(t))
                {

                    return 100;
                }
                else
                {
                    return _configPlus.DicPercentageBarCsv[t];
                }
                
            };

            // A column is visible only if its kind is in listBarCsv. Its weight and header come
            // from the config. Column7 is not touched here, so it keeps its designer settings.
            Action<DataGridViewTextBoxColumn, BarCsv> funcCol = (col,t) =>
                {
                    col.Visible = _configPlus.listBarCsv.Contains(t);
                    col.FillWeight = funcFillWeight(t);
                    col.HeaderText = GetColCustomizeTitle(t);
                };

            funcCol(colSerialNumber, BarCsv.index);
            funcCol(colBarcode, BarCsv.barcode);
            funcCol(colRetest, BarCsv.retest);
            funcCol(colunit, BarCsv.unit);
            funcCol(colChl, BarCsv.chl);
            funcCol(coloter1, BarCsv.oter1);
            funcCol(coloter2, BarCsv.oter2);
            funcCol(coloter3, BarCsv.oter3);


            // Display order follows listBarCsv positions. For example, with listBarCsv = [barcode,
            // index], colBarcode gets DisplayIndex 0 and colSerialNumber gets 1. Kinds missing
            // from the list keep whatever position they had.
            for (int i = 0; i < _configPlus.listBarCsv.Count; i++)
            {
                if (_configPlus.listBarCsv[i] == BarCsv.index)
                {
                    colSerialNumber.DisplayIndex = i;
                }
                else if (_configPlus.listBarCsv[i] == BarCsv.barcode)
                {
                    colBarcode.DisplayIndex = i;
                }
                else if (_configPlus.listBarCsv[i] == BarCsv.retest)
                {
                    colRetest.DisplayIndex = i;
                }
                else if (_configPlus.listBarCsv[i] == BarCsv.unit)
                {
                    colunit.DisplayIndex = i;
                }
                else if (_configPlus.listBarCsv[i] == BarCsv.chl)
                {
                    colChl.DisplayIndex = i;
                }
                else if (_configPlus.listBarCsv[i] == BarCsv.oter1)
                {
                    coloter1.DisplayIndex = i;
                }
                else if (_configPlus.listBarCsv[i] == BarCsv.oter2)
                {
                    coloter2.DisplayIndex = i;
                }
                else if (_configPlus.listBarCsv[i] == BarCsv.oter3)
                {
                    coloter3.DisplayIndex = i;
                }
                
                
            }

            // Reset to 32767 on every rebuild, so switching the length check off removes a limit
            // set by an earlier rebuild.
            colBarcode.MaxInputLength = Int16.MaxValue;

            if (_configPlus.meb_IsLength)
            {
                colBarcode.MaxInputLength = _configPlus.meb_Length;
            }
            dataGridViewManualEntryBarcodePlus.ColumnHeadersHeight = _configPlus.meb_EntryFormColHeight;
            dataGridViewManualEntryBarcodePlus.ColumnHeadersDefaultCellStyle.Font = _configPlus.meb_EntryFormColFontSize;
            dataGridViewManualEntryBarcodePlus.RowTemplate.Height = _configPlus.meb_EnterTableCellHeight;
            dataGridViewManualEntryBarcodePlus.RowTemplate.DefaultCellStyle.Font = _configPlus.meb_EnterTableCellFontSize;
            // In virtual mode the grid holds no values: clearing and setting RowCount to the
            // channel count makes each cell fetch its content from the list again through
            // CellValueNeeded.
            dataGridViewManualEntryBarcodePlus.Rows.Clear();
            dataGridViewManualEntryBarcodePlus.RowCount = _configPlus.meb_TotalNumberChannels;
            dataGridViewManualEntryBarcodePlus.Invalidate();

            // The preview counts are refreshed here because the list may have grown or shrunk.
            updatePnlPreviewArea();
        }


        /// <summary>
        /// A kind with no configured title gets an empty string. The same text is used for grid
        /// headers and for the CSV header row.
        /// </summary>
        private string GetColCustomizeTitle(BarCsv t)
        {
            if (_configPlus.DicBarCsvDisplayTitle.ContainsKey(t))
                return _configPlus.DicBarCsvDisplayTitle[t];
            else
                return "";
        }
        //保留复测标识
        private void updataRetest()
        {
            // Every row, old or new, gets the current meb_IsRetest flag as "1" or "0".
            // UpdatelistEntryBarcodePlusData sets it only on newly added rows, and the retest
            // column is read-only in the grid.
            for (int i = 0; i < _listEntryBarcodePlusData.Count; i++)
            {
                _listEntryBarcodePlusData[i].Retest =
                    _configPlus.meb_IsRetest? "1" : "0";
            }
        }
        //更新数据实体
        private void UpdatelistEntryBarcodePlusData()
        {
            // The list is grown or shrunk to meb_TotalNumberChannels. Entries that remain keep
            // their typed barcodes, so changing the channel count does not wipe earlier input.
            int nCount = _configPlus.meb_TotalNumberChannels;
            int nHasCount = _listEntryBarcodePlusData.Count;

            if (nCount > nHasCount)
            {
                //动态调节所有通道数目
                for (int i = nHasCount; i < nCount; i++)
                {
                    var c = new EntryBarcodePlusData();
                    c.nRowsIndex = i;
                    c.SerialNumber = (i + 1).ToString();
                    // Unit and channel numbers come from the entry whose Index equals the row
                    // index. When several match, the first is used. When none matches, unit and
                    // Chl keep the defaults of a new EntryBarcodePlusData.
                    var unit = _configPlus.GetChlConfig(_fixID - 1).Where(f => f.Index == i);
                    if (unit.Count() > 0)
                    {
                        c.unit = unit.ToList()[0].UnitID.ToString();
                        c.Chl = unit.ToList()[0].ChlID.ToString();
                    }
                    
                    c.Retest = _configPlus.meb_IsRetest? "1" : "0";

                    _listEntryBarcodePlusData.Add(c);
                }
            }
            else if (nHasCount > nCount)
            {
                // Entries are removed from the end. For example, going from 10 to 8 channels
                // removes indices 9 and then 8.
                for (int i = nHasCount; i > nCount; i--)
                {
                    if (i > 0)
                        _listEntryBarcodePlusData.RemoveAt(i - 1);
                }
            }
        }
        //条码是否合格
        private bool IsBarcodeQualified(string strBarcode)
        {
            // A barcode passes only if it clears both enabled checks. Both helpers return true on
            // failure, so a true result here means rejection.
            if (IsCheckLength(strBarcode))
                return false;

            //防重码
            if (IsHeavyCode(strBarcode))
                return false;

            return true;
        }
        //长度监测
        private bool IsCheckLength(string strBarcode)
        {
            // With the check off, every length passes. With meb_Length = 12, "ABC" has length 3,
            // so the method returns true and the barcode is marked as an error.
            if (!_configPlus.meb_IsLength)
                return false;

            if (strBarcode.Length != _configPlus.meb_Length)
            {
                return true;
            }

            return false;
        }
        //防重码监测
        private bool IsHeavyCode(string strBarcode)
        {
            if (!_configPlus.meb_IsAntiCode)
                return false;

            // The count is over the whole list, which includes the entry being checked. So "> 1"
            // means another row holds the same text, and every copy is flagged as an error, not
            // just the later ones.
            if (_listEntryBarcodePlusData.Where(f => f.Barcode == strBarcode).Count() > 1)
                return true;

            return false;
        }

        #endregion




        /// <summary>
        /// Rows at or beyond the list count are left empty, which guards against the grid asking
        /// for a row before the list catches up.
        /// </summary>
        private void dataGridViewManualEntryBarcodePlus_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0 || e.RowIndex >= _listEntryBarcodePlusData.Count)
                return;

            if (e.ColumnIndex == colSerialNumber.Index)
            {
                e.Value = _listEntryBarcodePlusData[e.RowIndex].SerialNumber;
            }
            else if (e.ColumnIndex == colBarcode.Index)
            {
                string strBarcode = _listEntryBarcodePlusData[e.RowIndex].Barcode;
                e.Value = strBarcode;
                // Cell colour is chosen at fetch time: the blank colour for an empty or
                // whitespace-only value, the error colour when IsBarcodeQualified fails, and the
                // correct colour otherwise.
                Color cBack = txtCorrect.BackColor;

                if (string.IsNullOrWhiteSpace(strBarcode))
                {
                    cBack = txtblank.BackColor;
                }
                else
                {
                    if (!IsBarcodeQualified(strBarcode))
                    {
                        cBack = txtError.BackColor;
                    }
                }
                // The style is set while the value is being supplied, so every repaint recolours
                // the cell from the current list contents. For example, a duplicate turns red as
                // soon as a second row holds it.
                dataGridViewManualEntryBarcodePlus.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = cBack;
            }
            else if (e.ColumnIndex == colRetest.Index)
            {
                e.Value = _listEntryBarcodePlusData[e.RowIndex].Retest;
            }
            else if (e.ColumnIndex == colunit.Index)
            {
                e.Value = _listEntryBarcodePlusData[e.RowIndex].unit;
            }
            else if (e.ColumnIndex == colChl.Index)
            {
                e.Value = _listEntryBarcodePlusData[e.RowIndex].Chl;
            }
            else if (e.ColumnIndex == coloter1.Index)
            {
                e.Value = _listEntryBarcodePlusData[e.RowIndex].oter1;
            }
            else if (e.ColumnIndex == coloter2.Index)
            {
                e.Value = _listEntryBarcodePlusData[e.RowIndex].oter2;
            }
            else if (e.ColumnIndex == coloter3.Index)
            {
                e.Value = _listEntryBarcodePlusData[e.RowIndex].oter3;
            }
        }

        /// <summary>
        /// Runs when a cell loses focus. FormattedValue is the text the user typed, and it is
        /// copied into the list because the virtual-mode grid does not store it.
        /// </summary>
        private void dataGridViewManualEntryBarcodePlus_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                if (e.ColumnIndex < 0 || e.RowIndex < 0 || e.RowIndex >= _listEntryBarcodePlusData.Count)
                    return;

                // Read-only cells are skipped, so the retest column and Column7 never write back.
                if (dataGridViewManualEntryBarcodePlus.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly)
                {
                    return;
                }
                // Set by GetlistRowIndex when an edit spreads to more than one row.
                bool bmore = false;

                if (e.ColumnIndex == colSerialNumber.Index)
                {
                    // One edit may fill a whole block of rows, depending on DicContentInterval for
                    // that column kind.
                    List<int> listRowIndex = GetlistRowIndex(e.RowIndex, BarCsv.index, ref bmore);
                    //batch
                    foreach (var o in listRowIndex)
                    {
                        _listEntryBarcodePlusData[o].SerialNumber = e.FormattedValue.ToString();
                    }
                }
                else if (e.ColumnIndex == colBarcode.Index)
                {
                    List<int> listRowIndex = GetlistRowIndex(e.RowIndex, BarCsv.barcode, ref bmore);
                    //batch
                    foreach (var o in listRowIndex)
                    {
                        _listEntryBarcodePlusData[o].Barcode = e.FormattedValue.ToString();
                    }


                    // Only barcode edits change the blank, correct and error counts, so only this
                    // branch refreshes the preview.
                    updatePnlPreviewArea();
                }
                else if (e.ColumnIndex == colunit.Index)
                {
                    List<int> listRowIndex = GetlistRowIndex(e.RowIndex, BarCsv.unit, ref bmore);
                    //batch
                    foreach (var o in listRowIndex)
                    {
                        _listEntryBarcodePlusData[o].unit = e.FormattedValue.ToString();
                    }
                }
                else if (e.ColumnIndex == colChl.Index)
                {
                    List<int> listRowIndex = GetlistRowIndex(e.RowIndex, BarCsv.chl, ref bmore);
                    //batch
                    foreach (var o in listRowIndex)
                    {
                        _listEntryBarcodePlusData[o].Chl = e.FormattedValue.ToString();
                    }
                }
                else if (e.ColumnIndex == coloter1.Index)
                {
                    List<int> listRowIndex = GetlistRowIndex(e.RowIndex, BarCsv.oter1, ref bmore);
                    //batch
                    foreach (var o in listRowIndex)
                    {
                        _listEntryBarcodePlusData[o].oter1 = e.FormattedValue.ToString();
                    }
                }
                else if (e.ColumnIndex == coloter2.Index)
                {
                    List<int> listRowIndex = GetlistRowIndex(e.RowIndex, BarCsv.oter2, ref bmore);
                    //batch
                    foreach (var o in listRowIndex)
                    {
                        _listEntryBarcodePlusData[o].oter2 = e.FormattedValue.ToString();
                    }
                }
                else if (e.ColumnIndex == coloter3.Index)
                {
                    List<int> listRowIndex = GetlistRowIndex(e.RowIndex, BarCsv.oter3, ref bmore);
                    //batch
                    foreach (var o in listRowIndex)
                    {
                        _listEntryBarcodePlusData[o].oter3 = e.FormattedValue.ToString();
                    }
                }
                // Other rows in the block changed in the list but not on screen, so the grid is
                // repainted to fetch their new values.
                if (bmore)
                    dataGridViewManualEntryBarcodePlus.Invalidate();

            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed. The event is never cancelled, so the user
                // can always leave the cell.
                LogFile.LogErr(ex.ToString());
            }
        }


        //多格批量填写相关
        private List<int> GetlistRowIndex(int RowIndex, BarCsv t,ref bool bmore)
        {

            // An interval of 1 is the default when the kind has no entry, and then only the edited
            // row is affected.
            List<int> listRowIndex = new List<int>();
            int nInterVal = 1;
            if (_configPlus.DicContentInterval.ContainsKey(t))
            {
                nInterVal = _configPlus.DicContentInterval[t];
            }

            if (nInterVal == 1)
            {
                listRowIndex.Add(RowIndex);
            }
            else
            {
                // Rows are grouped in fixed blocks of nInterVal, starting at 0. For example, with
                // interval 4, an edit in row 6 gives Index 1, so rows 4 to 7 all receive the
                // value.
                int Index = (RowIndex / nInterVal);
                for (int i = Index * nInterVal; i < (Index + 1) * nInterVal; i++)
                {
                    listRowIndex.Add(i);
                }
            }

            if (listRowIndex.Count > 1)
            {
                bmore = true;
            }

            return listRowIndex;
        }

        private void updatePnlPreviewArea()
        {
            // The three counts split the list into blank, error and correct entries, and their sum
            // equals the channel count. Each qualification check with duplicate detection on scans
            // the whole list, so the cost grows with the square of the channel count.
            var query = from f in _listEntryBarcodePlusData
                        where string.IsNullOrWhiteSpace(f.Barcode)
                        select f;

            lblblank.Text = query.Count().ToString();

            query = from f in _listEntryBarcodePlusData
                    where !string.IsNullOrWhiteSpace(f.Barcode)
                    select f;

            query = from f in query
                    where !IsBarcodeQualified(f.Barcode)
                    select f;

            lblError.Text = query.Count().ToString();

            query = from f in _listEntryBarcodePlusData
                    where !string.IsNullOrWhiteSpace(f.Barcode)
                    select f;

            query = from f in query
                    where IsBarcodeQualified(f.Barcode)
                    select f;

            lblCorrect.Text = query.Count().ToString();


        }

        //错误指示跳转
        private void txtError_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking a status box moves the cursor to the next channel in that category
            // after the current one. The search wraps to the first match, and nothing happens when
            // the category is empty.
            int CurrChlIndex = GetCurrcellChlIndex();

            var query = from f in _listEntryBarcodePlusData
                        where !string.IsNullOrWhiteSpace(f.Barcode) && !IsBarcodeQualified(f.Barcode)
                        select f;
            if (query.Count() < 1)
                return;

            RunPosit(query.ToList(), CurrChlIndex);
        }
        //正确指示跳转
        private void txtCorrect_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            int CurrChlIndex = GetCurrcellChlIndex();

            var query = from f in _listEntryBarcodePlusData
                        where !string.IsNullOrWhiteSpace(f.Barcode) && IsBarcodeQualified(f.Barcode)
                        select f;
            if (query.Count() < 1)
                return;

            RunPosit(query.ToList(), CurrChlIndex);
        }
        //空白指示跳转
        private void txtblank_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            int CurrChlIndex = GetCurrcellChlIndex();

            var query = from f in _listEntryBarcodePlusData
                        where string.IsNullOrWhiteSpace(f.Barcode)
                        select f;

            if (query.Count() < 1)
                return;

            RunPosit(query.ToList(), CurrChlIndex);
        }
        //光标跳转
        private void RunPosit(List<EntryBarcodePlusData> listq, int currIndex)
        {
            // The search relies on listq being in ascending nRowsIndex order, which holds because
            // entries are added in index order and the queries keep that order. For example, with
            // matches at 2, 5 and 9, current 5 goes to 9 and current 9 wraps to 2.
            foreach (var item in listq)
            {
                int nChlIndex = item.nRowsIndex;
                if (nChlIndex > currIndex)
                {
                    dataViewPositbyChlIndex(nChlIndex);
                    return;
                }
            }
            //定位到第一个
            int nQChlIndex = listq[0].nRowsIndex;

            dataViewPositbyChlIndex(nQChlIndex);
        }

        //返回当前通道的索引号
        private int GetCurrcellChlIndex()
        {
            // Returns -1 when the active grid has no current cell. In easy mode the cell position
            // is converted to a channel index.
            int CurrRowIndex = -1;

            if (_configPlus.IsFullMode)
            {
                var cellcurr = dataGridViewManualEntryBarcodePlus.CurrentCell;

                if (cellcurr != null)
                {
                    CurrRowIndex = cellcurr.RowIndex;
                }
            }
            else
            {
                var cellcurr = dataGridViewEasyMode.CurrentCell;

                if (cellcurr != null)
                {
                    CurrRowIndex = GetEasyModeChlIndex(cellcurr.ColumnIndex, cellcurr.RowIndex);
                }
            }
            return CurrRowIndex;
        }

        private void dataViewPositbyChlIndex(int nIndex)
        {
            if (_configPlus.IsFullMode)
            {
                // Full mode always lands on the barcode cell of the channel's row.
                dataGridViewManualEntryBarcodePlus.CurrentCell = dataGridViewManualEntryBarcodePlus.Rows[nIndex].Cells[colBarcode.Index];
            }
            else
            {
                int nColIndex = 0, nRowsIndex = 0;
                // Easy mode converts the channel index back to the barcode column and row of its
                // pair.
                GetEasyModeColIndexRowsIndexbyChlIndex(nIndex, out nColIndex, out nRowsIndex);
                dataGridViewEasyMode.CurrentCell = dataGridViewEasyMode.Rows[nRowsIndex].Cells[nColIndex];
            }
        }

        //生成条码
        private void btnGenerateBarcode_Click(object sender, EventArgs e)
        {
            try
            {
                //储存条码

                string strFileName = toolStripStatusLabelBarcode.Text;
                if (string.IsNullOrWhiteSpace(strFileName))
                {
                    MessageBox.Show("储存路径为空，不能保存");
                }



                // An existing file that is in use aborts the export. Otherwise the user must
                // confirm overwriting it.
                if (System.IO.File.Exists(strFileName))
                {
                    if (ValueValidate.IsFileUsed(strFileName))
                    {
                        MessageBox.Show(string.Format(Resource1.fileIsUsed, strFileName));
                        return;
                    }

                    if (MessageBox.Show(string.Format(Resource1.fileExist, strFileName), Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                        return;
                }

                // The writer is indexed as [row, column] from 1. Row 1 holds the titles and data
                // starts at row 2. For example, with listBarCsv = [barcode, index], grid row 0
                // writes its barcode to [2,1] and its serial to [2,2].
                CsvStreamWriter csvWriter = new CsvStreamWriter(strFileName);
                //写入表头信息
                for (int i = 0; i < _configPlus.listBarCsv.Count; i++)
                {
                    csvWriter[1, 1 + i] = GetColCustomizeTitle(_configPlus.listBarCsv[i]);
                }
                //写入

                for (int i = 0; i < dataGridViewManualEntryBarcodePlus.RowCount; i++)
                {
                    // Cells are read from the full grid in listBarCsv order. EditedFormattedValue
                    // includes text still being edited, and in virtual mode reading a cell fetches
                    // its value from the list.
                    for (int j = 0; j < _configPlus.listBarCsv.Count; j++)
                    {
                        string strContent = "";
                        if (_configPlus.listBarCsv[j] == BarCsv.index)
                        {
                            strContent = dataGridViewManualEntryBarcodePlus.Rows[i].Cells[colSerialNumber.Index].EditedFormattedValue.ToString();
                        }
                        else if (_configPlus.listBarCsv[j] == BarCsv.barcode)
                        {
                            strContent = dataGridViewManualEntryBarcodePlus.Rows[i].Cells[colBarcode.Index].EditedFormattedValue.ToString();
                        }
                        else if (_configPlus.listBarCsv[j] == BarCsv.retest)
                        {
                            strContent = dataGridViewManualEntryBarcodePlus.Rows[i].Cells[colRetest.Index].EditedFormattedValue.ToString();
                        }
                        else if (_configPlus.listBarCsv[j] == BarCsv.unit)
                        {
                            strContent = dataGridViewManualEntryBarcodePlus.Rows[i].Cells[colunit.Index].EditedFormattedValue.ToString();
                        }
                        else if (_configPlus.listBarCsv[j] == BarCsv.chl)
                        {
                            strContent = dataGridViewManualEntryBarcodePlus.Rows[i].Cells[colChl.Index].EditedFormattedValue.ToString();
                        }
                        else if (_configPlus.listBarCsv[j] == BarCsv.oter1)
                        {
                            strContent = dataGridViewManualEntryBarcodePlus.Rows[i].Cells[coloter1.Index].EditedFormattedValue.ToString();
                        }
                        else if (_configPlus.listBarCsv[j] == BarCsv.oter2)
                        {
                            strContent = dataGridViewManualEntryBarcodePlus.Rows[i].Cells[coloter2.Index].EditedFormattedValue.ToString();
                        }
                        else if (_configPlus.listBarCsv[j] == BarCsv.oter3)
                        {
                            strContent = dataGridViewManualEntryBarcodePlus.Rows[i].Cells[coloter3.Index].EditedFormattedValue.ToString();
                        }
                        csvWriter[2 + i, 1 + j] = strContent;
                    }
                }

                //保存
                csvWriter.Save(false);

                // The default button is No. Choosing Yes opens the file with the application the
                // system associates with it.
                if (System.Windows.Forms.MessageBox.Show(Resource.exportFinish, 
                    Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                {
                    System.Diagnostics.Process.Start(strFileName);
                }
            }
            catch (Exception ex)
            {
                // Any failure during export is logged and reported, and the form stays open.
                LogFile.LogErr(ex.ToString());
                MessageBox.Show("生成条码失败：" + ex.Message);
            }
        }
        #region　易于阅读的

        private void UpdatedataGridViewEasyMode()
        {
            dataGridViewEasyMode.Columns.Clear();

            // The number of column pairs is the channel count divided by the row count, rounded
            // up. For example, 50 channels with 8 rows gives 6 plus 1, so 7 pairs and 14 grid
            // columns.
            int nColCount = _configPlus.meb_TotalNumberChannels / _configPlus.nEasyModeRows;

            if (_configPlus.meb_TotalNumberChannels % _configPlus.nEasyModeRows > 0)
                nColCount++;

            for (int i = 0; i < nColCount; i++)
            {
                ColumnSerial(i);
                ColumnCode(i);
            }

            // Even columns hold serial numbers and odd columns hold barcodes, matching the order
            // ColumnSerial and ColumnCode are added in.
            for (int i = 0; i < dataGridViewEasyMode.ColumnCount; i++)
            {
                if (i % 2 == 0)
                {
                    dataGridViewEasyMode.Columns[i].Width = _configPlus.nEasyModeColWidthIndex;
                }
                else
                {
                    dataGridViewEasyMode.Columns[i].Width = _configPlus.nEasyModeColWidthBar;
                }
            }


            dataGridViewEasyMode.ColumnHeadersHeight = _configPlus.meb_EntryFormColHeight;
            dataGridViewEasyMode.ColumnHeadersDefaultCellStyle.Font = _configPlus.meb_EntryFormColFontSize;
            dataGridViewEasyMode.RowTemplate.Height = _configPlus.meb_EnterTableCellHeight;
            dataGridViewEasyMode.RowTemplate.DefaultCellStyle.Font = _configPlus.meb_EnterTableCellFontSize;
            dataGridViewEasyMode.Rows.Clear();
            // Every pair has nEasyModeRows rows. Cells in the last pair past the channel count
            // show nothing.
            dataGridViewEasyMode.RowCount = _configPlus.nEasyModeRows;
            dataGridViewEasyMode.Invalidate();

            updatePnlPreviewArea();
        }


        /// <summary>
        /// A read-only serial column. The caller ignores the returned column; adding it to the grid
        /// is what matters.
        /// </summary>
        private DataGridViewTextBoxColumn ColumnSerial(int num)
        {
            DataGridViewTextBoxColumn data = new DataGridViewTextBoxColumn();
            data.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            data.ReadOnly = true;
            data.Name = "colSerial" + num.ToString();
            data.HeaderText = Resource.index;
            data.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewEasyMode.Columns.Add(data);
            return data;

        }

        /// <summary>
        /// The only editable column type in easy mode. Its input limit follows the same length rule
        /// as colBarcode in full mode.
        /// </summary>
        private DataGridViewTextBoxColumn ColumnCode(int num)
        {

            DataGridViewTextBoxColumn data = new DataGridViewTextBoxColumn();
            data.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            data.ReadOnly = false;
            data.Name = "colcode" + num.ToString();
            data.HeaderText = Resource.barcode;
            data.MaxInputLength = Int16.MaxValue;

            if (_configPlus.meb_IsLength)
            {
                data.MaxInputLength = _configPlus.meb_Length;
            }
            data.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewEasyMode.Columns.Add(data);

            return data;
        }

        private void dataGridViewEasyMode_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {

                if (e.ColumnIndex < 0 || e.RowIndex < 0)
                    return;

                // For example, with 50 channels and 8 rows, column 13 and row 2 give 6 * 8 + 2 =
                // 50, which is past the list, so the cell stays empty.
                int Index = GetEasyModeChlIndex(e.ColumnIndex, e.RowIndex);
                if (Index >= _listEntryBarcodePlusData.Count)
                    return;


                // Column parity picks the field: even columns show the serial number, and odd
                // columns show the barcode coloured with the same rule as the full grid.
                if (e.ColumnIndex % 2 == 0)
                {
                    e.Value = _listEntryBarcodePlusData[Index].SerialNumber;
                }
                else
                {
                    string strBarcode = _listEntryBarcodePlusData[Index].Barcode;
                    e.Value = strBarcode;
                    Color cBack = txtCorrect.BackColor;

                    if (string.IsNullOrWhiteSpace(strBarcode))
                    {
                        cBack = txtblank.BackColor;
                    }
                    else
                    {
                        if (!IsBarcodeQualified(strBarcode))
                        {
                            cBack = txtError.BackColor;
                        }
                    }
                    dataGridViewEasyMode.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = cBack;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        //显示界面di
        private int GetEasyModeChlIndex(int ColumnIndex, int RowIndex)
        {
            // Both columns of a pair map to the same channel, numbered down each pair first. For
            // example, column 3, row 5 with 8 rows gives 1 * 8 + 5 = 13.
            int ncol = ColumnIndex / 2;
            int nrows = RowIndex;
            return ncol * _configPlus.nEasyModeRows + nrows;
        }

        private void GetEasyModeColIndexRowsIndexbyChlIndex(int nChlIndex, out  int nColIndex, out int nRowsIndex)
        {
            // The inverse of GetEasyModeChlIndex, always returning the barcode column. For
            // example, channel 13 with 8 rows gives column 13 / 8 * 2 + 1 = 3 and row 13 % 8 = 5.
            nColIndex = nChlIndex / _configPlus.nEasyModeRows * 2 + 1;
            nRowsIndex = nChlIndex % _configPlus.nEasyModeRows;
        }
        //数据输入验证
        private void dataGridViewEasyMode_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                if (e.ColumnIndex < 0 || e.RowIndex < 0)
                    return;

                if (dataGridViewEasyMode.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly)
                {
                    return;
                }

                // Same mapping as GetEasyModeChlIndex. Unlike full mode, DicContentInterval is not
                // applied, so each edit changes one channel.
                int ncol = e.ColumnIndex / 2, nrows = e.RowIndex;
                int Index = ncol * _configPlus.nEasyModeRows + nrows;

                if (Index >= _listEntryBarcodePlusData.Count)
                    return;

                // Only barcode columns write back. Serial columns are read-only and have already
                // returned above.
                if (e.ColumnIndex % 2 == 1)
                {
                    _listEntryBarcodePlusData[Index].Barcode = e.FormattedValue.ToString();
                    updatePnlPreviewArea();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }


        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // Enter on the last row of an easy-grid barcode column jumps to the top of the
                // next barcode column. For example, with 14 columns and 8 rows, Enter at column 3,
                // row 7 moves to column 5, row 0. The last pair is excluded by the ColumnCount
                // check.
                if (keyData == Keys.Return)
                {
                    if (dataGridViewEasyMode.CurrentCell != null)
                    {
                        int nRowindex = dataGridViewEasyMode.CurrentCell.RowIndex;
                        int nColindex = dataGridViewEasyMode.CurrentCell.ColumnIndex;

                        if (nRowindex + 1 == dataGridViewEasyMode.RowCount
                            && nColindex % 2 != 0 && nColindex + 1 != dataGridViewEasyMode.ColumnCount)
                        {
                            dataGridViewEasyMode.CurrentCell = dataGridViewEasyMode[nColindex + 2, 0];

                            // Returning true consumes the key, so the grid does not also move down
                            // as it would by default.
                            return true;
                        }
                    }
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());

                // After an error the key is reported as not handled.
                return false;
            }

        }

        #endregion

        private void btnOpenConfig_Click(object sender, EventArgs e)
        {
            // Records that the config window was opened, so FormClosing can return DialogResult.OK
            // to a caller that shows this form as a dialog.
            _bIsOpenConfig = true;
            ShowCustomWnd();
        }
        //配置修改后更新界面
        private void actUpdataEvent()
        {
            UpdateArea();
        }
        //加载配置窗口
        private void ShowCustomWnd()
        {
            if (_mebPlusConfigWnd == null)
            {
                // Subscribed once, on creation, so every actUpdata from the config window reruns
                // UpdateArea against the shared _configPlus.
                _mebPlusConfigWnd = new mebPlusConfigWnd(_configPlus);
                _mebPlusConfigWnd.actUpdata += actUpdataEvent;
            }
            if (!_mebPlusConfigWnd.Visible)
            {
                // Shown owned by this form. A second click only brings the existing window to the
                // front.
                _mebPlusConfigWnd.Show(this);
            }
            else
            {
                _mebPlusConfigWnd.Activate();
            }
        }
        //退出事件
        private void mebPlusWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_bIsOpenConfig)
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            if (_mebPlusConfigWnd != null)
            {
                // EnableDispose is set to true before Dispose is called, and the field is cleared
                // so nothing refers to the disposed window.
                _mebPlusConfigWnd.EnableDispose = true;
                _mebPlusConfigWnd.Dispose();
                _mebPlusConfigWnd = null;
            }
        }
    }
}
