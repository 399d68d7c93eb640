namespace BTS.RigthMenuView
{
    partial class HisContinueWnd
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
            this.lblDataFile = new System.Windows.Forms.Label();
            this.txtDataFile = new System.Windows.Forms.TextBox();
            this.btnSelect = new System.Windows.Forms.Button();
            this.dataGridViewTestInfo = new CommonCtrl.DataGridViewNF();
            this.colParam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.circularProgress = new DevComponents.DotNetBar.Controls.CircularProgress();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTestInfo)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDataFile
            // 
            this.lblDataFile.AutoSize = true;
            this.lblDataFile.Location = new System.Drawing.Point(26, 18);
            this.lblDataFile.Name = "lblDataFile";
            this.lblDataFile.Size = new System.Drawing.Size(53, 12);
            this.lblDataFile.TabIndex = 0;
            this.lblDataFile.Text = "数据文件";
            // 
            // txtDataFile
            // 
            this.txtDataFile.Location = new System.Drawing.Point(107, 15);
            this.txtDataFile.Name = "txtDataFile";
            this.txtDataFile.ReadOnly = true;
            this.txtDataFile.Size = new System.Drawing.Size(318, 21);
            this.txtDataFile.TabIndex = 1;
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(425, 14);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(32, 23);
            this.btnSelect.TabIndex = 2;
            this.btnSelect.Text = "...";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // dataGridViewTestInfo
            // 
            this.dataGridViewTestInfo.AllowUserToAddRows = false;
            this.dataGridViewTestInfo.AllowUserToDeleteRows = false;
            this.dataGridViewTestInfo.AllowUserToResizeRows = false;
            this.dataGridViewTestInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewTestInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colParam,
            this.colValue});
            this.dataGridViewTestInfo.Location = new System.Drawing.Point(6, 20);
            this.dataGridViewTestInfo.MultiSelect = false;
            this.dataGridViewTestInfo.Name = "dataGridViewTestInfo";
            this.dataGridViewTestInfo.RowHeadersVisible = false;
            this.dataGridViewTestInfo.RowTemplate.Height = 23;
            this.dataGridViewTestInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewTestInfo.Size = new System.Drawing.Size(417, 171);
            this.dataGridViewTestInfo.TabIndex = 3;
            // 
            // colParam
            // 
            this.colParam.HeaderText = "参数";
            this.colParam.Name = "colParam";
            this.colParam.ReadOnly = true;
            this.colParam.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colValue
            // 
            this.colValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colValue.HeaderText = "值";
            this.colValue.Name = "colValue";
            this.colValue.ReadOnly = true;
            this.colValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(120, 257);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(278, 257);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.circularProgress);
            this.groupBox1.Controls.Add(this.dataGridViewTestInfo);
            this.groupBox1.Location = new System.Drawing.Point(28, 43);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(429, 197);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "测试信息";
            // 
            // circularProgress
            // 
            this.circularProgress.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.circularProgress.BackColor = System.Drawing.Color.White;
            this.circularProgress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.circularProgress.Location = new System.Drawing.Point(185, 78);
            this.circularProgress.Name = "circularProgress";
            this.circularProgress.ProgressColor = System.Drawing.Color.Silver;
            this.circularProgress.Size = new System.Drawing.Size(56, 56);
            this.circularProgress.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.circularProgress.TabIndex = 7;
            this.circularProgress.Visible = false;
            // 
            // HisContinueWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(472, 297);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.txtDataFile);
            this.Controls.Add(this.lblDataFile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HisContinueWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "历史数据接续";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.HisContinueWnd_FormClosed);
            this.Load += new System.EventHandler(this.HisContinueWnd_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTestInfo)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblDataFile;
        private System.Windows.Forms.TextBox txtDataFile;
        private System.Windows.Forms.Button btnSelect;
        private CommonCtrl.DataGridViewNF dataGridViewTestInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colParam;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValue;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevComponents.DotNetBar.Controls.CircularProgress circularProgress;
    }
}
