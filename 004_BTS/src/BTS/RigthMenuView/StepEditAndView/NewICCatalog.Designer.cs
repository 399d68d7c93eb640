namespace BTS.RigthMenuView.StepEditAndView
{
    partial class NewICCatalog
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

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
            this.lblReference = new DevComponents.DotNetBar.LabelX();
            this.btnNewFormationCatalog = new System.Windows.Forms.Button();
            this.txtFormationCatalog = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblFormationCatalog = new DevComponents.DotNetBar.LabelX();
            this.dataGridViewManageICCatalog = new CommonCtrl.DataGridViewNF();
            this.colSerial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFormationName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ContextMenuStripNewICCatalog = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewManageICCatalog)).BeginInit();
            this.ContextMenuStripNewICCatalog.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblReference
            // 
            // 
            // 
            // 
            this.lblReference.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblReference.Location = new System.Drawing.Point(324, 14);
            this.lblReference.Name = "lblReference";
            this.lblReference.Size = new System.Drawing.Size(316, 18);
            this.lblReference.TabIndex = 20;
            this.lblReference.Text = "(参考格式如:AG-1101-0407-1)";
            // 
            // btnNewFormationCatalog
            // 
            this.btnNewFormationCatalog.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnNewFormationCatalog.Location = new System.Drawing.Point(247, 13);
            this.btnNewFormationCatalog.Name = "btnNewFormationCatalog";
            this.btnNewFormationCatalog.Size = new System.Drawing.Size(58, 21);
            this.btnNewFormationCatalog.TabIndex = 19;
            this.btnNewFormationCatalog.Text = "新增";
            this.btnNewFormationCatalog.Click += new System.EventHandler(this.btnNewIC_Click);
            // 
            // txtFormationCatalog
            // 
            // 
            // 
            // 
            this.txtFormationCatalog.Border.Class = "TextBoxBorder";
            this.txtFormationCatalog.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtFormationCatalog.Location = new System.Drawing.Point(96, 13);
            this.txtFormationCatalog.Name = "txtFormationCatalog";
            this.txtFormationCatalog.PreventEnterBeep = true;
            this.txtFormationCatalog.Size = new System.Drawing.Size(134, 21);
            this.txtFormationCatalog.TabIndex = 18;
            // 
            // lblFormationCatalog
            // 
            // 
            // 
            // 
            this.lblFormationCatalog.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFormationCatalog.Location = new System.Drawing.Point(12, 16);
            this.lblFormationCatalog.Name = "lblFormationCatalog";
            this.lblFormationCatalog.Size = new System.Drawing.Size(78, 18);
            this.lblFormationCatalog.TabIndex = 17;
            this.lblFormationCatalog.Text = "化成目录：";
            this.lblFormationCatalog.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // dataGridViewManageICCatalog
            // 
            this.dataGridViewManageICCatalog.AllowUserToAddRows = false;
            this.dataGridViewManageICCatalog.AllowUserToDeleteRows = false;
            this.dataGridViewManageICCatalog.AllowUserToResizeColumns = false;
            this.dataGridViewManageICCatalog.AllowUserToResizeRows = false;
            this.dataGridViewManageICCatalog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewManageICCatalog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewManageICCatalog.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSerial,
            this.colFormationName,
            this.colTime});
            this.dataGridViewManageICCatalog.ContextMenuStrip = this.ContextMenuStripNewICCatalog;
            this.dataGridViewManageICCatalog.EnableHeadersVisualStyles = false;
            this.dataGridViewManageICCatalog.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewManageICCatalog.Location = new System.Drawing.Point(12, 55);
            this.dataGridViewManageICCatalog.Name = "dataGridViewManageICCatalog";
            this.dataGridViewManageICCatalog.RowHeadersVisible = false;
            this.dataGridViewManageICCatalog.RowHeadersWidth = 40;
            this.dataGridViewManageICCatalog.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewManageICCatalog.RowTemplate.Height = 23;
            this.dataGridViewManageICCatalog.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewManageICCatalog.Size = new System.Drawing.Size(628, 338);
            this.dataGridViewManageICCatalog.TabIndex = 24;
            this.dataGridViewManageICCatalog.VirtualMode = true;
            this.dataGridViewManageICCatalog.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewManageICCatalog_CellValueNeeded);
            this.dataGridViewManageICCatalog.DoubleClick += new System.EventHandler(this.dataGridViewManageICCatalog_DoubleClick);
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
            // colFormationName
            // 
            this.colFormationName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colFormationName.DefaultCellStyle = dataGridViewCellStyle2;
            this.colFormationName.HeaderText = "化成名目录";
            this.colFormationName.Name = "colFormationName";
            this.colFormationName.ReadOnly = true;
            this.colFormationName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colTime
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colTime.DefaultCellStyle = dataGridViewCellStyle3;
            this.colTime.HeaderText = "时间";
            this.colTime.Name = "colTime";
            this.colTime.ReadOnly = true;
            this.colTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colTime.Width = 150;
            // 
            // ContextMenuStripNewICCatalog
            // 
            this.ContextMenuStripNewICCatalog.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemCopy,
            this.MenuItemDelete});
            this.ContextMenuStripNewICCatalog.Name = "ContextMenuStrip";
            this.ContextMenuStripNewICCatalog.Size = new System.Drawing.Size(101, 48);
            // 
            // MenuItemCopy
            // 
            this.MenuItemCopy.Name = "MenuItemCopy";
            this.MenuItemCopy.Size = new System.Drawing.Size(100, 22);
            this.MenuItemCopy.Text = "复制";
            this.MenuItemCopy.Click += new System.EventHandler(this.MenuItemCopy_Click);
            // 
            // MenuItemDelete
            // 
            this.MenuItemDelete.Name = "MenuItemDelete";
            this.MenuItemDelete.Size = new System.Drawing.Size(100, 22);
            this.MenuItemDelete.Text = "删除";
            this.MenuItemDelete.Click += new System.EventHandler(this.MenuItemDelete_Click);
            // 
            // NewICCatalog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(650, 405);
            this.Controls.Add(this.dataGridViewManageICCatalog);
            this.Controls.Add(this.lblReference);
            this.Controls.Add(this.btnNewFormationCatalog);
            this.Controls.Add(this.txtFormationCatalog);
            this.Controls.Add(this.lblFormationCatalog);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MinimizeBox = false;
            this.Name = "NewICCatalog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "新建化成目录";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewManageICCatalog)).EndInit();
            this.ContextMenuStripNewICCatalog.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.LabelX lblReference;
        private System.Windows.Forms.Button btnNewFormationCatalog;
        private DevComponents.DotNetBar.Controls.TextBoxX txtFormationCatalog;
        private DevComponents.DotNetBar.LabelX lblFormationCatalog;
        private CommonCtrl.DataGridViewNF dataGridViewManageICCatalog;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSerial;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFormationName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTime;
        private System.Windows.Forms.ContextMenuStrip ContextMenuStripNewICCatalog;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCopy;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDelete;
    }
}
