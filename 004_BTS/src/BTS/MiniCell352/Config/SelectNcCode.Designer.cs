namespace BTS.MiniCell352.Config
{
    partial class SelectNcCode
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
            this.dGViewSelectNcCode = new CommonCtrl.DataGridViewNF();
            this.chkSelected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ncCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnXRestDef = new System.Windows.Forms.Button();
            this.btnXOK = new System.Windows.Forms.Button();
            this.btnXCancle = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dGViewSelectNcCode)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dGViewSelectNcCode
            // 
            this.dGViewSelectNcCode.AllowUserToAddRows = false;
            this.dGViewSelectNcCode.AllowUserToDeleteRows = false;
            this.dGViewSelectNcCode.AllowUserToResizeRows = false;
            this.dGViewSelectNcCode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dGViewSelectNcCode.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGViewSelectNcCode.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.chkSelected,
            this.ncCode});
            this.dGViewSelectNcCode.ContextMenuStrip = this.contextMenuStrip1;
            this.dGViewSelectNcCode.Location = new System.Drawing.Point(23, 15);
            this.dGViewSelectNcCode.Name = "dGViewSelectNcCode";
            this.dGViewSelectNcCode.RowHeadersVisible = false;
            this.dGViewSelectNcCode.RowTemplate.Height = 30;
            this.dGViewSelectNcCode.Size = new System.Drawing.Size(287, 363);
            this.dGViewSelectNcCode.TabIndex = 0;
            // 
            // chkSelected
            // 
            this.chkSelected.HeaderText = "选择";
            this.chkSelected.Name = "chkSelected";
            // 
            // ncCode
            // 
            this.ncCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ncCode.HeaderText = "NC Code";
            this.ncCode.Name = "ncCode";
            this.ncCode.ReadOnly = true;
            this.ncCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnXRestDef
            // 
            this.btnXRestDef.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnXRestDef.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnXRestDef.Location = new System.Drawing.Point(75, 386);
            this.btnXRestDef.Name = "btnXRestDef";
            this.btnXRestDef.Size = new System.Drawing.Size(75, 23);
            this.btnXRestDef.TabIndex = 18;
            this.btnXRestDef.Text = "恢复默认";
            this.btnXRestDef.Click += new System.EventHandler(this.btnXRestDef_Click);
            // 
            // btnXOK
            // 
            this.btnXOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnXOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnXOK.Location = new System.Drawing.Point(155, 386);
            this.btnXOK.Name = "btnXOK";
            this.btnXOK.Size = new System.Drawing.Size(75, 23);
            this.btnXOK.TabIndex = 19;
            this.btnXOK.Text = "确认";
            this.btnXOK.Click += new System.EventHandler(this.btnXOK_Click);
            // 
            // btnXCancle
            // 
            this.btnXCancle.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnXCancle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnXCancle.Location = new System.Drawing.Point(235, 386);
            this.btnXCancle.Name = "btnXCancle";
            this.btnXCancle.Size = new System.Drawing.Size(75, 23);
            this.btnXCancle.TabIndex = 20;
            this.btnXCancle.Text = "取消";
            this.btnXCancle.Click += new System.EventHandler(this.btnXCancle_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemSelectAll});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(101, 26);
            // 
            // MenuItemSelectAll
            // 
            this.MenuItemSelectAll.Name = "MenuItemSelectAll";
            this.MenuItemSelectAll.Size = new System.Drawing.Size(100, 22);
            this.MenuItemSelectAll.Text = "全选";
            this.MenuItemSelectAll.Click += new System.EventHandler(this.MenuItemSelectAll_Click);
            // 
            // SelectNcCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(333, 417);
            this.Controls.Add(this.btnXCancle);
            this.Controls.Add(this.btnXOK);
            this.Controls.Add(this.btnXRestDef);
            this.Controls.Add(this.dGViewSelectNcCode);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "SelectNcCode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设置NcCode";
            this.Shown += new System.EventHandler(this.SelectNcCode_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dGViewSelectNcCode)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private CommonCtrl.DataGridViewNF dGViewSelectNcCode;
        private System.Windows.Forms.DataGridViewCheckBoxColumn chkSelected;
        private System.Windows.Forms.DataGridViewTextBoxColumn ncCode;
        private System.Windows.Forms.Button btnXRestDef;
        private System.Windows.Forms.Button btnXOK;
        private System.Windows.Forms.Button btnXCancle;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSelectAll;
    }
}
