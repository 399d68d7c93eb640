using System;
using System.Collections.Generic;
using System.Text;
using Common;
using Common.Data;
using Common.Helper;
using Newtonsoft.Json;
using static Common.SysSet;

namespace BTSService.Services
{
    /// <summary>
    /// The client of the company's shop: whether the CNAS certificates of lower machines are
    /// paid for. It is reached on the update service's host and port (UpdateConfig), as
    /// BIService is; the endpoint's name is this project's choice, as no file names it.
    /// </summary>
    public static class ShopService
    {
        /// <summary>
        /// POSTs the account and the GUIDs (JSON) and reads which certificates are paid; null when
        /// no answer came or it could not be read (the error is logged).
        /// </summary>
        public static ResultModel<List<CaliCertPaidModel>> CheckCailCertPaid(string account, List<string> listGuid)
        {
            try
            {
                UpdateConfig cfg = UpdateConfig.Instance;
                string url = $"http://{cfg.ServerIp}:{cfg.Port}/api/Shop/CheckCaliCertPaid";
                string body = JsonConvert.SerializeObject(new { account = account, guids = listGuid });
                bool isOk = false;
                HttpReturnPack ret = new HttpHelper().Post(url, body, Encoding.UTF8, "application/json", 3000, ref isOk);
                if (!isOk)
                {
                    LogFile.LogErr($"CheckCailCertPaid:{ret.retCode} {ret.retStatus}");
                    return null;
                }
                return JsonConvert.DeserializeObject<ResultModel<List<CaliCertPaidModel>>>(ret.retStatus);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("CheckCailCertPaid:" + ex.Message);
                return null;
            }
        }
    }
}
