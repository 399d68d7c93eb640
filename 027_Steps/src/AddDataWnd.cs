using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Steps
{
    /// <summary>
    /// The dialog in which the values of a multiple write (one value a line) are edited. ListData
    /// is replaced by the lines shown, empty ones dropped, only when OK is pressed.
    /// </summary>
    public class AddDataWnd : Form
    {
        private readonly TextBox txtData = new TextBox();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();
        private List<string> _listData = new List<string>();
        private bool _enableEdit = true;

        public AddDataWnd()
        {
            Text = Common.Resource.Resource.add;
            ClientSize = new Size(300, 320);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;

            txtData.Multiline = true;
            txtData.ScrollBars = ScrollBars.Vertical;
            txtData.Location = new Point(8, 8);
            txtData.Size = new Size(284, 264);

            btnOK.Text = Common.Resource.Resource.ok;
            btnOK.Location = new Point(136, 284);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Text = Common.Resource.Resource.cancel;
            btnCancel.Location = new Point(216, 284);
            btnCancel.DialogResult = DialogResult.Cancel;

            Controls.Add(txtData);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            AcceptButton = null;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// Opened from a control step's write (its values may name variables); kept for the callers.
        /// </summary>
        public bool IsCtrlStep { get; set; }

        public List<string> ListData
        {
            get { return _listData; }
            set
            {
                _listData = value == null ? new List<string>() : new List<string>(value);
                txtData.Lines = _listData.ToArray();
            }
        }

        public bool EnableEdit
        {
            get { return _enableEdit; }
            set
            {
                _enableEdit = value;
                txtData.ReadOnly = !value;
                btnOK.Enabled = value;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            _listData = txtData.Lines.Select(p => p.Trim()).Where(p => p.Length > 0).ToList();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
