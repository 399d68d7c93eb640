namespace Steps
{
    partial class WriteCustomMsgWnd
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
            this.panelBody = new System.Windows.Forms.Panel();
            this.dataGridViewCustomWriteInfoGroup = new CommonCtrl.DataGridViewNF();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colLevelIndex = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colDataContentFormat = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colInputType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colReqHeadData = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colInitValue = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colReqTailData = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colRespHead = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colRespTail = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colRespLen = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colCheck = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.panelWriteValue = new System.Windows.Forms.Panel();
            this.dataGridViewWriteValue = new CommonCtrl.DataGridViewNF();
            this.colWriteValueIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStart = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colFactor = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colOffset = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colDataInsertFormat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWriteValueFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.panelBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCustomWriteInfoGroup)).BeginInit();
            this.MenuStrip.SuspendLayout();
            this.panelWriteValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewWriteValue)).BeginInit();
            this.MenuStripWriteValue.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBody
            // 
            this.panelBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBody.BackColor = System.Drawing.SystemColors.Window;
            this.panelBody.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBody.Controls.Add(this.dataGridViewCustomWriteInfoGroup);
            this.panelBody.Location = new System.Drawing.Point(0, 0);
            this.panelBody.Margin = new System.Windows.Forms.Padding(0);
            this.panelBody.Name = "panelBody";
            this.panelBody.Size = new System.Drawing.Size(637, 470);
            this.panelBody.TabIndex = 72;
            // 
            // dataGridViewCustomWriteInfoGroup
            // 
            this.dataGridViewCustomWriteInfoGroup.AllowUserToAddRows = false;
            this.dataGridViewCustomWriteInfoGroup.AllowUserToDeleteRows = false;
            this.dataGridViewCustomWriteInfoGroup.AllowUserToResizeRows = false;
            this.dataGridViewCustomWriteInfoGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewCustomWriteInfoGroup.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewCustomWriteInfoGroup.bIntervalColor = false;
            this.dataGridViewCustomWriteInfoGroup.bNeedDisableGray = false;
            this.dataGridViewCustomWriteInfoGroup.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewCustomWriteInfoGroup.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCustomWriteInfoGroup.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dataGridViewCustomWriteInfoGroup.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCustomWriteInfoGroup.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewCustomWriteInfoGroup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCustomWriteInfoGroup.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colName,
            this.colLevelIndex,
            this.colDataContentFormat,
            this.colInputType,
            this.colReqHeadData,
            this.colInitValue,
            this.colReqTailData,
            this.colRespHead,
            this.colRespTail,
            this.colRespLen,
            this.colCheck,
            this.colFill});
            this.dataGridViewCustomWriteInfoGroup.ContextMenuStrip = this.MenuStrip;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewCustomWriteInfoGroup.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewCustomWriteInfoGroup.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewCustomWriteInfoGroup.EnableCellValueChanged = true;
            this.dataGridViewCustomWriteInfoGroup.EnableHeadersVisualStyles = false;
            this.dataGridViewCustomWriteInfoGroup.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewCustomWriteInfoGroup.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewCustomWriteInfoGroup.Location = new System.Drawing.Point(1, 1);
            this.dataGridViewCustomWriteInfoGroup.Name = "dataGridViewCustomWriteInfoGroup";
            this.dataGridViewCustomWriteInfoGroup.ReDrawHead = false;
            this.dataGridViewCustomWriteInfoGroup.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCustomWriteInfoGroup.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewCustomWriteInfoGroup.RowHeadersVisible = false;
            this.dataGridViewCustomWriteInfoGroup.RowHeadersWidth = 20;
            this.dataGridViewCustomWriteInfoGroup.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewCustomWriteInfoGroup.RowTemplate.Height = 25;
            this.dataGridViewCustomWriteInfoGroup.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewCustomWriteInfoGroup.Size = new System.Drawing.Size(633, 464);
            this.dataGridViewCustomWriteInfoGroup.TabIndex = 72;
            this.dataGridViewCustomWriteInfoGroup.VirtualMode = true;
            this.dataGridViewCustomWriteInfoGroup.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewCustomWriteInfoGroup_CellClick);
            this.dataGridViewCustomWriteInfoGroup.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewCustomWriteInfoGroup_CellDoubleClick);
            this.dataGridViewCustomWriteInfoGroup.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewCustomWriteInfoGroup_CellEndEdit);
            this.dataGridViewCustomWriteInfoGroup.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewCustomWriteInfoGroup_CellValueChanged);
            this.dataGridViewCustomWriteInfoGroup.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewCustomWriteInfoGroup_CellValueNeeded);
            this.dataGridViewCustomWriteInfoGroup.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewCustomWriteInfoGroup_CellValuePushed);
            this.dataGridViewCustomWriteInfoGroup.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewCustomWriteInfoGroup_DataError);
            this.dataGridViewCustomWriteInfoGroup.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewCustomWriteInfoGroup_EditingControlShowing);
            this.dataGridViewCustomWriteInfoGroup.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dataGridViewCustomWriteInfoGroup_Scroll);
            this.dataGridViewCustomWriteInfoGroup.Validating += new System.ComponentModel.CancelEventHandler(this.dataGridViewCustomWriteInfoGroup_Validating);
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
            this.colName.Width = 200;
            // 
            // colLevelIndex
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colLevelIndex.DefaultCellStyle = dataGridViewCellStyle5;
            this.colLevelIndex.HeaderText = "层号";
            this.colLevelIndex.Max = 300D;
            this.colLevelIndex.MaxInputLength = 4;
            this.colLevelIndex.Min = 1D;
            this.colLevelIndex.Name = "colLevelIndex";
            this.colLevelIndex.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colLevelIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colLevelIndex.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            this.colLevelIndex.Width = 75;
            // 
            // colDataContentFormat
            // 
            this.colDataContentFormat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colDataContentFormat.HeaderText = "数据内容类型";
            this.colDataContentFormat.Name = "colDataContentFormat";
            // 
            // colInputType
            // 
            this.colInputType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colInputType.HeaderText = "字符串输入方式";
            this.colInputType.Name = "colInputType";
            this.colInputType.Width = 110;
            // 
            // colReqHeadData
            // 
            this.colReqHeadData.HeaderText = "请求帧头(Hex)";
            this.colReqHeadData.Name = "colReqHeadData";
            this.colReqHeadData.RegexValue = "^[0-9A-Fa-f\\s]+$";
            this.colReqHeadData.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colReqHeadData.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colReqHeadData.TextInputType = CommonCtrl.LimitTextBox.InputType.Regex;
            this.colReqHeadData.Width = 160;
            // 
            // colInitValue
            // 
            this.colInitValue.HeaderText = "初始值";
            this.colInitValue.Name = "colInitValue";
            this.colInitValue.RegexValue = "^[0-9A-Fa-f\\s]+$";
            this.colInitValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colInitValue.TextInputType = CommonCtrl.LimitTextBox.InputType.Regex;
            this.colInitValue.Width = 150;
            // 
            // colReqTailData
            // 
            this.colReqTailData.HeaderText = "请求帧尾(Hex)";
            this.colReqTailData.Name = "colReqTailData";
            this.colReqTailData.RegexValue = "^[0-9A-Fa-f\\s]+$";
            this.colReqTailData.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colReqTailData.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colReqTailData.TextInputType = CommonCtrl.LimitTextBox.InputType.Regex;
            this.colReqTailData.Width = 160;
            // 
            // colRespHead
            // 
            this.colRespHead.HeaderText = "回应帧头(Hex)";
            this.colRespHead.Name = "colRespHead";
            this.colRespHead.RegexValue = "^[0-9A-Fa-f\\s]+$";
            this.colRespHead.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRespHead.TextInputType = CommonCtrl.LimitTextBox.InputType.Regex;
            this.colRespHead.Width = 200;
            // 
            // colRespTail
            // 
            this.colRespTail.HeaderText = "回应帧尾(Hex)";
            this.colRespTail.Name = "colRespTail";
            this.colRespTail.RegexValue = "^[0-9A-Fa-f\\s]+$";
            this.colRespTail.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRespTail.TextInputType = CommonCtrl.LimitTextBox.InputType.Regex;
            this.colRespTail.Width = 200;
            // 
            // colRespLen
            // 
            this.colRespLen.HeaderText = "回应帧长";
            this.colRespLen.Name = "colRespLen";
            this.colRespLen.RegexValue = "^[0-9A-Fa-f\\s]+$";
            this.colRespLen.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRespLen.TextInputType = CommonCtrl.LimitTextBox.InputType.Regex;
            this.colRespLen.Width = 200;
            // 
            // colCheck
            // 
            this.colCheck.HeaderText = "校验";
            this.colCheck.Name = "colCheck";
            this.colCheck.ReadOnly = true;
            this.colCheck.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCheck.Width = 70;
            // 
            // colFill
            // 
            this.colFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFill.HeaderText = "";
            this.colFill.Name = "colFill";
            this.colFill.ReadOnly = true;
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
            this.panelWriteValue.TabIndex = 73;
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
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle6.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewWriteValue.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewWriteValue.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewWriteValue.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colWriteValueIndex,
            this.colStart,
            this.colFactor,
            this.colOffset,
            this.colDataInsertFormat,
            this.colWriteValueFill});
            this.dataGridViewWriteValue.ContextMenuStrip = this.MenuStripWriteValue;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewWriteValue.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewWriteValue.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewWriteValue.EnableCellValueChanged = true;
            this.dataGridViewWriteValue.EnableHeadersVisualStyles = false;
            this.dataGridViewWriteValue.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewWriteValue.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewWriteValue.Location = new System.Drawing.Point(1, 1);
            this.dataGridViewWriteValue.Name = "dataGridViewWriteValue";
            this.dataGridViewWriteValue.ReDrawHead = false;
            this.dataGridViewWriteValue.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewWriteValue.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewWriteValue.RowHeadersVisible = false;
            this.dataGridViewWriteValue.RowHeadersWidth = 20;
            this.dataGridViewWriteValue.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewWriteValue.RowTemplate.Height = 25;
            this.dataGridViewWriteValue.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewWriteValue.Size = new System.Drawing.Size(384, 464);
            this.dataGridViewWriteValue.TabIndex = 72;
            this.dataGridViewWriteValue.VirtualMode = true;
            this.dataGridViewWriteValue.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewWriteValue_CellDoubleClick);
            this.dataGridViewWriteValue.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewWriteValue_CellValueChanged);
            this.dataGridViewWriteValue.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewWriteValue_CellValueNeeded);
            this.dataGridViewWriteValue.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewWriteValue_CellValuePushed);
            this.dataGridViewWriteValue.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewWriteValue_DataError);
            this.dataGridViewWriteValue.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dataGridViewWriteValue_Scroll);
            this.dataGridViewWriteValue.Validating += new System.ComponentModel.CancelEventHandler(this.dataGridViewWriteValue_Validating);
            // 
            // colWriteValueIndex
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colWriteValueIndex.DefaultCellStyle = dataGridViewCellStyle9;
            this.colWriteValueIndex.HeaderText = "#";
            this.colWriteValueIndex.Name = "colWriteValueIndex";
            this.colWriteValueIndex.ReadOnly = true;
            this.colWriteValueIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colWriteValueIndex.Width = 35;
            // 
            // colStart
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colStart.DefaultCellStyle = dataGridViewCellStyle10;
            this.colStart.HeaderText = "起始位置";
            this.colStart.Max = 65535D;
            this.colStart.Min = 0D;
            this.colStart.Name = "colStart";
            this.colStart.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colStart.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStart.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;
            this.colStart.Width = 65;
            // 
            // colFactor
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colFactor.DefaultCellStyle = dataGridViewCellStyle11;
            this.colFactor.HeaderText = "变化比例";
            this.colFactor.Name = "colFactor";
            this.colFactor.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colFactor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFactor.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            this.colFactor.Width = 75;
            // 
            // colOffset
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colOffset.DefaultCellStyle = dataGridViewCellStyle12;
            this.colOffset.HeaderText = "偏移量";
            this.colOffset.Name = "colOffset";
            this.colOffset.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colOffset.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            this.colOffset.Width = 70;
            // 
            // colDataInsertFormat
            // 
            this.colDataInsertFormat.HeaderText = "数据写入格式转换";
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
            this.MenuStripWriteValue.Opening += new System.ComponentModel.CancelEventHandler(this.MenuStripWriteValue_Opening);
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
            // WriteCustomMsgWnd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(1030, 470);
            this.Controls.Add(this.panelWriteValue);
            this.Controls.Add(this.panelBody);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "WriteCustomMsgWnd";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WriteCustomMsgWnd_FormClosing);
            this.Load += new System.EventHandler(this.WriteCustomMsgWnd_Load);
            this.panelBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCustomWriteInfoGroup)).EndInit();
            this.MenuStrip.ResumeLayout(false);
            this.panelWriteValue.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewWriteValue)).EndInit();
            this.MenuStripWriteValue.ResumeLayout(false);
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
        private CommonCtrl.DataGridViewNF dataGridViewCustomWriteInfoGroup;
        private System.Windows.Forms.Panel panelWriteValue;
        private CommonCtrl.DataGridViewNF dataGridViewWriteValue;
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
        private System.Windows.Forms.DataGridViewTextBoxColumn colIndex;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colName;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colLevelIndex;
        private System.Windows.Forms.DataGridViewComboBoxColumn colDataContentFormat;
        private System.Windows.Forms.DataGridViewComboBoxColumn colInputType;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colReqHeadData;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colInitValue;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colReqTailData;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colRespHead;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colRespTail;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colRespLen;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCheck;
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
