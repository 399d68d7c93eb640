namespace BTS.MiniCell352.Config
{
    partial class AutoLineFixtureDisable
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
            this.contextMenuStripFixDisable = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDel = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemInvertSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.groupPanelFixDisable = new CommonCtrl.GroupBoxExBorder();
            this.checkWhethersort = new System.Windows.Forms.CheckBox();
            this.dataGridViewFixDisable = new CommonCtrl.DataGridViewNF();
            this.colSelectFix = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colFixtrueID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkBoxIsFixDisable = new System.Windows.Forms.CheckBox();
            this.contextMenuStripFixDisable.SuspendLayout();
            this.groupPanelFixDisable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFixDisable)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStripFixDisable
            // 
            this.contextMenuStripFixDisable.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemAdd,
            this.MenuItemSelect,
            this.MenuItemCancel,
            this.MenuItemDel,
            this.MenuItemSelectAll,
            this.MenuItemInvertSelect});
            this.contextMenuStripFixDisable.Name = "contextMenuStripCurr";
            this.contextMenuStripFixDisable.Size = new System.Drawing.Size(101, 136);
            // 
            // MenuItemAdd
            // 
            this.MenuItemAdd.Name = "MenuItemAdd";
            this.MenuItemAdd.Size = new System.Drawing.Size(100, 22);
            this.MenuItemAdd.Text = "添加";
            this.MenuItemAdd.Click += new System.EventHandler(this.MenuItemAdd_Click);
            // 
            // MenuItemSelect
            // 
            this.MenuItemSelect.Name = "MenuItemSelect";
            this.MenuItemSelect.Size = new System.Drawing.Size(100, 22);
            this.MenuItemSelect.Text = "选择";
            this.MenuItemSelect.Click += new System.EventHandler(this.MenuItemSelect_Click);
            // 
            // MenuItemCancel
            // 
            this.MenuItemCancel.Name = "MenuItemCancel";
            this.MenuItemCancel.Size = new System.Drawing.Size(100, 22);
            this.MenuItemCancel.Text = "取消";
            this.MenuItemCancel.Click += new System.EventHandler(this.MenuItemCancel_Click);
            // 
            // MenuItemDel
            // 
            this.MenuItemDel.Name = "MenuItemDel";
            this.MenuItemDel.Size = new System.Drawing.Size(100, 22);
            this.MenuItemDel.Text = "删除";
            this.MenuItemDel.Click += new System.EventHandler(this.MenuItemDel_Click);
            // 
            // MenuItemSelectAll
            // 
            this.MenuItemSelectAll.Name = "MenuItemSelectAll";
            this.MenuItemSelectAll.Size = new System.Drawing.Size(100, 22);
            this.MenuItemSelectAll.Text = "全选";
            this.MenuItemSelectAll.Click += new System.EventHandler(this.MenuItemSelectAll_Click);
            // 
            // MenuItemInvertSelect
            // 
            this.MenuItemInvertSelect.Name = "MenuItemInvertSelect";
            this.MenuItemInvertSelect.Size = new System.Drawing.Size(100, 22);
            this.MenuItemInvertSelect.Text = "反选";
            this.MenuItemInvertSelect.Click += new System.EventHandler(this.MenuItemInvertSelect_Click);
            // 
            // groupPanelFixDisable
            // 
            this.groupPanelFixDisable.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.groupPanelFixDisable.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupPanelFixDisable.Controls.Add(this.checkWhethersort);
            this.groupPanelFixDisable.Controls.Add(this.dataGridViewFixDisable);
            this.groupPanelFixDisable.Controls.Add(this.checkBoxIsFixDisable);
            this.groupPanelFixDisable.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.groupPanelFixDisable.Location = new System.Drawing.Point(7, 12);
            this.groupPanelFixDisable.Name = "groupPanelFixDisable";
            this.groupPanelFixDisable.Size = new System.Drawing.Size(419, 294);
            this.groupPanelFixDisable.TabIndex = 70;
            this.groupPanelFixDisable.TabStop = false;
            this.groupPanelFixDisable.Text = "执行夹具禁用";
            // 
            // checkWhethersort
            // 
            this.checkWhethersort.AutoSize = true;
            this.checkWhethersort.ForeColor = System.Drawing.Color.Black;
            this.checkWhethersort.Location = new System.Drawing.Point(8, 269);
            this.checkWhethersort.Name = "checkWhethersort";
            this.checkWhethersort.Size = new System.Drawing.Size(144, 16);
            this.checkWhethersort.TabIndex = 71;
            this.checkWhethersort.Text = "是否隐藏屏蔽的夹具";
            this.checkWhethersort.UseVisualStyleBackColor = true;
            // 
            // dataGridViewFixDisable
            // 
            this.dataGridViewFixDisable.AllowUserToAddRows = false;
            this.dataGridViewFixDisable.AllowUserToResizeColumns = false;
            this.dataGridViewFixDisable.AllowUserToResizeRows = false;
            this.dataGridViewFixDisable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewFixDisable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSelectFix,
            this.colFixtrueID});
            this.dataGridViewFixDisable.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewFixDisable.Location = new System.Drawing.Point(8, 22);
            this.dataGridViewFixDisable.Name = "dataGridViewFixDisable";
            this.dataGridViewFixDisable.RowHeadersVisible = false;
            this.dataGridViewFixDisable.RowTemplate.Height = 23;
            this.dataGridViewFixDisable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewFixDisable.Size = new System.Drawing.Size(403, 233);
            this.dataGridViewFixDisable.TabIndex = 70;
            this.dataGridViewFixDisable.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewFixDisable_CellEndEdit);
            // 
            // colSelectFix
            // 
            this.colSelectFix.HeaderText = "选择";
            this.colSelectFix.Name = "colSelectFix";
            this.colSelectFix.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // colFixtrueID
            // 
            this.colFixtrueID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFixtrueID.HeaderText = "夹具号";
            this.colFixtrueID.Name = "colFixtrueID";
            this.colFixtrueID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // checkBoxIsFixDisable
            // 
            this.checkBoxIsFixDisable.AutoSize = true;
            this.checkBoxIsFixDisable.ForeColor = System.Drawing.Color.Black;
            this.checkBoxIsFixDisable.Location = new System.Drawing.Point(6, 0);
            this.checkBoxIsFixDisable.Name = "checkBoxIsFixDisable";
            this.checkBoxIsFixDisable.Size = new System.Drawing.Size(96, 16);
            this.checkBoxIsFixDisable.TabIndex = 0;
            this.checkBoxIsFixDisable.Text = "执行夹具禁用";
            this.checkBoxIsFixDisable.UseVisualStyleBackColor = true;
            this.checkBoxIsFixDisable.Visible = false;
            this.checkBoxIsFixDisable.CheckedChanged += new System.EventHandler(this.checkBoxIsFixDisable_CheckedChanged);
            // 
            // AutoLineFixtureDisable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(433, 560);
            this.Controls.Add(this.groupPanelFixDisable);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AutoLineFixtureDisable";
            this.Text = "AutoLineFixtureDisable";
            this.contextMenuStripFixDisable.ResumeLayout(false);
            this.groupPanelFixDisable.ResumeLayout(false);
            this.groupPanelFixDisable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFixDisable)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ContextMenuStrip contextMenuStripFixDisable;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSelect;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCancel;
        private System.Windows.Forms.ToolStripMenuItem MenuItemAdd;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDel;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSelectAll;
        private System.Windows.Forms.ToolStripMenuItem MenuItemInvertSelect;
        private CommonCtrl.GroupBoxExBorder groupPanelFixDisable;
        private CommonCtrl.DataGridViewNF dataGridViewFixDisable;
        private System.Windows.Forms.CheckBox checkBoxIsFixDisable;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSelectFix;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFixtrueID;
        private System.Windows.Forms.CheckBox checkWhethersort;
    }
}
