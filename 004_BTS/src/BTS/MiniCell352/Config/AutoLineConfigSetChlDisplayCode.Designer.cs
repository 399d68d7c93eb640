namespace BTS.MiniCell352.Config {
    partial class AutoLineConfigSetChlDisplayCode {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.dataGridViewFixFormOrCap = new CommonCtrl.DataGridViewNF();
            this.colDisplay = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colShortCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLogCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEvent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFixFormOrCap)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewFixFormOrCap
            // 
            this.dataGridViewFixFormOrCap.AllowUserToAddRows = false;
            this.dataGridViewFixFormOrCap.AllowUserToResizeColumns = false;
            this.dataGridViewFixFormOrCap.AllowUserToResizeRows = false;
            this.dataGridViewFixFormOrCap.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewFixFormOrCap.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDisplay,
            this.colShortCode,
            this.colLogCode,
            this.colDescription,
            this.colEvent});
            this.dataGridViewFixFormOrCap.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewFixFormOrCap.Location = new System.Drawing.Point(12, 12);
            this.dataGridViewFixFormOrCap.Name = "dataGridViewFixFormOrCap";
            this.dataGridViewFixFormOrCap.ReDrawHead = false;
            this.dataGridViewFixFormOrCap.RowHeadersVisible = false;
            this.dataGridViewFixFormOrCap.RowTemplate.Height = 23;
            this.dataGridViewFixFormOrCap.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewFixFormOrCap.Size = new System.Drawing.Size(409, 233);
            this.dataGridViewFixFormOrCap.TabIndex = 71;
            this.dataGridViewFixFormOrCap.VirtualMode = true;
            // 
            // colDisplay
            // 
            this.colDisplay.HeaderText = "显示";
            this.colDisplay.Name = "colDisplay";
            this.colDisplay.Width = 60;
            // 
            // colShortCode
            // 
            this.colShortCode.FillWeight = 91.37056F;
            this.colShortCode.HeaderText = "代码";
            this.colShortCode.MinimumWidth = 10;
            this.colShortCode.Name = "colShortCode";
            this.colShortCode.ReadOnly = true;
            this.colShortCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colShortCode.Width = 60;
            // 
            // colLogCode
            // 
            this.colLogCode.HeaderText = "日志码";
            this.colLogCode.Name = "colLogCode";
            this.colLogCode.Width = 80;
            // 
            // colDescription
            // 
            this.colDescription.HeaderText = "描述";
            this.colDescription.Name = "colDescription";
            // 
            // colEvent
            // 
            this.colEvent.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colEvent.HeaderText = "事件";
            this.colEvent.Name = "colEvent";
            // 
            // AutoLineConfigSetChlDisplayCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(433, 560);
            this.Controls.Add(this.dataGridViewFixFormOrCap);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AutoLineConfigSetChlDisplayCode";
            this.Text = "AutoLineConfigSetChlDisplayCode";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFixFormOrCap)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private CommonCtrl.DataGridViewNF dataGridViewFixFormOrCap;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colDisplay;
        private System.Windows.Forms.DataGridViewTextBoxColumn colShortCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLogCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEvent;
    }
}
