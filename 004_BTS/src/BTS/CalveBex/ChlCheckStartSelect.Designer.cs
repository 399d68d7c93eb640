namespace BTS.CalveBex
{
    partial class ChlCheckStartSelect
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.contextMenuStripDel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemChoce = new System.Windows.Forms.ToolStripMenuItem();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dataGridViewChl = new CommonCtrl.DataGridViewNF();
            this.toolStripMenuItemDel = new System.Windows.Forms.ToolStripMenuItem();
            this.ColChoce = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colUnitID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChlID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripDel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewChl)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStripDel
            // 
            this.contextMenuStripDel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemChoce,
            this.toolStripMenuItemDel});
            this.contextMenuStripDel.Name = "contextMenuStripDel";
            this.contextMenuStripDel.Size = new System.Drawing.Size(101, 48);
            // 
            // toolStripMenuItemChoce
            // 
            this.toolStripMenuItemChoce.Name = "toolStripMenuItemChoce";
            this.toolStripMenuItemChoce.Size = new System.Drawing.Size(100, 22);
            this.toolStripMenuItemChoce.Text = "选择";
            this.toolStripMenuItemChoce.Click += new System.EventHandler(this.toolStripMenuItemChoce_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(136, 489);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dataGridViewChl);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(211, 483);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // dataGridViewChl
            // 
            this.dataGridViewChl.AllowUserToAddRows = false;
            this.dataGridViewChl.AllowUserToResizeColumns = false;
            this.dataGridViewChl.AllowUserToResizeRows = false;
            this.dataGridViewChl.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewChl.bIntervalColor = false;
            this.dataGridViewChl.bNeedDisableGray = false;
            this.dataGridViewChl.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewChl.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewChl.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewChl.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewChl.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColChoce,
            this.colUnitID,
            this.colChlID});
            this.dataGridViewChl.ContextMenuStrip = this.contextMenuStripDel;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewChl.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewChl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewChl.EnableHeadersVisualStyles = false;
            this.dataGridViewChl.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewChl.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewChl.Location = new System.Drawing.Point(3, 17);
            this.dataGridViewChl.Name = "dataGridViewChl";
            this.dataGridViewChl.ReDrawHead = false;
            this.dataGridViewChl.RowHeadersVisible = false;
            this.dataGridViewChl.RowTemplate.Height = 23;
            this.dataGridViewChl.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewChl.Size = new System.Drawing.Size(205, 463);
            this.dataGridViewChl.TabIndex = 0;
            // 
            // toolStripMenuItemDel
            // 
            this.toolStripMenuItemDel.Name = "toolStripMenuItemDel";
            this.toolStripMenuItemDel.Size = new System.Drawing.Size(100, 22);
            this.toolStripMenuItemDel.Text = "取消";
            this.toolStripMenuItemDel.Click += new System.EventHandler(this.toolStripMenuItemDel_Click_1);
            // 
            // ColChoce
            // 
            this.ColChoce.HeaderText = "选择";
            this.ColChoce.Name = "ColChoce";
            this.ColChoce.Width = 60;
            // 
            // colUnitID
            // 
            this.colUnitID.HeaderText = "夹具号";
            this.colUnitID.Name = "colUnitID";
            this.colUnitID.ReadOnly = true;
            this.colUnitID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colUnitID.Width = 60;
            // 
            // colChlID
            // 
            this.colChlID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colChlID.HeaderText = "通道号";
            this.colChlID.Name = "colChlID";
            this.colChlID.ReadOnly = true;
            this.colChlID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ChlCheckStartSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(211, 514);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChlCheckStartSelect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "点检通道选择";
            this.Load += new System.EventHandler(this.ChlCheckStartSelect_Load);
            this.contextMenuStripDel.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewChl)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip contextMenuStripDel;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemChoce;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox groupBox1;
        private CommonCtrl.DataGridViewNF dataGridViewChl;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDel;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColChoce;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUnitID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChlID;
    }
}
