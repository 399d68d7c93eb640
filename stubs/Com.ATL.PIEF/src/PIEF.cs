// Stands in for Com.ATL.PIEF of the ATL PIEF client library (the BIS interface; not served by any registry).
// The library's own transport is not known here; this one is chosen and kept plain: each call is an HTTP
// request to the BIS at the "Url=" line of Com.ATL.PIEF.ini beside the program (default http://127.0.0.1:8096/),
// with the caller's JSON as a UTF-8 body:
//   TransfData        POST <Url>TransfData
//   TransfDataForDbf  POST <Url>TransfDataForDbf
//   GetResult         POST <Url>GetResult?type=<type>
//   GetVersion        GET  <Url>GetVersion
// The BIS's reply (JSON such as {"Code":0,"Msg":"","Data":...}) is returned as sent; an unreachable BIS throws
// the WebException of the request.
using System;
using System.IO;
using System.Net;
using System.Text;

namespace Com.ATL
{
    public class PIEF
    {
        private const int TimeoutMs = 30000;

        private readonly string _url;

        public PIEF()
        {
            _url = ServerUrl();
        }

        /// <summary>Uploads the fixture's file and cell data (JSON); returns the BIS's reply.</summary>
        public string TransfData(string jsonData)
        {
            return Post("TransfData", jsonData);
        }

        /// <summary>Uploads the fixture's file and cell data with its DBF rows (JSON); returns the BIS's reply.</summary>
        public string TransfDataForDbf(string jsonData)
        {
            return Post("TransfDataForDbf", jsonData);
        }

        /// <summary>Asks the BIS for the results of the listed cells (JSON) for a test type; returns the BIS's reply.</summary>
        public string GetResult(string jsonCells, string type)
        {
            return Post("GetResult?type=" + Uri.EscapeDataString(type ?? ""), jsonCells);
        }

        /// <summary>Asks the BIS for its interface version; returns the BIS's reply.</summary>
        public string GetVersion()
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(_url + "GetVersion");
            request.Method = "GET";
            request.Timeout = TimeoutMs;
            return ReadReply(request);
        }

        private string Post(string path, string json)
        {
            byte[] body = Encoding.UTF8.GetBytes(json ?? "");
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(_url + path);
            request.Method = "POST";
            request.Timeout = TimeoutMs;
            request.ContentType = "application/json; charset=utf-8";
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
                return reader.ReadToEnd();
            }
        }

        private static string ServerUrl()
        {
            string url = "http://127.0.0.1:8096/";
            string ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Com.ATL.PIEF.ini");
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
