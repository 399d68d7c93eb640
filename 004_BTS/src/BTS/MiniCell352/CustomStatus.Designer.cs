namespace BTS.MiniCell352
{
    partial class CustomStatus
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblStatus = new System.Windows.Forms.Label();
            this.checkBoxRun = new System.Windows.Forms.CheckBox();
            this.txb_formationName = new System.Windows.Forms.TextBox();
            this.lb_formationText = new System.Windows.Forms.Label();
            this.lb_formationTips = new System.Windows.Forms.Label();
            this.lb_formationWarningText = new System.Windows.Forms.Label();
            this.btnSet = new System.Windows.Forms.Button();
            this.comboBoxStatus = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lb_ExportDataText = new System.Windows.Forms.Label();
            this.limitTextBoxExportDataNum = new CommonCtrl.LimitTextBox();
            this.SuspendLayout();
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.ForeColor = System.Drawing.Color.FromArgb(25, 65, 112);
            this.lblStatus.Location = new System.Drawing.Point(62, 64);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(35, 12);
            this.lblStatus.TabIndex = 1;
            this.lblStatus.Text = "状态:";
            // 
            // checkBoxRun
            // 
            this.checkBoxRun.AutoSize = true;
            this.checkBoxRun.ForeColor = System.Drawing.Color.FromArgb(25, 65, 112);
            this.checkBoxRun.Location = new System.Drawing.Point(156, 101);
            this.checkBoxRun.Name = "checkBoxRun";
            this.checkBoxRun.Size = new System.Drawing.Size(96, 16);
            this.checkBoxRun.TabIndex = 3;
            this.checkBoxRun.Text = "执行当前流程";
            this.checkBoxRun.UseVisualStyleBackColor = true;
            // 
            // txb_formationName
            // 
            this.txb_formationName.Location = new System.Drawing.Point(154, 7);
            this.txb_formationName.Name = "txb_formationName";
            this.txb_formationName.Size = new System.Drawing.Size(149, 21);
            this.txb_formationName.TabIndex = 4;
            this.txb_formationName.TextChanged += new System.EventHandler(this.txb_formationName_TextChanged);
            // 
            // lb_formationText
            // 
            this.lb_formationText.AutoSize = true;
            this.lb_formationText.ForeColor = System.Drawing.Color.FromArgb(25, 65, 112);
            this.lb_formationText.Location = new System.Drawing.Point(60, 11);
            this.lb_formationText.Name = "lb_formationText";
            this.lb_formationText.Size = new System.Drawing.Size(47, 12);
            this.lb_formationText.TabIndex = 5;
            this.lb_formationText.Text = "化成名:";
            // 
            // lb_formationTips
            // 
            this.lb_formationTips.AutoEllipsis = true;
            this.lb_formationTips.ForeColor = System.Drawing.Color.Red;
            this.lb_formationTips.Location = new System.Drawing.Point(12, 135);
            this.lb_formationTips.Name = "lb_formationTips";
            this.lb_formationTips.Size = new System.Drawing.Size(371, 12);
            this.lb_formationTips.TabIndex = 6;
            this.lb_formationTips.Text = "温馨提示：根据输入的化成名可导出历史数据,不输入则导出当前数据";
            // 
            // lb_formationWarningText
            // 
            this.lb_formationWarningText.AutoSize = true;
            this.lb_formationWarningText.Location = new System.Drawing.Point(307, 8);
            this.lb_formationWarningText.Name = "lb_formationWarningText";
            this.lb_formationWarningText.Size = new System.Drawing.Size(0, 12);
            this.lb_formationWarningText.TabIndex = 7;
            // 
            // btnSet
            // 
            this.btnSet.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSet.Location = new System.Drawing.Point(350, 60);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(75, 23);
            this.btnSet.TabIndex = 2;
            this.btnSet.Text = "设置";
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // comboBoxStatus
            // 
            this.comboBoxStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStatus.FormattingEnabled = true;
            this.comboBoxStatus.ItemHeight = 12;
            this.comboBoxStatus.Location = new System.Drawing.Point(154, 61);
            this.comboBoxStatus.Name = "comboBoxStatus";
            this.comboBoxStatus.Size = new System.Drawing.Size(149, 20);
            this.comboBoxStatus.TabIndex = 0;
            this.comboBoxStatus.SelectedIndexChanged += new System.EventHandler(this.comboBoxStatus_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(340, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 12);
            this.label1.TabIndex = 10;
            // 
            // lb_ExportDataText
            // 
            this.lb_ExportDataText.AutoSize = true;
            this.lb_ExportDataText.ForeColor = System.Drawing.Color.FromArgb(25, 65, 112);
            this.lb_ExportDataText.Location = new System.Drawing.Point(62, 39);
            this.lb_ExportDataText.Name = "lb_ExportDataText";
            this.lb_ExportDataText.Size = new System.Drawing.Size(59, 12);
            this.lb_ExportDataText.TabIndex = 9;
            this.lb_ExportDataText.Text = "导数次数:";
            // 
            // limitTextBoxExportDataNum
            // 
            this.limitTextBoxExportDataNum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.limitTextBoxExportDataNum.Location = new System.Drawing.Point(154, 34);
            this.limitTextBoxExportDataNum.Max = 99D;
            this.limitTextBoxExportDataNum.MaxLength = 2;
            this.limitTextBoxExportDataNum.Min = 0D;
            this.limitTextBoxExportDataNum.Name = "limitTextBoxExportDataNum";
            this.limitTextBoxExportDataNum.Size = new System.Drawing.Size(149, 21);
            this.limitTextBoxExportDataNum.TabIndex = 126;
            this.limitTextBoxExportDataNum.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            // 
            // CustomStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(468, 161);
            this.Controls.Add(this.limitTextBoxExportDataNum);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lb_ExportDataText);
            this.Controls.Add(this.comboBoxStatus);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.lb_formationWarningText);
            this.Controls.Add(this.lb_formationTips);
            this.Controls.Add(this.lb_formationText);
            this.Controls.Add(this.txb_formationName);
            this.Controls.Add(this.checkBoxRun);
            this.Controls.Add(this.lblStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomStatus";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "产线状态";
            this.Load += new System.EventHandler(this.CustomStatus_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.CheckBox checkBoxRun;
        private System.Windows.Forms.TextBox txb_formationName;
        private System.Windows.Forms.Label lb_formationText;
        private System.Windows.Forms.Label lb_formationTips;
        private System.Windows.Forms.Label lb_formationWarningText;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.ComboBox comboBoxStatus;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lb_ExportDataText;
        private CommonCtrl.LimitTextBox limitTextBoxExportDataNum;
    }
}
