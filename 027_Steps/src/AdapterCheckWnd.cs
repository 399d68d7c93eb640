/*
 * Lets the user pick a check type and a result byte order from two drop-down lists filled from
 * AdapterEnum's default lists. The caller sets CheckInfo after construction, which selects its
 * values in the lists. On OK the chosen texts are mapped back to enum values in a clone, IsChanged
 * is computed against the check the dialog held, and the clone replaces it. Cancel leaves
 * CheckInfo and IsChanged as they were.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common;

namespace Steps
{
    /// <summary>
    /// The dialog in which a custom message's check (check type and the byte order of its result)
    /// is chosen. CheckInfo is replaced only when OK is pressed; IsChanged tells whether anything
    /// differs from the check it was opened with.
    /// </summary>
    public class AdapterCheckWnd : Form
    {
        private readonly ComboBox comboBoxCheckType = new ComboBox();
        private readonly ComboBox comboBoxEndianType = new ComboBox();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();
        private CheckInfo _checkInfo = new CheckInfo();
        private bool _enableEdit = true;

        /// <summary>
        /// bWriteMsg: opened from a write message (true) or from an LED or temperature-follow
        /// message (false); the check is chosen the same way for both.
        /// </summary>
        public AdapterCheckWnd(bool bWriteMsg)
        {
            IsWriteMsg = bWriteMsg;
            Text = Common.Resource.Resource.CrcType;
            ClientSize = new Size(300, 110);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;

            comboBoxCheckType.DropDownStyle = ComboBoxStyle.DropDownList;
            // Items are AdapterEnum's display texts, so both selecting and reading back go through
            // text; btnOK_Click maps the text back with GetCheckTypes and GetEndianTypes.
            foreach (AdapterEnum.CheckTypes t in AdapterEnum.DefaultCheckTypes)
                comboBoxCheckType.Items.Add(AdapterEnum.Text(t));
            comboBoxEndianType.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (AdapterEnum.EndianTypes t in AdapterEnum.DefaultEndianTypes)
                comboBoxEndianType.Items.Add(AdapterEnum.Text(t));

            int y = 10;
            // Stacks the two lists 30 pixels apart, check type at y 10 and byte order at y 40,
            // above the buttons at y 75.
            foreach (Control c in new Control[] { comboBoxCheckType, comboBoxEndianType })
            {
                c.Location = new Point(10, y);
                c.Size = new Size(280, 22);
                Controls.Add(c);
                y += 30;
            }

            btnOK.Text = Common.Resource.Resource.ok;
            btnOK.Location = new Point(130, 75);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Text = Common.Resource.Resource.cancel;
            btnCancel.Location = new Point(210, 75);
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            CancelButton = btnCancel;
        }

        public bool IsWriteMsg { get; private set; }

        public bool IsChanged { get; private set; }

        public CheckInfo CheckInfo
        {
            get { return _checkInfo; }
            set
            {
                // A null value becomes a fresh CheckInfo, so OK always has a check to clone and
                // compare against. Setting Text on a DropDownList combo selects the item with that
                // text.
                _checkInfo = value ?? new CheckInfo();
                comboBoxCheckType.Text = AdapterEnum.Text(_checkInfo.CheckType);
                comboBoxEndianType.Text = AdapterEnum.Text(_checkInfo.EndianType);
            }
        }

        public bool EnableEdit
        {
            get { return _enableEdit; }
            set
            {
                _enableEdit = value;
                // OK is disabled too, so in view-only mode the dialog can only close through
                // Cancel and never replaces CheckInfo.
                foreach (Control c in new Control[] { comboBoxCheckType, comboBoxEndianType, btnOK })
                    c.Enabled = value;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Works on a clone, so the check passed in is never modified; the caller gets the new
            // values only through CheckInfo.
            CheckInfo info = _checkInfo.Clone();
            info.CheckType = AdapterEnum.GetCheckTypes(comboBoxCheckType.Text);
            info.EndianType = AdapterEnum.GetEndianTypes(comboBoxEndianType.Text);
            // Only the two edited fields are compared; everything else in the clone is carried
            // over unchanged.
            IsChanged = info.CheckType != _checkInfo.CheckType || info.EndianType != _checkInfo.EndianType;
            _checkInfo = info;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
