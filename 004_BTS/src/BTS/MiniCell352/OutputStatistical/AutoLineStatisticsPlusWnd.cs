/*
 * Filters the production-line test records stored in a MySQL database and shows them in a grid
 * that can be exported to Excel. The user picks resource, layer, channel, time range, tray and
 * barcode, and GetSortingConditions copies them into _SortingConditions on the UI thread.
 * StartQuery then runs on a background thread and walks month by month over paired per-month
 * tables, turning each joined row into an OutputstatisticsParameter in
 * _listOutputstatisticsParameter. When it ends, the row count is pushed to the virtual-mode grid,
 * which pulls cell values from that list on demand. The same list feeds BackUpExcel, and Dispose
 * only hides the form unless AllowDispose is set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AutoLine;
using Common;
using Common.Resource;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Network;
using CommonCtrl;
using System.Threading;
using BorderStyle = NPOI.SS.UserModel.BorderStyle;
using HorizontalAlignment = NPOI.SS.UserModel.HorizontalAlignment;

namespace BTS.MiniCell352.OutputStatistical
{
    public class AutoLineStatisticsPlusWnd : Form
    {
        #region 变量
        /// <summary>
        /// When false, Dispose hides the window instead of releasing it, so the same instance can
        /// be shown again with its controls and last results intact; set it to true before the form
        /// must really be destroyed.
        /// </summary>
        public bool AllowDispose { get; set; }
        /// <summary>
        /// Connection used by StartQuery: a null or disconnected client ends the query at once, and
        /// SvrIP is the host passed to MySqlHelper.Execute.
        /// </summary>
        private Client _client;
        public Client Client
        {
            get { return _client; }
            set { _client = value; }
        }

        /// <summary>
        /// Reads _autoLine.Config without a null check, so _autoLine must be assigned before Load;
        /// otherwise InitComboBoxEx logs the exception and the resource list keeps only its blank
        /// entry.
        /// </summary>
        public AutoLineSysConfig config
        {
            get
            {
                return _autoLine.Config;
            }
        }

        /// <summary>
        /// Maps resource keys to device ID strings for the combo box, the grid and the export; when
        /// it is null, the grid and the export show the raw numeric dev_id instead.
        /// </summary>
        public AutoLine.AutoLine _autoLine { get; set; }

        /// <summary>
        /// Result rows of the last query. Each query replaces it with a new list and fills it from
        /// the background thread, and the grid only learns the new count once that thread finishes.
        /// </summary>
        private List<OutputstatisticsParameter> _listOutputstatisticsParameter = new List<OutputstatisticsParameter>();
        /// <summary>
        /// Thread of the most recent query, kept so the break button can abort it.
        /// </summary>
        private Thread _ThreadQuery = null;
        #endregion

        /// <summary>
        /// Signature of AsyncMySqlExecute, so the database call can go through
        /// BeginInvoke/EndInvoke in StartQuery.
        /// </summary>
        public delegate DataView AsyncMySqlHandler(string strIP, string strSql);

        /// <summary>
        /// Snapshot of the filter controls taken on the UI thread, so the query thread never reads
        /// the controls itself.
        /// </summary>
        private SortingConditions _SortingConditions;

        public AutoLineStatisticsPlusWnd()
        {
            InitializeComponent();
            this.Icon = ProgramImage.Icon;
        }

        /// <summary>
        /// Runs Init once the window loads, so the combo box and time range are ready before the
        /// first query.
        /// </summary>
        private void AutoLineStatisticsPlusWnd_Load(object sender, EventArgs e)
        {
            try
            {
                Init();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("产线统计Plus AutoLineStatisticsPlusWnd_Load异常:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Shared by Load and the reset button: it refreshes the resource list selection and the
        /// time range only, and leaves the layer, channel, tray and barcode boxes as they are.
        /// </summary>
        private void Init()
        {
            try
            {
                InitComboBoxEx();
                InitDateTimePicker();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("产线统计PlusInit异常:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Fills the resource list with a blank entry meaning no device filter, followed by one
        /// "key_deviceID" entry per resource the AutoLine can map. Example: key 3 mapped to "A01"
        /// gives "3_A01", and GetSortingConditions later filters on dev_id=3. Items are added only
        /// if absent, so a reset does not duplicate them.
        /// </summary>
        private void InitComboBoxEx()
        {
            try
            {
                if (!cmbResources.Items.Contains(""))
                {
                    cmbResources.Items.Add("");
                }
                foreach (var item in config.DictDevResource)
                {
                    string strDevID = string.Empty;
                    // Resources whose key cannot be mapped are left out of the list.
                    if (_autoLine != null && _autoLine.GetResource_AB_DevIdToDevID(item.Key, ref strDevID))
                    {
                        string strResource = string.Format("{0}_{1}",item.Key, strDevID);
                        if (!cmbResources.Items.Contains(strResource))
                        {
                            cmbResources.Items.Add(strResource);
                        }
                    }
                }

                // Selects the first real resource when there is one, else the blank entry.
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
                LogFile.LogErr(string.Format("产线统计Plus 初始化下拉框异常:{0}", ex.Message));
            }
        }

        private void InitDateTimePicker()
        {
            try
            {
                // Default range is the last three days up to now.
                dateTimeStartTime.Value = DateTime.Now.AddDays(-3);
                dateTimeEndtTime.Value = DateTime.Now;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("产线统计Plus 初始化起始设置时间异常:{0}", ex.Message));
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            try
            {
                Init();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("产线统计 btnReset_Click异常:{0}", ex.ToString()));
            }
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                Query();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("产线统计Plus btnQuery_Click异常:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Conditions are read here on the UI thread before the worker starts. The thread is a
        /// background thread, so it will not keep the process alive on exit.
        /// </summary>
        private void Query()
        {
            try
            {
                GetSortingConditions();
                _ThreadQuery = new Thread(new ThreadStart(StartQuery));
                _ThreadQuery.IsBackground = true;
                _ThreadQuery.Start();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("产线统计Plus Query:{0}", ex.ToString()));
            }
        }

        private DataView AsyncMySqlExecute(string strIP, string strSql)
        {
            return MySqlHelper.Execute(strIP, strSql);
        }

        /// <summary>
        /// Wraps a text value in single quotes after doubling backslashes and single quotes; for
        /// example O'B\x becomes 'O''B\\x'. Only tray and barcode go through it.
        /// </summary>
        private static string SqlQuote(string value)
        {
            return "'" + value.Replace("\\", "\\\\").Replace("'", "''") + "'";
        }

        /// <summary>
        /// Runs on the query thread, so every control change goes through the Invoke helpers. If
        /// the client is missing or disconnected it returns before the list is replaced, and the
        /// finally block re-enables the controls and shows the previous results again.
        /// </summary>
        private void StartQuery()
        {
            try
            {
                ProgressQueryIsVisible(true);
                grbQueryConditionsEnabled(false);
                if (_client == null || !_client.Connected)
                {
                    return;
                }

                // A fresh list, so rows from this query never mix with the previous one.
                _listOutputstatisticsParameter = new List<OutputstatisticsParameter>();

                //获取数据库表数据显示到表格控件中
                DateTime startTime = _SortingConditions.startTime;
                DateTime endTime = _SortingConditions.endTime;

                // Each month has its own pair of tables, so the loop runs once per calendar month
                // from the start month to the end month; a range from month M to month M+2 gives
                // three queries.
                DateTime loopstartTime = startTime;
                //整个循环是以月去循环获取
                while (true)
                {
                    // Only year and month are compared, so the day and time of loopstartTime do
                    // not matter here. A start month later than the end month runs no query at
                    // all.
                    if (loopstartTime.Year > endTime.Year ||
                       (loopstartTime.Year == endTime.Year && loopstartTime.Month > endTime.Month))
                    {
                        break;
                    }

                    //获取数据库表数据显示到表格控件中
                    string OutputStatistics = "OutputStatistics" + loopstartTime.ToString("_yyyyMM");
                    // Second table of the same month, joined to the first on dev_type, dev_id,
                    // unit_id, chl_id and test_id.
                    string OutputStatistics2 = "OutputStatistics_2" + loopstartTime.ToString("_yyyyMM");

                    string strCmdText = string.Format("SELECT * FROM {0} a INNER JOIN {1} b ON a.dev_type = b.dev_type AND a.dev_id=b.dev_id AND a.unit_id =b.unit_id AND a.chl_id =b.chl_id AND a.test_id =b.test_id ", OutputStatistics, OutputStatistics2);
                    // Every month's query uses the overall start and end of the range, not the
                    // bounds of that month; the table name alone limits the month. A row matches
                    // only if its start time from the first table and its end time from the second
                    // table both fall inside the range.
                    string strSartTime = string.Format("{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}",startTime.Year,startTime.Month,startTime.Day,startTime.Hour,startTime.Minute,startTime.Second);
                    string strEndTime = string.Format("{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}", endTime.Year, endTime.Month, endTime.Day, endTime.Hour, endTime.Minute, endTime.Second);
                    strCmdText += string.Format(" where a.start_time >= '{0}' and b.end_time <= '{1}'", strSartTime, strEndTime);

                    // Device, layer and channel are inserted unquoted as numbers. Layer and
                    // channel boxes accept integers only, and the device value is the key before
                    // the underscore in the combo entry.
                    if (!string.IsNullOrWhiteSpace(_SortingConditions.devID))
                    {
                        strCmdText += string.Format(" and a.dev_id={0}", _SortingConditions.devID);
                    }
                    if (!string.IsNullOrWhiteSpace(_SortingConditions.unitID))
                    {
                        strCmdText += string.Format(" and a.unit_id={0}", _SortingConditions.unitID);
                    }
                    if (!string.IsNullOrWhiteSpace(_SortingConditions.chlID))
                    {
                        strCmdText += string.Format(" and a.chl_id={0}", _SortingConditions.chlID);
                    }
                    // Tray and barcode are text values, so they are quoted with SqlQuote.
                    if (!string.IsNullOrWhiteSpace(_SortingConditions.tray))
                    {
                        strCmdText += string.Format(" and a.tray={0}", SqlQuote(_SortingConditions.tray));
                    }
                    if (!string.IsNullOrWhiteSpace(_SortingConditions.barcode))
                    {
                        strCmdText += string.Format(" and a.barcode={0}", SqlQuote(_SortingConditions.barcode));
                    }

                    // EndInvoke follows BeginInvoke immediately, so this thread waits for each
                    // month's result before moving to the next month.
                    AsyncMySqlHandler handle = new AsyncMySqlHandler(AsyncMySqlExecute);
                    IAsyncResult result = handle.BeginInvoke(Client.SvrIP, strCmdText, null, null);
                    DataView dv = handle.EndInvoke(result);

                    // A null result adds no rows for that month, and the loop goes on to the next
                    // one.
                    if (dv != null)
                    {
                        for (int i = 0; i < dv.Count; i++)
                        {
                            OutputstatisticsParameter outputstatisticsParameter = new OutputstatisticsParameter();

                            outputstatisticsParameter.tray = Common.Sql.ParseStr(dv, i, "tray");
                            outputstatisticsParameter.endTime = Common.Sql.ParseStr(dv, i, "end_time");
                            // Only the failure reason and the remarks go through Utf8ToUnicode;
                            // the other columns are used as returned.
                            outputstatisticsParameter.chlNgReason = Common.StrChg.Utf8ToUnicode(Common.Sql.ParseStr(dv, i, "chl_ng_reason"));
                            outputstatisticsParameter.chlRemarks = Common.StrChg.Utf8ToUnicode(Common.Sql.ParseStr(dv, i, "chl_remarks"));
                            outputstatisticsParameter.devID = Common.Sql.ParseStr(dv, i, "dev_id");
                            outputstatisticsParameter.unitID = Common.Sql.ParseStr(dv, i, "unit_id");
                            outputstatisticsParameter.chlID = Common.Sql.ParseStr(dv, i, "chl_id");
                            outputstatisticsParameter.barcode = Common.Sql.ParseStr(dv, i, "barcode");
                            outputstatisticsParameter.result = Common.Sql.ParseStr(dv, i, "result");
                            outputstatisticsParameter.startTime = Common.Sql.ParseStr(dv, i, "start_time");

                            string remarks = outputstatisticsParameter.chlRemarks;
                            // Cut-off step and voltage are taken from the remarks text. With
                            // remarks "STEP:5,LV:3650,..." LastStep is "5" and lastVoltage is
                            // "3650"; a missing marker or trailing comma gives an empty string.
                            outputstatisticsParameter.LastStep = MidStrEx(remarks, "STEP:", ",");
                            outputstatisticsParameter.lastVoltage = MidStrEx(remarks, "LV:", ",");
                            _listOutputstatisticsParameter.Add(outputstatisticsParameter);
                        }
                    }
                    // AddMonths may move the day (the 31st becomes the 30th), which is harmless
                    // because only year and month are checked.
                    loopstartTime = loopstartTime.AddMonths(1);
                }
            }
            catch (Exception ex)
            {
                // Any failure stops the remaining months, but rows already added stay in the list
                // and are shown by the finally block.
                LogFile.LogErr(string.Format("产线统计Plus StartQuery:{0}", ex.ToString()));
            }
            finally
            {
                // Runs on every exit, including an early return or an abort from the break button,
                // so the spinner is hidden, the filters are enabled again and the grid shows
                // whatever was collected.
                ProgressQueryIsVisible(false);
                grbQueryConditionsEnabled(true);
                UpdatedataGridViewLOG();
            }
        }

        /// <summary>
        /// Returns the text between the first startstr and the next endstr after it, or an empty
        /// string if either is missing. Example: ("STEP:5,LV:3650,", "LV:", ",") gives "3650". A
        /// null source throws inside the try, which is logged, and the result is empty.
        /// </summary>
        public string MidStrEx(string sourse, string startstr, string endstr)
        {
            string result = string.Empty;
            try
            {
                int startindex = sourse.IndexOf(startstr);
                if (startindex == -1)
                {
                    return result;
                }
                string tmpstr = sourse.Substring(startindex + startstr.Length);
                int endindex = tmpstr.IndexOf(endstr);
                if (endindex == -1)
                {
                    return result;
                }
                // Remove keeps everything before the end marker, so the marker itself is dropped.
                result = tmpstr.Remove(endindex);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("产线统计Plus MidStrEx:{0}", ex.ToString()));
            }
            return result;
        }

        /// <summary>
        /// The grid is in virtual mode. Clearing RowCount to 0 and then setting the new count drops
        /// the old rows, so every visible cell is requested again through CellValueNeeded. It is
        /// called from the query thread, so the change is marshalled with Invoke, and it is skipped
        /// if the form is disposed or has no handle yet.
        /// </summary>
        private void UpdatedataGridViewLOG()
        {
            try
            {
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    this.Invoke(new Action(() =>
                    {
                        dataGridViewLOG.RowCount = 0;
                        dataGridViewLOG.RowCount = _listOutputstatisticsParameter.Count;
                        dataGridViewLOG.Invalidate();
                    }));
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("产线统计Plus UpdatedataGridViewLOG:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// If no resource is selected, SelectedItem is null and the exception is logged.
        /// _SortingConditions then keeps only the values set before the failure, and the query
        /// still starts.
        /// </summary>
        private void GetSortingConditions()
        {
            try
            {
                _SortingConditions = new SortingConditions();
                string devIDName = cmbResources.SelectedItem.ToString();
                if (!string.IsNullOrWhiteSpace(devIDName))
                {
                    String[] arrTemp = devIDName.Split('_');
                    // Only entries that contain an underscore set a device filter, so the blank
                    // entry searches all devices.
                    if (arrTemp.Length > 1)
                    {
                        string devID = arrTemp[0];
                        _SortingConditions.devID = devID;
                    }
                }

                _SortingConditions.unitID = txtLayerNo.Text;
                _SortingConditions.chlID = txtChlNumbel.Text;
                _SortingConditions.startTime = dateTimeStartTime.Value;
                _SortingConditions.endTime = dateTimeEndtTime.Value;

                _SortingConditions.tray = txtTray.Text;
                _SortingConditions.barcode = txtBarcode.Text;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("产线统计Plus GetSortingConditions:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Turns every control in the filter group on or off, then always enables the break button
        /// so a running query can still be stopped while the others are disabled.
        /// </summary>
        private void grbQueryConditionsEnabled(bool bEnabled)
        {
            try
            {
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    Action action = () =>
                    {
                        foreach (Control c in grbQueryConditions.Controls)
                        {
                            c.Enabled = bEnabled;
                        }
                        btnBreakQuery.Enabled = true;
                    };
                    this.Invoke(action);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("产线统计Plus grbQueryConditionsEnabled 异常:" + ex.ToString());
            }
        }

        /// <summary>
        /// Invoked from the query thread, so the spinner is shown or hidden on the UI thread
        /// through Invoke.
        /// </summary>
        private void ProgressQueryIsVisible(bool IsVisible)
        {
            try
            {
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    Action action = () =>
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
                    this.Invoke(action);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("产线统计Plus  是否显示进度条 异常:" + ex.ToString());
            }
        }

        private void ShowProgress()
        {
            ProgressQuery.Visible = true;
            ProgressQuery.IsRunning = true;
        }

        private void HideProgress()
        {
            ProgressQuery.Visible = false;
            ProgressQuery.IsRunning = false;
        }

        /// <summary>
        /// Virtual-mode callback: each cell value is read from _listOutputstatisticsParameter when
        /// the grid paints it. Requests for rows beyond the list are ignored, and the filler column
        /// colkb has no branch, so it stays empty.
        /// </summary>
        private void dataGridViewLOG_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                if (e.RowIndex >= _listOutputstatisticsParameter.Count)
                {
                    return;
                }

                DataGridViewCell dgvc = dataGridViewLOG.Rows[e.RowIndex].Cells[e.ColumnIndex];
                // Even rows get a light blue background and odd rows white; the style is set again
                // each time the value is requested.
                if (e.RowIndex % 2 == 0)
                {
                    dgvc.Style.BackColor = Color.FromArgb(243, 251, 255);
                }
                else
                {
                    dgvc.Style.BackColor = Color.FromArgb(255, 255, 255);
                }

                int iColumn = e.ColumnIndex;
                int iRow = e.RowIndex;
                if (iColumn == colSerial.Index)             // 序号
                {
                    // Serial numbers start at 1.
                    e.Value = iRow + 1;
                }
                else if (iColumn == colBarcode.Index)       //电池条码
                {
                    e.Value = _listOutputstatisticsParameter[iRow].barcode;
                }
                else if (iColumn == colResources.Index)     // 资源号
                {
                    // A non-numeric dev_id throws here; the exception is logged and the cell stays
                    // empty. An unmapped or null-AutoLine case shows the raw number.
                    Int32 resID = Convert.ToInt32(_listOutputstatisticsParameter[iRow].devID);
                    string strDevID = string.Empty;
                    if (_autoLine == null || !_autoLine.GetResource_AB_DevIdToDevID(resID, ref strDevID))
                    {
                        strDevID = resID.ToString();
                    }
                    e.Value = strDevID;
                }
                else if (iColumn == colLayerNo.Index)     // 层号
                {
                    e.Value = _listOutputstatisticsParameter[iRow].unitID;
                }
                else if (iColumn == colChl.Index)     // 通道号
                {
                    e.Value = _listOutputstatisticsParameter[iRow].chlID;
                }
                else if (iColumn == colTrayNo.Index)     // 托盘号
                {
                    e.Value = _listOutputstatisticsParameter[iRow].tray;
                }
                else if (iColumn == colstartTime.Index)     //启动时间
                {
                    e.Value = _listOutputstatisticsParameter[iRow].startTime;
                }
                else if (iColumn == colEndTime.Index)     // 结束时间
                {
                    e.Value = _listOutputstatisticsParameter[iRow].endTime;
                }
                else if (iColumn == colLastStep.Index)     //截止工步
                {
                    e.Value = _listOutputstatisticsParameter[iRow].LastStep;
                }
                else if (iColumn == collastVoltage.Index)     // 截止电压(mv)
                {
                    e.Value = _listOutputstatisticsParameter[iRow].lastVoltage;
                }
                else if (iColumn == colBatteryResult.Index)      //电池结果
                {
                    e.Value = _listOutputstatisticsParameter[iRow].result;
                }
                else if (iColumn == colChannelFailureReason.Index)     //通道故障原因
                {
                    e.Value = _listOutputstatisticsParameter[iRow].chlNgReason;
                }
                else if (iColumn == colRemarks.Index)     //备注
                {
                    e.Value = _listOutputstatisticsParameter[iRow].chlRemarks;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("产线统计Plus  dataGridViewLOG_CellValueNeeded 异常:" + ex.ToString());
            }
        }

        /// <summary>
        /// Aborting the thread still runs StartQuery's finally block, so the controls come back and
        /// the rows collected so far are displayed.
        /// </summary>
        private void btnBreakQuery_Click(object sender, EventArgs e)
        {
            if (_ThreadQuery != null && _ThreadQuery.IsAlive)
            {
                _ThreadQuery.Abort();
            }
        }

        /// <summary>
        /// Exports the in-memory list rather than the grid cells, after checking that both the grid
        /// and the list have rows. On success it reports the path and closes the form.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewLOG.RowCount < 1)
                {
                    MessageBox.Show(Resource.AutoLineLogLogFile18, Resource.tip, MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    return;
                }
                if (_listOutputstatisticsParameter == null)
                {
                    LogFile.LogErr("产线统计Plus导出时，_listOutputstatisticsParameter！");
                    return;
                }

                if (_listOutputstatisticsParameter.Count < 1)
                {
                    LogFile.LogErr("产线统计Plus导出时，_listOutputstatisticsParameter！");
                    return;
                }

                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.FileName = "log.xls";
                saveFileDialog.Filter = "xls" + Resource.file + " |*.xls";
                saveFileDialog.RestoreDirectory = true;

                if (saveFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                string strPath = saveFileDialog.FileName;
                // BackUpExcel logs its own failures and rethrows with the message, which the catch
                // below shows to the user.
                BackUpExcel(strPath);
                MessageBox.Show("导出完毕,导出路径:" + strPath, "正确", MessageBoxButtons.OK, MessageBoxIcon.Information);

                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                LogFile.LogErr("产线统计Plus 直接导出异常：" + ex.ToString());
            }
        }

        /// <summary>
        /// Builds one sheet named "检测数据" with a styled header row and one row per result, in the
        /// same thirteen columns as the grid without the filler column, then writes it to strPath.
        /// Failures are logged and rethrown with the original message.
        /// </summary>
        private void BackUpExcel(string strPath)
        {
            try
            {
                XSSFCell silentStatusCell = new XSSFCell();
                IWorkbook book = new XSSFWorkbook();
                var style = (XSSFWorkbook)book;
                NPOI.XSSF.Model.StylesTable styleTable = style.GetStylesSource();
                XSSFCellStyle styleDate = styleTable.CreateCellStyle();
                IDataFormat dataFormat = book.CreateDataFormat();
                styleDate.DataFormat = dataFormat.GetFormat("yyyy-mm-dd hh:mm:ss");      //设置时间格式

                XSSFCellStyle styleFormatNumber4 = styleTable.CreateCellStyle();
                var df = styleTable.PutNumberFormat("0.0000");
                styleFormatNumber4.DataFormat = (short)df;            //设置保留4位小数

                XSSFCellStyle style1 = styleTable.CreateCellStyle();
                style1.Alignment = HorizontalAlignment.Center;
                style1.FillForegroundColor = 50;
                style1.FillPattern = FillPattern.SolidForeground;
                IFont font = book.CreateFont();
                font.FontHeightInPoints = 10;
                font.Boldweight = (short)FontBoldWeight.Bold;
                font.FontName = "宋体";
                style1.SetFont(font);
                style1.BorderBottom = BorderStyle.Thin;
                style1.BorderLeft = BorderStyle.Thin;
                style1.BorderRight = BorderStyle.Thin;
                style1.BorderTop = BorderStyle.Thin;

                XSSFCellStyle style2 = styleTable.CreateCellStyle();
                IFont font2 = book.CreateFont();
                font2.FontHeightInPoints = 9;
                font2.FontName = "宋体";
                style2.Alignment = HorizontalAlignment.Center;
                style2.SetFont(font2);
                style2.BorderBottom = BorderStyle.Thin;
                style2.BorderLeft = BorderStyle.Thin;
                style2.BorderRight = BorderStyle.Thin;
                style2.BorderTop = BorderStyle.Thin;

                XSSFCellStyle styleSheetName = styleTable.CreateCellStyle();
                IFont fontSheetName = book.CreateFont();
                fontSheetName.FontHeightInPoints = 12;
                fontSheetName.Boldweight = (short)FontBoldWeight.Bold;
                fontSheetName.FontName = "宋体";
                styleSheetName.Alignment = HorizontalAlignment.Left;
                styleSheetName.SetFont(fontSheetName);
                styleSheetName.BorderBottom = BorderStyle.Thin;
                styleSheetName.BorderLeft = BorderStyle.Thin;
                styleSheetName.BorderRight = BorderStyle.Thin;
                styleSheetName.BorderTop = BorderStyle.Thin;

                XSSFCellStyle style3 = styleTable.CreateCellStyle();
                style3.Alignment = HorizontalAlignment.Center;
                style3.FillForegroundColor = 10;
                style3.FillPattern = FillPattern.SolidForeground;
                style3.SetFont(font2);
                style3.BorderBottom = BorderStyle.Thin;
                style3.BorderLeft = BorderStyle.Thin;
                style3.BorderRight = BorderStyle.Thin;
                style3.BorderTop = BorderStyle.Thin;

                XSSFSheet sheet = book.CreateSheet() as XSSFSheet;
                book.SetSheetName(0, "检测数据");
                if (sheet == null)
                    throw new Exception("产线统计备份xlsx格式数据时 sheet in null");
                int index = 0;
                // Widths are in 1/256 of a character, so 1280 is 5 characters, 2560 is 10, 3840 is
                // 15, 5120 is 20, 15360 is 60 and 25600 is 100. The thirteen widths line up with
                // the thirteen headers below.
                sheet.SetColumnWidth(index++, 1280);
                sheet.SetColumnWidth(index++, 3840);
                sheet.SetColumnWidth(index++, 3840);
                sheet.SetColumnWidth(index++, 1280);
                sheet.SetColumnWidth(index++, 1280);
                sheet.SetColumnWidth(index++, 3840);
                sheet.SetColumnWidth(index++, 5120);
                sheet.SetColumnWidth(index++, 5120);
                sheet.SetColumnWidth(index++, 3840);
                sheet.SetColumnWidth(index++, 3840);
                sheet.SetColumnWidth(index++, 2560);
                sheet.SetColumnWidth(index++, 15360);
                sheet.SetColumnWidth(index++, 25600);

                //表头
                IRow row = sheet.CreateRow(0);
                //序号	电池条码	资源号	层号	通道号	托盘号	启动时间		结束时间	截止工步	截止电压（mv）	电池结果	通道故障原因	备注
                List<string> colHeadStrList = new List<string> { "序号", "电池条码", "设备号(资源号)", "层号", "通道号",
                    "托盘号",  "启动时间", "结束时间", "截止工步", "截止电压(mv)", "电池结果", "通道故障原因", "备注" };
                for (int i = 0; i < colHeadStrList.Count(); i++)
                {
                    var colCell = row.CreateCell(i);
                    colCell.CellStyle = style1;

                    colCell.SetCellValue(colHeadStrList[i]);
                }

                // q is both the sheet row index and the serial number written in column 0, so the
                // first record goes to row 1 with serial "1".
                int q = 1;//表格中的第一行为表头，所以从表格中的第二行开始赋值
                foreach (OutputstatisticsParameter tempOutputstatisticsParameter in _listOutputstatisticsParameter)
                {
                    int z = 0; //列从0开始       
                    row = sheet.CreateRow(q);

                    XSSFCell textCell = row.CreateCell(z) as XSSFCell;
                    textCell.CellStyle = style2;
                    textCell.SetCellValue(q.ToString());           //序号
                    z++;

                    textCell = row.CreateCell(z) as XSSFCell;
                    textCell.CellStyle = style2;
                    textCell.SetCellValue(tempOutputstatisticsParameter.barcode);           //电池条码
                    z++;

                    // Same resource-name lookup as the grid. A non-numeric dev_id throws here and
                    // aborts the whole export.
                    Int32 resID = Convert.ToInt32(tempOutputstatisticsParameter.devID);
                    string strDevID = string.Empty;
                    if (_autoLine == null || !_autoLine.GetResource_AB_DevIdToDevID(resID, ref strDevID))
                    {
                        strDevID = resID.ToString();
                    }

                    textCell = row.CreateCell(z) as XSSFCell;
                    textCell.CellStyle = style2;
                    textCell.SetCellValue(strDevID);           //资源号
                    z++;

                    textCell = row.CreateCell(z) as XSSFCell;
                    textCell.CellStyle = style2;
                    textCell.SetCellValue(tempOutputstatisticsParameter.unitID);           //层号
                    z++;

                    textCell = row.CreateCell(z) as XSSFCell;
                    textCell.CellStyle = style2;
                    textCell.SetCellValue(tempOutputstatisticsParameter.chlID);           //通道号
                    z++;

                    textCell = row.CreateCell(z) as XSSFCell;
                    textCell.CellStyle = style2;
                    textCell.SetCellValue(tempOutputstatisticsParameter.tray);           //托盘号
                    z++;

                    textCell = row.CreateCell(z) as XSSFCell;
                    textCell.CellStyle = style2;
                    textCell.SetCellValue(tempOutputstatisticsParameter.startTime);           //启动时间
                    z++;

                    textCell = row.CreateCell(z) as XSSFCell;
                    textCell.CellStyle = style2;
                    textCell.SetCellValue(tempOutputstatisticsParameter.endTime);           //结束时间
                    z++;

                    textCell = row.CreateCell(z) as XSSFCell;
                    textCell.CellStyle = style2;
                    textCell.SetCellValue(tempOutputstatisticsParameter.LastStep);           //截止工步
                    z++;

                    textCell = row.CreateCell(z) as XSSFCell;
                    textCell.CellStyle = style2;
                    textCell.SetCellValue(tempOutputstatisticsParameter.lastVoltage);           //截止电压(mv)
                    z++;

                    textCell = row.CreateCell(z) as XSSFCell;
                    textCell.CellStyle = style2;
                    textCell.SetCellValue(tempOutputstatisticsParameter.result);           //电池结果
                    z++;

                    textCell = row.CreateCell(z) as XSSFCell;
                    textCell.CellStyle = style2;
                    // An empty or blank failure reason is written as "空" rather than left as an
                    // empty cell.
                    textCell.SetCellValue(string.IsNullOrWhiteSpace(tempOutputstatisticsParameter.chlNgReason) ? "空" : tempOutputstatisticsParameter.chlNgReason);           //通道故障原因
                    z++;

                    textCell = row.CreateCell(z) as XSSFCell;
                    textCell.CellStyle = style2;
                    textCell.SetCellValue(tempOutputstatisticsParameter.chlRemarks);           //备注信息
                    // Only the row index advances here; z restarts at 0 for the next record.
                    q++;
                }
                // Opening and closing the file first makes a path that cannot be written fail
                // here, before SaveExcel recreates it.
                File.OpenWrite(strPath).Close();
                SaveExcel(book, strPath);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("产线统计Plus 备份xlsx格式数据时异常：" + ex.ToString());
                throw new Exception(string.Format("产线统计备份xlsx格式数据时异常:{0}", ex.Message));
            }
        }

        /// <summary>
        /// FileMode.Create overwrites an existing file. On failure the stream is closed, the error
        /// logged and the exception rethrown to BackUpExcel.
        /// </summary>
        private void SaveExcel(IWorkbook workbook, String strFilePath)
        {
            FileStream fs = null;
            try
            {
                fs = new FileStream(strFilePath, System.IO.FileMode.Create);
                workbook.Write(fs);
                fs.Close();
                ClearMemory.Clear();
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
                if (fs != null)
                {
                    fs.Close();
                }
                throw err;
            }
        }

        /// <summary>
        /// Shows the formatted text of the current cell in a message box, so long remarks or
        /// failure reasons can be read in full; empty cells are ignored.
        /// </summary>
        private void dataGridViewLOG_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            //弹出对话框写显示结果信息便与查看
            try
            {
                DataGridViewCell dgvc = dataGridViewLOG.CurrentCell;
                if (dgvc == null)
                {
                    return;
                }
                string strRemarks = dgvc.EditedFormattedValue.ToString();
                if (string.IsNullOrWhiteSpace(strRemarks))
                {
                    return;
                }
                MessageBox.Show(strRemarks, "查看", MessageBoxButtons.OK);
                return;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("产线统计Plus--双击表格结果信息，弹出提示框便于查看异常：" + ex.ToString());
            }
        }

        #region « 窗体设计器生成的代码 »
        private System.ComponentModel.IContainer components = null;

        // 清理所有正在使用的资源。
        protected override void Dispose(bool disposing)
        {
            // With AllowDispose false the form is only hidden and base.Dispose is skipped, so its
            // handle and controls survive for the next time it is shown.
            if (!AllowDispose)
            {
                Hide();
                return;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Lays out the filter group on the left and the read-only, full-row-select grid on the
        /// right, and wires the button, load, CellValueNeeded and double-click handlers. Layer and
        /// channel boxes accept only integers from 1 to 99999, at most 5 characters, and both date
        /// pickers use the yyyy-MM-dd HH:mm:ss format.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grbQueryConditions = new System.Windows.Forms.GroupBox();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnBreakQuery = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.txtBarcode = new CommonCtrl.LimitTextBox();
            this.lblBarcode = new DevComponents.DotNetBar.LabelX();
            this.txtTray = new CommonCtrl.LimitTextBox();
            this.lblTray = new DevComponents.DotNetBar.LabelX();
            this.txtChlNumbel = new CommonCtrl.LimitTextBox();
            this.lblResources = new DevComponents.DotNetBar.LabelX();
            this.lblEndtTime = new DevComponents.DotNetBar.LabelX();
            this.lblStartTime = new DevComponents.DotNetBar.LabelX();
            this.dateTimeEndtTime = new System.Windows.Forms.DateTimePicker();
            this.dateTimeStartTime = new System.Windows.Forms.DateTimePicker();
            this.txtLayerNo = new CommonCtrl.LimitTextBox();
            this.lblChlNumbel = new DevComponents.DotNetBar.LabelX();
            this.lblLayerNo = new DevComponents.DotNetBar.LabelX();
            this.cmbResources = new System.Windows.Forms.ComboBox();
            this.btnQuery = new System.Windows.Forms.Button();
            this.dataGridViewLOG = new CommonCtrl.DataGridViewNF();
            this.colSerial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBarcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResources = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLayerNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTrayNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colstartTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEndTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLastStep = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.collastVoltage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBatteryResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChannelFailureReason = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRemarks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colkb = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProgressQuery = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.grbQueryConditions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLOG)).BeginInit();
            this.SuspendLayout();
            // 
            // grbQueryConditions
            // 
            this.grbQueryConditions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.grbQueryConditions.Controls.Add(this.btnReset);
            this.grbQueryConditions.Controls.Add(this.btnBreakQuery);
            this.grbQueryConditions.Controls.Add(this.btnExport);
            this.grbQueryConditions.Controls.Add(this.txtBarcode);
            this.grbQueryConditions.Controls.Add(this.lblBarcode);
            this.grbQueryConditions.Controls.Add(this.txtTray);
            this.grbQueryConditions.Controls.Add(this.lblTray);
            this.grbQueryConditions.Controls.Add(this.txtChlNumbel);
            this.grbQueryConditions.Controls.Add(this.lblResources);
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
            this.grbQueryConditions.Size = new System.Drawing.Size(234, 589);
            this.grbQueryConditions.TabIndex = 16;
            this.grbQueryConditions.TabStop = false;
            this.grbQueryConditions.Text = "查询条件";
            // 
            // btnReset
            // 
            this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReset.Location = new System.Drawing.Point(124, 523);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(100, 21);
            this.btnReset.TabIndex = 36;
            this.btnReset.Text = "重置";
            this.btnReset.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnBreakQuery
            // 
            this.btnBreakQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnBreakQuery.Location = new System.Drawing.Point(6, 550);
            this.btnBreakQuery.Name = "btnBreakQuery";
            this.btnBreakQuery.Size = new System.Drawing.Size(100, 21);
            this.btnBreakQuery.TabIndex = 35;
            this.btnBreakQuery.Text = "中断查询";
            this.btnBreakQuery.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBreakQuery.Click += new System.EventHandler(this.btnBreakQuery_Click);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExport.Location = new System.Drawing.Point(124, 550);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(100, 21);
            this.btnExport.TabIndex = 34;
            this.btnExport.Text = "直接导出文件";
            this.btnExport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // txtBarcode
            // 
            this.txtBarcode.Location = new System.Drawing.Point(72, 212);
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
            this.lblBarcode.Location = new System.Drawing.Point(6, 215);
            this.lblBarcode.Name = "lblBarcode";
            this.lblBarcode.Size = new System.Drawing.Size(62, 18);
            this.lblBarcode.TabIndex = 31;
            this.lblBarcode.Text = "电池条码:";
            // 
            // txtTray
            // 
            this.txtTray.Location = new System.Drawing.Point(72, 181);
            this.txtTray.MaxLength = 999;
            this.txtTray.Name = "txtTray";
            this.txtTray.Size = new System.Drawing.Size(153, 21);
            this.txtTray.TabIndex = 30;
            // 
            // lblTray
            // 
            this.lblTray.AutoSize = true;
            // 
            // 
            // 
            this.lblTray.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTray.Location = new System.Drawing.Point(18, 184);
            this.lblTray.Name = "lblTray";
            this.lblTray.Size = new System.Drawing.Size(50, 18);
            this.lblTray.TabIndex = 28;
            this.lblTray.Text = "托盘号:";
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
            this.txtChlNumbel.TextInputType = CommonCtrl.LimitTextBox.InputType.IntNum;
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
            this.dateTimeEndtTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimeEndtTime.Location = new System.Drawing.Point(71, 143);
            this.dateTimeEndtTime.Name = "dateTimeEndtTime";
            this.dateTimeEndtTime.Size = new System.Drawing.Size(153, 21);
            this.dateTimeEndtTime.TabIndex = 20;
            // 
            // dateTimeStartTime
            // 
            this.dateTimeStartTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dateTimeStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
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
            this.txtLayerNo.TextInputType = CommonCtrl.LimitTextBox.InputType.IntNum;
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
            // btnQuery
            // 
            this.btnQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnQuery.Location = new System.Drawing.Point(6, 523);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(100, 21);
            this.btnQuery.TabIndex = 14;
            this.btnQuery.Text = "查询";
            this.btnQuery.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // dataGridViewLOG
            // 
            this.dataGridViewLOG.AllowUserToAddRows = false;
            this.dataGridViewLOG.AllowUserToResizeRows = false;
            this.dataGridViewLOG.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewLOG.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewLOG.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSerial,
            this.colBarcode,
            this.colResources,
            this.colLayerNo,
            this.colChl,
            this.colTrayNo,
            this.colstartTime,
            this.colEndTime,
            this.colLastStep,
            this.collastVoltage,
            this.colBatteryResult,
            this.colChannelFailureReason,
            this.colRemarks,
            this.colkb});
            this.dataGridViewLOG.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewLOG.Location = new System.Drawing.Point(252, 12);
            this.dataGridViewLOG.Name = "dataGridViewLOG";
            this.dataGridViewLOG.ReadOnly = true;
            this.dataGridViewLOG.ReDrawHead = false;
            this.dataGridViewLOG.RowHeadersVisible = false;
            this.dataGridViewLOG.RowTemplate.Height = 23;
            this.dataGridViewLOG.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewLOG.Size = new System.Drawing.Size(1013, 589);
            this.dataGridViewLOG.TabIndex = 17;
            this.dataGridViewLOG.VirtualMode = true;
            this.dataGridViewLOG.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewLOG_CellValueNeeded);
            this.dataGridViewLOG.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dataGridViewLOG_MouseDoubleClick);
            // 
            // colSerial
            // 
            this.colSerial.HeaderText = "序号";
            this.colSerial.Name = "colSerial";
            this.colSerial.ReadOnly = true;
            this.colSerial.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSerial.Width = 50;
            // 
            // colBarcode
            // 
            this.colBarcode.HeaderText = "电池条码";
            this.colBarcode.Name = "colBarcode";
            this.colBarcode.ReadOnly = true;
            this.colBarcode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colResources
            // 
            this.colResources.HeaderText = "资源号";
            this.colResources.Name = "colResources";
            this.colResources.ReadOnly = true;
            this.colResources.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colLayerNo
            // 
            this.colLayerNo.HeaderText = "层号";
            this.colLayerNo.Name = "colLayerNo";
            this.colLayerNo.ReadOnly = true;
            this.colLayerNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colLayerNo.Width = 50;
            // 
            // colChl
            // 
            this.colChl.HeaderText = "通道号";
            this.colChl.Name = "colChl";
            this.colChl.ReadOnly = true;
            this.colChl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colChl.Width = 50;
            // 
            // colTrayNo
            // 
            this.colTrayNo.HeaderText = "托盘号";
            this.colTrayNo.Name = "colTrayNo";
            this.colTrayNo.ReadOnly = true;
            this.colTrayNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colstartTime
            // 
            this.colstartTime.HeaderText = "启动时间";
            this.colstartTime.Name = "colstartTime";
            this.colstartTime.ReadOnly = true;
            this.colstartTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colstartTime.Width = 150;
            // 
            // colEndTime
            // 
            this.colEndTime.HeaderText = "结束时间";
            this.colEndTime.Name = "colEndTime";
            this.colEndTime.ReadOnly = true;
            this.colEndTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colEndTime.Width = 150;
            // 
            // colLastStep
            // 
            this.colLastStep.HeaderText = "截止工步";
            this.colLastStep.Name = "colLastStep";
            this.colLastStep.ReadOnly = true;
            this.colLastStep.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colLastStep.Width = 80;
            // 
            // collastVoltage
            // 
            this.collastVoltage.HeaderText = "截止电压(mv)";
            this.collastVoltage.Name = "collastVoltage";
            this.collastVoltage.ReadOnly = true;
            this.collastVoltage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colBatteryResult
            // 
            this.colBatteryResult.HeaderText = "电池结果";
            this.colBatteryResult.Name = "colBatteryResult";
            this.colBatteryResult.ReadOnly = true;
            this.colBatteryResult.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBatteryResult.Width = 60;
            // 
            // colChannelFailureReason
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colChannelFailureReason.DefaultCellStyle = dataGridViewCellStyle1;
            this.colChannelFailureReason.HeaderText = "通道故障原因";
            this.colChannelFailureReason.Name = "colChannelFailureReason";
            this.colChannelFailureReason.ReadOnly = true;
            this.colChannelFailureReason.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colChannelFailureReason.Width = 200;
            // 
            // colRemarks
            // 
            this.colRemarks.HeaderText = "备注其他";
            this.colRemarks.Name = "colRemarks";
            this.colRemarks.ReadOnly = true;
            this.colRemarks.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRemarks.Width = 800;
            // 
            // colkb
            // 
            this.colkb.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colkb.HeaderText = "";
            this.colkb.Name = "colkb";
            this.colkb.ReadOnly = true;
            // 
            // ProgressQuery
            // 
            this.ProgressQuery.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ProgressQuery.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.ProgressQuery.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ProgressQuery.Location = new System.Drawing.Point(727, 240);
            this.ProgressQuery.Name = "ProgressQuery";
            this.ProgressQuery.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Dot;
            this.ProgressQuery.ProgressColor = System.Drawing.Color.LawnGreen;
            this.ProgressQuery.Size = new System.Drawing.Size(115, 115);
            this.ProgressQuery.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.ProgressQuery.TabIndex = 62;
            this.ProgressQuery.Visible = false;
            // 
            // AutoLineStatisticsPlusWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1277, 613);
            this.Controls.Add(this.ProgressQuery);
            this.Controls.Add(this.dataGridViewLOG);
            this.Controls.Add(this.grbQueryConditions);
            this.Name = "AutoLineStatisticsPlusWnd";
            this.Text = "产线统计";
            this.Load += new System.EventHandler(this.AutoLineStatisticsPlusWnd_Load);
            this.grbQueryConditions.ResumeLayout(false);
            this.grbQueryConditions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLOG)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.GroupBox grbQueryConditions;
        private System.Windows.Forms.Button btnBreakQuery;
        private System.Windows.Forms.Button btnExport;
        private CommonCtrl.LimitTextBox txtBarcode;
        private DevComponents.DotNetBar.LabelX lblBarcode;
        private CommonCtrl.LimitTextBox txtTray;
        private DevComponents.DotNetBar.LabelX lblTray;
        private CommonCtrl.LimitTextBox txtChlNumbel;
        private DevComponents.DotNetBar.LabelX lblResources;
        private DevComponents.DotNetBar.LabelX lblEndtTime;
        private DevComponents.DotNetBar.LabelX lblStartTime;
        private System.Windows.Forms.DateTimePicker dateTimeEndtTime;
        private System.Windows.Forms.DateTimePicker dateTimeStartTime;
        private CommonCtrl.LimitTextBox txtLayerNo;
        private DevComponents.DotNetBar.LabelX lblChlNumbel;
        private DevComponents.DotNetBar.LabelX lblLayerNo;
        private System.Windows.Forms.ComboBox cmbResources;
        private System.Windows.Forms.Button btnQuery;
        private CommonCtrl.DataGridViewNF dataGridViewLOG;
        private System.Windows.Forms.Button btnReset;
        private DevComponents.DotNetBar.Controls.CircularProgress ProgressQuery;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSerial;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBarcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResources;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLayerNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChl;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTrayNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colstartTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEndTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLastStep;
        private System.Windows.Forms.DataGridViewTextBoxColumn collastVoltage;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBatteryResult;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChannelFailureReason;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRemarks;
        /// <summary>
        /// Filler column set to Fill mode to take the rest of the grid width; CellValueNeeded gives
        /// it no value.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colkb;
        #endregion
    }
}
