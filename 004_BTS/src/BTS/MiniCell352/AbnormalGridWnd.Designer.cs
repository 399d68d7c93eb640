namespace BTS.MiniCell352
{
    partial class AbnormalGridWnd
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private CommonCtrl.DataGridViewNF dataGridViewAbnormal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResourceID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFloorID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTrayID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAbnormalInformation;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripGrid;
        private System.Windows.Forms.ToolStripMenuItem MenuItemExceptionHandl;


        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (AllowDispose!=true)
            {
                this.Hide();
                return;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void RefreshLanguage()
        {
            this.colResourceID.HeaderText = Common.Resource.Resource.ResourceNum;
            this.colDevID.HeaderText = Common.Resource.Resource.devID;
            this.colFloorID.HeaderText = Common.Resource.Resource.floorID;
            this.colTrayID.HeaderText = Common.Resource.Resource.TrayNo;
            this.colAbnormalInformation.HeaderText = Common.Resource.Resource.abnormalInfo;
            this.MenuItemExceptionHandl.Text = Common.Resource.Resource.GridWndText2;
            this.Text = Common.Resource.Resource.GridWndText3;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataGridViewAbnormal = new CommonCtrl.DataGridViewNF();
            this.colResourceID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDevID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFloorID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTrayID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAbnormalInformation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemExceptionHandl = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAbnormal)).BeginInit();
            this.contextMenuStripGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewAbnormal
            // 
            this.dataGridViewAbnormal.AllowUserToAddRows = false;
            this.dataGridViewAbnormal.AllowUserToResizeRows = false;
            this.dataGridViewAbnormal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewAbnormal.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewAbnormal.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colResourceID,
            this.colDevID,
            this.colFloorID,
            this.colTrayID,
            this.colAbnormalInformation});
            this.dataGridViewAbnormal.ContextMenuStrip = this.contextMenuStripGrid;
            this.dataGridViewAbnormal.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewAbnormal.Location = new System.Drawing.Point(12, 12);
            this.dataGridViewAbnormal.Name = "dataGridViewAbnormal";
            this.dataGridViewAbnormal.ReadOnly = true;
            this.dataGridViewAbnormal.RowHeadersVisible = false;
            this.dataGridViewAbnormal.RowTemplate.Height = 23;
            this.dataGridViewAbnormal.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewAbnormal.Size = new System.Drawing.Size(713, 429);
            this.dataGridViewAbnormal.TabIndex = 1;
            this.dataGridViewAbnormal.DoubleClick += new System.EventHandler(this.dataGridViewAbnormal_DoubleClick);
            // 
            // colResourceID
            // 
            this.colResourceID.HeaderText = "资源号";
            this.colResourceID.Name = "colResourceID";
            this.colResourceID.ReadOnly = true;
            this.colResourceID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colDevID
            // 
            this.colDevID.HeaderText = "设备号";
            this.colDevID.Name = "colDevID";
            this.colDevID.ReadOnly = true;
            this.colDevID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDevID.Width = 50;
            // 
            // colFloorID
            // 
            this.colFloorID.HeaderText = "层号";
            this.colFloorID.Name = "colFloorID";
            this.colFloorID.ReadOnly = true;
            this.colFloorID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFloorID.Width = 50;
            // 
            // colTrayID
            // 
            this.colTrayID.HeaderText = "托盘号";
            this.colTrayID.Name = "colTrayID";
            this.colTrayID.ReadOnly = true;
            this.colTrayID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colAbnormalInformation
            // 
            this.colAbnormalInformation.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colAbnormalInformation.HeaderText = "异常信息";
            this.colAbnormalInformation.Name = "colAbnormalInformation";
            this.colAbnormalInformation.ReadOnly = true;
            this.colAbnormalInformation.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStripGrid
            // 
            this.contextMenuStripGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemExceptionHandl});
            this.contextMenuStripGrid.Name = "contextMenuStripGrid";
            this.contextMenuStripGrid.Size = new System.Drawing.Size(125, 26);
            // 
            // MenuItemExceptionHandl
            // 
            this.MenuItemExceptionHandl.Name = "MenuItemExceptionHandl";
            this.MenuItemExceptionHandl.Size = new System.Drawing.Size(124, 22);
            this.MenuItemExceptionHandl.Text = "异常处理";
            this.MenuItemExceptionHandl.Click += new System.EventHandler(this.MenuItemExceptionHandl_Click);
            // 
            // AbnormalGridWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(737, 453);
            this.Controls.Add(this.dataGridViewAbnormal);
            this.Name = "AbnormalGridWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "调用Mes失败异常信息";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AbnormalGridWnd_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAbnormal)).EndInit();
            this.contextMenuStripGrid.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
