// Stands in for DTS.AutoLine of the BIS client library DTS (not served by any registry). The library's own
// transport is not known here; this one is chosen and kept plain: each call is an HTTP POST of a JSON body to
// <Url><method name>, Url being the "Url=" line of DTS.ini beside the program (default http://127.0.0.1:8097/):
//   GetSchedultResult     {"cells":[...]}                 -> "<schedule (step) file path>"
//   GetTestResults        {"cells":[...]}                 -> ["<result of each cell>", ...]
//   GetTestResultByCap    {"cells":[...],"capType":"..."} -> ["<result of each cell>", ...]
//   GetMarking            {"cell":"..."}                  -> "<marking>"
//   GetMarkingByCellList  {"cells":[...]}                 -> ["<marking of each cell>", ...]
//   SetMarking            {"cells":[...],"marking":"..."} -> true/false
//   GetCellsByTray        {"tray":"..."}                  -> ["<cell barcode of each place>", ...]
// The answers are the BIS's reply (a JSON string, array or boolean); an unreachable BIS throws the WebException
// of the request.
using System;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DTS
{
    public class AutoLine
    {
        private const int TimeoutMs = 30000;

        private readonly string _url;

        public AutoLine()
        {
            _url = ServerUrl();
        }

        /// <summary>The schedule (step) file path the BIS gives for the cells.</summary>
        public string GetSchedultResult(string[] cellIds)
        {
            return (string)Call("GetSchedultResult", new JObject { ["cells"] = new JArray(cellIds) });
        }

        /// <summary>The formation result of each cell, in the order sent.</summary>
        public string[] GetTestResults(string[] cellIds)
        {
            return ToArray(Call("GetTestResults", new JObject { ["cells"] = new JArray(cellIds) }));
        }

        /// <summary>The capacity result of each cell for a capacity type, in the order sent.</summary>
        public string[] GetTestResultByCap(string[] cellIds, string capType)
        {
            return ToArray(Call("GetTestResultByCap", new JObject { ["cells"] = new JArray(cellIds), ["capType"] = capType }));
        }

        /// <summary>The marking the BIS holds for a cell.</summary>
        public string GetMarking(string cellId)
        {
            return (string)Call("GetMarking", new JObject { ["cell"] = cellId });
        }

        /// <summary>The marking of each cell, in the order sent.</summary>
        public string[] GetMarkingByCellList(string[] cellIds)
        {
            return ToArray(Call("GetMarkingByCellList", new JObject { ["cells"] = new JArray(cellIds) }));
        }

        /// <summary>The cell barcodes the BIS holds for a tray, in the tray's place order.</summary>
        public string[] GetCellsByTray(string trayId)
        {
            return ToArray(Call("GetCellsByTray", new JObject { ["tray"] = trayId }));
        }

        /// <summary>Sets a marking on the cells; true when the BIS took it.</summary>
        public bool SetMarking(string[] cellIds, string marking)
        {
            JToken reply = Call("SetMarking", new JObject { ["cells"] = new JArray(cellIds), ["marking"] = marking });
            return reply != null && reply.Type == JTokenType.Boolean && (bool)reply;
        }

        private JToken Call(string method, JObject body)
        {
            byte[] data = Encoding.UTF8.GetBytes(body.ToString(Formatting.None));
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(_url + method);
            request.Method = "POST";
            request.Timeout = TimeoutMs;
            request.ContentType = "application/json; charset=utf-8";
            request.ContentLength = data.Length;
            using (Stream s = request.GetRequestStream())
            {
                s.Write(data, 0, data.Length);
            }
            string text;
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                text = reader.ReadToEnd();
            }
            if (string.IsNullOrWhiteSpace(text)) return null;
            try
            {
                return JToken.Parse(text);
            }
            catch (JsonException)
            {
                return new JValue(text.Trim());
            }
        }

        private static string[] ToArray(JToken reply)
        {
            JArray array = reply as JArray;
            if (array == null) return new string[0];
            string[] result = new string[array.Count];
            for (int i = 0; i < array.Count; i++)
            {
                result[i] = array[i].Type == JTokenType.Null ? null : array[i].ToString();
            }
            return result;
        }

        private static string ServerUrl()
        {
            string url = "http://127.0.0.1:8097/";
            string ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DTS.ini");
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
