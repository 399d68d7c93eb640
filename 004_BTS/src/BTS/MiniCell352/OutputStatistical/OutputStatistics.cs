/*
 * Queries per-month OutputStatistics tables on the server over the picked time range, optionally
 * filtered by fixture id and formation name, and shows one row per formation name with its yield,
 * plus overall output and yield labels. Load and the refresh button both start DoSelect on a
 * background thread. DoSelect builds the result list and hands it to OnEndSelect, which marshals
 * onto the UI thread and swaps it into _listOutPutResult. The virtual-mode grid then pulls cell
 * values from that list through CellValueNeeded. The counters _chlCount and _okChlCount are
 * written by the worker and read by OnEndSelect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Common;
using Common.Resource;
using DevComponents.DotNetBar;
using AutoLine;
using Network;


namespace BTS.MiniCell352.OutputStatistical
{
    public partial class OutputStatistics : Form
    {
        /// <summary>
        /// DoSelect checks this for null and Connected before querying, and uses its SvrIP as the
        /// database host.
        /// </summary>
        private Network.Client _client;
        public Network.Client Client
        {
            get { return _client; }
            set { _client = value; }
        }
        
        public Dictionary <int, string> DictDevRes { get; set; }

        public Common.SystemSet.StartMode SysModee { get; set; }


        /// <summary>
        /// Used in DoSelect for resource-number lookup and per-fixture channel counts, and in
        /// CellValueNeeded to convert the displayed fixture id.
        /// </summary>
        public AutoLine.AutoLine _autoLine { get; set; }

        /// <summary>
        /// True while DoSelect is past its connection check; btnRefresh_Click starts no new query
        /// while it is set.
        /// </summary>
        private bool _isSelecting;
        private Thread _thread;

        /// <summary>
        /// Backing rows for the virtual grid; OnEndSelect replaces the whole list rather than
        /// appending to it.
        /// </summary>
        List<OutPutResult> _listOutPutResult = new List<OutPutResult>();

        /// <summary>
        /// _chlCount counts raw database rows across all queried months and _okChlCount counts the
        /// rows judged OK; both are reset at the start of each query.
        /// </summary>
        int _chlCount;          //总数
        int _okChlCount;

        public OutputStatistics()
        {
            InitializeComponent();
            this.Icon = Common.ProgramImage.Icon;
            RefreshLanguage();
        }

        /// <summary>
        /// Aborts a running query so it does not outlive the form; DoSelect catches the abort, and
        /// its finally block still calls OnEndSelect, which checks IsDisposed and IsHandleCreated
        /// before invoking.
        /// </summary>
        private void OutputStatistics_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_thread != null)
            {
                if (_thread.IsAlive)
                {
                    _thread.Abort();
                }
            }
        }

        private void OutputStatistics_Load(object sender, EventArgs e)
        {
            // Moves From back to day 1 of the current month, keeping the current time of day: on
            // the 15th at 10:30, AddDays(-14) gives the 1st at 10:30.
            dateTimePickerFrom.Value = DateTime.Now.AddDays(-(DateTime.Now.Day - 1));

            // The resource and unit columns are hidden in the designer and shown only for these
            // start modes.
            if (SysModee == SystemSet.StartMode.AT18 || Common.SystemSet.IsQHAutoProject(SysModee)
                || Common.SystemSet.IsL52AutoProject(SysModee) || Common.SystemSet.IsC2AutoProject(SysModee))
            {
                this.dataGridView1.Columns[colResNo.Name].Visible = true;
                this.dataGridView1.Columns[colUnitNo.Name].Visible = true;
            }

            // Items are inserted at the index equal to each TimeShow value, so the curve handlers
            // can cast SelectedIndex straight to TimeShow.
            if (SysModee == Common.SystemSet.StartMode.GR_WH_BurnIn)
            {
                this.lblTimeEnum.Visible = true;
                this.cmbTimeEnum.Visible = true;
                this.cmbTimeEnum.Items.Clear();         //清空原先的数值

                this.cmbTimeEnum.Items.Insert((int)TimeShow.day, "天");
                this.cmbTimeEnum.Items.Insert((int)TimeShow.week, "周");
                this.cmbTimeEnum.Items.Insert((int)TimeShow.month, "月");
                this.cmbTimeEnum.Items.Insert((int)TimeShow.year, "年");
                this.cmbTimeEnum.SelectedIndex = 0;
            }

            circularProgress.Visible = true;
            circularProgress.IsRunning = true;
            _thread = new Thread(DoSelect);
            _thread.IsBackground = true;
            _thread.Start();
        }

        /// <summary>
        /// Runs on the worker thread and reads the pickers and text boxes directly from there; it
        /// always ends by calling OnEndSelect, with null when no connection is available.
        /// </summary>
        void DoSelect()
        {
            // With null, OnEndSelect only stops the progress indicator and leaves the grid and
            // labels unchanged.
            if (_client == null || !_client.Connected)
            {
                OnEndSelect(null);
                return;
            }

            List<OutPutResult> outputTmp = new List<OutPutResult>();

            _isSelecting = true;

            try
            {
                DateTime fromTime = dateTimePickerFrom.Value;
                DateTime toTime = dateTimePickerTo.Value;
                
                List<OutPutResultItem> listTmp = new List<OutPutResultItem>();

                _chlCount = 0;
                _okChlCount = 0;
                // One pass per calendar month, from From's month through To's month inclusive,
                // compared by year and month only. From in November and To in the next January
                // gives three passes: November, December and January.
                for (DateTime from = (DateTime)fromTime; from.Year < toTime.Year || (from.Year == toTime.Year && from.Month <= toTime.Month); from = from.AddMonths(1))
                {
                    string tableName = "OutputStatistics" + from.ToString("_yyyyMM");

                    //查询sql语句
                    string strSql = "select * from " + tableName;

                    // Records whether a where clause has been started, so each later condition is
                    // joined with and instead.
                    bool addedWhere = false;
                    //夹具号
                    if (!string.IsNullOrWhiteSpace(txtFixID.Text))
                    {
                        if (!addedWhere)
                        {
                            strSql += " where ";
                        }
                        else
                        {
                            strSql += " and ";
                        }
                        int fixId;
                        // The box accepts integers of up to 3 characters; if parsing still fails,
                        // fixId stays 0 and the filter becomes fix_id = 0.
                        int.TryParse(txtFixID.Text.Trim(), out fixId);
                        strSql += " fix_id = " + fixId;
                        addedWhere = true;
                    }

                    //化成名
                    if (!string.IsNullOrWhiteSpace(txtFormation.Text))
                    {
                        if (!addedWhere)
                        {
                            strSql += " where ";
                        }
                        else
                        {
                            strSql += " and ";
                        }
                        // The name is escaped and matched as a substring through like with
                        // wildcards on both sides.
                        strSql += " formation_name like '%" + global::MySql.Data.MySqlClient.MySqlHelper.EscapeString(txtFormation.Text) + "%'";
                        addedWhere = true;
                    }

                    if (!addedWhere)
                    {
                        strSql += " where ";
                    }
                    else
                    {
                        strSql += " and ";
                    }
                    // The full From–To range, inclusive at both ends, is applied to every month
                    // table, formatted explicitly as yyyy-MM-dd HH:mm:ss.
                    strSql += " upd_dt >= " + string.Format("'{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}'", fromTime.Year, fromTime.Month,
                      fromTime.Day, fromTime.Hour, fromTime.Minute, fromTime.Second) + " and upd_dt <= "
                      + string.Format("'{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}'", toTime.Year, toTime.Month, toTime.Day, 
                          toTime.Hour, toTime.Minute, toTime.Second);

                    strSql += " order by upd_dt desc";

                    // A null result simply skips this month's table.
                    System.Data.DataView dataView = Common.MySqlHelper.Execute(_client.SvrIP, strSql);

                    //插入output的表格中去
                    if (dataView != null)
                    {                        
                        for (int i = 0; i < dataView.Count; i++)
                        {
                            OutPutResultItem itemTmp = new OutPutResultItem();
                            itemTmp.FormationName = Sql.ParseStr(dataView, i, "formation_name");//从表里获取化成文件名
                            itemTmp.FixID = Sql.ParseInt32(dataView, i, "fix_id");//从表里获取夹具ID
                            itemTmp.Result = Sql.ParseInt32(dataView, i, "result");//从表里获取返回值
                            itemTmp.DevID = Sql.ParseInt32(dataView, i, "dev_id");//从表里获取设备ID
                            itemTmp.UintID = Sql.ParseInt32(dataView, i, "unit_id");//从表里获取层ID
                            itemTmp.UpdateTime = Sql.ParseStr(dataView, i, "upd_dt");//从表里获取更新时间
                            itemTmp.TableName = tableName;//记录表名

                            // In these modes the accepted result codes are gathered in listRes and
                            // a row is OK when its Result is among them; in all other modes only
                            // Result 1 counts as OK. In AT18, for example, Result 0 is OK and
                            // Result 1 is not.
                            if (SysModee == Common.SystemSet.StartMode.AT18 || SysModee == Common.SystemSet.StartMode.KTG_Power
                                || SysModee == Common.SystemSet.StartMode.AutoLineProject2 || Common.SystemSet.IsQHAutoProject(SysModee)
                                || Common.SystemSet.IsL52AutoProject(SysModee) || Common.SystemSet.IsC2AutoProject(SysModee)
                                || SystemSet.IsLY3PtProj(SysModee) || SystemSet.IsAtl(SysModee))
                            {
                                List<int> listRes = new List<int>();
                                if (SysModee == SystemSet.StartMode.AutoLineProject)
                                {
                                    listRes.Add(2);
                                    listRes.Add(3);
                                }
                                else
                                {
                                    listRes.Add(0);
                                }

                                if (listRes.IndexOf(itemTmp.Result) != -1)
                                {
                                    itemTmp.IsOK = true;
                                }
                                else
                                {
                                    itemTmp.IsOK = false;
                                }
                            }
                            else
                            {
                                if (itemTmp.Result == 1)
                                {
                                    itemTmp.IsOK = true;
                                }
                                else
                                {
                                    itemTmp.IsOK = false;
                                }
                            }

                            listTmp.Add(itemTmp);
                        }

                        // Counts raw rows even in LY3Pt mode, where the grid's per-group ChlCount
                        // comes from configuration instead.
                        _chlCount += dataView.Count;
                    }
                }

                //按化成名分组，转成一条一条的记录
                foreach (var newTable in listTmp.GroupBy(table => table.FormationName)
    .Select(newtable => newtable))
                {
                    OutPutResult outItem = new OutPutResult();
                    outItem.FormationName = newTable.Key;

                    List<OutPutResultItem> listTmpItem = newTable.ToList();
                    outItem.FixID = listTmpItem[0].FixID;
                    outItem.TableName = listTmpItem[0].TableName;
                    outItem.UnitID = listTmpItem[0].UintID;
                    outItem.UpdateTime = listTmpItem[0].UpdateTime;

                    string res = string.Empty;
                    // ResNo stays unset when there is no _autoLine or the device id lookup fails.
                    if (_autoLine != null && _autoLine.GetResource_AB_DevIdToDevID(listTmpItem[0].DevID, ref res))
                    {
                        outItem.ResNo = res;
                    }

                    // In LY3Pt mode the group's denominator is the configured channel count per
                    // fixture, not the number of rows found.
                    if (SystemSet.IsLY3PtProj(SysModee))
                    {
                        outItem.ChlCount = _autoLine.Config.TotalChlCountEachFix;
                    }
                    else
                    {
                        outItem.ChlCount = listTmpItem.Count;
                    }

                    // Each OK row is counted both in its group and in the overall total used by
                    // the yield label.
                    foreach (OutPutResultItem itemTmp in listTmpItem)
                    {
                        if (itemTmp.IsOK)
                        {
                            outItem.OKChlCount++;
                            _okChlCount++;
                        }
                    }

                    outputTmp.Add(outItem);
                }

            }
            catch (ThreadAbortException)
            {
                //do nothing
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            finally
            {
                // Runs on success, on abort and on error alike, so whatever outputTmp holds, even
                // a partial list, is still shown.
                _isSelecting = false;
                OnEndSelect(outputTmp);
            }
        }

        delegate void EndSelectDelegate(object obj);
        /// <summary>
        /// Re-invokes itself on the UI thread when called from the worker. A
        /// List&lt;OutPutResult&gt; replaces the grid data and updates the labels; null only hides
        /// the progress indicator.
        /// </summary>
        void OnEndSelect(object obj)
        {
            try
            {
                if (IsDisposed)
                    return;
                if (this.InvokeRequired)
                {
                    //避免界面未销毁Control即销毁了造成异常
                    if (!IsDisposed && IsHandleCreated)
                    {
                        EndSelectDelegate a = new EndSelectDelegate(OnEndSelect);
                        Invoke(a, new object[] { obj });
                    }
                }
                else
                {
                    circularProgress.Visible = false;
                    circularProgress.IsRunning = false;
                    List<OutPutResult> outputTmp = obj as List<OutPutResult>;
                    if (outputTmp != null)
                    {
                        //清空dataGridView1
                        this.dataGridView1.RowCount = 0;

                        _listOutPutResult = outputTmp;
                        dataGridView1.RowCount = _listOutPutResult.Count;

                        lblOutput.Text = string.Format(Resource1.OutputStatMdfText1, _chlCount);

                        // Overall yield as a percentage: 45 OK out of 60 rows gives 75; zero rows
                        // gives 0 instead of dividing by zero.
                        double optimalRate = _chlCount == 0 ? 0 : (double)_okChlCount / (double)_chlCount * 100;
                        lblOptimalRate.Text =  string.Format(Resource1.OutputStatMdfText2, optimalRate);
                    }
                }
            }
            catch (ThreadInterruptedException)
            {
                LogFile.LogDebug(Resource.WaitInter);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Cell values are supplied on demand because the grid runs in virtual mode; the fill
        /// column gets no value.
        /// </summary>
        private void dataGridView1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
                return;
            if (e.RowIndex >= _listOutPutResult.Count) return;
            var ui = _listOutPutResult[e.RowIndex];
            if (e.ColumnIndex == colIndex.Index)
            {
                e.Value = e.RowIndex + 1;
            }
            else if (e.ColumnIndex == colFormation.Index)
            {
                e.Value = ui.FormationName;
            }
            else if (e.ColumnIndex == colFixID.Index)
            {
                // The stored fixture id is shown in the form returned by _autoLine.GetFTWFixID.
                e.Value = _autoLine.GetFTWFixID(ui.FixID);
            }
            else if (e.ColumnIndex == colResNo.Index)
            {
                e.Value = ui.ResNo;
            }
            else if (e.ColumnIndex == colUnitNo.Index)
            {
                e.Value = ui.UnitID;
            }
            else if (e.ColumnIndex == colOptimalRate.Index)
            {
                // Per-group yield with two decimals: 9 OK out of 12 channels shows "75.00%".
                e.Value = string.Format("{0:N2}%", (double)ui.OKChlCount / (double)ui.ChlCount * 100);
            }
        }

        /// <summary>
        /// Clicks while a query is running are ignored rather than queued.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_isSelecting)
                {
                    circularProgress.Visible = true;
                    circularProgress.IsRunning = true;
                    _thread = new Thread(DoSelect);
                    _thread.IsBackground = true;
                    _thread.Start();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Opens a modal detail view for the formation, passing the table name taken from the
        /// group's first row.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.RowIndex < _listOutPutResult.Count)
            {
                var ui = _listOutPutResult[e.RowIndex];

                OutputStatisticsItem outputStatistics = new OutputStatisticsItem(Client, ui.FormationName,ui.TableName);
                outputStatistics.ShowDialog();
            }
        }

        /// <summary>
        /// 刷新语言
        /// </summary>
        private void RefreshLanguage()
        {
            colIndex.HeaderText = Common.Resource.Resource.index;
            colFormation.HeaderText = Common.Resource.Resource.OutputStatText1;
            colFixID.HeaderText = Resource.FixtureID;
            colResNo.HeaderText = Resource.ResourceNum;
            colUnitNo.HeaderText = Resource.floorID;
            colOptimalRate.HeaderText = Common.Resource.Resource.OutputStatText2;

            lblFrom.Text = Resource.from;
            lblTo.Text = Common.Resource.Resource.OutputStatText3;
            lblFixID.Text = Common.Resource.Resource.OutputStatText4;
            lblFormation.Text = Common.Resource.Resource.OutputStatText1;
            lblOutput.Text = Common.Resource.Resource.OutputStatText5;
            lblOptimalRate.Text = Common.Resource.Resource.OutputStatText2;
            btnRefresh.Text = Resource.refresh;
            // Called from the constructor after InitializeComponent, so these resource strings
            // replace the designer texts before the form is shown.
            this.Text = Resource.OutputStatText7;
        }

        /// <summary>
        /// Declaration order must match the insertion indices in OutputStatistics_Load, because
        /// SelectedIndex is cast to this type.
        /// </summary>
        public enum TimeShow
        {
            day,
            week,
            month,
            year,
        }

        public enum ModeShow
        {
            Rate,
            Output,
            /// <summary>
            /// An alias with the same value as Rate.
            /// </summary>
            TimeYXhistogram = Rate,
        }
        /// <summary>
        /// Passes the current list itself, not a copy, together with the selected interval to a
        /// modal curve window.
        /// </summary>
        private void ToolStripCurveShow_Click(object sender, EventArgs e)
        {
            try
            {
                OSCurveDisplay curve = new OSCurveDisplay();
                curve._TimeShow = (TimeShow)this.cmbTimeEnum.SelectedIndex;
                curve.listOutPutResult = this._listOutPutResult;
                curve.ShowDialog();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            
        }

        /// <summary>
        /// The curve menu opens only in GR_WH_BurnIn mode, the only mode that fills the interval
        /// combo box.
        /// </summary>
        private void contextMenuStripCurve_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.SysModee != SystemSet.StartMode.GR_WH_BurnIn)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Same as the rate curve handler, except that the curve window is created in Output mode.
        /// </summary>
        private void ToolStripMenuItemOutput_Click(object sender, EventArgs e)
        {
            try
            {
                OSCurveDisplay curve = new OSCurveDisplay(ModeShow.Output);
                curve._TimeShow = (TimeShow)this.cmbTimeEnum.SelectedIndex;
                curve.listOutPutResult = this._listOutPutResult;
                curve.ShowDialog();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }

        }
    }
}
