namespace AutoLine.NegativePressCali
{
    partial class HistoryNegativeWnd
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewHistort = new CommonCtrl.DataGridViewNF();
            this.colSerial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNPFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripDelete = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHistort)).BeginInit();
            this.contextMenuStripDelete.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewHistort
            // 
            this.dataGridViewHistort.AllowUserToAddRows = false;
            this.dataGridViewHistort.AllowUserToResizeRows = false;
            this.dataGridViewHistort.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewHistort.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewHistort.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSerial,
            this.colNPFileName,
            this.colTime});
            this.dataGridViewHistort.ContextMenuStrip = this.contextMenuStripDelete;
            this.dataGridViewHistort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewHistort.EnableHeadersVisualStyles = false;
            this.dataGridViewHistort.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewHistort.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewHistort.Name = "dataGridViewHistort";
            this.dataGridViewHistort.RowHeadersVisible = false;
            this.dataGridViewHistort.RowHeadersWidth = 40;
            this.dataGridViewHistort.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewHistort.RowTemplate.Height = 23;
            this.dataGridViewHistort.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewHistort.Size = new System.Drawing.Size(542, 420);
            this.dataGridViewHistort.TabIndex = 12;
            this.dataGridViewHistort.VirtualMode = true;
            this.dataGridViewHistort.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewHistort_CellValueNeeded);
            this.dataGridViewHistort.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dataGridViewHistort_MouseDoubleClick);
            // 
            // colSerial
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colSerial.DefaultCellStyle = dataGridViewCellStyle1;
            this.colSerial.HeaderText = "序号";
            this.colSerial.Name = "colSerial";
            this.colSerial.ReadOnly = true;
            this.colSerial.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colNPFileName
            // 
            this.colNPFileName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colNPFileName.DefaultCellStyle = dataGridViewCellStyle2;
            this.colNPFileName.HeaderText = "负压文件名";
            this.colNPFileName.Name = "colNPFileName";
            this.colNPFileName.ReadOnly = true;
            this.colNPFileName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colTime
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colTime.DefaultCellStyle = dataGridViewCellStyle3;
            this.colTime.HeaderText = "时间";
            this.colTime.Name = "colTime";
            this.colTime.ReadOnly = true;
            this.colTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colTime.Width = 200;
            // 
            // contextMenuStripDelete
            // 
            this.contextMenuStripDelete.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemDelete});
            this.contextMenuStripDelete.Name = "contextMenuStripDelete";
            this.contextMenuStripDelete.Size = new System.Drawing.Size(101, 26);
            // 
            // MenuItemDelete
            // 
            this.MenuItemDelete.Name = "MenuItemDelete";
            this.MenuItemDelete.Size = new System.Drawing.Size(100, 22);
            this.MenuItemDelete.Text = "删除";
            this.MenuItemDelete.Click += new System.EventHandler(this.MenuItemDelete_Click);
            // 
            // HistoryNegativeWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(542, 420);
            this.Controls.Add(this.dataGridViewHistort);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HistoryNegativeWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "负压历史";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHistort)).EndInit();
            this.contextMenuStripDelete.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private CommonCtrl.DataGridViewNF dataGridViewHistort;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSerial;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNPFileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTime;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripDelete;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDelete;
    }
}
