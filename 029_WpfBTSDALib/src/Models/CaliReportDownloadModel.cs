/*
 * Backs one calibration-report button: the Status value decides the button text, the download
 * flags and what a click does. Assigning Report runs OnReportChanged, which picks a starting
 * status from whether a report exists, whether this is a certificate, the login state and payment.
 * ClickCmd then moves Status through Downloading, DownloadComplate and View, or it raises
 * LoginGetEvent or sets the pay QR flag. The shared WebClient's progress and completion handlers
 * update DownloadValue and Status and write the received bytes into DownloadDir. The file is named
 * by CreateFileName, and the View branch opens that same file with the shell.
 */
using System;
using Common;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using BTSBusinessControls.ViewModels;
using BTSService.Services;
using Common.Resource;
using Infrastructure.Core;
using WpfCommon;
using WpfCommon.Helpers;
using WpfCommon.Service;
using WpfControl.Utils;

namespace WpfBTSDALib.Models
{
    public class CaliReportDownloadModel : INotifyPropertyChanged
    {
        public CaliReportDownloadModel()
        {
            // Each progress report from DownloadClient goes to DownloadProcess, which also forces
            // Status back to Downloading.
            DownloadClient.DownloadProgressChanged += delegate(object sender, DownloadProgressChangedEventArgs e) { DownloadProcess(e.BytesReceived, e.TotalBytesToReceive); };
            // On completion Status first becomes DownloadComplate, then NetErr if the transfer
            // failed, or View once the bytes are on disk. An exception while saving is only
            // logged, so Status stays at DownloadComplate.
            DownloadClient.DownloadDataCompleted += delegate (object sender, DownloadDataCompletedEventArgs e)
            {
                try
                {
                    Status = CaliBtnStatus.DownloadComplate;
                    if (e.Error != null)
                    {
                        Status = CaliBtnStatus.NetErr;
                        return;
                    }

                    // The folder is created on demand because the FileStream below needs it to
                    // exist.
                    var di = new DirectoryInfo(DownloadDir);
                    if (!di.Exists)
                    {
                        di.Create();
                    }

                    // The name comes from CreateFileName, the same call the View branch of
                    // ClickCmd uses, so this saved file is the one it looks for later.
                    var path = Path.Combine(DownloadDir, CreateFileName());
                    var byteFile = e.Result;
                    //文件保存创建当前文件夹
                    var fs = new BinaryWriter(new FileStream(path, FileMode.OpenOrCreate));
                    fs.Write(byteFile);
                    fs.Flush();
                    fs.Close();
                    Status = CaliBtnStatus.View;
                }
                catch (Exception ex)
                {
                    LogFile.LogErr(ex.ToString());
                }
            };
        }

        /// <summary>
        /// Raised with null event args by ClickCmd while Status is LoginGet.
        /// </summary>
        public event EventHandler LoginGetEvent;
        public event EventHandler PaidEvent;

        /// <summary>是否是证书</summary>
        public bool IsCertificate
        {
            get => _isCertificate;
            // Also notifies ReportName and DisplayText because CreateFileName adds the CNAS_
            // prefix for certificates. It does not re-run OnReportChanged, so Status keeps its
            // value until Report changes or RefreshStatus is called.
            set
            {
                if (_isCertificate == value)
                    return;

                _isCertificate = value;
                OnPropertyChanged(nameof(ReportName));
                OnPropertyChanged(nameof(DisplayText));
                OnPropertyChanged(nameof(IsCertificate));
            }
        }

        /// <summary>是否已支付</summary>
        public bool IsCertificatePaid
        {
            get => _isCertificatePaid;
            set
            {
                if (_isCertificatePaid == value)
                    return;

                _isCertificatePaid = value;
                OnPropertyChanged(nameof(IsCertificatePaid));
            }
        }

        /// <summary>
        /// Computed from Status on every read; the setters of Status, DownloadValue, Report and
        /// IsCertificate raise its change notification. Download, LoginGet, Pay and any unlisted
        /// state show the report file name, which is empty while Report is null.
        /// </summary>
        public string DisplayText
        {
            get
            {
                switch (Status)
                {
                    case CaliBtnStatus.Download:
                        return ReportName;

                    case CaliBtnStatus.Downloading:
                        // For example, a DownloadValue of 35 shows the localized downloading text
                        // followed by ...(35%).
                        return $"{Resource.downloading}...({DownloadValue}%)";

                    case CaliBtnStatus.DownloadComplate:
                        return Resource.downloadComplete;

                    case CaliBtnStatus.View:
                        return Resource.view;

                    case CaliBtnStatus.LoginGet:
                        return ReportName;

                    case CaliBtnStatus.NoData:
                        return "未找到数据";

                    case CaliBtnStatus.Pay:
                        return ReportName;

                    case CaliBtnStatus.NetErr:
                        return Resource.networkErr;

                    case CaliBtnStatus.UnCali:
                        return "未校准";

                    case CaliBtnStatus.HisRpt:
                        return "历史记录";

                    default:
                        return ReportName;
                }
            }
        }

        /// <summary>是否在下载</summary>
        public bool IsDownloading
        {
            // True in both Downloading and DownloadComplate, so it stays true through the pause
            // after completion until Status reaches View.
            get { return Status == CaliBtnStatus.Downloading || Status == CaliBtnStatus.DownloadComplate; }
        }

        public bool IsNetErr
        {
            get { return Status == CaliBtnStatus.NetErr; }
        }

        public CaliReport Report
        {
            get => _report;
            // Raises the notifications for the values derived from the report, then recomputes
            // Status through OnReportChanged, and announces Report itself last. An equal value is
            // ignored, so OnReportChanged does not run again for it.
            set
            {
                if (Equals(_report, value))
                    return;

                _report = value;
                OnPropertyChanged(nameof(CaliDate));
                OnPropertyChanged(nameof(ExpirationDate));
                OnPropertyChanged(nameof(ReportName));
                OnPropertyChanged(nameof(DisplayText));
                OnReportChanged();
                OnPropertyChanged(nameof(Report));
            }
        }

        public CaliBtnStatus Status
        {
            get => _caliBtnStatus;
            // Status drives DisplayText, IsDownloading and IsNetErr, so each real change notifies
            // all three.
            set
            {
                if (_caliBtnStatus == value)
                    return;

                _caliBtnStatus = value;
                OnPropertyChanged(nameof(DisplayText));
                OnPropertyChanged(nameof(IsDownloading));
                OnPropertyChanged(nameof(IsNetErr));
                OnPropertyChanged(nameof(Status));
            }
        }

        /// <summary>
        /// Upper bound for DownloadValue, 100 by default, so progress counts in percent.
        /// </summary>
        public double DownloadMaximum
        {
            get => _downloadMaximum;
            set
            {
                if (_downloadMaximum == value)
                    return;

                _downloadMaximum = value;
                OnPropertyChanged(nameof(DownloadMaximum));
            }
        }

        public double DownloadMinimum
        {
            get => _downloadMinimum;
            set
            {
                if (_downloadMinimum == value)
                    return;

                _downloadMinimum = value;
                OnPropertyChanged(nameof(DownloadMinimum));
            }
        }

        public double DownloadValue
        {
            get => _downloadValue;
            set
            {
                if (_downloadValue == value)
                    return;

                _downloadValue = value;
                OnPropertyChanged(nameof(DisplayText));
                OnPropertyChanged(nameof(DownloadValue));
            }
        }

        public int Index
        {
            get => _index;
            set
            {
                if (_index == value)
                    return;

                _index = value;
                OnPropertyChanged(nameof(Index));
            }
        }

        public string XwjID
        {
            get => _xwjId;
            set
            {
                if (string.Equals(_xwjId, value, StringComparison.Ordinal))
                    return;

                _xwjId = value;
                OnPropertyChanged(nameof(XwjID));
            }
        }

        public string CaliTechrician
        {
            get => _caliTechrician;
            set
            {
                if (string.Equals(_caliTechrician, value, StringComparison.Ordinal))
                    return;

                _caliTechrician = value;
                OnPropertyChanged(nameof(CaliTechrician));
            }
        }

        public string CaliDate
        {
            // Report.conclusionTime is a timestamp; it is converted by TimeStampConvertHelper and
            // shown as yyyy.MM.dd. With no report the text is empty.
            get => Report == null ? "" : TimeStampConvertHelper.TimeStampToDateTime(Report.conclusionTime).ToString("yyyy.MM.dd");
        }

        public string ExpirationDate
        {
            get => Report == null ? "" : TimeStampConvertHelper.TimeStampToDateTime(Report.expire).ToString("yyyy.MM.dd");
        }

        public string ReportName
        {
            // Always the same string as the saved file's name, so it changes with Report and
            // IsCertificate.
            get => CreateFileName();
        }

        public bool IsPayQROpen
        {
            get => _isPayQROpen;
            set
            {
                if (_isPayQROpen == value)
                    return;
                _isPayQROpen = value;
                OnPropertyChanged(nameof(IsPayQROpen));
            }
        }

        /// <summary>是否是证书</summary>
        bool _isCertificate;

        /// <summary>证书是否已支付</summary>
        bool _isCertificatePaid;

        CaliReport _report;
        /// <summary>
        /// Starts at NoData, which shows the fixed not-found text until a Report is assigned.
        /// </summary>
        CaliBtnStatus _caliBtnStatus = CaliBtnStatus.NoData;
        double _downloadMaximum = 100;
        double _downloadMinimum;
        double _downloadValue;
        int _index;
        string _xwjId;
        string _caliTechrician;
        bool _isPayQROpen;
        /// <summary>
        /// A new RelayCommand is built on every read. Its async body branches on the current
        /// Status, so the one button downloads, opens the file, asks for login, shows payment or
        /// retries.
        /// </summary>
        public ICommand ClickCmd
        {
            get
            {
                return new RelayCommand(async () =>
                {
                    // This branch runs on a worker thread. It raises DownloadValue by 5 every 50
                    // ms from DownloadMinimum up to DownloadMaximum: with the defaults 0 and 100
                    // that is 20 steps, about one second. It then shows DownloadComplate for 500
                    // ms, resets the value to 0 and switches to View.
                    if (Status == CaliBtnStatus.Download)
                    {
                        Status = CaliBtnStatus.Downloading;
                        await Task.Run(() =>
                        {
                            Common.BTS.RefreshLanguage(RuntimeData.SysConfig.Language, null, true);
                            DownloadValue = DownloadMinimum;
                            while (DownloadValue < DownloadMaximum)
                            {
                                DownloadValue += 5;
                                Thread.Sleep(50);
                            }

                            Status = CaliBtnStatus.DownloadComplate;
                            Thread.Sleep(500);
                            DownloadValue = 0;
                            Status = CaliBtnStatus.View;
                        });
                    }
                    else if (Status == CaliBtnStatus.View)
                    {
                        // Without a report the button falls back to Download after the warning.
                        if (Report == null)
                        {
                            MessageBoxEx.ShowWarning("暂无校准报告！");
                            Status = CaliBtnStatus.Download;
                            return;
                        }

                        var path = Path.Combine(DownloadDir, CreateFileName());
                        // If the saved file is missing and the user answers Yes, Status returns to
                        // Download and a fresh command instance runs, entering the Download
                        // branch.
                        if (!File.Exists(path))
                        {
                            if (MessageBoxEx.ShowQuestion("报告不存在，是否重新下载？", "询问", null, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                            {
                                Status = CaliBtnStatus.Download;
                                ClickCmd.Execute(null);
                            }

                            return;
                        }

                        //打开校准报告
                        Process.Start(path);
                    }
                    else if (Status == CaliBtnStatus.LoginGet)
                    {
                        LoginGetEvent?.Invoke(this, null);
                    }
                    else if (Status == CaliBtnStatus.Pay)
                    {
                        // When the certificate is already paid the click does nothing; otherwise
                        // it only sets IsPayQROpen.
                        if (IsCertificatePaid)
                            return;

                        IsPayQROpen = true;
                    }
                    else if (Status == CaliBtnStatus.NetErr)
                    {
                        // A click while in NetErr retries by switching to Download and running the
                        // command again.
                        Status = CaliBtnStatus.Download;
                        ClickCmd.Execute(null);
                    }
                });
            }
        }

        /// <summary>
        /// One client per model, used by DownloadReport and by the handlers attached in the
        /// constructor.
        /// </summary>
        readonly WebClient DownloadClient = new WebClient();

        /// <summary>
        /// Static, so every model saves into the same CaliReportDownload folder under the
        /// application base directory. Files differ only by report number and the CNAS_ prefix.
        /// </summary>
        public static readonly string DownloadDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CaliReportDownload");

        /// <summary>
        /// Returns false when there is no Report. It also returns false when building the URL or
        /// downloading throws, and then sets NetErr. True means DownloadDataTaskAsync finished; the
        /// bytes are written by the DownloadDataCompleted handler attached in the constructor.
        /// </summary>
        async Task<bool> DownloadReport()
        {
            try
            {
                if (Report == null)
                    return false;

                DownloadValue = 0;
                await Task.Run(async () =>
                {
                    Common.BTS.RefreshLanguage(RuntimeData.SysConfig.Language, null, true);
                    // The URL is requested with the report number and the current time converted
                    // to a timestamp.
                    var url = CaliReportService.GetDownloadUrl(Report.no, TimeStampConvertHelper.DateTimeToTimeStamp(DateTime.Now), "BTS8.1", "", null);
                    await DownloadClient.DownloadDataTaskAsync(new Uri(url));
                });
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                Status = CaliBtnStatus.NetErr;
            }

            return false;
        }

        /// <summary>
        /// Example: report number R123 gives R123.pdf, or CNAS_R123.pdf for a certificate. With no
        /// report the name is empty.
        /// </summary>
        string CreateFileName()
        {
            if (Report == null)
                return string.Empty;

            if (IsCertificate)
                return $"CNAS_{Report.no}.pdf";

            return $"{Report.no}.pdf";
        }

        /// <summary>
        /// With no report Status becomes UnCali. For a certificate it becomes LoginGet when the
        /// user is not logged in; otherwise it becomes Download if paid and Pay if not. A plain
        /// report always becomes Download. Any download state already shown is overwritten.
        /// </summary>
        void OnReportChanged()
        {
            if (Report == null)
            {
                Status = CaliBtnStatus.UnCali;
                return;
            }

            CaliTechrician = Report.conclusionUserId;
            if (IsCertificate)
            {
                // 证书需要登录
                if (!UcUserLoginViewModel.Instance.IsLogined)
                {
                    Status = CaliBtnStatus.LoginGet;
                }
                else
                {
                    if (IsCertificatePaid)
                        Status = CaliBtnStatus.Download;
                    else
                        Status = CaliBtnStatus.Pay;
                }
            }
            else
            {
                Status = CaliBtnStatus.Download;
            }
        }

        void DownloadProcess(long current, long total)
        {
            Status = CaliBtnStatus.Downloading;
            // Example: 512 of 2048 bytes gives (int)(51200f / 2048) = 25.
            var progress = (int)(current * 100f / total);
            DownloadValue = progress;
        }

        /// <summary>
        /// 刷新状态
        /// </summary>
        public void RefreshStatus()
        {
            // Re-runs the status choice so that a change in login state or IsCertificatePaid takes
            // effect without assigning Report again.
            OnReportChanged();
        }

        /// <summary>
        /// The attribute targets the event's backing field, so subscribed handlers are left out of
        /// serialization.
        /// </summary>
        [field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) { PropertyChanged?.Invoke(this, eventArgs); }
        protected void OnPropertyChanged(string propertyName) { OnPropertyChanged(new PropertyChangedEventArgs(propertyName)); }
    }

}
