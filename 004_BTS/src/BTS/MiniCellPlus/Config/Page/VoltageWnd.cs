/*
 * Loads a VoltageValues into the range inputs, the two radio buttons, the export ID box and a
 * read-only text showing where the value comes from. On OK it writes them back into the same
 * object after checking that they are present and parse as integers. The value source changes only
 * through a second dialog, opened by double-clicking that text.
 */
using System;
using System.Windows.Forms;
using Common;
using Common.AutoLinePlusConfig;

namespace BTS.MiniCellPlus.Config.Page
{
    /// <summary>
    /// Edits one voltage check of the customized result (GetResult's Voltage rows): the record the
    /// value is read from, the range a good cell's value lies in (or outside) and its export ID. The
    /// caller assigns voltageValues before showing the dialog and reads it back after OK.
    /// </summary>
    public class VoltageWnd : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblValue;
        private TextBox txtValue;
        private Button btnCancel;
        private Button btnOK;
        private GroupBox grbRange;
        private Label blblValues;
        private CommonCtrl.LimitTextBox txtMaxValue;
        private Label lblMaxValue;
        private CommonCtrl.LimitTextBox txtMinValue;
        private Label lblMinValue;
        private RadioButton rbOutofRange;
        private RadioButton rbWithinRange;
        private NumericUpDown ndVoltageExportID;
        private Label lblVoltageExportID;

        /// <summary>
        /// 取值
        /// </summary>
        public VoltageValues voltageValues { get; set; } = new VoltageValues();

        public VoltageWnd()
        {
            InitializeComponent();

            Icon = ProgramImage.Icon;
        }

        /// <summary>
        /// The picker starts from the current attributesValues, and its OK result is stored in
        /// voltageValues at once, so cancelling this dialog later does not undo the new source.
        /// </summary>
        private void txtValue_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Get_ValueWnd getValueWnd = new Get_ValueWnd();
            getValueWnd.attributesValues = voltageValues.attributesValues;

            if (getValueWnd.ShowDialog() == DialogResult.OK)
            {
                voltageValues.attributesValues = getValueWnd.attributesValues;

                // The text box is read-only, so this ToString is the only thing that changes what
                // it shows.
                txtValue.Text = voltageValues.attributesValues.ToString();
            }
        }

        private void VoltageWnd_Shown(object sender, EventArgs e)
        {
            // A cell holding no voltage check yet gives null: the dialog starts from the defaults.
            if (voltageValues == null)
            {
                voltageValues = new VoltageValues();
            }

            txtMinValue.Text = voltageValues.MinValue.ToString();
            txtMaxValue.Text = voltageValues.MaxValue.ToString();
            txtValue.Text = voltageValues.attributesValues.ToString();
            // The two buttons mirror one flag, so exactly one of them starts checked.
            rbWithinRange.Checked = !voltageValues.IsOutofRange;
            rbOutofRange.Checked = voltageValues.IsOutofRange;
            // Any NumericUpDown left at its default range accepts only 0 to 100, and a stored ID
            // outside it throws when assigned.
            ndVoltageExportID.Value = voltageValues.VoltageExportID;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtMinValue.Text) || string.IsNullOrWhiteSpace(txtMaxValue.Text) || string.IsNullOrWhiteSpace(ndVoltageExportID.Text))
            {
                MessageBox.Show("文本框不能为空");
                return;
            }

            int minValue;
            int maxValue;
            // TryParse turns away text such as 12.5 or a number beyond Int32; the two bounds are
            // not compared, so min 4200 with max 3000 is kept as typed.
            if (!int.TryParse(txtMinValue.Text, out minValue) || !int.TryParse(txtMaxValue.Text, out maxValue))
            {
                MessageBox.Show("最小值和最大值必须是有效整数");
                return;
            }

            // Nothing is written before both checks pass, so a rejected OK leaves the stored range
            // untouched.
            voltageValues.MinValue = minValue;
            voltageValues.MaxValue = maxValue;
            // Only the out-of-range button is read; within range is stored as false.
            voltageValues.IsOutofRange = rbOutofRange.Checked;
            voltageValues.VoltageExportID = (int)ndVoltageExportID.Value;

            DialogResult = DialogResult.OK;

            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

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
            this.lblValue = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.grbRange = new System.Windows.Forms.GroupBox();
            this.blblValues = new System.Windows.Forms.Label();
            this.txtMaxValue = new CommonCtrl.LimitTextBox();
            this.lblMaxValue = new System.Windows.Forms.Label();
            this.txtMinValue = new CommonCtrl.LimitTextBox();
            this.lblMinValue = new System.Windows.Forms.Label();
            this.rbOutofRange = new System.Windows.Forms.RadioButton();
            this.rbWithinRange = new System.Windows.Forms.RadioButton();
            this.ndVoltageExportID = new System.Windows.Forms.NumericUpDown();
            this.lblVoltageExportID = new System.Windows.Forms.Label();
            this.grbRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ndVoltageExportID)).BeginInit();
            this.SuspendLayout();

            this.lblValue.AutoSize = true;
            this.lblValue.Location = new System.Drawing.Point(32, 103);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(29, 12);
            this.lblValue.TabIndex = 45;
            this.lblValue.Text = "取值";

            this.txtValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtValue.Location = new System.Drawing.Point(96, 97);
            this.txtValue.Name = "txtValue";
            this.txtValue.ReadOnly = true;
            this.txtValue.Size = new System.Drawing.Size(462, 21);
            this.txtValue.TabIndex = 44;
            this.txtValue.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtValue_MouseDoubleClick);

            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(328, 166);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(67, 27);
            this.btnCancel.TabIndex = 43;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);

            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.Location = new System.Drawing.Point(159, 166);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(67, 27);
            this.btnOK.TabIndex = 42;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);

            this.grbRange.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grbRange.Controls.Add(this.blblValues);
            this.grbRange.Controls.Add(this.txtMaxValue);
            this.grbRange.Controls.Add(this.lblMaxValue);
            this.grbRange.Controls.Add(this.txtMinValue);
            this.grbRange.Controls.Add(this.lblMinValue);
            this.grbRange.Controls.Add(this.rbOutofRange);
            this.grbRange.Controls.Add(this.rbWithinRange);
            this.grbRange.Location = new System.Drawing.Point(12, 12);
            this.grbRange.Name = "grbRange";
            this.grbRange.Size = new System.Drawing.Size(546, 79);
            this.grbRange.TabIndex = 41;
            this.grbRange.TabStop = false;
            this.grbRange.Text = "范围(mV)";

            this.blblValues.AutoSize = true;
            this.blblValues.Location = new System.Drawing.Point(87, 46);
            this.blblValues.Name = "blblValues";
            this.blblValues.Size = new System.Drawing.Size(47, 12);
            this.blblValues.TabIndex = 30;
            this.blblValues.Text = "<= 值<=";

            this.txtMaxValue.Location = new System.Drawing.Point(140, 42);
            this.txtMaxValue.Name = "txtMaxValue";
            this.txtMaxValue.Size = new System.Drawing.Size(63, 21);
            this.txtMaxValue.TabIndex = 29;
            this.txtMaxValue.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;

            this.lblMaxValue.AutoSize = true;
            this.lblMaxValue.Location = new System.Drawing.Point(138, 23);
            this.lblMaxValue.Name = "lblMaxValue";
            this.lblMaxValue.Size = new System.Drawing.Size(41, 12);
            this.lblMaxValue.TabIndex = 28;
            this.lblMaxValue.Text = "最大值";

            this.txtMinValue.Location = new System.Drawing.Point(18, 41);
            this.txtMinValue.Name = "txtMinValue";
            this.txtMinValue.Size = new System.Drawing.Size(63, 21);
            this.txtMinValue.TabIndex = 27;
            this.txtMinValue.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;

            this.lblMinValue.AutoSize = true;
            this.lblMinValue.Location = new System.Drawing.Point(16, 23);
            this.lblMinValue.Name = "lblMinValue";
            this.lblMinValue.Size = new System.Drawing.Size(41, 12);
            this.lblMinValue.TabIndex = 26;
            this.lblMinValue.Text = "最小值";

            this.rbOutofRange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rbOutofRange.AutoSize = true;
            this.rbOutofRange.Location = new System.Drawing.Point(466, 50);
            this.rbOutofRange.Name = "rbOutofRange";
            this.rbOutofRange.Size = new System.Drawing.Size(71, 16);
            this.rbOutofRange.TabIndex = 1;
            this.rbOutofRange.TabStop = true;
            this.rbOutofRange.Text = "范围外OK";
            this.rbOutofRange.UseVisualStyleBackColor = true;

            this.rbWithinRange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rbWithinRange.AutoSize = true;
            this.rbWithinRange.Location = new System.Drawing.Point(466, 19);
            this.rbWithinRange.Name = "rbWithinRange";
            this.rbWithinRange.Size = new System.Drawing.Size(71, 16);
            this.rbWithinRange.TabIndex = 0;
            this.rbWithinRange.TabStop = true;
            this.rbWithinRange.Text = "范围内OK";
            this.rbWithinRange.UseVisualStyleBackColor = true;

            this.ndVoltageExportID.Location = new System.Drawing.Point(104, 131);
            this.ndVoltageExportID.Name = "ndVoltageExportID";
            this.ndVoltageExportID.Size = new System.Drawing.Size(63, 21);
            this.ndVoltageExportID.TabIndex = 48;

            this.lblVoltageExportID.AutoSize = true;
            this.lblVoltageExportID.Location = new System.Drawing.Point(33, 135);
            this.lblVoltageExportID.Name = "lblVoltageExportID";
            this.lblVoltageExportID.Size = new System.Drawing.Size(65, 12);
            this.lblVoltageExportID.TabIndex = 47;
            this.lblVoltageExportID.Text = "电压导出ID";

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(570, 202);
            this.Controls.Add(this.ndVoltageExportID);
            this.Controls.Add(this.lblVoltageExportID);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grbRange);
            this.Name = "VoltageWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "电压";
            this.Shown += new System.EventHandler(this.VoltageWnd_Shown);
            this.grbRange.ResumeLayout(false);
            this.grbRange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ndVoltageExportID)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
