/*
 * Checks a version server over HTTP for newer builds of the BTS client, the locally installed
 * BTSServer Windows service and connected devices, and shows the result in an update window.
 * CheckVersion runs on a worker task: it first refreshes the local updater tool through
 * UpdateBTSUpdater, then queries client and server versions, and finally marshals to the UI thread
 * to fill or open _updateWin. CheckVersionAtFixedTime and ShowCheckVersion form a
 * self-rescheduling one-shot timer that runs CheckVersion daily, weekly or monthly. Device checks
 * run per tree node and store their results on the node.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Common;
using UpdateForm;
using CommonCtrl;
using Network;
using System.Threading;
using CommonMySql;
using AutoLineProject;
using AutoLine;
using AutoLineLogistics;
using System.IO.Ports;
using System.Diagnostics;
using Bramedor.BTS.Service;
using System.Net;
using Newtonsoft.Json;
using System.Threading.Tasks;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json.Linq;
using WCFManager;
using Common.Helper;
using Common.Data;
using System.Web.Services;
using Microsoft.Win32;

namespace BTS
{
    public partial class MainFrame : NotifyIconForm
    {
        /// <summary>
        /// 检查版本信息
        /// </summary>
        /// <param name="isShowDialog">弹出更新窗口后需要等待结果时设置为true</param>
        private async Task<bool> CheckVersion(bool isShowDialog, bool isManual = false)
        {
            // All HTTP and registry work runs off the UI thread, and the UI is only touched inside
            // Invoke. Because Invoke is synchronous, with isShowDialog true the worker stays
            // blocked until the modal window closes, and only then completes the returned task.
            return await Task.Run(() =>
            {
                Common.SysSet.UpdateConfig config = Common.SysSet.UpdateConfig.Instance;
                try
                {
                    //检查本地升级工具
                    if (!UpdateBTSUpdater())
                    {
                        LogFile.LogErr("升级工具更新失败");
                        // If the updater tool cannot be checked or replaced, no version check is
                        // made at all; the same happens when the version server is unreachable,
                        // because UpdateBTSUpdater also returns false then.
                        return false;
                    }

                    Common.VersionInfoModel newClient = null;
                    Common.VersionInfoModel newServer = null;
                    string clientMsg = string.Empty;
                    string svrMsg = string.Empty;

                    HttpHelper http = new HttpHelper();
                    string url0 = $"http://{config.ServerIp}:{config.Port}/api/Version/App";
                    string typeWh = "BTSClient";
                    // The client type sent to the server selects the build line: "-A" or "-C" for
                    // the two special start modes, otherwise "-32" or "-64" from the pointer size
                    // of the running process.
                    if (SystemSet.IsAtl(_sysConfig.sysSet.StartModee))
                    {
                        typeWh += "-A";
                    }
                    else if (SystemSet.IsALDETOR(_sysConfig.sysSet.StartModee))
                    {
                        typeWh += "-C";
                    }
                    else
                    {
                        if (IntPtr.Size == 4)
                        {
                            typeWh += "-32";
                        }
                        else
                        {
                            typeWh += "-64";
                        }
                    }
                    // The client's own version date is hardcoded in the query and in the
                    // comparisons below, so it has to change together with every client release.
                    HttpReturnPack pack = http.Get(url0, $"versionDate=2021.07.02&type={typeWh}", Encoding.UTF8, 3000);
                    if (pack.retCode == HttpStatusCode.OK)
                    {
                        JObject jo = JsonConvert.DeserializeObject(pack.retStatus) as JObject;
                        if (jo != null)
                        {
                            clientMsg = jo["msg"].ToString();
                            if ((bool)jo["success"])
                            {
                                newClient = JsonConvert.DeserializeObject<VersionInfoModel>(jo["response"].ToString());
                                if (newClient != null)
                                {
                                    // The server answers with its latest entry, so matching the
                                    // hardcoded date means there is nothing newer; newClient is
                                    // cleared so the UI logic below treats it as no update.
                                    if (newClient.VersionDate == "2021.07.02")
                                    {
                                        newClient = null;
                                        clientMsg = Common.Resource.Resource.noUpdateVersion;
                                    }
                                    else
                                    {
                                        string bbh = "BTSClient8.0.0";
                                        // The message removes the dots from both dates, giving
                                        // text of the form "BTSClient8.0.0_<old> ->
                                        // BTSClient8.0.0_<new>".
                                        clientMsg = $"{bbh}_{"2021.07.02".Replace(".", "")}" + " -> " + $"{bbh}_{newClient.VersionDate.Replace(".", "")}";
                                    }
                                }
                            }
                            LogFile.LogErr("获取BTSClient版本信息:" + clientMsg);
                        }
                    }
                    else
                    {
                        LogFile.LogErr("获取BTSClient版本信息失败:" + pack.retCode.ToString());
                    }

                    string svrName = string.Empty;
                    svrName = "BTSServer";
                    // The server is only checked when the BTSServer service is registered on this
                    // machine; otherwise svrName is cleared further down so the update window gets
                    // an empty service name.
                    FileVersionInfo btsServerInfo = GetBTSServerVersion(svrName);
                    if (btsServerInfo != null)
                    {
                        string fileVersion = btsServerInfo.FileVersion;
                        string typeSvr = "BTSServer-" + fileVersion.Substring(0, 3);
                        string versionDate = GetServerVersionDate(btsServerInfo.ProductVersion);
                        HttpReturnPack pack1 = http.Get(url0, $"versionDate={versionDate}&type={typeSvr}", Encoding.UTF8, 3000);
                        if (pack1.retCode == HttpStatusCode.OK)
                        {
                            JObject jo1 = JsonConvert.DeserializeObject(pack1.retStatus) as JObject;
                            if (jo1 != null)
                            {
                                svrMsg = jo1["msg"].ToString();
                                if ((bool)jo1["success"])
                                {
                                    newServer = JsonConvert.DeserializeObject<VersionInfoModel>(jo1["response"].ToString());
                                    if (newServer != null)
                                    {
                                        if (newServer.VersionDate == versionDate)
                                        {
                                            newServer = null;
                                            svrMsg = Common.Resource.Resource.noUpdateVersion;
                                        }
                                        else
                                        {
                                            // Any server line other than 8.0 is labelled 7.6.0;
                                            // with versionDate "0.05.11" the old part reads
                                            // "BTSServer8.0.0_00511".
                                            string bbh = typeSvr == "BTSServer-8.0" ? "BTSServer8.0.0" : "BTSServer7.6.0";
                                            svrMsg = $"{bbh}_{versionDate.Replace(".", "")}" + " -> " + $"{bbh}_{newServer.VersionDate.Replace(".", "")}";
                                        }
                                    }
                                }
                                LogFile.LogErr("获取BTSServer版本信息:" + svrMsg);
                            }
                        }
                        else
                        {
                            LogFile.LogErr("获取BTSServer版本信息失败:" + pack1.retCode.ToString());
                        }
                    }
                    else
                    {
                        svrName = string.Empty;
                    }
                    Invoke((MethodInvoker)delegate ()
                    {
                        if (isManual)
                        {
                            // For a manual check the already open window only receives the new
                            // data; nothing is created, and when _updateWin is null the result is
                            // silently dropped.
                            _updateWin?.InitVersionInfo(svrName, newServer, svrMsg, newClient, clientMsg);
                        }
                        else
                        {
                            // An automatic check opens no window when nothing is new: with no
                            // server installed only the client counts, and with a server installed
                            // both must be without updates.
                            if (
                                    (btsServerInfo == null && newClient == null) ||
                                    (btsServerInfo != null && newClient == null && newServer == null)
                               )
                            {
                                return;
                            }
                            _updateWin = new UpdateInfoForm(svrName, newServer, svrMsg, newClient, clientMsg);
                            _updateWin.StartPosition = FormStartPosition.CenterScreen;
                            _updateWin.FormBorderStyle = FormBorderStyle.FixedDialog;
                            if (isShowDialog)
                            {
                                _updateWin.ShowDialog();
                            }
                            else
                            {
                                _updateWin.Show();
                            }
                        }
                    });
                    // True means the check ran, not that an update exists; only exceptions and a
                    // failed updater step return false.
                    return true;
                }
                catch (Exception ex)
                {
                    LogFile.LogErr("CheckVersion:" + ex.Message);
                    return false;
                }
            });
        }

        /// <summary>
        /// 检查设备是否有软件更新
        /// </summary>
        private void CheckDevVersion(NodeEx node)
        {
            // Nodes whose server IP has no known client are skipped without changing their update
            // flags.
            Client client = LookForClient(node.SvrIP);
            if (client == null)
                return;

            if (node.NodeType == NodeEx.type.device)
            {
                // Devices of type others are never checked, so their flags keep whatever they held
                // before.
                if (node.DeviceType == Common.DevType.type.others)
                    return;

                Task.Run(() =>
                {
                    Common.Device dev = client.LookForDev(node.DeviceType, node.DevID);
                    // When the client or the device is offline both flags are cleared, so a stale
                    // update marker does not stay on the node.
                    if (!client.Connected || !dev.IsOnline)
                    {
                        node.MidDevUpdate = false;
                        node.LowDevUpdate = false;
                    }
                    else
                    {
                        // The three-second wait happens before the two version queries; both HTTP
                        // calls then run one after the other on this task.
                        Thread.Sleep(3000);
                        bool middle = HasMiddleDevVersion(dev, client);
                        node.MidDevUpdate = middle;
                        bool lower = HasLowerDevVersion(dev, client);
                        node.LowDevUpdate = lower;
                    }
                    Invoke((MethodInvoker)delegate ()
                    {
                        // Refresh runs on the UI thread so the node can redraw with the new flags.
                        node.Refresh();
                    });
                });
            }
        }

        private bool HasMiddleDevVersion(Common.Device dev, Network.Client client)
        {
            // A device with no middle version reported counts as having no update, and no request
            // is sent.
            if (string.IsNullOrWhiteSpace(dev.ZwjVer))
                return false;

            Common.SysSet.UpdateConfig config = Common.SysSet.UpdateConfig.Instance;
            string url = string.Format($"http://{config.ServerIp}:{config.Port}/api/Version/MiddleDevice");
            HttpHelper http = new HttpHelper();
            string ver = dev.ZwjVer;
            // The type sent is the first four characters of the version, or the whole version when
            // it is shorter; "1234567" gives "1234".
            string type = ver.Length >= 4 ? ver.Substring(0, 4) : ver;
            HttpReturnPack pack = http.Get(url, $"version={ver}&type={type}", Encoding.UTF8, 5000);
            if (pack.retCode != HttpStatusCode.OK)
                return false;
            JObject jo = JsonConvert.DeserializeObject(pack.retStatus) as JObject;
            if (jo == null)
                return false;
            if ((bool)jo["success"])
            {
                VersionInfoModel newVerInfo = JsonConvert.DeserializeObject<VersionInfoModel>(jo["response"].ToString());
                if (newVerInfo != null)
                {
                    // Any difference from the server's version counts as an update, including a
                    // server version that sorts lower.
                    if (newVerInfo.Version != ver)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private bool HasLowerDevVersion(Common.Device dev, Network.Client client)
        {
            // Every sub-device in DicXwjInfo is checked in turn, and the loop stops at the first
            // one whose version differs from the server's.
            bool update = false;

            Common.SysSet.UpdateConfig config = Common.SysSet.UpdateConfig.Instance;
            string url = string.Format($"http://{config.ServerIp}:{config.Port}/api/Version/LowerDevice");
            HttpHelper http = new HttpHelper();

            foreach (var xwj in dev.DicXwjInfo.Values)
            {
                string ver = xwj.Ver;
                if (string.IsNullOrWhiteSpace(ver))
                    continue;
                // The type is the first character of the version, so "123" is sent with type "1";
                // blank versions were skipped above, so Substring has a character to read.
                string type = ver.Substring(0, 1);
                HttpReturnPack pack = http.Get(url, $"version={ver}&type={type}", Encoding.UTF8, 5000);
                // A failed request or an unparsable reply for one sub-device is skipped, and the
                // next one is still checked.
                if (pack.retCode == HttpStatusCode.OK)
                {
                    JObject jo = JsonConvert.DeserializeObject(pack.retStatus) as JObject;
                    if (jo == null)
                        continue;
                    if ((bool)jo["success"])
                    {
                        VersionInfoModel newVerInfo = JsonConvert.DeserializeObject<VersionInfoModel>(jo["response"].ToString());
                        if (newVerInfo != null)
                        {
                            if (newVerInfo.Version != ver)
                            {
                                update = true;
                                break;
                            }
                        }
                    }
                }
            }
            return update;
        }

        /// <summary>
        /// 获取版本服务器是否在线
        /// </summary>
        private bool GetUpdateEnable()
        {
            try
            {
                Common.SysSet.UpdateConfig config = Common.SysSet.UpdateConfig.Instance;
                string url = string.Format($"http://{config.ServerIp}:{config.Port}/api/Version/UpdateEnable");
                HttpHelper http = new HttpHelper();
                // The 500 ms timeout keeps this probe short; any failure, including an exception,
                // is reported as offline.
                HttpReturnPack pack = http.Get(url, "", Encoding.UTF8, 500);
                if (pack.retCode == HttpStatusCode.OK)
                {
                    JObject jo = JsonConvert.DeserializeObject(pack.retStatus) as JObject;
                    if (jo == null)
                        return false;
                    if ((bool)jo["success"])
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("判断更新服务器是否在线失败" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 获取BTSServer版本
        /// </summary>
        private FileVersionInfo GetBTSServerVersion(string serviceName)
        {
            string location = @"SYSTEM\CurrentControlSet\Services\" + serviceName;
            // The service's ImagePath in the registry points to its executable; a missing key or
            // value returns null, which CheckVersion treats as no server installed.
            RegistryKey key = Registry.LocalMachine.OpenSubKey(location);
            string path = key?.GetValue("ImagePath")?.ToString();
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }
            // Quotes are removed because ImagePath is often stored quoted when the path contains
            // spaces.
            path = path.Replace("\"", string.Empty);
            return FileVersionInfo.GetVersionInfo(path);
        }

        /// <summary>
        /// 转换ProductVersion
        /// </summary>
        private string GetServerVersionDate(string str)
        {
            //8.0.0.511
            string[] ss = str.Split('.');
            // Only the third and fourth parts are used, so the string needs at least four
            // dot-separated parts or indexing throws.
            string one = ss[2];
            string two = ss[3];//0511
            if (two.Length == 3)
            {
                // A three-digit last part is padded to four digits, "511" becoming "0511".
                two = two.Insert(0, "0");
            }
            // The dot splits the four digits in half: "0511" becomes "05.11", and the result is
            // "0.05.11"; a four-digit "1203" becomes "12.03".
            two = two.Insert(2, ".");
            return one + "." + two;
        }

        /// <summary>
        /// 检测本地更新工具版本
        /// </summary>
        private bool UpdateBTSUpdater()
        {
            Common.SysSet.UpdateConfig config = Common.SysSet.UpdateConfig.Instance;
            FileVersionInfo btsUpdaterInfo = null;//本地更新工具版本信息
            // When the updater executable is missing, btsUpdaterInfo stays null and the download
            // below always runs.
            if (File.Exists(UpdateExe))
            {
                btsUpdaterInfo = FileVersionInfo.GetVersionInfo(UpdateExe);
            }
            string url0 = $"http://{config.ServerIp}:{config.Port}/api/Version/App";
            HttpHelper http = new HttpHelper();
            // The empty versionDate asks for the latest BTSUpdater entry; the reply's Version is
            // then compared with the local file.
            HttpReturnPack pack = http.Get(url0, $"versionDate=&type=BTSUpdater", Encoding.UTF8, 3000);
            if (pack.retCode == HttpStatusCode.OK)
            {
                JObject jo = JsonConvert.DeserializeObject(pack.retStatus) as JObject;
                if (jo == null)
                    return false;
                if (!(bool)jo["success"])
                    return false;
                VersionInfoModel info = JsonConvert.DeserializeObject<VersionInfoModel>(jo["response"].ToString());
                if (info == null)
                    return false;
                // Version.Parse throws on a malformed ProductVersion or Version; the exception
                // reaches the catch in CheckVersion.
                if (btsUpdaterInfo == null || System.Version.Parse(btsUpdaterInfo.ProductVersion) < System.Version.Parse(info.Version))
                {
                    string url = string.Format($"http://{config.ServerIp}:{config.Port}/api/Version/Download?fileName={info.FileName}");
                    // Only the file name part of the server's path is used for the local zip, and
                    // an empty name stops the update.
                    string zipName = Path.GetFileName(info.FileName ?? string.Empty);
                    if (string.IsNullOrEmpty(zipName))
                        return false;
                    string localZip = Path.Combine(Application.StartupPath, zipName);
                    bool ok = DownloadUpdaterZip(url, localZip);
                    if (!ok)
                        return false;
                    //解压zip，解压为UpdaterNew
                    Common.BTS.UseCmdUnpack(localZip, Application.StartupPath);
                    string tempDir = Path.Combine(Application.StartupPath, "UpdaterNew");
                    string origDir = Path.Combine(Application.StartupPath, "Updater");
                    // The old Updater folder is deleted before the copy, so files absent from the
                    // new package do not remain.
                    if (Directory.Exists(origDir))
                        Directory.Delete(origDir, true);
                    CopyDirectory(tempDir, origDir);
                    // The temporary folder and the zip are removed only after a successful copy;
                    // an exception in between leaves them in place.
                    Directory.Delete(tempDir, true);
                    File.Delete(localZip);
                }
                // True is returned both when the updater was already current and when it was
                // replaced.
                return true;
            }
            return false;
        }

        /// <summary>
        /// http获取zip并保存到zipPath
        /// </summary>
        private bool DownloadUpdaterZip(string url, string zipPath)
        {
            //下载zip文件
            WebClient client = new WebClient();
            // The completed handler writes the downloaded bytes to zipPath; when the download
            // failed it writes nothing.
            client.DownloadDataCompleted += (object sender, DownloadDataCompletedEventArgs e) =>
            {
                if (e.Error != null)
                {
                    return;
                }
                byte[] bytes = (byte[])e.Result;
                BinaryWriter bw = new BinaryWriter(new FileStream(zipPath, FileMode.OpenOrCreate));
                bw.Write(bytes);
                bw.Flush();
                bw.Close();
            };
            try
            {
                // Wait blocks the calling worker thread until the download finishes; a failed
                // download surfaces here as an exception and returns false.
                client.DownloadDataTaskAsync(new Uri(url)).Wait();
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("Updater下载失败" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 文件夹的复制
        /// </summary>
        private void CopyDirectory(string sourceDir, string destDir, List<string> excludes = null)
        {
            if (!Directory.Exists(destDir))
            {
                Directory.CreateDirectory(destDir);
                // A newly created folder takes the attributes of its source folder.
                File.SetAttributes(destDir, File.GetAttributes(sourceDir));
            }

            // A trailing separator is added so the plain concatenations below form valid file and
            // folder paths.
            if (destDir[destDir.Length - 1] != Path.DirectorySeparatorChar)
                destDir = destDir + Path.DirectorySeparatorChar;
            string[] files = Directory.GetFiles(sourceDir);
            foreach (string file in files)
            {
                // Existing files are overwritten, and each copy is set to Normal so read-only
                // flags from the source do not block later deletes or overwrites.
                File.Copy(file, destDir + Path.GetFileName(file), true);
                File.SetAttributes(destDir + Path.GetFileName(file), FileAttributes.Normal);
            }
            //复制子文件夹
            string[] dirs = Directory.GetDirectories(sourceDir);
            foreach (string dir in dirs)
            {
                string dirName = Path.GetFileName(dir);
                // Excludes match the names of folders directly under sourceDir; the recursive call
                // passes none, so deeper folders are always copied.
                if (excludes != null && excludes.Contains(dirName))
                    continue;
                CopyDirectory(dir, destDir + dirName);
            }
        }

        ///<summary>
        /// 自动更新检测(定时检测，弹窗更新)
        /// </summary>
        private void CheckVersionAtFixedTime(TimeSpan time)
        {
            DateTime now = DateTime.Now;
            // Only the Hours and Minutes of the span are used; any seconds are dropped.
            var today = DateTime.Today.AddHours(time.Hours);
            DateTime date = today.AddMinutes(time.Minutes);

            // A time already passed today moves to tomorrow: at 09:00 with a target of 08:30, the
            // timer waits 23.5 hours.
            if (now > date)
                date = date.AddDays(1);

            int milliSeconds = (int)((date - now).TotalMilliseconds);
            if (_checkTimer != null)
            {
                _checkTimer.Dispose();
            }
            // The previous timer is disposed first, so only one scheduled check exists at a time.
            _checkTimer = new System.Threading.Timer(ShowCheckVersion);
            // A period of -1 makes the timer fire once; ShowCheckVersion schedules the next run
            // itself.
            _checkTimer.Change(milliSeconds, -1);
        }

        /// <summary>
        /// Runs on a thread-pool thread from the timer, so the update window can only be closed
        /// through Invoke.
        /// </summary>
        private void ShowCheckVersion(object state)
        {
            //先关闭已有的更新窗口
            if (_updateWin != null)
            {
                Invoke((MethodInvoker)delegate ()
                {
                    // The null check is repeated inside Invoke because _updateWin can change
                    // between the outer check and the UI thread running the delegate.
                    if (_updateWin != null)
                    {
                        _updateWin.Close();
                        _updateWin.Dispose();
                        _updateWin = null;
                    }
                });
            }

            if (_updateWin == null)
            {
                // AutoUpdateType 0 checks on every run, 1 only when the weekday number matches
                // AutoUpdateDay (Sunday is 0), and anything else only when the day of the month
                // matches.
                if (_sysConfig.sysSet.AutoUpdateType == 0)//每日
                {
                    // The task is not awaited, so the next run is scheduled right away while the
                    // check goes on in the background.
                    CheckVersion(false);
                }
                else if (_sysConfig.sysSet.AutoUpdateType == 1)//每周几
                {
                    if ((int)DateTime.Now.DayOfWeek == _sysConfig.sysSet.AutoUpdateDay)
                        CheckVersion(false);
                }
                else//每月几号
                {
                    if (DateTime.Now.Day == _sysConfig.sysSet.AutoUpdateDay)
                        CheckVersion(false);
                }
            }
            TimeSpan time = TimeSpan.Parse(_sysConfig.sysSet.AutoUpdateTime);
            // One second is taken off before scheduling; CheckVersionAtFixedTime then uses only
            // hours and minutes and moves any time already passed to the next day.
            time = time.Add(new TimeSpan(0, 0, -1));
            CheckVersionAtFixedTime(time);
        }

        private void StripMenuItemUpdateZwjEx_Click(object sender, EventArgs e)
        {
            try
            {
                // Exceptions are caught and logged so a failing update from the menu does not
                // reach the UI message loop.
                OnUpdateZwjEx_Click();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void StripMenuItemUpdateXwjEx_Click(object sender, EventArgs e)
        {
            try
            {
                // Same handling as the middle-device menu item: exceptions are logged and the menu
                // click returns normally.
                OnUpdateXwjEx_Click();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
    }
}
