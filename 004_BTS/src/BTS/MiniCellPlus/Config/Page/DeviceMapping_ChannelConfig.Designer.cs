namespace BTS.MiniCellPlus.Config.Page
{
    partial class DeviceMapping_ChannelConfig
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewPreviewAndEdit = new CommonCtrl.DataGridViewNF();
            this.colFix = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colunit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRemarks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripDefaultSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSetbyLayer = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripDeleteSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPreviewAndEdit)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewPreviewAndEdit
            // 
            this.dataGridViewPreviewAndEdit.AllowUserToResizeRows = false;
            this.dataGridViewPreviewAndEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewPreviewAndEdit.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPreviewAndEdit.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFix,
            this.colDev,
            this.colunit,
            this.colChl,
            this.colRemarks});
            this.dataGridViewPreviewAndEdit.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridViewPreviewAndEdit.Location = new System.Drawing.Point(12, 12);
            this.dataGridViewPreviewAndEdit.Name = "dataGridViewPreviewAndEdit";
            this.dataGridViewPreviewAndEdit.RowHeadersVisible = false;
            this.dataGridViewPreviewAndEdit.RowTemplate.Height = 23;
            this.dataGridViewPreviewAndEdit.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewPreviewAndEdit.Size = new System.Drawing.Size(463, 541);
            this.dataGridViewPreviewAndEdit.TabIndex = 1;
            // 
            // colFix
            // 
            this.colFix.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colFix.DefaultCellStyle = dataGridViewCellStyle1;
            this.colFix.HeaderText = "夹具号";
            this.colFix.Name = "colFix";
            this.colFix.ReadOnly = true;
            this.colFix.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colDev
            // 
            this.colDev.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colDev.DefaultCellStyle = dataGridViewCellStyle2;
            this.colDev.HeaderText = "设备号";
            this.colDev.Name = "colDev";
            this.colDev.ReadOnly = true;
            this.colDev.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colunit
            // 
            this.colunit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colunit.DefaultCellStyle = dataGridViewCellStyle3;
            this.colunit.HeaderText = "单元号";
            this.colunit.Name = "colunit";
            this.colunit.ReadOnly = true;
            this.colunit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colChl
            // 
            this.colChl.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colChl.DefaultCellStyle = dataGridViewCellStyle4;
            this.colChl.HeaderText = "通道号";
            this.colChl.Name = "colChl";
            this.colChl.ReadOnly = true;
            this.colChl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colRemarks
            // 
            this.colRemarks.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colRemarks.DefaultCellStyle = dataGridViewCellStyle5;
            this.colRemarks.HeaderText = "通道备注";
            this.colRemarks.Name = "colRemarks";
            this.colRemarks.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripDefaultSetting,
            this.ToolStripSetbyLayer,
            this.ToolStripDeleteSettings});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 70);
            // 
            // ToolStripDefaultSetting
            // 
            this.ToolStripDefaultSetting.Name = "ToolStripDefaultSetting";
            this.ToolStripDefaultSetting.Size = new System.Drawing.Size(124, 22);
            this.ToolStripDefaultSetting.Text = "默认设置";
            this.ToolStripDefaultSetting.Click += new System.EventHandler(this.ToolStripDefaultSetting_Click);
            // 
            // ToolStripSetbyLayer
            // 
            this.ToolStripSetbyLayer.Name = "ToolStripSetbyLayer";
            this.ToolStripSetbyLayer.Size = new System.Drawing.Size(124, 22);
            this.ToolStripSetbyLayer.Text = "按层设置";
            this.ToolStripSetbyLayer.Click += new System.EventHandler(this.ToolStripSetbyLayer_Click);
            // 
            // ToolStripDeleteSettings
            // 
            this.ToolStripDeleteSettings.Name = "ToolStripDeleteSettings";
            this.ToolStripDeleteSettings.Size = new System.Drawing.Size(124, 22);
            this.ToolStripDeleteSettings.Text = "删除设置";
            this.ToolStripDeleteSettings.Click += new System.EventHandler(this.ToolStripDeleteSettings_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.Location = new System.Drawing.Point(137, 562);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(254, 562);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // DeviceMapping_ChannelConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(487, 594);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dataGridViewPreviewAndEdit);
            this.MinimizeBox = false;
            this.Name = "DeviceMapping_ChannelConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "通道配置";
            this.Shown += new System.EventHandler(this.DeviceMapping_ChannelConfig_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPreviewAndEdit)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private CommonCtrl.DataGridViewNF dataGridViewPreviewAndEdit;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripDefaultSetting;
        private System.Windows.Forms.ToolStripMenuItem ToolStripSetbyLayer;
        private System.Windows.Forms.ToolStripMenuItem ToolStripDeleteSettings;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFix;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDev;
        private System.Windows.Forms.DataGridViewTextBoxColumn colunit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChl;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRemarks;
    }
}
