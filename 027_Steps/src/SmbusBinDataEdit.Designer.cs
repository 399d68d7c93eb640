namespace Steps
{
    partial class SmbusBinDataEdit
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

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmbusBinDataEdit));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelTop = new System.Windows.Forms.Panel();
            this.lblAdjacentInterval = new DevComponents.DotNetBar.LabelX();
            this.txtAdjacentInterval = new CommonCtrl.LimitTextBox();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.splitContainerSmbus = new System.Windows.Forms.SplitContainer();
            this.dataGridViewChip = new CommonCtrl.DataGridViewNF();
            this.colChipIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChipName = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colChipAddress = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colAddressLength = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colCommFrequency = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colChipFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuStripChip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ChipMenuItemInsertUp = new System.Windows.Forms.ToolStripMenuItem();
            this.ChipMenuItemInsertDown = new System.Windows.Forms.ToolStripMenuItem();
            this.ChipMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ChipMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ChipMenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.ChipMenuItemNextLine = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ChipMenuItemClear = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridViewRegister = new CommonCtrl.DataGridViewNF();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colRegName = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colRegAddress = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colRegAddressLength = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colWriteType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colWriteNum = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colInterval = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colWriteContent = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colRegFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuStripRegister = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemInsertUp = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemInsertDown = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemInvertSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemNextLine = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemMoveUp = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemMoveDown = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemClear = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerSmbus)).BeginInit();
            this.splitContainerSmbus.Panel1.SuspendLayout();
            this.splitContainerSmbus.Panel2.SuspendLayout();
            this.splitContainerSmbus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewChip)).BeginInit();
            this.MenuStripChip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRegister)).BeginInit();
            this.MenuStripRegister.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this.panelTop);
            this.panel1.Controls.Add(this.panelBottom);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(978, 512);
            this.panel1.TabIndex = 1;
            // 
            // panelTop
            // 
            this.panelTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTop.BackColor = System.Drawing.SystemColors.Control;
            this.panelTop.Controls.Add(this.lblAdjacentInterval);
            this.panelTop.Controls.Add(this.txtAdjacentInterval);
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(978, 36);
            this.panelTop.TabIndex = 86;
            // 
            // lblAdjacentInterval
            // 
            // 
            // 
            // 
            this.lblAdjacentInterval.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAdjacentInterval.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblAdjacentInterval.Location = new System.Drawing.Point(2, 2);
            this.lblAdjacentInterval.Name = "lblAdjacentInterval";
            this.lblAdjacentInterval.Size = new System.Drawing.Size(91, 32);
            this.lblAdjacentInterval.TabIndex = 190;
            this.lblAdjacentInterval.Text = "相邻帧间隔(ms)";
            this.lblAdjacentInterval.WordWrap = true;
            // 
            // txtAdjacentInterval
            // 
            this.txtAdjacentInterval.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtAdjacentInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAdjacentInterval.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtAdjacentInterval.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtAdjacentInterval.Location = new System.Drawing.Point(111, 7);
            this.txtAdjacentInterval.Max = 4294967295D;
            this.txtAdjacentInterval.MaxLength = 10;
            this.txtAdjacentInterval.Min = 0D;
            this.txtAdjacentInterval.Name = "txtAdjacentInterval";
            this.txtAdjacentInterval.Size = new System.Drawing.Size(69, 23);
            this.txtAdjacentInterval.TabIndex = 189;
            this.txtAdjacentInterval.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtAdjacentInterval.TextEncode")));
            this.txtAdjacentInterval.TextInputType = CommonCtrl.LimitTextBox.InputType.Value;
            // 
            // panelBottom
            // 
            this.panelBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBottom.Controls.Add(this.splitContainerSmbus);
            this.panelBottom.Location = new System.Drawing.Point(0, 42);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(978, 470);
            this.panelBottom.TabIndex = 3;
            // 
            // splitContainerSmbus
            // 
            this.splitContainerSmbus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainerSmbus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainerSmbus.Location = new System.Drawing.Point(0, 0);
            this.splitContainerSmbus.Name = "splitContainerSmbus";
            // 
            // splitContainerSmbus.Panel1
            // 
            this.splitContainerSmbus.Panel1.Controls.Add(this.dataGridViewChip);
            this.splitContainerSmbus.Panel1MinSize = 60;
            // 
            // splitContainerSmbus.Panel2
            // 
            this.splitContainerSmbus.Panel2.Controls.Add(this.dataGridViewRegister);
            this.splitContainerSmbus.Panel2MinSize = 120;
            this.splitContainerSmbus.Size = new System.Drawing.Size(978, 470);
            this.splitContainerSmbus.SplitterDistance = 345;
            this.splitContainerSmbus.TabIndex = 2;
            // 
            // dataGridViewChip
            // 
            this.dataGridViewChip.AllowUserToAddRows = false;
            this.dataGridViewChip.AllowUserToDeleteRows = false;
            this.dataGridViewChip.AllowUserToResizeRows = false;
            this.dataGridViewChip.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewChip.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewChip.bIntervalColor = false;
            this.dataGridViewChip.bNeedDisableGray = false;
            this.dataGridViewChip.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewChip.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewChip.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle21.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewChip.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle21;
            this.dataGridViewChip.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewChip.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colChipIndex,
            this.colChipName,
            this.colChipAddress,
            this.colAddressLength,
            this.colCommFrequency,
            this.colChipFill});
            this.dataGridViewChip.ContextMenuStrip = this.MenuStripChip;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle22.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle22.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle22.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewChip.DefaultCellStyle = dataGridViewCellStyle22;
            this.dataGridViewChip.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewChip.EnableHeadersVisualStyles = false;
            this.dataGridViewChip.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewChip.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewChip.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewChip.Name = "dataGridViewChip";
            this.dataGridViewChip.ReDrawHead = false;
            this.dataGridViewChip.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle23.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle23.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle23.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle23.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle23.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewChip.RowHeadersDefaultCellStyle = dataGridViewCellStyle23;
            this.dataGridViewChip.RowHeadersVisible = false;
            this.dataGridViewChip.RowHeadersWidth = 20;
            this.dataGridViewChip.RowTemplate.Height = 23;
            this.dataGridViewChip.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewChip.Size = new System.Drawing.Size(336, 462);
            this.dataGridViewChip.TabIndex = 139;
            this.dataGridViewChip.VirtualMode = true;
            this.dataGridViewChip.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewChip_CellClick);
            this.dataGridViewChip.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewChip_CellValueChanged);
            this.dataGridViewChip.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewChip_CellValueNeeded);
            this.dataGridViewChip.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewChip_CellValuePushed);
            this.dataGridViewChip.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewChip_DataError);
            // 
            // colChipIndex
            // 
            this.colChipIndex.HeaderText = "序号";
            this.colChipIndex.Name = "colChipIndex";
            this.colChipIndex.ReadOnly = true;
            this.colChipIndex.Width = 60;
            // 
            // colChipName
            // 
            this.colChipName.HeaderText = "芯片";
            this.colChipName.Name = "colChipName";
            this.colChipName.RegexValue = "^[\\u4e00-\\u9fa5A-Za-z0-9+-+---_]+$";
            this.colChipName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colChipName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colChipName.TextInputType = CommonCtrl.LimitTextBox.InputType.RegEx;
            // 
            // colChipAddress
            // 
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colChipAddress.DefaultCellStyle = dataGridViewCellStyle24;
            this.colChipAddress.HeaderText = "地址(Hex)";
            this.colChipAddress.MaxInputLength = 4;
            this.colChipAddress.Name = "colChipAddress";
            this.colChipAddress.RegexValue = "^[0-9A-Fa-f]+$";
            this.colChipAddress.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colChipAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colChipAddress.TextInputType = CommonCtrl.LimitTextBox.InputType.RegEx;
            // 
            // colAddressLength
            // 
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colAddressLength.DefaultCellStyle = dataGridViewCellStyle25;
            this.colAddressLength.HeaderText = "地址长度";
            this.colAddressLength.Max = 2D;
            this.colAddressLength.MaxInputLength = 1;
            this.colAddressLength.Min = 1D;
            this.colAddressLength.Name = "colAddressLength";
            this.colAddressLength.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colAddressLength.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colAddressLength.TextInputType = CommonCtrl.LimitTextBox.InputType.Value;
            // 
            // colCommFrequency
            // 
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colCommFrequency.DefaultCellStyle = dataGridViewCellStyle26;
            this.colCommFrequency.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colCommFrequency.HeaderText = "通讯频率(Kbps)";
            this.colCommFrequency.Name = "colCommFrequency";
            this.colCommFrequency.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // colChipFill
            // 
            this.colChipFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colChipFill.HeaderText = "";
            this.colChipFill.Name = "colChipFill";
            this.colChipFill.ReadOnly = true;
            this.colChipFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // MenuStripChip
            // 
            this.MenuStripChip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ChipMenuItemInsertUp,
            this.ChipMenuItemInsertDown,
            this.ChipMenuItemDelete,
            this.toolStripSeparator2,
            this.ChipMenuItemCopy,
            this.ChipMenuItemPaste,
            this.ChipMenuItemNextLine,
            this.toolStripSeparator3,
            this.ChipMenuItemClear});
            this.MenuStripChip.Name = "contextMenuStrip1";
            this.MenuStripChip.Size = new System.Drawing.Size(240, 170);
            this.MenuStripChip.Opening += new System.ComponentModel.CancelEventHandler(this.MenuStripChip_Opening);
            // 
            // ChipMenuItemInsertUp
            // 
            this.ChipMenuItemInsertUp.Name = "ChipMenuItemInsertUp";
            this.ChipMenuItemInsertUp.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
            this.ChipMenuItemInsertUp.Size = new System.Drawing.Size(239, 22);
            this.ChipMenuItemInsertUp.Text = "向上插入";
            this.ChipMenuItemInsertUp.Click += new System.EventHandler(this.ChipMenuItemInsertUp_Click);
            // 
            // ChipMenuItemInsertDown
            // 
            this.ChipMenuItemInsertDown.Name = "ChipMenuItemInsertDown";
            this.ChipMenuItemInsertDown.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
            this.ChipMenuItemInsertDown.Size = new System.Drawing.Size(239, 22);
            this.ChipMenuItemInsertDown.Text = "向下插入";
            this.ChipMenuItemInsertDown.Click += new System.EventHandler(this.ChipMenuItemInsertDown_Click);
            // 
            // ChipMenuItemDelete
            // 
            this.ChipMenuItemDelete.Name = "ChipMenuItemDelete";
            this.ChipMenuItemDelete.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.ChipMenuItemDelete.Size = new System.Drawing.Size(239, 22);
            this.ChipMenuItemDelete.Text = "删除";
            this.ChipMenuItemDelete.Click += new System.EventHandler(this.ChipMenuItemDelete_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(236, 6);
            // 
            // ChipMenuItemCopy
            // 
            this.ChipMenuItemCopy.Name = "ChipMenuItemCopy";
            this.ChipMenuItemCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.ChipMenuItemCopy.Size = new System.Drawing.Size(239, 22);
            this.ChipMenuItemCopy.Text = "复制";
            this.ChipMenuItemCopy.Click += new System.EventHandler(this.ChipMenuItemCopy_Click);
            // 
            // ChipMenuItemPaste
            // 
            this.ChipMenuItemPaste.Name = "ChipMenuItemPaste";
            this.ChipMenuItemPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.ChipMenuItemPaste.Size = new System.Drawing.Size(239, 22);
            this.ChipMenuItemPaste.Text = "粘贴";
            this.ChipMenuItemPaste.Click += new System.EventHandler(this.ChipMenuItemPaste_Click);
            // 
            // ChipMenuItemNextLine
            // 
            this.ChipMenuItemNextLine.Name = "ChipMenuItemNextLine";
            this.ChipMenuItemNextLine.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.V)));
            this.ChipMenuItemNextLine.Size = new System.Drawing.Size(239, 22);
            this.ChipMenuItemNextLine.Text = "下一行开始粘贴";
            this.ChipMenuItemNextLine.Click += new System.EventHandler(this.ChipMenuItemNextLine_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(236, 6);
            // 
            // ChipMenuItemClear
            // 
            this.ChipMenuItemClear.Name = "ChipMenuItemClear";
            this.ChipMenuItemClear.Size = new System.Drawing.Size(239, 22);
            this.ChipMenuItemClear.Text = "清除";
            this.ChipMenuItemClear.Click += new System.EventHandler(this.ChipMenuItemClear_Click);
            // 
            // dataGridViewRegister
            // 
            this.dataGridViewRegister.AllowUserToAddRows = false;
            this.dataGridViewRegister.AllowUserToDeleteRows = false;
            this.dataGridViewRegister.AllowUserToResizeRows = false;
            this.dataGridViewRegister.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewRegister.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewRegister.bIntervalColor = false;
            this.dataGridViewRegister.bNeedDisableGray = false;
            this.dataGridViewRegister.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewRegister.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewRegister.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle27.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle27.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle27.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle27.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle27.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewRegister.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle27;
            this.dataGridViewRegister.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRegister.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colSelect,
            this.colRegName,
            this.colRegAddress,
            this.colRegAddressLength,
            this.colWriteType,
            this.colWriteNum,
            this.colInterval,
            this.colWriteContent,
            this.colRegFill});
            this.dataGridViewRegister.ContextMenuStrip = this.MenuStripRegister;
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle28.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle28.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle28.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle28.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle28.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle28.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewRegister.DefaultCellStyle = dataGridViewCellStyle28;
            this.dataGridViewRegister.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewRegister.EnableHeadersVisualStyles = false;
            this.dataGridViewRegister.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewRegister.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewRegister.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewRegister.Name = "dataGridViewRegister";
            this.dataGridViewRegister.ReDrawHead = false;
            this.dataGridViewRegister.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle29.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle29.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle29.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle29.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle29.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle29.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewRegister.RowHeadersDefaultCellStyle = dataGridViewCellStyle29;
            this.dataGridViewRegister.RowHeadersVisible = false;
            this.dataGridViewRegister.RowHeadersWidth = 20;
            this.dataGridViewRegister.RowTemplate.Height = 23;
            this.dataGridViewRegister.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewRegister.Size = new System.Drawing.Size(620, 462);
            this.dataGridViewRegister.TabIndex = 139;
            this.dataGridViewRegister.VirtualMode = true;
            this.dataGridViewRegister.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewRegister_CellEndEdit);
            this.dataGridViewRegister.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewRegister_CellEnter);
            this.dataGridViewRegister.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewRegister_CellValueChanged);
            this.dataGridViewRegister.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewRegister_CellValueNeeded);
            this.dataGridViewRegister.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewRegister_CellValuePushed);
            this.dataGridViewRegister.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewRegister_DataError);
            this.dataGridViewRegister.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewRegister_EditingControlShowing);
            this.dataGridViewRegister.Validating += new System.ComponentModel.CancelEventHandler(this.dataGridViewRegister_Validating);
            // 
            // colIndex
            // 
            this.colIndex.HeaderText = "序号";
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
            this.colIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIndex.Width = 60;
            // 
            // colSelect
            // 
            this.colSelect.HeaderText = "选择";
            this.colSelect.Name = "colSelect";
            this.colSelect.Width = 60;
            // 
            // colRegName
            // 
            this.colRegName.HeaderText = "寄存器";
            this.colRegName.Name = "colRegName";
            this.colRegName.RegexValue = "^[\\u4e00-\\u9fa5A-Za-z0-9+-+---_]+$";
            this.colRegName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colRegName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRegName.TextInputType = CommonCtrl.LimitTextBox.InputType.RegEx;
            // 
            // colRegAddress
            // 
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colRegAddress.DefaultCellStyle = dataGridViewCellStyle30;
            this.colRegAddress.HeaderText = "地址(Hex)";
            this.colRegAddress.MaxInputLength = 4;
            this.colRegAddress.Name = "colRegAddress";
            this.colRegAddress.RegexValue = "^[0-9A-Fa-f]+$";
            this.colRegAddress.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colRegAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRegAddress.TextInputType = CommonCtrl.LimitTextBox.InputType.RegEx;
            this.colRegAddress.Width = 110;
            // 
            // colRegAddressLength
            // 
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colRegAddressLength.DefaultCellStyle = dataGridViewCellStyle31;
            this.colRegAddressLength.HeaderText = "地址长度";
            this.colRegAddressLength.Max = 2D;
            this.colRegAddressLength.MaxInputLength = 1;
            this.colRegAddressLength.Min = 1D;
            this.colRegAddressLength.Name = "colRegAddressLength";
            this.colRegAddressLength.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colRegAddressLength.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRegAddressLength.TextInputType = CommonCtrl.LimitTextBox.InputType.Value;
            // 
            // colWriteType
            // 
            this.colWriteType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colWriteType.HeaderText = "写入方式";
            this.colWriteType.Name = "colWriteType";
            this.colWriteType.Width = 90;
            // 
            // colWriteNum
            // 
            this.colWriteNum.HeaderText = "写入次数";
            this.colWriteNum.Max = 65535D;
            this.colWriteNum.MaxInputLength = 5;
            this.colWriteNum.Min = 1D;
            this.colWriteNum.Name = "colWriteNum";
            this.colWriteNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colWriteNum.TextInputType = CommonCtrl.LimitTextBox.InputType.Value;
            this.colWriteNum.Width = 90;
            // 
            // colInterval
            // 
            this.colInterval.HeaderText = "间隔(ms)";
            this.colInterval.Max = 65535D;
            this.colInterval.MaxInputLength = 5;
            this.colInterval.Min = 1D;
            this.colInterval.Name = "colInterval";
            this.colInterval.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colInterval.TextInputType = CommonCtrl.LimitTextBox.InputType.Value;
            this.colInterval.Width = 90;
            // 
            // colWriteContent
            // 
            this.colWriteContent.HeaderText = "写入内容";
            this.colWriteContent.MaxInputLength = 256;
            this.colWriteContent.Name = "colWriteContent";
            this.colWriteContent.RegexValue = "^[0-9A-Fa-f\\s]+$";
            this.colWriteContent.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colWriteContent.TextInputType = CommonCtrl.LimitTextBox.InputType.RegEx;
            this.colWriteContent.Width = 150;
            // 
            // colRegFill
            // 
            this.colRegFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colRegFill.HeaderText = "";
            this.colRegFill.Name = "colRegFill";
            this.colRegFill.ReadOnly = true;
            this.colRegFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // MenuStripRegister
            // 
            this.MenuStripRegister.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemInsertUp,
            this.MenuItemInsertDown,
            this.MenuItemDelete,
            this.toolStripSeparator1,
            this.MenuItemSelect,
            this.MenuItemCancel,
            this.toolStripSeparator12,
            this.MenuItemSelectAll,
            this.MenuItemInvertSelect,
            this.toolStripSeparator5,
            this.MenuItemCopy,
            this.MenuItemPaste,
            this.MenuItemNextLine,
            this.toolStripSeparator7,
            this.MenuItemMoveUp,
            this.MenuItemMoveDown,
            this.toolStripSeparator8,
            this.MenuItemClear});
            this.MenuStripRegister.Name = "contextMenuStrip1";
            this.MenuStripRegister.Size = new System.Drawing.Size(240, 320);
            this.MenuStripRegister.Opening += new System.ComponentModel.CancelEventHandler(this.MenuStripRegister_Opening);
            // 
            // MenuItemInsertUp
            // 
            this.MenuItemInsertUp.Name = "MenuItemInsertUp";
            this.MenuItemInsertUp.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
            this.MenuItemInsertUp.Size = new System.Drawing.Size(239, 22);
            this.MenuItemInsertUp.Text = "向上插入";
            this.MenuItemInsertUp.Click += new System.EventHandler(this.MenuItemInsertUp_Click);
            // 
            // MenuItemInsertDown
            // 
            this.MenuItemInsertDown.Name = "MenuItemInsertDown";
            this.MenuItemInsertDown.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
            this.MenuItemInsertDown.Size = new System.Drawing.Size(239, 22);
            this.MenuItemInsertDown.Text = "向下插入";
            this.MenuItemInsertDown.Click += new System.EventHandler(this.MenuItemInsertDown_Click);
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
            // MenuItemSelect
            // 
            this.MenuItemSelect.Name = "MenuItemSelect";
            this.MenuItemSelect.Size = new System.Drawing.Size(239, 22);
            this.MenuItemSelect.Text = "选择";
            this.MenuItemSelect.Click += new System.EventHandler(this.MenuItemSelect_Click);
            // 
            // MenuItemCancel
            // 
            this.MenuItemCancel.Name = "MenuItemCancel";
            this.MenuItemCancel.Size = new System.Drawing.Size(239, 22);
            this.MenuItemCancel.Text = "取消";
            this.MenuItemCancel.Click += new System.EventHandler(this.MenuItemCancel_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(236, 6);
            // 
            // MenuItemSelectAll
            // 
            this.MenuItemSelectAll.Name = "MenuItemSelectAll";
            this.MenuItemSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.S)));
            this.MenuItemSelectAll.Size = new System.Drawing.Size(239, 22);
            this.MenuItemSelectAll.Text = "全选";
            this.MenuItemSelectAll.Click += new System.EventHandler(this.MenuItemSelectAll_Click);
            // 
            // MenuItemInvertSelect
            // 
            this.MenuItemInvertSelect.Name = "MenuItemInvertSelect";
            this.MenuItemInvertSelect.Size = new System.Drawing.Size(239, 22);
            this.MenuItemInvertSelect.Text = "反选";
            this.MenuItemInvertSelect.Click += new System.EventHandler(this.MenuItemInvertSelect_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(236, 6);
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
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(236, 6);
            // 
            // MenuItemMoveUp
            // 
            this.MenuItemMoveUp.Name = "MenuItemMoveUp";
            this.MenuItemMoveUp.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Q)));
            this.MenuItemMoveUp.Size = new System.Drawing.Size(239, 22);
            this.MenuItemMoveUp.Text = "上移";
            this.MenuItemMoveUp.Click += new System.EventHandler(this.MenuItemMoveUp_Click);
            // 
            // MenuItemMoveDown
            // 
            this.MenuItemMoveDown.Name = "MenuItemMoveDown";
            this.MenuItemMoveDown.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.W)));
            this.MenuItemMoveDown.Size = new System.Drawing.Size(239, 22);
            this.MenuItemMoveDown.Text = "下移";
            this.MenuItemMoveDown.Click += new System.EventHandler(this.MenuItemMoveDown_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(236, 6);
            // 
            // MenuItemClear
            // 
            this.MenuItemClear.Name = "MenuItemClear";
            this.MenuItemClear.Size = new System.Drawing.Size(239, 22);
            this.MenuItemClear.Text = "清除";
            this.MenuItemClear.Click += new System.EventHandler(this.MenuItemClear_Click);
            // 
            // SmbusBinDataEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(978, 512);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SmbusBinDataEdit";
            this.Text = "SmbusBinDataEdit";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SmbusBinDataEdit_FormClosing);
            this.Load += new System.EventHandler(this.SmbusBinDataEdit_Load);
            this.panel1.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.splitContainerSmbus.Panel1.ResumeLayout(false);
            this.splitContainerSmbus.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerSmbus)).EndInit();
            this.splitContainerSmbus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewChip)).EndInit();
            this.MenuStripChip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRegister)).EndInit();
            this.MenuStripRegister.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.SplitContainer splitContainerSmbus;
        private CommonCtrl.DataGridViewNF dataGridViewChip;
        private CommonCtrl.DataGridViewNF dataGridViewRegister;
        private System.Windows.Forms.ContextMenuStrip MenuStripChip;
        private System.Windows.Forms.ToolStripMenuItem ChipMenuItemInsertUp;
        private System.Windows.Forms.ToolStripMenuItem ChipMenuItemInsertDown;
        private System.Windows.Forms.ToolStripMenuItem ChipMenuItemDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem ChipMenuItemCopy;
        private System.Windows.Forms.ToolStripMenuItem ChipMenuItemPaste;
        private System.Windows.Forms.ToolStripMenuItem ChipMenuItemNextLine;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem ChipMenuItemClear;
        private System.Windows.Forms.ContextMenuStrip MenuStripRegister;
        private System.Windows.Forms.ToolStripMenuItem MenuItemInsertUp;
        private System.Windows.Forms.ToolStripMenuItem MenuItemInsertDown;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSelect;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCancel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSelectAll;
        private System.Windows.Forms.ToolStripMenuItem MenuItemInvertSelect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCopy;
        private System.Windows.Forms.ToolStripMenuItem MenuItemPaste;
        private System.Windows.Forms.ToolStripMenuItem MenuItemNextLine;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem MenuItemMoveUp;
        private System.Windows.Forms.ToolStripMenuItem MenuItemMoveDown;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem MenuItemClear;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChipIndex;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colChipName;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colChipAddress;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colAddressLength;
        private System.Windows.Forms.DataGridViewComboBoxColumn colCommFrequency;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChipFill;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIndex;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSelect;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colRegName;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colRegAddress;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colRegAddressLength;
        private System.Windows.Forms.DataGridViewComboBoxColumn colWriteType;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colWriteNum;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colInterval;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colWriteContent;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRegFill;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Panel panelTop;
        private DevComponents.DotNetBar.LabelX lblAdjacentInterval;
        private CommonCtrl.LimitTextBox txtAdjacentInterval;
    }
}
