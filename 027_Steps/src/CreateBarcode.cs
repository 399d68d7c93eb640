/*
 * Shows a modal dialog that collects a first barcode and a row range, checks them, and hands them
 * back through its properties. The caller sets EndIndex to its grid's row count, and may set
 * StartIndex, StartBarcode and SysConfig, before showing the dialog. Load uses those values to
 * bound the two row pickers. OK trims the text, validates it through the static Check, writes the
 * accepted values back and closes with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;
using CommonCtrl;
using Resource = Common.Resource;

namespace Steps
{
    /// <summary>
    /// Asks for the first barcode and the rows (StartIndex to EndIndex, counted from 1) that the
    /// barcode grids fill with running barcodes; the callers number the last four characters.
    /// OK is refused for an empty barcode, for one whose length is not the configured barcode length
    /// (SysConfig.sysSet.BarcodeLength, 0 for any length), and for a first row after the last.
    /// </summary>
    public class CreateBarcode : Form
    {
        /// <summary>
        /// The setter accepts null, so both Load and OK test for a missing config before reading
        /// BarcodeLength.
        /// </summary>
        private SysConfigParam _sysConfig = new SysConfigParam();
        public SysConfigParam SysConfig
        {
            get { return _sysConfig; }
            set { _sysConfig = value; }
        }

        /// <summary>
        /// Set by the 9-series step editor, whose grid is filled the same way.
        /// </summary>
        public bool Is9s { get; set; }

        private int _startIndex = 1;
        public int StartIndex
        {
            get { return _startIndex; }
            set { _startIndex = value; }
        }

        /// <summary>
        /// This field is read as the row count when the dialog loads and is overwritten with the
        /// chosen last row on OK.
        /// </summary>
        private int _endIndex = 1;
        public int EndIndex
        {
            get { return _endIndex; }
            set { _endIndex = value; }
        }

        private string _startBarcode = "";
        public string StartBarcode
        {
            get { return _startBarcode; }
            set { _startBarcode = value; }
        }

        public CreateBarcode()
        {
            InitializeComponent();
            Icon = ProgramImage.Icon;
            btnOK.Text = Resource.Resource.ok;
            btnCancel.Text = Resource.Resource.cancel;
        }

        private void CreateBarcode_Load(object sender, EventArgs e)
        {
            // The rows offered are those the caller's grid has.
            int rows = Math.Max(_endIndex, 1);
            // The bounds are set before the values because NumericUpDown rejects a Value outside
            // Minimum..Maximum. For example, with _endIndex 3 and _startIndex 5, the start picker
            // shows 3; with _endIndex 0, both pickers are limited to row 1.
            numericStart.Minimum = 1;
            numericStart.Maximum = rows;
            numericEnd.Minimum = 1;
            numericEnd.Maximum = rows;
            numericStart.Value = Math.Min(Math.Max(_startIndex, 1), rows);
            numericEnd.Value = rows;
            txtStartBarcode.Text = _startBarcode;
            if (_sysConfig != null && _sysConfig.sysSet != null && _sysConfig.sysSet.BarcodeLength > 0)
            {
                // MaxLength only stops longer typing, so a shorter barcode is still caught by
                // Check on OK.
                txtStartBarcode.MaxLength = (int)_sysConfig.sysSet.BarcodeLength;
            }
        }

        /// <summary>
        /// Why the barcode and rows cannot be taken, or null when they can.
        /// </summary>
        public static string Check(string barcode, int startIndex, int endIndex, int barcodeLength)
        {
            if (string.IsNullOrWhiteSpace(barcode))
            {
                return Resource.Resource.inputFormatErr;
            }
            // With barcodeLength 12 and a 10-character barcode, the message is formatted with 12
            // and then 10.
            if (barcodeLength != 0 && barcode.Length != barcodeLength)
            {
                return string.Format(Resource.Resource2.barcodeLengthErr, barcodeLength, barcode.Length);
            }
            // Equal rows pass, which selects a single row.
            if (startIndex > endIndex)
            {
                return Resource.Resource.inputFormatErr;
            }
            return null;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Spaces are trimmed before the length check, so they never count toward the required
            // length.
            string barcode = txtStartBarcode.Text.Trim();
            int barcodeLength = (_sysConfig != null && _sysConfig.sysSet != null) ? (int)_sysConfig.sysSet.BarcodeLength : 0;
            string err = Check(barcode, (int)numericStart.Value, (int)numericEnd.Value, barcodeLength);
            if (err != null)
            {
                MessageBox.Show(err, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Properties change only on an accepted OK, so Cancel leaves the caller's values as
            // they were.
            _startBarcode = barcode;
            _startIndex = (int)numericStart.Value;
            _endIndex = (int)numericEnd.Value;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // btnCancel also carries DialogResult.Cancel, so a modal caller sees Cancel.
            Close();
        }

        private IContainer components = null;
        private Label lblStartBarcode;
        private TextBox txtStartBarcode;
        private Label lblStart;
        private NumericUpDown numericStart;
        private Label lblEnd;
        private NumericUpDown numericEnd;
        private Button btnOK;
        private Button btnCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AcceptButton makes Enter run the same validation as the OK button, and CancelButton
        /// makes Esc cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblStartBarcode = new Label();
            this.txtStartBarcode = new TextBox();
            this.lblStart = new Label();
            this.numericStart = new NumericUpDown();
            this.lblEnd = new Label();
            this.numericEnd = new NumericUpDown();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            ((ISupportInitialize)(this.numericStart)).BeginInit();
            ((ISupportInitialize)(this.numericEnd)).BeginInit();
            this.SuspendLayout();
            // 
            // lblStartBarcode
            // 
            this.lblStartBarcode.AutoSize = true;
            this.lblStartBarcode.Location = new Point(24, 28);
            this.lblStartBarcode.Name = "lblStartBarcode";
            this.lblStartBarcode.Text = "Start barcode";
            // 
            // txtStartBarcode
            // 
            this.txtStartBarcode.Location = new Point(120, 24);
            this.txtStartBarcode.Name = "txtStartBarcode";
            this.txtStartBarcode.Size = new Size(160, 21);
            this.txtStartBarcode.TabIndex = 0;
            // 
            // lblStart
            // 
            this.lblStart.AutoSize = true;
            this.lblStart.Location = new Point(24, 64);
            this.lblStart.Name = "lblStart";
            this.lblStart.Text = "From row";
            // 
            // numericStart
            // 
            this.numericStart.Location = new Point(120, 60);
            this.numericStart.Name = "numericStart";
            this.numericStart.Size = new Size(160, 21);
            this.numericStart.TabIndex = 1;
            // 
            // lblEnd
            // 
            this.lblEnd.AutoSize = true;
            this.lblEnd.Location = new Point(24, 100);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Text = "To row";
            // 
            // numericEnd
            // 
            this.numericEnd.Location = new Point(120, 96);
            this.numericEnd.Name = "numericEnd";
            this.numericEnd.Size = new Size(160, 21);
            this.numericEnd.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(64, 140);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(176, 140);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // CreateBarcode
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(310, 182);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.numericEnd);
            this.Controls.Add(this.lblEnd);
            this.Controls.Add(this.numericStart);
            this.Controls.Add(this.lblStart);
            this.Controls.Add(this.txtStartBarcode);
            this.Controls.Add(this.lblStartBarcode);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateBarcode";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Barcode";
            this.Load += new EventHandler(this.CreateBarcode_Load);
            ((ISupportInitialize)(this.numericStart)).EndInit();
            ((ISupportInitialize)(this.numericEnd)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
