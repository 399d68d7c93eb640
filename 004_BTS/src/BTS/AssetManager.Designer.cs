namespace BTS
{
    partial class AssetManager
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
            this.dataGridView1 = new CommonCtrl.DataGridViewNF();
            this.colIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDevType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDevID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDevVer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDevGuid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDevBarcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemExport = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIP,
            this.colDevType,
            this.colDevID,
            this.colDevVer,
            this.colDevGuid,
            this.colDevBarcode,
            this.colFill});
            this.dataGridView1.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 74;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView1.Size = new System.Drawing.Size(717, 524);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellMouseEnter);
            this.dataGridView1.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellMouseLeave);
            this.dataGridView1.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView1_RowPostPaint);
            this.dataGridView1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dataGridView1_Scroll);
            // 
            // colIP
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colIP.DefaultCellStyle = dataGridViewCellStyle1;
            this.colIP.HeaderText = "IP";
            this.colIP.Name = "colIP";
            this.colIP.ReadOnly = true;
            this.colIP.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIP.Width = 90;
            // 
            // colDevType
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colDevType.DefaultCellStyle = dataGridViewCellStyle2;
            this.colDevType.HeaderText = "设备类型";
            this.colDevType.Name = "colDevType";
            this.colDevType.ReadOnly = true;
            this.colDevType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDevType.Width = 60;
            // 
            // colDevID
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colDevID.DefaultCellStyle = dataGridViewCellStyle3;
            this.colDevID.HeaderText = "设备号";
            this.colDevID.Name = "colDevID";
            this.colDevID.ReadOnly = true;
            this.colDevID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDevID.Width = 50;
            // 
            // colDevVer
            // 
            this.colDevVer.HeaderText = "设备版本";
            this.colDevVer.Name = "colDevVer";
            this.colDevVer.ReadOnly = true;
            this.colDevVer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDevVer.Width = 200;
            // 
            // colDevGuid
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colDevGuid.DefaultCellStyle = dataGridViewCellStyle4;
            this.colDevGuid.HeaderText = "GUID";
            this.colDevGuid.Name = "colDevGuid";
            this.colDevGuid.ReadOnly = true;
            this.colDevGuid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDevGuid.Width = 200;
            // 
            // colDevBarcode
            // 
            this.colDevBarcode.HeaderText = "二维码";
            this.colDevBarcode.Name = "colDevBarcode";
            this.colDevBarcode.ReadOnly = true;
            this.colDevBarcode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDevBarcode.Width = 75;
            // 
            // colFill
            // 
            this.colFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFill.HeaderText = "";
            this.colFill.Name = "colFill";
            this.colFill.ReadOnly = true;
            this.colFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemExport});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(101, 26);
            // 
            // MenuItemExport
            // 
            this.MenuItemExport.Name = "MenuItemExport";
            this.MenuItemExport.Size = new System.Drawing.Size(100, 22);
            this.MenuItemExport.Text = "导出";
            this.MenuItemExport.Click += new System.EventHandler(this.MenuItemExport_Click);
            // 
            // AssetManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(717, 524);
            this.Controls.Add(this.dataGridView1);
            this.MinimizeBox = false;
            this.Name = "AssetManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "资产管理";
            this.Load += new System.EventHandler(this.AssetManager_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private CommonCtrl.DataGridViewNF dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIP;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevVer;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevGuid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevBarcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFill;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemExport;
    }
}
