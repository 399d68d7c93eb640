/*
 * Lets the user pick one of a channel's step ranges, or no range, and hands the choice back as
 * text. The caller sets SysUnit, ListStepRange and Range before showing the form. Load fills the
 * drop-down with a blank entry followed by one entry per range, and preselects the entry that
 * matches Range. OK writes the chosen range back into Range as invariant-culture text and returns
 * DialogResult.OK. Cancel closes the form and leaves Range as it was.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Common;
using Resource = Common.Resource;

namespace Steps
{
    /// <summary>
    /// Picks the current range a step runs in (the CURR_RANGE protection) from the channel's step
    /// ranges (ListStepRange), each shown as its full-scale current in the display unit. Range is the
    /// chosen range as the step stores it (the range's number as text); the empty entry clears it.
    /// </summary>
    public class CurrRange : Form
    {
        private SystemUnit _sysUnit = new SystemUnit();
        public SystemUnit SysUnit
        {
            get { return _sysUnit; }
            set { _sysUnit = value; }
        }

        private List<float> _listStepRange = new List<float>();
        public List<float> ListStepRange
        {
            get { return _listStepRange; }
            set { _listStepRange = value; }
        }

        private string _range = "";
        public string Range
        {
            get { return _range; }
            set { _range = value; }
        }

        public CurrRange()
        {
            InitializeComponent();
            Icon = ProgramImage.Icon;
            Text = Resource.Resource.currRange;
            lblRange.Text = Resource.Resource.currRange;
            btnOK.Text = Resource.Resource.ok;
            btnCancel.Text = Resource.Resource.cancel;
        }

        /// <summary>
        /// A step range as the list shows it: its full-scale current with the unit.
        /// </summary>
        private string RangeText(float range)
        {
            // Unit.GetCurrRange maps the stored range to a current. That current is turned into
            // invariant-culture text before the system unit formats it for display, and the unit
            // string is appended after the number.
            return _sysUnit.ToDisplayCurrStr(Unit.GetCurrRange(range).ToString(CultureInfo.InvariantCulture), -1f, true) + _sysUnit.GetUnitStr(Unit.type.Cur);
        }

        private void CurrRange_Load(object sender, EventArgs e)
        {
            // The blank entry goes in first, so index 0 means no range and every range sits one
            // index further on. Load and btnOK_Click both rely on this offset.
            comboBoxRange.Items.Add("");
            foreach (float range in _listStepRange)
            {
                comboBoxRange.Items.Add(RangeText(range));
            }
            // The blank entry stays selected when Range is empty, is not a number or is not in the
            // list. Pressing OK in that case clears Range.
            comboBoxRange.SelectedIndex = 0;
            float current;
            // Range is parsed with the invariant culture, the same culture OK writes it in. A
            // value saved as "2.5" therefore reads back the same on a machine that uses a comma as
            // its decimal separator.
            if (float.TryParse(_range, NumberStyles.Float, CultureInfo.InvariantCulture, out current))
            {
                // IndexOf compares floats exactly, so only a value equal to an entry in the list
                // is found. If the list holds duplicates, the first one wins.
                int index = _listStepRange.IndexOf(current);
                if (index >= 0)
                {
                    comboBoxRange.SelectedIndex = index + 1;
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Entry 0 is the empty one; entry i is step range i - 1.
            int index = comboBoxRange.SelectedIndex;
            // An index of -1 (nothing selected) is handled like the blank entry. Example: with
            // ListStepRange {a, b} and entry 2 selected, Range becomes the invariant text of b.
            _range = index <= 0 ? "" : _listStepRange[index - 1].ToString(CultureInfo.InvariantCulture);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // btnCancel carries DialogResult.Cancel, and Range keeps the value it had when the
            // form opened.
            Close();
        }

        private IContainer components = null;
        private Label lblRange;
        private ComboBox comboBoxRange;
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
        /// AcceptButton lets Enter run btnOK_Click, and CancelButton lets Esc act as Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblRange = new Label();
            this.comboBoxRange = new ComboBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblRange
            // 
            this.lblRange.AutoSize = true;
            this.lblRange.Location = new Point(30, 34);
            this.lblRange.Name = "lblRange";
            // 
            // comboBoxRange
            // 
            this.comboBoxRange.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxRange.FormattingEnabled = true;
            this.comboBoxRange.Location = new Point(117, 30);
            this.comboBoxRange.Name = "comboBoxRange";
            this.comboBoxRange.Size = new Size(140, 20);
            this.comboBoxRange.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(52, 90);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(163, 90);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // CurrRange
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(290, 136);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.comboBoxRange);
            this.Controls.Add(this.lblRange);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CurrRange";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.CurrRange_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
