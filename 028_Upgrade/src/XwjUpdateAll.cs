using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Common;
using Common.Resource;
using Network;

namespace Upgrade
{
    /// <summary>
    /// Upgrades the lower machines (Xwj) of the selected devices: one upgrade file is sent through
    /// the server to every lower machine of each checked device, with its progress and result shown
    /// per device. Queued (reserve) windows are started by AppointmentUpgradeLogic.
    /// </summary>
    public class XwjUpdateAll : Form
    {
        /// <summary>
        /// State of the window. The reserve states are ordered: wait, running, finish.
        /// </summary>
        public enum Type
        {
            undefine = -1,
            reserveWait = 6,
            reserveRunning = 7,
            reserveFinish = 8,
            // the reserved upgrade's states under the names the MiniCell window gives them
            预约升级 = reserveWait,
            正在升级 = reserveRunning,
            升级完成 = reserveFinish,
        }

        /// <summary>
        /// At most this many devices are sent the file at once.
        /// </summary>
        private const int MAX_UPGRADING = 10;

        private Client _client;
        private Common.DevType.type _currDevType;
        private List<ushort> _listDevID = new List<ushort>();
        private byte[] _xwjBuf;
        private bool _isRunningUpdate = false;
        private bool _isFailed = false;
        private Type _type = Type.undefine;
        private Dictionary<int, bool> _dicFixPrepared = new Dictionary<int, bool>();

        private Label lblSvrIP;
        private TextBox txtSvrIP;
        private Label lblSvrStatus;
        private Label lblFile;
        private TextBox txtXwjFile;
        private Button btnSelXwjFile;
        private Button btnUpdate;
        private DataGridView dataGridViewProgress;
        private DataGridViewTextBoxColumn colIndex;
        private DataGridViewCheckBoxColumn colCheck;
        private DataGridViewTextBoxColumn colDevType;
        private DataGridViewTextBoxColumn colDevID;
        private DataGridViewTextBoxColumn colXwj;
        private DataGridViewTextBoxColumn colProgress;
        private DataGridViewTextBoxColumn colStatus;

        public event EventHandler OnTypeChanged;
        public event UpgradeResultHandle OnUpgradeResult;

        public XwjUpdateAll(Client client, Common.DevType.type devType, List<ushort> listDevID)
        {
            InitializeComponent();
            RefreshLanguage();
            _client = client;
            _client.OnLineMsg += _client_OnLineMsg;
            _currDevType = devType;
            if (listDevID != null)
            {
                _listDevID = listDevID;
            }
            InitDevList();
        }

        /// <summary>
        /// Devices this window was opened for.
        /// </summary>
        public List<ushort> ListDevID
        {
            get { return _listDevID; }
        }

        public Common.SystemSet.StartMode StartMode { get; set; }

        /// <summary>
        /// The server the devices hang on.
        /// </summary>
        public string SvrIP
        {
            get { return txtSvrIP.Text; }
            set { txtSvrIP.Text = value; }
        }

        public string User { get; set; } = string.Empty;

        public int FixID { get; set; }

        /// <summary>
        /// Fixtures of a queued upgrade and whether each is ready for it.
        /// </summary>
        public Dictionary<int, bool> DicFixPrepared
        {
            get { return _dicFixPrepared; }
        }

        /// <summary>
        /// True once any device has failed.
        /// </summary>
        public bool IsFailed
        {
            get { return _isFailed; }
        }

        public Type Typee
        {
            get { return _type; }
            set
            {
                _type = value;
                if (OnTypeChanged != null)
                {
                    OnTypeChanged(this, new EventArgs());
                }
            }
        }

        public string UpgradeFilePath
        {
            get { return txtXwjFile.Text; }
            set { txtXwjFile.Text = value; }
        }

        /// <summary>
        /// The kind of lower machine being upgraded: the name of the upgrade file.
        /// </summary>
        public string SelectedXwjType
        {
            get { return Path.GetFileNameWithoutExtension(UpgradeFilePath); }
        }

        /// <summary>
        /// IDs of the checked devices.
        /// </summary>
        public List<ushort> SelectedDevIDs
        {
            get { return GetSelectRows().Select(r => DevOf(r).DevID).ToList(); }
        }

        /// <summary>
        /// The lower machines to upgrade, as "device ID-lower machine ID".
        /// </summary>
        public List<string> ListUpgradeXwj
        {
            get
            {
                List<string> list = new List<string>();
                foreach (DataGridViewRow row in GetSelectRows())
                {
                    Device dev = DevOf(row);
                    foreach (int xwjID in XwjIDs(dev))
                    {
                        list.Add(string.Format("{0}-{1}", dev.DevID, xwjID));
                    }
                }
                return list;
            }
        }

        public override string ToString()
        {
            switch (Typee)
            {
                case Type.reserveWait:
                    return Resource.wait;
                case Type.reserveRunning:
                    return Resource.Upgrading;
                case Type.reserveFinish:
                    return Resource.upgradeFinish;
                default:
                    return base.ToString();
            }
        }

        private void RefreshLanguage()
        {
            Text = Resource.upgradeXwj;
            lblSvrIP.Text = Resource.svrIP;
            lblSvrStatus.Text = Resource.disconnect;
            lblFile.Text = Resource.upgradeFile + ":";
            btnUpdate.Text = Resource.upgrade;
            colIndex.HeaderText = Resource.index;
            colCheck.HeaderText = Resource.select;
            colDevType.HeaderText = Resource.devType;
            colDevID.HeaderText = Resource.devID;
            colXwj.HeaderText = Resource.upgradeXwj;
            colProgress.HeaderText = Resource.progress;
            colStatus.HeaderText = Resource.upgradeStatus;
        }

        /// <summary>
        /// One row for each online device of the window's type that it was opened for.
        /// </summary>
        private void InitDevList()
        {
            dataGridViewProgress.Rows.Clear();
            foreach (Device dev in _client.LookForAllDev(_currDevType))
            {
                if (!_listDevID.Contains(dev.DevID))
                {
                    continue;
                }
                int index = dataGridViewProgress.Rows.Add();
                DataGridViewRow row = dataGridViewProgress.Rows[index];
                row.Cells[colIndex.Index].Value = index + 1;
                row.Cells[colCheck.Index].Value = dev.IsOnline;
                row.Cells[colDevType.Index].Value = dev.DevType;
                row.Cells[colDevID.Index].Value = dev;
                row.Cells[colXwj.Index].Value = string.Join(",", XwjIDs(dev));
                row.Cells[colProgress.Index].Value = 0;
                row.Cells[colStatus.Index].Value = new UpdateZwjStatus();
            }
        }

        private static Device DevOf(DataGridViewRow row)
        {
            return (Device)row.Cells["colDevID"].Value;
        }

        private static List<int> XwjIDs(Device dev)
        {
            return dev.DicXwjInfo.Keys.OrderBy(id => id).ToList();
        }

        private List<DataGridViewRow> GetSelectRows()
        {
            List<DataGridViewRow> rows = new List<DataGridViewRow>();
            foreach (DataGridViewRow row in dataGridViewProgress.Rows)
            {
                if (row.Cells[colCheck.Index].Value is bool && (bool)row.Cells[colCheck.Index].Value
                    && row.Cells[colDevID.Index].Value != null)
                {
                    rows.Add(row);
                }
            }
            return rows;
        }

        private DataGridViewRow LookForRow(byte devType, ushort devID)
        {
            foreach (DataGridViewRow row in dataGridViewProgress.Rows)
            {
                Device dev = row.Cells[colDevID.Index].Value as Device;
                if (dev != null && (byte)dev.DevType == devType && dev.DevID == devID)
                {
                    return row;
                }
            }
            return null;
        }

        private UpdateZwjStatus.type UpgradeStatus(DataGridViewRow row)
        {
            return ((UpdateZwjStatus)row.Cells[colStatus.Index].Value).Value;
        }

        private void SetStatus(DataGridViewRow row, UpdateZwjStatus.type t, string strToolTip = "")
        {
            UpdateZwjStatus status = (UpdateZwjStatus)row.Cells[colStatus.Index].Value;
            status.Value = t;
            status.ToolTip = strToolTip;
            if (t == UpdateZwjStatus.type.Failed)
            {
                _isFailed = true;
            }
            dataGridViewProgress.InvalidateRow(row.Index);
        }

        /// <summary>
        /// Checks the upgrade file and reads it: a path must be given, the file must exist and
        /// hold data.
        /// </summary>
        private byte[] LoadXwjFile(string strUpgradeFilePath)
        {
            if (string.IsNullOrWhiteSpace(strUpgradeFilePath))
            {
                throw new Exception(Resource.upgradeFilePathEmpty);
            }
            if (!File.Exists(strUpgradeFilePath))
            {
                throw new Exception(Resource.upgradeFileNotExist);
            }
            byte[] buf = File.ReadAllBytes(strUpgradeFilePath);
            if (buf.Length == 0)
            {
                throw new Exception(Resource.upgradeFileEmpty);
            }
            return buf;
        }

        /// <summary>
        /// Loads the upgrade file and marks every checked device as waiting; NextZwj then sends.
        /// </summary>
        public void StartUpgrade()
        {
            if (_isRunningUpdate)
            {
                return;
            }
            if (!_client.Connected)
            {
                throw new Exception(Resource.noConnectSvr);
            }
            List<DataGridViewRow> rows = GetSelectRows();
            if (rows.Count <= 0)
            {
                throw new Exception(Resource.notSelectZwj);
            }
            _xwjBuf = LoadXwjFile(UpgradeFilePath);
            _isFailed = false;
            foreach (DataGridViewRow row in rows)
            {
                row.Cells[colProgress.Index].Value = 0;
                SetStatus(row, UpdateZwjStatus.type.Wait);
            }
            LogFile.LogHit(string.Format("{0} 升级下位机, 文件{1}", User, UpgradeFilePath));
        }

        /// <summary>
        /// Sends the file to the waiting devices, at most MAX_UPGRADING at a time.
        /// </summary>
        public void NextZwj()
        {
            if (_xwjBuf == null)
            {
                return;
            }
            _isRunningUpdate = true;
            if (Typee >= Type.reserveWait)
            {
                Typee = Type.reserveRunning;
            }
            List<DataGridViewRow> rows = GetSelectRows();
            int nCount = rows.Count(r => UpgradeStatus(r) == UpdateZwjStatus.type.SendFile);
            foreach (DataGridViewRow row in rows)
            {
                if (nCount >= MAX_UPGRADING)
                {
                    break;
                }
                if (UpgradeStatus(row) != UpdateZwjStatus.type.Wait)
                {
                    continue;
                }
                Device dev = DevOf(row);
                List<byte> listXwjID = XwjIDs(dev).Select(id => (byte)id).ToList();
                SetStatus(row, UpdateZwjStatus.type.SendFile);
                _client.SendUpdateXwj((byte)dev.DevType, dev.DevID, listXwjID, _xwjBuf);
                nCount++;
            }
            CheckFinish();
        }

        private void _client_OnLineMsg(NetEvent e)
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }
                if (InvokeRequired)
                {
                    if (IsHandleCreated)
                    {
                        BeginInvoke(new NetMsg(_client_OnLineMsg), e);
                    }
                    return;
                }
                switch (e.MsgType)
                {
                    case NetEvent.type.svrOnline:
                        lblSvrStatus.Text = Resource.connect;
                        break;
                    case NetEvent.type.svrOffline:
                        lblSvrStatus.Text = Resource.disconnect;
                        break;
                    case NetEvent.type.SendUpdateXwj:
                        OnSendUpdateXwj(e);
                        break;
                    case NetEvent.type.UpdateXwjTimeOut:
                        OnUpdateXwjTimeOut(e);
                        break;
                    case NetEvent.type.updateXwjProgress:
                        OnUpdateXwjProgress(e);
                        break;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Reply to a packet of the file: Msg1 the result (0 success), Msg2 the packet sent,
        /// Msg3 the number of packets.
        /// </summary>
        private void OnSendUpdateXwj(NetEvent e)
        {
            DataGridViewRow row = LookForRow(e.DevType, e.DevID);
            if (row == null || UpgradeStatus(row) != UpdateZwjStatus.type.SendFile)
            {
                return;
            }
            long result = Convert.ToInt64(e.Msg1);
            if (result != 0)
            {
                SetStatus(row, UpdateZwjStatus.type.Failed, Resource.sendUpgradePackageFailed);
                SendUpgradeResult(false, string.Format("设备{0}-{1}下位机升级包发送失败:{2}", e.DevType, e.DevID, result));
                NextZwj();
                return;
            }
            long index = Convert.ToInt64(e.Msg2);
            long count = Convert.ToInt64(e.Msg3);
            if (count > 0)
            {
                row.Cells[colProgress.Index].Value = (int)Math.Min(100, index * 100 / count);
            }
        }

        private void OnUpdateXwjTimeOut(NetEvent e)
        {
            DataGridViewRow row = LookForRow(e.DevType, e.DevID);
            if (row == null || UpgradeStatus(row) != UpdateZwjStatus.type.SendFile)
            {
                return;
            }
            SetStatus(row, UpdateZwjStatus.type.Failed, Resource.TimeOut);
            SendUpgradeResult(false, string.Format("设备{0}-{1}下位机升级超时", e.DevType, e.DevID));
            NextZwj();
        }

        /// <summary>
        /// Progress of the lower machines: Msg1 their number, Msg2 the one in work (from 0),
        /// Msg3 its progress in percent. The device is done when the last one reaches 100.
        /// </summary>
        private void OnUpdateXwjProgress(NetEvent e)
        {
            DataGridViewRow row = LookForRow(e.DevType, e.DevID);
            if (row == null || UpgradeStatus(row) != UpdateZwjStatus.type.SendFile)
            {
                return;
            }
            long xwjCount = Convert.ToInt64(e.Msg1);
            long currXwj = Convert.ToInt64(e.Msg2);
            long progress = Convert.ToInt64(e.Msg3);
            if (xwjCount <= 0)
            {
                return;
            }
            row.Cells[colProgress.Index].Value = (int)Math.Min(100, (currXwj * 100 + progress) / xwjCount);
            SetStatus(row, UpdateZwjStatus.type.SendFile, string.Format("{0}/{1}", currXwj + 1, xwjCount));
            if (currXwj + 1 >= xwjCount && progress >= 100)
            {
                SetStatus(row, UpdateZwjStatus.type.Finish);
                NextZwj();
            }
        }

        /// <summary>
        /// When no checked device is waiting or being sent to any more, the run is over.
        /// </summary>
        private void CheckFinish()
        {
            List<DataGridViewRow> rows = GetSelectRows();
            if (rows.Any(r => UpgradeStatus(r) == UpdateZwjStatus.type.Wait || UpgradeStatus(r) == UpdateZwjStatus.type.SendFile))
            {
                return;
            }
            _isRunningUpdate = false;
            _xwjBuf = null;
            btnUpdate.Enabled = true;
            if (Typee == Type.reserveRunning)
            {
                Typee = Type.reserveFinish;
            }
            SendUpgradeResult(!_isFailed, _isFailed ? "下位机升级失败" : "");
        }

        private void SendUpgradeResult(bool bSuccess, string strErrCode = "")
        {
            if (!bSuccess)
            {
                LogFile.LogErr(strErrCode);
            }
            if (OnUpgradeResult != null)
            {
                EventUpgradeResult eventUpgradeResult = new EventUpgradeResult();
                eventUpgradeResult.FixID = FixID;
                eventUpgradeResult.Success = bSuccess;
                eventUpgradeResult.ErrCode = strErrCode;
                OnUpgradeResult(this, eventUpgradeResult);
            }
        }

        private void btnSelXwjFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    UpgradeFilePath = dlg.FileName;
                }
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                StartUpgrade();
                // A queued window only takes its settings here; AppointmentUpgradeLogic starts it.
                if (Typee == Type.reserveWait)
                {
                    Close();
                    return;
                }
                btnUpdate.Enabled = false;
                NextZwj();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void XwjUpdateAll_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A queued window is hidden so AppointmentUpgradeLogic can still run it.
            if (Typee >= Type.reserveWait)
            {
                e.Cancel = true;
                Hide();
                return;
            }
            if (_isRunningUpdate)
            {
                MessageBox.Show(Resource.canNotCloseBeforeFinish);
                e.Cancel = true;
                return;
            }
            _client.OnLineMsg -= _client_OnLineMsg;
        }

        private void InitializeComponent()
        {
            lblSvrIP = new Label();
            txtSvrIP = new TextBox();
            lblSvrStatus = new Label();
            lblFile = new Label();
            txtXwjFile = new TextBox();
            btnSelXwjFile = new Button();
            btnUpdate = new Button();
            dataGridViewProgress = new DataGridView();
            colIndex = new DataGridViewTextBoxColumn();
            colCheck = new DataGridViewCheckBoxColumn();
            colDevType = new DataGridViewTextBoxColumn();
            colDevID = new DataGridViewTextBoxColumn();
            colXwj = new DataGridViewTextBoxColumn();
            colProgress = new DataGridViewTextBoxColumn();
            colStatus = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)dataGridViewProgress).BeginInit();
            SuspendLayout();

            lblSvrIP.AutoSize = true;
            lblSvrIP.Location = new System.Drawing.Point(12, 15);
            txtSvrIP.Location = new System.Drawing.Point(90, 12);
            txtSvrIP.ReadOnly = true;
            txtSvrIP.Size = new System.Drawing.Size(140, 21);
            lblSvrStatus.AutoSize = true;
            lblSvrStatus.Location = new System.Drawing.Point(240, 15);
            lblFile.AutoSize = true;
            lblFile.Location = new System.Drawing.Point(12, 45);
            txtXwjFile.Location = new System.Drawing.Point(90, 42);
            txtXwjFile.Size = new System.Drawing.Size(420, 21);
            btnSelXwjFile.Location = new System.Drawing.Point(516, 41);
            btnSelXwjFile.Size = new System.Drawing.Size(36, 23);
            btnSelXwjFile.Text = "...";
            btnSelXwjFile.Click += btnSelXwjFile_Click;
            btnUpdate.Location = new System.Drawing.Point(562, 41);
            btnUpdate.Size = new System.Drawing.Size(90, 23);
            btnUpdate.Click += btnUpdate_Click;

            colIndex.Name = "colIndex";
            colIndex.ReadOnly = true;
            colIndex.Width = 50;
            colCheck.Name = "colCheck";
            colCheck.Width = 50;
            colDevType.Name = "colDevType";
            colDevType.ReadOnly = true;
            colDevID.Name = "colDevID";
            colDevID.ReadOnly = true;
            colXwj.Name = "colXwj";
            colXwj.ReadOnly = true;
            colProgress.Name = "colProgress";
            colProgress.ReadOnly = true;
            colStatus.Name = "colStatus";
            colStatus.ReadOnly = true;
            colStatus.Width = 160;
            dataGridViewProgress.AllowUserToAddRows = false;
            dataGridViewProgress.AllowUserToDeleteRows = false;
            dataGridViewProgress.RowHeadersVisible = false;
            dataGridViewProgress.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridViewProgress.Columns.AddRange(new DataGridViewColumn[] { colIndex, colCheck, colDevType, colDevID, colXwj, colProgress, colStatus });
            dataGridViewProgress.Location = new System.Drawing.Point(12, 75);
            dataGridViewProgress.Size = new System.Drawing.Size(640, 300);

            ClientSize = new System.Drawing.Size(664, 387);
            Controls.Add(lblSvrIP);
            Controls.Add(txtSvrIP);
            Controls.Add(lblSvrStatus);
            Controls.Add(lblFile);
            Controls.Add(txtXwjFile);
            Controls.Add(btnSelXwjFile);
            Controls.Add(btnUpdate);
            Controls.Add(dataGridViewProgress);
            StartPosition = FormStartPosition.CenterParent;
            FormClosing += XwjUpdateAll_FormClosing;
            ((System.ComponentModel.ISupportInitialize)dataGridViewProgress).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
