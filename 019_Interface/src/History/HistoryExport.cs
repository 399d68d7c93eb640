/*
 * Searches past test records by fixture number, formation name and start-time range, lists them in
 * a virtual-mode grid, and passes a chosen row to callbacks supplied by the owner. The search
 * button locks the inputs and starts a background thread running Querying. Querying snapshots the
 * inputs through GetControlVariable, queries the server at Client.SvrIP, maps each row to a
 * HisDate using funGetFixID, filters the rows and stores them in _listHisDateShow.
 * UpdatedataGridViewHistory then sets the grid's row count, and CellValueNeeded reads that list.
 * Each context-menu item sends the current row's fixture, name and start time to its own callback,
 * and listAlStatusProgress decides which items are shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Interface.History
{
    public partial class HistoryExport : Form
    {
        private Network.Client _client;
        /// <summary>
        /// When false, Dispose only hides the form and returns, so the instance and its last
        /// results stay available to be shown again; it must be true for the form and its
        /// components to be released.
        /// </summary>
        public bool AllowDispose { get; set; }
        public Network.Client Client
        {
            get { return _client; }
            set
            {
                _client = value;
            }
        }

        /// <summary>
        /// Holds the menu actions to offer; when null, the Opening handler leaves item visibility
        /// as it is.
        /// </summary>
        public List<Common.AutoLinePlusConfig.LineStatusProgress.alStatusProgress> listAlStatusProgress;

        public HistoryExport()
        {
            InitializeComponent();
            this.Icon = Common.ProgramImage.Icon;
        }

        /// <summary>
        /// Returns before base.Dispose when AllowDispose is false, so nothing is released and the
        /// window is only hidden.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!AllowDispose)
            {
                this.Hide();
                return;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// These dates are used only when the "从" option is chosen; opening the form sets them to
        /// three days ago through today.
        /// </summary>
        private void HistoryExport_Load(object sender, EventArgs e)
        {
            dateTimePickerFrom.Value = DateTime.Now.AddDays(-3);
            dateTimePickerTo.Value = DateTime.Now;
        }

        public void SelectFixID(int nFixID)
        {
            this.txtFixID.Text = nFixID.ToString();
        }

        /// <summary>
        /// Holds the most recent search thread so the stop button can abort it; each new search
        /// overwrites it.
        /// </summary>
        private Thread _ThreadQueryLockChl;
        /// <summary>
        /// False locks the filters, the search button and the menu and starts the spinner; true
        /// reverses all of these. The updates go through ControlInvoke because the finally block of
        /// Querying calls this method from the worker thread.
        /// </summary>
        private void EnabledQuery(bool IsQueryed)
        {
            Common.FunctionalFormula.CrossThreadAccess.ControlInvoke(this, () =>
            {
                grpFixID.Enabled = IsQueryed;
                grpFormationName.Enabled = IsQueryed;
                groupBoxStartTime.Enabled = IsQueryed;

                btnQuery.Enabled = IsQueryed;

                circularPro.Visible = !IsQueryed;
                circularPro.IsRunning = !IsQueryed;

                contextMenuStrip1.Enabled = IsQueryed;
            });
        }

        /// <summary>
        /// Copy of the filter inputs taken once per search, so the worker thread works from fixed
        /// values instead of reading the controls while it runs.
        /// </summary>
        private class controlVariable
        {
            public int fixID;
            public string txtFormationName_Text;
            public bool rbUndefine_Checked;
            public DateTime TimePickerFrom;
            public DateTime TimePickerTo;
        }

        /// <summary>
        /// TryParse leaves fixID at 0 when the box is empty or not a number, and the filter later
        /// treats 0 as any fixture. The time range comes from StartTime and EndTime, so the chosen
        /// radio option is already applied.
        /// </summary>
        private controlVariable GetControlVariable()
        {
            controlVariable cv = new controlVariable();
            Common.FunctionalFormula.CrossThreadAccess.ControlInvoke(this, () =>
            {
                int.TryParse(txtFixID.Text, out cv.fixID);
                cv.txtFormationName_Text = txtFormationName.Text;
                cv.rbUndefine_Checked = radioButtonUndefine.Checked;
                cv.TimePickerFrom = StartTime;
                cv.TimePickerTo = EndTime;
            });
            return cv;
        }

        /// <summary>
        /// Chooses the lower bound from the radio buttons: "不记得" gives DateTime.MinValue, "最近" with
        /// N days gives midnight N days before today, and otherwise the From date at midnight. For
        /// example, with N = 1 at 15:00 the start is 00:00 of the previous day. The day box is
        /// limited to 1–1000, so the cast to UInt32 stays in range.
        /// </summary>
        public DateTime StartTime
        {
            get
            {
                if (radioButtonUndefine.Checked)
                {
                    return DateTime.MinValue;
                }
                else if (radioButtonLast.Checked)
                {
                    UInt32 nDay = (UInt32)numericUpDownDay.Value;
                    var date = DateTime.Now.AddDays(0 - (long)nDay);
                    return new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);
                }
                return new DateTime(dateTimePickerFrom.Value.Year, dateTimePickerFrom.Value.Month, dateTimePickerFrom.Value.Day, 0, 0, 0);
            }
        }
        /// <summary>
        /// Gives the upper bound: DateTime.MaxValue for "不记得", the current moment for "最近", and
        /// otherwise the To date at 23:59:59, so the whole last day is included.
        /// </summary>
        public DateTime EndTime
        {
            get
            {
                if (radioButtonUndefine.Checked)
                {
                    return DateTime.MaxValue;
                }
                else if (radioButtonLast.Checked)
                {
                    return DateTime.Now;
                }
                return new DateTime(dateTimePickerTo.Value.Year, dateTimePickerTo.Value.Month, dateTimePickerTo.Value.Day, 23, 59, 59);
            }
        }

        /// <summary>
        /// Maps the dev_uid, unit_id and chl_id of a record to a fixture number; when it is not
        /// set, every row gets fixture 0.
        /// </summary>
        public Func<UInt32, int, int, int> funGetFixID;

        /// <summary>
        /// Only aborts a thread that is still running. Querying skips the grid clear and message
        /// box for ThreadAbortException, and its finally block re-enables the controls.
        /// </summary>
        private void btnBreakoffQuery_Click(object sender, EventArgs e)
        {
            if (_ThreadQueryLockChl != null && _ThreadQueryLockChl.IsAlive)
            {
                _ThreadQueryLockChl.Abort();
            }
        }

        /// <summary>
        /// The controls are locked before the thread starts, so a second click cannot launch a
        /// parallel search; if creating or starting the thread throws, the catch unlocks them
        /// again.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                EnabledQuery(false);
                _ThreadQueryLockChl = new Thread(Querying);
                _ThreadQueryLockChl.IsBackground = true;
                _ThreadQueryLockChl.Start();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                MessageBox.Show(ex.Message);
                EnabledQuery(true);
            }

        }

        /// <summary>
        /// Written by the search thread and read by CellValueNeeded; the grid's RowCount is brought
        /// in line with it only through UpdatedataGridViewHistory.
        /// </summary>
        private List<HisDate> _listHisDateShow = new List<HisDate>();
        private void Querying()
        {
            try
            {
                var cv = GetControlVariable();

                string strsql = "";

                List<HisDate> listHisDate = new List<HisDate>();
                string ip = _client.SvrIP;

                try
                {
                    #region 查询数据

                    // Servers at Version10 or newer keep one table per day named h_test plus
                    // yyyyMMdd. GetAllTableName supplies those date strings, and a string not in
                    // that form makes ParseExact throw, which ends the search with an error
                    // message.
                    if (_client.SvrVersion >= Network.Protocol.DataVersion.Version10)
                    {
                        var strDates = Common.MySql.GetAllTableName(ip);

                        List<DateTime> listDates = new List<DateTime>();
                        foreach (var strDate in strDates)
                        {
                            var dt = DateTime.ParseExact(strDate, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
                            listDates.Add(dt);
                        }

                        // Keeps every table from the latest date before From through the earliest
                        // date after To. For example, with tables for days 1, 3, 6 and 9 and a
                        // range of day 4 to day 7, dateMin is day 3 and dateMax is day 9, so
                        // tables 3, 6 and 9 are queried. If no date lies below or above, MinValue
                        // or MaxValue keeps that whole side. The WHERE on start_time then limits
                        // the rows to the range.
                        if (!cv.rbUndefine_Checked)
                        {
                            var listdateLess = listDates.Where(f => f < cv.TimePickerFrom);
                            DateTime dateMin = DateTime.MinValue;
                            if (listdateLess.Count() > 0)
                            {
                                dateMin = listdateLess.Max();
                            }
                            var listdateGreater = listDates.Where(f => f > cv.TimePickerTo);
                            DateTime dateMax = DateTime.MaxValue;
                            if (listdateGreater.Count() > 0)
                            {
                                dateMax = listdateGreater.Min();
                            }

                            var listFilter = listDates.Where(f => f >= dateMin && f <= dateMax).ToList();
                            listDates.Clear();
                            listDates.AddRange(listFilter);
                        }

                        // Each day table is queried on its own, and the rows are appended table by
                        // table, so the list is not sorted across tables.
                        foreach (var date in listDates)
                        {
                            // 数据库
                            strsql = "select * from h_test" + date.ToString("yyyyMMdd");
                            if (!cv.rbUndefine_Checked)
                            {
                                strsql += " WHERE start_time BETWEEN '" + cv.TimePickerFrom.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "' AND '" + cv.TimePickerTo.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "' ";
                            }
                            // Grouping by test_name yields one row per name in each table, so the
                            // same name can still appear once for each table that holds it.
                            strsql += " GROUP BY test_name ORDER BY start_time DESC";

                            Func<string, string, DataView> funExecuteSql = (strip, strsql1) => { return Common.MySqlHelper.Execute(strip, strsql1); };
                            // EndInvoke is called right away, so the worker waits for the query,
                            // and an exception thrown by Execute is raised here and reaches the
                            // catch below.
                            var result = funExecuteSql.BeginInvoke(ip, strsql, null, null);
                            DataView data = funExecuteSql.EndInvoke(result);//执行数据库查询

                            for (int i = 0; i < data.Count; i++)
                            {
                                HisDate hisDate = new HisDate();

                                hisDate.formationName = Common.Sql.ParseStr(data, i, "test_name");
                                hisDate.startTime = Common.Sql.ParseDateTime(data, i, "start_time");

                                UInt32 dev_uid = Common.Sql.ParseUInt32(data, i, "dev_uid");
                                int unit_id = Common.Sql.ParseInt32(data, i, "unit_id");
                                int chl_id = Common.Sql.ParseInt32(data, i, "chl_id");

                                int fixID = 0;
                                if (funGetFixID != null)
                                {
                                    fixID = funGetFixID(dev_uid, unit_id, chl_id);
                                }

                                hisDate.fixID = fixID;
                                listHisDate.Add(hisDate);
                            }
                        }
                    }
                    else
                    {
                        // 数据库
                        strsql = "SELECT * FROM test_note ";
                        if (!cv.rbUndefine_Checked)
                        {
                            strsql += "WHERE update_time BETWEEN '" + cv.TimePickerFrom.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "' AND '" + cv.TimePickerTo.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "' ";
                        }
                        strsql += "GROUP BY test_name ORDER BY update_time DESC";

                        Func<string, string, DataView> funExecuteSql = (strip, strsql1) => { return Common.MySqlHelper.Execute(strip, strsql1); };
                        var result = funExecuteSql.BeginInvoke(ip, strsql, null, null);
                        DataView data = funExecuteSql.EndInvoke(result);//执行数据库查询

                        for (int i = 0; i < data.Count; i++)
                        {
                            HisDate hisDate = new HisDate();
                            hisDate.formationName = Common.Sql.ParseStr(data, i, "test_name");
                            hisDate.startTime = Common.Sql.ParseDateTime(data, i, "update_time");

                            UInt32 dev_uid = Common.Sql.ParseUInt32(data, i, "dev_uid");
                            int unit_id = Common.Sql.ParseInt32(data, i, "unit_id");
                            int chl_id = Common.Sql.ParseInt32(data, i, "chl_id");

                            int fixID = 0;
                            if (funGetFixID != null)
                            {
                                fixID = funGetFixID(dev_uid, unit_id, chl_id);
                            }

                            hisDate.fixID = fixID;
                            listHisDate.Add(hisDate);
                        }
                    }

                    #endregion

                    #region 筛选

                    // A fixture of 0 or a blank name means no filter on that field. A name must
                    // match exactly and with the same case, and rows with a blank name are always
                    // dropped.
                    IEnumerable<HisDate> listFiler = listHisDate.Where(f =>
                        (cv.fixID == 0 || cv.fixID == f.fixID) &&
                        (string.IsNullOrWhiteSpace(cv.txtFormationName_Text) || cv.txtFormationName_Text == f.formationName) &&
                        !string.IsNullOrWhiteSpace(f.formationName));

                    // The shared list is refilled in place rather than replaced, so the grid keeps
                    // reading the same list object.
                    _listHisDateShow.Clear();
                    _listHisDateShow.AddRange(listFiler);

                    #endregion

                    UpdatedataGridViewHistory();
                }
                catch (Exception ex)
                {
                    Common.LogFile.LogErr(ex.ToString());
                    // An abort skips the clear and the message box; the runtime raises the
                    // ThreadAbortException again after this catch, and the outer catch then logs
                    // it.
                    if (!(ex is ThreadAbortException))
                    {
                        _listHisDateShow.Clear();
                        UpdatedataGridViewHistory();
                        Common.FunctionalFormula.CrossThreadAccess.ControlInvoke(this, () => { MessageBox.Show(ex.Message); });
                    }
                }
            }
            catch (Exception ex)
            {
                // Also catches failures from GetControlVariable or the client fields. The finally
                // block always unlocks the controls, whatever ended the search.
                Common.LogFile.LogErr(ex.ToString());
            }
            finally
            {
                EnabledQuery(true);
            }
        }

        /// <summary>
        /// The grid is in virtual mode, so setting RowCount and invalidating makes it request each
        /// visible cell again through CellValueNeeded.
        /// </summary>
        private void UpdatedataGridViewHistory()
        {
            Common.FunctionalFormula.CrossThreadAccess.ControlInvoke(this, () =>
            {
                dataGridViewHistory.RowCount = _listHisDateShow.Count;
                dataGridViewHistory.Invalidate();
            });
        }

        /// <summary>
        /// Supplies each cell from _listHisDateShow by row index. colIndex shows a 1-based row
        /// number, and colKONG receives no value. Rows at or past the list count return nothing,
        /// which covers a RowCount that has not yet caught up with a refilled list.
        /// </summary>
        private void dataGridViewHistory_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                if (e.RowIndex >= _listHisDateShow.Count)
                {
                    return;
                }
                if (e.ColumnIndex == colIndex.Index)
                {
                    e.Value = e.RowIndex + 1;
                }
                else if (e.ColumnIndex == colFixID.Index)
                {
                    e.Value = _listHisDateShow[e.RowIndex].fixID;
                }
                else if (e.ColumnIndex == colFormationName.Index)
                {
                    e.Value = _listHisDateShow[e.RowIndex].formationName;
                }
                else if (e.ColumnIndex == colStartTime.Index)
                {
                    e.Value = _listHisDateShow[e.RowIndex].startTime.ToString("yyyy-MM-dd HH:mm:ss");
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        private void ToolStripCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies the value of the selected cell as the grid supplied it, for example the
                // formatted start time string rather than a DateTime.
                var cell = dataGridViewHistory.CurrentCell;
                if (null == cell)
                {
                    return;
                }
                if (cell.Value != null)
                {
                    Clipboard.SetDataObject(cell.Value);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 获取当前点击行数据
        /// </summary>
        /// <returns></returns>
        private HisDate GetCurrentHisDate()
        {
            // Returns null when there is no current cell or its row lies outside the list; the
            // menu handlers then do nothing.
            var cell = dataGridViewHistory.CurrentCell;
            if (null == cell)
            {
                return null;
            }

            if (cell.RowIndex < 0)
            {
                return null;
            }
            if (cell.RowIndex >= _listHisDateShow.Count)
            {
                return null;
            }
            return _listHisDateShow[cell.RowIndex];
        }

        /// <summary>
        /// Receives the fixture, formation name and start time of the selected row. It is started
        /// with BeginInvoke and never ended, so the menu returns at once, and an exception inside
        /// the callback does not reach this handler's catch.
        /// </summary>
        public Action<int, string, DateTime> actExportData;
        private void ToolStripExportData_Click(object sender, EventArgs e)
        {
            try
            {
                HisDate chlTestState = GetCurrentHisDate();
                if (null == chlTestState)
                {
                    return;
                }

                if (actExportData != null)
                {
                    actExportData.BeginInvoke(chlTestState.fixID, chlTestState.formationName, chlTestState.startTime, null, null);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Invoked the same way as actExportData: asynchronously, with the selected row's fixture,
        /// name and start time.
        /// </summary>
        public Action<int, string, DateTime> actUpData;
        private void ToolStripUpData_Click(object sender, EventArgs e)
        {
            try
            {
                HisDate chlTestState = GetCurrentHisDate();
                if (null == chlTestState)
                {
                    return;
                }

                if (actUpData != null)
                {
                    actUpData.BeginInvoke(chlTestState.fixID, chlTestState.formationName, chlTestState.startTime, null, null);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// Invoked asynchronously with the selected row's values; nothing happens when it is not
        /// set.
        /// </summary>
        public Action<int, string, DateTime> actGetResults;
        private void ToolStripGetResults_Click(object sender, EventArgs e)
        {
            try
            {
                HisDate chlTestState = GetCurrentHisDate();
                if (null == chlTestState)
                {
                    return;
                }

                if (actGetResults != null)
                {
                    actGetResults.BeginInvoke(chlTestState.fixID, chlTestState.formationName, chlTestState.startTime, null, null);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Invoked asynchronously with the selected row's values, like the three callbacks above.
        /// </summary>
        public Action<int, string, DateTime> actSendResults;
        private void ToolStripSendResults_Click(object sender, EventArgs e)
        {
            try
            {
                HisDate chlTestState = GetCurrentHisDate();
                if (null == chlTestState)
                {
                    return;
                }

                if (actSendResults != null)
                {
                    actSendResults.BeginInvoke(chlTestState.fixID, chlTestState.formationName, chlTestState.startTime, null, null);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Shows each action item only when its status value is in listAlStatusProgress; copy is
        /// always shown. With a null list, the items keep their earlier visibility, which is all
        /// visible from the designer.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            if (listAlStatusProgress != null)
            {
                ToolStripExportData.Visible = listAlStatusProgress.Contains(Common.AutoLinePlusConfig.LineStatusProgress.alStatusProgress.JiaJuChaXunLiShiData);
                ToolStripUpData.Visible = listAlStatusProgress.Contains(Common.AutoLinePlusConfig.LineStatusProgress.alStatusProgress.JiaJuShangBaoShuJu);
                ToolStripGetResults.Visible = listAlStatusProgress.Contains(Common.AutoLinePlusConfig.LineStatusProgress.alStatusProgress.JiaJuHuoQuJieGuo);
                ToolStripSendResults.Visible = listAlStatusProgress.Contains(Common.AutoLinePlusConfig.LineStatusProgress.alStatusProgress.JiaJuXiaFaJieGuo);
            }
        }
    }
}
