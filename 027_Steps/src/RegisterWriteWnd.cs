/*
 * A borderless panel for one register's write settings. RefreshData copies a RegisterView's
 * WriteInfo into the four fields, the user edits them, and GetData copies them back trimmed.
 * _isLoading stops fills done by code, hex reformatting included, from raising ValueChanged, so
 * listeners hear only about user edits.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common;

namespace Steps
{
    /// <summary>
    /// The write panel of the SMBus register editor: how a written register is written (a number
    /// of times or over and over), how often, the interval and the bytes (hex). RefreshData fills
    /// it from a register row and GetData stores it back; ValueChanged tells of each edit.
    /// </summary>
    public class RegisterWriteWnd : Form
    {
        private ComboBox comboBoxWriteType;
        private TextBox txtWriteNum;
        private TextBox txtInterval;
        private TextBox txtContent;
        private bool _isLoading;
        private bool _enableEdit = true;

        /// <summary>
        /// Raised when the user changes a field.
        /// </summary>
        public event EventHandler ValueChanged;

        public bool EnableEdit
        {
            get { return _enableEdit; }
            set
            {
                _enableEdit = value;
                // ComboBox has no ReadOnly, so the write type is disabled instead, while the text
                // boxes stay enabled and selectable.
                comboBoxWriteType.Enabled = value;
                txtWriteNum.ReadOnly = !value;
                txtInterval.ReadOnly = !value;
                txtContent.ReadOnly = !value;
            }
        }

        public RegisterWriteWnd()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Items are added in WriteType order, so a combo index equals the WriteType it stands for.
        /// AddRow makes every control 160 wide, so txtContent is widened to 360 after its row is
        /// added.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBoxWriteType = new ComboBox();
            this.txtWriteNum = new TextBox();
            this.txtInterval = new TextBox();
            this.txtContent = new TextBox();
            this.SuspendLayout();
            this.comboBoxWriteType.Name = "comboBoxWriteType";
            this.txtWriteNum.Name = "txtWriteNum";
            this.txtInterval.Name = "txtInterval";
            this.txtContent.Name = "txtContent";
            this.comboBoxWriteType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxWriteType.Items.Add(RegisterView.WriteTypeText(0));
            this.comboBoxWriteType.Items.Add(RegisterView.WriteTypeText(1));
            this.comboBoxWriteType.SelectedIndex = 0;
            AddRow(0, Common.Resource.Resource.MultipleWrite + "/" + Common.Resource.Resource.CyclicWrite, this.comboBoxWriteType);
            AddRow(1, "N", this.txtWriteNum);
            AddRow(2, Common.Resource.Resource.Interval + "(ms)", this.txtInterval);
            AddRow(3, "Hex", this.txtContent);
            this.txtContent.Width = 360;
            this.comboBoxWriteType.SelectedIndexChanged += new EventHandler(this.OnValueChanged);
            this.txtWriteNum.TextChanged += new EventHandler(this.OnValueChanged);
            this.txtInterval.TextChanged += new EventHandler(this.OnValueChanged);
            this.txtContent.TextChanged += new EventHandler(this.txtContent_TextChanged);
            this.FormBorderStyle = FormBorderStyle.None;
            this.ClientSize = new Size(520, 140);
            this.ResumeLayout(false);
        }

        private void AddRow(int nRow, string strLabel, Control control)
        {
            Label label = new Label();
            label.Text = strLabel;
            label.AutoSize = true;
            // Rows are 30 apart: row 3 puts its label at y 100 and its control at y 96, four
            // pixels above the label.
            label.Location = new Point(8, 10 + nRow * 30);
            control.Location = new Point(150, 6 + nRow * 30);
            control.Width = 160;
            this.Controls.Add(label);
            this.Controls.Add(control);
        }

        private void OnValueChanged(object sender, EventArgs e)
        {
            if (_isLoading)
            {
                return;
            }
            ValueChanged?.Invoke(sender, e);
        }

        /// <summary>
        /// Keeps the bytes as hex pairs while they are typed.
        /// </summary>
        private void txtContent_TextChanged(object sender, EventArgs e)
        {
            if (_isLoading)
            {
                return;
            }
            string strText = DBCMessage.GetHexEmptyHexStr(txtContent.Text);
            if (strText != txtContent.Text)
            {
                // Writing Text raises TextChanged again, and the flag stops that nested call from
                // reformatting a second time or raising a second ValueChanged. The caret is then
                // put at the end so typing goes on after the reformatted text.
                _isLoading = true;
                txtContent.Text = strText;
                txtContent.SelectionStart = strText.Length;
                _isLoading = false;
            }
            // Raised once per user edit, whether or not the text was reformatted.
            ValueChanged?.Invoke(sender, e);
        }

        /// <summary>
        /// Shows how the register row is written.
        /// </summary>
        public void RefreshData(RegisterView regView)
        {
            _isLoading = true;
            try
            {
                // Any WriteType other than 1 shows as the first item: a stored 2 shows as index 0,
                // and GetData would then store 0.
                comboBoxWriteType.SelectedIndex = regView.WriteInfo.WriteType == 1 ? 1 : 0;
                txtWriteNum.Text = regView.WriteInfo.WriteNum;
                txtInterval.Text = regView.WriteInfo.Interval;
                txtContent.Text = regView.WriteInfo.Content;
            }
            finally
            {
                // finally clears the flag even if WriteInfo or one of its fields throws, so later
                // user edits are still reported.
                _isLoading = false;
            }
        }

        /// <summary>
        /// Stores the panel's fields into the register row.
        /// </summary>
        public void GetData(RegisterView regView)
        {
            regView.WriteInfo.WriteType = comboBoxWriteType.SelectedIndex == 1 ? 1 : 0;
            regView.WriteInfo.WriteNum = txtWriteNum.Text.Trim();
            regView.WriteInfo.Interval = txtInterval.Text.Trim();
            regView.WriteInfo.Content = txtContent.Text.Trim();
        }
    }
}
