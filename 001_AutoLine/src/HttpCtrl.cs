/*
 * Thin wrapper over HttpHelper's Post and Get that fixes UTF-8 encoding and a configurable content
 * type and sends to the DestIPAddr string. Each call records the returned HTTP status in
 * LastErrCode and succeeds only on 200 OK, passing pack.retStatus back through retStr. Failures
 * and exceptions are logged and return false. The FTS calls leave retStr untouched on failure,
 * while GetFromMES writes the error text into it.
 */
using System;
using System.Net;
using System.Text;
using Common;
using Common.Data;
using Common.Helper;

namespace AutoLine
{
    public class HttpCtrl : HttpHelper
    {
        private int _timeOut;
        private string _destIP;
        private HttpStatusCode lastErr;
        private string _contentType = "application/json;charset=UTF-8";
        private Encoding coding = Encoding.UTF8;

        /// <summary>
        /// Values below 1, including the unset 0, read back as 20000.
        /// </summary>
        public int TimeOut
        {
            get
            {
                if (_timeOut < 1)
                {
                    return 20000;
                }
                return _timeOut;
            }
            set
            {
                _timeOut = value;
            }
        }

        public string DestIPAddr
        {
            get { return _destIP; }
            set { _destIP = value; }
        }

        public string ContentStr
        {
            get { return _contentType; }
            set { _contentType = value; }
        }

        public HttpStatusCode LastErrCode
        {
            get { return lastErr; }
        }

        public bool PostToFTS(string str, ref string retStr)
        {
            try
            {
                bool postFlag = true;
                HttpReturnPack pack = base.Post(_destIP, str, coding, _contentType, _timeOut, ref postFlag);
                // Updated only when the helper returns; after an exception the previous code
                // remains.
                lastErr = pack.retCode;
                if (pack.retCode != HttpStatusCode.OK)
                {
                    Common.LogFile.LogErr(string.Format("post 返回错误: {0}, 详细信息: {1}", pack.retCode, pack.retStatus));
                    return false;
                }
                retStr = pack.retStatus;
                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("post 返回异常: {0}", ex.Message));
                return false;
            }
        }

        public bool GetFromFTS(string str, ref string retStr)
        {
            try
            {
                // Get takes no content type, only the destination, the string, the encoding and
                // the timeout.
                HttpReturnPack pack = base.Get(_destIP, str, coding, _timeOut);
                lastErr = pack.retCode;
                if (pack.retCode != HttpStatusCode.OK)
                {
                    Common.LogFile.LogErr(string.Format("get 返回错误: {0}, 详细信息: {1}", pack.retCode, pack.retStatus));
                    return false;
                }
                retStr = pack.retStatus;
                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("get 返回异常: {0}", ex.Message));
                return false;
            }
        }

        public bool GetFromMES(string str, ref string retStr)
        {
            try
            {
                HttpReturnPack pack = base.Get(_destIP, str, coding, _timeOut);
                lastErr = pack.retCode;
                if (pack.retCode != HttpStatusCode.OK)
                {
                    // Unlike the FTS calls, the error text is returned to the caller as well as
                    // logged.
                    retStr = string.Format("get 返回错误: {0}, 详细信息: {1}", pack.retCode, pack.retStatus);
                    Common.LogFile.LogErr(retStr);
                    return false;
                }
                retStr = pack.retStatus;
                return true;
            }
            catch (Exception ex)
            {
                retStr = string.Format("get 返回异常: {0}", ex.Message);
                Common.LogFile.LogErr(retStr);
                return false;
            }
        }
    }
}
