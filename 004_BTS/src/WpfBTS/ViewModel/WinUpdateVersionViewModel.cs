/*
 * Backs the update-check window. The constructor reads the local client version and the installed
 * server version. CheckVersion contacts an update server, refreshes the separate updater tool,
 * then asks for newer client and server versions, and InitVersionInfo turns the answers into
 * titles, note lists and visibility flags that the window binds to. UpdateConfig.Instance is
 * shared state: CheckVersion may switch its address to the inner server, and every later request
 * and the updater launch use whatever address it then holds. Upgrade, reached through UpgradeCmd,
 * starts the updater with quoted arguments and ends the current process, so CheckVersion must have
 * run first to fill the new-version fields.
 */
using BTSBusinessControls.ViewModels;
using Common;
using Common.Helper;
using Common.Resource;
using static Common.SysSet;
using Infrastructure.Core;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using WpfCommon;
using WpfControl.Utils;
using Common.Data;
using MyLanguage = Common.SysConfigParam.Language_Tpye;
using Version = System.Version;

namespace WpfBTS.ViewModel
{
    /// <summary>
    /// One instance completes at most one version check, guarded by _isCheckedVersion; every setter
    /// below returns early on an equal value, so PropertyChanged fires only on real changes.
    /// </summary>
    public class WinUpdateVersionViewModel : INotifyPropertyChanged
    {
        private SysConfigParam sysConfig;
        private readonly string _language;
        /// <summary>
        /// Client version model from the last successful check; Upgrade reads its VerType, so it
        /// stays null until CheckVersion has received a client answer.
        /// </summary>
        private AppVersionModel _clientVersion;
        private string _title;
        private string _clientCurVer;
        private string _clientNewVer;
        private string _serverCurVer;
        private string _serverNewVer;
        private bool _clientCheckedErr;
        private bool _serverCheckedErr;
        private List<string> _clientUpdateInfo;
        private List<string> _serverUpdateInfo;
        private bool _showClientInfos;
        private bool _showServerInfos;
        /// <summary>
        /// True only when both client and server have a newer version; only then do the
        /// IsClientCheck and IsServerCheck choices matter in Upgrade.
        /// </summary>
        private bool _showCheck;
        private bool _clientCheck;
        private bool _serverCheck;
        private bool _haveNewVer;
        private bool _isLoading;

        public string Title { get => _title; set { if (string.Equals(_title, value, StringComparison.Ordinal)) return; _title = value; OnPropertyChanged(nameof(Title)); } }

        public string ClientCurrentVersion { get => _clientCurVer; set { if (string.Equals(_clientCurVer, value, StringComparison.Ordinal)) return; _clientCurVer = value; OnPropertyChanged(nameof(ClientCurrentVersion)); } }
        /// <summary>
        /// Besides its own name, this setter also notifies UpgradeCmd, as do the ServerNewVersion,
        /// ShowCheck and check-box setters.
        /// </summary>
        public string ClientNewVersion { get => _clientNewVer; set { if (string.Equals(_clientNewVer, value, StringComparison.Ordinal)) return; _clientNewVer = value; OnPropertyChanged(nameof(UpgradeCmd)); OnPropertyChanged(nameof(ClientNewVersion)); } }
        public string ServerCurrentVersion { get => _serverCurVer; set { if (string.Equals(_serverCurVer, value, StringComparison.Ordinal)) return; _serverCurVer = value; OnPropertyChanged(nameof(ServerCurrentVersion)); } }
        public string ServerNewVersion { get => _serverNewVer; set { if (string.Equals(_serverNewVer, value, StringComparison.Ordinal)) return; _serverNewVer = value; OnPropertyChanged(nameof(UpgradeCmd)); OnPropertyChanged(nameof(ServerNewVersion)); } }

        /// <summary>
        /// Set only when the HTTP status of the request is not OK; InitVersionInfo then shows a
        /// failure title instead of the up-to-date title.
        /// </summary>
        public bool IsClienCheckErr { get => _clientCheckedErr; set { if (_clientCheckedErr == value) return; _clientCheckedErr = value; OnPropertyChanged(nameof(IsClienCheckErr)); } }
        public bool IsServerCheckErr { get => _serverCheckedErr; set { if (_serverCheckedErr == value) return; _serverCheckedErr = value; OnPropertyChanged(nameof(IsServerCheckErr)); } }


        private string _clientTitle;
        public string ClientTitle { get => _clientTitle; set { if (string.Equals(_clientTitle, value, StringComparison.Ordinal)) return; _clientTitle = value; OnPropertyChanged(nameof(ClientTitle)); } }
        private string _serverTitle;
        public string ServerTitle { get => _serverTitle; set { if (string.Equals(_serverTitle, value, StringComparison.Ordinal)) return; _serverTitle = value; OnPropertyChanged(nameof(ServerTitle)); } }


        /// <summary>
        /// Equals compares list references, so adding items to the same list raises nothing;
        /// InitVersionInfo always assigns a new list.
        /// </summary>
        public List<string> ClientUpdateInfos { get => _clientUpdateInfo; set { if (Equals(ClientUpdateInfos, value)) return; _clientUpdateInfo = value; OnPropertyChanged(nameof(ClientUpdateInfos)); } }

        public List<string> ServerUpdateInfos { get => _serverUpdateInfo; set { if (Equals(ServerUpdateInfos, value)) return; _serverUpdateInfo = value; OnPropertyChanged(nameof(ServerUpdateInfos)); } }

        public bool ShowClientInfos { get => _showClientInfos; set { if (_showClientInfos == value) return; _showClientInfos = value; OnPropertyChanged(nameof(ShowClientInfos)); } }

        public bool ShowServerInfos { get => _showServerInfos; set { if (_showServerInfos == value) return; _showServerInfos = value; OnPropertyChanged(nameof(ShowServerInfos)); } }

        public bool ShowCheck { get => _showCheck; set { if (_showCheck == value) return; _showCheck = value; OnPropertyChanged(nameof(UpgradeCmd)); OnPropertyChanged(nameof(ShowCheck)); } }

        public bool IsClientCheck { get => _clientCheck; set { if (_clientCheck == value) return; _clientCheck = value; OnPropertyChanged(nameof(UpgradeCmd)); OnPropertyChanged(nameof(IsClientCheck)); } }

        public bool IsServerCheck { get => _serverCheck; set { if (_serverCheck == value) return; _serverCheck = value; OnPropertyChanged(nameof(UpgradeCmd)); OnPropertyChanged(nameof(IsServerCheck)); } }

        public bool HaveNewVersion { get => _haveNewVer; set { if (_haveNewVer == value) return; _haveNewVer = value; OnPropertyChanged(nameof(HaveNewVersion)); } }

        public bool IsLoading { get => _isLoading; set { if (_isLoading == value) return; _isLoading = value; OnPropertyChanged(nameof(IsLoading)); } }

        public bool IsCheckedVersion { get => _isCheckedVersion; set { if (_isCheckedVersion == value) return; _isCheckedVersion = value; OnPropertyChanged(nameof(IsCheckedVersion)); } }

        public bool IsInnerServerConnect { get => _isInnerServerConnect; set { if (_isInnerServerConnect == value) return; _isInnerServerConnect = value; OnPropertyChanged(nameof(IsInnerServerConnect)); } }
        public bool HaveUpdate { get => _haveUpdate; set { if (_haveUpdate == value) return; _haveUpdate = value; OnPropertyChanged(nameof(HaveUpdate)); } }


        /// <summary>
        /// Raised with null event args each time the section titles change, so the window can fit
        /// itself to the new text.
        /// </summary>
        public event EventHandler NoticeResizeWinEvent;

        /// <summary>
        /// Both check boxes start selected; these fields are set directly, so no change notices are
        /// raised for them during construction.
        /// </summary>
        public WinUpdateVersionViewModel()
        {
            UpdateExe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Updater", "BTSUpdater.exe");
            _clientTitle = $"{Resource.client}";
            _serverTitle = $"{Resource.service}";
            _clientCheck = true;
            _serverCheck = true;
            sysConfig = RuntimeData.SysConfig;
            _isCheckedVersion = false;
            Title = Resource.checkVersion;
            // Maps the configured language to the code sent to the updater and used to pick
            // Chinese or English notes; an enum value outside these cases leaves _language null.
            switch (sysConfig.Language)
            {
                case MyLanguage.Unknow:
                    _language = "Unknow";
                    break;
                case MyLanguage.Zh_CN:
                    _language = "zh-cn";
                    break;
                case MyLanguage.En:
                    _language = "en";
                    break;
                case MyLanguage.Zh_TW:
                    _language = "zh-tw";
                    break;
                case MyLanguage.Ko:
                    _language = "ko";
                    break;
                case MyLanguage.Ja:
                    _language = "ja";
                    break;
            }
            // Yields BTS_Client_8.1.0_20240711, since the dots are stripped from the date part.
            ClientCurrentVersion = string.Concat("BTS_Client_8.1.0_", "2024.07.11".Replace(".", ""));
            //获取Server版本
            FileVersionInfo serverVerInfo = GetBTSServerVersion("BTSServer");
            // Null when the service has no registry entry, in which case ServerCurrentVersion
            // stays null.
            if (serverVerInfo != null)
            {
                AppVersionType vType;
                // A FileVersion beginning with 8 selects the 8.0 server type; anything else is
                // treated as 7.6.
                if (serverVerInfo.FileVersion.StartsWith("8"))
                    vType = AppVersionType.BTS_SERVER_8_0;
                else
                    vType = AppVersionType.BTS_SERVER_7_6;
                string version = GetServerVersionDate(serverVerInfo.ProductVersion);
                // The result is discarded, but ParseExact throws FormatException when the derived
                // text is not a valid yyyy.MM.dd date, and that exception leaves the constructor.
                DateTime.ParseExact(version, "yyyy.MM.dd", null);
                string serverName = vType == AppVersionType.BTS_SERVER_8_0 ? "BTS_Server_8.0.0" : "BTS_Server_7.6.0";
                // For ProductVersion 8.0.2024.711 and an 8.x FileVersion this gives
                // BTS_Server_8.0.0_20240711.
                ServerCurrentVersion = $"{serverName}_{version.Replace(".", "")}";
            }

            // When the shared config asks for it, version details are also reported through
            // MainViewModel each time this view model is constructed.
            if (UpdateConfig.Instance.UploadVersionInfo)
            {
                MainViewModel.Instance.UploadVersionInfo();
            }
        }

        /// <summary>
        /// Updater executable under the Updater folder of the app directory; UpdateBTSUpdater may
        /// replace that folder before Upgrade launches this path.
        /// </summary>
        private readonly string UpdateExe;

        /// <summary>
        /// 检查版本
        /// </summary>
        public void CheckVersion()
        {
            try
            {
                // Returns at once after one completed check; the flag is set only at the end of
                // the try block, so a check that failed or threw can be repeated.
                if (_isCheckedVersion) return;
                IsLoading = true;
                ClientTitle = $"{Resource.client}: {Resource.isCheckingUpdate}";
                ServerTitle = $"{Resource.service}: {Resource.isCheckingUpdate}";
                Thread.Sleep(300);
                NoticeResizeWinEvent?.Invoke(this, null);
                Thread.Sleep(200);
                var cfg = UpdateConfig.Instance;

                // The inner server is probed on every check even when AllowInner is false; only if
                // both hold are ServerIp and Port on the shared config overwritten, so the later
                // requests here, UpdateBTSUpdater and the arguments in Upgrade all use the inner
                // address.
                _isInnerServerConnect = false;
                string innerUrl = $"http://{cfg.InnerServerIp}:{cfg.InnerPort}/api/Update/IsConnected";
                if (IsCanConnect(innerUrl) && cfg.AllowInner)
                {
                    cfg.ServerIp = cfg.InnerServerIp;
                    cfg.Port = cfg.InnerPort;
                    _isInnerServerConnect = true;
                    Title = Resource.checkVersion + $"({Resource.Inner})";
                }

                // The updater tool must be current before any version query; if refreshing it
                // fails, both sections show the failure title and the check stays open for another
                // try.
                if (!UpdateBTSUpdater())
                {
                    LogFile.LogErr("升级工具更新失败");
                    ClientTitle = $"{Resource.client}: {Resource.checkUpdateFailed}";
                    ServerTitle = $"{Resource.service}: {Resource.checkUpdateFailed}";
                    NoticeResizeWinEvent?.Invoke(this, null);
                    return;
                }

                AppVersionModel clientVer = null, serverVer = null;
                IsClienCheckErr = false;
                IsServerCheckErr = false;

                var req = new HttpHelper();
                string url = $"http://{cfg.ServerIp}:{cfg.Port}/api/Update/App";
                LogFile.LogDebug($"获取版本地址:{url}");
                AppVersionType vType = AppVersionType.AppClient;
                // The client date is fixed to match ClientCurrentVersion; interpolating a DateTime
                // into the query uses the current culture's default format, not yyyy.MM.dd.
                DateTime vDate = DateTime.ParseExact("2024.07.11", "yyyy.MM.dd", null);
                HttpReturnPack retVal = req.Get(url, $"currVerDate={vDate}&type={vType}", Encoding.UTF8, 3000, false);

                // An OK reply whose success field is false leaves clientVer null without setting
                // the error flag, so the client section reads as already latest; only a non-OK
                // status marks an error.
                if (retVal.retCode == HttpStatusCode.OK)
                {
                    JObject jObjectp = (JObject)JsonConvert.DeserializeObject(retVal.retStatus);
                    if (jObjectp != null)
                    {
                        // Casting a missing success field to bool throws, which ends the whole
                        // check in the catch below.
                        if ((bool)jObjectp["success"])
                        {
                            clientVer = JsonConvert.DeserializeObject<AppVersionModel>(jObjectp["response"].ToString());
                            _clientVersion = clientVer;
                        }
                        LogFile.LogDebug($"获取BTSClient版本信息:{jObjectp["msg"]}");
                    }
                }
                else
                {
                    IsClienCheckErr = true;
                    LogFile.LogDebug($"获取BTSClient版本信息失败:{retVal.retCode.ToString()}");
                }

                string serverName = "BTSServer";
                // The server query reuses the same endpoint but sends the installed service's own
                // date and type; when the service is not registered no server request is made and
                // serverVer stays null.
                FileVersionInfo serverVerInfo = GetBTSServerVersion(serverName);
                if (serverVerInfo != null)
                {
                    AppVersionType vType2;
                    if (serverVerInfo.FileVersion.StartsWith("8"))
                        vType2 = AppVersionType.BTS_SERVER_8_0;
                    else
                        vType2 = AppVersionType.BTS_SERVER_7_6;
                    string version = GetServerVersionDate(serverVerInfo.ProductVersion);
                    // Here the parsed date is kept and sent as currVerDate, again in
                    // current-culture format.
                    DateTime curVer = DateTime.ParseExact(version, "yyyy.MM.dd", null);
                    serverName = vType2 == AppVersionType.BTS_SERVER_8_0 ? "BTS_Server_8.0.0" : "BTS_Server_7.6.0";
                    ServerCurrentVersion = $"{serverName}_{version.Replace(".", "")}";
                    HttpReturnPack retVal2 = req.Get(url, $"currVerDate={curVer}&type={vType2}", Encoding.UTF8, 3000, false);
                    if (retVal2.retCode == HttpStatusCode.OK)
                    {
                        JObject jObject = (JObject)JsonConvert.DeserializeObject(retVal2.retStatus);
                        if (jObject != null)
                        {
                            if ((bool)jObject["success"])
                            {
                                serverVer = JsonConvert.DeserializeObject<AppVersionModel>(jObject["response"].ToString());
                                if (serverVer != null)
                                {
                                    ServerNewVersion = serverVer.Version;
                                }
                            }
                            LogFile.LogDebug($"获取BTSServer版本信息:{jObject["msg"]}");
                        }
                    }
                    else
                    {
                        IsServerCheckErr = true;
                        LogFile.LogDebug($"获取BTSServer版本信息失败:{retVal2.retCode.ToString()}");
                    }

                }
                else
                    serverName = string.Empty;
                // Assigned through the backing field, so no PropertyChanged is raised for
                // HaveUpdate; the value reaches MainViewModel below and is true whenever either
                // reply carried a version model.
                _haveUpdate = false;
                if (serverVer != null || clientVer != null)
                    _haveUpdate = true;
                // InitVersionInfo runs before _isCheckedVersion is set, so an exception while
                // building the note lists also leaves the check repeatable.
                InitVersionInfo(ServerCurrentVersion, serverVer, ClientCurrentVersion, clientVer);
                _isCheckedVersion = true;
                MainViewModel.Instance.HaveUpdate = HaveUpdate;
            }
            catch (Exception e)
            {
                // Only the message is logged; titles keep whatever the check last set, and
                // IsLoading is cleared in finally either way.
                LogFile.LogErr($"CheckVersion:" + e.Message);
            }
            finally
            {
                IsLoading = false;
            }
        }

        /// <summary>
        /// 测试连接是否可用
        /// </summary>
        private bool IsCanConnect(string url)
        {
            HttpWebResponse httpWebResponse = null;
            bool rsult = false;
            // Any exception counts as not reachable, including a timeout after 2000 ms or the
            // WebException that HttpWebRequest throws for an error status; a received response is
            // closed in finally.
            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                httpWebRequest.Timeout = 2000;
                httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                rsult = true;
            }
            catch (Exception)
            {
                rsult = false;
            }
            finally
            {
                if (httpWebResponse != null)
                {
                    httpWebResponse.Close();
                }
            }
            return rsult;
        }

        /// <summary>
        /// Fills the client section, then the server section, then the shared flags; the order
        /// matters because the last steps read the note lists and new-version strings set above.
        /// </summary>
        private void InitVersionInfo(string curServer, AppVersionModel newSvr, string curClient, AppVersionModel newClient)
        {
            ClientCurrentVersion = curClient;
            ClientNewVersion = newClient?.Version;
            // An empty or missing version means no upgrade; IsClienCheckErr then decides between
            // the failure title and the up-to-date title.
            if (string.IsNullOrEmpty(ClientNewVersion))
            {
                if (IsClienCheckErr)
                    ClientTitle = $"{Resource.client}: {Resource.checkUpdateFailed}";
                else
                    ClientTitle = $"{Resource.client}: {Resource.alreadyLatestVer}";
            }
            else
            {
                ClientTitle = $"{Resource.upgrade} {Resource.client}";
            }
            NoticeResizeWinEvent?.Invoke(this, null);
            if (newClient != null)
            {
                string clientInfo = string.Empty;
                // Only the two Chinese codes use UpdateInfo; every other language, including
                // Unknow and a null code, uses UpdateInfoEn.
                if (_language == "zh-cn" || _language == "zh-tw")
                    clientInfo = (newClient.UpdateInfo ?? "");
                else
                    clientInfo = (newClient.UpdateInfoEn ?? "");
                // Worked example: "A\r\nB\r\n" becomes "A\r B\r " after the replace. TrimEnd
                // leaves it unchanged because it ends in a space, and the split gives "A", " B"
                // and " ". Trimming then keeps A and B and drops the blank piece.
                string[] clientArray = clientInfo.Replace('\n', ' ').TrimEnd('\r').Split('\r');
                List<string> temp = new List<string>();
                foreach (var item in clientArray)
                {
                    var tempItem = item.Trim().Trim('\r');
                    if (!string.IsNullOrEmpty(tempItem))
                    {
                        // A line naming a client version starts a new block; a single-space entry
                        // goes before every such header except the first, leaving a gap between
                        // versions.
                        if (tempItem.Contains("【BTS_Client_") || tempItem.Contains("【BTSClient"))
                        {
                            if (temp.Count > 0)
                            {
                                temp.Add(" ");
                            }
                        }
                        temp.Add(tempItem.Trim());
                    }

                }
                ClientUpdateInfos = temp;
            }
            else
            {
                // With no client answer the client box is cleared, so Upgrade skips the client
                // when ShowCheck is on.
                IsClientCheck = false;
            }
            // The server part mirrors the client part, with server version headers marking the
            // block gaps.
            ServerCurrentVersion = curServer;
            ServerNewVersion = newSvr?.Version;
            if (string.IsNullOrEmpty(ServerNewVersion))
            {
                if (IsServerCheckErr)
                    ServerTitle = $"{Resource.service}: {Resource.checkUpdateFailed}";
                else
                    ServerTitle = $"{Resource.service}: {Resource.alreadyLatestVer}";
            }
            else
            {
                ServerTitle = $"{Resource.upgrade} {Resource.service}";
            }
            NoticeResizeWinEvent?.Invoke(this, null);

            if (newSvr != null)
            {
                string SvrInfo = string.Empty;
                if (_language == "zh-cn" || _language == "zh-tw")
                    SvrInfo = (newSvr.UpdateInfo ?? "");
                else
                    SvrInfo = (newSvr.UpdateInfoEn ?? "");
                // Same splitting as the client notes: carriage returns separate lines and newlines
                // become spaces.
                string[] serverArray = SvrInfo.Replace('\n', ' ').TrimEnd('\r').Split('\r');
                List<string> temp = new List<string>();
                foreach (var item in serverArray)
                {
                    var tempItem = item.Trim().Trim('\r');
                    if (!string.IsNullOrEmpty(tempItem))
                    {
                        if (tempItem.Contains("【BTS_Server_") || tempItem.Contains("【BTSServer"))
                        {
                            if (temp.Count > 0)
                            {
                                temp.Add(" ");
                            }
                        }
                        temp.Add(tempItem.Trim());
                    }

                }
                ServerUpdateInfos = temp;
            }
            else
            {
                IsServerCheck = false;
            }

            // ?.Count yields null when the list was never assigned, and null > 0 is false, so the
            // section is hidden.
            if (ClientUpdateInfos?.Count > 0)
                ShowClientInfos = true;
            else
                ShowClientInfos = false;

            if (ServerUpdateInfos?.Count > 0)
                ShowServerInfos = true;
            else
                ShowServerInfos = false;

            // With only one side having a new version, ShowCheck is false and Upgrade picks that
            // side without consulting the check boxes.
            if (!string.IsNullOrEmpty(ClientNewVersion) && !string.IsNullOrEmpty(ServerNewVersion))
                ShowCheck = true;
            else
                ShowCheck = false;

            HaveNewVersion = !string.IsNullOrEmpty(ClientNewVersion) || !string.IsNullOrEmpty(ServerNewVersion);
        }

        /// <summary>
        /// Returns true when the local updater is already at least the server's version or was
        /// replaced, and false on a non-OK status, an unsuccessful reply or a failed download.
        /// Version.Parse throws on text that is not 2 to 4 numeric parts, and that exception
        /// reaches CheckVersion's catch.
        /// </summary>
        private bool UpdateBTSUpdater()
        {
            UpdateConfig cfg = UpdateConfig.Instance;
            FileVersionInfo clIfv = null;
            // A missing updater executable leaves clIfv null, which forces a download.
            if (File.Exists(UpdateExe))
            {
                clIfv = FileVersionInfo.GetVersionInfo(UpdateExe);
            }

            var req = new HttpHelper();
            string url = $"http://{cfg.ServerIp}:{cfg.Port}/api/Update/Updater";
            var retVal = req.Get(url, "", Encoding.UTF8, 3000, false);
            if (retVal.retCode == HttpStatusCode.OK)
            {
                JObject jObjectp = (JObject)JsonConvert.DeserializeObject(retVal.retStatus);
                if (jObjectp == null)
                    return false;
                if (!(bool)jObjectp["success"])
                    return false;

                if (!(JsonConvert.DeserializeObject<AppVersionModel>(jObjectp["response"].ToString()) is AppVersionModel nVer))
                    return false;

                if (clIfv == null || Version.Parse(clIfv.ProductVersion) < Version.Parse(nVer.Version))
                {

                    var fileUrl = $"http://{cfg.ServerIp}:{cfg.Port}/api/File?fileUrl={nVer.FileUrl}";

                    // The archive is written into the app directory under the file name the server
                    // supplies.
                    string filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, nVer.FileName);
                    if (!DownloadUpdaterZip(fileUrl, filePath))
                        return false;

                    //解压
                    Common.BTS.UseCmdUnpack(filePath, AppDomain.CurrentDomain.BaseDirectory);
                    //覆盖文件夹Updater
                    string NewUpdaterPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UpdaterNew");
                    // Both folders are created if absent, so the Delete below cannot throw for a
                    // missing folder and CopyDirectory has a source to read. The old Updater
                    // folder is removed whole before the new content is copied in; then the
                    // staging folder and the archive are deleted.
                    string OldUpdaterPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Updater");
                    if (!Directory.Exists(OldUpdaterPath)) Directory.CreateDirectory(OldUpdaterPath);
                    if (!Directory.Exists(NewUpdaterPath)) Directory.CreateDirectory(NewUpdaterPath);
                    Directory.Delete(OldUpdaterPath, true);
                    CopyDirectory(NewUpdaterPath, OldUpdaterPath);
                    Directory.Delete(NewUpdaterPath, true);
                    File.Delete(filePath);
                }
                return true;

            }
            return false;
        }

        /// <summary>
        /// Runs the download on a pool thread but blocks on Wait, so the caller still waits for it;
        /// Wait wraps failures in AggregateException, which is why the log shows InnerException.
        /// </summary>
        private bool DownloadUpdaterZip(string url, string zipPath)
        {
            WebClient client;
            try
            {
                client = new WebClient();
                Task.Run(() =>
                {
                    Common.BTS.RefreshLanguage(RuntimeData.SysConfig.Language, null, true);
                    byte[] bytes = client.DownloadData(new Uri(url));
                    BinaryWriter writer = new BinaryWriter(new FileStream(zipPath, FileMode.OpenOrCreate));
                    writer.Write(bytes);
                    writer.Flush();
                    writer.Close();
                }).Wait();
            }
            catch (Exception e)
            {
                LogFile.LogErr($"Updater下载失败{e.InnerException}");
                return false;
            }
            return true;
        }

        #region 拷贝文件夹
        /// <summary>
        /// Copies recursively, creating each missing destination folder with the source folder's
        /// attributes; excludes is matched against direct subfolder names only and is not passed
        /// down, so deeper folders with those names are still copied.
        /// </summary>
        private void CopyDirectory(string sourceDir, string destDir, List<string> excludes = null)
        {
            if (!Directory.Exists(destDir))
            {
                Directory.CreateDirectory(destDir);
                File.SetAttributes(destDir, File.GetAttributes(sourceDir));
            }

            // A trailing separator is added once, so file and folder names can be appended by
            // plain concatenation.
            if (destDir[destDir.Length - 1] != Path.DirectorySeparatorChar)
                destDir += Path.DirectorySeparatorChar;

            string[] files = Directory.GetFiles(sourceDir);
            foreach (string file in files)
            {
                File.Copy(file, destDir + Path.GetFileName(file), true);
                // Copied files are set to Normal, clearing read-only, so a later Directory.Delete
                // of this folder does not fail on them.
                File.SetAttributes(destDir + Path.GetFileName(file), FileAttributes.Normal);
            }

            string[] dirs = Directory.GetDirectories(sourceDir);
            foreach (string dir in dirs)
            {

                var name = Path.GetFileName(dir);
                if (excludes == null || !excludes.Contains(name))
                    CopyDirectory(dir, destDir + Path.GetFileName(dir));
            }
        }

        #endregion

        /// <summary>
        /// Finds the service executable through the ImagePath value of its service registry key and
        /// returns null if the key or value is missing. Quotes are removed so a quoted path with
        /// spaces resolves; GetVersionInfo throws FileNotFoundException if the path names no
        /// existing file.
        /// </summary>
        private FileVersionInfo GetBTSServerVersion(string serviceName)
        {
            string ImagePath = $@"SYSTEM\CurrentControlSet\Services\{serviceName}";
            var obj = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(ImagePath)?.GetValue("ImagePath")?.ToString();
            if (string.IsNullOrEmpty(obj))
                return null;
            obj = obj.Replace("\"", string.Empty);
            return FileVersionInfo.GetVersionInfo(obj);
        }

        private string GetServerVersionDate(string str)
        {
            // Turns the last two parts into yyyy.MM.dd: 8.0.2024.711 splits to 2024 and 711, the
            // three-digit part is padded to 0711, and a dot at index 2 gives 07.11, so the result
            // is 2024.07.11. Fewer than four parts throw IndexOutOfRangeException.
            var sp = str.Split('.');
            var v1 = sp[2];
            var v2 = sp[3];
            if (v2.Length == 3)
                v2 = v2.Insert(0, "0");
            v2 = v2.Insert(2, ".");
            return $"{v1}.{v2}";
        }

        /// <summary>
        /// A new RelayCommand is built on every read, so the setters that notify UpgradeCmd make
        /// bindings fetch a fresh instance.
        /// </summary>
        public ICommand UpgradeCmd => new RelayCommand(Upgrade);

        private void Upgrade()
        {
            // A side that is not chosen keeps client null or server empty, and the updater
            // receives it as an empty quoted argument.
            AppVersionType? client = null;
            string server = string.Empty;
            if (ShowCheck)
            {
                if (IsClientCheck)
                {
                    client = _clientVersion?.VerType;
                }
                if (IsServerCheck)
                {
                    server = "BTSServer";
                }
            }
            else
            {
                // Without ShowCheck at most one side has a new version, so the else-if picks that
                // side; client is still null if _clientVersion is null.
                if (!string.IsNullOrEmpty(ClientNewVersion))
                {
                    client = _clientVersion?.VerType;
                }
                else if (!string.IsNullOrEmpty(ServerNewVersion))
                {
                    server = "BTSServer";
                }
            }
            // If neither side was selected, an error box is shown and nothing is started.
            if (client == null && server == string.Empty)
            {
                MessageBoxEx.ShowError($"{Resource.atleastCheckClientAndSvr}!", Resource.error, null);
                return;
            }

            var cfg = UpdateConfig.Instance;
            var curFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, AppDomain.CurrentDomain.FriendlyName);
            StringBuilder sb = new StringBuilder();
            // Arguments are quoted and space-separated in this fixed order: client version type,
            // fixed client date, server address as ip:port, this executable's path, server service
            // name, language code, skin type and current account. Quotes inside the address and
            // account are escaped with a backslash so each stays one argument.
            sb.Append($"\"{client}\" ");
            sb.Append("\"2024.07.11\" ");
            sb.Append("\"" + $"{cfg.ServerIp?.Replace("\"", "\\\"")}:{cfg.Port}" + "\" ");
            sb.Append("\"" + $"{curFilePath}" + "\" ");
            sb.Append("\"" + server + "\" ");
            sb.Append("\"" + _language + "\" ");
            sb.Append("\"" + RuntimeData.SysConfig.AppSkinType.ToString() + "\" ");
            sb.Append("\"" + UcUserLoginViewModel.Instance.CurrUser?.Account?.Replace("\"", "\\\"") + "\"");

            Process.Start(UpdateExe, sb.ToString());

            // The config is saved after the updater starts and before Kill, because Kill ends the
            // process at once without running any later code or finally blocks.
            SysconfigInit.SaveConfig();

            Process.GetCurrentProcess().Kill();
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private bool _isCheckedVersion;
        private bool _isInnerServerConnect;
        private bool _haveUpdate;

        /// <summary>
        /// Called by every property setter, and only after its value has changed.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
