/*
 * Lets the user pick an .ndax data file for the given channel, loads it on a background thread,
 * and decides whether that test can be continued on the channel. The worker thread clears the
 * result fields, then reads TestInfo.xml, Step.xml, the ES buffer and the last data record of the
 * ES step from the file's folder into those fields. It then passes control back to the UI thread
 * to fill the grid. OK checks those fields against the channel and against the GUID stored in the
 * MySQL h_test table, and closes with DialogResult.OK only if every check passes; callers then
 * read Step, TestInfo, EsBuf and NdcLast.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BTSDALib;
using Common.Ndc;

namespace BTS.RigthMenuView
{
    public partial class HisContinueWnd : Form
    {
        /// <summary>
        /// Label for one grid row. The cell holds the ParamItem object itself, so the row shows
        /// whatever text ToString returns.
        /// </summary>
        private class ParamItem
        {
            public enum typee
            {
                ChlInfo = 0,
                TestID,
                StartTime,
                EndTime,
                StepIndex,
                Guid,
                /// <summary>
                /// Count is only the loop bound in HisContinueWnd_Load and never becomes a row;
                /// ToString returns an empty string for it.
                /// </summary>
                Count,
            }
            private typee _t;

            public ParamItem(typee t)
            {
                _t = t;
            }

            public override string ToString()
            {
                switch (_t)
                {
                    case typee.ChlInfo:
                        return Common.Resource.Resource.chl;
                    case typee.TestID:
                        return Common.Resource.Resource.testID;
                    case typee.StartTime:
                        return Common.Resource.Resource.StartTime;
                    case typee.EndTime:
                        return Common.Resource.Resource.endTime;
                    case typee.StepIndex:
                        return Common.Resource.Resource.stepIndex;
                    case typee.Guid:
                        return "GUID";
                }
                return string.Empty;
            }
        }

        private Common.Channel _chl;
        private Common.Step _step;
        private Common.XmlTestInfo _xmlTestInfo;
        /// <summary>
        /// These fields are written by the worker thread and read on the UI thread only after
        /// OnOpenFinish has run.
        /// </summary>
        private int _stepIndex = 0;
        private byte[] _esBuf = null;
        private uint _esCrc32 = 0;
        private Common.Ndc.NdcFile _ndcLast;
        private System.Threading.Thread _thread;

        public Common.Step Step { get { return _step; } }
        public Common.XmlTestInfo TestInfo { get { return _xmlTestInfo; } }
        public byte[] EsBuf { get { return _esBuf; } }
        public Common.Ndc.NdcFile NdcLast { get { return _ndcLast; } }
        private string _startTime = string.Empty;

        public HisContinueWnd(Common.Channel chl)
        {
            InitializeComponent();
            this.Icon = Common.ProgramImage.Icon;
            RefreshLanguage();
            _chl = chl;
        }

        private void RefreshLanguage()
        {
            this.Text = Common.Resource.Resource.hisContinue;
            lblDataFile.Text = Common.Resource.Resource.dataFile;
            groupBox1.Text = Common.Resource.Resource.testInfo;
            colParam.HeaderText = Common.Resource.Resource.param;
            colValue.HeaderText = Common.Resource.Resource.value;
            btnOK.Text = Common.Resource.Resource.ok;
            btnCancel.Text = Common.Resource.Resource.cancel;
        }

        private void HisContinueWnd_Load(object sender, EventArgs e)
        {
            // Adds one row per enum value from ChlInfo up to, but not including, Count, giving six
            // rows. Row index 0 to 5 equals the enum value, and OnOpenFinish writes to the rows by
            // those fixed indexes.
            for (ParamItem.typee i = ParamItem.typee.ChlInfo; i < ParamItem.typee.Count; ++i)
            {
                ParamItem item = new ParamItem(i);
		        dataGridViewTestInfo.Rows.Add();
                dataGridViewTestInfo.Rows[dataGridViewTestInfo.RowCount - 1].Cells[colParam.Name].Value = item;
            }
        }

        private void HisContinueWnd_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (_thread != null && _thread.IsAlive)
                {
                    // Stops a load that is still running. RunThreadOpenFile's finally block still
                    // runs after the abort and calls OnOpenFinish, which checks IsDisposed before
                    // invoking.
                    _thread.Abort();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("HisContinueWnd_FormClosed {0}", ex.ToString()));
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "*.ndax|*.ndax";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                this.txtDataFile.Text = dlg.FileName;
                // Disables OK and the file button and shows the spinner until OnOpenFinish turns
                // them back on.
                this.SetEnable(false);
                _thread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(this.RunThreadOpenFile));
                // As a background thread it cannot keep the process alive if the app exits during
                // a load.
                _thread.IsBackground = true;
                _thread.Start(dlg.FileName);
            }
        }

        private void RunThreadOpenFile(object objPath)
        {
            string path = (string)objPath;
            Common.Ndc.NdcFile f = null;
            string errMsg = string.Empty;

            try
            {
                // Clears results from a previously chosen file, so a failure partway through
                // leaves nothing stale for OK to accept.
                _xmlTestInfo = null;
                _startTime = string.Empty;
                _stepIndex = 0;
                _esBuf = null;
                _esCrc32 = 0;
                _ndcLast = null;

                f = BTSDALib.Ndax.OpenFile(path, null);
                if (f == null)
                {
                    errMsg = Common.Resource.Resource.OpenFileFailed;
                    return;
                }
                if (f.OpenFile(true) == false)
                {
                    errMsg = Common.Resource.Resource.OpenFileFailed;
                    return;
                }
                // Seeks using the value from DataCount as the position. If the seek succeeds, that
                // record's ATime fills the EndTime row.
                f.Seek(0, (uint)f.DataCount(0, 0, 0, 0), 0, 0);
                if (f.IsOK())
                {
                    _startTime = f.ATime().ToString("yyyy-MM-dd HH:mm:ss");
                }
                // The XML files are looked up next to the main data file, not next to the selected
                // path.
                string testInfoPath = System.IO.Path.GetDirectoryName(f.FullFilePathMain) + "\\TestInfo.xml";
                Common.XmlTestInfo xmlTestInfo = new Common.XmlTestInfo();
                if (xmlTestInfo.LoadFile(testInfoPath) == false)
                {
                    errMsg = Common.Resource.Resource.getTestInfoFailed;
                    return;
                }
                _xmlTestInfo = xmlTestInfo;
                string stepPath = System.IO.Path.GetDirectoryName(f.FullFilePathMain) + "\\Step.xml";
                // The result is not checked here; btnOK_Click reports a null step.
                _step = Common.XmlStep.LoadStepFile(stepPath, "");
                // The ES buffer and the last record are loaded only when EsStepIndex is above
                // zero. Otherwise _esBuf and _ndcLast stay null, and OK refuses to continue.
                if (f.EsStepIndex > 0)
                {
                    _esBuf = f.ReadEs();
                    _esCrc32 = f.EsCrc32;
                    _stepIndex = (int)f.EsStepIndex;
                    Common.Ndc.NdcFile ndc = null;
                    f.Seek(0, (uint)f.DataCount(0, 0, 0, 0), 0, 0);
                    // The last record is used directly only if it already belongs to the ES step.
                    if (f.IsOK() && (f.StepIndex() == f.EsStepIndex))
                    {
                        ndc = f.CloneCurrData();
                    }
                    if (ndc == null)
                    {
                        // Fallback using the step statistics list, which is zero-based while
                        // EsStepIndex is one-based. For example, EsStepIndex 3 needs at least 3
                        // entries, takes entry 2, and seeks to its EndSeqID.
                        List<Common.Nda.Curve.StepParam> cycleStatistics = f.StepStatisticsEx(new NdcFile.CycleStatisticsCnd());
                        if (cycleStatistics.Count >= f.EsStepIndex)
                        {
                            Common.Nda.Curve.StepParam p = cycleStatistics[(int)f.EsStepIndex - 1];
                            f.Seek(0, p.EndSeqID, 0, 0);
                            if (f.IsOK())
                            {
                                ndc = f.CloneCurrData();
                            }
                        }
                    }
                    _ndcLast = ndc;
                }
			    return;
            }
            catch (System.Threading.ThreadAbortException)
            {
                // An aborted load shows no message, but the finally block still closes the file
                // and reports with an empty error.
                return;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("HisContinueWnd.OpenFile {0}", ex.ToString()));
                errMsg = ex.Message;
            }
            finally
            {
                // Runs on every exit, early returns included, so each load closes its file and
                // re-enables the UI exactly once.
                Ndax.CloseFile(path, f);
                OnOpenFinish(errMsg);
            }
        }

        private delegate void OpenFinishDelegate(object obj);
        private void OnOpenFinish(object objErrCode)
        {
            try
            {
                // When called from the worker, this method re-invokes itself on the UI thread. If
                // the form is already disposed or has no handle, the result is dropped.
                if (this.InvokeRequired)
                {
                    if (this.IsDisposed == false && this.IsHandleCreated)
                    {
                        //生成一个委托类对象
                        OpenFinishDelegate d = new OpenFinishDelegate(OnOpenFinish);
                        this.Invoke(d, new object[] { objErrCode });
                    }
                    return;
                }
		        // Re-enables controls before the grid fill. On a failed load (_xmlTestInfo null)
		        // the values are cleared instead, and any error text is shown.
		        SetEnable(true);
                string errMsg = objErrCode as string;
                if (_xmlTestInfo == null)
                {
                    foreach (DataGridViewRow row in dataGridViewTestInfo.Rows)
                    {
                        row.Cells[colValue.Name].Value = null;
                    }
                }
                if (!string.IsNullOrEmpty(errMsg))
                {
                    MessageBox.Show(errMsg);
                }
                // On failure the values were cleared above and there is nothing to fill.
                if (_xmlTestInfo == null)
                {
                    return;
                }
                // Row indexes follow ParamItem.typee: row 3 (EndTime) gets the last record time,
                // row 4 the ES step index, and row 5 the GUID from TestInfo.xml.
                dataGridViewTestInfo.Rows[0].Cells[colValue.Name].Value = _xmlTestInfo.Chl.ToString();
                dataGridViewTestInfo.Rows[1].Cells[colValue.Name].Value = _xmlTestInfo.TestID.ToString();
                dataGridViewTestInfo.Rows[2].Cells[colValue.Name].Value = _xmlTestInfo.StartTime;
                dataGridViewTestInfo.Rows[3].Cells[colValue.Name].Value = _startTime;
                dataGridViewTestInfo.Rows[5].Cells[colValue.Name].Value = _xmlTestInfo.TestGuid;
                dataGridViewTestInfo.Rows[4].Cells[colValue.Name].Value = _stepIndex;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void SetEnable(bool bEnable)
        {
            btnOK.Enabled = bEnable;
            btnSelect.Enabled = bEnable;
            circularProgress.IsRunning = !bEnable;
            circularProgress.Visible = !bEnable;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The checks run in order; the first one that fails shows its message and keeps the
            // dialog open.
            if (string.IsNullOrWhiteSpace(this.txtDataFile.Text))
            {
                MessageBox.Show(string.Format(Common.Resource.Resource1.empty, lblDataFile.Text));
		        return;
	        }
            if (this._esBuf == null)
            {
                MessageBox.Show(Common.Resource.Resource.EsDataFailed);
                return;
            }
            if (this._ndcLast == null)
            {
                MessageBox.Show(Common.Resource.Resource.lastDfFailed);
                return;
            }
	        if (this._step == null)
            {
                MessageBox.Show(Common.Resource.Resource.loadStepDataFailed);
		        return;
	        }
	        if(this._xmlTestInfo == null)
            {
                MessageBox.Show(Common.Resource.Resource.getTestInfoFailed);
		        return;
	        }
	        // The file's channel must match this channel's device type and charge current range.
	        if(this._xmlTestInfo.Chl.DevType != this._chl.DevType)
            {
                MessageBox.Show(Common.Resource.Resource.devTypeNoSame);
                return;
	        }
	        if(this._xmlTestInfo.Chl.ChgCurrRange != this._chl.ChgCurrRange)
            {
                MessageBox.Show(Common.Resource.Resource.rangeDiff);
		        return;
	        }
	        // Aux channel counts are compared only when at least one side has aux channels; when
	        // both have none, this check is skipped.
	        if(this._xmlTestInfo.Chl.ListAuxChl.Count>0 || this._chl.ListAuxChl.Count>0)
            {
                if (this._xmlTestInfo.Chl.ListAuxChl.Count != this._chl.ListAuxChl.Count)
                {
                    MessageBox.Show(Common.Resource.Resource.auxNotSame);
			        return;
		        }
	        }
	        string testGuid = string.Empty;
	        // An empty suffix means no history table was found. testGuid then stays empty, and the
	        // noTestInfo message is shown.
	        string tableNameIdex = Common.MySql.LookForTableName(this._chl.SvrIP, this._xmlTestInfo.Chl, this._xmlTestInfo.TestID);
	        if(!string.IsNullOrWhiteSpace(tableNameIdex))
            {
		        // Matches the file's device uid, unit, channel and test id; only the test_guid of
		        // the first returned row is used.
		        string sql = "select * from h_test"+tableNameIdex+" where dev_uid = " + this._xmlTestInfo.Chl.DevUid.ToString() + " and unit_id = " + this._xmlTestInfo.Chl.UnitID.ToString() + " and chl_id = " + this._xmlTestInfo.Chl.ChlID.ToString() + " and test_id = " + this._xmlTestInfo.TestID.ToString();
                System.Data.DataView dataView = Common.MySqlHelper.Execute(this._chl.SvrIP, sql);
		        if(dataView.Count>0) {
			        testGuid = Common.Sql.ParseStr(dataView, 0, "test_guid");
		        }
	        }
	        if(string.IsNullOrWhiteSpace(testGuid)) {
                MessageBox.Show(Common.Resource.Resource.noTestInfo);
		        return;
	        }
	        // The GUID from the database must equal the one in TestInfo.xml, which ties the file
	        // to that test record.
	        if(testGuid != this._xmlTestInfo.TestGuid) {
                Common.LogFile.LogErr(string.Format("历史数据接续测试GUID校验失败"));
                MessageBox.Show(Common.Resource.Resource.noTestInfo);
		        return;
	        }
            // Only this path sets OK; callers should read Step, TestInfo, EsBuf and NdcLast only
            // after seeing it.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without setting DialogResult, so the caller never sees OK from this button.
            this.Close();
        }
    }
}
