/*
 * Base model for one log entry, with static helpers that turn grades and source types into their
 * display text and back, and that rejoin split message fields.
 */
using System;
using Common;
using AutoLine;

namespace BTS.MiniCell352.LineAllLog
{
    public class LineAllLog
    {
        private DateTime _dateTime = DateTime.MinValue;
        public DateTime dateTime { get => _dateTime; set => _dateTime = value; }
        /// <summary>
        /// Undefined is what unrecognised grade text parses to, and it has no display text.
        /// </summary>
        public enum GradeType
        {
            Undefined = 0,
            Tip = 1,
            Error,
            Warning,
        }
        public GradeType LogGrade { get; set; }
        private string _event = string.Empty;
        public string strEvent { get => _event; set => _event = value; }
        private string _chl = string.Empty;
        public string strChl { get => _chl; set => _chl = value; }

        public enum Ltype
        {
            DevLog = 0,
            ServerLog=1,
            AutoLineLog=2,
            MesLog = 3,
            DPLLog = 4,
        }
        public Ltype LogType { get; set; }

        /// <summary>
        /// Returns an empty string for Undefined or any value not listed.
        /// </summary>
        public static string GradeTypeToText(GradeType t)
        {
            string strRet = string.Empty;
            switch (t)
            {
                case GradeType.Tip:
                    strRet = "提示";
                    break;
                case GradeType.Error:
                    strRet = "错误";
                    break;
                case GradeType.Warning:
                    strRet = "警告";
                    break;
                default: break;
            }
            return strRet;
        }
        /// <summary>
        /// Needs an exact match with the texts GradeTypeToText returns, so the three named grades
        /// round-trip; any other text, including null, gives Undefined.
        /// </summary>
        public static GradeType TextToGradeType(string str)
        {
            GradeType type = GradeType.Undefined;
            switch (str)
            {
                case "提示":
                    type = GradeType.Tip;
                    break;
                case "错误":
                    type = GradeType.Error;
                    break;
                case "警告":
                    type = GradeType.Warning;
                    break;
                default: break;
            }
            return type;
        }

        /// <summary>
        /// Returns an empty string for values outside the five listed types.
        /// </summary>
        public static string LtypeToText(Ltype t)
        {
            string strRet = string.Empty;
            switch (t)
            {
                case Ltype.DevLog:
                    strRet = "设备日志";
                    break;
                case Ltype.ServerLog:
                    strRet = "服务器日志";
                    break;
                case Ltype.AutoLineLog:
                    strRet = "自动产线日志";
                    break;
                case Ltype.MesLog:

                    strRet = "MES日志";
                    break;
                case Ltype.DPLLog:
                    strRet = "DPL日志";
                    break;

                default: break;
            }
            return strRet;
        }

        private string _TrayNo = string.Empty;
        public string strTrayNo { get => _TrayNo; set => _TrayNo = value; }
        private string _barcode = string.Empty;
        public string strBarCode { get => _barcode; set => _barcode = value; }

        /// <summary>
        /// Joins the fields from iStart on, each followed by a space: a, b, c joined from index 1
        /// gives b and c each with a trailing space, and an iStart at or past the end gives an
        /// empty string.
        /// </summary>
        public static string MergeString(int iStart, string[] strMsg)
        {
            string strRet = "";
            for (int i = iStart; i < strMsg.Length; i++)
            {
                strRet += strMsg[i] + " ";
            }
            return strRet;
        }

        /// <summary>
        /// Lists every source type in declaration order; each instance gets its own array.
        /// </summary>
        public Ltype[] LtypeAll = new Ltype[] { Ltype.DevLog,Ltype.ServerLog,Ltype.AutoLineLog,Ltype.MesLog,Ltype.DPLLog};
    }
}
