/*
 * Lets an operator find locked channels in the automated line and see the lock reasons. On first
 * display the form fills default device-number bounds and a resource list from the line
 * configuration. The query button copies the filter controls into a controlVariable and starts a
 * background thread. That thread turns the filter into device IDs, then 1-based fixture indexes,
 * then per-channel lock records. It hands the records to the UI thread through ControlInvoke,
 * which rebuilds the grid. _listchlLockReason keeps the last result for the double-click handler,
 * and the fields filled on Shown are read by the query thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AutoLine;
using Common;
using CommonCtrl;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Network;
using static Common.Resource.Resource;
using static Common.DevLog;
using static Common.DevLogItem;
using static Common.FunctionalFormula.CrossThreadAccess;
using static Common.LogFile;
using static Common.MySqlHelper;
using static Common.SystemSet;
using static Common.ValueValidate;

namespace BTS.MiniCell352 {
    /// <summary>
    /// Callers must set AutoLinee, StartModee and Client before the form is shown. Shown and the
    /// query both dereference _autoLine, and GetChlLog reads _client.SvrIP.
    /// </summary>
    public class QueryLockWnd : Form {
        private AutoLine.AutoLine _autoLine;
        /// <summary>
        /// Decides whether the storage-lock option is visible and which fixture-to-resource mapping
        /// Querying uses for row labels.
        /// </summary>
        private StartMode _startMode = StartMode.BTS52;
        private Client _client;
        /// <summary>
        /// Maps each name shown in cmbResource to its DictDevResource device key. GetQueryAllDevID
        /// resolves the resource selection through it.
        /// </summary>
        private Dictionary<string, int> _dicResourcesRenameAndDevID;
        /// <summary>
        /// Last device ID of the line. It is computed only when txtMaxDevNo is empty in
        /// UpdateDevNoInfo, and GetQueryAllDevID uses it as the upper bound of a device-number
        /// range.
        /// </summary>
        private int _maxDevID;
        private List<chlLockReason> _listchlLockReason = new List<chlLockReason>();
        /// <summary>
        /// Most recent query thread, kept so btnBreakoffQuery can abort it while it is still alive.
        /// </summary>
        private Thread _ThreadQueryLockChl;

        private System.ComponentModel.IContainer components = null;
        private DataGridViewNF dataGridViewLock;
        private Button btnBreakoffQuery;
        private Button btnQuery;
        private GroupBox grbQueryCondition;
        private ComboBox cmbResource;
        private Label lblDevNo_middle;
        private LimitTextBox txtMaxDevNo;
        private LimitTextBox txtMinDevNo;
        private CheckBox ckbStorageLock;
        private CheckBox ckbManualLock;
        private CheckBox ckbMesLock;
        private RadioButton rbDevNo;
        private RadioButton rbResource;
        private LimitTextBox txtTier;
        private Label lblTier;
        private Panel pnlLockSelect;
        private CircularProgress circularPro;
        private DataGridViewTextBoxColumn colResourcelayerChl;
        private DataGridViewTextBoxColumn colDevUnitChl;
        private DataGridViewTextBoxColumn colLockType;
        private DataGridViewTextBoxColumn colReason;

        public QueryLockWnd() {
            InitializeComponent();
            this.Icon = ProgramImage.Icon;
        }

        /// <summary>
        /// When false, closing the form only hides it, so the same instance keeps its filters and
        /// last result for the next Show.
        /// </summary>
        public bool AllowDispose { get; set; }
        public AutoLine.AutoLine AutoLinee { get => _autoLine; set => _autoLine = value; }
        public StartMode StartModee { get => _startMode; set => _startMode = value; }
        public Client Client { get => _client; set => _client = value; }

        protected override void Dispose(bool disposing) {
            if(!AllowDispose) {
                this.Hide();
                return;
            }
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The storage-lock check box stays hidden unless IsLY3PtProj is true for the start mode.
        /// </summary>
        private void QueryLockWnd_Load(object sender, EventArgs e) {
            ckbStorageLock.Visible = false;
            if(IsLY3PtProj(_startMode)) {
                ckbStorageLock.Visible = true;
            }
        }

        /// <summary>
        /// Shown is raised only on the first display of a form instance. Because Dispose hides
        /// instead of disposing, the defaults and resource list are filled once per instance.
        /// </summary>
        private void QueryLockWnd_Shown(object sender, EventArgs e) {
            UpdateDevNoInfo();
            UpdateResourceInfo();
        }

        private void UpdateDevNoInfo() {
            // Only empty boxes receive defaults, so values already typed are kept.
            if(string.IsNullOrWhiteSpace(txtMinDevNo.Text)) {
                txtMinDevNo.Text = _autoLine.Config.StartDevID.ToString();
            }

            if(string.IsNullOrWhiteSpace(txtMaxDevNo.Text)) {
                // Inclusive last ID, e.g. StartDevID 1, PlcCount 4 and DevCountEachPlc 6 give 1 +
                // 24 - 1 = 24.
                _maxDevID = _autoLine.Config.StartDevID + _autoLine.Config.PlcCount * _autoLine.Config.DevCountEachPlc - 1;
                txtMaxDevNo.Text = _maxDevID.ToString();
            }
        }

        private void UpdateResourceInfo() {
            _dicResourcesRenameAndDevID = new Dictionary<string, int>();
            // The current selection is saved before the items are rebuilt and reapplied
            // afterwards.
            string str = cmbResource.Text;
            cmbResource.Items.Clear();
            // The leading empty item means "all resources" to GetQueryAllDevID.
            cmbResource.Items.Add("");
            foreach(KeyValuePair<int, string> item in _autoLine.Config.DictDevResource) {
                string name = string.Empty;
                // Only devices for which GetResource_AB_DevIdToDevID succeeds are listed. If a
                // name repeats, the dictionary keeps the last device key.
                if(_autoLine != null && _autoLine.GetResource_AB_DevIdToDevID(item.Key, ref name)) {
                    _dicResourcesRenameAndDevID[name] = item.Key;
                    cmbResource.Items.Add(name);
                }
            }
            cmbResource.Text = str;
        }

        private void btnBreakoffQuery_Click(object sender, EventArgs e) {
            if((_ThreadQueryLockChl != null) && _ThreadQueryLockChl.IsAlive) {
                _ThreadQueryLockChl.Abort();
            }
        }

        private void btnQuery_Click(object sender, EventArgs e) {
            try {
                circularPro.Visible = true;
                circularPro.IsRunning = true;

                // Control values are snapshotted here on the UI thread, so the worker thread reads
                // plain strings and flags instead of controls.
                controlVariable cv = new controlVariable();
                cv.cmbResource_Text = cmbResource.Text;
                cv.txtTier_Text = txtTier.Text;
                cv.txtMinDevNo_Text = txtMinDevNo.Text;
                cv.txtMaxDevNo_Text = txtMaxDevNo.Text;
                cv.rbResource_Checked = rbResource.Checked;
                cv.rbDevNo_Checked = rbDevNo.Checked;
                cv.ckbManualLock_Checked = ckbManualLock.Checked;
                cv.ckbMesLock_Checked = ckbMesLock.Checked;
                cv.ckbStorageLock_Checked = ckbStorageLock.Checked;
                _ThreadQueryLockChl = new Thread(new ParameterizedThreadStart(Querying));
                // A background thread does not keep the process alive once the main window closes.
                _ThreadQueryLockChl.IsBackground = true;
                _ThreadQueryLockChl.Start(cv);
            } catch(Exception ex) {
                LogErr(ex.ToString());
                MessageBox.Show(ex.Message);

                circularPro.Visible = false;
                circularPro.IsRunning = false;
            }
        }

        /// <summary>
        /// 查询通道状态线程
        /// </summary>
        /// <param name="obj"></param>
        private void Querying(object obj) {
            try {
                #region argumentIsInvalid

                // On a bad argument the method returns early, and the finally block still hides
                // the spinner.
                controlVariable cv = obj as controlVariable;
                if(cv == null) {
                    return;
                }

                #endregion

                List<int> listDevID;
                // Each step shows its own message and returns false on bad input, and the grid is
                // then left as it was.
                if(!GetQueryAllDevID(cv, out listDevID)) {
                    return;
                }

                List<int> listFixID;
                if(!GetQueryAllFixID(cv, listDevID, out listFixID)) {
                    return;
                }

                // The result is stored in the field on the UI thread. The double-click handler maps
                // grid rows to this list by position, so the rows are added in list order.
                if(!LockQuery(cv, listFixID, out List<chlLockReason> listchlLockReason)) {
                    return;
                }

                #region 跨线程更新UI

                Action action = () => {
                    _listchlLockReason = listchlLockReason;
                    dataGridViewLock.Rows.Clear();
                    string Resource = null;
                    byte DevId = 0;
                    int tier = 0;
                    foreach(chlLockReason chl in _listchlLockReason) {
                        string DevResource = "";
                        if(IsLY3PtProj(_startMode)) {
                            // FixID is 1-based while the mapping takes a 0-based fixture index.
                            // The label is resource(device)_tier_channel.
                            _autoLine.Get3PTResourceDevIDFloorBynFixIndex(chl.FixID - 1, out Resource, out DevId, out tier);
                            DevResource = string.Format("{0}({1})_{2}_{3}", Resource, DevId, tier, chl.ChlID);
                        } else {
                            _autoLine.GetN2ResourceDevIDFloorBynFixIndex(chl.FixID - 1, out Resource, out DevId, out tier);
                            // Example: resource "R", DevId 3, tier 2 and channel "5" give
                            // "R-A(3)_2_5". An even DevId gives B instead of A.
                            DevResource = string.Format("{0}-{1}({2})_{3}_{4}", Resource, (DevId % 2 == 0) ? "B" : "A", DevId, tier, chl.ChlID);
                        }

                        int index = dataGridViewLock.Rows.Add();
                        dataGridViewLock.Rows[index].Cells[colResourcelayerChl.Index].Value = DevResource;
                        dataGridViewLock.Rows[index].Cells[colDevUnitChl.Index].Value = chl.DevUnitChl;
                        dataGridViewLock.Rows[index].Cells[colLockType.Index].Value = chl.LockType;
                        dataGridViewLock.Rows[index].Cells[colReason.Index].Value = chl.LockReason;
                        dataGridViewLock.Rows[index].Cells[colReason.Index].ToolTipText = chl.allLockReason;
                    }
                };
                // ControlInvoke runs the grid rebuild on the UI thread that owns the controls.
                ControlInvoke(this, action);
                #endregion
            } catch(Exception ex) {
                LogErr(ex.ToString());
            } finally {
                // Runs on success, early return or exception, so the spinner is always stopped
                // once a thread has run.
                ControlInvoke(this, () => {
                    circularPro.Visible = false;
                    circularPro.IsRunning = false;
                });
            }
        }

        /// <summary>
        /// 得到所有设备ID
        /// </summary>
        /// <param name="listDevID"></param>
        /// <returns></returns>
        private bool GetQueryAllDevID(controlVariable cv, out List<int> listDevID) {
            listDevID = new List<int>();
            try {
                if(cv.rbResource_Checked) {
                    string DevResource = cv.cmbResource_Text;
                    if(string.IsNullOrWhiteSpace(DevResource)) {
                        listDevID = _dicResourcesRenameAndDevID.Select(f => f.Value).ToList();
                    } else {
                        // The dictionary indexer throws KeyNotFoundException for a name that is
                        // not present. The catch below reports it and returns false.
                        listDevID.Add(_dicResourcesRenameAndDevID[DevResource]);
                    }
                } else {
                    #region 根据设备号查询
                    if(string.IsNullOrWhiteSpace(cv.txtMinDevNo_Text)
                        || string.IsNullOrWhiteSpace(cv.txtMaxDevNo_Text)) {
                        MessageBox.Show("设备号文本框不能为空", "错误",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    // int.Parse throws on text that is not an integer, which ends in the same
                    // catch.
                    int MinDevNo = int.Parse(cv.txtMinDevNo_Text);
                    int MaxDevNo = int.Parse(cv.txtMaxDevNo_Text);
                    if(MinDevNo > MaxDevNo) {
                        MessageBox.Show("第一个文本框(起始设备号)值不能大于第二个文本框(结束设备号)的值", "错误",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    // The range is checked against _maxDevID computed in UpdateDevNoInfo.
                    if(MaxDevNo > _maxDevID) {
                        MessageBox.Show($"第二个文本框(结束设备号)的值超过最大设备数:{_maxDevID}", "错误",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    for(int devID = MinDevNo; devID <= MaxDevNo; ++devID) {
                        listDevID.Add(devID);
                    }
                    #endregion
                }
                return true;
            } catch(Exception ex) {
                LogErr(ex.ToString());
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 得到所有夹具ID
        /// </summary>
        /// <param name="listDevID"></param>
        /// <param name="listFixID"></param>
        /// <returns></returns>
        private bool GetQueryAllFixID(controlVariable cv, List<int> listDevID, out List<int> listFixID) {
            listFixID = new List<int>();
            int FixCountEachDev = _autoLine.Config.FixCountEachDev;
            // -1 stands for "no tier given" and selects every position of each device.
            int tier = -1;
            if(!string.IsNullOrWhiteSpace(cv.txtTier_Text)) {
                int.TryParse(cv.txtTier_Text, out tier);
            }
            if(tier > FixCountEachDev) {
                MessageBox.Show($"层号超过最大层数:{FixCountEachDev}", "错误",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if(tier == -1) {
                foreach(int devID in listDevID) {
                    for(int fixID = 0; fixID < FixCountEachDev; fixID++) {
                        // In 3Pt projects, even device IDs have no last position (0-based
                        // FixCountEachDev - 1), so that position is skipped.
                        if(IsLY3PtProj(_startMode) && (devID % 2 == 0) && (fixID >= FixCountEachDev - 1)) {
                            continue;
                        }

                        int fixIndex = (devID - 1) * FixCountEachDev + fixID + 1;
                        // Indexes past ListFixStatus.Count are dropped, which keeps
                        // ListFixStatus[fixID - 1] in LockQuery within range.
                        if(fixIndex <= _autoLine.ListFixStatus.Count) {
                            listFixID.Add(fixIndex);
                        }
                    }
                }
            } else {
                foreach(int devID in listDevID) {
                    // After the check above, this is tier == FixCountEachDev, the position even
                    // 3Pt devices lack.
                    if(IsLY3PtProj(_startMode) && (devID % 2 == 0) && (tier >= FixCountEachDev)) {
                        continue;
                    }

                    int fixIndex = (devID - 1) * FixCountEachDev + tier;
                    if(fixIndex <= _autoLine.ListFixStatus.Count) {
                        listFixID.Add(fixIndex);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 查询锁定
        /// </summary>
        /// <param name="listFixID"></param>
        /// <returns></returns>
        private bool LockQuery(controlVariable cv, List<int> listFixID, out List<chlLockReason> listchlLockReason) {
            listchlLockReason = new List<chlLockReason>();
            List<int> listfixStorageLockID = new List<int>();
            //获得库位锁定的夹具号
            if(cv.ckbStorageLock_Checked) {
                foreach(int fixid in listFixID) {
                    FixtureStatus fix = _autoLine.ListFixStatus[fixid - 1];
                    if(fix.StorageLockStatus != AutoLine.AutoLine.eLockStatus.NoLock) {
                        listfixStorageLockID.Add(fix.FixtureID);
                    }
                }
            }

            // The refresh runs for every fixture before the channel loop reads item.mesLocked.
            // Non-3Pt lines pass a new FixtureStatus carrying only FixtureID and a throwaway list.
            if(cv.ckbMesLock_Checked) {
                foreach(int fixid in listFixID) {
                    if(IsLY3PtProj(_startMode)) {
                        FixtureStatus fix = _autoLine.ListFixStatus[fixid - 1];
                        AutoLinee.GetChannelLockStateFromFTS(fix, false);
                    } else {
                        FixtureStatus fix = new FixtureStatus();
                        fix.FixtureID = fixid;
                        var NulllistCanTestID = new List<int>();
                        AutoLinee.GetChannelStatus(fix, ref NulllistCanTestID);
                    }
                }
            }

            foreach(int fixID in listFixID) {
                FixtureStatus fix = _autoLine.ListFixStatus[fixID - 1];

                //如果夹具锁定，添加一条记录
                if(cv.ckbStorageLock_Checked && listfixStorageLockID.Contains(fixID)) {
                    var chlinfor = new chlLockReason();
                    chlinfor.FixID = fixID;
                    chlinfor.ChlID = "*";
                    chlinfor.bStorageLock = true;
                    chlinfor.strStorageLock = fix.StorageLockReason;
                    listchlLockReason.Add(chlinfor);
                }

                // One candidate per configured channel of the fixture. Channels that LookForChl
                // cannot find are skipped.
                foreach(FixtureConfig fixconfig in _autoLine.Config.GetChlConfig(fixID - 1)) {
                    var item = _autoLine.LookForChl(fixID, fixconfig, false);
                    if(item != null) {
                        var chlinfor = new chlLockReason();
                        chlinfor.FixID = fixID;
                        // Channel numbers are shown 1-based.
                        chlinfor.ChlID = (fixconfig.Index + 1).ToString();
                        chlinfor.DevUnitChl = item.ToString();

                        bool needIfLocks = false;
                        if(cv.ckbManualLock_Checked) {
                            if(item.Locked) {
                                needIfLocks = true;
                                chlinfor.bManualLock = true;
                                chlinfor.strManualLockReason = item.ChlLockReason;
                            }
                        }

                        if(cv.ckbMesLock_Checked) {
                            if(item.mesLocked) {
                                needIfLocks = true;
                                chlinfor.bMesLock = true;
                                GetChlLog(item, out string strLastErrLog, out string strAllLog);
                                chlinfor.strLastErrLog = strLastErrLog;
                                chlinfor.strAllLog = strAllLog;
                            }
                        }

                        // Storage information is attached to the channel record, but it does not
                        // set needIfLocks by itself.
                        if(cv.ckbStorageLock_Checked && listfixStorageLockID.Contains(fixID)) {
                            chlinfor.bStorageLock = true;
                            chlinfor.strStorageLock = fix.StorageLockReason;
                        }

                        if(needIfLocks) {
                            listchlLockReason.Add(chlinfor);
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Reads this channel's log_mid rows in ascending seq_id order through Execute on a
        /// delegate and waits up to 5000 ms. On timeout both outputs stay empty strings.
        /// </summary>
        private void GetChlLog(Common.Channel chl, out string strLastErrLog, out string strAllLog) {
            strLastErrLog = "";
            strAllLog = "";
            string sql = "SELECT * FROM log_mid WHERE ";
            sql += $" dev_uid = {Common.ValueValidate.MakeDevUid((byte)DevType.M0352, chl.DevID)} ";
            sql += $" AND unit_id = {chl.UnitID} AND chl_id= {chl.ChlID} ";

            sql += $" order by seq_id ASC;";

            Func<string, string, DataView> f = (strip, strsql) => {
                return Execute(strip, strsql);
            };

            IAsyncResult iar = f.BeginInvoke(_client.SvrIP, sql, null, null);
            if(iar.AsyncWaitHandle.WaitOne(5000)) {
                DataView dv = f.EndInvoke(iar);

                List<Tuple<LogLeaver, string>> list = new List<Tuple<LogLeaver, string>>();
                for(int row = 0; row < dv.Count; ++row) {
                    LogLeaver leaver = LogLeaver.pass;
                    string strresulttype = string.Empty;

                    // The log ID that selects the message template is read from the test_ir
                    // column.
                    uint logID = Sql.ParseUInt32(dv, row, "test_ir");
                    ulong charge_capacity = Sql.ParseUInt64(dv, row, "test_engchg");
                    ulong discharge_capacity = Sql.ParseUInt64(dv, row, "test_engdchg");
                    int vol = Sql.ParseInt32(dv, row, "test_vol");
                    // The test_cur value is divided by 10 before being passed to the message text.
                    int tempT = Sql.ParseInt32(dv, row, "test_cur");

                    // For device types from M0355 up, messages come from DicLogsPlus and the level
                    // stays pass. Such rows never set strLastErrLog.
                    if(_autoLine.DeviceType >= DevType.M0355) {
                        if(DevLog.GetInstance().DicLogsPlus.ContainsKey(logID)) {
                            strresulttype = DevLog.GetInstance().DicLogsPlus[logID].Text(logID, LangType);
                        } else {
                            strresulttype = $"{undefineLog}：{logID}";
                        }
                    }
                    else if(DevLog.GetInstance().DicLogs.ContainsKey(logID)) {
                        leaver = DevLog.GetInstance().DicLogs[logID].LogLeaverr;
                        strresulttype = DevLog.GetInstance().DicLogs[logID].Text(logID, LangType, charge_capacity, discharge_capacity, vol, tempT / 10.0);
                    }
                    else {
                        leaver = LogLeaver.warning;
                        // IDs missing from DicLogs are rated warning and shown in hex.
                        strresulttype = $"{undefineLog}：0x{logID:X}";
                    }
                    list.Add(new Tuple<LogLeaver, string>(leaver, strresulttype));
                }
                // Because rows are in ascending order, strLastErrLog ends as the latest row at
                // warning or above. strAllLog holds every row, each followed by CRLF.
                foreach(var item in list) {
                    if(item.Item1 >= LogLeaver.warning) {
                        strLastErrLog = item.Item2;
                    }
                    strAllLog += item.Item2 + "\r\n";
                }
            }
        }

        /// <summary>
        /// Grid rows match _listchlLockReason by position. Header clicks (index -1) and rows beyond
        /// the list are ignored.
        /// </summary>
        private void dataGridViewLock_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e) {
            try {
                if((e.RowIndex < 0) || (e.ColumnIndex < 0)) {
                    return;
                }
                if(e.RowIndex >= _listchlLockReason.Count) {
                    return;
                }
                MessageBox.Show(_listchlLockReason[e.RowIndex].allLockReason);
            } catch(Exception ex) {
                LogErr(ex.ToString());
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Builds the layout and wires Load, Shown, both button clicks and the grid double-click.
        /// MES lock and resource mode start checked, the number boxes accept integers from 1,
        /// cmbResource is a drop-down list and the spinner starts hidden.
        /// </summary>
        private void InitializeComponent() {
            this.dataGridViewLock = new DataGridViewNF();
            this.btnBreakoffQuery = new Button();
            this.btnQuery = new Button();
            this.grbQueryCondition = new GroupBox();
            this.pnlLockSelect = new Panel();
            this.ckbManualLock = new CheckBox();
            this.ckbStorageLock = new CheckBox();
            this.ckbMesLock = new CheckBox();
            this.rbDevNo = new RadioButton();
            this.rbResource = new RadioButton();
            this.txtTier = new LimitTextBox();
            this.lblTier = new Label();
            this.lblDevNo_middle = new Label();
            this.txtMaxDevNo = new LimitTextBox();
            this.txtMinDevNo = new LimitTextBox();
            this.cmbResource = new ComboBox();
            this.circularPro = new CircularProgress();
            this.colResourcelayerChl = new DataGridViewTextBoxColumn();
            this.colDevUnitChl = new DataGridViewTextBoxColumn();
            this.colLockType = new DataGridViewTextBoxColumn();
            this.colReason = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLock)).BeginInit();
            this.grbQueryCondition.SuspendLayout();
            this.pnlLockSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewLock
            // 
            this.dataGridViewLock.AllowUserToResizeRows = false;
            this.dataGridViewLock.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewLock.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewLock.Columns.AddRange(new DataGridViewColumn[] {
                this.colResourcelayerChl,
                this.colDevUnitChl,
                this.colLockType,
                this.colReason});
            this.dataGridViewLock.Location = new Point(12, 132);
            this.dataGridViewLock.Name = "dataGridViewLock";
            this.dataGridViewLock.RowHeadersVisible = false;
            this.dataGridViewLock.RowTemplate.Height = 23;
            this.dataGridViewLock.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewLock.Size = new Size(749, 269);
            this.dataGridViewLock.TabIndex = 6;
            this.dataGridViewLock.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.dataGridViewLock_CellMouseDoubleClick);
            // 
            // btnBreakoffQuery
            // 
            this.btnBreakoffQuery.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnBreakoffQuery.Location = new Point(666, 80);
            this.btnBreakoffQuery.Name = "btnBreakoffQuery";
            this.btnBreakoffQuery.Size = new Size(75, 23);
            this.btnBreakoffQuery.TabIndex = 13;
            this.btnBreakoffQuery.Text = "中断查询";
            this.btnBreakoffQuery.UseVisualStyleBackColor = true;
            this.btnBreakoffQuery.Click += new EventHandler(this.btnBreakoffQuery_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnQuery.Location = new Point(585, 80);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new Size(75, 23);
            this.btnQuery.TabIndex = 12;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
            // 
            // grbQueryCondition
            // 
            this.grbQueryCondition.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.grbQueryCondition.Controls.Add(this.pnlLockSelect);
            this.grbQueryCondition.Controls.Add(this.rbDevNo);
            this.grbQueryCondition.Controls.Add(this.rbResource);
            this.grbQueryCondition.Controls.Add(this.txtTier);
            this.grbQueryCondition.Controls.Add(this.lblTier);
            this.grbQueryCondition.Controls.Add(this.lblDevNo_middle);
            this.grbQueryCondition.Controls.Add(this.txtMaxDevNo);
            this.grbQueryCondition.Controls.Add(this.txtMinDevNo);
            this.grbQueryCondition.Controls.Add(this.cmbResource);
            this.grbQueryCondition.Controls.Add(this.btnQuery);
            this.grbQueryCondition.Controls.Add(this.btnBreakoffQuery);
            this.grbQueryCondition.Location = new Point(12, 12);
            this.grbQueryCondition.Name = "grbQueryCondition";
            this.grbQueryCondition.Size = new Size(749, 114);
            this.grbQueryCondition.TabIndex = 16;
            this.grbQueryCondition.TabStop = false;
            this.grbQueryCondition.Text = "查询条件";
            // 
            // pnlLockSelect
            // 
            this.pnlLockSelect.BorderStyle = BorderStyle.Fixed3D;
            this.pnlLockSelect.Controls.Add(this.ckbManualLock);
            this.pnlLockSelect.Controls.Add(this.ckbStorageLock);
            this.pnlLockSelect.Controls.Add(this.ckbMesLock);
            this.pnlLockSelect.Location = new Point(14, 68);
            this.pnlLockSelect.Name = "pnlLockSelect";
            this.pnlLockSelect.Size = new Size(386, 38);
            this.pnlLockSelect.TabIndex = 31;
            // 
            // ckbManualLock
            // 
            this.ckbManualLock.AutoSize = true;
            this.ckbManualLock.Location = new Point(3, 10);
            this.ckbManualLock.Name = "ckbManualLock";
            this.ckbManualLock.Size = new Size(72, 16);
            this.ckbManualLock.TabIndex = 30;
            this.ckbManualLock.Text = "手动锁定";
            this.ckbManualLock.UseVisualStyleBackColor = true;
            // 
            // ckbStorageLock
            // 
            this.ckbStorageLock.AutoSize = true;
            this.ckbStorageLock.Location = new Point(153, 10);
            this.ckbStorageLock.Name = "ckbStorageLock";
            this.ckbStorageLock.Size = new Size(72, 16);
            this.ckbStorageLock.TabIndex = 30;
            this.ckbStorageLock.Text = "库位锁定";
            this.ckbStorageLock.UseVisualStyleBackColor = true;
            // 
            // ckbMesLock
            // 
            this.ckbMesLock.AutoSize = true;
            this.ckbMesLock.Checked = true;
            this.ckbMesLock.CheckState = CheckState.Checked;
            this.ckbMesLock.Location = new Point(81, 10);
            this.ckbMesLock.Name = "ckbMesLock";
            this.ckbMesLock.Size = new Size(66, 16);
            this.ckbMesLock.TabIndex = 30;
            this.ckbMesLock.Text = "mes锁定";
            this.ckbMesLock.UseVisualStyleBackColor = true;
            // 
            // rbDevNo
            // 
            this.rbDevNo.AutoSize = true;
            this.rbDevNo.Location = new Point(14, 45);
            this.rbDevNo.Name = "rbDevNo";
            this.rbDevNo.Size = new Size(59, 16);
            this.rbDevNo.TabIndex = 29;
            this.rbDevNo.Text = "设备号";
            this.rbDevNo.UseVisualStyleBackColor = true;
            // 
            // rbResource
            // 
            this.rbResource.AutoSize = true;
            this.rbResource.Checked = true;
            this.rbResource.Location = new Point(14, 19);
            this.rbResource.Name = "rbResource";
            this.rbResource.Size = new Size(59, 16);
            this.rbResource.TabIndex = 28;
            this.rbResource.TabStop = true;
            this.rbResource.Text = "资源号";
            this.rbResource.UseVisualStyleBackColor = true;
            // 
            // txtTier
            // 
            this.txtTier.Location = new Point(345, 16);
            this.txtTier.Min = 1D;
            this.txtTier.Name = "txtTier";
            this.txtTier.Size = new Size(58, 21);
            this.txtTier.TabIndex = 27;
            this.txtTier.TextInputType = LimitTextBox.InputType.Integer;
            // 
            // lblTier
            // 
            this.lblTier.AutoSize = true;
            this.lblTier.Location = new Point(296, 21);
            this.lblTier.Name = "lblTier";
            this.lblTier.Size = new Size(41, 12);
            this.lblTier.TabIndex = 26;
            this.lblTier.Text = "单层号";
            // 
            // lblDevNo_middle
            // 
            this.lblDevNo_middle.AutoSize = true;
            this.lblDevNo_middle.Location = new Point(174, 47);
            this.lblDevNo_middle.Name = "lblDevNo_middle";
            this.lblDevNo_middle.Size = new Size(11, 12);
            this.lblDevNo_middle.TabIndex = 25;
            this.lblDevNo_middle.Text = "-";
            // 
            // txtMaxDevNo
            // 
            this.txtMaxDevNo.Location = new Point(188, 41);
            this.txtMaxDevNo.Min = 1D;
            this.txtMaxDevNo.Name = "txtMaxDevNo";
            this.txtMaxDevNo.Size = new Size(79, 21);
            this.txtMaxDevNo.TabIndex = 24;
            this.txtMaxDevNo.TextInputType = LimitTextBox.InputType.Integer;
            // 
            // txtMinDevNo
            // 
            this.txtMinDevNo.Location = new Point(89, 41);
            this.txtMinDevNo.Min = 1D;
            this.txtMinDevNo.Name = "txtMinDevNo";
            this.txtMinDevNo.Size = new Size(79, 21);
            this.txtMinDevNo.TabIndex = 23;
            this.txtMinDevNo.TextInputType = LimitTextBox.InputType.Integer;
            // 
            // cmbResource
            // 
            this.cmbResource.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbResource.FormattingEnabled = true;
            this.cmbResource.Location = new Point(89, 15);
            this.cmbResource.Name = "cmbResource";
            this.cmbResource.Size = new Size(178, 20);
            this.cmbResource.TabIndex = 16;
            // 
            // circularPro
            // 
            this.circularPro.Anchor = AnchorStyles.None;
            this.circularPro.BackColor = SystemColors.Control;
            this.circularPro.BackgroundStyle.CornerType = eCornerType.Square;
            this.circularPro.Location = new Point(310, 225);
            this.circularPro.Name = "circularPro";
            this.circularPro.ProgressBarType = eCircularProgressType.Dot;
            this.circularPro.ProgressColor = Color.SpringGreen;
            this.circularPro.Size = new Size(127, 127);
            this.circularPro.Style = eDotNetBarStyle.OfficeXP;
            this.circularPro.TabIndex = 17;
            this.circularPro.Visible = false;
            // 
            // colResourcelayerChl
            // 
            this.colResourcelayerChl.HeaderText = "资源号_层号_通道号";
            this.colResourcelayerChl.Name = "colResourcelayerChl";
            this.colResourcelayerChl.ReadOnly = true;
            this.colResourcelayerChl.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colResourcelayerChl.Width = 200;
            // 
            // colDevUnitChl
            // 
            this.colDevUnitChl.HeaderText = "设备_单元_通道";
            this.colDevUnitChl.Name = "colDevUnitChl";
            this.colDevUnitChl.ReadOnly = true;
            this.colDevUnitChl.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colLockType
            // 
            this.colLockType.HeaderText = "锁定类型";
            this.colLockType.Name = "colLockType";
            this.colLockType.ReadOnly = true;
            this.colLockType.Resizable = DataGridViewTriState.True;
            this.colLockType.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colLockType.Width = 150;
            // 
            // colReason
            // 
            this.colReason.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colReason.HeaderText = "原因";
            this.colReason.Name = "colReason";
            this.colReason.ReadOnly = true;
            this.colReason.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // QueryLockWnd
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(773, 413);
            this.Controls.Add(this.circularPro);
            this.Controls.Add(this.grbQueryCondition);
            this.Controls.Add(this.dataGridViewLock);
            this.Name = "QueryLockWnd";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "查询通道锁定";
            this.Load += new EventHandler(this.QueryLockWnd_Load);
            this.Shown += new EventHandler(this.QueryLockWnd_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLock)).EndInit();
            this.grbQueryCondition.ResumeLayout(false);
            this.grbQueryCondition.PerformLayout();
            this.pnlLockSelect.ResumeLayout(false);
            this.pnlLockSelect.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
