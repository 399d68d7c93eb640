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
    /// The client of the company's data service (BI): asks which serial numbers the modules with
    /// the given GUIDs are bound to. It is reached on the update service's host and port
    /// (UpdateConfig); the endpoint's name is this project's choice, as no file names it.
    /// </summary>
    public static class BIService
    {
        /// <summary>
        /// POSTs the GUIDs as a JSON list and reads the answer; null when no answer came or it
        /// could not be read (the error is logged).
        /// </summary>
        public static ResultModelBI<DevSnBindInfoReslut> GetCapPredictionData(List<string> listGuid)
        {
            try
            {
                UpdateConfig cfg = UpdateConfig.Instance;
                string url = $"http://{cfg.ServerIp}:{cfg.Port}/api/BI/GetCapPredictionData";
                bool isOk = false;
                HttpReturnPack ret = new HttpHelper().Post(url, JsonConvert.SerializeObject(listGuid), Encoding.UTF8, "application/json", 3000, ref isOk);
                if (!isOk)
                {
                    LogFile.LogErr($"GetCapPredictionData:{ret.retCode} {ret.retStatus}");
                    return null;
                }
                return JsonConvert.DeserializeObject<ResultModelBI<DevSnBindInfoReslut>>(ret.retStatus);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetCapPredictionData:" + ex.Message);
                return null;
            }
        }
    }
}
