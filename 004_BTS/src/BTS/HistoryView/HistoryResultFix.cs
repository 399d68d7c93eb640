/*
 * Queries test records from one or more servers on a background thread, groups them by fixture and
 * by from_name, and shows them in a tree, a virtual-mode grid, an embedded curve view and a panel
 * of OK/NG tiles. A query runs Query, BeginSelect, then DoSelect on a worker, StartTimeSort and
 * OnEndSelect, which marshals to the UI thread where UpdateListView calls GetDevFrom and SetTree.
 * A delete runs MenuItemDelete_Click, then DoDelete on a worker, OnEndDelete and
 * UpdateListViewEndDelete. The flags _isSelecting and _isDeleting keep the two operations apart,
 * and _dataSource, dicdata and _client are the state the handlers share.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using System.Threading;
using Common;
using BTSDALib;
using BTS.DownLoad;
using Network;
using BTS.CurrentView;

namespace BTS.HistoryView
{
    public partial class HistoryResultFix : Form
    {
        /// <summary>
        /// System settings read throughout the form: start mode, whether the BTSDAEx viewer is
        /// used, which right-menu items are listed, and device remarks. A fresh default instance is
        /// used until a caller assigns one.
        /// </summary>
        public Common.SysConfigParam SysConfig { get { return _sysConfig; } set { _sysConfig = value; } }
        /// <summary>
        /// Fixture layout and the OK result value. HistoryResultFix_Load reads nResultOk from it,
        /// and btnSave_Click writes nResultOk back through SaveConfig.
        /// </summary>
        public AutoLine.AutoLineSysConfig Config { get { return _config; } set { _config = value; } }
        SysConfigParam _sysConfig = new SysConfigParam();
        AutoLine.AutoLineSysConfig _config = new AutoLine.AutoLineSysConfig();
        /// <summary>
        /// File name passed to AutoLineSysConfig.SaveConfig when btnSave_Click stores the OK value.
        /// </summary>
        public string configFileName = "MiniCell";
        DownLoad.DownLoadWnd _downLoadWnd;
        /// <summary>
        /// Download window used by the view, save-as and report handlers. None of them checks it
        /// for null, so it must be assigned before any of them runs.
        /// </summary>
        public DownLoadWnd DownloadWnd { set { _downLoadWnd = value; } }
        HistoryCondition _cndWnd;
        /// <summary>
        /// Condition window whose fields BeginSelect copies into each query. BeginSelect does
        /// nothing while it or its Client is null. StartTimeSort, the menu handlers and Allow read
        /// it again after the query has started.
        /// </summary>
        public HistoryCondition CndWnd { get { return _cndWnd; } set { _cndWnd = value; } }
        /// <summary>
        /// Helper that appends SQL conditions, turns grid rows or view rows into Channel objects
        /// through GetChl, and receives its own copy of the query's client in DoSelect.
        /// </summary>
        HistoryResult historyResult = new HistoryResult();//历史查询条件
        /// <summary>
        /// Rows the grid currently shows. The grid is in virtual mode, so grid row i is DefaultView
        /// row i; the cell supplier and the delete indices both rely on that.
        /// </summary>
        DataTable _dataSource = new DataTable();
        /// <summary>
        /// Maps a fixture number (GetFixInDev plus one) to the rows of the device in that fixture.
        /// GetDevFrom rebuilds it after each query, and the tree double-click looks rows up in it.
        /// </summary>
        Dictionary<int, DataTable> dicdata = new Dictionary<int, DataTable>();
        /// <summary>
        /// 查询操作是否正在进行
        /// </summary>
        bool _isSelecting;
        /// <summary>
        /// 删除操作是否在进行
        /// </summary>
        bool _isDeleting;
        /// <summary>
        /// 查询操作线程
        /// </summary>
        Thread _thread;
        /// <summary>
        /// 删除操作代理
        /// </summary>
        delegate void UpdateListDelegate(object obj1, object obj2);//查询
        /// <summary>
        /// 更新进度条状态
        /// </summary>
        delegate void ProgressDelegate(int iProgress);
        /// <summary>
        /// 登陆用户名
        /// </summary>
        string _delUserName = string.Empty;
        /// <summary>
        /// 记录当前连接，用于判断是否本地查询，以及删除实验数据
        /// </summary>
        Client _client;
        /// <summary>
        /// 构造函数
        /// </summary>
        public HistoryResultFix()
        {
            InitializeComponent();
        }
        public void Query()
        {
            // Public entry point. The call returns at once; results arrive later on the UI thread,
            // or never if a guard in BeginSelect returns early.
            BeginSelect();
        }
        /// <summary>
        /// With true, shows a donut with percent text starting at 0, which UpdateProgress advances
        /// during a delete. With false, shows an endless dot animation for a query, whose length is
        /// not known in advance.
        /// </summary>
        private void ShowProgress(bool bProgressTextVisible)
        {
            ProgressSelect.Visible = true;
            if (bProgressTextVisible)
            {
                ProgressSelect.Value = 0;
                ProgressSelect.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Donut;
            }
            else
            {
                ProgressSelect.IsRunning = true;
                ProgressSelect.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Dot;
            }
            ProgressSelect.ProgressTextVisible = bProgressTextVisible;
        }
        #region 查询历史数据
        /// <summary>
        /// 启动历史查询线程
        /// </summary>
        private void BeginSelect()
        {
            // Any guard that returns leaves both flags as they were and shows no progress. A query
            // requested while another query or a delete is running is therefore dropped without
            // notice.
            if (_cndWnd == null)
            {
                return;
            }
            if (_cndWnd.Client == null)
            {
                return;
            }
            if (_isSelecting)
            {
                return;
            }
            if (_isDeleting)
            {
                return;
            }
            // Set on the UI thread before the worker starts. It is cleared only in UpdateListView,
            // which also hides the progress.
            _isSelecting = true;
            ShowProgress(false);//显示进度条
            HistoryResult.QueryCondition queryCondition = new HistoryResult.QueryCondition();
            queryCondition.DevType = _cndWnd.DeviceType;
            queryCondition.DevID = _cndWnd.DevID;
            queryCondition.UnitID = _cndWnd.UnitID;
            queryCondition.ChlID = _cndWnd.ChlID;
            queryCondition.SN = _cndWnd.SN;
            queryCondition.Creator = _cndWnd.Creator;
            queryCondition.Remark = _cndWnd.Remark;
            queryCondition.Barcode = _cndWnd.Barcode;
            queryCondition.CountLimit = _cndWnd.LimitCount;
            queryCondition.Client = _cndWnd.Client;
            queryCondition.DateTimeStartFrom = _cndWnd.StartTime;
            queryCondition.DateTimeStartTo = _cndWnd.EndTime;
            // In PC start mode the condition window picks the server. The value "allip" expands to
            // every address in its list; DoSelect skips any "allip" entry in that list. In other
            // modes the client is cast to OnLine and only its own server is queried.
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.PC)
            {
                queryCondition.ServerIP = _cndWnd.SreverIP; //all按选择模式来的多个ip
                if (_cndWnd.SreverIP == "allip")
                {
                    foreach (string item in _cndWnd.SreverIPlist)
                    {
                        queryCondition.SreverIPlist.Add(item);
                    }
                }
                else
                {
                    queryCondition.SreverIPlist.Add(queryCondition.ServerIP);
                }
            }
            else
            {
                queryCondition.ServerIP = ((OnLine)_cndWnd.Client).SvrIP;
                queryCondition.SreverIPlist.Add(queryCondition.ServerIP);
            }
            // A background thread, so an unfinished query does not keep the process alive. _thread
            // is also the thread MenuItemCancel_Click aborts.
            _thread = new Thread(new ParameterizedThreadStart(DoSelect));
            _thread.IsBackground = true;
            _thread.Start(queryCondition);
        }

        /// <summary>
        /// 查询历史数据操作
        /// </summary>
        /// <param name="obj">线程参数</param>
        private void DoSelect(object obj)
        {
            // Holds the merged result across servers and tables. It stays an empty DataSet if
            // nothing is read, and the finally block passes it on in every case.
            DataSet dgv = new DataSet();
            Client client = null;
            try
            {
                HistoryResult.QueryCondition queryCnd = obj as HistoryResult.QueryCondition;
                if (queryCnd == null)
                {
                    return;
                }
                client = queryCnd.Client;
                foreach (string item in queryCnd.SreverIPlist)
                {
                    if (item == "allip")
                    {
                        continue;
                    }
                    // Servers from version SN在位 on split the data into several h_test tables whose
                    // suffixes start with a yyyyMMdd date, as the parsing below requires. Older
                    // servers have one table with no suffix, represented here by the empty name.
                    Common.Version.ServerVersion svrVer = Common.MySql.GetSvrVersion(item);
                    List<string> _listTableName = new List<string>();
                    if (svrVer >= Common.Version.ServerVersion.SN在位)
                    {
                        _listTableName = Common.MySql.GetAllTableName(item);
                    }
                    else
                    {
                        _listTableName.Add("");
                    }
                    // A blank limit becomes -1, meaning no limit; non-numeric text throws, and the
                    // catch logs it, keeping what was merged so far. The limit restarts at its
                    // full value for each server, and StartTimeSort trims the merged total
                    // afterwards.
                    int nLimit = -1;
                    if (!string.IsNullOrWhiteSpace(queryCnd.CountLimit))
                    {
                        nLimit = int.Parse(queryCnd.CountLimit);
                    }//查询的数据量
                    int ncount = nLimit;

                    // Once a table dated before the query's start time is found, that table is
                    // still read in the same pass; needSelect only stops the loop before the next
                    // table.
                    bool needSelect = true;//查询条件时间范围到数据库表名以前的时间停止查询
                    foreach (string tableName in _listTableName)
                    {
                        if (!needSelect)
                        {
                            break;
                        }

                        // Applies only when a start time is set and the table name has a date
                        // suffix. The first eight characters are read as year, month and day. The
                        // table date is midnight, so a table named for the same day as a start
                        // time later that day already counts as earlier.
                        if (queryCnd.DateTimeStartFrom != DateTime.MinValue && !string.IsNullOrWhiteSpace(tableName))
                        {
                            int year = int.Parse(tableName.Substring(0, 4));
                            int month = int.Parse(tableName.Substring(4, 2));
                            int day = int.Parse(tableName.Substring(6, 2));
                            DateTime tableTime = new DateTime(year, month, day);
                            if ((tableTime - queryCnd.DateTimeStartFrom).TotalDays < 0)//查询条件时间范围到数据库表名以前的时间停止查询
                            {
                                needSelect = false;
                            }
                        }

                        DataSet dgv1 = new DataSet();
                        string strSql = string.Empty;
                        // ncount is the number of rows still wanted, so each table's SQL asks only
                        // for what the earlier tables did not supply.
                        strSql = GetSql(item, queryCnd, svrVer, tableName, ncount);
                        dgv1 = Common.MySqlHelper.GetDataSet(item, strSql);

                        // The SQL fills ser_ip with the literal 'ip', so each partial result is
                        // passed with its server address to Setserveripaddress before it is
                        // merged.
                        historyResult.Setserveripaddress(dgv1, item);

                        // The first result becomes dgv itself. Later results are merged into it,
                        // and columns missing from the first schema are ignored.
                        if (dgv.Tables.Count == 0)
                        {
                            dgv = dgv1;
                        }
                        else
                        {
                            dgv.Merge(dgv1, false, MissingSchemaAction.Ignore);
                        }
                        // Example with a limit of 100: a first table returning 60 rows leaves
                        // ncount at 40, the next table is queried with a limit of 40, and reaching
                        // 100 rows ends the loop for this server.
                        if (nLimit >= 0 )
                        {
                            if (dgv.Tables[0].DefaultView.Count >= nLimit)
                            {
                                break;
                            }
                        }
                        if (nLimit >= 0)
                        {
                            ncount = nLimit - dgv.Tables[0].DefaultView.Count;
                            if (ncount <= 0)
                            {
                                break;
                            }
                        }
                    }
                }
                // Set before ResetResultString, which reads _client.SvrVersion for the text
                // conversion.
                _client = client;
                historyResult._client = client;
                ResetResultString(dgv);
            }
            catch (ThreadAbortException)
            {
                // Reached when MenuItemCancel_Click aborts the thread. The finally block still
                // passes on whatever was merged before the abort.
                LogFile.GetInstance().WriteLine(Common.Log.Leaver.Cancel, "退出历史查询线程");
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            finally
            {
                // Runs on every exit path, including errors and cancel, so the UI callback that
                // clears _isSelecting is still attempted.
                StartTimeSort(dgv, client);
            }
        }

        /// <summary>
        /// Rewrites each merged row in place before display. It numbers the rows, converts creator,
        /// info and test_name according to the server version, reduces info through
        /// SplitInfoGetBarCodeSrc and normalises the barocde column.
        /// </summary>
        public void ResetResultString(DataSet dgv)
        {
            if (dgv.Tables.Count <= 0)
            {
                return;
            }
            for (int i = 0; i < dgv.Tables[0].DefaultView.Count; i++)
            {
                DataView dataView = dgv.Tables[0].DefaultView;
                dataView[i]["colIndex"] = i + 1; //序号
                string batch_no = (dataView[i]["test_name"] as string);
                dataView[i]["test_name"] = batch_no; //批号
                dataView[i]["creator"] = Common.MySql.Utf8ToUnicode((dataView[i]["creator"] as string), _client.SvrVersion); //创建人
                string info = Common.MySql.Utf8ToUnicode((dataView[i]["info"] as string), _client.SvrVersion); //备注
                dataView[i]["info"] = BTSDALib.ViewChlInfo.SplitInfoGetBarCodeSrc(info);
                dataView[i]["test_name"] = Common.MySql.Utf8ToUnicode((dataView[i]["test_name"] as string), _client.SvrVersion);
                dataView[i]["barocde"] = Common.StrChg.ChangeBarcode((dataView[i]["barocde"] as string));//条码
                // Devices of type 27 and above store one flat channel number in chl_id, with eight
                // channels per unit. Example: chl_id 13 gives unit (12 / 8) + 1 = 2 and channel
                // (12 % 8) + 1 = 5.
                if (Sql.ParseInt32(dataView, i, "dev_type") >= 27)//高功率修改对unit_id和chl_id的解析
                {
                    int nChlID = Sql.ParseInt32(dataView, i, "chl_id");
                    dataView[i]["unit_id"] = ((nChlID - 1) / 8) + 1;
                    dataView[i]["chl_id"] = ((nChlID - 1) % 8) + 1;
                }
            }
        }

        /// <summary>
        /// 得到查询数据的sql
        /// </summary>
        /// <param name="queryCnd">查询条件</param>
        /// <param name="svrVer">实验服务器版本</param>
        /// <param name="nLimit">查询的数据量</param>
        /// <returns>对应的sql字符串</returns>
        private string GetSql(string strSvrIP, HistoryResult.QueryCondition queryCnd, Common.Version.ServerVersion svrVer, string strTableName, int nLimit)
        {
            // Builds one SELECT over a single h_test table, left-joined to its summary table, with
            // WHERE conditions taken from queryCnd. It wraps that SELECT in an outer select
            // ordered by the aliased columns, and adds a limit when nLimit is not negative.
            string sql;
            // The summary table is named from the first six characters of the table suffix, its
            // year and month part, so every day of one month joins the same outputstatistics
            // table. A server older than SN在位 has one table, with no suffix, and one summary table.
            string tableNameRecord = string.IsNullOrEmpty(strTableName) ? "outputstatistics" : "outputstatistics_" + strTableName.Substring(0, 6);//汇总表的名称
            // The order of the select list is the grid's column order.
            // dataGridViewX1_CellValueNeeded and GetFixCureData read values by grid column index,
            // so a column added or moved here must be matched in the grid. from_name comes last
            // and has no grid column. dev_uid is split as type = dev_uid / 10000 and id = dev_uid
            // % 10000.
            sql = "select 1 as colIndex,'ip' as ser_ip,(t.dev_uid % 10000) as dev_id,t.unit_id as unit_id,t.chl_id as chl_id,t.start_time as start_time,t.end_time as end_time," +
                "t.rec_num as max_seq_id,t.batch_no as test_name,";
            sql += " t.battery_code as barocde,";
            sql += "t.creator as creator,r.result as result,t.info as info,";
            sql += "t.test_id as test_id,(t.dev_uid / 10000) as dev_type,t.test_name as from_name" +
            " from h_test" + strTableName + " t left join " + tableNameRecord + " r on ";
            // strCnd collects the WHERE conditions. Each step adds " and " only when text is
            // already there. The join condition is appended to sql separately, not to strCnd.
            string strCnd = string.Empty;
            //测试类型和设备ID
            if (queryCnd.DevType != 0 && !string.IsNullOrWhiteSpace(queryCnd.DevID))//两者有
            {
                // With both type and id given, the condition matches the one exact dev_uid that
                // MakeDevUid builds from them.
                int nDevId = 0;
                int.TryParse(queryCnd.DevID, out nDevId);
                uint nDevUID = ValueValidate.MakeDevUid(queryCnd.DevType, nDevId);
                strCnd += " t.dev_uid = " + nDevUID.ToString();
            }
            else if (!string.IsNullOrWhiteSpace(queryCnd.DevID))//只有设备ID，没有类型
            {
                // With an id alone, the condition matches that id under every device type.
                strCnd += " t.dev_uid % 10000 = " + ToSqlInt(queryCnd.DevID);
            }
            else if (queryCnd.DevType != 0)//只有类型，没有ID，通过dev_uid区间搜索，为了方便TableIndex的使用
            {
                // With a type alone, the condition becomes a range between the uid of this type
                // with id 0 and the uid of the next type with id 0, so a plain comparison on
                // dev_uid is used instead of a modulo.
                strCnd += " t.dev_uid > " + ValueValidate.MakeDevUid(queryCnd.DevType, 0).ToString() + " and t.dev_uid < " + ValueValidate.MakeDevUid((byte)(queryCnd.DevType + 1), 0).ToString();
            }
            //unit和chl

            if (queryCnd.DevType == 0)
            {
                // With no type chosen, each case tests both channel layouts. Rows above 270000
                // (type 27 and up under the / 10000 split) use the flat chl_id; rows below use
                // separate unit_id and chl_id columns.
                if (!string.IsNullOrWhiteSpace(queryCnd.UnitID) && !string.IsNullOrWhiteSpace(queryCnd.ChlID))
                {
                    if (strCnd.Length > 0)
                    {
                        strCnd += " and ";
                    }
                    strCnd += "(";
                    // Unit and channel combine into the flat number: unit 2, channel 5 gives (2 -
                    // 1) * 8 + 5 = 13. Unlike ToSqlInt, int.Parse throws on non-numeric text here.
                    strCnd += "( t.dev_uid > 270000 and t.chl_id = " + (((int.Parse(queryCnd.UnitID) - 1) * 8) + int.Parse(queryCnd.ChlID)).ToString() + ")";
                    strCnd += " or (t.dev_uid < 270000 and t.unit_id = " + ToSqlInt(queryCnd.UnitID) + " and t.chl_id = " + ToSqlInt(queryCnd.ChlID) + ")";
                    strCnd += ")";
                }
                else if (!string.IsNullOrWhiteSpace(queryCnd.UnitID))
                {
                    if (strCnd.Length > 0)
                    {
                        strCnd += " and ";
                    }
                    strCnd += "(";
                    strCnd += "( t.dev_uid > 270000 and (t.chl_id - 1) / 8 + 1 = " + ToSqlInt(queryCnd.UnitID) + ")";
                    strCnd += " or (t.dev_uid < 270000 and t.unit_id = " + ToSqlInt(queryCnd.UnitID) + ")";
                    strCnd += ")";
                }
                else if (!string.IsNullOrWhiteSpace(queryCnd.ChlID))
                {
                    if (strCnd.Length > 0)
                    {
                        strCnd += " and ";
                    }
                    strCnd += "(";
                    strCnd += "( t.dev_uid > 270000 and (t.chl_id - 1) % 8 + 1 = " + ToSqlInt(queryCnd.ChlID) + ")";
                    strCnd += " or (t.dev_uid < 270000 and t.chl_id = " + ToSqlInt(queryCnd.ChlID) + ")";
                    strCnd += ")";
                }
            }
            else if (queryCnd.DevType < 27)
            {
                // Types below 27 store unit and channel as separate columns, so plain integer
                // conditions apply.
                historyResult.AddSqlCndInt(ref strCnd, queryCnd.UnitID, "t.unit_id");
                historyResult.AddSqlCndInt(ref strCnd, queryCnd.ChlID, "t.chl_id");
            }
            else
            {
                // Types 27 and up have only the flat chl_id, so unit and channel are matched
                // through it, as in the mixed case above.
                if (!string.IsNullOrWhiteSpace(queryCnd.UnitID) && !string.IsNullOrWhiteSpace(queryCnd.ChlID))
                {
                    if (strCnd.Length > 0)
                    {
                        strCnd += " and ";
                    }
                    strCnd += " t.chl_id = " + (((int.Parse(queryCnd.UnitID) - 1) * 8) + int.Parse(queryCnd.ChlID)).ToString();
                }
                else if (!string.IsNullOrWhiteSpace(queryCnd.UnitID))
                {
                    if (strCnd.Length > 0)
                    {
                        strCnd += " and ";
                    }
                    strCnd += " (t.chl_id - 1) / 8 + 1 = " + ToSqlInt(queryCnd.UnitID);
                }
                else if (!string.IsNullOrWhiteSpace(queryCnd.ChlID))
                {
                    if (strCnd.Length > 0)
                    {
                        strCnd += " and ";
                    }
                    strCnd += " (t.chl_id - 1) % 8 + 1 = " + ToSqlInt(queryCnd.ChlID);
                }
            }
            //test id设置
            sql += " t.dev_uid % 10000 = r.dev_id and t.unit_id = r.unit_id  and t.chl_id = r.chl_id and t.test_id = r.test_id ";
            // Batch number, creator and remark go through the encoding variant with the server
            // version, since ResetResultString later converts these columns; battery_code is
            // compared as plain text.
            historyResult.AddSqlCndCharEncoding(ref strCnd, queryCnd.SN, "batch_no", svrVer);//批号
            historyResult.AddSqlCndCharEncoding(ref strCnd, queryCnd.Creator, "creator", svrVer);//创建人
            historyResult.AddSqlCndCharEncoding(ref strCnd, queryCnd.Remark, "info", svrVer);//备注
            historyResult.AddSqlCndChar(ref strCnd, queryCnd.Barcode, "battery_code");//条码
            // Both bounds apply to start_time, so a test is included by when it started, not when
            // it ended.
            historyResult.AddSqlCndTime(ref strCnd, queryCnd.DateTimeStartFrom, "t.start_time", " >= ");
            historyResult.AddSqlCndTime(ref strCnd, queryCnd.DateTimeStartTo, "t.start_time", " <= ");
            //where部分
            if (strCnd.Length > 0)
            {
                sql += " where ";
                sql += strCnd;
            }
            // The outer select sorts newest first and breaks ties by type, device, unit, channel
            // and then highest test id. The limit therefore keeps the newest rows of this table.
            sql = "select * from (" + sql + ")b ";
            sql += " order by start_time desc,dev_type asc, dev_id asc,unit_id asc,chl_id asc,test_id desc";
            //limit
            if (nLimit >= 0)
            {
                sql += " limit " + nLimit.ToString();
            }
            return sql;
        }

        /// <summary>
        /// 将输入的数字转换为sql中使用的整数
        /// </summary>
        private static string ToSqlInt(string value)
        {
            // Any text that is not an int becomes 0, so only an integer literal is joined into the
            // SQL. Callers check for blank text before calling.
            int nValue = 0;
            int.TryParse(value, out nValue);
            return nValue.ToString();
        }

        /// <summary>
        /// 记录到时间降序资料表datatable
        /// </summary>
        /// <param name="dgv"></param>
        public void StartTimeSort(DataSet dgv, Client client)
        {
            // Sorts the merged rows by start_time, newest first, and deletes from the end of the
            // sorted view until at most LimitCount rows remain, since each server was queried
            // against the full limit. Walking downward keeps the indices of rows not yet visited
            // stable. Example: 150 rows with a limit of 100 delete indices 149 down to 100. The
            // result then goes to OnEndSelect.
            try
            {
                if (dgv != null && dgv.Tables.Count > 0)
                {
                    DataView dataView = dgv.Tables[0].DefaultView;
                    dataView.Sort = "start_time desc";
                    int nLimit = -1;
                    // The limit is read again from the condition window, not from the query
                    // condition, so a value changed after the query started is the one used here.
                    if (!string.IsNullOrWhiteSpace(_cndWnd.LimitCount))
                    {
                        nLimit = int.Parse(_cndWnd.LimitCount);
                    }
                    for (int i = dgv.Tables[0].DefaultView.Count - 1; i > 0; i--)//i递减
                    {
                        if (nLimit < 0 || i < nLimit)
                        {
                            break;
                        }
                        dataView[i].Delete();
                    }
                }
                OnEndSelect(dgv, client);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 查询操作完成的处理
        /// </summary>
        /// <param name="dgv">查询的结果</param>
        private void OnEndSelect(DataSet dgv, Client client)
        {
            // Runs on the worker thread. Invoke blocks it until UpdateListView has finished on the
            // UI thread. If the form is disposed or has no handle, nothing is marshalled.
            try
            {
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    UpdateListDelegate delUpdate;
                    delUpdate = new UpdateListDelegate(UpdateListView);
                    this.Invoke(delUpdate, dgv, client);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        //更新查询结果到列表中
        private void UpdateListView(object obj, object objClient)
        {
            //列表内容
            DataSet dgv = obj as DataSet;
            // When a result arrives, GetDevFrom groups it, rebuilds the tree and returns the rows
            // of the first tree entry, and these become the grid's rows. RowCount goes to 0 first,
            // so the existing rows are removed and rebuilt even when the count is unchanged. A
            // null or table-less result leaves the previous rows in place.
            if (dgv != null && dgv.Tables.Count > 0)
            {
                if (dgv.Tables.Count > 0)
                {
                    _dataSource = GetDevFrom(dgv.Tables[0]);
                    dataGridViewX1.RowCount = 0;
                    dataGridViewX1.RowCount = _dataSource.DefaultView.Count;
                    _client = objClient as Client;
                }
                else
                {
                    _dataSource = new DataTable();
                    dataGridViewX1.RowCount = 0;
                }
            }
            // Cleared whatever the result, so a new query or a delete can start.
            _isSelecting = false;
            HideProgress();
        }
        /// <summary>
        /// 隐藏进度条
        /// </summary>
        private void HideProgress()
        {
            ProgressSelect.Visible = false;
            ProgressSelect.IsRunning = false;
            Refresh();
        }

        /// <summary>
        /// Virtual-mode supplier: grid column i reads DataTable column i of view row e.RowIndex,
        /// which relies on the select list order in GetSql. The serial number comes from the row
        /// index, not from the table, so it stays 1 to n after a tree node narrows the rows.
        /// DateTime values are shown to the second. A cell outside the table's range is left empty.
        /// </summary>
        private void dataGridViewX1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < _dataSource.DefaultView.Count && e.ColumnIndex < _dataSource.Columns.Count)
                {
                    if (e.ColumnIndex == this.colIndex.Index)
                    {
                        e.Value = e.RowIndex + 1;
                    }
                    else if (_dataSource.DefaultView[e.RowIndex][e.ColumnIndex] is DateTime)
                    {
                        e.Value = ((DateTime)_dataSource.DefaultView[e.RowIndex][e.ColumnIndex]).ToString("yyyy-MM-dd HH:mm:ss");//datagridview显示时间日期精确到秒yyyy-MM-dd HH:mm:ss
                    }
                    else
                    {
                        e.Value = _dataSource.DefaultView[e.RowIndex][e.ColumnIndex].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Converts each selected grid row to a Channel through historyResult.GetChl, in
        /// SelectedRows order.
        /// </summary>
        private List<Channel> LookForSelectedChl()
        {
            List<Channel> lisChls = new List<Channel>();
            foreach (DataGridViewRow row in dataGridViewX1.SelectedRows)
            {
                lisChls.Add(historyResult.GetChl(row));
            }
            return lisChls;
        }

        /// <summary>
        /// Brings an open download window to the front. Otherwise it shows the window and restores
        /// it if it was minimized.
        /// </summary>
        private void ShowDownLoadWnd()
        {
            if (_downLoadWnd.Visible)
            {
                _downLoadWnd.Activate();
                return;
            }
            else
            {
                _downLoadWnd.Show();
            }
            if (_downLoadWnd.WindowState == FormWindowState.Minimized)
            {
                _downLoadWnd.WindowState = FormWindowState.Normal;
            }
        }

        #endregion

        #region 右键菜单
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            //正在操作时无菜单
            if (_isDeleting || _isSelecting)
            {
                // While a query or a delete runs, the menu does not open at all.
                e.Cancel = true;
                return;
            }
            //查看通道数据，查看通道信息，只能一个通道操作
            if (dataGridViewX1.SelectedRows.Count == 1)
            {
                // Channel data and channel info need exactly one selected row. With none or
                // several selected, they are disabled and given a selection-count tooltip.
                bool bAllow = Allow(UserManager.type.ViewHisData);
                SetPopedom(StripMenuItemData, bAllow);
                bAllow = Allow(UserManager.type.ViewChlInfo);
                SetPopedom(StripMenuItemChlInfo, bAllow);
            }
            else
            {
                StripMenuItemData.Enabled = false;
                StripMenuItemData.ToolTipText = Common.Resource.Resource.selectChlCountErr;
                StripMenuItemChlInfo.Enabled = false;
                StripMenuItemChlInfo.ToolTipText = Common.Resource.Resource.selectChlCountErr;
            }
            //至少1个通道
            if (dataGridViewX1.SelectedRows.Count >= 1)
            {
                // Export, report, delete and compare items need at least one row. Each is then
                // enabled by its user right through Allow.
                bool bAllow = Allow(UserManager.type.ExportHisData);
                SetPopedom(StripMenuItemSaveAsNda, bAllow);
                SetPopedom(StripMenuItemSaveAsExcel, bAllow);
                SetPopedom(MenuItemExport, bAllow);
                SetPopedom(MenuItemRss, bAllow);
                SetPopedom(MenuItemDCIR, bAllow);
                SetPopedom(dGReportToolStripMenuItem, bAllow);
                SetPopedom(bCOReportToolStripMenuItem, bAllow);
                SetPopedom(StripMenuItemCustomReport, bAllow);
                SetPopedom(StripMenuItemGeneralReport, bAllow);
                SetPopedom(StripMenuItemLayerReport, bAllow);
                SetPopedom(StripMenuItemHuaChengReport, bAllow);
                SetPopedom(StripMenuItemSimReport, bAllow);
                SetPopedom(StripMenuItemCycleReport, bAllow);//循环报表的权限

                bAllow = Allow(UserManager.type.DelHisData);
                SetPopedom(MenuItemDelete, bAllow);
                bAllow = Allow(UserManager.type.CurveCompare);
                SetPopedom(MenuItemCurveCompare, bAllow);
            }
            else
            {
                StripMenuItemSaveAsNda.Enabled = false;
                StripMenuItemSaveAsNda.ToolTipText = Common.Resource.Resource.selectChlNull;
                StripMenuItemSaveAsExcel.Enabled = false;
                StripMenuItemSaveAsExcel.ToolTipText = Common.Resource.Resource.selectChlNull;
                MenuItemDelete.Enabled = false;
                MenuItemDelete.ToolTipText = Common.Resource.Resource.selectChlNull;
                MenuItemExport.Enabled = false;
                MenuItemExport.ToolTipText = Common.Resource.Resource.selectChlNull;
                MenuItemRss.Enabled = false;
                MenuItemRss.ToolTipText = Common.Resource.Resource.selectChlNull;
                MenuItemDCIR.Enabled = false;
                MenuItemDCIR.ToolTipText = Common.Resource.Resource.selectChlNull;
                MenuItemCurveCompare.Enabled = false;
                MenuItemCurveCompare.ToolTipText = Common.Resource.Resource.selectChlNull;
                StripMenuItemCustomReport.Enabled = false;
                StripMenuItemCustomReport.ToolTipText = Common.Resource.Resource.selectChlNull;
                StripMenuItemGeneralReport.Enabled = false;
                StripMenuItemGeneralReport.ToolTipText = Common.Resource.Resource.selectChlNull;
                StripMenuItemLayerReport.Enabled = false;
                StripMenuItemLayerReport.ToolTipText = Common.Resource.Resource.selectChlNull;
                StripMenuItemHuaChengReport.Enabled = false;
                StripMenuItemHuaChengReport.ToolTipText = Common.Resource.Resource.selectChlNull;
                StripMenuItemSimReport.Enabled = false;
                StripMenuItemSimReport.ToolTipText = Common.Resource.Resource.selectChlNull;
                StripMenuItemCycleReport.Enabled = false;
                StripMenuItemCycleReport.ToolTipText = Common.Resource.Resource.selectChlNull;
            }

            // Visibility is set after enabling, from ListDisplayRightMenu. The delete item has no
            // entry here; only the block below controls it.
            SetVisible(MenuItemExport, SysConfigParam.RightMenuType.导出Export);
            SetVisible(MenuItemRss, SysConfigParam.RightMenuType.rss报告);
            SetVisible(MenuItemDCIR, SysConfigParam.RightMenuType.DCIR报告);
            SetVisible(MenuItemCurveCompare, SysConfigParam.RightMenuType.通道对比);
            SetVisible(bCOReportToolStripMenuItem, SysConfigParam.RightMenuType.BCOReport);
            SetVisible(dGReportToolStripMenuItem, SysConfigParam.RightMenuType.多通道自定义报表);
            SetVisible(StripMenuItemCustomReport, SysConfigParam.RightMenuType.自定义报表);
            SetVisible(StripMenuItemGeneralReport, SysConfigParam.RightMenuType.常规Log);
            SetVisible(StripMenuItemLayerReport, SysConfigParam.RightMenuType.分层报表);
            SetVisible(StripMenuItemHuaChengReport, SysConfigParam.RightMenuType.化成报表);
            SetVisible(StripMenuItemSimReport, SysConfigParam.RightMenuType.工况模拟);
            SetVisible(StripMenuItemCycleReport, SysConfigParam.RightMenuType.循环log);
            if (_client != _cndWnd.Client || _client.SvrIP != "127.0.0.1")
            {
                MenuItemDelete.Visible = false;
                MenuItemExport.Visible = false;
                MenuItemRss.Visible = false;
                MenuItemDCIR.Visible = false;
                MenuItemCurveCompare.Visible = false;
                dGReportToolStripMenuItem.Visible = false;
                bCOReportToolStripMenuItem.Visible = false;
            }
            else
            {
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.PA)
                {
                    MenuItemDelete.Visible = false;
                }
                else
                {
                    MenuItemDelete.Visible = true;
                }

            }
        }

        private void SetPopedom(ToolStripMenuItem menuItem, bool bAllow)
        {
            // Clears the tooltip when the right is granted, so a no-right tooltip from an earlier
            // opening does not stay.
            menuItem.Enabled = bAllow;
            if (!bAllow)
            {
                menuItem.ToolTipText = Common.Resource.Resource.noPopedom;
            }
            else
            {
                menuItem.ToolTipText = string.Empty;
            }
        }

        private void SetVisible(ToolStripMenuItem menuItem, SysConfigParam.RightMenuType t)
        {
            // An item is visible only when the configured right-menu list contains its type.
            if (_sysConfig.sysSet.ListDisplayRightMenu.Contains(t))
            {
                menuItem.Visible = true;
            }
            else
            {
                menuItem.Visible = false;
            }
        }

        /// <summary>
        /// 指定管理员和权限能否执行操作
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        private bool Allow(UserManager.type t)
        {
            // Denies every right when there is no condition window or client, or when the client
            // is disconnected or not logged in. Otherwise UserManager decides from the user
            // group's admin flag and rights.
            if (_cndWnd == null || _client == null || !_client.Connected || !_client.IsUserLogin)
            {
                return false;
            }
            return UserManager.Allow(_client.UserGroup.IsAdmin, _client.UserGroup.Popedom, t);
        }

        //通道曲线
        private void ChlCurve()
        {

            // Hosts a new CurverComper form inside pnlCuren, replacing any previous one. TopLevel
            // must be false before a Form can be added as a child control. It receives a Channel
            // for every row now in _dataSource.
            CurverComper cur = new CurverComper(true);
            cur.TopLevel = false;
            pnlCuren.Controls.Clear();
            pnlCuren.Controls.Add(cur);
            cur.Dock = System.Windows.Forms.DockStyle.Fill;
            cur.SysConfig = _sysConfig;
            cur.ListChl = GetFixCureData();
            cur.Show();
        }

        private List<Channel> GetFixCureData()
        {
            // Builds Channels from _dataSource by grid column index, so it depends on the same
            // column order as the grid.
            List<Channel> lisChls = new List<Channel>();
            for (int i = 0; i < _dataSource.DefaultView.Count; i++)
            {
                Channel chl = new Channel();
                // dev_type is parsed as a double and cast to byte because MySQL's / returns a
                // decimal: dev_uid 270013 gives 27.0013, and the cast truncates that to 27.
                chl.DevType = (DevType.type)(byte)Double.Parse(_dataSource.DefaultView[i][dev_type.Index].ToString());
                chl.DevID = UInt16.Parse(_dataSource.DefaultView[i][dev_id.Index].ToString());
                // For BTS_PRO and above, the flat channel number is rebuilt from the unit and
                // channel that ResetResultString split out: unit 2, channel 5 gives 13, and UnitID
                // keeps its default.
                if (chl.DevType >= DevType.type.BTS_PRO)
                {
                    byte UnitID1 = byte.Parse(_dataSource.DefaultView[i][unit_id.Index].ToString());
                    int ChlID1 = int.Parse(_dataSource.DefaultView[i][chl_id.Index].ToString());
                    chl.ChlID = ((UnitID1 - 1) * 8) + ChlID1;
                }
                else
                {
                    chl.UnitID = byte.Parse(_dataSource.DefaultView[i][unit_id.Index].ToString());
                    chl.ChlID = int.Parse(_dataSource.DefaultView[i][chl_id.Index].ToString());
                }
                chl.TestID = uint.Parse(_dataSource.DefaultView[i][test_id.Index].ToString());
                chl.SvrIP = _dataSource.DefaultView[i][ser_ip.Index].ToString();
                chl.Barcode = _dataSource.DefaultView[i][barcode.Index].ToString();
                lisChls.Add(chl);
            }
            return lisChls;
        }


        //树形图获取数据

        private DataTable GetDevFrom(DataTable dataSource)
        {
            // Groups the rows by device id into fixtures, rebuilds the tree from the groups, and
            // returns the rows of the first from_name in the first group; this is what the grid
            // shows after a query. On an exception it logs and returns the last table it built.
            DataTable dataTable = new DataTable();
            try
            {
                dicdata = new Dictionary<int, DataTable>();
                _client.LookForAllDev(DevType.type.BTS);
                // Takes the distinct dev_id values. The rows of each device are copied into their
                // own table, keyed by fixture number.
                DataTable fromNames = dataSource.DefaultView.ToTable(true, "dev_id");
                string strFrom = string.Empty;
                int nFixNo = 0;
                for (int i = 0; i < fromNames.DefaultView.Count; i++)
                {
                    UInt16 nDevID = UInt16.Parse(fromNames.DefaultView[i]["dev_id"].ToString());
                    DataRow[] foundRows;
                    foundRows = dataSource.Select(string.Format("dev_id = '{0}'", nDevID));
                    // The fixture number is the device's offset plus one. When two devices map to
                    // the same number, the later device replaces the earlier group.
                    nFixNo = GetFixInDev(nDevID) + 1;
                    if (foundRows != null && foundRows.Count() != 0)
                    {
                        dataTable = foundRows.CopyToDataTable<DataRow>();
                        if (!dicdata.ContainsKey(nFixNo))
                        {
                            dicdata.Add(nFixNo, dataTable);
                        }
                        else
                        {
                            dicdata[nFixNo] = dataTable;
                        }
                    }
                }
                strFrom = SetTree(dicdata);
                if (dicdata != null && dicdata.Count > 0)
                {
                    dataTable = dicdata.Values.FirstOrDefault().Select(string.Format("from_name = '{0}'", strFrom)).CopyToDataTable<DataRow>();
                }
                return dataTable;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetDevFrom()" + ex.ToString());
                return dataTable;
            }
        }

        private int GetFixInDev(UInt16 sDevID)
        {
            // With OneZwjSomeFix, each device owns FixCountEachDev consecutive fixtures: device 3
            // with 4 fixtures per device gives offset 8, which GetDevFrom labels fixture 9.
            // Otherwise the config's GetFixID supplies the mapping.
            int nFixOffset = 0;
            if (_config.OneZwjSomeFix)
            {
                nFixOffset = (sDevID - 1) * _config.FixCountEachDev;
            }
            else
            {
                nFixOffset = _config.GetFixID(sDevID);
            }
            return nFixOffset;
        }

        /// <summary>
        /// Builds one parent node per fixture, labelled with its key and the number of distinct
        /// from_name children. Each child node's text ends with the OK, NG or --- verdict from
        /// GetTestResult in parentheses. Returns the first from_name visited, or an empty string on
        /// error. The double-click handler parses both texts, so their format must stay in step
        /// with it.
        /// </summary>
        private string SetTree(Dictionary<int, DataTable> dicdata)
        {
            try
            {
                treeViewDevFrom.Nodes.Clear();
                DataTable dataTable = new DataTable();
                bool bFirst = true;
                string query = string.Empty;
                string tip = string.Empty;
                foreach (var item in dicdata)
                {
                    System.Windows.Forms.TreeNode node = new System.Windows.Forms.TreeNode();
                    dataTable = item.Value.DefaultView.ToTable(true, "from_name");
                    for (int j = 0; j < dataTable.DefaultView.Count; j++)
                    {
                        System.Windows.Forms.TreeNode nodeFrom = new System.Windows.Forms.TreeNode();
                        if (bFirst)
                        {
                            query = dataTable.DefaultView[j]["from_name"].ToString();
                            bFirst = false;
                        }
                        tip = GetTestResult(item.Value, dataTable.DefaultView[j]["from_name"].ToString());
                        nodeFrom.Text = dataTable.DefaultView[j]["from_name"].ToString() + string.Format("({0})", tip);
                        node.Nodes.Add(nodeFrom);
                    }

                    node.Text = string.Format("夹具{0}-({1}炉)", item.Key.ToString(), node.Nodes.Count);
                    treeViewDevFrom.Nodes.Add(node);
                    // Expanding index 0 on each pass only ever opens the first fixture.
                    treeViewDevFrom.Nodes[0].Expand();
                }
                return query;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("SetTree()" + ex.ToString());
                return "";
            }
        }

        /// <summary>
        /// A from_name is OK only when every row's result equals the number in txtResultOK, and NG
        /// otherwise. It is --- when the first row's result is blank, no row matches, or a parse
        /// fails. Example with OK value 1: results 1, 1, 1 give OK; results 1, 0 give NG. Verdicts
        /// are computed when the tree is built, so a changed OK value relabels nothing until the
        /// next query.
        /// </summary>
        private string GetTestResult(DataTable data, string strFrom)
        {
            try
            {
                DataTable dataTable = new DataTable();
                int nOK = int.Parse(txtResultOK.Text);
                List<int> nResult = new List<int>();
                DataRow[] foundRows;
                foundRows = data.Select(string.Format("from_name = '{0}'", strFrom));
                if (foundRows != null && foundRows.Count() != 0)
                {
                    dataTable = foundRows.CopyToDataTable<DataRow>();
                    if (!string.IsNullOrWhiteSpace(dataTable.Rows[0]["result"].ToString()))
                    {
                        // Field<int> throws if a later row's result is null, and the catch turns
                        // that into ---.
                        nResult = dataTable.AsEnumerable().Select(d => d.Field<int>("result")).ToList();

                    }
                }
                if (nResult == null || nResult.Count == 0)
                {
                    return "---";
                }
                if (nResult.Where(p => p == nOK).Count() == nResult.Count)
                {
                    return "OK";
                }
                else
                {
                    return "NG";
                }
            }
            catch (Exception)
            {
                return "---";
            }
        }

        private void treeViewDevFrom_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                // Only child nodes act. The fixture number is the parent text after the
                // Resource.fixture prefix, up to '-'. The from_name and the verdict are the child
                // text before and after its first '(', which assumes the from_name holds no '(' of
                // its own. A failed fixture parse leaves 0, and a missing dicdata key throws into
                // the catch.
                if (e.Node.Parent == null)
                {
                    return;
                }
                UInt16 fixId = 0;
                DataTable dataTable = new DataTable();
                string strFixId = e.Node.Parent.Text.Substring(Common.Resource.Resource.fixture.Length);
                UInt16.TryParse(strFixId.Split('-')[0], out fixId);
                string strFrom = e.Node.Text.Split('(')[0];
                string strTestResult = e.Node.Text.Split('(')[1];
                DataRow[] foundRows;
                foundRows = dicdata[fixId].Select(string.Format("from_name = '{0}'", strFrom));
                if (foundRows != null && foundRows.Count() != 0)
                {
                    // If nothing matches, _dataSource keeps its previous rows.
                    _dataSource = foundRows.CopyToDataTable<DataRow>();
                }
                dataGridViewX1.RowCount = 0;
                dataGridViewX1.RowCount = _dataSource.DefaultView.Count;
                ChlCurve();//工况曲线
                ProgressSelectPic();//进度条
                // A --- verdict clears the tile panel instead of drawing tiles.
                if (strTestResult.Contains("---"))
                {
                    InitializeVideo(0);
                }
                else
                {
                    InitializeVideo(_dataSource.DefaultView.Count);//可视化图形

                }
                HideProgressPic();
            }
            catch (Exception ex)
            {
                LogFile.LogErr("treeViewDevFrom_NodeMouseClick()" + ex.ToString());
            }
        }

        private bool InitializeVideo(int videoNum)
        {
            // Lays out one 94-pixel tile per row of _dataSource in MainPanel. videoNum only
            // chooses the layout and the empty case, which clears the panel and returns false.
            if (videoNum == 0)
            {
                MainPanel.Controls.Clear();
                return false;
            }

            // Up to 15 tiles form one row of left-docked tiles, one column each. 16 or more use 16
            // columns of top-docked tiles that wrap to new rows. Example: with 20 tiles, tile 17
            // (i = 16) goes to column 0, row 1.
            int nCount = videoNum / 16;
            int xCount = videoNum;
            DockStyle dockStyle = DockStyle.Left;
            if (nCount > 0)
            {
                dockStyle = DockStyle.Top;
                xCount = 16;
            }
            //计算出方块的大小;
            int nSize = 94;
            //创建控件显示的区域;
            MainPanel.Controls.Clear();
            MainPanel.RowCount = 2;
            MainPanel.ColumnCount = xCount;
            MainPanel.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;
            MainPanel.Refresh();
            // Only the styles already in the collections become fixed at 94 pixels; setting
            // ColumnCount adds no styles.
            for (int i = 0; i < MainPanel.ColumnStyles.Count; i++)
            {
                MainPanel.ColumnStyles[i].SizeType = SizeType.Absolute;
                MainPanel.ColumnStyles[i].Width = nSize;
            }
            for (int i = 0; i < MainPanel.RowStyles.Count; i++)
            {
                MainPanel.RowStyles[i].SizeType = SizeType.Absolute;
                MainPanel.RowStyles[i].Height = nSize;
            }
            //根据用户录入的条数自动创建相应的对象;
            for (int i = 0; i < _dataSource.DefaultView.Count; i++)
            {
                ResultGrap ctrlOne = new ResultGrap();
                ctrlOne.Name = "userStatus" + i.ToString();
                ctrlOne.Height = ctrlOne.Width = nSize;
                ctrlOne.Margin = ctrlOne.Padding = new Padding(0);
                ctrlOne.Dock = dockStyle;
                // Compared as text with the box content, so a result matches only when its digits
                // are written the same way.
                if (_dataSource.DefaultView[i][result.Index].ToString() == txtResultOK.Text)
                {
                    ctrlOne.BackgroundImage = imageList1.Images[0];
                }
                else
                {
                    ctrlOne.BackgroundImage = imageList1.Images[1];
                }
                ctrlOne.Subscript = (i + 1).ToString();
                ctrlOne.Chl = historyResult.GetChl(_dataSource.DefaultView[i]);
                // Each tile carries its own Channel, and a click opens that channel's data through
                // btnChl_Click.
                ctrlOne.myEven_click += new ResultGrap.MyDelegate(btnChl_Click);
                MainPanel.Controls.Add(ctrlOne, i % xCount, i / xCount);
            }

            return true;
        }

        private void btnChl_Click(object sender, EventArgs e)
        {
            ResultGrap ctrlOne = (ResultGrap)sender;
            try
            {
                Channel chl = ctrlOne.Chl;//得到data
                bool bAllowMirera = false;
                if (chl.DevType >= DevType.type.BTS_PRO)
                {
                    bAllowMirera = true;
                }
                else if (_sysConfig.sysSet.UseBTSDAEx)
                {
                    if (_client.SvrIP == "127.0.0.1")
                    {
                        bAllowMirera = true;
                    }
                    else if (_client.AllowDownloadNdc)
                    {
                        bAllowMirera = true;
                    }
                }
                if (bAllowMirera)
                {
                    if (_client.SvrIP != "127.0.0.1" && !_client.AllowDownloadNdc)
                    {
                        return;
                    }
                    if (chl.SvrIP == "127.0.0.1")
                    {
                        HistoryResult.ViewDataBTSDAEx(_sysConfig, chl.SvrIP, chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID, this.ProductVersion);
                    }
                    else
                    {
                        _downLoadWnd.AddSaveAsNdaxTask(chl, "", "", false, true, SystemDA.ExportType.自动);
                        ShowDownLoadWnd();
                    }
                    return;
                }

                if (_sysConfig.sysSet.UseBTSDAEx)
                {
                    if (chl.SvrIP == "127.0.0.1" || chl.DevType >= DevType.type.BTS_PRO)
                    {
                        HistoryResult.ViewDataBTSDAEx(_sysConfig, chl.SvrIP, chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID, this.ProductVersion);
                        return;
                    }
                }
                // Every other case queues a normal download task that opens the file when
                // finished. The device remark is looked up by a server_type_device key.
                DownloadTaskItem item = new DownloadTaskItem();
                item.SvrIP = chl.SvrIP;
                item.DeviceType = chl.DevType;
                item.DevID = chl.DevID;
                item.UnitID = chl.UnitID;
                item.ChlID = chl.ChlID;
                item.TestID = chl.TestID;
                item.OpenWhenFinished = true;

                string key = string.Format("{0}_{1}_{2}", item.SvrIP, item.DeviceType, item.DevID);
                if (_sysConfig.DicDevRemark.ContainsKey(key))
                {
                    item.DevRemark = _sysConfig.DicDevRemark[key];
                }
                _downLoadWnd.AddTask(item);
                ShowDownLoadWnd();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 显示进度条
        /// </summary>
        private void ProgressSelectPic()
        {
            // BringToFront keeps the indicator above MainPanel, which shares panlPicture. Refresh
            // paints it before the double-click handler does its work on the UI thread.
            ProgressPic.BringToFront();
            ProgressPic.Visible = true;
            ProgressPic.IsRunning = true;
            ProgressPic.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Dot;
            ProgressPic.ProgressTextVisible = false;
            Refresh();
        }
        /// <summary>
        /// 隐藏进度条
        /// </summary>
        private void HideProgressPic()
        {
            ProgressPic.Visible = false;
            ProgressPic.IsRunning = false;
            Refresh();
        }

        #region 右键菜单

        private void StripMenuItemData_Click(object sender, EventArgs e)
        {
            try
            {
                // Follows the same decision as btnChl_Click, for the single selected row. The menu
                // already disables this item unless exactly one row is selected, and this check
                // repeats that rule.
                if (dataGridViewX1.SelectedRows.Count != 1)
                {
                    return;
                }
                DataGridViewRow row = dataGridViewX1.SelectedRows[0];
                Common.Channel chl =  historyResult.GetChl(row);
                bool bAllowMirera = false;
                if (chl.DevType >= DevType.type.BTS_PRO)
                {
                    bAllowMirera = true;
                }
                else if (_sysConfig.sysSet.UseBTSDAEx)
                {
                    if (_client.SvrIP == "127.0.0.1")
                    {
                        bAllowMirera = true;
                    }
                    else if (_client.AllowDownloadNdc)
                    {
                        bAllowMirera = true;
                    }
                }
                if (bAllowMirera)
                {
                    if (_client.SvrIP != "127.0.0.1" && !_client.AllowDownloadNdc)
                    {
                        return;
                    }
                    if (chl.SvrIP == "127.0.0.1")
                    {
                        HistoryResult.ViewDataBTSDAEx(_sysConfig, chl.SvrIP, chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID,this.ProductVersion);
                    }
                    else
                    {
                        _downLoadWnd.AddSaveAsNdaxTask(chl, "", "", false, true, SystemDA.ExportType.自动);
                        ShowDownLoadWnd();
                    }
                    return;
                }

                if (_sysConfig.sysSet.UseBTSDAEx)
                {
                    if (chl.SvrIP == "127.0.0.1" || chl.DevType >= DevType.type.BTS_PRO)
                    {
                        HistoryResult.ViewDataBTSDAEx(_sysConfig, chl.SvrIP, chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID,this.ProductVersion);
                        return;
                    }
                }
                DownloadTaskItem item = new DownloadTaskItem();
                item.SvrIP = chl.SvrIP;
                item.DeviceType = chl.DevType;
                item.DevID = chl.DevID;
                item.UnitID = chl.UnitID;
                item.ChlID = chl.ChlID;
                item.TestID = chl.TestID;
                item.OpenWhenFinished = true;

                string key = string.Format("{0}_{1}_{2}", item.SvrIP, item.DeviceType, item.DevID);
                if (_sysConfig.DicDevRemark.ContainsKey(key))
                {
                    item.DevRemark = _sysConfig.DicDevRemark[key];
                }
                _downLoadWnd.AddTask(item);
                ShowDownLoadWnd();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        private void StripMenuItemChlInfo_Click(object sender, EventArgs e)
        {
            historyResult.ItemChlInfo(dataGridViewX1.SelectedRows);
        }
        #endregion

        //通道对比
        private void MenuItemCurveCompare_Click(object sender, EventArgs e)
        {
            // Compares the curves of every selected row through ChlViewRightMenu, using the client
            // the rows came from.
            try
            {
                List<Channel> listChl = LookForSelectedChl();
                ChlViewRightMenu.OnMenuCurveCompare(_sysConfig, _client, listChl, false);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("MenuItemCurveCompare_Click {0}", ex.ToString()));
            }
        }
        #region 报表
        private void MenuItemExport_Click(object sender, EventArgs e)
        {
            try
            {
                // Builds one LgExport task per selected row, with the channel written as
                // device_unit_channel and the record range 1 to Int32.MaxValue. It then opens
                // LgExportWnd modally against the server of the condition window's client.
                LgExportWnd lgExportWnd = new LgExportWnd();
                List<LgExport.TaskParam> selectChlIDs = new List<LgExport.TaskParam>();
                int from = 1;
                int to = Int32.MaxValue;
                foreach (DataGridViewRow row in dataGridViewX1.SelectedRows)
                {
                    Channel chl =historyResult.GetChl(row);
                    LgExport.TaskParam param = new LgExport.TaskParam();
                    param.DeviceType = chl.DevType;
                    param.Chl = string.Format("{0}_{1}_{2}", chl.DevID, chl.UnitID, chl.ChlID);
                    param.TestName = "";
                    param.From = from.ToString();
                    param.To = to.ToString();
                    param.TestID = chl.TestID;
                    selectChlIDs.Add(param);
                }
                lgExportWnd.SysConfig = _sysConfig;
                lgExportWnd.WndConfig.Load();
                lgExportWnd.SvrIP = _cndWnd.Client.SvrIP;
                lgExportWnd.SetTask(selectChlIDs, from, to, 1);
                lgExportWnd.IsShowDialog = true;
                lgExportWnd.ShowDialog();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("MenuItemExport_Click {0}", ex.ToString()));
            }
        }

        private void MenuItemRss_Click(object sender, EventArgs e)
        {
            try
            {
                List<Channel> listChl = LookForSelectedChl();
                ChlViewRightMenu.OnMenuRss(_sysConfig, _client, listChl, "", true);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("MenuItemRss_Click {0}", ex.ToString()));
            }
        }


        private void MenuItemDCIR_Click(object sender, EventArgs e)
        {
            try
            {
                List<Channel> listChl = LookForSelectedChl();
                ChlViewRightMenu.OnMenuDCIR(_sysConfig, _client, listChl, false);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("MenuItemDCIR_Click {0}", ex.ToString()));
            }
        }

        private void dGReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Passes every selected row as a Channel to a modal GFReport bound to the
                // condition window's client.
                GFReport wnd = new GFReport(_cndWnd.Client);
                wnd.SysConfig = _sysConfig;
                List<Channel> listChl = new List<Channel>();
                foreach (DataGridViewRow row in dataGridViewX1.SelectedRows)
                {
                    listChl.Add(historyResult.GetChl(row));
                }
                wnd.SetTask(listChl, false);
                wnd.ShowDialog();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("MenuItemExport_Click {0}", ex.ToString()));
            }
        }
        private void bCOReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Builds the same task list as MenuItemExport_Click, but with the range starting
                // at 0, and binds the report to the condition window's client.
                BCOReport bcoReport = new BCOReport();
                List<LgExport.TaskParam> selectChlIDs = new List<LgExport.TaskParam>();
                int from = 0;
                int to = Int32.MaxValue;
                foreach (DataGridViewRow row in dataGridViewX1.SelectedRows)
                {
                    Channel chl = historyResult.GetChl(row);
                    LgExport.TaskParam param = new LgExport.TaskParam();
                    param.DeviceType = chl.DevType;
                    param.Chl = string.Format("{0}_{1}_{2}", chl.DevID, chl.UnitID, chl.ChlID);
                    param.TestName = "";
                    param.From = from.ToString();
                    param.To = to.ToString();
                    param.TestID = chl.TestID;
                    selectChlIDs.Add(param);
                }
                bcoReport.client = _cndWnd.Client;
                bcoReport.SvrIP = _cndWnd.Client.SvrIP;
                bcoReport.SetTask(selectChlIDs, from, to);
                bcoReport.ShowDialog();

            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("MenuItemExport_Click {0}", ex.ToString()));
            }
        }

        private void StripMenuItemCycleReport_Click(object sender, EventArgs e)
        {
            ExportExcel(SystemDA.ExportType.循环报表);
        }

        private void ExportExcel(SystemDA.ExportType exportType)
        {
            // Shared path for the report items: with no selection it does nothing; otherwise it
            // passes the selected channels and the report type to
            // ChlViewRightMenu.OnMenuSaveAsReport.
            if (dataGridViewX1.SelectedRows.Count == 0)
            {
                return;
            }
            List<Channel> listChl = new List<Channel>();
            foreach (DataGridViewRow row in dataGridViewX1.SelectedRows)
            {
                listChl.Add(historyResult.GetChl(row));
            }
            ChlViewRightMenu.OnMenuSaveAsReport(_sysConfig, _client, listChl, _downLoadWnd, this.ProductVersion.ToString(), exportType, true);
        }

        #endregion
        #region 删除
        //删除之前先检查删除权限，同时输密码登陆
        private void MenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Refuses while a query or a delete runs. It then asks the user to confirm with a
                // password and the DelHisData right; only an OK result continues, and the
                // confirmed name is kept for the action log.
                if (_isSelecting)
                {
                    return;
                }
                if (_isDeleting)
                {
                    return;
                }
                UserLogin wndLogin = new UserLogin(_client, Common.StrChg.ByteToStr(_client.UserInfo.User, true), UserLogin.type.CheckPwd, _sysConfig);
                wndLogin.PopedomTypeList.Add(UserManager.type.DelHisData);
                wndLogin.UserName = _client.UserInfo.UserStr;
                if (wndLogin.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                _delUserName = wndLogin.UserName;
                DataGridViewSelectedRowCollection delRows = dataGridViewX1.SelectedRows;
                // Each selected grid index is paired with its view row now, on the UI thread, and
                // sorted ascending. The worker deletes in that order, and the index is used later
                // to remove the row from the view.
                List<Tuple<int, DataRowView>> delRowIndexs = new List<Tuple<int, DataRowView>>();
                foreach (DataGridViewRow row in delRows)
                {
                    delRowIndexs.Add(new Tuple<int, DataRowView>(row.Index, _dataSource.DefaultView[row.Index]));
                }

                var sortedDelRows = delRowIndexs.OrderBy(table => table.Item1);//从小到大排序

                ShowProgress(true);
                _thread = new Thread(new ParameterizedThreadStart(DoDelete));
                _thread.IsBackground = true;
                _thread.Start(sortedDelRows.ToList());
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        //删除操作
        private void DoDelete(object objDelRows)
        {
            // Worker that deletes the rows on the server one at a time; a failure records its
            // error code and the loop moves on. Successful indices and errors go to OnEndDelete in
            // finally, so rows already deleted leave the grid even after an exception or an abort.
            List<string> _errList = new List<string>();
            List<int> _listDelRowIndex = new List<int>();//要删除的行

            try
            {
                // Cleared in UpdateListViewEndDelete once the grid has been updated.
                _isDeleting = true;
                List<Tuple<int, DataRowView>> delRowRange = objDelRows as List<Tuple<int, DataRowView>>;
                int nProgress = 0;
                List<Channel> delChls = new List<Channel>();
                foreach (Tuple<int, DataRowView> rowData in delRowRange)
                {
                    Channel chl = historyResult.GetChl(rowData.Item2);
                    // Barcode and Remark carry the row's test id and start time. delChls goes to
                    // LogAction after the loop.
                    chl.Barcode = chl.TestID.ToString();
                    chl.Remark = rowData.Item2[start_time.Index].ToString();
                    string strErrCode = string.Empty;
                    if (HistoryResult.DeleteSingleHisData(_client.SvrVersion, _client.SvrIP, chl, ref strErrCode))
                    {
                        delChls.Add(chl);

                        _listDelRowIndex.Add(rowData.Item1);
                    }
                    else
                    {
                        _errList.Add(strErrCode);
                    }
                    // Integer percent after each row: 3 rows report 33, 66 and 100.
                    Progress(((++nProgress) * 100) / delRowRange.Count);
                }
                LogAction.WriteLine(LogAction.LogType.删除历史数据, _delUserName, " ", delChls);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            finally
            {
                OnEndDelete(_listDelRowIndex, _errList);
            }
        }

        /// <summary>
        /// Marshals to the UI thread and waits for UpdateListViewEndDelete. It is skipped if the
        /// form is disposed or has no handle.
        /// </summary>
        private void OnEndDelete(List<int> listDelRowIndex, List<string> listErrCode)
        {
            try
            {
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    UpdateListDelegate delUpdate;
                    delUpdate = new UpdateListDelegate(UpdateListViewEndDelete);
                    this.Invoke(delUpdate, listDelRowIndex, listErrCode);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void UpdateListViewEndDelete(object obj1, object obj2)
        {
            //列表内容
            try
            {
                List<int> listDelRowIndex = obj1 as List<int>;
                List<string> listErr = obj2 as List<string>;
                // Deleting from the highest index down keeps lower indices valid: with 2 and 5,
                // removing 5 first leaves row 2 where it was.
                foreach (int i in listDelRowIndex.OrderByDescending(table => table))
                {
                    _dataSource.DefaultView.Delete(i);
                }
                dataGridViewX1.RowCount = _dataSource.DefaultView.Count;
                // Failures are listed together in a TipRange window, with its Timer set to 3600 *
                // 1000.
                if (listErr.Count > 0)
                {
                    TipRange tipRange = new TipRange();
                    tipRange.ListTip.AddRange(listErr);
                    tipRange.Timer = 3600 * 1000;
                    tipRange.Show();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            _isDeleting = false;
            HideProgress();
        }

        /// <summary>
        /// 同步更新进度条
        /// </summary>
        /// <param name="nProgress">进度大小</param>
        private void Progress(int nProgress)
        {
            // Called from the delete worker. Invoke waits while UpdateProgress sets the value on
            // the UI thread.
            try
            {
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    ProgressDelegate delProgress;
                    delProgress = new ProgressDelegate(UpdateProgress);
                    this.Invoke(delProgress, nProgress);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void UpdateProgress(int iProgress)
        {
            try
            {
                // Clamps the value to 0 through 100 before it reaches the progress control.
                if (iProgress > 100)
                {
                    iProgress = 100;
                }
                else if (iProgress < 0)
                {
                    iProgress = 0;
                }
                ProgressSelect.Value = iProgress;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #endregion
        #region 另存为
        private void StripMenuItemSaveAsNda_Click(object sender, EventArgs e)
        {
            try
            {
                OnMenuSaveAs(false);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void StripMenuItemSaveAsExcel_Click(object sender, EventArgs e)
        {
            OnMenuSaveAs(true);
        }

        private void OnMenuSaveAs(bool bExcel)
        {
            // bExcel picks Excel over NDA. With no selection nothing happens; otherwise the
            // selected channels go to ChlViewRightMenu.OnMenuSaveAs.
            if (dataGridViewX1.SelectedRows.Count == 0)
            {
                return;
            }
            List<Channel> listChl = new List<Channel>();
            foreach (DataGridViewRow row in dataGridViewX1.SelectedRows)
            {
                Channel chl = historyResult.GetChl(row);
                listChl.Add(chl);
            }
            ChlViewRightMenu.OnMenuSaveAs(_sysConfig, _client, listChl, _downLoadWnd, this.ProductVersion.ToString(), bExcel, true);
        }

        private void StripMenuItemCustomReport_Click(object sender, EventArgs e)
        {
            ExportExcel(SystemDA.ExportType.自定义报表);
        }

        private void StripMenuItemGeneralReport_Click(object sender, EventArgs e)
        {
            ExportExcel(SystemDA.ExportType.常规报表);
        }

        private void StripMenuItemLayerReport_Click(object sender, EventArgs e)
        {
            ExportExcel(SystemDA.ExportType.分层报表);
        }

        private void StripMenuItemHuaChengReport_Click(object sender, EventArgs e)
        {
            ExportExcel(SystemDA.ExportType.化成报表);
        }

        private void StripMenuItemSimReport_Click(object sender, EventArgs e)
        {
            ExportExcel(SystemDA.ExportType.工况模拟报表);
        }
        #endregion

        #endregion


        private void MenuItemCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Aborts the running query or delete thread. An aborted query still reaches
                // StartTimeSort through its finally block, and an aborted delete still reaches
                // OnEndDelete with the rows deleted so far.
                if (_thread != null && _thread.IsAlive)
                {
                    _thread.Abort();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Stores the OK value in Config and saves it under configFileName. Tree verdicts and
            // tiles already built are not recomputed.
            Config.nResultOk = int.Parse(txtResultOK.Text);
            AutoLine.AutoLineSysConfig.SaveConfig(Config, configFileName);
        }

        private void HistoryResultFix_Load(object sender, EventArgs e)
        {
            // Index 0 of imageList1 is the OK image and index 1 the NG image, the same indices
            // InitializeVideo uses for tiles. The OK value comes from Config, so Config must be
            // set before the form loads.
            piBoxOK.Image = imageList1.Images[0];
            picBoxNG.Image = imageList1.Images[1];
            txtResultOK.Text = Config.nResultOk.ToString();
        }
    }
}
