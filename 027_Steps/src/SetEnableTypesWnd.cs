/*
 * Lets the user view or edit a list of strings as the lines of a text box: ListTypes fills the
 * box, and a click on OK rebuilds the list from the trimmed, non-blank lines and records whether
 * it differs.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Steps
{
    /// <summary>
    /// Edits a protection entry's enable types, one a line. ListTypes is the list in and out;
    /// IsChanged tells whether OK returned a list that differs from the one given.
    /// </summary>
    public class SetEnableTypesWnd : Form
    {
        private readonly TextBox txtTypes = new TextBox();
        private List<string> _listTypes = new List<string>();

        public SetEnableTypesWnd()
        {
            Text = Common.Resource.Resource.tip;
            ClientSize = new Size(300, 260);
            StartPosition = FormStartPosition.CenterParent;
            txtTypes.Multiline = true;
            txtTypes.ScrollBars = ScrollBars.Vertical;
            txtTypes.Dock = DockStyle.Fill;
            // The button's DialogResult ends the modal dialog with OK, and its Click handler still
            // runs, so the list is rebuilt before the caller reads it.
            Button btnOK = new Button { Text = Common.Resource.Resource.ok, DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            btnOK.Click += (s, e) => OnOK();
            Controls.Add(txtTypes);
            Controls.Add(btnOK);
            AcceptButton = null;
        }

        public bool EnableEdit
        {
            get { return !txtTypes.ReadOnly; }
            set { txtTypes.ReadOnly = !value; }
        }

        public bool IsChanged { get; private set; }

        public List<string> ListTypes
        {
            get { return _listTypes; }
            set
            {
                // A null list becomes an empty one, so the getter never returns null.
                _listTypes = value ?? new List<string>();
                txtTypes.Lines = _listTypes.ToArray();
            }
        }

        private void OnOK()
        {
            // Example: lines " a ", "" and "b" give ["a", "b"].
            List<string> list = txtTypes.Lines.Select(p => p.Trim()).Where(p => p.Length > 0).ToList();
            // Order counts: ["b", "a"] against a given ["a", "b"] is marked as changed.
            IsChanged = !list.SequenceEqual(_listTypes);
            _listTypes = list;
        }
    }
}
