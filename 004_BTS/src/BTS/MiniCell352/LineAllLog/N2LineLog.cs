/*
 * Turns one line of a text log into an entry, checking each field against a FilterCondition as
 * soon as it is read. A line splits on >>> into a bracketed time, a grade, an optional tray field,
 * a device-layer pair, an optional channel and barcode field, and event text. A line without this
 * shape is continuation text appended to lastLog. A null return with bNewLog true means a new
 * entry was read but filtered out.
 */
using System;
using System.Linq;
using Common;
using System.Windows.Forms;

namespace BTS.MiniCell352.LineAllLog
{
    class N2LineLog : LineAllLog
    {
        private string _resources = string.Empty;
        public string strResources { get => _resources; set => _resources = value; }
        private string _layerNo = string.Empty;
        public string strLayerNo { get => _layerNo; set => _layerNo = value; }


        public AutoLine.AutoLine _autoLine { get; set; }

        public static N2LineLog Parse(string strMsg, N2LineLog lastLog, AutoLine.AutoLine autoLine, FilterCondition cnd, out bool bNewLog)
        {
            try
            {
                // StringSplitOptions.None keeps empty fields so positions stay fixed; fewer than
                // four parts cannot hold time, grade, resource and event.
                string[] strValue = strMsg.Split(new string[] { ">>>" }, StringSplitOptions.None);
                if (strValue.Length < 4)
                {
                    bNewLog = false;
                    if (null == lastLog)
                    {
                        return null;
                    }
                    // Returns null even after appending, since the text now belongs to lastLog.
                    lastLog.strEvent += "\r\n" + strMsg;
                    return null;
                }
                if (strValue[0].Substring(0, 1) != "[" || strValue[0].Substring(strValue[0].Length - 1) != "]")
                {
                    bNewLog = false;
                    if (null == lastLog)
                    {
                        return null;
                    }
                    lastLog.strEvent += "\r\n" + strMsg;
                    return null;
                }

                bNewLog = true;

                N2LineLog logRet = new N2LineLog();
                logRet._autoLine = autoLine;
                // Stays 0 when the entry ends before its layer or channel field is read.
                logRet.strChl = "0";
                logRet.strLayerNo = "0";


                logRet.dateTime = GetTime(strValue[0]);
                // A time that fails to parse comes back as MinValue, which falls outside any
                // StartTime later than the default.
                if (logRet.dateTime < cnd.StartTime || logRet.dateTime > cnd.EndTime)
                {
                    return null;
                }
                logRet.LogGrade = LineAllLog.TextToGradeType(strValue[1]);
                if (!cnd.Grade.Contains(logRet.LogGrade))
                {
                    return null;
                }

                int st = 2;
                // A tray field such as [Tray]T01[Tray] splits into an empty part, T01 and another
                // empty part; any other count drops the entry.
                if (strValue[st].IndexOf("[Tray]") == 0)
                {
                    string[] strTray = strValue[st].Split(new string[] { "[Tray]" }, StringSplitOptions.None);
                    if (strTray.Length != 3)
                    {
                        return null;
                    }
                    logRet.strTrayNo = strTray[1];
                    if (!string.IsNullOrWhiteSpace(cnd.TrayNo) && !string.IsNullOrWhiteSpace(logRet.strTrayNo) && logRet.strTrayNo != cnd.TrayNo)
                    {
                        return null;
                    }
                    st += 1;
                }

                // Expects a device ID and layer such as 12-3. A field without exactly one dash
                // ends the parse, and the rest of the line becomes event text unless the field
                // begins with the literal checked below, in which case the entry is dropped.
                string[] strRsCh = strValue[st].Split(new char[] { '-' });
                if (strRsCh.Length != 2)
                {
                    if (strValue[st].IndexOf("夹具") == 0)
                    {
                        return null;
                    }
                    logRet.strEvent = LineAllLog.MergeString(st,strValue);
                    return logRet;
                }

                int DevId = 0;
                if (!int.TryParse(strRsCh[0], out DevId))
                {
                    return null;
                }
                string strRs = string.Empty;
                // Falls back to the device ID in parentheses, such as (12), when no line is given
                // or the lookup fails, so the Resource filter compares against that text.
                if (null == autoLine || !autoLine.GetResource_AB_DevIdToDevID(DevId, ref strRs))
                {
                    strRs = string.Format("({0})", DevId);
                }
                if (!string.IsNullOrWhiteSpace(cnd.Resource) && !string.IsNullOrWhiteSpace(strRs) && strRs != cnd.Resource)
                {
                    return null;
                }
                logRet.strResources = strRs;

                logRet.strLayerNo = strRsCh[1];
                if (!string.IsNullOrWhiteSpace(logRet.strLayerNo) && !string.IsNullOrWhiteSpace(cnd.LayerNo) && logRet.strLayerNo != cnd.LayerNo)
                {
                    return null;
                }
                st += 1;

                // A field such as [chlNumbel]5[chlNumbel][Barcode]X[Barcode] splits on each marker
                // into three parts, giving channel 5 and barcode X.
                if (strValue[st].IndexOf("[chlNumbel]") == 0)
                {
                    string[] strChl = strValue[st].Split(new string[] { "[chlNumbel]" }, StringSplitOptions.None);
                    if (strChl.Length != 3)
                    {
                        return null;
                    }
                    logRet.strChl = strChl[1];
                    if (!string.IsNullOrWhiteSpace(logRet.strChl) && !string.IsNullOrWhiteSpace(cnd.ChlID) && logRet.strChl != cnd.ChlID)
                    {
                        return null;
                    }
                    string[] strBarcode = strValue[st].Split(new string[] { "[Barcode]" }, StringSplitOptions.None);
                    if (strBarcode.Length != 3)
                    {
                        return null;
                    }
                    logRet.strBarCode = strBarcode[1];
                    if (!string.IsNullOrWhiteSpace(logRet.strBarCode) && !string.IsNullOrWhiteSpace(cnd.Barcode) && logRet.strBarCode != cnd.Barcode)
                    {
                        return null;
                    }
                    st += 1;
                }

                logRet.strEvent = LineAllLog.MergeString(st,strValue);

                return logRet;
            }
            catch (Exception err)
            {
                LogFile.LogErr(string.Format("日志保存数据异常：{0}", err.Message));
                // Reports a new entry so that the failed line is not appended to the previous one.
                bNewLog = true;
                return null;
            }
        }


        /// <summary>
        /// Strips the first and last characters, which are the brackets, and parses the rest with
        /// DateTime.TryParse; bad text or a string shorter than two characters gives MinValue.
        /// </summary>
        private static DateTime GetTime(string strTime)
        {
            string strdt = string.Empty;
            try
            {
                strdt = strTime.Substring(1, strTime.Length - 2);
                DateTime time;
                if (!DateTime.TryParse(strdt, out time))
                {
                    LogFile.LogErr(string.Format("不是正确的日期格式类型;当前时间字符串为：{0}", strdt));
                    return DateTime.MinValue;
                }
                return time;
            }
            catch (Exception err)
            {
                LogFile.LogErr(string.Format("获取时间异常：{0};当前时间字符串为：{1}", err.Message, strdt));
                return DateTime.MinValue;
            }

        }
    }
}
