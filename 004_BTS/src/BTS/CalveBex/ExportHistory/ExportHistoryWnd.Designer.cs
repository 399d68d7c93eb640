namespace BTS.MiniCell352.ExportHistory
{
    partial class ExportHistoryWnd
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
            this.dataGridViewManualExport = new CommonCtrl.DataGridViewNF();
            this.colFame = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnExport = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.txtAreaName = new CommonCtrl.LimitTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewManualExport)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewManualExport
            // 
            this.dataGridViewManualExport.AllowUserToResizeColumns = false;
            this.dataGridViewManualExport.AllowUserToResizeRows = false;
            this.dataGridViewManualExport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewManualExport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewManualExport.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFame});
            this.dataGridViewManualExport.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewManualExport.Location = new System.Drawing.Point(12, 12);
            this.dataGridViewManualExport.Name = "dataGridViewManualExport";
            this.dataGridViewManualExport.ReDrawHead = false;
            this.dataGridViewManualExport.RowHeadersVisible = false;
            this.dataGridViewManualExport.RowTemplate.Height = 23;
            this.dataGridViewManualExport.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewManualExport.Size = new System.Drawing.Size(266, 267);
            this.dataGridViewManualExport.TabIndex = 18;
            // 
            // colFame
            // 
            this.colFame.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFame.HeaderText = "化成名";
            this.colFame.Name = "colFame";
            this.colFame.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.Location = new System.Drawing.Point(325, 114);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 69);
            this.btnExport.TabIndex = 19;
            this.btnExport.Text = "导出";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Location = new System.Drawing.Point(301, 75);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(2, 140);
            this.label4.TabIndex = 84;
            this.label4.Text = "label4";
            // 
            // txtAreaName
            // 
            this.txtAreaName.HintText = "双击选择区域名";
            this.txtAreaName.Location = new System.Drawing.Point(301, 28);
            this.txtAreaName.Name = "txtAreaName";
            this.txtAreaName.Size = new System.Drawing.Size(102, 21);
            this.txtAreaName.TabIndex = 85;
            this.txtAreaName.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtAreaName_MouseDoubleClick);
            // 
            // ExportHistoryWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(412, 291);
            this.Controls.Add(this.txtAreaName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.dataGridViewManualExport);
            this.Name = "ExportHistoryWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "手动导出数据";
            this.Load += new System.EventHandler(this.ExportHistoryWnd_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewManualExport)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private CommonCtrl.DataGridViewNF dataGridViewManualExport;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFame;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Label label4;
        private CommonCtrl.LimitTextBox txtAreaName;
    }
}
