/*
 * Collects a server IP and a remark in a modal dialog. The OK handler trims the IP and rejects it,
 * with a message, when it is empty, malformed or already in ListSvr. Only after all three checks
 * pass does it store SvrIP and Remark and close with OK. The caller sets ListSvr before showing
 * the dialog and reads the two properties after an OK result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Common.Resource;

namespace BTS
{
    /// <summary>
    /// The device tree's "add server" dialog: the IP of a BtsServer to watch and its remark. OK is
    /// taken only for a valid IP that is not in the list yet.
    /// </summary>
    public class AddSvr : Form
    {
        private readonly Label lblIP = new Label();
        private readonly TextBox txtIP = new TextBox();
        private readonly Label lblRemark = new Label();
        private readonly TextBox txtRemark = new TextBox();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        public AddSvr()
        {
            InitializeComponent();
            Icon = ProgramImage.Icon;
        }

        /// <summary>
        /// The servers already watched.
        /// </summary>
        public List<string> ListSvr { get; set; } = new List<string>();

        /// <summary>
        /// The IP entered (set when OK was taken).
        /// </summary>
        public string SvrIP { get; private set; } = string.Empty;

        /// <summary>
        /// The trimmed remark, set together with SvrIP only on OK; after Cancel both stay empty.
        /// </summary>
        public string Remark { get; private set; } = string.Empty;

        private void btnOK_Click(object sender, EventArgs e)
        {
            string ip = txtIP.Text.Trim();
            if (string.IsNullOrEmpty(ip))
            {
                MessageBox.Show(Resource.ipEmpty);
                return;
            }
            if (!ValueValidate.IsIP(ip))
            {
                MessageBox.Show(Resource.ipFormatErr);
                return;
            }
            // A null ListSvr skips the duplicate test. The test is an exact string match on the
            // trimmed text.
            if (ListSvr != null && ListSvr.Contains(ip))
            {
                MessageBox.Show(Resource.ipRepeat);
                return;
            }
            SvrIP = ip;
            Remark = txtRemark.Text.Trim();
            // DialogResult is set before Close so that ShowDialog returns OK to the caller.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            lblIP.AutoSize = true;
            lblIP.Location = new Point(20, 24);
            lblIP.Text = Resource.svrIP;
            txtIP.Location = new Point(110, 20);
            txtIP.Size = new Size(180, 23);
            lblRemark.AutoSize = true;
            lblRemark.Location = new Point(20, 60);
            lblRemark.Text = Resource.remark;
            txtRemark.Location = new Point(110, 56);
            txtRemark.Size = new Size(180, 23);
            btnOK.Location = new Point(110, 100);
            btnOK.Size = new Size(85, 28);
            btnOK.Text = Resource.ok;
            btnOK.Click += btnOK_Click;
            btnCancel.Location = new Point(205, 100);
            btnCancel.Size = new Size(85, 28);
            btnCancel.Text = Resource.cancel;
            btnCancel.Click += btnCancel_Click;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(320, 145);
            Controls.Add(lblIP);
            Controls.Add(txtIP);
            Controls.Add(lblRemark);
            Controls.Add(txtRemark);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = Resource.addSvr;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
