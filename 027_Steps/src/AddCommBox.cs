/*
 * Lets the user enter a device IP, validates it, then probes that address over UDP and accepts the
 * dialog only when a reply names a matching device. InitUdpComm runs from the constructor: it
 * opens the search port, hooks udpComm_ReceiveEvent and replaces commBoxEdit with a fresh object.
 * The receive handler fills that object's IP, MAC and Name, and btnOK_Click polls Name after each
 * send. The caller should assign ListCommBoxIp before OK so duplicates are caught, and reads
 * commBoxEdit after a DialogResult of OK. Closing the form stops reception.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using Common;
using CommonCtrl;

namespace Steps
{
    public class AddCommBox : Form
    {
        /// <summary>
        /// Created once per form in InitUdpComm and shared by the send loop in btnOK_Click and the
        /// receive handler.
        /// </summary>
        private UdpComm udpComm = null;
        /// <summary>
        /// IPs already in use; an entered IP that equals any entry by exact string match is
        /// rejected.
        /// </summary>
        private List<string> _listCommBoxIp = new List<string>();
        private CommBoxParam _commBoxEdit = null;

        public CommBoxParam commBoxEdit
        {
            get { return _commBoxEdit; }
            set { _commBoxEdit = value; }
        }
        public List<string> ListCommBoxIp
        {
            set { _listCommBoxIp = value; }
        }
        public AddCommBox()
        {
            InitializeComponent();
            Icon = Common.ProgramImage.Icon;
            RefreshLanguage();
            InitUdpComm();
        }

        /// <summary>
        /// Stops the receiver whenever the form closes, whichever button closed it; errors here are
        /// only logged.
        /// </summary>
        private void AddCommBox_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (udpComm != null)
                {
                    udpComm.StopReceive();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        public void InitUdpComm()
        {
            if (udpComm == null)
            {
                udpComm = new UdpComm(CommBoxParam.SEARCH_PORT);
            }
            udpComm.ReceiveEvent += new Action<string, string>(udpComm_ReceiveEvent);
            // Each call replaces commBoxEdit, so any object assigned through the property before
            // this runs is discarded.
            this._commBoxEdit = new CommBoxParam(CommBoxParam.BoxType.NG);
        }

        private void RefreshLanguage()
        {
            Text = Common.Resource.Resource.@add;
            btnOK.Text = Common.Resource.Resource.ok;
            btnCancel.Text = Common.Resource.Resource.cancel;
        }

        /// <summary>
        /// Accepts only a reply that has no '='-separated prefix and exactly four comma fields,
        /// taken in order as IP, MAC and name; the fourth field is ignored. For "a,b,c,d", str1 is
        /// ["a,b,c,d"] and str2 has 4 items, so BoxIP=a, BoxMac=b, Name=c. A reply "k=a,b,c,d"
        /// gives str1 two items and is skipped.
        /// </summary>
        private void udpComm_ReceiveEvent(string strData, string strIp)
        {
            try
            {
                LogFile.LogHit(string.Format("接收数据为:{0}, IP:{1}, ", strData, strIp));
                List<string> str1 = strData.Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                if (str1 == null || str1.Count <= 0)
                {
                    return;
                }
                // An empty char array makes TrimEnd strip trailing white space.
                List<string> str2 = str1.Last().TrimEnd(new char[] { }).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                if (str2 == null || str2.Count == 0)
                {
                    return;
                }

                if (str1.Count == 1 && str2.Count == 4)
                {
                    _commBoxEdit.BoxIP = str2[0];
                    _commBoxEdit.BoxMac = str2[1];
                    _commBoxEdit.Name = str2[2];
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Validation runs in the order empty, format, duplicate, and each failure shows its
        /// message and keeps the dialog open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(txtCommBoxIP.Text))
                {
                    MessageBox.Show(Common.Resource.Resource.ipEmpty);
                    return;
                }
                if (!ValueValidate.IsIP(txtCommBoxIP.Text))
                {
                    MessageBox.Show(Common.Resource.Resource.ipFormatErr);
                    return;
                }
                if (_listCommBoxIp.Contains(txtCommBoxIP.Text))
                {
                    MessageBox.Show(Common.Resource.Resource.ipRepeat);
                    return;
                }
                udpComm.SetIPEndPoint(txtCommBoxIP.Text);

                // Clearing Name lets the loop tell a fresh reply from an earlier one.
                _commBoxEdit.Name = string.Empty;
                // Sends the search keyword up to 20 times and sleeps 100 ms after each send that
                // has no name yet, so the click handler waits at most about 2 s before giving up.
                for (int i = 0; i < 20; i++)
                {
                    udpComm.Send(CommBoxParam.SEARCH_KEYWORDS);
                    LogFile.LogHit(CommBoxParam.SEARCH_KEYWORDS);

                    if (string.IsNullOrWhiteSpace(_commBoxEdit.Name))
                    {
                        Thread.Sleep(100);
                        continue;
                    }
                    break;
                }
                // A reply whose name lacks the expected model string fails the same way as no
                // reply; the message shows the entered IP and whatever name arrived.
                if (commBoxEdit == null || string.IsNullOrWhiteSpace(_commBoxEdit.Name) || !commBoxEdit.Name.Contains("CANET200"))
                {
                    MessageBox.Show(string.Format(Common.Resource.Resource2.SearchCommBoxFail, txtCommBoxIP.Text, _commBoxEdit.Name)
                        , Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and the dialog stays open without a result.
                LogFile.LogErr(ex.ToString());
                return;
            }
            Close();
            DialogResult = DialogResult.OK;
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
            DialogResult = DialogResult.Cancel;
        }

        private IContainer components = null;
        private Button btnCancel;
        private Button btnOK;
        private Label lblCommBoxIP;
        private LimitTextBox txtCommBoxIP;
        private ImageList imageList1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AddCommBox));
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.lblCommBoxIP = new Label();
            this.txtCommBoxIP = new LimitTextBox();
            this.imageList1 = new ImageList(this.components);
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = AccessibleRole.PushButton;
            this.btnCancel.Location = new Point(205, 83);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = AccessibleRole.PushButton;
            this.btnOK.Location = new Point(78, 83);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // lblCommBoxIP
            // 
            this.lblCommBoxIP.AutoSize = true;
            this.lblCommBoxIP.ForeColor = Color.FromArgb(25, 65, 112);
            this.lblCommBoxIP.Location = new Point(82, 38);
            this.lblCommBoxIP.Name = "lblCommBoxIP";
            this.lblCommBoxIP.Size = new Size(29, 12);
            this.lblCommBoxIP.TabIndex = 5;
            this.lblCommBoxIP.Text = "IP：";
            // 
            // txtCommBoxIP
            // 
            this.txtCommBoxIP.BackColor = Color.FromArgb(254, 240, 158);
            this.txtCommBoxIP.BorderStyle = BorderStyle.FixedSingle;
            this.txtCommBoxIP.Font = new Font("微软雅黑", 9F);
            this.txtCommBoxIP.ForeColor = Color.FromArgb(36, 47, 68);
            this.txtCommBoxIP.Location = new Point(128, 34);
            this.txtCommBoxIP.Name = "txtCommBoxIP";
            this.txtCommBoxIP.Size = new Size(152, 23);
            this.txtCommBoxIP.TabIndex = 11;
            this.txtCommBoxIP.TextEncode = (Encoding)resources.GetObject("txtCommBoxIP.TextEncode");
            this.txtCommBoxIP.TextInputType = LimitTextBox.InputType.IP;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new Size(16, 16);
            this.imageList1.TransparentColor = Color.Transparent;
            // 
            // AddCommBox
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(364, 131);
            this.Controls.Add(this.txtCommBoxIP);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblCommBoxIP);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddCommBox";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "AddCommBox";
            this.FormClosed += new FormClosedEventHandler(this.AddCommBox_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
