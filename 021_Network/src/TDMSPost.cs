/*
 * Sends one channel's status record to an HTTP endpoint as a JSON POST body. UploadPost takes the
 * channel's three identifiers and the caller's status, time, log code and detail strings and
 * places them in a ChlInfo object. It serializes that object with Json.NET, logs the resulting
 * text, and passes it to HttpHelper.Post with the caller's URL, encoding, content type and
 * timeout. Post's HttpReturnPack is returned to the caller unchanged.
 */
using Common;
using Common.Data;
using Common.Helper;
using System;
using System.Text;
using Newtonsoft.Json;//调用第三方公共DLL



namespace Network
{
    [Serializable]
    public class TDMSPost
    {
        public static HttpReturnPack UploadPost(Channel chl, string StrStatus, string StrDataTime, string StrLogCode, string Strdetail,string StrUrl, Encoding encode, int TimeOut,string strContentType)
        {
            HttpHelper post_webrequest = new HttpHelper();           
            bool post_isok = true;

            // The three numeric channel identifiers are converted with ToString, so every field in
            // the JSON body is a string. Json.NET names each key after its public property: DevID,
            // UnitID, ChlID, Status, DataTime, LogCode and detail. Renaming a property here
            // therefore changes the body that the endpoint receives.
            string post_data = JsonConvert.SerializeObject(new ChlInfo(chl.DevID.ToString(),chl.UnitID.ToString(),chl.ChlID.ToString(), StrStatus, StrDataTime, StrLogCode, Strdetail));
            LogFile.LogHit(post_data);//记录下发送的报文
            return post_webrequest.Post(StrUrl, post_data, encode, strContentType, TimeOut, ref post_isok);          //发送Post请求
        }

        [Serializable]
        public class ChlInfo
        {
            private string _DevID;
            public string DevID
            {
                get { return _DevID; }
                set { _DevID = value; }
            }
            private string _UnitID;
            public string UnitID
            {
                get { return _UnitID; }
                set { _UnitID = value; }
            }
            private string _ChlID;
            public string ChlID
            {
                get { return _ChlID; }
                set { _ChlID = value; }
            }
            private string _Status;
            public string Status
            {
                get { return _Status; }
                set { _Status = value; }
            }
            private string _DataTime;
            public string DataTime
            {
                get { return _DataTime; }
                set { _DataTime = value; }
            }
            private string _LogCode;
            public string LogCode
            {
                get { return _LogCode; }
                set { _LogCode = value; }
            }
            private string _detail;
            public string detail
            {
                get { return _detail; }
                set { _detail = value; }
            }

            /// <summary>
            /// The constructor's argument order must match the call in UploadPost, because all
            /// seven parameters are strings. Swapping two of them would still compile and would
            /// silently put values under the wrong JSON keys.
            /// </summary>
            public ChlInfo(string StrDevID,string StrUnitID, string StrChlID,  string StrStatus, string StrDataTime, string StrLogCode, string Strdetail)
            {
                DevID = StrDevID;
                UnitID = StrUnitID;
                ChlID = StrChlID;
                Status = StrStatus;
                DataTime = StrDataTime;
                LogCode = StrLogCode;
                detail = Strdetail;
            }
        }
    }
}
