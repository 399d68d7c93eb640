/*
 * Sends blocking HTTP requests and returns the response body as a string. HttpRequest issues a GET
 * and lets its errors propagate, while PostJson posts a UTF-8 JSON body and swallows any failure.
 */
using log4net;
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;

namespace Updater.Helpers
{
    internal class HttpHelper
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        public static string HttpRequest(string url)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = "GET";
            // GetResponse throws WebException for error status codes, so callers get the exception
            // rather than a body.
            HttpWebResponse res = (HttpWebResponse)req.GetResponse();
            StreamReader sr = new StreamReader(res.GetResponseStream(), Encoding.UTF8);
            var result = sr.ReadToEnd();
            sr.Close();
            return result;
        }

        public static string PostJson(string url, string jsonData)
        {
            using (WebClient wc = new WebClient())
            {
                try
                {
                    wc.Encoding = Encoding.UTF8;
                    wc.Headers.Add("Content-Type", "application/json;charset=UTF-8");
                    var result = wc.UploadString(url, jsonData);
                    return result;
                }
                catch (Exception)
                {
                    // A failure and an empty response body both come back as "", so callers cannot
                    // tell them apart.
                    return "";
                }
            }
        }
    }
}
