namespace BTS.MiniCell352
{
    partial class ExportDataByTime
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

        private void InitializeComponent()
        {
            this.lblPath = new System.Windows.Forms.Label();
            this.txtExportPath = new CommonCtrl.LimitTextBox();
            this.numericUpDownDay = new System.Windows.Forms.NumericUpDown();
            this.lblTo = new System.Windows.Forms.Label();
            this.dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
            this.lblDay = new System.Windows.Forms.Label();
            this.radioButtonFrom = new System.Windows.Forms.RadioButton();
            this.radioButtonLast = new System.Windows.Forms.RadioButton();
            this.lblStartTime = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnExportPath = new System.Windows.Forms.Button();
            this.Progress = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.lblSchedule = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDay)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPath
            // 
            this.lblPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPath.AutoSize = true;
            this.lblPath.Location = new System.Drawing.Point(12, 92);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(59, 12);
            this.lblPath.TabIndex = 5;
            this.lblPath.Text = "导出路径:";
            // 
            // txtExportPath
            // 
            this.txtExportPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtExportPath.BackColor = System.Drawing.SystemColors.Control;
            this.txtExportPath.Location = new System.Drawing.Point(103, 88);
            this.txtExportPath.MaxLength = 200;
            this.txtExportPath.Name = "txtExportPath";
            this.txtExportPath.ReadOnly = true;
            this.txtExportPath.Size = new System.Drawing.Size(263, 21);
            this.txtExportPath.TabIndex = 20;
            // 
            // numericUpDownDay
            // 
            this.numericUpDownDay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownDay.Location = new System.Drawing.Point(155, 16);
            this.numericUpDownDay.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownDay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownDay.Name = "numericUpDownDay";
            this.numericUpDownDay.Size = new System.Drawing.Size(122, 21);
            this.numericUpDownDay.TabIndex = 27;
            this.numericUpDownDay.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(295, 46);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(17, 12);
            this.lblTo.TabIndex = 28;
            this.lblTo.Text = "至";
            // 
            // dateTimePickerTo
            // 
            this.dateTimePickerTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePickerTo.Location = new System.Drawing.Point(322, 40);
            this.dateTimePickerTo.Name = "dateTimePickerTo";
            this.dateTimePickerTo.Size = new System.Drawing.Size(125, 21);
            this.dateTimePickerTo.TabIndex = 26;
            // 
            // dateTimePickerFrom
            // 
            this.dateTimePickerFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePickerFrom.Location = new System.Drawing.Point(155, 40);
            this.dateTimePickerFrom.Name = "dateTimePickerFrom";
            this.dateTimePickerFrom.Size = new System.Drawing.Size(122, 21);
            this.dateTimePickerFrom.TabIndex = 22;
            this.dateTimePickerFrom.Value = new System.DateTime(2018, 10, 9, 0, 0, 0, 0);
            // 
            // lblDay
            // 
            this.lblDay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDay.AutoSize = true;
            this.lblDay.Location = new System.Drawing.Point(295, 23);
            this.lblDay.Name = "lblDay";
            this.lblDay.Size = new System.Drawing.Size(17, 12);
            this.lblDay.TabIndex = 25;
            this.lblDay.Text = "天";
            // 
            // radioButtonFrom
            // 
            this.radioButtonFrom.AutoSize = true;
            this.radioButtonFrom.Location = new System.Drawing.Point(101, 41);
            this.radioButtonFrom.Name = "radioButtonFrom";
            this.radioButtonFrom.Size = new System.Drawing.Size(35, 16);
            this.radioButtonFrom.TabIndex = 24;
            this.radioButtonFrom.Text = "从";
            this.radioButtonFrom.UseVisualStyleBackColor = true;
            // 
            // radioButtonLast
            // 
            this.radioButtonLast.AutoSize = true;
            this.radioButtonLast.Location = new System.Drawing.Point(101, 19);
            this.radioButtonLast.Name = "radioButtonLast";
            this.radioButtonLast.Size = new System.Drawing.Size(47, 16);
            this.radioButtonLast.TabIndex = 23;
            this.radioButtonLast.Text = "最近";
            this.radioButtonLast.UseVisualStyleBackColor = true;
            // 
            // lblStartTime
            // 
            this.lblStartTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStartTime.AutoSize = true;
            this.lblStartTime.Location = new System.Drawing.Point(12, 21);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new System.Drawing.Size(59, 12);
            this.lblStartTime.TabIndex = 29;
            this.lblStartTime.Text = "启动时间:";
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(372, 128);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 30;
            this.btnOK.Text = "导出";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnExportPath
            // 
            this.btnExportPath.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExportPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExportPath.Location = new System.Drawing.Point(372, 86);
            this.btnExportPath.Name = "btnExportPath";
            this.btnExportPath.Size = new System.Drawing.Size(75, 23);
            this.btnExportPath.TabIndex = 31;
            this.btnExportPath.Text = ". . .";
            this.btnExportPath.Click += new System.EventHandler(this.btnExportPath_Click);
            // 
            // Progress
            // 
            this.Progress.AllowDrop = true;
            this.Progress.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Progress.BackColor = System.Drawing.Color.Transparent;
            this.Progress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.Progress.Location = new System.Drawing.Point(190, 28);
            this.Progress.Name = "Progress";
            this.Progress.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Pie;
            this.Progress.ProgressColor = System.Drawing.Color.LawnGreen;
            this.Progress.Size = new System.Drawing.Size(87, 87);
            this.Progress.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.Progress.TabIndex = 61;
            this.Progress.Visible = false;
            // 
            // lblSchedule
            // 
            this.lblSchedule.AutoSize = true;
            this.lblSchedule.Location = new System.Drawing.Point(222, 67);
            this.lblSchedule.Name = "lblSchedule";
            this.lblSchedule.Size = new System.Drawing.Size(23, 12);
            this.lblSchedule.TabIndex = 62;
            this.lblSchedule.Text = "0 %";
            this.lblSchedule.Visible = false;
            // 
            // ExportDataByTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(477, 163);
            this.Controls.Add(this.lblSchedule);
            this.Controls.Add(this.Progress);
            this.Controls.Add(this.btnExportPath);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblStartTime);
            this.Controls.Add(this.numericUpDownDay);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.dateTimePickerTo);
            this.Controls.Add(this.dateTimePickerFrom);
            this.Controls.Add(this.lblDay);
            this.Controls.Add(this.radioButtonFrom);
            this.Controls.Add(this.radioButtonLast);
            this.Controls.Add(this.txtExportPath);
            this.Controls.Add(this.lblPath);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportDataByTime";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "根据时间导出历史数据";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExportDataByTime_FormClosing);
            this.Load += new System.EventHandler(this.ExportDataByTime_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDay)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblPath;
        private CommonCtrl.LimitTextBox txtExportPath;
        private System.Windows.Forms.NumericUpDown numericUpDownDay;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dateTimePickerTo;
        private System.Windows.Forms.DateTimePicker dateTimePickerFrom;
        private System.Windows.Forms.Label lblDay;
        private System.Windows.Forms.RadioButton radioButtonFrom;
        private System.Windows.Forms.RadioButton radioButtonLast;
        private System.Windows.Forms.Label lblStartTime;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnExportPath;
        private DevComponents.DotNetBar.Controls.CircularProgress Progress;
        private System.Windows.Forms.Label lblSchedule;
    }
}
