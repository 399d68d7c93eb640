/*
 * Runs a channel check on the fixtures of an AutoLine object. OnApply validates the form's step
 * times, charge rate, nominal capacity, record choices and thresholds, then copies them into the
 * shared _config. A background thread built by RunThread then drives each selected channel, one
 * after another, through a rest, constant-current charge, rest program. CheckSingleFix judges the
 * main and auxiliary voltages read back from each channel's data file. Per-channel selections live
 * in DicStartChl. Each fixture's results go to an Excel file and a pass or fail signal is sent
 * through SendSignalToZWJ. All UI updates from the worker pass through Invoke-based helpers.
 */
using AutoLine;
using BTSDALib.Export;
using Common;
using CommonCtrl;
using Microsoft.WindowsAPICodePack.Dialogs;
using StartMode = Common.SystemSet.StartMode;
using NetMsg = Network.NetMsg;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace BTS.CalveBex
{
    public partial class ChlCheck : Form
    {
        AutoLine.AutoLine _autoLine = null;
        /// <summary>
        /// Holds the test parameters; ChlCheckParam.Load fills it on form load, OnApply overwrites
        /// it from the controls, and ChlCheckParam.Save persists it when the form closes.
        /// </summary>
        ChlCheckParam _config = new ChlCheckParam();
        /// <summary>
        /// Zero-based row in the fixture grid that starts out ticked; it matches an index into
        /// _autoLine.ListFixStatus.
        /// </summary>
        int _DefaultFixIndex = 0;
        /// <summary>
        /// Snapshot taken by OnApply through GetSelectedFix. RunThread walks it, and its finally
        /// block clears IsChlChecking on each entry.
        /// </summary>
        List<FixtureStatus> _listSelectedFix = new List<FixtureStatus>();
        /// <summary>
        /// True when the form was opened for an automatic run. It starts the check on load, lets
        /// closing abort a running thread, and skips the DEBUG-mode requirement in OnApply.
        /// </summary>
        bool bAutoCheck = false;
        /// <summary>
        /// Set by the worker only after an automatic run with no NG fixture; timeCloseWnd_Tick
        /// polls it to close the form.
        /// </summary>
        bool IsClose = false;
        /// <summary>
        /// 点检测试步骤
        /// </summary>
        Step _step = null;
        /// <summary>
        /// Rows for the fixture currently being checked. CheckSingleFix replaces it per fixture,
        /// ExportAllData reads it to write the sheet, and SendResultToZWJ scans it for an "NG"
        /// result.
        /// </summary>
        List<ExportData> listEeport = new List<ExportData>();
        /// <summary>
        /// Workbook helper and workbook kept in fields so that ExportAllData, which runs as a
        /// callback during SaveExcel, can reach the same objects ExportFixData created.
        /// </summary>
        BtsExcel _btsExcel = null;
        NPOI.XSSF.UserModel.XSSFWorkbook _workbook = null;
        /// <summary>
        /// Outer key is the one-based fixture ID and inner key is the one-based channel number;
        /// true means the channel takes part in the check.
        /// </summary>
        Dictionary<int, Dictionary<int, bool>> _dicStartChl = new Dictionary<int, Dictionary<int, bool>>();

        public Dictionary<int, Dictionary<int, bool>> DicStartChl
        {
            get { return _dicStartChl; }
            set { _dicStartChl = value; }
        }

        /// <summary>
        /// Signatures used with Control.Invoke so that the worker thread can run AddResult,
        /// RunFinish and ShowResult on the UI thread.
        /// </summary>
        private delegate void AddTextLineDelegate(Common.Log.Leaver lever, string obj);
        private delegate void DelegateFinish();
        private delegate void DelegateResult(object objNgFix);

        /// <summary>
        /// nDefaultFixIndex selects the grid row ticked at load; bAuto makes the form start
        /// checking as soon as it loads.
        /// </summary>
        public ChlCheck(AutoLine.AutoLine autoLine, int nDefaultFixIndex, bool bAuto = false)
        {
            InitializeComponent();
            this.Icon = Common.ProgramImage.Icon;
            _autoLine = autoLine;
            _autoLine = autoLine;
            _DefaultFixIndex = nDefaultFixIndex;
            bAutoCheck = bAuto;
        }

        private void ChlCheck_Load(object sender, EventArgs e)
        {
            // Registers for network messages from the shared client for the life of the form.
            _autoLine.Client.OnLineMsg += new NetMsg(_client_OnLineMsg);
            // The grid has one row per fixture in ListFixStatus, in the same order, so a row index
            // doubles as a list index in GetSelectedFix.
            dataGridViewFix.RowCount = _autoLine.ListFixStatus.Count;
            for (int nIndex = 0; nIndex < _autoLine.ListFixStatus.Count; nIndex++)
            {
                DataGridViewRow dvr = dataGridViewFix.Rows[nIndex];
                FixtureStatus fix = _autoLine.ListFixStatus[nIndex];

                if (nIndex == _DefaultFixIndex)
                {
                    // Each checkbox cell gets an explicit true or false here, because
                    // GetSelectedFix casts the value straight to bool.
                    dvr.Cells[colCheck.Index].Value = true;
                }
                else
                {
                    dvr.Cells[colCheck.Index].Value = false;
                }
                dvr.Cells[colFixID.Index].Value = fix.FixtureID.ToString();
                dvr.Cells[colStatus.Index].Value = FixtureStatus.Text(fix.Progres);
            }
            ChlCheckParam.Load(_config);
            txtTime1.Text = _config.Time1;
            txtCrate.Text = _config.CRate;
            txtMultCap.Text = Common.SystemUnit.ToDisplayValueStr(_config.MultCap, Unit.UnitIndex.MULTCAP);
            txtTime2.Text = _config.Time2;
            txtTime3.Text = _config.Time3;

            // Restores the record choice for step 1. Nth also fills the row number, First and Last
            // just tick their radio button, and any other type falls back to Last.
            if (_config.V1.T == SysSet.DcrCndParam.type.Nth)
            {
                rbV1Seq.Checked = true;
                txtV1Seq.Text = _config.V1.N.ToString();
            }
            else if (_config.V1.T == SysSet.DcrCndParam.type.First)
            {
                rbV1FirstRecord.Checked = true;
            }
            else
            {
                rbV1LastRecord.Checked = true;
            }
            if (_config.V3.T == SysSet.DcrCndParam.type.Nth)
            {
                rbV3Seq.Checked = true;
                txtV3Seq.Text = _config.V3.N.ToString();
            }
            else if (_config.V3.T == SysSet.DcrCndParam.type.First)
            {
                rbV3FirstRecord.Checked = true;
            }
            else
            {
                rbV3LastRecord.Checked = true;
            }
            // Thresholds are stored as base-unit strings and shown in display units; OnApply
            // converts them back with ToBaseValueStr.
            txtDV1.Text = Common.SystemUnit.ToDisplayValueStr(_config.DV1, Unit.UnitIndex.VOLTAGE);
            txtDV2.Text = Common.SystemUnit.ToDisplayValueStr(_config.DV2, Unit.UnitIndex.VOLTAGE);
            txtDV3.Text = Common.SystemUnit.ToDisplayValueStr(_config.DV3, Unit.UnitIndex.VOLTAGE);
            txtDV4.Text = Common.SystemUnit.ToDisplayValueStr(_config.DV4, Unit.UnitIndex.VOLTAGE);
            txtBackUpPath.Text = _config.StrBackUp;

            ckBoxV1.Checked = _config.IsV1;
            ckBoxV2.Checked = _config.IsV2;
            ckBoxV3.Checked = _config.IsV3;
            ckBoxV4.Checked = _config.IsV4;

            // The close timer polls every 5000 ms; it only acts once IsClose is set.
            timeCloseWnd.Interval = 5000;
            timeCloseWnd.Enabled = true;
            ReLanguage();
            // Resets every channel of every fixture to selected before any run, so a fresh form
            // always tests all channels.
            SetStartChl();
            if (bAutoCheck)
            {
                // An automatic run goes through the same validation as the Start button, so a
                // failed check shows a message box and no thread starts.
                StartCheck();
            }
        }

        private void ChlCheck_FormClosing(object sender, FormClosingEventArgs e)
        {
            // In automatic mode a live worker is aborted and closing goes on; in manual mode a
            // live worker cancels the close.
            if (bAutoCheck && null != _thread && _thread.IsAlive)
            {
                _thread.Abort();
            }
            else if (null != _thread && _thread.IsAlive)
            {
                MessageBox.Show("点检正在进行，不允许关闭本窗口");
                e.Cancel = true;
                return;
            }
            // Clears IsChlChecking on every fixture of the line, not only the selected ones, then
            // saves whatever _config currently holds.
            foreach (AutoLine.FixtureStatus fix in _autoLine.ListFixStatus)
            {
                fix.IsChlChecking = false;
            }
            ChlCheckParam.Save(_config);
        }
        /// <summary>
        /// 设置通道开始点检标记
        /// </summary>
        private void SetStartChl()
        {
            // One inner dictionary with channels 1 to TotalChlCountEachFix all set to true. For 8
            // channels the keys are 1 to 8.
            var dicStart = new Dictionary<int, bool>();
            for (int i = 0; i < _autoLine.Config.TotalChlCountEachFix; i++)
            {
                dicStart[i + 1] = true;
            }
            for (int i = 0; i < _autoLine.ListFixStatus.Count; i++)
            {
                // Every fixture key gets the same inner dictionary instance, so a change made
                // through one fixture's entry shows under all fixtures.
                DicStartChl[i + 1] = dicStart;
            }
        }
        private void ReLanguage()
        {
            // Caption texts follow the same rule the judgement in CheckSingleFix uses: V1MastSub
            // compares absolute differences, while the V3 modes compare the signed V3 minus V1
            // difference.
            if (_autoLine.StartModee == StartMode.V1MastSub)
            {
                ckBoxV2.Text = "|V1主-V3主|  >";
                ckBoxV4.Text = "|V1辅-V3辅|  >";
            }
            else if (_autoLine.StartModee == StartMode.V3MastSub || _autoLine.StartModee == StartMode.V3MastSub_Disch || _autoLine.StartModee == StartMode.V3MastSub_V1MastSub_Mix)
            {
                ckBoxV2.Text = " V3主-V1主  >";
                ckBoxV4.Text = " V3辅-V1辅  >";
            }
        }
        void _client_OnLineMsg(Network.NetEvent e)
        {
            if (this.IsDisposed)
            {
                return;
            }
            // When called off the UI thread the handler re-posts itself with BeginInvoke; once on
            // the UI thread it returns without further work.
            if (this.InvokeRequired && !this.IsDisposed && this.IsHandleCreated)
            {
                this.BeginInvoke(new NetMsg(_client_OnLineMsg), new object[] { e });
            }
        }
        private void AddLine(Common.Log.Leaver lever, string strMsg)
        {
            try
            {
                // Invoke blocks the caller until AddResult has run on the UI thread; when the form
                // is disposed or has no handle the message is dropped, including the log-file
                // write.
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    AddTextLineDelegate d = new AddTextLineDelegate(AddResult);
                    Invoke(d, new object[] { lever, strMsg });
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("DataMonitor.AddLine" + ex.ToString());
            }
        }
        private void AddResult(Common.Log.Leaver lever, string strMsg)
        {
            // Every message is written to the log file before it is shown; the on-screen copy gets
            // a timestamp prefix.
            Common.LogFile.GetInstance().WriteLine(lever, strMsg);
            strMsg = string.Format("[{0}] {1}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), strMsg);
            // When the caret sits at the end with nothing selected, the new line is appended in
            // red for errors and the box scrolls to it.
            if (txtOutput.SelectionLength == 0 && txtOutput.SelectionStart == txtOutput.TextLength)
            {
                txtOutput.SelectionStart = txtOutput.TextLength;
                if (lever == Common.Log.Leaver.Error)
                {
                    txtOutput.SelectionColor = Color.Red;
                }
                txtOutput.AppendText(strMsg);
                txtOutput.AppendText("\n");
                txtOutput.SelectionStart = txtOutput.TextLength;  //Always scroll to the last log message.
                txtOutput.ScrollToCaret();
            }
            else
            {
                // When the user has a selection or the caret elsewhere, an error line is still
                // coloured red. The saved caret position and selection length are then restored so
                // the user's selection stays in place; plain lines are appended without moving it.
                if (lever == Common.Log.Leaver.Error)
                {
                    int cachePos = txtOutput.SelectionStart;
                    int cacheLength = txtOutput.SelectionLength;
                    txtOutput.SelectionStart = txtOutput.TextLength;
                    txtOutput.SelectionColor = Color.Red;
                    txtOutput.AppendText(strMsg);
                    txtOutput.AppendText("\n");
                    txtOutput.SelectionStart = cachePos;
                    txtOutput.SelectionLength = cacheLength;
                }
                else
                {
                    txtOutput.AppendText(strMsg);
                    txtOutput.AppendText("\n");
                }
            }
        }
        private void MenuItemSelect_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow dvr in dataGridViewFix.SelectedRows)
                {
                    dvr.Cells[colCheck.Index].Value = true;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemCancel_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow dvr in dataGridViewFix.SelectedRows)
                {
                    dvr.Cells[colCheck.Index].Value = false;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// The menu stays closed when no row is selected or when colCheck is read-only, which
        /// SetEnable makes it during a run.
        /// </summary>
        private void contextMenuStripFix_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                if (dataGridViewFix.SelectedRows.Count <= 0)
                {
                    e.Cancel = true;
                }
                else if (colCheck.ReadOnly)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 获取选中的夹具
        /// </summary>
        private List<FixtureStatus> GetSelectedFix()
        {
            List<FixtureStatus> lstFix = new List<FixtureStatus>();
            foreach (DataGridViewRow dvr in dataGridViewFix.Rows)
            {
                // The tick value is cast directly to bool; the row index picks the matching
                // FixtureStatus because the grid rows were built from ListFixStatus in order.
                if ((bool)dvr.Cells[colCheck.Index].Value == true)
                {
                    lstFix.Add(_autoLine.ListFixStatus[dvr.Index]);
                }
            }
            return lstFix;
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            try
            {
                // The thread is aborted only on Yes. SetStartChl runs either way, so the
                // per-channel selections go back to all selected even if the user answers No.
                if (MessageBox.Show("确定停止测试？", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    _thread.Abort();
                }
                SetStartChl();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            try
            {
                StartCheck();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        private void StartCheck()
        {
            // OnApply must succeed first, because RunThread reads _config and _listSelectedFix,
            // which it fills.
            if (!OnApply())
            {
                return;
            }
            SetEnable(false);
            AddLine(Common.Log.Leaver.Info, "开始点检");
            _thread = new System.Threading.Thread(new System.Threading.ThreadStart(RunThread));
            // A background thread does not keep the process alive if the application exits while a
            // check runs.
            _thread.IsBackground = true;
            _thread.Start();
        }
        private bool OnApply()
        {
            try
            {
                #region 值非法判断
                // First stage: empty-field checks, each showing a message and returning false at
                // the first failure.
                if (string.IsNullOrWhiteSpace(txtTime1.Text))
                {
                    MessageBox.Show("工步1时间不能为空");
                    return false;
                }
                if (string.IsNullOrWhiteSpace(txtCrate.Text))
                {
                    MessageBox.Show("工步2倍率不能为空");
                    return false;
                }
                if (string.IsNullOrWhiteSpace(txtMultCap.Text))
                {
                    MessageBox.Show("工步2标称容量不能为空");
                    return false;
                }
                if (string.IsNullOrWhiteSpace(txtTime2.Text))
                {
                    MessageBox.Show("工步2时间不能为空");
                    return false;
                }
                if (string.IsNullOrWhiteSpace(txtTime3.Text))
                {
                    MessageBox.Show("工步3时间不能为空");
                    return false;
                }
                if (rbV1Seq.Checked && string.IsNullOrWhiteSpace(txtV1Seq.Text))
                {
                    MessageBox.Show("工步1取值第N条记录不能为空");
                    return false;
                }
                if (rbV3Seq.Checked && string.IsNullOrWhiteSpace(txtV3Seq.Text))
                {
                    MessageBox.Show("工步3取值第N条记录不能为空");
                    return false;
                }
                if (string.IsNullOrWhiteSpace(txtTime1.Text))
                {
                    MessageBox.Show("判定条件V1主-V3主不能为空");
                    return false;
                }
                if (string.IsNullOrWhiteSpace(txtTime1.Text))
                {
                    MessageBox.Show("判定条件V1辅-V3辅不能为空");
                    return false;
                }
                if (string.IsNullOrWhiteSpace(txtTime1.Text))
                {
                    MessageBox.Show("判定条件V3主-V3辅不能为空");
                    return false;
                }
                #endregion
                // The selected fixtures are captured here, and only these are checked for being
                // online and in an allowed state.
                _listSelectedFix = GetSelectedFix();
                if (_listSelectedFix.Count <= 0)
                {
                    MessageBox.Show("未选择任何夹具");
                    return false;
                }
                //检查夹具对应设备的在线情况
                string strOffLine = string.Empty;
                string strError = string.Empty;
                foreach (FixtureStatus fix in _listSelectedFix)
                {
                    // A fixture passes when its devices are online, its progress is IDLE, WAITWITH
                    // or NORMALCHLCHECK, and it is in DEBUG mode or this is an automatic run.
                    // Offline fixtures are reported before fixtures in a wrong state.
                    if (!IsFixDevOnLine(fix))
                    {
                        strOffLine += fix.FixtureID.ToString() + "、";
                    }
                    else if ((fix.Progres == FixtureStatus.Progress.IDLE
                       || fix.Progres == FixtureStatus.Progress.WAITWITH
                       || fix.Progres == FixtureStatus.Progress.NORMALCHLCHECK) && (fix.Modee == FixtureStatus.Mode.DEBUG || bAutoCheck))
                    { }
                    else
                    {
                        strError += fix.FixtureID.ToString() + "、";
                    }
                }
                if (!string.IsNullOrWhiteSpace(strOffLine))
                {
                    MessageBox.Show(string.Format("夹具{0}离线不允许执行点检功能", strOffLine.TrimEnd(new char[] { '、' })));
                    return false;
                }
                if (!string.IsNullOrWhiteSpace(strError))
                {
                    MessageBox.Show(string.Format("夹具{0}产线状态不允许执行点检功能", strError.TrimEnd(new char[] { '、' })));
                    return false;
                }
                // The inputs are copied into _config before the zero checks below, so a rejected
                // zero still leaves these new strings in _config.
                _config.Time1 = txtTime1.Text;
                _config.CRate = txtCrate.Text;
                _config.MultCap = SystemUnit.ToBaseValueStr(txtMultCap.Text, Unit.UnitIndex.MULTCAP);
                _config.Time2 = txtTime2.Text;
                _config.Time3 = txtTime3.Text;

                // double.Parse throws on text that is not a number; the catch block turns that
                // into a message box and a false result.
                if (Common.BTS.IsZero(double.Parse(_config.Time1)))
                {
                    MessageBox.Show("工步1时间不能为0");
                    return false;
                }
                if (Common.BTS.IsZero(double.Parse(_config.CRate)))
                {
                    MessageBox.Show("工步2倍率不能为0");
                    return false;
                }
                if (Common.BTS.IsZero(double.Parse(_config.MultCap)))
                {
                    MessageBox.Show("工步2标称容量不能为0");
                    return false;
                }
                if (Common.BTS.IsZero(double.Parse(_config.Time2)))
                {
                    MessageBox.Show("工步2时间不能为0");
                    return false;
                }
                if (Common.BTS.IsZero(double.Parse(_config.Time3)))
                {
                    MessageBox.Show("工步3时间不能为0");
                    return false;
                }
                if (rbV1Seq.Checked)
                {

                    _config.V1.T = SysSet.DcrCndParam.type.Nth;
                    // uint.Parse rejects negative or non-numeric row numbers through the same
                    // catch.
                    _config.V1.N = uint.Parse(txtV1Seq.Text);
                }
                else if (rbV1FirstRecord.Checked)
                {
                    _config.V1.T = SysSet.DcrCndParam.type.First;
                }
                else
                {
                    _config.V1.T = SysSet.DcrCndParam.type.Last;
                }

                // Step IDs 1 and 3 tie the V1 and V3 record choices to the first and third steps
                // of the program built in RunThread.
                _config.V1.StepID = 1;

                if (rbV3Seq.Checked)
                {
                    _config.V3.T = SysSet.DcrCndParam.type.Nth;
                    _config.V3.N = uint.Parse(txtV3Seq.Text);
                }
                else if (rbV3FirstRecord.Checked)
                {
                    _config.V3.T = SysSet.DcrCndParam.type.First;
                }
                else
                {
                    _config.V3.T = SysSet.DcrCndParam.type.Last;
                }
                _config.V3.StepID = 3;
                _config.DV1 = Common.SystemUnit.ToBaseValueStr(txtDV1.Text, Unit.UnitIndex.VOLTAGE);
                _config.DV2 = Common.SystemUnit.ToBaseValueStr(txtDV2.Text, Unit.UnitIndex.VOLTAGE);
                _config.DV3 = Common.SystemUnit.ToBaseValueStr(txtDV3.Text, Unit.UnitIndex.VOLTAGE);
                _config.DV4 = Common.SystemUnit.ToBaseValueStr(txtDV4.Text, Unit.UnitIndex.VOLTAGE);
                _config.StrBackUp = txtBackUpPath.Text;

                _config.IsV1 = ckBoxV1.Checked;
                _config.IsV2 = ckBoxV2.Checked;
                _config.IsV3 = ckBoxV3.Checked;
                _config.IsV4 = ckBoxV4.Checked;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 判断夹具是否在线
        /// </summary>
        private bool IsFixDevOnLine(FixtureStatus fix)
        {
            // Each device ID is looked up as a byte. Any device that is missing or offline makes
            // the fixture count as offline, and a fixture with no device IDs counts as online.
            List<Device> listDev = new List<Device>();
            foreach (int nDevID in fix.ListDevID)
            {
                Device dev = _autoLine.Client.LookForDev(_autoLine.DeviceType, (byte)nDevID);
                listDev.Add(dev);
            }
            foreach (Device dev in listDev)
            {
                if (null == dev || !dev.IsOnline)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Start and Stop are always in opposite states; disabling also makes colCheck read-only,
        /// which keeps the context menu closed.
        /// </summary>
        private void SetEnable(bool bEnable)
        {
            btnStart.Enabled = bEnable;
            btnStop.Enabled = !bEnable;
            txtTime1.Enabled = bEnable;
            txtMultCap.Enabled = bEnable;
            txtCrate.Enabled = bEnable;
            txtTime2.Enabled = bEnable;
            txtTime3.Enabled = bEnable;
            panelValue1.Enabled = bEnable;
            panelValue3.Enabled = bEnable;

            txtDV1.Enabled = bEnable;
            txtDV2.Enabled = bEnable;
            txtDV3.Enabled = bEnable; txtDV4.Enabled = bEnable;
            colCheck.ReadOnly = !bEnable;
            ckBoxV1.Enabled = bEnable;
            ckBoxV2.Enabled = bEnable;
            ckBoxV3.Enabled = bEnable;
            ckBoxV4.Enabled = bEnable;
            txtBackUpPath.Enabled = bEnable;
        }

        private Thread _thread = null;
        private void RunThread()
        {
            // Collects each fixture that failed, with the channel remarks that failed on it, for
            // ShowResult.
            List<Tuple<FixtureStatus, List<string>>> listNGFix = new List<Tuple<FixtureStatus, List<string>>>();
            try
            {
                // The program sent to every channel is: rest for Time1, constant-current charge
                // for Time2 at _config.GetCurr(), rest for Time3, then stop. Each step records
                // every "1000" time units.
                _step = new Step();
                _step.Remark = "通道交叉点检测试";
                //创建工步1
                StepItem st1 = new StepItem();
                st1.StepTypee = StepType.type.Rest;
                st1.Limit.limitTime = _config.Time1;
                st1.Prt.recordTime = "1000";
                _step.ListStep.Add(st1);
                //创建工步2
                StepItem st2 = new StepItem();
                st2.StepTypee = StepType.type.CCChg;
                st2.Limit.limitTime = _config.Time2;
                st2.Limit.limitCurr = _config.GetCurr();
                st2.Prt.recordTime = "1000";
                _step.ListStep.Add(st2);
                //创建工步3
                StepItem st3 = new StepItem();
                st3.StepTypee = StepType.type.Rest;
                st3.Limit.limitTime = _config.Time3;
                st3.Prt.recordTime = "1000";
                _step.ListStep.Add(st3);

                StepItem st4 = new StepItem();
                st4.StepTypee = StepType.type.Stop;
                _step.ListStep.Add(st4);

                foreach (FixtureStatus fix in _listSelectedFix)
                {
                    // For a manual run, shows a warning for each selected fixture in NORMAL mode;
                    // the loop does not return or drop that fixture.
                    if (!bAutoCheck && fix.Modee == FixtureStatus.Mode.NORMAL)
                    {
                        MessageBox.Show("存在生产状态，不允许手动点检");
                    }
                }
                foreach (FixtureStatus fix in _listSelectedFix)
                {
                    // Marks the fixtures as under check before any channel starts; the finally
                    // block clears the mark whether the run ends normally, throws or is aborted.
                    fix.IsChlChecking = true;
                }
                foreach (FixtureStatus fix in _listSelectedFix)
                {
                    bool bResult = true;
                    List<string> listNGChl = new List<string>();
                    // Sends the CHLCHECK_INIT signal with value 1 for each fixture just before its
                    // channels are tested.
                    _autoLine.SendSignalToZWJ(fix, Device.PlcType.CHLCHECK_INIT, 1);
                    CheckSingleFix(fix, ref bResult, listNGChl);
                    if (!bResult)
                    {
                        listNGFix.Add(new Tuple<FixtureStatus, List<string>>(fix, listNGChl));
                    }
                }
                if (listNGFix.Count > 0)
                {
                    // ShowResult runs through Invoke and opens a modal window, so the worker waits
                    // here until the user closes it.
                    OnResult(listNGFix);
                }
                // Resets the per-channel selections after every run, so choices made for one run
                // do not carry into the next.
                SetStartChl();
                if (listNGFix.Count == 0 && bAutoCheck)
                {
                    IsClose = true;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
            finally
            {
                // Runs on success, error or abort, and re-enables the controls through RunFinish
                // on the UI thread.
                OnFinish();
                foreach (AutoLine.FixtureStatus fix in _listSelectedFix)
                {
                    fix.IsChlChecking = false;
                }
            }
        }
        private void CheckSingleFix(FixtureStatus fix, ref bool bResult, List<string> listNGChl)
        {
            //再次判断当前夹具对应设备是否在线
            if (!IsFixDevOnLine(fix))
            {
                // Devices are checked again because they may have gone offline since OnApply.
                AddLine(Common.Log.Leaver.Error, string.Format("夹具{0}对应设备离线", fix.FixtureID));
                bResult = false;
                return;
            }
            // GetChlConfig takes a zero-based fixture index, while DicStartChl below is keyed by
            // the one-based FixtureID.
            List<FixtureConfig> lstChlCfg = _autoLine.Config.GetChlConfig(fix.FixtureID - 1);
            if (null == lstChlCfg || lstChlCfg.Count < 1)
            {
                AddLine(Common.Log.Leaver.Error, string.Format("夹具{0}获取通道信息失败", fix.FixtureID));
                bResult = false;
                return;
            }
            List<Tuple<Channel, FixtureConfig>> listChlItem = new List<Tuple<Channel, FixtureConfig>>();
            Dictionary<int, bool> dicStart = DicStartChl[fix.FixtureID];
            // Starts a fresh export list for this fixture; SendResultToZWJ later reads only this
            // fixture's rows.
            listEeport = new List<ExportData>();
            //保存开始测试时间
            DateTime dtStart = DateTime.Now;
            // Filtering pass. A missing, running or offline channel is recorded as NG. A channel
            // deselected in DicStartChl is only logged and skipped, without counting as NG.
            foreach (FixtureConfig item in lstChlCfg)
            {
                Channel chl = _autoLine.LookForChl(fix.FixtureID, item, false);
                #region 筛选通道
                if (null == chl)
                {
                    AddLine(Common.Log.Leaver.Error, string.Format("夹具{0}通道{1}不存在", fix.FixtureID, item.Remark));
                    listNGChl.Add(item.Remark);
                    continue;
                }
                if (chl.IsRunning)
                {
                    AddLine(Common.Log.Leaver.Error, string.Format("夹具{0}通道{1}正在工作中", fix.FixtureID, item.Remark));
                    listNGChl.Add(item.Remark);
                    continue;
                }
                if (!chl.IsXwjOnline)
                {
                    AddLine(Common.Log.Leaver.Error, string.Format("夹具{0}通道{1}下位机离线", fix.FixtureID, item.Remark));
                    listNGChl.Add(item.Remark);
                    continue;
                }
                if (!DelNoStartChl(item.Remark, dicStart))
                {
                    AddLine(Common.Log.Leaver.Info, string.Format("夹具{0}通道{1}不进行点检测试", fix.FixtureID, item.Remark));
                    continue;
                }
                #endregion
                listChlItem.Add(new Tuple<Channel, FixtureConfig>(chl, item));
            }
            // Channels run one at a time: each is started, then the worker sleeps for the full
            // program time before polling, so the total time grows with the channel count.
            foreach (Tuple<Channel, FixtureConfig> item in listChlItem)
            {
                DateTime dtFileStart = DateTime.Now;
                List<Channel> listChl = new List<Channel> { item.Item1 };
                _autoLine.Client.SendStartStep(listChl, _step);
                // Thread.Sleep takes milliseconds, and the cast truncates any fraction of
                // GetAllStepTime.
                System.Threading.Thread.Sleep((int)_config.GetAllStepTime());
                LogFile.LogDebug(string.Format("夹具{0}通道{1}检查启动是否成功", fix.FixtureID, item.Item2.Remark));
                bool bStart = false;
                // Polls up to 100 times, 500 ms apart (about 50 s), for a start time in the
                // database that is no earlier than one second before the start command. If the
                // command was sent at 10.0 s, a recorded start of 9.5 s gives -0.5 > -1 and
                // counts, while 8.5 s gives -1.5 and does not.
                for (int i = 0; i < 100; i++)
                {
                    string strStartTime = Common.MySql.GetStartTime(item.Item1, 0);
                    DateTime dt;
                    if (!string.IsNullOrWhiteSpace(strStartTime)
                        && DateTime.TryParse(strStartTime, out dt))
                    {
                        if ((dt - dtFileStart).TotalSeconds > -1)
                        {
                            bStart = true;
                            break;
                        }
                    }
                    System.Threading.Thread.Sleep(500);
                }
                if (!bStart)
                {
                    AddLine(Common.Log.Leaver.Error, string.Format("夹具{0}通道{1}启动测试失败", fix.FixtureID, item.Item2.Remark));
                    bResult = false;
                    listNGChl.Add(item.Item2.Remark);
                    // A failed start only marks this channel NG and moves on to the next channel.
                    continue;
                }
                LogFile.LogDebug(string.Format("夹具{0}通道{1}检查数据是否上传完成", fix.FixtureID, item.Item2.Remark));
                bool bFinish = false;

                {
                    // Sends a flush request to the channel's device before waiting for its data
                    // upload to finish.
                    _autoLine.Client.SendFlushDf(item.Item1.DevType, item.Item1.DevID);
                }

                UInt32 nTestID = Common.MySql.GetCurrTestID(item.Item1);
                string s1 = string.Empty, s2 = string.Empty;
                bool bFlag = false;
                // Polls CheckFinish up to 100 times, 500 ms apart. On success it fills s2, which
                // is used below as the path of the channel's data file.
                for (int i = 0; i < 100; i++)
                {
                    if (AutoLine.AutoLine.CheckFinish(item.Item1, nTestID, item.Item2.Remark, fix.FixtureID.ToString(), ref s1, ref s2, ref bFlag, false))
                    {
                        bFinish = true;
                        break;
                    }
                    System.Threading.Thread.Sleep(500);
                }
                if (!bFinish)
                {
                    AddLine(Common.Log.Leaver.Error, string.Format("夹具{0}通道{1}数据未上传完", fix.FixtureID, item.Item2.Remark));
                    bResult = false;
                    listNGChl.Add(item.Item2.Remark);
                    // Unlike the other failures, this leaves the channel loop, so the remaining
                    // channels of this fixture are not tested. The export and result signal below
                    // still run.
                    break;
                }
                LogFile.LogDebug(string.Format("夹具{0}通道{1}计算结果", fix.FixtureID, item.Item2.Remark));
                // Voltages stay 0 when a record is not found. For example, if step 1 is missing,
                // V1Main and V1Aux are both 0, so |V1Main-V1Aux| is 0.
                double V1Main = 0;
                double V1Aux = 0;

                double V3Main = 0;
                double V3Aux = 0;
                ExportData export = new ExportData();
                SysSet.DcrCndParam paramStart1 = new SysSet.DcrCndParam();
                SysSet.DcrCndParam paramStart2 = new SysSet.DcrCndParam();
                SysSet.DcrCndParam paramStart3 = new SysSet.DcrCndParam();

                // Fixed export points: first record of step 1, last record of step 2 and first
                // record of step 3, matching the S1 start, S2 end and S3 start columns of the
                // sheet.
                GetExportPoit(ref paramStart1, ref paramStart2, ref paramStart3);

                using (Common.Ndc.NdcFile nf = new Common.Ndc.NdcFile())
                {

                    nf.FilePathMain = s2;
                    if (nf.OpenFile(true))
                    {
                        // After each seek the main voltage is read, then nf.Seek with first
                        // argument 1 at the current SeqID moves to the paired record, and the
                        // voltage read there is taken as the auxiliary value.
                        if (nf.SeekDCIR(_config.V1))
                        {
                            V1Main = nf.Volt(Common.Unit.UnitIndex.VOLTAGE);
                            nf.Seek(1, nf.SeqID(), 0, 0);
                            V1Aux = nf.Volt(Unit.UnitIndex.VOLTAGE);
                        }
                        if (nf.SeekDCIR(_config.V3))
                        {
                            V3Main = nf.Volt(Common.Unit.UnitIndex.VOLTAGE);
                            nf.Seek(1, nf.SeqID(), 0, 0);
                            V3Aux = nf.Volt(Unit.UnitIndex.VOLTAGE);
                        }

                        if (nf.SeekDCIR(paramStart1))
                        {
                            export.V1Main = nf.Volt(Common.Unit.UnitIndex.VOLTAGE).ToString();
                            nf.Seek(1, nf.SeqID(), 0, 0);
                            export.V1Aux = nf.Volt(Unit.UnitIndex.VOLTAGE).ToString();
                        }
                        if (nf.SeekDCIR(paramStart2))
                        {
                            export.V2Main = nf.Volt(Common.Unit.UnitIndex.VOLTAGE).ToString();
                            export.Curr2 = nf.Curr(Unit.UnitIndex.CURRENT).ToString();
                            nf.Seek(1, nf.SeqID(), 0, 0);
                            export.V2Aux = nf.Volt(Unit.UnitIndex.VOLTAGE).ToString();
                        }
                        if (nf.SeekDCIR(paramStart3))
                        {
                            export.V3Main = nf.Volt(Common.Unit.UnitIndex.VOLTAGE).ToString();
                            nf.Seek(1, nf.SeqID(), 0, 0);
                            export.V3Aux = nf.Volt(Unit.UnitIndex.VOLTAGE).ToString();
                        }
                        export.chlId = item.Item2.Remark;
                    }
                    else
                    {
                        AddLine(Common.Log.Leaver.Error, string.Format("夹具{0}通道{1}打开NDC文件失败", fix.FixtureID, item.Item2.Remark));
                        bResult = false;
                        listNGChl.Add(item.Item2.Remark);
                        // The using block still disposes the file before the loop moves on.
                        continue;
                    }
                }


                // Thresholds are converted to display voltage units, the same unit index the Volt
                // readings above were taken with.
                double dV1 = Common.SystemUnit.ToDisplayValue(_config.DV1, Unit.UnitIndex.VOLTAGE);
                double dV2 = Common.SystemUnit.ToDisplayValue(_config.DV2, Unit.UnitIndex.VOLTAGE);
                double dV3 = Common.SystemUnit.ToDisplayValue(_config.DV3, Unit.UnitIndex.VOLTAGE);
                double dV4 = Common.SystemUnit.ToDisplayValue(_config.DV4, Unit.UnitIndex.VOLTAGE);
                // The four conditions are checked in order and each runs only while the earlier
                // ones passed, so NGReason names the first failing one. A disabled condition
                // leaves flag unchanged.
                bool flag = true;
                if (_config.IsV1)
                {
                    if (Math.Abs(V1Main - V1Aux) < dV1)
                    {
                        flag = true;
                    }
                    else
                    {
                        flag = false;
                        export.NGReason = "|V1主-V1辅| < X 不在范围内";
                    }
                }
                if (flag)
                {
                    if (_config.IsV2)
                    {
                        // Outside V1MastSub the difference is signed. With V1Main 3200 and V3Main
                        // 3250 it is 50, which passes a threshold of 30; with the two values
                        // swapped it is -50 and fails. In V1MastSub either order gives 50.
                        double dDiffMain = V3Main - V1Main;
                        if (_autoLine.StartModee == StartMode.V1MastSub)
                        {
                            dDiffMain = Math.Abs(V1Main - V3Main);
                        }
                        if (dDiffMain > dV2)
                        {
                            flag = true;
                        }
                        else
                        {
                            export.NGReason = "V3主-V1主 > X 不在范围内";
                            flag = false;
                        }
                    }
                }
                if (flag)
                {
                    if (_config.IsV3)
                    {
                        if (Math.Abs(V3Main - V3Aux) < dV3)
                        {
                            flag = true;
                        }
                        else
                        {
                            export.NGReason = "|V3主-V3辅| < X 不在范围内";
                            flag = false;
                        }
                    }
                }
                if (flag)
                {
                    if (_config.IsV4)
                    {
                        // The auxiliary check follows the same signed or absolute rule as the main
                        // check above.
                        double dDiffAux = V3Aux - V1Aux;
                        if (_autoLine.StartModee == StartMode.V1MastSub)
                        {
                            dDiffAux = Math.Abs(V1Aux - V3Aux);
                        }
                        if (dDiffAux > dV4)
                        {
                            flag = true;
                        }
                        else
                        {
                            export.NGReason = "V3辅-V1辅 > X 不在范围内";
                            flag = false;
                        }
                    }
                }
                if (flag)
                {
                    AddLine(Common.Log.Leaver.Info, string.Format("夹具{0}通道{1}点检OK", fix.FixtureID, item.Item2.Remark));
                    export.result = "OK";
                }
                else
                {
                    AddLine(Common.Log.Leaver.Error, string.Format("夹具{0}通道{1}点检NG:V1主{2},V1辅{3},V3主{4},V3辅{5}", fix.FixtureID, item.Item2.Remark, V1Main, V1Aux, V3Main, V3Aux));
                    bResult = false;
                    listNGChl.Add(item.Item2.Remark);
                    export.result = "NG";
                }
                // Both OK and NG channels get a row; channels skipped earlier get none.
                listEeport.Add(export);
            }

            // 导出 当前测id数据
            ExportFixData(listEeport, dtStart, fix.FixtureID);
            // The extra NG marker is added after the export, so it is not written to the sheet. It
            // still makes SendResultToZWJ report failure, including failures recorded only in
            // listNGChl.
            if (!bResult || listNGChl.Count > 0)
            {
                listEeport.Add(new ExportData { result = "NG" });
            }
            //返回点检结果
            SendResultToZWJ(fix);
        }

        private void ExportFixData(List<ExportData> listExport, DateTime startTime, int FixID)
        {
            try
            {
                AddLine(Common.Log.Leaver.Info, string.Format("夹具{0}开始导出点检结果", FixID));
                // Creates the backup folder when it is missing; an empty or invalid path throws
                // and is reported through the catch below.
                if (!Directory.Exists(_config.StrBackUp))
                {
                    Directory.CreateDirectory(_config.StrBackUp);
                }
                _btsExcel = new BtsExcel();
                _workbook = _btsExcel.CreateWorkBook("BTS", "AggregateData", NPOI.SS.UserModel.HorizontalAlignment.Right);
                var _sheet = _btsExcel.CreateSheet(_workbook, "结果导出", 0, true);
                // Sets the widths of columns 1 to 10: nine at 10 and the last, the NG reason
                // column, at 30.
                int i = 1;
                _btsExcel.SetColIDWidth(_sheet, i++, 10);
                _btsExcel.SetColIDWidth(_sheet, i++, 10);
                _btsExcel.SetColIDWidth(_sheet, i++, 10);
                _btsExcel.SetColIDWidth(_sheet, i++, 10);
                _btsExcel.SetColIDWidth(_sheet, i++, 10);
                _btsExcel.SetColIDWidth(_sheet, i++, 10);
                _btsExcel.SetColIDWidth(_sheet, i++, 10);
                _btsExcel.SetColIDWidth(_sheet, i++, 10);
                _btsExcel.SetColIDWidth(_sheet, i++, 10);
                _btsExcel.SetColIDWidth(_sheet, i++, 30);//NG原因
                // The rows are written by ExportAllData when SaveExcel serialises the sheet data,
                // so the handler must be attached before saving.
                _sheet.GetCTWorksheet().sheetData.OnWriteSheet += ExportAllData;
                // The file name is the run start time in yyyyMMddHHmmss form, a dash and the
                // fixture ID, such as "...-3.xlsx" for fixture 3.
                string strFilePath = _config.StrBackUp + string.Format("\\{0}-{1}.xlsx", startTime.ToString("yyyyMMddHHmmss"), FixID);
                _btsExcel.SaveExcel(_workbook, strFilePath);
                AddLine(Common.Log.Leaver.Info, string.Format("夹具{0}点检结果导出完成", FixID));
            }
            catch (Exception ex)
            {
                AddLine(Common.Log.Leaver.Error, string.Format("导出数据错误{0}", ex.ToString()));

            }

        }

        private void ExportAllData(object sender, NPOI.OpenXmlFormats.Spreadsheet.CT_SheetData.EventWriteSheet e)
        {
            try
            {
                uint stTitle = _btsExcel.TitleStyle(_workbook);
                uint stNoraml = _btsExcel.DefaultStyle(_workbook);
                List<String> title = new List<string>();
                title.Add("通道号");
                title.Add("测试结果");
                title.Add("S1起始主电压(mV)");
                title.Add("S1起始辅助电压(mV)");
                title.Add("S2电流(mA)");
                title.Add("S2结束主电压(mV)");
                title.Add("S2结束辅助电压(mV)");
                title.Add("S3起始主电压(mV)");
                title.Add("S3起始辅助电压(mV)");
                title.Add("NG原因");

                // The title row goes in row 1 and data rows start at row 2. The rows are taken
                // from the field listEeport, in the same column order as the titles.
                _btsExcel.AddRow(e.stream, 1, title.Count, title.ToArray(), stTitle);

                int i = 1;
                foreach (ExportData info in listEeport)
                {
                    List<String> row = new List<string>();
                    row.Add(info.chlId);
                    row.Add(info.result);
                    row.Add(info.V1Main);
                    row.Add(info.V1Aux);
                    row.Add(info.Curr2);
                    row.Add(info.V2Main);
                    row.Add(info.V2Aux);
                    row.Add(info.V3Main);
                    row.Add(info.V3Aux);
                    row.Add(info.NGReason);
                    i++;
                    _btsExcel.AddRow(e.stream, i, row.Count, row.ToArray(), stNoraml);
                }
            }
            catch (Exception ex)
            {
                // Runs during SaveExcel on the worker thread, so this message box is shown from
                // that thread.
                MessageBox.Show(string.Format("ExportAllData() {0}", ex.ToString()), "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The parameters are passed by ref and each gets its step ID and record type; only StepID
        /// and T are set.
        /// </summary>
        private void GetExportPoit(ref SysSet.DcrCndParam startV1, ref SysSet.DcrCndParam startV2, ref SysSet.DcrCndParam startV3)
        {
            startV1.StepID = 1;
            startV1.T = SysSet.DcrCndParam.type.First;
            startV2.StepID = 2;
            startV2.T = SysSet.DcrCndParam.type.Last;
            startV3.StepID = 3;
            startV3.T = SysSet.DcrCndParam.type.First;
        }
        /// <summary>
        /// 删除不选中的通道
        /// </summary>
        /// <param name="strKey"></param>
        /// <param name="dicStart"></param>
        /// <returns></returns>
        private bool DelNoStartChl(string strKey, Dictionary<int, bool> dicStart)
        {
            // A remark that is not a number parses to 0, and since SetStartChl only creates keys
            // from 1 up, such a channel is skipped.
            int nID = 0;
            int.TryParse(strKey, out nID);
            if (dicStart.ContainsKey(nID) && dicStart[nID])
            {
                return true;
            }
            return false;
        }

        private void OnFinish()
        {
            try
            {
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    DelegateFinish d = new DelegateFinish(RunFinish);
                    // Invoke runs RunFinish on the UI thread and waits for it; when the form is
                    // gone nothing is re-enabled.
                    Invoke(d);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        private void RunFinish()
        {
            AddLine(Common.Log.Leaver.Info, "完成点检");
            SetEnable(true);
        }

        private void OnResult(List<Tuple<FixtureStatus, List<string>>> listNGFix)
        {
            try
            {
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    DelegateResult d = new DelegateResult(ShowResult);
                    Invoke(d, new object[] { listNGFix });
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        private void ShowResult(object objNGFix)
        {
            // Builds one paragraph per failing fixture, listing its failed channel remarks
            // separated by "、"; a fixture with no remark listed gets only the fixture line.
            SetEnable(true);
            List<Tuple<FixtureStatus, List<string>>> listNGFix = objNGFix as List<Tuple<FixtureStatus, List<string>>>;
            string strStatus = string.Empty;
            foreach (Tuple<FixtureStatus, List<string>> ngfix in listNGFix)
            {
                string strNGChl = string.Empty;
                foreach (string s in ngfix.Item2)
                {
                    strNGChl += s + "、";
                }
                strStatus += string.Format("夹具{0}中存在点检测试NG通道，", ngfix.Item1.FixtureID);
                if (!string.IsNullOrWhiteSpace(strNGChl))
                {
                    strStatus += string.Format("通道为第{0}通道,", strNGChl.Trim(new char[] { '、' }));
                }
                strStatus += "请核查\n";
            }
            // The tip window is modal, so the worker thread that invoked this stays blocked until
            // it is closed.
            ChlCheckTipWnd tipWnd = new ChlCheckTipWnd(_autoLine.Client, _autoLine.SysConfig) { Tip = strStatus };
            tipWnd.ShowDialog();
        }

        /// <summary>
        /// The row-number box is usable only while its "Nth record" option is chosen.
        /// </summary>
        private void rbV1Seq_CheckedChanged(object sender, EventArgs e)
        {
            txtV1Seq.Enabled = rbV1Seq.Checked;
        }

        private void rbV3Seq_CheckedChanged(object sender, EventArgs e)
        {
            txtV3Seq.Enabled = rbV3Seq.Checked;
        }

        private void dataGridViewFix_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Opens the per-channel selection for the double-clicked fixture. It gets the same
            // _config and DicStartChl objects, so changes it makes are seen by the next run; the
            // fixture ID is the row index plus one.
            ChlCheckStartSelect checkStart = new ChlCheckStartSelect()
            {
                _config = this._config,
                nFixID = dataGridViewFix.Rows[e.RowIndex].Index + 1,
                nChlCount = _autoLine.Config.TotalChlCountEachFix,
                DicStartChl = this.DicStartChl
            };
            checkStart.ShowDialog();
        }
        private void SendResultToZWJ(FixtureStatus fix)
        {
            // Waits 4000 ms before signalling the result.
            System.Threading.Thread.Sleep(4000);
            // The pass and fail values depend on the start mode: 1 and 2 by default, 0 and 1 for
            // V3MastSub or V3MastSub_Disch, and 2 and 3 for V3MastSub_V1MastSub_Mix.
            int nIndex = 1;
            int nNngIndex = 2;

            if (_autoLine.StartModee == StartMode.V3MastSub || _autoLine.StartModee == StartMode.V3MastSub_Disch)
            {
                nIndex = 0;
                nNngIndex = 1;
            }
            else if (_autoLine.StartModee == StartMode.V3MastSub_V1MastSub_Mix)
            {
                nIndex = 2;
                nNngIndex = 3;
            }

            // Any row with result "NG" sends the fail value once and returns; the pass value is
            // sent only when no row is NG, which includes the case of an empty list.
            foreach (ExportData data in listEeport)
            {
                if (data.result == "NG")
                {
                    _autoLine.SendSignalToZWJ(fix, Device.PlcType.CHLCHECK_FINISH, nNngIndex);
                    return;
                }
            }
            _autoLine.SendSignalToZWJ(fix, Device.PlcType.CHLCHECK_FINISH, nIndex);
        }
        /// <summary>
        /// One sheet row per tested channel. Every field starts as an empty string, so values that
        /// were never read export as empty cells.
        /// </summary>
        private class ExportData
        {
            public string chlId = string.Empty;
            public string result = string.Empty;
            public string V1Main = string.Empty;
            public string V1Aux = string.Empty;
            public string V2Main = string.Empty;
            public string Curr2 = string.Empty;
            public string V2Aux = string.Empty;
            public string V3Main = string.Empty;
            public string V3Aux = string.Empty;
            public string NGReason = string.Empty;

        }
        private void timeCloseWnd_Tick(object sender, EventArgs e)
        {
            // Closes the form only once the worker has set IsClose after a clean automatic run.
            if (IsClose)
            {
                this.Close();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Saving runs the full OnApply, so it also needs ticked fixtures that are online and
            // in an allowed state. It only updates _config in memory; writing to disk happens when
            // the form closes.
            if (OnApply())
            {
                AddLine(Common.Log.Leaver.Info, "参数保存完成");
            }
        }
    }
}
