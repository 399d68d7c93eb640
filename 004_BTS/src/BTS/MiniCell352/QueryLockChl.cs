/*
 * Shows which test channels are locked and why, in a grid filled by a background query. A click on
 * the query button checks the input, sets the shared query fields and starts RunQuery on a worker
 * thread. RunQuery picks a path by start mode. In QH3PT and ICT_PACK, the entries
 * FTSGetLockedChannelByLocation returns are merged with channels LookForChl reports as locked; in
 * other modes AutoLine is asked for locked channels over a device and unit range. Each locked
 * channel becomes a UnitChlNoReason record whose reason comes from that channel's log_mid rows.
 * OnCustomAct then turns the records into grid rows on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using AutoLine;
using Common;
using CommonCtrl;
using Network;

namespace BTS.MiniCell352
{
    /// <summary>
    /// AutoLinee must be set before the form loads, because Load, InitComboBox and every query path
    /// read it. The constructor calls RefreshLanguage while StartModee still holds its default VIEW
    /// value, so after setting StartModee a caller must call RefreshLanguage again to get that
    /// mode's layout.
    /// </summary>
    public class QueryLockChl : Form
    {
        private AutoLine.AutoLine _autoLine = null;
        private Common.SystemSet.StartMode _startMode = Common.SystemSet.StartMode.VIEW;

        /// <summary>
        /// These query fields are written on the UI thread before the worker starts and only read
        /// by it afterwards. The query button stays disabled while the worker runs, so nothing
        /// rewrites them mid-query. _nRes is set empty for each query and logged by RunQuery on the
        /// QH3PT/ICT_PACK path.
        /// </summary>
        private string _nRes = string.Empty;
        /// <summary>
        /// In QH3PT/ICT_PACK mode this holds the selected combo index, where 0 means every
        /// resource; in other modes it is the first device of the typed range.
        /// </summary>
        private int _nDev = 0;
        /// <summary>
        /// Inclusive end of the typed device range; only the non-QH3PT/ICT_PACK path sets it.
        /// </summary>
        private int _nDev2 = 0;
        /// <summary>
        /// 0 means every unit; only the unit text box sets a non-zero value.
        /// </summary>
        private int _nUnit = 0;
        /// <summary>
        /// First unit number reported for the selected device in QH3PT/ICT_PACK mode: 1 for an odd
        /// device, 4 for an even one.
        /// </summary>
        private int _nLayer = 0;
        /// <summary>
        /// 1-based index of the selected device's first fixture, as computed by GetFixIndex.
        /// </summary>
        private int _nFixId = 0;
        /// <summary>
        /// Filled only when the blank combo entry is selected: one first-fixture index per odd
        /// resource key. It is cleared at the start of each query because it is only ever appended
        /// to.
        /// </summary>
        private List<int> _allFixId = new List<int>();

        /// <summary>
        /// When false, closing the form only hides it (see Dispose), so the same instance can be
        /// shown again with its last results.
        /// </summary>
        public bool AllowDispose { get; set; }
        /// <summary>
        /// Every query path and the combo setup read Config, the fixture status list and the
        /// channel lookups through this object.
        /// </summary>
        public AutoLine.AutoLine AutoLinee
        {
            set { _autoLine = value; }
            get { return _autoLine; }
        }
        /// <summary>
        /// Every mode branch in the form compares against QH3PT and ICT_PACK. Any other value takes
        /// the device-range layout and query path.
        /// </summary>
        public Common.SystemSet.StartMode StartModee
        {
            set { _startMode = value; }
            get { return _startMode; }
        }
        /// <summary>
        /// Its SvrIP is the MySQL host every log lookup connects to, so it must be set before a
        /// query runs.
        /// </summary>
        public Client Client
        {
            get;
            set;
        }

        /// <summary>
        /// One grid row: a locked channel, the latest log text at Alarm level or above as
        /// LockReason, and every log line in AllLog for the tooltip. In QH3PT/ICT_PACK mode it also
        /// carries the lock type label. Dev, Unit and Chl hold the values displayed, which in
        /// QH3PT/ICT_PACK mode differ from those sent to the database.
        /// </summary>
        private class UnitChlNoReason
        {
            public int Dev
            {
                get;
                set;
            }
            public int Unit
            {
                get;
                set;
            }
            public int Chl
            {
                get;
                set;
            }
            public string LockReason
            {
                get;
                set;
            }
            public string AllLog
            {
                get;
                set;
            }
            public string LockType
            {
                get;
                set;
            }
        }
        /// <summary>
        /// The worker fills this list, and OnCustomAct reads it on the UI thread only after filling
        /// has finished. Each query method clears it first, so only the latest query's rows are
        /// shown.
        /// </summary>
        private List<UnitChlNoReason> ListUnitChlNoReason = new List<UnitChlNoReason>();

        private class LayerChlNoReason
        {
            public int Dev
            {
                get;
                set;
            }
            public int Layer
            {
                get;
                set;
            }
            public int Chl
            {
                get;
                set;
            }
            public string LockReason
            {
                get;
                set;
            }
            public string AllLog
            {
                get;
                set;
            }
        }
        private List<LayerChlNoReason> ListLayerChlNoReason = new List<LayerChlNoReason>();

        /// <summary>
        /// Pairs one decoded log line with its level, so the reason can be picked after all rows
        /// are decoded.
        /// </summary>
        private class LogCodeData
        {
            public Common.DevLogItem.LogLeaver logLeaver
            {
                get;
                set;
            }
            public string strLog
            {
                get;
                set;
            }
        }

        /// <summary>
        /// The icon and captions are set after InitializeComponent, because RefreshLanguage writes
        /// to controls the designer code creates.
        /// </summary>
        public QueryLockChl()
        {
            InitializeComponent();

            Icon = Common.ProgramImage.Icon;

            RefreshLanguage();
        }
        /// <summary>
        /// If AllowDispose is false, the form is hidden and base.Dispose is skipped. The instance,
        /// its controls and its grid survive, so a caller must set AllowDispose to true before it
        /// really disposes the form.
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
        /// Kept so btnBreakQuery can abort the running query. The query button is disabled from the
        /// click until RunQuery's finally block, so a second click cannot start another worker
        /// meanwhile.
        /// </summary>
        private Thread _ThreadQueryLockChl;
        /// <summary>
        /// Checks input on the UI thread, fills the query fields and only then starts RunQuery. Any
        /// exception here, for example int.Parse rejecting a number too large for int, is logged,
        /// and the spinner and button are reset.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                // Every field is reset so nothing from the previous query is carried into this
                // one.
                _nDev = 0;
                _nDev2 = 0;
                _nUnit = 0;
                _nRes = string.Empty;
                _nLayer = 0;
                _allFixId.Clear();

                if (StartModee == Common.SystemSet.StartMode.QH3PT || StartModee == Common.SystemSet.StartMode.ICT_PACK)
                {
                    // The selected combo index is used directly as the device number. Index 0 is
                    // the blank entry InitComboBox adds first and means all resources.
                    _nDev = comboBox1.SelectedIndex;
                    if (_nDev != 0)
                    {
                        // Example: device 3 gives fixture index 7 and layer 1; device 4 gives
                        // fixture index 10 and layer 4. Query3PTChannel reads three units for an
                        // odd device and two for an even one, so these are the first unit numbers
                        // shown.
                        _nFixId = GetFixIndex(_nDev);
                        if (_nDev % 2 != 0)
                        {
                            _nLayer = 1;
                        }
                        else
                        {
                            _nLayer = 4;
                        }
                    }
                    else
                    {
                        // Only odd keys are collected, because Query3PTChannel reads five
                        // consecutive fixtures per collected index, which covers that device and
                        // the next one. Example: keys 1 to 4 give _allFixId = {1, 7}.
                        foreach (int key in _autoLine.Config.DictDevResource.Keys)
                        {
                            if (key % 2 != 0)
                            {
                                _nFixId = GetFixIndex(key);
                                _allFixId.Add(_nFixId);
                            }
                        }
                    }
                }
                else
                {
                    string sDev = txtLmtDevNo.Text.Trim();
                    string sDev2 = txtLmtDevNo2.Text.Trim();

                    // Both ends of the range are required; a single device is queried by entering
                    // the same number in both boxes.
                    if (string.IsNullOrWhiteSpace(sDev) || string.IsNullOrWhiteSpace(sDev2))
                    {
                        //设备号不能为空
                        MessageBox.Show("设备号不能为空", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    _nDev = int.Parse(sDev);
                    _nDev2 = int.Parse(sDev2);
                    if (_nDev > _nDev2)
                    {
                        //第一个输入框后的值不能小于输入框前
                        MessageBox.Show("第一个输入框(起始设备号)值不能大于第二个文本框(结束设备号)的值", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    string noResource = string.Empty;
                    // Every device in the inclusive range must have a resource entry. The missing
                    // numbers are collected, each followed by a comma, so one message lists them
                    // all. Example: range 2–5 with 3 and 5 missing shows "3,5,".
                    for (int i = _nDev; i <= _nDev2; i++)
                    {
                        if (!_autoLine.Config.DictDevResource.ContainsKey(i))
                        {
                            noResource += i.ToString() + ",";
                        }
                    }
                    if (!string.IsNullOrWhiteSpace(noResource))
                    {
                        MessageBox.Show(string.Format("设备{0}；没有设置对应的资源号，无法查询", noResource),
                            "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // An empty unit box leaves _nUnit at 0, which QureryN2Channel reads as every
                    // unit.
                    string sUnit = lmtTxtUnitID.Text.Trim();
                    if (!string.IsNullOrWhiteSpace(sUnit))
                    {
                        _nUnit = int.Parse(sUnit);

                        List<FixtureConfig> devConfig = _autoLine.Config.ListFixtureConfig;

                        // The UnitID of the last ListFixtureConfig entry is used as the highest
                        // unit number, the same bound QureryN2Channel loops to. An empty list
                        // throws here and ends in the catch below.
                        if (_nUnit > devConfig[devConfig.Count - 1].UnitID)
                        {
                            MessageBox.Show(Common.Resource.Resource.UnitNumThanMaxNum, Common.Resource.Resource.error, MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                            return;
                        }
                    }
                }
                // Old rows are cleared and the button is locked before the worker starts.
                // RunQuery's finally block hides the spinner and enables the button again.
                dataGridViewResults.Rows.Clear();
                circularPro.Visible = true;
                circularPro.IsRunning = true;
                btnQuery.Enabled = false;


                // IsBackground lets the application exit while a query is still waiting on the
                // database.
                _ThreadQueryLockChl = new Thread(new ThreadStart(RunQuery));
                _ThreadQueryLockChl.IsBackground = true;
                _ThreadQueryLockChl.Start();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.Message);
                circularPro.Visible = false;
                circularPro.IsRunning = false;
                btnQuery.Enabled = true;
            }
        }
        /// <summary>
        /// Runs on the worker thread and catches every exception, so none escapes the thread. The
        /// finally block runs even after btnBreakQuery aborts the thread, because a thread abort
        /// still runs finally blocks, and so the button always comes back.
        /// </summary>
        private void RunQuery()
        {
            try
            {
                if (StartModee == Common.SystemSet.StartMode.QH3PT || StartModee == Common.SystemSet.StartMode.ICT_PACK)
                {
                    Common.LogFile.LogHit(string.Format("通道锁定查询，资源号：{0}", _nRes));
                }
                else
                {
                    Common.LogFile.LogHit(string.Format("通道锁定查询，设备号：{0}-{1}，单元号{2}", _nDev, _nDev2, _nUnit));
                }

                if (StartModee == Common.SystemSet.StartMode.QH3PT || StartModee == Common.SystemSet.StartMode.ICT_PACK)
                {
                    Query3PTChannel();
                }
                else
                {
                    QureryN2Channel();
                }
                // OnCustomAct runs only after the query method has returned, so the UI thread
                // never reads ListUnitChlNoReason while the worker is still adding to it.
                OnCustomAct();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.Message);
            }
            finally
            {
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    //窗体未被释放 并且 创建了窗体句柄
                    this.Invoke(new Action(() =>
                    {
                        circularPro.Visible = false;
                        circularPro.IsRunning = false;
                        btnQuery.Enabled = true;
                    }));
                }
            }
        }
        /// <summary>
        /// Adds one record per channel number in Tmp for device nDev and unit Unit, and takes its
        /// reason from that channel's log rows. Each database call runs through a delegate's
        /// BeginInvoke and is waited for at most 5000 ms. On timeout the error is logged and the
        /// record is still added, with no reason and no log text. A channel with no log rows also
        /// gets an empty reason.
        /// </summary>
        private void AddListUnitChlNoReason(int nDev, int Unit, List<int> Tmp)
        {
            //获取型号，查数据库
            foreach (int Chl in Tmp)
            {
                UnitChlNoReason unitChlNoReason = new UnitChlNoReason();
                unitChlNoReason.Dev = nDev;
                unitChlNoReason.Unit = Unit;
                unitChlNoReason.Chl = Chl;

                string sql = "SELECT * FROM log_mid WHERE ";
                // The cast to byte keeps only the low 8 bits of nDev, so device numbers must stay
                // within 0–255 for the uid to match. The rows come back in seq_id order, and that
                // order decides which alarm becomes LockReason below.
                sql += " dev_uid = " + ValueValidate.MakeDevUid(24, (byte)nDev).ToString();
                sql += " AND unit_id = " + Unit.ToString() + " AND chl_id= " + Chl.ToString();
                sql += " order by seq_id ASC;";

                //异步
                AsyncMySqlHandler caller = new AsyncMySqlHandler(AsyncMySqlExecute);
                IAsyncResult asyncResult = caller.BeginInvoke(Client.SvrIP, sql, null, null);
                // If no result arrives within 5 seconds, the record gets no log data and the loop
                // moves on to the next channel.
                if (asyncResult.AsyncWaitHandle.WaitOne(5000))
                {
                    DataView dv = caller.EndInvoke(asyncResult);

                    //查询所有log描述
                    List<LogCodeData> tmpList = new List<LogCodeData>();
                    for (int i = 0; i < dv.Count; i++)
                    {
                        LogCodeData logData = new LogCodeData();

                        string strLog = string.Empty;

                        // The log code comes from the test_ir column. The energy, voltage and
                        // current columns are used only to format the text from the DicLogs
                        // dictionary.
                        uint nLogCode = Sql.ParseUInt32(dv, i, "test_ir");
                        UInt64 testEngchg = Sql.ParseUInt64(dv, i, "test_engchg");
                        UInt64 testEngdchg = Sql.ParseUInt64(dv, i, "test_engdchg");
                        Int32 testVol = Sql.ParseInt32(dv, i, "test_vol");
                        Int32 testCur = Sql.ParseInt32(dv, i, "test_cur");
                        // For DeviceType 27 and above, DicLogsPlus is used and its Text takes only
                        // the code. For lower types, DicLogs is used and its Text also formats the
                        // measured values, with current divided by 10 first. A code missing from
                        // either dictionary becomes an undefined-log line at Alarm level, printed
                        // in decimal for DicLogsPlus and in hex for DicLogs.
                        if ((int)_autoLine.DeviceType >= 27)
                        {
                            if (Common.DevLog.GetInstance().DicLogsPlus.ContainsKey(nLogCode))
                            {
                                strLog = Common.DevLog.GetInstance().DicLogsPlus[nLogCode].Text(nLogCode, 0);
                                logData.strLog = strLog;
                                logData.logLeaver = Common.DevLog.GetInstance().DicLogsPlus[nLogCode].LogLeaverr;
                            }
                            else
                            {
                                strLog = string.Format("{0}：{1}", Common.Resource.Resource.undefineLog, nLogCode);
                                logData.strLog = strLog;
                                logData.logLeaver = Common.DevLogItem.LogLeaver.Alarm;
                            }
                        }
                        else
                        {
                            if (Common.DevLog.GetInstance().DicLogs.ContainsKey(nLogCode))
                            {
                                strLog = Common.DevLog.GetInstance().DicLogs[nLogCode].Text(nLogCode, 0, (double)testEngchg, (double)testEngdchg,
                                    (double)testVol, (double)testCur / 10, true);
                                logData.strLog = strLog;
                                logData.logLeaver = Common.DevLog.GetInstance().DicLogs[nLogCode].LogLeaverr;
                            }
                            else
                            {
                                strLog = string.Format("{0}：0x{1:X}", Common.Resource.Resource.undefineLog, nLogCode);
                                logData.strLog = strLog;
                                logData.logLeaver = Common.DevLogItem.LogLeaver.Alarm;
                            }
                        }

                        tmpList.Add(logData);
                    }

                    // Each line at Alarm level or above overwrites LockReason, so with seq_id
                    // ascending the last such line is kept. AllLog keeps every line, each ending
                    // in CRLF. Example: rows at a lower level, Alarm A, a lower level, Alarm B
                    // give reason B and four tooltip lines.
                    foreach (LogCodeData logData in tmpList)
                    {
                        if (logData.logLeaver >= Common.DevLogItem.LogLeaver.Alarm)
                        {
                            unitChlNoReason.LockReason = logData.strLog;
                        }
                        unitChlNoReason.AllLog = unitChlNoReason.AllLog + logData.strLog + "\r\n";
                    }
                }
                else
                {
                    Common.LogFile.LogErr(string.Format("查询数据库sql:{0};超时，不再继续查询", sql));
                }
                // The record is added even after a timeout, so every locked channel gets a grid
                // row.
                ListUnitChlNoReason.Add(unitChlNoReason);
            }
        }
        /// <summary>
        /// Does the same log lookup for the QH3PT/ICT_PACK entries, whose channels run 1–32 per
        /// unit while the log table is keyed in 16-channel halves. Unlike the first overload, it
        /// does not log a timeout. It sets LockType only when the database answers in time.
        /// </summary>
        private void AddListUnitChlNoReason(int nDev, int Unit, List<AutoLine.AutoLine.ChannelLockStatus> Tmp)
        {
            //获取型号，查数据库
            foreach (var Chl in Tmp)
            {
                UnitChlNoReason unitChlNoReason = new UnitChlNoReason();
                unitChlNoReason.Dev = nDev;
                unitChlNoReason.Unit = Unit;
                unitChlNoReason.Chl = Convert.ToInt32(Chl.channel);

                int unit = 0;
                int chl = 0;
                // For example, channel 20 on unit 4 is queried as unit 5, channel 4. unitChlNoReason keeps the
                // original values, so the grid can show "4-B", 4.
                if (Convert.ToInt32(Chl.channel) > 16)
                {
                    unit = unitChlNoReason.Unit + 1;
                    chl = unitChlNoReason.Chl - 16;
                }
                else
                {
                    unit = unitChlNoReason.Unit;
                    chl = unitChlNoReason.Chl;
                }


                string sql = "SELECT * FROM log_mid WHERE ";
                sql += " dev_uid = " + ValueValidate.MakeDevUid(24, (byte)nDev).ToString();
                sql += " AND unit_id = " + unit.ToString() + " AND chl_id= " + chl.ToString();
                sql += " order by seq_id ASC;";

                //异步
                AsyncMySqlHandler caller = new AsyncMySqlHandler(AsyncMySqlExecute);
                IAsyncResult asyncResult = caller.BeginInvoke(Client.SvrIP, sql, null, null);
                if (asyncResult.AsyncWaitHandle.WaitOne(5000))
                {
                    DataView dv = caller.EndInvoke(asyncResult);

                    //查询所有log描述
                    List<LogCodeData> tmpList = new List<LogCodeData>();
                    for (int i = 0; i < dv.Count; i++)
                    {
                        LogCodeData logData = new LogCodeData();

                        string strLog = string.Empty;

                        uint nLogCode = Sql.ParseUInt32(dv, i, "test_ir");
                        UInt64 testEngchg = Sql.ParseUInt64(dv, i, "test_engchg");
                        UInt64 testEngdchg = Sql.ParseUInt64(dv, i, "test_engdchg");
                        Int32 testVol = Sql.ParseInt32(dv, i, "test_vol");
                        Int32 testCur = Sql.ParseInt32(dv, i, "test_cur");
                        if ((int)_autoLine.DeviceType >= 27)
                        {
                            if (Common.DevLog.GetInstance().DicLogsPlus.ContainsKey(nLogCode))
                            {
                                strLog = Common.DevLog.GetInstance().DicLogsPlus[nLogCode].Text(nLogCode, 0);
                                logData.strLog = strLog;
                                logData.logLeaver = Common.DevLog.GetInstance().DicLogsPlus[nLogCode].LogLeaverr;
                            }
                            else
                            {
                                strLog = string.Format("{0}：{1}", Common.Resource.Resource.undefineLog, nLogCode);
                                logData.strLog = strLog;
                                logData.logLeaver = Common.DevLogItem.LogLeaver.Alarm;
                            }
                        }
                        else
                        {
                            if (Common.DevLog.GetInstance().DicLogs.ContainsKey(nLogCode))
                            {
                                strLog = Common.DevLog.GetInstance().DicLogs[nLogCode].Text(nLogCode, 0, (double)testEngchg, (double)testEngdchg,
                                    (double)testVol, (double)testCur / 10, true);
                                logData.strLog = strLog;
                                logData.logLeaver = Common.DevLog.GetInstance().DicLogs[nLogCode].LogLeaverr;
                            }
                            else
                            {
                                strLog = string.Format("{0}：0x{1:X}", Common.Resource.Resource.undefineLog, nLogCode);
                                logData.strLog = strLog;
                                logData.logLeaver = Common.DevLogItem.LogLeaver.Alarm;
                            }
                        }
                        tmpList.Add(logData);
                    }

                    foreach (LogCodeData logData in tmpList)
                    {
                        if (logData.logLeaver >= Common.DevLogItem.LogLeaver.Alarm)
                        {
                            unitChlNoReason.LockReason = logData.strLog;
                        }
                        unitChlNoReason.AllLog = unitChlNoReason.AllLog + logData.strLog + "\r\n";
                    }

                    // A non-blank status labels the lock "MES锁定". A lockstatus of "手动锁定" adds that
                    // label too, joined with "&" when both apply; for example, a channel with both
                    // gives "MES锁定&手动锁定".
                    if (!string.IsNullOrWhiteSpace(Chl.status))
                    {
                        unitChlNoReason.LockType = "MES锁定";
                    }
                    if (Chl.lockstatus == "手动锁定")
                    {
                        if (!string.IsNullOrWhiteSpace(unitChlNoReason.LockType))
                        {
                            unitChlNoReason.LockType += "&手动锁定";
                        }
                        else
                        {
                            unitChlNoReason.LockType = "手动锁定";
                        }
                    }
                }
                // The record is added even without a database answer, so the channel still appears
                // in the grid without reason or lock type.
                ListUnitChlNoReason.Add(unitChlNoReason);
            }
        }
        /// <summary>
        /// Matches AsyncMySqlHandler, so the query can start through BeginInvoke and be waited for
        /// with a timeout on its wait handle.
        /// </summary>
        private DataView AsyncMySqlExecute(string strIP, string strSql)
        {
            return Common.MySqlHelper.Execute(strIP, strSql);
        }

        public delegate DataView AsyncMySqlHandler(string strIP, string strSql);
        /// <summary>
        /// Labels each of the fixture's 32 channels that LookForChl reports as Locked with
        /// lockstatus "手动锁定". It indexes chlConfig and channelStatus by position 0–31, so both need
        /// at least 32 entries. channelStatus must also be in channel order for each label to land
        /// on the right channel.
        /// </summary>
        private void QueryManualLockType(FixtureStatus fix, ref AutoLine.AutoLine.FTSMesLockRet ftslockRet)
        {
            List<FixtureConfig> chlConfig = _autoLine.Config.GetChlConfig(fix.FixtureID - 1);

            for (int j = 0; j < 32; j++)
            {
                if (_autoLine.LookForChl(fix.FixtureID, chlConfig[j], false).Locked)
                {
                    ftslockRet.channelStatus[j].lockstatus = "手动锁定";
                }
            }
        }
        #region 三平台用
        /// <summary>
        /// Fills ListUnitChlNoReason for the QH3PT/ICT_PACK path, with one fixture per unit
        /// addressed by its 0-based index into ListFixStatus; offline fixtures are skipped. For
        /// each fixture, the entries returned by FTSGetLockedChannelByLocation are walked in order
        /// and merged with channels LookForChl reports as Locked. When the returned entries are
        /// ascending, AddList ends up in ascending channel order. The same walk is written once for
        /// all resources and once for the selected device.
        /// </summary>
        private void Query3PTChannel()
        {
            ListUnitChlNoReason.Clear();
            if (_nDev == 0)
            {
                // Example: item 7, from key 3, reads fixture indices 6 to 10. Units 1–3 are
                // reported under device 3 and units 4–5 under device 4 (see the call after the
                // walk).
                foreach (var item in _allFixId)
                {
                    //一个柜子一共 5个 单元
                    for (int i = 0; i < 5; i++)
                    {
                        // IsFixOnLine and ListFixStatus both take the 0-based index item + i - 1.
                        if (_autoLine.IsFixOnLine(item + i - 1))
                        {
                            // p is the 1-based position in the returned list, and jnum is the
                            // channel number of the previous entry. u is the 0-based config index
                            // where the manual-lock scan for the current entry begins, so the scan
                            // covers only the gap between two returned channels.
                            int p = 0;
                            int u = 0;
                            int jnum = 0;
                            FixtureStatus fix = _autoLine.ListFixStatus[item + i - 1];
                            List<AutoLine.AutoLine.ChannelLockStatus> AddList = new List<AutoLine.AutoLine.ChannelLockStatus>();

                            AutoLine.AutoLine.FTSLocatRet ftsLocatRet = new AutoLine.AutoLine.FTSLocatRet();
                            AutoLine.AutoLine.FTSMesLockRet ftslockRet = new AutoLine.AutoLine.FTSMesLockRet();

                            // Each returned entry must carry a channel number from 1 to 32,
                            // because the walk uses channel - 1 directly as an index into
                            // chlConfig.
                            _autoLine.FTSGetLockedChannelByLocation(fix, ref ftslockRet, false);

                            List<FixtureConfig> chlConfig = _autoLine.Config.GetChlConfig(fix.FixtureID - 1);

                            if (ftslockRet.channelStatus.Count != 0)
                            {
                                // Example: entries 3 and 10, both with a status, and channels 5
                                // and 20 manually locked. Entry 3 is not last, so channels 1–2 are
                                // scanned and then 3 is added. Entry 10 is last and not 32, so 4–9
                                // are scanned and 5 is added, 10 is added, and 11–32 are scanned
                                // and 20 is added. AddList ends as 3, 5, 10, 20.
                                foreach (AutoLine.AutoLine.ChannelLockStatus Chl in ftslockRet.channelStatus)
                                {
                                    p++;
                                    if (p == 1)
                                    {
                                        u = 0;
                                    }
                                    else
                                    {
                                        u = jnum;
                                    }

                                    // The j loop makes one pass per entry: the first three
                                    // branches always break, and the last branch is reached only
                                    // when p equals the count, which is also where j starts.
                                    for (int j = p; j <= ftslockRet.channelStatus.Count; j++)
                                    {
                                        // A channel-1 entry that is not last has no gap before it
                                        // to scan.
                                        if (Convert.ToInt32(Chl.channel) == 1 && p != ftslockRet.channelStatus.Count)
                                        {
                                            Channel chl = _autoLine.LookForChl(fix.FixtureID, chlConfig[Convert.ToInt32(Chl.channel) - 1], false);
                                            // An entry with blank status ends its pass here; it is
                                            // not added and its mesLocked is left unchanged.
                                            if (string.IsNullOrWhiteSpace(Chl.status))
                                            {
                                                //说明只是手动锁定
                                                break;
                                            }
                                            // mesLocked is set true on the Channel LookForChl
                                            // returns for a returned entry, and set false on every
                                            // gap channel the scans look at.
                                            chl.mesLocked = true;
                                            // A returned entry that is also manually locked gets
                                            // lockstatus "手动锁定" on top of its status, which
                                            // AddListUnitChlNoReason turns into the combined
                                            // label.
                                            if (chl.Locked)
                                            {
                                                Chl.lockstatus = "手动锁定";
                                            }
                                            AddList.Add(Chl);
                                            break;
                                        }
                                        else if (p != ftslockRet.channelStatus.Count)
                                        {
                                            // The gap scan covers config indices u to channel - 2,
                                            // that is, the channels after the previous entry and
                                            // before this one. A manually locked channel found
                                            // here is added as a new entry with only channel and
                                            // lockstatus set, so it shows as "手动锁定" alone.
                                            for (int a = u; a < (Convert.ToInt32(Chl.channel) - 1); a++)
                                            {
                                                AutoLine.AutoLine.ChannelLockStatus Chlll = new AutoLine.AutoLine.ChannelLockStatus();
                                                Channel chlll = _autoLine.LookForChl(fix.FixtureID, chlConfig[a], false);
                                                chlll.mesLocked = false;
                                                if (chlll.Locked)
                                                {
                                                    Chlll.channel = Convert.ToString(a + 1);
                                                    Chlll.lockstatus = "手动锁定";
                                                    AddList.Add(Chlll);
                                                }
                                            }
                                            Channel chl = _autoLine.LookForChl(fix.FixtureID, chlConfig[Convert.ToInt32(Chl.channel) - 1], false);
                                            if (string.IsNullOrWhiteSpace(Chl.status))
                                            {
                                                //说明只是手动锁定
                                                break;
                                            }
                                            chl.mesLocked = true;
                                            if (chl.Locked)
                                            {
                                                Chl.lockstatus = "手动锁定";
                                            }
                                            AddList.Add(Chl);
                                            break;
                                        }
                                        else if (Convert.ToInt32(Chl.channel) == 32)
                                        {
                                            for (int b = u; b < (Convert.ToInt32(Chl.channel) - 1); b++)
                                            {
                                                AutoLine.AutoLine.ChannelLockStatus Chlll = new AutoLine.AutoLine.ChannelLockStatus();
                                                Channel chlll = _autoLine.LookForChl(fix.FixtureID, chlConfig[b], false);
                                                chlll.mesLocked = false;
                                                if (chlll.Locked)
                                                {
                                                    Chlll.channel = Convert.ToString(b + 1);
                                                    Chlll.lockstatus = "手动锁定";
                                                    AddList.Add(Chlll);
                                                }
                                            }
                                            Channel chl = _autoLine.LookForChl(fix.FixtureID, chlConfig[Convert.ToInt32(Chl.channel) - 1], false);
                                            if (string.IsNullOrWhiteSpace(Chl.status))
                                            {
                                                //说明只是手动锁定
                                                break;
                                            }
                                            chl.mesLocked = true;
                                            if (chl.Locked)
                                            {
                                                Chl.lockstatus = "手动锁定";
                                            }
                                            AddList.Add(Chl);
                                            break;
                                        }
                                        else
                                        {
                                            // When the last entry is below 32, the gap before it
                                            // is scanned, the entry is added if it has a status,
                                            // and every channel after it up to 32 is checked for a
                                            // manual lock.
                                            for (int k = u; k < (Convert.ToInt32(Chl.channel) - 1); k++)
                                            {
                                                AutoLine.AutoLine.ChannelLockStatus Chlll = new AutoLine.AutoLine.ChannelLockStatus();
                                                Channel chlll = _autoLine.LookForChl(fix.FixtureID, chlConfig[k], false);
                                                chlll.mesLocked = false;
                                                if (chlll.Locked)
                                                {
                                                    Chlll.channel = Convert.ToString(k + 1);
                                                    Chlll.lockstatus = "手动锁定";
                                                    AddList.Add(Chlll);
                                                }
                                            }
                                            Channel chl = _autoLine.LookForChl(fix.FixtureID, chlConfig[Convert.ToInt32(Chl.channel) - 1], false);
                                            if (!string.IsNullOrWhiteSpace(Chl.status))
                                            {
                                                //说明只是自动锁定
                                                chl.mesLocked = true;
                                                if (chl.Locked)
                                                {
                                                    Chl.lockstatus = "手动锁定";
                                                }
                                                AddList.Add(Chl);
                                            }
                                            // n starts at the entry's channel number, which is the
                                            // 0-based index of the channel after it.
                                            for (int n = Convert.ToInt32(Chl.channel); n < 32; n++)
                                            {
                                                AutoLine.AutoLine.ChannelLockStatus Chlll = new AutoLine.AutoLine.ChannelLockStatus();
                                                Channel chlll = _autoLine.LookForChl(fix.FixtureID, chlConfig[n], false);
                                                chlll.mesLocked = false;
                                                if (chlll.Locked)
                                                {
                                                    Chlll.channel = Convert.ToString(n + 1);
                                                    Chlll.lockstatus = "手动锁定";
                                                    AddList.Add(Chlll);
                                                }
                                            }
                                        }
                                    }
                                    // This channel is remembered so the next entry's gap scan
                                    // starts right after it.
                                    jnum = Convert.ToInt32(Chl.channel);
                                }
                            }
                            else
                            {
                                // When nothing is returned, all 32 channels are checked for manual
                                // locks only.
                                for (int a = 0; a < 32; a++)
                                {
                                    AutoLine.AutoLine.ChannelLockStatus Chlll = new AutoLine.AutoLine.ChannelLockStatus();
                                    Channel chlll = _autoLine.LookForChl(fix.FixtureID, chlConfig[a], false);
                                    chlll.mesLocked = false;
                                    if (chlll.Locked)
                                    {
                                        Chlll.channel = Convert.ToString(a + 1);
                                        Chlll.lockstatus = "手动锁定";
                                        AddList.Add(Chlll);
                                    }
                                }
                            }

                            // Of the five fixtures, units 0–2 belong to device item / 3 + 1 and
                            // units 3–4 to the device after it. Example: item 1 gives device 1 for
                            // units 1–3 and device 2 for units 4–5.
                            if (i > 2)
                            {
                                AddListUnitChlNoReason(item / 3 + 2, i + 1, AddList);
                            }
                            else
                            {
                                AddListUnitChlNoReason(item / 3 + 1, i + 1, AddList);
                            }

                        }
                    }
                }
            }
            else
            {
                // An odd device covers three fixtures and an even one covers two, the same 3 + 2
                // split as the all-resources branch.
                int Num = 0;
                if (_nDev % 2 != 0)
                {
                    Num = 3;
                }
                else
                {
                    Num = 2;
                }

                // Example: device 4 has _nFixId 10, so it reads indices 9 and 10 and reports them
                // as units 4 and 5, since _nLayer is 4.
                for (int Unit = 0; Unit < Num; Unit++)
                {
                    if (_autoLine.IsFixOnLine(_nFixId + Unit - 1))
                    {
                        int p = 0;
                        int u = 0;
                        int jnum = 0;
                        FixtureStatus fix = _autoLine.ListFixStatus[_nFixId + Unit - 1];
                        List<AutoLine.AutoLine.ChannelLockStatus> AddList = new List<AutoLine.AutoLine.ChannelLockStatus>();

                        AutoLine.AutoLine.FTSLocatRet ftsLocatRet = new AutoLine.AutoLine.FTSLocatRet();
                        AutoLine.AutoLine.FTSMesLockRet ftslockRet = new AutoLine.AutoLine.FTSMesLockRet();

                        _autoLine.FTSGetLockedChannelByLocation(fix, ref ftslockRet, false);

                        List<FixtureConfig> chlConfig = _autoLine.Config.GetChlConfig(fix.FixtureID - 1);
                        if (ftslockRet.channelStatus.Count != 0)
                        {
                            // Same merge walk as in the all-resources branch, with the same single
                            // pass per entry and the same gap scans.
                            foreach (AutoLine.AutoLine.ChannelLockStatus Chl in ftslockRet.channelStatus)
                            {
                                p++;
                                if (p == 1)
                                {
                                    u = 0;
                                }
                                else
                                {
                                    u = jnum;
                                }

                                for (int j = p; j <= ftslockRet.channelStatus.Count; j++)
                                {
                                    if (Convert.ToInt32(Chl.channel) == 1 && p != ftslockRet.channelStatus.Count)
                                    {
                                        Channel chl = _autoLine.LookForChl(fix.FixtureID, chlConfig[Convert.ToInt32(Chl.channel) - 1], false);
                                        if (string.IsNullOrWhiteSpace(Chl.status))
                                        {
                                            //说明只是手动锁定
                                            break;
                                        }
                                        chl.mesLocked = true;
                                        if (chl.Locked)
                                        {
                                            Chl.lockstatus = "手动锁定";
                                        }
                                        AddList.Add(Chl);
                                        break;
                                    }
                                    else if (p != ftslockRet.channelStatus.Count)
                                    {
                                        for (int a = u; a < (Convert.ToInt32(Chl.channel) - 1); a++)
                                        {
                                            AutoLine.AutoLine.ChannelLockStatus Chlll = new AutoLine.AutoLine.ChannelLockStatus();
                                            Channel chlll = _autoLine.LookForChl(fix.FixtureID, chlConfig[a], false);
                                            chlll.mesLocked = false;
                                            if (chlll.Locked)
                                            {
                                                Chlll.channel = Convert.ToString(a + 1);
                                                Chlll.lockstatus = "手动锁定";
                                                AddList.Add(Chlll);
                                            }
                                        }
                                        Channel chl = _autoLine.LookForChl(fix.FixtureID, chlConfig[Convert.ToInt32(Chl.channel) - 1], false);
                                        if (string.IsNullOrWhiteSpace(Chl.status))
                                        {
                                            //说明只是手动锁定
                                            break;
                                        }
                                        chl.mesLocked = true;
                                        if (chl.Locked)
                                        {
                                            Chl.lockstatus = "手动锁定";
                                        }
                                        AddList.Add(Chl);
                                        break;
                                    }
                                    else if (Convert.ToInt32(Chl.channel) == 32)
                                    {
                                        for (int a = u; a < (Convert.ToInt32(Chl.channel) - 1); a++)
                                        {
                                            AutoLine.AutoLine.ChannelLockStatus Chlll = new AutoLine.AutoLine.ChannelLockStatus();
                                            Channel chlll = _autoLine.LookForChl(fix.FixtureID, chlConfig[a], false);
                                            chlll.mesLocked = false;
                                            if (chlll.Locked)
                                            {
                                                Chlll.channel = Convert.ToString(a + 1);
                                                Chlll.lockstatus = "手动锁定";
                                                AddList.Add(Chlll);
                                            }
                                        }
                                        Channel chl = _autoLine.LookForChl(fix.FixtureID, chlConfig[Convert.ToInt32(Chl.channel) - 1], false);
                                        if (string.IsNullOrWhiteSpace(Chl.status))
                                        {
                                            //说明只是手动锁定
                                            break;
                                        }
                                        chl.mesLocked = true;
                                        if (chl.Locked)
                                        {
                                            Chl.lockstatus = "手动锁定";
                                        }
                                        AddList.Add(Chl);
                                        break;
                                    }
                                    else
                                    {
                                        for (int a = u; a < (Convert.ToInt32(Chl.channel) - 1); a++)
                                        {
                                            AutoLine.AutoLine.ChannelLockStatus Chlll = new AutoLine.AutoLine.ChannelLockStatus();
                                            Channel chlll = _autoLine.LookForChl(fix.FixtureID, chlConfig[a], false);
                                            chlll.mesLocked = false;
                                            if (chlll.Locked)
                                            {
                                                Chlll.channel = Convert.ToString(a + 1);
                                                Chlll.lockstatus = "手动锁定";
                                                AddList.Add(Chlll);
                                            }
                                        }
                                        Channel chl = _autoLine.LookForChl(fix.FixtureID, chlConfig[Convert.ToInt32(Chl.channel) - 1], false);
                                        if (!string.IsNullOrWhiteSpace(Chl.status))
                                        {
                                            //说明只是自动锁定
                                            chl.mesLocked = true;
                                            if (chl.Locked)
                                            {
                                                Chl.lockstatus = "手动锁定";
                                            }
                                            AddList.Add(Chl);
                                        }
                                        for (int n = Convert.ToInt32(Chl.channel); n < 32; n++)
                                        {
                                            AutoLine.AutoLine.ChannelLockStatus Chlll = new AutoLine.AutoLine.ChannelLockStatus();
                                            Channel chlll = _autoLine.LookForChl(fix.FixtureID, chlConfig[n], false);
                                            chlll.mesLocked = false;
                                            if (chlll.Locked)
                                            {
                                                Chlll.channel = Convert.ToString(n + 1);
                                                Chlll.lockstatus = "手动锁定";
                                                AddList.Add(Chlll);
                                            }
                                        }
                                    }
                                }
                                jnum = Convert.ToInt32(Chl.channel);
                            }
                        }
                        else
                        {
                            for (int a = 0; a < 32; a++)
                            {
                                AutoLine.AutoLine.ChannelLockStatus Chlll = new AutoLine.AutoLine.ChannelLockStatus();
                                Channel chlll = _autoLine.LookForChl(fix.FixtureID, chlConfig[a], false);
                                chlll.mesLocked = false;
                                if (chlll.Locked)
                                {
                                    Chlll.channel = Convert.ToString(a + 1);
                                    Chlll.lockstatus = "手动锁定";
                                    AddList.Add(Chlll);
                                }
                            }
                        }

                        // The reported unit is _nLayer + Unit, so an odd device shows units 1–3
                        // and an even device shows units 4–5.
                        AddListUnitChlNoReason(_nDev, _nLayer + Unit, AddList);
                    }
                }
            }
        }
        #endregion

        #region N系列
        /// <summary>
        /// Path for every other mode. For each resource key inside the typed range, and for each
        /// unit from 1 to the last config UnitID (only _nUnit when it is non-zero),
        /// GetChannelStatus is asked for the fixture's locked channel numbers, and each channel
        /// gets a record. Keys are visited in dictionary order.
        /// </summary>
        private void QureryN2Channel()
        {
            ListUnitChlNoReason.Clear();
            // fs and kList are reused for every unit. kList is cleared first, and
            // AddListUnitChlNoReason has finished with it before the next unit refills it.
            FixtureStatus fs = new FixtureStatus();
            List<int> kList = new List<int>();
            Dictionary<int, string>.KeyCollection keys = _autoLine.Config.DictDevResource.Keys;
            List<FixtureConfig> devConfig = _autoLine.Config.ListFixtureConfig;
            // A null or empty fixture config list leaves the result empty, so the grid shows no
            // rows.
            if (devConfig != null && devConfig.Count > 0)
            {
                foreach (int key in keys)
                {
                    if (key >= _nDev && key <= _nDev2)
                    {
                        for (int i = 1; i <= devConfig[devConfig.Count - 1].UnitID; i++)
                        {
                            if (_nUnit == 0 || _nUnit == i)
                            {
                                kList.Clear();
                                // The fixture ID is 1-based: (key - 1) * FixCountEachDev + unit.
                                // Example: with 6 fixtures per device, key 3 and unit 2 give 14.
                                fs.FixtureID = (key - 1) * _autoLine.Config.FixCountEachDev + i;

                                _autoLine.GetChannelStatus(fs, ref kList);

                                AddListUnitChlNoReason(key, i, kList);
                            }
                            else
                            {
                                continue;
                            }
                        }
                    }
                }
            }
        }
        #endregion


        /// <summary>
        /// Adds grid rows in list order on the UI thread. Invoke blocks the worker until every row
        /// is in. When the form is disposed or has no handle, nothing is shown and the records stay
        /// in the list until the next query clears them.
        /// </summary>
        private void OnCustomAct()
        {
            try
            {
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    this.Invoke(new Action(() =>
                    {
                        foreach (var item in ListUnitChlNoReason)
                        {
                            int Index;
                            string Resource = string.Empty;

                            if (_autoLine != null)
                            {
                                // Resource starts empty and stays empty when _autoLine is null,
                                // which leaves a blank first column.
                                _autoLine.GetResource_AB_DevIdToDevID(item.Dev, ref Resource);
                            }
                            if (StartModee == Common.SystemSet.StartMode.QH3PT || StartModee == Common.SystemSet.StartMode.ICT_PACK)
                            {
                                // Channels 1–16 show as side A, and channels 17–32 as side B
                                // renumbered 1–16. Example: unit 2 channel 7 shows "2-A", 7, and
                                // unit 2 channel 23 shows "2-B", 7.
                                if (item.Chl > 16)
                                {
                                    string chl = string.Format("{0}-B", item.Unit);
                                    Index = dataGridViewResults.Rows.Add(new object[] { Resource, chl, item.Chl - 16, item.LockReason, item.LockType });
                                }
                                else
                                {
                                    string chl = string.Format("{0}-A", item.Unit);
                                    Index = dataGridViewResults.Rows.Add(new object[] { Resource, chl, item.Chl, item.LockReason, item.LockType });
                                }
                            }
                            else
                            {
                                // Other modes supply four cells, so the lock type cell stays
                                // empty; RefreshLanguage hides that column in those modes.
                                Index = dataGridViewResults.Rows.Add(new object[] { Resource, item.Unit, item.Chl, item.LockReason });
                            }

                            // Only rows with a reason get the italic, underlined blue style and a
                            // tooltip listing every log line; other rows keep the default style.
                            if (!string.IsNullOrWhiteSpace(item.LockReason))
                            {
                                DataGridViewCell dgvc = dataGridViewResults.Rows[Index].Cells[colReason.Name];

                                Font font1 = Font;
                                // Each such row gets a new Font derived from the form's font.
                                dgvc.Style.Font = new Font(font1, FontStyle.Italic | FontStyle.Underline);
                                dgvc.Style.ForeColor = Color.Blue;
                                dgvc.Style.SelectionForeColor = Color.Blue;

                                dgvc.ToolTipText = item.AllLog;
                            }
                        }
                    }));
                }
            }
            catch (ThreadInterruptedException)
            {
                Common.LogFile.LogDebug(Common.Resource.Resource.WaitInter);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        private delegate void CustomActDelegate();

        //语言切换
        public void RefreshLanguage()
        {
            // Sets captions from the resource strings and picks the layout by mode. QH3PT and
            // ICT_PACK show the resource combo and the lock type column, hide the range and unit
            // boxes, and clear the grid and text boxes. Other modes set the unit caption, hide the
            // combo and hide the lock type column. The range and unit boxes are made visible or
            // hidden only in the QH3PT/ICT_PACK branch.
            if (StartModee == Common.SystemSet.StartMode.QH3PT || StartModee == Common.SystemSet.StartMode.ICT_PACK)
            {
                lblDevNo.Text = Common.Resource.Resource.ResourceNum + ":";
            }
            else
            {
                lblDevNo.Text = Common.Resource.Resource.QueryLockText3;
            }
            if (StartModee == Common.SystemSet.StartMode.QH3PT || StartModee == Common.SystemSet.StartMode.ICT_PACK)
            {
                txtLmtDevNo.Visible = false;
                lmtTxtUnitID.Visible = false;
                comboBox1.Visible = true;
                lblUnitNo.Text = "";
                lblDevNo2.Visible = false;
                txtLmtDevNo2.Visible = false;
            }
            else
            {
                lblUnitNo.Text = Common.Resource.Resource.unitID;
                comboBox1.Visible = false;
            }
            btnQuery.Text = Common.Resource.Resource.query;
            colResource.HeaderText = Common.Resource.Resource.ResourceNum;
            if (StartModee == Common.SystemSet.StartMode.QH3PT || StartModee == Common.SystemSet.StartMode.ICT_PACK)
            {
                colUnitID.HeaderText = Common.Resource.Resource.floorID;
            }
            else
            {
                colUnitID.HeaderText = Common.Resource.Resource.unitID;
            }
            colChlID.HeaderText = Common.Resource.Resource.chlID;
            colReason.HeaderText = Common.Resource.Resource.QueryLockText1;
            Text = Common.Resource.Resource.QueryLockText2;
            if (StartModee == Common.SystemSet.StartMode.QH3PT || StartModee == Common.SystemSet.StartMode.ICT_PACK)
            {
                txtLmtDevNo.TextInputType = LimitTextBox.InputType.DigitType;
            }
            if (StartModee == Common.SystemSet.StartMode.QH3PT || StartModee == Common.SystemSet.StartMode.ICT_PACK)
            {
                colLockType.Visible = true;
            }
            else
            {
                colLockType.Visible = false;
            }
            // This clearing runs on every call in these modes, so a language refresh also drops
            // the current results.
            if (StartModee == Common.SystemSet.StartMode.QH3PT || StartModee == Common.SystemSet.StartMode.ICT_PACK)
            {
                dataGridViewResults.Rows.Clear();
                txtLmtDevNo.Text = "";
                lmtTxtUnitID.Text = "";
            }
        }
        /// <summary>
        /// Returns the 1-based index of a device's first fixture, counting three fixtures per
        /// device: 1 gives 1, 3 gives 7, 4 gives 10. Query3PTChannel subtracts 1 from it to index
        /// ListFixStatus.
        /// </summary>
        public int GetFixIndex(int devNo)
        {
            return (devNo - 1) * 3 + 1;
        }

        /// <summary>
        /// For MiniCell352 and the QH, L52 and C2 auto projects, the range boxes are pre-filled
        /// with every device, from StartDevID to StartDevID + PlcCount - 1; for example, start 1
        /// with 4 devices gives 1–4. The combo box is filled in every mode.
        /// </summary>
        private void QueryLockChl_Load(object sender, EventArgs e)
        {
            if (_startMode == SystemSet.StartMode.MiniCell352 || SystemSet.IsQHAutoProject(_startMode)
                || SystemSet.IsL52AutoProject(_startMode)
                || SystemSet.IsC2AutoProject(_startMode)
                )
            {

                int startNo = 1;
                // If TryParse fails, it sets startNo to 0, not to the initial 1.
                int.TryParse(_autoLine.Config.StartDevID.ToString(), out startNo);
                txtLmtDevNo.Text = startNo.ToString();

                int devCount = 0;
                int.TryParse(_autoLine.Config.PlcCount.ToString(), out devCount);
                txtLmtDevNo2.Text = (startNo + devCount - 1).ToString();
            }
            InitComboBox();
        }
        /// <summary>
        /// Fills the resource combo with a blank first entry, selected by default and meaning all
        /// resources, then one name for each DictDevResource key that GetResource_AB_DevIdToDevID
        /// can name. Any exception is logged and the combo keeps whatever was added before it.
        /// </summary>
        private void InitComboBox()
        {
            try
            {
                // The designer code places the combo above the top edge; this moves it into the
                // row next to the device label, where the hidden device box would sit.
                comboBox1.Location = new Point(72, 18);
                comboBox1.Items.Add("");
                foreach (KeyValuePair<int, string> kvp in _autoLine.Config.DictDevResource)
                {
                    string devName = string.Empty;
                    if (_autoLine != null)
                    {
                        if (_autoLine.GetResource_AB_DevIdToDevID(kvp.Key, ref devName))
                        {
                            string title = devName;
                            comboBox1.Items.Add(title);
                        }
                    }
                }
                comboBox1.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("日志界面初始化下拉框异常:{0}", ex.Message));
            }
        }

        /// <summary>
        /// Aborts the running query thread. RunQuery's finally block still restores the button and
        /// spinner. The grid is filled only at the end of a query, so an abort before OnCustomAct
        /// leaves it empty.
        /// </summary>
        private void btnBreakQuery_Click(object sender, EventArgs e)
        {
            if (_ThreadQueryLockChl != null && _ThreadQueryLockChl.IsAlive)
            {
                _ThreadQueryLockChl.Abort();
            }
        }

        private IContainer components = null;
        private Label lblDevNo;
        /// <summary>
        /// The columns are resource, unit (captioned as floor in QH3PT/ICT_PACK), channel, reason
        /// and lock type. OnCustomAct fills the cells by position in this order.
        /// </summary>
        private DataGridViewNF dataGridViewResults;
        private LimitTextBox txtLmtDevNo;
        /// <summary>
        /// Shown and spinning only between a query click and the end of RunQuery.
        /// </summary>
        private DevComponents.DotNetBar.Controls.CircularProgress circularPro;
        private DataGridViewTextBoxColumn colResource;
        private DataGridViewTextBoxColumn colUnitID;
        private DataGridViewTextBoxColumn colChlID;
        private DataGridViewTextBoxColumn colReason;
        private DataGridViewTextBoxColumn colLockType;
        /// <summary>
        /// Resource selector used only in QH3PT/ICT_PACK mode; its selected index becomes _nDev.
        /// </summary>
        private ComboBox comboBox1;
        private Button btnBreakQuery;
        private Label lblDevNo2;
        private LimitTextBox txtLmtDevNo2;
        private LimitTextBox lmtTxtUnitID;
        private Button btnQuery;
        private Label lblUnitNo;

        /// <summary>
        /// Designer layout code. It runs once, in the constructor, before RefreshLanguage changes
        /// captions and visibility for the mode.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDevNo = new System.Windows.Forms.Label();
            this.dataGridViewResults = new CommonCtrl.DataGridViewNF();
            this.colResource = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUnitID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChlID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReason = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLockType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.circularPro = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.btnBreakQuery = new System.Windows.Forms.Button();
            this.lblDevNo2 = new System.Windows.Forms.Label();
            this.btnQuery = new System.Windows.Forms.Button();
            this.lblUnitNo = new System.Windows.Forms.Label();
            this.txtLmtDevNo2 = new CommonCtrl.LimitTextBox();
            this.lmtTxtUnitID = new CommonCtrl.LimitTextBox();
            this.txtLmtDevNo = new CommonCtrl.LimitTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewResults)).BeginInit();
            this.SuspendLayout();

            this.lblDevNo.AutoSize = true;
            this.lblDevNo.Location = new System.Drawing.Point(22, 23);
            this.lblDevNo.Name = "lblDevNo";
            this.lblDevNo.Size = new System.Drawing.Size(53, 12);
            this.lblDevNo.TabIndex = 0;
            this.lblDevNo.Text = "设备号：";

            this.dataGridViewResults.AllowUserToResizeRows = false;
            this.dataGridViewResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewResults.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewResults.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridViewResults.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewResults.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colResource,
            this.colUnitID,
            this.colChlID,
            this.colReason,
            this.colLockType});
            this.dataGridViewResults.Location = new System.Drawing.Point(24, 46);
            this.dataGridViewResults.Name = "dataGridViewResults";
            this.dataGridViewResults.RowHeadersVisible = false;
            this.dataGridViewResults.RowTemplate.Height = 23;
            this.dataGridViewResults.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewResults.Size = new System.Drawing.Size(564, 449);
            this.dataGridViewResults.TabIndex = 5;

            this.colResource.HeaderText = "资源号";
            this.colResource.Name = "colResource";
            this.colResource.ReadOnly = true;
            this.colResource.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.colUnitID.HeaderText = "单元号";
            this.colUnitID.Name = "colUnitID";
            this.colUnitID.ReadOnly = true;
            this.colUnitID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.colChlID.HeaderText = "通道号";
            this.colChlID.Name = "colChlID";
            this.colChlID.ReadOnly = true;
            this.colChlID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.colReason.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colReason.HeaderText = "原因";
            this.colReason.Name = "colReason";
            this.colReason.ReadOnly = true;
            this.colReason.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.colLockType.HeaderText = "锁定类型";
            this.colLockType.Name = "colLockType";
            this.colLockType.ReadOnly = true;
            this.colLockType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colLockType.Width = 150;

            this.circularPro.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.circularPro.BackColor = System.Drawing.SystemColors.Control;
            this.circularPro.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.circularPro.Location = new System.Drawing.Point(243, 201);
            this.circularPro.Name = "circularPro";
            this.circularPro.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Dot;
            this.circularPro.ProgressColor = System.Drawing.Color.SpringGreen;
            this.circularPro.Size = new System.Drawing.Size(127, 127);
            this.circularPro.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.circularPro.TabIndex = 13;
            this.circularPro.Visible = false;

            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(72, -8);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(121, 20);
            this.comboBox1.TabIndex = 14;

            this.btnBreakQuery.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBreakQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBreakQuery.Location = new System.Drawing.Point(494, 18);
            this.btnBreakQuery.Name = "btnBreakQuery";
            this.btnBreakQuery.Size = new System.Drawing.Size(91, 21);
            this.btnBreakQuery.TabIndex = 22;
            this.btnBreakQuery.Text = "中断查询";
            this.btnBreakQuery.Click += new System.EventHandler(this.btnBreakQuery_Click);

            this.lblDevNo2.AutoSize = true;
            this.lblDevNo2.Location = new System.Drawing.Point(157, 24);
            this.lblDevNo2.Name = "lblDevNo2";
            this.lblDevNo2.Size = new System.Drawing.Size(11, 12);
            this.lblDevNo2.TabIndex = 21;
            this.lblDevNo2.Text = "-";

            this.btnQuery.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuery.Location = new System.Drawing.Point(395, 19);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(91, 21);
            this.btnQuery.TabIndex = 18;
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);

            this.lblUnitNo.AutoSize = true;
            this.lblUnitNo.Location = new System.Drawing.Point(268, 23);
            this.lblUnitNo.Name = "lblUnitNo";
            this.lblUnitNo.Size = new System.Drawing.Size(47, 12);
            this.lblUnitNo.TabIndex = 17;
            this.lblUnitNo.Text = "单元号:";

            this.txtLmtDevNo2.Location = new System.Drawing.Point(171, 18);
            this.txtLmtDevNo2.Name = "txtLmtDevNo2";
            this.txtLmtDevNo2.Size = new System.Drawing.Size(79, 21);
            this.txtLmtDevNo2.TabIndex = 20;
            this.txtLmtDevNo2.TextInputType = CommonCtrl.LimitTextBox.InputType.PositiveIntType;

            this.lmtTxtUnitID.Location = new System.Drawing.Point(321, 19);
            this.lmtTxtUnitID.Name = "lmtTxtUnitID";
            this.lmtTxtUnitID.Size = new System.Drawing.Size(58, 21);
            this.lmtTxtUnitID.TabIndex = 19;
            this.lmtTxtUnitID.TextInputType = CommonCtrl.LimitTextBox.InputType.PositiveIntType;

            this.txtLmtDevNo.Location = new System.Drawing.Point(72, 18);
            this.txtLmtDevNo.Name = "txtLmtDevNo";
            this.txtLmtDevNo.Size = new System.Drawing.Size(79, 21);
            this.txtLmtDevNo.TabIndex = 6;
            this.txtLmtDevNo.TextInputType = CommonCtrl.LimitTextBox.InputType.PositiveIntType;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(613, 517);
            this.Controls.Add(this.btnBreakQuery);
            this.Controls.Add(this.lblDevNo2);
            this.Controls.Add(this.txtLmtDevNo2);
            this.Controls.Add(this.lmtTxtUnitID);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.lblUnitNo);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.circularPro);
            this.Controls.Add(this.txtLmtDevNo);
            this.Controls.Add(this.dataGridViewResults);
            this.Controls.Add(this.lblDevNo);
            this.Name = "QueryLockChl";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "通道锁定查询";
            this.Load += new System.EventHandler(this.QueryLockChl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewResults)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
