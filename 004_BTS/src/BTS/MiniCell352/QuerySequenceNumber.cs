/*
 * Looks up test records by battery barcode on the server at strSvrIP and shows them in a
 * virtual-mode grid. The query button checks the barcode length, then GetInfo builds one SQL
 * statement per history table through GetSql and AddSqlCndChar, merges the result sets into one
 * DataSet until the row limit is reached, and rewrites the info and test_name columns in
 * ResetResultString. The result is kept in dataSource, and the grid reads each cell from its
 * DefaultView on demand, so dataSource must be assigned before RowCount is set. The query runs on
 * the UI thread between ShowProgress and HideProgress.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Common.Resource;
using BTSDALib;
using CommonCtrl;
using static Common.Version;
using DevComponents.DotNetBar.Controls;

namespace BTS.MiniCell352
{
    public partial class QuerySequenceNumber : Form
    {
        #region 成员变量
        /// <summary>
        /// 数据源
        /// </summary>
        private System.Data.DataTable dataSource;

        /// <summary>
        /// 当前视图对应的服务器地址
        /// </summary>
        public string strSvrIP { get; set; }
        #endregion
        #region 私有函数


        public QuerySequenceNumber()
        {
            InitializeComponent();
            this.Icon = ProgramImage.Icon;
            // Runs after InitializeComponent so the resource strings replace the designer's fixed
            // Chinese texts.
            RefreshLanguage();
        }

        /// <summary>
        /// 刷新语言
        /// </summary>
        private void RefreshLanguage()
        {
            this.Text = Resource.QueryBarSource;
            labeltextBarCode.Text = Resource.barcode;
            ColValue0.HeaderText = Resource.barcode;
            ColValue1.HeaderText = Resource.OutputStatText1;
            ColValue2.HeaderText = Resource.SerialNum;
            ColValue3.HeaderText = Resource.StartTime;
            ColValue4.HeaderText = Resource.endTime;
            this.buttonInquire.Text = Resource.QueryBarSource;

            // Default row limit; GetInfo parses this box, and an empty box means no limit.
            this.textLimitCountBox.Text = "10";
        }

        /// <summary>
        /// 查询按钮事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void buttonInquire_Click(object sender, EventArgs e)
        {
            string strCode = this.textBarCodeBox.Text;
            int length = strCode.Length;
            // Accepts 12 to 40 characters inclusive, so an 11-character code is rejected before
            // any database work.
            if (length < 12 || length > 40)
            {
                MessageBox.Show(Resource.QuerySequenceBarcodeNG, Resource.QueryBarSource);
                return;
            }
            ShowProgress();

            // GetInfo always assigns dataSource in its finally block, even when the query fails,
            // so the next line never sees null.
            GetInfo(strCode, ref dataSource);

            // Setting RowCount makes the virtual grid raise CellValueNeeded for each visible cell;
            // the rows are not copied into the grid.
            dataGridViewQuerySerialNum.RowCount = dataSource.DefaultView.Count;

            HideProgress();
        }

        /// <summary>
        /// 数据值改变
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void dataGridViewQuerySerialNum_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Guards against the grid asking for a row or column the table lacks, for example when
            // a failed query left an empty table.
            if (e.RowIndex < dataSource.DefaultView.Count && e.ColumnIndex < dataSource.Columns.Count)
            {
                // The five selected columns map by position to the five grid columns, so the info
                // column fills the serial-number column.
                e.Value = dataSource.DefaultView[e.RowIndex][e.ColumnIndex].ToString();
            }
        }
        #endregion
        #region 协议函数
        /// <summary>
        /// 刷新数据库数据
        /// </summary>        
        public void GetInfo(string barCode, ref DataTable dataSource)
        {
            DataSet dgv = new DataSet();
            try
            {
                string ip = this.strSvrIP;
                ServerVersion svrVer = Common.MySql.GetSvrVersion(ip, false);

                List<string> ltableName = new List<string>();
                // Version 200 and later servers keep history in several tables whose names are
                // appended to h_test; older servers use one h_test table, so an empty suffix gives
                // a single pass.
                if (svrVer >= ServerVersion.Version200)
                {
                    ltableName = Common.MySql.GetAllTableName(ip);
                }
                else
                {
                    ltableName.Add("");
                }

                int nMaxLimit = -1;
                if (!String.IsNullOrWhiteSpace(textLimitCountBox.Text))
                {
                    // A non-numeric value throws here; the catch logs it and the finally block
                    // leaves an empty table.
                    nMaxLimit = Int32.Parse(textLimitCountBox.Text);
                }

                int nLimit = nMaxLimit;

                foreach (string strTableName in ltableName)
                {
                    DataSet ds = new DataSet();
                    string sql = GetSql(ip, barCode, svrVer, strTableName, nMaxLimit);

                    ds = MySqlHelper.GetDataSet(ip, sql, null);
                    if (dgv.Tables.Count == 0)
                    {
                        // The first result set becomes the base, so its schema decides which
                        // columns later merges keep.
                        dgv = ds;
                    }
                    else
                    {
                        // Columns that are not in the base schema are dropped because of
                        // MissingSchemaAction.Ignore.
                        dgv.Merge(ds, false, MissingSchemaAction.Ignore);
                    }

                    // Stops once the merged rows reach the limit. Each query is itself capped at
                    // the full limit, so with a limit of 10, first and second tables returning 6
                    // and 7 rows give 13 merged rows before the loop stops. A limit of 0 stops
                    // after the first table, because the count is always at least 0.
                    if (nMaxLimit >= 0 && dgv.Tables[0].DefaultView.Count >= nMaxLimit)
                    {
                        break;
                    }

                    if (nMaxLimit >= 0)
                    {
                        nLimit = nMaxLimit - dgv.Tables[0].DefaultView.Count;
                        if (nLimit <= 0)
                        {
                            break;
                        }
                    }
                }

                ResetResultString(dgv);

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            finally
            {
                // Takes only the first table, or an empty one when nothing was fetched, so callers
                // can always read DefaultView.Count.
                dataSource = dgv.Tables.Count > 0 ? dgv.Tables[0] : new DataTable();
            }
        }

        /// <summary>
        /// 获取查询条码的sql语句
        /// </summary>
        /// <param name="strSvrIP">服务器地址</param>
        /// <param name="barCode">条码</param>
        /// <param name="svrVer">服务器类型</param>
        /// <returns>sql语句</returns>
        public string GetSql(string strSvrIP, string barCode, ServerVersion svrVer, string strTableName, int nLimit)
        {
            string sql = string.Empty;
            // Older servers join h_test to test_note and barcode_history on device, unit, channel
            // and test ids to get the name and info. Newer servers read all five columns from one
            // suffixed h_test table.
            if (svrVer < ServerVersion.Version200)
            {
                sql = "select b.battery_code as barocde,";
                sql = sql + "n.test_name as test_name,n.info as info,";
                sql = sql + "t.start_time as start_time,t.end_time as end_time ";
                sql = sql + "from h_test as t,test_note as n ,barcode_history as b ";
            }
            else
            {
                sql = "select t.battery_code as barocde,";
                sql = sql + "t.batch_no as test_name,t.info as info,";
                sql = sql + "t.start_time as start_time,t.end_time as end_time ";
                sql = sql + "from h_test" + strTableName + " as t ";
            }
            string cmd = "";
            AddSqlCndChar(ref cmd, barCode, "battery_code");

            // The barcode condition is expected to be present here, since the button handler
            // already rejected short codes.
            sql = sql + " where ";
            if (cmd.Length > 0)
            {
                sql = sql + cmd;
            }
            if (svrVer < ServerVersion.Version200)
            {
                if (cmd.Length > 0)
                {
                    sql = sql + " and ";
                }
                sql = sql + " t.dev_uid = n.dev_uid and t.unit_id = n.unit_id "
                        + " and t.chl_id = n.chl_id and t.test_id = n.test_id";

                sql = sql + " and t.dev_uid = b.dev_uid and t.unit_id = b.unit_id "
                        + " and t.chl_id = b.chl_id and t.test_id = b.test_id";
            }
            // Grouping on the four ids gives one row per test even when the older join matches
            // several note or barcode rows.
            sql = sql + " group by t.dev_uid,t.unit_id,t.chl_id,t.test_id ";
            sql = sql + " order by t.start_time desc" + ",t.dev_uid asc" + ",t.unit_id asc" + ",t.chl_id asc";

            // Zero or negative limits add no LIMIT clause.
            if (nLimit > 0)
            {
                sql = sql + " limit " + nLimit.ToString();
            }

            return sql;
        }

        /// <summary>
        /// 重新调整返回数据集的东西
        /// </summary>
        /// <param name="dgv">获取到的数据集</param>
        private void ResetResultString(DataSet dgv)
        {
            if (dgv.Tables.Count <= 0)
            {
                return;
            }
            for (int i = 0; i < dgv.Tables[0].DefaultView.Count; i++)
            {
                DataView oi = dgv.Tables[0].DefaultView;
                // The as-cast turns a database null into a null string before the UTF-8 conversion
                // below.
                oi[i]["test_name"] = oi[i]["test_name"] as string;

                // The info text is decoded first, then the barcode-source part is split out of it,
                // and then its prefix is removed.
                string strBarCodeInfo = StrChg.Utf8ToUnicode(oi[i]["info"] as string);
                strBarCodeInfo = ViewChlInfo.SplitInfoGetBarCodeSrc(strBarCodeInfo);
                oi[i]["info"] = GetBarCodeSrc(strBarCodeInfo);

                oi[i]["test_name"] = StrChg.Utf8ToUnicode(oi[i]["test_name"] as string);
            }
        }

        /// <summary>
        /// 追加sql cnd条件，字符串
        /// </summary>
        /// <param name="strCnd">当前所有条件</param>
        /// <param name="strValue">新条件字符串</param>
        /// <param name="strKey">新条件关键字串</param>
        private void AddSqlCndChar(ref string strCnd, string strValue, string strKey)
        {
            if (!String.IsNullOrWhiteSpace(strValue))
            {
                if (strCnd.Length > 0)
                {
                    strCnd = strCnd + " and ";
                }
                // The value is escaped for MySQL and wrapped in single quotes; each extra
                // condition is joined with and.
                strCnd = strCnd + " " + strKey + " =  '" + global::MySql.Data.MySqlClient.MySqlHelper.EscapeString(strValue) + "' ";
            }
        }
        #endregion

        #region 对话框辅助函数

        /// <summary>
        /// 显示进度条
        /// </summary>
        private void ShowProgress()
        {
            this.ProgressSelectQuery.Visible = true;
            this.ProgressSelectQuery.IsRunning = true;
            this.ProgressSelectQuery.ProgressTextVisible = false;
            // Update paints the spinner right away, because the query that follows blocks the UI
            // thread.
            this.Update();
        }

        /// <summary>
        /// 隐藏进度条
        /// </summary>
        private void HideProgress()
        {
            this.ProgressSelectQuery.Visible = false;
            this.ProgressSelectQuery.IsRunning = false;
            this.Refresh();
        }

        /// <summary>
        /// 获取制造条码
        /// </summary>
        /// <param name="strBarCodeInfo">带有前缀的制造条码</param>
        /// <returns>制造条码</returns>
        private string GetBarCodeSrc(string strBarCodeInfo)
        {
            string strBarSource = Resource.BarSource;
            if (String.IsNullOrWhiteSpace(strBarCodeInfo))
            {
                // Null or blank info is returned unchanged, so empty records stay empty.
                return strBarCodeInfo;
            }
            // Removes as many leading characters as the BarSource resource has, assuming the text
            // starts with that prefix.
            return strBarCodeInfo.Substring(strBarSource.Length);
        }
        #endregion
    }
}
