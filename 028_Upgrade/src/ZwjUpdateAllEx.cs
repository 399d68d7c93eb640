using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using BTSCS;
using BTSPLUS;
using BTSZip;
using Common;
using Common.Helper;
using Common.Resource;
using static Common.SysSet;
using CommonCtrl;
using Network;
using Newtonsoft.Json.Linq;
using UPGRADE_ZWJ;

namespace Upgrade
{
    /// <summary>
    /// A Form whose instance can outlive its window: in the scheduled modes FormClosing only hides
    /// it, so the owner can keep it and drive it through NextZwj, Typee and ToString.
    /// </summary>
    public class ZwjUpdateAllEx : Form
    {
        /// <summary>
        /// When true, the closing guard, the server-offline handler and CheckFinish write to the
        /// log instead of opening dialogs, and closing is no longer blocked while an upgrade is
        /// running.
        /// </summary>
        public bool NoMessageBox { get; set; } //是否显示提示
        /// <summary>
        /// Proxies the read-only server address box; InitUpgradeClient reads txtSvrIP.Text as the
        /// host for every per-row upgrade connection, so the value has to be set before NextZwj
        /// starts any row.
        /// </summary>
        public string SvrIP
        {
            get => txtSvrIP.Text;
            set => txtSvrIP.Text = value;
        }
        /// <summary>
        /// Passed to LogAction.WriteLine as the operator for every row that RunNextZwj starts.
        /// </summary>
        public string User { get; set; } = string.Empty;
        /// <summary>
        /// Set to true by SetStatus whenever any row reaches Failed; this class has no code that
        /// sets it back to false, so it reports whether any row of the batch failed.
        /// </summary>
        public bool IsFailed { get; private set; }
        /// <summary>
        /// Copied unchanged into every EventUpgradeResult raised by SendUpgradeResult, so the
        /// subscriber can tell which batch the result belongs to.
        /// </summary>
        public int FixID { get; set; }
        public Dictionary<int, bool> DicFixPrepared { get; } = new Dictionary<int, bool>();

        /// <summary>
        /// Builds a new list on every read from the rows whose check box is ticked and that hold a
        /// Device; the (bool) cast relies on AddMiddleDevRow always giving the check cell a value.
        /// </summary>
        public List<Device> ListUpgradeZwj
        {
            get
            {
                var l = new List<Device>();
                foreach (DataGridViewRow row in dataGridViewProgress.Rows)
                {
                    if ((bool)row.Cells[colCheck.Name].Value && row.Cells[colDevID.Name].Value != null)
                        l.Add((Device)row.Cells[colDevID.Name].Value);
                }
                return l;
            }
        }

        /// <summary>
        /// The setter raises OnTypeChanged on every assignment, even when the value does not
        /// change; ComboBoxUpgradeStyle_SelectedIndexChanged writes _type directly, so a change
        /// made in the combo box raises no event.
        /// </summary>
        public Type Typee
        {
            get => _type;
            set
            {
                _type = value;
                OnTypeChanged?.Invoke(this, new EventArgs());
            }
        }
        /// <summary>
        /// Tftp 使用的端口
        /// </summary>
        public int TftpPort { get; set; } = 69;

        /// <summary>
        /// 是否4S2/3使用下位机文件方式升级
        /// </summary>
        public bool IsTftp4S_2 { get; set; }

        /// <summary>
        /// A null device lists every device the Client knows; a given device limits the grid to
        /// that one. The handler stays attached to the shared Client for as long as the Client
        /// holds it.
        /// </summary>
        public ZwjUpdateAllEx(Client client, Device device = null)
        {
            InitializeComponent();
            RefreshLanguage();
            _device = device;
            _client = client;
            _client.OnLineMsg += Client_OnLineMsg;
        }

        /// <summary>
        /// Rebuilds the upgrade-style items and keeps the current index, using 1 when nothing is
        /// selected. In the constructor this runs after InitializeComponent has attached the
        /// SelectedIndexChanged handler, so setting index 1 runs that handler while _type is still
        /// its default UpgradeDirect (0), and the form starts in UpgradeSmooth mode.
        /// </summary>
        private void RefreshLanguage()
        {
            Text = Resource.upgradeZwj;
            lblSvrIP.Text = Resource.svrIP;
            lblSvrStatus.Text = Resource.disconnect;
            lblUpgradeStyle.Text = Resource.UpgradeStyle;
            var index = comboBoxUpgradeStyle.SelectedIndex;
            if (index < 0)
                index = 1;
            comboBoxUpgradeStyle.Items.Clear();
            comboBoxUpgradeStyle.Items.Insert(0, Resource.upgradeDirect);
            comboBoxUpgradeStyle.Items.Insert(1, Resource.upgradeSmooth);
            comboBoxUpgradeStyle.SelectedIndex = index;
            btnUpdate.Text = Resource.upgrade;
            labDownloadProgress.Text = Resource.downloadProgress;

            colIndex.HeaderText = Resource.index;
            colCheck.HeaderText = Resource.select;
            colDevType.HeaderText = Resource.devType;
            colDevID.HeaderText = Resource.devID;
            colDevIP.HeaderText = Resource.zwjIP;
            colOldVer.HeaderText = Resource.oldVer;
            colNewVer.HeaderText = Resource.newVer;
            colProrress.HeaderText = Resource.progress;
            colStatus.HeaderText = Resource.upgradeStatus;
        }

        /// <summary>
        /// Fills the grid from the Client and decides, for each online device, whether an upgrade
        /// applies and which UpdateType it needs. It returns early when the Client is disconnected
        /// or a run has started, so the rows of a running batch are never cleared.
        /// </summary>
        private void InitDevList()
        {
            if (_client == null || !_client.Connected)
            {
                return;
            }

            if (_isRunningUpdate)
            {
                return;
            }

            dataGridViewProgress.Rows.Clear();
            var devs = new List<Device>();
            if (_device == null)
            {
                devs = _client.LookForAllDev();
            }
            else
            {
                devs = new List<Device> { _device };
            }

            foreach (var dev in devs)
            {
                if (!dev.IsOnline)
                {
                    continue;
                }

                var row = AddMiddleDevRow(dev);
                // The first four characters of the current version are sent as the type filter,
                // for example a version "4S_2.11.3" gives "4S_2"; a version that is null or
                // shorter than four characters is sent as it is.
                var verPrefix = (dev.ZwjVer ?? string.Empty).Length >= 4 ? dev.ZwjVer.Substring(0, 4) : (dev.ZwjVer ?? string.Empty);
                // A blocking HTTP call with a five-second timeout for each device; when called
                // from Load, the form waits for every device in turn.
                var newVersion = GetNewestVersion(dev.ZwjVer, verPrefix, out var err);
                #region 检查升级条件
                // No version found, or the server refused: SetInvalidRow marks the row Failed with
                // the server's message and unticks and locks it, so later steps never see a row
                // without NewVerInfo.
                if (newVersion == null)
                {
                    SetInvalidRow(row, true, err);
                    continue;
                }
                // Already on the newest version: the row is shown as Undefine rather than Failed,
                // but it is still unticked and read-only.
                if (dev.ZwjVer == newVersion.Version)
                {
                    SetInvalidRow(row, false, Resource.noUpdateVersion);
                    continue;
                }
                row.Cells[colNewVer.Index].Value = newVersion.Version;
                // The old and new version families decide the UpdateType below; these families
                // also choose the file layout in LoadUpdateFileInfo and the send path in
                // RunNextZwj and RunGetBackupFile.
                var zwjTypeOld = GetZwjVerType(dev.ZwjVer);
                var zwjTypeNew = GetZwjVerType(newVersion.Version);
                var info = GetUpdateInfo(row);
                info.NewVerInfo = newVersion;
                info.OldZwjVer = zwjTypeOld;
                // A 4S_3X or 4S_N device paired with a version of another family gets no
                // assignment here, so UpdateTypee keeps the value it had in UpdateDevInfo, and
                // CompareUpgradeVersionTypes rejects that value later.
                switch (zwjTypeOld)
                {
                    case ZWjVersion.ZWJ_4S_1X:
                        if (zwjTypeNew == ZWjVersion.ZWJ_4S_2X)
                        {
                            //4S1.x 升级 4S2.x
                            info.UpdateTypee = UpdateDevInfo.UpdateType.ZWJ_4S_1X_To_2X;
                        }
                        else //4S1.x 升级 4S1.x
                        {
                            info.UpdateTypee = UpdateDevInfo.UpdateType.ZWJ_4S_1X_To_1X;
                        }
                        break;
                    case ZWjVersion.ZWJ_4S_2X:
                        if (zwjTypeNew == ZWjVersion.ZWJ_4S_2X)
                        {
                            //4S2.x 升级 4S2.x
                            info.UpdateTypee = UpdateDevInfo.UpdateType.ZWJ_4S_2X_To_2X;
                        }
                        else
                        {
                            //4S2.x 升级 4S3
                            info.UpdateTypee = UpdateDevInfo.UpdateType.ZWJ_4S_2X_To_3X;
                        }
                        break;
                    case ZWjVersion.ZWJ_4S_3X:
                        if (zwjTypeNew == ZWjVersion.ZWJ_4S_3X)
                        {
                            //4S3.x 升级 4S3.x
                            info.UpdateTypee = UpdateDevInfo.UpdateType.ZWJ_4S_3X_To_3X;
                        }
                        break;
                    case ZWjVersion.ZWJ_4S_N:
                        if (zwjTypeNew == ZWjVersion.ZWJ_4S_N)
                        {
                            //4s_N 升级 4s_N
                            info.UpdateTypee = UpdateDevInfo.UpdateType.ZWJ_4S_N_To_N;
                        }
                        break;
                }
                #endregion
                // Undefine is below Wait, so SetStatus accepts it before any run has started;
                // states above Wait are refused until NextZwj sets _isRunningUpdate.
                SetStatus(row, UpdateZwjStatus.type.Undefine);
            }
        }

        /// <summary>
        /// Returns the row that already matches the device's type and ID, or creates one. Other
        /// methods cast these cells directly: colDevType holds an UpdateDevInfo rather than text,
        /// colDevID the Device itself and colStatus an UpdateZwjStatus.
        /// </summary>
        DataGridViewRow AddMiddleDevRow(Device dev)
        {
            var row = LookForRow((byte)dev.DevType, dev.DevID);

            if (row == null)
            {
                dataGridViewProgress.Rows.Add(new DataGridViewRow());
                row = dataGridViewProgress.Rows[dataGridViewProgress.Rows.Count - 1];
                // The index column is one-based, so the first row shows 1.
                row.Cells[colIndex.Index].Value = row.Index + 1;
                row.Cells[colDevType.Index].Value = new UpdateDevInfo(dev.DevType, dev.DevID);
                row.Cells[colDevID.Index].Value = dev;
                row.Cells[colCheck.Index].Value = true;
                row.Cells[colStatus.Index].Value = new UpdateZwjStatus();

                // Device types at or above BTYB2000_4S_3X already carry version, IP and GUID in
                // the cached Device, and their channels are checked at once. Older types are asked
                // over the network, and OnGetZwjIP and OnGetZwjVer fill those cells when the
                // replies arrive.
                if (dev.DevType >= DevType.type.BTYB2000_4S_3X)
                {
                    row.Cells[colOldVer.Name].Value = dev.ZwjVer;
                    row.Cells[colDevIP.Name].Value = dev.IP;
                    row.Cells[colGuid.Name].Value = dev.ZwjGuid;

                    var chalList = _client.LookForChls(dev.DevType, dev.DevID);
                    foreach (var chl in chalList)
                    {
                        if (chl.IsRunning)
                        {
                            SetStatus(row, UpdateZwjStatus.type.ChlWorking);
                            break;
                        }
                    }
                }
                else
                {
                    _client.SendGetZwjIP(dev.DevType, dev.DevID, this);
                    _client.SendGetZwjVer(dev.DevType, dev.DevID, this);
                }
            }

            return row;
        }

        /// <summary>
        /// Disposes every row's upgrade connection and closes its temporary file streams; called
        /// from FormClosing, OnServerOffline, the two-minute timer after a finished batch, and
        /// Dispose.
        /// </summary>
        void Release()
        {
            foreach (DataGridViewRow row in dataGridViewProgress.Rows)
            {
                var info = GetUpdateInfo(row);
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
        /// Closes writer, reader and stream and sets each to null. SaveZwjFile and
        /// RunSetZwjBackupFile open the next file only when FileWriter is null, so this call is
        /// also what lets the next file be opened.
        /// </summary>
        void ReleaseTempFile(DataGridViewRow row)
        {
            var info = GetUpdateInfo(row);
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

        private void ZwjUpdateAll_FormClosing(object sender, FormClosingEventArgs e)
        {
            // reserveWait, reserveRunning and reserveFinish come after reserve in the Type enum,
            // so a queued, running or finished scheduled task is only hidden and its owner keeps
            // the instance.
            if (Typee >= Type.reserveWait)
            {
                e.Cancel = true;
                Hide();
                return;
            }
            // An unfinished batch cannot be closed when dialogs are allowed; with NoMessageBox set
            // it only logs and the close goes on, releasing all connections below.
            if (_isRunningUpdate && !_isUpdateFinished && !IsFinish())
            {
                if (!NoMessageBox)
                {
                    MessageBox.Show(Resource.canNotCloseBeforeFinish);
                    e.Cancel = true;
                    return;
                }
                LogFile.LogErr(Resource.canNotCloseBeforeFinish);
            }

            if (_tip != null && !_tip.IsDisposed && _tip.Visible)
            {
                _tip.Hide();
                _tip.Close();
            }

            Release();
            LogFile.LogHit(@"退出批量升级中位机");
        }

        void ZwjUpdate_Load(object sender, EventArgs e)
        {
            // In scheduled mode the button only confirms the selection (OnFinishDownloadFile then
            // hands the task to the owner), and the style is fixed.
            if (Typee >= Type.reserve)
            {
                btnUpdate.Text = Resource.ok;
                comboBoxUpgradeStyle.Enabled = false;
            }
            if (_client.Connected)
            {
                lblSvrStatus.Text = Resource.connect;
            }
            else
            {
                lblSvrStatus.Text = Resource.disconnect;
            }

            // The optional startup delegate runs before polling starts and before the device list
            // is built.
            StartUpFTP?.Invoke();
            StartThread();
            InitDevList();
        }

        /// <summary>
        /// Asks the version service for the newest package matching the current version and family
        /// prefix. It returns null with a reason in retMsg when the HTTP status is not OK, the body
        /// does not parse, success is false, or the version needs negative-range support the Client
        /// lacks.
        /// </summary>
        Common.VersionInfoModel GetNewestVersion(string currVer, string type, out string retMsg)
        {
            retMsg = string.Empty;
            var updateConfig = UpdateConfig.Instance;
            // Host and port come from the UpdateConfig singleton, so every device in the batch
            // asks the same server.
            var url = $"http://{updateConfig.ServerIp}:{updateConfig.Port}/api/Version/MiddleDevice";
            var param = $"version={currVer}&type={type}";
            var retData = new HttpHelper().Get(url, param, Encoding.UTF8, 5000);
            if (retData.retCode != System.Net.HttpStatusCode.OK)
            {
                retMsg = $"{Resource.apiError}:{retData.retCode}";
                return null;
            }

            var r = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(retData.retStatus);
            if (r == null)
            {
                retMsg = Resource.apiError + ":" + retData.retStatus;
                return null;
            }

            VersionInfoModel data = null;
            // The reply is expected to carry success, response and msg fields; response is
            // deserialised only when success is true.
            if ((bool)r["success"])
            {
                data = Newtonsoft.Json.JsonConvert.DeserializeObject<Common.VersionInfoModel>(r["response"].ToString());
                if (data != null)
                {
                    // A throw-away Device is used only so that its ZwjVer-based
                    // EnableNegativeRange logic judges the new version string.
                    var ver = new Device { ZwjVer = data.Version };
                    if (ver.EnableNegativeRange && !_client.AllowNegativeRange)
                    {
                        data = null;
                        retMsg = Resource.upgradeVerTip;
                        return data;
                    }
                }
            }

            // retMsg takes the server's msg even when data was found; callers read it only when
            // the result is null.
            retMsg = r["msg"].ToString();

            return data;
        }

        /// <summary>
        /// Downloads each named package into DevVersion, one after another, blocking the calling
        /// thread until all are done; it returns true or throws. Files that already exist are
        /// skipped and still counted, so for [a, b, c] with a cached the counter shows 1/3, then
        /// 2/3 and 3/3.
        /// </summary>
        bool DownloadFiles(List<string> files)
        {
            var updateConfig = UpdateConfig.Instance;
            string currFile = string.Empty;
            // One WebClient serves every file; currFile is shared between the loop and the
            // completion handler, which uses it to name the file it writes.
            var client = new WebClient();
            client.DownloadProgressChanged += (sender, e) =>
            {
                DownloadProcess(e.BytesReceived, e.TotalBytesToReceive);
            };
            // Runs when one file finishes; it writes the bytes under DevVersion with the current
            // name and moves the counter to that file's one-based position in the list.
            client.DownloadDataCompleted += (sender, e) =>
            {
                if (e.Error != null)
                    return;
                var destPath = Path.Combine(_devVersionDir, currFile);
                var buffer = e.Result;
                var writer = new BinaryWriter(new FileStream(destPath, FileMode.OpenOrCreate));
                writer.Write(buffer);
                writer.Flush();
                writer.Close();
                RefreshDownloadCount(files.IndexOf(currFile) + 1, files.Count());
            };
            try
            {
                RefreshDownloadCount(0, files.Count());
                // The loop runs inside Task.Run and Wait blocks this thread, which is the
                // background download thread started by StartUpgrade, not the UI thread.
                Task.Run(async () =>
                {
                    foreach (var item in files)
                    {
                        currFile = item;
                        // A name that resolves outside DevVersion, for example one containing
                        // "..", stops the whole download with upgradeFileInvalid before anything
                        // is fetched for it.
                        if (!IsPathInsideDir(_devVersionDir, Path.Combine(_devVersionDir, currFile)))
                        {
                            throw new Exception($"{Resource.upgradeFileInvalid}:{currFile}");
                        }
                        if (File.Exists(Path.Combine(_devVersionDir, currFile)))
                        {
                            RefreshDownloadCount(files.IndexOf(currFile) + 1, files.Count());
                            continue;
                        }
                        var url = $@"http://{updateConfig.ServerIp}:{updateConfig.Port}/api/Version/Download?fileName={currFile}";
                        await client.DownloadDataTaskAsync(new Uri(url));
                    }
                }).Wait();
                return true;
            }
            catch (Exception ex)
            {
                // Errors thrown inside the task arrive wrapped by Wait; rethrowing the inner
                // exception lets RunDownloadUpgradeFileThread show the original message.
                throw ex.InnerException ?? ex;
            }

        }

        /// <summary>
        /// True when path resolves to a location under baseDir. The base gets exactly one trailing
        /// separator, so "C:\a\DevVersion2\x" is not taken as inside "C:\a\DevVersion"; the
        /// comparison ignores case and an empty base means the current directory.
        /// </summary>
        private static bool IsPathInsideDir(string baseDir, string path)
        {
            var fullBase = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "." : baseDir)
                               .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar)
                           + Path.DirectorySeparatorChar;
            var fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
        }

        void DownloadProcess(long current, long total)
        {
            this.Invoke(new Action(() =>
            {
                // Converts bytes to a percentage, for example 512 of 2048 bytes gives 25; Invoke
                // moves the update onto the UI thread because WebClient raises progress events
                // elsewhere.
                progressBar1.Value = (int)(current * 100f / total);
            }));
        }

        void RefreshDownloadCount(int complete, int total)
        {
            this.Invoke(new Action(() =>
            {
                if (!downloadCount.Visible)
                {
                    downloadCount.Visible = true;
                }
                // Shows "complete/total", for example "2/3", and makes the counter visible on
                // first use.
                downloadCount.Text = string.Format("{0}/{1}", complete, total);
            }));
        }

        /// <summary>
        /// Background thread body started by StartUpgrade: ensures DevVersion exists, downloads
        /// each distinct package once, then passes control to the UI thread through FinishDownload.
        /// </summary>
        void RunDownloadUpgradeFileThread()
        {
            try
            {
                if (!Directory.Exists(_devVersionDir))
                {
                    Directory.CreateDirectory(_devVersionDir);
                }

                // Rows that share a version share one file name, so each package is downloaded
                // only once however many devices use it.
                var listFileName = new List<string>();
                foreach (var row in GetSelectRows())
                {
                    var version = GetUpdateInfo(row).NewVerInfo;
                    if (!listFileName.Contains(version.FileName))
                    {
                        listFileName.Add(version.FileName);
                    }
                }
                DownloadFiles(listFileName);
                FinishDownload();
            }
            catch (Exception e)
            {
                // Any failure, such as a path outside DevVersion or an HTTP error, re-enables the
                // button and grid so the user can try again.
                SetEnable(true);
                LogFile.LogErr(e.ToString());
                MessageBox.Show(e.Message);
            }
        }

        void FinishDownload()
        {
            // Skips the hand-off if the form was closed while downloading; Invoke makes
            // OnFinishDownloadFile run on the UI thread.
            if (!this.IsDisposed && this.IsHandleCreated)
            {
                this.Invoke(new Action(() =>
                {
                    progressBar1.Value = 100;
                    OnFinishDownloadFile();
                }));
            }
        }

        /// <summary>
        /// Runs on the UI thread once all packages are on disk: loads and caches each selected
        /// row's binaries, checks that the upgrade is allowed, marks passing rows Wait, then either
        /// starts the batch or hands it to the owner in scheduled mode.
        /// </summary>
        void OnFinishDownloadFile()
        {
            try
            {
                foreach (var row in GetSelectRows())
                {
                    LoadUpdateFileInfo(GetUpdateInfo(row));
                    //字符串描述，表明是否合法，为空即合法
                    string message;
                    // A row that fails its checks is unticked and locked, so NextZwj and IsFinish
                    // ignore it. Some checks in CompareUpgradeVersionTypes throw instead of
                    // returning false, which ends up in the catch below and stops the whole batch.
                    if (!CompareUpgradeVersionTypes(row, out message))
                    {
                        SetInvalidRow(row, true, message);
                        continue;
                    }
                    SetStatus(row, UpdateZwjStatus.type.Wait);
                }
                // Smooth mode asks for a remark first; cancelling re-enables the controls and
                // leaves the checked rows in Wait without starting them.
                if (Typee == Type.UpgradeSmooth)
                {
                    var remarkset = new RemarkSet();
                    if (remarkset.ShowDialog() != DialogResult.OK)
                    {
                        SetEnable(true);
                        return;
                    }
                    _remarkSmooth = remarkset.Remark;
                }

                SetEnable(false);
                // A scheduled task becomes reserveWait, is hidden and is offered to the owner
                // through OnAddTask; the owner later calls NextZwj to run it.
                if (Typee ==Type.reserve)
                {
                    Typee = Type.reserveWait;
                    btnUpdate.Enabled = false;
                    Hide();
                    if (OnAddTask != null)
                    {
                        OnAddTask(this, new EventArgs());
                    }
                    else
                    {
                        // With no subscriber, Typee goes back to undefine before Close so that
                        // FormClosing does not just hide the form again.
                        LogFile.LogErr(string.Format("无消息回调"));
                        Typee = Type.undefine;
                        Close();
                    }
                }
                else
                {
                    // Direct and smooth modes start the first rows at once.
                    NextZwj();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogHit(ex.ToString());
                MessageBox.Show(ex.Message);
                SetEnable(true);
            }
        }

        /// <summary>
        /// Loads and caches the binaries for one row's version and sets ZwjBinVer and NewDevType
        /// from them. Caches are keyed by version string, so rows on the same version share one
        /// buffer and one extraction.
        /// </summary>
        void LoadUpdateFileInfo(UpdateDevInfo updateItem)
        {
            var version = updateItem.NewVerInfo;
            var updateType = updateItem.UpdateTypee;
            switch (updateType)
            {
                case UpdateDevInfo.UpdateType.ZWJ_4S_1X_To_1X:
                    {
                        var zwjFile = Path.Combine(_devVersionDir, version.FileName);
                        byte[] byUpgradeFile;
                        // 4S_1X packages are a single raw bin file; the first row on a version
                        // reads and checks it and later rows reuse the cached bytes.
                        if (_zwjBufDic.ContainsKey(version.Version))
                        {
                            byUpgradeFile = _zwjBufDic[version.Version];
                        }
                        else
                        {
                            byUpgradeFile = Load_BinFile(zwjFile);
                            _zwjBufDic.Add(version.Version, byUpgradeFile);
                        }
                        // The bin version is the UInt32 decoded at byte offset 512; GetNewDevType
                        // turns it into the device type the unit will report after the upgrade.
                        var iOffset = 512;
                        updateItem.ZwjBinVer = EncodeDecodeBase.DecodeUInt32(byUpgradeFile.ToList(), ref iOffset, false);
                        updateItem.NewDevType = GetNewDevType(updateItem.ZwjBinVer);
                    }
                    break;
                case UpdateDevInfo.UpdateType.ZWJ_4S_1X_To_2X:
                // 1X-to-2X and 2X-to-2X both unpack the same package layout and end as
                // BTYB2000_4S_2X.
                case UpdateDevInfo.UpdateType.ZWJ_4S_2X_To_2X:
                    {
                        Load_4S_2XFile(updateItem, version);
                        updateItem.NewDevType = DevType.type.BTYB2000_4S_2X;
                    }
                    break;
                case UpdateDevInfo.UpdateType.ZWJ_4S_3X_To_3X:
                    {
                        Load_4S_2XFile(updateItem, version);
                        updateItem.NewDevType = DevType.type.BTYB2000_4S_3X;
                    }
                    break;
                case UpdateDevInfo.UpdateType.ZWJ_4S_N_To_N:
                    {
                        Load_4S_2XFile(updateItem, version);
                        updateItem.NewDevType = DevType.type.BTYB2000_4S_N;
                        break;
                    }
                // Any other value, including ZWJ_4S_2X_To_3X, is only logged here, so ZwjBinVer
                // and NewDevType stay as UpdateDevInfo set them.
                default:
                    LogFile.LogErr(string.Format("暂不支持的升级类型:{0}", updateType));
                    break;
            }
        }

        void StartThread()
        {
            // A background thread, so the endless polling loop in RunThread does not keep the
            // process alive after the form is gone.
            _threadTimer = new Thread(RunThread);
            _threadTimer.IsBackground = true;
            _threadTimer.Start();
        }

        void RunThread()
        {
            try
            {
                while (true)
                {
                    // Every two seconds asks the server for the last data-upload time of each
                    // device when the platform supports it; OnGetLastDfTime stores the answers and
                    // BtnUpdate_Click uses them.
                    if(_client.AllowGetLastDfTime) //平台支持PLUS协议
                        _client.SendGetLastRecDfTime();
                    // The loop has no exit; it runs until the process ends or an exception is
                    // thrown, which is logged.
                    Thread.Sleep(2000);
                }
            }
            catch (AbandonedMutexException)
            {
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        void SetEnable(bool bEnable)
        {
            // Disabling also makes the grid read-only, so the check boxes, and with them
            // GetSelectRows, cannot change while a batch is being prepared or run.
            btnUpdate.Enabled = bEnable;
            dataGridViewProgress.ReadOnly = !bEnable;
        }

        /// <summary>
        /// Refuses to start without a connection or without a ticked row; in direct and smooth
        /// modes it also refuses while any selected device has channels running or uploaded data
        /// during the last minute.
        /// </summary>
        private void BtnUpdate_Click(object sender, EventArgs e)
        {
            if (!_client.Connected)
            {
                MessageBox.Show(Resource.noConnectSvr);
                return;
            }

            var selectedRows = GetSelectRows();
            if (selectedRows.Count <= 0)
            {
                MessageBox.Show(Resource.notSelectZwj);
                return;
            }

            // Scheduled tasks skip these checks because they are run later by the owner.
            if (Typee < Type.reserve)
            {
                var arrDateTime = new List<int>();
                foreach (var row in selectedRows)
                {
                    // ChlRunning and ChlWorking are set by InitDevList, OnGetZwjVer and the style
                    // handler when a device still has active channels.
                    if (UpgradeStatus(row) == UpdateZwjStatus.type.ChlRunning
                        || UpgradeStatus(row) == UpdateZwjStatus.type.ChlWorking)
                    {
                        MessageBox.Show(Resource.chlNotFinishWhenUpgradeZwj);
                        return;
                    }

                    var dev = row.Cells[colDevID.Index].Value as Device;

                    if (dev != null)
                    {
                        // Devices with no known upload time, or with DateTime.MinValue, pass. A
                        // last upload 30 seconds ago is within 60, so that device ID is listed and
                        // the upgrade is refused.
                        if (_dicLastRecDf.ContainsKey(dev.DevUid))
                        {
                            if ((DateTime.Now - _dicLastRecDf[dev.DevUid]).TotalSeconds <= 60)
                            {
                                if (!arrDateTime.Contains(dev.DevID))
                                {
                                    arrDateTime.Add(dev.DevID);
                                }
                            }
                        }
                    }
                }
                // The IDs are joined with "、", for example "3、7", before being put into the
                // message.
                if (arrDateTime.Count > 0)
                {
                    string strNos = string.Empty;
                    for (int i = 0; i < arrDateTime.Count; i++)
                    {
                        strNos += arrDateTime[i].ToString() + @"、";
                    }
                    MessageBox.Show(string.Format(Resource1.dfUploading, strNos.TrimEnd(new char[] { '、' })));
                    return;
                }
            }

            StartUpgrade();
        }

        /// <summary>
        /// Switches between direct (index 0) and smooth (index 1) and recomputes the
        /// channel-blocked status of each row that has not started; nothing changes in the
        /// scheduled modes.
        /// </summary>
        private void ComboBoxUpgradeStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (Typee >= Type.reserve)
                    return;
                // The cast works because UpgradeDirect and UpgradeSmooth are 0 and 1 in the Type
                // enum, matching the combo box item order set in RefreshLanguage.
                _type = (Type)comboBoxUpgradeStyle.SelectedIndex;

                // Only rows in Undefine, ChlRunning, ChlWorking or Wait are recomputed; a row that
                // is already upgrading, finished or failed keeps its status.
                foreach (DataGridViewRow row in dataGridViewProgress.Rows)
                {
                    //只有以下这几种状态才可以改变
                    switch (UpgradeStatus(row))
                    {
                        case UpdateZwjStatus.type.Undefine:
                        case UpdateZwjStatus.type.ChlRunning:
                        case UpdateZwjStatus.type.ChlWorking:
                        case UpdateZwjStatus.type.Wait:
                            break;
                        default:
                            continue;
                    }
                    var dev = row.Cells[colDevID.Index].Value as Device;
                    if (dev == null)
                        continue;
                    var list = _client.LookForChls(dev.DevType, dev.DevID);
                    bool bIsRunning = false;
                    var zwjType = GetZwjVerType(dev.ZwjVer);

                    foreach (var c in list)
                    {
                        // Inside this switch, break leaves only the switch and continue moves to
                        // the next channel; the bIsRunning test after the switch is what stops the
                        // channel loop.
                        switch (_type)
                        {
                            case Type.UpgradeDirect:
                            {
                                //直接升级
                                if (zwjType != ZWjVersion.ZWJ_4S_1X)
                                {
                                    // In direct mode a non-4S_1X device is blocked by any running
                                    // channel.
                                    if (c.IsRunning)
                                    {
                                        bIsRunning = true;
                                        break;
                                    }
                                    continue;
                                }

                                // A 4S_1X device in direct mode is blocked only by a channel whose
                                // work type WorkType.AllowUpdate rejects, even if that channel is
                                // running.
                                if (WorkType.AllowUpdate(c.WorkTypee))
                                    continue;
                                bIsRunning = true;
                                break;
                            }

                            case Type.UpgradeSmooth:
                            {
                                //平滑升级
                                if (c.IsRunning)
                                {
                                    // Smooth mode is blocked by any running channel, whatever the
                                    // device family.
                                    bIsRunning = true;
                                    break;
                                }
                                break;
                            }
                        }

                        if (bIsRunning)
                            break;
                    }

                    // A blocked row shows ChlRunning in red; any other row goes back to Undefine.
                    if (bIsRunning)
                    {
                        SetStatus(row, UpdateZwjStatus.type.ChlRunning);
                    }
                    else
                    {
                        SetStatus(row, UpdateZwjStatus.type.Undefine);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Starts the download thread after checking connection and selection; the UI controls stay
        /// disabled until the thread either fails or finishes and hands over to
        /// OnFinishDownloadFile.
        /// </summary>
        void StartUpgrade()
        {
            try
            {
                //防止重入
                if (_isRunningUpdate)
                    return;

                // The re-entry guard above relies on _isRunningUpdate, which NextZwj and the
                // recovery dialog set; these checks repeat BtnUpdate_Click for callers that reach
                // this method another way.
                if (!_client.Connected)
                {
                    throw new Exception(Resource.noConnectSvr);
                }
                if (GetSelectRows().Count <= 0)
                {
                    throw new Exception(Resource.notSelectZwj);
                }
                SetEnable(false);
                Thread threadUpgrade = new Thread(RunDownloadUpgradeFileThread) {IsBackground = true};
                threadUpgrade.Start();
            }
            catch (Exception ex)
            {
                SetEnable(true);
                LogFile.LogErr(ex.ToString());
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        ///  读取bin文件
        /// </summary>
        /// <param name="strUpgradeFilePath">升级文件路径</param>
        /// <returns>返回升级文件内容</returns>
        byte[] Load_BinFile(string strUpgradeFilePath)
        {
            FileStream fs = null;
            BinaryReader br = null;
            try
            {
                // Opened read-only, so the cached package file in DevVersion is never changed.
                fs = new FileStream(strUpgradeFilePath, FileMode.Open, FileAccess.Read);
                br = new BinaryReader(fs);
                var fileLen = fs.Length;
                // A file of 28 bytes or fewer cannot hold the signature bytes checked below and is
                // rejected as empty.
                if (fileLen <= 28)
                {
                    throw new Exception(Resource.upgradeFileEmpty);
                }

                // The whole file is read into memory; the cast to int limits this to files under 2
                // GB.
                var upgradeFileData = br.ReadBytes((int)fileLen);
                if (upgradeFileData == null)
                    return null;
                //判断固定值段和bin有效性段
                for (var i = 3; i < 28; i += 4)
                {
                    // Checks every fourth byte at offsets 3, 7, 11, 15, 19 and 27 (23 is skipped);
                    // each must be 0xEA or 0xE5 or the file is rejected as invalid.
                    if (i != 23 && upgradeFileData[i] != 0XEA && upgradeFileData[i] != 0XE5)
                    {
                        throw new Exception(Resource.upgradeFileInvalid);
                    }
                }

                return upgradeFileData;
            }
            finally
            {
                if(br!=null)
                    br.Close();

                if(fs!=null)
                    fs.Close();
            }
        }
        /// <summary>
        /// Unpacks a Linux-style package once per version and loads update.img, u-boot.bin and
        /// checkv.img from it. The first row on a version does the extraction; later rows reuse the
        /// cached relative path and buffers.
        /// </summary>
        void Load_4S_2XFile(UpdateDevInfo updateItem, Common.VersionInfoModel verModel)
        {
            var newVersion = updateItem.NewVerInfo.Version;
            string relativePath;
            // _tftpPathDic maps a version to its extraction folder; that same relative path is
            // later sent to devices as the TFTP location.
            if (_tftpPathDic.ContainsKey(newVersion))
            {
                relativePath = _tftpPathDic[newVersion];
            }
            else
            {
                // Each new version gets a unique folder name "ZWJ\" plus the GUID bytes as hex, so
                // two versions never unpack into the same place.
                var dir = "ZWJ\\" + StrChg.BufToStr16(Guid.NewGuid().ToByteArray(), false);
                var zwjFile = Path.Combine(_devVersionDir, verModel.FileName);
                DecompressionUpgradeFile(dir, zwjFile);
                // Forward slashes are used because this string is also the path sent to the device
                // in SendSetTftp.
                relativePath = dir.Replace("\\", "/");
                _tftpPathDic.Add(newVersion, relativePath);
            }
            FileStream fs = null;
            BinaryReader reader = null;
            try
            {
                //获取路径
                var UpgradeMemFilePath = @"Liunx\" + relativePath + "/release/update/update.img";
                // The image is read from Liunx\<relativePath>, while extraction goes under
                // BTS.ZwjUpgradeTempDir(); this open succeeds only when both name the same folder.
                fs = new FileStream(UpgradeMemFilePath, FileMode.Open, FileAccess.Read);
                reader = new BinaryReader(fs);
                var fileLen = fs.Length;
                if (fileLen <= 0)
                {
                    throw new Exception(Resource.upgradeFileEmpty);
                }

                // update.img becomes the buffer pushed over the network in non-TFTP cases
                // (RunNextZwj, RunGetBackupFile).
                if (!_zwjBufDic.ContainsKey(verModel.Version))
                {
                    _zwjBufDic.Add(verModel.Version, reader.ReadBytes((int)fileLen));
                }

                //读取boot文件
                var strLinuxBootPath = @"Liunx\" + relativePath + "/release/cross_update/u-boot.bin";
                byte[] byUpgradeFile;
                // u-boot.bin is checked with the same signature rules as a raw bin and cached per
                // version; OnSetTftp sends it for 1X-to-2X upgrades.
                if (_bootBufDic.ContainsKey(verModel.Version))
                {
                    byUpgradeFile = _bootBufDic[verModel.Version];
                }
                else
                {
                    byUpgradeFile = Load_BinFile(strLinuxBootPath);
                    _bootBufDic.Add(verModel.Version, byUpgradeFile);
                }

                // As for raw bin files, the version read at offset 512, here of the boot file,
                // becomes ZwjBinVer.
                var iOffset = 512;
                updateItem.ZwjBinVer = EncodeDecodeBase.DecodeUInt32(byUpgradeFile.ToList(), ref iOffset, false);
                StreamReader sr = null;
                try
                {
                    // The first line of checkv.img becomes Zwj4SBinVer. When the file is missing,
                    // the value stays empty and CompareUpgradeVersionTypes rejects .zip packages
                    // for that row.
                    var strZwjCheckV = "Liunx\\" + relativePath + "/release/checkv.img";
                    if (File.Exists(strZwjCheckV))
                    {
                        sr = new StreamReader(strZwjCheckV, Encoding.Default);
                        updateItem.Zwj4SBinVer = sr.ReadLine();
                    }
                }
                catch (Exception ex)
                {
                    LogFile.LogErr($@"Load4SCheckv {ex.ToString()}");
                }
                finally
                {
                    if (sr != null)
                        sr.Close();
                }
            }
            finally
            {
                if (reader != null)
                    reader.Close();

                if (fs != null)
                    fs.Close();
            }
        }
        /// <summary>
        /// Maps a bin version to the device type the unit will report after the upgrade: 4 gives
        /// 4C, 5–6 give N, 7–11 give 4S_2X, and other values are looked up through TestSimuIni.
        /// </summary>
        DevType.type GetNewDevType(uint zwjBinVer)
        {
            switch (zwjBinVer)
            {
                case 4:
                    return DevType.type.BTYB2000_4C;
                case 5:
                case 6:
                    return DevType.type.BTYB2000_N;
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                    return DevType.type.BTYB2000_4S_2X;
                default:
                    var devType = TestSimuIni.ZwjBinVerDevType(zwjBinVer);
                    // A lookup result below BTYB2000_4C counts as unknown and throws; in
                    // OnFinishDownloadFile that aborts the whole batch with a message.
                    if (devType < DevType.type.BTYB2000_4C)
                        throw new Exception($"{Resource.invalidFileVersion}:{zwjBinVer}");
                    return devType;
            }
        }
        /// <summary>
        /// Extracts every entry of the package one by one, by archive index, into the temp
        /// directory under the given folder name.
        /// </summary>
        void DecompressionUpgradeFile(string strZWjAcceptCatalog, string strUpgradeFilePath)
        {
            string strZWjAcceptCatalogPath = string.Format(@"{0}\{1}", BTS.ZwjUpgradeTempDir(), strZWjAcceptCatalog);//解压目录
            LogFile.LogHit(string.Format(@"解压升级文件{0}到{1}", strUpgradeFilePath, strZWjAcceptCatalog));
            using (var szExtractor = new SevenZipExtractor(strUpgradeFilePath))
            {
                var count = szExtractor.ArchiveFileData.Count;
                for (int i = 0; i < count; i++)
                {
                    szExtractor.ExtractFiles(strZWjAcceptCatalogPath, szExtractor.ArchiveFileData[i].Index);
                }
            }
        }

        /// <summary>
        /// Returns false with a reason in message when the row may not be upgraded. The checks run
        /// in order and the first failing one returns; in the type-specific section a later failure
        /// overwrites the message of an earlier one.
        /// </summary>
        public bool CompareUpgradeVersionTypes(DataGridViewRow row, out string message)
        {
            message = string.Empty;
            var dev = (Device)row.Cells[colDevID.Index].Value;
            var info = GetUpdateInfo(row);

            #region 选择平滑升级模式时所需判断的
            // In smooth mode the device type may not go down, and a package whose bin version is
            // 100 is refused.
            if (Typee == Type.UpgradeSmooth)
            {
                if (info.NewDevType < dev.DevType)
                {
                    message = string.Format(Resource2.UpgradeUnable, dev.DevType, info.NewDevType);
                    return false;
                }
                if (info.ZwjBinVer == 100U)//100v是错误的文件
                {
                    message = Resource.binFileCanNotUpgrade;
                    return false;
                }
            } 
            #endregion
            //要升级的设备范围是否冲突
            if (dev.DevType != info.NewDevType)
            {
                // When the device type changes, another online device already using the new type
                // with the same ID would clash, so the row is refused.
                var testDev = _client.LookForDev(info.NewDevType, dev.DevID);
                if (testDev != null && testDev.IsOnline)
                {
                    message = string.Format(ResourceN.devExist,
                        dev.DevType, dev.DevID, info.NewDevType, dev.DevID);
                    return false;
                }
            }
            if (info.NewVerInfo == null)
            {
                message = Resource.noUpdateVersion;
                return false;
            }
            // Repeats the negative-range check from GetNewestVersion for the version actually
            // stored in the row.
            if(new Device { ZwjVer = info.NewVerInfo.Version } .EnableNegativeRange && !_client.AllowNegativeRange)
            {
                message = Resource.upgradeVerTip;
                return false;
            }

            // For .zip packages the version line read from checkv.img must exist and match the
            // server's version string exactly.
            if (Path.GetExtension(info.NewVerInfo.FileName).ToUpper() == ".ZIP")
            {
                if (string.IsNullOrWhiteSpace(info.Zwj4SBinVer))
                {
                    message = Resource.unableUpgradeFile;
                    return false;
                }

                if (info.NewVerInfo.Version != info.Zwj4SBinVer)
                {
                    message = Resource.unableUpgradeFile;
                    return false;
                }
            }
            // The type-specific checks below set checkVerOK to false instead of returning, so a
            // later check can replace the message of an earlier one.
            var checkVerOK = true;
            //判断为哪种类型的升级
            if (info.UpdateTypee == UpdateDevInfo.UpdateType.ZWJ_4S_1X_To_1X)
            {
                // In smooth mode a 1X-to-1X package whose bin version maps to a lower device type
                // is refused.
                if (Typee == Type.UpgradeSmooth && info.NewDevType < dev.DevType)
                {
                    message = string.Format(ResourceN.ZwjUpgradeSmoothEnable, dev.DevType, dev.DevID, dev.DevType, info.NewDevType);
                    checkVerOK = false;
                }
                //旧版进行升级
                if (GetZwjVerType(info.NewVerInfo.Version) == ZWjVersion.ZWJ_4S_1X &&
                    info.OldZwjVer == ZWjVersion.ZWJ_4S_1X)
                {
                }
                else
                {
                    // A 1X-to-1X row is valid only when both the old version family and the new
                    // version family are 4S_1X.
                    message = Resource.invalidFileVersion;
                    checkVerOK = false;
                }
            }
            else if (info.UpdateTypee == UpdateDevInfo.UpdateType.ZWJ_4S_2X_To_2X)
            {
                // 2X-to-2X may not change the device type.
                if (dev.DevType != info.NewDevType)
                {
                    message = string.Format(ResourceN.ZwjUpgradeSmoothEnable, dev.DevType, dev.DevID, dev.DevType, info.NewDevType);
                    checkVerOK = false;
                }
            }
            else if (info.UpdateTypee == UpdateDevInfo.UpdateType.ZWJ_4S_1X_To_2X)
            {
                // The old version shown in the row is split on dots; 1X-to-2X is allowed only from
                // exactly 4S_1.2.26, for example "4S_1.2.26" passes and "4S_1.2.25" throws.
                var versionBin = row.Cells[colOldVer.Index].Value.ToString().Split('.');
                if (versionBin.Count() < 3)
                {
                    // These 1X-to-2X checks throw instead of returning false, so one such row
                    // makes OnFinishDownloadFile's catch show the message and stop the whole
                    // batch.
                    throw new Exception(string.Format(ResourceN.ZwjUpgradeEnable, dev.DevType, dev.DevID, "4S_1", "4S_2"));
                }
                if (versionBin[0].ToUpper() != "4S_1" || versionBin[1] != "2" || versionBin[2] != "26")
                {
                    throw new Exception(string.Format(ResourceN.ZwjUpgradeEnable, dev.DevType, dev.DevID, versionBin[0] + "." + versionBin[1] + "." + versionBin[2], "4S_2"));
                }
                if (string.IsNullOrWhiteSpace(info.Zwj4SBinVer))
                {
                    throw new Exception(string.Format(ResourceN.ZwjUpgradeEnable, dev.DevType, dev.DevID, "4S_1", info.NewVerInfo.Version));
                }
            }
            else if (info.UpdateTypee != UpdateDevInfo.UpdateType.ZWJ_4S_3X_To_3X
                && info.UpdateTypee != UpdateDevInfo.UpdateType.ZWJ_4S_N_To_N)
            {
                // Only 3X-to-3X and N-to-N get through without further checks; any other
                // UpdateTypee, including 2X-to-3X, is refused here.
                message = Resource.invalidFileVersion;
                checkVerOK = false;
            }

            return checkVerOK;
        }
        /// <summary>
        /// Classifies a version by the first four characters of its file-name part, ignoring case:
        /// "4S_2", "4S_3" and "4S_N" give their families, anything else, as well as null or blank,
        /// counts as 4S_1X.
        /// </summary>
        ZWjVersion GetZwjVerType(string strVer)
        {
            if (string.IsNullOrWhiteSpace(strVer))
                return ZWjVersion.ZWJ_4S_1X;
            // Path.GetFileName drops any directory part first, so "x\4S_3.1.0" is judged by
            // "4S_3".
            var strFront4 = Path.GetFileName(strVer).Substring(0, 4);
            if(strFront4.ToUpper() == "4S_2") //前四个字节为4S2
                return ZWjVersion.ZWJ_4S_2X;
            if (strFront4.ToUpper() == "4S_3") //前四个字节为4S3
                return ZWjVersion.ZWJ_4S_3X;
            if (strFront4.ToUpper() == "4S_N") //前四个字节为4SN
                return ZWjVersion.ZWJ_4S_N;
            return ZWjVersion.ZWJ_4S_1X;
        }

        /// <summary>
        /// Returns the second dot field as a number, for example "4S_2.11.0" gives 11; a string
        /// with no dot, or a field that is not numeric, gives 0.
        /// </summary>
        int GetBinSubVer(string strVer)
        {
            var split = strVer.Split('.');
            if (split.Count() < 2)
                return 0;

            int.TryParse(split[1], out int iVer);
            return iVer;
        }

        /// <summary>
        /// Entry point for every event from the shared Client. Events arriving on other threads are
        /// re-posted to the UI thread with BeginInvoke, so every handler below can touch the grid;
        /// exceptions are logged and swallowed.
        /// </summary>
        private void Client_OnLineMsg(NetEvent e)
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }

                // BeginInvoke does not wait, so the network thread goes on at once and the handler
                // runs later on the UI thread.
                if (InvokeRequired)
                {
                    if (!this.IsDisposed && this.IsHandleCreated)
                        BeginInvoke(new NetMsg(Client_OnLineMsg), e);
                    return;
                }

                switch (e.MsgType)
                {
                    case NetEvent.type.client_online:
                        lblSvrStatus.Text = Resource.connect;
                        break;
                    case NetEvent.type.client_offline:
                        OnServerOffline(e);
                        break;
                    case NetEvent.type.UpdateDevAttribute:
                        OnUpdateDev(e);
                        break;
                    case NetEvent.type.GetZwjIP:
                        OnGetZwjIP(e);
                        break;
                    case NetEvent.type.GetZwjVer:
                        OnGetZwjVer(e);
                        break;
                    case NetEvent.type.ZwjSn:
                        OnZwjSn(e);
                        break;
                    case NetEvent.type.SendUpdateZwj:
                        OnSendUpdateZwj(e);
                        break;
                    case NetEvent.type.SendUpdataZwjTimeOut:
                        OnSendUpdataZwjTimeOut(e);
                        break;
                    case NetEvent.type.SetTftp:
                        OnSetTftp(e);
                        break;
                    case NetEvent.type.UpdateZwjVerPlus:
                        ONUpdateZwjVerPlus(e);
                        break;
                    case NetEvent.type.UpdateProgress:
                        OnUpdateProgress(e);
                        break;
                    case NetEvent.type.GetLastRecDfTime:
                        OnGetLastDfTime(e);
                        break;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Stores, for each device, when it last uploaded data. Time counts seconds from the Unix
        /// epoch, converted to local time; zero or less stores DateTime.MinValue, which
        /// BtnUpdate_Click treats as no recent upload.
        /// </summary>
        void OnGetLastDfTime(NetEvent e)
        {
            var re = e.Msg1 as ProtocLastRecDfResp;
            if (re == null)
                return;
            foreach (var item in re.DevsList)
            {
                if (item.Time <= 0)
                {
                    _dicLastRecDf[ValueValidate.MakeDevUid((byte)item.DevType, item.DevID)] = DateTime.MinValue;
                }
                else
                {
                    DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
                    _dicLastRecDf[ValueValidate.MakeDevUid((byte)item.DevType, item.DevID)] = startTime.AddSeconds(item.Time);
                }
            }
        }
        /// <summary>
        /// Handles the device's own progress report; only values above 100 are acted on, as failure
        /// codes, and reports while no batch is running or after it has finished are ignored.
        /// </summary>
        void OnUpdateProgress(NetEvent e)
        {
            if (!_isRunningUpdate)
                return;
            if (_isUpdateFinished)
                return;
            var xwjCount = (uint)e.Msg1;
            var xwjIndex = (uint)e.Msg2;
            var progress = (uint)e.Msg3;
            LogFile.LogDebug($"XwjCount:{xwjCount},XwjIndex:{xwjIndex},progress:{progress}");
            // Only reports whose first value is zero are handled; the others are logged and
            // dropped.
            if (xwjCount != 0)
                return;
            DataGridViewRow row = LookForRow(e.DevType, e.DevID);
            if (row == null)
            {
                return;
            }
            if (progress > 100)
            {
                string strErrMsg = string.Empty;
                // 200 to 204 are the failure codes named in this switch; any other value above 100
                // still fails the row, with an empty reason.
                switch (progress)
                {
                    case 200:
                        strErrMsg = Resource.upgradeTypeErr;
                        break;
                    case 201:
                        strErrMsg = Resource.upgradeMd5Err;
                        break;
                    case 202:
                        strErrMsg = Resource.upgreadTftpErr;
                        break;
                    case 203:
                        strErrMsg = Resource.upgradeRecorveErr;
                        break;
                    case 204:
                        strErrMsg = Resource.upgradeVerErr;
                        break;
                }
                SendUpgradeResult(false,
                    $"设备类型:{row.Cells[colDevType.Name].Value},设备号:{row.Cells[colDevID.Name].Value},当前状态{UpgradeStatus(row)},中位机返回升级失败 {strErrMsg}");

                SetStatus(row, UpdateZwjStatus.type.Failed, strErrMsg);
                dataGridViewProgress.Invalidate();

                // After a failure the batch may be complete, so CheckFinish re-evaluates it.
                CheckFinish();
            }
        }

        /// <summary>
        /// The shared server connection dropped: every selected row between Wait and Finish fails,
        /// the batch is marked finished and all upgrade connections are released.
        /// </summary>
        void OnServerOffline(NetEvent e)
        {
            lblSvrStatus.Text = Resource.disconnect;

            if (_isRunningUpdate && !_isUpdateFinished)
            {
                foreach (DataGridViewRow row in GetSelectRows())
                {
                    if (UpgradeStatus(row) >= UpdateZwjStatus.type.Wait
                        && UpgradeStatus(row) < UpdateZwjStatus.type.Finish)
                    {
                        SendUpgradeResult(false,
                            $"设备类型:{GetUpdateInfo(row)},设备号:{row.Cells[colDevID.Name].Value},当前状态{UpgradeStatus(row)},服务器掉线，升级失败");

                        SetStatus(row, UpdateZwjStatus.type.Failed,
                            string.Format(Resource1.failed,
                                UpdateZwjStatus.Text(UpgradeStatus(row)) + @" - " + Resource.svrOffline));
                    }
                }

                // Marking the batch finished here means later progress, version and device events
                // are ignored by their guards.
                _isUpdateFinished = true;
                if (Typee >= Type.reserve)
                {
                    Typee = Type.reserveFinish;
                }
                Release();
                dataGridViewProgress.Invalidate();

                if (!NoMessageBox)
                {
                    MessageBox.Show(Resource.svrDisconnect);
                }
                else
                {
                    LogFile.LogErr(Resource.svrDisconnect);
                }
            }
        }


        /// <summary>
        /// Reacts to a device going offline or coming back during a run; Msg1 is the online flag. A
        /// device that comes back after restarting moves its row on to Finish or to the second
        /// smooth phase.
        /// </summary>
        void OnUpdateDev(NetEvent e)
        {
            //不等于零是用户挂机导致的升级失败
            if (!_isRunningUpdate)
                return;
            // Rows are looked up by ID among ticked rows only, because after the upgrade the
            // device may report a different type than the one in the row.
            if (_isUpdateFinished)
                return;
            var row = LookForRow(e.DevID, true);
            if (row == null)
                return;
            var zwjStatus=UpgradeStatus(row);
            if (!((bool)e.Msg1))//不等于0为掉线
            {
                // Going offline is expected only while waiting for a restart or after the row has
                // ended; in any other state it fails the row.
                if (zwjStatus != UpdateZwjStatus.type.WaitRestart
                    && zwjStatus != UpdateZwjStatus.type.WaitZwjSecondRestart
                    && zwjStatus != UpdateZwjStatus.type.WaitChangeZwj
                    && zwjStatus != UpdateZwjStatus.type.Finish
                    && zwjStatus != UpdateZwjStatus.type.Failed)
                {
                    LogFile.LogErr(string.Format(@"设备{0}升级状态{1}时掉线，升级失败", e.DevID, zwjStatus));
                    SetStatus(row, UpdateZwjStatus.type.Failed, Resource.devOffline);
                }
                return;
            }
            var info = GetUpdateInfo(row);
            var updateType = info.UpdateTypee;
            // The device must come back as the type the package maps to; otherwise the event is
            // only logged and the row stays where it is.
            if (e.DevType != (byte) info.NewDevType)
            {
                LogFile.LogErr(string.Format(@"设备{0}升级后硬件类型不匹配，升级失败", e.DevID));
                return;
            }

            //如果是SN升级
            if (updateType == UpdateDevInfo.UpdateType.ZWJ_4S_N_To_N)
            {
                //重启后 变成了SN版本
                if (zwjStatus == UpdateZwjStatus.type.WaitRestart
                    && e.DevType == (byte) info.OldDevType)
                {
                    // For N-to-N the old and new types are the same, so a unit in WaitRestart that
                    // comes back as that type is finished.
                    SetStatus(row, UpdateZwjStatus.type.Finish);
                }
                return;
            }
            if (zwjStatus == UpdateZwjStatus.type.WaitRestart
                    || zwjStatus == UpdateZwjStatus.type.WaitChangeZwj)
            {
                var dev = row.Cells[colDevID.Index].Value as Device;
                // Older devices do not push their version, so GetNewZwjVer polls for it on a
                // thread-pool thread, starting a fresh retry count.
                if (dev != null && dev.DevType < DevType.type.BTYB2000_4S_3X)
                {
                    new Action<UpdateDevInfo, bool>(GetNewZwjVer).BeginInvoke(info, true, null, null);
                }

                // Direct and scheduled upgrades end at the restart.
                if (_type == Type.UpgradeDirect || Typee >= Type.reserve)//直接升级完成了
                {
                    SetStatus(row, UpdateZwjStatus.type.Finish);
                    return;
                }
                // In smooth mode, 1X-to-1X and 2X-to-3X start the second phase by sending the new
                // device information to the restarted unit; other types finish here.
                if (updateType == UpdateDevInfo.UpdateType.ZWJ_4S_1X_To_1X
                    || updateType == UpdateDevInfo.UpdateType.ZWJ_4S_2X_To_3X)
                {
                    RunSetDevInfo(row, info.NewDevType, e.DevID, true);
                }
                else
                {
                    SetStatus(row, UpdateZwjStatus.type.Finish);
                }
                return;
            }
            // The smooth flow ends when the unit comes back after its second restart.
            if (zwjStatus == UpdateZwjStatus.type.WaitZwjSecondRestart)
            {
                SetStatus(row, UpdateZwjStatus.type.Finish);
            }
        }
        /// <summary>
        /// Finishes the batch once every selected row is at Finish or beyond. Calls from other
        /// threads are re-posted to the UI thread, and the _isUpdateFinished flag makes the
        /// finishing steps run only once.
        /// </summary>
        void CheckFinish()
        {
            if (IsDisposed)
                return;
            if (InvokeRequired)
            {
                BeginInvoke(new DelegateCheckFinish(CheckFinish));
                return;
            }
            if (IsFinish())
            {
                // A scheduled task is reported as finished to the owner through Typee and
                // ToString.
                if (Typee >= Type.reserve)
                {
                    Typee = Type.reserveFinish;
                }

                if (!_isUpdateFinished)
                {
                    _isUpdateFinished = true;

                    // Two minutes (2 × 60 × 1000 = 120000 ms) after the end, Timer_Elapsed
                    // releases the remaining connections.
                    _timerVer = new System.Timers.Timer(2 * 60 * 1000) { };
                    _timerVer.Elapsed += Timer_Elapsed;
                    _timerVer.Enabled = true;
                    if (!NoMessageBox)
                    {
                        // If a tip already exists no second one is shown; the timer above has
                        // already been started by then.
                        if (_tip != null)
                            return;
                        _tip = new Tip();
                        _tip.Text = Resource.upgradeZwj;
                        _tip.TipMsg = Resource.upgradeFinish;
                        // The tip's timer is 24 hours (1000 × 60 × 60 × 24 ms), so in practice it
                        // stays until the user closes it.
                        _tip.Timer = 1000 * 60 * 60 * 24;
                        _tip.Show();
                        LogFile.LogHit(Resource.upgradeFinish);
                    }
                    else
                    {
                        LogFile.LogHit(Resource.upgradeFinish);
                    }
                }
            }
        }

        /// <summary>
        /// Runs on a timer thread; Invoke moves the release onto the UI thread, where the grid rows
        /// are read safely from the same thread that changes them.
        /// </summary>
        void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (this.IsDisposed)
                    return;
                if (this.InvokeRequired)
                {
                    this.Invoke(new ElapsedEventHandler(Timer_Elapsed), new object[] { sender, e });
                }
                else
                {
                    if (_isUpdateFinished)
                    {
                        Release();
                    }
                    _timerVer.Stop();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// True when every ticked row's status is at or beyond Finish in UpdateZwjStatus.type
        /// order; with no ticked row it is true.
        /// </summary>
        bool IsFinish()
        {
            var selectedRows = GetSelectRows();
            bool finish = true;
            foreach (var row in selectedRows)
            {
                if (UpgradeStatus(row) < UpdateZwjStatus.type.Finish)
                {
                    finish = false;
                }
            }

            return finish;
        }

        /// <summary>
        /// Fills the IP cell for older devices from the uint address in Msg1.
        /// </summary>
        void OnGetZwjIP(NetEvent e)
        {
            DataGridViewRow row = this.LookForRow(e.DevType, e.DevID);
            if (row != null)
            {
                var ip = (UInt32)e.Msg1;
                row.Cells[colDevIP.Index].Value = StrChg.GetIpFromUint32(ip);
            }
        }

        /// <summary>
        /// Handles version replies. Before a run they fill the old version and the channel-blocked
        /// status; during a run they confirm the new version after a restart, polling again while
        /// the device still reports the old one.
        /// </summary>
        void OnGetZwjVer(NetEvent e)
        {
            var version = e.Msg1 as byte[];
            // Replies requested by another form are ignored; replies with no sender form are
            // accepted.
            var sender = e.Msg2 as Form;
            if (sender != null && sender != this)
                return;
            if (version != null)
            {
                // Before the run the row is found by type and ID because the device still has its
                // original type.
                if (!_isRunningUpdate)
                {
                    var row = this.LookForRow(e.DevType, e.DevID);
                    if (row != null)
                    {
                        // ASCII码转换为字符串
                        var strVer = StrChg.ByteToStr(version, true);
                        row.Cells[colOldVer.Index].Value = strVer;
                        var dev = _client.LookForDev((DevType.type)e.DevType, e.DevID);
                        if (dev != null)
                        {
                            row.Cells[colGuid.Index].Value = dev.ZwjGuid;
                        }
                        //直接升级
                        if (_type == Type.UpgradeDirect)
                        {
                            // Same channel rules as the style handler: in direct mode 4S_1X units
                            // are blocked only by channels that WorkType.AllowUpdate rejects,
                            // others by any running channel.
                            var zwjType = GetZwjVerType(strVer);
                            var chalList = _client.LookForChls((DevType.type)e.DevType, e.DevID);

                            foreach (var chl in chalList)
                            {
                                if (zwjType == ZWjVersion.ZWJ_4S_1X)
                                {
                                    if (WorkType.AllowUpdate(chl.WorkTypee))
                                        continue;
                                    SetStatus(row, UpdateZwjStatus.type.ChlRunning);
                                }
                                else
                                {
                                    if (chl.IsRunning)
                                        SetStatus(row, UpdateZwjStatus.type.ChlWorking);
                                }
                            }
                        }
                        else if (_type == Type.UpgradeSmooth)
                        {
                            // In smooth mode any running channel marks the row ChlWorking.
                            var chalList = _client.LookForChls((DevType.type)e.DevType, e.DevID);
                            foreach (var chl in chalList)
                            {
                                if (chl.IsRunning)
                                {
                                    SetStatus(row, UpdateZwjStatus.type.ChlWorking);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // During the run the row is found by ID among ticked rows, since the device
                    // may now report its new type.
                    var row = this.LookForRow(e.DevID, true);
                    if (row != null)
                    {
                        // Replies that arrive before the row is waiting for a restart are only
                        // logged.
                        if (UpgradeStatus(row) < UpdateZwjStatus.type.WaitRestart)
                        {
                            LogFile.LogErr(string.Format(@"设备{0}当前状态为{1}", e.DevID, UpgradeStatus(row)));
                        }
                        else
                        {
                            row.Cells[colNewVer.Index].Value = StrChg.ByteToStr(version, true);
                            // If the reported version still equals the old one the device has not
                            // taken the new firmware yet, so another query is scheduled keeping
                            // the retry count (bZero false).
                            if (row.Cells[colNewVer.Index].EditedFormattedValue.ToString() ==
                                row.Cells[colOldVer.Index].EditedFormattedValue.ToString())
                            {
                                var info = GetUpdateInfo(row);
                                new Action<UpdateDevInfo, bool>(GetNewZwjVer).BeginInvoke(info, false, null, null);
                            }
                        }
                    }

                    var dev = _client.LookForDev((DevType.type) e.DevType, e.DevID);
                    if (dev != null && row != null)
                    {
                        row.Cells[colGuid.Index].Value = dev.ZwjGuid;
                    }

                    // Each confirmed reply may complete the batch.
                    CheckFinish();
                }

            }
        }
        /// <summary>
        /// Asks once more for a device's version after two seconds, counting tries per DevID; once
        /// ten tries are counted it stops asking. bZero restarts the count, so the third call after
        /// a reset logs try 3.
        /// </summary>
        void GetNewZwjVer(UpdateDevInfo updateInfo, bool bZero = false)
        {
            var sDevID = updateInfo.DevId;
            if (bZero)
                dicDevGetZWJcount[sDevID] = 0;
            int iCount = 0;
            if (dicDevGetZWJcount.ContainsKey(sDevID))
                iCount = dicDevGetZWJcount[sDevID];
            if (iCount < 10)
            {
                Thread.Sleep(2000);
                // The query uses NewDevType because after the upgrade the device answers as its
                // new type.
                _client.SendGetZwjVer(updateInfo.NewDevType, sDevID, this);
                LogFile.LogHit($@"设备{sDevID},获取zwj版本,次数{iCount + 1}");
                iCount += 1;
            }
            dicDevGetZWJcount[sDevID] = iCount;
        }
        /// <summary>
        /// Refreshes the new-version cell for devices at or above BTYB2000_4S_3X, which report
        /// versions through the PLUS protocol rather than a version query.
        /// </summary>
        void ONUpdateZwjVerPlus(NetEvent e)
        {
            if (e.DevType < (byte)DevType.type.BTYB2000_4S_3X)
            {
                return;
            }
            DataGridViewRow row = LookForRow(e.DevType, e.DevID);
            if (row == null)
            {
                return;
            }
            if (_isRunningUpdate && UpgradeStatus(row) >= UpdateZwjStatus.type.WaitRestart)
            {
                Device dev = (Device)row.Cells[colDevID.Index].Value;
                if (dev != null)
                {
                    // N-to-N keeps the device type, so the version comes from the device cached
                    // under the same type; other upgrades read the device cached under the new
                    // type.
                    if (GetUpdateInfo(row).UpdateTypee == UpdateDevInfo.UpdateType.ZWJ_4S_N_To_N)
                    {
                        var devTemp = _client.LookForDev(dev.DevType, dev.DevID);
                        if (devTemp != null)
                        {
                            row.Cells[colNewVer.Index].Value = devTemp.ZwjVer;
                        }
                    }
                    else
                    {
                        var newDev = _client.LookForDev(GetUpdateInfo(row).NewDevType, dev.DevID);
                        if (newDev != null)
                        {
                            row.Cells[colNewVer.Index].Value = newDev.ZwjVer;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Refreshes the GUID cell from the cached device when a serial-number event arrives.
        /// </summary>
        void OnZwjSn(NetEvent e)
        {
            var dev = _client.LookForDev((DevType.type)e.DevType, e.DevID);
            if (dev == null)
            {
                return;
            }

            var row = LookForRow(e.DevType, e.DevID);
            if (row == null)
            {
                return;
            }

            row.Cells[colGuid.Index].Value = dev.ZwjGuid;
        }

        /// <summary>
        /// Tracks a buffer pushed through SendUpdateZwj: a non-zero result fails the row, otherwise
        /// progress is shown, and once the count passes the total the row waits for the restart.
        /// </summary>
        void OnSendUpdateZwj(NetEvent e)
        {
            var result = (byte)e.Msg1;
            var sendNum = (int)e.Msg2;
            var allNum = (int)e.Msg3;
            var isFresh = false;
            var row = LookForRow(e.DevType, e.DevID);
            if (row != null)
            {
                if (result != 0)
                {
                    //发送失败
                    SendUpgradeResult(false,
                        $"设备类型:{GetUpdateInfo(row)},设备号:{row.Cells[colDevID.Name].Value},当前状态{UpgradeStatus(row)},发送升级包中位机返回失败:{result}，升级失败");

                    SetStatus(row, UpdateZwjStatus.type.Failed, Resource.sendUpgradePackageFailed);
                    isFresh = true;
                }
                else
                {
                    // Integer percentage, for example 37 of 120 packets gives 30; the grid is
                    // redrawn only when that number changes, which _dicProgress remembers per
                    // device UID.
                    var progress = sendNum * 100 / allNum;
                    var uid = ValueValidate.MakeDevUid(e.DevType, e.DevID);
                    if (!_dicProgress.ContainsKey(uid) || _dicProgress[uid] != progress)
                    {
                        UpdateProgress(row, sendNum * 100 / allNum);
                        isFresh = true;
                    }
                    _dicProgress[uid] = progress;
                    // The send counts as complete only when sendNum goes past allNum + 1; with
                    // allNum 120 that is at 122.
                    if (sendNum > allNum + 1)
                    {
                        if (UpgradeStatus(row) == UpdateZwjStatus.type.SendFile)
                        {
                            SetStatus(row, UpdateZwjStatus.type.WaitRestart);
                            // In direct and scheduled modes the slot counted by GetUpgradingCount
                            // (SendFile rows only) is now free, so the next waiting row is
                            // started.
                            if (_type == Type.UpgradeDirect || Typee >= Type.reserve)//直接升级完成后升级下一台
                            {
                                NextZwj();
                            }
                            isFresh = true;
                        }
                    }
                }
            }

            if (Visible && isFresh)
            {
                dataGridViewProgress.Invalidate();
            }

            if (isFresh)
            {
                CheckFinish();
            }
        }

        /// <summary>
        /// Handles the reply to SendSetTftp: a non-zero result fails the row; success sets progress
        /// to 100 and, for rows in SetTftp, moves on.
        /// </summary>
        void OnSetTftp(NetEvent e)
        {
            var result = ((uint)e.Msg1);
            var row = LookForRow(e.DevType, e.DevID);
            if (row != null)
            {
                if (result != 0)
                {
                    SendUpgradeResult(false,
                        $"设备类型:{GetUpdateInfo(row)},设备号:{row.Cells[colDevID.Name].Value},当前状态{UpgradeStatus(row)},发送升级包中位机返回失败:{result}，升级失败");
                    SetStatus(row, UpdateZwjStatus.type.Failed, Resource.sendUpgradePackageFailed);

                }
                else
                {
                    UpdateProgress(row, 100);
                    if (UpgradeStatus(row) == UpdateZwjStatus.type.SetTftp)
                    {//TFTP设置成功,升级文件
                        var updateInfo = GetUpdateInfo(row);
                        // 1X-to-2X needs a second step: after the TFTP path is accepted, the
                        // cached u-boot buffer for the new version is pushed over the shared
                        // Client.
                        if (updateInfo.UpdateTypee == UpdateDevInfo.UpdateType.ZWJ_4S_1X_To_2X)
                        {
                            //4S1.x 升级 4S2.x
                            var dev = row.Cells[colDevID.Index].Value as Device;
                            if (dev != null)
                            {
                                //获取4S2.0版本Boot文件
                                var buffer = _bootBufDic[updateInfo.NewVerInfo.Version];
                                _client.SendUpdateZwj((byte)dev.DevType, dev.DevID, buffer);
                                SetStatus(row, UpdateZwjStatus.type.SendFile);
                            }
                            else
                            {
                                SetStatus(row, UpdateZwjStatus.type.Failed, Resource.devNull);
                            }
                        }
                        else
                        {
                            // Other upgrade types only wait for the device to restart after the
                            // path is set.
                            SetStatus(row, UpdateZwjStatus.type.WaitRestart);
                        }
                    }
                }
            }

            dataGridViewProgress.Invalidate();
            CheckFinish();
        }

        /// <summary>
        /// Values above 100 are shown as 100; the completion test in OnSendUpdateZwj can give
        /// progress above 100.
        /// </summary>
        private void UpdateProgress(DataGridViewRow row, int nProgress)
        {
            if (nProgress > 100)
            {
                nProgress = 100;
            }

            row.Cells[colProrress.Index].Value = nProgress;
        }

        /// <summary>
        /// A timeout on a pushed packet fails the row, which through SetStatus also starts the next
        /// waiting row.
        /// </summary>
        void OnSendUpdataZwjTimeOut(NetEvent e)
        {
            var row = LookForRow(e.DevType, e.DevID);
            if (row != null)
            {
                SendUpgradeResult(false,
                    $"设备类型:{GetUpdateInfo(row)},设备号:{row.Cells[colDevID.Name].Value},当前状态{UpgradeStatus(row)},发送升级数据包回应超时，升级失败");

                SetStatus(row, UpdateZwjStatus.type.Failed, Resource.sendUpgradePackageTimeout);
            }
        }

        /// <summary>
        /// Starts Wait rows until _count (10) are active; public so a scheduled task's owner can
        /// start it. SetStatus calls it again whenever a row reaches Finish or Failed, so finished
        /// rows are replaced by waiting ones.
        /// </summary>
        public void NextZwj()
        {
            if (!this.IsDisposed && this.IsHandleCreated)
            {
                this.Invoke(new Action(() =>
                {
                    comboBoxUpgradeStyle.Enabled = false;
                }));
            }

            // From here on SetStatus accepts states above Wait, and InitDevList and StartUpgrade
            // return early.
            _isRunningUpdate = true;
            if (Typee >= Type.reserve)
            {
                Typee = Type.reserveRunning;
            }

            var selectedRows = GetSelectRows();
            // For example, with 3 rows active and 12 waiting, the loop starts 7 and stops when the
            // count reaches 10.
            int nRunningCount = GetUpgradingCount();
            foreach (var row in selectedRows)
            {
                if (nRunningCount >= _count)
                    break;
                if (UpgradeStatus(row) == UpdateZwjStatus.type.Wait)
                {
                    nRunningCount++;
                    LogFile.LogHit($"设备{row.Cells[colDevID.Name].Value} 启动升级");
                    // Only the connection is created here; the real work starts in RunNextZwj when
                    // that connection reports online.
                    InitUpgradeClient(row);
                    // A 200 ms pause between connections, so they are not all opened at the same
                    // moment.
                    Thread.Sleep(200);
                }
            }

            if (!this.IsDisposed && this.IsHandleCreated)
            {
                this.Invoke(new Action(() =>
                {
                    dataGridViewProgress.Invalidate();
                }));
            }

            // A batch with no waiting rows may already be complete.
            CheckFinish();
        }

        /// <summary>
        /// Starts one row's upgrade once its upgrade connection is online: smooth mode opens the
        /// info exchange, direct and scheduled modes choose a send path from the UpdateType.
        /// Exceptions are only logged and the row keeps its status.
        /// </summary>
        void RunNextZwj(DataGridViewRow row)
        {
            try
            {
                var dev = row.Cells[colDevID.Index].Value as Device;
                var info = GetUpdateInfo(row);
                if (dev == null)
                {
                    SetStatus(row, UpdateZwjStatus.type.Failed, Resource.devNull);
                    return;
                }
                if (info?.NewVerInfo == null)
                {
                    SetStatus(row, UpdateZwjStatus.type.Failed, Resource.VersionFilePathNotExists);
                    return;
                }
                // Only UpgradeSmooth uses the smooth flow; the scheduled Type values take the
                // direct branch.
                if (Typee == Type.UpgradeSmooth)
                {
                    //直接发送下位机信息
                    RunSetDevInfo(row, dev.DevType, dev.DevID, false);
                }
                else
                {
                    //直接升级
                    var chalList = _client.LookForChls(dev.DevType, dev.DevID);
                    //4S1.x 直接发送升级文件
                    if (info.UpdateTypee == UpdateDevInfo.UpdateType.ZWJ_4S_1X_To_1X)
                    {
                        //关闭所有业务
                        _client.SendResetChlStatus(chalList, true);
                        // The cached buffer is shared by every row on this version, so it is
                        // copied before a per-device GUID is patched into it.
                        var buffer = _zwjBufDic[info.NewVerInfo.Version];
                        var pBuffer = new byte[buffer.Count()];
                        Array.Copy(buffer, pBuffer, buffer.Count());
                        var binGuid = new BinGuid();
                        if (binGuid.EnableGuid(pBuffer))
                        {
                            var guidTmp = binGuid.GetGuid();
                            // When BinGuid.EnableGuid accepts the copy, 27 bytes of a new GUID
                            // structure are written at offset 4096 of the copy only.
                            Array.Copy(StructChange.StructToBytes(guidTmp), 0, pBuffer, 4096, 27);
                            LogFile.LogHit(
                                $"设备{dev.DevType}-{dev.DevID}自动生成GUID:{StrChg.BufToStr16(guidTmp.btGuid, false)}");
                        }
                        // The row is in SendFile before the push, so OnSendUpdateZwj can move it
                        // to WaitRestart.
                        SetStatus(row, UpdateZwjStatus.type.SendFile);
                        _client.SendUpdateZwj((byte)dev.DevType, dev.DevID, pBuffer);
                    }
                    else if (info.UpdateTypee == UpdateDevInfo.UpdateType.ZWJ_4S_1X_To_2X)
                    {
                        //4S1.x 升级 4S2.0
                        var strDirName = _tftpPathDic[info.NewVerInfo.Version];
                        // 1X-to-2X sends only the TFTP path here; OnSetTftp then pushes the boot
                        // buffer.
                        SetStatus(row, UpdateZwjStatus.type.SetTftp);
                        //设置升级包路径
                        _client.SendSetTftp(dev.DevType, dev.DevID, FtpUpgradeType.UpgradeType.TFTP, strDirName,TftpPort);
                        LogFile.LogHit($"设备{row.Cells[colDevID.Name].Value} 发送TFTP路径：{strDirName}");
                    }
                    else if (info.UpdateTypee == UpdateDevInfo.UpdateType.ZWJ_4S_2X_To_2X)
                    {
                        // A 2X device whose second version field is 11 or more, for example
                        // "4S_2.11.0", goes through the info exchange even in direct mode.
                        if (GetBinSubVer(row.Cells[colOldVer.Index].Value.ToString()) >= 11)
                        {
                            RunSetDevInfo(row, dev.DevType, dev.DevID, false);
                        }
                        else
                        {
                            // Below that, IsTftp4S_2 chooses between the device fetching the
                            // package over TFTP and a network push of update.img.
                            if (IsTftp4S_2)//File方式升级
                            {
                                var strDirName = _tftpPathDic[info.NewVerInfo.Version];
                                SetStatus(row, UpdateZwjStatus.type.SetTftp);
                                //设置升级包路径
                                _client.SendSetTftp(dev.DevType, dev.DevID, FtpUpgradeType.UpgradeType.TFTP, strDirName, TftpPort);
                                LogFile.LogHit($@"设备{row.Cells[colDevID.Name].Value} 发送TFTP路径：{strDirName}");
                            }
                            else//NET方式升级
                            {
                                var buffer = _zwjBufDic[info.NewVerInfo.Version];
                                SetStatus(row, UpdateZwjStatus.type.SendFile);
                                _client.SendUpdateZwj((byte)dev.DevType, dev.DevID, buffer);
                            }
                        }
                    }
                    else if (info.UpdateTypee == UpdateDevInfo.UpdateType.ZWJ_4S_3X_To_3X)
                    {
                        RunSetDevInfo(row, dev.DevType, dev.DevID, false);
                    }
                    else if (info.UpdateTypee == UpdateDevInfo.UpdateType.ZWJ_4S_N_To_N)
                    {
                        RunSetDevInfo(row, dev.DevType, dev.DevID, false);
                    }
                    else
                    {
                        SetStatus(row, UpdateZwjStatus.type.Failed, Resource.unableUpdateToNewVersion);
                    }
                }
                // Every row that got this far is written to the action log with the operator and
                // the package file name.
                LogAction.WriteLine(LogAction.LogType.LOG_UPGRADE_ZWJ, User, $"{dev.DevType}-{dev.DevID}", new List<Channel>(), info.NewVerInfo.FileName);
            }
            catch (Exception e)
            {
                LogFile.LogErr(string.Format(@"RunNextZwj {0}", e.ToString()));
            }
        }

        /// <summary>
        /// 创建一个TCP的升级连接
        /// </summary>
        /// <param name="row"></param>
        void InitUpgradeClient(DataGridViewRow row)
        {
            #region 建立软件升级连接

            // Replaces any earlier connection for the row; LookForRow(OnLine) later finds the row
            // by comparing connection references, so each row must hold its own instance.
            var info = GetUpdateInfo(row);
            if (info.ClientUpgrade != null)
            {
                info.ClientUpgrade.Dispose();
                info.ClientUpgrade = null;
            }

            Common.Version.UpdateZwjVersion ver = Common.Version.UpdateZwjVersion.SmoothUpgrade;
            LogFile.LogHit($@"设备{row.Cells[colDevID.Name].Value} 创建升级连接，版本:{ver}");
            // The connection goes to the address in txtSvrIP with the SmoothUpgrade protocol
            // version, whatever the chosen mode.
            info.ClientUpgrade = new UpgradeZwjClient(txtSvrIP.Text, this, (ushort)ver);
            info.ClientUpgrade.OnLineMsg += _clientUpgrade_OnLineMsg;
            #endregion
        }

        /// <summary>
        /// 中位机升级
        /// </summary>
        /// <param name="e"></param>
        private void _clientUpgrade_OnLineMsg(NetEvent e)
        {
            // Entry point for events from the per-row upgrade connections. Unlike the shared
            // Client handler it uses Invoke, so the connection's thread waits until the UI thread
            // has handled each packet.
            try
            {
                if (IsDisposed)
                {
                    return;
                }

                if (InvokeRequired)
                {
                    if (!this.IsDisposed && this.IsHandleCreated)
                        Invoke(new NetMsg(_clientUpgrade_OnLineMsg), e);
                    return;
                }

                switch (e.MsgType)
                {
                    case NetEvent.type.client_online:
                        OnUpgradeClientOnLine(e);
                        break;
                    case NetEvent.type.client_offline:
                        OnUpdateClientOffline(e);
                        break;
                    case NetEvent.type.PacketPayload:			//数据包
                        OnUpgradeClientResp(e);
                        break;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// The per-row connection dropped: while the batch runs, a row between Wait and Finish
        /// fails. The status label is the same one used for the shared server, so it shows
        /// disconnected as well.
        /// </summary>
        void OnUpdateClientOffline(NetEvent e)
        {
            lblSvrStatus.Text = Resource.disconnect;

            if (_isRunningUpdate && !_isUpdateFinished)
            {
                var row = LookForRow(e.Client);
                if (row != null
                    && UpgradeStatus(row) >= UpdateZwjStatus.type.Wait
                    && UpgradeStatus(row) < UpdateZwjStatus.type.Finish)
                {
                    var info =
                        $"设备类型:{GetUpdateInfo(row)},设备{row.Cells[colDevID.Name].Value},当前状态{UpgradeStatus(row)},升级连接掉线，升级失败";

                    SendUpgradeResult(false,info);
                    LogFile.LogErr(info);

                    SetStatus(row, UpdateZwjStatus.type.Failed,
                        string.Format(Resource1.failed,
                            UpdateZwjStatus.Text(UpgradeStatus(row)) + @" - " + Resource.svrOffline));
                }
            }
        }

        /// <summary>
        /// The per-row connection is up, so the row's upgrade can start.
        /// </summary>
        void OnUpgradeClientOnLine(NetEvent e)
        {
            var row = LookForRow(e.Client);
            if (row != null)
            {
                RunNextZwj(row);
            }
            else
            {
                LogFile.LogErr("OnUpgradeClientOnLine failed");
            }
        }

        /// <summary>
        /// Finds the row whose UpdateDevInfo holds this connection by reference; null means the
        /// connection was already replaced or disposed.
        /// </summary>
        DataGridViewRow LookForRow(OnLine client)
        {
            foreach (DataGridViewRow row in dataGridViewProgress.Rows)
            {
                if (GetUpdateInfo(row).ClientUpgrade == client)
                {
                    return row;
                }
            }

            LogFile.LogErr("LookForRow By Client null");
            return null;
        }

        /// <summary>
        /// Dispatches a response packet from an upgrade connection to the handler for its command
        /// number, passing the row's device ID.
        /// </summary>
        void OnUpgradeClientResp(NetEvent e)
        {
            if (!(e.Msg1 is UPGRADE_ZWJ.PacketResp pResp))
            {
                LogFile.LogErr(e.Msg1 != null
                    ? $"OnUpgradeClientResp e.Msg1 is not Packet:{e.Msg1}"
                    : "OnUpgradeClientResp e.Msg1 is not Packet");

                return;
            }

            var row = LookForRow(e.Client);
            if (row == null)
            {
                LogFile.LogErr("OnUpgradeClientResp failed");
                return;
            }
            var dev = (Device)row.Cells[colDevID.Index].Value;
            switch (pResp.Cmd)
            {
                // Commands 130 to 142 each have a handler; 134 and 137 have empty handlers, so
                // those replies change nothing.
                case 130:
                    OnRespSetDevInfo(e, dev.DevID);
                    break;
                case 131:
                    OnRespGetZwjSn(e, dev.DevID);
                    break;
                case 132:
                    OnRespGetBackupFileName(e, dev.DevID);
                    break;
                case 133:
                    OnRespGetZwjBackupFile(e, dev.DevID);
                    break;
                case 134:
                    OnRespSetUpgradeFile(e, dev.DevID);
                    break;
                case 135:
                    OnRespGetSvrBaclupFile(e, dev.DevID);
                    break;
                case 136:
                    OnRespSetZwjBackupFile(e, dev.DevID);
                    break;
                case 137:
                    OnRespSyncTestID(e, dev.DevID);
                    break;
                case 138:
                    OnRespGetSvrFileVersion(e, dev.DevID);
                    break;
                case 139:
                    OnRespSetCurSvrFileVersion(e, dev.DevID);
                    break;
                case 140:
                    OnRespGetSvrBackupFileName(e, dev.DevID);
                    break;
                case 141:
                    OnRespSetRemarkInfo(e, dev.DevID);
                    break;
                case 142:
                    OnRespSetChlMove(e, dev.DevID);
                    break;
                default:
                    LogFile.LogErr(string.Format("不识别命令：0x{0:x}", pResp.Cmd));
                    break;
            }
        }

        /// <summary>
        /// Sends the device information request that opens each smooth phase. The status it sets,
        /// OldZwjInfo or NewZwjInfo, is how OnRespSetDevInfo knows which phase the reply belongs
        /// to.
        /// </summary>
        private void RunSetDevInfo(DataGridViewRow row, DevType.type devType, UInt16 sDevID, bool bNewDev)
        {
            var info = GetUpdateInfo(row);
            if (info.ClientUpgrade == null)
            {
                LogFile.LogErr(@"ClientUpgrade == null");
                return;
            }

            if (bNewDev)
                SetStatus(row, UpdateZwjStatus.type.NewZwjInfo);
            else
                SetStatus(row, UpdateZwjStatus.type.OldZwjInfo);
            LogFile.LogHit($@"设备{sDevID}平滑升级发送设置{(bNewDev ? "新" : "旧")}设备信息");
            // The request is built for the device type of the current phase: the old type before
            // the restart, NewDevType after it.
            var req = new PacketSetDevInfo((byte)devType) { DevID = sDevID, IsNewDev = bNewDev };
            info.ClientUpgrade.SendCmd(req);
        }
        /// <summary>
        /// Handles the device-information reply. In the old phase it keeps the highest test ID and
        /// sends the remark; in the new phase it works out the first test ID for the converted data
        /// and reads the serial number again.
        /// </summary>
        void OnRespSetDevInfo(NetEvent e, UInt16 sDevID)
        {
            var row = LookForRow(e.Client);
            if (row == null)
            {
                LogFile.LogErr($@"OnRespSetDevInfo failed 设备{sDevID}");
                return;
            }

            // Replies that arrive in any other state are stale and only logged.
            if (UpgradeStatus(row) != UpdateZwjStatus.type.OldZwjInfo
                && UpgradeStatus(row) != UpdateZwjStatus.type.NewZwjInfo)
            {
                LogFile.LogErr($@"OnRespSetDevInfo 设备{sDevID} 当前状态为:{UpgradeStatus(row)}");
                return;
            }

            if (!(e.Msg1 is PacketSetDevInfoResp resp))
            {
                LogFile.LogErr(e.Msg1 != null
                    ? $"OnRespSetDevInfo e.Msg1 is not Packet:{e.Msg1}"
                    : "OnRespSetDevInfo e.Msg1 is not Packet");

                SetStatus(row, UpdateZwjStatus.type.Failed,
                    string.Format(Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                return;
            }
            if (resp.Result > 0)
            {
                LogFile.LogHit($"设备{sDevID}平滑升级设置设备信息回应:{resp.Result}");
                SetStatus(row, UpdateZwjStatus.type.Failed,
                    string.Format(Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                return;
            }
            LogFile.LogHit($"设备{sDevID}平滑升级设置设备信息回应,最大测试ID:{resp.MaxTestID}");
            if (UpgradeStatus(row) == UpdateZwjStatus.type.OldZwjInfo)
            {
                // The old unit's highest test ID is stored for reference.
                GetUpdateInfo(row).OldTestID = resp.MaxTestID;
                RunSetRemarkInfo(row, sDevID);
            }
            else
            {
                // New test IDs start one above the highest the new unit reports, so 500 gives 501;
                // ChangeFileToNext and GetMoveChl use this value.
                GetUpdateInfo(row).NewTestID = resp.MaxTestID + 1;

                // 4S_3X units already carry their serial number in the cached device info, so no
                // request is sent. The status here is NewZwjInfo, not Remark, so the row becomes
                // NewZwjPN.
                if (GetUpdateInfo(row).OldZwjVer == ZWjVersion.ZWJ_4S_3X)
                {
                    var dev = _client.LookForDev((DevType.type)e.DevType, e.DevID);
                    if (dev == null)
                    {
                        LogFile.LogHit($"查找设备{sDevID}失败");
                        SetStatus(row, UpdateZwjStatus.type.Failed,
                            string.Format(Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                        return;
                    }
                    if (UpgradeStatus(row) == UpdateZwjStatus.type.Remark)
                        SetStatus(row, UpdateZwjStatus.type.OldZwjPN);
                    else
                        SetStatus(row, UpdateZwjStatus.type.NewZwjPN);
                    OnAfterGetSn(row, sDevID, ((TRespGetDeviceInfo)dev.DevInfoPlus).DeviceInfo.SN.ToStringUtf8());
                }
                else
                {
                    RunGetZwjSn(row, sDevID);
                }
            }
        }
        /// <summary>
        /// Requests the serial number. The status it sets tells OnAfterGetSn which phase it is in:
        /// Remark (just after the remark in the old phase) gives OldZwjPN, anything else gives
        /// NewZwjPN.
        /// </summary>
        private void RunGetZwjSn(DataGridViewRow row, UInt16 sDevID)
        {
            if (GetUpdateInfo(row).ClientUpgrade == null
                || !GetUpdateInfo(row).ClientUpgrade.Connected)
            {
                LogFile.LogErr($@"_clientUpgrade disconnect, RunGetZwjSn failed, 设备{sDevID}");
                return;
            }

            if (UpgradeStatus(row) == UpdateZwjStatus.type.Remark)
                SetStatus(row, UpdateZwjStatus.type.OldZwjPN);
            else
                SetStatus(row, UpdateZwjStatus.type.NewZwjPN);
            LogFile.LogHit($@"设备{sDevID}平滑升级发送获取中位机序列号");
            // The request always uses the old device type.
            var req = new UPGRADE_ZWJ.PacketGetZwjSn((byte)GetUpdateInfo(row).OldDevType) { DevID = sDevID };//发送中位机序列号之前 需要发送设置设备信息
            GetUpdateInfo(row).ClientUpgrade.SendCmd(req);
        }
        void OnRespGetZwjSn(NetEvent e, UInt16 sDevID)
        {
            var row = LookForRow(e.Client);
            if (row == null)
            {
                LogFile.LogErr($@"设备{sDevID} OnRespGetZwjSn failed");
                return;
            }
            if (UpgradeStatus(row) != UpdateZwjStatus.type.OldZwjPN &&
                UpgradeStatus(row) != UpdateZwjStatus.type.NewZwjPN)
            {
                LogFile.LogErr($@"设备{sDevID} OnRespGetZwjSn 当前状态为:{UpgradeStatus(row)}");
                return;
            }

            if (!(e.Msg1 is UPGRADE_ZWJ.PacketGetZwjSnResp respZWJSN))
            {
                LogFile.LogErr(e.Msg1 != null
                    ? $"设备{sDevID} OnRespGetZwjSn e.Msg1 is not Packet:{e.Msg1}"
                    : $"设备{sDevID} OnRespGetZwjSn e.Msg1 is not Packet");

                SetStatus(row, UpdateZwjStatus.type.Failed,
                    string.Format(Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                return;
            }

            if (respZWJSN.Result > 0)
            {
                LogFile.LogHit($@"设备{sDevID}平滑升级获取中位机序列号回应:{respZWJSN.Result}");
                SetStatus(row, UpdateZwjStatus.type.Failed,
                    string.Format(Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                return;
            }
            // The serial number bytes are decoded to a string and compared as text in
            // OnAfterGetSn.
            string zwjSn = StrChg.ByteToStr(respZWJSN.SN, true);
            LogFile.LogHit($@"设备{sDevID}平滑升级获取中位机序列号回应,序列号:{zwjSn}");
            OnAfterGetSn(row, sDevID, zwjSn);
        }
        /// <summary>
        /// Works on from a serial number. In the old phase it stores the number and starts listing
        /// backup files. In the new phase it makes sure the same physical unit came back, then
        /// downloads the saved files from the server into a fresh folder.
        /// </summary>
        void OnAfterGetSn(DataGridViewRow row, ushort sDevID, string strSn)
        {
            var info = GetUpdateInfo(row);
            // Starts the file list at DevInfo with empty counters, so the listing in
            // RunGetBackupFileName begins from the first file type.
            if (UpgradeStatus(row) == UpdateZwjStatus.type.OldZwjPN)
            {
                info.ZwjSn = strSn;
                info.CurrXwjIndex = 0;
                info.CurrZwjFileType = UpdateDevInfo.ZwjFileType.DevInfo;
                info.GottonFileCount = 0;
                info.ListZwjFileName.Clear();
                UpdateProgress(row, 0);
                RunGetBackupFileName(row, sDevID); //发送获取中位机文件名
            }
            else
            {
                //比较两次的序列号
                if (strSn != info.ZwjSn)
                {
                    // A different serial number means a different unit answered, and the row fails
                    // before any data is written back.
                    LogFile.LogErr(
                        $@"设备{sDevID} 原来中位机序列为:{info.ZwjSn},当前中位机序列号为:{strSn},中位机序列号不一致，不是同一台中位机");
                    SetStatus(row, UpdateZwjStatus.type.Failed,
                        string.Format(Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                    return;
                }
                info.CurrZwjFileIndex = 0;
                info.Crc32.Reset();
                var dt = DateTime.Now;
                // Each run gets its own folder UpZwj\<DevID>_<yyyyMMddHHmmss> under the program
                // folder, so retries never mix files from earlier runs.
                info.ZwjFileDir = BTS.ExePath() + @"\UpZwj\" + sDevID.ToString() + @"_" +
                                  dt.ToString("yyyyMMddHHmmss");
                DirectoryInfo dInfo = new DirectoryInfo(info.ZwjFileDir);
                dInfo.Create();
                // The folder changed, so any file left open from the old phase is closed and
                // SaveZwjFile opens a new one.
                ReleaseTempFile(row);
                info.RepeatedCount = 0;
                RunGetSvrBaclupFile(row, sDevID, CmdDefine.DATA_TYPE.NONE, 0); //从服务获取下来中位机文件
            }
        }
        /// <summary>
        /// Asks the device for one page of backup file names of the current type, sending how many
        /// names are already held so the device can continue from there.
        /// </summary>
        void RunGetBackupFileName(DataGridViewRow row, UInt16 sDevID)
        {
            var updateInfo = GetUpdateInfo(row);
            if (updateInfo.ClientUpgrade == null || !updateInfo.ClientUpgrade.Connected)
            {
                LogFile.LogErr($"_clientUpgrade disconnect, RunGetBackupFileName failed");
                return;
            }

            SetStatus(row, UpdateZwjStatus.type.GetZWJFileName);
            if (updateInfo.CurrZwjFileType == UpdateDevInfo.ZwjFileType.DevInfo)
            {
                LogFile.LogHit($"设备{sDevID}平滑升级发送获取中位机文件名称");
            }
            else
            {
                LogFile.LogDebug(
                    $"设备{sDevID}平滑升级发送获取中位机文件名称,文件类型:{updateInfo.CurrZwjFileType},下位机号:{updateInfo.CurrXwjIndex + 1}");
            }
            var req = new PacketGetBackupFileName((byte)GetUpdateInfo(row).OldDevType)
            {
                DevID = sDevID,
                Guid = updateInfo.GUID,
                FileType = (byte)updateInfo.CurrZwjFileType,
                GottonFileInfoNum = updateInfo.GottonFileCount
            };

            // For per-channel test data, UnitID gives the one-based unit being listed and ChlID is
            // set to byte.MaxValue.
            if (updateInfo.CurrZwjFileType == UpdateDevInfo.ZwjFileType.TestSingleChlInfo)
            {
                req.UnitID = (byte)(updateInfo.CurrXwjIndex + 1);
                req.ChlID = byte.MaxValue;
            }
            updateInfo.ClientUpgrade.SendCmd(req);
        }

        /// <summary>
        /// Collects pages of backup file names and moves on: more pages, the next unit, the next
        /// file type, or the fetching of file data.
        /// </summary>
        void OnRespGetBackupFileName(NetEvent e, UInt16 sDevID)
        {
            var row = LookForRow(e.Client);
            if (row == null)
            {
                LogFile.LogErr("OnRespGetBackupFileName failed");
                return;
            }

            if (UpgradeStatus(row) != UpdateZwjStatus.type.GetZWJFileName)
            {
                LogFile.LogErr(string.Format(@"OnRespGetBackupFileName 当前状态为:{0}", UpgradeStatus(row)));
                return;
            }

            if (!(e.Msg1 is PacketGetBackupFileNameResp resp))
            {
                LogFile.LogErr(e.Msg1 != null
                    ? $"OnRespGetBackupFileName e.Msg1 is not Packet:{e.Msg1}"
                    : "OnRespGetBackupFileName e.Msg1 is not Packet");

                SetStatus(row, UpdateZwjStatus.type.Failed,
                    string.Format(Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));

                return;
            }

            if (resp.Result > 0)
            {
                LogFile.LogHit($@"设备{sDevID}平滑升级获取中位机文件名称回应:{resp.Result}");
                SetStatus(row, UpdateZwjStatus.type.Failed,
                    string.Format(Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                return;
            }

            if (resp.ListFileInfo.Count > 0)
            {
                var strFileNames = string.Empty;
                foreach (var fileInfo in resp.ListFileInfo)
                {
                    strFileNames += StrChg.ByteToStr(fileInfo.FileName, true) + @"、";
                }
                LogFile.LogHit($@"设备{sDevID}平滑升级获取中位机文件名称回应：{strFileNames.TrimEnd(new char[] { '、' })}");
            }
            var info = GetUpdateInfo(row);
            // Names from every page and type are added to one list; later steps walk this list by
            // CurrZwjFileIndex.
            info.ListZwjFileName.AddRange(resp.ListFileInfo);
            info.GottonFileCount += (uint)resp.ListFileInfo.Count();

            // A total above zero with nothing received yet means the device is not ready (see the
            // existing note), so the request is repeated from a background thread after five
            // seconds.
            if (resp.TotalFileInfoNum > 0 && info.GottonFileCount == 0)
            {
                //中位机正在压缩文件
                LogFile.LogHit(
                    string.Format(@"文件总数{0},当前已获取文件数{1},等待中位机压缩文件", resp.TotalFileInfoNum, info.GottonFileCount));
                Thread thread = new Thread(RunThreadGetBackupFileName) {IsBackground = true};
                thread.Start(row);
                return;
            }
            // The current type is fully listed once the count reaches the total; the count is
            // reset for the next type or unit.
            if (info.GottonFileCount >= resp.TotalFileInfoNum)
            {
                info.GottonFileCount = 0;
                if (info.CurrZwjFileType == UpdateDevInfo.ZwjFileType.TestSingleChlInfo)
                {
                    //获取下位机文件
                    info.CurrXwjIndex++;
                    const int MAX_XWJCOUNT = 32;
                    // Units are listed one after another for indexes 0 to 31. Progress uses 36
                    // steps, so after index 5 it shows (5 + 4) × 100 / 36 = 25.
                    if (info.CurrXwjIndex < MAX_XWJCOUNT)
                    {
                        //还未获取完毕所有的下位机文件
                        UpdateProgress(row, (info.CurrXwjIndex + 4) * 100 / 36);
                        RunGetBackupFileName(row, sDevID);
                    }
                    else
                    {
                        UpdateProgress(row, 0);
                        info.CurrZwjFileIndex = 0;
                        info.RepeatedCount = 0;
                        RunGetBackupFile(row, sDevID, CmdDefine.DATA_TYPE.NONE, 0); //发送开始获取中位机文件命令
                    }
                }
                else
                {
                    //获取中位机文件
                    if (info.CurrZwjFileType == UpdateDevInfo.ZwjFileType.DevInfo
                        || info.CurrZwjFileType == UpdateDevInfo.ZwjFileType.MapInfo
                        || info.CurrZwjFileType == UpdateDevInfo.ZwjFileType.TestIDInfo)
                    {

                        var zwjType = GetZwjVerType(row.Cells[colOldVer.Index].Value.ToString());
                        // For 2X, 3X and N units the first of these file types is enough and
                        // fetching starts at once.
                        if (zwjType == ZWjVersion.ZWJ_4S_2X || zwjType == ZWjVersion.ZWJ_4S_3X
                            || zwjType == ZWjVersion.ZWJ_4S_N)
                        {
                            UpdateProgress(row, 0);
                            info.CurrZwjFileIndex = 0;
                            info.RepeatedCount = 0;
                            RunGetBackupFile(row, sDevID, CmdDefine.DATA_TYPE.NONE, 0); //发送开始获取中位机文件命令
                        }
                        else
                        {
                            // Older units go on to the next ZwjFileType value; if that value is
                            // not DevInfo, MapInfo, TestIDInfo or TestSingleChlInfo, the failure
                            // branch below ends the row.
                            UpdateProgress(row, (int) info.CurrZwjFileType * 100 / 36);
                            //获取下一个中位机文件名
                            info.CurrZwjFileType = info.CurrZwjFileType + 1;
                            RunGetBackupFileName(row, sDevID);
                        }
                    }
                    else
                    {
                        SetStatus(row, UpdateZwjStatus.type.Failed,
                            string.Format(Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                        LogFile.LogErr($@"OnRespGetBackupFileName file type error:{info.CurrZwjFileType}");
                    }
                }
            }
            else
            {
                // The current type still has names left, so another page is requested.
                RunGetBackupFileName(row, sDevID);
            }
        }
        private void RunThreadGetBackupFileName(object objRow)
        {
            try
            {
                var row = (DataGridViewRow)objRow;
                var dev = (Device)row.Cells[colDevID.Index].Value;
                // The five-second wait runs on its own background thread, so the UI thread is not
                // blocked.
                Thread.Sleep(5000);
                RunGetBackupFileName(row, dev.DevID);
            }
            catch (Exception ex)
            {
                LogFile.LogErr($@"RunThreadGetBackupFileName {ex.ToString()}");
            }
        }
        /// <summary>
        /// Walks ListZwjFileName by CurrZwjFileIndex, asking the device for each file in chunks
        /// (DataType NONE at increasing offsets) and then for its CRC32. After the last file it
        /// starts the next step for the row's UpdateType.
        /// </summary>
        private void RunGetBackupFile(DataGridViewRow row, UInt16 sDevID, CmdDefine.DATA_TYPE dataType, UInt32 nOffset)
        {
            var info = GetUpdateInfo(row);
            if (info.ClientUpgrade == null || !info.ClientUpgrade.Connected)
            {
                LogFile.LogErr($"_clientUpgrade disconnect, RunGetBackupFile failed");
                return;
            }

            if (info.CurrZwjFileIndex < info.ListZwjFileName.Count)
            {
                SetStatus(row, UpdateZwjStatus.type.GetZwjFile);
                // Progress counts whole files, for example the third of eight files shows 2 × 100
                // / 8 = 25.
                UpdateProgress(row, info.CurrZwjFileIndex * 100 / info.ListZwjFileName.Count);
                if (dataType == CmdDefine.DATA_TYPE.NONE && nOffset == 0)
                {
                    LogFile.LogHit(
                        $"设备{sDevID}平滑升级发送获取中位机文件{StrChg.ByteToStr(info.ListZwjFileName[info.CurrZwjFileIndex].FileName, true)}数据");
                }
                else
                {
                    LogFile.LogDebug(
                        $"设备{sDevID}平滑升级发送获取中位机文件{StrChg.ByteToStr(info.ListZwjFileName[info.CurrZwjFileIndex].FileName, true)}数据,dataType:{dataType},offset:{nOffset}");
                }
                // The replies only move the offsets on; nothing is written locally in this step,
                // and RunGetSvrBaclupFile later downloads the files from the server.
                var req = new PacketGetZwjBackupFile((byte)GetUpdateInfo(row).OldDevType)
                {
                    DevID = sDevID,
                    DataType = dataType,
                    Guid = info.GUID,
                    Offset = nOffset,
                    FileLen = info.ListZwjFileName[info.CurrZwjFileIndex].FileLen,
                    FileName = info.ListZwjFileName[info.CurrZwjFileIndex].FileName
                };
                info.ClientUpgrade.SendCmd(req);
            }
            else
            {
                UpdateProgress(row, 100);
                string strRelatePath = string.Empty;
                // The TFTP path comes from the version's extraction folder; it stays empty if that
                // version was never unpacked.
                if (_tftpPathDic.ContainsKey(info.NewVerInfo.Version))
                {
                    strRelatePath = _tftpPathDic[info.NewVerInfo.Version];
                }
                if (info.UpdateTypee == UpdateDevInfo.UpdateType.ZWJ_4S_1X_To_2X)
                {
                    //4S1.x 升级 4S2.x 需要重新获取一次中位机文件
                    info.CurrZwjFileIndex = 0;
                    info.Crc32.Reset();
                    // 1X-to-2X downloads the files into Liunx\<relativePath>\UpZwj\<DevID>, and
                    // RunGetSvrBaclupFile then zips them for TFTP.
                    info.ZwjFileDir =
                        $@"Liunx\{strRelatePath}\UpZwj\{sDevID.ToString()}";
                    DirectoryInfo dInfo = new DirectoryInfo(info.ZwjFileDir);
                    dInfo.Create();
                    ReleaseTempFile(row);
                    info.RepeatedCount = 0;
                    RunGetSvrBaclupFile(row, sDevID, CmdDefine.DATA_TYPE.NONE, 0);
                }
                else if (info.UpdateTypee == UpdateDevInfo.UpdateType.ZWJ_4S_2X_To_2X)
                {
                    // 2X-to-2X uses the same TFTP or network-push choice as the direct path in
                    // RunNextZwj.
                    if (IsTftp4S_2)
                    {
                        SetStatus(row, UpdateZwjStatus.type.SetTftp);
                        _client.SendSetTftp(info.OldDevType, sDevID, FtpUpgradeType.UpgradeType.TFTP, strRelatePath, TftpPort);
                        LogFile.LogHit($@"设备{sDevID} 发送TFTP路径：{strRelatePath}");
                    }
                    else
                    {
                        SetStatus(row, UpdateZwjStatus.type.SendFile);
                        var buffer = _zwjBufDic[info.NewVerInfo.Version];
                        _client.SendUpdateZwj((byte)info.OldDevType, sDevID, buffer);
                    }
                }
                else if (info.UpdateTypee == UpdateDevInfo.UpdateType.ZWJ_4S_3X_To_3X)
                {
                    // 3X-to-3X and N-to-N always send the TFTP path; OnSetTftp then moves the row
                    // to WaitRestart.
                    SetStatus(row, UpdateZwjStatus.type.SetTftp);
                    _client.SendSetTftp(info.OldDevType, sDevID, FtpUpgradeType.UpgradeType.TFTP, strRelatePath, TftpPort);
                    LogFile.LogHit($"设备{sDevID} 发送TFTP路径：{strRelatePath}");
                }
                else if (info.UpdateTypee == UpdateDevInfo.UpdateType.ZWJ_4S_N_To_N)
                {
                    SetStatus(row, UpdateZwjStatus.type.SetTftp);
                    _client.SendSetTftp(info.OldDevType, sDevID, FtpUpgradeType.UpgradeType.TFTP, strRelatePath, TftpPort);
                    LogFile.LogHit($"设备{sDevID} 发送TFTP路径：{strRelatePath}");
                }
                else
                {
                    // The remaining types push the cached update buffer directly after stopping
                    // all of the device's channels.
                    UpdateProgress(row, 0);
                    var chalList = _client.LookForChls(info.OldDevType, sDevID);
                    //关闭所有业务
                    _client.SendResetChlStatus(chalList, true);

                    SetStatus(row, UpdateZwjStatus.type.SendFile);

                    //发送升级包
                    var buffer = _zwjBufDic[info.NewVerInfo.Version];
                    _client.SendUpdateZwj((byte)info.OldDevType, sDevID, buffer);
                }
            }
        }

        /// <summary>
        /// Handles a chunk reply from the device. An error restarts the current file, and that
        /// retry is allowed up to three times; a complete file leads to a CRC request, and a CRC
        /// reply moves on to the next file.
        /// </summary>
        void OnRespGetZwjBackupFile(NetEvent e, UInt16 sDevID)
        {
            var row = LookForRow(e.Client);
            if (row == null)
            {
                LogFile.LogErr("OnRespGetZwjBackupFile failed");
                return;
            }
            LogFile.LogDebug(string.Format(@"设备{0}平滑升级获取中位机文件数据回应", sDevID));
            if (UpgradeStatus(row) != UpdateZwjStatus.type.GetZwjFile)
            {
                LogFile.LogErr(string.Format(@"OnRespGetZwjBackupFile 当前状态为:{0}", UpgradeStatus(row)));
                return;
            }

            if (!(e.Msg1 is PacketGetZwjBackupFileResp resp))
            {
                LogFile.LogErr(e.Msg1 != null
                    ? $"OnRespGetZwjBackupFile e.Msg1 is not Packet:{e.Msg1}"
                    : "OnRespGetZwjBackupFile e.Msg1 is not Packet");
                SetStatus(row, UpdateZwjStatus.type.Failed,
                    string.Format(Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                return;
            }

            var info = GetUpdateInfo(row);
            if (resp.Result > 0)
            {
                LogFile.LogErr($@"设备{sDevID}平滑升级获取中位机文件数据回应:{resp.Result}");
                // RepeatedCount is tested before it is raised, so errors 1 to 3 are retried and
                // the fourth fails the row.
                if (info.RepeatedCount++ < 3)
                {
                    LogFile.LogHit($@"设备{sDevID} 第{info.RepeatedCount}次重复获取文件");
                    RunGetBackupFile(row, sDevID, CmdDefine.DATA_TYPE.NONE, 0);
                }
                else
                {
                    SetStatus(row, UpdateZwjStatus.type.Failed,
                        string.Format(Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                }
                return;
            }

            // Data replies carry their offset and length; for example with a 2500-byte file, a
            // reply at 2000 with 500 bytes reaches the end and the CRC is requested next.
            if (resp.DataType == CmdDefine.DATA_TYPE.NONE
                && info.CurrZwjFileIndex < info.ListZwjFileName.Count)
            {
                //获取文件所有数据
                if (resp.Offset + resp.FileDataLen >= info.ListZwjFileName[info.CurrZwjFileIndex].FileLen)
                {
                    //获取文件CRC32
                    RunGetBackupFile(row, sDevID, CmdDefine.DATA_TYPE.CRC32, 0);
                }
                else
                {
                    // Otherwise the next chunk starts right after the bytes just received.
                    RunGetBackupFile(row, sDevID, CmdDefine.DATA_TYPE.NONE, resp.Offset + resp.FileDataLen);
                }
                return;
            }
            //获取下一个文件
            info.CurrZwjFileIndex++;
            // A CRC reply, or any reply that is not a data chunk, ends the current file, and the
            // retry count starts again.
            info.RepeatedCount = 0;
            RunGetBackupFile(row, sDevID, CmdDefine.DATA_TYPE.NONE, 0);
        }

        void OnRespSetUpgradeFile(NetEvent e,UInt16 sDevID)
        {
        }

        /// <summary>
        /// Downloads each listed file from the server in chunks, then its CRC32, into ZwjFileDir;
        /// after the last file it starts the step that matches the row's UpdateType.
        /// </summary>
        void RunGetSvrBaclupFile(DataGridViewRow row, UInt16 sDevID, CmdDefine.DATA_TYPE dataType, UInt32 nOffset)
        {
            var info = GetUpdateInfo(row);
            if (info.ClientUpgrade == null || !info.ClientUpgrade.Connected)
            {
                LogFile.LogErr($"_clientUpgrade disconnect, RunGetSvrBaclupFile failed");
                return;
            }

            if (info.CurrZwjFileIndex < info.ListZwjFileName.Count)
            {
                SetStatus(row, UpdateZwjStatus.type.GetSvrFile);
                // Same whole-file progress as RunGetBackupFile: file index × 100 / file count.
                UpdateProgress(row, info.CurrZwjFileIndex * 100 / info.ListZwjFileName.Count);
                string strName = StrChg.ByteToStr(info.ListZwjFileName[info.CurrZwjFileIndex].FileName, true);
                if (nOffset == 0)
                {
                    LogFile.LogHit(
                        $"设备{sDevID}平滑升级发送从服务器获取中位机文件{strName}数据");
                }
                else
                {
                    LogFile.LogDebug(
                        $"设备{sDevID}平滑升级发送从服务器获取中位机文件{strName}数据,offset:{nOffset}");
                }
                var req = new PacketGetSvrBackupFile((byte)GetUpdateInfo(row).OldDevType)
                {
                    DevID = sDevID,
                    DataType = dataType,
                    Guid = info.GUID,
                    Offset = nOffset,
                    FileLen = info.ListZwjFileName[info.CurrZwjFileIndex].FileLen,
                    FileName = info.ListZwjFileName[info.CurrZwjFileIndex].FileName
                };
                info.ClientUpgrade.SendCmd(req);
            }
            else
            {
                UpdateProgress(row, 100);

                string strRelatePath = string.Empty;
                if (_tftpPathDic.ContainsKey(info.NewVerInfo.Version))
                {
                    strRelatePath = _tftpPathDic[info.NewVerInfo.Version];
                }
                if (info.UpdateTypee == UpdateDevInfo.UpdateType.ZWJ_4S_1X_To_2X)
                {
                    // 1X-to-2X zips the downloaded flash folder, then sends the TFTP path to the
                    // old unit.
                    CompressZwjFlashFile(sDevID, strRelatePath);
                    //发送设置升级路径
                    SetStatus(row, UpdateZwjStatus.type.SetTftp);
                    _client.SendSetTftp(info.OldDevType, sDevID, FtpUpgradeType.UpgradeType.TFTP, strRelatePath, TftpPort);

                    LogFile.LogHit($"设备{sDevID} 发送TFTP路径：{strRelatePath}");
                }
                else if (info.UpdateTypee == UpdateDevInfo.UpdateType.ZWJ_4S_2X_To_3X)
                {
                    //发送设置升级路径
                    SetStatus(row, UpdateZwjStatus.type.WaitZwjSecondRestart);
                    // 2X-to-3X sends the path for the new device type with the TFTP_3X mode and
                    // waits for the second restart.
                    _client.SendSetTftp(info.NewDevType, sDevID, FtpUpgradeType.UpgradeType.TFTP_3X, strRelatePath, TftpPort);
                    LogFile.LogHit($"设备{sDevID} 发送TFTP路径：{strRelatePath}");
                }
                else
                {
                    // All other types convert the downloaded files with the Python script before
                    // sending them back.
                    UpdateProgress(row, 0);
                    RunChangeZwjFile(row, sDevID); //开始执行pyton
                }
            }
        }

        /// <summary>
        /// Zips a device's downloaded flash folder with 7za and blocks until the archiver exits;
        /// its exit code is not read.
        /// </summary>
        void CompressZwjFlashFile(UInt16 sDevID, string filePath)
        {
            // The archive is written as Liunx\<relativePath>\flash_<DevID>.zip, next to the files
            // served by TFTP for that version.
            string outReleasePath = @"Liunx\" + filePath + @"\flash_" + sDevID.ToString() + @".zip";
            Process pro = new Process();
            pro.StartInfo.FileName = Application.StartupPath + @"\7za.exe";
            pro.StartInfo.Arguments = @" a -tzip " + outReleasePath + " \""
							+ Common.BTS.ZwjUpgradeTempDir() + @"\" + filePath + @"\UpZwj\" + sDevID.ToString() + "\\flash\"";
            pro.StartInfo.UseShellExecute = false;
            //设置不创建窗口
            pro.StartInfo.CreateNoWindow = true;
            LogFile.LogHit($"设备{sDevID} 压缩文件:{pro.StartInfo.Arguments}");
            pro.Start();
            pro.WaitForExit();
        }

        /// <summary>
        /// Handles a chunk reply from the server: each data chunk is added to the running CRC and
        /// written at its offset, and the final CRC reply is compared with the computed value
        /// before the next file starts.
        /// </summary>
        void OnRespGetSvrBaclupFile(NetEvent e, UInt16 sDevID)
        {
            var row = LookForRow(e.Client);
            if (row == null)
            {
                LogFile.LogErr("OnRespGetSvrBaclupFile failed");
                return;
            }
            if (UpgradeStatus(row) != UpdateZwjStatus.type.GetSvrFile)
            {
                LogFile.LogErr(string.Format(@"OnRespGetSvrBaclupFile 当前状态为:{0}", UpgradeStatus(row)));
                return;
            }

            if (!(e.Msg1 is PacketGetSvrBackupFileResp resp))
            {
                LogFile.LogErr(e.Msg1 != null
                    ? $"OnRespGetSvrBaclupFile e.Msg1 is not Packet:{e.Msg1}"
                    : "OnRespGetSvrBaclupFile e.Msg1 is not Packet");
                SetStatus(row, UpdateZwjStatus.type.Failed,
                    string.Format(Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                return;
            }

            var info = GetUpdateInfo(row);
            if (resp.Result > 0)
            {
                LogFile.LogErr($@"设备{sDevID}平滑升级从服务器获取中位机文件数据回应:{resp.Result},offset:{resp.Offset}");
                // Up to three retries, each restarting the file at offset 0 with a fresh CRC; the
                // open file is kept and its bytes are overwritten from the start.
                if (info.RepeatedCount++ < 3)
                {
                    LogFile.LogErr($@"设备{sDevID} 第{info.RepeatedCount}次重复获取文件");
                    info.Crc32.Reset();
                    RunGetSvrBaclupFile(row, sDevID, CmdDefine.DATA_TYPE.NONE, 0);
                }
                else
                {
                    SetStatus(row, UpdateZwjStatus.type.Failed,
                        string.Format(Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                }
                return;
            }

            if (resp.DataType == CmdDefine.DATA_TYPE.NONE
                && info.CurrZwjFileIndex < info.ListZwjFileName.Count)
            {
                // The CRC is built over the chunks in the order they arrive, so the offsets must
                // arrive in sequence for the comparison to hold.
                info.Crc32.CalcCrc32(resp.FileData, 0);
                bool result = SaveZwjFile(row, resp);
                if (!result)
                {
                    SetStatus(row, UpdateZwjStatus.type.Failed,
                        string.Format(Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                    return;
                }
                //获取文件所有数据
                if (resp.Offset + resp.FileData.Length >= info.ListZwjFileName[info.CurrZwjFileIndex].FileLen)
                {
                    //获取文件CRC32
                    RunGetSvrBaclupFile(row, sDevID, CmdDefine.DATA_TYPE.CRC32, 0);
                }
                else
                {
                    // The next request starts right after the bytes just written.
                    RunGetSvrBaclupFile(row, sDevID, CmdDefine.DATA_TYPE.NONE, resp.Offset + (uint)resp.FileData.Length);
                }
                return;
            }
            //校验
            uint crc32 = BitConverter.ToUInt32(resp.FileData, 0);
            // The first four bytes of the CRC reply are read as a UInt32 in machine byte order and
            // compared with the computed value.
            if (info.Crc32.Get() != crc32)
            {
                LogFile.LogErr(
                    $@"设备{sDevID} 从服务器获取中位机文件CRC32校验失败，获取到的CRC32为{crc32},计算的CRC32为:{GetUpdateInfo(row).Crc32.Get()}");
                SetStatus(row, UpdateZwjStatus.type.Failed,
                    string.Format(Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                return;
            }
            // Closing the file sets FileWriter to null, so SaveZwjFile creates the next file on
            // the next chunk.
            ReleaseTempFile(row);

            //获取下一个文件
            info.CurrZwjFileIndex++;
            GetUpdateInfo(row).Crc32.Reset();
            info.RepeatedCount = 0;
            RunGetSvrBaclupFile(row, sDevID, CmdDefine.DATA_TYPE.NONE, 0);
        }
        /// <summary>
        /// Writes one chunk into the current file. The file is created on the first chunk, and its
        /// name comes from the device's list and must stay inside ZwjFileDir. Returns false on any
        /// failure and leaves the status change to the caller.
        /// </summary>
        bool SaveZwjFile(DataGridViewRow row, PacketGetSvrBackupFileResp resp)
        {
            try
            {
                var info = GetUpdateInfo(row);
                if (info.CurrZwjFileIndex >= info.ListZwjFileName.Count)
                {
                    LogFile.LogErr(
                        $@"设备{row.Cells[colDevID.Index].Value} 保存中位机文件失败，当前文件序号{info.CurrZwjFileIndex},文件总数:{info.ListZwjFileName.Count}");
                    return false;
                }

                if (info.FileWriter == null)
                {
                    ReleaseTempFile(row);
                    // Names may contain forward slashes, for example "/flash/CycleData/TestIDMgr";
                    // they are appended after a backslash and Path.GetFullPath in IsPathInsideDir
                    // turns the mixed separators into one form.
                    var path = info.ZwjFileDir + @"\" +
                               StrChg.ByteToStr(info.ListZwjFileName[info.CurrZwjFileIndex].FileName, true);
                    if (!IsPathInsideDir(info.ZwjFileDir, path))
                    {
                        LogFile.LogErr(
                            $@"设备{row.Cells[colDevID.Index].Value} 保存中位机文件失败，文件路径超出目录:{path}");
                        return false;
                    }
                    // Sub-folders named in the file path are created first.
                    DirectoryInfo dInfo = new DirectoryInfo(System.IO.Path.GetDirectoryName(path));
                    dInfo.Create();
                    // FileMode.Create empties an existing file of the same name.
                    info.FStream = new FileStream(path, FileMode.Create, FileAccess.ReadWrite);
                    info.FileWriter = new MyBinaryWriter(info.FStream);
                    info.FileReader = new MyBinaryReader(info.FStream);
                    LogFile.LogDebug($@"设备{row.Cells[colDevID.Index].Value} 平滑升级开始接收文件:{path}");
                }
                LogFile.LogDebug(
                    $@"设备{row.Cells[colDevID.Index].Value} 平滑升级开始写文件, offset:{resp.Offset}, lenght:{resp.FileData.Length}");
                // Each chunk is written at its own offset, so a chunk sent again overwrites the
                // same bytes instead of adding to the end.
                info.FileWriter.Seek(resp.Offset, SeekOrigin.Begin);
                info.FileWriter.Write(resp.FileData);
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("保存中位机文件失败");
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// Starts the conversion of the downloaded files. A version of 0 fails the row; a version
        /// already equal to the target skips the script and sends the files back at once; otherwise
        /// a background thread runs the script.
        /// </summary>
        void RunChangeZwjFile(DataGridViewRow row, UInt16 sDevID)
        {
            var info = GetUpdateInfo(row);
            info.CurrZwjFileIndex = 0;
            info.Crc32.Reset();
            ReleaseTempFile(row);
            LogFile.LogHit(string.Format(@"设备{0}平滑升级转换中位机文件", sDevID));
            SetStatus(row, UpdateZwjStatus.type.ChangeFile);
            int iRet = CheckZwjFileVer(row);
            if (iRet == 0)
            {
                LogFile.LogErr(string.Format(@"设备{0} 要转换的中位机文件版本为0", sDevID));
                SetStatus(row, UpdateZwjStatus.type.Failed,
                    string.Format(Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                return;
            }
            // Comparing with ZwjBinVer: a file version of 10 with a target of 10 needs no
            // conversion.
            if (iRet == info.ZwjBinVer)//中位机版本和目标版本相等时不需要转换
            {
                LogFile.LogHit(string.Format(@"设备{0} 中位机文件版本都为{1}，不需要转换", sDevID, iRet));
                info.RepeatedCount = 0;

                RunSetZwjBackupFile(row, sDevID, CmdDefine.END_FLAG.HEAD, 0);
            }
            else
            {
                // The script can run for up to twenty minutes, so it runs on a background thread
                // and the row reports back through OnChangeZwjFileFinish.
                Thread thread = new Thread(RunChangeZwjFileThread) {IsBackground = true};
                thread.Start(row);
            }
        }

        /// <summary>
        /// 检查中位机文件，修改 ZwjBinVer
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        int CheckZwjFileVer(DataGridViewRow row)
        {
            FileStream fs = null;
            BinaryReader br = null;
            try
            {
                var info = GetUpdateInfo(row);
                // With no files listed there is nothing to check, and the 0 returned makes
                // RunChangeZwjFile fail the row.
                if (info.ListZwjFileName.Count <= 0)
                {
                    LogFile.LogErr(string.Format(@"设备{0} 平滑升级检查中位机文件版本失败，文件数量为0",
                        row.Cells[colDevID.Index].Value));
                    return 0;
                }

                // The first listed file is joined to ZwjFileDir with no separator added between
                // them.
                fs = new FileStream(
                    info.ZwjFileDir +
                    StrChg.ByteToStr(info.ListZwjFileName[0].FileName, true),
                    FileMode.Open, FileAccess.Read);
                br = new BinaryReader(fs);
                // The first four bytes of the first file are read as an Int32 version.
                var iZwjBinVer = br.ReadInt32();
                // Versions are only raised: a file at 12 with a target of 10 gives 0 and the row
                // fails, while 8 with target 10 returns 8 and the conversion runs.
                if (iZwjBinVer > info.ZwjBinVer)//比目标文件要小才可以转换
                {
                    LogFile.LogErr(
                        $@"设备{row.Cells[colDevID.Index].Value} 平滑升级不支持中位机文件版本{iZwjBinVer}转换为{info.ZwjBinVer}");
                    return 0;
                }
                LogFile.LogHit(
                    String.Format(@"设备{0} 平滑升级，中位机文件版本{1}升级到{2}", row.Cells[colDevID.Index].Value, iZwjBinVer,
                        info.ZwjBinVer));
                return iZwjBinVer;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return 0;
            }
            finally
            {
                br?.Close();
                fs?.Close();
            }
        }
        /// <summary>
        /// Thread body that runs the conversion script and, when the device type changes, reads the
        /// channel-move list it produces. The finally block always reports the result, so every
        /// early return reports failure.
        /// </summary>
        private void RunChangeZwjFileThread(object objRow)
        {
            bool bSuccess = false;
            var row = (DataGridViewRow)objRow;
            ushort sDevID = ((Device)row.Cells[colDevID.Name].Value).DevID;
            try
            {
                using (new Common.FuncTime("转换中位机文件", 10, true))
                {
                    if (!ChangeFileToNext(row))
                        return;
                }

                // After the script exits the thread waits one second, then looks for the Done
                // marker file in ZwjFileDir.
                Thread.Sleep(1000);
                string strFile = GetUpdateInfo(row).ZwjFileDir + @"\Done";
                if (File.Exists(strFile))
                {
                    // Only a change of device type needs channel moves, read from dataSerial.txt
                    // in the same folder.
                    if (GetUpdateInfo(row).OldDevType != GetUpdateInfo(row).NewDevType)
                    {
                        //平滑跨类型设备
                        //保存转换文件
                        if (!GetMoveChl(row, sDevID))
                            return;
                    }
                    LogFile.LogHit(string.Format(@"设备{0} 删除文件:{1}", row.Cells[colDevID.Index].Value, strFile));
                    // The marker is deleted after a success, so a later run in the same folder
                    // does not see an old one.
                    File.Delete(strFile);
                    bSuccess = true;
                }
                else
                {
                    LogFile.LogErr(string.Format(@"设备{0} {1}文件不存在，转换文件版本失败", row.Cells[colDevID.Index].Value, strFile));
                    bSuccess = false;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format(@"设备{0} 转换升级文件异常", row.Cells[colDevID.Index].Value));
                LogFile.LogErr(ex.ToString());
            }
            finally
            {
                OnChangeZwjFileFinish(row, sDevID, bSuccess);
            }
        }

        /// <summary>
        /// Runs convertall.py on ZwjFileDir, passing the target bin version and the first new test
        /// ID (0 when the type does not change); for example the arguments end in "… 10 501".
        /// Returns false if the process cannot start or runs longer than the limit.
        /// </summary>
        bool ChangeFileToNext(DataGridViewRow row)
        {
            var info = GetUpdateInfo(row);
            // Debug clients look for the script one folder above the program folder.
            var strPyPath = BTS.ExePath() + @"\pyzwjupdate\convertall.py";
            if (TestSimuIni.IsBTSClientDebug())
            {
                strPyPath = BTS.ExePath() + @"\..\pyzwjupdate\convertall.py";
            }
            var strArg = "\"" + strPyPath + "\" " +
                         "\"" + GetUpdateInfo(row).ZwjFileDir + "\" "
                         + info.ZwjBinVer.ToString();
            if (GetUpdateInfo(row).OldDevType != GetUpdateInfo(row).NewDevType)
                strArg += " " + GetUpdateInfo(row).NewTestID.ToString();
            else
                strArg += " 0";
            ProcessStartInfo info1 = new ProcessStartInfo();
            // The interpreter is taken from a fixed path, with no window shown.
            info1.FileName = "C:\\Python34\\python.exe";
            info1.Arguments = strArg;
            info1.WorkingDirectory = "";
            info1.WindowStyle = ProcessWindowStyle.Hidden;
            info1.CreateNoWindow = true;
            var pro = System.Diagnostics.Process.Start(info1);
            LogFile.LogHit(string.Format(@"设备{0} 平滑升级执行命令:{1} {2}", row.Cells[colDevID.Index].Value, info1.FileName,
                info1.Arguments));
            if (pro == null)
            {
                LogFile.LogErr(
                    string.Format(@"设备{0} 调用Python转换中位机文件失败", row.Cells[colDevID.Index].Value));
                return false;
            }

            // Waits at most 20 × 60 × 1000 = 1,200,000 ms; the script's exit code is not read, and
            // RunChangeZwjFileThread judges success by the Done marker instead.
            var value = pro.WaitForExit(20 * 60 * 1000);
            if (!value)
            {
                LogFile.LogErr(string.Format(@"设备{0} 平滑升级执行命令失败", row.Cells[colDevID.Index].Value));
            }

            return value;
        }

        /// <summary>
        /// Reads dataSerial.txt into ListMoveChl, one entry per valid line. A line has five
        /// dash-separated fields, unit-channel-aux-testID-seqID, for example "2-15-0-1234-7";
        /// invalid lines are logged and skipped.
        /// </summary>
        bool GetMoveChl(DataGridViewRow row, UInt16 sDevID)
        {
            StreamReader sr = null;
            try
            {
                GetUpdateInfo(row).ListMoveChl.Clear();
                sr = new StreamReader(GetUpdateInfo(row).ZwjFileDir + @"\dataSerial.txt", Encoding.Default);
                string str;
                var lineNo = 0;
                while ((str = sr.ReadLine()) != null)
                {
                    lineNo++;
                    var arr = str.Split('-');
                    // Lines with any number of fields other than five are skipped.
                    if (arr.Count() != 5)
                    {
                        LogFile.LogErr(string.Format("设备{0} Done文件第{1}行参数错误:{2}", sDevID, lineNo, str));
                        continue;
                    }
                    // A unit, channel or test ID that is zero, or does not parse, skips the line;
                    // the aux and seq fields must parse, but zero is allowed for them.
                    byte unit = 0;
                    byte.TryParse(arr[0], out unit);
                    if (unit == 0)
                    {
                        LogFile.LogErr(string.Format("设备{0} Done文件第{1}行参数单元号为0:{2}", sDevID, lineNo, str));
                        continue;
                    }
                    int chl = 0;
                    int.TryParse(arr[1], out chl);
                    if (chl == 0)
                    {
                        LogFile.LogErr(string.Format("设备{0} Done文件第{1}行参数通道号为0:{2}", sDevID, lineNo, str));
                        continue;
                    }
                    byte auxChl = 0;
                    if (!byte.TryParse(arr[2], out auxChl))
                    {
                        LogFile.LogErr(String.Format("设备{0} Done文件第{1}行参数辅助通道号解析失败:{2}", sDevID, lineNo, str));
                        continue;
                    }
                    var testID = 0u;
                    uint.TryParse(arr[3], out testID);
                    if (testID == 0)
                    {
                        LogFile.LogErr(string.Format("设备{0} Done文件第{1}行参数测试ID为0:{2}", sDevID, lineNo, str));
                        continue;
                    }
                    var seqID = 0u;
                    if (!uint.TryParse(arr[4], out seqID))
                    {
                        LogFile.LogErr(string.Format("设备{0} Done文件第{1}行参数SeqID解析失败:{2}", sDevID, lineNo, str));
                        continue;
                    }
                    PacketSetChlMove.MoveChlInfo info = new PacketSetChlMove.MoveChlInfo();
                    info.MoveFromDevType = (byte) GetUpdateInfo(row).OldDevType;
                    // For types at or above BTYB2000_4S_3X the unit is the high byte of sDevID and
                    // the device ID the low byte, so 0x0203 gives unit 2 and device 3; older types
                    // take the unit from the line.
                    if ((byte) GetUpdateInfo(row).OldDevType >= (byte) DevType.type.BTYB2000_4S_3X)
                    {
                        info.MoveFromDevID = (byte) sDevID;
                        info.MoveFromUnitID = (byte) (sDevID >> 8);
                    }
                    else
                    {
                        info.MoveFromDevID = (byte) sDevID;
                        info.MoveFromUnitID = unit;
                    }
                    info.MoveFromChlID = (byte) chl;
                    info.MoveFromTestID = testID;
                    info.MoveFromSeqID = seqID;

                    info.MoveToDevType = (byte) GetUpdateInfo(row).NewDevType;
                    if ((byte) GetUpdateInfo(row).NewDevType >= (byte) DevType.type.BTYB2000_4S_3X)
                    {
                        info.MoveToDevID = (byte) sDevID;
                        info.MoveToUnitID = (byte) (sDevID >> 8);
                    }
                    else
                    {
                        info.MoveToDevID = (byte) sDevID;
                        info.MoveToUnitID = unit;
                    }
                    info.MoveToChlID = (byte) chl;
                    // Every moved channel gets the same target test ID, the NewTestID worked out
                    // in OnRespSetDevInfo.
                    info.MoveToTestID = GetUpdateInfo(row).NewTestID;

                    GetUpdateInfo(row).ListMoveChl.Add(info);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
            finally
            {
                sr?.Close();
            }

            return true;
        }

        /// <summary>
        /// Brings the conversion result back to the UI thread with a waiting Invoke, then either
        /// fails the row or starts sending: channel moves first when the device type changes, the
        /// files right away otherwise.
        /// </summary>
        void OnChangeZwjFileFinish(DataGridViewRow row, UInt16 sDevID, bool bResult)
        {
            try
            {
                if (this.IsDisposed)
                {
                    return;
                }

                if (this.InvokeRequired)
                {
                    if (!this.IsDisposed && this.IsHandleCreated)
                        this.Invoke(new DelegateChangeZwjFileFinish(OnChangeZwjFileFinish), row, sDevID, bResult);
                    return;
                }

                if (!bResult)
                {
                    SetStatus(row, UpdateZwjStatus.type.Failed,
                        string.Format(Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                    return;
                }

                // Sending starts at the first file with a fresh CRC and no open file.
                var info = GetUpdateInfo(row);
                info.CurrZwjFileIndex = 0;
                info.Crc32.Reset();
                ReleaseTempFile(row);

                UpdateProgress(row, 0);
                if (info.OldDevType != info.NewDevType)
                {
                    //新发送通道迁移信息
                    info.CurrMoveChlPackIndex = 0;
                    RunSetChlMove(row, sDevID);
                }
                else
                {
                    //开始发送设置中位机文件命令
                    info.RepeatedCount = 0;
                    RunSetZwjBackupFile(row, sDevID, CmdDefine.END_FLAG.HEAD, 0);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Sends converted files back to the device: HEAD sends a data chunk at nOffset, BODY
        /// closes one file with its CRC32, and FINSH says all files are sent.
        /// OnRespSetZwjBackupFile decides which one comes next.
        /// </summary>
        void RunSetZwjBackupFile(DataGridViewRow row, UInt16 sDevID, CmdDefine.END_FLAG endFlag, UInt32 nOffset)
        {
            var info = GetUpdateInfo(row);
            if (info.ClientUpgrade == null || !info.ClientUpgrade.Connected)
            {
                LogFile.LogErr($"_clientUpgrade disconnect, RunSetZwjBackupFile failed");
                return;
            }

            SetStatus(row, UpdateZwjStatus.type.SetZwjFile);
            var request = new PacketSetZwjBackupFile((byte)GetUpdateInfo(row).OldDevType)
            {
                DevID = sDevID,
                Guid = info.GUID,
                FileEndFlag = endFlag,
                Offset = nOffset
            };
            var str = string.Empty;
            if (endFlag == CmdDefine.END_FLAG.HEAD)
            {
                // Starting a file beyond the end of the list fails the row.
                if (info.CurrZwjFileIndex >= info.ListZwjFileName.Count)
                {
                    LogFile.LogHit(
                        $"设备{sDevID} 平滑升级发送中位机文件，当前文件序号:{info.CurrZwjFileIndex},文件总数:{info.ListZwjFileName.Count}");
                    SetStatus(row, UpdateZwjStatus.type.Failed,
                        string.Format(Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                    return;
                }

                // The file is opened only at its first chunk; later chunks reuse the open stream
                // until ReleaseTempFile closes it.
                if (info.FileWriter == null)
                {
                    UpdateProgress(row, info.CurrZwjFileIndex * 100 / info.ListZwjFileName.Count);
                    ReleaseTempFile(row);
                    str = StrChg.ByteToStr(info.ListZwjFileName[info.CurrZwjFileIndex].FileName, true);
                    String path = info.ZwjFileDir + str;
                    // A file that the conversion did not produce may exist with a ".0" suffix; its
                    // list entry is renamed so the device receives the suffixed name.
                    if (!File.Exists(path))
                    {
                        // 安全更新：不存在文件，加后缀 .0，.0 文件空的，新版备用
                        path = info.ZwjFileDir + str + @".0";
                        if (File.Exists(path))
                        {
                            LogFile.LogHit($"设备{sDevID} 文件{str}不存在，添加.0后缀");
                            // 替换
                            info.ListZwjFileName[info.CurrZwjFileIndex].FileName = StrChg.StrToByte(str + @".0");
                        }
                        else
                        {
                            LogFile.LogErr($"设备{sDevID} 文件{str}不存在");
                            SetStatus(row, UpdateZwjStatus.type.Failed, string.Format(Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                            return;
                        }
                    }

                    LogFile.LogHit($"设备{sDevID} 平滑升级开始发送文件:{path}");
                    info.FStream = new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite);
                    info.FileWriter = new MyBinaryWriter(info.FStream);
                    info.FileReader = new MyBinaryReader(info.FStream);
                }
                // The reader continues from the requested offset, so a retry from 0 rereads the
                // file from its start.
                info.FStream.Seek(nOffset, SeekOrigin.Begin);
                int iLen = 1000;
                if (info.FStream.Length < nOffset + 1000)
                {
                    iLen = (int)nOffset + 1000 - (int)info.FStream.Length;
                }

                byte[] buffer = info.FileReader.ReadBytes(iLen);
                // The CRC adds up every chunk sent, which is why every restart of a file resets it
                // first.
                info.Crc32.CalcCrc32(buffer, 0);
                str = StrChg.ByteToStr(info.ListZwjFileName[info.CurrZwjFileIndex].FileName, true);
                request.FileName = info.ListZwjFileName[info.CurrZwjFileIndex].FileName;
                request.FileData = buffer;
            }
            else if (endFlag == CmdDefine.END_FLAG.BODY)
            {
                if (info.CurrZwjFileIndex >= info.ListZwjFileName.Count)
                {
                    LogFile.LogErr(
                        $@"设备{sDevID} 平滑升级发送中位机文件，当前文件序号:{info.CurrZwjFileIndex},文件总数:{info.ListZwjFileName.Count}");
                    SetStatus(row, UpdateZwjStatus.type.Failed,
                        string.Format(Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                    return;
                }

                LogFile.LogDebug(
                    $@"设备{sDevID} 平滑升级发送文件{StrChg.ByteToStr(info.ListZwjFileName[info.CurrZwjFileIndex].FileName, true)}完成");
                request.FileName = info.ListZwjFileName[info.CurrZwjFileIndex].FileName;
                // The BODY packet carries the four bytes of the finished file's CRC.
                request.FileData = BitConverter.GetBytes(info.Crc32.Get());
            }

            LogFile.LogDebug(
                $"设备{sDevID} 平滑升级发送中位机文件{str},offset:{nOffset},endFlag:{endFlag}, length:{request.FileData.Count()}");
            info.ClientUpgrade.SendCmd(request);
        }

        /// <summary>
        /// Handles the device's reply to a file chunk, file end or finish and sends the next
        /// packet. Errors restart the current file, and that retry is allowed up to three times.
        /// </summary>
        void OnRespSetZwjBackupFile(NetEvent e, UInt16 sDevID)
        {
            var row = LookForRow(e.Client);
            if (row == null)
            {
                LogFile.LogErr("OnRespSetZwjBackupFile failed");
                return;
            }
            LogFile.LogDebug(string.Format(@"设备{0}平滑升级发送中位机文件数据回应", sDevID));
            var info = GetUpdateInfo(row);
            if (UpgradeStatus(row) != UpdateZwjStatus.type.SetZwjFile)
            {
                LogFile.LogErr(string.Format(@"设备{0} OnRespSetZwjBackupFile 当前状态为:{1}", sDevID, UpgradeStatus(row)));
                return;
            }

            if (!(e.Msg1 is PacketSetZwjBackupFileResp resp))
            {
                LogFile.LogErr(e.Msg1 != null
                    ? $"OnRespSetZwjBackupFile e.Msg1 is not Packet:{e.Msg1}"
                    : "OnRespSetZwjBackupFile e.Msg1 is not Packet");

                SetStatus(row, UpdateZwjStatus.type.Failed,
                    string.Format(Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                return;
            }

            if (resp.Result > 0)
            {
                LogFile.LogHit(string.Format(@"设备{0}平滑升级发送中位机文件数据回应:{1}", sDevID, resp.Result));
                if (info.RepeatedCount++ < 3)
                {
                    LogFile.LogHit(string.Format(@"设备{0} 第{1}次重复发送文件", sDevID, info.RepeatedCount));
                    info.Crc32.Reset();
                    // A retry starts the current file again at offset 0 with a fresh CRC; the file
                    // stays open.
                    RunSetZwjBackupFile(row, sDevID, CmdDefine.END_FLAG.HEAD, 0);
                }
                else
                {
                    SetStatus(row, UpdateZwjStatus.type.Failed,
                        string.Format(Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                }
                return;
            }

            if (resp.FileEndFlag == CmdDefine.END_FLAG.HEAD)
            {
                if (info.FStream == null)
                {
                    LogFile.LogErr(
                        $@"设备{sDevID} 平滑升级发送文件数据回应 _fileStream = null");
                    SetStatus(row, UpdateZwjStatus.type.Failed,
                        string.Format(Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                    return;
                }

                // Once the acknowledged chunk reaches the end of the file, the file is closed and
                // its BODY packet with the CRC is sent.
                if (resp.Offset + resp.FileDataLen >= info.FStream.Length)
                {
                    ReleaseTempFile(row);

                    //发送设置文件结束命令
                    RunSetZwjBackupFile(row, sDevID, CmdDefine.END_FLAG.BODY, 0);
                }
                else
                {
                    RunSetZwjBackupFile(row, sDevID, CmdDefine.END_FLAG.HEAD, resp.Offset + resp.FileDataLen);
                }
            }
            else if (resp.FileEndFlag == CmdDefine.END_FLAG.BODY)
            {
                //跳过测试ID文件
                info.CurrZwjFileIndex++;
                // After each finished file, the next name is checked once against the TestIDMgr
                // file and skipped if it matches; the file at index 0 is never checked.
                if (info.CurrZwjFileIndex < info.ListZwjFileName.Count)
                {
                    var strFileName = StrChg.ByteToStr(info.ListZwjFileName[info.CurrZwjFileIndex].FileName, true);
                    if (strFileName == "/flash/CycleData/TestIDMgr")
                    {
                        LogFile.LogHit($"设备{sDevID} 过滤文件:{strFileName}");
                        info.CurrZwjFileIndex++;
                    }
                }
                // More files start again at offset 0 with a fresh CRC and retry count; otherwise
                // FINSH is sent.
                if (info.CurrZwjFileIndex < info.ListZwjFileName.Count)
                {
                    info.Crc32.Reset();
                    info.RepeatedCount = 0;
                    RunSetZwjBackupFile(row, sDevID, CmdDefine.END_FLAG.HEAD, 0);
                }
                else
                {
                    //发送所有中位机文件
                    RunSetZwjBackupFile(row, sDevID, CmdDefine.END_FLAG.FINSH, 0);
                }
            }
            else
            {
                // FINSH has been acknowledged: smooth rows wait for the device's second restart,
                // other rows for a normal restart, and OnUpdateDev takes over.
                UpdateProgress(row, 100);
                LogFile.LogHit(
                    $"设备{row.Cells[colDevID.Index].Value} 平滑升级所有中位机文件发送完成:{resp.FileEndFlag}");
                //所有中位机文件发送完成
                //释放写文件流
                ReleaseTempFile(row);
                if (Typee == Type.UpgradeSmooth)
                {
                    SetStatus(row, UpdateZwjStatus.type.WaitZwjSecondRestart);
                }
                else
                {
                    SetStatus(row, UpdateZwjStatus.type.WaitRestart);
                }
            }
        }
        void OnRespSyncTestID(NetEvent e,UInt16 sDevID)
        {
        }
        /// <summary>
        /// Asks the server for one page of saved backup versions, sending how many names are
        /// already held.
        /// </summary>
        void RunGetSvrFileVersion(DataGridViewRow row, UInt16 sDevID, UInt32 nGottonFileCount)
        {
            if (GetUpdateInfo(row).ClientUpgrade == null || !GetUpdateInfo(row).ClientUpgrade.Connected)
            {
                LogFile.LogErr($"_clientUpgrade disconnect, RunGetSvrBaclupFile failed");
                return;
            }

            LogFile.LogHit($"设备{sDevID} 发送获取服务器备份版本信息，当前已获取数量:{nGottonFileCount}");
            var req = new PacketGetSvrFileVersion((byte)GetUpdateInfo(row).OldDevType)
            {
                GottonVersionNum = nGottonFileCount
            };
            GetUpdateInfo(row).ClientUpgrade.SendCmd(req);
        }
        /// <summary>
        /// Collects the saved version names page by page until an empty page arrives, then lets the
        /// user choose one and starts a recovery that sets it as the version to use.
        /// </summary>
        void OnRespGetSvrFileVersion(NetEvent e, UInt16 sDevID)
        {
            var row = LookForRow(e.Client);
            if (row == null)
            {
                LogFile.LogErr("OnRespGetSvrFileVersion failed");
                return;
            }
            LogFile.LogDebug(string.Format(@"设备{0}平滑升级发送获取服务器备份版本信息回应", sDevID));
            if (!(e.Msg1 is PacketGetSvrFileVersionResp resp))
            {
                LogFile.LogErr(e.Msg1 != null
                    ? $"OnRespGetSvrFileVersion e.Msg1 is not Packet:{e.Msg1}"
                    : "OnRespGetSvrFileVersion e.Msg1 is not Packet");
                return;
            }

            if (resp.Result > 0)
            {
                LogFile.LogHit(string.Format(@"设备{0}平滑升级发送中位机文件数据回应:{1}", sDevID, resp.Result));
                return;
            }
            if (resp.ListVersion.Count <= 0)
            {
                //弹出恢复对话框
                var frSel = new SelVersion();
                // The dialog lists every name gathered over all pages, in arrival order.
                frSel.ListVersion = _listVersionName;
                if (frSel.ShowDialog() == DialogResult.OK)
                {
                    // Choosing a version marks the batch as running so that SetStatus accepts the
                    // recovery states.
                    _isRunningUpdate = true;
                    _RecoverSvrVersion = frSel.Version;
                    SetStatus(row, UpdateZwjStatus.type.Wait);
                    SetEnable(false);
                    RunSetCurSvrFileVersion(row);
                }
            }
            else
            {
                foreach (var version in resp.ListVersion)
                {
                    _listVersionName.Add(StrChg.ByteToStr(version, true));
                }

                // Asks for the next page, starting after the names already held.
                RunGetSvrFileVersion(row, sDevID, (uint)_listVersionName.Count);
            }

        }
        /// <summary>
        /// Tells the device which saved version the following server downloads should use.
        /// </summary>
        void RunSetCurSvrFileVersion(DataGridViewRow row)
        {
            if (GetUpdateInfo(row).ClientUpgrade == null || !GetUpdateInfo(row).ClientUpgrade.Connected)
            {
                LogFile.LogErr($"_clientUpgrade disconnect, RunGetZwjSn failed");
                return;
            }
            SetStatus(row, UpdateZwjStatus.type.SetCurSvrFileVer);
            var sDevID = ((Device)row.Cells[colDevID.Index].Value).DevID;
            LogFile.LogHit(string.Format(@"设备{0}平滑升级发送设置服务器备份文件版本", sDevID));
            var req = new PacketSetCurSvrFileVersion((byte)GetUpdateInfo(row).OldDevType)
            {
                DevID = sDevID,
                FileVersion = StrChg.StrToByte(_RecoverSvrVersion)
            };
            GetUpdateInfo(row).ClientUpgrade.SendCmd(req);
        }
        /// <summary>
        /// Once the version is set, the file list is emptied and its names are listed again from
        /// the server instead of the device.
        /// </summary>
        void OnRespSetCurSvrFileVersion(NetEvent e, UInt16 sDevID)
        {
            var row = LookForRow(e.Client);
            if (row == null)
            {
                LogFile.LogErr("OnRespSetCurSvrFileVersion failed");
                return;
            }

            if (UpgradeStatus(row) != UpdateZwjStatus.type.SetCurSvrFileVer)
            {
                LogFile.LogErr(string.Format(@"设备{0} OnRespSetCurSvrFileVersion 当前状态为:{1}", sDevID, UpgradeStatus(row)));
                return;
            }

            if (!(e.Msg1 is PacketSetCurSvrFileVersionResp resp))
            {
                LogFile.LogErr(e.Msg1 != null
                    ? $"OnRespSetCurSvrFileVersion e.Msg1 is not Packet:{e.Msg1}"
                    : "OnRespSetCurSvrFileVersion e.Msg1 is not Packet");

                SetStatus(row, UpdateZwjStatus.type.Failed,
                    string.Format(Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                return;
            }

            if (resp.Result > 0)
            {
                LogFile.LogHit(string.Format(@"设备{0}平滑升级设置要恢复的文件版本回应:{1}", sDevID, resp.Result));
                SetStatus(row, UpdateZwjStatus.type.Failed,
                    string.Format(Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                return;
            }
            var info = GetUpdateInfo(row);
            info.CurrXwjIndex = 0;
            info.CurrZwjFileType = UpdateDevInfo.ZwjFileType.DevInfo;
            info.GottonFileCount = 0;
            info.ListZwjFileName.Clear();
            UpdateProgress(row, 0);
            RunGetSvrBackupFileName(row, sDevID);
        }
        /// <summary>
        /// Asks the server for one page of backup file names, continuing after the names already
        /// held.
        /// </summary>
        void RunGetSvrBackupFileName(DataGridViewRow row, UInt16 sDevID)
        {
            if (GetUpdateInfo(row).ClientUpgrade == null || !GetUpdateInfo(row).ClientUpgrade.Connected)
            {
                LogFile.LogErr($"_clientUpgrade disconnect, RunGetSvrBackupFileName failed");
                return;
            }

            SetStatus(row, UpdateZwjStatus.type.GetZwjFileNameFromSvr);
            if (GetUpdateInfo(row).CurrZwjFileType == UpdateDevInfo.ZwjFileType.DevInfo)
            {
                LogFile.LogHit($"设备{sDevID}平滑升级发送获取中位机文件名称");
            }
            else
            {
                LogFile.LogDebug(
                    $"设备{sDevID}平滑升级发送获取中位机文件名称,文件类型:{GetUpdateInfo(row).CurrZwjFileType},下位机号:{GetUpdateInfo(row).CurrXwjIndex + 1}");
            }

            var req = new PacketGetSvrBackupFileName((byte)GetUpdateInfo(row).OldDevType)
            {
                DevID = sDevID,
                GottonFileNameNum = GetUpdateInfo(row).GottonFileCount
            };
            GetUpdateInfo(row).ClientUpgrade.SendCmd(req);
        }
        /// <summary>
        /// Adds each page of names to the list; an empty page ends the listing and starts
        /// downloading the files from the server.
        /// </summary>
        void OnRespGetSvrBackupFileName(NetEvent e, UInt16 sDevID)
        {
            var row = LookForRow(e.Client);
            if (row == null)
            {
                LogFile.LogErr("OnRespGetSvrBaclupFile failed");
                return;
            }
            if (UpgradeStatus(row) != UpdateZwjStatus.type.GetZwjFileNameFromSvr)
            {
                LogFile.LogErr(string.Format(@"OnRespGetSvrBackupFileName 当前状态为:{0}", UpgradeStatus(row)));
                return;
            }

            if (!(e.Msg1 is PacketGetSvrBackupFileNameResp resp))
            {
                LogFile.LogErr(e.Msg1 != null
                    ? $"OnRespGetSvrBackupFileName e.Msg1 is not Packet:{e.Msg1}"
                    : "OnRespGetSvrBackupFileName e.Msg1 is not Packet");

                SetStatus(row, UpdateZwjStatus.type.Failed,
                    string.Format(Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                return;
            }

            if (resp.Result > 0)
            {
                LogFile.LogHit($@"设备{sDevID}平滑升级从服务器获取中位机文件名称回应:{resp.Result}");
                SetStatus(row, UpdateZwjStatus.type.Failed,
                    string.Format(Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                return;
            }

            var info = GetUpdateInfo(row);
            if (resp.ListFileInfo.Count > 0)
            {
                var strFileNames = string.Empty;
                foreach (var fileInfo in resp.ListFileInfo)
                {
                    strFileNames += StrChg.ByteToStr(fileInfo.FileName, true) + @"、";
                }
                LogFile.LogHit(
                    $@"设备{sDevID}平滑升级获取中位机文件名称回应：{strFileNames.TrimEnd(new[] { '、' })}");
                info.ListZwjFileName.AddRange(resp.ListFileInfo);
                info.GottonFileCount += (uint)resp.ListFileInfo.Count();

                // Keeps asking until the server returns an empty page.
                RunGetSvrBackupFileName(row, sDevID);
            }
            else
            {
                //发送升级文件
                UpdateProgress(row, 0);
                info.CurrZwjFileIndex = 0;
                info.RepeatedCount = 0;
                RunGetSvrBaclupFile(row, sDevID, CmdDefine.DATA_TYPE.NONE, 0); //从服务器获取所有中位机升级文件
            }
        }
        /// <summary>
        /// Sends the remark stored with the old unit's backup: the row's old version text, or the
        /// text typed in the smooth-mode remark dialog when that is not blank.
        /// </summary>
        void RunSetRemarkInfo(DataGridViewRow row, UInt16 sDevID)
        {
            if (GetUpdateInfo(row).ClientUpgrade == null || !GetUpdateInfo(row).ClientUpgrade.Connected)
            {
                LogFile.LogErr($"_clientUpgrade disconnect, RunSetRemarkInfo failed");
                return;
            }

            SetStatus(row, UpdateZwjStatus.type.Remark);
            LogFile.LogHit($"设备{sDevID}平滑升级发送备注信息");
            var req = new PacketSetRemarkInfo((byte)GetUpdateInfo(row).OldDevType) { DevID = sDevID };
            var version = row.Cells[colOldVer.Index].Value.ToString();
            if (!string.IsNullOrWhiteSpace(_remarkSmooth))
                version = _remarkSmooth;
            req.Remark = StrChg.StrToByte(version);
            GetUpdateInfo(row).ClientUpgrade.SendCmd(req);
        }

        /// <summary>
        /// After the remark reply the serial number is needed: 4S_3X units give it from cached
        /// device info, other units are asked through RunGetZwjSn.
        /// </summary>
        void OnRespSetRemarkInfo(NetEvent e, UInt16 sDevID)
        {
            var row = LookForRow(e.Client);
            if (row == null)
            {
                LogFile.LogErr($"OnRespSetRemarkInfo failed");
                return;
            }
            LogFile.LogHit($"设备{sDevID}平滑升级发送备注信息回应");
            if (UpgradeStatus(row) != UpdateZwjStatus.type.Remark)
            {
                LogFile.LogErr(string.Format(@"OnRespSetRemarkInfo 当前状态为:{0}", UpgradeStatus(row)));
                return;
            }

            if (!(e.Msg1 is PacketSetRemarkInfoResp resp))
            {
                LogFile.LogErr(e.Msg1 != null
                    ? $"OnRespSetRemarkInfo e.Msg1 is not Packet:{e.Msg1}"
                    : "OnRespSetRemarkInfo e.Msg1 is not Packet");

                SetStatus(row, UpdateZwjStatus.type.Failed,
                    string.Format(Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                return;
            }
            if (resp.Result > 0)
            {
                LogFile.LogHit(string.Format(@"设备{0}平滑升级发送备注信息回应:{1}", sDevID, resp.Result));
                SetStatus(row, UpdateZwjStatus.type.Failed,
                    string.Format(Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                return;
            }

            if (GetUpdateInfo(row).OldZwjVer == ZWjVersion.ZWJ_4S_3X)
            {
                var dev = _client.LookForDev(GetUpdateInfo(row).OldDevType, sDevID);
                if (dev == null)
                {
                    LogFile.LogHit($"查找设备{sDevID}失败");
                    SetStatus(row, UpdateZwjStatus.type.Failed,
                        string.Format(Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                    return;
                }
                // OldZwjPN is set first so OnAfterGetSn takes the old-phase branch and starts
                // listing backup files.
                SetStatus(row, UpdateZwjStatus.type.OldZwjPN);
                OnAfterGetSn(row, sDevID, ((TRespGetDeviceInfo)dev.DevInfoPlus).DeviceInfo.SN.ToStringUtf8());
            }
            else
            {
                RunGetZwjSn(row, sDevID);
            }
        }
        /// <summary>
        /// Sends the channel moves in packets of 50, one packet for each reply; when none are left,
        /// or there were none, it starts sending files back.
        /// </summary>
        void RunSetChlMove(DataGridViewRow row, UInt16 sDevID)
        {
            var info = GetUpdateInfo(row);
            if (info.ClientUpgrade == null || !info.ClientUpgrade.Connected)
            {
                LogFile.LogErr($"RunSetChlMove disconnect, RunGetSvrBaclupFile failed");
                return;
            }

            SetStatus(row, UpdateZwjStatus.type.ChlMove);
            if (info.ListMoveChl.Count <= 0)
            {
                LogFile.LogHit($"设备{sDevID} 平滑升级没有要迁移的通道");
                UpdateProgress(row, 0);
                info.RepeatedCount = 0;
                RunSetZwjBackupFile(row, sDevID, CmdDefine.END_FLAG.HEAD, 0);
            }
            else
            {
                //每包50个通道
                var nPackCount = info.ListMoveChl.Count / 50;
                // The packet count is rounded up: 120 moves give 3 packets of 50, 50 and 20.
                if (info.ListMoveChl.Count % 50 != 0)
                    nPackCount += 1;

                if (info.CurrMoveChlPackIndex >= nPackCount)
                {
                    LogFile.LogHit($"设备{sDevID} 平滑升级迁移通道信息发送完成");
                    UpdateProgress(row, 0);
                    info.RepeatedCount = 0;
                    RunSetZwjBackupFile(row, sDevID, CmdDefine.END_FLAG.HEAD, 0);
                }
                else
                {
                    // CurrMoveChlPackIndex is raised as the packet is built, so after the last
                    // packet it equals the count and the next call sends files instead.
                    var req = new PacketSetChlMove((byte)GetUpdateInfo(row).OldDevType)
                    {
                        Index = info.CurrMoveChlPackIndex++
                    };
                    if (info.CurrMoveChlPackIndex >= nPackCount)
                    {
                        req.ChlEndFlag = 1;
                    }

                    // The raised index picks the slice: the third packet of 120 sends entries 100
                    // to 119 and carries the end flag.
                    var index1 = (info.CurrMoveChlPackIndex - 1) * 50;
                    for (int i = index1; i < Math.Min(index1 + 50, info.ListMoveChl.Count); i++)
                    {
                        req.ListMoveChlInfo.Add(info.ListMoveChl[i]);
                    }

                    info.ClientUpgrade.SendCmd(req);
                    LogFile.LogHit(
                        $"设备{sDevID} 平滑升级发送迁移通道信息第{info.CurrMoveChlPackIndex}包，结束标志:{req.ChlEndFlag}");
                }
            }
        }

        /// <summary>
        /// Each successful reply sends the next channel-move packet; an error fails the row.
        /// </summary>
        void OnRespSetChlMove(NetEvent e, UInt16 sDevID)
        {
            var row = LookForRow(e.Client);
            if (row == null)
            {
                LogFile.LogErr("OnRespGetSvrBaclupFile failed");
                return;
            }
            LogFile.LogHit(string.Format(@"设备{0}平滑升级发送迁移通道信息回应", sDevID));
            if (UpgradeStatus(row) != UpdateZwjStatus.type.ChlMove)
            {
                LogFile.LogErr(string.Format(@"OnRespSetChlMove 当前状态为:{0}", UpgradeStatus(row)));
                return;
            }

            if (!(e.Msg1 is PacketSetChlMoveResp resp))
            {
                LogFile.LogErr(e.Msg1 != null
                    ? $"OnRespSetChlMove e.Msg1 is not Packet:{e.Msg1}"
                    : "OnRespSetChlMove e.Msg1 is not Packet");

                SetStatus(row, UpdateZwjStatus.type.Failed,
                    string.Format(Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                return;
            }

            if (resp.Result > 0)
            {
                LogFile.LogHit($@"设备{sDevID}平滑升级发送通道迁移信息回应:{resp.Result}");
                SetStatus(row, UpdateZwjStatus.type.Failed,
                    string.Format(Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                return;
            }
            RunSetChlMove(row, sDevID);
        }

        /// <summary>
        /// Returns the ticked rows; rows unticked by SetInvalidRow are left out, so NextZwj,
        /// IsFinish and the offline handlers ignore them.
        /// </summary>
        List<DataGridViewRow> GetSelectRows()
        {
            var selected = new List<DataGridViewRow>();
            foreach (DataGridViewRow row in dataGridViewProgress.Rows)
            {
                if ((bool)row.Cells[colCheck.Index].Value)
                {
                    selected.Add(row);
                }
            }

            return selected;
        }

        /// <summary>
        /// Matches a row by device type and ID; public because an owner can look up a scheduled
        /// task's rows.
        /// </summary>
        public DataGridViewRow LookForRow(byte btDevType, ushort sDevID)
        {
            foreach (DataGridViewRow row in dataGridViewProgress.Rows)
            {
                var dev = row.Cells[colDevID.Index].Value as Device;

                if (dev != null && (byte)dev.DevType == btDevType && dev.DevID == sDevID)
                {
                    return row;
                }
            }

            return null;
        }
        /// <summary>
        /// Matches by ID only, optionally among ticked rows; used when the device may report a new
        /// type after its upgrade.
        /// </summary>
        DataGridViewRow LookForRow(UInt16 sDevID, bool bChecked)
        {
            foreach (DataGridViewRow row in dataGridViewProgress.Rows)
            {
                if (bChecked && (bool)row.Cells[colCheck.Index].Value == false)
                {
                    continue;
                }
                Device dev = row.Cells[colDevID.Index].Value as Device;

                if (dev != null && dev.DevID == sDevID)
                {
                    return row;
                }
            }
            return null;
        }

        /// <summary>
        /// Counts the rows that use a slot against the limit of 10. Smooth mode counts every row
        /// strictly between Wait and Finish; direct and scheduled modes count only SendFile rows,
        /// so rows waiting on TFTP or a restart do not use a slot.
        /// </summary>
        int GetUpgradingCount()
        {
            var selectedRows = GetSelectRows();
            int iCount = 0;
            foreach (var row in selectedRows)
            {
                if (Typee == Type.UpgradeSmooth)
                {
                    if (UpgradeStatus(row) > UpdateZwjStatus.type.Wait
                    && UpgradeStatus(row) < UpdateZwjStatus.type.Finish)
                    {
                        iCount++;
                    }
                }
                else
                {
                    if (UpgradeStatus(row) == UpdateZwjStatus.type.SendFile)
                    {
                        iCount++;
                    }
                }

            }
            return iCount;
        }

        /// <summary>
        /// Logs failures and tells any subscriber, with this batch's FixID; every call in this
        /// class reports a failure.
        /// </summary>
        void SendUpgradeResult(bool bSuccess, string strErrCode = "")
        {
            if (!bSuccess)
                LogFile.LogErr(strErrCode);
            if (OnUpgradeResult != null)
            {
                var evt = new EventUpgradeResult();
                evt.FixID = FixID;
                evt.Success = bSuccess;
                evt.ErrCode = strErrCode;
                OnUpgradeResult(this, evt);
            }
        }

        /// <summary>
        /// Reads the status value from the UpdateZwjStatus object held in the status cell.
        /// </summary>
        UpdateZwjStatus.type UpgradeStatus(DataGridViewRow row)
        {
            return ((UpdateZwjStatus)row.Cells[colStatus.Index].Value).Value;
        }

        /// <summary>
        /// The one place where a row changes state: it refuses states above Wait before a run,
        /// colours the cell, logs real changes, and on Finish or Failed starts the next waiting row
        /// and disposes the row's connection.
        /// </summary>
        void SetStatus(DataGridViewRow row, UpdateZwjStatus.type t, string strToolTip = "")
        {
            // Until NextZwj sets _isRunningUpdate, only Wait and states below it can be set; a
            // stray response before a run is logged and ignored.
            if (t > UpdateZwjStatus.type.Wait && !_isRunningUpdate)
            {
                LogFile.LogErr(
                    $"设备{row.Cells[colDevID.Index].Value} 状态为{row.Cells[colStatus.Index].Value}失败，当前未启动升级");
                return;
            }

            bool bUpdate = false;
            // Whether the value changes only decides if the change is logged; colour, tooltip and
            // the steps below always run.
            if (((UpdateZwjStatus)row.Cells[colStatus.Index].Value).Value != t)
            {
                bUpdate = true;
            }

            ((UpdateZwjStatus)row.Cells[colStatus.Index].Value).Value = t;
            ((UpdateZwjStatus)row.Cells[colStatus.Index].Value).ToolTip = strToolTip;
            row.Cells[colStatus.Index].ToolTipText = strToolTip;
            if (t == UpdateZwjStatus.type.Failed)
            {
                row.Cells[colStatus.Index].Style.ForeColor = Color.Red;
                row.Cells[colStatus.Index].Style.SelectionForeColor = Color.Red;
            }
            else if (t == UpdateZwjStatus.type.ChlRunning || t == UpdateZwjStatus.type.ChlWorking)
            {
                row.Cells[colStatus.Index].Style.ForeColor = Color.Red;
                row.Cells[colStatus.Index].Style.SelectionForeColor = Color.Red;
            }
            else if (t == UpdateZwjStatus.type.Finish)
            {
                row.Cells[colStatus.Index].Style.ForeColor = Color.Green;
                row.Cells[colStatus.Index].Style.SelectionForeColor = Color.Green;

                CheckFinish();
            }
            else
            {
                row.Cells[colStatus.Index].Style.ForeColor = dataGridViewProgress.DefaultCellStyle.ForeColor;
                row.Cells[colStatus.Index].Style.SelectionForeColor = dataGridViewProgress.DefaultCellStyle.SelectionForeColor;
            }
            dataGridViewProgress.Invalidate();
            if (bUpdate)
                LogFile.LogHit($"设备{row.Cells[colDevID.Index].Value} 设置状态为{row.Cells[colStatus.Index].Value} {strToolTip}");

            // Ending a row frees a slot, so NextZwj is called before the row's connection is
            // disposed.
            if (t == UpdateZwjStatus.type.Finish
                || t == UpdateZwjStatus.type.Failed)
            {
                NextZwj();
                var info = GetUpdateInfo(row);
                if (info.ClientUpgrade != null)
                {
                    info.ClientUpgrade.Dispose();
                    info.ClientUpgrade = null;
                }
            }
            // A failure marks the whole batch as having failed and may complete it.
            if (t == UpdateZwjStatus.type.Failed)
            {
                IsFailed = true;
                CheckFinish();
            }
        }

        /// <summary>
        /// Reads the per-row UpdateDevInfo stored in the device-type cell.
        /// </summary>
        UpdateDevInfo GetUpdateInfo(DataGridViewRow row)
        {
            return (UpdateDevInfo)row.Cells[colDevType.Index].Value;
        }

        /// <summary>
        /// Marks a row as not upgradable without going through SetStatus, so no running check,
        /// logging or NextZwj takes place; the row is unticked and made read-only so the user
        /// cannot select it again.
        /// </summary>
        void SetInvalidRow(DataGridViewRow row, bool isFailed, string msg)
        {
            // Invoke runs the change on the UI thread; when already on that thread, as from
            // InitDevList, it runs at once.
            this.Invoke(new Action(() =>
            {
                if (isFailed)
                {
                    ((UpdateZwjStatus)row.Cells[colStatus.Index].Value).Value = UpdateZwjStatus.type.Failed;
                    row.Cells[colStatus.Index].Style.ForeColor = Color.Red;
                    row.Cells[colStatus.Index].Style.SelectionForeColor = Color.Red;
                }
                else
                {
                    ((UpdateZwjStatus)row.Cells[colStatus.Index].Value).Value = UpdateZwjStatus.type.Undefine;
                }
                ((UpdateZwjStatus)row.Cells[colStatus.Index].Value).ToolTip = msg;
                row.Cells[colStatus.Index].ToolTipText = msg;
                row.Cells[colCheck.Index].Value = false;
                row.ReadOnly = true;
            }));
        }

        /// <summary>
        /// Releases the rows' connections and files whether disposing is true or false.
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
        /// Gives the text for an instance in the scheduled modes: waiting, running or finished, an
        /// empty string for a task not yet queued, and the default form text otherwise.
        /// </summary>
        public override string ToString()
        {
            string strTemp = string.Empty;
            switch (Typee)
            {
                case Type.reserveWait:
                    strTemp = Resource.wait;
                    break;
                case Type.reserveRunning:
                    strTemp =Resource.Upgrading;
                    break;
                case Type.reserveFinish:
                    strTemp = Resource.upgradeFinish;
                    break;
                case Type.reserve:
                    strTemp = "";
                    break;
                default:
                    strTemp = base.ToString();
                    break;
            }
            return strTemp;
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout: the grid columns are created in the order the cell indexes use,
        /// colCheck is the only column without ReadOnly, and the style, button, closing and load
        /// handlers are attached here, before RefreshLanguage runs in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZwjUpdateAllEx));
            panelEx1 = new DevComponents.DotNetBar.PanelEx();
            downloadCount = new Label();
            labDownloadProgress = new Label();
            progressBar1 = new ProgressBar();
            lblUpgradeStyle = new Label();
            comboBoxUpgradeStyle = new ComboBox();
            panelTask = new System.Windows.Forms.Panel();
            dataGridViewProgress = new DataGridViewNF();
            colIndex = new DataGridViewTextBoxColumn();
            colCheck = new DataGridViewCheckBoxColumn();
            colDevType = new DataGridViewTextBoxColumn();
            colDevID = new DataGridViewTextBoxColumn();
            colDevIP = new DataGridViewTextBoxColumn();
            colGuid = new DataGridViewTextBoxColumn();
            colOldVer = new DataGridViewTextBoxColumn();
            colNewVer = new DataGridViewTextBoxColumn();
            colProrress = new DevComponents.DotNetBar.Controls.DataGridViewProgressBarXColumn();
            colStatus = new DataGridViewTextBoxColumn();
            btnUpdate = new System.Windows.Forms.Button();
            lblSvrStatus = new Label();
            lblSvrIP = new Label();
            txtSvrIP = new TextBox();
            panelEx1.SuspendLayout();
            panelTask.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridViewProgress).BeginInit();
            SuspendLayout();
            // 
            // panelEx1
            // 
            panelEx1.CanvasColor = SystemColors.Control;
            panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            panelEx1.Controls.Add(downloadCount);
            panelEx1.Controls.Add(labDownloadProgress);
            panelEx1.Controls.Add(progressBar1);
            panelEx1.Controls.Add(lblUpgradeStyle);
            panelEx1.Controls.Add(comboBoxUpgradeStyle);
            panelEx1.Controls.Add(panelTask);
            panelEx1.Controls.Add(btnUpdate);
            panelEx1.Controls.Add(lblSvrStatus);
            panelEx1.Controls.Add(lblSvrIP);
            panelEx1.Controls.Add(txtSvrIP);
            panelEx1.DisabledBackColor = Color.Empty;
            panelEx1.Dock = DockStyle.Fill;
            panelEx1.Location = new Point(0, 0);
            panelEx1.Name = "panelEx1";
            panelEx1.Size = new Size(1076, 512);
            panelEx1.Style.Alignment = StringAlignment.Center;
            panelEx1.Style.BackColor1.Color = SystemColors.Control;
            panelEx1.Style.BackColor2.Color = SystemColors.Control;
            panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            panelEx1.Style.GradientAngle = 90;
            panelEx1.TabIndex = 0;
            // 
            // downloadCount
            // 
            downloadCount.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            downloadCount.AutoSize = true;
            downloadCount.Location = new Point(816, 470);
            downloadCount.Name = "downloadCount";
            downloadCount.Size = new Size(23, 12);
            downloadCount.TabIndex = 14;
            downloadCount.Text = "1/1";
            downloadCount.Visible = false;
            // 
            // labDownloadProgress
            // 
            labDownloadProgress.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            labDownloadProgress.AutoSize = true;
            labDownloadProgress.Location = new Point(626, 469);
            labDownloadProgress.Name = "labDownloadProgress";
            labDownloadProgress.Size = new Size(59, 12);
            labDownloadProgress.TabIndex = 13;
            labDownloadProgress.Text = "下载进度:";
            // 
            // progressBar1
            // 
            progressBar1.Location = new Point(710, 464);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new Size(100, 23);
            progressBar1.TabIndex = 12;
            // 
            // lblUpgradeStyle
            // 
            lblUpgradeStyle.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblUpgradeStyle.AutoSize = true;
            lblUpgradeStyle.Location = new Point(347, 470);
            lblUpgradeStyle.Name = "lblUpgradeStyle";
            lblUpgradeStyle.Size = new Size(59, 12);
            lblUpgradeStyle.TabIndex = 11;
            lblUpgradeStyle.Text = "升级方式:";
            // 
            // comboBoxUpgradeStyle
            // 
            comboBoxUpgradeStyle.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            comboBoxUpgradeStyle.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxUpgradeStyle.FormattingEnabled = true;
            comboBoxUpgradeStyle.ItemHeight = 12;
            comboBoxUpgradeStyle.Location = new Point(438, 467);
            comboBoxUpgradeStyle.Name = "comboBoxUpgradeStyle";
            comboBoxUpgradeStyle.Size = new Size(127, 20);
            comboBoxUpgradeStyle.TabIndex = 10;
            comboBoxUpgradeStyle.SelectedIndexChanged += ComboBoxUpgradeStyle_SelectedIndexChanged;
            // 
            // panelTask
            // 
            panelTask.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panelTask.Controls.Add(dataGridViewProgress);
            panelTask.Location = new Point(12, 12);
            panelTask.Name = "panelTask";
            panelTask.Size = new Size(1052, 433);
            panelTask.TabIndex = 9;
            // 
            // dataGridViewProgress
            // 
            dataGridViewProgress.AllowUserToAddRows = false;
            dataGridViewProgress.AllowUserToResizeRows = false;
            dataGridViewProgress.BackgroundColor = Color.FromArgb(240, 240, 240);
            dataGridViewProgress.bIntervalColor = false;
            dataGridViewProgress.bNeedDisableGray = false;
            dataGridViewProgress.bWhetherWrap = DataGridViewTriState.True;
            dataGridViewProgress.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle1.Font = new Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            dataGridViewProgress.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewProgress.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewProgress.Columns.AddRange(new DataGridViewColumn[] { colIndex, colCheck, colDevType, colDevID, colDevIP, colGuid, colOldVer, colNewVer, colProrress, colStatus });
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle2.SelectionForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            dataGridViewProgress.DefaultCellStyle = dataGridViewCellStyle2;
            dataGridViewProgress.Dock = DockStyle.Fill;
            dataGridViewProgress.EnableHeadersVisualStyles = false;
            dataGridViewProgress.Font = new Font("微软雅黑", 9F);
            dataGridViewProgress.GridColor = Color.FromArgb(208, 215, 229);
            dataGridViewProgress.Location = new Point(0, 0);
            dataGridViewProgress.Name = "dataGridViewProgress";
            dataGridViewProgress.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle3.SelectionForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            dataGridViewProgress.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            dataGridViewProgress.RowHeadersVisible = false;
            dataGridViewProgress.RowTemplate.Height = 23;
            dataGridViewProgress.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewProgress.Size = new Size(1052, 433);
            dataGridViewProgress.TabIndex = 2;
            // 
            // colIndex
            // 
            colIndex.HeaderText = "序号";
            colIndex.Name = "colIndex";
            colIndex.ReadOnly = true;
            colIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            colIndex.Width = 50;
            // 
            // colCheck
            // 
            colCheck.HeaderText = "选择";
            colCheck.Name = "colCheck";
            colCheck.Resizable = DataGridViewTriState.True;
            colCheck.Width = 50;
            // 
            // colDevType
            // 
            colDevType.HeaderText = "设备类型";
            colDevType.Name = "colDevType";
            colDevType.ReadOnly = true;
            colDevType.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colDevID
            // 
            colDevID.HeaderText = "设备号";
            colDevID.Name = "colDevID";
            colDevID.ReadOnly = true;
            colDevID.SortMode = DataGridViewColumnSortMode.NotSortable;
            colDevID.Width = 50;
            // 
            // colDevIP
            // 
            colDevIP.HeaderText = "设备IP";
            colDevIP.Name = "colDevIP";
            colDevIP.ReadOnly = true;
            colDevIP.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colGuid
            // 
            colGuid.HeaderText = "GUID";
            colGuid.Name = "colGuid";
            colGuid.ReadOnly = true;
            colGuid.Width = 120;
            // 
            // colOldVer
            // 
            colOldVer.HeaderText = "升级前版本";
            colOldVer.Name = "colOldVer";
            colOldVer.ReadOnly = true;
            colOldVer.SortMode = DataGridViewColumnSortMode.NotSortable;
            colOldVer.Width = 170;
            // 
            // colNewVer
            // 
            colNewVer.HeaderText = "升级后版本";
            colNewVer.Name = "colNewVer";
            colNewVer.ReadOnly = true;
            colNewVer.SortMode = DataGridViewColumnSortMode.NotSortable;
            colNewVer.Width = 170;
            // 
            // colProrress
            // 
            colProrress.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colProrress.HeaderText = "进度";
            colProrress.Name = "colProrress";
            colProrress.ReadOnly = true;
            colProrress.Resizable = DataGridViewTriState.True;
            colProrress.Text = null;
            // 
            // colStatus
            // 
            colStatus.HeaderText = "升级状态";
            colStatus.Name = "colStatus";
            colStatus.ReadOnly = true;
            colStatus.SortMode = DataGridViewColumnSortMode.NotSortable;
            colStatus.Width = 120;
            // 
            // btnUpdate
            // 
            btnUpdate.AccessibleRole = AccessibleRole.PushButton;
            btnUpdate.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnUpdate.Location = new Point(990, 460);
            btnUpdate.Name = "btnUpdate";
            btnUpdate.Size = new Size(74, 33);
            btnUpdate.TabIndex = 8;
            btnUpdate.Text = "升级";
            btnUpdate.Click += BtnUpdate_Click;
            // 
            // lblSvrStatus
            // 
            lblSvrStatus.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblSvrStatus.AutoSize = true;
            lblSvrStatus.Location = new Point(237, 470);
            lblSvrStatus.Name = "lblSvrStatus";
            lblSvrStatus.Size = new Size(29, 12);
            lblSvrStatus.TabIndex = 4;
            lblSvrStatus.Text = "断开";
            // 
            // lblSvrIP
            // 
            lblSvrIP.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblSvrIP.AutoSize = true;
            lblSvrIP.Location = new Point(12, 469);
            lblSvrIP.Name = "lblSvrIP";
            lblSvrIP.Size = new Size(59, 12);
            lblSvrIP.TabIndex = 1;
            lblSvrIP.Text = "服务器IP:";
            // 
            // txtSvrIP
            // 
            txtSvrIP.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            txtSvrIP.Location = new Point(105, 466);
            txtSvrIP.Name = "txtSvrIP";
            txtSvrIP.ReadOnly = true;
            txtSvrIP.Size = new Size(126, 21);
            txtSvrIP.TabIndex = 0;
            // 
            // ZwjUpdateAllEx
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(227, 239, 255);
            ClientSize = new Size(1076, 512);
            Controls.Add(panelEx1);
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            MinimizeBox = false;
            Name = "ZwjUpdateAllEx";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "设备自动升级";
            FormClosing += ZwjUpdateAll_FormClosing;
            Load += ZwjUpdate_Load;
            panelEx1.ResumeLayout(false);
            panelEx1.PerformLayout();
            panelTask.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dataGridViewProgress).EndInit();
            ResumeLayout(false);
        }
        #endregion

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DataGridViewNF dataGridViewProgress;
        private Label lblSvrStatus;
        private Label lblSvrIP;
        private TextBox txtSvrIP;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Panel panelTask;
        private Label lblUpgradeStyle;
        private ComboBox comboBoxUpgradeStyle;
        private Label labDownloadProgress;
        private ProgressBar progressBar1;
        private DataGridViewTextBoxColumn colIndex;
        private DataGridViewCheckBoxColumn colCheck;
        private DataGridViewTextBoxColumn colDevType;
        private DataGridViewTextBoxColumn colDevID;
        private DataGridViewTextBoxColumn colDevIP;
        private DataGridViewTextBoxColumn colGuid;
        private DataGridViewTextBoxColumn colOldVer;
        private DataGridViewTextBoxColumn colNewVer;
        private DevComponents.DotNetBar.Controls.DataGridViewProgressBarXColumn colProrress;
        private DataGridViewTextBoxColumn colStatus;
        private Label downloadCount;

        /// <summary>
        /// Signature of the optional startup delegate below.
        /// </summary>
        public delegate void StartUpFTPDelegate();
        /// <summary>
        /// Optional callback run once in Load before polling and the device list start.
        /// </summary>
        public StartUpFTPDelegate StartUpFTP;

        /// <summary>
        /// Raised when a scheduled task is ready; the subscriber keeps the hidden form and later
        /// calls NextZwj.
        /// </summary>
        public event EventHandler OnAddTask;
        /// <summary>
        /// Raised by every assignment to Typee.
        /// </summary>
        public event EventHandler OnTypeChanged;
        /// <summary>
        /// Receives failure results built by SendUpgradeResult.
        /// </summary>
        public event UpgradeResultHandle OnUpgradeResult;

        /// <summary>
        /// The background polling thread from StartThread.
        /// </summary>
        Thread _threadTimer;
        private readonly Client _client;
        private readonly Device _device;
        /// <summary>
        /// Set by NextZwj and by the recovery dialog; SetStatus, StartUpgrade and InitDevList all
        /// check it.
        /// </summary>
        bool _isRunningUpdate;
        /// <summary>
        /// Set once by CheckFinish or OnServerOffline; after that the progress, device and offline
        /// handlers ignore their events.
        /// </summary>
        bool _isUpdateFinished = false;
        /// <summary>
        /// Two-minute timer started when the batch finishes.
        /// </summary>
        System.Timers.Timer _timerVer;
        /// <summary>
        /// Created at most once per form by CheckFinish.
        /// </summary>
        Tip _tip;
        const int MAXREPEATCOUNT = 3;
        /// <summary>
        /// The largest number of rows that NextZwj keeps upgrading at once.
        /// </summary>
        private readonly int _count = 10;
        /// <summary>
        /// The order of these values matters: 0 and 1 match the combo box items, and every value
        /// from reserve upward counts as scheduled in the &gt;= comparisons.
        /// </summary>
        public enum Type
        {
            /// <summary>
            /// undefine is used when a scheduled task has no owner, so FormClosing lets the form
            /// close.
            /// </summary>
            undefine = -1,
            UpgradeDirect,
            UpgradeSmooth,
            //预约升级
            reserve,
            /// <summary>
            /// Scheduled states set in turn by OnFinishDownloadFile, NextZwj and CheckFinish or
            /// OnServerOffline.
            /// </summary>
            reserveWait,
            reserveRunning,
            reserveFinish
        }
        /// <summary>
        /// The current mode, changed through Typee or directly by the style combo box.
        /// </summary>
        private Type _type;
        /// <summary>
        /// Version-query tries per DevID, counted by GetNewZwjVer up to ten.
        /// </summary>
        Dictionary<int, int> dicDevGetZWJcount = new Dictionary<int, int>();
        /// <summary>
        /// Folder next to the program where downloaded packages are kept and reused across runs.
        /// </summary>
        private string _devVersionDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DevVersion");
        /// <summary>
        /// u-boot buffers keyed by version string, shared by every row on that version.
        /// </summary>
        private Dictionary<string, byte[]> _bootBufDic = new Dictionary<string, byte[]>();
        /// <summary>
        /// Update buffers keyed by version string: the raw bin for 4S_1X, update.img otherwise.
        /// </summary>
        private Dictionary<string, byte[]> _zwjBufDic = new Dictionary<string, byte[]>();
        /// <summary>
        /// Extraction folder per version, also sent to devices as the TFTP path.
        /// </summary>
        private Dictionary<string, string> _tftpPathDic = new Dictionary<string, string>();
        /// <summary>
        /// Last data-upload time per device UID, filled by OnGetLastDfTime and checked by
        /// BtnUpdate_Click.
        /// </summary>
        private Dictionary<uint, DateTime> _dicLastRecDf = new Dictionary<uint, DateTime>();
        /// <summary>
        /// Last shown push percentage per device UID, so OnSendUpdateZwj redraws only on change.
        /// </summary>
        private Dictionary<uint, int> _dicProgress = new Dictionary<uint, int>();
        /// <summary>
        /// Saved version names collected from the server for the recovery dialog.
        /// </summary>
        private List<string> _listVersionName = new List<string>();
        /// <summary>
        /// The version chosen in that dialog, sent by RunSetCurSvrFileVersion.
        /// </summary>
        private string _RecoverSvrVersion = string.Empty;
        private delegate void DelegateChangeZwjFileFinish(DataGridViewRow row, UInt16 sDevID, bool bResult);
        private delegate void DelegateCheckFinish();
        /// <summary>
        /// Remark typed in smooth mode; when blank, RunSetRemarkInfo sends the old version text
        /// instead.
        /// </summary>
        private string _remarkSmooth = string.Empty;
    }

}
