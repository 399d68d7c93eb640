namespace BTS.MiniCell352
{
    partial class DcrDataGridView
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dataGridViewDcr1 = new CommonCtrl.DataGridViewNF();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDcr1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.dataGridViewDcr1);
            this.splitContainer1.Panel2MinSize = 0;
            this.splitContainer1.Size = new System.Drawing.Size(1293, 407);
            this.splitContainer1.SplitterDistance = 1264;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            // 
            // dataGridViewDcr1
            // 
            this.dataGridViewDcr1.AllowUserToAddRows = false;
            this.dataGridViewDcr1.AllowUserToResizeRows = false;
            this.dataGridViewDcr1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDcr1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewDcr1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewDcr1.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewDcr1.Name = "dataGridViewDcr1";
            this.dataGridViewDcr1.ReDrawHead = false;
            this.dataGridViewDcr1.RowHeadersVisible = false;
            this.dataGridViewDcr1.RowTemplate.Height = 23;
            this.dataGridViewDcr1.Size = new System.Drawing.Size(1264, 407);
            this.dataGridViewDcr1.TabIndex = 3;
            this.dataGridViewDcr1.VirtualMode = true;
            // 
            // DcrDataGridView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "DcrDataGridView";
            this.Size = new System.Drawing.Size(1293, 407);
            this.Load += new System.EventHandler(this.DcrDataGridView_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDcr1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private CommonCtrl.DataGridViewNF dataGridViewDcr1;
    }
}
