/*
 * The caller sets the type, count, units and segments and then shows the dialog; SetSlopeItems
 * keeps field-by-field copies of the segments. Load copies these values into the combo box, the
 * count box and the grid, then applies EnableEdit. OK re-reads every control and refuses bad input
 * with a message, leaving the dialog open. Only when every row passes does it replace the type,
 * count and segment list, which the caller then reads through SlopeType, SlopeCount and
 * GetSlopeItems. Cancel leaves all three as they were.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Common;
using CommonCtrl;
using Resource = Common.Resource;

namespace Steps
{
    /// <summary>
    /// Edits a slope (ramp) step as the step list holds it: its type (a current or a voltage ramp, as
    /// SlopeStep's texts), how many times it repeats, and its segments (start and end value in the
    /// type's unit, the segment time as "hh:mm:ss" or seconds). OK is refused for a count that is not
    /// a whole number of 1 or more, for no segment, and for a segment value or time that is not a
    /// number. In view-only mode (EnableEdit false) nothing can be changed or returned.
    /// </summary>
    public class SlopeWnd : Form
    {
        private bool _enableEdit = true;
        public bool EnableEdit
        {
            get { return _enableEdit; }
            set { _enableEdit = value; }
        }

        public string VoltUnit { get; set; } = "V";

        public string CurrUnit { get; set; } = "A";

        private string _slopeType = SlopeStep.Text(SlopeStep.type.current);
        public string SlopeType
        {
            get { return _slopeType; }
            set { _slopeType = value; }
        }

        /// <summary>
        /// Held as text; it is checked as a whole number only when OK is pressed.
        /// </summary>
        private string _slopeCount = "1";
        public string SlopeCount
        {
            get { return _slopeCount; }
            set { _slopeCount = value; }
        }

        private List<SlopeDisplayItem> _listSlope = new List<SlopeDisplayItem>();

        public SlopeWnd()
        {
            InitializeComponent();
            Icon = ProgramImage.Icon;
            Text = Resource.Resource.slopeType;
            lblType.Text = Resource.Resource.slopeType;
            lblCount.Text = Resource.Resource.slopeCount;
            btnOK.Text = Resource.Resource.ok;
            btnCancel.Text = Resource.Resource.cancel;
        }

        /// <summary>
        /// A null argument leaves an empty list; otherwise each segment is copied, so the dialog
        /// holds none of the caller's item objects.
        /// </summary>
        public void SetSlopeItems(List<SlopeDisplayItem> items)
        {
            _listSlope = new List<SlopeDisplayItem>();
            if (items == null)
            {
                return;
            }
            foreach (SlopeDisplayItem item in items)
            {
                _listSlope.Add(new SlopeDisplayItem { _start = item._start, _end = item._end, _time = item._time });
            }
        }

        /// <summary>
        /// Returns the held list itself, not a copy: after OK the newly parsed segments, otherwise
        /// the copies made by SetSlopeItems.
        /// </summary>
        public List<SlopeDisplayItem> GetSlopeItems()
        {
            return _listSlope;
        }

        /// <summary>
        /// The unit of a slope type's values: current ramps in the current unit, others in volts.
        /// </summary>
        private string ValueUnit(string slopeType)
        {
            // Exact text match; any other text, including an unknown type added at load, gets
            // VoltUnit.
            return slopeType == SlopeStep.Text(SlopeStep.type.current) ? CurrUnit : VoltUnit;
        }

        private void RefreshHeaders()
        {
            string unit = ValueUnit(comboBoxType.Text);
            colStart.HeaderText = string.Format("{0}({1})", Resource.Resource.StartPoint, unit);
            colEnd.HeaderText = string.Format("{0}({1})", Resource.Resource.EndPoint, unit);
            colTime.HeaderText = Resource.Resource.stepTime;
        }

        private void SlopeWnd_Load(object sender, EventArgs e)
        {
            comboBoxType.Items.Add(SlopeStep.Text(SlopeStep.type.current));
            comboBoxType.Items.Add(SlopeStep.Text(SlopeStep.type.Voltage));
            // The combo is a drop-down list, so a stored type that matches neither standard text
            // is added as an item, letting it be shown and kept.
            if (!comboBoxType.Items.Contains(_slopeType))
            {
                comboBoxType.Items.Add(_slopeType);
            }
            comboBoxType.Text = _slopeType;
            txtCount.Text = _slopeCount;
            foreach (SlopeDisplayItem item in _listSlope)
            {
                // Values are written with the invariant culture, the same culture OK parses with,
                // so 2.5 shows as "2.5" and reads back the same under any regional setting.
                dataGridViewSlope.Rows.Add(item._start.ToString(CultureInfo.InvariantCulture), item._end.ToString(CultureInfo.InvariantCulture),
                    SystemUnit.SetTimeDispaly(item._time, false, true));
            }
            RefreshHeaders();
            // In view-only mode every input is locked and OK is disabled, so the stored values
            // can't be replaced.
            comboBoxType.Enabled = _enableEdit;
            txtCount.ReadOnly = !_enableEdit;
            dataGridViewSlope.ReadOnly = !_enableEdit;
            dataGridViewSlope.AllowUserToAddRows = _enableEdit;
            btnOK.Enabled = _enableEdit;
        }

        private void comboBoxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshHeaders();
        }

        /// <summary>
        /// The message names the field, followed by the input-format error text.
        /// </summary>
        private void Refuse(string what)
        {
            MessageBox.Show(what + " " + Resource.Resource.inputFormatErr, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Commits the cell still being edited, so its typed text is in the row values read
            // below.
            dataGridViewSlope.EndEdit();
            uint count;
            // A uint parse refuses signs and fractions: "-1" and "1.5" fail, "0" parses but is
            // below 1, and "3" is accepted.
            if (!uint.TryParse(txtCount.Text.Trim(), out count) || count < 1)
            {
                Refuse(lblCount.Text);
                return;
            }
            List<SlopeDisplayItem> items = new List<SlopeDisplayItem>();
            foreach (DataGridViewRow row in dataGridViewSlope.Rows)
            {
                if (row.IsNewRow)
                {
                    continue;
                }
                string start = Convert.ToString(row.Cells[colStart.Index].Value).Trim();
                string end = Convert.ToString(row.Cells[colEnd.Index].Value).Trim();
                string time = Convert.ToString(row.Cells[colTime.Index].Value).Trim();
                // A row with all three cells blank is skipped, not refused.
                if (start.Length == 0 && end.Length == 0 && time.Length == 0)
                {
                    continue;
                }
                SlopeDisplayItem item = new SlopeDisplayItem();
                // Parses straight into the item's fields; a failure names the offending column in
                // the message.
                if (!double.TryParse(start, NumberStyles.Float, CultureInfo.InvariantCulture, out item._start))
                {
                    Refuse(colStart.HeaderText);
                    return;
                }
                if (!double.TryParse(end, NumberStyles.Float, CultureInfo.InvariantCulture, out item._end))
                {
                    Refuse(colEnd.HeaderText);
                    return;
                }
                try
                {
                    // A time text the converter can't read throws FormatException, which becomes
                    // the same refusal.
                    item._time = SystemUnit.GetTimeFromDispaly(time, Unit.UnitIndex.TimeIndex);
                }
                catch (FormatException)
                {
                    Refuse(colTime.HeaderText);
                    return;
                }
                // Empty text, or a result of zero or less, is refused, so every stored segment has
                // a positive time.
                if (time.Length == 0 || item._time <= 0)
                {
                    Refuse(colTime.HeaderText);
                    return;
                }
                items.Add(item);
            }
            // At least one segment is required.
            if (items.Count == 0)
            {
                Refuse(Resource.Resource.slopeType);
                return;
            }
            // Reached only when every row has parsed, so a refusal never leaves part of the new
            // values stored.
            _slopeType = comboBoxType.Text;
            _slopeCount = count.ToString();
            _listSlope = items;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// btnCancel's DialogResult is Cancel, so the dialog ends with Cancel and no field is
        /// touched.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private IContainer components = null;
        private Label lblType;
        private ComboBox comboBoxType;
        private Label lblCount;
        private TextBox txtCount;
        private DataGridViewNF dataGridViewSlope;
        private DataGridViewTextBoxColumn colStart;
        private DataGridViewTextBoxColumn colEnd;
        private DataGridViewTextBoxColumn colTime;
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
        /// Lays out the controls. The grid's column order (start, end, time) matches the values
        /// Load adds per row. AcceptButton makes Enter run the OK checks, and CancelButton makes
        /// Escape cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblType = new Label();
            this.comboBoxType = new ComboBox();
            this.lblCount = new Label();
            this.txtCount = new TextBox();
            this.dataGridViewSlope = new DataGridViewNF();
            this.colStart = new DataGridViewTextBoxColumn();
            this.colEnd = new DataGridViewTextBoxColumn();
            this.colTime = new DataGridViewTextBoxColumn();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            ((ISupportInitialize)(this.dataGridViewSlope)).BeginInit();
            this.SuspendLayout();
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new Point(12, 16);
            this.lblType.Name = "lblType";
            // 
            // comboBoxType
            // 
            this.comboBoxType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxType.Location = new Point(90, 12);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new Size(120, 20);
            this.comboBoxType.TabIndex = 0;
            this.comboBoxType.SelectedIndexChanged += new EventHandler(this.comboBoxType_SelectedIndexChanged);
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new Point(230, 16);
            this.lblCount.Name = "lblCount";
            // 
            // txtCount
            // 
            this.txtCount.Location = new Point(310, 12);
            this.txtCount.Name = "txtCount";
            this.txtCount.Size = new Size(80, 21);
            this.txtCount.TabIndex = 1;
            // 
            // colStart, colEnd, colTime
            // 
            this.colStart.Name = "colStart";
            this.colEnd.Name = "colEnd";
            this.colTime.Name = "colTime";
            // 
            // dataGridViewSlope
            // 
            this.dataGridViewSlope.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewSlope.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSlope.Columns.AddRange(new DataGridViewColumn[] {
            this.colStart,
            this.colEnd,
            this.colTime});
            this.dataGridViewSlope.Location = new Point(12, 44);
            this.dataGridViewSlope.Name = "dataGridViewSlope";
            this.dataGridViewSlope.RowHeadersVisible = false;
            this.dataGridViewSlope.Size = new Size(400, 200);
            this.dataGridViewSlope.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(236, 256);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(337, 256);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // SlopeWnd
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(424, 292);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dataGridViewSlope);
            this.Controls.Add(this.txtCount);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.comboBoxType);
            this.Controls.Add(this.lblType);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SlopeWnd";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.SlopeWnd_Load);
            ((ISupportInitialize)(this.dataGridViewSlope)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
