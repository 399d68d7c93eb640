/*
 * Lists the fixtures supplied by the caller in a grid, lets the operator type a tray code and tick
 * a retest box for each row, then writes every row into form_status_table of a MySQL database and
 * reports each result through a caller-supplied log delegate. The caller must fill ListFix,
 * _autoLine and OutLogExternaldelegate before showing the form. The Load handler turns each
 * fixture ID into a device label and a floor number. The button handler checks all rows first,
 * then runs a select followed by an update for each row. Device and floor both come from the
 * fixture ID and _autoLine.Config.FixCountEachDev.
 */
using CommonCtrl;
using Common;
using static Common.SystemSet;
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AutoLine;
using DBC.Net;

namespace BTS.MiniCell352
{
    public partial class EntryTrayRetest : Form
    {
        /// <summary>
        /// Callback signature for reporting each row's write result, tagged with the fixture ID and
        /// a log level.
        /// </summary>
        public delegate void OutLogExternal(int FixID,string strMsg,Common.Log.Leaver _LogLeaver);

        /// <summary>
        /// Supplies the fixtures-per-device count, the database connection settings and the
        /// resource names; only GetResourceShow checks it for null.
        /// </summary>
        public AutoLine.AutoLine _autoLine;

        /// <summary>
        /// Fixture IDs to show, one grid row each, in list order; it is read only on Load, so it
        /// must be filled before the form is shown.
        /// </summary>
        public List<int> ListFix=new List<int>();

        /// <summary>
        /// btnIssuedSet_Click calls this once per row without a null check.
        /// </summary>
        public OutLogExternal OutLogExternaldelegate;
        public EntryTrayRetest()
        {
            InitializeComponent();
            this.Icon = Common.ProgramImage.Icon; 
        }

        /// <summary>
        /// The hidden ColFixID cell keeps the raw ID, which btnIssuedSet_Click parses back later.
        /// If GetN2FloorID throws because _autoLine is null, the exception is logged and only the
        /// rows added so far remain.
        /// </summary>
        private void EntryTrayRetest_Load(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < ListFix.Count;i++ )
                {
                    int nRowID = dataGridViewGroupView.Rows.Add();
                    dataGridViewGroupView.Rows[nRowID].Cells[ColFixID.Index].Value = ListFix[i];
                    dataGridViewGroupView.Rows[nRowID].Cells[ColDevNo.Index].Value = GetResourceShow(ListFix[i]);  
                    dataGridViewGroupView.Rows[nRowID].Cells[ColFoorlNo.Index].Value = GetN2FloorID(ListFix[i]);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("打开右键设置录入条码复测，加载界面时异常："+ex.ToString());
            }
        }

        /// <summary>
        ///根据夹具ID获取分柜的资源名，不是分柜时返回设备号
        /// </summary>
        private string GetResourceShow(int nfixID)
        {
            // Without a line object, the label falls back to the raw fixture ID.
            if (null == _autoLine)
            {
                return "夹具:" + nfixID;
            }

            //第几个设备号
            int nDevID = (nfixID - 1) / _autoLine.Config.FixCountEachDev + 1;
            // Device numbers group fixture IDs in blocks of FixCountEachDev, starting at 1: with 8
            // per device, fixture 10 gives (9/8)+1 = 2.
            string strMac = string.Empty;
            string strRes = string.Empty;
            // When the device has no resource name, the plain device number is shown instead.
            if (_autoLine.GetResource_ABToDevID(nDevID, ref strRes))
            {
                strMac += strRes;
            }
            else
            {
                //不存在用设备号来做 说明加载的不是分柜
                strMac += nDevID;
            }
            return strMac;
        }

        /// <summary>
        /// 下发托盘号和复测设置
        /// </summary>
        private void btnIssuedSet_Click(object sender, EventArgs e)
        {
            try
            {
                // Every row is checked before any write, so a single blank tray code stops the
                // whole batch.
                foreach (DataGridViewRow dr in this.dataGridViewGroupView.Rows)
                {
                    if( string.IsNullOrWhiteSpace( dr.Cells[ColTrayNo.Index].EditedFormattedValue.ToString()))
                    {
                        MessageBox.Show("托盘号输入不能为空", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                foreach (DataGridViewRow dr in this.dataGridViewGroupView.Rows)
                {
                    // A row that fails is only logged, and the loop moves on to the next row.
                    int nFixID = int.Parse(dr.Cells[ColFixID.Index].EditedFormattedValue.ToString());
                    string strTray = dr.Cells[ColTrayNo.Index].EditedFormattedValue.ToString();
                    bool bIsRetest = bool.Parse(dr.Cells[ColIsRetest.Index].EditedFormattedValue.ToString());
                    // The checkbox sets the battery_status code that IssuedSetSql writes.
                    string strIsRetest = bIsRetest ? "5" : "1";
                    if (!IssuedSetSql(nFixID, strTray, strIsRetest))
                    {
                        OutLogExternaldelegate(nFixID, string.Format("托盘号:{0},复测：{1} 设置启动下发 失败", strTray, bIsRetest), Common.Log.Leaver.MESLog);
                    }
                    else
                    {
                        OutLogExternaldelegate(nFixID, string.Format("托盘号:{0},复测：{1} 已设置启动下发 成功", strTray, bIsRetest), Common.Log.Leaver.Success);
                    }
                }
                // The form closes even when some rows failed; if an exception is thrown, it stays
                // open.
                this.Close();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("下发设置异常：{0} ", ex.ToString()));
            }
        }

        private string GetN2MacID(int nfixID)
        {
            int nDevID = (nfixID - 1) / _autoLine.Config.FixCountEachDev + 1;
            return Common.ComputerName.GetMacID(nDevID, true);
        }

        /// <summary>
        /// The floor is the fixture's 1-based position within its device: with 8 per device,
        /// fixture 10 gives (9%8)+1 = 2 and fixture 8 gives 8.
        /// </summary>
        private int GetN2FloorID(int nfixID)
        {
            int nFloorID = (nfixID - 1) % _autoLine.Config.FixCountEachDev + 1;
            return nFloorID;
        }

        /// <summary>
        /// Returns true only when a matching record exists and the update does not return -1; every
        /// failure is logged.
        /// </summary>
        private bool IssuedSetSql(int nfixID ,string strTray,string  strIsRetest)
        {
            try
            {
                //先根据实体机的MAC和层号查询记录，存在时再更新数据
                string strSql = "select * from form_status_table where mac_no = '" + GetN2MacID(nfixID)
                              + "' and floor_no = " + GetN2FloorID(nfixID);

                DataView dview = MySqlHelper.Execute(_autoLine.Config.DplIP
                                                      , _autoLine.Config.DplDbName
                                                      , _autoLine.Config.DplUserName
                                                      , _autoLine.Config.DplPwd
                                                      , strSql);
                // No record for this machine and floor means no update is attempted.
                if (null == dview || dview.Count <= 0)
                {
                    LogFile.LogErr(string.Format("{0} 查询结果为空", strSql));
                    return false;
                }
                // The operator-typed tray code is escaped before it goes inside quotes.
                string strSafeTray = global::MySql.Data.MySqlClient.MySqlHelper.EscapeString(strTray ?? string.Empty);
                string strSql2 = "update form_status_table set start_mac = 1,"
                       + "tray_code='" + strSafeTray + "',"
                       + "battery_status='" + strIsRetest + "' " //1：表示正常电芯，5：表示复测电芯
                       + "where mac_no = '" + GetN2MacID(nfixID)
                       + "' and floor_no = " + GetN2FloorID(nfixID);

                // Only -1 counts as a failure, so an update that changes zero rows is still
                // reported as success.
                if (-1 == MySqlHelper.ExecuteNonQuery(_autoLine.Config.DplIP
                                                , _autoLine.Config.DplDbName
                                                , _autoLine.Config.DplUserName
                                                , _autoLine.Config.DplPwd
                                                , strSql2))
                {
                    LogFile.LogErr(string.Format("更新托盘号和复测失败，sql：{0} ", strSql2));
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("下发设置 mysql数据库 异常：{0} ", ex.ToString()));
                return false;
            }
        }
    }
}
