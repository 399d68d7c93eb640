namespace Steps
{
    partial class AdapterMapDetailWnd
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewLeft = new CommonCtrl.DataGridViewNF();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDataIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPlcIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLevelIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSignal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemDel = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemClear = new System.Windows.Forms.ToolStripMenuItem();
            this.panelBody = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLeft)).BeginInit();
            this.MenuStrip.SuspendLayout();
            this.panelBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewLeft
            // 
            this.dataGridViewLeft.AllowUserToAddRows = false;
            this.dataGridViewLeft.AllowUserToDeleteRows = false;
            this.dataGridViewLeft.AllowUserToResizeRows = false;
            this.dataGridViewLeft.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewLeft.bIntervalColor = false;
            this.dataGridViewLeft.bNeedDisableGray = false;
            this.dataGridViewLeft.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLeft.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLeft.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewLeft.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewLeft.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colDataIndex,
            this.colPlcIndex,
            this.colLevelIndex,
            this.colSignal,
            this.colUnit,
            this.colFill});
            this.dataGridViewLeft.ContextMenuStrip = this.MenuStrip;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewLeft.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewLeft.EnableCellValueChanged = true;
            this.dataGridViewLeft.EnableHeadersVisualStyles = false;
            this.dataGridViewLeft.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewLeft.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewLeft.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewLeft.Name = "dataGridViewLeft";
            this.dataGridViewLeft.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLeft.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewLeft.RowHeadersVisible = false;
            this.dataGridViewLeft.RowTemplate.Height = 23;
            this.dataGridViewLeft.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewLeft.Size = new System.Drawing.Size(509, 583);
            this.dataGridViewLeft.TabIndex = 3;
            this.dataGridViewLeft.VirtualMode = true;
            this.dataGridViewLeft.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewLeft_CellValueNeeded);
            // 
            // colIndex
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colIndex.DefaultCellStyle = dataGridViewCellStyle4;
            this.colIndex.HeaderText = "#";
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
            this.colIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIndex.Width = 45;
            // 
            // colDataIndex
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colDataIndex.DefaultCellStyle = dataGridViewCellStyle5;
            this.colDataIndex.HeaderText = "编号";
            this.colDataIndex.Name = "colDataIndex";
            this.colDataIndex.ReadOnly = true;
            this.colDataIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDataIndex.Width = 70;
            // 
            // colPlcIndex
            // 
            this.colPlcIndex.HeaderText = "PLC";
            this.colPlcIndex.Name = "colPlcIndex";
            this.colPlcIndex.ReadOnly = true;
            this.colPlcIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPlcIndex.Width = 70;
            // 
            // colLevelIndex
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colLevelIndex.DefaultCellStyle = dataGridViewCellStyle6;
            this.colLevelIndex.HeaderText = "层号";
            this.colLevelIndex.Name = "colLevelIndex";
            this.colLevelIndex.ReadOnly = true;
            this.colLevelIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colLevelIndex.Width = 70;
            // 
            // colSignal
            // 
            this.colSignal.HeaderText = "信号名";
            this.colSignal.Name = "colSignal";
            this.colSignal.ReadOnly = true;
            this.colSignal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSignal.Width = 152;
            // 
            // colUnit
            // 
            this.colUnit.HeaderText = "单位";
            this.colUnit.Name = "colUnit";
            this.colUnit.ReadOnly = true;
            this.colUnit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colUnit.Width = 90;
            // 
            // colFill
            // 
            this.colFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFill.HeaderText = "";
            this.colFill.Name = "colFill";
            this.colFill.ReadOnly = true;
            this.colFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // MenuStrip
            // 
            this.MenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemDel,
            this.MenuItemClear});
            this.MenuStrip.Name = "contextMenuStrip1";
            this.MenuStrip.Size = new System.Drawing.Size(101, 48);
            this.MenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.MenuStrip_Opening);
            // 
            // MenuItemDel
            // 
            this.MenuItemDel.Name = "MenuItemDel";
            this.MenuItemDel.Size = new System.Drawing.Size(100, 22);
            this.MenuItemDel.Text = "删除";
            this.MenuItemDel.Click += new System.EventHandler(this.MenuItemDel_Click);
            // 
            // MenuItemClear
            // 
            this.MenuItemClear.Name = "MenuItemClear";
            this.MenuItemClear.Size = new System.Drawing.Size(100, 22);
            this.MenuItemClear.Text = "清空";
            this.MenuItemClear.Click += new System.EventHandler(this.MenuItemClear_Click);
            // 
            // panelBody
            // 
            this.panelBody.BackColor = System.Drawing.SystemColors.Control;
            this.panelBody.Controls.Add(this.dataGridViewLeft);
            this.panelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBody.Location = new System.Drawing.Point(10, 10);
            this.panelBody.Name = "panelBody";
            this.panelBody.Size = new System.Drawing.Size(509, 583);
            this.panelBody.TabIndex = 4;
            // 
            // AdapterMapDetailWnd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(529, 603);
            this.Controls.Add(this.panelBody);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdapterMapDetailWnd";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "外部设备转换器映射信号";
            this.Load += new System.EventHandler(this.AdapterMapDetailWnd_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLeft)).EndInit();
            this.MenuStrip.ResumeLayout(false);
            this.panelBody.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private CommonCtrl.DataGridViewNF dataGridViewLeft;
        private System.Windows.Forms.Panel panelBody;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDataIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPlcIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLevelIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSignal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFill;
        private System.Windows.Forms.ContextMenuStrip MenuStrip;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDel;
        private System.Windows.Forms.ToolStripMenuItem MenuItemClear;
    }
}
