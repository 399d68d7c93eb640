namespace Steps
{
    partial class GlobalFunCmdSet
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dataGridViewFun = new CommonCtrl.DataGridViewNF();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFunName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuStripCustom = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemInsertDown = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemInsertUp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemClear = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridViewList = new CommonCtrl.DataGridViewNF();
            this.colListIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colPlc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLevelIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colExtraAction = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colListFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuStripList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemInvertSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCancel = new CommonCtrl.ButtonEx();
            this.btnOK = new CommonCtrl.ButtonEx();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFun)).BeginInit();
            this.MenuStripCustom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewList)).BeginInit();
            this.MenuStripList.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this.splitContainer1);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(5, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(889, 468);
            this.panel1.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.dataGridViewFun);
            this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(3);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dataGridViewList);
            this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(5);
            this.splitContainer1.Size = new System.Drawing.Size(889, 417);
            this.splitContainer1.SplitterDistance = 339;
            this.splitContainer1.TabIndex = 143;
            // 
            // dataGridViewFun
            // 
            this.dataGridViewFun.AllowUserToAddRows = false;
            this.dataGridViewFun.AllowUserToDeleteRows = false;
            this.dataGridViewFun.AllowUserToResizeRows = false;
            this.dataGridViewFun.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewFun.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewFun.bIntervalColor = false;
            this.dataGridViewFun.bNeedDisableGray = false;
            this.dataGridViewFun.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewFun.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewFun.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dataGridViewFun.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewFun.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewFun.ColumnHeadersHeight = 25;
            this.dataGridViewFun.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewFun.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colFunName,
            this.colUnit,
            this.colFill});
            this.dataGridViewFun.ContextMenuStrip = this.MenuStripCustom;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewFun.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewFun.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewFun.EnableCellValueChanged = true;
            this.dataGridViewFun.EnableHeadersVisualStyles = false;
            this.dataGridViewFun.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewFun.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewFun.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewFun.Name = "dataGridViewFun";
            this.dataGridViewFun.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewFun.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewFun.RowHeadersVisible = false;
            this.dataGridViewFun.RowHeadersWidth = 30;
            this.dataGridViewFun.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewFun.RowTemplate.Height = 25;
            this.dataGridViewFun.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewFun.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewFun.Size = new System.Drawing.Size(331, 409);
            this.dataGridViewFun.TabIndex = 139;
            this.dataGridViewFun.VirtualMode = true;
            this.dataGridViewFun.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewFun_CellClick);
            this.dataGridViewFun.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewFun_CellValueChanged);
            this.dataGridViewFun.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewFun_CellValueNeeded);
            this.dataGridViewFun.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewFun_CellValuePushed);
            this.dataGridViewFun.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewFun_DataError);
            this.dataGridViewFun.Validating += new System.ComponentModel.CancelEventHandler(this.dataGridViewFun_Validating);
            // 
            // colIndex
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colIndex.DefaultCellStyle = dataGridViewCellStyle4;
            this.colIndex.HeaderText = "#";
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
            this.colIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIndex.Width = 40;
            // 
            // colFunName
            // 
            this.colFunName.HeaderText = "功能名";
            this.colFunName.MinimumWidth = 50;
            this.colFunName.Name = "colFunName";
            this.colFunName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colFunName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFunName.Width = 200;
            // 
            // colUnit
            // 
            this.colUnit.HeaderText = "单位";
            this.colUnit.Name = "colUnit";
            this.colUnit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colUnit.Width = 80;
            // 
            // colFill
            // 
            this.colFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFill.HeaderText = "";
            this.colFill.Name = "colFill";
            this.colFill.ReadOnly = true;
            this.colFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // MenuStripCustom
            // 
            this.MenuStripCustom.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemInsertDown,
            this.MenuItemInsertUp,
            this.toolStripSeparator2,
            this.MenuItemDelete,
            this.MenuItemClear});
            this.MenuStripCustom.Name = "contextMenuStrip1";
            this.MenuStripCustom.Size = new System.Drawing.Size(174, 98);
            this.MenuStripCustom.Opening += new System.ComponentModel.CancelEventHandler(this.MenuStripCustom_Opening);
            // 
            // MenuItemInsertDown
            // 
            this.MenuItemInsertDown.Name = "MenuItemInsertDown";
            this.MenuItemInsertDown.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
            this.MenuItemInsertDown.Size = new System.Drawing.Size(173, 22);
            this.MenuItemInsertDown.Text = "向下插入";
            this.MenuItemInsertDown.Click += new System.EventHandler(this.MenuItemInsertDown_Click);
            // 
            // MenuItemInsertUp
            // 
            this.MenuItemInsertUp.Name = "MenuItemInsertUp";
            this.MenuItemInsertUp.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
            this.MenuItemInsertUp.Size = new System.Drawing.Size(173, 22);
            this.MenuItemInsertUp.Text = "向上插入";
            this.MenuItemInsertUp.Click += new System.EventHandler(this.MenuItemInsertUp_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(170, 6);
            // 
            // MenuItemDelete
            // 
            this.MenuItemDelete.Name = "MenuItemDelete";
            this.MenuItemDelete.ShortcutKeyDisplayString = "";
            this.MenuItemDelete.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.MenuItemDelete.Size = new System.Drawing.Size(173, 22);
            this.MenuItemDelete.Text = "删除";
            this.MenuItemDelete.Click += new System.EventHandler(this.MenuItemDelete_Click);
            // 
            // MenuItemClear
            // 
            this.MenuItemClear.Name = "MenuItemClear";
            this.MenuItemClear.Size = new System.Drawing.Size(173, 22);
            this.MenuItemClear.Text = "清除";
            this.MenuItemClear.Click += new System.EventHandler(this.MenuItemClear_Click);
            // 
            // dataGridViewList
            // 
            this.dataGridViewList.AllowUserToAddRows = false;
            this.dataGridViewList.AllowUserToDeleteRows = false;
            this.dataGridViewList.AllowUserToResizeRows = false;
            this.dataGridViewList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewList.bIntervalColor = false;
            this.dataGridViewList.bNeedDisableGray = false;
            this.dataGridViewList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewList.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewList.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dataGridViewList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewList.ColumnHeadersHeight = 25;
            this.dataGridViewList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colListIndex,
            this.colCheck,
            this.colPlc,
            this.colLevelIndex,
            this.colName,
            this.colExtraAction,
            this.colListFill});
            this.dataGridViewList.ContextMenuStrip = this.MenuStripList;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewList.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewList.EnableCellValueChanged = true;
            this.dataGridViewList.EnableHeadersVisualStyles = false;
            this.dataGridViewList.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewList.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewList.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewList.Name = "dataGridViewList";
            this.dataGridViewList.ReDrawHead = false;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewList.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewList.RowHeadersVisible = false;
            this.dataGridViewList.RowHeadersWidth = 30;
            this.dataGridViewList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewList.RowTemplate.Height = 25;
            this.dataGridViewList.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewList.Size = new System.Drawing.Size(538, 409);
            this.dataGridViewList.TabIndex = 140;
            this.dataGridViewList.VirtualMode = true;
            this.dataGridViewList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewList_CellDoubleClick);
            this.dataGridViewList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewList_CellValueChanged);
            this.dataGridViewList.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewList_CellValueNeeded);
            this.dataGridViewList.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewList_CellValuePushed);
            this.dataGridViewList.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewList_CurrentCellDirtyStateChanged);
            // 
            // colListIndex
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colListIndex.DefaultCellStyle = dataGridViewCellStyle8;
            this.colListIndex.HeaderText = "#";
            this.colListIndex.Name = "colListIndex";
            this.colListIndex.ReadOnly = true;
            this.colListIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colListIndex.Width = 40;
            // 
            // colCheck
            // 
            this.colCheck.HeaderText = "选择";
            this.colCheck.Name = "colCheck";
            this.colCheck.Width = 50;
            // 
            // colPlc
            // 
            this.colPlc.HeaderText = "PLC";
            this.colPlc.Name = "colPlc";
            this.colPlc.ReadOnly = true;
            this.colPlc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPlc.Width = 55;
            // 
            // colLevelIndex
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colLevelIndex.DefaultCellStyle = dataGridViewCellStyle9;
            this.colLevelIndex.HeaderText = "层号";
            this.colLevelIndex.Name = "colLevelIndex";
            this.colLevelIndex.ReadOnly = true;
            this.colLevelIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colLevelIndex.Width = 80;
            // 
            // colName
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colName.DefaultCellStyle = dataGridViewCellStyle10;
            this.colName.HeaderText = "名称";
            this.colName.MinimumWidth = 50;
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colName.Width = 150;
            // 
            // colExtraAction
            // 
            this.colExtraAction.HeaderText = "附加动作";
            this.colExtraAction.Name = "colExtraAction";
            this.colExtraAction.ReadOnly = true;
            this.colExtraAction.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colExtraAction.Width = 150;
            // 
            // colListFill
            // 
            this.colListFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colListFill.HeaderText = "";
            this.colListFill.Name = "colListFill";
            this.colListFill.ReadOnly = true;
            this.colListFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // MenuStripList
            // 
            this.MenuStripList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemSelect,
            this.MenuItemCancel,
            this.toolStripSeparator1,
            this.MenuItemSelectAll,
            this.MenuItemInvertSelect});
            this.MenuStripList.Name = "contextMenuStrip1";
            this.MenuStripList.Size = new System.Drawing.Size(179, 98);
            this.MenuStripList.Opening += new System.ComponentModel.CancelEventHandler(this.MenuStripList_Opening);
            // 
            // MenuItemSelect
            // 
            this.MenuItemSelect.Name = "MenuItemSelect";
            this.MenuItemSelect.Size = new System.Drawing.Size(178, 22);
            this.MenuItemSelect.Text = "选择";
            this.MenuItemSelect.Click += new System.EventHandler(this.MenuItemSelect_Click);
            // 
            // MenuItemCancel
            // 
            this.MenuItemCancel.Name = "MenuItemCancel";
            this.MenuItemCancel.Size = new System.Drawing.Size(178, 22);
            this.MenuItemCancel.Text = "取消";
            this.MenuItemCancel.Click += new System.EventHandler(this.MenuItemCancel_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(175, 6);
            // 
            // MenuItemSelectAll
            // 
            this.MenuItemSelectAll.Name = "MenuItemSelectAll";
            this.MenuItemSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.S)));
            this.MenuItemSelectAll.Size = new System.Drawing.Size(178, 22);
            this.MenuItemSelectAll.Text = "全选";
            this.MenuItemSelectAll.Click += new System.EventHandler(this.MenuItemSelectAll_Click);
            // 
            // MenuItemInvertSelect
            // 
            this.MenuItemInvertSelect.Name = "MenuItemInvertSelect";
            this.MenuItemInvertSelect.Size = new System.Drawing.Size(178, 22);
            this.MenuItemInvertSelect.Text = "反选";
            this.MenuItemInvertSelect.Click += new System.EventHandler(this.MenuItemInvertSelect_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Location = new System.Drawing.Point(607, 432);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 27);
            this.btnCancel.TabIndex = 141;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.Location = new System.Drawing.Point(196, 432);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 27);
            this.btnOK.TabIndex = 140;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // GlobalFunCmdSet
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(899, 478);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MinimumSize = new System.Drawing.Size(862, 517);
            this.Name = "GlobalFunCmdSet";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "全局功能指令设置";
            this.Load += new System.EventHandler(this.GlobalFunCmdSet_Load);
            this.panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFun)).EndInit();
            this.MenuStripCustom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewList)).EndInit();
            this.MenuStripList.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private CommonCtrl.DataGridViewNF dataGridViewFun;
        private CommonCtrl.ButtonEx btnOK;
        private CommonCtrl.ButtonEx btnCancel;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private CommonCtrl.DataGridViewNF dataGridViewList;
        private System.Windows.Forms.ContextMenuStrip MenuStripCustom;
        private System.Windows.Forms.ToolStripMenuItem MenuItemInsertUp;
        private System.Windows.Forms.ToolStripMenuItem MenuItemInsertDown;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem MenuItemClear;
        private System.Windows.Forms.ContextMenuStrip MenuStripList;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSelect;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCancel;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSelectAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemInvertSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFunName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFill;
        private System.Windows.Forms.DataGridViewTextBoxColumn colListIndex;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPlc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLevelIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colExtraAction;
        private System.Windows.Forms.DataGridViewTextBoxColumn colListFill;
    }
}
