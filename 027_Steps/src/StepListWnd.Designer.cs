namespace Steps
{
    public partial class StepListWnd
    {
        /// <summary>
        /// The step grid of the 9s editor and its row menu, as the other files of the window use
        /// them: columns in the order the colourings and the step reading name them, every handler
        /// the files declare for the grid and the menu wired to its event.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView1 = new CommonCtrl.DataGridViewNF();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemClear = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemPause = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemShowAll = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.colStepID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStepType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colStepValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTime = new TextColumn();
            this.colVolt = new TextColumn();
            this.colCurr = new TextColumn();
            this.colCurrRate = new TextColumn();
            this.colCutoffVolt = new TextColumn();
            this.colCutoffCurr = new TextColumn();
            this.colCap = new TextColumn();
            this.colCutoff = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colExtraOperation = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colOther = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemInsert,
            this.MenuItemDelete,
            this.MenuItemClear,
            this.toolStripSeparator1,
            this.MenuItemCopy,
            this.MenuItemPause,
            this.toolStripSeparator3,
            this.MenuItemShowAll});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.MenuItemInsert.Name = "MenuItemInsert";
            this.MenuItemInsert.Text = "插入";
            this.MenuItemInsert.Click += new System.EventHandler(this.MenuItemInsert_Click);
            this.MenuItemDelete.Name = "MenuItemDelete";
            this.MenuItemDelete.Text = "删除";
            this.MenuItemDelete.Click += new System.EventHandler(this.MenuItemDelete_Click);
            this.MenuItemClear.Name = "MenuItemClear";
            this.MenuItemClear.Text = "清除";
            this.MenuItemClear.Click += new System.EventHandler(this.MenuItemClear_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.MenuItemCopy.Name = "MenuItemCopy";
            this.MenuItemCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.MenuItemCopy.ShowShortcutKeys = false;
            this.MenuItemCopy.Text = "复制";
            this.MenuItemCopy.Click += new System.EventHandler(this.MenuItemCopy_Click);
            this.MenuItemPause.Name = "MenuItemPause";
            this.MenuItemPause.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.MenuItemPause.ShowShortcutKeys = false;
            this.MenuItemPause.Text = "粘贴";
            this.MenuItemPause.Click += new System.EventHandler(this.MenuItemPause_Click);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.MenuItemShowAll.Name = "MenuItemShowAll";
            this.MenuItemShowAll.CheckOnClick = true;
            this.MenuItemShowAll.Text = "显示全部";
            this.MenuItemShowAll.Click += new System.EventHandler(this.MenuItemShowAll_Click);
            // 
            // imageList1 (RowPostPaint draws the "index" image)
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // columns
            // 
            this.colStepID.Name = "colStepID";
            this.colStepID.ReadOnly = true;
            this.colStepID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStepID.Width = 50;
            this.colStepType.Name = "colStepType";
            this.colStepType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colStepType.Width = 120;
            this.colStepValue.Name = "colStepValue";
            this.colStepValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStepValue.Width = 200;
            this.colTime.Name = "colTime";
            this.colVolt.Name = "colVolt";
            this.colCurr.Name = "colCurr";
            this.colCurrRate.Name = "colCurrRate";
            this.colCutoffVolt.Name = "colCutoffVolt";
            this.colCutoffCurr.Name = "colCutoffCurr";
            this.colCap.Name = "colCap";
            this.colCutoff.Name = "colCutoff";
            this.colCutoff.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCutoff.Width = 200;
            this.colExtraOperation.Name = "colExtraOperation";
            this.colExtraOperation.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colExtraOperation.Width = 100;
            this.colOther.Name = "colOther";
            this.colOther.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colOther.ReadOnly = true;
            this.colOther.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colStepID,
            this.colStepType,
            this.colStepValue,
            this.colTime,
            this.colVolt,
            this.colCurr,
            this.colCurrRate,
            this.colCutoffVolt,
            this.colCutoffCurr,
            this.colCap,
            this.colCutoff,
            this.colExtraOperation,
            this.colOther});
            this.dataGridView1.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView1_CellBeginEdit);
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView1_CellValidating);
            this.dataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            this.dataGridView1.CurrentCellChanged += new System.EventHandler(this.dataGridView1_CurrentCellChanged);
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            this.dataGridView1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
            this.dataGridView1.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView1_RowPostPaint);
            this.dataGridView1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dataGridView1_Scroll);
            this.dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
            this.dataGridView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseClick);
            // 
            // StepListWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 450);
            this.Controls.Add(this.dataGridView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "StepListWnd";
            this.Text = "StepListWnd";
            this.Load += new System.EventHandler(this.StepListWnd_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
