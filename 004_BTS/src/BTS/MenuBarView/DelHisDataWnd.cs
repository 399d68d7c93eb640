/*
 * Deletes finished test history, within a user-chosen date range, from the MySQL server at the
 * local address, on a background thread started from the OK button after a password and permission
 * check. That thread deletes each matching test row, then drops unreferenced "data_" tables, then
 * removes dated NDC folders and .7z archives. It reports progress back through Invoke to
 * UpdateProgress, and always ends with OnEndDelete to restore the controls. The form hides instead
 * of closing unless AllowDispose is set, so one instance can be shown again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Linq;
using System.Data;
using Common;
using Resource = Common.Resource;
using static Common.Version;

namespace BTS.MenuBarView
{
    public partial class DelHisDataWnd : Form
    {
        /// <summary>
        /// 委托
        /// </summary>
        delegate void ProgressDelegate(int iProgress);
        /// <summary>
        /// Worker thread for the current deletion; it is checked before starting another one and is
        /// aborted by the Cancel button.
        /// </summary>
        private Thread _thread;
        public Network.Client Client { get; set; }
        /// <summary>
        /// Every query and table drop in this window targets this fixed loopback address.
        /// </summary>
        private string _svrIP = "127.0.0.1";
        public bool AllowDispose { get; set; }
        private SysConfigParam _sysConfig = new SysConfigParam();

        public SysConfigParam SysConfig
        {
            get { return _sysConfig; }
            set { _sysConfig = value; }
        }

        /// <summary>
        /// The default range runs from ten years ago to six months ago, so recent history is
        /// outside it unless the user widens it.
        /// </summary>
        public DelHisDataWnd()
        {
            InitializeComponent();
            this.Icon = ProgramImage.Icon;
            // Replaces the designer's fixed captions with localized resource strings.
            RefreshLanguage();
            dateTimeInputFrom.Value = DateTime.Now.AddYears(-10);
            dateTimeInputTo.Value = DateTime.Now.AddMonths(-6);
        }

        public void RefreshLanguage()
        {
            Text = Resource.Resource.delHisData;
            lblFrom.Text = Resource.Resource.from;
            lblTo.Text = Resource.Resource.to;
            buttonOK.Text = Resource.Resource.ok;
            buttonCancel.Text = Resource.Resource.cancel;
        }

        private void DelHisDataWnd_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// While AllowDispose is false, closing only hides the form so the same instance can be
        /// reused.
        /// </summary>
        private void DelHisDataWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!AllowDispose)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        /// <summary>
        /// Does nothing without a connected Client, since both the login check and the action log
        /// rely on it.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (null == Client) return;
                // An end date of today or later is moved back one day, so the running day is never
                // inside the range.
                if (dateTimeInputTo.Value >= DateTime.Now)
                {
                    dateTimeInputTo.Value = dateTimeInputTo.Value.AddDays(-1);
                }
                // Deletion goes ahead only if the current user re-enters the password and holds
                // the DelHisData right.
                UserLogin userLogin = new UserLogin(Client, StrChg.ByteToStr(Client.UserInfo.User, true), UserLogin.type.CheckPwd, _sysConfig);
                userLogin.PopedomTypeList.Add(UserManager.type.DelHisData);
                userLogin.UserName = Client.UserInfo.UserStr;
                if (DialogResult.OK != userLogin.ShowDialog())
                {
                    return;
                }
                // A second click while a deletion is still running is ignored.
                if (null != _thread && _thread.IsAlive)
                {
                    return;
                }
                _thread = new Thread(RunDelThread);
                _thread.IsBackground = true;
                _thread.Start();
                // The inputs are locked and Cancel becomes Stop until OnEndDelete restores them
                // from the worker's finally block.
                dateTimeInputFrom.Enabled = false;
                dateTimeInputTo.Enabled = false;
                buttonOK.Enabled = false;
                buttonCancel.Text = Resource.Resource.stop;
                UpdateProgress(0);
                progressBar1.Visible = true;
                lblProgress.Visible = true;
                LogAction.WriteLine(LogAction.LogType.TYPE_793, userLogin.UserName, dateTimeInputFrom.Value.ToString(), new List<Channel>(), dateTimeInputTo.Value.ToString());
            }
            catch (Exception ee)
            {
                LogFile.LogErr(ee.ToString());
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // While a deletion runs this button aborts it; the worker's finally block still
                // calls OnEndDeleteThread and resets the UI. Otherwise the button just hides the
                // window.
                if (null != _thread && _thread.IsAlive)
                {
                    _thread.Abort();
                }
                else
                {
                    this.Hide();
                }
            }
            catch (Exception ee)
            {
                LogFile.LogErr(ee.ToString());
            }
        }

        private void RunDelThread()
        {
            // Servers whose version value is at least 0x800 keep one history table per name
            // returned by GetAllTableName, each prefixed with "h_test"; older servers use the
            // single "h_test" table.
            var tableAry = new List<string>();
            try
            {
                ServerVersion ver = Common.MySql.GetSvrVersion(_svrIP, false);
                if ((int)ver >= 0x800)
                {
                    var temp = Common.MySql.GetAllTableName(_svrIP);
                    foreach (var one in temp)
                    {
                        tableAry.Add("h_test" + one);
                    }
                }
                else
                {
                    tableAry.Add("h_test");
                }
               
                for (int i = 0; i < tableAry.Count; i++)
                {
                    // Picks completed tests that started after the first second of the From day
                    // and ended before the last second of the To day.
                    string sql = "select * from " + tableAry[i] + " where end_time is not null and start_time > '" + dateTimeInputFrom.Value.ToString("yyyy-MM-dd 00:00:00") + "' and end_time < '" + dateTimeInputTo.Value.ToString("yyyy-MM-dd 23:59:59") + "'";
                    DataView dv = MySqlHelper.Execute(_svrIP, sql);


                    ServerVersion curVer = Common.MySql.GetSvrVersion(_svrIP, false);
                    for (int j = 0; j < dv.Count; j++)
                    {
                        // The Channel carries only the keys DeleteSingleHisData needs; Remark
                        // holds the test's start_time.
                        Channel chl = new Channel();
                        chl.DevUid = Sql.ParseUInt32(dv, j, "dev_uid");
                        chl.UnitID = Sql.ParseByte(dv, j, "unit_id");
                        chl.ChlID = Sql.ParseInt32(dv, j, "chl_id");
                        chl.TestID = Sql.ParseUInt32(dv, j, "test_id");
                        chl.Remark = Sql.ParseStr(dv, j, "start_time");
                        string str = string.Empty;
                        // A failed row is logged and skipped, and the loop continues with the next
                        // row.
                        if (!HistoryResult.DeleteSingleHisData(curVer, _svrIP, chl, ref str))
                        {
                            LogFile.LogErr(str);
                        }
                        // Each table gets an equal share of 0–100. For example, with 2 tables, 50
                        // rows and i = 1, j = 25: 25*99/50/2 = 24 plus 1*100/2 = 50 gives 74.
                        ProgressThread((j * 99 / dv.Count / tableAry.Count + i * 100 / tableAry.Count));
                    }
                }
                
                // Data tables and files are cleaned only after the test rows are gone, because the
                // table checks look for remaining references.
                DeleteDfTable();
                // Whole days are used so that folder and archive dates, which have no time part,
                // compare correctly with the range.
                DateTime dTimeFrom = new DateTime(dateTimeInputFrom.Value.Year, dateTimeInputFrom.Value.Month, dateTimeInputFrom.Value.Day, 0, 0, 0);
                DateTime dTimeTo = new DateTime(dateTimeInputTo.Value.Year, dateTimeInputTo.Value.Month, dateTimeInputTo.Value.Day, 23, 59, 59);
                DelEmptyNdcDirAnd7z(dTimeFrom, dTimeTo);

                ProgressThread(100);
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
            finally
            {
                OnEndDeleteThread();
            }
        }

        private void DeleteDfTable()
        {
            try
            {
                // Lists every table in the bts63 schema whose name begins with "data_"; LIKE
                // treats "_" as a one-character wildcard.
                string sql = "SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA = 'bts63' AND TABLE_NAME LIKE 'data_%'";
                DataView dv = MySqlHelper.Execute(_svrIP, sql);
                for (int i = 0; i < dv.Count; i++)
                {
                    string strName = Sql.ParseStr(dv, i, "TABLE_NAME");
                    DeleteSingleDfTable(strName);
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }

        /// <summary>
        /// 删除单个数据表，如果该数据表下还有未完成测试，不删除
        /// </summary>
        /// <param name="strMainTable"></param>
        private void DeleteSingleDfTable(string strMainTable)
        {
            try
            {
                List<string> tableAry = new List<string>();
                string sql;
                // Escapes the name for use inside single-quoted SQL literals, while the next line
                // doubles backticks for use as a quoted identifier.
                string strEscName = (strMainTable ?? string.Empty).Replace("\\", "\\\\").Replace("'", "''");
                string strQuotedName = (strMainTable ?? string.Empty).Replace("`", "``");
                ServerVersion ver = Common.MySql.GetSvrVersion(_svrIP, false);
                if ((int)ver >= 0x800)
                {
                    var temp = Common.MySql.GetAllTableName(_svrIP);
                    foreach (var one in temp)
                    {
                        tableAry.Add("h_test" + one);
                    }
                }
                else
                {
                    tableAry.Add("h_test");
                }
                // Any one reference in any history table, in the device table, or through an
                // unfinished moved test leaves the table in place and ends the method.
                foreach (var oneMainTabel in tableAry)
                {
                    sql = "SELECT * FROM " + oneMainTabel + " where main_first_table='" + strEscName + "' limit 0,1";
                    if (MySqlHelper.Execute(_svrIP, sql).Count > 0)
                    {
                        LogFile.LogHit(string.Format("主数据表{0}还有数据在h_test表，不能删除", strMainTable));
                        return;
                    }
                    sql = "SELECT * FROM " + oneMainTabel + " where main_second_table='" + strEscName + "' limit 0,1";
                    if (MySqlHelper.Execute(_svrIP, sql).Count > 0)
                    {
                        LogFile.LogHit(string.Format("辅助数据表{0}还有数据在h_test表，不能删除", strMainTable));
                        return;
                    }
                    sql = "SELECT * FROM device where main_first_table='" + strEscName + "' limit 0,1";
                    if (MySqlHelper.Execute(_svrIP, sql).Count > 0)
                    {
                        LogFile.LogHit(string.Format("数据表{0}为该设备最后一张表，不能删除", strMainTable));
                        return;
                    }
                    sql = "SELECT m.first_test_index FROM h_bts_step_move AS m," + oneMainTabel + " AS t " +
                          " WHERE t.main_first_table = '" + strEscName + "' AND m.test_id = t.test_id " +
                          " AND m.dev_uid = t.dev_uid AND m.unit_id = t.unit_id AND m.chl_id = t.chl_id " +
                          " group by first_test_index;";
                    if (MySqlHelper.Execute(_svrIP, sql).Count > 0)
                    {
                        LogFile.LogHit(string.Format("数据表{0}中有测试被迁移，并且迁移后的测试未完成，不能删除", strMainTable));
                        return;
                    }
                }
                
                // Drops the main table and then its "aux_" companion. If the first drop throws,
                // the second is skipped and the error is logged.
                sql = "drop table `" + strQuotedName + "`";
                MySqlHelper.ExecuteNonQuery(_svrIP, sql);
                LogFile.LogHit(string.Format("删除表{0}", strMainTable));
                sql = "drop table `aux_" + strQuotedName + "`";
                MySqlHelper.ExecuteNonQuery(_svrIP, sql);
                LogFile.LogHit(string.Format("删除表{0}aux_", strMainTable));

            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }

        private void DelEmptyNdcDirAnd7z(DateTime dtFrom, DateTime dtTo)
        {
            // The NdcFile folder sits beside the parent of the BtsServer service's install folder.
            // Without an install path, file cleanup is skipped.
            string strBtsPath = Common.BTS.GetWindowsServiceInstallPath("BtsServer");
            if (string.IsNullOrWhiteSpace(strBtsPath))
            {
                return;
            }
            string strNdcPath = strBtsPath + "\\..\\NdcFile";
            DirectoryInfo dir = new DirectoryInfo(strNdcPath);
            if (false == dir.Exists)
            {
                LogFile.LogErr(string.Format("NDC目录{0}不存在", strNdcPath));
                return;
            }
            // Only direct subfolders and top-level .7z files are examined; each one handles its
            // own errors, so one failure does not stop the rest.
            foreach (var one in dir.GetDirectories())
            {
                DeleteSingleNdcDir(one, dtFrom, dtTo);
            }
            foreach (var one in dir.GetFiles("*.7z"))
            {
                Delete7zFile(one, dtFrom, dtTo);
            }
        }

        private void DeleteSingleNdcDir(DirectoryInfo dr, DateTime dtFrom, DateTime dtTo)
        {
            try
            {
                // A folder whose name does not parse gets DateTime.MaxValue, which is later than
                // any To date, so it is reported as out of range and kept.
                DateTime dtDr = GetNdcDirCreateDate(dr.Name);
                if (dtDr < dtFrom ||
                    dtDr > dtTo)
                {
                    LogFile.LogHit(string.Format("文件夹{0}不在删除时间范围内", dr.FullName));
                    return;
                }
                TimeSpan ts = new TimeSpan();
                ts = dtDr - DateTime.Now;
                // A date at least one full day after the current time is kept.
                if (ts.Days > 0)
                {
                    LogFile.LogHit(string.Format("文件夹{0}为当天文件夹，不能删除", dr.FullName));
                    return;
                }
                // Folders with "NoTestInfoData" in the name, but not at the very start, are
                // removed with all their contents; other folders are removed only when empty.
                if (dr.Name.IndexOf("NoTestInfoData") > 0)//防止误删除
                {
                    Directory.Delete(dr.FullName, true);
                    LogFile.LogHit(string.Format("删除文件夹:{0}", dr.FullName));
                    return;
                }
                if (dr.GetFiles().Count() == 0 && dr.GetDirectories().Count() == 0)
                {
                    Directory.Delete(dr.FullName);
                    LogFile.LogHit(string.Format("删除文件夹:{0}", dr.FullName));
                    return;
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }

        private void Delete7zFile(FileInfo file, DateTime dtFrom, DateTime dtTo)
        {
            try
            {
                // The first eight characters of the name are read as year, month and day; a short
                // or non-numeric name throws and is only logged.
                int iYear = int.Parse(file.Name.Substring(0, 4));
                int iMonth = int.Parse(file.Name.Substring(4, 2));
                int iDay = int.Parse(file.Name.Substring(6, 2));
                DateTime dtDr = new DateTime(iYear, iMonth, iDay);
                if (dtDr < dtFrom ||
                    dtDr > dtTo)
                {
                    LogFile.LogHit(string.Format("压缩文件{0}不在删除时间范围内", file.FullName));
                    return;
                }
                TimeSpan ts = new TimeSpan();
                ts = dtDr - DateTime.Now;
                if (ts.Days > 0)
                {
                    LogFile.LogHit(string.Format("压缩文件{0}为当天文件夹，不能删除", file.FullName));
                    return;
                }
                LogFile.LogHit(string.Format("删除压缩文件:{0}", file.FullName));
                File.Delete(file.FullName);
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }

        /// <summary>
        /// Reads a four-digit year and two-digit month and day from the start of the folder name.
        /// </summary>
        private DateTime GetNdcDirCreateDate(string strName)
        {
            try
            {
                string strYear = strName.Substring(0, 4);
                string strMonth = strName.Substring(4, 2);
                string strDay = strName.Substring(6, 2);
                int iYear = int.Parse(strYear);
                int iMonth = int.Parse(strMonth);
                int iDay = int.Parse(strDay);
                return new DateTime(iYear, iMonth, iDay);
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
                return DateTime.MaxValue;
            }
        }

        private void OnEndDeleteThread()
        {
            try
            {
                // Runs on the worker thread, so the UI reset is marshalled with Invoke and skipped
                // once the form is disposed or has no handle.
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    EndDeleteDelegate d = new EndDeleteDelegate(OnEndDelete);
                    this.Invoke(d);
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }

        private delegate void EndDeleteDelegate();
        private void OnEndDelete()
        {
            dateTimeInputFrom.Enabled = true;
            dateTimeInputTo.Enabled = true;
            buttonOK.Enabled = true;
            buttonCancel.Text = Resource.Resource.cancel;
            progressBar1.Visible = false;
            lblProgress.Visible = false;
        }

        /// <summary>
        /// Called from the worker thread; Invoke blocks it until the UI thread has updated the bar.
        /// </summary>
        private void ProgressThread(int nProgress)
        {
            try
            {
                if (this.IsDisposed)
                {
                    return;
                }
                if (this.IsHandleCreated)
                {
                    ProgressDelegate d = new ProgressDelegate(UpdateProgress);
                    this.Invoke(d, nProgress);
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }


        private void UpdateProgress(int iProgress)
        {
            try
            {
                // Clamped because ProgressBar.Value throws outside its default 0–100 range.
                if (iProgress > 100)
                {
                    iProgress = 100;
                }
                else if (iProgress < 0)
                {
                    iProgress = 0;
                }
                progressBar1.Value = iProgress;
                lblProgress.Text = string.Format("{0}%", iProgress);
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }
    }
}
