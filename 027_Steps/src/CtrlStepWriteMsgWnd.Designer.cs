namespace Steps
{
    partial class CtrlStepWriteMsgWnd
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.paneBody = new System.Windows.Forms.Panel();
            this.panelPlc = new System.Windows.Forms.Panel();
            this.dataGridViewPlc = new CommonCtrl.DataGridViewNF();
            this.colPlcIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPlc = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colLevel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuStripPlc = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.PlcMenuItemInsertDown = new System.Windows.Forms.ToolStripMenuItem();
            this.PlcMenuItemInsertUp = new System.Windows.Forms.ToolStripMenuItem();
            this.PlcMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.PlcMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.PlcMenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.PlcMenuItemNextLine = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.PlcMenuItemClear = new System.Windows.Forms.ToolStripMenuItem();
            this.panelMsg = new System.Windows.Forms.Panel();
            this.dataGridViewSpecifyWriteInfoGroup = new CommonCtrl.DataGridViewNF();
            this.colSpcIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSpcName = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colFunType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colRegAddr = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colRegBitAddr = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colDataBuf = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colSpcExtraOperation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSpcFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuStripSpecify = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemInsertDown = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemInsertUp = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemNextLine = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemClear = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridViewCustomWriteInfoGroup = new CommonCtrl.DataGridViewNF();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colDataContentFormat = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colInputType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colReqData = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colRespHead = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colRespTail = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colRespLen = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colCustomExtraOperation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuStripCustom = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CustomMenuItemInsertDown = new System.Windows.Forms.ToolStripMenuItem();
            this.CustomMenuItemInsertUp = new System.Windows.Forms.ToolStripMenuItem();
            this.CustomMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.CustomMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.CustomMenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.CustomMenuItemNextLine = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.CustomMenuItemClear = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.menuStripTop = new System.Windows.Forms.MenuStrip();
            this.MenuItemDataConvertTool = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCheckDataTool = new System.Windows.Forms.ToolStripMenuItem();
            this.paneBody.SuspendLayout();
            this.panelPlc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPlc)).BeginInit();
            this.MenuStripPlc.SuspendLayout();
            this.panelMsg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSpecifyWriteInfoGroup)).BeginInit();
            this.MenuStripSpecify.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCustomWriteInfoGroup)).BeginInit();
            this.MenuStripCustom.SuspendLayout();
            this.menuStripTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // paneBody
            // 
            this.paneBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.paneBody.BackColor = System.Drawing.SystemColors.Control;
            this.paneBody.Controls.Add(this.panelPlc);
            this.paneBody.Controls.Add(this.panelMsg);
            this.paneBody.Controls.Add(this.btnCancel);
            this.paneBody.Controls.Add(this.btnOK);
            this.paneBody.Location = new System.Drawing.Point(0, 28);
            this.paneBody.Margin = new System.Windows.Forms.Padding(0);
            this.paneBody.Name = "paneBody";
            this.paneBody.Size = new System.Drawing.Size(870, 482);
            this.paneBody.TabIndex = 72;
            // 
            // panelPlc
            // 
            this.panelPlc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panelPlc.BackColor = System.Drawing.SystemColors.Window;
            this.panelPlc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelPlc.Controls.Add(this.dataGridViewPlc);
            this.panelPlc.Location = new System.Drawing.Point(14, 12);
            this.panelPlc.Name = "panelPlc";
            this.panelPlc.Size = new System.Drawing.Size(194, 417);
            this.panelPlc.TabIndex = 80;
            // 
            // dataGridViewPlc
            // 
            this.dataGridViewPlc.AllowUserToAddRows = false;
            this.dataGridViewPlc.AllowUserToDeleteRows = false;
            this.dataGridViewPlc.AllowUserToResizeRows = false;
            this.dataGridViewPlc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewPlc.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewPlc.bIntervalColor = false;
            this.dataGridViewPlc.bNeedDisableGray = false;
            this.dataGridViewPlc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewPlc.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewPlc.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dataGridViewPlc.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewPlc.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewPlc.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPlc.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPlcIndex,
            this.colPlc,
            this.colLevel});
            this.dataGridViewPlc.ContextMenuStrip = this.MenuStripPlc;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewPlc.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewPlc.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewPlc.EnableCellValueChanged = true;
            this.dataGridViewPlc.EnableHeadersVisualStyles = false;
            this.dataGridViewPlc.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewPlc.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewPlc.Location = new System.Drawing.Point(1, 1);
            this.dataGridViewPlc.Name = "dataGridViewPlc";
            this.dataGridViewPlc.ReDrawHead = false;
            this.dataGridViewPlc.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewPlc.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewPlc.RowHeadersVisible = false;
            this.dataGridViewPlc.RowHeadersWidth = 20;
            this.dataGridViewPlc.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewPlc.RowTemplate.Height = 25;
            this.dataGridViewPlc.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewPlc.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewPlc.Size = new System.Drawing.Size(190, 413);
            this.dataGridViewPlc.TabIndex = 3;
            this.dataGridViewPlc.VirtualMode = true;
            this.dataGridViewPlc.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewPlc_CellClick);
            this.dataGridViewPlc.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewPlc_CellEndEdit);
            this.dataGridViewPlc.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewPlc_CellValueChanged);
            this.dataGridViewPlc.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewPlc_CellValueNeeded);
            this.dataGridViewPlc.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewPlc_CellValuePushed);
            this.dataGridViewPlc.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewPlc_DataError);
            this.dataGridViewPlc.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewPlc_EditingControlShowing);
            this.dataGridViewPlc.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridViewPlc_RowValidating);
            // 
            // colPlcIndex
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colPlcIndex.DefaultCellStyle = dataGridViewCellStyle4;
            this.colPlcIndex.HeaderText = "#";
            this.colPlcIndex.Name = "colPlcIndex";
            this.colPlcIndex.ReadOnly = true;
            this.colPlcIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPlcIndex.Width = 40;
            // 
            // colPlc
            // 
            this.colPlc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colPlc.HeaderText = "PLC";
            this.colPlc.Name = "colPlc";
            this.colPlc.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colPlc.Width = 70;
            // 
            // colLevel
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colLevel.DefaultCellStyle = dataGridViewCellStyle10;
            this.colLevel.HeaderText = "层号";
            this.colLevel.Name = "colLevel";
            this.colLevel.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colLevel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colLevel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // MenuStripPlc
            // 
            this.MenuStripPlc.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PlcMenuItemInsertDown,
            this.PlcMenuItemInsertUp,
            this.PlcMenuItemDelete,
            this.toolStripSeparator10,
            this.PlcMenuItemCopy,
            this.PlcMenuItemPaste,
            this.PlcMenuItemNextLine,
            this.toolStripSeparator11,
            this.PlcMenuItemClear});
            this.MenuStripPlc.Name = "contextMenuStrip1";
            this.MenuStripPlc.Size = new System.Drawing.Size(240, 170);
            this.MenuStripPlc.Opening += new System.ComponentModel.CancelEventHandler(this.MenuStripPlc_Opening);
            // 
            // PlcMenuItemInsertDown
            // 
            this.PlcMenuItemInsertDown.Name = "PlcMenuItemInsertDown";
            this.PlcMenuItemInsertDown.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.W | System.Windows.Forms.Keys.Control)));
            this.PlcMenuItemInsertDown.Size = new System.Drawing.Size(239, 22);
            this.PlcMenuItemInsertDown.Text = "向下插入";
            this.PlcMenuItemInsertDown.Click += new System.EventHandler(this.PlcMenuItemInsertDown_Click);
            // 
            // PlcMenuItemInsertUp
            // 
            this.PlcMenuItemInsertUp.Name = "PlcMenuItemInsertUp";
            this.PlcMenuItemInsertUp.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Q | System.Windows.Forms.Keys.Control)));
            this.PlcMenuItemInsertUp.Size = new System.Drawing.Size(239, 22);
            this.PlcMenuItemInsertUp.Text = "向上插入";
            this.PlcMenuItemInsertUp.Click += new System.EventHandler(this.PlcMenuItemInsertUp_Click);
            // 
            // PlcMenuItemDelete
            // 
            this.PlcMenuItemDelete.Name = "PlcMenuItemDelete";
            this.PlcMenuItemDelete.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Control)));
            this.PlcMenuItemDelete.Size = new System.Drawing.Size(239, 22);
            this.PlcMenuItemDelete.Text = "删除";
            this.PlcMenuItemDelete.Click += new System.EventHandler(this.PlcMenuItemDelete_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(236, 6);
            // 
            // PlcMenuItemCopy
            // 
            this.PlcMenuItemCopy.Name = "PlcMenuItemCopy";
            this.PlcMenuItemCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control)));
            this.PlcMenuItemCopy.Size = new System.Drawing.Size(239, 22);
            this.PlcMenuItemCopy.Text = "复制";
            this.PlcMenuItemCopy.Click += new System.EventHandler(this.PlcMenuItemCopy_Click);
            // 
            // PlcMenuItemPaste
            // 
            this.PlcMenuItemPaste.Name = "PlcMenuItemPaste";
            this.PlcMenuItemPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control)));
            this.PlcMenuItemPaste.Size = new System.Drawing.Size(239, 22);
            this.PlcMenuItemPaste.Text = "粘贴";
            this.PlcMenuItemPaste.Click += new System.EventHandler(this.PlcMenuItemPaste_Click);
            // 
            // PlcMenuItemNextLine
            // 
            this.PlcMenuItemNextLine.Name = "PlcMenuItemNextLine";
            this.PlcMenuItemNextLine.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Control)));
            this.PlcMenuItemNextLine.Size = new System.Drawing.Size(239, 22);
            this.PlcMenuItemNextLine.Text = "下一行开始粘贴";
            this.PlcMenuItemNextLine.Click += new System.EventHandler(this.PlcMenuItemNextLine_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(236, 6);
            // 
            // PlcMenuItemClear
            // 
            this.PlcMenuItemClear.Name = "PlcMenuItemClear";
            this.PlcMenuItemClear.Size = new System.Drawing.Size(239, 22);
            this.PlcMenuItemClear.Text = "清除";
            this.PlcMenuItemClear.Click += new System.EventHandler(this.PlcMenuItemClear_Click);
            // 
            // panelMsg
            // 
            this.panelMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMsg.BackColor = System.Drawing.SystemColors.Window;
            this.panelMsg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMsg.Controls.Add(this.dataGridViewSpecifyWriteInfoGroup);
            this.panelMsg.Controls.Add(this.dataGridViewCustomWriteInfoGroup);
            this.panelMsg.Location = new System.Drawing.Point(214, 12);
            this.panelMsg.Name = "panelMsg";
            this.panelMsg.Size = new System.Drawing.Size(643, 417);
            this.panelMsg.TabIndex = 81;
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
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle11.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewSpecifyWriteInfoGroup.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewSpecifyWriteInfoGroup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSpecifyWriteInfoGroup.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSpcIndex,
            this.colSpcName,
            this.colFunType,
            this.colRegAddr,
            this.colRegBitAddr,
            this.colDataBuf,
            this.colSpcExtraOperation,
            this.colSpcFill});
            this.dataGridViewSpecifyWriteInfoGroup.ContextMenuStrip = this.MenuStripSpecify;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewSpecifyWriteInfoGroup.DefaultCellStyle = dataGridViewCellStyle14;
            this.dataGridViewSpecifyWriteInfoGroup.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewSpecifyWriteInfoGroup.EnableCellValueChanged = true;
            this.dataGridViewSpecifyWriteInfoGroup.EnableHeadersVisualStyles = false;
            this.dataGridViewSpecifyWriteInfoGroup.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewSpecifyWriteInfoGroup.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewSpecifyWriteInfoGroup.Location = new System.Drawing.Point(1, 216);
            this.dataGridViewSpecifyWriteInfoGroup.Name = "dataGridViewSpecifyWriteInfoGroup";
            this.dataGridViewSpecifyWriteInfoGroup.ReDrawHead = false;
            this.dataGridViewSpecifyWriteInfoGroup.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewSpecifyWriteInfoGroup.RowHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.dataGridViewSpecifyWriteInfoGroup.RowHeadersVisible = false;
            this.dataGridViewSpecifyWriteInfoGroup.RowHeadersWidth = 20;
            this.dataGridViewSpecifyWriteInfoGroup.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewSpecifyWriteInfoGroup.RowTemplate.Height = 25;
            this.dataGridViewSpecifyWriteInfoGroup.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewSpecifyWriteInfoGroup.Size = new System.Drawing.Size(639, 196);
            this.dataGridViewSpecifyWriteInfoGroup.TabIndex = 74;
            this.dataGridViewSpecifyWriteInfoGroup.VirtualMode = true;
            this.dataGridViewSpecifyWriteInfoGroup.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSpecifyWriteInfoGroup_CellClick);
            this.dataGridViewSpecifyWriteInfoGroup.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSpecifyWriteInfoGroup_CellDoubleClick);
            this.dataGridViewSpecifyWriteInfoGroup.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSpecifyWriteInfoGroup_CellValueChanged);
            this.dataGridViewSpecifyWriteInfoGroup.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewSpecifyWriteInfoGroup_CellValueNeeded);
            this.dataGridViewSpecifyWriteInfoGroup.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewSpecifyWriteInfoGroup_CellValuePushed);
            this.dataGridViewSpecifyWriteInfoGroup.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewSpecifyWriteInfoGroup_DataError);
            this.dataGridViewSpecifyWriteInfoGroup.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dataGridViewSpecifyWriteInfoGroup_Scroll);
            this.dataGridViewSpecifyWriteInfoGroup.Validating += new System.ComponentModel.CancelEventHandler(this.dataGridViewSpecifyWriteInfoGroup_Validating);
            // 
            // colSpcIndex
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colSpcIndex.DefaultCellStyle = dataGridViewCellStyle16;
            this.colSpcIndex.HeaderText = "#";
            this.colSpcIndex.Name = "colSpcIndex";
            this.colSpcIndex.ReadOnly = true;
            this.colSpcIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSpcIndex.Width = 40;
            // 
            // colSpcName
            // 
            this.colSpcName.HeaderText = "名称";
            this.colSpcName.MaxInputLength = 20;
            this.colSpcName.Name = "colSpcName";
            this.colSpcName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colSpcName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSpcName.Width = 150;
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
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colRegAddr.DefaultCellStyle = dataGridViewCellStyle17;
            this.colRegAddr.HeaderText = "寄存器地址";
            this.colRegAddr.Min = 0D;
            this.colRegAddr.Name = "colRegAddr";
            this.colRegAddr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRegAddr.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            this.colRegAddr.Width = 120;
            // 
            // colRegBitAddr
            // 
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colRegBitAddr.DefaultCellStyle = dataGridViewCellStyle18;
            this.colRegBitAddr.HeaderText = "寄存器位地址";
            this.colRegBitAddr.Min = 0D;
            this.colRegBitAddr.Name = "colRegBitAddr";
            this.colRegBitAddr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRegBitAddr.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            this.colRegBitAddr.Width = 150;
            // 
            // colDataBuf
            // 
            this.colDataBuf.HeaderText = "数据";
            this.colDataBuf.Max = 32767D;
            this.colDataBuf.Min = -32768D;
            this.colDataBuf.Name = "colDataBuf";
            this.colDataBuf.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDataBuf.TextInputType = CommonCtrl.LimitTextBox.InputType.Decimlal;
            this.colDataBuf.Width = 200;
            // 
            // colSpcExtraOperation
            // 
            this.colSpcExtraOperation.HeaderText = "附加动作";
            this.colSpcExtraOperation.Name = "colSpcExtraOperation";
            this.colSpcExtraOperation.ReadOnly = true;
            this.colSpcExtraOperation.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colSpcFill
            // 
            this.colSpcFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colSpcFill.HeaderText = "";
            this.colSpcFill.Name = "colSpcFill";
            this.colSpcFill.ReadOnly = true;
            this.colSpcFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // MenuStripSpecify
            // 
            this.MenuStripSpecify.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemInsertDown,
            this.MenuItemInsertUp,
            this.MenuItemDelete,
            this.toolStripSeparator1,
            this.MenuItemCopy,
            this.MenuItemPaste,
            this.MenuItemNextLine,
            this.toolStripSeparator2,
            this.MenuItemClear});
            this.MenuStripSpecify.Name = "contextMenuStrip1";
            this.MenuStripSpecify.Size = new System.Drawing.Size(240, 170);
            this.MenuStripSpecify.Opening += new System.ComponentModel.CancelEventHandler(this.MenuStripSpecify_Opening);
            // 
            // MenuItemInsertDown
            // 
            this.MenuItemInsertDown.Name = "MenuItemInsertDown";
            this.MenuItemInsertDown.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.W | System.Windows.Forms.Keys.Control)));
            this.MenuItemInsertDown.Size = new System.Drawing.Size(239, 22);
            this.MenuItemInsertDown.Text = "向下插入";
            this.MenuItemInsertDown.Click += new System.EventHandler(this.MenuItemInsertDown_Click);
            // 
            // MenuItemInsertUp
            // 
            this.MenuItemInsertUp.Name = "MenuItemInsertUp";
            this.MenuItemInsertUp.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Q | System.Windows.Forms.Keys.Control)));
            this.MenuItemInsertUp.Size = new System.Drawing.Size(239, 22);
            this.MenuItemInsertUp.Text = "向上插入";
            this.MenuItemInsertUp.Click += new System.EventHandler(this.MenuItemInsertUp_Click);
            // 
            // MenuItemDelete
            // 
            this.MenuItemDelete.Name = "MenuItemDelete";
            this.MenuItemDelete.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Control)));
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
            this.MenuItemCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control)));
            this.MenuItemCopy.Size = new System.Drawing.Size(239, 22);
            this.MenuItemCopy.Text = "复制";
            this.MenuItemCopy.Click += new System.EventHandler(this.MenuItemCopy_Click);
            // 
            // MenuItemPaste
            // 
            this.MenuItemPaste.Name = "MenuItemPaste";
            this.MenuItemPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control)));
            this.MenuItemPaste.Size = new System.Drawing.Size(239, 22);
            this.MenuItemPaste.Text = "粘贴";
            this.MenuItemPaste.Click += new System.EventHandler(this.MenuItemPaste_Click);
            // 
            // MenuItemNextLine
            // 
            this.MenuItemNextLine.Name = "MenuItemNextLine";
            this.MenuItemNextLine.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Control)));
            this.MenuItemNextLine.Size = new System.Drawing.Size(239, 22);
            this.MenuItemNextLine.Text = "下一行开始粘贴";
            this.MenuItemNextLine.Click += new System.EventHandler(this.MenuItemNextLine_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(236, 6);
            // 
            // MenuItemClear
            // 
            this.MenuItemClear.Name = "MenuItemClear";
            this.MenuItemClear.Size = new System.Drawing.Size(239, 22);
            this.MenuItemClear.Text = "清除";
            this.MenuItemClear.Click += new System.EventHandler(this.MenuItemClear_Click);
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
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle19.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCustomWriteInfoGroup.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle19;
            this.dataGridViewCustomWriteInfoGroup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCustomWriteInfoGroup.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colName,
            this.colDataContentFormat,
            this.colInputType,
            this.colReqData,
            this.colRespHead,
            this.colRespTail,
            this.colRespLen,
            this.colCustomExtraOperation,
            this.colFill});
            this.dataGridViewCustomWriteInfoGroup.ContextMenuStrip = this.MenuStripCustom;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle20.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewCustomWriteInfoGroup.DefaultCellStyle = dataGridViewCellStyle20;
            this.dataGridViewCustomWriteInfoGroup.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewCustomWriteInfoGroup.EnableCellValueChanged = true;
            this.dataGridViewCustomWriteInfoGroup.EnableHeadersVisualStyles = false;
            this.dataGridViewCustomWriteInfoGroup.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewCustomWriteInfoGroup.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewCustomWriteInfoGroup.Location = new System.Drawing.Point(1, 1);
            this.dataGridViewCustomWriteInfoGroup.Name = "dataGridViewCustomWriteInfoGroup";
            this.dataGridViewCustomWriteInfoGroup.ReDrawHead = false;
            this.dataGridViewCustomWriteInfoGroup.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCustomWriteInfoGroup.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewCustomWriteInfoGroup.RowHeadersVisible = false;
            this.dataGridViewCustomWriteInfoGroup.RowHeadersWidth = 20;
            this.dataGridViewCustomWriteInfoGroup.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewCustomWriteInfoGroup.RowTemplate.Height = 25;
            this.dataGridViewCustomWriteInfoGroup.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewCustomWriteInfoGroup.Size = new System.Drawing.Size(639, 197);
            this.dataGridViewCustomWriteInfoGroup.TabIndex = 73;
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
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colIndex.DefaultCellStyle = dataGridViewCellStyle5;
            this.colIndex.HeaderText = "#";
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
            this.colIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIndex.Width = 40;
            // 
            // colName
            // 
            this.colName.HeaderText = "名称";
            this.colName.MaxInputLength = 20;
            this.colName.Name = "colName";
            this.colName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colName.Width = 200;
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
            // colReqData
            // 
            this.colReqData.HeaderText = "请求帧数据(Hex)";
            this.colReqData.Name = "colReqData";
            this.colReqData.RegexValue = "^[0-9A-Fa-f\\s]+$";
            this.colReqData.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colReqData.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colReqData.TextInputType = CommonCtrl.LimitTextBox.InputType.Text;
            this.colReqData.Width = 200;
            // 
            // colRespHead
            // 
            this.colRespHead.HeaderText = "回应帧头(Hex)";
            this.colRespHead.Name = "colRespHead";
            this.colRespHead.RegexValue = "^[0-9A-Fa-f\\s]+$";
            this.colRespHead.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRespHead.TextInputType = CommonCtrl.LimitTextBox.InputType.Text;
            this.colRespHead.Width = 200;
            // 
            // colRespTail
            // 
            this.colRespTail.HeaderText = "回应帧尾(Hex)";
            this.colRespTail.Name = "colRespTail";
            this.colRespTail.RegexValue = "^[0-9A-Fa-f\\s]+$";
            this.colRespTail.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRespTail.TextInputType = CommonCtrl.LimitTextBox.InputType.Text;
            this.colRespTail.Width = 200;
            // 
            // colRespLen
            // 
            this.colRespLen.HeaderText = "回应帧长";
            this.colRespLen.Name = "colRespLen";
            this.colRespLen.RegexValue = "^[0-9A-Fa-f\\s]+$";
            this.colRespLen.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRespLen.TextInputType = CommonCtrl.LimitTextBox.InputType.Text;
            this.colRespLen.Width = 200;
            // 
            // colCustomExtraOperation
            // 
            this.colCustomExtraOperation.HeaderText = "附加动作";
            this.colCustomExtraOperation.Name = "colCustomExtraOperation";
            this.colCustomExtraOperation.ReadOnly = true;
            this.colCustomExtraOperation.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colFill
            // 
            this.colFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFill.HeaderText = "";
            this.colFill.Name = "colFill";
            this.colFill.ReadOnly = true;
            // 
            // MenuStripCustom
            // 
            this.MenuStripCustom.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CustomMenuItemInsertDown,
            this.CustomMenuItemInsertUp,
            this.CustomMenuItemDelete,
            this.toolStripSeparator4,
            this.CustomMenuItemCopy,
            this.CustomMenuItemPaste,
            this.CustomMenuItemNextLine,
            this.toolStripSeparator6,
            this.CustomMenuItemClear});
            this.MenuStripCustom.Name = "MenuStripSignal";
            this.MenuStripCustom.Size = new System.Drawing.Size(240, 170);
            this.MenuStripCustom.Opening += new System.ComponentModel.CancelEventHandler(this.MenuStripCustom_Opening);
            // 
            // CustomMenuItemInsertDown
            // 
            this.CustomMenuItemInsertDown.Name = "CustomMenuItemInsertDown";
            this.CustomMenuItemInsertDown.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.W | System.Windows.Forms.Keys.Control)));
            this.CustomMenuItemInsertDown.Size = new System.Drawing.Size(239, 22);
            this.CustomMenuItemInsertDown.Text = "向下插入";
            this.CustomMenuItemInsertDown.Click += new System.EventHandler(this.CustomMenuItemInsertDown_Click);
            // 
            // CustomMenuItemInsertUp
            // 
            this.CustomMenuItemInsertUp.Name = "CustomMenuItemInsertUp";
            this.CustomMenuItemInsertUp.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Q | System.Windows.Forms.Keys.Control)));
            this.CustomMenuItemInsertUp.Size = new System.Drawing.Size(239, 22);
            this.CustomMenuItemInsertUp.Text = "向上插入";
            this.CustomMenuItemInsertUp.Click += new System.EventHandler(this.CustomMenuItemInsertUp_Click);
            // 
            // CustomMenuItemDelete
            // 
            this.CustomMenuItemDelete.Name = "CustomMenuItemDelete";
            this.CustomMenuItemDelete.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Control)));
            this.CustomMenuItemDelete.Size = new System.Drawing.Size(239, 22);
            this.CustomMenuItemDelete.Text = "删除";
            this.CustomMenuItemDelete.Click += new System.EventHandler(this.CustomMenuItemDelete_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(236, 6);
            // 
            // CustomMenuItemCopy
            // 
            this.CustomMenuItemCopy.Name = "CustomMenuItemCopy";
            this.CustomMenuItemCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control)));
            this.CustomMenuItemCopy.Size = new System.Drawing.Size(239, 22);
            this.CustomMenuItemCopy.Text = "复制";
            this.CustomMenuItemCopy.Click += new System.EventHandler(this.CustomMenuItemCopy_Click);
            // 
            // CustomMenuItemPaste
            // 
            this.CustomMenuItemPaste.Name = "CustomMenuItemPaste";
            this.CustomMenuItemPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control)));
            this.CustomMenuItemPaste.Size = new System.Drawing.Size(239, 22);
            this.CustomMenuItemPaste.Text = "粘贴";
            this.CustomMenuItemPaste.Click += new System.EventHandler(this.CustomMenuItemPaste_Click);
            // 
            // CustomMenuItemNextLine
            // 
            this.CustomMenuItemNextLine.Name = "CustomMenuItemNextLine";
            this.CustomMenuItemNextLine.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Control)));
            this.CustomMenuItemNextLine.Size = new System.Drawing.Size(239, 22);
            this.CustomMenuItemNextLine.Text = "下一行开始粘贴";
            this.CustomMenuItemNextLine.Click += new System.EventHandler(this.CustomMenuItemNextLine_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(236, 6);
            // 
            // CustomMenuItemClear
            // 
            this.CustomMenuItemClear.Name = "CustomMenuItemClear";
            this.CustomMenuItemClear.Size = new System.Drawing.Size(239, 22);
            this.CustomMenuItemClear.Text = "清除";
            this.CustomMenuItemClear.Click += new System.EventHandler(this.CustomMenuItemClear_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.Location = new System.Drawing.Point(537, 441);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(84, 28);
            this.btnCancel.TabIndex = 56;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.Location = new System.Drawing.Point(275, 441);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(84, 28);
            this.btnOK.TabIndex = 55;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // menuStripTop
            // 
            this.menuStripTop.BackColor = System.Drawing.SystemColors.Control;
            this.menuStripTop.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemDataConvertTool,
            this.MenuItemCheckDataTool});
            this.menuStripTop.Location = new System.Drawing.Point(0, 0);
            this.menuStripTop.Name = "menuStripTop";
            this.menuStripTop.Size = new System.Drawing.Size(870, 25);
            this.menuStripTop.TabIndex = 73;
            this.menuStripTop.Text = "menuStrip1";
            // 
            // MenuItemDataConvertTool
            // 
            this.MenuItemDataConvertTool.Name = "MenuItemDataConvertTool";
            this.MenuItemDataConvertTool.Size = new System.Drawing.Size(92, 21);
            this.MenuItemDataConvertTool.Text = "数据转换工具";
            this.MenuItemDataConvertTool.Click += new System.EventHandler(this.MenuItemDataConvertTool_Click);
            // 
            // MenuItemCheckDataTool
            // 
            this.MenuItemCheckDataTool.Name = "MenuItemCheckDataTool";
            this.MenuItemCheckDataTool.Size = new System.Drawing.Size(68, 21);
            this.MenuItemCheckDataTool.Text = "校验工具";
            this.MenuItemCheckDataTool.Click += new System.EventHandler(this.MenuItemCheckDataTool_Click);
            // 
            // CtrlStepWriteMsgWnd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(870, 512);
            this.Controls.Add(this.menuStripTop);
            this.Controls.Add(this.paneBody);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.MainMenuStrip = this.menuStripTop;
            this.MinimumSize = new System.Drawing.Size(500, 300);
            this.Name = "CtrlStepWriteMsgWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "外部设备控制参数";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CtrlStepWriteMsgWnd_FormClosed);
            this.Load += new System.EventHandler(this.CtrlStepWriteMsgWnd_Load);
            this.SizeChanged += new System.EventHandler(this.CtrlStepWriteMsgWnd_SizeChanged);
            this.paneBody.ResumeLayout(false);
            this.panelPlc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPlc)).EndInit();
            this.MenuStripPlc.ResumeLayout(false);
            this.panelMsg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSpecifyWriteInfoGroup)).EndInit();
            this.MenuStripSpecify.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCustomWriteInfoGroup)).EndInit();
            this.MenuStripCustom.ResumeLayout(false);
            this.menuStripTop.ResumeLayout(false);
            this.menuStripTop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel paneBody;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel panelPlc;
        private CommonCtrl.DataGridViewNF dataGridViewPlc;
        private System.Windows.Forms.Panel panelMsg;
        private CommonCtrl.DataGridViewNF dataGridViewCustomWriteInfoGroup;
        private CommonCtrl.DataGridViewNF dataGridViewSpecifyWriteInfoGroup;
        private System.Windows.Forms.ContextMenuStrip MenuStripSpecify;
        private System.Windows.Forms.ToolStripMenuItem MenuItemInsertDown;
        private System.Windows.Forms.ToolStripMenuItem MenuItemInsertUp;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCopy;
        private System.Windows.Forms.ToolStripMenuItem MenuItemPaste;
        private System.Windows.Forms.ToolStripMenuItem MenuItemNextLine;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem MenuItemClear;
        private System.Windows.Forms.ContextMenuStrip MenuStripCustom;
        private System.Windows.Forms.ToolStripMenuItem CustomMenuItemInsertDown;
        private System.Windows.Forms.ToolStripMenuItem CustomMenuItemInsertUp;
        private System.Windows.Forms.ToolStripMenuItem CustomMenuItemDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem CustomMenuItemCopy;
        private System.Windows.Forms.ToolStripMenuItem CustomMenuItemPaste;
        private System.Windows.Forms.ToolStripMenuItem CustomMenuItemNextLine;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem CustomMenuItemClear;
        private System.Windows.Forms.ContextMenuStrip MenuStripPlc;
        private System.Windows.Forms.ToolStripMenuItem PlcMenuItemInsertDown;
        private System.Windows.Forms.ToolStripMenuItem PlcMenuItemInsertUp;
        private System.Windows.Forms.ToolStripMenuItem PlcMenuItemDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem PlcMenuItemCopy;
        private System.Windows.Forms.ToolStripMenuItem PlcMenuItemPaste;
        private System.Windows.Forms.ToolStripMenuItem PlcMenuItemNextLine;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem PlcMenuItemClear;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIndex;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewComboBoxColumn colDataContentFormat;
        private System.Windows.Forms.DataGridViewComboBoxColumn colInputType;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colReqData;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colRespHead;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colRespTail;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colRespLen;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCustomExtraOperation;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFill;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPlcIndex;
        private System.Windows.Forms.DataGridViewComboBoxColumn colPlc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLevel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSpcIndex;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colSpcName;
        private System.Windows.Forms.DataGridViewComboBoxColumn colFunType;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colRegAddr;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colRegBitAddr;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colDataBuf;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSpcExtraOperation;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSpcFill;
        private System.Windows.Forms.MenuStrip menuStripTop;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDataConvertTool;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCheckDataTool;
    }
}
