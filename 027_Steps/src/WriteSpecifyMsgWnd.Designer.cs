namespace Steps
{
    partial class WriteSpecifyMsgWnd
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelBody = new System.Windows.Forms.Panel();
            this.dataGridViewSpecifyWriteInfoGroup = new CommonCtrl.DataGridViewNF();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colLevelIndex = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colFunType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colRegAddr = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colRegBitAddr = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colWriteRegCount = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colInitValue = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemInsertDown = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemInsertUp = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemNextLine = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemColCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemColPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemClear = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuStripWriteValue = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.WriteValueMenuItemInsertDown = new System.Windows.Forms.ToolStripMenuItem();
            this.WriteValueMenuItemInsertUp = new System.Windows.Forms.ToolStripMenuItem();
            this.WriteValueMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.WriteValueMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.WriteValueMenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.WriteValueMenuItemNextLine = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.WriteValueMenuItemClear = new System.Windows.Forms.ToolStripMenuItem();
            this.panelWriteValue = new System.Windows.Forms.Panel();
            this.dataGridViewWriteValue = new CommonCtrl.DataGridViewNF();
            this.colWriteValueIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStart = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colFactor = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colOffset = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colDataInsertFormat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWriteValueFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSpecifyWriteInfoGroup)).BeginInit();
            this.MenuStrip.SuspendLayout();
            this.MenuStripWriteValue.SuspendLayout();
            this.panelWriteValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewWriteValue)).BeginInit();
            this.SuspendLayout();
            // 
            // panelBody
            // 
            this.panelBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBody.BackColor = System.Drawing.SystemColors.Window;
            this.panelBody.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBody.Controls.Add(this.dataGridViewSpecifyWriteInfoGroup);
            this.panelBody.Location = new System.Drawing.Point(0, 0);
            this.panelBody.Margin = new System.Windows.Forms.Padding(0);
            this.panelBody.Name = "panelBody";
            this.panelBody.Size = new System.Drawing.Size(637, 470);
            this.panelBody.TabIndex = 72;
            // 
            // dataGridViewSpecifyWriteInfoGroup
            // 
            this.dataGridViewSpecifyWriteInfoGroup.AllowUserToAddRows = false;
            this.dataGridViewSpecifyWriteInfoGroup.AllowUserToDeleteRows = false;
            this.dataGridViewSpecifyWriteInfoGroup.AllowUserToResizeRows = false;
            this.dataGridViewSpecifyWriteInfoGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewSpecifyWriteInfoGroup.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewSpecifyWriteInfoGroup.bIntervalColor = false;
            this.dataGridViewSpecifyWriteInfoGroup.bNeedDisableGray = false;
            this.dataGridViewSpecifyWriteInfoGroup.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewSpecifyWriteInfoGroup.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewSpecifyWriteInfoGroup.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dataGridViewSpecifyWriteInfoGroup.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewSpecifyWriteInfoGroup.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewSpecifyWriteInfoGroup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSpecifyWriteInfoGroup.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colName,
            this.colLevelIndex,
            this.colFunType,
            this.colRegAddr,
            this.colRegBitAddr,
            this.colWriteRegCount,
            this.colInitValue,
            this.colFill});
            this.dataGridViewSpecifyWriteInfoGroup.ContextMenuStrip = this.MenuStrip;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewSpecifyWriteInfoGroup.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewSpecifyWriteInfoGroup.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewSpecifyWriteInfoGroup.EnableCellValueChanged = true;
            this.dataGridViewSpecifyWriteInfoGroup.EnableHeadersVisualStyles = false;
            this.dataGridViewSpecifyWriteInfoGroup.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewSpecifyWriteInfoGroup.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewSpecifyWriteInfoGroup.Location = new System.Drawing.Point(1, 1);
            this.dataGridViewSpecifyWriteInfoGroup.Name = "dataGridViewSpecifyWriteInfoGroup";
            this.dataGridViewSpecifyWriteInfoGroup.ReDrawHead = false;
            this.dataGridViewSpecifyWriteInfoGroup.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewSpecifyWriteInfoGroup.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewSpecifyWriteInfoGroup.RowHeadersVisible = false;
            this.dataGridViewSpecifyWriteInfoGroup.RowHeadersWidth = 20;
            this.dataGridViewSpecifyWriteInfoGroup.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewSpecifyWriteInfoGroup.RowTemplate.Height = 25;
            this.dataGridViewSpecifyWriteInfoGroup.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewSpecifyWriteInfoGroup.Size = new System.Drawing.Size(633, 464);
            this.dataGridViewSpecifyWriteInfoGroup.TabIndex = 72;
            this.dataGridViewSpecifyWriteInfoGroup.VirtualMode = true;
            this.dataGridViewSpecifyWriteInfoGroup.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSpecifyWriteInfoGroup_CellClick);
            this.dataGridViewSpecifyWriteInfoGroup.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSpecifyWriteInfoGroup_CellValueChanged);
            this.dataGridViewSpecifyWriteInfoGroup.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewSpecifyWriteInfoGroup_CellValueNeeded);
            this.dataGridViewSpecifyWriteInfoGroup.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewSpecifyWriteInfoGroup_CellValuePushed);
            this.dataGridViewSpecifyWriteInfoGroup.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewSpecifyWriteInfoGroup_DataError);
            this.dataGridViewSpecifyWriteInfoGroup.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dataGridViewSpecifyWriteInfoGroup_Scroll);
            this.dataGridViewSpecifyWriteInfoGroup.Validating += new System.ComponentModel.CancelEventHandler(this.dataGridViewSpecifyWriteInfoGroup_Validating);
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
            // colName
            // 
            this.colName.HeaderText = "名称";
            this.colName.Name = "colName";
            this.colName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colName.Width = 150;
            // 
            // colLevelIndex
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colLevelIndex.DefaultCellStyle = dataGridViewCellStyle5;
            this.colLevelIndex.HeaderText = "层号";
            this.colLevelIndex.Max = 300D;
            this.colLevelIndex.Min = 1D;
            this.colLevelIndex.Name = "colLevelIndex";
            this.colLevelIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colLevelIndex.TextInputType = CommonCtrl.LimitTextBox.InputType.PositiveInteger;
            this.colLevelIndex.Width = 75;
            // 
            // colFunType
            // 
            this.colFunType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colFunType.HeaderText = "功能码";
            this.colFunType.Name = "colFunType";
            this.colFunType.Width = 150;
            // 
            // colRegAddr
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colRegAddr.DefaultCellStyle = dataGridViewCellStyle6;
            this.colRegAddr.HeaderText = "寄存器地址";
            this.colRegAddr.Max = 2147483647D;
            this.colRegAddr.Min = 0D;
            this.colRegAddr.Name = "colRegAddr";
            this.colRegAddr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRegAddr.TextInputType = CommonCtrl.LimitTextBox.InputType.NonNegativeInteger;
            this.colRegAddr.Width = 115;
            // 
            // colRegBitAddr
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colRegBitAddr.DefaultCellStyle = dataGridViewCellStyle7;
            this.colRegBitAddr.HeaderText = "寄存器位地址";
            this.colRegBitAddr.Max = 2147483647D;
            this.colRegBitAddr.Min = 0D;
            this.colRegBitAddr.Name = "colRegBitAddr";
            this.colRegBitAddr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRegBitAddr.TextInputType = CommonCtrl.LimitTextBox.InputType.NonNegativeInteger;
            this.colRegBitAddr.Width = 140;
            // 
            // colWriteRegCount
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colWriteRegCount.DefaultCellStyle = dataGridViewCellStyle8;
            this.colWriteRegCount.HeaderText = "写寄存器个数";
            this.colWriteRegCount.Max = 64D;
            this.colWriteRegCount.Min = 1D;
            this.colWriteRegCount.Name = "colWriteRegCount";
            this.colWriteRegCount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colWriteRegCount.TextInputType = CommonCtrl.LimitTextBox.InputType.PositiveInteger;
            // 
            // colInitValue
            // 
            this.colInitValue.HeaderText = "初始值";
            this.colInitValue.Max = 65535D;
            this.colInitValue.MaxInputLength = 6;
            this.colInitValue.Min = -32768D;
            this.colInitValue.Name = "colInitValue";
            this.colInitValue.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colInitValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colInitValue.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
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
            this.MenuItemInsertDown,
            this.MenuItemInsertUp,
            this.MenuItemDelete,
            this.toolStripSeparator1,
            this.MenuItemCopy,
            this.MenuItemPaste,
            this.MenuItemNextLine,
            this.toolStripSeparator5,
            this.MenuItemColCopy,
            this.MenuItemColPaste,
            this.toolStripSeparator4,
            this.MenuItemClear});
            this.MenuStrip.Name = "contextMenuStrip1";
            this.MenuStrip.Size = new System.Drawing.Size(240, 220);
            this.MenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.MenuStrip_Opening);
            // 
            // MenuItemInsertDown
            // 
            this.MenuItemInsertDown.Name = "MenuItemInsertDown";
            this.MenuItemInsertDown.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
            this.MenuItemInsertDown.Size = new System.Drawing.Size(239, 22);
            this.MenuItemInsertDown.Text = "向下插入";
            this.MenuItemInsertDown.Click += new System.EventHandler(this.MenuItemInsertDown_Click);
            // 
            // MenuItemInsertUp
            // 
            this.MenuItemInsertUp.Name = "MenuItemInsertUp";
            this.MenuItemInsertUp.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
            this.MenuItemInsertUp.Size = new System.Drawing.Size(239, 22);
            this.MenuItemInsertUp.Text = "向上插入";
            this.MenuItemInsertUp.Click += new System.EventHandler(this.MenuItemInsertUp_Click);
            // 
            // MenuItemDelete
            // 
            this.MenuItemDelete.Name = "MenuItemDelete";
            this.MenuItemDelete.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.MenuItemDelete.Size = new System.Drawing.Size(239, 22);
            this.MenuItemDelete.Text = "删除";
            this.MenuItemDelete.Click += new System.EventHandler(this.MenuItemDelete_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(236, 6);
            // 
            // MenuItemCopy
            // 
            this.MenuItemCopy.Name = "MenuItemCopy";
            this.MenuItemCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.MenuItemCopy.Size = new System.Drawing.Size(239, 22);
            this.MenuItemCopy.Text = "复制";
            this.MenuItemCopy.Click += new System.EventHandler(this.MenuItemCopy_Click);
            // 
            // MenuItemPaste
            // 
            this.MenuItemPaste.Name = "MenuItemPaste";
            this.MenuItemPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.MenuItemPaste.Size = new System.Drawing.Size(239, 22);
            this.MenuItemPaste.Text = "粘贴";
            this.MenuItemPaste.Click += new System.EventHandler(this.MenuItemPaste_Click);
            // 
            // MenuItemNextLine
            // 
            this.MenuItemNextLine.Name = "MenuItemNextLine";
            this.MenuItemNextLine.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.V)));
            this.MenuItemNextLine.Size = new System.Drawing.Size(239, 22);
            this.MenuItemNextLine.Text = "下一行开始粘贴";
            this.MenuItemNextLine.Click += new System.EventHandler(this.MenuItemNextLine_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(236, 6);
            // 
            // MenuItemColCopy
            // 
            this.MenuItemColCopy.Name = "MenuItemColCopy";
            this.MenuItemColCopy.Size = new System.Drawing.Size(239, 22);
            this.MenuItemColCopy.Text = "列复制";
            // 
            // MenuItemColPaste
            // 
            this.MenuItemColPaste.Name = "MenuItemColPaste";
            this.MenuItemColPaste.Size = new System.Drawing.Size(239, 22);
            this.MenuItemColPaste.Text = "列粘贴";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(236, 6);
            // 
            // MenuItemClear
            // 
            this.MenuItemClear.Name = "MenuItemClear";
            this.MenuItemClear.Size = new System.Drawing.Size(239, 22);
            this.MenuItemClear.Text = "清除";
            this.MenuItemClear.Click += new System.EventHandler(this.MenuItemClear_Click);
            // 
            // MenuStripWriteValue
            // 
            this.MenuStripWriteValue.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.WriteValueMenuItemInsertDown,
            this.WriteValueMenuItemInsertUp,
            this.WriteValueMenuItemDelete,
            this.toolStripSeparator2,
            this.WriteValueMenuItemCopy,
            this.WriteValueMenuItemPaste,
            this.WriteValueMenuItemNextLine,
            this.toolStripSeparator3,
            this.WriteValueMenuItemClear});
            this.MenuStripWriteValue.Name = "contextMenuStrip1";
            this.MenuStripWriteValue.Size = new System.Drawing.Size(240, 170);
            // 
            // WriteValueMenuItemInsertDown
            // 
            this.WriteValueMenuItemInsertDown.Name = "WriteValueMenuItemInsertDown";
            this.WriteValueMenuItemInsertDown.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
            this.WriteValueMenuItemInsertDown.Size = new System.Drawing.Size(239, 22);
            this.WriteValueMenuItemInsertDown.Text = "向下插入";
            this.WriteValueMenuItemInsertDown.Click += new System.EventHandler(this.WriteValueMenuItemInsertDown_Click);
            // 
            // WriteValueMenuItemInsertUp
            // 
            this.WriteValueMenuItemInsertUp.Name = "WriteValueMenuItemInsertUp";
            this.WriteValueMenuItemInsertUp.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
            this.WriteValueMenuItemInsertUp.Size = new System.Drawing.Size(239, 22);
            this.WriteValueMenuItemInsertUp.Text = "向上插入";
            this.WriteValueMenuItemInsertUp.Click += new System.EventHandler(this.WriteValueMenuItemInsertUp_Click);
            // 
            // WriteValueMenuItemDelete
            // 
            this.WriteValueMenuItemDelete.Name = "WriteValueMenuItemDelete";
            this.WriteValueMenuItemDelete.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.WriteValueMenuItemDelete.Size = new System.Drawing.Size(239, 22);
            this.WriteValueMenuItemDelete.Text = "删除";
            this.WriteValueMenuItemDelete.Click += new System.EventHandler(this.WriteValueMenuItemDelete_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(236, 6);
            // 
            // WriteValueMenuItemCopy
            // 
            this.WriteValueMenuItemCopy.Name = "WriteValueMenuItemCopy";
            this.WriteValueMenuItemCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.WriteValueMenuItemCopy.Size = new System.Drawing.Size(239, 22);
            this.WriteValueMenuItemCopy.Text = "复制";
            this.WriteValueMenuItemCopy.Click += new System.EventHandler(this.WriteValueMenuItemCopy_Click);
            // 
            // WriteValueMenuItemPaste
            // 
            this.WriteValueMenuItemPaste.Name = "WriteValueMenuItemPaste";
            this.WriteValueMenuItemPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.WriteValueMenuItemPaste.Size = new System.Drawing.Size(239, 22);
            this.WriteValueMenuItemPaste.Text = "粘贴";
            this.WriteValueMenuItemPaste.Click += new System.EventHandler(this.WriteValueMenuItemPaste_Click);
            // 
            // WriteValueMenuItemNextLine
            // 
            this.WriteValueMenuItemNextLine.Name = "WriteValueMenuItemNextLine";
            this.WriteValueMenuItemNextLine.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.V)));
            this.WriteValueMenuItemNextLine.Size = new System.Drawing.Size(239, 22);
            this.WriteValueMenuItemNextLine.Text = "下一行开始粘贴";
            this.WriteValueMenuItemNextLine.Click += new System.EventHandler(this.WriteValueMenuItemNextLine_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(236, 6);
            // 
            // WriteValueMenuItemClear
            // 
            this.WriteValueMenuItemClear.Name = "WriteValueMenuItemClear";
            this.WriteValueMenuItemClear.Size = new System.Drawing.Size(239, 22);
            this.WriteValueMenuItemClear.Text = "清除";
            this.WriteValueMenuItemClear.Click += new System.EventHandler(this.WriteValueMenuItemClear_Click);
            // 
            // panelWriteValue
            // 
            this.panelWriteValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelWriteValue.BackColor = System.Drawing.SystemColors.Window;
            this.panelWriteValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelWriteValue.Controls.Add(this.dataGridViewWriteValue);
            this.panelWriteValue.Location = new System.Drawing.Point(642, 0);
            this.panelWriteValue.Margin = new System.Windows.Forms.Padding(0);
            this.panelWriteValue.Name = "panelWriteValue";
            this.panelWriteValue.Size = new System.Drawing.Size(388, 470);
            this.panelWriteValue.TabIndex = 74;
            // 
            // dataGridViewWriteValue
            // 
            this.dataGridViewWriteValue.AllowUserToAddRows = false;
            this.dataGridViewWriteValue.AllowUserToDeleteRows = false;
            this.dataGridViewWriteValue.AllowUserToResizeRows = false;
            this.dataGridViewWriteValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewWriteValue.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewWriteValue.bIntervalColor = false;
            this.dataGridViewWriteValue.bNeedDisableGray = false;
            this.dataGridViewWriteValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewWriteValue.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewWriteValue.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dataGridViewWriteValue.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle9.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewWriteValue.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridViewWriteValue.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewWriteValue.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colWriteValueIndex,
            this.colStart,
            this.colFactor,
            this.colOffset,
            this.colDataInsertFormat,
            this.colWriteValueFill});
            this.dataGridViewWriteValue.ContextMenuStrip = this.MenuStripWriteValue;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewWriteValue.DefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridViewWriteValue.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewWriteValue.EnableCellValueChanged = true;
            this.dataGridViewWriteValue.EnableHeadersVisualStyles = false;
            this.dataGridViewWriteValue.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewWriteValue.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewWriteValue.Location = new System.Drawing.Point(1, 1);
            this.dataGridViewWriteValue.Name = "dataGridViewWriteValue";
            this.dataGridViewWriteValue.ReDrawHead = false;
            this.dataGridViewWriteValue.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewWriteValue.RowHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewWriteValue.RowHeadersVisible = false;
            this.dataGridViewWriteValue.RowHeadersWidth = 20;
            this.dataGridViewWriteValue.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewWriteValue.RowTemplate.Height = 25;
            this.dataGridViewWriteValue.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewWriteValue.Size = new System.Drawing.Size(384, 464);
            this.dataGridViewWriteValue.TabIndex = 72;
            this.dataGridViewWriteValue.VirtualMode = true;
            this.dataGridViewWriteValue.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewWriteValue_CellDoubleClick);
            this.dataGridViewWriteValue.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewWriteValue_CellValueChanged);
            this.dataGridViewWriteValue.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewWriteValue_CellValueNeeded);
            this.dataGridViewWriteValue.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewWriteValue_CellValuePushed);
            this.dataGridViewWriteValue.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewWriteValue_DataError);
            // 
            // colWriteValueIndex
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colWriteValueIndex.DefaultCellStyle = dataGridViewCellStyle12;
            this.colWriteValueIndex.HeaderText = "#";
            this.colWriteValueIndex.Name = "colWriteValueIndex";
            this.colWriteValueIndex.ReadOnly = true;
            this.colWriteValueIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colWriteValueIndex.Width = 35;
            // 
            // colStart
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colStart.DefaultCellStyle = dataGridViewCellStyle13;
            this.colStart.HeaderText = "起始";
            this.colStart.Max = 65535D;
            this.colStart.Min = 0D;
            this.colStart.Name = "colStart";
            this.colStart.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStart.TextInputType = CommonCtrl.LimitTextBox.InputType.NonNegativeInteger;
            this.colStart.Width = 65;
            // 
            // colFactor
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colFactor.DefaultCellStyle = dataGridViewCellStyle14;
            this.colFactor.HeaderText = "变化比例";
            this.colFactor.Name = "colFactor";
            this.colFactor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFactor.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            this.colFactor.Width = 75;
            // 
            // colOffset
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colOffset.DefaultCellStyle = dataGridViewCellStyle15;
            this.colOffset.HeaderText = "偏移量";
            this.colOffset.Name = "colOffset";
            this.colOffset.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colOffset.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            this.colOffset.Width = 70;
            // 
            // colDataInsertFormat
            // 
            this.colDataInsertFormat.HeaderText = "写入格式转换";
            this.colDataInsertFormat.Name = "colDataInsertFormat";
            this.colDataInsertFormat.ReadOnly = true;
            this.colDataInsertFormat.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDataInsertFormat.Width = 130;
            // 
            // colWriteValueFill
            // 
            this.colWriteValueFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colWriteValueFill.HeaderText = "";
            this.colWriteValueFill.Name = "colWriteValueFill";
            this.colWriteValueFill.ReadOnly = true;
            // 
            // WriteSpecifyMsgWnd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(1030, 470);
            this.Controls.Add(this.panelWriteValue);
            this.Controls.Add(this.panelBody);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "WriteSpecifyMsgWnd";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WriteSpecifyMsgWnd_FormClosing);
            this.Load += new System.EventHandler(this.WriteSpecifyMsgWnd_Load);
            this.panelBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSpecifyWriteInfoGroup)).EndInit();
            this.MenuStrip.ResumeLayout(false);
            this.MenuStripWriteValue.ResumeLayout(false);
            this.panelWriteValue.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewWriteValue)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panelBody;
        private System.Windows.Forms.ContextMenuStrip MenuStrip;
        private System.Windows.Forms.ToolStripMenuItem MenuItemInsertUp;
        private System.Windows.Forms.ToolStripMenuItem MenuItemInsertDown;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemClear;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCopy;
        private System.Windows.Forms.ToolStripMenuItem MenuItemPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem MenuItemNextLine;
        private CommonCtrl.DataGridViewNF dataGridViewSpecifyWriteInfoGroup;
        private System.Windows.Forms.ContextMenuStrip MenuStripWriteValue;
        private System.Windows.Forms.ToolStripMenuItem WriteValueMenuItemInsertDown;
        private System.Windows.Forms.ToolStripMenuItem WriteValueMenuItemInsertUp;
        private System.Windows.Forms.ToolStripMenuItem WriteValueMenuItemDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem WriteValueMenuItemCopy;
        private System.Windows.Forms.ToolStripMenuItem WriteValueMenuItemPaste;
        private System.Windows.Forms.ToolStripMenuItem WriteValueMenuItemNextLine;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem WriteValueMenuItemClear;
        private System.Windows.Forms.Panel panelWriteValue;
        private CommonCtrl.DataGridViewNF dataGridViewWriteValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIndex;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colName;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colLevelIndex;
        private System.Windows.Forms.DataGridViewComboBoxColumn colFunType;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colRegAddr;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colRegBitAddr;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colWriteRegCount;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colInitValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFill;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWriteValueIndex;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colStart;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colFactor;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colOffset;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDataInsertFormat;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWriteValueFill;
        private System.Windows.Forms.ToolStripMenuItem MenuItemColCopy;
        private System.Windows.Forms.ToolStripMenuItem MenuItemColPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    }
}
