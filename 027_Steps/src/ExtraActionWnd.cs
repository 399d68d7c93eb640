using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Common;

namespace Steps
{
    /// <summary>
    /// The dialog in which the extra actions of a message are chosen: the write elements offered
    /// are ticked in the order they are to be sent after it. ListAction is replaced only when OK
    /// is pressed.
    /// </summary>
    public class ExtraActionWnd : Form
    {
        private readonly CheckedListBox listBoxAction = new CheckedListBox();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();
        private readonly List<AdapterWriteElement> _listElement;
        private List<AdapterWriteElement> _listAction;
        private bool _enableEdit = true;

        /// <summary>
        /// Offers the given write elements; those named in listAction (same PLC, layer and name)
        /// start ticked.
        /// </summary>
        public ExtraActionWnd(List<AdapterWriteElement> listElement, List<AdapterWriteElement> listAction)
        {
            _listElement = listElement ?? new List<AdapterWriteElement>();
            _listAction = listAction ?? new List<AdapterWriteElement>();

            Text = Common.Resource.Resource.ExtraOperation;
            ClientSize = new Size(320, 300);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;

            listBoxAction.Location = new Point(10, 10);
            listBoxAction.Size = new Size(300, 245);
            listBoxAction.CheckOnClick = true;
            foreach (AdapterWriteElement item in _listElement)
            {
                bool bChecked = _listAction.Exists(p => p.PlcIndex == item.PlcIndex && p.LevelIndex == item.LevelIndex && p.Name == item.Name);
                listBoxAction.Items.Add(item, bChecked);
            }
            Controls.Add(listBoxAction);

            btnOK.Text = Common.Resource.Resource.ok;
            btnOK.Location = new Point(150, 265);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Text = Common.Resource.Resource.cancel;
            btnCancel.Location = new Point(235, 265);
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            CancelButton = btnCancel;
        }

        /// <summary>
        /// Offers the write elements the given PLCs send as they are (no values filled in); a
        /// PLC's position in the list is its index.
        /// </summary>
        public ExtraActionWnd(List<AdapterPlc> listPlc, List<AdapterWriteElement> listAction)
            : this(GetElements(listPlc), listAction)
        {
        }

        private static List<AdapterWriteElement> GetElements(List<AdapterPlc> listPlc)
        {
            List<AdapterWriteElement> list = new List<AdapterWriteElement>();
            if (listPlc == null)
            {
                return list;
            }
            AdapterInfo info = new AdapterInfo();
            info.ListPlc = listPlc;
            for (int i = 0; i < listPlc.Count; i++)
            {
                list.AddRange(info.GetListWriteElement(i, true));
            }
            return list;
        }

        public List<AdapterWriteElement> ListAction
        {
            get { return _listAction; }
        }

        public bool EnableEdit
        {
            get { return _enableEdit; }
            set
            {
                _enableEdit = value;
                listBoxAction.Enabled = value;
                btnOK.Enabled = value;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            List<AdapterWriteElement> list = new List<AdapterWriteElement>();
            foreach (object item in listBoxAction.CheckedItems)
            {
                list.Add(((AdapterWriteElement)item).Clone());
            }
            _listAction = list;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
