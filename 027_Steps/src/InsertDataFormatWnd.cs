/*
 * Edits an InsertDataFormat through two drop-downs, two text boxes and a checkbox stacked in one
 * column. Setting InsertFormat fills the controls. OK builds a format from Clone, the control
 * values and any content type the caller set, then lets that format validate itself. Only when
 * validation passes does OK replace InsertFormat and set IsChanged, by comparing the XML of the
 * old and new formats. EnableEdit switches all inputs and OK together.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common;

namespace Steps
{
    /// <summary>
    /// The dialog in which the format a value is written in (data type, byte order, ASCII widths)
    /// is chosen. InsertFormat is replaced only when OK is pressed; IsChanged tells whether
    /// anything differs from the format it was opened with.
    /// </summary>
    public class InsertDataFormatWnd : Form
    {
        private readonly ComboBox comboBoxDataType = new ComboBox();
        private readonly ComboBox comboBoxEndianType = new ComboBox();
        private readonly TextBox txtIntegerLen = new TextBox();
        private readonly TextBox txtDecimalLen = new TextBox();
        private readonly CheckBox checkBoxContain = new CheckBox();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();
        private InsertDataFormat _insertFormat = new InsertDataFormat();
        private bool _enableEdit = true;

        public InsertDataFormatWnd()
        {
            Text = Common.Resource.Resource.DataInsertFormat;
            ClientSize = new Size(300, 210);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;

            comboBoxDataType.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (AdapterEnum.DataTypes t in AdapterEnum.DefaultDataTypes)
                comboBoxDataType.Items.Add(AdapterEnum.Text(t));
            comboBoxEndianType.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (AdapterEnum.EndianTypes t in AdapterEnum.DefaultEndianTypes)
                comboBoxEndianType.Items.Add(AdapterEnum.Text(t));
            checkBoxContain.Text = "-";

            // The controls are placed 30 pixels apart starting at y = 10, so the five land at 10,
            // 40, 70, 100 and 130, above the buttons at 175.
            int y = 10;
            foreach (Control c in new Control[] { comboBoxDataType, comboBoxEndianType, txtIntegerLen, txtDecimalLen, checkBoxContain })
            {
                c.Location = new Point(10, y);
                c.Size = new Size(280, 22);
                Controls.Add(c);
                y += 30;
            }

            btnOK.Text = Common.Resource.Resource.ok;
            btnOK.Location = new Point(130, 175);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Text = Common.Resource.Resource.cancel;
            btnCancel.Location = new Point(210, 175);
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            CancelButton = btnCancel;
        }

        /// <summary>
        /// Stays false until an OK succeeds.
        /// </summary>
        public bool IsChanged { get; private set; }

        public InsertDataFormat InsertFormat
        {
            get { return _insertFormat; }
            set
            {
                // A null value is replaced by a new format, so the controls and btnOK_Click always
                // have one to read.
                _insertFormat = value ?? new InsertDataFormat();
                // On a drop-down list, setting Text selects the item with that text, so the enum's
                // display text must be one of the listed entries.
                comboBoxDataType.Text = AdapterEnum.Text(_insertFormat.DataType);
                comboBoxEndianType.Text = AdapterEnum.Text(_insertFormat.EndianType);
                txtIntegerLen.Text = _insertFormat.IntegerLen;
                txtDecimalLen.Text = _insertFormat.DecimalLen;
                checkBoxContain.Checked = _insertFormat.IsContainNegativeSign;
            }
        }

        public bool EnableEdit
        {
            get { return _enableEdit; }
            set
            {
                _enableEdit = value;
                foreach (Control c in new Control[] { comboBoxDataType, comboBoxEndianType, txtIntegerLen, txtDecimalLen, checkBoxContain, btnOK })
                    c.Enabled = value;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Changes go onto the clone, and _insertFormat is replaced only after validation
            // passes.
            InsertDataFormat format = _insertFormat.Clone();
            format.DataType = AdapterEnum.GetDataTypes(comboBoxDataType.Text);
            format.EndianType = AdapterEnum.GetEndianTypes(comboBoxEndianType.Text);
            format.IntegerLen = txtIntegerLen.Text.Trim();
            format.DecimalLen = txtDecimalLen.Text.Trim();
            format.IsContainNegativeSign = checkBoxContain.Checked;
            // The content type is overwritten only when the caller set DataContentType. Otherwise
            // the clone keeps the content type it already has.
            if (_dataContentType.HasValue)
                format.DataContentType = _dataContentType.Value;
            string strError;
            if (!format.CheckDataType(out strError))
            {
                // The error text from CheckDataType is shown and the dialog stays open.
                MessageBox.Show(strError);
                return;
            }
            // Both formats are written under the same element name and the strings compared, so
            // pressing OK without changing anything gives false. This must run before
            // _insertFormat is replaced, because it needs the old format.
            IsChanged = !StepXml.ToElement("f", format).ToString().Equals(StepXml.ToElement("f", _insertFormat).ToString());
            _insertFormat = format;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Null until the caller sets DataContentType.
        /// </summary>
        private AdapterEnum.DataContentTypes? _dataContentType;

        /// <summary>
        /// The content type of the message the value goes into; the format taken on OK carries it.
        /// </summary>
        public AdapterEnum.DataContentTypes DataContentType
        {
            // Until the caller sets a content type, the getter returns the content type of the
            // current format.
            get { return _dataContentType ?? _insertFormat.DataContentType; }
            set { _dataContentType = value; }
        }
    }
}
