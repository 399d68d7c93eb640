/*
 * Holds the identity, version and calibration details of one signal machine for display, and fills
 * its calibration fields from a remote report service. OnGetCaliReports runs on a worker thread.
 * It clears the record list, checks internet access, fetches reports by the guide-program GUID,
 * pairs reports with certificates by conclusion time, sorts them newest first, numbers them and
 * swaps in a new collection. SetCaliCertPaid pushes a paid flag into each loaded record's
 * certificate, and login requests from those certificates are relayed through LoginGetEvent.
 * InitInfoQRCode and SetPayQR build QR images on the UI dispatcher from the current property
 * values.
 */
using BTSBusinessControls.ViewModels;
using BTSService;
using BTSService.Services;
using Common;
using Common.Resource;
using Infrastructure.Utils;
using PropertyChanged;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using WpfCommon;
using WpfCommon.Helpers;
using WpfCommon.Service;

namespace WpfBTSDALib.Models
{
    /// <summary>
    /// 信号机信息查询
    /// </summary>

    [AddINotifyPropertyChangedInterface]
    public class XwjInfoModel
    {
        #region 属性

        /// <summary>
        /// 是否处于测试模式
        /// </summary>
        public bool IsDebug { get; set; }

        public WinStartType StartType { get; set; }


        /// <summary>
        /// Raised with this model as sender and null arguments whenever a certificate of a record
        /// loaded by OnGetCaliReports raises its own LoginGetEvent.
        /// </summary>
        public event EventHandler LoginGetEvent;

        /// <summary>
        /// 使用网络同步是否报错（查询无网络、查询数据库报错）
        /// </summary>
        public bool IsNetErr { get; set; }

        /// <summary>
        /// 每块表的唯一ID，查询使用
        /// </summary>
        public byte xwjID { get; set; }

        /// <summary>
        /// 走字机20个Byte转换string类型，一般用于显示
        /// </summary>
        public string XwjID { get; set; }

        /// <summary>
        /// Read directly by OnGetCaliReports. A null or empty value makes that method skip the
        /// query and leaves the record list empty.
        /// </summary>
        private string _xwjGuid;

        /// <summary>
        /// 走字机引导程序20个Byte转换string类型，一般用于显示
        /// </summary>
        public string XwjGuid
        {
            get { return _xwjGuid; }
            set { _xwjGuid = value; }
        }

        /// <summary>
        /// 走字机引导程序生成时间
        /// </summary>
        public string GuidTime { get; set; }
        /// <summary>
        /// 产品编码
        /// </summary>
        public string ProductSN { get; set; }
        /// <summary>
        /// 信号机生产时间
        /// </summary>
        public string ProductionTime { get; set; }
        /// <summary>
        /// 出厂检验报告日期
        /// </summary>
        public string CnpTime { get; set; }
        /// <summary>
        /// 有效期
        /// </summary>
        public string ExpriyDate { get; set; }
        /// <summary>
        /// 信号机功能
        /// </summary>
        public string XwjFunction { get; set; }
        /// <summary>
        /// 键标有效修改次数
        /// </summary>
        public string KbModifyTimes { get; set; }
        /// <summary>
        /// 首次检定时间
        /// </summary>
        public string FirstCaliTime { get; set; }
        /// <summary>
        /// 最近检定时间
        /// </summary>
        public string LatestCaliTime { get; set; }
        /// <summary>
        /// 下次检定时间
        /// </summary>
        public string NextCaliTime { get; set; }
        /// <summary>
        /// 最近检定时的软件版本
        /// </summary>
        public string RecentCaliSoftwareVer { get; set; }
        /// <summary>
        /// 最近检定时的工具版本
        /// </summary>
        public string RecentCaliToolVer { get; set; }
        /// <summary>
        /// 最近检定时的检定人
        /// </summary>
        public string RecentCaliTechrician { get; set; }

        /// <summary>
        /// 随机程序拷贝数量
        /// </summary>
        public string ProgramCopyNum { get; set; }

        /// <summary>
        /// 信号机版本
        /// </summary>
        public string XwjVer { get; set; }

        /// <summary>
        /// 显示信号机信息的二维码
        /// </summary>
        public ImageSource InfoQRcode { get; private set; }

        /// <summary>
        /// 检定告知书列表
        /// </summary>
        public ThreadSafeObservableCollection<CaliReportRecordModel> CaliRecordList { get; set; } = new ThreadSafeObservableCollection<CaliReportRecordModel>();

        /// <summary>
        /// 是否展开随机程序程序和出厂检验报告
        /// </summary>
        public bool IsSubDataUnFold { get; set; }

        /// <summary>
        /// 确认已支付支付码
        /// </summary>
        public ImageSource PayQR { get; set; }

        /// <summary>
        /// 检定证书是否已经支付费用
        /// </summary>
        public bool IsCaliCertPaid { get; private set; }
        #endregion

        public XwjInfoModel()
        {
        }


        /// <summary>
        /// Attached to each record's certificate, so a listener on this model hears a login request
        /// coming from any record.
        /// </summary>
        private void CaliCertificate_LoginGetEvent(object sender, EventArgs e)
        {
            LoginGetEvent?.Invoke(this, null);
        }

        /// <summary>
        /// 获取检定报告和证书
        /// </summary>
        /// <returns></returns>

        public Task OnGetCaliReports()
        {
            // The body runs on a thread-pool thread, so the property assignments below happen off
            // the UI thread. Awaiting the returned task is how a caller knows the fields are
            // filled.
            return Task.Run(() =>
            {
                //切换语言
                Common.BTS.RefreshLanguage(RuntimeData.SysConfig.Language);
                // Clearing first means every early exit (no GUID, no network, failed query) leaves
                // an empty list rather than the previous records.
                CaliRecordList.Clear();

                //重新查询
                if (!string.IsNullOrEmpty(_xwjGuid))
                {
                    // IsNetErr is updated only when a GUID exists. A service failure further down
                    // does not set it.
                    IsNetErr = !Tools.IsConnectInternet();
                    if (IsNetErr)
                    {
                        return;
                    }

                    // Results are applied only when the call succeeded and returned data.
                    // Otherwise every calibration text field keeps its earlier value.
                    ResultModel<CaliReportModel> ret = CaliReportService.GetCaliReportList(_xwjGuid);
                    if (null != ret && ret.Success && ret.Data != null)
                    {
                        RecentCaliTechrician = ret.Data.conclusionUserId;
                        RecentCaliSoftwareVer = ret.Data.lastCalibrationProgramVersion;
                        RecentCaliToolVer = ret.Data.lastWorkKitVersion;
                        // The timestamps are nullable. A null value leaves the matching text field
                        // unchanged instead of clearing it.
                        if (ret.Data.lastCalibrationTime != null)
                        {
                            LatestCaliTime = TimeStampConvertHelper.TimeStampToDateTime((long)ret.Data.lastCalibrationTime).ToString("yyyy.MM.dd HH:mm:ss");
                        }
                        if (ret.Data.firstCalibrationTime != null)
                        {
                            FirstCaliTime = TimeStampConvertHelper.TimeStampToDateTime((long)ret.Data.firstCalibrationTime).ToString("yyyy.MM.dd HH:mm:ss");
                        }
                        // This local list shadows the property of the same name. The property is
                        // replaced only at the end, so bindings see one collection swap rather
                        // than per-item changes.
                        List<CaliReportRecordModel> CaliRecordList = new List<CaliReportRecordModel>();
                        if (ret.Data.certs != null)
                        {
                            //增加测量报告记录
                            foreach (CaliReport caliReport in ret.Data.certs)
                            {
                                // Each measurement report becomes one record, identified by its
                                // conclusionTime.
                                CaliReportRecordModel model = new CaliReportRecordModel();
                                model.CaliTechnician = caliReport.conclusionUserId;
                                model.CaliTimeLong = caliReport.conclusionTime;
                                model.CaliReport.Report = caliReport;
                                CaliRecordList.Add(model);
                            }
                        }
                        //增加证书记录
                        if (ret.Data.cansCerts != null)
                        {
                            foreach (CaliReport cert in ret.Data.cansCerts)
                            {
                                // A certificate attaches to the first record whose conclusionTime
                                // is exactly equal. A certificate with no matching report is
                                // dropped, and when two reports share a time only the first one
                                // gets it.
                                var item = CaliRecordList.Where(t => t.CaliTimeLong == cert.conclusionTime).FirstOrDefault();
                                if (item != null)
                                    item.CaliCertificates.Report = cert;
                            }
                        }
                        //列表降序
                        CaliRecordList = CaliRecordList.OrderByDescending(item => item.CaliTimeLong).ToList();
                        //增加排序
                        for (int i = 0; i < CaliRecordList.Count; i++)
                        {
                            // Numbering happens after sorting, so the newest record gets 1. For
                            // example, times 100, 300 and 200 sort to 300, 200, 100 and get
                            // indexes 1, 2 and 3.
                            CaliRecordList[i].Index = i + 1;
                            // These subscriptions go onto the record objects created in this run,
                            // which replace the earlier ones.
                            CaliRecordList[i].CaliCertificates.LoginGetEvent += CaliCertificate_LoginGetEvent;
                        }

                        //下次检定时间
                        CaliReportRecordModel firstItem = CaliRecordList.FirstOrDefault();
                        // The newest record sets the next calibration time, but only when its
                        // CaliTime text parses as a DateTime. Otherwise NextCaliTime keeps its old
                        // value.
                        if (firstItem != null && DateTime.TryParse(firstItem.CaliTime, out DateTime time))
                        {
                            // The next calibration time is the newest calibration time plus one
                            // calendar year, in the same dotted format.
                            NextCaliTime = time.AddYears(1).ToString("yyyy.MM.dd HH:mm:ss");
                        }
                        // The whole list is replaced in one step, so the property now refers to a
                        // new collection instance.
                        this.CaliRecordList = new ThreadSafeObservableCollection<CaliReportRecordModel>(CaliRecordList);
                    }
                }
            });
        }

        /// <summary>
        /// Sets the model flag and each certificate's flag in the current list, then refreshes each
        /// certificate so its shown status follows. Records that a later OnGetCaliReports run loads
        /// start without this flag until this method is called again.
        /// </summary>
        public void SetCaliCertPaid(bool paid)
        {
            IsCaliCertPaid = paid;
            foreach (CaliReportRecordModel item in CaliRecordList)
            {
                item.CaliCertificates.IsCertificatePaid = paid;
                item.CaliCertificates.RefreshStatus();
            }
        }

        /// <summary>
        /// 初始化信号机信息二维码
        /// </summary>

        public void InitInfoQRCode()
        {
            // Builds five lines, each a localized label and a value joined by a colon. A null
            // value concatenates as empty text after the colon.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(Resource.xwjID + ":" + XwjID);
            sb.AppendLine(Resource.xwjGuid + ":" + XwjGuid);
            sb.AppendLine(Resource.guidBuildTime + ":" + GuidTime);
            sb.AppendLine(Resource.xwjFunction + ":" + XwjFunction);
            sb.AppendLine(Resource.xwjVersion + ":" + XwjVer);
            // The image is created on the UI thread. Dispatcher.Invoke blocks the calling thread
            // until the assignment is done.
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                InfoQRcode = QRCodeHelper.GetQRCodeImg(sb.ToString(), -1, 4);
            }));
        }

        /// <summary>
        /// 用户登录成功从服务器获取支付二维码
        /// </summary>
        public void SetPayQR()
        {
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                // Without a logged-in session and a current user, any previous payment code is
                // cleared so it is never shown.
                if (!UcUserLoginViewModel.Instance.IsLogined || UcUserLoginViewModel.Instance.CurrUser == null)
                {
                    PayQR = null;
                    return;
                }
                // The payload is JSON-shaped text with the scene BuyCaliCert. Its parameter string
                // carries the guide GUID and the current account, with spaces kept around the
                // equals and ampersand signs.
                string sQR = @"{""scene"":""BuyCaliCert"",""parameter"":""GUID =" + XwjGuid + @" & UserID = " + UcUserLoginViewModel.Instance.CurrUser?.Account + @"""}";
                PayQR = QRCodeHelper.GetQRCodeImg(sQR, -1, 4);
            }));
        }
    }
}
