/*
 * Exports test history for a chosen time span to an .xlsx workbook. The user picks either the last
 * N days or a from/to date range, plus a target path. OK starts a background thread on the shared
 * AutoLinee object. That thread queries the MySQL history tables for tests started in the span,
 * passes each test's ndc path, barcode and channel to AutoLinee.DFDGetdatandcfile, and then writes
 * whatever AutoLinee.ListDCRData holds into one NPOI sheet. AutoLinee must be assigned before OK
 * is clicked or the form is closed, because both handlers dereference it. strSvrIP must be set
 * before export, since it selects the database server.
 */
using Common;
using CommonCtrl;
using CommonMySql;
using DevComponents.DotNetBar.Controls;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.XSSF.Model;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BorderStyle = NPOI.SS.UserModel.BorderStyle;
using HorizontalAlignment = NPOI.SS.UserModel.HorizontalAlignment;

namespace BTS.MiniCell352
{
    public partial class ExportDataByTime : Form
    {
        public ExportDataByTime()
        {
            InitializeComponent();

            // The form icon is set after InitializeComponent, so it overrides anything the
            // designer set.
            Icon = Common.ProgramImage.Icon;
        }

        /// <summary>
        /// A new dialog is created on each browse click, and ExportDFDResult reads this field when
        /// the user confirms.
        /// </summary>
        private OpenFileDialog _fileDialog;
        /// <summary>
        /// Set on the UI thread by FormClosing and read by the export thread after each barcode, so
        /// a No answer stops the loop at the next item boundary.
        /// </summary>
        private bool bEsc = false;
        /// <summary>
        /// Snapshot of the path text taken on the UI thread in btnOK_Click, so the worker thread
        /// never reads the text box.
        /// </summary>
        private string _exportPath = string.Empty;

        private int _fixID;
        public int FixtureID {
            get { return _fixID; }
            set { _fixID = value; }
        }

        private AutoLine.AutoLine _autoLine;
        public AutoLine.AutoLine AutoLinee {
            get { return _autoLine; }
            set { _autoLine = value; }
        }

        private AutoLine.FixtureStatus _fixStatus;
        /// <summary>
        /// Created in the Load handler and passed unchanged to every DFDGetdatandcfile call, so it
        /// is null before the form loads.
        /// </summary>
        public AutoLine.FixtureStatus fix {
            get { return _fixStatus; }
        }

        /// <summary>
        /// Server address used for the version check, the table list and every query in GetInfo.
        /// </summary>
        public string strSvrIP{ get; set; }

        /// <summary>
        /// Lower query bound. It is always a midnight time, so the first selected day is included
        /// whole.
        /// </summary>
        public DateTime StartTime {
            get {
                if (radioButtonLast.Checked)
                {
                    uint uiDay = (uint)numericUpDownDay.Value;
                    DateTime dtTmp = DateTime.Now.AddDays(0 - uiDay);
                    // Drops the time of day, so the span starts at 00:00 rather than at the
                    // current clock time.
                    dtTmp = new DateTime(dtTmp.Year, dtTmp.Month, dtTmp.Day, 0, 0, 0);
                    return dtTmp;
                }
                else
                {
                    // When neither radio button is checked this branch is taken, but ValueCheck
                    // rejects that state before any export uses the value.
                    DateTime dtTmp = new DateTime(dateTimePickerFrom.Value.Year,
                        dateTimePickerFrom.Value.Month,
                        dateTimePickerFrom.Value.Day,
                        0,
                        0,
                        0);
                    return dtTmp;
                }
            }
        }

        /// <summary>
        /// Upper query bound. In last-N-days mode it is the moment of reading; otherwise it is
        /// 23:59:59 on the To date, so tests started at any time that day match.
        /// </summary>
        public DateTime EndTime
        {
            get {
                if (radioButtonLast.Checked)
                {
                    return DateTime.Now;
                }
                else
                {
                    DateTime dtTmp = new DateTime(dateTimePickerTo.Value.Year,
                        dateTimePickerTo.Value.Month,
                        dateTimePickerTo.Value.Day,
                        23,
                        59,
                        59);
                    return dtTmp;
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // ValueCheck shows its own message box, so a failed check just returns.
                if(!ValueCheck())
                {
                    return;
                }

                // The progress pie is shown before the thread check, so the busy branch below must
                // hide it again.
                ShowProgress();

                // Only one export thread may run at a time, and it is shared through AutoLinee, so
                // another form using the same object also blocks this one.
                if (AutoLinee._threadExport == null || !AutoLinee._threadExport.IsAlive)
                {
                    // The path is copied before the thread starts because StartExport and
                    // ExportDataToExcel run off the UI thread.
                    _exportPath = txtExportPath.Text;
                    AutoLinee._threadExport = new Thread(new ThreadStart(StartExport));
                    // As a background thread it does not keep the process alive if the application
                    // exits mid-export.
                    AutoLinee._threadExport.IsBackground = true;
                    AutoLinee._threadExport.Start();
                }
                else
                {
                    HideProgress();
                    MessageBox.Show(string.Format(Common.Resource.Resource1.Export1Send1, 1),
                        Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("btnOK_Click: {0}", ex.ToString()));
            }
        }

        private void ExportDataByTime_Load(object sender, EventArgs e)
        {
            _fixStatus = new AutoLine.FixtureStatus();
        }

        private void ExportDataByTime_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only asks when an export is running. The close is never cancelled here, so the form
            // closes whichever button is pressed.
            if (AutoLinee._threadExport != null && AutoLinee._threadExport.IsAlive)
            {
                if (MessageBox.Show("正在导出历史数据退出后是否‘继续’", Common.Resource.Resource.tipMsg,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    // No means stop: the worker breaks out after its current barcode and then
                    // still writes the workbook.
                    bEsc = true;
                    return;
                }
                else
                {
                    // Yes lets the background thread run to completion after the form is gone.
                    bEsc = false;
                }
            }
        }

        private void ExportDFDResult(object sender, CancelEventArgs e)
        {
            txtExportPath.Text = _fileDialog.FileName;
        }

        private void btnExportPath_Click(object sender, EventArgs e)
        {
            // OpenFileDialog serves as the save picker. CheckFileExists is false below, so a new
            // file name is accepted.
            _fileDialog = new OpenFileDialog();
            _fileDialog.Filter = "表格|*.xlsx";
            _fileDialog.CheckFileExists = false;
            // The chosen name reaches the text box only through this FileOk handler; cancelling
            // the dialog leaves the old path in place.
            _fileDialog.FileOk += new CancelEventHandler(ExportDFDResult);
            _fileDialog.ShowDialog();
        }

        private void StartExport()
        {
            try
            {
                // The flag is raised for the whole fetch loop and lowered before the workbook is
                // written. The list is cleared first so rows from an earlier export are not
                // written again.
                AutoLinee.bExportByTime = true;
                AutoLinee.ListDCRData.Clear();

                List<ndcInfo> listNdcUri = new List<ndcInfo>();
                GetInfo(ref listNdcUri);

                if (listNdcUri != null && listNdcUri.Count != 0)
                {
                    // Distinct on this struct compares all three fields by value, so only entries
                    // with the same path, barcode and channel collapse into one.
                    listNdcUri = listNdcUri.Distinct().ToList();
                    for (int i = 0; i < listNdcUri.Count; i++)
                    {
                        LogFile.LogHit(string.Format("导出条码 {0} 的数据", listNdcUri[i].BarCode));
                        AutoLinee.DFDGetdatandcfile(fix, listNdcUri[i].NDCPath, listNdcUri[i].BarCode, listNdcUri[i].ChlID, true);
                        // Percentage after each item, truncated. For example, item 3 of 8 gives 3
                        // / 8 * 100 = 37.5, shown as "37 %".
                        SetText(((int)((double)(i + 1) / (double)listNdcUri.Count * 100)).ToString() + " %");

                        if (bEsc) break;
                    }
                }

                // Reached even when the loop broke early or no tests matched, so a workbook is
                // still written in those cases.
                AutoLinee.bExportByTime = false;

                ExportDataToExcel();
            }
            catch (Exception ex)
            {
                // An exception in GetInfo is caught inside GetInfo. Only failures in the loop or
                // the workbook code reach this handler.
                LogFile.LogErr(string.Format("StartExport: {0}", ex));
            }
        }

        private delegate void SetTextCallback(string text);

        private void SetText(string text)
        {
            try
            {
                // Called from the worker thread. The call re-posts itself to the UI thread with
                // BeginInvoke, which does not wait, so the worker is never blocked by painting.
                if (lblSchedule.InvokeRequired)
                {
                    SetTextCallback stcb = new SetTextCallback(SetText);
                    this.BeginInvoke(stcb, new object[] { text });
                }
                else
                {
                    lblSchedule.Text = text;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("SetText: {0}", ex));
            }
        }

        private void ShowProgress()
        {
            Progress.Visible = true;
            Progress.IsRunning = true;
            Progress.ProgressTextVisible = false;
            lblSchedule.Visible = true;
            // A finished previous run leaves "100 %", so the label is reset. Any other leftover
            // value is kept.
            if (lblSchedule.Text == "100 %")
                lblSchedule.Text = "0 %";
            // Forces an immediate repaint, because the click handler keeps the UI thread busy
            // until the thread has started.
            Update();
        }

        private void HideProgress()
        {
            Progress.Visible = false;
            Progress.IsRunning = false;
            lblSchedule.Visible = false;
            this.Refresh();
        }

        /// <summary>
        /// One test to export: the ndc file path, the barcode after Common.StrChg.ChangeBarcode,
        /// and the channel id, all taken from one query row.
        /// </summary>
        public struct ndcInfo
        {
            public string NDCPath;
            public string BarCode;
            public int ChlID;
        }

        /// <summary>
        /// Appends to the caller's list without clearing it. On an exception, the rows gathered so
        /// far stay in the list.
        /// </summary>
        public void GetInfo(ref List<ndcInfo> listExport)
        {
            try
            {
                string strSvrIP = this.strSvrIP;
                Common.Version.ServerVersion svrVer = Common.MySql.GetSvrVersion(strSvrIP, false);

                List<string> listTabName = new List<string>();
                // Servers at or above 版本2048 split history across several tables, so every table
                // name is queried. Older servers get a single empty suffix, so the loop runs once
                // with the joined query.
                if (svrVer >= Common.Version.ServerVersion.版本2048)
                {
                    listTabName = Common.MySql.GetAllTableName(strSvrIP);
                }
                else
                {
                    listTabName.Add("");
                }

                // A value of -1 makes GetSql add no limit clause, so every matching test is
                // returned.
                int limit = -1;
                foreach (string tabName in listTabName)
                {
                    string strCmd = GetSql(strSvrIP, svrVer, tabName, limit);

                    DataView dataView = Common.MySqlHelper.Execute(strSvrIP, strCmd);
                    if (dataView.Count > 0)
                    {
                        for (int i = 0; i < dataView.Count; i++)
                        {
                            ndcInfo temp = new ndcInfo();
                            temp.NDCPath = Common.Sql.ParseStr(dataView, i, "ndc_path");
                            temp.BarCode = Common.StrChg.ChangeBarcode(Common.Sql.ParseStr(dataView, i, "battery_code"));
                            temp.ChlID = Common.Sql.ParseInt32(dataView, i, "chl_id");

                            listExport.Add(temp);
                        }
                    }
                    else
                    {
                        // The tip is sent once for each table that returns no rows, so on newer
                        // servers several tips can appear for one export.
                        AutoLinee.SendTip(1, Common.Log.Leaver.工步, "导出数据个数为0");
                    }
                }
            }
            catch(Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        public string GetSql(string strSvrIP, Common.Version.ServerVersion svrVer, string strTableName, int nLimit)
        {
            // The three selected columns are read back by name in GetInfo, so renaming them here
            // breaks the parsing there.
            string strCmd = "select t.ndc_path,t.chl_id,";
            // Newer servers keep the barcode in the test's own history table h_test<suffix>.
            if (svrVer < Common.Version.ServerVersion.版本2048)
            {
                strCmd += " b.battery_code ";
                strCmd += "from h_test as t,test_note as n ,barcode_history as b ";
            }
            else
            {
                strCmd += " t.battery_code ";
                strCmd += "from h_test" + strTableName + " as t ";
            }
            // Both bounds are always real times here, since StartTime and EndTime never return
            // MinValue or MaxValue, so this text normally holds two comparisons.
            string strCndCompTime = "";
            AddSqlCndTime(ref strCndCompTime, StartTime, "t.start_time", " >= ");
            AddSqlCndTime(ref strCndCompTime, EndTime, "t.start_time", " <= ");
            strCmd += " where ";
            if (strCndCompTime.Length > 0)
            {
                strCmd += strCndCompTime;
            }
            // Older servers link h_test to test_note and barcode_history on device, unit, channel
            // and test id. The where clause carries these joins, joined to the time bounds by
            // "and".
            if (svrVer < Common.Version.ServerVersion.版本2048)
            {
                if (strCndCompTime.Length > 0)
                {
                    strCmd += " and ";
                }
                strCmd += " t.dev_uid = n.dev_uid and t.unit_id = n.unit_id  and t.chl_id = n.chl_id and t.test_id = n.test_id";
                strCmd += " and t.dev_uid = b.dev_uid and t.unit_id = b.unit_id  and t.chl_id = b.chl_id and t.test_id = b.test_id";
            }
            // Grouping returns one row per test even when the joins match several note or barcode
            // rows. Rows come newest first.
            strCmd += " group by t.dev_uid,t.unit_id,t.chl_id,t.test_id ";
            strCmd += " order by t.start_time desc,t.dev_uid asc,t.unit_id asc,t.chl_id asc";
            if (nLimit > 0)
            {
                strCmd += " limit " + nLimit.ToString();
            }
            return strCmd;
        }

        private void AddSqlCndTime(ref string strCnd, DateTime dateTime, string strKey, string strCompare)
        {
            // MinValue and MaxValue mean "no bound" and add no comparison.
            if (dateTime != DateTime.MaxValue &&
                dateTime != DateTime.MinValue)
            {
                if (strCnd.Length > 0)
                {
                    strCnd += " and ";
                }

                // Builds a zero-padded "yyyy-MM-dd HH:mm:ss" literal. For 9:05:03 on the 7th of
                // March the text is "<year>-03-07 09:05:03", which compares correctly as a MySQL
                // datetime string.
                string strTime = dateTime.Year.ToString()
                    + "-" + dateTime.Month.ToString("D2")
                    + "-" + dateTime.Day.ToString("D2")
                    + " " + dateTime.Hour.ToString("D2")
                    + ":" + dateTime.Minute.ToString("D2")
                    + ":" + dateTime.Second.ToString("D2");
                // The comparison text is joined by spaces, so " >= " yields extra blanks, which
                // SQL ignores.
                strCnd += " " + strKey + " " + strCompare + " '" + strTime + "'";
            }
        }

        private bool ValueCheck()
        {
            if (!radioButtonLast.Checked && !radioButtonFrom.Checked)
            {
                MessageBox.Show("未选择导数时间方式", Common.Resource.Resource.tipMsg,
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            // Only emptiness is checked here. The .xlsx extension is checked later on the worker
            // thread, where a wrong extension is only logged.
            if(string.IsNullOrWhiteSpace(txtExportPath.Text))
            {
                MessageBox.Show("导出路劲为空", Common.Resource.Resource.tipMsg,
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            return true;
        }

        private void ExportDataToExcel()
        {
            // export data
            int rowIndex = 1;
            string capacityUnit = string.Empty;
            List<string> header = new List<string>();
            List<int> columnWidth = new List<int>();
            try
            {
                // The path is the one shown in txtExportPath when OK was clicked.
                capacityUnit = _exportPath;
                LogFile.LogHit(string.Format("导数据DCR路径:{0}", capacityUnit));
                // Compared in lower case, so ".XLSX" is accepted too. Any other extension logs an
                // error and writes nothing.
                string strExtension = System.IO.Path.GetExtension(capacityUnit).ToLower();
                if (strExtension != ".xlsx")
                {
                    LogFile.LogErr(string.Format("文件格式错误:{0}", strExtension));
                    return;
                }

                XSSFCell cell = new XSSFCell();
                IWorkbook book = new XSSFWorkbook();
                StylesTable stylesTable = ((XSSFWorkbook)book).GetStylesSource();

                XSSFCellStyle cellStyleDate = stylesTable.CreateCellStyle();//设置日期文件格式
                IDataFormat format1 = book.CreateDataFormat();
                cellStyleDate.DataFormat = format1.GetFormat("yyyy-mm-dd hh:mm:ss");

                XSSFCellStyle cellStyleCap = stylesTable.CreateCellStyle();//设置数值格式
                short mappedIndex1 = (short)stylesTable.PutNumberFormat("0.00000");

                cellStyleCap.DataFormat = mappedIndex1;

                // Header style: centered, solid lime fill, bold 10-point font and thin borders on
                // all sides.
                XSSFCellStyle cellStyle = stylesTable.CreateCellStyle();
                cellStyle.Alignment = HorizontalAlignment.Center;
                cellStyle.FillForegroundColor = HSSFColor.Lime.Index;
                cellStyle.FillPattern = FillPattern.SolidForeground;

                IFont headerFont = book.CreateFont();
                headerFont.FontHeightInPoints = 10;
                headerFont.Boldweight = 700;
                headerFont.FontName = "宋体";
                cellStyle.SetFont(headerFont);

                cellStyle.BorderBottom = BorderStyle.Thin;
                cellStyle.BorderLeft = BorderStyle.Thin;
                cellStyle.BorderRight = BorderStyle.Thin;
                cellStyle.BorderTop = BorderStyle.Thin;

                // Body style used for every data cell: centered, 9-point font and thin borders.
                XSSFCellStyle cellStyle1 = stylesTable.CreateCellStyle();

                IFont kyFont1 = book.CreateFont();
                kyFont1.FontHeightInPoints = 9;
                kyFont1.FontName = "宋体";

                cellStyle1.Alignment = HorizontalAlignment.Center;
                cellStyle1.SetFont(kyFont1);
                cellStyle1.BorderBottom = BorderStyle.Thin;
                cellStyle1.BorderLeft = BorderStyle.Thin;
                cellStyle1.BorderRight = BorderStyle.Thin;
                cellStyle1.BorderTop = BorderStyle.Thin;

                XSSFSheet sheet = book.CreateSheet() as XSSFSheet;
                book.SetSheetName(0, "Result数据");
                if (null == sheet)
                {
                    LogFile.LogErr("sheet in null");
                    return;
                }

                IRow row = sheet.CreateRow(0);
                {
                    header = GetHeader();
                    columnWidth = GetSheetColumnWidth();
                    //设置列宽
                    for (int i = 0; i < header.Count; i++)
                    {
                        // Width is set in 1/256 of a character. A width of 15 becomes 3840. The
                        // widths list is indexed by the header count, so both lists must keep the
                        // same length (eight entries now).
                        sheet.SetColumnWidth(i, columnWidth[i] * 256);
                    }
                    //添加第一行数据,第一行是表头
                    for (int i = 0; i < header.Count; i++)
                    {
                        cell = (XSSFCell)row.CreateCell(i);
                        cell.CellStyle = cellStyle;
                        cell.SetCellValue(header[i]);
                    }
                }

                //依次添加数据
                foreach (AutoLine.AutoLine.DFDdcrExportByTime dcr in AutoLinee.ListDCRData)
                {
                    int colIndex = 0;
                    row = sheet.CreateRow(rowIndex);
                    cell = (XSSFCell)row.CreateCell(colIndex++);
                    cell.CellStyle = cellStyle1;
                    cell.SetCellValue(dcr.BarCode);

                    cell = (XSSFCell)row.CreateCell(colIndex++);
                    cell.CellStyle = cellStyle1;
                    cell.SetCellValue(dcr.StartTime);

                    cell = (XSSFCell)row.CreateCell(colIndex++);
                    cell.CellStyle = cellStyle1;
                    cell.SetCellValue(dcr.EndTime);

                    cell = (XSSFCell)row.CreateCell(colIndex++);
                    cell.CellStyle = cellStyle1;
                    cell.SetCellValue(dcr.Current);

                    cell = (XSSFCell)row.CreateCell(colIndex++);
                    cell.CellStyle = cellStyle1;
                    cell.SetCellValue(dcr.StartVol);

                    cell = (XSSFCell)row.CreateCell(colIndex++);
                    cell.CellStyle = cellStyle1;
                    cell.SetCellValue(dcr.EndVol);

                    cell = (XSSFCell)row.CreateCell(colIndex++);
                    cell.CellStyle = cellStyle1;
                    cell.SetCellValue(dcr.Cap);

                    cell = (XSSFCell)row.CreateCell(colIndex++);
                    cell.CellStyle = cellStyle1;
                    cell.SetCellValue(dcr.DChgDcr);

                    rowIndex++;
                }

                // Opening for write creates the file if it is missing. The Create mode below then
                // truncates it before the workbook is written.
                System.IO.File.OpenWrite(capacityUnit).Close();
                System.IO.FileStream fs = new System.IO.FileStream(capacityUnit, System.IO.FileMode.Create);
                book.Write(fs);
                fs.Close();

                //释放内存
                Common.ClearMemory.Clear();
                AutoLinee.SendTip(1, Common.Log.Leaver.采集, Common.Resource.Resource.ExportTestResultsSuccess);
            }
            catch (Exception ex)
            {
                // The failure is reported through AutoLinee.SendTip rather than a message box,
                // because this runs on the worker thread.
                AutoLinee.SendTip(1, Common.Log.Leaver.采集, string.Format("ExportWxDcir1ChDcirResult函数异常消息{0}", ex.Message));
            }
        }

        //获取标题
        private List<string> GetHeader()
        {
            // Eight captions in the same order as the cells written per row in ExportDataToExcel.
            List<string> header = new List<string>()
            {
                "电芯编号",
                "测试开始时间",
                "测试结束时间",
                "测试电流(mA)",
                "测试起始电压(mV)",
                "测试结束电压(mV)",
                "容量(mAh)",
                "DCIR值"
            };
            return header;
        }

        //获取sheet列宽
        private List<int> GetSheetColumnWidth()
        {
            // Widths in characters, one per header caption, in the same order.
            List<int> list = new List<int>()
            {
                15,20,20,15,15,15,10,10
            };
            return list;
        }


    }
}
