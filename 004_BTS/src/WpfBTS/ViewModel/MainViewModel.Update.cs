using System;
using System.Text;
using System.Threading.Tasks;
using BTSBusinessControls.ViewModels;
using Common;
using Common.Data;
using Common.Helper;
using Newtonsoft.Json;
using static Common.SysSet;

namespace WpfBTS.ViewModel
{
    /// <summary>
    /// The main view model's login and version report: the login the title bar shows, and the
    /// client's version sent to the update service when its settings ask for it
    /// (UpdateConfig.UploadVersionInfo).
    /// </summary>
    public partial class MainViewModel
    {
        /// <summary>
        /// The program's login (the same one the other windows use).
        /// </summary>
        public UcUserLoginViewModel LoginViewModel
        {
            get { return UcUserLoginViewModel.Instance; }
        }

        /// <summary>
        /// Sends the client's version (its kind, its date, the computer and the user logged in)
        /// to the update service, in the background; a failure is only logged.
        /// </summary>
        public void UploadVersionInfo()
        {
            UpdateConfig cfg = UpdateConfig.Instance;
            string url = $"http://{cfg.ServerIp}:{cfg.Port}/api/Update/UploadVersionInfo";
            string json = JsonConvert.SerializeObject(new
            {
                Type = AppVersionType.AppClient,
                VerDate = "2024.07.11",
                Computer = Environment.MachineName,
                Account = LoginViewModel.CurrUser?.Account
            });
            Task.Run(() =>
            {
                try
                {
                    bool isOk = false;
                    HttpReturnPack ret = new HttpHelper().Post(url, json, Encoding.UTF8, "application/json", 3000, ref isOk);
                    if (!isOk)
                    {
                        LogFile.LogErr($"UploadVersionInfo:{ret.retCode} {ret.retStatus}");
                    }
                }
                catch (Exception ex)
                {
                    LogFile.LogErr("UploadVersionInfo:" + ex.Message);
                }
            });
        }
    }
}
