/*
 * Runs batch operations on a list of devices shown in a grid: direct upgrade, smooth upgrade, data
 * backup, data recovery, or a 2X-to-3X move, chosen by Typee. btnUpdate_Click is the entry point.
 * It first refuses devices whose last record time arrived within 60 seconds and upgrade files the
 * client cannot accept, then hands off to one Start* method. Each Start* method checks the server
 * connection and the row selection, then either loads the file on a background thread or hands the
 * rows to NextZwj or InitUpgradeClient. Loading branches on UpgradeFile4SVer: a plain bin is read
 * whole, with a version word at byte 512, while a 4S package is unpacked into a fresh folder under
 * "Liunx" and read from fixed sub-paths. A background thread polls the client every 2 seconds, and
 * closing is refused or turned into hiding depending on run state and Typee.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Common;
using System.IO;
using System.Threading;
using System.Timers;
using System.Net.Sockets;
using Network;
using CommonCtrl;
using Common.Resource;
using CommonMySql;

namespace Upgrade
{
    public partial class ZwjUpdateAll : Form
    {
        /// <summary>
        /// Device IDs given to the constructor; the caller's list reference is stored as is, so
        /// later changes by the caller show here too.
        /// </summary>
        List<ushort> _listDevID = new List<ushort>();
        public List<ushort> ListDevID
        {
            get { return _listDevID; }
        }
        
        /// <summary>
        /// Device type passed to the constructor, kept for InitDevList and later steps.
        /// </summary>
        Common.DevType.type _currDevType;
        /// <summary>
        /// When true, FormClosing logs the "cannot close before finish" text instead of showing it,
        /// and the close then goes ahead.
        /// </summary>
        bool _noMessageBox = false;
        public bool NoMessageBox
        {
            get { return _noMessageBox; }
            set { _noMessageBox = value; }
        }
        /// <summary>
        /// Start methods return at once while this is true; FormClosing reads it together with
        /// _isUpdateFinished and IsFinish() to decide whether closing must be blocked.
        /// </summary>
        bool _isRunningUpdate = false;
        bool _isUpdateFinished = false;
        //升级文件
        byte[] _zwjBuf;
        /// <summary>
        /// Load_UpgradeFile returns early when this buffer is non-empty, so a buffer assigned from
        /// outside is used as is and no file is read.
        /// </summary>
        public byte[] ZwjBuf
        {
            get { return _zwjBuf; }
            set { _zwjBuf = value; }
        }

        /// <summary>
        /// Filled from release/cross_update/u-boot.bin when a 4S package is loaded.
        /// </summary>
        byte[] _bootBuf;
        public byte[] BootBuf
        {
            get { return _bootBuf; }
            set { _bootBuf = value; }
        }

        /// <summary>
        /// The 32-bit value decoded at byte offset 512 of a bin file; Load_BinFile maps it to
        /// _newDevType.
        /// </summary>
        uint _ZwjBinVer;
        public uint ZwjBinVer
        {
            get { return _ZwjBinVer; }
            set { _ZwjBinVer = value; }
        }
        /// <summary>
        /// Target device type, set by Load_BinFile, Load_4S_2XFile, or StartSmooth3X (always
        /// ZWJ_4S_3X there).
        /// </summary>
        Common.DevType.type _newDevType;
        //升级后的设备的类型
        public Common.DevType.type NewDevType
        {
            get { return _newDevType; }
            set { _newDevType = value; }
        }

        /// <summary>
        /// First line of release/checkv.img from a 4S package; it stays empty, or keeps its last
        /// value, when that file is missing.
        /// </summary>
        string _Zwj4SBinVer = string.Empty;
        public string Zwj4SBinVer
        {
            get { return _Zwj4SBinVer; }
            set { _Zwj4SBinVer = value; }
        }

        //服务器IP。中位机IP列表在DataGridView中
        public string SvrIP
        {
            // Backed directly by the text box, so reading it returns whatever the user has typed.
            get { return txtSvrIP.Text; }
            set { txtSvrIP.Text = value; }
        }

        string _user = string.Empty;
        public string User
        {
            get { return _user; }
            set { _user = value; }
        }

        //客户端连接服务器
        Client _client;

        /// <summary>
        /// Exposed read-only; nothing in this form's shown methods assigns it.
        /// </summary>
        bool _isFailed = false;
        public bool IsFailed
        {
            get { return _isFailed; }
        }

        int _fixID;
        public int FixID
        {
            get { return _fixID; }
            set { _fixID = value; }
        }

        /// <summary>
        /// Set to 10 before direct and smooth upgrades and to 1 before backup and recovery.
        /// </summary>
        int _count = 10;
        /// <summary>
        /// Map from an int key to a bool, exposed so outside code can read and fill it.
        /// </summary>
        System.Collections.Generic.Dictionary<int, bool> _dicFixPrepared = new System.Collections.Generic.Dictionary<int, bool>();
        public System.Collections.Generic.Dictionary<int, bool> DicFixPrepared
        {
            get { return _dicFixPrepared; }
        }

        Common.SystemSet.StartMode _startMode;
        public Common.SystemSet.StartMode StartMode
        {
            get { return _startMode; }
            set { _startMode = value; }
        }

        /// <summary>
        /// Subscribers are supplied by the owner of the form; OnTypeChanged is raised from the
        /// Typee setter.
        /// </summary>
        public event EventHandler OnAddTask;
        public event EventHandler OnTypeChanged;
        public event UpgradeResultHandle OnUpgradeResult;

        /// <summary>
        /// Text for the reserve states: the three waiting, running and finished states map to
        /// localized strings, plain reserve maps to an empty string, and every other Type falls
        /// back to the base Form text.
        /// </summary>
        public override string ToString()
        {
            string strType = string.Empty;
            switch (Typee)
            {
                case Type.reserveWait:             strType = Common.Resource.Resource.wait; break;
                case Type.reserveRunning:          strType = Common.Resource.Resource.Upgrading; break;
                case Type.reserveFinish:           strType = Common.Resource.Resource.upgradeFinish; break;
                case Type.reserve:                 strType = ""; break;
                default:                           strType = base.ToString(); break;
            }
            return strType;
        }

        private Type _type;
        public Type Typee
        {
            get { return _type; }
            set 
            { 
                // OnTypeChanged fires on every assignment, even when the new value equals the old
                // one.
                _type = value;
                if (OnTypeChanged != null)
                {
                    OnTypeChanged(this, new EventArgs());
                }
            }
        }
        string _remarkSmooth = string.Empty;
        /// <summary>
        /// Tip window that FormClosing hides and closes if it is still open and visible.
        /// </summary>
        Tip _tip;
        private const int MAX_REPEAT_COUNT = 3;

        /// <summary>
        /// //升级文件路径
        /// </summary>
        public string UpgradeFilePath
        {
            get { return txtZwjFile.Text; }
            set { txtZwjFile.Text = value; }
        }
        /// <summary>
        ///用来升级的设备列表
        /// </summary>
        public List<Common.Device> ListUpgradeZwj
        {
            // Builds a fresh list on each read: a row is included only when its check cell is true
            // and its device cell is non-null; the device cell is cast straight to Common.Device.
            get
            {
                List<Common.Device> list = new List<Device>();
                foreach (DataGridViewRow row in dataGridViewProgress.Rows)
                {
                    if ((Boolean)row.Cells[colCheck.Name].Value &&
                        row.Cells[colDevID.Name].Value != null)
                    {
                        list.Add((Common.Device)row.Cells[colDevID.Name].Value);
                    }
                }
                return list;
            }
        }

        /// <summary>
        /// Set from the chosen file's name in btnSelZwjFile_Click; ZWJ_Unknow selects the plain bin
        /// path in Load_UpgradeFile, and the three 4S values select the package path.
        /// </summary>
        ZWjVersion _upgradeFile4SVer;
        /// <summary>
        ///4S升级文件的版本 
        /// </summary>
        public ZWjVersion UpgradeFile4SVer
        {
            get { return _upgradeFile4SVer; }
            set { _upgradeFile4SVer = value; }
        }
        /// <summary>
        ///pc端是不是提供升级服务
        /// </summary>
        bool _isTftp4S_2 = true;
        public bool IsTftp4S_2
        {
            get { return _isTftp4S_2; }
            set { _isTftp4S_2 = value; }
        }
        string _tftpPath = string.Empty;
        public string TftpPath
        {
            get { return _tftpPath; }
            set { _tftpPath = value; }
        }
        /// <summary>
        /// Defaults to 69, the standard TFTP port; it is stored as int and converted to and from
        /// uint by the property.
        /// </summary>
        int _tftpPort = 69;
        public uint TftpPort
        {
            get { return (uint)_tftpPort; }
            set { _tftpPort = (int)value; }
        }
        public delegate void StartUpFTPDelegate();
        /// <summary>
        /// Optional callback invoked once from ZwjUpdate_Load, before the polling thread starts.
        /// </summary>
        public StartUpFTPDelegate _StartUpFTP = null;
        /// <summary>
        /// Last record time per device, keyed by DevUid; btnUpdate_Click refuses devices whose
        /// entry is 60 seconds old or newer.
        /// </summary>
        private Dictionary<uint, DateTime> _dicLastRecDf = new Dictionary<uint, DateTime>();
        System.Threading.Thread _threadTimer = null;
        /// <summary>
        /// Polling thread started by StartThread; it runs until the process ends or an exception
        /// leaves its loop.
        /// </summary>
        private System.Timers.Timer _timerVer = null;
        System.Threading.Thread _threadTimeOut = null;
        int _runTimeOutCount;
        /// <summary>
        /// InitializeComponent must run before RefreshLanguage, because RefreshLanguage writes to
        /// the controls it creates. The OnLineMsg handler is attached before InitDevList runs, and
        /// _listDevID is assigned before InitDevList so that the grid can be filled from it.
        /// </summary>
        public ZwjUpdateAll(Client client, Common.DevType.type devType, List<ushort> listDevID)
        {
            InitializeComponent();
            RefreshLanguage();
            _client = client;
            _client.OnLineMsg += _client_OnLineMsg;
            _currDevType = devType;
            _listDevID = listDevID;
            InitDevList();
        }

        /// <summary>
        /// Refills the style combo while keeping the user's choice. The current index is saved (or
        /// 0 when nothing is selected), the four items are reinserted in the fixed order direct,
        /// smooth, backup, recover, and the saved index is restored.
        /// </summary>
        private void RefreshLanguage()
        {
            Text = Common.Resource.Resource.upgradeZwj;
            lblSvrIP.Text = Common.Resource.Resource.svrIP;
            lblSvrStatus.Text = Common.Resource.Resource.disconnect;
            lblFile.Text = Resource.upgradeFile + ":";
            lblUpgradeStyle.Text = Resource.UpgradeStyle;
            int index = comboBoxUpgradeStyle.SelectedIndex;
            if (index < 0)
            {
                index = 0;
            }
            comboBoxUpgradeStyle.Items.Clear();
            comboBoxUpgradeStyle.Items.Insert(0, Resource.upgradeDirect);
            comboBoxUpgradeStyle.Items.Insert(1, Resource.upgradeSmooth);
            comboBoxUpgradeStyle.Items.Insert(2, Resource.backupData);
            comboBoxUpgradeStyle.Items.Insert(3, Resource.recoveryData);
            comboBoxUpgradeStyle.SelectedIndex = index;
            btnUpdate.Text = Common.Resource.Resource.upgrade;
            colIndex.HeaderText = Common.Resource.Resource.index;
            colCheck.HeaderText = Common.Resource.Resource.select;
            colDevType.HeaderText = Common.Resource.Resource.devType;
            colDevID.HeaderText = Common.Resource.Resource.devID;
            colDevIP.HeaderText = Common.Resource.Resource.zwjIP;
            colOldVer.HeaderText = Common.Resource.Resource.oldVer;
            colNewVer.HeaderText = Common.Resource.Resource.newVer;
            colProrress.HeaderText = Common.Resource.Resource.progress;
            colStatus.HeaderText = Common.Resource.Resource.upgradeStatus;
            StripMenuItemSelect.Text = Common.Resource.Resource.select;
            StripMenuItemCancel.Text = Common.Resource.Resource.cancel;
            StripMenuItemShowAllDev.Text = Common.Resource.Resource.showAllDev; 
        }
        System.Collections.Generic.Dictionary<int,int> dicDevGetZWJcount= new System.Collections.Generic.Dictionary<int,int>();
        /// <summary>
        /// Release runs after the designer components are disposed, so the per-row upgrade clients
        /// and temp files are freed on every Dispose call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            Release();
            base.Dispose(disposing);
        }
        /// <summary>
        /// For each grid row that has update info, the row's upgrade client is disposed and set to
        /// null, and its temp files are closed. Because the fields are nulled, a second call (after
        /// FormClosing, then again from Dispose) does not dispose anything twice.
        /// </summary>
        private void Release()
        {
            foreach (DataGridViewRow row in dataGridViewProgress.Rows)
            {
                UpdateDevInfo info = UpdateInfo(row);
                if (info != null)
                {
                    if (info.ClientUpgrade != null)
                    {
                        info.ClientUpgrade.Dispose();
                        info.ClientUpgrade = null;
                    }
                    ReleaseTempFile(row);
                }
            }
        }

        /// <summary>
        /// Closes the writer and the reader before the underlying FileStream and nulls each one, so
        /// the method can be called again safely on the same row.
        /// </summary>
        private void ReleaseTempFile(DataGridViewRow row)
        {
            UpdateDevInfo info = UpdateInfo(row);
            if (info.FileWriter != null)
            {
                info.FileWriter.Close();
                info.FileWriter = null;
            }
            if (info.FileReader != null)
            {
                info.FileReader.Close();
                info.FileReader = null;
            }
            if (info.FStream != null)
            {
                info.FStream.Close();
                info.FStream = null;
            }
        }
        /// <summary>
        /// Map from a uint key to an int progress value.
        /// </summary>
        private Dictionary<uint, int> _dicProgress = new Dictionary<uint,int>();
        private void ZwjUpdateAll_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Relies on the order of the Type enum: any state at or past reserveOver cancels the
            // close and only hides the form, so the instance and its data stay alive.
            if (Typee >= Type.reserveOver)
            {
                e.Cancel = true;
                this.Hide();
                return;
            }
            // The close is blocked only while a run has started, has not been marked finished, and
            // IsFinish() reports false. With NoMessageBox set, the close continues after the log
            // entry.
            if (_isRunningUpdate 
                && !_isUpdateFinished 
                && !IsFinish())
            {
                if (!NoMessageBox)
                {
                    MessageBox.Show(Common.Resource.Resource.canNotCloseBeforeFinish);
                    e.Cancel = true;
                    return;
                }
                else
                {
                    Common.LogFile.LogErr(Common.Resource.Resource.canNotCloseBeforeFinish);
                }
            }
            if (_tip != null && !_tip.IsDisposed && _tip.Visible)
            {
                _tip.Hide();
                _tip.Close();
            }
            Release();
            Common.LogFile.LogHit("退出批量升级中位机");
        }
        List<string> _listVersionName = new List<string>();
        string _RecoverSvrVersion = string.Empty;

        private void ZwjUpdate_Load(object sender, EventArgs e)
        {
            // In auto-line start mode the "show all devices" menu item is hidden.
            if (Common.SystemSet.IsAutoLineStartMode(_startMode))
            {
                StripMenuItemShowAllDev.Visible = false;
            }
            // Reserve states turn the button into an OK button and lock the style choice. Smooth3X
            // needs no file, so the file controls are hidden and the selection column is made
            // read-only.
            if (Typee >= Type.reserveWait)
            {
                btnUpdate.Text = Common.Resource.Resource.ok;
                comboBoxUpgradeStyle.Enabled = false;
            }
            else if (Typee == Type.Smooth3X)
            { 
                lblUpgradeStyle.Visible = false;
                comboBoxUpgradeStyle.Visible = false;
                lblFile.Visible = false;
                txtZwjFile.Visible = false;
                btnSelZwjFile.Visible = false;
                colCheck.ReadOnly = true;
            }
            if (_client.Connected)
            {
                lblSvrStatus.Text = Common.Resource.Resource.connect;
            }
            else
            {
                lblSvrStatus.Text = Common.Resource.Resource.disconnect;
            }
            // The callback runs before the polling thread starts.
            if (_StartUpFTP != null)
            {
                _StartUpFTP();
            }
            StartThread();
        }
        private void StartThread()
        {
            _threadTimer = new System.Threading.Thread(RunThread);
            _threadTimer.IsBackground = true;
            _threadTimer.Start();
        }
        /// <summary>
        /// Endless loop that sends a last-record-time request every 2000 ms, but only while the
        /// client allows it. As a background thread it does not keep the process alive. An
        /// AbandonedMutexException ends the loop silently, and any other exception is logged and
        /// also ends polling.
        /// </summary>
        private void RunThread()
        {
            try
            {
                while (true)
                {
                    if (_client.AllowGetLastDfTime)
                    {
                        _client.SendGetLastRecDfTime();
                    }
                    System.Threading.Thread.Sleep(2000);
                }
            }
            catch (System.Threading.AbandonedMutexException)
            {
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// The dialog opens in the folder saved under the ZwjBin key in BTS.ini when that folder
        /// still exists. On OK, the chosen folder is saved back, and the 4S version is taken from
        /// the file name without its extension.
        /// </summary>
        private void btnSelZwjFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();

            //设置打开的文件路径
            string defaultDir = Common.IniFile.ReadDocuments("BTS.ini", "DefaultDir", "ZwjBin");
            if (!string.IsNullOrWhiteSpace(defaultDir) && System.IO.Directory.Exists(defaultDir))
            {
                dlg.InitialDirectory = defaultDir;
            }
            dlg.Filter = "*.bin,*.zip|*.bin;*.zip";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Common.IniFile.WriteDocuments("BTS.ini", "DefaultDir", "ZwjBin", Path.GetDirectoryName(dlg.FileName));
                UpgradeFile4SVer = GetZwjVer(Path.GetFileNameWithoutExtension(dlg.FileName));
                txtZwjFile.Text = dlg.FileName;
            }
        }
        /// <summary>
        /// On failure the controls are re-enabled before the error is logged and shown, so the user
        /// can retry.
        /// </summary>
        private void StartUpgradeDirect()
        {
            try
            {
                _count = 10;
                StartUpgrade(true);
            }
            catch (Exception exp)
            {
                SetEnable(true);
                Common.LogFile.LogErr(exp.ToString());
                MessageBox.Show(exp.Message);
            }
        }
        /// <summary>
        /// Validates the connection and the row selection, then loads the file on a background
        /// thread with UpgradeFilePath as its argument. _count is reset even when a run is already
        /// in progress. Errors are logged and shown, but the controls are left as they were.
        /// </summary>
        private void StartUpgradeSmooth()
        {
            try
            {
                _count = 10;
                if(_isRunningUpdate)
                {
                    return;
                }
                if (!_client.Connected)
                {
                    throw new Exception(Common.Resource.Resource.noConnectSvr);
                }
                List<DataGridViewRow> list = GetSelectRows();
                if (list.Count <= 0)
                {
                    throw new Exception(Common.Resource.Resource.notSelectZwj);
                }

                Thread thread = new Thread(RunLoadUpgradeFileThread);
                thread.IsBackground = true;
                thread.Start(UpgradeFilePath);
            }
            catch (Exception exp)
            {
                Common.LogFile.LogErr(exp.ToString());
                MessageBox.Show(exp.Message);
            }
        }

        /// <summary>
        /// Needs a server connection, at least one selected row, and a Yes answer to a question
        /// that defaults to No. Each selected row is then marked Wait and set to the
        /// ZWJ_4S_2X_To_3X update type with ZWJ_4S_3X as the target.
        /// </summary>
        private void StartSmooth3X()
        {
            try
            {
                if (_isRunningUpdate)
                {
                    return;
                }
                if (!_client.Connected)
                {
                    throw new Exception(Common.Resource.Resource.noConnectSvr);
                }
                List<DataGridViewRow> list = GetSelectRows();
                if (list.Count <= 0)
                {
                    throw new Exception(Common.Resource.Resource.notSelectZwj);
                }

                if (MessageBox.Show(Common.Resource.Resource.upgrade3XTip, Common.Resource.Resource.ask,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                    != DialogResult.Yes)
                {
                    return;
                }
                
                SetEnable(false);

                foreach (DataGridViewRow row in list)
                {
                    SetStatus(row, UpdateZwjStatus.type.Wait, "");
                    _newDevType = DevType.type.ZWJ_4S_3X;
                    UpdateDevInfo info = UpdateInfo(row);
                    info.UpdateTypee = UpdateDevInfo.UpdateType.ZWJ_4S_2X_To_3X;
                    info.NewDevType = DevType.type.ZWJ_4S_3X;
                    // The list is cleared first so a repeated run does not collect the same
                    // channels twice. It then gets detached copies of the device's channels that
                    // are online and have a non-zero WorkTypee.
                    info.ListAllMoveChl.Clear();
                    Device dev = row.Cells[colDevID.Index].Value as Device;
                    if (dev != null)
                    {
                        List<Channel> listChl = _client.LookForChls(dev.DevType, dev.DevID);
                        foreach(Channel chl in listChl)
                        {
                            if (chl.IsOnline 
                                && chl.WorkTypee != 0)
                            {
                                Channel moveChl = new Channel();
                                moveChl.DevType = chl.DevType;
                                moveChl.DevID = chl.DevID;
                                moveChl.UnitID = chl.UnitID;
                                moveChl.ChlID = chl.ChlID;
                                moveChl.RealChlID = chl.RealChlID;
                                info.ListAllMoveChl.Add(moveChl);
                            }
                        }
                    }
                }
                // Builds a fresh folder name under ZWJ from a new Guid's bytes, so parallel or
                // repeated runs never share files. Backslashes become forward slashes before the
                // folder is created under "Liunx/".
                _tftpPath = String.Format("ZWJ\\{0}", StrChg.BufToStr16(Guid.NewGuid().ToByteArray(), false));
                _tftpPath = _tftpPath.Replace("\\", "/");
                DirectoryInfo dirInfo = new DirectoryInfo("Liunx/"+_tftpPath);
                dirInfo.Create();
                NextZwj();
            }
            catch (Exception exp)
            {
                Common.LogFile.LogErr(exp.ToString());
                MessageBox.Show(exp.Message);
            }
        }

        private void SetEnable(bool bEnable)
        {
            if (_type == Type.BackupData
                || _type == Type.Recovery)
            {
                btnSelZwjFile.Enabled = false;
            }
            else
            {
                btnSelZwjFile.Enabled = bEnable;
            }
            btnSelZwjFile.Enabled = bEnable;
            // The grid becomes read-only while the controls are disabled, so the selection cannot
            // change during a run.
            btnUpdate.Enabled = bEnable;
            dataGridViewProgress.ReadOnly = !bEnable;
        }
        /// <summary>
        /// _count is set before the running check, so it changes even when the call returns early.
        /// Every selected row is checked before anything starts, and a single failing row stops the
        /// whole batch.
        /// </summary>
        private void StartBackupData()
        {
            try
            {
                _count = 1;
                if (_isRunningUpdate)
                {
                    return;
                }
                if (!_client.Connected)
                {
                    throw new Exception(Common.Resource.Resource.noConnectSvr);
                }
                List<DataGridViewRow> list = GetSelectRows();
                if (list.Count <= 0)
                {
                    throw new Exception(Common.Resource.Resource.notSelectZwj);
                }
                foreach (DataGridViewRow row in list)
                {
                    // A row whose status is ChlRunning or ChlWorking stops the backup with an
                    // error.
                    if (UpgradeStatus(row) == UpdateZwjStatus.type.ChlRunning
                        || UpgradeStatus(row) == UpdateZwjStatus.type.ChlWorking)
                    {
                        throw new Exception(Common.Resource.Resource.chlWorkingWhenBackup);
                    }
                    Device dev = (Device)row.Cells[colDevID.Index].Value;
                    String str = row.Cells[colOldVer.Index].Value.ToString();
                    ZWjVersion version = GetZwjVer(str);
                    int binSubVer = GetBinSubVer(str);
                    // A 4S 2X device needs sub-version 11 or higher. For example, sub-version 10
                    // throws and 11 passes.
                    if (version == ZWjVersion.ZWJ_4S_2X && binSubVer < 11)
                    {
                        throw new Exception(String.Format(ResourceN.ZwjBackupEnable,
                            dev.DevType, dev.DevID, str));
                    }
                }

                // Cancelling the remark dialog returns with no row changed and the controls still
                // enabled; otherwise the remark is stored for the run.
                RemarkSet set = new RemarkSet();
                if (set.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                _remarkSmooth = set.Remark;
                SetEnable(false);

                foreach (DataGridViewRow row in list)
                {
                    SetStatus(row, UpdateZwjStatus.type.Wait, "");
                }
                NextZwj();
            }
            catch (Exception exp)
            {
                Common.LogFile.LogErr(exp.ToString());
                MessageBox.Show(exp.Message);
            }
        }
        /// <summary>
        /// Recovery works on exactly one selected row and applies the same channel-status and
        /// sub-version checks as backup. It then creates a fresh Guid folder under "Liunx/" and
        /// starts that row directly through InitUpgradeClient, without going through NextZwj.
        /// </summary>
        private void StartRecovery()
        {
            try
            {
                _count = 1;
                if (_isRunningUpdate)
                {
                    return;
                }
                if (!_client.Connected)
                {
                    throw new Exception(Common.Resource.Resource.noConnectSvr);
                }
                List<DataGridViewRow> list = GetSelectRows();
                if (list.Count <= 0)
                {
                    throw new Exception(Common.Resource.Resource.notSelectZwj);
                }

                if (list.Count > 1)
                {
                    throw new Exception(Common.Resource.Resource.selectOneZwjRecovery);
                }
                foreach (DataGridViewRow row in list)
                {
                    if (UpgradeStatus(row) == UpdateZwjStatus.type.ChlRunning
                        || UpgradeStatus(row) == UpdateZwjStatus.type.ChlWorking)
                    {
                        throw new Exception(Common.Resource.Resource.chlNotFinishWhenRecoveryZwj);
                    }
                    Device dev = (Device)row.Cells[colDevID.Index].Value;
                    String str = row.Cells[colOldVer.Index].Value.ToString();
                    ZWjVersion version = GetZwjVer(str);
                    int binSubVer = GetBinSubVer(str);
                    if (version == ZWjVersion.ZWJ_4S_2X && binSubVer < 11)
                    {
                        throw new Exception(String.Format(ResourceN.ZwjRecoveryEnable,
                            dev.DevType, dev.DevID, str));
                    }
                }

                _tftpPath = String.Format("ZWJ\\{0}", StrChg.BufToStr16(Guid.NewGuid().ToByteArray(), false));
                _tftpPath = _tftpPath.Replace("\\", "/");
                DirectoryInfo dirInfo = new DirectoryInfo("Liunx/"+_tftpPath);
                dirInfo.Create();

                Common.LogFile.LogHit(string.Format("设备{0} 开始恢复数据", list[0].Cells[colDevID.Name].Value));
                InitUpgradeClient(list[0]);
            }
            catch (Exception exp)
            {
                Common.LogFile.LogErr(exp.ToString());
                MessageBox.Show(exp.Message);
            }
        }

        /// <summary>
        /// For types below reserveWait, the selected devices are checked against _dicLastRecDf
        /// first. A device whose last record time is 60 seconds old or newer adds its DevID once;
        /// for example, an entry from 45 seconds ago blocks the device and one from 61 seconds ago
        /// does not.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (_type < Type.reserveWait)
            {
                List<DataGridViewRow> list = GetSelectRows();
                //已经选中的最近一分钟录像升级的通道，不让升级
                List<int> listID = new List<int>();
                foreach (DataGridViewRow row in list)
                {
                    Device dev = row.Cells[colDevID.Index].Value as Device;
                    //如果有收到了升级端的最后录像
                    if (dev != null && _dicLastRecDf.ContainsKey(dev.DevUid))
                    {
                        if ((DateTime.Now - _dicLastRecDf[dev.DevUid]).TotalSeconds <= 60 )
                        {
                            if (!listID.Contains(dev.DevID))
                            {
                                listID.Add(dev.DevID);
                            }
                        }
                    }
                }
                // Blocked IDs are joined with "、" and the trailing separator is trimmed, so IDs 3
                // and 7 show as "3、7", and no operation starts.
                if (listID.Count > 0)
                {
                    string strID = string.Empty;
                    for (int i = 0; i < listID.Count; ++i)
                    {
                        strID += listID[i].ToString() + "、";
                    }
                    MessageBox.Show(string.Format(Common.Resource.Resource1.dfUploading, strID.TrimEnd(new char[] { '、' })));
                    return;
                }
            }
            if (_type == Type.UpgradeDirect 
                || _type == Type.UpgradeSmooth
                || _type == Type.reserve)
            {
                //升级包是4.X版本且办公室工具是5.X版本的话，不允许升级
                String strFileName = Path.GetFileNameWithoutExtension(txtZwjFile.Text);
                // A throwaway Device is given the file name as its version so that
                // EnableNegativeRange can be read for the file. If the file needs negative range
                // and the client does not allow it, the upgrade is refused.
                Device devTest = new Device();
                devTest.ZwjVer = strFileName;
                if (devTest.EnableNegativeRange)
                {
                    if (!_client.AllowNegativeRange)
                    {
                        MessageBox.Show(Resource.upgradeVerTip);
                        return;                        
                    }
                }
            }

            if (_type == Type.UpgradeDirect)
            {
                StartUpgradeDirect();
                return;
            }
            if (_type == Type.UpgradeSmooth)
            {
                StartUpgradeSmooth();
                return;
            }
            if (_type == Type.BackupData)
            {
                StartBackupData();
                return;
            }
            if (_type == Type.Recovery)
            {
                StartRecovery();
                return;
            }
            if (_type == Type.Smooth3X)
            {
                StartSmooth3X();
                return;
            }
            // Every Type not matched above, including the reserve states, falls back to a direct
            // upgrade.
            StartUpgradeDirect();
        }
        /// <summary>
        /// Returns null when LoadZwjFile gives no buffer. The index is passed by ref starting at
        /// 512 and the header word is decoded there. With bLoadDevType false, as for u-boot.bin,
        /// the buffer is returned without mapping, but _ZwjBinVer is still overwritten with that
        /// file's value.
        /// </summary>
        private byte[] Load_BinFile(string strUpgradeFilePath, bool bLoadDevType)
        {
            byte[] buf = LoadZwjFile(strUpgradeFilePath);
            if (buf == null)
            {
                return null;
            }
            int index = 512;
            _ZwjBinVer = Common.EncodeDecodeBase.DecodeUInt32(buf.ToList(), ref index);
            if (!bLoadDevType)
            {
                return buf;
            }

            // Maps the header value to a target type. For example, 0x09 gives ZWJ_4S_2X and 0x05
            // gives FORMAT_4HD. Any other value is looked up through TestSimuIni, and a result
            // below FORMAT_4BASE throws with the value in the message.
            switch (_ZwjBinVer)
            {

                case 0x04:
                    _newDevType = Common.DevType.type.FORMAT_4BASE;
                    break;
                case 0x05:
                case 0x06:
                    _newDevType = Common.DevType.type.FORMAT_4HD;
                    break;
                case 0x07:
                case 0x08:
                case 0x09:
                case 0x0A:
                case 0x0B:
                    _newDevType = Common.DevType.type.ZWJ_4S_2X;
                    break;
                default:
                    _newDevType = TestSimuIni.ZwjBinVerDevType(_ZwjBinVer);
                    if (_newDevType < DevType.type.FORMAT_4BASE)
                    {
                        throw new Exception(String.Format("{0}:{1}", Resource.invalidFileVersion, _ZwjBinVer));
                    }
                    break;
            }
            return buf;
        }

        /// <summary>
        /// The package is unpacked using the backslash form of the new Guid path, which is then
        /// switched to forward slashes for later use. The target type comes from UpgradeFile4SVer,
        /// and any other version throws before any file is read.
        /// </summary>
        private void Load_4S_2XFile(string strUpgradeFilePath)
        {
            _tftpPath = String.Format("ZWJ\\{0}", StrChg.BufToStr16(Guid.NewGuid().ToByteArray(), false));
            DecompressionUpgradeFile(_tftpPath, strUpgradeFilePath);
            _tftpPath = _tftpPath.Replace("\\", "/");
            if (UpgradeFile4SVer == ZWjVersion.ZWJ_4S_2X)
            {
                _newDevType = DevType.type.ZWJ_4S_2X;
            }
            else if (UpgradeFile4SVer == ZWjVersion.ZWJ_4S_3X)
            {
                _newDevType = DevType.type.ZWJ_4S_3X;
            }
            else if (UpgradeFile4SVer == ZWjVersion.ZWJ_4S_N)
            {
                _newDevType = DevType.type.ZWJ_4S_N;
            }
            else
            {
                throw new Exception(string.Format("暂不支持的升级文件版本:{0}", UpgradeFile4SVer.ToString()));

            }
            // update.img is read whole into _zwjBuf, and an empty file throws. Then u-boot.bin is
            // loaded without type mapping, and checkv.img is read if present.
            using (FileStream fs = new FileStream("Liunx\\" + _tftpPath + "/release/update/update.img", FileMode.Open, FileAccess.Read))
            using (BinaryReader br = new BinaryReader(fs))
            {
                long length = fs.Length;
                if (length <= 0)
                {
                    throw new Exception(Common.Resource.Resource.upgradeFileEmpty);
                }

                _zwjBuf = br.ReadBytes((int)length);
            }
            string u_boot = "Liunx\\" + _tftpPath + "/release/cross_update/u-boot.bin";
            _bootBuf = Load_BinFile(u_boot, false);
            string strCheckV = "Liunx\\" + _tftpPath + "/release/checkv.img";
            Load4SCheckv(strCheckV);
        }

        /// <summary>
        /// Reads only the first line. A missing file is skipped without error, read errors are
        /// logged instead of thrown, and the reader is closed in finally in every case.
        /// </summary>
        private void Load4SCheckv(string strPath)
        {
            StreamReader sr = null;
            try
            {
                if (File.Exists(strPath))
                {
                    sr = new StreamReader(strPath, Encoding.Default);
                    _Zwj4SBinVer = sr.ReadLine();
                    
                }
               
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("Load4SCheckv {0}", ex.ToString()));
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                }
            }
        }
        /// <summary>
        /// Plain bin files (ZWJ_Unknow) go through Load_BinFile with type mapping, and the three 4S
        /// versions go through the package loader. Any other version is only logged, leaving
        /// _zwjBuf unset.
        /// </summary>
        private void Load_UpgradeFile(string strUpgradeFilePath)
        {
            //如果已经加载了升级文件，则数据包的加载工作调用此函数不需要在被做
            if (_zwjBuf != null && _zwjBuf.Count() > 0)
            {
                return;
            }
            if (UpgradeFile4SVer == ZWjVersion.ZWJ_Unknow)
            {
                _zwjBuf = Load_BinFile(strUpgradeFilePath, true);

            }
            else if (UpgradeFile4SVer == ZWjVersion.ZWJ_4S_2X
                || UpgradeFile4SVer == ZWjVersion.ZWJ_4S_3X
                || UpgradeFile4SVer == ZWjVersion.ZWJ_4S_N)
            {
                Load_4S_2XFile(strUpgradeFilePath);
            }
            else
            {
                Common.LogFile.LogErr(string.Format("暂不支持的文件类型:{0}", UpgradeFile4SVer.ToString()));

            }
        }
        /// <summary>
        /// Lists of TempBoxMapItem keyed by a long value, with a second map of the same shape for
        /// failed entries.
        /// </summary>
        Dictionary<long, List<Common.TempBoxMapItem>> _dicMap = new Dictionary<long, List<Common.TempBoxMapItem>>();
        Dictionary<long, List<Common.TempBoxMapItem>> _dicFaildTempMap = new Dictionary<long, List<Common.TempBoxMapItem>>();
        /// <summary>
        /// Channels keyed by an int, plus a list of channels whose move failed.
        /// </summary>
        Dictionary<int, Channel> _dicMoveChl = new Dictionary<int, Channel>();
        List<Channel> _listFailedMoveChl = new List<Channel>();

        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private CommonCtrl.DataGridViewNF dataGridViewProgress;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemSelect;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemCancel;
        private System.Windows.Forms.Label lblSvrStatus;
        private System.Windows.Forms.Label lblSvrIP;
        private System.Windows.Forms.TextBox txtSvrIP;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnSelZwjFile;
        private System.Windows.Forms.Label lblFile;
        private System.Windows.Forms.TextBox txtZwjFile;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemShowAllDev;
        private System.Windows.Forms.Panel panelTask;
        private System.Windows.Forms.Label lblUpgradeStyle;
        private System.Windows.Forms.ComboBox comboBoxUpgradeStyle;
        /// <summary>
        /// Grid columns. Code reads cells by these columns' Name or Index: colDevID cells hold
        /// Device objects, colOldVer cells hold the version string parsed by GetZwjVer and
        /// GetBinSubVer, and colCheck cells are cast to Boolean.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colIndex;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevIP;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGuid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOldVer;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNewVer;
        private DevComponents.DotNetBar.Controls.DataGridViewProgressBarXColumn colProrress;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
    }
}
