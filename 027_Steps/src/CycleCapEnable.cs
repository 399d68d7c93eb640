/*
 * Dialog that picks one value, or none, from one of two type lists: CycleCapEnableType when
 * IsCycleCap is true, otherwise CapCountEnableType. The caller sets IsCycleCap, the current T or
 * T2, and EnableEdit before showing it. Load builds the list and preselects the current value, and
 * OK writes the choice back into T or T2, where a blank choice becomes null. With EnableEdit false
 * the list is read-only and OK closes without returning DialogResult.OK.
 */
using Common;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common.Resource;

namespace Steps
{
    public class CycleCapEnable : Form
    {
        /// <summary>
        /// Chooses which of T and T2 the dialog edits; the other one is left untouched.
        /// </summary>
        private bool _isCycleCap = true;
        public bool IsCycleCap
        {
            get { return _isCycleCap; }
            set { _isCycleCap = value; }
        }
        private CycleCapEnableType _t;
        public CycleCapEnableType T
        {
            get { return _t; }
            set { _t = value; }
        }

        private CapCountEnableType _t2;
        public CapCountEnableType T2
        {
            get { return _t2; }
            set { _t2 = value; }
        }

        /// <summary>
        /// When false, the combo box is disabled and OK does not report DialogResult.OK.
        /// </summary>
        private bool _enableEdit = true;
        public bool EnableEdit
        {
            get { return _enableEdit; }
            set { _enableEdit = value; }
        }

        public CycleCapEnable()
        {
            InitializeComponent();
            Icon = ProgramImage.Icon;
            RefreshLanguage();
        }

        /// <summary>
        /// The constructor calls this while IsCycleCap still has its default, so Load calls it
        /// again to pick up a value set before the form is shown.
        /// </summary>
        private void RefreshLanguage()
        {
            if (_isCycleCap)
            {
                Text = Resource.cycleCapEnble;
            }
            else
            {
                Text = Resource.CapCountEnable;
            }
            lblType.Text = Resource.type;
            btnOK.Text = Resource.ok;
            btnCancel.Text = Resource.cancel;
        }
        private void CycleCapEnable_Load(object sender, EventArgs e)
        {
            RefreshLanguage();
            // Index 0 is a blank entry meaning no type, so each real type sits one index above its
            // position in AllType.
            comboBoxType.Items.Add("");
            if (_isCycleCap)
            {
                foreach (CycleCapEnableType.Type item in CycleCapEnableType.AllType)
                {
                    comboBoxType.Items.Add(CycleCapEnableType.Text(item));
                }
                // With a drop-down list, setting Text selects the item with that text; a null T
                // leaves no item selected, which OK treats like the blank entry.
                if (_t != null)
                {
                    comboBoxType.Text = CycleCapEnableType.Text(_t.T);
                }
            }
            else
            {
                foreach (CapCountEnableType.Type item in CapCountEnableType.AllType)
                {
                    comboBoxType.Items.Add(CapCountEnableType.Text(item));
                }
                if (_t2 != null)
                {
                    comboBoxType.Text = CapCountEnableType.Text(_t2.T);
                }
            }

            if (!_enableEdit)
            {
                comboBoxType.Enabled = false;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (_isCycleCap)
            {
                // SelectedIndex is -1 when nothing is chosen and 0 for the blank entry, and both
                // clear the value. Otherwise the index minus one is cast to the enum, so index 3
                // gives value 2; this relies on AllType listing the values in numeric order
                // starting at 0.
                if (comboBoxType.SelectedIndex <= 0)
                {
                    _t = null;
                }
                else
                {
                    _t = new CycleCapEnableType();
                    _t.T = (CycleCapEnableType.Type)(comboBoxType.SelectedIndex - 1);
                }
            }
            else
            {
                // Same mapping as above, applied to T2.
                if (comboBoxType.SelectedIndex <= 0)
                {
                    _t2 = null;
                }
                else
                {
                    _t2 = new CapCountEnableType();
                    _t2.T = (CapCountEnableType.Type)(comboBoxType.SelectedIndex - 1);
                }
            }
            Close();
            if (_enableEdit)
            {
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Closes without setting DialogResult, so a modal caller sees Cancel and T or T2 keep
        /// their earlier values.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private IContainer components = null;
        private ComboBox comboBoxType;
        private Label lblType;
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

        private void InitializeComponent()
        {
            this.comboBoxType = new ComboBox();
            this.lblType = new Label();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // comboBoxType
            // 
            this.comboBoxType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxType.FormattingEnabled = true;
            this.comboBoxType.Location = new Point(117, 42);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new Size(121, 20);
            this.comboBoxType.TabIndex = 0;
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new Point(50, 46);
            this.lblType.Name = "lblType";
            this.lblType.Size = new Size(29, 12);
            this.lblType.TabIndex = 1;
            this.lblType.Text = "类型";
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(52, 103);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(163, 103);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // CycleCapEnable
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 158);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.comboBoxType);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CycleCapEnable";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "循环容量统计使能";
            this.Load += new EventHandler(this.CycleCapEnable_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
