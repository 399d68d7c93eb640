namespace Steps
{
    partial class BackupCustomName
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelSaveAsFileNameLine = new System.Windows.Forms.Panel();
            this.cbDownLine = new System.Windows.Forms.RadioButton();
            this.cbMiddleLine = new System.Windows.Forms.RadioButton();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.dataGridViewFileName = new CommonCtrl.DataGridViewNF();
            this.colCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colParam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtFileNameCustom = new System.Windows.Forms.TextBox();
            this.lblFileName = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panelSaveAsFileNameLine.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFileName)).BeginInit();
            this.SuspendLayout();
            // 
            // panelSaveAsFileNameLine
            // 
            this.panelSaveAsFileNameLine.Controls.Add(this.cbDownLine);
            this.panelSaveAsFileNameLine.Controls.Add(this.cbMiddleLine);
            this.panelSaveAsFileNameLine.Location = new System.Drawing.Point(11, 255);
            this.panelSaveAsFileNameLine.Name = "panelSaveAsFileNameLine";
            this.panelSaveAsFileNameLine.Size = new System.Drawing.Size(365, 49);
            this.panelSaveAsFileNameLine.TabIndex = 89;
            // 
            // cbDownLine
            // 
            this.cbDownLine.AutoSize = true;
            this.cbDownLine.Location = new System.Drawing.Point(12, 28);
            this.cbDownLine.Name = "cbDownLine";
            this.cbDownLine.Size = new System.Drawing.Size(95, 16);
            this.cbDownLine.TabIndex = 15;
            this.cbDownLine.Text = "下划线间隔符";
            this.cbDownLine.CheckedChanged += new System.EventHandler(this.cbDownLine_CheckedChanged);
            // 
            // cbMiddleLine
            // 
            this.cbMiddleLine.AutoSize = true;
            this.cbMiddleLine.Checked = true;
            this.cbMiddleLine.Location = new System.Drawing.Point(12, 4);
            this.cbMiddleLine.Name = "cbMiddleLine";
            this.cbMiddleLine.Size = new System.Drawing.Size(95, 16);
            this.cbMiddleLine.TabIndex = 14;
            this.cbMiddleLine.TabStop = true;
            this.cbMiddleLine.Text = "中划线间隔符";
            this.cbMiddleLine.CheckedChanged += new System.EventHandler(this.cbMiddleLine_CheckedChanged);
            // 
            // btnDown
            // 
            this.btnDown.Enabled = false;
            this.btnDown.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnDown.Location = new System.Drawing.Point(338, 157);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(55, 23);
            this.btnDown.TabIndex = 88;
            this.btnDown.Text = "↓";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.Enabled = false;
            this.btnUp.ForeColor = System.Drawing.Color.FromArgb(40, 40, 122);
            this.btnUp.Location = new System.Drawing.Point(338, 128);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(55, 23);
            this.btnUp.TabIndex = 87;
            this.btnUp.Text = "↑";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // dataGridViewFileName
            // 
            this.dataGridViewFileName.AllowUserToAddRows = false;
            this.dataGridViewFileName.AllowUserToDeleteRows = false;
            this.dataGridViewFileName.AllowUserToResizeRows = false;
            this.dataGridViewFileName.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dataGridViewFileName.bIntervalColor = false;
            this.dataGridViewFileName.bNeedDisableGray = false;
            this.dataGridViewFileName.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewFileName.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewFileName.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewFileName.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewFileName.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCheck,
            this.colParam});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewFileName.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewFileName.EnableHeadersVisualStyles = false;
            this.dataGridViewFileName.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewFileName.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewFileName.Location = new System.Drawing.Point(26, 51);
            this.dataGridViewFileName.MultiSelect = false;
            this.dataGridViewFileName.Name = "dataGridViewFileName";
            this.dataGridViewFileName.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewFileName.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewFileName.RowHeadersVisible = false;
            this.dataGridViewFileName.RowTemplate.Height = 23;
            this.dataGridViewFileName.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewFileName.Size = new System.Drawing.Size(308, 202);
            this.dataGridViewFileName.TabIndex = 86;
            this.dataGridViewFileName.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewFileName_CellValueChanged);
            this.dataGridViewFileName.SelectionChanged += new System.EventHandler(this.dataGridViewFileName_SelectionChanged);
            // 
            // colCheck
            // 
            this.colCheck.HeaderText = "选择";
            this.colCheck.Name = "colCheck";
            this.colCheck.Width = 60;
            // 
            // colParam
            // 
            this.colParam.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colParam.HeaderText = "参数";
            this.colParam.Name = "colParam";
            this.colParam.ReadOnly = true;
            this.colParam.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colParam.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // txtFileNameCustom
            // 
            this.txtFileNameCustom.Location = new System.Drawing.Point(90, 24);
            this.txtFileNameCustom.Name = "txtFileNameCustom";
            this.txtFileNameCustom.ReadOnly = true;
            this.txtFileNameCustom.Size = new System.Drawing.Size(303, 21);
            this.txtFileNameCustom.TabIndex = 85;
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(26, 27);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(41, 12);
            this.lblFileName.TabIndex = 90;
            this.lblFileName.Text = "文件名";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(108, 311);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 91;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(215, 311);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 92;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // BackupCustomName
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 346);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.panelSaveAsFileNameLine);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.dataGridViewFileName);
            this.Controls.Add(this.txtFileNameCustom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BackupCustomName";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "自定义文件名";
            this.Load += new System.EventHandler(this.BackupCustomName_Load);
            this.panelSaveAsFileNameLine.ResumeLayout(false);
            this.panelSaveAsFileNameLine.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFileName)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panelSaveAsFileNameLine;
        private System.Windows.Forms.RadioButton cbDownLine;
        private System.Windows.Forms.RadioButton cbMiddleLine;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
        private CommonCtrl.DataGridViewNF dataGridViewFileName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn colParam;
        private System.Windows.Forms.TextBox txtFileNameCustom;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
