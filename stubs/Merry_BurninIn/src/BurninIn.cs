// Stands in for Merry_BurninIn.BurninIn of the Merry burn-in MES client library (not served by any registry).
// The library's own transport is not known here; this one is chosen and kept plain (HTTP, UTF-8 text):
// - GetPath: GET <Url>GetPath?model=&partNo= , where Url is the "Url=" line of Merry_BurninIn.ini beside the
//   program (default http://127.0.0.1:8095/); the MES answers "OK;<step file folder>;<sorting file folder>"
//   or "NG;<reason>";
// - GetTestResults: POST to <networkAddr>GetTestResults (networkAddr as the line's setting gives it; a bare
//   host[:port] gets "http://" and "/") with the form fields empNo, sn, result; the MES answers "OK..." or "NG...".
// The reply text is returned as the MES sent it; an unreachable MES throws the WebException of the request.
using System;
using System.IO;
using System.Net;
using System.Text;

namespace Merry_BurninIn
{
    public class BurninIn
    {
        private const int TimeoutMs = 10000;

        /// <summary>
        /// Asks the MES for the step file folder and the sorting file folder of a model and finished part
        /// number; returns the MES's reply ("OK..." on success).
        /// </summary>
        public string GetPath(string model, string partNo, out string stepFileDir, out string sortingFileDir)
        {
            stepFileDir = "";
            sortingFileDir = "";
            string url = ServerUrl() + "GetPath?model=" + Uri.EscapeDataString(model ?? "") + "&partNo=" + Uri.EscapeDataString(partNo ?? "");
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "GET";
            request.Timeout = TimeoutMs;
            string reply = ReadReply(request);
            string[] parts = reply.Split(';');
            if (parts.Length >= 3 && parts[0].Trim() == "OK")
            {
                stepFileDir = parts[1].Trim();
                sortingFileDir = parts[2].Trim();
            }
            return reply;
        }

        /// <summary>
        /// Sends one cell's test result ("OK;" or "NG;<code>") for the operator to the MES at networkAddr;
        /// returns the MES's reply ("OK..." on success).
        /// </summary>
        public string GetTestResults(string networkAddr, string empNo, string sn, string result)
        {
            string baseUrl = (networkAddr ?? "").Trim();
            if (!baseUrl.StartsWith("http://", StringComparison.OrdinalIgnoreCase) && !baseUrl.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
            {
                baseUrl = "http://" + baseUrl;
            }
            if (!baseUrl.EndsWith("/")) baseUrl += "/";
            string form = "empNo=" + Uri.EscapeDataString(empNo ?? "") + "&sn=" + Uri.EscapeDataString(sn ?? "") + "&result=" + Uri.EscapeDataString(result ?? "");
            byte[] body = Encoding.UTF8.GetBytes(form);
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(baseUrl + "GetTestResults");
            request.Method = "POST";
            request.Timeout = TimeoutMs;
            request.ContentType = "application/x-www-form-urlencoded; charset=utf-8";
            request.ContentLength = body.Length;
            using (Stream s = request.GetRequestStream())
            {
                s.Write(body, 0, body.Length);
            }
            return ReadReply(request);
        }

        private static string ReadReply(HttpWebRequest request)
        {
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd().Trim();
            }
        }

        private static string ServerUrl()
        {
            string url = "http://127.0.0.1:8095/";
            string ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Merry_BurninIn.ini");
            if (File.Exists(ini))
            {
                foreach (string line in File.ReadAllLines(ini))
                {
                    string t = line.Trim();
                    if (t.StartsWith("Url=", StringComparison.OrdinalIgnoreCase) && t.Length > 4)
                    {
                        url = t.Substring(4).Trim();
                    }
                }
            }
            return url.EndsWith("/") ? url : url + "/";
        }
    }
}
