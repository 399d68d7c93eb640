/*
 * Implements the Secs4Net ISecsGemLogger interface and sends every HSMS message and diagnostic
 * line to LogFile. Each entry is wrapped in a resource format string with a fixed HSMS log prefix.
 * Errors go to the error log and debug text to the debug log. Everything else goes through LogHit.
 */
using System;
using Secs4Net;
using Secs4Net.Sml;
using Common;
namespace Steps
{
    public class SecsLogger : ISecsGemLogger
    {
        private string strLog = Common.Resource.Resource.HSMSCommunicationLOGLog;

        public void MessageIn(SecsMessage msg, int systembyte)
        {
            // The system byte prints as eight uppercase hex digits, so 255 becomes "[0x000000FF]",
            // followed by the SML form of the message.
            string info = string.Format("[0x{0}] {1}", systembyte.ToString("X8"), msg.ToSML());
            LogFile.LogHit(string.Format(Common.Resource.Resource2.AcceptInformation,strLog,info));
        }

        public void MessageOut(SecsMessage msg, int systembyte)
        {
            string info = string.Format("[0x{0}] {1}", systembyte.ToString("X8"), msg.ToSML());
            LogFile.LogHit(string.Format(Common.Resource.Resource2.SendMessage, strLog, info));
        }

        public void Info(string msg)
        {
            LogFile.LogHit(string.Format(Common.Resource.Resource2.Tips, strLog, msg ?? string.Empty));
        }

        public void Warning(string msg)
        {
            LogFile.LogHit(string.Format(Common.Resource.Resource2.WarningMessage, strLog, msg ?? string.Empty));
        }

        /// <summary>
        /// The message and the exception are written as two separate error entries. The second
        /// entry appears only when an exception is passed in.
        /// </summary>
        public void Error(string msg, Exception ex = null)
        {
            LogFile.LogErr(string.Format(Common.Resource.Resource2.ErrorMessage, strLog, msg ?? string.Empty));
            if (ex != null) { LogFile.LogErr(string.Format(Common.Resource.Resource2.ErrorMessage, strLog, ex.ToString() ?? string.Empty)); }
        }

        public void Debug(string msg)
        {
            LogFile.LogDebug(string.Format(Common.Resource.Resource2.DebugIformation, strLog,msg ?? string.Empty));
        }

    }
}
