using System;
using System.IO;
using System.Net;
using System.Text;
using Common.Data;

namespace Common.Helper
{
    /// <summary>
    /// Plain HTTP GET and POST with a time-out, the answer's code and body given back in an
    /// HttpReturnPack.
    /// </summary>
    public class HttpHelper
    {
        /// <summary>
        /// GET url with the query string strParam (no "?"), waiting at most nTimeOut ms.
        /// bLog: the request and its answer go to the log.
        /// </summary>
        public HttpReturnPack Get(string url, string strParam, Encoding encode, int nTimeOut, bool bLog = true)
        {
            string fullUrl = string.IsNullOrEmpty(strParam) ? url : url + "?" + strParam;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(fullUrl);
            request.Method = "GET";
            request.Timeout = nTimeOut;
            request.ReadWriteTimeout = nTimeOut;
            bool isOk = true;
            HttpReturnPack pack = Send(request, encode, ref isOk);
            if (bLog)
            {
                LogFile.LogHit(string.Format("GET {0} -> {1} {2}", fullUrl, (int)pack.retCode, pack.retStatus));
            }
            return pack;
        }

        /// <summary>
        /// POST strData (in encode, as strContentType) to url, waiting at most nTimeOut ms;
        /// isOk tells whether an answer with a success code came.
        /// </summary>
        public HttpReturnPack Post(string url, string strData, Encoding encode, string strContentType, int nTimeOut, ref bool isOk)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.Timeout = nTimeOut;
            request.ReadWriteTimeout = nTimeOut;
            request.ContentType = strContentType;
            try
            {
                byte[] body = encode.GetBytes(strData ?? string.Empty);
                request.ContentLength = body.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }
            }
            catch (WebException ex)
            {
                isOk = false;
                return new HttpReturnPack { retCode = 0, retStatus = ex.Message };
            }
            return Send(request, encode, ref isOk);
        }

        private static HttpReturnPack Send(HttpWebRequest request, Encoding encode, ref bool isOk)
        {
            HttpReturnPack pack = new HttpReturnPack();
            try
            {
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    pack.retCode = response.StatusCode;
                    pack.retStatus = ReadBody(response, encode);
                }
                isOk = true;
            }
            catch (WebException ex)
            {
                isOk = false;
                HttpWebResponse response = ex.Response as HttpWebResponse;
                if (response != null)
                {
                    using (response)
                    {
                        pack.retCode = response.StatusCode;
                        pack.retStatus = ReadBody(response, encode);
                    }
                }
                else
                {
                    pack.retStatus = ex.Message;
                }
            }
            return pack;
        }

        private static string ReadBody(HttpWebResponse response, Encoding encode)
        {
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), encode))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
