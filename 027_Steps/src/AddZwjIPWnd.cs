/*
 * Edits a list of IPs as the lines of a multiline text box. Setting ListZwjIp shows its entries
 * one per line. OK trims every line, drops blank ones, sets IsChanged by an ordered comparison
 * with the list held, and replaces that list. Cancel leaves both untouched.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Steps
{
    /// <summary>
    /// The dialog in which the devices (their IPs) an LED item shows are typed, one IP a line.
    /// ListZwjIp is replaced only when OK is pressed; IsChanged tells whether the list differs
    /// from the one it was opened with.
    /// </summary>
    public class AddZwjIPWnd : Form
    {
        private readonly TextBox txtIp = new TextBox();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();
        private List<string> _listZwjIp = new List<string>();
        private bool _enableEdit = true;

        public AddZwjIPWnd()
        {
            Text = Common.Resource.Resource.ZwjIpList;
            ClientSize = new Size(260, 280);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;

            txtIp.Multiline = true;
            txtIp.ScrollBars = ScrollBars.Vertical;
            txtIp.Location = new Point(10, 10);
            txtIp.Size = new Size(240, 225);
            Controls.Add(txtIp);

            btnOK.Text = Common.Resource.Resource.ok;
            btnOK.Location = new Point(90, 245);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Text = Common.Resource.Resource.cancel;
            btnCancel.Location = new Point(175, 245);
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            CancelButton = btnCancel;
        }

        public bool IsChanged { get; private set; }

        public List<string> ListZwjIp
        {
            get { return _listZwjIp; }
            set
            {
                // Null becomes an empty list, so OK always has a list to compare with.
                _listZwjIp = value ?? new List<string>();
                txtIp.Lines = _listZwjIp.ToArray();
            }
        }

        public bool EnableEdit
        {
            get { return _enableEdit; }
            set
            {
                _enableEdit = value;
                // With the text read-only and OK disabled, view-only mode can only be left through
                // Cancel.
                txtIp.ReadOnly = !value;
                btnOK.Enabled = value;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Lines " a ", "" and "b" give ["a", "b"]. Duplicates are kept, and the entries are
            // not checked for IP form.
            List<string> list = txtIp.Lines.Select(p => p.Trim()).Where(p => p.Length > 0).ToList();
            // SequenceEqual compares in order, so reordering the same IPs counts as a change,
            // while added spaces or blank lines do not.
            IsChanged = !list.SequenceEqual(_listZwjIp);
            _listZwjIp = list;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
