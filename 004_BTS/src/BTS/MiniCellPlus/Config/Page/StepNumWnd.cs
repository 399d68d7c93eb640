/*
 * Copies a StepNumValues into two inputs when shown and, on OK, writes both back into that same
 * object, but only after neither input is blank.
 */
using System;
using System.Windows.Forms;
using Common;
using Common.AutoLinePlusConfig;

namespace BTS.MiniCellPlus.Config.Page
{
    /// <summary>
    /// Edits one step count check of the customized result (GetResult's StepNum rows): the last
    /// step a good cell's test reached and its export ID. The caller assigns stepNumValues before
    /// showing the dialog and reads it back after OK.
    /// </summary>
    public class StepNumWnd : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblStepNum;
        private CommonCtrl.LimitTextBox txtStepNum;
        private NumericUpDown ndTotalstepsExportID;
        private Label lblTotalstepsExportID;
        private Button btnCancel;
        private Button btnOK;

        /// <summary>
        /// 取值
        /// </summary>
        public StepNumValues stepNumValues { get; set; } = new StepNumValues();

        public StepNumWnd()
        {
            InitializeComponent();

            Icon = ProgramImage.Icon;
        }

        private void StepNumWnd_Shown(object sender, EventArgs e)
        {
            // A cell holding no step count check yet gives null: the dialog starts from the defaults.
            if (stepNumValues == null)
            {
                stepNumValues = new StepNumValues();
            }

            txtStepNum.Text = stepNumValues.StepNum.ToString();
            // The export ID box keeps the default NumericUpDown range of 0 to 100, and setting
            // Value outside it throws, so a stored ID of 150 would stop the dialog here.
            ndTotalstepsExportID.Value = stepNumValues.TotalstepsExportID;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A NumericUpDown's Text can be blank after the user clears the box, even though Value
            // still holds a number.
            if (string.IsNullOrWhiteSpace(txtStepNum.Text) || string.IsNullOrWhiteSpace(ndTotalstepsExportID.Text))
            {
                MessageBox.Show("文本框不能为空");
                return;
            }

            // Writes go straight into the object the caller assigned, and only past the check
            // above, so Cancel or a blank input leaves it as it was.
            stepNumValues.StepNum = Convert.ToInt32(txtStepNum.Text);
            stepNumValues.TotalstepsExportID = (int)ndTotalstepsExportID.Value;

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
            this.lblStepNum = new System.Windows.Forms.Label();
            this.txtStepNum = new CommonCtrl.LimitTextBox();
            this.ndTotalstepsExportID = new System.Windows.Forms.NumericUpDown();
            this.lblTotalstepsExportID = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ndTotalstepsExportID)).BeginInit();
            this.SuspendLayout();

            this.lblStepNum.AutoSize = true;
            this.lblStepNum.Location = new System.Drawing.Point(33, 24);
            this.lblStepNum.Name = "lblStepNum";
            this.lblStepNum.Size = new System.Drawing.Size(41, 12);
            this.lblStepNum.TabIndex = 0;
            this.lblStepNum.Text = "工步数";

            this.txtStepNum.Location = new System.Drawing.Point(104, 20);
            this.txtStepNum.Name = "txtStepNum";
            this.txtStepNum.Size = new System.Drawing.Size(63, 21);
            this.txtStepNum.TabIndex = 1;
            this.txtStepNum.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;

            this.lblTotalstepsExportID.AutoSize = true;
            this.lblTotalstepsExportID.Location = new System.Drawing.Point(33, 58);
            this.lblTotalstepsExportID.Name = "lblTotalstepsExportID";
            this.lblTotalstepsExportID.Size = new System.Drawing.Size(65, 12);
            this.lblTotalstepsExportID.TabIndex = 2;
            this.lblTotalstepsExportID.Text = "工步数导出ID";

            this.ndTotalstepsExportID.Location = new System.Drawing.Point(104, 54);
            this.ndTotalstepsExportID.Name = "ndTotalstepsExportID";
            this.ndTotalstepsExportID.Size = new System.Drawing.Size(63, 21);
            this.ndTotalstepsExportID.TabIndex = 3;

            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.Location = new System.Drawing.Point(40, 96);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(67, 27);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);

            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(160, 96);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(67, 27);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(270, 135);
            this.Controls.Add(this.lblStepNum);
            this.Controls.Add(this.txtStepNum);
            this.Controls.Add(this.lblTotalstepsExportID);
            this.Controls.Add(this.ndTotalstepsExportID);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "StepNumWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "工步数";
            this.Shown += new System.EventHandler(this.StepNumWnd_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ndTotalstepsExportID)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
