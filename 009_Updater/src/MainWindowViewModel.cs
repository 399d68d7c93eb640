/*
 * Runs an unattended upgrade of a client install, a server install and any missing Visual C++
 * runtimes, and reports progress and results to a WPF view through change notification. The
 * constructor starts GetVersionInfo. On a background task it checks the registry for the runtimes
 * and asks the version service for the newest client and server packages, then either shows a
 * result or runs StartDownloadCmd. That command downloads every needed file into
 * GlobalCache.UpdateCatalog, backs up the current installs, extracts the packages into
 * GlobalCache.UnZipCatalog and kills client processes. It then installs the runtimes, copies the
 * new files and reinstalls the service, restoring from the backup when a copy or install fails.
 * StopUpdateCmd shares _resetEvent with that command, so an open cancel prompt holds the update
 * back before the install phase.
 */
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Updater.Helpers;
using Updater.Infrastructure;
using Updater.Models;

namespace Updater
{
    /// <summary>
    /// View model bound by the main window. Every settable property raises PropertyChanged only
    /// when the value actually changes, passing a PropertyArgs entry instead of a name string.
    /// </summary>
    public class MainWindowViewModel : INotifyPropertyChanged
    {
        #region 属性

        /// <summary>
        /// Starts signaled, so the update passes WaitOne unless StopUpdateCmd has reset it while
        /// its confirmation box is open. Because this is an AutoResetEvent, each successful WaitOne
        /// clears it again.
        /// </summary>
        private readonly AutoResetEvent _resetEvent = new AutoResetEvent(true);

        /// <summary>
        /// One logger for the class, named after the declaring type found through reflection.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private string _versionHead;

        /// <summary>
        /// Text shown for the client upgrade. It holds the old and new package names joined by an
        /// arrow, the no-update text, or the error message returned by GetNewestVersionByDate.
        /// </summary>
        public string VersionHead
        {
            get { return _versionHead; }
            set
            {
                if (string.Equals(_versionHead, value, StringComparison.Ordinal))
                    return;
                _versionHead = value;
                OnPropertyChanged(PropertyArgs.VersionHead);
            }
        }

        private VersionInfoModel _versionModel;

        /// <summary>
        /// Newest client package from the version service. GetVersionInfo sets it back to null when
        /// no update is needed, so a non-null value means the client package must be downloaded,
        /// backed up and installed.
        /// </summary>
        public VersionInfoModel VersionModel
        {
            get { return _versionModel; }
            set
            {
                if (Equals(_versionModel, value))
                    return;
                _versionModel = value;
                OnPropertyChanged(PropertyArgs.VersionModel);
            }
        }


        private string _svrVersionHead;

        /// <summary>
        /// Server counterpart of VersionHead, filled the same way in GetVersionInfo.
        /// </summary>
        public string SvrVersionHead
        {
            get { return _svrVersionHead; }
            set
            {
                if (string.Equals(_svrVersionHead, value, StringComparison.Ordinal))
                    return;
                _svrVersionHead = value;
                OnPropertyChanged(PropertyArgs.SvrVersionHead);
            }
        }

        private VersionInfoModel _svrVersionModel;

        /// <summary>
        /// Newest server package. It is non-null only when a server update is pending, and
        /// StartDownloadCmd checks that before it backs up, uninstalls and copies.
        /// </summary>
        public VersionInfoModel SvrVersionModel
        {
            get { return _svrVersionModel; }
            set
            {
                if (Equals(_svrVersionModel, value))
                    return;
                _svrVersionModel = value;
                OnPropertyChanged(PropertyArgs.SvrVersionModel);
            }
        }

        private bool _showResult;

        /// <summary>
        /// Set at the end of every finished, failed or skipped run so the view shows ResultModel.
        /// </summary>
        public bool ShowResult
        {
            get { return _showResult; }
            set
            {
                if (_showResult == value)
                    return;
                _showResult = value;
                OnPropertyChanged(PropertyArgs.ShowResult);
            }
        }

        private UpdateResultModel _resultModel = new UpdateResultModel();

        /// <summary>
        /// Replacing ResultModel also raises StartCallExeCmd so bindings read the command again.
        /// Code in this class only changes members of the existing instance and never replaces it.
        /// </summary>
        public UpdateResultModel ResultModel
        {
            get { return _resultModel; }
            set
            {
                if (Equals(_resultModel, value))
                    return;
                _resultModel = value;
                OnPropertyChanged(PropertyArgs.StartCallExeCmd);
                OnPropertyChanged(PropertyArgs.ResultModel);
            }
        }

        private bool _gettingVersion;

        /// <summary>
        /// True while GetVersionInfo's background query runs. Its continuation clears it first,
        /// even when the query failed.
        /// </summary>
        public bool GettingVersion
        {
            get { return _gettingVersion; }
            set
            {
                if (_gettingVersion == value)
                    return;
                _gettingVersion = value;
                OnPropertyChanged(PropertyArgs.GettingVersion);
            }
        }

        private string _statusMsg;

        public string StatusMsg
        {
            get { return _statusMsg; }
            set
            {
                if (string.Equals(_statusMsg, value, StringComparison.Ordinal))
                    return;
                _statusMsg = value;
                OnPropertyChanged(PropertyArgs.StatusMsg);
            }
        }

        private int _progressValue;

        /// <summary>
        /// Percent downloaded of the current file, set by DownloadProcess and reset to 0 before
        /// each download batch.
        /// </summary>
        public int ProgressValue
        {
            get { return _progressValue; }
            set
            {
                if (_progressValue == value)
                    return;
                _progressValue = value;
                OnPropertyChanged(PropertyArgs.ProgressValue);
            }
        }

        private bool _isStart;

        /// <summary>
        /// Set when StartDownloadCmd begins; nothing in this class clears it.
        /// </summary>
        public bool IsStart
        {
            get { return _isStart; }
            set
            {
                if (_isStart == value)
                    return;
                _isStart = value;
                OnPropertyChanged(PropertyArgs.IsStart);
            }
        }

        private bool _canStop = true;

        /// <summary>
        /// Starts true and is switched off just before the install phase, when files start being
        /// replaced. Nothing here sets it back.
        /// </summary>
        public bool CanStop
        {
            get { return _canStop; }
            set
            {
                if (_canStop == value)
                    return;
                _canStop = value;
                OnPropertyChanged(PropertyArgs.CanStop);
            }
        }

        private bool _isUpdateSvr;

        /// <summary>
        /// Marks that a server install was found. The setter also notifies IsShowSlicer and
        /// UpdateCount because both are computed from this value.
        /// </summary>
        public bool IsUpdateSvr
        {
            get { return _isUpdateSvr; }
            set
            {
                if (_isUpdateSvr == value)
                    return;
                _isUpdateSvr = value;
                OnPropertyChanged(PropertyArgs.IsShowSlicer);
                OnPropertyChanged(PropertyArgs.UpdateCount);
                OnPropertyChanged(PropertyArgs.IsUpdateSvr);
            }
        }



        private bool _isUpdateClient;

        /// <summary>
        /// Client counterpart of IsUpdateSvr, set when GlobalCache.AppType is present.
        /// </summary>
        public bool IsUpdateClient
        {
            get { return _isUpdateClient; }
            set
            {
                if (_isUpdateClient == value)
                    return;
                _isUpdateClient = value;
                OnPropertyChanged(PropertyArgs.IsShowSlicer);
                OnPropertyChanged(PropertyArgs.UpdateCount);
                OnPropertyChanged(PropertyArgs.IsUpdateClient);
            }
        }

        private List<string> _vcRuntime = new List<string>();

        /// <summary>
        /// Installer file names of the missing runtimes, added by GetVersionInfo. StartDownloadCmd
        /// downloads them along with the packages, skips them during extraction and runs each one
        /// quietly through cmd. The list is filled by Add on the background task and this setter is
        /// never used here, so those additions raise no notification.
        /// </summary>
        public List<string> VcRuntime
        {
            get => _vcRuntime;
            set
            {
                if (Equals(_vcRuntime, value))
                    return;
                _vcRuntime = value;
                OnPropertyChanged(PropertyArgs.VcRuntime);
            }
        }

        /// <summary>
        /// True only when both the server and the client are tracked.
        /// </summary>
        public bool IsShowSlicer
        {
            get
            {
                return IsUpdateSvr && IsUpdateClient;
            }
        }

        /// <summary>
        /// Number of tracked products, from 0 to 2; tracking only the server gives 1.
        /// </summary>
        public int UpdateCount
        {
            get
            {
                int count = 0;
                if (IsUpdateSvr)
                    count++;
                if (IsUpdateClient)
                    count++;
                return count;
            }
        }

        private string _clientStr = "BTS客户端：";

        public string ClientStr
        {
            get { return _clientStr; }
            set
            {
                if (string.Equals(_clientStr, value, StringComparison.Ordinal))
                    return;
                _clientStr = value;
                OnPropertyChanged(PropertyArgs.ClientStr);
            }
        }

        private string _svrStr = "BTS服务端：";

        public string SvrStr
        {
            get { return _svrStr; }
            set
            {
                if (string.Equals(_svrStr, value, StringComparison.Ordinal))
                    return;
                _svrStr = value;
                OnPropertyChanged(PropertyArgs.SvrStr);
            }
        }

        #endregion


        /// <summary>
        /// Starts the version check at once. GetVersionInfo returns before its background work
        /// ends, so the properties fill in later.
        /// </summary>
        public MainWindowViewModel()
        {
            GetVersionInfo();
        }

        #region 命令

        /// <summary>
        /// Each get builds a new RelayCommand that runs the whole upgrade. Preparation (download,
        /// backup, extract) comes first. A failure there is reported and the temp folders are
        /// removed before anything installed is touched. Then the client processes are killed and
        /// the run waits on _resetEvent before the install phase, which cannot be undone.
        /// </summary>
        public ICommand StartDownloadCmd
        {
            get
            {
                return new RelayCommand(async () =>
                  {
                      IsStart = true;
                      try
                      {
                          //下载文件
                          List<string> files = new List<string>();
                          // Runtimes come first, then the server and client packages. The same
                          // list later decides which files get extracted.
                          files.AddRange(VcRuntime);
                          if (SvrVersionModel != null)
                          {
                              files.Add(SvrVersionModel.FileName);
                          }
                          if (VersionModel != null)
                          {
                              files.Add(VersionModel.FileName);
                          }
                          // DownloadFilesAsync returns true or throws, so a download failure lands
                          // in the catch below.
                          var downLoadResult = await DownloadFilesAsync(files);
                          if (downLoadResult)
                          {
                              // When only runtimes are pending there is nothing to back up or
                              // extract.
                              if (VersionModel != null || SvrVersionModel != null)
                              {
                                  StatusMsg = "正在备份原文件，请稍等";
                                  // The backup must finish before extraction and installation,
                                  // because a restore after a failure reads from
                                  // GlobalCache.BackupCatalog.
                                  bool result = await BackupFileAsync(VersionModel, SvrVersionModel);
                                  if (!result)
                                      throw new Exception("备份原文件失败");
                                  StatusMsg = "正在解压文件...";
                                  foreach (var file in files)
                                  {
                                      // Runtime installers are executables, not archives, so only
                                      // package files are extracted.
                                      if (!VcRuntime.Contains(file))
                                      {
                                          var filePath = Path.Combine(GlobalCache.UpdateCatalog, file);
                                          //zip解压
                                          FileHelper.Instance.UseCmdUnZip7z(filePath, GlobalCache.UnZipCatalog);
                                      }
                                  }
                              }
                          }
                      }
                      catch (Exception ex)
                      {
                          ResultModel.IsSuccess = false;
                          ResultModel.Message = "升级准备失败，" + ex.Message;
                          Log.Error("升级准备失败", ex);
                          ShowResult = true;
                          // The temp folders are removed here because this early return never
                          // reaches the finally block of the install phase.
                          DeleteTempCatalog();
                          return;
                      }
                      //关闭客户端进程
                      CloseBTSClientExe();
                      // Blocks while a StopUpdateCmd prompt holds the event reset. If the user
                      // confirms, the process is killed; otherwise Set releases this wait.
                      _resetEvent.WaitOne();
                      // From here on files are being replaced, so cancelling is turned off.
                      CanStop = false;
                      // Installation runs on a pool thread. Every failure becomes an exception
                      // that the catch below reports through ResultModel.
                      await Task.Run(() =>
                      {
                          try
                          {
                              foreach (var file in VcRuntime)
                              {
                                  StatusMsg = "正在安装 " + file;
                                  Process cmdProcess = new Process();
                                  // Each runtime installer is started through cmd. The commands
                                  // switch to the update folder's drive, change into that folder,
                                  // start /wait the installer with quiet and no-restart switches,
                                  // and then exit cmd.
                                  cmdProcess.StartInfo.FileName = "cmd.exe";
                                  cmdProcess.StartInfo.UseShellExecute = false;
                                  cmdProcess.StartInfo.RedirectStandardInput = true;
                                  cmdProcess.StartInfo.RedirectStandardOutput = true;
                                  cmdProcess.StartInfo.RedirectStandardError = true;
                                  cmdProcess.StartInfo.CreateNoWindow = true;
                                  cmdProcess.Start();
                                  // The first character of the path is taken as the drive letter,
                                  // so D:\Tmp\Upd gives D and the command line D:.
                                  var upDateDriver = GlobalCache.UpdateCatalog.First();
                                  cmdProcess.StandardInput.WriteLine(string.Format("{0}:", upDateDriver));
                                  cmdProcess.StandardInput.WriteLine("cd " + GlobalCache.UpdateCatalog);
                                  cmdProcess.StandardInput.WriteLine("start /wait " + file + " /q /norestart &exit");
                                  cmdProcess.StandardInput.AutoFlush = true;
                                  // WaitForExit returns only when cmd exits, which happens after
                                  // start /wait, so the installers run one after another.
                                  cmdProcess.WaitForExit();
                                  cmdProcess.Close();
                              }
                              //更新客户端
                              if (VersionModel != null)
                              {
                                  StatusMsg = "正在更新BTSClient...";
                                  // The source is taken to be a folder named after the archive
                                  // without its extension under UnZipCatalog, so pkg.zip is read
                                  // from UnZipCatalog\pkg.
                                  string zipName = Path.GetFileNameWithoutExtension(VersionModel.FileName);
                                  string updateSourceDir = Path.Combine(GlobalCache.UnZipCatalog, zipName);

                                  string updateDestDir = GlobalCache.ClientRootDir;
                                  // The Updater folder is passed as excluded when copying over the
                                  // client root.
                                  var clientCopyFlag = FileHelper.Instance.CopyDirectory(updateSourceDir, updateDestDir, new List<string>() { "Updater" });
                                  // A failed copy restores the client from its backup. Either way
                                  // an exception ends the run, and a failed restore also clears
                                  // CanCellExe.
                                  if (!clientCopyFlag)
                                  {
                                      string backClientCatalog = Path.Combine(GlobalCache.BackupCatalog, "BTSClient");
                                      var recoverFlag = FileHelper.Instance.RecoverDirectory(backClientCatalog, updateDestDir);
                                      if (recoverFlag)
                                          throw new Exception("BTSClient替换新文件失败，已恢复到原有版本");
                                      else
                                      {
                                          ResultModel.CanCellExe = false;
                                          throw new Exception("BTSClient恢复备份版本失败，请尝试手动恢复");
                                      }
                                  }
                              }
                              //更新服务端
                              if (SvrVersionModel != null)
                              {
                                  StatusMsg = "正在更新BTSServer...";
                                  //卸载服务端
                                  var uninstallFlag = OperateBTSService(false);
                                  if (!uninstallFlag)
                                      throw new Exception("卸载BTSServer服务失败");
                                  string zipNameSvr = Path.GetFileNameWithoutExtension(SvrVersionModel.FileName);
                                  string updateSourceDirSvr = Path.Combine(GlobalCache.UnZipCatalog, zipNameSvr);
                                  string updateDestDirSvr = GlobalCache.BTSServerInfo.RootDir;
                                  //拷贝新文件
                                  var svrCopyFlag = FileHelper.Instance.CopyDirectory(updateSourceDirSvr, updateDestDirSvr, null);
                                  if (!svrCopyFlag)
                                  {
                                      string backSvrCatalog = Path.Combine(GlobalCache.BackupCatalog, "BTSServer");
                                      var recoverFlag = FileHelper.Instance.RecoverDirectory(backSvrCatalog, updateDestDirSvr);
                                      if (recoverFlag)
                                          throw new Exception("BTSServer替换新文件失败，已恢复到原有版本");
                                      else
                                          throw new Exception("BTSServer恢复备份版本失败，请尝试手动恢复");
                                  }
                                  //运行服务端
                                  var installFlag = OperateBTSService(true);
                                  // If the new service will not install, the backed-up files are
                                  // restored and the old service is installed again before the
                                  // failure is reported.
                                  if (!installFlag)
                                  {
                                      string backSvrCatalog = Path.Combine(GlobalCache.BackupCatalog, "BTSServer");
                                      var recoverFlag = FileHelper.Instance.RecoverDirectory(backSvrCatalog, updateDestDirSvr);
                                      if (recoverFlag)
                                      {
                                          OperateBTSService(true);
                                          throw new Exception("安装BTSServer服务失败，已恢复到原有版本");
                                      }
                                      else
                                          throw new Exception("BTSServer恢复备份版本失败，请尝试手动恢复");
                                  }
                              }
                              // With no CallExe there is nothing to launch, so CanCellExe is
                              // cleared. Otherwise .ndc and .ndax are associated with BTSDAEx.exe
                              // in CallExe's folder, and the boolean results are not checked.
                              if (string.IsNullOrWhiteSpace(GlobalCache.CallExe))
                                  ResultModel.CanCellExe = false;
                              else
                              {
                                  string btsDAExPath = Path.GetDirectoryName(GlobalCache.CallExe) + "//BTSDAEx.exe";
                                  SetBTSDAExReg(btsDAExPath, ".ndc");
                                  SetBTSDAExReg(btsDAExPath, ".ndax");
                              }
                              // Reached only when every step above finished without throwing.
                              ResultModel.IsSuccess = true;
                              ResultModel.Message = "";
                              ShowResult = true;
                              Log.Info("升级完成：" +
                                  "BTSClient-" + VersionModel?.VersionDate +
                                  "   BTSServer-" + SvrVersionModel?.VersionDate +
                                  "    VcRuntime-" + string.Join(",", VcRuntime));
                          }
                          catch (Exception ex)
                          {
                              ResultModel.IsSuccess = false;
                              ResultModel.Message = ex.Message;
                              Log.Error("更新文件异常", ex);
                              ShowResult = true;
                          }
                          finally
                          {
                              // Downloads and extracted files are removed whether the install
                              // phase succeeded or not; the backup folder is kept.
                              DeleteTempCatalog();
                          }
                      });
                  }, null);
            }
        }

        /// <summary>
        /// Resets _resetEvent before showing the prompt, so an update that reaches WaitOne in the
        /// meantime blocks. Yes shuts down and kills this process; No sets the event so the update
        /// goes on.
        /// </summary>
        public ICommand StopUpdateCmd => new RelayCommand(() =>
        {
            _resetEvent.Reset();
            var result = MessageBox.Show("正在执行升级，是否确认取消？", "提示", MessageBoxButton.YesNo);
            if (result == MessageBoxResult.Yes)
            {
                //关闭进程
                Application.Current.Shutdown();
                Process currProcess = Process.GetCurrentProcess();
                currProcess.Kill();
                return;
            }
            _resetEvent.Set();
        }, null);

        /// <summary>
        /// Ends the updater. When the parameter is "Start" it first launches the calling program
        /// with "Updated" or "NotUpdated" according to ResultModel.IsSuccess; any other parameter
        /// just exits.
        /// </summary>
        public ICommand StartCallExeCmd
        {
            get
            {
                return new RelayCommand<string>(param =>
                {
                    if (param.Equals("Start"))
                    {
                        if (ResultModel.IsSuccess)
                            ProcessHelper.StartCallExe("Updated");
                        else
                            ProcessHelper.StartCallExe("NotUpdated");
                    }
                    //关闭进程
                    Application.Current.Shutdown();
                    Process currProcess = Process.GetCurrentProcess();
                    currProcess.Kill();
                }, null);
            }
        }

        #endregion

        #region 方法

        /// <summary>
        /// A background task does the registry checks for the runtimes and then one version query
        /// per tracked product. The continuation decides what happens next. Missing runtimes start
        /// the download straight away; otherwise the results are judged by how many products are
        /// tracked.
        /// </summary>
        private void GetVersionInfo()
        {
            GettingVersion = true;
            // Written inside the task and read in the continuation, which runs only after the task
            // has completed.
            bool clientIsNewest = false;
            bool svrIsNewest = false;
            Task.Run(() =>
            {
                //先判断VC++运行库是否存在
                if (IntPtr.Size == 4)//32位
                {
                    bool flagVc32 = CheckVcVersion(14, 28);
                    if (!flagVc32)
                        VcRuntime.Add("VC_redist.x86.exe");
                }
                else////64位
                {
                    bool flagVc64 = CheckVcVersionByX64Sys(14, 28, "X64");
                    if (!flagVc64)
                        VcRuntime.Add("VC_redist.x64.exe");
                    bool flagVc32 = CheckVcVersionByX64Sys(14, 28, "X86");
                    if (!flagVc32)
                        VcRuntime.Add("VC_redist.x86.exe");
                }

                // A non-null BTSServerInfo marks the server as tracked, even when its version
                // query later fails.
                if (GlobalCache.BTSServerInfo != null)
                {
                    IsUpdateSvr = true;
                    var respSvr = GetNewestVersionByDate(GlobalCache.BTSServerInfo.VersionDate, GlobalCache.BTSServerInfo.ServiceType);
                    // Only Code 200 together with Success counts. GetNewestVersionByDate turns
                    // request and parse errors into Code 999, so those take the else branch and
                    // show Msg as the head text.
                    if (respSvr.Code == 200 && respSvr.Success)
                    {
                        SvrVersionModel = respSvr.Response;
                        // An empty FileName means the server is current. The model is set to null
                        // so later steps skip it.
                        if (SvrVersionModel == null || string.IsNullOrEmpty(SvrVersionModel.FileName))
                        {
                            SvrVersionHead = "无需更新";
                            svrIsNewest = true;
                            SvrVersionModel = null;
                        }
                        else
                        {
                            // Only ServiceType "BTSServer-8.0" gets the 8.0 name; any other type
                            // gets the 7.6 name. Dots are removed from both version dates, so
                            // 1.2.3 becomes 123.
                            string svrName = GlobalCache.BTSServerInfo.ServiceType == "BTSServer-8.0"
                                ? "BTSServer8.0.0"
                                : "BTSServer7.6.0";
                            SvrVersionHead = svrName + "_" + GlobalCache.BTSServerInfo.VersionDate.Replace(".", "") + " -> " +
                                             svrName + "_" + SvrVersionModel.VersionDate.Replace(".", "");
                        }
                    }
                    else
                    {
                        SvrVersionHead = respSvr.Msg;
                        Log.Error("获取服务端最新版本失败：" + SvrVersionHead);
                    }
                }
                // A non-empty AppType marks the client as tracked. Its query uses CurrVersionDate
                // and AppType the same way the server query does.
                if (!string.IsNullOrEmpty(GlobalCache.AppType))
                {
                    IsUpdateClient = true;
                    var resp = GetNewestVersionByDate(GlobalCache.CurrVersionDate, GlobalCache.AppType);
                    if (resp.Code == 200 && resp.Success)
                    {
                        VersionModel = resp.Response;
                        if (VersionModel == null || string.IsNullOrEmpty(VersionModel.FileName))
                        {
                            VersionHead = "无需更新";
                            clientIsNewest = true;
                            VersionModel = null;
                        }
                        else
                        {
                            string clientName = "BTSClient8.0.0";
                            VersionHead = clientName + "_" + GlobalCache.CurrVersionDate.Replace(".", "") + " -> " +
                                          clientName + "_" + VersionModel.VersionDate.Replace(".", "");
                        }
                    }
                    else
                    {
                        VersionHead = resp.Msg;
                        Log.Error("获取服务端最新版本失败：" + VersionHead);
                    }
                }
            }).ContinueWith((s) =>
            {
                // Cleared before any check so the view leaves its busy state even on failure.
                GettingVersion = false;
                // An exception inside the task, such as from a registry read, is reported here and
                // no download starts.
                if (s.IsFaulted)
                {
                    Log.Error("获取更新版本信息失败", s.Exception);
                    ResultModel.IsSuccess = false;
                    ResultModel.Message = "获取更新版本信息失败";
                    ShowResult = true;
                    return;
                }
                // Missing runtimes force a run even if both products are current or their queries
                // failed.
                if (VcRuntime.Any())
                {
                    StartDownloadCmd.Execute(null);
                    return;
                }
                // With both products tracked, the run is skipped only when both are current or
                // both models are null; one pending package is enough to continue.
                if (IsUpdateSvr && IsUpdateClient)
                {
                    if (clientIsNewest && svrIsNewest)
                    {
                        ResultModel.IsSuccess = true;
                        ResultModel.Message = "无需要升级项目";
                        ShowResult = true;
                        return;
                    }
                    // Both models null while not both are current means at least one query failed
                    // and nothing is pending, for example a current client together with a failed
                    // server query.
                    if (SvrVersionModel == null && VersionModel == null)
                    {
                        ResultModel.IsSuccess = false;
                        ResultModel.Message = "获取BTSClient最新版本失败：" + VersionHead + "\r\n" + "获取BTSServer最新版本失败：" + SvrVersionHead;
                        ShowResult = true;
                        return;
                    }
                }
                else
                {
                    // With one or neither product tracked, a current tracked product ends the run
                    // here. A tracked product that is not current and has no model means its query
                    // failed.
                    if (clientIsNewest || svrIsNewest)
                    {
                        ResultModel.IsSuccess = true;
                        ResultModel.Message = "无需要升级项目";
                        ShowResult = true;
                        return;
                    }
                    if (IsUpdateClient && !clientIsNewest && VersionModel == null)
                    {
                        ResultModel.IsSuccess = false;
                        ResultModel.Message = "获取BTSClient版本失败：" + VersionHead;
                        ShowResult = true;
                        return;
                    }
                    if (IsUpdateSvr && !svrIsNewest && SvrVersionModel == null)
                    {
                        ResultModel.IsSuccess = false;
                        ResultModel.Message = "获取BTSServer版本失败：" + SvrVersionHead;
                        ShowResult = true;
                        return;
                    }
                }
                // Reached with at least one pending package, or with neither product tracked, in
                // which case the file list may hold only runtimes or nothing.
                StartDownloadCmd.Execute(null);
            });
        }

        /// <summary>
        /// 获取最新版本
        /// </summary>
        /// <param name="currVersion">当前版本号</param>
        /// <param name="type">客户端类型</param>
        /// <returns></returns>
        private ResultModel<VersionInfoModel> GetNewestVersionByDate(string currVersion, string type)
        {
            // The query string carries the current version date and the product type.
            string url = GlobalCache.VersionByDateUrl + "?versionDate=" + currVersion + "&type=" + type;
            Log.Info("GetNewestVersion url:" + url);
            try
            {
                var strResult = HttpHelper.HttpRequest(url);
                // An empty body is treated as an error, so it becomes a Code 999 result.
                if (string.IsNullOrWhiteSpace(strResult))
                    throw new Exception("获取更新版本信息返回为空");
                Log.Info("GetNewestVersion resp:" + strResult);
                return JsonConvert.DeserializeObject<ResultModel<VersionInfoModel>>(strResult);
            }
            catch (Exception ex)
            {
                Log.Error("GetNewestVersion-url:" + url, ex);
                // Errors never propagate from here; Code 999 with Success false makes the caller
                // show Msg.
                return new ResultModel<VersionInfoModel>()
                {
                    Code = 999,
                    Msg = ex.Message,
                    Success = false
                };
            }
        }

        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="files"></param>
        /// <returns></returns>
        private async Task<bool> DownloadFilesAsync(List<string> files)
        {
            // Captured by both event handlers, so progress reports and saving use the name of the
            // file currently downloading.
            string currFile = string.Empty;
            // One WebClient serves all files. Each download is awaited before the next starts, so
            // only one is in flight at a time.
            WebClient client = new WebClient();
            client.DownloadProgressChanged += (sender, e) =>
            {
                DownloadProcess(currFile, e.BytesReceived, e.TotalBytesToReceive);
            };
            client.DownloadDataCompleted += (sender, e) =>
            {
                // A failed download writes nothing; the awaited call raises the error.
                if (e.Error != null)
                    return;
                DirectoryInfo dOld = new DirectoryInfo(GlobalCache.UpdateCatalog);
                if (!dOld.Exists)
                    dOld.Create();
                string res_path = Path.Combine(GlobalCache.UpdateCatalog, currFile);
                var result = e.Result;
                // The data is saved under UpdateCatalog with the requested name, and the folder is
                // created first if it is missing.
                BinaryWriter writer = new BinaryWriter(new FileStream(res_path, FileMode.OpenOrCreate));
                writer.Write(result);
                writer.Flush();
                writer.Close();
            };
            ProgressValue = 0;
            try
            {
                await Task.Run(async () =>
                {
                    foreach (var item in files)
                    {
                        // A name containing invalid file-name characters, or equal to . or ..,
                        // stops the whole batch with an exception.
                        if (!IsPlainFileName(item))
                            throw new Exception("无效的文件名：" + item);
                        currFile = item;
                        string url = GlobalCache.DownloadUrl + "?fileName=" + item;
                        Log.Info("DownloadData url:" + url);
                        await client.DownloadDataTaskAsync(new Uri(url));
                    }
                });
                return true;
            }
            catch (Exception ex)
            {
                // Rethrows the inner exception when there is one, so the caller's message shows
                // the underlying error.
                throw ex.InnerException ?? ex;
            }
        }

        /// <summary>
        /// 备份原文件
        /// </summary>
        /// <returns></returns>
        private async Task<bool> BackupFileAsync(VersionInfoModel client, VersionInfoModel svr)
        {
            // Backs up the client and then the server, returning false at the first backup that
            // fails.
            return await Task.Run(() =>
             {
                 if (client != null)
                 {
                     // Client folders named in this list are skipped at every depth, so data
                     // folders and the Updater folder are not backed up.
                     List<FileInfo> files = GetAllFile(GlobalCache.ClientRootDir,
                         new List<string>() { "LogData", "Updater", "StepManager", "Data", "NdaData", "Liunx" });
                     string backupDir = Path.Combine(GlobalCache.BackupCatalog, "BTSClient");
                     bool backFlag = FileHelper.Instance.BackupFile(files, GlobalCache.ClientRootDir, backupDir);
                     if (!backFlag)
                         return false;
                 }
                 if (svr != null)
                 {
                     // The single "*" entry drops all subdirectories, so only files directly in
                     // the server root are backed up.
                     List<FileInfo> files = GetAllFile(GlobalCache.BTSServerInfo.RootDir, new List<string>() { "*" });
                     string backupDir = Path.Combine(GlobalCache.BackupCatalog, "BTSServer");
                     bool backFlag = FileHelper.Instance.BackupFile(files, GlobalCache.BTSServerInfo.RootDir, backupDir);
                     if (!backFlag)
                         return false;
                 }
                 return true;
             });
        }

        /// <summary>
        /// True only for a single non-empty file name that has no invalid file-name characters
        /// (these include path separators) and is not . or ...
        /// </summary>
        private static bool IsPlainFileName(string fileName)
        {
            return !string.IsNullOrEmpty(fileName)
                && fileName.IndexOfAny(Path.GetInvalidFileNameChars()) < 0
                && fileName != "."
                && fileName != "..";
        }

        private void DownloadProcess(string fileName, long current, long total)
        {
            // Whole percent of the current file; 512 of 2048 bytes gives 25.
            ProgressValue = (int)(current * 100.0f / total);
            StatusMsg = $"正在下载{fileName}...{ProgressValue}%";
        }

        /// <summary>
        /// 获取文件夹里所有的文件包括文件的子目录
        /// </summary>
        private List<FileInfo> GetAllFile(string path, List<string> excludes)
        {
            // Collects files depth-first, matching the exclude names against directory names at
            // every level.
            List<FileInfo> fileList = new List<FileInfo>();
            try
            {
                DirectoryInfo dir = new DirectoryInfo(path);
                List<DirectoryInfo> directoryList = dir.GetDirectories().ToList();
                FileInfo[] fileInfo = dir.GetFiles();
                //排除文件夹
                if (excludes.Any())
                {
                    // "*" as the first entry removes every subdirectory; otherwise each directory
                    // whose name is in the list is dropped.
                    if (excludes.First() == "*")
                        directoryList.Clear();
                    else
                        directoryList.RemoveAll(d => excludes.Contains(d.Name));
                }
                //如果此文件夹内无文件和子文件夹则退出循环   
                if (fileInfo.Length > 0 || directoryList.Any())
                {
                    fileList.AddRange(fileInfo.ToList());
                    foreach (var item in directoryList)
                    {
                        fileList.AddRange(GetAllFile(item.FullName, excludes));
                    }
                }
                return fileList;
            }
            catch (Exception ex)
            {
                Log.Error("获取文件夹文件出现异常:" + ex.Message);
                // On an error, such as a missing or unreadable folder, the files gathered so far
                // are returned and the error is only logged. A failing subfolder therefore does
                // not stop its parent.
                return fileList;
            }
        }

        /// <summary>
        /// Deletes the download and extraction folders recursively. It runs after a preparation
        /// failure and after the install phase.
        /// </summary>
        private void DeleteTempCatalog()
        {
            if (Directory.Exists(GlobalCache.UpdateCatalog))
                Directory.Delete(GlobalCache.UpdateCatalog, true);
            if (Directory.Exists(GlobalCache.UnZipCatalog))
                Directory.Delete(GlobalCache.UnZipCatalog, true);
        }

        /// <summary>
        /// 安装卸载BTS服务
        /// </summary>
        /// <param name="isInstall"></param>
        /// <returns></returns>
        private bool OperateBTSService(bool isInstall)
        {
            try
            {
                // ServiceType "BTSServer-7.6" uses InstallBTS.exe and every other type uses
                // BtsServerNT.exe, both taken from the server root.
                string exeName = GlobalCache.BTSServerInfo.ServiceType == "BTSServer-7.6" ? "InstallBTS.exe" : "BtsServerNT.exe";
                string detailFilePath = Path.Combine(GlobalCache.BTSServerInfo.RootDir, exeName);
                ProcessStartInfo info = new ProcessStartInfo(detailFilePath);
                info.CreateNoWindow = true;
                info.UseShellExecute = false;
                // -i installs and -u uninstalls; VirtualMiddleBgs is killed before uninstalling.
                if (isInstall)
                    info.Arguments = "-i";
                else
                {
                    info.Arguments = "-u";
                    ProcessHelper.KillProcess("VirtualMiddleBgs");
                }
                var result = Process.Start(info);
                result.WaitForExit();
                // Waits for the tool to exit and treats exit code 0 as success. Any exception,
                // such as a missing executable, gives false.
                return result.ExitCode == 0;
            }
            catch (Exception ex)
            {
                string msg = isInstall ? "安装" : "卸载";
                Log.Error(msg + "BTSServer服务异常", ex);
                return false;
            }
        }

        /// <summary>
        /// Kills the client's processes by name before its files are replaced.
        /// </summary>
        private void CloseBTSClientExe()
        {
            ProcessHelper.KillProcess("BTS");
            ProcessHelper.KillProcess("BTSCali");
            ProcessHelper.KillProcess("BTSDA");
            ProcessHelper.KillProcess("BTSDAEx");
            ProcessHelper.KillProcess("BTSDAExport");
            ProcessHelper.KillProcess("BuildTest");
            ProcessHelper.KillProcess("DownloadLog");
            ProcessHelper.KillProcess("RestoreStatus");
        }

        /// <summary>
        /// Reads Major and Minor from the runtime key that a 32-bit process sees. It returns true
        /// only when Major equals major and Minor is at least minor, so 14.29 passes a 14.28 check
        /// and 14.27 does not. A missing key counts as not installed.
        /// </summary>
        private bool CheckVcVersion(int major, int minor)
        {
            string vcKey = string.Format("SOFTWARE\\Microsoft\\VisualStudio\\{0}.0\\VC\\Runtimes\\X86", major);
            var reg = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(vcKey);
            if (reg == null)
                return false;
            var VCMajor = (int)reg.GetValue("Major");
            var VCMinor = (int)reg.GetValue("Minor");
            if (VCMajor == major && VCMinor >= minor)
                return true;
            return false;
        }

        /// <summary>
        /// Same check under WOW6432Node for the given architecture key, X64 or X86.
        /// </summary>
        private bool CheckVcVersionByX64Sys(int major, int minor, string appType)
        {
            string vcKey = string.Format("SOFTWARE\\WOW6432Node\\Microsoft\\VisualStudio\\{0}.0\\VC\\Runtimes\\"+ appType, major);
            var reg = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(vcKey);
            if (reg == null)
                return false;
            var VCMajor = (int)reg.GetValue("Major");
            var VCMinor = (int)reg.GetValue("Minor");
            if (VCMajor == major && VCMinor >= minor)
                return true;
            return false;
        }

        /// <summary>
        /// 设置文件关联打开方式
        /// </summary>
        /// <param name="strFileName"></param>
        /// <param name="strFileTypeName"></param>
        /// <returns></returns>
        private Boolean SetBTSDAExReg(String strFileName, String strFileTypeName)
        {
            // Writes under HKEY_CLASSES_ROOT. The extension key gets the default value
            // BTSDAEx.exe, and a BTSDAEx.exe key gets shell\open\command, which runs the given exe
            // on the opened file. Both keys are deleted and recreated so older entries go away,
            // and a call for a second extension rebuilds the same command key.
            try
            {
                var rgkRoot = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("", true);

                if (rgkRoot.OpenSubKey(strFileTypeName) != null)
                {
                    rgkRoot.DeleteSubKey(strFileTypeName, true);
                }
                 
                //创建子项
                rgkRoot.CreateSubKey(strFileTypeName);
                rgkRoot.OpenSubKey(strFileTypeName, true).SetValue("", "BTSDAEx.exe");

                if (rgkRoot.OpenSubKey("BTSDAEx.exe", true) != null)
                    rgkRoot.DeleteSubKeyTree("BTSDAEx.exe");

                rgkRoot.CreateSubKey("BTSDAEx.exe");

                var rgkext = rgkRoot.OpenSubKey("BTSDAEx.exe", true);

                rgkext.CreateSubKey("shell");
                var rgkshell = rgkext.OpenSubKey("shell", true);

                rgkshell.CreateSubKey("open");
                var rgkopen = rgkshell.OpenSubKey("open", true);

                rgkopen.CreateSubKey("command");
                var rgkcommand = rgkopen.OpenSubKey("command", true);

                // A quoted exe path followed by a quoted %1, for example "C:\App\BTSDAEx.exe"
                // "%1".
                var strValue = "\"" + strFileName + "\" \"%1\"";
                rgkcommand.SetValue("", strValue);
                return true;
            }
            catch (Exception ex)
            {
                // Failures, such as lacking write access to the registry, are logged and give
                // false.
                Log.Error("设置打开方式失败：" + strFileTypeName,ex);
                return false;
            }
        }
        #endregion

        #region 事件

        /// <summary>
        /// NonSerialized on the backing field keeps subscribers out of serialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }

        #endregion
    }
}
