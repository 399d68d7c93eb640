/*
 * Holds request lookup data and small data shapes for the FTS interface. FTSReqInfo builds a list
 * of numbered 3PT requests and a map from service number to default service name in its
 * constructor, and GetInstance lazily keeps one shared instance. GetReqName searches that list by
 * number and sub-number. FTSErrLoc turns location error codes into display text, and the remaining
 * classes carry location and status values.
 */
using System;
using System.ServiceModel;
using System.Collections.Generic;
using System.Collections.Concurrent;
using Common;

namespace AutoLine
{
    /// <summary>
    /// FTS 3PT请求处理
    /// </summary>
    public class Req3PT
    {
        public int  reqNo { get; set; }
        public string reqSubNo { get; set; }
        public string requestName { get; set; }
        /// <summary>
        /// Joins both parts with a dot: reqNo 5 and sub 1.3-1 give 5.1.3-1.
        /// </summary>
        public string GetMergedReqNo() { return reqNo.ToString() + "." + reqSubNo.ToString(); }

        public Req3PT(int no, string sub, string name)
        { reqNo = no;  reqSubNo = sub; requestName = name;}
    }

    public class FTSReqInfo
    {
        /// <summary>
        /// Created on the first GetInstance call; the constructor is public, so other instances can
        /// also exist.
        /// </summary>
        private static FTSReqInfo objInstance;
        public List<Req3PT> m_l3PTRequestList = new List<Req3PT>();
        public Dictionary<int, string> m_dDefaultSerNameList = new Dictionary<int, string>();    //默认服务命名列表

        public FTSReqInfo()
        {
            Init3PTReqList();
            InitDefSerName();
        }
        public static FTSReqInfo GetInstance()
        {
            if (objInstance == null)
            {
                objInstance = new FTSReqInfo();
            }
            return objInstance;
        }
        /// <summary>
        /// Appends without clearing, so calling it again adds the four entries a second time;
        /// GetReqName would still return the first match.
        /// </summary>
        public void Init3PTReqList()
        {
            this.m_l3PTRequestList.Add(new Req3PT(3, "1.1", "库位托盘信息查询（按库位查询）"));
            this.m_l3PTRequestList.Add(new Req3PT(3, "1.2", "库位托盘信息查询（按排查询）"));
            this.m_l3PTRequestList.Add(new Req3PT(5, "1.1-1", "查询托盘工序配方 -按库位"));
            this.m_l3PTRequestList.Add(new Req3PT(5, "1.3-1", "生产数据上报 -按库位"));
        }
        private void InitDefSerName()
        {
            // Cleared first, so a repeat call rebuilds the map instead of throwing on a duplicate
            // key; number 4 has no default name.
            m_dDefaultSerNameList.Clear();
            m_dDefaultSerNameList.Add(1, "task");
            m_dDefaultSerNameList.Add(2, "material");
            m_dDefaultSerNameList.Add(3, "inventory");
            m_dDefaultSerNameList.Add(5, "process");
            m_dDefaultSerNameList.Add(6, "tooling");
            m_dDefaultSerNameList.Add(7, "fireAlarm");
            m_dDefaultSerNameList.Add(8, "issue");
            m_dDefaultSerNameList.Add(20, "extend");
        }

        /// <summary>
        /// Linear search that matches the number and the exact sub-number string; no match gives an
        /// empty string, for example (3, 1.3).
        /// </summary>
        public string GetReqName(int no, string subNo)
        {
            foreach (Req3PT item in m_l3PTRequestList)
                if ((item.reqNo == no) && ( item.reqSubNo == subNo)) return item.requestName;

            return ("");
        }
    }

    public class FTSErrLoc
    {
        public static string FtsErrText(eFTSLocatError eLoc)
        {
            string text = "";
            // Codes without a case here return an empty string.
            switch (eLoc)
            {
                case eFTSLocatError.eTrayErr:
                    text = "托盘号不匹配";
                    break;
                case eFTSLocatError.eDiffEmptyTray:
                    text = "是否空托与查询结果不匹配";
                    break;
                case eFTSLocatError.eDiffProcessType:
                    text = "工序不匹配";
                    break;
                case eFTSLocatError.eBedNotOpen:
                    text = "BTS空闲状态压床未处于张开状态";
                    break;
                case eFTSLocatError.eFiredoorNotClose:
                    text = "BTS空闲状态防火门未处于关闭状态";
                    break;
            }
            return text;
        }
    }

    [Serializable]
    public class FTSLocationInfo
    {
        public string row { get; set; }
        public int column { get; set; }
        public int layer { get; set; }
    }

    [Serializable]
    public class FTSLocationList
    {
        public FTSLocationInfo locLeft;
        public FTSLocationInfo locRight;
    }

    public class FTSRet
    {
        public int statusCode { get; set; }
        public string statusMessage { get; set; }

        /// <summary>
        /// Status defaults to -1 with an empty message until it is set.
        /// </summary>
        public FTSRet()
        {
            statusCode = -1;
            statusMessage = "";
        }
    }
}
