/*
 * A dialog listing the per-channel results of one formation from a given table. On Load it shows a
 * spinner and starts a background thread running DoSelect. DoSelect queries the server at
 * _client.SvrIP for that formation's rows, ordered by fixture channel, and turns each row into an
 * OutPutResultItem. In finally it passes whatever it collected, an empty list after an error, to
 * OnEndSelect. OnEndSelect calls itself again on the UI thread through Invoke, hides the spinner
 * and swaps the list into _listResult. The grid runs in virtual mode and holds no data: setting
 * RowCount makes it ask CellValueNeeded, which reads the channel, barcode and result by row index.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Common;

namespace BTS.MiniCell352.OutputStatistical
{
    /// <summary>
    /// 成品产量统计 明细
    /// </summary>
    public partial class OutputStatisticsItem : Form
    {
        private string _formationName;
        private string _tableName;
        private Network.Client _client;
        private Thread _thread;
        /// <summary>
        /// Starts as an empty list, so CellValueNeeded has a valid list to bounds-check before the
        /// query finishes.
        /// </summary>
        private List<OutPutResultItem> _listResult = new List<OutPutResultItem>();

        public OutputStatisticsItem(Network.Client client , string strFormationName , string strTableName)
        {
            InitializeComponent();
            this.Icon = ProgramImage.Icon;
            _client = client;
            _formationName = strFormationName;
            _tableName = strTableName ;
        }

        private void OutputStatisticsItem_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing the form while the query is still running stops the worker; DoSelect catches
            // the ThreadAbortException silently.
            if (_thread != null && _thread.IsAlive)
            {
                _thread.Abort();
            }
        }

        private void OutputStatisticsItem_Load(object sender, EventArgs e)
        {
            // Appends the formation name to the designer title, so each open dialog shows which
            // formation it lists.
            Text = Text + " " + _formationName;

            circularProgress.Visible = true;
            circularProgress.IsRunning = true;

            _thread = new Thread(new ThreadStart(DoSelect));
            // A background thread does not keep the process alive if the application exits during
            // the query.
            _thread.IsBackground = true;
            _thread.Start();
        }

        private void DoSelect()
        {
            // Created before the try, so the finally block always has a list to hand over; if the
            // query throws, the grid gets zero rows.
            List<OutPutResultItem> list = new List<OutPutResultItem>();
            try
            {
                //成品验证 查询语句
                string formationName = (_formationName ?? string.Empty).Replace("\\", "\\\\").Replace("'", "\\'");
                // Ordering by fix_chl_id makes grid rows follow fixture channels in ascending
                // order.
                string sqlCommand = "select * from " + _tableName + " where formation_name = '" + formationName + "' order by fix_chl_id ";

                // A null result is skipped, leaving the list empty.
                DataView dv = MySqlHelper.Execute(_client.SvrIP, sqlCommand);

                if (dv != null)
                {
                    //所有通道的查询结果
                    for (int i = 0; i < dv.Count; i++)
                    {
                        OutPutResultItem out_item = new OutPutResultItem();
                        out_item.FormationName = Sql.ParseStr(dv, i, "formation_name");
                        out_item.Barcode = Sql.ParseStr(dv, i, "barcode");
                        out_item.FixID = Sql.ParseInt32(dv, i, "fix_id");
                        out_item.FixChlID = Sql.ParseInt32(dv, i, "fix_chl_id");
                        out_item.DevType = Sql.ParseInt32(dv, i, "dev_type");
                        out_item.DevID = Sql.ParseInt32(dv, i, "dev_id");
                        out_item.UintID = Sql.ParseInt32(dv, i, "unit_id");
                        out_item.ChlID = Sql.ParseInt32(dv, i, "chl_id");
                        out_item.TestID = Sql.ParseUInt32(dv, i, "test_id");
                        out_item.Result = Sql.ParseInt32(dv, i, "result");
                        out_item.StartTime = Sql.ParseStr(dv, i, "start_time");
                        out_item.UpdateTime = Sql.ParseStr(dv, i, "upd_dt");
                        out_item.TableName = this._tableName;
                        list.Add(out_item);
                    }
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
            finally
            {
                // Running in finally guarantees the spinner is stopped even when the query fails.
                OnEndSelect(list);
            }
        }

        /// <summary>
        /// Same signature as OnEndSelect, so the method can pass itself to Invoke.
        /// </summary>
        private delegate void EndSelectDelegate(object obj);

        private void OnEndSelect(object obj)
        {
            try
            {
                //判断窗口是否关闭或还没加载
                if (this.IsDisposed)
                {
                    return;
                }

                //在非线程中执行 需要调用Invoke传送到主线程中执行
                if (this.InvokeRequired)
                {
                    // If the handle is gone or was never created, the result is dropped silently
                    // and the grid stays as it was.
                    if (!this.IsDisposed && this.IsHandleCreated)
                    {
                        EndSelectDelegate fn = new EndSelectDelegate(OnEndSelect);
                        // Invoke blocks the worker until the UI thread has run this method; on
                        // that second pass InvokeRequired is false and the else branch updates the
                        // grid.
                        this.Invoke(fn, new object[] { obj });
                    }
                }
                else
                {
                    circularProgress.Visible = false;
                    circularProgress.IsRunning = false;

                    //成品验证查询结果
                    List<OutPutResultItem> list = obj as List<OutPutResultItem>;

                    if (list != null)
                    {
                        //防止异步调用切换数据源时 gridView 需要一些时间来处理事件
                        dataGridView1.RowCount = 0;
                        //切换数据源
                        this._listResult = list;
                        // Setting RowCount makes the virtual grid request cells for the visible
                        // rows. For example, 24 items give rows 0 to 23, and row 5 reads
                        // _listResult[5].
                        dataGridView1.RowCount = list.Count;
                    }

                }
            }
            catch (ThreadInterruptedException)
            {
                LogFile.LogDebug("等待中断");
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }

        private void dataGridView1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Requests outside the current list, which can occur while the data source is being
            // swapped, leave the cell empty rather than throwing.
            if (e.RowIndex < 0 || e.RowIndex >= this._listResult.Count || e.ColumnIndex < 0)
            {
                return;
            }

            OutPutResultItem item = this._listResult[e.RowIndex];

            // Columns are matched by index; colFill has no branch, so it stays blank.
            if (e.ColumnIndex == this.colChl.Index)
            {
                e.Value = item.FixChlID;
            }
            else if (e.ColumnIndex == this.colBarcode.Index)
            {
                e.Value = item.Barcode;
            }
            else if (e.ColumnIndex == this.colResult.Index)
            {
                e.Value = item.Result;
            }
        }
    }
}
