using System;
using System.Net;
using System.Net.Mail;

namespace Common
{
    /// <summary>
    /// Sends a notice e-mail through the SMTP server the settings give.
    /// </summary>
    public static class SendMail
    {
        /// <summary>
        /// Sends subject and body from sendFrom (logging in with its password) to sendTo (several
        /// addresses split by ';' or ','), with the attached files; a failure is thrown to the caller.
        /// </summary>
        public static void Send(string smtpSvr, string sendFrom, string pwd, string sendTo, string subject, string body, string[] attachedFiles = null)
        {
            using (MailMessage msg = new MailMessage())
            {
                msg.From = new MailAddress(sendFrom);
                foreach (string to in sendTo.Split(new char[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    msg.To.Add(to.Trim());
                }
                msg.Subject = subject;
                msg.Body = body;
                if (attachedFiles != null)
                {
                    foreach (string file in attachedFiles)
                    {
                        msg.Attachments.Add(new Attachment(file));
                    }
                }
                using (SmtpClient client = new SmtpClient(smtpSvr))
                {
                    client.Credentials = new NetworkCredential(sendFrom, pwd);
                    client.Send(msg);
                }
            }
        }
    }
}
