/*
 * Gathers production-line log entries from dated log files in three folders and from device and
 * server log tables in MySQL. It filters them by the conditions on the left panel and shows them
 * newest first in a virtual-mode grid that can be exported to CSV. Pressing Query resolves the
 * selected resource to a device ID on the UI thread, then starts a background thread that builds a
 * FilterCondition, appends each checked source into one list, applies the event keyword, sorts by
 * time and sets the grid's row count. Every UI change from that thread goes through Invoke helpers
 * that skip the work once the form has no handle. The grid and the export read _logList by index,
 * so that list is the state shared between the query thread and the UI.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CommonCtrl;
using DevComponents.DotNetBar;
using Common;
using Network;
using AutoLine;
using System.Threading;
using System.Data;
using System.Drawing;
using Common.Resource;

namespace BTS.MiniCell352.LineAllLog
{
    /// <summary>
    /// The form expects _autoLine and Client to be assigned before it loads or queries. The
    /// resource list is read through config, which dereferences _autoLine, and both SQL sources
    /// connect to Client.SvrIP. An exception from a missing value is caught and logged by the
    /// enclosing method, and that step yields nothing.
    /// </summary>
    public class AutoLineLog : Form
    {
        /// <summary>
        /// Set by Query on the UI thread before the query thread starts, and read by both SQL
        /// builders. 0 stands for the blank resource entry and widens the dev_uid filter to the
        /// whole range.
        /// </summary>
        private int _currentDevID = 0 ; //当前层(键盘打开或选择的层)
        //异步代理，线程调用委托方法，多线程时，主UI线程不会执行，不影响UI界面显示
        public delegate DataView AsyncMySqlHandler(string strIP, string strSql);

        /// <summary>
        /// When false, Dispose only hides the window, so the same instance, its query conditions
        /// and its output window survive a close and can be shown again.
        /// </summary>
        public bool AllowDispose { get; set; }

        /// <summary>
        /// 配置项
        /// </summary>
        public AutoLineSysConfig config
        {
            // Reads straight through _autoLine, so it throws NullReferenceException while
            // _autoLine is unset.
            get { return _autoLine.Config; }
        }
        public AutoLine.AutoLine _autoLine { get; set; }
        public Client Client { get; set; }

        /// <summary>
        /// Replaced, not cleared, by the query thread: first by an empty list that is then filled,
        /// then by the sorted copy. CellValueNeeded and the export index into whichever list is
        /// current.
        /// </summary>
        List<N2LineLog> _logList = new List<N2LineLog>();

        /// <summary>
        /// Selected resource text captured on the UI thread by Query for use on the query thread.
        /// The blank entry yields an empty string, which switches the per-row resource filter off.
        /// </summary>
        string _resources = string.Empty;
        /// <summary>
        /// Output window for progress messages. It is created on Load and lazily by
        /// btnShowPrint_Click; Print and PrintClear do nothing while it is null.
        /// </summary>
        ShowPrintWnd _ShowPrintWnd;

        /// <summary>
        /// The running query, kept so btnBreakQuery can abort it. Each Query call creates a new
        /// thread and overwrites this reference.
        /// </summary>
        Thread _ThreadQuery;
        /// <summary>
        /// RefreshLanguage runs after InitializeComponent because it writes texts into the controls
        /// created there, replacing the designer's Chinese defaults with resource strings.
        /// </summary>
        public AutoLineLog()
        {
            InitializeComponent();
            this.Icon = ProgramImage.Icon;
            RefreshLanguage();
        }

        protected override void Dispose(bool disposing)
        {
            // Returning before base.Dispose leaves the form and its components undisposed, so
            // IsDisposed stays false and the same form can be shown again.
            if (!this.AllowDispose)
            {
                this.Hide();
                return;
            }
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 加载

        /// <summary>
        /// 页面加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AutoLineLog_Load(object sender, EventArgs e)
        {
            try
            {
                // Init must run before any query, because it fills the resource list whose
                // selected index Query reads.
                Init();
                // Puts the toggle button into its show state before the output window is created.
                btnShowPrintText(true);
                // The output window is sized from this form's height. Subscribing to hideEvent
                // lets the window reset the button text when it hides itself.
                _ShowPrintWnd = new ShowPrintWnd(this.Height);
                _ShowPrintWnd.hideEvent += new ShowPrintWnd.hideDelegate(ShowPrintWndHideEvent);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format(Resource1.AutoLineLogLogFile1,ex.ToString()));
            }
        }

        #endregion

        #region 界面初始化

        /// <summary>
        /// Shared by Load and btnReset_Click, so each step has to tolerate running a second time.
        /// Text boxes are cleared separately by the reset.
        /// </summary>
        private void Init()
        {
            
            InitComboBoxEx();
            InitDateTimePicker();
            InitgrbLogType();
            InitgrbLevel();
        }

        /// <summary>
        /// 设备资源下拉框初始化
        /// </summary>
        private void InitComboBoxEx()
        {
            try
            {
                // The blank entry sits at index 0 and means all resources. The Contains checks
                // stop a repeated Init from adding duplicates.
                if (!cmbResources.Items.Contains(""))
                {
                    cmbResources.Items.Add("");
                }
                // Only device IDs that GetResource_AB_DevIdToDevID maps to a resource string are
                // listed. Several IDs that map to the same string share one entry, and Query later
                // resolves it to the first matching key in dictionary enumeration order.
                foreach (KeyValuePair<int, string> kvp in config.DictDevResource)
                {
                    //devuid,产线设备AB面转换
                    string str = string.Empty;
                    if (_autoLine != null && _autoLine.GetResource_AB_DevIdToDevID(kvp.Key, ref str))
                    {
                        string strValue = str;
                        if (!cmbResources.Items.Contains(strValue))
                        {
                            cmbResources.Items.Add(strValue);
                        }
                    }
                }
                // Selects the first real resource when one exists, otherwise the blank entry.
                // Example: with two mapped resources the items are blank, first and second, and
                // index 1 picks the first.
                if (cmbResources.Items.Count > 1)
                {
                    cmbResources.SelectedIndex = 1;
                }
                else
                {
                    cmbResources.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format(Resource1.AutoLineLogLogFile2, ex.Message));
            }
        }

        /// <summary>
        /// 时间下拉框初始化
        /// </summary>
        private void InitDateTimePicker()
        {
            try
            {
                // Default range is the last three days up to now. For example, opened at 10:00 it
                // spans from 10:00 three days ago to 10:00 today.
                this.dateTimeStartTime.Value = DateTime.Now.AddDays(-3);
                this.dateTimeEndtTime.Value = DateTime.Now;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format(Resource1.AutoLineLogLogFile3, ex.Message));
            }
        }

        /// <summary>
        /// 日志类型初始化
        /// </summary>
        private void InitgrbLogType()
        {
            // With every log type checked, a default query reads all five sources.
            AllSelectCheckBox(grbLogType);
        }

        /// <summary>
        /// 等级初始化
        /// </summary>
        private void InitgrbLevel()
        {
            // With every grade checked, no database row is dropped by its grade.
            AllSelectCheckBox(grbLevel);
        }

        /// <summary>
        /// 默认全选
        /// </summary>
        /// <param name="gpb">要全选的组别</param>
        private void AllSelectCheckBox(GroupBox gpb)
        {
            try
            {
                // Only direct children of the group box are visited; controls nested deeper are
                // left as they are.
                foreach (var crol in (gpb.Controls))
                {
                    if (crol is CheckBox)
                    {
                        (crol as CheckBox).Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format(Resource1.AutoLineLogLogFile4, ex.Message));
            }
        }
        #endregion

        #region 查询
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                Query();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(Resource1.AutoLineLogLogFile5 + ex.ToString());
            }
        }

        private void Query()
        {
            try
            {
                // The range check runs on the UI thread and shows its message before any state is
                // touched. An invalid range therefore leaves the previous results and conditions
                // as they were.
                if (!JudgeTimeFormatIsOK())
                {
                    return;
                }
                // The device ID of the selected resource is stored. The blank entry gives 0,
                // and the SQL builders treat 0 as "all devices".
                _currentDevID = 0;
                if (cmbResources.SelectedIndex > 0)
                {
                    foreach (KeyValuePair<int, string> kvp in config.DictDevResource)
                    {
                        string strRes = string.Empty;
                        // The selected text is mapped back to a device ID. The same conversion
                        // InitComboBoxEx used to build the list is run, and the first key whose
                        // result matches is taken.
                        if (_autoLine != null && _autoLine.GetResource_AB_DevIdToDevID(kvp.Key, ref strRes)
                            && strRes == cmbResources.SelectedItem.ToString())
                        {
                            _currentDevID = kvp.Key;
                            break;
                        }
                    }
                }
                _resources = cmbResources.SelectedItem.ToString();
                // The progress indicator, the disabled panel and the cleared output are set up
                // before the thread starts, because the thread's finally block undoes the first
                // two.
                ProgressQueryIsVisible(true);
                grbQueryConditionsEnabled(false);
                PrintClear();
                Print("开始查询");
                // IsBackground lets the process exit without waiting for a running query.
                _ThreadQuery = new Thread(QuerylistN2LineLog);
                _ThreadQuery.IsBackground = true;
                _ThreadQuery.Start();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(Resource.AutoLineLogLogFile6 + ex.Message);
            }
        }

        /// <summary>
        /// 查询条件可操作信息
        /// </summary>
        /// <param name="bEnabled"></param>
        private void grbQueryConditionsEnabled(bool bEnabled)
        {
            try
            {
                // Invoke needs a created handle, so the update is skipped instead of throwing when
                // the form is disposed or was never shown. Because Dispose usually only hides,
                // IsDisposed stays false after a normal close.
                if (this.IsDisposed || !this.IsHandleCreated)
                {
                    return;
                }
                Action act = () =>
                {
                    foreach (Control control in grbQueryConditions.Controls)
                    {
                        control.Enabled = bEnabled;
                    }
                    // The show-output and break buttons sit inside grbQueryConditions, so the loop
                    // disables them too. They are switched back on right after, which keeps the
                    // break button usable while a query runs.
                    btnShowPrint.Enabled = true;
                    btnBreakQuery.Enabled = true;
                };
                // Invoke runs the action on the UI thread and blocks the caller until it has
                // finished. The query thread therefore continues only after the UI has been
                // updated.
                this.Invoke(act);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("日志_查询grbQueryConditionsEnabled 异常:" + ex.ToString());
            }
        }

        /// <summary>
        /// 查询时更新日志列表
        /// </summary>
        private void QuerylistN2LineLog()
        {
            try
            {
                // Start of the whole pass, used for the elapsed time shown in the title.
                DateTime dtCurrentQueryTime = System.DateTime.Now;
                    // Conditions are read from the controls on this background thread. Resource
                    // comes from the field captured by Query rather than from the combo box.
                    FilterCondition cnd = new FilterCondition();
                    cnd.Resource = _resources;
                    cnd.LayerNo = txtLayerNo.Text;
                    cnd.ChlID = txtChlNumbel.Text;
                    cnd.TrayNo = txtTray.Text;
                    cnd.Barcode = txtBarcode.Text;
                    cnd.Event = txtEvent.Text;
                    cnd.StartTime = dateTimeStartTime.Value;
                    cnd.EndTime = dateTimeEndtTime.Value;

                    // Grade holds only the checked levels. If none is checked it stays empty, and
                    // every database row then fails the grade test.
                    if (ckbTip.Checked)
                    {
                        cnd.Grade.Add(LineAllLog.GradeType.Tip);
                    }
                    if (ckbWarning.Checked)
                    {
                        cnd.Grade.Add(LineAllLog.GradeType.Warning);
                    }
                    if (ckbError.Checked)
                    {
                        cnd.Grade.Add(LineAllLog.GradeType.Error);
                    }

                // A fresh list is assigned before the fill. Until the row count is updated, the
                // grid keeps its old count and gets no value for rows beyond the new list's end.
                _logList = new List<N2LineLog>();
                Print("获取日志");
                GetlistN2LineLog(_logList, cnd);
                Print("分选日志");
                // Removes entries without the event keyword; each source has already applied its
                // own filters.
                SortingByCondition(_logList, cnd);
                Print("日志按时间排序，最新时间显示在开头");
                // OrderByDescending is a stable sort, so entries with equal timestamps keep the
                // order in which the sources appended them.
                var sortlist = _logList.OrderByDescending(a => a.dateTime).ToList();
                _logList = sortlist;
                Print("dataGridViewLOG显示的行数赋值");
                // Setting the row count is what refreshes the view; the grid then pulls values
                // from _logList through CellValueNeeded.
                dataGridViewLOGRowCount(_logList.Count);
                Print(" 查询耗时显示到标题");
                // The "g" format gives the short general form; for example, 1.5 seconds becomes
                // 0:00:01.5.
                string selectTime = (System.DateTime.Now - dtCurrentQueryTime).ToString("g");
                SelectTimeConsumingShowToTitle(selectTime);

            }
            catch (ThreadAbortException)
            {
                // Reached when btnBreakQuery aborts the thread. The runtime rethrows the abort at
                // the end of this block, but the finally block still runs and restores the panel
                // and progress indicator. Entries gathered so far stay in _logList without a row
                // count update.
                Print("退出日志查询线程");
                LogFile.LogHit("退出日志查询线程");
            }
            catch (Exception ex)
            {
                LogFile.LogErr(Resource.AutoLineLogLogFile7 + ex.Message);
            }
            finally
            {
                //查询后还原查询条件可操作性
                grbQueryConditionsEnabled(true);
                ProgressQueryIsVisible(false);
                Print("结束查询");
            }
        }

        /// <summary>
        /// 更新dataGridViewLOG数据显示（多线程中刷新datagridview）
        /// </summary>
        /// <param name="icount"></param>
        private void dataGridViewLOGRowCount(int icount)
        {
            try
            {
                if (this.IsDisposed || !this.IsHandleCreated)
                {
                    return;
                }
                Action act = () =>
                {
                    // Dropping to 0 first makes the grid discard its existing rows, so every cell
                    // value is requested again even when the new count equals the old one.
                    dataGridViewLOG.RowCount = 0;
                    dataGridViewLOG.RowCount = icount;
                };
                this.Invoke(act);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("多线程时-dataGridViewLOG显示的行数 异常:" + ex.ToString());
            }
        }

        /// <summary>
        /// 查询日志的耗时显示到标题
        /// </summary>
        /// <param name="strTime"></param>
        private void SelectTimeConsumingShowToTitle(string strTime)
        {
            try
            {
                if (this.IsDisposed || !this.IsHandleCreated)
                {
                    return;
                }
                Action act = () =>
                {
                    // The title comes from a format resource filled with the elapsed time;
                    // btnReset_Click restores the plain title.
                    this.Text = string.Format(Resource1.AutoLineLogLogFile8, strTime);
                };
                this.Invoke(act);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("查询耗时显示到标题 异常:" + ex.ToString());
            }
        }

        /// <summary>
        /// 判断开始时间是否大于结束时间
        /// </summary>
        private bool JudgeTimeFormatIsOK()
        {
            try
            {
                DateTime datetimeStart = this.dateTimeStartTime.Value;
                DateTime datetimeEnd = this.dateTimeEndtTime.Value;
                // Equal start and end times pass; only a start strictly later than the end is
                // rejected.
                if (datetimeStart > datetimeEnd)
                {
                    System.Windows.Forms.MessageBox.Show(Resource.AutoLineLogLogFile9,
                        Resource.error,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else
                    return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format(Resource1.AutoLineLogLogFile11, ex.Message));
                // A failure while reading the pickers also counts as invalid, so no query starts.
                return false;
            }
        }

        /// <summary>
        /// 获取一级日志列表-用于查询dataGridViewLOG.DataSource
        /// </summary>
        /// <param name="listN2LineLog">日志列表</param>
        /// <param name="cnd">查询条件</param>
        private void GetlistN2LineLog(List<N2LineLog> listN2LineLog, FilterCondition cnd)
        {
            try
            {
                //自动产线日志
                if (ckbAutoLineLog.Checked)
                {
                    // The three file sources share one reader. It looks in LogData\<name> under
                    // the application folder for files named <name>yyyyMMdd.log. Sources append in
                    // the fixed order AutoLine, MES, DPL, device, server, which becomes the tie
                    // order after the stable sort.
                    Print("获取日志_AutoLine文件");
                    string strPath = Application.StartupPath + "\\LogData\\AutoLine";
                    strPathAddTolistN2LineLog(strPath, LineAllLog.Ltype.AutoLineLog, listN2LineLog, "AutoLine", cnd);
                }
                //MES日志
                if (ckbMESLog.Checked)
                {
                    Print("获取日志_mes文件");
                    string strPath = Application.StartupPath + "\\LogData\\MESLocal";
                    strPathAddTolistN2LineLog(strPath, LineAllLog.Ltype.MesLog, listN2LineLog, "MESLocal", cnd);
                }
                //DPL日志
                if (ckbDPLLog.Checked)
                {
                    Print("获取日志_DPL文件");
                    string strPath = Application.StartupPath + "\\LogData\\DPL";
                    strPathAddTolistN2LineLog(strPath, LineAllLog.Ltype.DPLLog, listN2LineLog, "DPL",cnd);
                }
                //设备日志
                if (ckbDevLog.Checked)
                {
                    Print("获取日志_设备日志");
                    // Each source catches its own exceptions, so a failure in one still lets the
                    // following checked sources run.
                    DevLogSqlAddTolistN2LineLog(LineAllLog.Ltype.DevLog, listN2LineLog, cnd);
                    ClearMemory.Clear();
                }
                //服务器日志
                if (ckbServerLog.Checked)
                {
                    Print("获取日志_服务器日志");
                    SeverLogSqlAddTolistN2LineLog(LineAllLog.Ltype.ServerLog, listN2LineLog, cnd);
                    ClearMemory.Clear();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }

        }

        /// <summary>
        /// 获取日志文件
        /// </summary>
        /// <param name="strPath">日志文件路径</param>
        /// <param name="type">日志类型</param>
        /// <param name="listN2LineLog"></param>
        /// <param name="strLogName">日志文件命名格式</param>
        /// <param name="cnd"></param>
        private void strPathAddTolistN2LineLog(string strPath, LineAllLog.Ltype type, List<N2LineLog> listN2LineLog
            , string strLogName, FilterCondition cnd)
        {
            try
            {
                // A missing folder makes GetFiles throw. The catch below logs it, and this source
                // adds nothing.
                DirectoryInfo TheFolder = new DirectoryInfo(strPath);
                List<FileInfo> listFileInfo = new List<FileInfo>();
                // The pattern checks only the prefix and the extension. The length test below
                // rejects names that do not have exactly eight characters between them.
                foreach (FileInfo VARIABLE in TheFolder.GetFiles(string.Format("{0}*.log", strLogName)))
                {
                    listFileInfo.Add(VARIABLE);
                }
                int iYear = 0;
                int iMonth = 0;
                int iDay = 0;
                string strTempM = string.Empty;
                string strTempD = string.Empty;
                string strTempY = string.Empty;
                // Files are visited from the last one GetFiles returned to the first. GetFiles
                // does not guarantee an order, so this is not necessarily a date order.
                for (int i = listFileInfo.Count - 1; i >= 0; i--)
                {
                    // A valid name is the prefix, eight date digits and ".log". Example: for
                    // prefix DPL the name must be 15 characters long, with the year at index 3,
                    // the month at 7 and the day at 9.
                    if (listFileInfo[i].Name.Length != strLogName.Length + 12)
                    {
                        continue;
                    }
                    strTempY = listFileInfo[i].Name.Substring(strLogName.Length, 4);
                    strTempM = listFileInfo[i].Name.Substring(strLogName.Length + 4, 2);
                    strTempD = listFileInfo[i].Name.Substring(strLogName.Length + 6, 2);
                    // Non-numeric parts skip the file quietly. Digits that form an impossible
                    // date, such as month 13, make the DateTime constructor throw, and the catch
                    // below then ends the scan of the whole folder.
                    if (int.TryParse(strTempY, out iYear) && int.TryParse(strTempM, out iMonth) && int.TryParse(strTempD, out iDay))
                    {
                        // The file date is taken at 00:00 of its day. That midnight value must lie
                        // within [00:00 of the StartTime day, EndTime] for the file to be read at all.
                        DateTime dateTimeTemp = new DateTime(iYear, iMonth, iDay, 0, 0, 0);
                        // Example: with StartTime at 15:30 on day D and EndTime at 08:00 on day E,
                        // the files for D through E are read, including D although its midnight
                        // lies before 15:30.
                        if (dateTimeTemp < cnd.StartTime.Date || dateTimeTemp > cnd.EndTime)
                        {
                            continue;
                        }
                        // A file that passes is read in full. The per-line decisions are left to
                        // N2LineLog.Parse, which receives the same conditions.
                        AddN2LineLog(listFileInfo[i].FullName, type, cnd,listN2LineLog);
                        ClearMemory.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(Resource.AutoLineLogLogFile12 + ex.ToString());
            }
        }

        /// <summary>
        /// 获取日志文件中的日志
        /// </summary>
        /// <param name="filePath">日志路径</param>
        /// <param name="type">日志类型</param>
        /// <param name="cnd"></param>
        /// <param name="listN2LineLog"></param>
        private void AddN2LineLog(string filePath, LineAllLog.Ltype type, FilterCondition cnd,
            List<N2LineLog> listN2LineLog)
        {
            try
            {
                using (FuncTime f = new FuncTime(filePath, 1000)) //测试时间
                {
                    // lastHead carries the most recent line that Parse flagged as a head into each
                    // following Parse call, so lines are handled in file order relative to it. A
                    // flagged line that returns null resets it to null.
                    N2LineLog lastHead = null;
                    // FileShare.ReadWrite lets the file be opened while another process still
                    // holds it open for writing. Encoding.Default decodes with the system's ANSI
                    // code page.
                    using (StreamReader sr = new StreamReader(
                        new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite),
                        Encoding.Default))
                    {
                        string strl;
                        while ((strl = sr.ReadLine()) != null)
                        {
                            bool h;
                            N2LineLog m = N2LineLog.Parse(strl, lastHead, _autoLine, cnd, out h);
                            if (h)
                            {
                                lastHead = m;
                            }
                            // A null result means Parse produced no entry for the line, so Parse
                            // both parses and filters. Each kept entry is stamped with this
                            // source's type.
                            if (m != null)
                            {
                                m.LogType = type;
                                listN2LineLog.Add(m);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(Resource.AutoLineLogLogFile13 + ex.ToString());
            }
        }

        /// <summary>
        /// SQL字符串值转义
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlEscape(string value)
        {
            // Backslashes and single quotes are doubled so the value stays inside a single-quoted
            // MySQL literal, and null becomes empty. Example: a\b'c becomes a\\b''c. The LIKE
            // wildcards % and _ pass through unchanged.
            return value == null ? string.Empty : value.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// 获取设备日志
        /// </summary>
        /// <param name="type">日志类型</param>
        /// <param name="listN2LineLog"></param>
        /// <param name="cnd"></param>
        private void DevLogSqlAddTolistN2LineLog(LineAllLog.Ltype type, List<N2LineLog> listN2LineLog, FilterCondition cnd)
        {
            try
            {
                // The server version decides which tables are read. From V2048 on, every table
                // returned by GetAllTableName is queried. Older servers get a single empty name,
                // which addresses h_log_mid itself.
                var version = Common.MySql.GetSvrVersion(Client.SvrIP);

                List<string> tableNameList = new List<string>();
                if (version >= Common.Version.ServerVersion.V2048)
                {
                    tableNameList = Common.MySql.GetAllTableName(Client.SvrIP);
                }
                else
                {
                    tableNameList.Add("");
                }

                foreach (var tableName in tableNameList)
                {
                    // Table names are read as starting with yyyyMMdd; any other name makes
                    // int.Parse or the DateTime constructor throw, ending the method through the
                    // catch below. Only tables before the start day are skipped; later ones are
                    // limited by the dataupdate condition.
                    if (cnd.StartTime != DateTime.MinValue && !string.IsNullOrWhiteSpace(tableName))
                    {
                        int iYear = int.Parse(tableName.Substring(0, 4));
                        int iMonth = int.Parse(tableName.Substring(4, 2));
                        int iDay = int.Parse(tableName.Substring(6, 2));
                        // Example: with StartTime at 14:00 on day D, the table for D-1 gives -1
                        // and is skipped, while the table for D gives 0 and is queried.
                        double iTotalday = new DateTime(iYear, iMonth, iDay).Subtract(cnd.StartTime.Date).TotalDays;
                        // A table whose date is earlier than the day of StartTime is not queried.
                        if (iTotalday < 0) continue;
                    }

                    string strTemp =
                        string.Format("select * from h_log_mid{0} where ", tableName);
                    // Index 0 of the resource list is the blank "all" entry. In that case every
                    // dev_uid strictly between the first uid of this device type and the first uid
                    // of the next type is taken. For any other entry, the device ID of the
                    // selected resource is passed as the device number to MakeDevUid.
                    if (_currentDevID == 0)
                    {
                        strTemp += string.Format(
                            " (dev_uid > {0} and dev_uid < {1}) ",
                            ValueValidate.MakeDevUid((byte)_autoLine.DeviceType, 0),
                            ValueValidate.MakeDevUid((byte)((byte)_autoLine.DeviceType + 1), 0));
                    }
                    else
                    {
                        strTemp +=
                            string.Format(" dev_uid = {0}",
                                ValueValidate.MakeDevUid((byte)(int)_autoLine.DeviceType, (byte)_currentDevID));
                    }

                    // Layer and channel are compared as quoted text after escaping. Tray, barcode
                    // and the event keyword are not part of this query; the keyword is applied
                    // later by SortingByCondition.
                    if (!string.IsNullOrWhiteSpace(cnd.LayerNo))
                    {
                        strTemp += string.Format(" and unit_id = '{0}'", SqlEscape(cnd.LayerNo));
                    }
                    if (!string.IsNullOrWhiteSpace(cnd.ChlID))
                    {
                        strTemp += string.Format(" and chl_id = '{0}'", SqlEscape(cnd.ChlID));
                    }

                    strTemp +=
                        string.Format(" and dataupdate between '{0}' AND  '{1}' ", cnd.StartTime,
                            cnd.EndTime);

                    strTemp +=
                        " group by dev_uid,unit_id,chl_id,test_id,seq_id,dataupdate,test_ir";

                    strTemp +=
                        " order by dataupdate asc,dev_uid asc,unit_id asc,chl_id asc";
                    List<N2LineLog> listTemp = new List<N2LineLog>();
                    AsyncMySqlHandler method = AsyncMySqlExecute;
                    // The statement runs through the delegate on another thread, but EndInvoke
                    // waits for it straight away, so tables are still read one after another.
                    IAsyncResult amResult = method.BeginInvoke(Client.SvrIP, strTemp, null, null);
                    DataView dataViewSql = method.EndInvoke(amResult);
                    for (int i = 0; i < dataViewSql.Count; i++)
                    {
                        N2LineLog temp = new N2LineLog();
                        temp._autoLine = _autoLine;
                        // dev_uid is turned back into a device ID and then into the resource text
                        // shown in the grid. An ID without a mapping, or a missing _autoLine,
                        // yields an empty resource.
                        int devID = ValueValidate.GetDevIDFromDevUid(Sql.ParseUInt32(dataViewSql, i, "dev_uid"));
                        string strResources = string.Empty;
                        if (_autoLine==null|| !_autoLine.GetResource_AB_DevIdToDevID(devID, ref strResources))
                        {
                            strResources = "";
                        }
                        // A row is dropped only when both the selected resource and the row's
                        // resource are non-blank and differ. Rows of unmapped devices are
                        // therefore kept whatever resource is selected.
                        if (!string.IsNullOrWhiteSpace(cnd.Resource) && !string.IsNullOrWhiteSpace(strResources)
                            && strResources != cnd.Resource)
                        {
                            continue;
                        }
                        temp.strResources = strResources;
                        temp.strLayerNo = Sql.ParseByte(dataViewSql, i, "unit_id").ToString();
                        temp.strChl = Sql.ParseByte(dataViewSql, i, "chl_id").ToString();
                        temp.dateTime = Sql.ParseDateTime(dataViewSql, i, "dataupdate");
                        UInt32 logID = Sql.ParseUInt32(dataViewSql, i, "test_ir");
                        // Energy, voltage and current are read for every row but are passed into
                        // the text only in the DicLogs branch below.
                        UInt64 testengchg = Sql.ParseUInt64(dataViewSql, i, "test_engchg");
                        UInt64 testengdchg = Sql.ParseUInt64(dataViewSql, i, "test_engdchg");
                        int testvol = Sql.ParseInt32(dataViewSql, i, "test_vol");
                        int testcur = Sql.ParseInt32(dataViewSql, i, "test_cur");
                        string eventStr = string.Empty;
                        Common.DevLogItem.LogLeaver level = Common.DevLogItem.LogLeaver.PrioTip; ;
                        // For device types from DevFixturesCap upward, the text comes from
                        // DicLogsPlus and the level stays PrioTip. Below that, it comes from
                        // DicLogs, which also supplies the level. Unknown IDs print in decimal in
                        // the first branch and in hex in the second, so 255 shows as 255 or 0xFF.
                        if (_autoLine.DeviceType >= DevType.DevFixturesCap)//亩伏容量判断
                        {
                            if (Common.DevLog.GetInstance().DicLogsPlus.ContainsKey(logID))
                            {
                                eventStr = Common.DevLog.GetInstance().DicLogsPlus[logID].Text(logID,
                                   Common.SysConfigParam.Language_Tpye.zh_CN);
                            }
                            else
                            {
                                eventStr = string.Format("{0}：{1}", Resource.undefineLog, logID);
                            }
                        }
                        else
                        {
                            if (Common.DevLog.GetInstance().DicLogs.ContainsKey(logID))
                            {
                                eventStr = Common.DevLog.GetInstance().DicLogs[logID].Text(logID,
                                    Common.SysConfigParam.Language_Tpye.zh_CN, testengchg, testengdchg, testvol, testcur);
                                level = Common.DevLog.GetInstance().DicLogs[logID].LogLeaverr;
                            }
                            else
                            {
                                eventStr = string.Format("{0}：0x{1:X}", Resource.undefineLog, logID);
                            }
                        }

                        temp.strEvent = eventStr;
                        temp.LogType = type;
                        // PrioTip maps to Tip, any level at or above PrioError to Error,
                        // PrioWarning to Warning, and anything else to Tip.
                        if (level == Common.DevLogItem.LogLeaver.PrioTip)
                        {
                            temp.LogGrade = LineAllLog.GradeType.Tip;
                        }
                        else if (level >= Common.DevLogItem.LogLeaver.PrioError)
                        {
                            temp.LogGrade = LineAllLog.GradeType.Error;
                        }
                        else if (level == Common.DevLogItem.LogLeaver.PrioWarning)
                        {
                            temp.LogGrade = LineAllLog.GradeType.Warning;
                        }
                        else
                        {
                            temp.LogGrade = LineAllLog.GradeType.Tip;
                        }
                        // Grade filtering happens per row here, so a row whose grade is unchecked
                        // never enters the result.
                        if (!cnd.Grade.Contains(temp.LogGrade)) continue;
                        listTemp.Add(temp);
                    }
                    // The rows of one table are appended together once that table has been
                    // processed.
                    listN2LineLog.AddRange(listTemp);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(Resource.AutoLineLogLogFile14 + ex.Message);
            }
        }
        /// <summary>
        /// Runs on the delegate's worker thread and returns what MySqlHelper.Execute returns for
        /// the statement.
        /// </summary>
        private DataView AsyncMySqlExecute(string strIP, string strSql)
        {
            return MySqlHelper.Execute(strIP, strSql);
        }

        /// <summary>
        /// 获取服务器日志
        /// </summary>
        /// <param name="type">日志类型</param>
        /// <param name="listN2LineLog"></param>
        /// <param name="cnd"></param>
        private void SeverLogSqlAddTolistN2LineLog(LineAllLog.Ltype type, List<N2LineLog> listN2LineLog, FilterCondition cnd)
        {
            try
            {
                DateTime dt = cnd.EndTime.AddDays(1);
                // The loop keeps the start's time of day and stops before the day after EndTime.
                // Example: start at 23:00 on day D and end at 01:00 on D+1 give a limit of 01:00
                // on D+2, so j takes 23:00 on D and on D+1, and the tables for D and D+1 are
                // checked.
                for (DateTime j = cnd.StartTime; j < dt; j = j.AddDays(1))
                {
                    string strTab = string.Format("server_log_{0}", j.ToString("yyyyMMdd"));
                    string strShowTab = string.Format("SHOW TABLES WHERE Tables_in_bts63 LIKE '{0}'", strTab);
                    // Each day's table is looked up first. A day without a table is skipped, so a
                    // range with no tables adds nothing.
                    if (MySqlHelper.Execute(Client.SvrIP, strShowTab).Count < 1)
                    {
                        continue;
                    }
                    string strTemp =
                        string.Format(
                            "SELECT dev_uid, unit_id, chl_id, level, tray, log, upd_dt FROM {0} WHERE ",
                            strTab);
                    // Rows whose dev_uid is 0 are kept beside the device filter. The device type
                    // passed to MakeDevUid here is the fixed value 24, and 25 for the upper bound,
                    // rather than _autoLine.DeviceType.
                    if (_currentDevID != 0)
                    {
                        strTemp += string.Format(" (dev_uid = {0} OR dev_uid = 0) ",
                             ValueValidate.MakeDevUid(24, (byte)_currentDevID));
                    }
                    else
                    {
                        strTemp +=
                            string.Format(" ((dev_uid > {0} and dev_uid < {1}) OR dev_uid = 0) ",
                             ValueValidate.MakeDevUid(24, 0),
                            ValueValidate.MakeDevUid(25, 0));
                    }
                    if (!string.IsNullOrWhiteSpace(cnd.LayerNo))
                    {
                        // In the same way, unit_id 0 and chl_id 0 match any requested layer or
                        // channel.
                        strTemp += string.Format(" and (unit_id = '{0}' OR unit_id = 0) ", SqlEscape(cnd.LayerNo));
                    }
                    if (!string.IsNullOrWhiteSpace(cnd.ChlID))
                    {
                        strTemp += string.Format(" and (chl_id = '{0}' OR chl_id=0) ", SqlEscape(cnd.ChlID));
                    }
                    if (!string.IsNullOrWhiteSpace(cnd.TrayNo))
                    {
                        // LIKE is given the text without added wildcards. The tray value
                        // therefore has to match the whole column, and any % or _ typed by
                        // the user acts as a wildcard.
                        strTemp += string.Format(" and tray LIKE '{0}' ", SqlEscape(cnd.TrayNo));
                    }
                    // The bounds are formatted explicitly as yyyy-MM-dd HH:mm:ss, which cuts the
                    // first and last day's tables at the exact start and end times.
                    strTemp +=
                        string.Format(" and upd_dt between '{0}' AND  '{1}' ", cnd.StartTime.ToString("yyyy-MM-dd HH:mm:ss"),
                            cnd.EndTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    if (!string.IsNullOrWhiteSpace(cnd.Event))
                    {
                        // The keyword is wrapped in % so any substring matches. SortingByCondition
                        // applies it again with string.Contains on the decoded text.
                        strTemp += string.Format(" and log LIKE '%{0}%' ", SqlEscape(cnd.Event));
                    }
                    // seq_id order only arranges rows within one table; the final list is
                    // re-sorted by time.
                    strTemp += "  ORDER BY seq_id DESC ; ";
                    List<N2LineLog> listTemp = new List<N2LineLog>();
                    AsyncMySqlHandler method = AsyncMySqlExecute;
                    IAsyncResult amResult = method.BeginInvoke(Client.SvrIP, strTemp, null, null);
                    DataView dataViewSql = method.EndInvoke(amResult);

                    for (int i = 0; i < dataViewSql.Count; i++)
                    {
                        N2LineLog temp = new N2LineLog();
                        temp._autoLine = _autoLine;
                        int devID = ValueValidate.GetDevIDFromDevUid(Sql.ParseUInt32(dataViewSql, i, "dev_uid"));
                        string strResources = string.Empty;
                        if (_autoLine == null || !_autoLine.GetResource_AB_DevIdToDevID(devID, ref strResources))
                        {
                            strResources = "";
                        }
                        if (!string.IsNullOrWhiteSpace(cnd.Resource) && !string.IsNullOrWhiteSpace(strResources)
                            && cnd.Resource != strResources)
                        {
                            continue;
                        }
                        temp.strResources = strResources;
                        temp.strLayerNo = Sql.ParseByte(dataViewSql, i, "unit_id").ToString();
                        temp.strChl = Sql.ParseByte(dataViewSql, i, "chl_id").ToString();
                        temp.dateTime = Sql.ParseDateTime(dataViewSql, i, "upd_dt");
                        string strEvent = Sql.ParseStr(dataViewSql, i, "log");
                        // Encoding the text as Latin-1 gives back one byte per character, and
                        // decoding those bytes as GB2312 rebuilds the Chinese text. Any character
                        // outside Latin-1 becomes ? in the first step.
                        var bytes = Encoding.GetEncoding("latin1").GetBytes(strEvent);
                        string _event = Encoding.GetEncoding("GB2312").GetString(bytes);
                        temp.strEvent = _event;
                        temp.LogType = type;
                        // Level 1 maps to Warning, 2 to Error, and anything else, including 0, to
                        // Tip.
                        string level = Sql.ParseByte(dataViewSql, i, "level").ToString();
                        if (level == "1")
                        {
                            temp.LogGrade = LineAllLog.GradeType.Warning;
                        }
                        else if (level == "2")
                        {
                            temp.LogGrade = LineAllLog.GradeType.Error;
                        }
                        else
                        {
                            temp.LogGrade = LineAllLog.GradeType.Tip;
                        }
                        if (!cnd.Grade.Contains(temp.LogGrade)) continue;
                        listTemp.Add(temp);
                    }
                    listN2LineLog.AddRange(listTemp);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(Resource.AutoLineLogLogFile15 + ex.Message);
            }
        }

        /// <summary>
        /// 依次查看是否有满足条件的日志，没有就从日志列表中删除
        /// </summary>
        /// <param name="listN2LineLog">日志列表</param>
        /// <param name="cnd"></param>
        private void SortingByCondition(List<N2LineLog> listN2LineLog, FilterCondition cnd)
        {
            try
            {
                // Only the event keyword is applied here; tray and barcode are not checked in this
                // method.
                List<N2LineLog> listTemp = new List<N2LineLog>();

                //查找满足日志事件的关键词
                if (!string.IsNullOrWhiteSpace(cnd.Event))
                {
                    Print("分选日志_事件");
                    // Entries with a blank event never match. string.Contains compares ordinally
                    // and case-sensitively.
                    foreach (N2LineLog n2LogTemp in listN2LineLog)
                    {
                        if (!string.IsNullOrWhiteSpace(n2LogTemp.strEvent)
                            && n2LogTemp.strEvent.Contains(cnd.Event))
                        {
                            listTemp.Add(n2LogTemp);
                        }
                    }
                    // The same list instance is cleared and refilled, so the caller's reference
                    // sees the filtered result without a return value. With a blank keyword the
                    // list is left unchanged.
                    listN2LineLog.Clear();
                    listN2LineLog.AddRange(listTemp);
                    listTemp.Clear();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(Resource.AutoLineLogLogFile16 + ex.ToString());
            }
            finally
            {
                //清理内存
                ClearMemory.Clear();
            }
        }

        #endregion

        /// <summary>
        /// 指定组件的边框颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grpBorderColor_Paint(object sender, PaintEventArgs e)
        {
            // Handles the Paint event of all three group boxes.
            BorderColor.grpBorderColor(sender);
        }

        /// <summary>
        /// 重置查询条件界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Reset reruns Init, which checks all boxes again, sets the three-day range back and
            // reselects the first resource. It does not touch the grid or _logList.
            Init();
            ClearTextBoxDate(grbQueryConditions);
            this.Text = Resource.log;
        }

        /// <summary>
        /// 清理文本框中的值
        /// </summary>
        /// <param name="gpb"></param>
        private void ClearTextBoxDate(GroupBox gpb)
        {
            try
            {
                // Only direct children that are TextBox instances are cleared.
                foreach (var crol in (gpb.Controls))
                {
                    if (crol is TextBox)
                    {
                        (crol as TextBox).Text = string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format(Resource1.AutoLineLogLogFile17, ex.Message));
            }
        }

        /// <summary>
        /// 右键-复制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemCopy_Click(object sender, EventArgs e)
        {
            DataGridViewCell found = dataGridViewLOG.CurrentCell;
            if (found == null)
            {
                return;
            }
            // EditedFormattedValue is the text as displayed, so a time is copied in its displayed
            // format.
            Clipboard.SetDataObject(found.EditedFormattedValue.ToString());
        }

        /// <summary>
        /// 初始dataGridViewLOG显示，数据绑定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewLOG_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // Header cells arrive with negative indices. Rows past the end of _logList occur
                // while the query thread has replaced the list but the row count is still the old
                // one.
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                if (e.RowIndex >= _logList.Count)
                {
                    return;
                }

                DataGridViewCell tagCell = dataGridViewLOG.Rows[e.RowIndex].Cells[e.ColumnIndex];
                // Even rows get a light blue background and odd rows white, set per cell each time
                // a value is requested.
                if (e.RowIndex % 2 == 0)
                {
                    tagCell.Style.BackColor = Color.FromArgb(243, 251, 255);
                }
                else
                {
                    tagCell.Style.BackColor = Color.FromArgb(255, 255, 255);
                }

                int countCol = e.ColumnIndex;
                int iRow = e.RowIndex;
                if (countCol == colSerial.Index)
                {
                    // The serial is the 1-based position in the sorted list.
                    e.Value = iRow + 1;
                }
                else if (countCol == colResources.Index)
                {
                    e.Value = _logList[iRow].strResources;
                }
                else if (countCol == colLayerNo.Index)
                {
                    e.Value = _logList[iRow].strLayerNo;
                }
                else if (countCol == colChl.Index)
                {
                    e.Value = _logList[iRow].strChl;
                }
                else if (countCol == colTime.Index)
                {
                    e.Value = _logList[iRow].dateTime;
                }
                else if (countCol == colType.Index)
                {
                    e.Value = LineAllLog.LtypeToText(_logList[iRow].LogType);
                }
                else if (countCol == colGrade.Index)
                {
                    e.Value = LineAllLog.GradeTypeToText(_logList[iRow].LogGrade);
                    // The row's text color is set while its grade cell is being filled: red for
                    // Error, dark orange for Warning, black otherwise. A row takes its color when
                    // that column is drawn.
                    if (_logList[iRow].LogGrade == LineAllLog.GradeType.Error)
                    {
                        dataGridViewLOG.Rows[iRow].DefaultCellStyle.ForeColor = Color.FromArgb(255, 57, 72);
                    }
                    else if (_logList[iRow].LogGrade == LineAllLog.GradeType.Warning)
                    {
                        dataGridViewLOG.Rows[iRow].DefaultCellStyle.ForeColor = Color.DarkOrange;
                    }
                    else
                    {
                        dataGridViewLOG.Rows[iRow].DefaultCellStyle.ForeColor = Color.Black;
                    }
                }
                else if (countCol == colTrayNo.Index)
                {
                    e.Value = _logList[iRow].strTrayNo;
                }
                else if (countCol == colBarcode.Index)
                {
                    e.Value = _logList[iRow].strBarCode;
                }
                else if (countCol == colEvent.Index)
                {
                    e.Value = _logList[iRow].strEvent;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 是否显示进度条
        /// </summary>
        private void ProgressQueryIsVisible(bool IsVisible)
        {
            try
            {
                // Same handle guard as the other Invoke helpers, since this is called from the
                // query thread.
                if (this.IsDisposed || !this.IsHandleCreated)
                {
                    return;
                }
                Action act = () =>
                {
                    if (IsVisible)
                    {
                        ShowProgress();
                    }
                    else
                    {
                        HideProgress();
                    }
                };
                this.Invoke(act);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("是否显示进度条 异常:" + ex.ToString());
            }
        }

        /// <summary>
        /// 显示进度条
        /// </summary>
        private void ShowProgress()
        {
            ProgressQuery.Visible = true;
            ProgressQuery.IsRunning = true;
        }

        /// <summary>
        /// 隐藏进度条
        /// </summary>
        private void HideProgress()
        {
            ProgressQuery.Visible = false;
            ProgressQuery.IsRunning = false;
        }

        /// <summary>
        /// 点击"直接导出文件"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                // Export requires displayed rows. The two checks below only log, without a message
                // to the user.
                if (dataGridViewLOG.RowCount < 1)
                {
                    MessageBox.Show(Resource.AutoLineLogLogFile18, Resource.tip, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (_logList == null)
                {
                    LogFile.LogErr(Resource.AutoLineLogLogFile19);
                    return;
                }
                if (_logList.Count < 1)
                {
                    LogFile.LogErr(Resource.AutoLineLogLogFile20);
                    return;
                }

                SaveFileDialog dlg = new SaveFileDialog();
                dlg.FileName = "log.csv";
                dlg.Filter = "CSV" + Resource.file + " |*.csv";
                dlg.RestoreDirectory = true;
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // CsvStreamWriter cells are addressed as [row, column] starting at 1. Row 1 holds
                // the headers and entry i goes to row i + 2, so the first entry lands in row 2
                // with serial 1.
                CsvStreamWriter csv = new CsvStreamWriter(dlg.FileName);
                csv[1, 1] = Resource.index;
                csv[1, 2] = Resource.AutoLineLogMdlText1;
                csv[1, 3] = Resource.floorID;
                csv[1, 4] = Resource.chl;
                csv[1, 5] = Resource.time;
                csv[1, 6] = Resource.AutoLineLogMdlText2;
                csv[1, 7] = Resource.grade;
                csv[1, 8] = Resource.Tray;
                csv[1, 9] = Resource.batteryBarcode;
                csv[1, 10] = Resource.Event;

                for (int i = 0; i < _logList.Count; i++)
                {
                    csv[i + 2, 1] = (i + 1).ToString();
                    csv[i + 2, 2] = ValueValidate.ValuesIsNullOrWhiteSpace(_logList[i].strResources);
                    csv[i + 2, 3] = ValueValidate.ValuesIsNullOrWhiteSpace(_logList[i].strLayerNo);
                    csv[i + 2, 4] = ValueValidate.ValuesIsNullOrWhiteSpace(_logList[i].strChl);
                    csv[i + 2, 5] = _logList[i].dateTime.ToString();
                    csv[i + 2, 6] = LineAllLog.LtypeToText(_logList[i].LogType);
                    csv[i + 2, 7] = LineAllLog.GradeTypeToText(_logList[i].LogGrade);
                    csv[i + 2, 8] = ValueValidate.ValuesIsNullOrWhiteSpace(_logList[i].strTrayNo);
                    csv[i + 2, 9] = ValueValidate.ValuesIsNullOrWhiteSpace(_logList[i].strBarCode);
                    // Commas in the event text are swapped for full-width commas so they do not
                    // split the column. The other columns are written as they are.
                    csv[i + 2, 10] = ValueValidate.ValuesIsNullOrWhiteSpace(_logList[i].strEvent.Replace(',', '，'));
                }
                csv.Save();
                // The form closes only after a successful save.
                Close();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(Resource.AutoLineLogLogFile21 + ex.Message);
            }

        }

        /// <summary>
        /// 语言切换
        /// </summary>
        private void RefreshLanguage()
        {
            // Headers and labels are set from Resource once, during construction.
            colSerial.HeaderText = Resource.index;
            colResources.HeaderText = Resource.ResourceNum;
            colLayerNo.HeaderText = Resource.floorID;
            colChl.HeaderText = Resource.chl;
            colTime.HeaderText = Resource.time;
            colType.HeaderText = Resource.type;
            colGrade.HeaderText = Resource.grade;
            colTrayNo.HeaderText = Resource.TrayNo;
            colBarcode.HeaderText = Resource.batteryBarcode;
            colEvent.HeaderText = Resource.Event;

            MenuItemCopy.Text = Resource.copy;
            btnQuery.Text = Resource.query;
            grbQueryConditions.Text = Resource.AutoLineLogText1;

            btnExport.Text = Resource.AutoLineLogText2;
            btnReset.Text = Resource.AutoLineLogText3;
            lblBarcode.Text = Resource.batteryBarcode + ":";
            lblTray.Text = Resource.TrayNo + ":";
            lblEvent.Text = Resource.Event + ":";
            lblResources.Text = Resource.ResourceNum + ":";
            grbLevel.Text = Resource.grade;
            ckbError.Text = Resource.error;
            ckbWarning.Text = Resource.warning;
            ckbTip.Text = Resource.tip;
            grbLogType.Text = Resource.AutoLineLogMdlText2;
            ckbMESLog.Text = "MES" + Resource.log;
            ckbAutoLineLog.Text = Resource.AutoLineLogText4;
            ckbServerLog.Text = Resource.AutoLineLogText5;
            ckbDPLLog.Text = "DPL" + Resource.log;
            ckbDevLog.Text = Resource.devLog;
            lblEndtTime.Text = Resource.endTime + ":";
            lblStartTime.Text = Resource.beginTime + ":";
            lblChlNumbel.Text = Resource.chlID + ":";
            lblLayerNo.Text = Resource.floorID + ":";
            this.Text = Resource.log;
        }

        /// <summary>
        /// dataGridViewLOG双击表格结果信息，弹出提示框便于查看
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewLOG_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                DataGridViewRow found = dataGridViewLOG.CurrentRow;
                if (found == null)
                {
                    return;
                }
                // Reads the event text of the current row, which may be wider than the column. A
                // blank event shows no box.
                string strEvent = found.Cells[colEvent.Index].EditedFormattedValue.ToString();
                if (string.IsNullOrWhiteSpace(strEvent))
                {
                    return;
                }
                MessageBox.Show(strEvent, "查看", MessageBoxButtons.OK);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("查看认日志--双击表格结果信息，弹出提示框便于查看异常：" + ex.ToString());
            }
        }

        /// <summary>
        /// 显示/隐藏输出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnShowPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Recreates the window with the same height and handler if it has not been created
                // yet.
                if (_ShowPrintWnd == null)
                {
                    _ShowPrintWnd = new ShowPrintWnd(this.Height);
                    _ShowPrintWnd.hideEvent += new ShowPrintWnd.hideDelegate(ShowPrintWndHideEvent);
                }
                if (_ShowPrintWnd.Visible)
                {
                    _ShowPrintWnd.Hide();
                    btnShowPrintText(true);
                }
                else
                {
                    // The window is placed at the form's right edge, or overlapping it when there
                    // is no room. Example: with a 1920-wide screen and a 400-wide window, a form
                    // whose right edge is at 1600 (≥ 1520) puts the window at 1200. A right edge
                    // at 1000 puts it at 1000.
                    _ShowPrintWnd.Show();
                    //大于 屏幕宽度-其他信息窗体宽度，就显示到产线cell页面左侧
                    if (this.Left + this.Width >= Screen.PrimaryScreen.Bounds.Width - _ShowPrintWnd.Width)
                    {
                        _ShowPrintWnd.Left = (this.Left + this.Width - _ShowPrintWnd.Width);
                        _ShowPrintWnd.Top = this.Top;
                    }
                    else
                    {
                        _ShowPrintWnd.Left = (this.Left + this.Width);
                        _ShowPrintWnd.Top = this.Top;
                    }
                    btnShowPrintText(false);
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr("日志查询 显示/隐藏输出 异常" + ex.ToString());
            }

        }

        /// <summary>
        /// 显示输出隐藏时关闭按钮文本名也跟随变化
        /// </summary>
        private void ShowPrintWndHideEvent()
        {
            // Keeps the button text in sync when the output window hides itself.
            btnShowPrintText(true);
        }

        /// <summary>
        /// 打印输出信息
        /// </summary>
        /// <param name="msg"></param>
        private void Print(string msg)
        {
            try
            {
                // Nothing is printed before Load has created the window.
                if (_ShowPrintWnd == null)
                {
                    return;
                }
                _ShowPrintWnd.WndPrint(msg);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("日志查询 打印输出信息 异常" + ex.ToString());
            }
        }

        /// <summary>
        /// 打印输出信息清空
        /// </summary>
        private void PrintClear()
        {
            try
            {
                if (_ShowPrintWnd == null)
                {
                    return;
                }
                _ShowPrintWnd.WndPrintClear();
            }
            catch (Exception ex)
            {
                LogFile.LogErr("日志查询 打印输出信息清空 异常" + ex.ToString());
            }
        }

        /// <summary>
        /// btnShowPrint按钮名
        /// </summary>
        /// <param name="bHide"></param>
        private void btnShowPrintText(bool bHide)
        {
            try
            {
                if (this.IsDisposed || !this.IsHandleCreated)
                {
                    return;
                }
                // The texts are fixed Chinese strings rather than resources, so they do not follow
                // RefreshLanguage.
                Action act = () =>
                {
                    if (bHide)
                    {
                        btnShowPrint.Text = "显示输出";
                    }
                    else
                    {
                        btnShowPrint.Text = "隐藏输出";
                    }
                };
                this.Invoke(act);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("btnShowPrint按钮名 异常:" + ex.ToString());
            }
        }

        /// <summary>
        /// 打印输出信息跟随AutoLineLog_FormClosing关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AutoLineLog_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Hides the output window along with the form. With the form usually only hidden,
                // the window object stays for the next show.
                if (_ShowPrintWnd != null)
                {
                    _ShowPrintWnd.Hide();
                }
                btnShowPrintText(true);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("日志查询 打印输出信息跟随AutoLineLog_FormClosing关闭 异常" + ex.ToString());
            }
        }

        /// <summary>
        /// 中断查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBreakQuery_Click(object sender, EventArgs e)
        {
            // Abort raises ThreadAbortException in the query thread, whose handlers restore the
            // panel and progress indicator. A finished or never-started query is left alone.
            if (_ThreadQuery != null && _ThreadQuery.IsAlive)
            {
                _ThreadQuery.Abort();
            }
        }


        #region InitializeComponent

        /// <summary>
        /// Designer layout. The grid runs in VirtualMode with CellValueNeeded, so it holds no data
        /// of its own. Every button and filter control is a child of grbQueryConditions. The layer
        /// and channel boxes accept numbers from 1 to 99999 with at most five characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewLOG = new CommonCtrl.DataGridViewNF();
            this.colSerial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResources = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLayerNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGrade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTrayNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBarcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEvent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripGridLOG = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.btnQuery = new System.Windows.Forms.Button();
            this.grbQueryConditions = new System.Windows.Forms.GroupBox();
            this.btnShowPrint = new System.Windows.Forms.Button();
            this.btnBreakQuery = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.txtBarcode = new CommonCtrl.LimitTextBox();
            this.lblBarcode = new DevComponents.DotNetBar.LabelX();
            this.txtTray = new CommonCtrl.LimitTextBox();
            this.txtEvent = new CommonCtrl.LimitTextBox();
            this.lblTray = new DevComponents.DotNetBar.LabelX();
            this.lblEvent = new DevComponents.DotNetBar.LabelX();
            this.txtChlNumbel = new CommonCtrl.LimitTextBox();
            this.lblResources = new DevComponents.DotNetBar.LabelX();
            this.grbLevel = new System.Windows.Forms.GroupBox();
            this.ckbError = new System.Windows.Forms.CheckBox();
            this.ckbWarning = new System.Windows.Forms.CheckBox();
            this.ckbTip = new System.Windows.Forms.CheckBox();
            this.grbLogType = new System.Windows.Forms.GroupBox();
            this.ckbMESLog = new System.Windows.Forms.CheckBox();
            this.ckbAutoLineLog = new System.Windows.Forms.CheckBox();
            this.ckbServerLog = new System.Windows.Forms.CheckBox();
            this.ckbDPLLog = new System.Windows.Forms.CheckBox();
            this.ckbDevLog = new System.Windows.Forms.CheckBox();
            this.lblEndtTime = new DevComponents.DotNetBar.LabelX();
            this.lblStartTime = new DevComponents.DotNetBar.LabelX();
            this.dateTimeEndtTime = new System.Windows.Forms.DateTimePicker();
            this.dateTimeStartTime = new System.Windows.Forms.DateTimePicker();
            this.txtLayerNo = new CommonCtrl.LimitTextBox();
            this.lblChlNumbel = new DevComponents.DotNetBar.LabelX();
            this.lblLayerNo = new DevComponents.DotNetBar.LabelX();
            this.cmbResources = new System.Windows.Forms.ComboBox();
            this.ProgressQuery = new DevComponents.DotNetBar.Controls.CircularProgress();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLOG)).BeginInit();
            this.contextMenuStripGridLOG.SuspendLayout();
            this.grbQueryConditions.SuspendLayout();
            this.grbLevel.SuspendLayout();
            this.grbLogType.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewLOG
            // 
            this.dataGridViewLOG.AllowUserToAddRows = false;
            this.dataGridViewLOG.AllowUserToResizeRows = false;
            this.dataGridViewLOG.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewLOG.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewLOG.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSerial,
            this.colResources,
            this.colLayerNo,
            this.colChl,
            this.colTime,
            this.colType,
            this.colGrade,
            this.colTrayNo,
            this.colBarcode,
            this.colEvent});
            this.dataGridViewLOG.ContextMenuStrip = this.contextMenuStripGridLOG;
            this.dataGridViewLOG.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewLOG.Location = new System.Drawing.Point(252, 6);
            this.dataGridViewLOG.Name = "dataGridViewLOG";
            this.dataGridViewLOG.ReadOnly = true;
            this.dataGridViewLOG.ReDrawHead = false;
            this.dataGridViewLOG.RowHeadersVisible = false;
            this.dataGridViewLOG.RowTemplate.Height = 23;
            this.dataGridViewLOG.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewLOG.Size = new System.Drawing.Size(973, 572);
            this.dataGridViewLOG.TabIndex = 2;
            this.dataGridViewLOG.VirtualMode = true;
            this.dataGridViewLOG.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewLOG_CellValueNeeded);
            this.dataGridViewLOG.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dataGridViewLOG_MouseDoubleClick);
            // 
            // colSerial
            // 
            this.colSerial.Frozen = true;
            this.colSerial.HeaderText = "序号";
            this.colSerial.Name = "colSerial";
            this.colSerial.ReadOnly = true;
            this.colSerial.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSerial.Width = 50;
            // 
            // colResources
            // 
            this.colResources.Frozen = true;
            this.colResources.HeaderText = "资源号";
            this.colResources.Name = "colResources";
            this.colResources.ReadOnly = true;
            this.colResources.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colLayerNo
            // 
            this.colLayerNo.Frozen = true;
            this.colLayerNo.HeaderText = "层号";
            this.colLayerNo.Name = "colLayerNo";
            this.colLayerNo.ReadOnly = true;
            this.colLayerNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colLayerNo.Width = 50;
            // 
            // colChl
            // 
            this.colChl.Frozen = true;
            this.colChl.HeaderText = "通道";
            this.colChl.Name = "colChl";
            this.colChl.ReadOnly = true;
            this.colChl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colChl.Width = 50;
            // 
            // colTime
            // 
            this.colTime.HeaderText = "时间";
            this.colTime.Name = "colTime";
            this.colTime.ReadOnly = true;
            this.colTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colTime.Width = 150;
            // 
            // colType
            // 
            this.colType.HeaderText = "类型";
            this.colType.Name = "colType";
            this.colType.ReadOnly = true;
            this.colType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colGrade
            // 
            this.colGrade.HeaderText = "等级";
            this.colGrade.Name = "colGrade";
            this.colGrade.ReadOnly = true;
            this.colGrade.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colTrayNo
            // 
            this.colTrayNo.HeaderText = "托盘号";
            this.colTrayNo.Name = "colTrayNo";
            this.colTrayNo.ReadOnly = true;
            this.colTrayNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colBarcode
            // 
            this.colBarcode.HeaderText = "电池条码";
            this.colBarcode.Name = "colBarcode";
            this.colBarcode.ReadOnly = true;
            this.colBarcode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colEvent
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colEvent.DefaultCellStyle = dataGridViewCellStyle1;
            this.colEvent.HeaderText = "事件";
            this.colEvent.Name = "colEvent";
            this.colEvent.ReadOnly = true;
            this.colEvent.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colEvent.Width = 800;
            // 
            // contextMenuStripGridLOG
            // 
            this.contextMenuStripGridLOG.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemCopy});
            this.contextMenuStripGridLOG.Name = "contextMenuStripGridLOG";
            this.contextMenuStripGridLOG.Size = new System.Drawing.Size(101, 26);
            // 
            // MenuItemCopy
            // 
            this.MenuItemCopy.Name = "MenuItemCopy";
            this.MenuItemCopy.Size = new System.Drawing.Size(100, 22);
            this.MenuItemCopy.Text = "复制";
            this.MenuItemCopy.Click += new System.EventHandler(this.MenuItemCopy_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnQuery.Location = new System.Drawing.Point(11, 443);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(100, 21);
            this.btnQuery.TabIndex = 14;
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // grbQueryConditions
            // 
            this.grbQueryConditions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.grbQueryConditions.Controls.Add(this.btnShowPrint);
            this.grbQueryConditions.Controls.Add(this.btnBreakQuery);
            this.grbQueryConditions.Controls.Add(this.btnExport);
            this.grbQueryConditions.Controls.Add(this.btnReset);
            this.grbQueryConditions.Controls.Add(this.txtBarcode);
            this.grbQueryConditions.Controls.Add(this.lblBarcode);
            this.grbQueryConditions.Controls.Add(this.txtTray);
            this.grbQueryConditions.Controls.Add(this.txtEvent);
            this.grbQueryConditions.Controls.Add(this.lblTray);
            this.grbQueryConditions.Controls.Add(this.lblEvent);
            this.grbQueryConditions.Controls.Add(this.txtChlNumbel);
            this.grbQueryConditions.Controls.Add(this.lblResources);
            this.grbQueryConditions.Controls.Add(this.grbLevel);
            this.grbQueryConditions.Controls.Add(this.grbLogType);
            this.grbQueryConditions.Controls.Add(this.lblEndtTime);
            this.grbQueryConditions.Controls.Add(this.lblStartTime);
            this.grbQueryConditions.Controls.Add(this.dateTimeEndtTime);
            this.grbQueryConditions.Controls.Add(this.dateTimeStartTime);
            this.grbQueryConditions.Controls.Add(this.txtLayerNo);
            this.grbQueryConditions.Controls.Add(this.lblChlNumbel);
            this.grbQueryConditions.Controls.Add(this.lblLayerNo);
            this.grbQueryConditions.Controls.Add(this.cmbResources);
            this.grbQueryConditions.Controls.Add(this.btnQuery);
            this.grbQueryConditions.Location = new System.Drawing.Point(12, 12);
            this.grbQueryConditions.Name = "grbQueryConditions";
            this.grbQueryConditions.Size = new System.Drawing.Size(234, 566);
            this.grbQueryConditions.TabIndex = 15;
            this.grbQueryConditions.TabStop = false;
            this.grbQueryConditions.Text = "查询条件";
            this.grbQueryConditions.Paint += new System.Windows.Forms.PaintEventHandler(this.grpBorderColor_Paint);
            // 
            // btnShowPrint
            // 
            this.btnShowPrint.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnShowPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnShowPrint.Location = new System.Drawing.Point(122, 482);
            this.btnShowPrint.Name = "btnShowPrint";
            this.btnShowPrint.Size = new System.Drawing.Size(100, 21);
            this.btnShowPrint.TabIndex = 36;
            this.btnShowPrint.Text = "显示输出";
            this.btnShowPrint.Click += new System.EventHandler(this.btnShowPrint_Click);
            // 
            // btnBreakQuery
            // 
            this.btnBreakQuery.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBreakQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnBreakQuery.Location = new System.Drawing.Point(122, 443);
            this.btnBreakQuery.Name = "btnBreakQuery";
            this.btnBreakQuery.Size = new System.Drawing.Size(100, 21);
            this.btnBreakQuery.TabIndex = 35;
            this.btnBreakQuery.Text = "中断查询";
            this.btnBreakQuery.Click += new System.EventHandler(this.btnBreakQuery_Click);
            // 
            // btnExport
            // 
            this.btnExport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExport.Location = new System.Drawing.Point(11, 520);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(100, 21);
            this.btnExport.TabIndex = 34;
            this.btnExport.Text = "直接导出文件";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnReset
            // 
            this.btnReset.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReset.Location = new System.Drawing.Point(11, 482);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(100, 21);
            this.btnReset.TabIndex = 33;
            this.btnReset.Text = "重置";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // txtBarcode
            // 
            this.txtBarcode.Location = new System.Drawing.Point(71, 402);
            this.txtBarcode.MaxLength = 999;
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.Size = new System.Drawing.Size(153, 21);
            this.txtBarcode.TabIndex = 32;
            // 
            // lblBarcode
            // 
            this.lblBarcode.AutoSize = true;
            // 
            // 
            // 
            this.lblBarcode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBarcode.Location = new System.Drawing.Point(9, 402);
            this.lblBarcode.Name = "lblBarcode";
            this.lblBarcode.Size = new System.Drawing.Size(62, 18);
            this.lblBarcode.TabIndex = 31;
            this.lblBarcode.Text = "电池条码:";
            // 
            // txtTray
            // 
            this.txtTray.Location = new System.Drawing.Point(71, 371);
            this.txtTray.MaxLength = 999;
            this.txtTray.Name = "txtTray";
            this.txtTray.Size = new System.Drawing.Size(153, 21);
            this.txtTray.TabIndex = 30;
            // 
            // txtEvent
            // 
            this.txtEvent.Location = new System.Drawing.Point(71, 337);
            this.txtEvent.MaxLength = 999;
            this.txtEvent.Name = "txtEvent";
            this.txtEvent.Size = new System.Drawing.Size(153, 21);
            this.txtEvent.TabIndex = 29;
            // 
            // lblTray
            // 
            this.lblTray.AutoSize = true;
            // 
            // 
            // 
            this.lblTray.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTray.Location = new System.Drawing.Point(20, 371);
            this.lblTray.Name = "lblTray";
            this.lblTray.Size = new System.Drawing.Size(50, 18);
            this.lblTray.TabIndex = 28;
            this.lblTray.Text = "托盘号:";
            // 
            // lblEvent
            // 
            this.lblEvent.AutoSize = true;
            // 
            // 
            // 
            this.lblEvent.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblEvent.Location = new System.Drawing.Point(29, 340);
            this.lblEvent.Name = "lblEvent";
            this.lblEvent.Size = new System.Drawing.Size(37, 18);
            this.lblEvent.TabIndex = 27;
            this.lblEvent.Text = "事件:";
            // 
            // txtChlNumbel
            // 
            this.txtChlNumbel.Location = new System.Drawing.Point(71, 80);
            this.txtChlNumbel.Max = 99999D;
            this.txtChlNumbel.MaxLength = 5;
            this.txtChlNumbel.Min = 1D;
            this.txtChlNumbel.Name = "txtChlNumbel";
            this.txtChlNumbel.Size = new System.Drawing.Size(153, 21);
            this.txtChlNumbel.TabIndex = 26;
            this.txtChlNumbel.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            // 
            // lblResources
            // 
            this.lblResources.AutoSize = true;
            // 
            // 
            // 
            this.lblResources.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblResources.Location = new System.Drawing.Point(21, 21);
            this.lblResources.Name = "lblResources";
            this.lblResources.Size = new System.Drawing.Size(50, 18);
            this.lblResources.TabIndex = 25;
            this.lblResources.Text = "资源号:";
            // 
            // grbLevel
            // 
            this.grbLevel.Controls.Add(this.ckbError);
            this.grbLevel.Controls.Add(this.ckbWarning);
            this.grbLevel.Controls.Add(this.ckbTip);
            this.grbLevel.Location = new System.Drawing.Point(6, 260);
            this.grbLevel.Name = "grbLevel";
            this.grbLevel.Size = new System.Drawing.Size(222, 68);
            this.grbLevel.TabIndex = 24;
            this.grbLevel.TabStop = false;
            this.grbLevel.Text = "等级";
            this.grbLevel.Paint += new System.Windows.Forms.PaintEventHandler(this.grpBorderColor_Paint);
            // 
            // ckbError
            // 
            this.ckbError.AutoSize = true;
            this.ckbError.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(138)))));
            this.ckbError.Location = new System.Drawing.Point(13, 42);
            this.ckbError.Name = "ckbError";
            this.ckbError.Size = new System.Drawing.Size(48, 16);
            this.ckbError.TabIndex = 21;
            this.ckbError.Text = "错误";
            this.ckbError.UseVisualStyleBackColor = true;
            // 
            // ckbWarning
            // 
            this.ckbWarning.AutoSize = true;
            this.ckbWarning.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(138)))));
            this.ckbWarning.Location = new System.Drawing.Point(114, 20);
            this.ckbWarning.Name = "ckbWarning";
            this.ckbWarning.Size = new System.Drawing.Size(48, 16);
            this.ckbWarning.TabIndex = 20;
            this.ckbWarning.Text = "警告";
            this.ckbWarning.UseVisualStyleBackColor = true;
            // 
            // ckbTip
            // 
            this.ckbTip.AutoSize = true;
            this.ckbTip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(138)))));
            this.ckbTip.Location = new System.Drawing.Point(13, 20);
            this.ckbTip.Name = "ckbTip";
            this.ckbTip.Size = new System.Drawing.Size(48, 16);
            this.ckbTip.TabIndex = 19;
            this.ckbTip.Text = "提示";
            this.ckbTip.UseVisualStyleBackColor = true;
            // 
            // grbLogType
            // 
            this.grbLogType.Controls.Add(this.ckbMESLog);
            this.grbLogType.Controls.Add(this.ckbAutoLineLog);
            this.grbLogType.Controls.Add(this.ckbServerLog);
            this.grbLogType.Controls.Add(this.ckbDPLLog);
            this.grbLogType.Controls.Add(this.ckbDevLog);
            this.grbLogType.Location = new System.Drawing.Point(6, 169);
            this.grbLogType.Name = "grbLogType";
            this.grbLogType.Size = new System.Drawing.Size(222, 85);
            this.grbLogType.TabIndex = 23;
            this.grbLogType.TabStop = false;
            this.grbLogType.Text = "日志类型";
            this.grbLogType.Paint += new System.Windows.Forms.PaintEventHandler(this.grpBorderColor_Paint);
            // 
            // ckbMESLog
            // 
            this.ckbMESLog.AutoSize = true;
            this.ckbMESLog.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(138)))));
            this.ckbMESLog.Location = new System.Drawing.Point(14, 64);
            this.ckbMESLog.Name = "ckbMESLog";
            this.ckbMESLog.Size = new System.Drawing.Size(66, 16);
            this.ckbMESLog.TabIndex = 20;
            this.ckbMESLog.Text = "MES日志";
            this.ckbMESLog.UseVisualStyleBackColor = true;
            // 
            // ckbAutoLineLog
            // 
            this.ckbAutoLineLog.AutoSize = true;
            this.ckbAutoLineLog.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(138)))));
            this.ckbAutoLineLog.Location = new System.Drawing.Point(114, 42);
            this.ckbAutoLineLog.Name = "ckbAutoLineLog";
            this.ckbAutoLineLog.Size = new System.Drawing.Size(96, 16);
            this.ckbAutoLineLog.TabIndex = 19;
            this.ckbAutoLineLog.Text = "自动产线日志";
            this.ckbAutoLineLog.UseVisualStyleBackColor = true;
            // 
            // ckbServerLog
            // 
            this.ckbServerLog.AutoSize = true;
            this.ckbServerLog.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(138)))));
            this.ckbServerLog.Location = new System.Drawing.Point(14, 42);
            this.ckbServerLog.Name = "ckbServerLog";
            this.ckbServerLog.Size = new System.Drawing.Size(84, 16);
            this.ckbServerLog.TabIndex = 18;
            this.ckbServerLog.Text = "服务器日志";
            this.ckbServerLog.UseVisualStyleBackColor = true;
            // 
            // ckbDPLLog
            // 
            this.ckbDPLLog.AutoSize = true;
            this.ckbDPLLog.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(138)))));
            this.ckbDPLLog.Location = new System.Drawing.Point(114, 20);
            this.ckbDPLLog.Name = "ckbDPLLog";
            this.ckbDPLLog.Size = new System.Drawing.Size(66, 16);
            this.ckbDPLLog.TabIndex = 17;
            this.ckbDPLLog.Text = "DPL日志";
            this.ckbDPLLog.UseVisualStyleBackColor = true;
            // 
            // ckbDevLog
            // 
            this.ckbDevLog.AutoSize = true;
            this.ckbDevLog.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(138)))));
            this.ckbDevLog.Location = new System.Drawing.Point(14, 20);
            this.ckbDevLog.Name = "ckbDevLog";
            this.ckbDevLog.Size = new System.Drawing.Size(72, 16);
            this.ckbDevLog.TabIndex = 16;
            this.ckbDevLog.Text = "设备日志";
            this.ckbDevLog.UseVisualStyleBackColor = true;
            // 
            // lblEndtTime
            // 
            this.lblEndtTime.AutoSize = true;
            // 
            // 
            // 
            this.lblEndtTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblEndtTime.Location = new System.Drawing.Point(9, 145);
            this.lblEndtTime.Name = "lblEndtTime";
            this.lblEndtTime.Size = new System.Drawing.Size(62, 18);
            this.lblEndtTime.TabIndex = 22;
            this.lblEndtTime.Text = "结束时间:";
            // 
            // lblStartTime
            // 
            this.lblStartTime.AutoSize = true;
            // 
            // 
            // 
            this.lblStartTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStartTime.Location = new System.Drawing.Point(9, 114);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new System.Drawing.Size(62, 18);
            this.lblStartTime.TabIndex = 21;
            this.lblStartTime.Text = "开始时间:";
            // 
            // dateTimeEndtTime
            // 
            this.dateTimeEndtTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dateTimeEndtTime.Location = new System.Drawing.Point(71, 143);
            this.dateTimeEndtTime.Name = "dateTimeEndtTime";
            this.dateTimeEndtTime.Size = new System.Drawing.Size(153, 21);
            this.dateTimeEndtTime.TabIndex = 20;
            // 
            // dateTimeStartTime
            // 
            this.dateTimeStartTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dateTimeStartTime.Location = new System.Drawing.Point(71, 112);
            this.dateTimeStartTime.Name = "dateTimeStartTime";
            this.dateTimeStartTime.Size = new System.Drawing.Size(153, 21);
            this.dateTimeStartTime.TabIndex = 19;
            // 
            // txtLayerNo
            // 
            this.txtLayerNo.Location = new System.Drawing.Point(71, 49);
            this.txtLayerNo.Max = 99999D;
            this.txtLayerNo.MaxLength = 5;
            this.txtLayerNo.Min = 1D;
            this.txtLayerNo.Name = "txtLayerNo";
            this.txtLayerNo.Size = new System.Drawing.Size(153, 21);
            this.txtLayerNo.TabIndex = 18;
            this.txtLayerNo.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            // 
            // lblChlNumbel
            // 
            this.lblChlNumbel.AutoSize = true;
            // 
            // 
            // 
            this.lblChlNumbel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblChlNumbel.Location = new System.Drawing.Point(21, 83);
            this.lblChlNumbel.Name = "lblChlNumbel";
            this.lblChlNumbel.Size = new System.Drawing.Size(50, 18);
            this.lblChlNumbel.TabIndex = 17;
            this.lblChlNumbel.Text = "通道号:";
            // 
            // lblLayerNo
            // 
            this.lblLayerNo.AutoSize = true;
            // 
            // 
            // 
            this.lblLayerNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLayerNo.Location = new System.Drawing.Point(34, 52);
            this.lblLayerNo.Name = "lblLayerNo";
            this.lblLayerNo.Size = new System.Drawing.Size(37, 18);
            this.lblLayerNo.TabIndex = 16;
            this.lblLayerNo.Text = "层号:";
            // 
            // cmbResources
            // 
            this.cmbResources.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbResources.FormattingEnabled = true;
            this.cmbResources.ItemHeight = 12;
            this.cmbResources.Location = new System.Drawing.Point(71, 18);
            this.cmbResources.Name = "cmbResources";
            this.cmbResources.Size = new System.Drawing.Size(153, 20);
            this.cmbResources.TabIndex = 15;
            // 
            // ProgressQuery
            // 
            this.ProgressQuery.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ProgressQuery.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.ProgressQuery.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ProgressQuery.Location = new System.Drawing.Point(644, 245);
            this.ProgressQuery.Name = "ProgressQuery";
            this.ProgressQuery.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Dot;
            this.ProgressQuery.ProgressColor = System.Drawing.Color.LawnGreen;
            this.ProgressQuery.Size = new System.Drawing.Size(115, 115);
            this.ProgressQuery.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.ProgressQuery.TabIndex = 61;
            this.ProgressQuery.Visible = false;
            // 
            // AutoLineLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1237, 590);
            this.Controls.Add(this.ProgressQuery);
            this.Controls.Add(this.grbQueryConditions);
            this.Controls.Add(this.dataGridViewLOG);
            this.Name = "AutoLineLog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "日志";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AutoLineLog_FormClosing);
            this.Load += new System.EventHandler(this.AutoLineLog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLOG)).EndInit();
            this.contextMenuStripGridLOG.ResumeLayout(false);
            this.grbQueryConditions.ResumeLayout(false);
            this.grbQueryConditions.PerformLayout();
            this.grbLevel.ResumeLayout(false);
            this.grbLevel.PerformLayout();
            this.grbLogType.ResumeLayout(false);
            this.grbLogType.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Filled only through CellValueNeeded from _logList; RowCount is its single input from the
        /// query.
        /// </summary>
        private CommonCtrl.DataGridViewNF dataGridViewLOG;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.GroupBox grbQueryConditions;
        /// <summary>
        /// DropDownList style allows only listed entries, so once InitComboBoxEx has run,
        /// SelectedItem is one of the strings it added.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbResources;
        private DevComponents.DotNetBar.LabelX lblChlNumbel;
        private DevComponents.DotNetBar.LabelX lblLayerNo;
        private LimitTextBox txtLayerNo;
        private System.Windows.Forms.GroupBox grbLevel;
        private System.Windows.Forms.GroupBox grbLogType;
        private DevComponents.DotNetBar.LabelX lblEndtTime;
        private DevComponents.DotNetBar.LabelX lblStartTime;
        private System.Windows.Forms.DateTimePicker dateTimeEndtTime;
        private System.Windows.Forms.DateTimePicker dateTimeStartTime;

        private System.Windows.Forms.CheckBox ckbDevLog;
        private System.Windows.Forms.CheckBox ckbServerLog;
        private System.Windows.Forms.CheckBox ckbDPLLog;
        private DevComponents.DotNetBar.LabelX lblResources;
        private System.Windows.Forms.CheckBox ckbError;
        private System.Windows.Forms.CheckBox ckbWarning;
        private System.Windows.Forms.CheckBox ckbTip;
        private LimitTextBox txtChlNumbel;
        private System.Windows.Forms.CheckBox ckbAutoLineLog;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnReset;
        private LimitTextBox txtBarcode;
        private DevComponents.DotNetBar.LabelX lblBarcode;
        private LimitTextBox txtTray;
        private LimitTextBox txtEvent;
        private DevComponents.DotNetBar.LabelX lblTray;
        private DevComponents.DotNetBar.LabelX lblEvent;
        private System.Windows.Forms.CheckBox ckbMESLog;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripGridLOG;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCopy;
        /// <summary>
        /// Hidden until ShowProgress runs for a query.
        /// </summary>
        private DevComponents.DotNetBar.Controls.CircularProgress ProgressQuery;
        private System.Windows.Forms.Button btnShowPrint;
        /// <summary>
        /// Stays enabled during a query so a running search can be aborted.
        /// </summary>
        private System.Windows.Forms.Button btnBreakQuery;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSerial;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResources;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLayerNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChl;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGrade;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTrayNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBarcode;
        /// <summary>
        /// The event column is 800 pixels wide and left-aligned; double-clicking a row shows its
        /// full text.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colEvent;
    }
}
