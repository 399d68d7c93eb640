/*
 * Edits the mail, float-range, reminder-interval and location settings held in a SysConfigParam.
 * Load copies sysSet values into the text boxes and spreads ConsigneeAddresslist over a three-row,
 * two-column grid. OK first asks for the password unless the client-debug switch is on, then
 * writes every field back and flattens the grid into the list again. The location map is kept in a
 * field, swapped by the MiniCellDS dialog and stored on OK. Callers must set SysConfig, and
 * CurrClient when not debugging, before showing the form, because Load and OK dereference both.
 */
using BTS.MiniCell352;
using Common;
using CommonCtrl;
using Network;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BTS.MenuBarView
{
    public partial class SetMailWnd : Form
    {
        #region 变量
        /// <summary>
        /// The caller usually replaces this default through SysConfig. Because sysSet is edited in
        /// place, the caller's object sees the changes after OK.
        /// </summary>
        private SysConfigParam _sysConfig = new SysConfigParam();
        public SysConfigParam SysConfig
        {
            set { _sysConfig = value; }
            get { return _sysConfig; }
        }
        // 当前连接的客户端
        public Client CurrClient { set; get; }
        /// <summary>
        /// Load overwrites this from sysSet, so a value given through the DictDSDev2Location setter
        /// before the form loads is discarded.
        /// </summary>
        private Dictionary<int, string> _dictDSDev2Location;
        public Dictionary<int, string> DictDSDev2Location
        {
            set { _dictDSDev2Location = value; }
            get { return _dictDSDev2Location; }
        }
        #endregion

        #region 窗口事件
        public SetMailWnd()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the resource strings replace the designer texts.
            RefreshLanguage();
        }

        //多语言
        private void RefreshLanguage()
        {
            this.groupBoxMail.Text = Common.Resource.Resource.mailinformation;
            this.lblSenderAddress.Text = Common.Resource.Resource.senderaddress;
            this.lblReceiverAddress.Text = Common.Resource.Resource.receiveraddress;
            this.lblSendEmPassword.Text = Common.Resource.Resource.senderpassword;
            this.lblRecipientName.Text = Common.Resource.Resource.recipientname;
            this.lblEmailSubject.Text = Common.Resource.Resource.emailsubject;
            this.lblMailTitle.Text = Common.Resource.Resource.mailtitle;
            this.lblOutboxSmtp.Text = Common.Resource.Resource.outboxsmtp;
            this.lblSendContent.Text = Common.Resource.Resource.sendmail;
            this.groupTemperatureFloat.Text = Common.Resource.Resource.floatingsetting;
            this.lblTemperatureFloat.Text = Common.Resource.Resource.temperaturevalue;
            this.lblHumidityFloat.Text = Common.Resource.Resource.humidityvalue;
            this.btnOK.Text = Common.Resource.Resource.ok;
            this.btnCancel.Text = Common.Resource.Resource.cancel;

            this.groupTestRemind.Text = Common.Resource.Resource.testComReminder;
            this.lbltimeinterval.Text = Common.Resource.Resource.timeInterval;
            this.labelhours.Text = Common.Resource.Resource.hour;
            this.address1.HeaderText = Common.Resource.Resource.addressBar;
            this.address2.HeaderText = Common.Resource.Resource.addressBar;
            this.lblSenderName.Text = Common.Resource.Resource.MailSenderName;
            this.Text = Common.Resource.Resource.mailset;
            this.Icon = Common.ProgramImage.Icon;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!Common.TestSimuIni.IsBTSClientDebug())
            {
                // The user must re-enter the password and hold the MailSet right. Any result but
                // OK returns before a single SysConfig field is written.
                UserLogin userLogin = new UserLogin(CurrClient, Common.StrChg.ByteToStr(CurrClient.UserInfo.User, true), UserLogin.type.CheckPwd, _sysConfig);
                userLogin.PopedomTypeList.Add(UserManager.type.MailSet);
                if (userLogin.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }

            SysConfig.sysSet.Mailinfo.SendEmail = this.txtSenderAddress.Text;
            SysConfig.sysSet.Mailinfo.SendPwd = this.txtSendEmPassword.Text;
            SysConfig.sysSet.Mailinfo.ConsigneeName = this.txtRecipientName.Text;
            SysConfig.sysSet.Mailinfo.ConsigneeTheme = this.txtEmailSubject.Text;
            SysConfig.sysSet.Mailinfo.ConsigneeHand = this.txtMailTitle.Text;
            SysConfig.sysSet.Mailinfo.SendSetSmtp = this.txtOutboxSmtp.Text;
            SysConfig.sysSet.Mailinfo.SendContent = this.txtSendContent.Text;
            SysConfig.sysSet.Mailinfo.SenderName = this.txtSenderName.Text;

            SysConfig.sysSet.TempeStr = this.txtTemperatureFloat.Text;
            SysConfig.sysSet.HumiStr = this.txtHumidityFloat.Text;
            SysConfig.sysSet.TimeInterval = this.txttimeinterval.Text;

            // Rebuilds the list from the grid, two entries per row in address1, address2 order,
            // with "" for a null cell. Three rows always give six entries at indices 2i and 2i+1,
            // the layout Load reads. For example, "a@b" in the second column of row 1 lands at
            // index 3.
            SysConfig.sysSet.Mailinfo.ConsigneeAddresslist.Clear();
            foreach (DataGridViewRow item in dataViewReceiverAddress.Rows)
            {
                if (item.Cells[this.address1.Name].Value != null)
                {
                    SysConfig.sysSet.Mailinfo.ConsigneeAddresslist.Add(item.Cells[this.address1.Name].Value.ToString());
                }
                else
                {
                    SysConfig.sysSet.Mailinfo.ConsigneeAddresslist.Add("");
                }

                if (item.Cells[this.address2.Name].Value != null)
                {
                    SysConfig.sysSet.Mailinfo.ConsigneeAddresslist.Add(item.Cells[this.address2.Name].Value.ToString());
                }
                else
                {
                    SysConfig.sysSet.Mailinfo.ConsigneeAddresslist.Add("");
                }
            }

            // Stored even when the location dialog was never confirmed; it can then be null if
            // sysSet held null.
            SysConfig.sysSet.DictDSDev2Location = _dictDSDev2Location;

            // The result is assigned after Close, so the caller of ShowDialog gets OK.
            this.Close();
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without copying any box or grid value into SysConfig; only btnOK_Click writes
            // them.
            this.Close();
            this.DialogResult = DialogResult.OK;
        }

        private void SetMailWnd_Load(object sender, EventArgs e)
        {
            this.txtSenderAddress.Text = SysConfig.sysSet.Mailinfo.SendEmail;
            this.txtSendEmPassword.Text = SysConfig.sysSet.Mailinfo.SendPwd;
            this.txtRecipientName.Text = SysConfig.sysSet.Mailinfo.ConsigneeName;
            this.txtEmailSubject.Text = SysConfig.sysSet.Mailinfo.ConsigneeTheme;
            this.txtMailTitle.Text = SysConfig.sysSet.Mailinfo.ConsigneeHand;
            this.txtOutboxSmtp.Text = SysConfig.sysSet.Mailinfo.SendSetSmtp;
            this.txtSendContent.Text = SysConfig.sysSet.Mailinfo.SendContent;
            this.txtSenderName.Text = SysConfig.sysSet.Mailinfo.SenderName;

            this.txtTemperatureFloat.Text = SysConfig.sysSet.TempeStr;
            this.txtHumidityFloat.Text = SysConfig.sysSet.HumiStr;
            this.txttimeinterval.Text = SysConfig.sysSet.TimeInterval;

            // A null list is replaced by an empty one so the Count checks below can run; this also
            // makes the null test inside the loop always true.
            if (SysConfig.sysSet.Mailinfo.ConsigneeAddresslist == null)
            {
                SysConfig.sysSet.Mailinfo.ConsigneeAddresslist = new List<string>();
            }

            // 表格初始化
            for (int i = 0; i < 3; i++)
            {
                // Each of the three passes appends a row and fills it from list[2i] and
                // list[2i+1], using "" where the list is too short. With three entries, row 0 gets
                // both, row 1 gets list[2] and "", and row 2 gets two blanks. Users cannot add
                // rows, so the grid stays at three.
                dataViewReceiverAddress.Rows.Add();
                DataGridViewRow item = dataViewReceiverAddress.Rows[dataViewReceiverAddress.RowCount - 1];
                if (SysConfig.sysSet.Mailinfo.ConsigneeAddresslist != null)
                {
                    if (SysConfig.sysSet.Mailinfo.ConsigneeAddresslist.Count > 2 * i)
                    {
                        item.Cells[this.address1.Name].Value = SysConfig.sysSet.Mailinfo.ConsigneeAddresslist[2 * i];
                    }
                    else
                    {
                        item.Cells[this.address1.Name].Value = "";
                    }

                    if (SysConfig.sysSet.Mailinfo.ConsigneeAddresslist.Count > 2 * i + 1)
                    {
                        item.Cells[this.address2.Name].Value = SysConfig.sysSet.Mailinfo.ConsigneeAddresslist[2 * i + 1];
                    }
                    else
                    {
                        item.Cells[this.address2.Name].Value = "";
                    }
                }
            }

            // Keeps a reference to the stored map; btnLocSetting_Click and btnOK_Click work from
            // this field.
            _dictDSDev2Location = SysConfig.sysSet.DictDSDev2Location;
        }
        #endregion

        private void toolTip1_Popup(object sender, PopupEventArgs e)
        {

        }

        private void btnLocSetting_Click(object sender, EventArgs e)
        {
            // A null map is swapped for an empty one before it is handed to MiniCellDS. The field
            // is replaced by the dialog's map only when that dialog returns OK.
            Dictionary<int, string> dictLoc = _dictDSDev2Location;
            if (dictLoc == null)
            {
                dictLoc = new Dictionary<int, string>();
            }

            MiniCellDS minicellDS = new MiniCellDS(dictLoc);
            minicellDS.StartPosition = FormStartPosition.CenterParent;
            if (minicellDS.ShowDialog() == DialogResult.OK)
            {
                _dictDSDev2Location = minicellDS.DictDSDev2Location;
            }
        }
    }
}
