using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Interface.AirPressure
{
    /// <summary>
    /// Picks the devices (resources) the micro positive pressure check shows: every device of
    /// dicDevRes is listed with a tick box, those in SetcteList ticked; OK gives the ticked ones
    /// back in SetcteList, in dicDevRes order.
    /// </summary>
    public class SelectResWnd : Form
    {
        private CheckedListBox clbRes;
        private Button btnOK;
        private Button btnCancel;
        private readonly List<int> _listDevID = new List<int>();

        /// <summary>
        /// Device number -> resource name of every device that may be picked.
        /// </summary>
        public Dictionary<int, string> dicDevRes { get; set; }

        /// <summary>
        /// The picked device numbers: those ticked when the window opens, and after OK those
        /// ticked when it closed.
        /// </summary>
        public List<int> SetcteList { get; set; } = new List<int>();

        /// <summary>
        /// Gives a device's name; without it the name in dicDevRes is shown.
        /// </summary>
        public Func<int, string> funcGetDevResName = null;

        public SelectResWnd()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            clbRes = new CheckedListBox();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();
            clbRes.CheckOnClick = true;
            clbRes.Location = new System.Drawing.Point(12, 12);
            clbRes.Size = new System.Drawing.Size(260, 280);
            clbRes.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            btnOK.Text = "OK";
            btnOK.Location = new System.Drawing.Point(116, 302);
            btnOK.Size = new System.Drawing.Size(75, 25);
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.Click += btnOK_Click;
            btnCancel.Text = "Cancel";
            btnCancel.Location = new System.Drawing.Point(197, 302);
            btnCancel.Size = new System.Drawing.Size(75, 25);
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            ClientSize = new System.Drawing.Size(284, 339);
            Controls.Add(clbRes);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            StartPosition = FormStartPosition.CenterParent;
            Text = "SelectRes";
            Load += SelectResWnd_Load;
            ResumeLayout(false);
        }

        private void SelectResWnd_Load(object sender, EventArgs e)
        {
            clbRes.Items.Clear();
            _listDevID.Clear();
            if (dicDevRes == null)
            {
                return;
            }
            foreach (KeyValuePair<int, string> kv in dicDevRes)
            {
                string name = funcGetDevResName != null ? funcGetDevResName(kv.Key) : kv.Value;
                _listDevID.Add(kv.Key);
                clbRes.Items.Add(name, SetcteList != null && SetcteList.Contains(kv.Key));
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            List<int> list = new List<int>();
            for (int i = 0; i < _listDevID.Count; i++)
            {
                if (clbRes.GetItemChecked(i))
                {
                    list.Add(_listDevID[i]);
                }
            }
            SetcteList = list;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
