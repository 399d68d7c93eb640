/*
 * Implements the capacity-grading view: the user types value ranges per grade in the condition
 * grid, ticks channels in a device tree, and starts a grading run. btnSort_Click checks the
 * connection and permission, and OnBtnSort turns the grid text into base-unit SortRangeItem lists
 * and groups them into one SortResult per grade plus a final catch-all. It then starts SortThread,
 * which queries each channel's latest test from MySQL into a SortData, reports progress through
 * Invoke, and passes the data to SortCapData. SortCapData places every channel in exactly one
 * grade. InitSortResultData then fills the result grid, pie chart and lamp map back on the UI
 * thread. The result grid's Select column drives the detail grid, and its Light column sends light
 * commands through the client used for the last run and repaints the lamp panel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using Common;
using Resource = Common.Resource;

namespace BTS
{
    public partial class ViewSort : Form
    {
        /// <summary>
        /// Delegates used with Invoke so the sort thread can reach UpdateProgress and
        /// InitSortResultData, which touch controls and must run on the UI thread.
        /// </summary>
        private delegate void ProgressDelegate(int iProgress);
        private delegate void UpdateListDelegate(object obj);

        /// <summary>
        /// Background worker started by OnBtnSort. OnBtnSort refuses a new run while it is alive,
        /// and Dispose stops it.
        /// </summary>
        private Thread _thread;
        //查询数据的总进度
        private int _sortChlCount;
        /// <summary>
        /// Index of the channel being queried, in the range 0 to _sortChlCount; GetAllSortData
        /// advances it and Progress reads it to place the bar.
        /// </summary>
        private int _sortChlIndex;
        /// <summary>
        /// Index of the query step within the current channel; ProgressChl resets it to 0 and
        /// QuerySortData counts it up to 8.
        /// </summary>
        private int _sortSqlIndex;

        /// <summary>
        /// 符合分选结果
        /// </summary>
        private List<SortResult> _listSortResult = new List<SortResult>();

        /// <summary>
        /// 选中的通道
        /// </summary>
        private List<Channel> _listSortChl = new List<Channel>();
        //最后的总共的sql
        private int _sortSqlCount = 9;
        //正在点灯的通道
        private List<SortData> _listLightedChl = new List<SortData>();
        /// <summary>
        /// Lamp layout built by ResetLigthLoction: each selected channel paired with the rectangle
        /// it occupies on panelLightDisplay, used both for painting and for mouse hit tests.
        /// </summary>
        private List<Tuple<Channel, Rectangle>> _listLoction = new List<Tuple<Channel, Rectangle>>();

        #region 下位机属性
        /// <summary>
        /// 设备树节点
        /// </summary>
        private NodeEx nodeDevType;
        /// <summary>
        /// Full channel list supplied by the owner. Entries whose ChlType cast to int equals
        /// int.MaxValue are handled as device entries, and all other entries as channels of that
        /// device.
        /// </summary>
        private List<Channel> _listChl = new List<Channel>();
        //所有通道信息

        public List<Channel> ListChl 
        {
            get { return _listChl; }
            set { _listChl = value; }
        }
        /// <summary>
        /// Settings supplied by the owner; its SysUnit decides the units shown in grid headers and
        /// the units in which typed range text is read.
        /// </summary>
        private SysConfigParam _sysConfig = new SysConfigParam();

        public SysConfigParam SysConfig
        {
            set { _sysConfig = value; }
            get { return _sysConfig; }
        }
        //是否正在刷新结果表格的状态
        private bool _isRefreshingResult;
        /// <summary>
        /// Channel whose tooltip is currently shown, so a mouse move within the same lamp does not
        /// re-show the tooltip on every event.
        /// </summary>
        private Channel _mouseInChl;
        //当前服务器IP
        private string _currentSvrIP = string.Empty;
        //当前设备是否在线
        private bool _isSvrOnline = false;

        public bool IsSvrOnline
        {
            get { return _isSvrOnline; }
            set { _isSvrOnline = value; }
        }

        public string CurrentSvrIP
        {
            get { return _currentSvrIP; }
            set { _currentSvrIP = value; }
        }

        /// <summary>
        /// Connection used for permission checks, flush commands and new runs; the owner may swap
        /// it at any time through Client.
        /// </summary>
        private Network.Client _client;
        /// <summary>
        /// Client that was current when the last run started. Light commands use it so lamps are
        /// addressed on the server whose data produced the shown result, even if _client has since
        /// changed.
        /// </summary>
        private Network.Client _lastSortClient;

        /// <summary>
        /// Client连接
        /// </summary>
        public Network.Client Client
        {
            set { _client = value; }
            get { return _client; }
        }

        /// <summary>
        /// Device type whose devices InitDevTree lists; UpdateNodes also filters by it.
        /// </summary>
        private DevType.type _currDevType;

        public DevType.type CurrDevType
        {
            get { return _currDevType; }
            set { _currDevType = value; }
        }

        /// <summary>
        /// Device that InitDevTree ticks by default when building the tree.
        /// </summary>
        private ushort _currDevID;

        public ushort CurrDevID
        {
            get { return _currDevID; }
            set { _currDevID = value; }
        }
        #endregion

        /// <summary>
        /// 模拟进度
        /// </summary>
        /// <param name="nChlIndex"></param>
        private void ProgressChl(int nChlIndex)
        {
            // Starting a new channel restarts the per-channel step count, so the bar lands exactly
            // on the channel boundary.
            _sortSqlIndex = 0;
            _sortChlIndex = nChlIndex;
            Progress();
        }

        /// <summary>
        /// Records the step reached inside the current channel and redraws; the channel index stays
        /// as ProgressChl left it.
        /// </summary>
        private void ProgressSql(int nSqlIndex)
        {
            _sortSqlIndex = nSqlIndex;
            Progress();
        }

        /// <summary>
        /// Runs on the sort thread. Each channel gets an equal share 1/_sortChlCount of the bar,
        /// and each query step gets 1/_sortSqlCount of that share.
        /// </summary>
        private void Progress()
        {
            try
            {
                //每个通道总进度
                double dChlIndex = (double)1 / _sortChlCount;
                //每个sql总进度
                double dSqlIndex = 1.0 / _sortSqlCount * dChlIndex;
                // Example with 4 channels: the channel share is 0.25 and the step share is 0.25/9
                // ≈ 0.0278; at channel index 1 and step 3 this gives (0.25 + 0.0833) × 100 = 33.3,
                // truncated to 33.
                int iProgress = (int)((dChlIndex * _sortChlIndex + dSqlIndex * _sortSqlIndex) * 100);
                // After the form is closed or before its handle exists, Invoke cannot be used, so
                // the update is dropped.
                if (!IsDisposed && IsHandleCreated)
                {
                    ProgressDelegate update = new ProgressDelegate(UpdateProgress);
                    // Invoke blocks the sort thread until the UI thread has set the value, so
                    // progress updates arrive in order.
                    this.Invoke(update, new object[] { iProgress });
                }
            }
            catch (Exception e)
            {
                Common.LogFile.LogErr(e.ToString());
            }
        }

        /// <summary>
        /// Runs on the UI thread and writes the value to the circular progress control.
        /// </summary>
        private void UpdateProgress(int iProgress)
        {
            try
            {
                // Clamps the value to 0–100. Rounding in Progress could otherwise give an
                // out-of-range value, which the control might reject.
                if (iProgress > 100)
                {
                    iProgress = 100;
                }
                else if (iProgress < 0)
                {
                    iProgress = 0;
                }
                progressSort.Value = iProgress;
            }
            catch (Exception e)
            {
                Common.LogFile.LogErr(e.ToString());
            }
        }

        /// <summary>
        /// The columns must exist before RefreshLanguage runs, because RefreshLanguage ends in
        /// RefreshUnit, which rewrites headers and reads and writes cells by column name.
        /// </summary>
        public ViewSort()
        {
            InitializeComponent();

            // Builds one range column per CapSort type and one row per grade, next to the
            // designer's grade column.
            CreateSortRange();
            CreateSortResult();
            RefreshLanguage();
        }

        /// <summary>
        /// Re-applies all visible texts from the resource strings so a language switch at runtime
        /// takes effect without rebuilding the form.
        /// </summary>
        public void RefreshLanguage()
        {
            tabItemCondition.Text = Resource.Resource.gradeSetting;
            tabItemResult.Text = Resource.Resource.gradeResult;

            btnSort.Text = Resource.Resource.grad;
            colGrade.HeaderText = Resource.Resource.grade;
            lblSortResultTitle.Text = Resource.Resource.gradeResult;
            colSortResultSelect.HeaderText = Resource.Resource.select;
            colResultGrade.HeaderText = Resource.Resource.grade;
            colBatteryCount.HeaderText = Resource.Resource.batteryCount;
            colSortResultLigth.HeaderText = Resource.Resource.light;
            colIndex.HeaderText = Resource.Resource.index;
            colDevChl.HeaderText = Resource.Resource.devChl;

            StripMenuItemResultDetailCopy.Text = Resource.Resource.copy;

            ToolStripMenuItemAddRange.Text = Resource.Resource.addGradRange;
            ToolStripMenuItemDelRange.Text = Resource.Resource.deleteSelect;
            ToolStripMenuItemDelAllRange.Text = Resource.Resource.deleteAll;
            ToolStripMenuItemSaveMode.Text = Resource.Resource.saveMode;
            ToolStripMenuItemLoadMode.Text = Resource.Resource.loadMode;

            // Header texts include unit suffixes, so they are rebuilt after the plain names are
            // set.
            RefreshUnit();
        }

        /// <summary>
        /// Stops a still-running sort thread before the form's components go away, because that
        /// thread reports into them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only a live thread is aborted; _thread is cleared so later checks see no run in
            // progress.
            if (_thread != null && _thread.IsAlive)
            {
                _thread.Abort();
                _thread = null;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Unit system in which the range grid's text is currently written. RefreshUnit reads the
        /// grid with it before re-rendering in the new unit.
        /// </summary>
        private SystemUnit _oldSystemUnit = new SystemUnit();
        private void ViewSort_Load(object sender, EventArgs e)
        {
            try
            {
                // Takes a private copy at load, when the owner has supplied SysConfig, so later
                // changes to SysConfig.SysUnit can be detected and converted.
                _oldSystemUnit = _sysConfig.SysUnit.Clone();
                RefreshUnit();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Converts the condition grid to a new unit system while keeping the stored limits: the
        /// text is parsed in the old unit into base values, then written back in the current unit.
        /// For example, a limit typed in one capacity unit is shown at the same size in the new
        /// capacity unit.
        /// </summary>
        public void RefreshUnit()
        {
            InitSortRangeHead();
            InitSortResultHead();

            // This must use _oldSystemUnit, because the grid text was written in that unit;
            // reading it with the new unit would scale every limit.
            List<SortRangeItem> listSort = GetSortRange(_oldSystemUnit);
            SetSortRange(listSort);

            // Clears every Select tick in the result grid. Each change raises CellValueChanged,
            // which rebuilds the detail grid, so the detail grid ends up empty rather than showing
            // values in the old units.
            foreach (DataGridViewRow row in dataGridViewResult.Rows)
            {
                row.Cells[colSortResultSelect.Name].Value = false;
            }

            // Must come last; from here on the grid text counts as written in the current unit.
            _oldSystemUnit = _sysConfig.SysUnit.Clone();
        }

        #region 分选条件

        /// <summary>
        /// 创建分选区间表格
        /// </summary>
        private void CreateSortRange()
        {
            // BeginInit/EndInit group the column and row additions into one layout pass.
            dataGridViewSortRange.BeginInit();

            DataGridViewCellStyle style = new DataGridViewCellStyle();
            style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // One editable column per grading criterion. Name and header both start as
            // CapSort.Text(t); the rest of the class finds the columns and their cells by that
            // name.
            foreach (CapSort.type t in CapSort.CapSortTypes)
            {
                string strType = CapSort.Text(t);
                SortCol col = new SortCol();
                col.SortType = t;
                col.DefaultCellStyle = style;
                col.HeaderText = strType;
                col.Name = strType;
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                col.Width = 120;
                dataGridViewSortRange.Columns.Add(col);
            }

            // Trailing column that stretches to fill the remaining width. It is not a SortCol, so
            // GetSortRange never reads it.
            DataGridViewTextBoxColumn fillCol = new DataGridViewTextBoxColumn();
            fillCol.DefaultCellStyle = style;
            fillCol.HeaderText = string.Empty;
            fillCol.Name = "Fill";
            fillCol.SortMode = DataGridViewColumnSortMode.NotSortable;
            fillCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewSortRange.Columns.Add(fillCol);

            // One row per grade label in CapSort.GradeTable. A row's index is that grade's
            // SortGrade everywhere else, so rows must not be reordered.
            for (int i = 0; i < CapSort.GradeTable.Count(); i++)
            {
                dataGridViewSortRange.Rows.Add();
                dataGridViewSortRange.Rows[dataGridViewSortRange.Rows.Count - 1].Cells[colGrade.Name].Value = CapSort.GradeTable[i];
            }

            dataGridViewSortRange.EndInit();
        }

        /// <summary>
        /// Adds the unit to each criterion's header. Name is reset to the bare text because cells
        /// are addressed by Name, so only HeaderText may carry the suffix.
        /// </summary>
        private void InitSortRangeHead()
        {
            foreach (DataGridViewColumn col in dataGridViewSortRange.Columns)
            {
                SortCol sortCol = col as SortCol;
                if (sortCol != null)
                {
                    if (CapSort.UnitTypeTable.ContainsKey(sortCol.SortType))
                    {
                        // Types whose unit follows the user's unit settings take the suffix from
                        // SysUnit; the next branch covers types with a fixed unit string.
                        sortCol.Name = CapSort.Text(sortCol.SortType);
                        sortCol.HeaderText = sortCol.Name + "(" + _sysConfig.SysUnit.GetUnitStr(CapSort.UnitTypeTable[sortCol.SortType]) + ")";
                    }
                    else if (CapSort.UnitTypeTableStr.ContainsKey(sortCol.SortType))
                    {
                        sortCol.Name = CapSort.Text(sortCol.SortType);
                        sortCol.HeaderText = sortCol.Name + "(" + CapSort.UnitTypeTableStr[sortCol.SortType] + ")";
                    }
                }
            }
        }

        /// <summary>
        /// Clears every range cell; column 0 is the grade label and is kept.
        /// </summary>
        private void InitSortRangeValue()
        {
            foreach (DataGridViewRow row in dataGridViewSortRange.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    // Column 0 is colGrade from the designer, added before any SortCol.
                    if (cell.ColumnIndex != 0)
                    {
                        cell.Value = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Validates a cell as soon as editing ends, so bad range text is rejected where it was
        /// typed rather than when grading starts.
        /// </summary>
        private void OnSortRangeCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewCell cell = dataGridViewSortRange.Rows[e.RowIndex].Cells[e.ColumnIndex];
            // SortRangeItem.IsValidate returns an empty or whitespace string for acceptable text
            // and a message otherwise; the column tells it which criterion the text is for.
            string result = SortRangeItem.IsValidate(cell.Value as string, (SortCol)dataGridViewSortRange.Columns[cell.ColumnIndex]);
            if (!string.IsNullOrWhiteSpace(result))
            {
                MessageBox.Show(result, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Invalid input is cleared rather than kept, so the grid only holds text that
                // GetSortRange can parse.
                cell.Value = string.Empty;
            }
        }

        /// <summary>
        /// Fills one criterion column with evenly spaced, touching ranges from the dialog's
        /// minimum, maximum and count, starting at grade row 0.
        /// </summary>
        private void OnBtnAddRange(object sender, EventArgs e)
        {
            CapSortRangeSet rangeSet = new CapSortRangeSet();
            DialogResult result = rangeSet.ShowDialog();
            if (result == DialogResult.OK)
            {
                string typeValue = rangeSet.ValueType;
                double max = rangeSet.Max;
                double min = rangeSet.Min;
                int count = rangeSet.GradeCount;
                // Width of each step. A count of zero makes the loop below write nothing.
                double gap = (max - min) / rangeSet.GradeCount;
                string minValue = string.Empty;
                string maxValue = string.Empty;
                for (int i = 0; i < count; i++)
                {
                    // Example: min 3, max 3.6, count 3 gives gap 0.2 and the cells "3-3.2",
                    // "3.2-3.4" and "3.4-3.6". Each upper bound equals the next lower bound, which
                    // CheckSortRange accepts as not overlapping.
                    minValue = string.Format("{0:F3}", min + i * gap);
                    maxValue = string.Format("{0:F3}", min + (i + 1) * gap);
                    // The column is looked up by the dialog's ValueType string, which must match a
                    // column Name. Trimming turns "3.000" into "3." and then "3", and "3.200" into
                    // "3.2". The count must not exceed the number of grade rows; a larger count
                    // throws, and the exception is logged by the menu wrapper.
                    dataGridViewSortRange.Rows[i].Cells[typeValue].Value = string.Format("{0}-{1}", minValue.TrimEnd('0').TrimEnd('.'), maxValue.TrimEnd('0').TrimEnd('.'));
                }
            }
        }

        /// <summary>
        /// Clears only the selected cells, keeping grade labels even if the selection covers them.
        /// </summary>
        private void OnBtnDelRange(object sender, EventArgs e)
        {
            foreach (DataGridViewCell cell in dataGridViewSortRange.SelectedCells)
            {
                // Grade labels in column 0 are never cleared.
                if (cell.ColumnIndex != 0)
                {
                    cell.Value = string.Empty;
                }
            }
        }

        /// <summary>
        /// Deletes every range; the grade rows themselves stay.
        /// </summary>
        private void OnBtnDelAllRange(object sender, EventArgs e)
        {
            InitSortRangeValue();
        }

        /// <summary>
        /// Saves the current conditions as a template. The grid is read in the current unit, so the
        /// file holds base values that load correctly under any later unit setting.
        /// </summary>
        private void OnBtnSaveRangeMode(object sender, EventArgs e)
        {
            // Overlapping ranges are refused before saving, so a template file never holds a set
            // that OnBtnSort would reject.
            List<SortRangeItem> listSort = GetSortRange(_sysConfig.SysUnit);
            if (CheckSortRange(listSort))
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                // The last folder used for templates is remembered in BTS.ini under
                // DefaultDir/SortMode and reused when it still exists.
                string dir = Common.IniFile.ReadDocuments("BTS.ini", "DefaultDir", "SortMode", "", 1024);
                if (!string.IsNullOrWhiteSpace(dir) && System.IO.Directory.Exists(dir))
                {
                    saveFileDialog.InitialDirectory = dir;
                }
                saveFileDialog.Filter = "*.sort|*.sort";
                saveFileDialog.Title = Resource.Resource.saveMode;

                if (DialogResult.OK == saveFileDialog.ShowDialog(this))
                {
                    // The folder is stored as soon as a name is chosen, even if the write below
                    // fails.
                    Common.IniFile.WriteDocuments("BTS.ini", "DefaultDir", "SortMode", System.IO.Path.GetDirectoryName(saveFileDialog.FileName));
                    string path = saveFileDialog.FileName;
                    try
                    {
                        // Writes the SortRangeItem list with the binary serializer. Failures are
                        // only logged, so the user gets no message in that case.
                        Common.Serializer.SerializeBinary(listSort, path, Encoding.UTF8);
                        MessageBox.Show(Resource.Resource.saveSuccess);
                    }
                    catch (Exception ex)
                    {
                        Common.LogFile.LogErr(ex.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Loads a template written by OnBtnSaveRangeMode and shows it in the current unit.
        /// </summary>
        private void OnBtnLoadRangeMode(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            string dir = Common.IniFile.ReadDocuments("BTS.ini", "DefaultDir", "SortMode", "", 1024);
            if (!string.IsNullOrWhiteSpace(dir) && System.IO.Directory.Exists(dir))
            {
                openFileDialog.InitialDirectory = dir;
            }
            openFileDialog.Filter = "*.sort|*sort|*.*|*.*";
            openFileDialog.Title = Resource.Resource.loadMode;

            if (DialogResult.OK == openFileDialog.ShowDialog(this))
            {
                Common.IniFile.WriteDocuments("BTS.ini", "DefaultDir", "SortMode", System.IO.Path.GetDirectoryName(openFileDialog.FileName));
                try
                {
                    // The last argument is passed to the deserializer as a tag naming this caller.
                    var rangeGrade = Common.Serializer.DeserializeBinary<List<SortRangeItem>>(openFileDialog.FileName, Encoding.UTF8, "ViewSort.OnBtnLoadRangeMode");
                    // SetSortRange clears the grid first, so loading replaces the conditions
                    // rather than merging them.
                    SetSortRange(rangeGrade);
                }
                catch (Exception ex)
                {
                    LogFile.LogErr(ex.ToString());
                    MessageBox.Show(Resource.Resource.loadFailed, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Reads the condition grid into SortRangeItems with limits in base units. sysUnit must be
        /// the unit the text was written in, which is why RefreshUnit passes the old unit.
        /// </summary>
        private List<SortRangeItem> GetSortRange(SystemUnit sysUnit)
        {
            double min = 0;
            double max = 0;
            List<SortRangeItem> listSort = new List<SortRangeItem>();
            foreach (DataGridViewRow row in dataGridViewSortRange.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    // min and max are shared by all cells and filled by TryParse; cells whose text
                    // it rejects, such as empty ones, produce no item.
                    if (cell.ColumnIndex != 0 && SortRangeItem.TryParse(cell.Value as string, ref min, ref max))
                    {
                        SortCol col = dataGridViewSortRange.Columns[cell.ColumnIndex] as SortCol;
                        // Only SortCol columns of a known criterion count, which excludes the
                        // grade and fill columns.
                        if (col != null && CapSort.CapSortTypes.Contains(col.SortType))
                        {
                            SortRangeItem sortItem = new SortRangeItem();
                            sortItem.SortType = col.SortType;
                            // Converts both limits to the base value, the scale in which SortData
                            // values are compared in ApplaySortRange.
                            sortItem.Min = SortRangeItem.GetBaseValue(min, sortItem.SortType, sysUnit);
                            sortItem.Max = SortRangeItem.GetBaseValue(max, sortItem.SortType, sysUnit);
                            // The row index becomes the grade number, so rows line up with
                            // CapSort.GradeTable.
                            sortItem.SortGrade = cell.RowIndex;
                            listSort.Add(sortItem);
                        }
                    }
                }
            }
            return listSort;
        }
        /// <summary>
        /// Checks that, per criterion, no two grades share values. Ranges are treated as half-open
        /// [Min, Max), so one range may start exactly where another ends.
        /// </summary>
        private bool CheckSortRange(List<SortRangeItem> listSort)
        {
            if (listSort == null)
            {
                return false;
            }

            // Sorts all items by Min, then groups them by criterion; grouping keeps the sorted
            // order inside each group, so neighbouring items are adjacent ranges.
            var avalidSort = from table in listSort orderby table.Min group table by table.SortType into newtable select newtable;
            foreach (var items in avalidSort)
            {
                List<SortRangeItem> list = items.ToList<SortRangeItem>();
                if (list != null && list.Count > 1)
                {
                    for (int i = 0; i < list.Count - 1; i++)
                    {
                        // Example: grade rows with 3-3.2 and 3.1-3.4 on the same criterion sort
                        // into that order, and 3.2 > 3.1 flags an overlap; 3-3.2 followed by
                        // 3.2-3.4 passes because 3.2 is not greater than 3.2.
                        if (list[i].Max > list[i + 1].Min)
                        {
                            // Both clashing cells are selected so the user can see which pair the
                            // message refers to; checking stops at the first clash found.
                            dataGridViewSortRange.ClearSelection();
                            dataGridViewSortRange.Rows[list[i].SortGrade].Cells[list[i].SortTypeStr].Selected = true;
                            dataGridViewSortRange.Rows[list[i + 1].SortGrade].Cells[list[i + 1].SortTypeStr].Selected = true;
                            MessageBox.Show(string.Format(Resource.ResourceN.gradRangeErr, list[i].SortTypeStr, CapSort.GradeTable[list[i].SortGrade], CapSort.GradeTable[list[i + 1].SortGrade]),
                                Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Writes a list of base-unit ranges into the grid in the current unit, after clearing the
        /// grid.
        /// </summary>
        private void SetSortRange(List<SortRangeItem> listSort)
        {
            // Clearing first means a criterion missing from the list ends up empty rather than
            // keeping old text.
            InitSortRangeValue();

            foreach (SortRangeItem item in listSort)
            {
                // Items for grades beyond the grid's rows, or for unknown criteria, are skipped,
                // so a template made with a different grade table loads without error.
                if (item.SortGrade < dataGridViewSortRange.Rows.Count && CapSort.CapSortTypes.Contains(item.SortType))
                {
                    // The cell is found by the item's SortTypeStr, which must match a column Name;
                    // ToString formats the two limits in the current unit.
                    dataGridViewSortRange.Rows[item.SortGrade].Cells[item.SortTypeStr].Value = item.ToString(_sysConfig.SysUnit, 1000);
                }
            }
        }

        /// <summary>
        /// All UI event handlers here wrap the worker method and only log exceptions, so a failure
        /// never reaches the message loop; the user sees an error only when the worker shows its
        /// own message.
        /// </summary>
        private void dataGridViewSortRange_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                OnSortRangeCellEndEdit(sender, e);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void ToolStripMenuItemAddRange_Click(object sender, EventArgs e)
        {
            try
            {
                OnBtnAddRange(sender, e);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void ToolStripMenuItemDelRange_Click(object sender, EventArgs e)
        {
            try
            {
                OnBtnDelRange(sender, e);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void ToolStripMenuItemDelAllRange_Click(object sender, EventArgs e)
        {
            try
            {
                OnBtnDelAllRange(sender, e);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void ToolStripMenuItemSaveMode_Click(object sender, EventArgs e)
        {
            try
            {
                OnBtnSaveRangeMode(sender, e);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void ToolStripMenuItemLoadMode_Click(object sender, EventArgs e)
        {
            try
            {
                OnBtnLoadRangeMode(sender, e);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Starts grading after checking the connection and the Grading permission.
        /// </summary>
        private void btnSort_Click(object sender, EventArgs e)
        {
            try
            {
                // Grading queries the server and sends flush commands through _client, so a live
                // connection is required.
                if (_client == null || !_client.Connected)
                {
                    MessageBox.Show(Resource.Resource.noConnectSvr);
                    return;
                }

                // Without the permission, a login dialog asks for a user who has Grading;
                // cancelling it aborts the run, while an OK continues.
                if (!Allow(UserManager.type.Grading))
                {
                    UserLogin login = new UserLogin(_client, StrChg.ByteToStr(_client.UserInfo.User, true), UserLogin.type.Login, _sysConfig);
                    login.PopedomTypeList.Add(UserManager.type.Grading);
                    if (login.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                }

                OnBtnSort(sender, e);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        #region 结果
        /// <summary>
        /// 开始分选
        /// </summary>
        private void OnBtnSort(object sender, EventArgs e)
        {
            // Only one run may be active, because the run state (progress counters, _listSortChl,
            // _listSortResult) is held in fields.
            if (_thread != null && _thread.IsAlive)
            {
                MessageBox.Show(Resource.Resource.grading, Resource.Resource.tip, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //获取条件
            List<SortRangeItem> listSortRange = GetSortRange(_sysConfig.SysUnit);
            // With no parsable range there is nothing to grade by, so the run is refused.
            if (listSortRange.Count == 0)
            {
                MessageBox.Show(Resource.Resource.noGradCondition, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //是否有条件选择错误，过滤分选条件
            if (!CheckSortRange(listSortRange))
            {
                // CheckSortRange has already shown the message and selected the clashing cells.
                return;
            }

            //筛选选中的通道
            _listSortChl = GetSelectChl();
            // Only checked channel nodes count; checked device nodes with no checked channels add
            // nothing.
            if (_listSortChl.Count == 0)
            {
                MessageBox.Show(Resource.Resource.noGradChl, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Each device with at least one checked channel gets one SendFlushDf, sent before the
            // query thread starts.
            foreach (NodeEx node in GetSelectDev())
            {
                _client.SendFlushDf(node.DeviceType, node.DevID);
            }
            // The progress circle sits over the condition grid and is hidden again in
            // InitSortResultData.
            progressSort.Value = 0;
            progressSort.Visible = true;
            //拼装结果
            _listSortResult = NewSortResult(listSortRange);
            // The client is remembered here so later light commands go to the server that produced
            // this result.
            _lastSortClient = _client;

            //建立新线程分选
            _thread = new Thread(SortThread);
            // A background thread does not keep the process alive when the application exits.
            _thread.IsBackground = true;
            _thread.Start();
        }

        /// <summary>
        /// 依据分选区间新建C类
        /// </summary>
        /// <param name="listSortRange">分类区间</param>
        private List<SortResult> NewSortResult(List<SortRangeItem> listSortRange)
        {
            // Builds the result buckets in grade order. Each bucket holds every range typed in
            // that grade's row, and a channel must meet all of them to enter that grade.
            List<SortResult> listResult = new List<SortResult>();
            //最后剩下的全是C类
            var newtable = from table in listSortRange group table by table.SortGrade into grade select grade;
            // Groups come out in order of first appearance, and GetSortRange adds items row by
            // row, so buckets are in ascending grade order; SortCapData tries them in that order.
            foreach (var lists in newtable)
            {
                List<SortRangeItem> rangeList = lists.ToList<SortRangeItem>();
                if (rangeList != null && rangeList.Count > 0)
                {
                    SortResult result = new SortResult();
                    result.Grade = rangeList[0].SortGrade;
                    result.ListSortRange = rangeList;
                    listResult.Add(result);
                }
            }

            // A SortResult with no ranges is always appended last and collects every channel that
            // no grade accepted, so the list is never empty.
            SortResult resultC = new SortResult();
            listResult.Add(resultC);
            return listResult;
        }

        /// <summary>
        /// 分选线程
        /// </summary>
        private void SortThread()
        {
            //此处循环引用，如果开始分选，分选中修改分选条件，从而导致分选条件错乱
            List<SortResult> listSortResult = _listSortResult;
            // Works on a local reference to the list taken at start, so this thread fills and
            // reports the bucket list it began with even if the field is later replaced.
            try
            {
                // Waits half a second before the first query.
                Thread.Sleep(500);
                //遍历每个通道 找出其分选的数据
                List<SortData> listSortData = GetAllSortData(_listSortChl);
                // Buckets are filled in place; the same list object is then handed to the UI.
                SortCapData(listSortResult, listSortData);
            }
            catch (System.Threading.ThreadAbortException)
            {
                LogFile.LogHit("退出分选数据查询线程");
            }
            catch (Exception e)
            {
                Common.LogFile.LogErr(e.ToString());
            }
            finally
            {
                // Runs on success, failure and abort alike, so the progress circle is always
                // hidden and whatever was sorted is shown.
                OnEndSortThread(listSortResult);
            }
        }

        /// <summary>
        /// 结束分选线程
        /// </summary>
        private void OnEndSortThread(List<SortResult> listSortResult)
        {
            // Runs on the sort thread and switches to the UI thread to display the result.
            try
            {
                if (!IsDisposed && this.IsHandleCreated)
                {
                    UpdateListDelegate update = new UpdateListDelegate(InitSortResultData);
                    // Invoke blocks until InitSortResultData has finished; it is skipped after the
                    // form has been disposed.
                    Invoke(update, new object[] { listSortResult });
                }
            }
            catch (Exception e)
            {
                Common.LogFile.LogErr(e.ToString());
            }
        }

        /// <summary>
        /// 过滤
        /// </summary>
        /// <param name="listSortResult"></param>
        /// <param name="listSortData"></param>
        private void SortCapData(List<SortResult> listSortResult, List<SortData> listSortData)
        {
            // Cascade filter: each grade takes the channels from the remaining pool that meet its
            // ranges, and passes the rest on to the next grade. Example: 10 channels, grade A
            // accepts 4, grade B accepts 3 of the remaining 6, and the last 3 go to the catch-all.
            List<SortData> listAllSortData = new List<SortData>();
            listAllSortData.AddRange(listSortData);
            List<SortData> listTempSortData = new List<SortData>();
            //遍历所有等级
            for (int i = 0; i < listSortResult.Count - 1; i++)
            {
                // The pool is copied into a scratch list and emptied, then refilled only with the
                // channels this grade rejects.
                listTempSortData.Clear();
                listTempSortData.AddRange(listAllSortData);
                listAllSortData.Clear();
                //遍历当前待分的每个通道
                foreach (SortData data in listTempSortData)
                {
                    // A channel enters the first grade whose ranges it meets, even if a later
                    // grade would also accept it, so the row order of the grid sets priority.
                    if (ApplaySortRange(data, listSortResult[i].ListSortRange))
                    {
                        listSortResult[i].ListSortData.Add(data);
                    }
                    else
                    {
                        listAllSortData.Add(data);
                    }
                }
            }
            // The loop above stops before the last bucket, which is the rangeless catch-all from
            // NewSortResult; leftover channels go there.
            if (listAllSortData.Count > 0)
            {
                listSortResult[listSortResult.Count - 1].ListSortData.AddRange(listAllSortData);
            }
        }

        /// <summary>
        /// 某个等级分选条件筛选
        /// </summary>
        /// <param name="sortData"></param>
        /// <returns></returns>
        private bool ApplaySortRange(SortData sortData, List<SortRangeItem> listSortRange)
        {
            // A channel passes only if every range of the grade contains its value; a grade with
            // no ranges accepts everything.
            foreach (SortRangeItem sortRange in listSortRange)
            {
                // An unknown criterion makes the whole grade reject the channel rather than be
                // ignored.
                if (!CapSort.CapSortTypes.Contains(sortRange.SortType))
                {
                    return false;
                }
                double min = sortRange.Min;
                double max = sortRange.Max;
                // Every comparison is half-open: min is inside and max is outside, so a value
                // exactly on a boundary shared by two grades belongs to the upper one. Example:
                // with 3-3.2 and 3.2-3.4, a capacity of 3.2 falls in the second.
                if (sortRange.SortType == CapSort.type.DcapAh)
                {
                    if (sortData.DchgCap >= min && sortData.DchgCap < max)
                    {
                        continue;
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (sortRange.SortType == CapSort.type.DcapS)
                {
                    if (sortData.DchgTime >= min && sortData.DchgTime < max)
                    {
                        continue;
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (sortRange.SortType == CapSort.type.P1capAh)
                {
                    if (sortData.PlatCap1 >= min && sortData.PlatCap1 < max)
                    {
                        continue;
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (sortRange.SortType == CapSort.type.P2capAh)
                {
                    if (sortData.PlatCap2 >= min && sortData.PlatCap2 < max)
                    {
                        continue;
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (sortRange.SortType == CapSort.type.P3capAh)
                {
                    if (sortData.PlatCap3 >= min && sortData.PlatCap3 < max)
                    {
                        continue;
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (sortRange.SortType == CapSort.type.P1STime)
                {
                    if (sortData.PlatTime1 >= min && sortData.PlatTime1 < max)
                    {
                        continue;
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (sortRange.SortType == CapSort.type.P2STime)
                {
                    if (sortData.PlatTime2 >= min && sortData.PlatTime2 < max)
                    {
                        continue;
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (sortRange.SortType == CapSort.type.P3STime)
                {
                    if (sortData.PlatTime3 >= min && sortData.PlatTime3 < max)
                    {
                        continue;
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (sortRange.SortType == CapSort.type.VOpen)
                {
                    if (sortData.OpenVolt >= min && sortData.OpenVolt < max)
                    {
                        continue;
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (sortRange.SortType == CapSort.type.VOff)
                {
                    if (sortData.MidVolt >= min && sortData.MidVolt < max)
                    {
                        continue;
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (sortRange.SortType == CapSort.type.CONSTIME)
                {
                    if (sortData.CcchgTime >= min && sortData.CcchgTime < max)
                    {
                        continue;
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (sortRange.SortType == CapSort.type.CCD)
                {
                    if (sortData.ChgdchgEfficiency >= min && sortData.ChgdchgEfficiency < max)
                    {
                        continue;
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (sortRange.SortType == CapSort.type.VOC)
                {
                    if (sortData.RecveryVolt >= min && sortData.RecveryVolt < max)
                    {
                        continue;
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (sortRange.SortType == CapSort.type.VCV)
                {
                    if (sortData.EndVolt >= min && sortData.EndVolt < max)
                    {
                        continue;
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (sortRange.SortType == CapSort.type.STDDEV)
                {
                    if (sortData.StdDev >= min && sortData.StdDev < max)
                    {
                        continue;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            // Reached only when no range rejected the channel. A known criterion without a branch
            // above does not restrict the grade.
            return true;
        }

        /// <summary>
        /// Runs on the sort thread and queries channels one after another, updating the progress
        /// bar before and after each.
        /// </summary>
        private List<SortData> GetAllSortData(List<Channel> listChl)
        {

            // Sets the divisor Progress uses; OnBtnSort has already ensured the list is not empty.
            _sortChlCount = listChl.Count;
            _sortChlIndex = 0;
            List<SortData> sortList = new List<SortData>();
            foreach (Channel chl in listChl)
            {
                ProgressChl(_sortChlIndex);
                SortData sortData = new SortData(chl);
                // The channel's own server address is used for its queries, so channels are
                // queried on the server each one belongs to.
                sortData.SvrIP = chl.SvrIP;
                //查询该通道的值
                QuerySortData(sortData);
                sortList.Add(sortData);
                // Advancing the index after the queries moves the bar to the start of the next
                // channel's share; after the last channel it reaches 100.
                ProgressChl(++_sortChlIndex);
            }
            return sortList;
        }

        /// <summary>
        /// Fills one SortData from the database. Order matters: QueryTestID supplies the test and
        /// table names and the default current range, and QueryDchgCapAndTime supplies the
        /// discharge capacity, range, sequence, cycle and step that QueryMidVolt needs.
        /// </summary>
        private void QuerySortData(SortData sortData)
        {
            QueryTestID(sortData);
            // Without a test or a detail table name, no further query runs and the SortData keeps
            // its initial values, which are then graded like any other.
            if (sortData.TestID == 0 || string.IsNullOrWhiteSpace(sortData.FirstTable))
            {
                return;
            }
            ProgressSql(_sortSqlIndex);
            // Nine ProgressSql calls, with indices 0 through 8, match _sortSqlCount of 9.
            QueryDchgCapAndTime(sortData);
            ProgressSql(++_sortSqlIndex);
            QueryEndVolt(sortData);
            ProgressSql(++_sortSqlIndex);
            QueryPaltData(sortData);
            ProgressSql(++_sortSqlIndex);
            QueryOpenVolt(sortData);
            ProgressSql(++_sortSqlIndex);
            QueryMidVolt(sortData);
            ProgressSql(++_sortSqlIndex);
            QueryCCChgTime(sortData);
            ProgressSql(++_sortSqlIndex);
            QueryChgDchgEff(sortData);
            ProgressSql(++_sortSqlIndex);
            QueryRecveryVolt(sortData);
            ProgressSql(++_sortSqlIndex);
        }

        /// <summary>
        /// Finds the newest test of the channel: highest test_id for its device uid, unit and
        /// channel. It also reads the names of the two detail tables and the test's current range.
        /// On failure the fields stay unset and QuerySortData stops early.
        /// </summary>
        private void QueryTestID(SortData sortData)
        {
            try
            {
                // dev_uid is built from the numeric device type and device id with
                // ValueValidate.MakeDevUid, the same key used by every cap_step query below.
                string strSql = "select test_id,main_first_table,main_second_table,rng_cur" +
                    " from test where dev_uid = " + ValueValidate.MakeDevUid((byte)DevType.TypeToUInt(sortData.DevType), sortData.DevID).ToString() +
                    " and unit_id = " + sortData.UnitID.ToString() +
                    " and chl_id = " + sortData.ChlID.ToString() +
                    " order by test_id desc limit 1";
                DataView dv = MySqlHelper.Execute(sortData.SvrIP, strSql);
                // Row 0 of the single result row is parsed; the Sql helpers read the named
                // columns.
                sortData.TestID = Sql.ParseUInt32(dv, 0, "test_id");
                sortData.FirstTable = Sql.ParseStr(dv, 0, "main_first_table");
                sortData.SecondTable = Sql.ParseStr(dv, 0, "main_second_table");
                sortData.CurrRange = (float)Sql.ParseDouble(dv, 0, "rng_cur");
            }
            catch (Exception e)
            {
                Common.LogFile.LogErr(e.ToString());
            }
        }

        /// <summary>
        /// Suffix appended to "cap_step" to pick the step table for this test. It is empty when the
        /// server reports a version below 2048, so the plain cap_step table is used.
        /// </summary>
        private string GetTableName(SortData sortData)
        {
            // Each call asks the server for its version, so every query below pays this lookup
            // again.
            if ((int)Common.MySql.GetSvrVersion(sortData.SvrIP, false) < 2048)
            {
                return string.Empty;
            }
            return Common.MySql.LookForTableName(sortData.SvrIP, sortData.DevType, sortData.DevID, sortData.UnitID, sortData.ChlID, sortData.TestID);
        }

        /// <summary>
        /// End voltage is the test_vol of the test's last step record, the highest seq_id.
        /// </summary>
        private void QueryEndVolt(SortData sortData)
        {
            try
            {
                // Selects all columns but reads only test_vol.
                string strSql = "select * from cap_step" + GetTableName(sortData) + " where dev_uid = " + ValueValidate.MakeDevUid((byte)DevType.TypeToUInt(sortData.DevType), sortData.DevID).ToString() +
                    " and unit_id = " + sortData.UnitID.ToString() +
                    " and chl_id = " + sortData.ChlID.ToString() +
                    " and test_id = " + sortData.TestID.ToString() +
                    " order by seq_id desc limit 1";
                DataView dv = MySqlHelper.Execute(sortData.SvrIP, strSql);
                if (dv != null && dv.Count > 0)
                {
                    sortData.EndVolt = Sql.ParseInt32(dv, 0, "test_vol");
                }
            }
            catch (Exception e)
            {
                Common.LogFile.LogErr(e.ToString());
            }
        }

        /// <summary>
        /// Reads the last discharge-type step of the test (plain, charge-to-discharge,
        /// discharge-to-charge, CV and CC discharge) and records its capacity, duration and
        /// position.
        /// </summary>
        private void QueryDchgCapAndTime(SortData sortData)
        {
            try
            {
                // Step types are written into the SQL as their enum integers, so the enum values
                // must match the numbers stored by the server.
                string strSql = "select test_capdchg,test_time,seq_id,cycle,step_id,cur_step_range from cap_step" + GetTableName(sortData) + " where dev_uid = " + ValueValidate.MakeDevUid((byte)DevType.TypeToUInt(sortData.DevType), sortData.DevID).ToString() +
                    " and unit_id = " + sortData.UnitID.ToString() +
                    " and chl_id = " + sortData.ChlID.ToString() +
                    " and test_id = " + sortData.TestID.ToString() +
                    " and (step_type =" + (int)StepType.type.STEP_DCHG +
                    " or step_type = " + (int)StepType.type.STEP_CHGTODCHG +
                    " or step_type = " + (int)StepType.type.STEP_DCHGTOCHG +
                    " or step_type = " + (int)StepType.type.STEP_CV_DCHG +
                    " or step_type = " + (int)StepType.type.STEP_CC_DCHG + ")" +
                    " order by seq_id desc limit 1";
                DataView dv = MySqlHelper.Execute(sortData.SvrIP, strSql);
                if (dv != null && dv.Count > 0)
                {
                    // The step's own current range is preferred, and the test's rng_cur is used
                    // when the step's range is zero. The chosen range is kept because the raw
                    // capacity's scale depends on it.
                    float range = sortData.CurrRange;
                    float stepRange = (float)Sql.ParseDouble(dv, 0, "cur_step_range");
                    if (!Common.BTS.IsZero(stepRange))
                    {
                        range = stepRange;
                    }
                    sortData.DchgCapRange = range;
                    double scale = Unit.GetCurrScale(range, sortData.DevType);
                    // Raw capacity is an integer count divided by a range-dependent scale. For
                    // example, if the scale for the range were 1000, a raw 3200 would become 3.2.
                    double capd = Sql.ParseUInt64(dv, 0, "test_capdchg") / scale;
                    sortData.DchgCap = capd;
                    UInt64 time = Sql.ParseUInt64(dv, 0, "test_time");
                    sortData.DchgTime = time;
                    // Sequence, cycle and step id mark where this discharge ended; QueryMidVolt
                    // uses them to search the detail tables up to this point.
                    sortData.DchgCapSeqID = Sql.ParseUInt32(dv, 0, "seq_id");
                    sortData.DchgCapCycleID = Sql.ParseInt32(dv, 0, "cycle");
                    sortData.DchgCapStepID = Sql.ParseInt32(dv, 0, "step_id");
                }
            }
            catch (Exception e)
            {
                Common.LogFile.LogErr(e.ToString());
            }
        }

        /// <summary>
        /// Reads the three plateau records from cap_plat. Each plateau has its own time, raw
        /// capacity and range, and each range falls back to the test range when zero, as for the
        /// discharge step.
        /// </summary>
        private void QueryPaltData(SortData sortData)
        {
            try
            {
                // cap_plat has no table-name suffix, unlike cap_step.
                string strSql = "select plat1_time,plat1_cap,plat1_range,plat2_time,plat2_cap,plat2_range,plat3_time,plat3_cap,plat3_range from cap_plat where" +
                    " dev_uid = " + ValueValidate.MakeDevUid((byte)DevType.TypeToUInt(sortData.DevType), sortData.DevID).ToString() +
                    " and unit_id = " + sortData.UnitID.ToString() +
                    " and chl_id = " + sortData.ChlID.ToString() +
                    " and test_id = " + sortData.TestID.ToString();
                DataView dv = MySqlHelper.Execute(sortData.SvrIP, strSql);
                if (dv != null && dv.Count > 0)
                {
                    // Each plateau's capacity is scaled with that plateau's own range, so plateaus
                    // recorded in different ranges are comparable.
                    float range = sortData.CurrRange;
                    float stepRange = (float)Sql.ParseDouble(dv, 0, "plat1_range");
                    if (!Common.BTS.IsZero(stepRange))
                    {
                        range = stepRange;
                    }
                    sortData.PlatRange1 = range;
                    double scale = Unit.GetCurrScale(range, sortData.DevType);

                    UInt64 time = Sql.ParseUInt64(dv, 0, "plat1_time");
                    sortData.PlatTime1 = time;
                    double plCap = Sql.ParseUInt64(dv, 0, "plat1_cap") / scale;
                    sortData.PlatCap1 = plCap;

                    range = sortData.CurrRange;
                    stepRange = (float)Sql.ParseDouble(dv, 0, "plat2_range");
                    if (!Common.BTS.IsZero(stepRange))
                    {
                        range = stepRange;
                    }
                    sortData.PlatRange2 = range;
                    scale = Unit.GetCurrScale(range, sortData.DevType);

                    time = Sql.ParseUInt64(dv, 0, "plat2_time");
                    sortData.PlatTime2 = time;
                    plCap = Sql.ParseUInt64(dv, 0, "plat2_cap") / scale;
                    sortData.PlatCap2 = plCap;

                    range = sortData.CurrRange;
                    stepRange = (float)Sql.ParseDouble(dv, 0, "plat3_range");
                    if (!Common.BTS.IsZero(stepRange))
                    {
                        range = stepRange;
                    }
                    sortData.PlatRange3 = range;
                    scale = Unit.GetCurrScale(range, sortData.DevType);

                    time = Sql.ParseUInt64(dv, 0, "plat3_time");
                    sortData.PlatTime3 = time;
                    plCap = Sql.ParseUInt64(dv, 0, "plat3_cap") / scale;
                    sortData.PlatCap3 = plCap;
                }
            }
            catch (Exception e)
            {
                Common.LogFile.LogErr(e.ToString());
            }
        }

        /// <summary>
        /// Open voltage is the test_vol of the test's first step record, the lowest seq_id.
        /// </summary>
        private void QueryOpenVolt(SortData sortData)
        {
            try
            {
                // Ascending order with limit 1 picks the earliest record, the opposite of
                // QueryEndVolt.
                string strSql = "select test_vol from cap_step" + GetTableName(sortData) + " where dev_uid = " + ValueValidate.MakeDevUid((byte)DevType.TypeToUInt(sortData.DevType), sortData.DevID).ToString() +
                    " and unit_id = " + sortData.UnitID.ToString() +
                    " and chl_id = " + sortData.ChlID.ToString() +
                    " and test_id = " + sortData.TestID.ToString() +
                    " order by seq_id asc limit 1";
                DataView dv = MySqlHelper.Execute(sortData.SvrIP, strSql);
                int vol = Sql.ParseInt32(dv, 0, "test_vol");
                sortData.OpenVolt = vol;
            }
            catch (Exception e)
            {
                Common.LogFile.LogErr(e.ToString());
            }
        }

        /// <summary>
        /// Finds the voltage at half of the discharge capacity. It searches both detail tables for
        /// the sample points closest to that capacity and keeps the voltage of the nearest one.
        /// </summary>
        private void QueryMidVolt(SortData sortData)
        {
            try
            {
                uint nTableID = 0;
                // No discharge capacity means there is no midpoint to look for, and MidVolt keeps
                // its initial value.
                if (sortData.DchgCap == 0)
                {
                    return;
                }
                // The query only has to find at least one record of the discharge step (same cycle
                // and step id); without one, MidVolt stays unset.
                string strSql = "select seq_id from cap_step" + GetTableName(sortData) + " where dev_uid = " + ValueValidate.MakeDevUid((byte)DevType.TypeToUInt(sortData.DevType), sortData.DevID).ToString() +
                    " and unit_id = " + sortData.UnitID.ToString() +
                    " and chl_id = " + sortData.ChlID.ToString() +
                    " and test_id = " + sortData.TestID.ToString() +
                    " and cycle = " + sortData.DchgCapCycleID.ToString() +
                    " and step_id = " + sortData.DchgCapStepID.ToString() +
                    " order by seq_id asc limit 1";
                DataView dv = MySqlHelper.Execute(sortData.SvrIP, strSql);
                // An empty or missing result ends the lookup.
                if (dv == null || dv.Count <= 0)
                {
                    return;
                }
                // Half the scaled capacity is converted back to raw units with the same range,
                // because detail-table capacities are compared raw. Example: 3.2 becomes 1.6, then
                // is multiplied by the range's scale.
                double midCap = sortData.DchgCap/2;
                midCap *= Unit.GetCurrScale(sortData.DchgCapRange, sortData.DevType);

                double cap1Float = 0;
                int volt1Float = 0;
                double cap2Float = 0;
                int volt2Float = 0;

                double cap1Last = 0;
                int volt1Last = 0;
                double cap2Last = 0;
                int volt2Last = 0;
                
                //从第二张表取得该校验的点
                if (QueryNearestCap(sortData, sortData.SecondTable, nTableID, sortData.DchgCapSeqID, midCap, ref cap1Float, ref volt1Float, ref cap2Float, ref volt2Float))
                {
                    // The second table is searched first. Of the last point at or below the
                    // midpoint and the point after it, the closer one gives the voltage; a tie
                    // picks the lower point.
                    double diff1 = Math.Abs(midCap - cap1Float);
                    double diff2 = Math.Abs(midCap - cap2Float);
                    if (diff1 <= diff2)
                    {
                        sortData.MidVolt = volt1Float;
                    }
                    else
                    {
                        sortData.MidVolt = volt2Float;
                    }
                    //从第一张表取得该校验的点
                    if (QueryNearestCap(sortData, sortData.FirstTable, nTableID, sortData.DchgCapSeqID, midCap, ref cap1Last, ref volt1Last, ref cap2Last, ref volt2Last))
                    {
                        // The first table is then searched over the same interval. Its closer
                        // point replaces the answer only if it is strictly closer than both
                        // second-table points. Example: midpoint 1600, second table 1590 and 1620,
                        // first table 1598 and 1603: 2 is below 10 and 20, so the 1598 point's
                        // voltage wins.
                        double diffFloat = Math.Abs(midCap - cap1Last);
                        double diffLast = Math.Abs(midCap - cap2Last);
                        //取第一张表中差值小的点，并遍历全部点后，最多保留2个点数据
                        if (diffFloat < diffLast)
                        {
                            if (diffFloat < diff1 && diffFloat < diff2)
                            {
                                sortData.MidVolt = volt1Last;
                            }
                        }
                        else
                        {
                            if (diffLast < diff1 && diffLast < diff2)
                            {
                                sortData.MidVolt = volt2Last;
                            }
                        }
                    }
                }

                else if (QueryNearestCap(sortData, sortData.FirstTable, nTableID, sortData.DchgCapSeqID, midCap, ref cap1Float, ref volt1Float, ref cap2Float, ref volt2Float))
                {
                    // Used only when the second table gave no point: the first table alone
                    // decides, picking the closer of its two points with ties to the lower one.
                    double diffFloat = Math.Abs(midCap - cap1Float);
                    double diffLast = Math.Abs(midCap - cap2Float);
                    if (diffFloat <= diffLast)
                    {
                        sortData.MidVolt = volt1Float;
                    }
                    else
                    {
                        sortData.MidVolt = volt2Float;
                    }
                }
            }
            catch (Exception e)
            {
                Common.LogFile.LogErr(e.ToString());
            }
        }

        /// <summary>
        /// Finds the pair of samples that brackets dMidCap within seq_id nFirstSeqID..nLastSeqID of
        /// one detail table: the last sample whose capacity is at or below the target, and the next
        /// sample after it. Returns false when the table name is empty or either lookup finds
        /// nothing.
        /// </summary>
        private bool QueryNearestCap(SortData sortData, string strTableName, uint nFirstSeqID, uint nLastSeqID, double dMidCap, ref double dCap1, ref int nVolt1,  ref double dCap2, ref int nVolt2)
        {
            try
            {
                // QueryMidVolt passes table names from the test record, which may be empty.
                if (string.IsNullOrWhiteSpace(strTableName))
                {
                    return false;
                }
                uint nSeqID = 0;
                // The capacity bound is written with the invariant culture so the decimal point is
                // '.' whatever the system locale is.
                string strSql = "select test_capdchg,test_vol,seq_id from " +
                    strTableName +
                    " where unit_id = " + sortData.UnitID.ToString() +
                    " and chl_id = " + sortData.ChlID.ToString() +
                    " and test_id = " + sortData.TestID.ToString() +
                    " and seq_id >= " + nFirstSeqID.ToString() +
                    " and seq_id <= " + nLastSeqID.ToString() +
                    " and test_capdchg <= " + dMidCap.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    " order by seq_id desc limit 1";
                DataView dv = MySqlHelper.Execute(sortData.SvrIP, strSql);
                if (dv == null || dv.Count <= 0)
                {
                    return false;
                }
                dCap1 = Sql.ParseDouble(dv, 0, "test_capdchg");
                nVolt1 = Sql.ParseInt32(dv, 0, "test_vol");
                nSeqID = Sql.ParseUInt32(dv, 0, "seq_id");

                //只有一个点
                if (nSeqID >= nLastSeqID)
                {
                    // When the found sample is already the last allowed one, there is no next
                    // sample, so both outputs are the same point and the caller's comparison picks
                    // it.
                    dCap2 = dCap1;
                    nVolt2 = nVolt1;
                    return true;
                }

                // The following sample is the first seq_id after the found one that is still
                // inside the range; its capacity may be above the target.
                uint nNextSeqID = nSeqID + 1;
                strSql = "select test_capdchg,test_vol from " +
                    strTableName +
                    " where unit_id = " + sortData.UnitID.ToString() +
                    " and chl_id = " + sortData.ChlID.ToString() +
                    " and test_id = " + sortData.TestID.ToString() +
                    " and seq_id >= " + nNextSeqID.ToString() +
                    " and seq_id <= " + nLastSeqID.ToString() +
                    " order by seq_id asc limit 1";
                dv = MySqlHelper.Execute(sortData.SvrIP, strSql);
                if (dv == null || dv.Count <= 0)
                {
                    return false;
                }
                dCap2 = Sql.ParseDouble(dv, 0, "test_capdchg");
                nVolt2 = Sql.ParseInt32(dv, 0, "test_vol");
            }
            catch (Exception e)
            {
                Common.LogFile.LogErr(e.ToString());
            }
            return true;
        }

        /// <summary>
        /// Constant-current charge time is the test_time of the last plain charge step of the test.
        /// </summary>
        private void QueryCCChgTime(SortData sortData)
        {
            try
            {
                // Only STEP_CHG records are considered; other charge-type steps are not part of
                // this figure.
                string strSql = "select test_time,cycle,step_id from cap_step" + GetTableName(sortData) + " where" +
                    " dev_uid = " + ValueValidate.MakeDevUid((byte)DevType.TypeToUInt(sortData.DevType), sortData.DevID).ToString() +
                    " and unit_id = " + sortData.UnitID.ToString() +
                    " and chl_id = " + sortData.ChlID.ToString() +
                    " and test_id = " + sortData.TestID.ToString() +
                    " and step_type =" + (int)StepType.type.STEP_CHG +
                    " order by seq_id desc limit 1";

                DataView dv = MySqlHelper.Execute(sortData.SvrIP, strSql);
                UInt32 cycle = Sql.ParseUInt32(dv, 0, "cycle");
                UInt32 step = Sql.ParseUInt32(dv, 0, "step_id");
                UInt64 time = Sql.ParseUInt64(dv, 0, "test_time");

                // Only the time is stored; a missing row leaves the value to whatever
                // Sql.ParseUInt64 returns for it.
                sortData.CcchgTime = time;
            }
            catch (Exception e)
            {
                Common.LogFile.LogErr(e.ToString());
            }
        }

        /// <summary>
        /// Computes charge/discharge efficiency for the newest cycle of the test: discharge
        /// capacity over charge capacity, as a percentage, summed over that cycle's steps.
        /// </summary>
        private void QueryChgDchgEff(SortData sortData)
        {
            try
            {
                //注：原本是整个表的容量统计，现在取消，取最大的循环数
                string strSql = "select * from cap_step" + GetTableName(sortData) + " where dev_uid = " + ValueValidate.MakeDevUid((byte)DevType.TypeToUInt(sortData.DevType), sortData.DevID).ToString() +
                    " and unit_id = " + sortData.UnitID.ToString() +
                    " and chl_id = " + sortData.ChlID.ToString() +
                    " and test_id = " + sortData.TestID.ToString() +
                    " order by seq_id desc limit 255";
                // Only the 255 newest step records are read, newest first, so the newest cycle
                // must fit within them to be summed completely.
                DataView dv = MySqlHelper.Execute(sortData.SvrIP, strSql);
                // minCycle holds the cycle of the first row read, the newest one; -1 means no row
                // has been seen yet.
                int minCycle = -1;
                double chgSum = 0;
                double dchgSum = 0;

                for (int i = 0; i < dv.Count; i++)
                {
                    int cycle = Sql.ParseInt32(dv, i, "cycle");
                    // Reading stops at the first row from a different cycle, so only the newest
                    // cycle's steps are summed.
                    if (cycle != minCycle)
                    {
                        if (minCycle != -1)
                        {
                            break;
                        }
                        minCycle = cycle;
                    }
                    // Each record is scaled with its own range, falling back to the test range
                    // when zero, so steps recorded in different ranges add up correctly.
                    float range = sortData.CurrRange;
                    float stepRange = (float)Sql.ParseDouble(dv, i, "cur_step_range");
                    if (!Common.BTS.IsZero(stepRange))
                    {
                        range = stepRange;
                    }
                    double scale = Unit.GetCurrScale(range, sortData.DevType);
                    // Step types that are neither charge nor discharge, such as rest, add to
                    // neither sum.
                    StepType.type stepType = (StepType.type)Sql.ParseInt32(dv, i, "step_type");
                    if (StepType.IsCharge(stepType))
                    {
                        double capchg = Sql.ParseUInt64(dv, i, "test_capchg");
                        capchg /= scale; //单位A
                        chgSum += capchg;
                    }
                    else if (StepType.IsDisCharge(stepType))
                    {
                        double capdchg = Sql.ParseUInt64(dv, i, "test_capdchg");
                        capdchg /= scale; //单位A
                        dchgSum += capdchg;
                    }
                }

                // With no charge capacity the ratio is undefined and the value is left unset.
                // Example: charge 3.3 and discharge 3.2 give 3.2 / 3.3 × 100 ≈ 96.97%.
                if (chgSum != 0)
                {
                    //计算充放电比，取绝对值
                    sortData.ChgdchgEfficiency = Math.Abs(dchgSum / chgSum * 100); //单位%
                }
            }
            catch (Exception e)
            {
                Common.LogFile.LogErr(e.ToString());
            }
        }

        /// <summary>
        /// Recovery voltage is the test_vol of the last rest step of the test.
        /// </summary>
        private void QueryRecveryVolt(SortData sortData)
        {
            try
            {
                string strSql = "select test_vol from cap_step" + GetTableName(sortData) + " where dev_uid = " + ValueValidate.MakeDevUid((byte)DevType.TypeToUInt(sortData.DevType), sortData.DevID).ToString() +
                    " and unit_id = " + sortData.UnitID.ToString() +
                    " and chl_id = " + sortData.ChlID.ToString() +
                    " and test_id = " + sortData.TestID.ToString() +
                    " and step_type =" + (int)StepType.type.STEP_REST +
                    " order by seq_id desc limit 1";
                DataView dv = MySqlHelper.Execute(sortData.SvrIP, strSql);
                if (dv == null || dv.Count <= 0)
                {
                    return;
                }
                // A NULL voltage is skipped so the value stays unset rather than being parsed from
                // DBNull.
                if (dv[0]["test_vol"] != DBNull.Value)
                {
                    UInt32 vol = Sql.ParseUInt32(dv, 0, "test_vol");
                    sortData.RecveryVolt = vol;
                }
            }
            catch (Exception e)
            {
                Common.LogFile.LogErr(e.ToString());
            }
        }

        #endregion
        /// <summary>
        /// Out-of-range indices are ignored, so callers need not know how many tabs exist.
        /// </summary>
        public void SetSortTabIndex(int nIndex)
        {
            if (nIndex >= 0 && nIndex < tabControlSort.Tabs.Count)
            {
                tabControlSort.SelectedTabIndex = nIndex;
            }
        }

        /// <summary>
        /// Rebuilds the selection tree with three levels: device type, then devices of
        /// _currDevType, then their channels. It ticks the current device. Expects ListChl,
        /// CurrentSvrIP, IsSvrOnline, CurrDevType and CurrDevID to be set first.
        /// </summary>
        public void InitDevTree()
        {
            devTree.Nodes.Clear();

            // The root node keeps a field reference because UpdateNodes later replaces device
            // nodes under it.
            nodeDevType = new NodeEx();
            nodeDevType.CheckBoxVisible = true;
            nodeDevType.Expanded = true;
            nodeDevType.IsOnline = _isSvrOnline;
            nodeDevType.NodeType = NodeEx.type.deviceType;
            nodeDevType.SvrIP = _currentSvrIP;
            nodeDevType.DeviceType = _currDevType;
            nodeDevType.imageList = this.imageListOnline;
            nodeDevType.Refresh();
            devTree.Nodes.Add(nodeDevType);
            // Device entries (ChlType equal to int.MaxValue) of the current type give one node
            // each; with none, the tree holds only the root.
            List<Channel> listChl = (from table in _listChl where (int)table.ChlType == int.MaxValue && table.DevType == _currDevType select table).ToList<Channel>();
            if (listChl == null || listChl.Count == 0)
            {
                return;
            }

            foreach (Channel chl in listChl)
            {
                InitDevNode(chl, nodeDevType);
            }

            // GetSelectChl reads only channel nodes, so ticking the device matters through
            // OnNodeChecked, which ticks a node's children when it handles a check.
            foreach (NodeEx node in nodeDevType.Nodes)
            {
                if (node.DeviceType == _currDevType && node.DevID == _currDevID)
                {
                    node.Checked = true; //默认选中当前设备
                    break;
                }
            }
            
            // Devices are sorted with NodeExComparer after all are added, so the order does not
            // depend on the order of _listChl.
            nodeDevType.Nodes.Sort(0, nodeDevType.Nodes.Count, NodeExComparer.Default);
        }

        /// <summary>
        /// Adds one device node under the given parent, then one channel node for every non-device
        /// entry of _listChl with the same device id and type.
        /// </summary>
        private void InitDevNode(Channel chl, NodeEx nodeDevType)
        {
            NodeEx nodeDev = new NodeEx();
            nodeDev.CheckBoxVisible = true;
            nodeDev.Expanded = false;
            nodeDev.NodeType = NodeEx.type.device;
            nodeDev.SvrIP = _currentSvrIP;
            nodeDev.DeviceType = chl.DevType;
            nodeDev.DevID = chl.DevID;
            nodeDev.IsOnline = chl.IsOnline;
            nodeDev.imageList = this.imageListOnline;
            nodeDev.Refresh();
            nodeDevType.Nodes.Add(nodeDev);

            // Only entries that are not device entries become children, so the device entry does
            // not appear as its own channel.
            List<Channel> listChl = (from table in _listChl where table.DevID == chl.DevID && table.DevType == chl.DevType 
                                        && (int)table.ChlType != int.MaxValue select table).ToList<Channel>();
            foreach (Channel lastChl in listChl)
            {
                InitChlNode(nodeDev, lastChl);
            }
        }

        /// <summary>
        /// Channel leaves keep their Channel object in Chl, which is what GetSelectChl returns and
        /// what the query thread reads.
        /// </summary>
        private void InitChlNode(NodeEx nodeDev, Channel chl)
        {
            NodeEx nodeChl = new NodeEx();
            nodeChl.CheckBoxVisible = true;
            nodeChl.Expanded = false;
            nodeChl.NodeType = NodeEx.type.chl;
            nodeChl.SvrIP = _currentSvrIP;
            nodeChl.DeviceType = chl.DevType;
            nodeChl.DevID = chl.DevID;
            nodeChl.IsOnline = chl.IsOnline;
            // The Channel object is stored as is, so the run uses whatever state that object has
            // when grading starts.
            nodeChl.Chl = chl;
            nodeChl.Refresh();
            nodeDev.Nodes.Add(nodeChl);
        }

        #region 选择子节点
        /// <summary>
        /// Keeps ticks consistent across levels: ticking a node ticks its children and, when all
        /// siblings are ticked, its ancestors. Unticking by mouse clears the whole subtree and
        /// every ancestor.
        /// </summary>
        private void OnNodeChecked(object sender, DevComponents.AdvTree.AdvTreeCellEventArgs e)
        {
            NodeEx node = e.Cell.Parent as NodeEx;
            if (node == null)
            {
                return;
            }
            // Ticking a child here can raise the tree's check event for that child in turn, so the
            // tick spreads one level per handler call.
            if (node.Checked)
            {
                //选中子节点
                foreach (DevComponents.AdvTree.Node item in node.Nodes)
                {
                    item.Checked = true;
                }
                //选中父节点
                SetNodeParentChecked(node);
            }
            else
            {
                // Only mouse unticks cascade down. When SetNodeParentUnchecked or SetNodeState
                // unticks a parent in code, that parent's other children therefore keep their
                // ticks.
                if (e.Action == DevComponents.AdvTree.eTreeAction.Mouse)
                {
                    //取消子节点
                    foreach (DevComponents.AdvTree.Node parentItem in node.Nodes)
                    {
                        parentItem.Checked = false;
                        foreach (DevComponents.AdvTree.Node item in parentItem.Nodes)
                        {
                            item.Checked = false;
                        }
                    }
                    //取消父节点
                    SetNodeParentUnchecked(node);
                }
            }
            // After any change, every ancestor's tri-state box is recomputed from its children.
            UpdateParents(node);
        }
        /// <summary>
        /// 选中子节点设置父节点
        /// </summary>
        /// <param name="node">节点</param>
        private void SetNodeParentChecked(DevComponents.AdvTree.Node node)
        {
            // Walks upward: a parent is ticked only when all its children are ticked, and the
            // check repeats from that parent.
            DevComponents.AdvTree.Node parent = node.Parent;
            if (parent != null)
            {
                // Starts as true and is cleared by the first unticked sibling; a parent with one
                // unticked child stays unticked.
                bool bChecked = true;
                foreach (DevComponents.AdvTree.Node item in parent.Nodes)
                {
                    if (!item.Checked)
                    {
                        bChecked = false;
                        break;
                    }
                }
                if (bChecked)
                {
                    parent.Checked = true;
                    SetNodeParentChecked(parent);
                }
            }
        }

        /// <summary>
        ///取消子节点设置父节点 
        /// </summary>
        /// <param name="node">节点</param>
        private void SetNodeParentUnchecked(DevComponents.AdvTree.Node node)
        {
            // Unticks every ancestor up to the root, because a parent cannot be fully ticked once
            // one descendant is not.
            DevComponents.AdvTree.Node parent = node.Parent;
            if (parent != null)
            {
                parent.Checked = false;
                SetNodeParentUnchecked(parent);
            }
        }

        /// <summary>
        /// 获取选中的通道
        /// </summary>
        /// <returns></returns>
        private List<Channel> GetSelectChl()
        {
            // Assumes the three-level layout from InitDevTree (root, device, channel) and collects
            // ticked leaves in tree order.
            List<Channel> list = new List<Channel>();
            //遍历树
            foreach (NodeEx node in devTree.Nodes)
            {
                foreach (NodeEx nodeDev in node.Nodes)
                {
                    foreach (NodeEx nodeChl in nodeDev.Nodes)
                    {
                        if (nodeChl.Checked)
                        {
                            // Only channel nodes carry a Channel; device and root nodes never
                            // contribute one.
                            if (nodeChl.Chl != null)
                            {
                                list.Add(nodeChl.Chl);
                            }
                        }
                    }
                }
            }
            return list;
        }
        #endregion

        /// <summary>
        /// Returns each device node that has at least one ticked channel. OnBtnSort sends one flush
        /// command per device in this list.
        /// </summary>
        private List<NodeEx> GetSelectDev()
        {
            List<NodeEx> list = new List<NodeEx>();
            //遍历树
            foreach (NodeEx node in devTree.Nodes)
            {
                foreach (NodeEx nodeDev in node.Nodes)
                {
                    foreach (NodeEx nodeChl in nodeDev.Nodes)
                    {
                        if (nodeChl.Checked)
                        {
                            // The break stops at the first ticked channel, so each device appears
                            // once however many of its channels are ticked.
                            list.Add(nodeDev);
                            break;
                        }
                    }
                }
            }
            return list;
        }

        #region 选择父节点
        /// <summary>
        ///  向上查找
        /// </summary>
        /// <param name="node"></param>
        private void UpdateParents(NodeEx node)
        {
            // Recomputes state from the changed node's parent up to the root; each level is based
            // on its children's ticks, which lower levels have already updated.
            NodeEx parent = node.Parent as NodeEx;
            while (parent != null)
            {
                SetNodeState(parent);
                parent = parent.Parent as NodeEx;
            }
        }

        /// <summary>
        /// 设置节点状态
        /// </summary>
        /// <param name="parent"></param>
        private void SetNodeState(NodeEx parent)
        {
            // All children ticked makes the parent ticked, none ticked makes it unticked, and a
            // mix makes it indeterminate but not Checked. Example: a device with 8 channels and 3
            // ticked shows indeterminate. A node with no children counts as all ticked.
            if (IsAllChecked(parent.Nodes))
            {
                parent.Checked = true;
                parent.CheckState = CheckState.Checked;
            }
            else if (IsAllUnChecked(parent.Nodes))
            {
                parent.Checked = false;
                parent.CheckState = CheckState.Unchecked;

                foreach (DevComponents.AdvTree.Node item in parent.Nodes)
                {
                    if (item.CheckState == CheckState.Indeterminate)
                    {
                        return;
                    }
                }
            }
            else
            {
                // An indeterminate parent reports Checked as false, so code that tests Checked
                // treats it as not selected.
                parent.Checked = false;
                parent.CheckState = CheckState.Indeterminate;
            }
        }

        /// <summary>
        /// 是否已经全部被选中
        /// </summary>
        /// <returns></returns>
        public bool IsAllChecked(DevComponents.AdvTree.NodeCollection nodeChl)
        {
            // An empty collection returns true.
            foreach (DevComponents.AdvTree.Node node in nodeChl)
            {
                if (!node.Checked)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 是否全部未选中
        /// </summary>
        /// <returns></returns>
        public bool IsAllUnChecked(DevComponents.AdvTree.NodeCollection nodeChl)
        {
            // An empty collection returns true as well; SetNodeState tests IsAllChecked first, so
            // that case is decided there.
            foreach (DevComponents.AdvTree.Node node in nodeChl)
            {
                if (node.Checked)
                {
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region 结果处理
        /// <summary>
        /// 刷新节点状态
        /// </summary>
        /// <param name="devID">设备ID</param>
        public void UpdateNodes(ushort devID)
        {
            // Called by the owner when a device's data changes; before InitDevTree has run,
            // nothing is done.
            if (nodeDevType == null)
            {
                return;
            }
            NodeEx nodeDev = null;
            // Matches on device id alone under the root and removes the first match; ticks on its
            // channels are lost when the node is rebuilt.
            foreach (NodeEx node in nodeDevType.Nodes)
            {
                if (node.DevID == devID)
                {
                    nodeDev = node;
                    nodeDevType.Nodes.Remove(nodeDev);
                    break;
                }
            }
            // With no entries left for the device, the node stays removed.
            List<Channel> listChl = (from table in _listChl where table.DevID == devID && table.DevType == _currDevType select table).ToList<Channel>();
            if (listChl == null || listChl.Count == 0)
            {
                return;
            }

            // The first entry for the device stands in for it: InitDevNode takes the device's
            // type, id and online flag from it and then adds all its channels.
            InitDevNode(listChl[0], nodeDevType);
            nodeDevType.Nodes.Sort(0, nodeDevType.Nodes.Count, NodeExComparer.Default);
        }

        /// <summary>
        /// 绘制分选结果复合表头
        /// </summary>
        private void CreateSortResult()
        {
            // Builds the detail grid's value columns after the designer's index and device-channel
            // columns, one per criterion and named exactly as in the condition grid, so
            // RefreshResultDetail can address cells by CapSort.Text.
            dataGridViewResultDetail.BeginInit();

            DataGridViewCellStyle style = new DataGridViewCellStyle();
            style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Columns follow CapSort.CapSortTypes order. OnResultSelected relies on the first of
            // them being at index 2.
            foreach (CapSort.type t in CapSort.CapSortTypes)
            {
                string strType = CapSort.Text(t);
                SortCol col = new SortCol();
                col.SortType = t;
                col.DefaultCellStyle = style;
                col.HeaderText = strType;
                col.Name = strType;
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                col.Width = 120;
                dataGridViewResultDetail.Columns.Add(col);
            }

            // Stretching filler column, not a SortCol, so OnResultSelected skips it.
            DataGridViewTextBoxColumn fillCol = new DataGridViewTextBoxColumn();
            fillCol.DefaultCellStyle = style;
            fillCol.HeaderText = string.Empty;
            fillCol.Name = "Fill";
            fillCol.SortMode = DataGridViewColumnSortMode.NotSortable;
            fillCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewResultDetail.Columns.Add(fillCol);

            dataGridViewResultDetail.EndInit();
        }

        /// <summary>
        /// 刷新表头容量、时间、内阻字样
        /// </summary>
        private void InitSortResultHead()
        {
            // Same unit-suffix rule as InitSortRangeHead, applied to the detail grid so both grids
            // show the same units.
            foreach (DataGridViewColumn col in dataGridViewResultDetail.Columns)
            {
                SortCol sortCol = col as SortCol;
                if (sortCol != null)
                {
                    if (CapSort.UnitTypeTable.ContainsKey(sortCol.SortType))
                    {
                        sortCol.Name = CapSort.Text(sortCol.SortType);
                        sortCol.HeaderText = sortCol.Name + "(" + _sysConfig.SysUnit.GetUnitStr(CapSort.UnitTypeTable[sortCol.SortType]) + ")";
                    }
                    else if (CapSort.UnitTypeTableStr.ContainsKey(sortCol.SortType))
                    {
                        sortCol.Name = CapSort.Text(sortCol.SortType);
                        sortCol.HeaderText = sortCol.Name + "(" + CapSort.UnitTypeTableStr[sortCol.SortType] + ")";
                    }
                }
            }
        }

        /// <summary>
       /// 初始化分选结果
       /// </summary>
       /// <param name="obj"></param>
        private void InitSortResultData(object obj)
        {
            
            // Runs on the UI thread through OnEndSortThread and turns the filled buckets into grid
            // rows, pie slices, percentage labels and a fresh lamp layout.
            try
            {
                // While true, OnLightSelected skips the permission prompt for the cell changes
                // made below. Lights for the new result start off and the lamp list starts empty.
                _isRefreshingResult = true;
                _listLightedChl.Clear();
                List<SortResult> listSortResult = obj as List<SortResult>;
                if (listSortResult == null)
                {
                    return;
                }
                string strLabel = string.Empty;
                // Alpha of 120 makes the pie colours partly transparent.
                int Alpha = 120;
                ArrayList list = new ArrayList();
                ArrayList Slice = new ArrayList();
                ArrayList Text = new ArrayList();
                ArrayList Color = new ArrayList();
                ArrayList ToolTip = new ArrayList();
                int nSum = 0;
                int colorIndex = 0;//颜色编号
                
                //先清空堆积的图表
                progressSort.Visible = false;
                // Switches to the result tab so the user sees the outcome without clicking.
                tabControlSort.SelectedTabIndex = 1;
                dataGridViewResult.Rows.Clear();
                foreach (SortResult result in listSortResult)
                {
                    //添加分选结果
                    dataGridViewResult.Rows.Add();
                    DataGridViewRow row = dataGridViewResult.Rows[dataGridViewResult.Rows.Count - 1];
                    // The cell holds the SortResult itself, so later handlers can read its
                    // channels straight from the grid.
                    row.Cells[colResultGrade.Name].Value = result;
                    row.Cells[colBatteryCount.Name].Value = result.ListSortData.Count;
                    row.Cells[colSortResultSelect.Name].Value = false;
                    row.Cells[colSortResultLigth.Name].Value = false;

                    // Empty grades get a grid row but no pie slice, since a zero slice has nothing
                    // to draw.
                    if (result.ListSortData.Count > 0)
                    {
                        list.Add((decimal)result.ListSortData.Count);
                        Slice.Add(0.01f);
                        Text.Add(result.ToString());
                        Color.Add(System.Drawing.Color.FromArgb(Alpha, DefaultColor.Colors[colorIndex % DefaultColor.Colors.Count()]));
                        nSum += result.ListSortData.Count;
                    }
                    // The colour index advances for every grade, empty or not, so a grade keeps
                    // the same colour whether or not earlier grades had channels. Colours repeat
                    // after DefaultColor.Colors runs out.
                    colorIndex++;
                }
                //比例基于总数，不能放在循环中

                foreach (SortResult result in listSortResult)
                {
                    if (result.ListSortData.Count > 0)
                    {
                        // Percentages need the total from the first loop, which is why this second
                        // pass exists. Example: counts 5, 0 and 15 give 25.00% and 75.00%, and the
                        // empty grade is left out.
                        double CountScale = result.ListSortData.Count * 100.0 / nSum;
                        string strToolTips = CountScale.ToString("f2") + "%";

                        ToolTip.Add(strToolTips);

                        strLabel += string.Format("{0}: {1}\n", result.ToString(), strToolTips);
                    }
                   
                }
                // The catch-all bucket guarantees at least one row. Ticking the first row raises
                // CellValueChanged, which fills the detail grid for that grade.
                dataGridViewResult.Rows[0].Cells[colSortResultSelect.Name].Value = true;
                // Values, slice offsets, texts, colours and tooltips are parallel arrays with one
                // entry per non-empty grade, so they are built in the same loop and line up by
                // index.
                panelPieChart.Values = (decimal[])list.ToArray(typeof(decimal));
                panelPieChart.SliceRelativeDisplacements = (float[])Slice.ToArray(typeof(float));
                panelPieChart.Texts = (string[])Text.ToArray(typeof(string));
                panelPieChart.Colors = (System.Drawing.Color[])Color.ToArray(typeof(System.Drawing.Color));
                panelPieChart.ToolTips = (string[])ToolTip.ToArray(typeof(string));

                panelPieChart.LeftMargin = 10;
                panelPieChart.RightMargin = 10;
                panelPieChart.TopMargin = 10;
                panelPieChart.BottomMargin = 10;
                panelPieChart.FitChart = true;
                panelPieChart.SliceRelativeHeight = 0.10f;
                panelPieChart.ShadowStyle = CommonCtrl.ShadowStyle.FadedBottom;
                panelPieChart.InitialAngle = -30f;
                panelPieChart.EdgeColorType = CommonCtrl.EdgeColorType.NoEdge;
                panelPieChart.EdgeLineWidth = 1;
                lblResult.Text = strLabel;
                ResetLigthLoction();
            }
            catch (Exception e)
            {
                Common.LogFile.LogErr(e.ToString());
            }
            finally
            {
                _isRefreshingResult = false;
            }
        }

        /// <summary>
        /// Lays out one lamp per graded channel: one row per device-and-unit group and one column
        /// per channel number, sized to fit panelLight. It also sets the drawing surface's height
        /// so the outer panel can scroll.
        /// </summary>
        private void ResetLigthLoction()
        {
            // Device entries are excluded; the key DevUid × 100 + UnitID puts each unit of each
            // device in its own row. The query is deferred and is enumerated twice below.
            var listChlGroup = from table in _listSortChl where (int)table.ChlType != int.MaxValue group table by (table.DevUid * 100 + table.UnitID) into newtable select newtable;
            int chlCount = 0;
            foreach (var chls in listChlGroup)
            {
                foreach (Channel chl in chls)
                {
                    if (chl.ChlID > chlCount)
                    {
                        chlCount = chl.ChlID;
                    }
                }
            }

            // Default column count when no channel number is positive, keeping the division below
            // valid.
            if (chlCount <= 0)
            {
                chlCount = 32;
            }
            
            // Vertical spacing assumes 8 rows; more groups go further down and are reached by
            // scrolling.
            int horCount = 8;
            int posHor = (panelLight.Width - 50) / chlCount;
            int posVet = (panelLight.Height - 50) / horCount;
            // Lamps are square and at most 16 pixels, with a pixel or two of gap. Example with
            // panelLight at 519 × 308 and 8 channels: posHor = 469 / 8 = 58, posVet = 258 / 8 =
            // 32, and both sizes give 16.
            int nSize = Math.Min(posHor - 1, 16);
            int nHeight = Math.Min(posVet - 2, 16);
            nSize = Math.Min(nSize, nHeight);
            nHeight = nSize;
            int oneCount = 0;
            _listLoction.Clear();
            int height = 0;
            int width = 0;
            foreach (var chls in listChlGroup)
            {
                foreach (Channel chl in chls)
                {
                    // Channel numbers start at 1, so channel 1 sits at x = 15. Example: channel 3
                    // of the second group sits at (15 + 2 × 58, 32 + 15) = (131, 47).
                    Rectangle rect = new Rectangle(15 + (chl.ChlID - 1) * posHor, oneCount * posVet + 15, nSize, nHeight);
                    _listLoction.Add(new Tuple<Channel, Rectangle>(chl, rect));
                    if (width < rect.Right)
                    {
                        width = rect.Right;
                    }

                    if (height < rect.Bottom)
                    {
                        height = rect.Bottom;
                    }
                }
                oneCount++;
            }

            // The inner panel is made 25 pixels taller than the lowest lamp; panelLight has
            // AutoScroll, so rows beyond its height can be scrolled to.
            panelLightDisplay.Height = height + 25;
        }

        /// <summary>
        /// Paints every lamp from the current layout, lit or unlit depending on whether its channel
        /// is in _listLightedChl.
        /// </summary>
        private void RefreshLigth(PaintEventArgs e)
        {
            //判断是否为亮灯状态
            foreach (var list in _listLoction)
            {
                Channel chl = list.Item1;
                string strKey = "unligth";
                if (IsLighted(chl))
                {
                    strKey = "ligth";
                }
                // Images are looked up by the key names given in the designer for imageListLigth.
                Image image = imageListLigth.Images[strKey];
                e.Graphics.DrawImage(image, list.Item2, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel);
            }
        }

        /// <summary>
        /// A channel counts as lit when a SortData in _listLightedChl has the same device type,
        /// device id, unit and channel number; object identity is not used.
        /// </summary>
        private bool IsLighted(Channel chl)
        {
            // Linear search per lamp, so each paint costs lamps × lit channels comparisons.
            if (_listLightedChl.Where(table => table.DevType == chl.DevType && table.DevID == chl.DevID && table.UnitID == chl.UnitID && table.ChlID == chl.ChlID).Count() == 0)
            {
                return false;
            }
            return true;
        }

        #region 灯光显示
        /// <summary>
        /// Shows the channel's name as a tooltip while the pointer is over its lamp, and hides it
        /// elsewhere.
        /// </summary>
        private void OnLightPanelMouseMove(object sender, MouseEventArgs e)
        {
            Channel hitChl = null;
            // The pointer position is taken from Control.MousePosition and converted, so the lamp
            // rectangles (in panelLightDisplay coordinates) can be tested directly.
            Point ToClient = panelLightDisplay.PointToClient(Control.MousePosition);
            foreach (var list in _listLoction)
            {
                bool bHit = list.Item2.Contains(ToClient);
                if (bHit)
                {
                    hitChl = list.Item1;
                    break;
                }
            }
            if (hitChl == null)
            {
                _mouseInChl = null;
                toolTip1.Hide(panelLightDisplay);
                return;
            }

            // The tooltip is shown again only when the pointer moves to another lamp, which avoids
            // flicker from re-showing it on every move.
            if (hitChl != _mouseInChl)
            {
                _mouseInChl = hitChl;
                //鼠标指到新的通道
                toolTip1.Show(hitChl.ToString(), panelLightDisplay);
            }
            else
            {
                // Same lamp, but the tooltip is no longer active, so it is brought back.
                if (!toolTip1.Active)
                {
                    toolTip1.Show(hitChl.ToString(), panelLightDisplay);
                }
            }
        }

        /// <summary>
        /// Forgetting the channel lets the tooltip show again when the pointer comes back to the
        /// same lamp.
        /// </summary>
        private void OnLightPanelMouseLeave(object sender, EventArgs e)
        {
            toolTip1.Hide(panelLightDisplay);
            _mouseInChl = null;
        }

        /// <summary>
        /// Dispatches a checkbox change in the result grid to the detail view or to the lamp
        /// commands, by column.
        /// </summary>
        private void OnSortResultChecked(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header row, which has no result attached.
            if (e.RowIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex == colSortResultSelect.Index)
            {
                OnResultSelected();
            }
            else if (e.ColumnIndex == colSortResultLigth.Index)
            {
                OnLightSelected(e);
            }
        }

        /// <summary>
        /// 展示灯亮结果
        /// </summary>
        /// <param name="e"></param>
        private void OnLightSelected(DataGridViewCellEventArgs e)
        {
            // Turns the lamps of one grade's channels on or off on the test equipment, then
            // rebuilds the lit-lamp list from every ticked Light box and repaints.
            if (_client == null || !_client.Connected)
            {
                MessageBox.Show(Resource.Resource.noConnectSvr);
                return;
            }
            // The Light permission prompt is skipped while InitSortResultData is filling the grid;
            // otherwise a user without it must log in, and cancelling leaves the function.
            if (!_isRefreshingResult && !Allow(UserManager.type.Light))
            {
                UserLogin login = new UserLogin(_client, StrChg.ByteToStr(_client.UserInfo.User, true), UserLogin.type.Login, _sysConfig);
                login.PopedomTypeList.Add(UserManager.type.Light);
                if (login.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }

            // The checkbox value has already been committed by CurrentCellDirtyStateChanged, so it
            // is the new state.
            bool bSelect = (bool)dataGridViewResult.Rows[e.RowIndex].Cells[colSortResultLigth.Name].Value;

            // The Grade cell holds the SortResult object put there by InitSortResultData.
            SortResult result = dataGridViewResult.Rows[e.RowIndex].Cells[colResultGrade.Name].Value as SortResult;
            if (result != null && _lastSortClient != null)
            {
                List<Channel> listSortChl = new List<Channel>();
                //从_lastClient里面查找对应Channel
                foreach (SortData sortData in result.ListSortData)
                {
                    // Looks up live Channel objects by type, device, unit and channel in the
                    // client of the last run; channels it cannot find are left out of the command.
                    Channel chl = _lastSortClient.LookForChl(sortData.DevType, sortData.DevID, sortData.UnitID, sortData.ChlID);
                    if (chl != null)
                    {
                        // Turning lamps on is refused if any channel of the grade is running a
                        // capacity test. The method returns before any command is sent and before
                        // the lamp list is rebuilt.
                        if (bSelect && WorkType.ToType(chl.WorkType) == WorkType.type.Capcacity)
                        {
                            //容量测试停止点灯
                            MessageBox.Show(Resource.Resource.chlWorkNoLight, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        listSortChl.Add(chl);
                    }
                }
                // One command carries all found channels of the grade and the on or off state.
                _lastSortClient.SendLight(listSortChl, bSelect);
            }
            //点选完成
            _listLightedChl.Clear();
            // The lit list is rebuilt from every row rather than changed by one grade, so it
            // always matches the ticked boxes.
            foreach (DataGridViewRow row in dataGridViewResult.Rows)
            {
                bSelect = (bool)row.Cells[colSortResultLigth.Name].Value;
                result = row.Cells[colResultGrade.Name].Value as SortResult;
                if (bSelect && result != null)
                {
                    _listLightedChl.AddRange(result.ListSortData);
                }
            }
            // Triggers a repaint so the lamps show the new state.
            panelLight.Invalidate();
        }

        /// <summary>
        /// Fills the detail grid with all channels of every grade ticked in the Select column, in
        /// grid order, one row each with its measured values.
        /// </summary>
        private void OnResultSelected()
        {
            // Several grades may be ticked at once; their channels are listed one after another.
            List<SortData> listSortData = new List<SortData>();
            foreach (DataGridViewRow row in dataGridViewResult.Rows)
            {
                bool bSelect = (bool)row.Cells[colSortResultSelect.Name].Value;
                SortResult result = row.Cells[colResultGrade.Name].Value as SortResult;
                if (bSelect && result != null)
                {
                    listSortData.AddRange(result.ListSortData);
                }
            }
            // The grid is rebuilt from scratch on every change, so unticking a grade removes its
            // rows.
            dataGridViewResultDetail.Rows.Clear();
            for (int i = 0; i < listSortData.Count; i++)
            {
                dataGridViewResultDetail.Rows.Add();
                DataGridViewRow row = dataGridViewResultDetail.Rows[dataGridViewResultDetail.Rows.Count - 1];
                row.Cells[colIndex.Name].Value = i + 1;
                // Channels are labelled device-unit-channel, for example "3-1-12".
                row.Cells[colDevChl.Name].Value = string.Format("{0}-{1}-{2}", listSortData[i].DevID, listSortData[i].UnitID, listSortData[i].ChlID);
                // Index 2 is the first criterion column, after the designer's index and
                // device-channel columns.
                for (int j = 2; j < dataGridViewResultDetail.Columns.Count; j++)
                {
                    SortCol col = dataGridViewResultDetail.Columns[j] as SortCol;
                    if (col != null && CapSort.CapSortTypes.Contains(col.SortType))
                    {
                        RefreshResultDetail(row, col.SortType, listSortData[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Writes one measured value in the current display unit. Capacities pass their own current
        /// range so they are scaled like the raw data; other values pass 0.
        /// </summary>
        private void RefreshResultDetail(DataGridViewRow row, CapSort.type t, SortData sortData)
        {
            string strType = CapSort.Text(t);

            if (t == CapSort.type.DcapAh)
            {
                // Cells are addressed by CapSort.Text(t), the Name that InitSortResultHead keeps
                // free of unit suffixes. Criteria without a branch here leave their cell empty.
                row.Cells[strType].Value = SortRangeItem.GetDisplayValue(sortData.DchgCap, t, _sysConfig.SysUnit, sortData.DchgCapRange, true);
            }
            else if (t == CapSort.type.DcapS)
            {
                row.Cells[strType].Value = SortRangeItem.GetDisplayValue(sortData.DchgTime, t, _sysConfig.SysUnit, 0, true);
            }
            else if (t == CapSort.type.P1capAh)
            {
                row.Cells[strType].Value = SortRangeItem.GetDisplayValue(sortData.PlatCap1, t, _sysConfig.SysUnit, sortData.PlatRange1, true);
            }
            else if (t == CapSort.type.P2capAh)
            {
                row.Cells[strType].Value = SortRangeItem.GetDisplayValue(sortData.PlatCap2, t, _sysConfig.SysUnit, sortData.PlatRange2, true);
            }
            else if (t == CapSort.type.P3capAh)
            {
                row.Cells[strType].Value = SortRangeItem.GetDisplayValue(sortData.PlatCap3, t, _sysConfig.SysUnit, sortData.PlatRange3, true);
            }
            else if (t == CapSort.type.P1STime)
            {
                row.Cells[strType].Value = SortRangeItem.GetDisplayValue(sortData.PlatTime1, t, _sysConfig.SysUnit, 0, true);
            }
            else if (t == CapSort.type.P2STime)
            {
                row.Cells[strType].Value = SortRangeItem.GetDisplayValue(sortData.PlatTime2, t, _sysConfig.SysUnit, 0, true);
            }
            else if (t == CapSort.type.P3STime)
            {
                row.Cells[strType].Value = SortRangeItem.GetDisplayValue(sortData.PlatTime3, t, _sysConfig.SysUnit, 0, true);
            }
            else if (t == CapSort.type.VOpen)
            {
                row.Cells[strType].Value = SortRangeItem.GetDisplayValue(sortData.OpenVolt, t, _sysConfig.SysUnit, 0, true);
            }
            else if (t == CapSort.type.VOff)
            {
                row.Cells[strType].Value = SortRangeItem.GetDisplayValue(sortData.MidVolt, t, _sysConfig.SysUnit, 0, true);
            }
            else if (t == CapSort.type.CONSTIME)
            {
                row.Cells[strType].Value = SortRangeItem.GetDisplayValue(sortData.CcchgTime, t, _sysConfig.SysUnit, 0, true);
            }
            else if (t == CapSort.type.CCD)
            {
                row.Cells[strType].Value = SortRangeItem.GetDisplayValue(sortData.ChgdchgEfficiency, t, _sysConfig.SysUnit, 0, true);
            }
            else if (t == CapSort.type.VOC)
            {
                row.Cells[strType].Value = SortRangeItem.GetDisplayValue(sortData.RecveryVolt, t, _sysConfig.SysUnit, 0, true);
            }
            else if (t == CapSort.type.VCV)
            {
                row.Cells[strType].Value = SortRangeItem.GetDisplayValue(sortData.EndVolt, t, _sysConfig.SysUnit, 0, true);
            }
        }

        /// <summary>
        /// 分选数据详细拷贝
        /// </summary>
        private void OnMenuResultDetailCopy(object sender, EventArgs e)
        {
            // Copies the selected detail rows as tab-separated text, with a header line, for
            // pasting into a spreadsheet.
            string strText = string.Empty;
            foreach (DataGridViewColumn col in dataGridViewResultDetail.Columns)
            {
                strText += col.HeaderText;
                strText += "\t";
            }
            // Trailing tabs are removed so each line ends without an empty field.
            strText = strText.TrimEnd(new char[] { '\t' });
            strText += "\r\n";
            string stringValue = string.Empty;
            foreach (DataGridViewRow row in dataGridViewResultDetail.Rows)
            {
                // Rows are copied in grid order, not in the order they were selected.
                if (row.Selected)
                {
                    foreach (DataGridViewColumn col in dataGridViewResultDetail.Columns)
                    {
                        object value = row.Cells[col.Name].Value;
                        if (value != null)
                        {
                            // Only string and int cell values are written. Cells that are null or
                            // hold another type add nothing, not even a tab.
                            if (value.GetType() == typeof(string))
                            {
                                stringValue = value as string;
                                strText += stringValue;
                            }
                            else if (value.GetType() == typeof(int))
                            {
                                strText += value.ToString();
                            }
                            else
                            {
                                continue;
                            }
                            strText += "\t";
                        }
                    }
                    strText = strText.TrimEnd(new char[] { '\t' });
                    strText += "\r\n";
                }
            }
            // The clipboard is cleared first, then the text is set as Unicode so Chinese headers
            // survive the copy.
            Clipboard.Clear();
            Clipboard.SetText(strText, System.Windows.Forms.TextDataFormat.UnicodeText);
        }
        #endregion

        #endregion

        /// <summary>
        /// Win32 GDI block copy between two device contexts, used by CaptureScreen to copy pixels
        /// from the control into a bitmap.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("gdi32.dll ", EntryPoint = "BitBlt")]
        public static extern long BitBlt(IntPtr hdcDest, //目标设备的句柄
                         int nXDest, // 目标对象的左上角的X坐标
                         int nYDest, // 目标对象的左上角的Y坐标
                         int nWidth, // 目标对象的矩形的宽度
                         int nHeight, // 目标对象的矩形的高度
                         IntPtr hdcSrc, // 源设备的句柄
                         int nXSrc, // 源对象的左上角的X坐标
                         int nYSrc, // 源对象的左上角的Y坐标
                         int dwRop // 光栅的操作值
                        );

        /// <summary>
        /// 保存分容饼图
        /// </summary>
        private void SavePointsForFigure()
        {
            // Saves an image of the result panel (title, pie chart and percentage list) to a file
            // the user picks, remembering the folder in BTS.ini under DefaultDir/SortFigure.
            try
            {
                //打开保存文件对话框
                SaveFileDialog openFile = new SaveFileDialog();
                // The remembered folder is used only if it still exists; otherwise the dialog
                // opens at its default location.
                string strDir = Common.IniFile.ReadDocuments("BTS.ini", "DefaultDir", "SortFigure", "", 1024);
                if (!string.IsNullOrWhiteSpace(strDir) && System.IO.Directory.Exists(strDir))
                {
                    openFile.InitialDirectory = strDir;
                }
                openFile.Filter = "jpeg|*.jpg|bmp|*.bmp|gif|*.gif"; //保存格式类型
                openFile.RestoreDirectory = true;
                string savePath = "";

                if (openFile.ShowDialog() == DialogResult.OK)
                {
                    Common.IniFile.WriteDocuments("BTS.ini", "DefaultDir", "SortFigure", System.IO.Path.GetDirectoryName(openFile.FileName));
                    savePath = openFile.FileName;
                }
                else
                {
                    //没有选择文件，直接return
                    return;
                }

                //截图
                Bitmap bmpScreen = null;
                // The panel is copied from what is on screen, so it must be visible and not
                // covered when the menu item is used.
                CaptureScreen(panelResult, out bmpScreen);
                if(bmpScreen != null)
                {
                    bmpScreen.Save(savePath);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("分选-保存分容饼图异常:{0}", ex.ToString()));
            }
        }
        /// <summary>
        /// 截取控件图片
        /// </summary>
        /// <param name="control"></param>
        /// <param name="memoryImage"></param>
        private void CaptureScreen(Control control, out System.Drawing.Bitmap memoryImage)
        {
            // The out value starts as null so the caller can test it when capture fails.
            memoryImage = null;
             try
            {
                // The control's own device context is the source, so the copy holds exactly the
                // pixels the control currently shows.
                System.Drawing.Graphics g1 = control.CreateGraphics();
                System.Drawing.Size s = control.Size;   //记录panelResult的Image大小
                // Creating the bitmap from the source Graphics gives it matching resolution; it
                // has the full control size.
                memoryImage = new System.Drawing.Bitmap(s.Width, s.Height, g1);
               
                System.Drawing.Graphics g2 = System.Drawing.Graphics.FromImage(memoryImage);
                IntPtr dc1 = g1.GetHdc();//屏幕DC
                IntPtr dc2 = g2.GetHdc();//Bitmap的DC

                // Copies the client area from the control's device context into the bitmap's,
                // starting at the top-left of both; the last argument is the raster operation code
                // passed as dwRop. Both device contexts are released afterwards so the Graphics
                // objects can be used again.
                BitBlt(dc2, 0, 0, control.ClientRectangle.Width, control.ClientRectangle.Height, dc1, 0, 0, 13369376);
                g1.ReleaseHdc(dc1);
                g2.ReleaseHdc(dc2);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("截取控件图片异常:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// A click on the lamps moves focus to the outer scrolling panel rather than the drawing
        /// surface.
        /// </summary>
        private void panelLightDisplay_Click(object sender, EventArgs e)
        {
            panelLight.Focus();
        }

        /// <summary>
        /// Handles the result panel's context-menu item; any error is logged with a tagged message.
        /// </summary>
        private void MenuStripSavePointsForFigure_Click(object sender, EventArgs e)
        {
            try
            {
                SavePointsForFigure();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("分选-右键菜单--保存分容饼图异常:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Passes tree check events to OnNodeChecked, which may tick more nodes and so raise this
        /// event again.
        /// </summary>
        private void devTree_AfterCheck(object sender, DevComponents.AdvTree.AdvTreeCellEventArgs e)
        {
            try
            {
                OnNodeChecked(sender, e);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Fires once per committed checkbox change in the result grid, including changes made in
        /// code by InitSortResultData and RefreshUnit.
        /// </summary>
        private void dataGridViewResult_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                OnSortResultChecked(sender, e);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Commits a checkbox edit at once so CellValueChanged fires on the click itself, not only
        /// when the user leaves the cell.
        /// </summary>
        private void dataGridViewResult_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                // Only a dirty cell needs committing; a commit clears the dirty state, so it is
                // not repeated.
                if (dataGridViewResult.IsCurrentCellDirty)
                {
                    dataGridViewResult.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Handles the detail grid's Copy menu item.
        /// </summary>
        private void StripMenuItemResultDetailCopy_Click(object sender, EventArgs e)
        {
            try
            {
                OnMenuResultDetailCopy(sender, e);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// After a node collapses, NodeEx redraws itself for its new expanded state.
        /// </summary>
        private void devTree_AfterCollapse(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e)
        {
            NodeEx node = e.Node as NodeEx;
            if (node == null)
            {
                return;
            }
            node.Refresh();
        }

        /// <summary>
        /// Same as the collapse handler, for expansion.
        /// </summary>
        private void devTree_AfterExpand(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e)
        {
            NodeEx node = e.Node as NodeEx;
            if (node == null)
            {
                return;
            }
            node.Refresh();
        }

        /// <summary>
        /// Paint handler of panelLightDisplay; a drawing error is logged and the rest of that paint
        /// is skipped.
        /// </summary>
        private void panelLight_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                RefreshLigth(e);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Mouse-move handler of panelLightDisplay for the lamp tooltips.
        /// </summary>
        private void panelLight_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                OnLightPanelMouseMove(sender, e);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Hides the tooltip when the pointer leaves panelLightDisplay.
        /// </summary>
        private void panelLight_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                OnLightPanelMouseLeave(sender, e);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// panelLight's size sets the lamp spacing, so the layout is recomputed whenever it
        /// changes.
        /// </summary>
        private void panelLight_Resize(object sender, EventArgs e)
        {
            try
            {
                ResetLigthLoction();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        
        /// <summary>
        /// Permission check used before grading and lighting; it is false whenever there is no
        /// connected, logged-in client.
        /// </summary>
        private bool Allow(UserManager.type t)
        {
            // A missing connection or login counts as not allowed; callers then show a login
            // dialog or a message.
            if(_client == null || !_client.Connected || !_client.IsUserLogin)
            {
                return false;
            }
            // UserManager.Allow decides from the group's admin flag and permission set whether
            // type t is granted; the last argument is passed as false.
            return UserManager.Allow(_client.UserGroup.IsAdmin, _client.UserGroup.Popedom, t, false);
        }
    }
}
