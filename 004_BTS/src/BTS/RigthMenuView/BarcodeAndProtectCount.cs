/*
 * Backs a two-tab form that queries a MySQL server for battery barcode scans and for device
 * protection-log events, then shows each result set in a virtual-mode ListView and can export it
 * to CSV. A button click or form load copies the tab's filter boxes into a QueryInfo and hands it
 * to a background thread. That thread builds SQL text over one history table or over a run of
 * per-day tables, depending on the server version. OnEndSelect then marshals the resulting
 * BarcodeItem list to the UI thread, which swaps it into _listBarcode or _listDevPrt. The
 * RetrieveVirtualItem handlers draw rows from those two lists, and the export buttons read back
 * the rows they produce.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

#endregion Using Directives

namespace BTS.RigthMenuView {
    #region Using Directives

    using Common;
    using Common.Resource;
    using DevComponents.DotNetBar.Controls;
    using static Common.DevLogItem;
    using static Common.Version;

    #endregion

    /// <summary>
    /// 条码统计和保护统计
    /// </summary>
    public partial class BarcodeAndProtectCount : Form {

        #region 字段

        /// <summary>
        /// Device type used only to preselect each tab's type combo on load; SetSelChlID sets it,
        /// so call SetSelChlID before the form loads.
        /// </summary>
        private DevType.type _devtype;
        /// <summary>
        /// Server key passed to every MySql/MySqlHelper call here; set it through CurrSvrIP before
        /// any query runs, including the automatic ones started on load.
        /// </summary>
        private string _currSvrIP = "";
        /// <summary>
        /// One row shared by both tabs: a barcode query fills DevID, UnitID, ChlID, BarCode and
        /// Time, while a protect query also fills DevType, LogCode, energy, capacity, voltage,
        /// current and TestID, and RemoveSameData sets Count.
        /// </summary>
        public class BarcodeItem {

            private byte _devType = 0;
            private UInt16 _devID = 0;
            private byte _unitID = 0;
            private int _chlID = 0;
            private DateTime _time = DateTime.MinValue;
            /// <summary>
            /// Protection event code read from the test_ir column; together with device, unit and
            /// channel it forms the key RemoveSameData groups on.
            /// </summary>
            private UInt32 _logCode = 0;
            private UInt32 _seqID = 0;
            private UInt32 _index = 0;

            //电能与容量
            private UInt64 _ceng = 0;
            private UInt64 _deng = 0;
            private int _volt = 0;
            /// <summary>
            /// Raw current as stored; the protect list divides it by 10 before formatting the event
            /// text.
            /// </summary>
            private int _curr = 0;
            private UInt64 _ccap = 0;
            private UInt64 _dcap = 0;

            public byte DevType {
                get {
                    return _devType;
                }
                set {
                    _devType = value;
                }
            }
            public UInt16 DevID {
                get {
                    return _devID;
                }
                set {
                    _devID = value;
                }
            }
            public byte UnitID {
                get {
                    return _unitID;
                }
                set {
                    _unitID = value;
                }
            }
            public int ChlID {
                get {
                    return _chlID;
                }
                set {
                    _chlID = value;
                }
            }
            public DateTime Time {
                get {
                    return _time;
                }
                set {
                    _time = value;
                }
            }
            public UInt32 LogCode {
                get {
                    return _logCode;
                }
                set {
                    _logCode = value;
                }
            }
            public UInt32 SeqID {
                get {
                    return _seqID;
                }
                set {
                    _seqID = value;
                }
            }
            public UInt32 Index {
                get {
                    return _index;
                }
                set {
                    _index = value;
                }
            }
            public UInt64 CEng {
                get {
                    return _ceng;
                }
                set {
                    _ceng = value;
                }
            }
            public UInt64 DEng {
                get {
                    return _deng;
                }
                set {
                    _deng = value;
                }
            }
            public int Volt {
                get {
                    return _volt;
                }
                set {
                    _volt = value;
                }
            }
            public int Curr {
                get {
                    return _curr;
                }
                set {
                    _curr = value;
                }
            }
            public float Value1 { get; set; }
            public float Value2 { get; set; }
            public float Value3 { get; set; }
            public float Value4 { get; set; }
            public float Value5 { get; set; }
            public UInt64 CCap {
                get {
                    return _ccap;
                }
                set {
                    _ccap = value;
                }
            }
            public UInt64 DCap {
                get {
                    return _dcap;
                }
                set {
                    _dcap = value;
                }
            }
            public uint TestID { get; set; }
            public string BarCode { get; set; }
            /// <summary>
            /// Number of raw log rows that RemoveSameData collapsed into this item; the barcode tab
            /// leaves it at zero.
            /// </summary>
            public int Count { get; set; }
        }

        //条码记录列表
        private List<BarcodeItem> _listBarcode = new List<BarcodeItem>();

        //设备日志列表
        private List<BarcodeItem> _listDevPrt = new List<BarcodeItem>();

        /// <summary>
        /// Snapshot of one tab's filter text, taken on the UI thread and passed as the thread start
        /// argument, so the worker reads these strings instead of the controls for unit, channel
        /// and type.
        /// </summary>
        public class QueryInfo {

            public string strDevType = string.Empty;
            public string strLogRank = string.Empty;
            public string strDevID = string.Empty;
            public string strUnit = string.Empty;
            public string strchl = string.Empty;
        }

        #endregion 字段

        #region 线程

        /// <summary>
        /// InitializeComponent must run first because RefreshLanguage writes to the controls it
        /// creates.
        /// </summary>
        public BarcodeAndProtectCount() {
            InitializeComponent();
            RefreshLanguage();
            Icon = ProgramImage.Icon;
        }

        /// <summary>
        /// Replaces the designer's texts with the Resource strings, so the labels shown come from
        /// here rather than from InitializeComponent.
        /// </summary>
        private void RefreshLanguage() {
            Text = "条码统计和保护统计";

            //条码记录列表
            localColIndex.Text = Resource.index;
            localColDevID.Text = Resource.devID;
            localColUnint.Text = Resource.unitID;
            localColChlID.Text = Resource.chlID;
            localColBarcode.Text = Resource.barcode;
            localColTime.Text = Resource.time;

            //保护次数列表
            localColPrtIndex.Text = Resource.index;
            localColPrtDevID.Text = Resource.devID;
            localColPrtUnint.Text = Resource.unitID;
            localColPrtChlID.Text = Resource.chlID;
            localColPrtTime.Text = Resource.time;
            localColPrtEvent.Text = Resource.Event;
            // This header is a fixed literal, not a Resource string, and the protect CSV export
            // writes the same literal.
            localColPrtCount.Text = "次数";

            lblDevType.Text = Resource.devType;
            lblDevID.Text = Resource.devID;
            lblUnitID.Text = Resource.unitID;
            lblChlID.Text = Resource.chlID;
            lblFrom.Text = Resource.from;
            lblTo.Text = Resource.to;
            btnSelect.Text = Resource.query;
            btnExportLog.Text = Resource.export;

            lblDevTypePrt.Text = Resource.devType;
            lblDevIDPrt.Text = Resource.devID;
            lblUnitIDPrt.Text = Resource.unitID;
            lblChlIDPrt.Text = Resource.chlID;
            lblFromPrt.Text = Resource.from;
            lblToPrt.Text = Resource.to;
            btnFindPrt.Text = Resource.find;
            btnExportPrt.Text = Resource.export;
        }

        /// <summary>
        /// 查询开始时间
        /// </summary>
        public DateTime StartTime {
            // Truncates the picked value to midnight so the lower bound covers the whole first
            // day.
            get {
                return new DateTime(dateTimePickerFrom.Value.Year,
                    dateTimePickerFrom.Value.Month,
                    dateTimePickerFrom.Value.Day,
                    0, 0, 0);
            }
        }

        /// <summary>
        /// 查询结束时间
        /// </summary>
        public DateTime EndTime {
            // Pins the upper bound to 23:59:59 of the picked day; choosing the same day in both
            // pickers therefore spans 00:00:00 to 23:59:59 of that day.
            get {
                return new DateTime(dateTimePickerTo.Value.Year,
                        dateTimePickerTo.Value.Month,
                        dateTimePickerTo.Value.Day,
                        23, 59, 59);
            }
        }

        /// <summary>
        /// 查询开始时间
        /// </summary>
        public DateTime StartTimePrt {
            // Same midnight truncation for the protect tab's own picker, which is independent of
            // the barcode tab's.
            get {
                return new DateTime(dateTimePickerFromPrt.Value.Year,
                    dateTimePickerFromPrt.Value.Month,
                    dateTimePickerFromPrt.Value.Day,
                    0, 0, 0);
            }
        }

        /// <summary>
        /// 查询结束时间
        /// </summary>
        public DateTime EndTimePrt {
            // End of the picked protect-tab day, 23:59:59, used with <= in the SQL.
            get {
                return new DateTime(dateTimePickerToPrt.Value.Year,
                        dateTimePickerToPrt.Value.Month,
                        dateTimePickerToPrt.Value.Day,
                        23, 59, 59);
            }
        }

        /// <summary>
        /// 当前选中的服务器IP
        /// </summary>
        public string CurrSvrIP {
            // Write-only; nothing here reads it back except through _currSvrIP.
            set {
                _currSvrIP = value;
            }
        }

        /// <summary>
        /// 设置选中通道
        /// </summary>
        /// <param name="t">设备类型</param>
        /// <param name="sDevID">设备号</param>
        /// <param name="btUnitID">单元号</param>
        /// <param name="nChlID">通道号</param>
        public void SetSelChlID(DevType.type t, ushort sDevID, byte btUnitID, int nChlID) {
            // Fills the device, unit and channel boxes on both tabs with the same values, so the
            // load-time queries on both tabs filter on this channel.
            _devtype = t;
            txtDevID.Text = sDevID.ToString();
            txtUnitID.Text = btUnitID.ToString();
            txtChlID.Text = nChlID.ToString();

            txtDevIDPrt.Text = sDevID.ToString();
            txtUnitIDPrt.Text = btUnitID.ToString();
            txtChlIDPrt.Text = nChlID.ToString();
        }

        /// <summary>
        /// 显示查询进度
        /// </summary>
        /// <param name="bProgressTextVisible">是否显示进度进度条数值</param>
        /// <param name="bBarcodeFind">条码查询</param>
        private void ShowProgress(bool bProgressTextVisible, bool bBarcodeFind) {
            // bBarcodeFind chooses which tab's spinner to show; with bProgressTextVisible true the
            // control becomes a donut reset to 0, otherwise an animated dot spinner, and every
            // caller in this form passes false.
            if(bBarcodeFind) {
                ProgressSelectQuery.Visible = true;
                if(bProgressTextVisible) {
                    ProgressSelectQuery.Value = 0;
                    ProgressSelectQuery.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Donut;
                }
                else {
                    ProgressSelectQuery.IsRunning = true;
                    ProgressSelectQuery.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Dot;
                }
                ProgressSelectQuery.ProgressTextVisible = bProgressTextVisible;
            }
            else {
                ProgressSelectQueryPrt.Visible = true;
                if(bProgressTextVisible) {
                    ProgressSelectQueryPrt.Value = 0;
                    ProgressSelectQueryPrt.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Donut;
                }
                else {
                    ProgressSelectQueryPrt.IsRunning = true;
                    ProgressSelectQueryPrt.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Dot;
                }
                ProgressSelectQueryPrt.ProgressTextVisible = bProgressTextVisible;
            }
        }

        /// <summary>
        /// 隐藏查询进度
        /// </summary>
        /// <param name="bBarCodeFind">条码查询</param>
        private void HideProgress(bool bBarCodeFind) {
            // Stops the spinner as well as hiding it; the Update call repaints the control at once
            // instead of waiting for the next paint cycle.
            if(bBarCodeFind) {
                ProgressSelectQuery.Visible = false;
                ProgressSelectQuery.IsRunning = false;
                ProgressSelectQuery.Update();
            }
            else {
                ProgressSelectQueryPrt.Visible = false;
                ProgressSelectQueryPrt.IsRunning = false;
                ProgressSelectQueryPrt.Update();
            }
        }

        /// <summary>
        /// 条码查询菜单初始化
        /// </summary>
        private void InitBarcodeQuery() {
            //初始化查询时间
            dateTimePickerFrom.Value = DateTime.Now.AddDays(-1);

            //初始化设备类型
            foreach(DevType.type t in DevType.HisSearchDevType) {
                // Items hold the display text of each type in DevType.HisSearchDevType, and the
                // worker turns the selected text back into a type with DevType.TextToType.
                comboBoxDevType.Items.Add(DevType.Text(t));
            }

            //初始化设置当前选中设备
            comboBoxDevType.Text = DevType.Text(_devtype);

            //查询当前选中设备日志
            if(!string.IsNullOrWhiteSpace(txtDevID.Text)) {
                // Filters are copied into a QueryInfo here, on the UI thread, before the worker
                // starts.
                QueryInfo q = new QueryInfo();
                q.strDevType = comboBoxDevType.Text;
                q.strDevID = txtDevID.Text;
                q.strUnit = txtUnitID.Text;
                q.strchl = txtChlID.Text;
                // Dot spinner stays visible until UpdateListView calls HideProgress after the
                // worker's results arrive.
                ShowProgress(false, true);
                // Assigning thBarcodePush lets btnSelect_Click see whether this load-time query is
                // still running before it starts another.
                thBarcodePush = new Thread(SelectBarcode);
                thBarcodePush.IsBackground = true;
                thBarcodePush.Start(q);
            }
        }

        /// <summary>
        /// Worker for the barcode tab; the select button starts a new one only when this is null or
        /// no longer alive.
        /// </summary>
        private Thread thBarcodePush;
        /// <summary>
        /// Runs on a background thread, so results go back through OnEndSelect, which invokes onto
        /// the UI thread.
        /// </summary>
        private void SelectBarcode(object obj) {
            QueryInfo q = obj as QueryInfo;
            //设备类型转换为byte
            byte btDevType = (byte)DevType.TextToType(q.strDevType);
            //获得服务器版本
            ServerVersion svrVer = MySql.GetSvrVersion(_currSvrIP);
            List<BarcodeItem> listBarcode = new List<BarcodeItem>();
            // GetBarcode catches its own errors and returns whatever rows it gathered, so
            // OnEndSelect is reached even when the query fails, and the spinner is then hidden.
            listBarcode = GetBarcode(q, btDevType); // select
            // Passing true routes the list to the barcode tab in UpdateListView.
            OnEndSelect(listBarcode, true);
        }

        /// <summary>
        /// 根据服务器版本查询条码
        /// </summary>
        /// <param name="queryCnd"></param>
        /// <returns></returns>
        private List<BarcodeItem> GetBarcode(QueryInfo queryCnd, byte btDevType) {
            // Rows gathered so far are returned from the catch, so a failure part-way through the
            // table loop still yields the earlier tables' rows.
            List<BarcodeItem> listBarcode = new List<BarcodeItem>();
            try {
                // Servers below the ServerVersion threshold keep barcodes in one barcode_history
                // table keyed by time_scan; newer ones split them into per-day h_test tables keyed
                // by start_time.
                if(MySql.GetSvrVersion(_currSvrIP) < ServerVersion.Version_800_beta_2_20190910) {
                    listBarcode = GetBarcode(queryCnd, btDevType, "barcode_history", "time_scan");
                }
                else {
                    bool bOk = true;
                    List<string> listTableName = new List<string>();
                    // Each name here is treated as a per-day suffix whose first eight characters
                    // are a yyyyMMdd date.
                    List<string> AllTableNames = MySql.GetAllTableName(_currSvrIP);
                    foreach(string table in AllTableNames) {
                        if(!bOk) break;//数据执行完毕，跳出所有查询
                        // A blank name skips the date check but is still queried; a name whose
                        // first eight characters are not digits makes int.Parse throw, which ends
                        // the loop through the catch.
                        if(StartTime != DateTime.MinValue && !string.IsNullOrWhiteSpace(table)) {
                            int nYear = int.Parse(table.Substring(0, 4));
                            int nMonth = int.Parse(table.Substring(4, 2));
                            int nDay = int.Parse(table.Substring(6, 2));
                            DateTime logtime = new DateTime(nYear, nMonth, nDay);
                            // Stops at the first table dated before the start day, so any names
                            // listed after it are never read; for example, a table one day older
                            // than StartTime gives TotalDays of -1 and ends the loop.
                            if((logtime - StartTime).TotalDays < 0) break;//执行当前天的日志数据，跳出所有查询
                        }
                        // Table name is the fixed prefix plus the day suffix, and start_time is
                        // the column both selected and compared against the range.
                        listBarcode.AddRange(GetBarcode(queryCnd, btDevType, "h_test" + table, "start_time"));
                    }
                }
                // Rows from all tables read are concatenated in the order the table names were
                // listed, with no sorting.
                return listBarcode;
            } catch(Exception ex) {
                LogFile.LogErr("GetBarcode " + ex.ToString());
                return listBarcode;
            }
        }

        /// <summary>
        /// strStartTime names the time column, which appears both in the select list and in the
        /// range conditions that AddSqlCndTime appends.
        /// </summary>
        private List<BarcodeItem> GetBarcode(QueryInfo queryCnd, byte btDevType, string strTableName, string strStartTime) {
            List<BarcodeItem> listBarcode = new List<BarcodeItem>();
            UInt16 sDevID = 0;
            // If the text does not parse, sDevID stays 0.
            UInt16.TryParse(queryCnd.strDevID, out sDevID);

            // Query text is built by concatenation, and the trailing where is always followed by a
            // dev_uid condition below, so the statement always has at least one condition.
            string strSql = "select dev_uid,unit_id,chl_id,battery_code," + strStartTime + " from " + strTableName + " where ";

            //查询类型
            if(!string.IsNullOrWhiteSpace(txtDevID.Text)) {
                // Which branch runs depends on whether the barcode tab's device box has text, not
                // on queryCnd.strDevID.
                strSql = strSql + " dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID);
            }
            else {
                // Without a device ID, matches every dev_uid strictly between the encoded ids of
                // (type, 0) and (type + 1, 0); both ends are exclusive.
                strSql = strSql + " dev_uid > " + ValueValidate.MakeDevUid(btDevType, 0) + " and dev_uid < " + ValueValidate.MakeDevUid((byte)(btDevType + 1), 0);
            }
            //单元
            if(!string.IsNullOrWhiteSpace(queryCnd.strUnit)) {
                // Unit and channel filters are added only when filled in; the boxes are
                // number-only LimitTextBoxes, which is what int.Parse relies on here.
                strSql = strSql + " and unit_id = " + int.Parse(queryCnd.strUnit);
            }
            //通道
            if(!string.IsNullOrWhiteSpace(queryCnd.strchl)) {
                strSql = strSql + " and chl_id = " + int.Parse(queryCnd.strchl);
            }
            //起始时间
            AddSqlCndTime(ref strSql, StartTime, strStartTime, " >= ");
            //结束时间
            AddSqlCndTime(ref strSql, EndTime, strStartTime, " <= ");
            //查询
            DataView dv = MySqlHelper.Execute(_currSvrIP, strSql);
            // One BarcodeItem is made per returned row; DevType, LogCode and Count are left at
            // their defaults.
            for(int i = 0; i < dv.Count; i++) {
                BarcodeItem item = new BarcodeItem();
                // Only the device ID part of dev_uid is kept for display; the type part is not
                // stored on the item.
                UInt16 devID = ValueValidate.GetDevIDFromDevUid(Sql.ParseUInt32(dv, i, "dev_uid"));
                byte unitID = Sql.ParseByte(dv, i, "unit_id");
                UInt16 chlID = Sql.ParseUInt16(dv, i, "chl_id");
                string barcode = Sql.ParseStr(dv, i, "battery_code");
                // Time is read from whichever column strStartTime named, so the same code serves
                // both table layouts.
                DateTime dt = Sql.ParseDateTime(dv, i, strStartTime);
                item.DevID = devID;
                item.UnitID = unitID;
                item.ChlID = chlID;
                item.BarCode = barcode;
                item.Time = dt;
                listBarcode.Add(item);
            }
            return listBarcode;
        }

        /// <summary>
        /// bBarCodeFind defaults to false, so the protect worker's one-argument call routes to the
        /// protect tab.
        /// </summary>
        private void OnEndSelect(List<BarcodeItem> listBarcode, bool bBarCodeFind = false) {
            try {
                if(bBarCodeFind) {
                    // Skips the UI update when the form is already closed or has no window handle,
                    // since Invoke needs a live handle.
                    if(!this.IsDisposed && this.IsHandleCreated) {
                        UpdateListDelegate updateListDel = UpdateListView;
                        // Invoke blocks the worker until UpdateListView finishes on the UI thread,
                        // so the worker's thread stays alive until the list is swapped in.
                        this.Invoke(updateListDel, bBarCodeFind, listBarcode);
                    }
                }
                else {
                    if(!this.IsDisposed && this.IsHandleCreated) {
                        UpdateListDelegate updateListDel = UpdateListView;
                        this.Invoke(updateListDel, bBarCodeFind, listBarcode);
                    }
                }
            } catch(Exception ex) {
                // An exception from Invoke, for example when the form closes between the check and
                // the call, is logged here and the results are dropped.
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Takes the list as object so one delegate type serves both tabs; UpdateListView casts it
        /// back.
        /// </summary>
        private delegate void UpdateListDelegate(bool bBarCodeFind, object listBarcode);

        /// <summary>
        /// Runs only on the UI thread, which is also where the RetrieveVirtualItem handlers read
        /// these lists, so the list swap and the reads never overlap.
        /// </summary>
        private void UpdateListView(bool bBarCodeFind, object listBarcode) {
            if(bBarCodeFind) {
                _listBarcode = (List<BarcodeItem>)listBarcode;
                // Setting the size to 0 before the new count makes the ListView discard cached
                // rows even when the new count equals the old one.
                listViewBarCodeCount.VirtualListSize = 0;
                listViewBarCodeCount.VirtualListSize = _listBarcode.Count;
            }
            else {
                _listDevPrt = (List<BarcodeItem>)listBarcode;
                listViewProctCount.VirtualListSize = 0;
                listViewProctCount.VirtualListSize = _listDevPrt.Count;
            }
            // Hides the spinner for the tab that just received data.
            HideProgress(bBarCodeFind);
        }

        /// <summary>
        /// 设备日志查询菜单初始化
        /// </summary>
        private void InitPrtQuery() {
            //初始化查询时间
            dateTimePickerFromPrt.Value = DateTime.Now.AddDays(-1);

            //初始化设备类型
            foreach(DevType.type t in DevType.HisSearchDevType) {
                // Same type list as the barcode tab, kept in a separate combo so the two tabs can
                // filter on different types.
                comboBoxDevTypePrt.Items.Add(DevType.Text(t));
            }

            //初始化设置当前选中设备
            comboBoxDevTypePrt.Text = DevType.Text(_devtype);

            //查询当前选中设备日志
            if(!string.IsNullOrWhiteSpace(txtDevID.Text)) {
                // Starts when the barcode tab's device box has text; SetSelChlID fills both tabs'
                // device boxes together.
                QueryInfo q = new QueryInfo();
                q.strDevType = comboBoxDevTypePrt.Text;
                q.strDevID = txtDevIDPrt.Text;
                q.strUnit = txtUnitIDPrt.Text;
                q.strchl = txtChlIDPrt.Text;
                // Unlike InitBarcodeQuery, no spinner is shown for this load-time query;
                // UpdateListView still calls HideProgress when it completes.
                thPrtPush = new Thread(SelectDevLogPrt);
                thPrtPush.IsBackground = true;
                thPrtPush.Start(q);
            }
        }

        /// <summary>
        /// 保护查询
        /// </summary>
        /// <param name="obj"></param>
        private void SelectDevLogPrt(object obj) {
            // An exception anywhere here is logged and OnEndSelect is not reached, so the protect
            // list keeps its previous contents.
            try {
                QueryInfo q = obj as QueryInfo;

                //设备类型转换为byte
                byte btDevType = (byte)DevType.TextToType(q.strDevType);
                //服务器版本
                ServerVersion svrVer = MySql.GetSvrVersion(_currSvrIP);
                List<BarcodeItem> srclist = new List<BarcodeItem>();
                List<BarcodeItem> listBarcode = new List<BarcodeItem>();
                // Servers at or above the ServerVersion threshold store the log in per-day
                // h_log_mid tables; older ones use the single h_log_mid table.
                if(svrVer >= ServerVersion.Version_800_beta_2_20190910) {//8.0数据库
                    srclist = GetDevLog800(q, btDevType); //select
                }
                else {
                    // On both paths the log-level filtering happens inside GetSingleTableLog.
                    srclist = GetSingleTableLog(q, btDevType, "h_log_mid"); // select
                }
                //去重
                RemoveSameData(srclist, ref listBarcode);
                // Sends the collapsed list, one item per device, unit, channel and code with its
                // Count, to the protect tab.
                OnEndSelect(listBarcode);
            }
            catch (Exception ex)
            {
                // Errors are logged with this method name as a prefix.
                LogFile.LogErr("SelectDevLogPrt()" + ex.ToString());
            }
        }

        /// <summary>
        /// 递归去除相同项，增加重复次数
        /// </summary>
        /// <param name="aList"></param>
        /// <param name="listBarcode"></param>
        public void RemoveSameData(List<BarcodeItem> aList, ref List<BarcodeItem> listBarcode)
        {
            // Takes the first remaining item's key, emits one representative with the count of
            // matches, removes all of them and recurses on the rest, so aList ends up empty and
            // output order follows first occurrence.
            BarcodeItem finditem = new BarcodeItem();
            try
            {
                // Base case: the recursion ends when the input is empty, and it runs once per
                // distinct key.
                if (aList == null || aList.Count == 0) return;
                // aList[0] always matches its own key, so this query returns at least one item.
                var finditems = from p in aList where p.DevType == aList[0].DevType && p.DevID == aList[0].DevID && p.UnitID == aList[0].UnitID && p.ChlID == aList[0].ChlID && p.LogCode == aList[0].LogCode select p;   // where 中是条件
                finditem = finditems.FirstOrDefault();   //如果没有，返回null
                // Example: for codes [5 on ch1, 7 on ch1, 5 on ch1], the first pass finds two
                // matches and sets Count = 2 on the first of them; the next pass emits the code 7
                // item with Count = 1.
                finditem.Count = finditems.Count();
                // The kept item is the first occurrence, so the Time and readings shown belong to
                // that earliest-listed row, not to later duplicates.
                listBarcode.Add(finditem);

                byte devType = aList[0].DevType;
                UInt16 devID = aList[0].DevID;
                byte unint = aList[0].UnitID;
                int chlID = aList[0].ChlID;
                UInt32 testID = aList[0].TestID;
                UInt32 LogCode = aList[0].LogCode;
                // Removal uses the same five-field key as the query above, so every counted item
                // leaves aList before the recursive call.
                aList.RemoveAll(p => p.DevType == devType && p.DevID == devID && p.UnitID == unint && p.ChlID == chlID && p.LogCode == LogCode);
                RemoveSameData(aList, ref listBarcode);
            }
            catch (Exception ex)
            {
                // If an exception occurs, items already added to listBarcode stay there and the
                // rest of aList is not processed.
                LogFile.LogErr("RemoveData()" + ex.ToString());
            }
        }
        /// <summary>
        /// 服务器的版本大于800
        /// </summary>
        /// <param name="queryCnd"></param>
        /// <param name="btDevType"></param>
        /// <returns></returns>
        private List<BarcodeItem> GetDevLog800(QueryInfo queryCnd, byte btDevType) {
            // Same per-day table walk as the new-layout branch of GetBarcode, but bounded by the
            // protect tab's StartTimePrt.
            List<BarcodeItem> listBarcode = new List<BarcodeItem>();
            try {
                bool bOk = true;
                List<string> listTableName = new List<string>();
                // Table names come from the same MySql.GetAllTableName call as the barcode query;
                // only the prefix added below differs.
                List<string> AllTableNames = MySql.GetAllTableName(_currSvrIP);
                foreach(string table in AllTableNames) {
                    if(!bOk) break;//数据执行完毕，跳出所有查询
                    // The first eight characters of each name are read as a yyyyMMdd date; a
                    // non-numeric name throws, and the catch returns what was collected.
                    if(StartTimePrt != DateTime.MinValue && !string.IsNullOrWhiteSpace(table)) {
                        int nYear = int.Parse(table.Substring(0, 4));
                        int nMonth = int.Parse(table.Substring(4, 2));
                        int nDay = int.Parse(table.Substring(6, 2));
                        DateTime logtime = new DateTime(nYear, nMonth, nDay);
                        // Stops at the first table dated before the protect start day, so names
                        // listed after it are skipped.
                        if((logtime - StartTimePrt).TotalDays < 0) break;//执行当前天的日志数据，跳出所有查询
                    }
                    // Each day's rows pass through the same filtering as the single-table path.
                    listBarcode.AddRange(GetSingleTableLog(queryCnd, btDevType, "h_log_mid" + table));
                }
                return listBarcode;
            }
            catch (Exception ex)
            {
                // The log prefix here matches the one used in GetSingleTableLog.
                LogFile.LogErr("GetDevLog()" + ex.ToString());
                return listBarcode;
            }
        }

        /// <summary>
        /// Returns log rows that match the tab's filters and whose code has the level held in
        /// logLeaver; it returns an empty or partial list on error.
        /// </summary>
        private List<BarcodeItem> GetSingleTableLog(QueryInfo queryCnd, byte btDevType, string strTableName) {
            List<BarcodeItem> listBarcode = new List<BarcodeItem>();
            try
            {
                UInt16 sDevID = 0;
                string strSql = string.Empty;
                // If the text does not parse, sDevID stays 0.
                UInt16.TryParse(queryCnd.strDevID, out sDevID);
                // Fixed level that every returned row's code must have; the check inside the loop
                // compares each row's level against it.
                LogLeaver logLeaver = LogLeaver.TestData;

                // Selects every column because the loop reads energy, capacity, voltage, current
                // and test fields by name.
                strSql = "select * from " + strTableName + " where ";
                //查询类型
                if (!string.IsNullOrWhiteSpace(txtDevIDPrt.Text))
                {
                    // Which branch runs depends on whether the protect tab's device box has text.
                    strSql = strSql + " dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID);
                }
                else
                {
                    // Without a device ID, matches every dev_uid strictly between the encoded ids
                    // of (type, 0) and (type + 1, 0); both ends are exclusive.
                    strSql = strSql + " dev_uid > " + ValueValidate.MakeDevUid(btDevType, 0) + " and dev_uid < " + ValueValidate.MakeDevUid((byte)(btDevType + 1), 0);
                }
                //单元
                if (!string.IsNullOrWhiteSpace(queryCnd.strUnit))
                {
                    strSql = strSql + " and unit_id = " + int.Parse(queryCnd.strUnit);
                }
                //通道
                if (!string.IsNullOrWhiteSpace(queryCnd.strchl))
                {
                    strSql = strSql + " and chl_id = " + int.Parse(queryCnd.strchl);
                }
                //起始时间
                AddSqlCndTime(ref strSql, StartTimePrt, "test_atime", " >= ");
                //结束时间
                AddSqlCndTime(ref strSql, EndTimePrt, "test_atime", " <= ");

                // Groups on device, unit, channel, test and time, so rows sharing all five come
                // back as one row each; RemoveSameData later merges further by log code.
                strSql += " group by dev_uid,unit_id,chl_id,test_id,test_atime";
                // The returned DataView is read row by row; its columns are looked up by name.
                DataView dv = MySqlHelper.Execute(_currSvrIP, strSql);

                Dictionary<String, Int32> dicLog = new Dictionary<string, int>();
                for (int i = 0; i < dv.Count; i++)
                {
                    // dev_uid packs type and device ID; the ValueValidate helpers split it back
                    // out below.
                    UInt32 dev_uid = Sql.ParseUInt32(dv, i, "dev_uid");
                    byte unit_id = Sql.ParseByte(dv, i, "unit_id");
                    Int32 chl_id = Sql.ParseInt32(dv, i, "chl_id");
                    UInt32 testID = Sql.ParseUInt32(dv, i, "test_id");

                    byte btDevTyep = ValueValidate.GetDevTypeFromDevUid(dev_uid);
                    UInt16 sDevId = ValueValidate.GetDevIDFromDevUid(dev_uid);

                    //注：test_ir = log_code
                    uint logCode = Sql.ParseUInt32(dv, i, "test_ir");
                    // A code that is not in DicLogs has no level, so its row is skipped.
                    if (!DevLog.GetInstance().DicLogs.ContainsKey(logCode)) continue;
                    // Level of the event code, compared with the fixed logLeaver on the next line.
                    LogLeaver log_leaver = DevLog.GetInstance().DicLogs[logCode].LogLeaverr;

                    // A row is kept when logLeaver is All or when the code's level equals it;
                    // other rows are skipped.
                    if (logLeaver == LogLeaver.All || logLeaver == log_leaver)
                    {
                        BarcodeItem item = new BarcodeItem();
                        item.DevType = ValueValidate.GetDevTypeFromDevUid(dev_uid);
                        item.DevID = ValueValidate.GetDevIDFromDevUid(dev_uid);
                        item.UnitID = Sql.ParseByte(dv, i, "unit_id");
                        item.ChlID = Sql.ParseInt32(dv, i, "chl_id");
                        // test_atime is also the column the time range filters on, so every kept
                        // item falls within the picked protect-tab days.
                        item.Time = Sql.ParseDateTime(dv, i, "test_atime");
                        item.LogCode = Sql.ParseUInt32(dv, i, "test_ir");
                        item.CEng = Sql.ParseUInt64(dv, i, "test_engchg");
                        item.DEng = Sql.ParseUInt64(dv, i, "test_engdchg");
                        item.Volt = Sql.ParseInt32(dv, i, "test_vol");
                        // Stored as read; the protect list later divides it by 10 when formatting
                        // the event text.
                        item.Curr = Sql.ParseInt32(dv, i, "test_cur");
                        item.TestID = Sql.ParseUInt32(dv, i, "test_id");
                        item.CCap = Sql.ParseUInt64(dv, i, "test_capchg");
                        item.DCap = Sql.ParseUInt64(dv, i, "test_capdchg");
                        // Items are added in the order the rows came back from the server.
                        listBarcode.Add(item);
                    }
                }
                return listBarcode;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetDevLog()" + ex.ToString());
                return listBarcode;
            }
        }

        /// <summary>
        /// 添加时间查询条件
        /// </summary>
        /// <param name="dateTime"></param>
        /// <param name="strKey"></param>
        /// <param name="strCompare"></param>
        private void AddSqlCndTime(ref string strCnd, DateTime dateTime, string strKey, string strCompare) {
            // Adds no condition for MinValue or MaxValue, which leaves that side of the range
            // open.
            if(dateTime == DateTime.MaxValue || dateTime == DateTime.MinValue) return;
            //时间条件
            if(strCnd.Length > 0) {
                // In this form strCnd always already holds a dev_uid condition, so the and is
                // always added.
                strCnd = strCnd + " and ";
            }
            // Builds yyyy-MM-dd HH:mm:ss by hand; D2 pads each part, so 9:05:03 becomes 09:05:03,
            // while the year is not padded.
            string time = dateTime.Year.ToString() + "-" + dateTime.Month.ToString("D2")
                + "-" + dateTime.Day.ToString("D2") + " " + dateTime.Hour.ToString("D2")
                + ":" + dateTime.Minute.ToString("D2") + ":" + dateTime.Second.ToString("D2");
            // Produces text like start_time >= '…' with the value in single quotes, compared by
            // the server as a datetime literal.
            strCnd = strCnd + " " + strKey + " " + strCompare + " '" + time + "'";
        }

        /// <summary>
        /// Runs the barcode setup before the protect setup; each may start its own background
        /// query.
        /// </summary>
        private void BarcodeAndProtectCount_Load(object sender, EventArgs e) {
            //条码统计查询
            InitBarcodeQuery();
            //设备日志查询
            InitPrtQuery();
        }

        /// <summary>
        /// In virtual mode the ListView asks for each visible row here; e.Item must be set on every
        /// path, so out-of-range indexes and errors yield a blank row.
        /// </summary>
        private void listViewBarCodeCount_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e) {
            try {
                // An index past the end of the list can occur if the list is swapped between
                // VirtualListSize changes, and it gets the blank row below.
                if(e.ItemIndex < _listBarcode.Count) {
                    var m = _listBarcode[e.ItemIndex];
                    // The first column is a 1-based row number, so item 0 shows as 1.
                    e.Item = new ListViewItem(new string[]{
                        (e.ItemIndex+1).ToString(),
                        m.DevID.ToString(),
                        m.UnitID.ToString(),
                        m.ChlID.ToString(),
                        m.BarCode,
                        m.Time.ToString("yyyy-MM-dd HH:mm:ss")
                    });
                }
                else {
                    // Blank row with one empty string per barcode column.
                    e.Item = new ListViewItem(new string[]{
                        "",
                        "",
                        "",
                        "",
                        "",
                        ""
                    });
                }
            } catch(Exception ex) {
                LogFile.LogErr(ex.ToString());
                // Same blank row after logging, so a failure never leaves e.Item unset.
                e.Item = new ListViewItem(new string[]{
                        "",
                        "",
                        "",
                        "",
                        "",
                        ""
                });
            }
        }

        /// <summary>
        /// Builds protect rows on demand and turns each log code into readable text through the
        /// DevLog dictionary.
        /// </summary>
        private void listViewProctCount_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e) {
            try {
                if(e.ItemIndex < _listDevPrt.Count) {
                    string strCont = string.Empty;
                    var m = _listDevPrt[e.ItemIndex];
                    uint logCode = m.LogCode;
                    // Codes found in DicLogs are formatted by their entry, always in Chinese, with
                    // the stored energy, voltage and current values.
                    if(DevLog.GetInstance().DicLogs.ContainsKey(logCode)) {
                        // m.Curr / 10d passes current divided by 10, so a stored 125 is formatted
                        // as 12.5.
                        strCont = DevLog.GetInstance().DicLogs[logCode].Text(logCode,
                        SysConfigParam.Language_Tpye.Chinese,
                        m.CEng, m.DEng, m.Volt, m.Curr / 10d, true);
                    }
                    else if(string.IsNullOrWhiteSpace(strCont)) {
                        // Unknown codes fall back to the undefined-log text plus the code in hex,
                        // so code 255 shows as 0xFF.
                        strCont = string.Format("{0}：0x{1:X}", Resource.undefineLog, logCode);
                    }
                    // Column order here (number, device, unit, channel, time, event, count) is the
                    // order btnExportPrt_Click writes its CSV headers in.
                    e.Item = new ListViewItem(new string[]{
                   (e.ItemIndex+1).ToString(),
                   m.DevID.ToString(),
                   m.UnitID.ToString(),
                   m.ChlID.ToString(),
                   m.Time.ToString("yyyy-MM-dd HH:mm:ss"),
                   strCont,
                   m.Count.ToString()
              });
                }
                else {
                    // Blank placeholder for an index past the end of _listDevPrt.
                    e.Item = new ListViewItem(new string[]{
                   "",
                   "",
                   "",
                   "",
                   "",
                   ""
              });
                }
            } catch(Exception ex) {
                LogFile.LogErr(ex.ToString());
                e.Item = new ListViewItem(new string[]{
                   "",
                   "",
                   "",
                   "",
                   "",
                   ""
              });
            }
        }

        #endregion 线程

        /// <summary>
        /// Worker for the protect tab; a new one starts only when this is null or no longer alive.
        /// </summary>
        private Thread thPrtPush;

        /// <summary>
        /// 保护统计查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFindPrt_Click(object sender, EventArgs e)
        {
            // Errors while starting the query are logged with this method name.
            try {
                // Filters are read from the protect tab's own controls, independent of the barcode
                // tab.
                QueryInfo q = new QueryInfo();
                q.strDevType = comboBoxDevTypePrt.Text;
                q.strDevID = txtDevIDPrt.Text;
                q.strUnit = txtUnitIDPrt.Text;
                q.strchl = txtChlIDPrt.Text;
                // The spinner is shown before the alive check, so a click during a running query
                // shows it again until that query's results hide it.
                ShowProgress(false, false);
                //清空列表
                listViewProctCount.Items.Clear();
                // Only one protect query runs at a time; a click while one is running starts
                // nothing new, and that query's results fill the list.
                if(thPrtPush == null || !thPrtPush.IsAlive) {
                    thPrtPush = new Thread(SelectDevLogPrt);
                    thPrtPush.IsBackground = true;
                    thPrtPush.Start(q);
                }
            }
            catch(Exception ex) {
                LogFile.LogErr("btnFindPrt_Click()"+ex.ToString());
            }
        }

        /// <summary>
        /// 条码统计查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            // Errors while starting the query are logged with this method name.
            try {
                QueryInfo q = new QueryInfo();
                q.strDevType = comboBoxDevType.Text;
                q.strDevID = txtDevID.Text;
                q.strUnit = txtUnitID.Text;
                q.strchl = txtChlID.Text;
                ShowProgress(false, true);
                //清空列表
                listViewBarCodeCount.Items.Clear();
                // Only one barcode query runs at a time; a click while one is running starts
                // nothing new and waits for that query's results.
                if(thBarcodePush == null || !thBarcodePush.IsAlive) {
                    thBarcodePush = new Thread(SelectBarcode);
                    thBarcodePush.IsBackground = true;
                    thBarcodePush.Start(q);
                }
            }
            catch(Exception ex) {
                LogFile.LogErr("btnSelect_Click()"+ex.ToString());
            }
        }

        /// <summary>
        /// 条码统计导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExportLog_Click(object sender, EventArgs e)
        {
            // Reopens the dialog in the folder saved under DefaultDir/ExportLog in BTS.ini, but
            // only when that folder still exists.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            // Reads the ExportLog key, which is kept separate from the protect tab's ExportPrt
            // key.
            string InitialDirectory = Common.IniFile.ReadDocuments("BTS.ini", "DefaultDir", "ExportLog", "", 1024);
            if (!string.IsNullOrWhiteSpace(InitialDirectory) && System.IO.Directory.Exists(InitialDirectory))
            {
                saveFileDialog.InitialDirectory = InitialDirectory;
            }
            saveFileDialog.Filter = "*.csv|*.csv";
            // Cancelling the dialog exits before anything is saved, so the stored folder changes
            // only after a confirmed save.
            if (saveFileDialog.ShowDialog() != DialogResult.OK) return;
            // Saves the chosen folder so the next barcode export opens there.
            Common.IniFile.WriteDocuments("BTS.ini", "DefaultDir", "ExportLog", System.IO.Path.GetDirectoryName(saveFileDialog.FileName));
            string strFullFileName = saveFileDialog.FileName;

            // CsvStreamWriter cells are addressed as [row, column], both starting at 1; row 1
            // holds the headers.
            CsvStreamWriter csvWriter = new CsvStreamWriter(strFullFileName);
            // Header texts come from Resource, matching the labels RefreshLanguage gives the
            // barcode columns.
            csvWriter[1, 1] = Resource.index;
            csvWriter[1, 2] = Resource.devID;
            csvWriter[1, 3] = Resource.unitID;
            csvWriter[1, 4] = Resource.chlID;
            csvWriter[1, 5] = Resource.barcode;
            csvWriter[1, 6] = Resource.time;
            // In virtual mode Items[i] is produced by RetrieveVirtualItem, so the exported text
            // matches what the list shows, including the 1-based number column.
            for (int i = 0; i < listViewBarCodeCount.Items.Count; i++)
            {
                for (int j = 0; j < listViewBarCodeCount.Items[i].SubItems.Count; j++)
                {
                    string strColumValue = listViewBarCodeCount.Items[i].SubItems[j].Text;
                    // List row i goes to CSV row i + 2, below the header; for example, list row 0
                    // becomes CSV row 2, column 1.
                    csvWriter[i + 2, j + 1] = strColumValue;
                }
            }
            csvWriter.Save(false);
        }
    
        /// <summary>
        /// 导出保护统计
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExportPrt_Click(object sender, EventArgs e)
        {
            // The protect export keeps its own folder under the ExportPrt key, independent of the
            // barcode export.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "*.csv|*.csv";
            // The stored folder is used only if it still exists on disk.
            string InitialDirectory = Common.IniFile.ReadDocuments("BTS.ini", "DefaultDir", "ExportPrt", "", 1024);
            if (!string.IsNullOrWhiteSpace(InitialDirectory) && System.IO.Directory.Exists(InitialDirectory))
            {
                saveFileDialog.InitialDirectory = InitialDirectory;
            }
            if (saveFileDialog.ShowDialog() != DialogResult.OK) return;
            string strFullFileName = saveFileDialog.FileName;
            // The folder is written back only after the dialog returns OK.
            Common.IniFile.WriteDocuments("BTS.ini", "DefaultDir", "ExportPrt", System.IO.Path.GetDirectoryName(saveFileDialog.FileName));

            CsvStreamWriter csvWriter = new CsvStreamWriter(strFullFileName);
            // Seven headers in the same order as the protect list's columns, with the count header
            // as the same fixed literal used in RefreshLanguage.
            csvWriter[1, 1] = Resource.index;
            csvWriter[1, 2] = Resource.devID;
            csvWriter[1, 3] = Resource.unitID;
            csvWriter[1, 4] = Resource.chlID;
            csvWriter[1, 5] = Resource.time;
            csvWriter[1, 6] = Resource.Event;
            csvWriter[1, 7] = "次数";
            // Rows are taken from the virtual list the same way as in the barcode export, starting
            // at CSV row 2.
            for (int i = 0; i < listViewProctCount.Items.Count; i++)
            {
                for (int j = 0; j < listViewProctCount.Items[i].SubItems.Count; j++)
                {
                    string strColumValue = listViewProctCount.Items[i].SubItems[j].Text;
                    csvWriter[i + 2, j + 1] = strColumValue;
                }
            }
            csvWriter.Save(false);
        }
    }
}
