/*
 * Shows the results of a history-test search in a virtual-mode grid and runs the right-click
 * actions on the selected rows. BeginSelect copies the search fields from the condition window
 * into a QueryCondition. It then starts DoSelect on a background thread, which builds SQL per
 * server with GetSql and merges the returned tables. StartTimeSort trims the merged rows to the
 * count limit, and UpdateListView then shows them on the UI thread. Deletion uses the same path:
 * MenuItemDelete_Click starts DoDelete, which calls DeleteSingleHisData for each row and hands the
 * deleted indices to UpdateListViewEndDelete. The _isSelecting and _isDeleting flags stop a query
 * and a delete from overlapping, and both share the single _thread field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using MySql.Data.MySqlClient;
using Common;
using Network;
using System.Runtime.InteropServices;
using System.IO;
using System.ComponentModel;
using CommonCtrl;

namespace BTS
{
    /// <summary>
    /// 历史查询结果
    /// </summary>
    public class HistoryResult : Form
    {
        /// <summary>
        /// Configuration read throughout the form: start mode, which right-click menus are shown,
        /// the external-viewer switch and device remarks.
        /// </summary>
        public SysConfigParam SysConfig
        {
            get { return _sysConfig; }
            set { _sysConfig = value; }
        }
        SysConfigParam _sysConfig = new SysConfigParam();

        /// <summary>
        /// Table behind the virtual grid. CellValueNeeded reads cells from its DefaultView by row
        /// and column index, and deletions remove rows from that same view.
        /// </summary>
        DataTable _dataSource = new DataTable();

        DownLoad.DownLoadWnd _downLoadWnd;
        /// <summary>
        /// Download window that receives file download and export tasks. It must be set before any
        /// data view or save-as action reaches _downLoadWnd.
        /// </summary>
        public DownLoad.DownLoadWnd DownloadWnd
        {
            set { _downLoadWnd = value; }
        }

        /// <summary>
        /// Window that holds the search fields and the connected client. BeginSelect, Allow, the
        /// menu-opening handler and the report handlers all read from it.
        /// </summary>
        HistoryCondition _cndWnd;
        public HistoryCondition CndWnd
        {
            get { return _cndWnd; }
            set { _cndWnd = value; }
        }

        /// <summary>
        /// Only one of these flags is set at a time. A query will not start while a delete runs, a
        /// delete will not start while a query runs, and the context menu is cancelled while either
        /// is set.
        /// </summary>
        bool _isSelecting;
        bool _isDeleting;
        /// <summary>
        /// Holds the most recently started worker, which may be a query or a delete. Dispose and
        /// the Cancel menu abort whichever one is stored here.
        /// </summary>
        Thread _thread;
        SysConfigParam.Language_Tpye _language;

        /// <summary>
        /// Client whose results are on screen, set by DoSelect and UpdateListView. The menu-opening
        /// handler compares it with the condition window's current client and hides server-side
        /// actions when they differ.
        /// </summary>
        public Client _client;

        /// <summary>
        /// Apply the initial language straight away so column headers and menu texts come from the
        /// resource strings rather than the designer defaults.
        /// </summary>
        public HistoryResult()
        {
            InitializeComponent();
            RefreshLanguage(_language);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="language"></param>
        public void RefreshLanguage(SysConfigParam.Language_Tpye language)
        {
            // Stored so BeginSelect can apply the same language to each new worker thread.
            _language = language;

            colIndex.HeaderText = Common.Resource.Resource.index;
            dev_id.HeaderText = Common.Resource.Resource.devID;
            unit_id.HeaderText = Common.Resource.Resource.unitID;
            chl_id.HeaderText = Common.Resource.Resource.chlID;
            start_time.HeaderText = Common.Resource.Resource.StartTime;
            end_time.HeaderText = Common.Resource.Resource.endTime;
            max_seq_id.HeaderText = Common.Resource.Resource.recordCount;

            test_name.HeaderText = Common.Resource.Resource.batterySn;
            barcode.HeaderText = Common.Resource.Resource.barcode;
            creator.HeaderText = Common.Resource.Resource.creator;
            info.HeaderText = Common.Resource.Resource.remark;
            StripMenuItemData.Text = Common.Resource.Resource.ViewData;
            StripMenuItemChlInfo.Text = Common.Resource.Resource.ChlInfo;
            StripMenuItemSaveAs.Text = Common.Resource.Resource.SaveAs;
            StripMenuItemSaveAsNda.Text = Common.Resource.Resource.SaveAsNda;
            StripMenuItemSaveAsExcel.Text = Common.Resource.Resource.SaveAsExcel;
            MenuItemExport.Text = Common.Resource.Resource.exportReport;
            MenuItemDelete.Text = Common.Resource.Resource.delete;
            MenuItemCurveCompare.Text = Common.Resource.Resource.curveCompare;
            ser_ip.HeaderText = Common.Resource.Resource.svrIP;
            dGReportToolStripMenuItem.Text = Common.Resource.Resource.GFReport;
            bCOReportToolStripMenuItem.Text = Common.Resource.Resource.BCOReport;
            StripMenuItemCustomReport.Text = Common.Resource.Resource.customRpt;
            StripMenuItemGeneralReport.Text = Common.Resource.Resource.exportGeneral;
            StripMenuItemLayerReport.Text = Common.Resource.Resource.layerRpt;
            StripMenuItemHuaChengReport.Text = Common.Resource.Resource.exportForm;
            StripMenuItemSimReport.Text = Common.Resource.Resource.exportSim;
            StripMenuItemCycleReport.Text = Common.Resource.Resource.cycleReport;

            // Sets the UI culture of the worker thread so the resource strings it reads, such as
            // log or error text, use the chosen language. This only has an effect when a thread
            // exists, which is why BeginSelect calls this method after creating the thread.
            if (_thread != null)
            {
                switch (language)
                {
                    case SysConfigParam.Language_Tpye.CHS:
                        _thread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("zh-CN");
                        break;
                    case SysConfigParam.Language_Tpye.EN:
                        _thread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("en");
                        break;
                    case SysConfigParam.Language_Tpye.CHT:
                        _thread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("zh-TW");
                        break;
                    case SysConfigParam.Language_Tpye.KOR:
                        _thread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("ko");
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// The server-IP column is shown only in union mode, where one search can cover several
        /// servers.
        /// </summary>
        public void SetServerShow(Common.SystemSet.StartMode startmode)
        {
            if (startmode == Common.SystemSet.StartMode.SYSTEM_START_MODE_UNION)
            {
                this.ser_ip.Visible = true;
            }
            else
            {
                this.ser_ip.Visible = false; ;
            }

        }

        /// <summary>
        /// Aborts a running query or delete worker when the form is disposed, so the worker does
        /// not later Invoke onto a form that no longer exists.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                if (_thread != null && _thread.IsAlive)
                {
                    _thread.Abort();
                    _thread = null;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 点击查询按钮事件
        /// </summary>
        public void Query()
        {
            // Public entry point for the condition window's query button; all guards and the
            // thread start are in BeginSelect.
            BeginSelect();
        }

        /// <summary>
        /// Used with Invoke to hand worker results to the UI thread. Both arguments are passed as
        /// object and cast back in the target method.
        /// </summary>
        delegate void UpdateListDelegate(object obj1, object obj2);

        /// <summary>
        /// With text visible, the donut style starts at 0 so delete progress can be shown as a
        /// percentage. Without text, the spinning dot style is used for a query, whose length is
        /// unknown.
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
        /// <summary>
        /// Refresh repaints the grid area that the progress control was covering.
        /// </summary>
        private void HideProgress()
        {
            ProgressSelect.Visible = false;
            ProgressSelect.IsRunning = false;
            this.Refresh();
        }

        /// <summary>
        /// Runs on the UI thread. It returns silently when there is no condition window or client,
        /// or when a query or delete is already running.
        /// </summary>
        private void BeginSelect()
        {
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
            // Set before the worker starts. UpdateListView clears it on the UI thread, and that
            // path is reached even when the query throws, because DoSelect's finally calls
            // StartTimeSort.
            _isSelecting = true;
            ShowProgress(false);

            // All search fields are copied here on the UI thread so the worker never reads
            // controls of the condition window.
            QueryCondition queryCnd = new QueryCondition();
            queryCnd.DevType = _cndWnd.DeviceType;
            queryCnd.DevID = _cndWnd.DevID;
            queryCnd.UnitID = _cndWnd.UnitID;
            queryCnd.ChlID = _cndWnd.ChlID;
            queryCnd.SN = _cndWnd.SN;
            queryCnd.Creator = _cndWnd.Creator;
            queryCnd.Remark = _cndWnd.Remark;
            queryCnd.Barcode = _cndWnd.Barcode;
            queryCnd.CountLimit = _cndWnd.LimitCount;
            queryCnd.Client = _cndWnd.Client;
            queryCnd.DateTimeStartFrom = _cndWnd.StartTime;
            queryCnd.DateTimeStartTo = _cndWnd.EndTime;

            // In union mode, the value "allip" expands to every server in the condition window's
            // list. Any other value queries only that one server. Outside union mode, only the
            // client's own server is queried.
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.SYSTEM_START_MODE_UNION)
            {
                queryCnd.ServerIP = _cndWnd.SreverIP;

                if (_cndWnd.SreverIP == "allip")
                {
                    foreach (string p in _cndWnd.SreverIPlist)
                    {
                        queryCnd.SreverIPlist.Add(p);
                    }
                }
                else
                {
                    queryCnd.SreverIPlist.Add(queryCnd.ServerIP);
                }

            }
            else
            {
                queryCnd.ServerIP = _cndWnd.Client.SvrIP;
                queryCnd.SreverIPlist.Add(queryCnd.ServerIP);
            }

            // The thread is created first, then RefreshLanguage sets its UI culture, and only then
            // is it started, because a culture must be set before the thread begins running.
            _thread = new Thread(DoSelect);
            RefreshLanguage(_language);
            _thread.IsBackground = true;
            _thread.Start(queryCnd);
        }

        /// <summary>
        /// 点击查询按钮事件 执行历史查询
        /// </summary>
        /// <param name="obj">查询条件</param>
        private void DoSelect(object obj)
        {
            // Rows from every server and table are merged into this DataSet. It is created before
            // the try block so the finally block can always pass it, even if empty, to
            // StartTimeSort, which ends the query on the UI thread.
            DataSet dgv = new DataSet();
            Client client = null;
            try
            {
                QueryCondition queryCnd = obj as QueryCondition;
                if (queryCnd == null)
                {
                    return;
                }

                // -1 means no limit. It stays -1 when CountLimit is blank. Non-numeric text makes
                // int.Parse throw, and the catch below then logs the error and an empty result is
                // shown.
                int nCountLimit = -1;
                client = queryCnd.Client;

                // Servers are queried one after another on this single worker thread. The "allip"
                // entry is skipped because it names no server.
                foreach (string ip in queryCnd.SreverIPlist)
                {
                    if (ip != "allip")
                    {
                        // The server version decides the schema. From ServerVersion_300 on,
                        // history is spread across tables whose names carry a suffix from
                        // GetAllTableName. Older servers get a single empty suffix, so the inner
                        // loop runs exactly once against the plain h_test join.
                        Common.Version.ServerVersion svrVer = Common.MySql.GetSvrVersion(ip);

                        List<string> listTableNameAll = new List<string>();
                        if (svrVer >= Common.Version.ServerVersion.ServerVersion_300)
                        {
                            listTableNameAll = Common.MySql.GetAllTableName(ip);
                        }
                        else
                        {
                            listTableNameAll.Add("");
                        }

                        if (!String.IsNullOrWhiteSpace(queryCnd.CountLimit))
                        {
                            nCountLimit = int.Parse(queryCnd.CountLimit);
                        }
                        // The remaining row budget for this server. It is reset to the full limit
                        // for each server, so each server can return up to the limit, and
                        // StartTimeSort trims the merged total later.
                        int nLimit = nCountLimit;

                        // When this is cleared, the current table is still queried and the loop
                        // ends before the next one.
                        bool bNextTableName = true;
                        // 单实例没有分表结构 确定循环一次 多实例服务器存在分表表名结构 遍历表名是否存在数据
                        foreach (string strTableName in listTableNameAll)
                        {
                            if (!bNextTableName)
                            {
                                break;
                            }
                            // 结束时间在分表结构表名时间之前退出循环
                            if (queryCnd.DateTimeStartFrom != DateTime.MinValue && !String.IsNullOrWhiteSpace(strTableName))
                            {
                                // The first eight characters of a table suffix are read as year,
                                // month and day. For example, a suffix starting "20200315" gives
                                // 15 March 2020. If that date is earlier than DateTimeStartFrom,
                                // this table is the last one searched.
                                int year = Int32.Parse(strTableName.Substring(0, 4));
                                int month = Int32.Parse(strTableName.Substring(4, 2));
                                int day = Int32.Parse(strTableName.Substring(6, 2));
                                if ((new DateTime(year, month, day) - queryCnd.DateTimeStartFrom).TotalDays < 0)
                                {
                                    bNextTableName = false;
                                }
                            }


                            DataSet tmp = new DataSet();

                            // Each table gets its own query, limited to the budget still left for
                            // this server.
                            string Sql = GetSql(ip, queryCnd, svrVer, strTableName, nLimit);
                            tmp = Common.MySqlHelper.GetDataSet(ip, Sql);

                            Setserveripaddress(tmp, ip);//设置服务器名称
                            // The first result becomes the DataSet itself. Later results are
                            // merged into it, and columns missing from the first schema are
                            // ignored rather than added.
                            if (dgv.Tables.Count == 0)
                            {
                                dgv = tmp;
                            }
                            else
                            {
                                dgv.Merge(tmp, false, MissingSchemaAction.Ignore);
                            }

                            // Stop as soon as the merged total, across all servers so far, reaches
                            // the limit.
                            if (nCountLimit >= 0 && dgv.Tables[0].DefaultView.Count >= nCountLimit)
                            {
                                break;
                            }

                            // Subtract what this table returned from the server's budget. For
                            // example, with a limit of 100 and 60 rows from the first table, the
                            // next table is queried with a limit of 40.
                            if (nCountLimit >= 0)
                            {
                                nLimit -= tmp.Tables[0].DefaultView.Count;
                                if (nLimit <= 0)
                                {
                                    break;
                                }
                            }
                        }


                    }
                }

                // Stored before ResetResultString because that method reads _client.SvrVersion to
                // decode text columns.
                _client = client;

                // Rewrites display values in place: row numbers, decoded text and unit/channel
                // split. This runs before sorting, so the colIndex values stored here are not what
                // the grid shows; CellValueNeeded numbers rows itself.
                ResetResultString(dgv);
            }
            catch (ThreadAbortException)
            {
                // Raised when Dispose or the Cancel menu aborts this thread. The finally block
                // still runs, so the UI is reset with whatever rows were collected.
                LogFile.GetInstance().WriteLine(Common.Log.Leaver.Client, "退出历史查询线程");
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
            finally
            {
                // Runs on every path, including abort and error, so _isSelecting is always cleared
                // and the progress indicator always hidden.
                StartTimeSort(dgv, client);
            }
        }

        /// <summary>
        /// Builds one SELECT for one server and table. The column list and order match the grid's
        /// columns, because CellValueNeeded and GetChl read values by grid column index. Before
        /// ServerVersion_300, it joins h_test with test_note and barcode_history. From
        /// ServerVersion_300 on, it reads only the suffixed h_test table. colIndex and ser_ip come
        /// back as constants and are overwritten after the query.
        /// </summary>
        private string GetSql(string strSvrIP, QueryCondition queryCnd, Common.Version.ServerVersion svrVer, string strTableName, int nLimit)
        {
            string Sql;
            if (svrVer < Common.Version.ServerVersion.ServerVersion_300)
            {
                // In the select list, dev_uid is split so that dev_uid % 10000 gives dev_id and
                // dev_uid / 10000 gives dev_type. For example, 270012 gives device 12 of type 27.
                Sql = "select 1 as colIndex,'ip' as ser_ip,(t.dev_uid % 10000) as dev_id,t.unit_id as unit_id,t.chl_id as chl_id,t.start_time as start_time,t.end_time as end_time,t.rec_num as max_seq_id,n.batch_no as test_name,";
                Sql += " b.battery_code as barocde,";
                Sql += "n.creator as creator,n.info as info,1 as result,t.test_id as test_id,(t.dev_uid / 10000) as dev_type from h_test as t,test_note as n ";
                Sql += ",barcode_history as b ";
            }
            else
            {
                // The suffixed table already holds batch_no, barcode, creator and info, so no join
                // is needed.
                Sql = "select 1 as colIndex,'ip' as ser_ip,(t.dev_uid % 10000) as dev_id,t.unit_id as unit_id,t.chl_id as chl_id,t.start_time as start_time,t.end_time as end_time,t.rec_num as max_seq_id,t.batch_no as test_name,";
                Sql += " t.battery_code as barocde,";
                Sql += "t.creator as creator,t.info as info,1 as result,t.test_id as test_id,(t.dev_uid / 10000) as dev_type from h_test" + strTableName + " as t ";
            }
            string cnd = "";

            // Device filter. Type plus ID gives one exact dev_uid from MakeDevUid. An ID alone
            // matches that ID on every type through the % 10000 part. A type alone matches dev_uid
            // strictly between MakeDevUid(type, 0) and MakeDevUid(type + 1, 0). A DevID that is
            // not a number becomes 0 in the first branch but makes int.Parse throw in the second.
            if (queryCnd.DevType != 0 && !String.IsNullOrWhiteSpace(queryCnd.DevID))
            {
                int nDevId = 0;
                int.TryParse(queryCnd.DevID, out nDevId);
                uint nDevUid = ValueValidate.MakeDevUid(queryCnd.DevType, nDevId);
                cnd += " t.dev_uid = " + nDevUid.ToString();
            }
            else if (!String.IsNullOrWhiteSpace(queryCnd.DevID))
            {
                cnd += " t.dev_uid % 10000 = " + int.Parse(queryCnd.DevID).ToString();
            }
            else if (queryCnd.DevType != 0)
            {
                cnd += " t.dev_uid > " + ValueValidate.MakeDevUid(queryCnd.DevType, 0).ToString()
                    + " and t.dev_uid < " + ValueValidate.MakeDevUid((byte)(queryCnd.DevType + 1), 0).ToString();
            }
            //单元号、通道号
            if (queryCnd.DevType == 0)
            {
                // With no type chosen, the filter must cover both channel layouts. Dev_uid above
                // 270000, meaning type 27 and up, stores a flat chl_id of (unit - 1) * 8 +
                // channel. Lower dev_uids store unit_id and chl_id separately. The two layouts are
                // joined by OR.
                if (!String.IsNullOrWhiteSpace(queryCnd.UnitID) && !String.IsNullOrWhiteSpace(queryCnd.ChlID))
                {
                    if (cnd.Length > 0)
                    {
                        cnd += " and ";
                    }
                    cnd += "(";
                    // Example: unit 3, channel 3 gives a flat chl_id of 2 * 8 + 3 = 19.
                    cnd += "( t.dev_uid > 270000 and t.chl_id = " + (((int.Parse(queryCnd.UnitID) - 1) * 8) + int.Parse(queryCnd.ChlID)).ToString() + ")";
                    cnd += " or (t.dev_uid < 270000 and t.unit_id = " + int.Parse(queryCnd.UnitID).ToString() + " and t.chl_id = " + int.Parse(queryCnd.ChlID).ToString() + ")";
                    cnd += ")";
                }
                else if (!String.IsNullOrWhiteSpace(queryCnd.UnitID))
                {
                    if (cnd.Length > 0)
                    {
                        cnd += " and ";
                    }
                    cnd += "(";
                    // Recovers the unit from a flat chl_id. For example, chl_id 19 gives 18 / 8 +
                    // 1 = 3 using integer division.
                    cnd += "( t.dev_uid > 270000 and (t.chl_id - 1) / 8 + 1 = " + int.Parse(queryCnd.UnitID).ToString() + ")";
                    cnd += " or (t.dev_uid < 270000 and t.unit_id = " + int.Parse(queryCnd.UnitID).ToString() + ")";
                    cnd += ")";
                }
                else if (!String.IsNullOrWhiteSpace(queryCnd.ChlID))
                {
                    if (cnd.Length > 0)
                    {
                        cnd += " and ";
                    }
                    cnd += "(";
                    // Recovers the channel within its unit. For example, chl_id 19 gives 18 % 8 +
                    // 1 = 3.
                    cnd += "( t.dev_uid > 270000 and (t.chl_id - 1) % 8 + 1 = " + int.Parse(queryCnd.ChlID).ToString() + ")";
                    cnd += " or (t.dev_uid < 270000 and t.chl_id = " + int.Parse(queryCnd.ChlID).ToString() + ")";
                    cnd += ")";
                }
            }
            else
            {
                // When a type is chosen, only one layout applies. Types below 27 compare unit_id
                // and chl_id directly, while types 27 and up use the flat-number formulas.
                if (queryCnd.DevType < 27)
                {
                    AddSqlCndInt(ref cnd, queryCnd.UnitID, "t.unit_id");
                    AddSqlCndInt(ref cnd, queryCnd.ChlID, "t.chl_id");
                }
                else
                {
                    // Same flat mapping as in the no-type case, but without the dev_uid range
                    // test, because the device filter above already fixes the type.
                    if (!String.IsNullOrWhiteSpace(queryCnd.UnitID) && !String.IsNullOrWhiteSpace(queryCnd.ChlID))
                    {
                        if (cnd.Length > 0)
                        {
                            cnd += " and ";
                        }
                        cnd += " t.chl_id = " + (((int.Parse(queryCnd.UnitID) - 1) * 8) + int.Parse(queryCnd.ChlID)).ToString();
                    }
                    else if (!String.IsNullOrWhiteSpace(queryCnd.UnitID))
                    {
                        if (cnd.Length > 0)
                        {
                            cnd += " and ";
                        }
                        cnd += " (t.chl_id - 1) / 8 + 1 = " + int.Parse(queryCnd.UnitID).ToString();
                    }
                    else if (!String.IsNullOrWhiteSpace(queryCnd.ChlID))
                    {
                        if (cnd.Length > 0)
                        {
                            cnd += " and ";
                        }
                        cnd += " (t.chl_id - 1) % 8 + 1 = " + int.Parse(queryCnd.ChlID).ToString();
                    }
                }
            }
            //备注、操作者

            AddSqlCndCharEncoding(ref cnd, queryCnd.SN, "batch_no", svrVer);
            // Text filters are substring LIKE matches, and the search text is escaped by ChgSymbol
            // first. Barcode gets no version-dependent encoding.
            AddSqlCndCharEncoding(ref cnd, queryCnd.Creator, "creator", svrVer);
            AddSqlCndCharEncoding(ref cnd, queryCnd.Remark, "info", svrVer);
            AddSqlCndChar(ref cnd, queryCnd.Barcode, "battery_code");
            //开始时间之前/开始时间之后
            AddSqlCndTime(ref cnd, queryCnd.DateTimeStartFrom, "t.start_time", " >= ");
            // The start-time range is inclusive on both ends. An unset bound, MinValue or
            // MaxValue, adds nothing.
            AddSqlCndTime(ref cnd, queryCnd.DateTimeStartTo, "t.start_time", " <= ");
            if (cnd.Length > 0)
            {
                Sql += " where ";
                Sql += cnd;
            }


            // Join conditions for the older schema go after the user filters, with "and" or
            // "where" chosen by whether any filter was written.
            if (svrVer < Common.Version.ServerVersion.ServerVersion_300)
            {
                if (cnd.Length > 0)
                {
                    Sql += " and ";
                }
                else
                {
                    Sql += " where ";
                }
                Sql += " t.dev_uid = n.dev_uid" + " and t.unit_id = n.unit_id " + " and t.chl_id = n.chl_id" + " and t.test_id = n.test_id";
                Sql += " and t.dev_uid = b.dev_uid" + " and t.unit_id = b.unit_id " + " and t.chl_id = b.chl_id" + " and t.test_id = b.test_id";
                Sql += " ORDER BY n.update_time DESC ";
            }

            // Wrapping the query in a subquery lets the sort and limit work on the result aliases.
            // For older servers it also lets GROUP BY collapse the duplicate rows that the
            // test_note and barcode_history joins can produce, down to one row per test.
            Sql = "select * from (" + Sql + ")b ";
            if (svrVer < Common.Version.ServerVersion.ServerVersion_300)
            {
                Sql += " group by dev_type,dev_id,unit_id,chl_id,test_id ";
            }

            // Newest start first; ties are ordered by device, unit and channel, with the highest
            // test_id first.
            Sql += " order by start_time desc,dev_type asc, dev_id asc,unit_id asc,chl_id asc,test_id desc";

            // A negative limit means no LIMIT clause, so every matching row is returned.
            if (nLimit >= 0)
            {
                Sql += " limit " + nLimit.ToString();
            }
            return Sql;
        }
        /// <summary>
        /// 设置服务器名称
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="serverip"></param>
        public void Setserveripaddress(DataSet dgv, String serverip)
        {
            // Writes the queried server into every row, so each row can later be turned back into
            // a Channel aimed at the server it came from. This assumes the DataSet has at least
            // one table.
            if (dgv != null)
            {
                for (int i = 0; i < dgv.Tables[0].DefaultView.Count; i++)
                {
                    dgv.Tables[0].DefaultView[i]["ser_ip"] = serverip;
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread before the rows are shown. It fills row numbers, decodes text
        /// columns for the server version, strips the info text with SplitInfoGetBarCodeSrc, and
        /// normalises barcodes.
        /// </summary>
        public void ResetResultString(DataSet dgv)
        {
            if (dgv.Tables.Count <= 0)
            {
                return;
            }
            for (int i = 0; i < dgv.Tables[0].DefaultView.Count; i++)
            {
                // Rows are edited through the DefaultView, the same view that StartTimeSort and
                // the grid use later.
                DataView table = dgv.Tables[0].DefaultView;
                table[i]["colIndex"] = i + 1;
                table[i]["test_name"] = table[i]["test_name"] as string;
                // Creator, info and test_name are decoded with Utf8ToUnicode according to the
                // connected client's server version. This is the reverse of the encoding
                // AddSqlCndCharEncoding applies to the search text.
                table[i]["creator"] = Common.MySql.Utf8ToUnicode(table[i]["creator"] as string, _client.SvrVersion);
                string strInfo = Common.MySql.Utf8ToUnicode(table[i]["info"] as string, _client.SvrVersion);
                table[i]["info"] = BTSDALib.ViewChlInfo.SplitInfoGetBarCodeSrc(strInfo);
                table[i]["test_name"] = Common.MySql.Utf8ToUnicode(table[i]["test_name"] as string, _client.SvrVersion);
                table[i]["barocde"] = Common.StrChg.ChangeBarcode(table[i]["barocde"] as string);
                int DevType = Common.Sql.ParseInt32(table, i, "dev_type");
                // For types 27 and up, the flat chl_id is split into unit and channel for display.
                // For example, 19 becomes unit 3, channel 3. GetChl joins them back into the flat
                // number.
                if (DevType >= 27)
                {
                    int nChlId = Common.Sql.ParseInt32(table, i, "chl_id");
                    table[i]["unit_id"] = (nChlId - 1) / 8 + 1;
                    table[i]["chl_id"] = (nChlId - 1) % 8 + 1;
                }
            }
        }

        /// <summary>
        /// 结束开始时间排序
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="client"></param>
        public void StartTimeSort(DataSet dgv, Client client)
        {
            // Runs last in DoSelect, whether the query succeeded, failed or was aborted. Its catch
            // makes sure OnEndSelect is still reached when any step before it succeeds.
            try
            {
                if (dgv != null && dgv.Tables.Count > 0)
                {
                    DataView view = dgv.Tables[0].DefaultView;
                    // Sorting the view reorders the merged rows from all servers and tables into
                    // one newest-first list before trimming.
                    view.Sort = "start_time desc";

                    int nLimit;
                    // The limit is read again from the condition window. Blank or non-numeric text
                    // gives -1, and then nothing is trimmed.
                    if (!int.TryParse(_cndWnd.LimitCount, out nLimit))
                    {
                        nLimit = -1;
                    }

                    // Deletes rows from the end of the sorted view until only the first nLimit
                    // rows are left. For example, with a limit of 100 and 150 merged rows, indices
                    // 149 down to 100 are removed. The loop stops at index 1, so a limit of 0
                    // still keeps the first row.
                    for (int i = dgv.Tables[0].DefaultView.Count - 1; i > 0; i--)
                    {
                        if (nLimit < 0 || i < nLimit)
                        {
                            break;
                        }

                        view[i].Delete();

                    }
                }

                // Hands the rows to the UI thread even when the DataSet is empty, because that is
                // where _isSelecting is reset.
                OnEndSelect(dgv, client);
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }

        }

        private void OnEndSelect(DataSet dgv, Client client)
        {
            try
            {
                // Skipped if the form is gone. In that case _isSelecting stays set, but the form
                // is no longer usable anyway.
                if (!IsDisposed && IsHandleCreated)
                {
                    UpdateListDelegate dele = new UpdateListDelegate(UpdateListView);
                    // Invoke blocks this worker until UpdateListView has finished on the UI
                    // thread.
                    this.Invoke(dele, dgv, client);
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }
        /// <summary>
        /// Runs on the UI thread. In virtual mode the grid keeps no values, so setting RowCount to
        /// 0 and then to the new count makes it request every visible cell again from _dataSource.
        /// </summary>
        private void UpdateListView(object obj, object objClient)
        {
            DataSet dgv = obj as DataSet;
            if (dgv != null && dgv.Tables.Count > 0)
            {
                if (dgv.Tables.Count > 0)
                {
                    _dataSource = dgv.Tables[0];
                    this.dataGridViewX1.RowCount = 0;
                    this.dataGridViewX1.RowCount = _dataSource.DefaultView.Count;
                    _client = objClient as Client;
                }
                else
                {
                    _dataSource = new DataTable();
                    this.dataGridViewX1.RowCount = 0;
                }
            }
            // Always cleared, even when no table came back, so the next query can start.
            _isSelecting = false;

            HideProgress();
        }

        /// <summary>
        /// 把整数添加到查询条件
        /// </summary>
        /// <param name="strCnd"></param>
        /// <param name="strValue"></param>
        /// <param name="strKey"></param>
        public void AddSqlCndInt(ref string strCnd, string strValue, string strKey)
        {
            // A blank value adds nothing. Any other value must parse as an int, or int.Parse
            // throws into the caller's catch. Each condition after the first is joined with "and".
            if (!String.IsNullOrWhiteSpace(strValue))
            {
                if (strCnd.Length > 0)
                {
                    strCnd += " and ";
                }
                strCnd += " " + strKey + " = " + int.Parse(strValue).ToString();
            }
        }
        /// <summary>
        /// 把字符串添加到查询条件
        /// </summary>
        /// <param name="strCnd"></param>
        /// <param name="strValue"></param>
        /// <param name="strKey"></param>
        public void AddSqlCndChar(ref string strCnd, string strValue, string strKey)
        {
            if (!String.IsNullOrWhiteSpace(strValue))
            {
                if (strCnd.Length > 0)
                {
                    strCnd += " and ";
                }
                // Wraps the escaped value in % so the column matches it anywhere in the text.
                strCnd += " " + strKey + " like '%" + Common.StrChg.ChgSymbol(strValue) + "%'";
            }
        }

        /// <summary>
        /// 把字符串添加到查询条件 并判断服务器版本
        /// </summary>
        /// <param name="strCnd"></param>
        /// <param name="strValue"></param>
        /// <param name="strKey"></param>
        /// <param name="svrVer"></param>
        public void AddSqlCndCharEncoding(ref string strCnd, string strValue, string strKey, Common.Version.ServerVersion svrVer)
        {

            // Works like AddSqlCndChar, except that servers older than ServerVersion_300 get the
            // search text converted with UnicodeToUtf8Str, so it matches how ResetResultString
            // decodes those columns.
            if (!String.IsNullOrWhiteSpace(strValue))
            {
                if (strCnd.Length > 0)
                {
                    strCnd += " and ";
                }
                if (svrVer >= Common.Version.ServerVersion.ServerVersion_300)
                {
                    strCnd += " " + strKey + " like '%" + Common.StrChg.ChgSymbol(strValue) + "%'";
                }
                else
                {
                    strCnd += " " + strKey + " like '%" + Common.StrChg.UnicodeToUtf8Str(Common.StrChg.ChgSymbol(strValue)) + "%'";
                }

            }
        }

        /// <summary>
        /// 把时间格式的字符串添加到查询条件
        /// </summary>
        /// <param name="strCnd"></param>
        /// <param name="dateTime"></param>
        /// <param name="strKey"></param>
        /// <param name="strCompare"></param>
        public void AddSqlCndTime(ref string strCnd, DateTime dateTime, string strKey, string strCompare)
        {
            // DateTime.MinValue and MaxValue both mean the bound is not set. A QueryCondition left
            // at its default DateTime is therefore ignored.
            if (dateTime != DateTime.MaxValue && dateTime != DateTime.MinValue)
            {
                if (strCnd.Length > 0)
                {
                    strCnd += " and ";
                }
                // Written as yyyy-MM-dd HH:mm:ss with zero padding. For example, 5 March 2020 at
                // 09:07:03 becomes '2020-03-05 09:07:03'.
                string sTime = dateTime.Year.ToString() + "-" + dateTime.Month.ToString("D2") + "-" + dateTime.Day.ToString("D2") + " " +
                    dateTime.Hour.ToString("D2") + ":" + dateTime.Minute.ToString("D2") + ":" + dateTime.Second.ToString("D2");
                strCnd += " " + strKey + " " + strCompare + " '" + sTime + "'";
            }
        }

        /// <summary>
        /// Supplies each cell of the virtual grid on demand. It depends on the grid columns being
        /// in the same order as the SQL select list, because the grid column index is used directly
        /// as the DataView column index.
        /// </summary>
        private void dataGridViewX1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // The grid can ask for rows while _dataSource is being replaced or trimmed, so
                // out-of-range requests are ignored.
                if (e.RowIndex < _dataSource.DefaultView.Count
                    && e.ColumnIndex < _dataSource.Columns.Count)
                {
                    // The number column is always the display position plus one, so it stays
                    // continuous after sorting and deletes.
                    if (e.ColumnIndex == colIndex.Index)
                    {
                        e.Value = e.RowIndex + 1;
                    }
                    else
                    {
                        // Dates are formatted to the second. Other values, including DBNull, use
                        // ToString.
                        if (_dataSource.DefaultView[e.RowIndex][e.ColumnIndex] is DateTime)
                        {
                            e.Value = ((DateTime)_dataSource.DefaultView[e.RowIndex][e.ColumnIndex]).ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        else
                        {
                            e.Value = _dataSource.DefaultView[e.RowIndex][e.ColumnIndex].ToString();
                        }
                    }
                }
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }

        /// <summary>
        /// Recomputes every item's enabled state, tooltip and visibility each time the menu opens,
        /// based on selection count, user rights and configuration.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // No menu while a query or delete is running, because the rows it would act on may be
            // replaced or removed underneath it.
            if (_isDeleting || _isSelecting)
            {
                e.Cancel = true;
                return;
            }
            // Viewing data and channel info need exactly one selected row. Other counts disable
            // these items and show a tooltip explaining why.
            if (dataGridViewX1.SelectedRows.Count == 1)
            {
                bool bAllowHisData = Allow(UserManager.type.ViewHisData);
                SetPopedom(StripMenuItemData, bAllowHisData);

                bool bAllowChlInfo = Allow(UserManager.type.ViewChlInfo);
                SetPopedom(StripMenuItemChlInfo, bAllowChlInfo);
            }
            else
            {
                StripMenuItemData.Enabled = false;
                StripMenuItemData.ToolTipText = Common.Resource.Resource.selectChlCountErr;
                StripMenuItemChlInfo.Enabled = false;
                StripMenuItemChlInfo.ToolTipText = Common.Resource.Resource.selectChlCountErr;
            }

            // Export, delete and compare need at least one selected row. The user's rights then
            // decide which of them are enabled.
            if (dataGridViewX1.SelectedRows.Count >= 1)
            {
                bool bAllowEexport = Allow(UserManager.type.ExportHisData);
                SetPopedom(StripMenuItemSaveAsNda, bAllowEexport);
                SetPopedom(StripMenuItemSaveAsExcel, bAllowEexport);
                SetPopedom(MenuItemExport, bAllowEexport);
                SetPopedom(MenuItemRss, bAllowEexport);
                SetPopedom(MenuItemDCIR, bAllowEexport);
                SetPopedom(dGReportToolStripMenuItem, bAllowEexport);
                SetPopedom(bCOReportToolStripMenuItem, bAllowEexport);
                SetPopedom(StripMenuItemCustomReport, bAllowEexport);
                SetPopedom(StripMenuItemGeneralReport, bAllowEexport);
                SetPopedom(StripMenuItemLayerReport, bAllowEexport);
                SetPopedom(StripMenuItemHuaChengReport, bAllowEexport);
                SetPopedom(StripMenuItemSimReport, bAllowEexport);
                SetPopedom(StripMenuItemCycleReport, bAllowEexport);

                bool bAllowDel = Allow(UserManager.type.DelHisData);
                SetPopedom(MenuItemDelete, bAllowDel);

                bool bAllowCurveCompare = Allow(UserManager.type.CurveCompare);
                SetPopedom(MenuItemCurveCompare, bAllowCurveCompare);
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


            // Visibility comes from the configured list of right-click menus, and the check below
            // can hide some items again.
            SetVisible(MenuItemExport, SysConfigParam.RightMenuType.EXPORT_REPORT);
            SetVisible(MenuItemRss, SysConfigParam.RightMenuType.EXPORT_RSS);
            SetVisible(MenuItemDCIR, SysConfigParam.RightMenuType.EXPORT_DCIR);
            SetVisible(MenuItemCurveCompare, SysConfigParam.RightMenuType.CURRVE_COMPARE);
            SetVisible(bCOReportToolStripMenuItem, SysConfigParam.RightMenuType.EXPORT_BCOReport);
            SetVisible(dGReportToolStripMenuItem, SysConfigParam.RightMenuType.EXPROT_DGREPORT);
            SetVisible(StripMenuItemCustomReport, SysConfigParam.RightMenuType.EXPROT_CUSTOMREPORT);
            SetVisible(StripMenuItemGeneralReport, SysConfigParam.RightMenuType.EXPROT_GENERALREPORT);
            SetVisible(StripMenuItemLayerReport, SysConfigParam.RightMenuType.EXPROT_LAYERREPORT);
            SetVisible(StripMenuItemHuaChengReport, SysConfigParam.RightMenuType.EXPROT_FORMREPORT);
            SetVisible(StripMenuItemSimReport, SysConfigParam.RightMenuType.EXPORT_SIMREPORT);
            SetVisible(StripMenuItemCycleReport, SysConfigParam.RightMenuType.EXPROT_CYCLEREPORT);

            if ((_client != _cndWnd.Client) || (_client.SvrIP != "127.0.0.1"))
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
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.SYSTEM_START_MODE_HIS_BROWSE)//共享数据库历史查看 屏蔽删除操作
                {
                    MenuItemDelete.Visible = false;
                }
                else
                {
                    MenuItemDelete.Visible = true;
                }
            }
        }

        /// <summary>
        /// A disabled item gets the no-permission tooltip, and an enabled item has its tooltip
        /// cleared.
        /// </summary>
        private void SetPopedom(ToolStripMenuItem menuItem, bool bAllow)
        {
            menuItem.Enabled = bAllow;
            if (bAllow)
            {
                menuItem.ToolTipText = string.Empty;
            }
            else
            {
                menuItem.ToolTipText = Common.Resource.Resource.noPopedom;
            }
        }

        /// <summary>
        /// Shows the item only when its menu type is in the configured ListDisplayRightMenu.
        /// </summary>
        private void SetVisible(ToolStripMenuItem menuItem, SysConfigParam.RightMenuType t)
        {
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
        /// Denies every right when there is no condition window or no client, or when the client is
        /// disconnected or has no logged-in user. Otherwise UserManager.Allow decides from the user
        /// group's admin flag and permission set.
        /// </summary>
        private bool Allow(UserManager.type t)
        {
            if (_cndWnd == null || _client == null || _client.Connected == false || _client.IsUserLogin == false)
            {
                return false;
            }

            return UserManager.Allow(_client.UserGroup.IsAdmin, _client.UserGroup.Popedom, t, false);
        }

        /// <summary>
        /// Turns a grid row back into a Channel using the hidden dev_type and test_id columns and
        /// the ser_ip column. Any unparsable cell throws to the caller.
        /// </summary>
        public Channel GetChl(DataGridViewRow row)
        {
            Channel chl = new Channel();
            // Parsed as double and then narrowed to byte, so both numeric text forms of dev_type
            // are accepted.
            chl.DevType = (DevType.type)(byte)Double.Parse(row.Cells[dev_type.Index].Value.ToString());

            chl.DevID = UInt16.Parse(row.Cells[dev_id.Index].Value.ToString());
            // For BTS610 and later types, the displayed unit and channel are joined back into the
            // flat ChlID and UnitID keeps its default. For example, unit 3, channel 3 gives ChlID
            // 19.
            if (chl.DevType >= DevType.type.BTS610)
            {
                byte unitID = byte.Parse(row.Cells[unit_id.Index].Value.ToString());
                int chlID = int.Parse(row.Cells[chl_id.Index].Value.ToString());
                chl.ChlID = (unitID - 1) * 8 + chlID;
            }
            else
            {
                chl.UnitID = byte.Parse(row.Cells[unit_id.Index].Value.ToString());
                chl.ChlID = int.Parse(row.Cells[chl_id.Index].Value.ToString());
            }
            chl.TestID = UInt32.Parse(row.Cells[test_id.Index].Value.ToString());
            chl.SvrIP = row.Cells[ser_ip.Index].Value.ToString();
            return chl;
        }
        /// <summary>
        /// Same conversion as the DataGridViewRow overload, but it reads a DataRowView by grid
        /// column index. DoDelete uses it on row snapshots taken before the worker started.
        /// </summary>
        public Channel GetChl(DataRowView row)
        {
            Channel chl = new Channel();
            chl.DevType = (DevType.type)(byte)Double.Parse(row[dev_type.Index].ToString());

            chl.DevID = UInt16.Parse(row[dev_id.Index].ToString());
            if (chl.DevType >= DevType.type.BTS610)
            {
                byte unitID = byte.Parse(row[unit_id.Index].ToString());
                int chlID = int.Parse(row[chl_id.Index].ToString());
                chl.ChlID = (unitID - 1) * 8 + chlID;
            }
            else
            {
                chl.UnitID = byte.Parse(row[unit_id.Index].ToString());
                chl.ChlID = int.Parse(row[chl_id.Index].ToString());
            }
            chl.TestID = UInt32.Parse(row[test_id.Index].ToString());
            chl.SvrIP = row[ser_ip.Index].ToString();
            return chl;
        }
      

        /// <summary>
        /// Opens data for one row. BTS610 and later types, or UseBTSDAEx when the client is local
        /// or may download data files, go through the BTSDAEx path. Other cases fall back to a
        /// download task that opens the file when it finishes.
        /// </summary>
        private void StripMenuItemData_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewX1.SelectedRows.Count != 1)
                {
                    return;
                }
                DataGridViewRow row = dataGridViewX1.SelectedRows[0];
                Channel chl = GetChl(row);


                // True when the row should open through BTSDAEx or an NDCX download instead of the
                // standard download task.
                bool btsdaexType = false;//是否采用btsdaex查看
                if (chl.DevType >= DevType.type.BTS610)
                {
                    btsdaexType = true;
                }
                else
                {
                    if (_sysConfig.sysSet.UseBTSDAEx)
                    {
                        if (_client.SvrIP == "127.0.0.1" || _client.AllowDownloadNdc)
                        {
                            btsdaexType = true;
                        }
                    }
                }

                if (btsdaexType)
                {
                    // Nothing happens when the client is remote and may not download data files,
                    // even for BTS610 and later types.
                    if (_client.SvrIP != "127.0.0.1" && _client.AllowDownloadNdc == false)
                    {
                        return;
                    }

                    // A row from the local server is opened directly in BTSDAEx. A row from
                    // another server is first queued as an NDCX download in the download window.
                    if (chl.SvrIP == "127.0.0.1")
                    {
                        ViewDataBTSDAEx(_sysConfig, chl.SvrIP, chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID, this.ProductVersion);
                    }
                    else
                    {
                        _downLoadWnd.AddSaveAsNdaxTask(chl, "", "", false, true, SystemDA.ExportType.NDCX);
                        ShowDownLoadWnd();
                    }

                    return;
                }

                //数据查看
                if (_sysConfig.sysSet.UseBTSDAEx)
                {
                    // Reached only when the branch above did not apply. A local row or a BTS610
                    // and later type still opens directly when the external viewer is enabled.
                    if (chl.SvrIP == "127.0.0.1" || chl.DevType >= DevType.type.BTS610)
                    {
                        ViewDataBTSDAEx(_sysConfig, chl.SvrIP, chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID, this.ProductVersion);
                        return;
                    }
                }
                DownLoad.DownloadTaskItem taskItem = new DownLoad.DownloadTaskItem();
                taskItem.SvrIP = chl.SvrIP;
                taskItem.DeviceType = chl.DevType;
                taskItem.DevID = chl.DevID;
                taskItem.UnitID = chl.UnitID;
                taskItem.ChlID = chl.ChlID;
                taskItem.TestID = chl.TestID;
                taskItem.OpenWhenFinished = true;
                // The device remark is looked up with the key "{server}_{device type}_{device
                // id}", matching the keys stored in DicDevRemark.
                string key = string.Format("{0}_{1}_{2}", taskItem.SvrIP, taskItem.DeviceType, taskItem.DevID);
                if (_sysConfig.DicDevRemark.ContainsKey(key))
                {
                    taskItem.DevRemark = _sysConfig.DicDevRemark[key];
                }
                _downLoadWnd.AddTask(taskItem);
                ShowDownLoadWnd();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Launches BTSDAEx.exe from the application folder and passes the channel as
        /// "####"-separated KEY=value pairs. The device type is sent as its byte value and the
        /// language as its int value. The argument string is logged before the process starts.
        /// </summary>
        public static void ViewDataBTSDAEx(Common.SysConfigParam sysConfig,
            string strSvrIP, DevType.type devType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID, string strPrtVer)
        {
            string exeName = Path.Combine(Application.StartupPath, "BTSDAEx.exe");//文件名

            string strArg = string.Format("OPENLOCALBYCHL####" +
                "DEVTYPE={0}####DEVID={1}####UNITID={2}####CHLID={3}####TESTID={4}####SVRIP={5}####LANGUAGE={6}",
                (byte)devType, sDevID, btUnitID, nChlID, nTestID, strSvrIP, (int)sysConfig.Language);

            Common.LogFile.LogHit(strArg);
            System.Diagnostics.Process.Start(exeName, strArg);
        }

        /// <summary>
        /// Channel info needs exactly one selected row; ItemChlInfo returns without action
        /// otherwise.
        /// </summary>
        private void StripMenuItemChlInfo_Click(object sender, EventArgs e)
        {
            ItemChlInfo(dataGridViewX1.SelectedRows);
        }

        private void StripMenuItemSaveAsNda_Click(object sender, EventArgs e)
        {
            try
            {
                OnMenuSaveAs(false);
            }
            catch (Exception ec)
            {
                LogFile.LogErr(ec.ToString());
            }
        }

        private void StripMenuItemSaveAsExcel_Click(object sender, EventArgs e)
        {
            OnMenuSaveAs(true);
        }

        /// <summary>
        /// Converts every selected row to a Channel and passes them to the shared save-as handler,
        /// with bExcel choosing Excel over the data file format.
        /// </summary>
        private void OnMenuSaveAs(bool bExcel)
        {
            if (dataGridViewX1.SelectedRows.Count == 0)
            {
                return;
            }
            List<Channel> listChl = new List<Channel>();
            foreach (DataGridViewRow row in dataGridViewX1.SelectedRows)
            {
                Channel chl = GetChl(row);
                listChl.Add(chl);

            }
            ChlViewRightMenu.OnMenuSaveAs(_sysConfig, _client, listChl, _downLoadWnd,
                this.ProductVersion.ToString(), bExcel, true);

           
        }
        /// <summary>
        /// Brings an already open download window to the front. Otherwise it shows the window and
        /// restores it if it was minimised.
        /// </summary>
        private void ShowDownLoadWnd()
        {
            if (_downLoadWnd.Visible)
            {
                _downLoadWnd.Activate();
            }
            else
            {
                _downLoadWnd.Show();
                if (_downLoadWnd.WindowState == FormWindowState.Minimized)
                {
                    _downLoadWnd.WindowState = FormWindowState.Normal;
                }
            }
        }

        /// <summary>
        /// Builds one export task per selected row, covering steps 1 to int.MaxValue, and opens the
        /// report window as a modal dialog against the condition window's server.
        /// </summary>
        private void MenuItemExport_Click(object sender, EventArgs e)
        {
            try
            {
                //导出报表
                BTS.CurrentView.LgExportWnd wnd = new BTS.CurrentView.LgExportWnd();
                List<BTS.CurrentView.LgExport.TaskParam> m_listTask = new List<BTS.CurrentView.LgExport.TaskParam>();
                // Together with nStep, this asks for every step from the first to the last.
                int hisStep = 1;
                int nStep = int.MaxValue;
                foreach (DataGridViewRow row in dataGridViewX1.SelectedRows)
                {
                    Channel chl = GetChl(row);
                    BTS.CurrentView.LgExport.TaskParam chlTask = new BTS.CurrentView.LgExport.TaskParam();
                    chlTask.DeviceType = chl.DevType;
                    chlTask.Chl = string.Format("{0}_{1}_{2}", chl.DevID, chl.UnitID, chl.ChlID);
                    chlTask.TestName = "";
                    chlTask.From = hisStep.ToString();
                    chlTask.To = nStep.ToString();
                    chlTask.TestID = chl.TestID;
                    m_listTask.Add(chlTask);
                }
                wnd.SysConfig = _sysConfig;
                wnd.WndConfig.Load();
                wnd.SvrIP = _cndWnd.Client.SvrIP;
                wnd.SetTask(m_listTask, hisStep, nStep, 1 );

                wnd.IsShowDialog = true;
                wnd.ShowDialog();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("MenuItemExport_Click {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Collects the selected rows in SelectedRows order, which follows the order rows were
        /// selected rather than grid order.
        /// </summary>
        private List<Channel> LookForSelectedChl()
        {
            List<Channel> listChl = new List<Channel>();
            foreach (DataGridViewRow row in dataGridViewX1.SelectedRows)
            {
                listChl.Add(GetChl(row));
            }
            return listChl;
        }

        /// <summary>
        /// Rss, DCIR and curve-compare hand the selected channels to the shared ChlViewRightMenu
        /// handlers, and their own catch logs any failure.
        /// </summary>
        private void MenuItemRss_Click(object sender, EventArgs e)
        {
            try
            {
                List<Channel> listChl = LookForSelectedChl();
                ChlViewRightMenu.OnMenuRss(_sysConfig, _client, listChl,
                   "", true);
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
        private void MenuItemCurveCompare_Click(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Deleting needs the password entered again with the DelHisData right. It then snapshots
        /// the selected rows and removes their data on a worker thread while a percentage donut
        /// shows progress.
        /// </summary>
        private void MenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (_isSelecting)
                {
                    return;
                }
                if (_isDeleting)
                {
                    return;
                }
                // The dialog opens with the logged-in user's name filled in. Cancelling it ends
                // the delete before anything is touched.
                UserLogin userLoginPwd = new UserLogin(_client, Common.StrChg.ByteToStr(_client.UserInfo.User, true), UserLogin.type.CheckPwd, _sysConfig);

                userLoginPwd.PopedomTypeList.Add(UserManager.type.DelHisData);
                userLoginPwd.UserName = _client.UserInfo.UserStr;
                if (userLoginPwd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // Kept for the action log that DoDelete writes when it finishes.
                _delUserName = userLoginPwd.UserName;

                // Each entry pairs the row's grid index with its DataRowView. The index is used
                // later to remove the row from the view, and the DataRowView is used to build the
                // Channel.
                List<Tuple<int, DataRowView>> listDelRow = new List<Tuple<int, DataRowView>>();
                foreach (DataGridViewRow row in dataGridViewX1.SelectedRows)
                {
                    listDelRow.Add(new Tuple<int, DataRowView>(row.Index, _dataSource.DefaultView[row.Index]));
                }

                // Sorted by grid index so deletion and progress follow the on-screen order rather
                // than the click order.
                var rows = from table in listDelRow
                           orderby table.Item1
                           select table;
                // ShowProgress(true) resets the donut to 0% before the worker reports progress.
                ShowProgress(true);
                _thread = new Thread(DoDelete);
                _thread.IsBackground = true;
                _thread.Start(rows.ToList());
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// User who confirmed the delete, written into the action log.
        /// </summary>
        private string _delUserName = string.Empty;

        /// <summary>
        /// Runs on the worker thread. For each row it builds a Channel and calls
        /// DeleteSingleHisData. Successful grid indices and failure messages are collected
        /// separately, and the finally block passes both to the UI thread even if the loop is
        /// aborted part way.
        /// </summary>
        private void DoDelete(object objDelRows)
        {
            List<string> listErrCode = new List<string>();
            List<int> listDelRowIndex = new List<int>();
            try
            {
                // Set on the worker after it has started. MenuItemDelete_Click also checks
                // _isSelecting, and the context menu is cancelled while either flag is set.
                _isDeleting = true;
                List<Tuple<int, DataRowView>> listDelRow = objDelRows as List<Tuple<int, DataRowView>>;
                int index = 0;
                List<Channel> listChl = new List<Channel>();
                foreach (Tuple<int, DataRowView> row in listDelRow)
                {
                    Channel chl = GetChl(row.Item2);
                    // Barcode and Remark are filled with the test id and start time so the action
                    // log entry identifies each deleted test.
                    chl.Barcode = chl.TestID.ToString();
                    chl.Remark = row.Item2[start_time.Index].ToString();
                    string errcode = string.Empty;
                    if (DeleteSingleHisData(_client.SvrVersion, _client.SvrIP, chl, ref errcode))
                    {
                        listChl.Add(chl);
                        listDelRowIndex.Add(row.Item1);
                    }
                    else
                    {
                        listErrCode.Add(errcode);
                    }

                    // Integer percentage after each row. For example, the 3rd of 4 rows gives 300
                    // / 4 = 75.
                    Progress((++index * 100) / listDelRow.Count);
                }
                // Only successfully deleted channels are logged.
                Common.LogAction.WriteLine(Common.LogAction.LogType.HIS_QUERY_DELETE, _delUserName, " ", listChl);
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
            finally
            {

                // Runs after success, error or abort, so the rows that were deleted leave the grid
                // and the flag and progress are reset.
                OnEndDelete(listDelRowIndex, listErrCode);

            }
        }

        /// <summary>
        /// Used to pass progress values from the delete worker to the UI thread.
        /// </summary>
        delegate void ProgressDelegate(int iProgress);
        private void OnEndDelete(List<int> listDelRowIndex, List<string> listErrCode)
        {
            try
            {
                if (!IsDisposed && IsHandleCreated)
                {
                    UpdateListDelegate dele = new UpdateListDelegate(UpdateListViewEndDelete);
                    this.Invoke(dele, new object[] { listDelRowIndex, listErrCode });
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }
        /// <summary>
        /// Runs on the UI thread. It removes the deleted rows from the view, updates the grid count
        /// and lists any failures in a tip window.
        /// </summary>
        private void UpdateListViewEndDelete(object obj1, object obj2)
        {
            try
            {
                List<int> listDelRowIndex = obj1 as List<int>;
                List<string> listErrCode = obj2 as List<string>;

                // Rows are deleted from the highest index down, because removing a lower row first
                // would shift the ones after it. For example, with indices 2 and 5, deleting 5
                // first keeps 2 valid.
                var rows = from table in listDelRowIndex
                           orderby table descending
                           select table;
                foreach (int nDelTableIndex in rows)
                {
                    _dataSource.DefaultView.Delete(nDelTableIndex);
                }

                // In virtual mode the grid only needs its new row count, and the remaining cells
                // are requested again from the view.
                dataGridViewX1.RowCount = _dataSource.DefaultView.Count;

                // All failure messages for the batch appear in one tip window.
                if (listErrCode.Count > 0)
                {
                    TipRange wnd = new TipRange();
                    wnd.ListTip.AddRange(listErrCode);
                    wnd.Timer = 3600000;
                    wnd.Show();
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
            // Reset outside the try block so a failure while updating the grid cannot leave
            // deletion blocked for good.
            _isDeleting = false;
            HideProgress();
        }
        /// <summary>
        /// Called from the delete worker. Invoke blocks until the UI thread has updated the donut.
        /// Nothing happens once the form is disposed.
        /// </summary>
        private void Progress(int nProgress)
        {
            try
            {
                if (!IsDisposed && IsHandleCreated)
                {
                    ProgressDelegate dele = new ProgressDelegate(UpdateProgress);
                    this.Invoke(dele, nProgress);
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }
        /// <summary>
        /// Values outside 0 to 100 are clamped before they reach the progress control.
        /// </summary>
        private void UpdateProgress(int iProgress)
        {
            try
            {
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
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }

        /// <summary>
        /// 删除历史数据
        /// </summary>
        /// <param name="ver"></param>
        /// <param name="strSvrIP"></param>
        /// <param name="chl"></param>
        /// <param name="strErrCode"></param>
        /// <returns></returns>
        internal static bool DeleteSingleHisData(Common.Version.ServerVersion ver, string strSvrIP, Channel chl, ref string strErrCode)
        {
            // Created inside the try block and closed in finally, so the data file is released on
            // every return path.
            Common.Ndc.NdcFile file = null;
            try
            {
                //02是否在试验中
                string cnd = " dev_uid = " + chl.DevUid.ToString()
                            + " and unit_id = " + chl.UnitID.ToString()
                            + " and chl_id = " + chl.ChlID.ToString()
                            + " and test_id = " + chl.TestID.ToString();
                // Same key as cnd but without unit_id. For BTS610 and later types, the cap_step85,
                // cap_plat85 and h_log_mid85 tables are deleted using this key.
                string hisCnd = " dev_uid = " + chl.DevUid.ToString()
                       + " and chl_id = " + chl.ChlID.ToString()
                        + " and test_id = " + chl.TestID.ToString();

                // A matching row in the live test table means the test is still running, so it is
                // refused with an error that names the channel.
                string testSql = "select * from test where " + cnd + " order by test_id desc limit 1";
                DataView testDv = Common.MySqlHelper.Execute(strSvrIP, testSql);
                if (testDv.Count > 0)
                {
                    strErrCode = string.Format(Common.Resource.Resource1.delCurrTestFailed, chl.ToString(true, false, true));
                    return false;
                }
                else
                {
                    // A test listed in h_bts_step_move is also refused, and the error names the
                    // channel it was moved to. Only the first move row is reported.
                    string historyStepMove = "select * from h_bts_step_move where " + cnd;
                    DataView historyStepMoveDv = Common.MySqlHelper.Execute(strSvrIP, historyStepMove);
                    if (historyStepMoveDv.Count > 0)
                    {
                        Channel chldb = new Channel();

                        chldb.DevUid = Common.Sql.ParseUInt32(historyStepMoveDv, 0, "move_dev_uid");
                        chldb.UnitID = Common.Sql.ParseByte(historyStepMoveDv, 0, "move_unit_id");
                        chldb.ChlID = Common.Sql.ParseInt32(historyStepMoveDv, 0, "move_chl_id");
                        chldb.TestID = Common.Sql.ParseUInt32(historyStepMoveDv, 0, "move_test_id");
                        chldb.Remark = Common.Sql.ParseStr(historyStepMoveDv, 0, "move_time");
                        strErrCode = string.Format(Common.Resource.Resource2.delMoveTestFailed, chl.ToString(true, false, true), chldb.ToString(true, false, true));
                        return false;
                    }

                    // The delete is logged here, after both refusal checks have passed.
                    LogFile.LogHit(string.Format("删除历史数据{0}", chl.ToString(true, false, true)));

                    //查询ndc path
                    string tabName = "";
                    // From ServerVersion_300 on, every table name takes the suffix of the table
                    // that holds this test. If no suffix is found, the method returns false
                    // without setting strErrCode, so the caller records an empty message.
                    if (ver >= Common.Version.ServerVersion.ServerVersion_300)
                    {
                        tabName = Common.MySql.LookForTableName(strSvrIP, chl.DevType, (int)chl.DevID, (int)chl.UnitID, chl.ChlID, chl.TestID);
                        if (string.IsNullOrWhiteSpace(tabName))
                        {
                            return false;
                        }
                    }

                    // Reads ndc_path from the test's history row to find the data file on disk.
                    string hisSql = "select * from h_test" + tabName + " where " + cnd;
                    DataView dvpath = Common.MySqlHelper.Execute(strSvrIP, hisSql);
                    if (dvpath.Count < 0)
                    {
                        strErrCode = string.Format(Common.Resource.Resource1.selectFromHTestFailed, chl.ToString(true, false, true));
                        return false;
                    }

                    // FullFilePathMain and the related paths used below all come from this object
                    // once FilePathMain is set.
                    file = new Common.Ndc.NdcFile();
                    file.FilePathMain = Common.Sql.ParseStr(dvpath, 0, "ndc_path");

                    // The files are removed only when the main data file exists. The file is
                    // opened and closed first, and then the log, main, aux index and every aux
                    // file in DicFullPathAux are deleted.
                    if (System.IO.File.Exists(file.FullFilePathMain))
                    {
                        file.OpenFile(true);
                        file.CloseFile();

                        //删除
                        System.IO.File.Delete(file.FullFilePathLog);
                        LogFile.LogDebug(string.Format("删除文件{0}", file.FullFilePathLog));
                        System.IO.File.Delete(file.FullFilePathMain);
                        LogFile.LogDebug(string.Format("删除文件{0}", file.FullFilePathMain));
                        if (File.Exists(file.FullFilePathAuxIndex))
                        {
                            System.IO.File.Delete(file.FullFilePathAuxIndex);
                            LogFile.LogDebug(string.Format("删除文件{0}", file.FullFilePathAuxIndex));
                        }


                        foreach (KeyValuePair<int, string> item in file.DicFullPathAux)
                        {
                            System.IO.File.Delete(item.Value);
                            LogFile.LogDebug(string.Format("删除文件{0}", item.Value));
                        }
                    }
                    // A .7z file with the same base name in the same folder is deleted whether or
                    // not the main file was found.
                    string compressFile = Path.GetDirectoryName(file.FullFilePathMain) + "\\" + Path.GetFileNameWithoutExtension(file.FullFilePathMain) + ".7z";
                    if (File.Exists(compressFile))
                    {
                        System.IO.File.Delete(compressFile);
                        LogFile.LogDebug(string.Format("删除文件{0}", compressFile));
                    }

                    // Servers older than ServerVersion_300 keep version, remark, barcode,
                    // combination map and note rows in separate tables, and these are cleared too.
                    if (ver < Common.Version.ServerVersion.ServerVersion_300)
                    {
                        hisSql = "delete from h_version where " + cnd;
                        Common.MySqlHelper.ExecuteNonQuery(strSvrIP, hisSql);
                        hisSql = "delete from h_version_xwj where " + cnd;
                        Common.MySqlHelper.ExecuteNonQuery(strSvrIP, hisSql);
                        hisSql = "delete from remark where " + cnd;
                        Common.MySqlHelper.ExecuteNonQuery(strSvrIP, hisSql);
                        hisSql = "delete from barcode_history where " + cnd;
                        Common.MySqlHelper.ExecuteNonQuery(strSvrIP, hisSql);
                        // The combination map uses dev_type, dev_id_real, unit_id_real and
                        // chl_id_real instead of dev_uid.
                        hisSql = "delete from h_comb_zwj_map where " + " dev_type = " + ((byte)chl.DevType).ToString()
                       + " and dev_id_real = " + chl.DevID.ToString()
                       + " and unit_id_real = " + chl.UnitID.ToString()
                       + " and chl_id_real = " + chl.ChlID.ToString()
                       + " and test_id = " + chl.TestID.ToString();
                        Common.MySqlHelper.ExecuteNonQuery(strSvrIP, hisSql);
                        //去掉筛选信息表
                        hisSql = "delete from test_note" + " where " + cnd;
                        Common.MySqlHelper.ExecuteNonQuery(strSvrIP, hisSql);
                    }

                    hisSql = "delete from bts_step_modify where " + cnd;
                    Common.MySqlHelper.ExecuteNonQuery(strSvrIP, hisSql);

                    // Also removes rows that record a step move into this test. Moves out of it
                    // were already refused above.
                    hisSql = "delete from h_bts_step_move where " + " move_dev_uid = " + chl.DevUid.ToString()
                   + " and move_unit_id = " + chl.UnitID.ToString()
                   + " and move_chl_id = " + chl.ChlID.ToString()
                    + " and move_test_id = " + chl.TestID.ToString();
                    Common.MySqlHelper.ExecuteNonQuery(strSvrIP, hisSql);

                    //删除通道查表
                    hisSql = "delete from h_bts612_chlmap" + tabName + " where " + " dev_uid = " + chl.DevUid.ToString()
                   + " and unit_id = " + chl.UnitID.ToString()
                   + " and chl_map_id = " + chl.ChlID.ToString()
                    + " and test_id = " + chl.TestID.ToString();
                    Common.MySqlHelper.ExecuteNonQuery(strSvrIP, hisSql);


                    // Step rows are deleted only for types below BTS610.
                    if (chl.DevType < DevType.type.BTS610)
                    {
                        //删除工步
                        hisSql = "delete from h_bts613_step" + tabName + " where " + cnd;
                        Common.MySqlHelper.ExecuteNonQuery(strSvrIP, hisSql);
                    }

                    //删除并联组
                    hisSql = "delete from h_multichl where " + cnd;
                    Common.MySqlHelper.ExecuteNonQuery(strSvrIP, hisSql);



                    hisSql = "delete from bts_dfdata_finish" + tabName + " where " + cnd;
                    Common.MySqlHelper.ExecuteNonQuery(strSvrIP, hisSql);

                    // BTS610 and later types match these tables with hisCnd, without unit_id.
                    // Other types use the full key.
                    if (chl.DevType >= DevType.type.BTS610)
                    {
                        hisSql = "delete from cap_step85" + tabName + " where " + hisCnd;
                        Common.MySqlHelper.ExecuteNonQuery(strSvrIP, hisSql);
                        hisSql = "delete from cap_plat85" + " where " + hisCnd;
                        Common.MySqlHelper.ExecuteNonQuery(strSvrIP, hisSql);
                        hisSql = "delete from h_log_mid85" + tabName + " where " + hisCnd;
                        Common.MySqlHelper.ExecuteNonQuery(strSvrIP, hisSql);
                    }
                    else
                    {
                        hisSql = "delete from cap_step85" + tabName + " where " + cnd;
                        Common.MySqlHelper.ExecuteNonQuery(strSvrIP, hisSql);
                        hisSql = "delete from cap_plat85" + " where " + cnd;
                        Common.MySqlHelper.ExecuteNonQuery(strSvrIP, hisSql);
                        hisSql = "delete from h_log_mid85" + tabName + " where " + cnd;
                        Common.MySqlHelper.ExecuteNonQuery(strSvrIP, hisSql);
                    }

                    // The h_test row is removed last. If an earlier step throws, it stays, and the
                    // test still appears in later searches.
                    hisSql = "delete from h_test" + tabName + " where " + cnd;
                    Common.MySqlHelper.ExecuteNonQuery(strSvrIP, hisSql);

                    return true;
                }
            }
            catch (Exception err)
            {
                // Any exception becomes a failure message that names the channel and the exception
                // text, and the method returns false.
                strErrCode = string.Format(Common.Resource.Resource2.delTestFailed, chl.ToString(true, false, true), err.Message);
            }
            finally
            {
                // Closing again makes sure the data file is not left open when an exception
                // happened between OpenFile and CloseFile.
                if (file != null)
                {
                    file.CloseFile();
                }
            }
            return false;
        }

        /// <summary>
        /// Cancel on the progress control aborts whichever worker is running. A query still shows
        /// the rows it had gathered. A delete still removes the rows it had deleted from the grid.
        /// </summary>
        private void MenuItemCancel_Click(object sender, EventArgs e)
        {
            try
            {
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

        /// <summary>
        /// Gives the report window the condition window's client and one channel per selected row,
        /// then shows it as a modal dialog.
        /// </summary>
        private void dGReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                BTSDALib.GFReport wnd = new BTSDALib.GFReport(_cndWnd.Client);
                wnd.SysConfig = _sysConfig;

                List<Channel> listChl = new List<Channel>();
                foreach (DataGridViewRow row in dataGridViewX1.SelectedRows)
                {
                    listChl.Add(GetChl(row));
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
                BTS.CurrentView.BCOReport wnd = new BTS.CurrentView.BCOReport();
                List<BTS.CurrentView.LgExport.TaskParam> listTask = new List<BTS.CurrentView.LgExport.TaskParam>();

                // This report covers steps 0 to int.MaxValue, whereas the export report starts at
                // step 1.
                int hisStep = 0;
                int nStep = int.MaxValue;
                foreach (DataGridViewRow row in dataGridViewX1.SelectedRows)
                {
                    Channel chl = GetChl(row);
                    BTS.CurrentView.LgExport.TaskParam chlTask = new BTS.CurrentView.LgExport.TaskParam();
                    chlTask.DeviceType = chl.DevType;
                    chlTask.Chl = string.Format("{0}_{1}_{2}", chl.DevID, chl.UnitID, chl.ChlID);
                    chlTask.TestName = "";
                    chlTask.From = hisStep.ToString();
                    chlTask.To = nStep.ToString();
                    chlTask.TestID = chl.TestID;
                    listTask.Add(chlTask);
                }
                wnd.client = _cndWnd.Client;
                wnd.SvrIP = _cndWnd.Client.SvrIP;
                wnd.SetTask(listTask, hisStep, nStep);
                wnd.ShowDialog();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("MenuItemExport_Click {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// All six report items go through ExportExcel and differ only in the export type they
        /// pass.
        /// </summary>
        private void StripMenuItemCustomReport_Click(object sender, EventArgs e)
        {
            ExportExcel(SystemDA.ExportType.CUSTOM_REPORT);
        }

        private void StripMenuItemGeneralReport_Click(object sender, EventArgs e)
        {
            ExportExcel(SystemDA.ExportType.GENERAL_REPORT);
        }

        private void StripMenuItemLayerReport_Click(object sender, EventArgs e)
        {
            ExportExcel(SystemDA.ExportType.LAYER_REPORT);
        }

        private void StripMenuItemHuaChengReport_Click(object sender, EventArgs e)
        {
            ExportExcel(SystemDA.ExportType.FORM_REPORT);
        }

        private void StripMenuItemSimReport_Click(object sender, EventArgs e)
        {
            ExportExcel(SystemDA.ExportType.SIM_REPORT);
        }

        private void StripMenuItemCycleReport_Click(object sender, EventArgs e)
        {
            ExportExcel(SystemDA.ExportType.CYCLE_REPORT);
        }
        /// <summary>
        /// Does nothing when no row is selected. Otherwise it passes the selected channels, the
        /// download window and the product version to the shared report-export handler.
        /// </summary>
        private void ExportExcel(SystemDA.ExportType exportType)
        {
            if (dataGridViewX1.SelectedRows.Count == 0)
            {
                return;
            }
            List<Channel> listChl = new List<Channel>();

            foreach (DataGridViewRow row in dataGridViewX1.SelectedRows)
            {
                listChl.Add(GetChl(row));

            }
            ChlViewRightMenu.OnMenuSaveAsReport(_sysConfig, _client, listChl, _downLoadWnd, this.ProductVersion.ToString(), exportType, true);  
        }

        /// <summary>
        /// 采集数据
        /// </summary>
        /// <param name="selectedRows"></param>
        public void ItemChlInfo(DataGridViewSelectedRowCollection selectedRows)
        {
            // Loads everything the channel-info dialog needs from the row's server and shows it
            // modally for exactly one selected row. Any failure is logged and no dialog opens.
            try
            {
                if (selectedRows.Count != 1)
                {
                    return;
                }

                DataGridViewRow row = selectedRows[0];
                Channel chl = GetChl(row);
                // Range data is loaded into chl first, because the step ranges, parallel channels
                // and step info below are read using it.
                Common.MySql.GetChlRange(chl.SvrIP, chl);
                chl.ListStepRange = Common.MySql.GetCurStepRange(chl.SvrIP, chl);
                chl.ParallChls = Common.MySql.GetParalChls(chl.SvrIP, chl);
                // Parallel channels receive the main channel's discharge current range and step
                // ranges so they are displayed with the same settings.
                foreach (Channel paraChl in chl.ParallChls)
                {
                    paraChl.DchgCurrRange = chl.DchgCurrRange;
                    paraChl.ListStepRange.AddRange(chl.ListStepRange);
                }

                //最近运行信息
                List<SqlStep> listStepNote = Common.MySql.GetStepInfo(chl);//依赖chlRange 工步sql与测试sql id相同 获取每一步起始行数 后续读取文件获取相应范围内数据
                // -1 asks for the step and channel data without picking a specific step. The DBC,
                // smbus and custom-variable groups from it are filled for this test before the
                // steps are converted.
                Common.Step dbcStep = Common.MySql.GetStepChlInfo(chl, -1);
                DBC.Net.DBCDecode.GetChlDBCdata(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID,
                    dbcStep.ListDbc, dbcStep.Smbus, dbcStep.CusVarGroup, chl.TestID, -1);
                Proto.ProtoStep.StepFromProto(listStepNote, chl.ChgCurrRange, chl.DevType, dbcStep, _sysConfig.sysSet.HideCtrlStepID);
                //测试记录信息
                TestNoteChlInfo testNote = Common.MySql.GetTestNoteChlInfo(chl, -1);
                BTSDALib.ViewChlInfo wnd = new BTSDALib.ViewChlInfo();
                // The dialog restores its saved window state and size. An empty saved size keeps
                // the dialog's default size.
                wnd.WindowState = (FormWindowState)Common.BTSAuto.ReadInt("ChlInfoWndState", "0");
                Size size_v = Common.BTSAuto.ReadSize("ChlInfoWndSize", "");
                if (!size_v.IsEmpty)
                {
                    wnd.Size = size_v;
                }
                wnd.DeviceType = chl.DevType;
                wnd.TestID = chl.TestID;
                wnd.SysConfig = _sysConfig;
                wnd.Chl = chl;
                wnd.SN = testNote.SN;
                wnd.FormationName = testNote.FormationName;//最近运行信息测试记录
                wnd.StepName = testNote.StepName;//最近运行信息

                wnd.StartTime = Common.MySql.GetStartTime(chl, chl.TestID);
                wnd.Barcode = Common.MySql.GetBarcode(chl);
                wnd.SetStep(dbcStep);

                // Created with the dialog and the step so the step guide files download for this
                // test. No reference to it is kept here.
                new Network.DownloadStepGuidFileManager(dbcStep, chl, wnd, chl.TestID);

                // These three requests ask the client for serial numbers and version information,
                // which are shown in the dialog's step header panel.
                _client.SendGetZwjSnEx(chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID, wnd.StepHeadPanel);
                _client.SendGetXwjSn(chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID, wnd.StepHeadPanel);
                _client.SendGetVersionInfo(chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID, wnd.StepHeadPanel);
                wnd.ClientVersion = string.Format("BTS Client {0}({1})", this.ProductVersion.ToString(), "2021.07.02");
                wnd.Version = string.Format("BTS Client {0}({1})(R3)", this.ProductVersion.ToString(), "2021.07.02");
                wnd.ShowDialog();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Owns both context menus and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private CommonCtrl.DataGridViewNF dataGridViewX1;
        private DevComponents.DotNetBar.Controls.CircularProgress ProgressSelect;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemData;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemChlInfo;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemSaveAs;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemSaveAsNda;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemSaveAsExcel;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDelete;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCancel;
        private System.Windows.Forms.ToolStripMenuItem MenuItemExport;
        private System.Windows.Forms.ToolStripMenuItem MenuItemRss;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDCIR;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCurveCompare;
        private System.Windows.Forms.ToolStripMenuItem dGReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bCOReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemCustomReport;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemGeneralReport;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemLayerReport;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemHuaChengReport;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemSimReport;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemCycleReport;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn ser_ip;
        private System.Windows.Forms.DataGridViewTextBoxColumn dev_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn unit_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn chl_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn start_time;
        private System.Windows.Forms.DataGridViewTextBoxColumn end_time;
        private System.Windows.Forms.DataGridViewTextBoxColumn max_seq_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn test_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn barcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn creator;
        private System.Windows.Forms.DataGridViewTextBoxColumn info;
        private System.Windows.Forms.DataGridViewTextBoxColumn result;
        private System.Windows.Forms.DataGridViewTextBoxColumn test_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dev_type;

        /// <summary>
        /// Designer layout. The grid is set to virtual mode with full-row selection and is filled
        /// by CellValueNeeded. Its column order must match the SQL select list in GetSql. result,
        /// test_id and dev_type are hidden columns used by GetChl.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewX1 = new CommonCtrl.DataGridViewNF();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.StripMenuItemData = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCurveCompare = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemChlInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemSaveAsNda = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemSaveAsExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemCustomReport = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemGeneralReport = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemLayerReport = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemHuaChengReport = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemSimReport = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemExport = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemRss = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDCIR = new System.Windows.Forms.ToolStripMenuItem();
            this.dGReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bCOReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemCycleReport = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.ProgressSelect = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ser_ip = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dev_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unit_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chl_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.start_time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.end_time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.max_seq_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.test_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.barcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.creator = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.info = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.result = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.test_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dev_type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewX1
            // 
            this.dataGridViewX1.AllowUserToAddRows = false;
            this.dataGridViewX1.AllowUserToDeleteRows = false;
            this.dataGridViewX1.AllowUserToResizeRows = false;
            this.dataGridViewX1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridViewX1.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewX1.bIntervalColor = false;
            this.dataGridViewX1.bNeedDisableGray = false;
            this.dataGridViewX1.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewX1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewX1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewX1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewX1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.ser_ip,
            this.dev_id,
            this.unit_id,
            this.chl_id,
            this.start_time,
            this.end_time,
            this.max_seq_id,
            this.test_name,
            this.barcode,
            this.creator,
            this.info,
            this.result,
            this.test_id,
            this.dev_type});
            this.dataGridViewX1.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewX1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewX1.EnableHeadersVisualStyles = false;
            this.dataGridViewX1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewX1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewX1.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewX1.Name = "dataGridViewX1";
            this.dataGridViewX1.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewX1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewX1.RowHeadersVisible = false;
            this.dataGridViewX1.RowTemplate.Height = 23;
            this.dataGridViewX1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewX1.Size = new System.Drawing.Size(815, 434);
            this.dataGridViewX1.TabIndex = 2;
            this.dataGridViewX1.VirtualMode = true;
            this.dataGridViewX1.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewX1_CellValueNeeded);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StripMenuItemData,
            this.MenuItemCurveCompare,
            this.StripMenuItemChlInfo,
            this.StripMenuItemSaveAs,
            this.MenuItemExport,
            this.MenuItemRss,
            this.MenuItemDCIR,
            this.dGReportToolStripMenuItem,
            this.bCOReportToolStripMenuItem,
            this.StripMenuItemCycleReport,
            this.MenuItemDelete});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(173, 246);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // StripMenuItemData
            // 
            this.StripMenuItemData.Name = "StripMenuItemData";
            this.StripMenuItemData.Size = new System.Drawing.Size(172, 22);
            this.StripMenuItemData.Text = "通道数据";
            this.StripMenuItemData.Click += new System.EventHandler(this.StripMenuItemData_Click);
            // 
            // MenuItemCurveCompare
            // 
            this.MenuItemCurveCompare.Name = "MenuItemCurveCompare";
            this.MenuItemCurveCompare.Size = new System.Drawing.Size(172, 22);
            this.MenuItemCurveCompare.Text = "数据对比";
            this.MenuItemCurveCompare.Click += new System.EventHandler(this.MenuItemCurveCompare_Click);
            // 
            // StripMenuItemChlInfo
            // 
            this.StripMenuItemChlInfo.Name = "StripMenuItemChlInfo";
            this.StripMenuItemChlInfo.Size = new System.Drawing.Size(172, 22);
            this.StripMenuItemChlInfo.Text = "通道信息";
            this.StripMenuItemChlInfo.Click += new System.EventHandler(this.StripMenuItemChlInfo_Click);
            // 
            // StripMenuItemSaveAs
            // 
            this.StripMenuItemSaveAs.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StripMenuItemSaveAsNda,
            this.StripMenuItemSaveAsExcel,
            this.StripMenuItemCustomReport,
            this.StripMenuItemGeneralReport,
            this.StripMenuItemLayerReport,
            this.StripMenuItemHuaChengReport,
            this.StripMenuItemSimReport});
            this.StripMenuItemSaveAs.Name = "StripMenuItemSaveAs";
            this.StripMenuItemSaveAs.Size = new System.Drawing.Size(172, 22);
            this.StripMenuItemSaveAs.Text = "数据另存为";
            // 
            // StripMenuItemSaveAsNda
            // 
            this.StripMenuItemSaveAsNda.Name = "StripMenuItemSaveAsNda";
            this.StripMenuItemSaveAsNda.Size = new System.Drawing.Size(148, 22);
            this.StripMenuItemSaveAsNda.Text = "NDA文件";
            this.StripMenuItemSaveAsNda.Click += new System.EventHandler(this.StripMenuItemSaveAsNda_Click);
            // 
            // StripMenuItemSaveAsExcel
            // 
            this.StripMenuItemSaveAsExcel.Name = "StripMenuItemSaveAsExcel";
            this.StripMenuItemSaveAsExcel.Size = new System.Drawing.Size(148, 22);
            this.StripMenuItemSaveAsExcel.Text = "Excel文件";
            this.StripMenuItemSaveAsExcel.Click += new System.EventHandler(this.StripMenuItemSaveAsExcel_Click);
            // 
            // StripMenuItemCustomReport
            // 
            this.StripMenuItemCustomReport.Name = "StripMenuItemCustomReport";
            this.StripMenuItemCustomReport.Size = new System.Drawing.Size(148, 22);
            this.StripMenuItemCustomReport.Text = "自定义报表";
            this.StripMenuItemCustomReport.Click += new System.EventHandler(this.StripMenuItemCustomReport_Click);
            // 
            // StripMenuItemGeneralReport
            // 
            this.StripMenuItemGeneralReport.Name = "StripMenuItemGeneralReport";
            this.StripMenuItemGeneralReport.Size = new System.Drawing.Size(148, 22);
            this.StripMenuItemGeneralReport.Text = "常规报表";
            this.StripMenuItemGeneralReport.Click += new System.EventHandler(this.StripMenuItemGeneralReport_Click);
            // 
            // StripMenuItemLayerReport
            // 
            this.StripMenuItemLayerReport.Name = "StripMenuItemLayerReport";
            this.StripMenuItemLayerReport.Size = new System.Drawing.Size(148, 22);
            this.StripMenuItemLayerReport.Text = "分层报表";
            this.StripMenuItemLayerReport.Click += new System.EventHandler(this.StripMenuItemLayerReport_Click);
            // 
            // StripMenuItemHuaChengReport
            // 
            this.StripMenuItemHuaChengReport.Name = "StripMenuItemHuaChengReport";
            this.StripMenuItemHuaChengReport.Size = new System.Drawing.Size(148, 22);
            this.StripMenuItemHuaChengReport.Text = "化成报表";
            this.StripMenuItemHuaChengReport.Click += new System.EventHandler(this.StripMenuItemHuaChengReport_Click);
            // 
            // StripMenuItemSimReport
            // 
            this.StripMenuItemSimReport.Name = "StripMenuItemSimReport";
            this.StripMenuItemSimReport.Size = new System.Drawing.Size(148, 22);
            this.StripMenuItemSimReport.Text = "工况模拟报表";
            this.StripMenuItemSimReport.Click += new System.EventHandler(this.StripMenuItemSimReport_Click);
            // 
            // MenuItemExport
            // 
            this.MenuItemExport.Name = "MenuItemExport";
            this.MenuItemExport.Size = new System.Drawing.Size(172, 22);
            this.MenuItemExport.Text = "导出报表";
            this.MenuItemExport.Visible = false;
            this.MenuItemExport.Click += new System.EventHandler(this.MenuItemExport_Click);
            // 
            // MenuItemRss
            // 
            this.MenuItemRss.Name = "MenuItemRss";
            this.MenuItemRss.Size = new System.Drawing.Size(172, 22);
            this.MenuItemRss.Text = "Rss/wRss";
            this.MenuItemRss.Visible = false;
            this.MenuItemRss.Click += new System.EventHandler(this.MenuItemRss_Click);
            // 
            // MenuItemDCIR
            // 
            this.MenuItemDCIR.Name = "MenuItemDCIR";
            this.MenuItemDCIR.Size = new System.Drawing.Size(172, 22);
            this.MenuItemDCIR.Text = "DCIR报表";
            this.MenuItemDCIR.Visible = false;
            this.MenuItemDCIR.Click += new System.EventHandler(this.MenuItemDCIR_Click);
            // 
            // dGReportToolStripMenuItem
            // 
            this.dGReportToolStripMenuItem.Name = "dGReportToolStripMenuItem";
            this.dGReportToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.dGReportToolStripMenuItem.Text = "多通道自定义报表";
            this.dGReportToolStripMenuItem.Click += new System.EventHandler(this.dGReportToolStripMenuItem_Click);
            // 
            // bCOReportToolStripMenuItem
            // 
            this.bCOReportToolStripMenuItem.Name = "bCOReportToolStripMenuItem";
            this.bCOReportToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.bCOReportToolStripMenuItem.Text = "BCOReport";
            this.bCOReportToolStripMenuItem.Click += new System.EventHandler(this.bCOReportToolStripMenuItem_Click);
            // 
            // StripMenuItemCycleReport
            // 
            this.StripMenuItemCycleReport.Name = "StripMenuItemCycleReport";
            this.StripMenuItemCycleReport.Size = new System.Drawing.Size(172, 22);
            this.StripMenuItemCycleReport.Text = "循环报表";
            this.StripMenuItemCycleReport.Click += new System.EventHandler(this.StripMenuItemCycleReport_Click);
            // 
            // MenuItemDelete
            // 
            this.MenuItemDelete.Name = "MenuItemDelete";
            this.MenuItemDelete.Size = new System.Drawing.Size(172, 22);
            this.MenuItemDelete.Text = "删除";
            this.MenuItemDelete.Click += new System.EventHandler(this.MenuItemDelete_Click);
            // 
            // ProgressSelect
            // 
            this.ProgressSelect.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ProgressSelect.BackColor = System.Drawing.Color.Transparent;
            this.ProgressSelect.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ProgressSelect.ContextMenuStrip = this.contextMenuStrip2;
            this.ProgressSelect.Location = new System.Drawing.Point(350, 161);
            this.ProgressSelect.Name = "ProgressSelect";
            this.ProgressSelect.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Dot;
            this.ProgressSelect.ProgressColor = System.Drawing.Color.LawnGreen;
            this.ProgressSelect.Size = new System.Drawing.Size(115, 115);
            this.ProgressSelect.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.ProgressSelect.TabIndex = 26;
            this.ProgressSelect.Visible = false;
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemCancel});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(101, 26);
            // 
            // MenuItemCancel
            // 
            this.MenuItemCancel.Name = "MenuItemCancel";
            this.MenuItemCancel.Size = new System.Drawing.Size(100, 22);
            this.MenuItemCancel.Text = "取消";
            this.MenuItemCancel.Click += new System.EventHandler(this.MenuItemCancel_Click);
            // 
            // colIndex
            // 
            this.colIndex.HeaderText = "序号";
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
            this.colIndex.Width = 60;
            // 
            // ser_ip
            // 
            this.ser_ip.HeaderText = "服务器IP";
            this.ser_ip.Name = "ser_ip";
            this.ser_ip.ReadOnly = true;
            this.ser_ip.Width = 120;
            // 
            // dev_id
            // 
            this.dev_id.HeaderText = "设备号";
            this.dev_id.Name = "dev_id";
            this.dev_id.ReadOnly = true;
            this.dev_id.Width = 70;
            // 
            // unit_id
            // 
            this.unit_id.HeaderText = "单元号";
            this.unit_id.Name = "unit_id";
            this.unit_id.ReadOnly = true;
            this.unit_id.Width = 70;
            // 
            // chl_id
            // 
            this.chl_id.HeaderText = "通道号";
            this.chl_id.Name = "chl_id";
            this.chl_id.ReadOnly = true;
            this.chl_id.Width = 70;
            // 
            // start_time
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.start_time.DefaultCellStyle = dataGridViewCellStyle4;
            this.start_time.HeaderText = "启动时间";
            this.start_time.Name = "start_time";
            this.start_time.ReadOnly = true;
            this.start_time.Width = 130;
            // 
            // end_time
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.end_time.DefaultCellStyle = dataGridViewCellStyle5;
            this.end_time.HeaderText = "结束时间";
            this.end_time.Name = "end_time";
            this.end_time.ReadOnly = true;
            this.end_time.Width = 130;
            // 
            // max_seq_id
            // 
            this.max_seq_id.HeaderText = "记录条数";
            this.max_seq_id.Name = "max_seq_id";
            this.max_seq_id.ReadOnly = true;
            this.max_seq_id.Width = 80;
            // 
            // test_name
            // 
            this.test_name.HeaderText = "批号";
            this.test_name.Name = "test_name";
            this.test_name.ReadOnly = true;
            this.test_name.Width = 120;
            // 
            // barcode
            // 
            this.barcode.HeaderText = "条码";
            this.barcode.Name = "barcode";
            this.barcode.ReadOnly = true;
            this.barcode.Width = 120;
            // 
            // creator
            // 
            this.creator.HeaderText = "创建者";
            this.creator.Name = "creator";
            this.creator.ReadOnly = true;
            // 
            // info
            // 
            this.info.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.info.HeaderText = "备注";
            this.info.Name = "info";
            this.info.ReadOnly = true;
            // 
            // result
            // 
            this.result.HeaderText = "测试结果";
            this.result.Name = "result";
            this.result.Visible = false;
            // 
            // test_id
            // 
            this.test_id.HeaderText = "测试ID";
            this.test_id.Name = "test_id";
            this.test_id.Visible = false;
            // 
            // dev_type
            // 
            this.dev_type.HeaderText = "设备类型";
            this.dev_type.Name = "dev_type";
            this.dev_type.ReadOnly = true;
            this.dev_type.Visible = false;
            // 
            // HistoryResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(815, 434);
            this.Controls.Add(this.ProgressSelect);
            this.Controls.Add(this.dataGridViewX1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "HistoryResult";
            this.Text = "HistoryResult";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 查询条件
        /// </summary>
        public class QueryCondition
        {
            /// <summary>
            /// Filled from the condition window on the UI thread and read only by the query worker.
            /// For device type, 0 means any type. For the string fields, blank means no filter.
            /// </summary>
            byte _devType;
            public byte DevType
            {
                get { return _devType; }
                set { _devType = value; }
            }

            string _devID = string.Empty;
            public string DevID
            {
                get { return _devID; }
                set { _devID = value; }
            }

            string _unitID = string.Empty;
            public string UnitID
            {
                get { return _unitID; }
                set { _unitID = value; }
            }

            string _chlID = string.Empty;
            public string ChlID
            {
                get { return _chlID; }
                set { _chlID = value; }
            }

            string _sn = string.Empty;
            public string SN
            {
                get { return _sn; }
                set { _sn = value; }
            }

            string _creator = string.Empty;
            public string Creator
            {
                get { return _creator; }
                set { _creator = value; }
            }

            string _remark = string.Empty;
            public string Remark
            {
                get { return _remark; }
                set { _remark = value; }
            }

            string _barocde = string.Empty;
            public string Barcode
            {
                get { return _barocde; }
                set { _barocde = value; }
            }

            /// <summary>
            /// Kept as text. Blank means no limit, and anything else must parse as an int.
            /// </summary>
            string _countLimit = string.Empty;
            public string CountLimit
            {
                get { return _countLimit; }
                set { _countLimit = value; }
            }

            public Client Client { get; set; }

            /// <summary>
            /// MinValue, which is the default, or MaxValue means this side of the start-time range
            /// is open. DoSelect also uses a set From value to stop walking dated tables.
            /// </summary>
            DateTime _dateTimeStartFrom;
            public DateTime DateTimeStartFrom
            {
                get { return _dateTimeStartFrom; }
                set { _dateTimeStartFrom = value; }
            }

            DateTime _dateTimeStartTo;
            public DateTime DateTimeStartTo
            {
                get { return _dateTimeStartTo; }
                set { _dateTimeStartTo = value; }
            }

            string _serverip = string.Empty;
            public string ServerIP
            {
                get { return _serverip; }
                set { _serverip = value; }
            }

            /// <summary>
            /// Server addresses to query, in order. BeginSelect always adds at least one entry, and
            /// DoSelect skips any "allip" entry.
            /// </summary>
            List<string> _sreverIPlist = new List<string>();
            public List<string> SreverIPlist
            {
                get { return _sreverIPlist; }
                set { _sreverIPlist = value; }
            }
        }
    }
}
