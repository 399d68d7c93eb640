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
    /// The client of the company's calibration report service: the calibration history of a
    /// lower machine and the address its report PDFs are downloaded from. It is reached on the
    /// update service's host and port (UpdateConfig), as BIService is; the endpoints' names are
    /// this project's choice, as no file names them.
    /// </summary>
    public static class CaliReportService
    {
        /// <summary>
        /// GETs the calibration history of the lower machine with this GUID; null when no answer
        /// came or it could not be read (the error is logged).
        /// </summary>
        public static ResultModel<CaliReportModel> GetCaliReportList(string guid)
        {
            try
            {
                UpdateConfig cfg = UpdateConfig.Instance;
                string url = $"http://{cfg.ServerIp}:{cfg.Port}/api/CaliReport/List";
                HttpReturnPack ret = new HttpHelper().Get(url, "guid=" + Uri.EscapeDataString(guid ?? string.Empty), Encoding.UTF8, 3000);
                if (ret.retCode != System.Net.HttpStatusCode.OK)
                {
                    LogFile.LogErr($"GetCaliReportList:{ret.retCode} {ret.retStatus}");
                    return null;
                }
                return JsonConvert.DeserializeObject<ResultModel<CaliReportModel>>(ret.retStatus);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetCaliReportList:" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// The address the PDF of report no is downloaded from: asked at timeStamp by the program
        /// appName, with the user's token and language where given (empty or null: left out).
        /// </summary>
        public static string GetDownloadUrl(string no, long timeStamp, string appName, string token, string lang)
        {
            UpdateConfig cfg = UpdateConfig.Instance;
            List<string> query = new List<string>();
            query.Add("no=" + Uri.EscapeDataString(no ?? string.Empty));
            query.Add("timestamp=" + timeStamp);
            if (!string.IsNullOrEmpty(appName))
            {
                query.Add("app=" + Uri.EscapeDataString(appName));
            }
            if (!string.IsNullOrEmpty(token))
            {
                query.Add("token=" + Uri.EscapeDataString(token));
            }
            if (!string.IsNullOrEmpty(lang))
            {
                query.Add("lang=" + Uri.EscapeDataString(lang));
            }
            return $"http://{cfg.ServerIp}:{cfg.Port}/api/CaliReport/Download?" + string.Join("&", query);
        }
    }
}
