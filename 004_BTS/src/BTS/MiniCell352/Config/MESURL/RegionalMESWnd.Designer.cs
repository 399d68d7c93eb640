namespace BTS.MiniCell352.Config.MESURL
{
    partial class RegionalMESWnd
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
            this.dGViewSelectURL = new CommonCtrl.DataGridViewNF();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuDel = new System.Windows.Forms.ToolStripMenuItem();
            this.btnXRestDef = new System.Windows.Forms.Button();
            this.btnXCancle = new System.Windows.Forms.Button();
            this.btnXOK = new System.Windows.Forms.Button();
            this.colRegionalName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSite = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUrlPrefix = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUrlDetailed = new System.Windows.Forms.DataGridViewButtonColumn();
            this.colUrlDetailedDirValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dGViewSelectURL)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dGViewSelectURL
            // 
            this.dGViewSelectURL.AllowUserToResizeRows = false;
            this.dGViewSelectURL.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dGViewSelectURL.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGViewSelectURL.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colRegionalName,
            this.colSite,
            this.colUrlPrefix,
            this.colUrlDetailed,
            this.colUrlDetailedDirValue});
            this.dGViewSelectURL.ContextMenuStrip = this.contextMenuStrip1;
            this.dGViewSelectURL.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dGViewSelectURL.Location = new System.Drawing.Point(12, 12);
            this.dGViewSelectURL.Name = "dGViewSelectURL";
            this.dGViewSelectURL.RowHeadersVisible = false;
            this.dGViewSelectURL.RowTemplate.Height = 23;
            this.dGViewSelectURL.Size = new System.Drawing.Size(554, 442);
            this.dGViewSelectURL.TabIndex = 22;
            this.dGViewSelectURL.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGViewSelectURL_CellContentClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuDel});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(101, 26);
            // 
            // MenuDel
            // 
            this.MenuDel.Name = "MenuDel";
            this.MenuDel.Size = new System.Drawing.Size(100, 22);
            this.MenuDel.Text = "删除";
            this.MenuDel.Click += new System.EventHandler(this.MenuDel_Click);
            // 
            // btnXRestDef
            // 
            this.btnXRestDef.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnXRestDef.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnXRestDef.Location = new System.Drawing.Point(330, 460);
            this.btnXRestDef.Name = "btnXRestDef";
            this.btnXRestDef.Size = new System.Drawing.Size(75, 23);
            this.btnXRestDef.TabIndex = 23;
            this.btnXRestDef.Text = "恢复默认";
            this.btnXRestDef.Click += new System.EventHandler(this.btnXRestDef_Click);
            // 
            // btnXCancle
            // 
            this.btnXCancle.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnXCancle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnXCancle.Location = new System.Drawing.Point(492, 460);
            this.btnXCancle.Name = "btnXCancle";
            this.btnXCancle.Size = new System.Drawing.Size(75, 23);
            this.btnXCancle.TabIndex = 24;
            this.btnXCancle.Text = "取消";
            this.btnXCancle.Click += new System.EventHandler(this.btnXCancle_Click);
            // 
            // btnXOK
            // 
            this.btnXOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnXOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnXOK.Location = new System.Drawing.Point(411, 460);
            this.btnXOK.Name = "btnXOK";
            this.btnXOK.Size = new System.Drawing.Size(75, 23);
            this.btnXOK.TabIndex = 25;
            this.btnXOK.Text = "确认";
            this.btnXOK.Click += new System.EventHandler(this.btnXOK_Click);
            // 
            // colRegionalName
            // 
            this.colRegionalName.HeaderText = "区域名称";
            this.colRegionalName.Name = "colRegionalName";
            this.colRegionalName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRegionalName.Width = 150;
            // 
            // colSite
            // 
            this.colSite.HeaderText = "站点";
            this.colSite.Name = "colSite";
            this.colSite.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colUrlPrefix
            // 
            this.colUrlPrefix.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colUrlPrefix.HeaderText = "URL网址 前缀";
            this.colUrlPrefix.Name = "colUrlPrefix";
            this.colUrlPrefix.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colUrlDetailed
            // 
            this.colUrlDetailed.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colUrlDetailed.HeaderText = "URL网址 详细";
            this.colUrlDetailed.Name = "colUrlDetailed";
            this.colUrlDetailed.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colUrlDetailed.Text = "";
            // 
            // colUrlDetailedDirValue
            // 
            this.colUrlDetailedDirValue.HeaderText = "url网址的存值，不可见";
            this.colUrlDetailedDirValue.Name = "colUrlDetailedDirValue";
            this.colUrlDetailedDirValue.Visible = false;
            // 
            // RegionalMESWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(578, 495);
            this.Controls.Add(this.dGViewSelectURL);
            this.Controls.Add(this.btnXRestDef);
            this.Controls.Add(this.btnXCancle);
            this.Controls.Add(this.btnXOK);
            this.Name = "RegionalMESWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "区域mes网址设置";
            this.Load += new System.EventHandler(this.RegionalMESWnd_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dGViewSelectURL)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private CommonCtrl.DataGridViewNF dGViewSelectURL;
        private System.Windows.Forms.Button btnXRestDef;
        private System.Windows.Forms.Button btnXCancle;
        private System.Windows.Forms.Button btnXOK;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem MenuDel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRegionalName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSite;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUrlPrefix;
        private System.Windows.Forms.DataGridViewButtonColumn colUrlDetailed;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUrlDetailedDirValue;
    }
}
