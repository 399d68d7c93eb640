using System;
using System.Collections.Generic;
using Common;

namespace AutoLine
{
    /// <summary>
    /// 邮件提醒：按系统设置中的邮件参数（发件箱、SMTP、收件人列表、主题、标题、内容）发出提醒邮件
    /// </summary>
    public class EmailParameterSet
    {
        private readonly SystemSet.MailInfo _mailInfo;

        public EmailParameterSet(SystemSet.MailInfo mailInfo)
        {
            _mailInfo = mailInfo;
            SendContent = _mailInfo.SendContent;
        }

        /// <summary>
        /// 邮件内容；MailSend 的内容为空时发送它
        /// </summary>
        public string SendContent { get; set; }

        /// <summary>
        /// Sends one notice to every address in the list. An empty theme (subject), title or
        /// content takes the set one (ConsigneeTheme, ConsigneeHand, SendContent); the title heads
        /// the body. A failed send is logged: the callers raise notices from their own error paths.
        /// </summary>
        public void MailSend(string theme, string title, string content)
        {
            string subject = string.IsNullOrEmpty(theme) ? _mailInfo.ConsigneeTheme : theme;
            string hand = string.IsNullOrEmpty(title) ? _mailInfo.ConsigneeHand : title;
            string body = string.IsNullOrEmpty(content) ? SendContent : content;
            if (!string.IsNullOrEmpty(hand))
            {
                body = hand + "\r\n" + body;
            }
            List<string> addresses = _mailInfo.ConsigneeAddresslist ?? new List<string>();
            try
            {
                SendMail.Send(_mailInfo.SendSetSmtp, _mailInfo.SendEmail, _mailInfo.SendPwd, string.Join(";", addresses), subject, body);
            }
            catch (Exception e)
            {
                LogFile.LogErr(string.Format("MailSend:{0}", e.ToString()));
            }
        }
    }
}
