namespace BTS.RigthMenuView
{
    partial class SysSetChangeinfoWnd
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewShow = new CommonCtrl.DataGridViewNF();
            this.colSettingItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOriginalValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colModifyValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewShow)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewShow
            // 
            this.dataGridViewShow.AllowUserToAddRows = false;
            this.dataGridViewShow.AllowUserToDeleteRows = false;
            this.dataGridViewShow.AllowUserToResizeRows = false;
            this.dataGridViewShow.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewShow.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewShow.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSettingItem,
            this.colName,
            this.colOriginalValue,
            this.colModifyValue,
            this.colFill});
            this.dataGridViewShow.Location = new System.Drawing.Point(12, 12);
            this.dataGridViewShow.Name = "dataGridViewShow";
            this.dataGridViewShow.RowHeadersVisible = false;
            this.dataGridViewShow.RowTemplate.Height = 23;
            this.dataGridViewShow.Size = new System.Drawing.Size(761, 344);
            this.dataGridViewShow.TabIndex = 1;
            this.dataGridViewShow.VirtualMode = true;
            this.dataGridViewShow.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewShow_CellValueNeeded);
            // 
            // colSettingItem
            // 
            this.colSettingItem.HeaderText = "设置项";
            this.colSettingItem.Name = "colSettingItem";
            this.colSettingItem.ReadOnly = true;
            // 
            // colName
            // 
            this.colName.HeaderText = "名称";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.Width = 200;
            // 
            // colOriginalValue
            // 
            this.colOriginalValue.HeaderText = "原值";
            this.colOriginalValue.Name = "colOriginalValue";
            this.colOriginalValue.ReadOnly = true;
            this.colOriginalValue.Width = 200;
            // 
            // colModifyValue
            // 
            this.colModifyValue.HeaderText = "修改值";
            this.colModifyValue.Name = "colModifyValue";
            this.colModifyValue.ReadOnly = true;
            this.colModifyValue.Width = 200;
            // 
            // colFill
            // 
            this.colFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFill.HeaderText = "";
            this.colFill.Name = "colFill";
            this.colFill.ReadOnly = true;
            // 
            // SysSetChangeinfoWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(785, 368);
            this.Controls.Add(this.dataGridViewShow);
            this.Name = "SysSetChangeinfoWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "系统配置参数变化信息";
            this.Load += new System.EventHandler(this.SysSetChangeinfoWnd_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewShow)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private CommonCtrl.DataGridViewNF dataGridViewShow;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSettingItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOriginalValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn colModifyValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFill;
    }
}
