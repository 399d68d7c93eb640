using System;
using System.Collections.Generic;

namespace Common
{
    public partial class SystemSet
    {
        /// <summary>
        /// The mail the client sends reports by (SetMailWnd): the sender's account and server,
        /// the recipient, subject, heading and text, and the recipients' addresses (two a row of
        /// the address table).
        /// </summary>
        [Serializable]
        public class MailInfo
        {
            public string SendEmail { get; set; } = string.Empty;

            public string SendPwd { get; set; } = string.Empty;

            public string SenderName { get; set; } = string.Empty;

            public string SendSetSmtp { get; set; } = string.Empty;

            public string ConsigneeName { get; set; } = string.Empty;

            public string ConsigneeTheme { get; set; } = string.Empty;

            public string ConsigneeHand { get; set; } = string.Empty;

            public string SendContent { get; set; } = string.Empty;

            public List<string> ConsigneeAddresslist { get; set; } = new List<string>();
        }

        [IniConventionalAttributes]
        public MailInfo Mailinfo { get; set; } = new MailInfo();

        /// <summary>
        /// The checks of the pop-up test window.
        /// </summary>
        [IniConventionalAttributes]
        public PopupParam PopUp { get; set; } = new PopupParam();
    }
}
