using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A log (protection, alarm, record ...) code a device reports: its level, the protection
    /// reason it stands for, and its text per language with places ({0}, {1} ...) for the values
    /// the device sends with it.
    /// </summary>
    public class DevLogItem
    {
        /// <summary>
        /// How grave a log is; a higher level is graver (the callers keep those at or above a
        /// level). LevelAll and LevelError are the filter settings "all" and "errors".
        /// </summary>
        public enum LogLeaver
        {
            invalid = -1,
            LevelAll = 0,
            Rec = 1,
            Info = 2,
            info = Info,
            PrioTip = 3,
            Warn = 4,
            waring = Warn,
            PrioWarning = Warn,
            Alarm = 5,
            Error = 6,
            err = Error,
            PrioError = Error,
            LevelError = 7,
            Fatal = 8,
            All = LevelAll,
            TestData = Rec,
            pass = Info,
            warning = Warn,
            UnknowLog = Rec,
            Tip = PrioTip,
            Warning = Warn,
        }

        /// <summary>
        /// What a protection log tells about the channel.
        /// </summary>
        public enum PrtReason
        {
            None = 0,
            qualified = 1,
            StepBlock = 2,
            CHL_NPC = 3,
            NegativePrtRecover = 4,
        }

        public uint LogCode { get; set; }

        public LogLeaver LogLeaverr { get; set; } = LogLeaver.invalid;

        public PrtReason PrtReasonn { get; set; } = PrtReason.None;

        /// <summary>
        /// The text of the log per language.
        /// </summary>
        public Dictionary<SysConfigParam.Language_Tpye, string> DicText { get; set; } = new Dictionary<SysConfigParam.Language_Tpye, string>();

        /// <summary>
        /// The log's text in Chinese, the language the code tables are written in.
        /// </summary>
        public string LogDescribe
        {
            get { return Text(SysConfigParam.Language_Tpye.Chinese_Pingti); }
        }

        /// <summary>
        /// The text in a language (in Chinese when it has none in that language; the code in
        /// hexadecimal when it has no text at all).
        /// </summary>
        public string Text(SysConfigParam.Language_Tpye language)
        {
            string text;
            if (DicText.TryGetValue(language, out text) || DicText.TryGetValue(SysConfigParam.Language_Tpye.Chinese_Pingti, out text))
            {
                return text;
            }
            return string.Format("0x{0:X}", LogCode);
        }

        /// <summary>
        /// The text of a log with the values the device sent with it put into its places; a
        /// text whose places do not fit the values is given as it stands.
        /// </summary>
        public string Text(uint code, SysConfigParam.Language_Tpye language, params object[] values)
        {
            string text = Text(language);
            if (null == values || values.Length == 0)
            {
                return text;
            }
            try
            {
                return string.Format(text, values);
            }
            catch (FormatException)
            {
                return text;
            }
        }

        public string LogLeaverStr()
        {
            return LogLeaverr.ToString();
        }

        /// <summary>
        /// The log's text in simplified Chinese, traditional Chinese and English.
        /// </summary>
        public string PrtCh
        {
            get { return Text(SysConfigParam.Language_Tpye.Chinese_Pingti); }
            set { DicText[SysConfigParam.Language_Tpye.Chinese_Pingti] = value; }
        }

        public string PrtChTW
        {
            get { return Text(SysConfigParam.Language_Tpye.Chinese_Fanti); }
            set { DicText[SysConfigParam.Language_Tpye.Chinese_Fanti] = value; }
        }

        public string PrtEn
        {
            get { return Text(SysConfigParam.Language_Tpye.English); }
            set { DicText[SysConfigParam.Language_Tpye.English] = value; }
        }

        /// <summary>
        /// The fire alarm level of the code (0: none).
        /// </summary>
        public int FireRating { get; set; }

        /// <summary>
        /// The codes the auto lines report the log under: the LY 3PT line's abnormality number,
        /// the N2 line's web number and the WX line's error code (blank: the line does not report
        /// it).
        /// </summary>
        public string LY3PTAbnormalNo { get; set; } = "";

        public string N2WebRENRIRANumber { get; set; } = "";

        public string WXErrorCode { get; set; } = "";

        /// <summary>
        /// The protection code the WX line's dispatch system knows the log by.
        /// </summary>
        public string WXPrtCode { get; set; } = "";
    }
}
