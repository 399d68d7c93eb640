namespace Steps
{
    partial class ChipRegisterEdit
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
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChipRegisterEdit));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle37 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelTop = new System.Windows.Forms.Panel();
            this.lblAdjacentInterval = new DevComponents.DotNetBar.LabelX();
            this.txtAdjacentInterval = new CommonCtrl.LimitTextBox();
            this.labDir = new DevComponents.DotNetBar.LabelX();
            this.btnOpen = new System.Windows.Forms.Button();
            this.txtDir = new CommonCtrl.LimitTextBox();
            this.splitContainerSmbus = new System.Windows.Forms.SplitContainer();
            this.panelChip = new System.Windows.Forms.Panel();
            this.dataGridViewChip = new CommonCtrl.DataGridViewNF();
            this.colChipIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChipName = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colChipType = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colChipAddress = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colAddressLength = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colCommFrequency = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colProducer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChipComment = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dataGridViewRegister = new CommonCtrl.DataGridViewNF();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colRegName = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colRegAddress = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colRegAddressLength = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colReadWrite = new System.Windows.Forms.DataGridViewComboBoxColumn();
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
            this.MenuItemSetCusVar = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDelCusVar = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemClear = new System.Windows.Forms.ToolStripMenuItem();
            this.panelRead = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labRegLength = new DevComponents.DotNetBar.LabelX();
            this.txtRegLength = new CommonCtrl.LimitTextBox();
            this.labReadType = new DevComponents.DotNetBar.LabelX();
            this.comboBoxReadType = new System.Windows.Forms.ComboBox();
            this.dataGridViewBitRegister = new CommonCtrl.DataGridViewNF();
            this.colBitIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBitSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colBitName = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colStartBit = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colBitLength = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colOrder = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colFactor = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colOffset = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colBitMin = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colBitMax = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colBitUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBitFormat = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colCustomVar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBitComment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBitFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuStripBitRegister = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.BitRegMenuItemInsertUp = new System.Windows.Forms.ToolStripMenuItem();
            this.BitRegMenuItemInsertDown = new System.Windows.Forms.ToolStripMenuItem();
            this.BitRegMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.BitRegMenuItemSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.BitRegMenuItemCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.BitRegMenuItemSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.BitRegMenuItemInvertSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.BitRegMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.BitRegMenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.BitRegMenuItemNextLine = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.BitRegMenuItemSetCusVar = new System.Windows.Forms.ToolStripMenuItem();
            this.BitRegMenuItemDelCusVar = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.BitRegMenuItemClear = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerSmbus)).BeginInit();
            this.splitContainerSmbus.Panel1.SuspendLayout();
            this.splitContainerSmbus.Panel2.SuspendLayout();
            this.splitContainerSmbus.SuspendLayout();
            this.panelChip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewChip)).BeginInit();
            this.MenuStripChip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRegister)).BeginInit();
            this.MenuStripRegister.SuspendLayout();
            this.panelRead.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBitRegister)).BeginInit();
            this.MenuStripBitRegister.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this.panelTop);
            this.panel1.Controls.Add(this.splitContainerSmbus);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(978, 512);
            this.panel1.TabIndex = 0;
            // 
            // panelTop
            // 
            this.panelTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTop.BackColor = System.Drawing.SystemColors.Control;
            this.panelTop.Controls.Add(this.lblAdjacentInterval);
            this.panelTop.Controls.Add(this.txtAdjacentInterval);
            this.panelTop.Controls.Add(this.labDir);
            this.panelTop.Controls.Add(this.btnOpen);
            this.panelTop.Controls.Add(this.txtDir);
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(978, 36);
            this.panelTop.TabIndex = 85;
            // 
            // lblAdjacentInterval
            // 
            this.lblAdjacentInterval.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.lblAdjacentInterval.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAdjacentInterval.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblAdjacentInterval.Location = new System.Drawing.Point(794, 2);
            this.lblAdjacentInterval.Name = "lblAdjacentInterval";
            this.lblAdjacentInterval.Size = new System.Drawing.Size(91, 32);
            this.lblAdjacentInterval.TabIndex = 197;
            this.lblAdjacentInterval.Text = "相邻帧间隔(ms)";
            this.lblAdjacentInterval.Visible = false;
            this.lblAdjacentInterval.WordWrap = true;
            // 
            // txtAdjacentInterval
            // 
            this.txtAdjacentInterval.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAdjacentInterval.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtAdjacentInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAdjacentInterval.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtAdjacentInterval.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtAdjacentInterval.Location = new System.Drawing.Point(897, 7);
            this.txtAdjacentInterval.Max = 4294967295D;
            this.txtAdjacentInterval.MaxLength = 10;
            this.txtAdjacentInterval.Min = 0D;
            this.txtAdjacentInterval.Name = "txtAdjacentInterval";
            this.txtAdjacentInterval.Size = new System.Drawing.Size(69, 23);
            this.txtAdjacentInterval.TabIndex = 196;
            this.txtAdjacentInterval.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtAdjacentInterval.TextEncode")));
            this.txtAdjacentInterval.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt32;
            this.txtAdjacentInterval.Visible = false;
            // 
            // labDir
            // 
            // 
            // 
            // 
            this.labDir.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labDir.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labDir.Location = new System.Drawing.Point(3, 2);
            this.labDir.Name = "labDir";
            this.labDir.Size = new System.Drawing.Size(72, 32);
            this.labDir.TabIndex = 195;
            this.labDir.Text = "目录";
            this.labDir.TextAlignment = System.Drawing.StringAlignment.Center;
            this.labDir.WordWrap = true;
            // 
            // btnOpen
            // 
            this.btnOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpen.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOpen.Location = new System.Drawing.Point(726, 6);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(31, 23);
            this.btnOpen.TabIndex = 82;
            this.btnOpen.Text = "...";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // txtDir
            // 
            this.txtDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDir.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtDir.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDir.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDir.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDir.Location = new System.Drawing.Point(79, 6);
            this.txtDir.MaxLength = 65536;
            this.txtDir.Name = "txtDir";
            this.txtDir.ReadOnly = true;
            this.txtDir.Size = new System.Drawing.Size(645, 23);
            this.txtDir.TabIndex = 77;
            this.txtDir.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDir.TextEncode")));
            // 
            // splitContainerSmbus
            // 
            this.splitContainerSmbus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainerSmbus.Location = new System.Drawing.Point(0, 36);
            this.splitContainerSmbus.Name = "splitContainerSmbus";
            this.splitContainerSmbus.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerSmbus.Panel1
            // 
            this.splitContainerSmbus.Panel1.Controls.Add(this.panelChip);
            this.splitContainerSmbus.Panel1MinSize = 60;
            // 
            // splitContainerSmbus.Panel2
            // 
            this.splitContainerSmbus.Panel2.Controls.Add(this.splitContainer1);
            this.splitContainerSmbus.Panel2MinSize = 120;
            this.splitContainerSmbus.Size = new System.Drawing.Size(978, 476);
            this.splitContainerSmbus.SplitterDistance = 96;
            this.splitContainerSmbus.TabIndex = 2;
            // 
            // panelChip
            // 
            this.panelChip.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelChip.BackColor = System.Drawing.SystemColors.Window;
            this.panelChip.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelChip.Controls.Add(this.dataGridViewChip);
            this.panelChip.Location = new System.Drawing.Point(0, 0);
            this.panelChip.Name = "panelChip";
            this.panelChip.Size = new System.Drawing.Size(978, 96);
            this.panelChip.TabIndex = 0;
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
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewChip.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewChip.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewChip.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colChipIndex,
            this.colChipName,
            this.colChipType,
            this.colChipAddress,
            this.colAddressLength,
            this.colCommFrequency,
            this.colProducer,
            this.colChipComment,
            this.colChipFill});
            this.dataGridViewChip.ContextMenuStrip = this.MenuStripChip;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewChip.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewChip.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewChip.EnableHeadersVisualStyles = false;
            this.dataGridViewChip.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewChip.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewChip.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewChip.Name = "dataGridViewChip";
            this.dataGridViewChip.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewChip.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewChip.RowHeadersVisible = false;
            this.dataGridViewChip.RowHeadersWidth = 20;
            this.dataGridViewChip.RowTemplate.Height = 23;
            this.dataGridViewChip.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewChip.Size = new System.Drawing.Size(970, 88);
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
            this.colChipName.TextInputType = CommonCtrl.LimitTextBox.InputType.Regex;
            this.colChipName.Width = 200;
            // 
            // colChipType
            // 
            this.colChipType.HeaderText = "类型";
            this.colChipType.Name = "colChipType";
            this.colChipType.RegexValue = "^[\\u4e00-\\u9fa5A-Za-z0-9+-+---_]+$";
            this.colChipType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colChipType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colChipType.TextInputType = CommonCtrl.LimitTextBox.InputType.Regex;
            this.colChipType.Width = 80;
            // 
            // colChipAddress
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colChipAddress.DefaultCellStyle = dataGridViewCellStyle4;
            this.colChipAddress.HeaderText = "地址(Hex)";
            this.colChipAddress.MaxInputLength = 4;
            this.colChipAddress.Name = "colChipAddress";
            this.colChipAddress.RegexValue = "^[0-9A-Fa-f]+$";
            this.colChipAddress.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colChipAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colChipAddress.TextInputType = CommonCtrl.LimitTextBox.InputType.Regex;
            // 
            // colAddressLength
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colAddressLength.DefaultCellStyle = dataGridViewCellStyle5;
            this.colAddressLength.HeaderText = "地址长度";
            this.colAddressLength.Max = 2D;
            this.colAddressLength.MaxInputLength = 1;
            this.colAddressLength.Min = 1D;
            this.colAddressLength.Name = "colAddressLength";
            this.colAddressLength.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colAddressLength.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colAddressLength.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt32;
            // 
            // colCommFrequency
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colCommFrequency.DefaultCellStyle = dataGridViewCellStyle7;
            this.colCommFrequency.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colCommFrequency.HeaderText = "通讯频率(Kbps)";
            this.colCommFrequency.Name = "colCommFrequency";
            this.colCommFrequency.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCommFrequency.Width = 110;
            // 
            // colProducer
            // 
            this.colProducer.HeaderText = "厂家";
            this.colProducer.Name = "colProducer";
            this.colProducer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colChipComment
            // 
            this.colChipComment.HeaderText = "注释";
            this.colChipComment.Name = "colChipComment";
            this.colChipComment.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colChipComment.Width = 200;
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
            this.ChipMenuItemInsertUp.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Q | System.Windows.Forms.Keys.Control)));
            this.ChipMenuItemInsertUp.Size = new System.Drawing.Size(239, 22);
            this.ChipMenuItemInsertUp.Text = "向上插入";
            this.ChipMenuItemInsertUp.Click += new System.EventHandler(this.ChipMenuItemInsertUp_Click);
            // 
            // ChipMenuItemInsertDown
            // 
            this.ChipMenuItemInsertDown.Name = "ChipMenuItemInsertDown";
            this.ChipMenuItemInsertDown.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.W | System.Windows.Forms.Keys.Control)));
            this.ChipMenuItemInsertDown.Size = new System.Drawing.Size(239, 22);
            this.ChipMenuItemInsertDown.Text = "向下插入";
            this.ChipMenuItemInsertDown.Click += new System.EventHandler(this.ChipMenuItemInsertDown_Click);
            // 
            // ChipMenuItemDelete
            // 
            this.ChipMenuItemDelete.Name = "ChipMenuItemDelete";
            this.ChipMenuItemDelete.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Control)));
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
            this.ChipMenuItemCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control)));
            this.ChipMenuItemCopy.Size = new System.Drawing.Size(239, 22);
            this.ChipMenuItemCopy.Text = "复制";
            this.ChipMenuItemCopy.Click += new System.EventHandler(this.ChipMenuItemCopy_Click);
            // 
            // ChipMenuItemPaste
            // 
            this.ChipMenuItemPaste.Name = "ChipMenuItemPaste";
            this.ChipMenuItemPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control)));
            this.ChipMenuItemPaste.Size = new System.Drawing.Size(239, 22);
            this.ChipMenuItemPaste.Text = "粘贴";
            this.ChipMenuItemPaste.Click += new System.EventHandler(this.ChipMenuItemPaste_Click);
            // 
            // ChipMenuItemNextLine
            // 
            this.ChipMenuItemNextLine.Name = "ChipMenuItemNextLine";
            this.ChipMenuItemNextLine.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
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
            this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Window;
            this.splitContainer1.Panel1.Controls.Add(this.dataGridViewRegister);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.SystemColors.Window;
            this.splitContainer1.Panel2.Controls.Add(this.panelRead);
            this.splitContainer1.Panel2MinSize = 483;
            this.splitContainer1.Size = new System.Drawing.Size(978, 376);
            this.splitContainer1.SplitterDistance = 340;
            this.splitContainer1.TabIndex = 1;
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
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle9.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewRegister.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridViewRegister.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRegister.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colSelect,
            this.colRegName,
            this.colRegAddress,
            this.colRegAddressLength,
            this.colReadWrite,
            this.colRegFill});
            this.dataGridViewRegister.ContextMenuStrip = this.MenuStripRegister;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewRegister.DefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewRegister.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewRegister.EnableHeadersVisualStyles = false;
            this.dataGridViewRegister.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewRegister.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewRegister.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewRegister.Name = "dataGridViewRegister";
            this.dataGridViewRegister.ReDrawHead = false;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewRegister.RowHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.dataGridViewRegister.RowHeadersVisible = false;
            this.dataGridViewRegister.RowHeadersWidth = 20;
            this.dataGridViewRegister.RowTemplate.Height = 23;
            this.dataGridViewRegister.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewRegister.Size = new System.Drawing.Size(332, 368);
            this.dataGridViewRegister.TabIndex = 139;
            this.dataGridViewRegister.VirtualMode = true;
            this.dataGridViewRegister.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewRegister_CellClick);
            this.dataGridViewRegister.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewRegister_CellEndEdit);
            this.dataGridViewRegister.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewRegister_CellValueChanged);
            this.dataGridViewRegister.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewRegister_CellValueNeeded);
            this.dataGridViewRegister.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewRegister_CellValuePushed);
            this.dataGridViewRegister.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewBitRegister_CurrentCellDirtyStateChanged);
            this.dataGridViewRegister.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewRegister_DataError);
            this.dataGridViewRegister.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewRegister_EditingControlShowing);
            this.dataGridViewRegister.Validating += new System.ComponentModel.CancelEventHandler(this.dataGridViewRegister_Validating);
            // 
            // colIndex
            // 
            this.colIndex.HeaderText = "序号";
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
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
            this.colRegName.TextInputType = CommonCtrl.LimitTextBox.InputType.Regex;
            this.colRegName.Width = 135;
            // 
            // colRegAddress
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colRegAddress.DefaultCellStyle = dataGridViewCellStyle15;
            this.colRegAddress.HeaderText = "地址(Hex)";
            this.colRegAddress.MaxInputLength = 4;
            this.colRegAddress.Name = "colRegAddress";
            this.colRegAddress.RegexValue = "^[0-9A-Fa-f]+$";
            this.colRegAddress.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colRegAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRegAddress.TextInputType = CommonCtrl.LimitTextBox.InputType.Regex;
            this.colRegAddress.Width = 110;
            // 
            // colRegAddressLength
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colRegAddressLength.DefaultCellStyle = dataGridViewCellStyle17;
            this.colRegAddressLength.HeaderText = "地址长度";
            this.colRegAddressLength.Max = 2D;
            this.colRegAddressLength.MaxInputLength = 1;
            this.colRegAddressLength.Min = 1D;
            this.colRegAddressLength.Name = "colRegAddressLength";
            this.colRegAddressLength.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colRegAddressLength.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRegAddressLength.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt32;
            // 
            // colReadWrite
            // 
            this.colReadWrite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colReadWrite.HeaderText = "读写";
            this.colReadWrite.Name = "colReadWrite";
            this.colReadWrite.Width = 80;
            // 
            // colRegFill
            // 
            this.colRegFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colRegFill.HeaderText = "";
            this.colRegFill.Name = "colRegFill";
            this.colRegFill.ReadOnly = true;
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
            this.MenuItemSetCusVar,
            this.MenuItemDelCusVar,
            this.toolStripSeparator9,
            this.MenuItemClear});
            this.MenuStripRegister.Name = "contextMenuStrip1";
            this.MenuStripRegister.Size = new System.Drawing.Size(240, 370);
            this.MenuStripRegister.Opening += new System.ComponentModel.CancelEventHandler(this.MenuStripRegister_Opening);
            // 
            // MenuItemInsertUp
            // 
            this.MenuItemInsertUp.Name = "MenuItemInsertUp";
            this.MenuItemInsertUp.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Q | System.Windows.Forms.Keys.Control)));
            this.MenuItemInsertUp.Size = new System.Drawing.Size(239, 22);
            this.MenuItemInsertUp.Text = "向上插入";
            this.MenuItemInsertUp.Click += new System.EventHandler(this.MenuItemInsertUp_Click);
            // 
            // MenuItemInsertDown
            // 
            this.MenuItemInsertDown.Name = "MenuItemInsertDown";
            this.MenuItemInsertDown.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.W | System.Windows.Forms.Keys.Control)));
            this.MenuItemInsertDown.Size = new System.Drawing.Size(239, 22);
            this.MenuItemInsertDown.Text = "向下插入";
            this.MenuItemInsertDown.Click += new System.EventHandler(this.MenuItemInsertDown_Click);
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
            this.MenuItemSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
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
            this.MenuItemNextLine.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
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
            this.MenuItemMoveUp.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Q | System.Windows.Forms.Keys.Alt)));
            this.MenuItemMoveUp.Size = new System.Drawing.Size(239, 22);
            this.MenuItemMoveUp.Text = "上移";
            this.MenuItemMoveUp.Click += new System.EventHandler(this.MenuItemMoveUp_Click);
            // 
            // MenuItemMoveDown
            // 
            this.MenuItemMoveDown.Name = "MenuItemMoveDown";
            this.MenuItemMoveDown.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.W | System.Windows.Forms.Keys.Alt)));
            this.MenuItemMoveDown.Size = new System.Drawing.Size(239, 22);
            this.MenuItemMoveDown.Text = "下移";
            this.MenuItemMoveDown.Click += new System.EventHandler(this.MenuItemMoveDown_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(236, 6);
            // 
            // MenuItemSetCusVar
            // 
            this.MenuItemSetCusVar.Name = "MenuItemSetCusVar";
            this.MenuItemSetCusVar.Size = new System.Drawing.Size(239, 22);
            this.MenuItemSetCusVar.Text = "设置自定义变量";
            // 
            // MenuItemDelCusVar
            // 
            this.MenuItemDelCusVar.Name = "MenuItemDelCusVar";
            this.MenuItemDelCusVar.Size = new System.Drawing.Size(239, 22);
            this.MenuItemDelCusVar.Text = "删除自定义变量";
            this.MenuItemDelCusVar.Click += new System.EventHandler(this.MenuItemDelCusVar_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(236, 6);
            // 
            // MenuItemClear
            // 
            this.MenuItemClear.Name = "MenuItemClear";
            this.MenuItemClear.Size = new System.Drawing.Size(239, 22);
            this.MenuItemClear.Text = "清除";
            this.MenuItemClear.Click += new System.EventHandler(this.MenuItemClear_Click);
            // 
            // panelRead
            // 
            this.panelRead.BackColor = System.Drawing.SystemColors.Window;
            this.panelRead.Controls.Add(this.panel2);
            this.panelRead.Controls.Add(this.dataGridViewBitRegister);
            this.panelRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRead.Location = new System.Drawing.Point(0, 0);
            this.panelRead.Name = "panelRead";
            this.panelRead.Size = new System.Drawing.Size(632, 374);
            this.panelRead.TabIndex = 140;
            this.panelRead.Validating += new System.ComponentModel.CancelEventHandler(this.panelRead_Validating);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.Controls.Add(this.labRegLength);
            this.panel2.Controls.Add(this.txtRegLength);
            this.panel2.Controls.Add(this.labReadType);
            this.panel2.Controls.Add(this.comboBoxReadType);
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(632, 36);
            this.panel2.TabIndex = 142;
            // 
            // labRegLength
            // 
            // 
            // 
            // 
            this.labRegLength.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labRegLength.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labRegLength.Location = new System.Drawing.Point(15, 2);
            this.labRegLength.Name = "labRegLength";
            this.labRegLength.Size = new System.Drawing.Size(80, 32);
            this.labRegLength.TabIndex = 194;
            this.labRegLength.Text = "读数据长度";
            this.labRegLength.WordWrap = true;
            // 
            // txtRegLength
            // 
            this.txtRegLength.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtRegLength.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRegLength.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRegLength.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRegLength.Location = new System.Drawing.Point(111, 6);
            this.txtRegLength.Max = 48D;
            this.txtRegLength.MaxLength = 2;
            this.txtRegLength.Min = 0D;
            this.txtRegLength.Name = "txtRegLength";
            this.txtRegLength.Size = new System.Drawing.Size(88, 23);
            this.txtRegLength.TabIndex = 192;
            this.txtRegLength.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRegLength.TextEncode")));
            this.txtRegLength.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt32;
            this.txtRegLength.TextChanged += new System.EventHandler(this.txtRegLength_TextChanged);
            // 
            // labReadType
            // 
            // 
            // 
            // 
            this.labReadType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labReadType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labReadType.Location = new System.Drawing.Point(273, 2);
            this.labReadType.Name = "labReadType";
            this.labReadType.Size = new System.Drawing.Size(80, 32);
            this.labReadType.TabIndex = 191;
            this.labReadType.Text = "读取方式";
            this.labReadType.WordWrap = true;
            // 
            // comboBoxReadType
            // 
            this.comboBoxReadType.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxReadType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxReadType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxReadType.FormattingEnabled = true;
            this.comboBoxReadType.ItemHeight = 12;
            this.comboBoxReadType.Location = new System.Drawing.Point(370, 8);
            this.comboBoxReadType.Name = "comboBoxReadType";
            this.comboBoxReadType.Size = new System.Drawing.Size(88, 20);
            this.comboBoxReadType.TabIndex = 190;
            this.comboBoxReadType.TextChanged += new System.EventHandler(this.txtRegLength_TextChanged);
            // 
            // dataGridViewBitRegister
            // 
            this.dataGridViewBitRegister.AllowUserToAddRows = false;
            this.dataGridViewBitRegister.AllowUserToDeleteRows = false;
            this.dataGridViewBitRegister.AllowUserToResizeRows = false;
            this.dataGridViewBitRegister.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBitRegister.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewBitRegister.bIntervalColor = false;
            this.dataGridViewBitRegister.bNeedDisableGray = false;
            this.dataGridViewBitRegister.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewBitRegister.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewBitRegister.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle19.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewBitRegister.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle19;
            this.dataGridViewBitRegister.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBitRegister.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colBitIndex,
            this.colBitSelect,
            this.colBitName,
            this.colStartBit,
            this.colBitLength,
            this.colOrder,
            this.colFactor,
            this.colOffset,
            this.colBitMin,
            this.colBitMax,
            this.colBitUnit,
            this.colBitFormat,
            this.colCustomVar,
            this.colBitComment,
            this.colBitFill});
            this.dataGridViewBitRegister.ContextMenuStrip = this.MenuStripBitRegister;
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle21.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewBitRegister.DefaultCellStyle = dataGridViewCellStyle21;
            this.dataGridViewBitRegister.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewBitRegister.EnableHeadersVisualStyles = false;
            this.dataGridViewBitRegister.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewBitRegister.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewBitRegister.Location = new System.Drawing.Point(4, 42);
            this.dataGridViewBitRegister.Name = "dataGridViewBitRegister";
            this.dataGridViewBitRegister.ReDrawHead = false;
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle23.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle23.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle23.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle23.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle23.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewBitRegister.RowHeadersDefaultCellStyle = dataGridViewCellStyle23;
            this.dataGridViewBitRegister.RowHeadersVisible = false;
            this.dataGridViewBitRegister.RowHeadersWidth = 20;
            this.dataGridViewBitRegister.RowTemplate.Height = 23;
            this.dataGridViewBitRegister.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewBitRegister.Size = new System.Drawing.Size(623, 329);
            this.dataGridViewBitRegister.TabIndex = 139;
            this.dataGridViewBitRegister.VirtualMode = true;
            this.dataGridViewBitRegister.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewBitRegister_CellValueChanged);
            this.dataGridViewBitRegister.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewBitRegister_CellValueNeeded);
            this.dataGridViewBitRegister.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewBitRegister_CellValuePushed);
            this.dataGridViewBitRegister.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewBitRegister_CurrentCellDirtyStateChanged);
            this.dataGridViewBitRegister.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewBitRegister_DataError);
            // 
            // colBitIndex
            // 
            this.colBitIndex.HeaderText = "序号";
            this.colBitIndex.Name = "colBitIndex";
            this.colBitIndex.ReadOnly = true;
            this.colBitIndex.Width = 60;
            // 
            // colBitSelect
            // 
            this.colBitSelect.HeaderText = "选择";
            this.colBitSelect.Name = "colBitSelect";
            this.colBitSelect.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colBitSelect.Width = 60;
            // 
            // colBitName
            // 
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colBitName.DefaultCellStyle = dataGridViewCellStyle25;
            this.colBitName.HeaderText = "位名";
            this.colBitName.Name = "colBitName";
            this.colBitName.RegexValue = "^[\\u4e00-\\u9fa5A-Za-z0-9+-+---_]+$";
            this.colBitName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colBitName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBitName.TextInputType = CommonCtrl.LimitTextBox.InputType.Regex;
            // 
            // colStartBit
            // 
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colStartBit.DefaultCellStyle = dataGridViewCellStyle27;
            this.colStartBit.HeaderText = "位起始";
            this.colStartBit.Max = 65536D;
            this.colStartBit.MaxInputLength = 5;
            this.colStartBit.Min = 0D;
            this.colStartBit.Name = "colStartBit";
            this.colStartBit.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colStartBit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStartBit.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt32;
            // 
            // colBitLength
            // 
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colBitLength.DefaultCellStyle = dataGridViewCellStyle29;
            this.colBitLength.HeaderText = "位长";
            this.colBitLength.Max = 65536D;
            this.colBitLength.MaxInputLength = 5;
            this.colBitLength.Min = 0D;
            this.colBitLength.Name = "colBitLength";
            this.colBitLength.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colBitLength.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBitLength.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt32;
            this.colBitLength.Width = 80;
            // 
            // colOrder
            // 
            this.colOrder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colOrder.HeaderText = "字节顺序";
            this.colOrder.Name = "colOrder";
            // 
            // colFactor
            // 
            this.colFactor.HeaderText = "系数";
            this.colFactor.Name = "colFactor";
            this.colFactor.Visible = false;
            this.colFactor.Width = 80;
            // 
            // colOffset
            // 
            this.colOffset.HeaderText = "偏移量";
            this.colOffset.Name = "colOffset";
            this.colOffset.Visible = false;
            this.colOffset.Width = 80;
            // 
            // colBitMin
            // 
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colBitMin.DefaultCellStyle = dataGridViewCellStyle31;
            this.colBitMin.HeaderText = "最小值";
            this.colBitMin.Name = "colBitMin";
            this.colBitMin.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colBitMin.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBitMin.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            this.colBitMin.Width = 80;
            // 
            // colBitMax
            // 
            dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colBitMax.DefaultCellStyle = dataGridViewCellStyle33;
            this.colBitMax.HeaderText = "最大值";
            this.colBitMax.Name = "colBitMax";
            this.colBitMax.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colBitMax.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBitMax.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            this.colBitMax.Width = 80;
            // 
            // colBitUnit
            // 
            dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colBitUnit.DefaultCellStyle = dataGridViewCellStyle35;
            this.colBitUnit.HeaderText = "单位";
            this.colBitUnit.Name = "colBitUnit";
            this.colBitUnit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBitUnit.Width = 80;
            // 
            // colBitFormat
            // 
            dataGridViewCellStyle36.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colBitFormat.DefaultCellStyle = dataGridViewCellStyle36;
            this.colBitFormat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colBitFormat.HeaderText = "格式";
            this.colBitFormat.Name = "colBitFormat";
            this.colBitFormat.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colBitFormat.Width = 80;
            // 
            // colCustomVar
            // 
            this.colCustomVar.HeaderText = "自定义变量";
            this.colCustomVar.Name = "colCustomVar";
            this.colCustomVar.ReadOnly = true;
            // 
            // colBitComment
            // 
            dataGridViewCellStyle37.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colBitComment.DefaultCellStyle = dataGridViewCellStyle37;
            this.colBitComment.HeaderText = "位注释";
            this.colBitComment.Name = "colBitComment";
            this.colBitComment.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colBitFill
            // 
            this.colBitFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colBitFill.HeaderText = "";
            this.colBitFill.Name = "colBitFill";
            this.colBitFill.ReadOnly = true;
            // 
            // MenuStripBitRegister
            // 
            this.MenuStripBitRegister.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BitRegMenuItemInsertUp,
            this.BitRegMenuItemInsertDown,
            this.BitRegMenuItemDelete,
            this.toolStripSeparator4,
            this.BitRegMenuItemSelect,
            this.BitRegMenuItemCancel,
            this.toolStripSeparator6,
            this.BitRegMenuItemSelectAll,
            this.BitRegMenuItemInvertSelect,
            this.toolStripSeparator13,
            this.BitRegMenuItemCopy,
            this.BitRegMenuItemPaste,
            this.BitRegMenuItemNextLine,
            this.toolStripSeparator10,
            this.BitRegMenuItemSetCusVar,
            this.BitRegMenuItemDelCusVar,
            this.toolStripSeparator11,
            this.BitRegMenuItemClear});
            this.MenuStripBitRegister.Name = "contextMenuStrip1";
            this.MenuStripBitRegister.Size = new System.Drawing.Size(192, 320);
            this.MenuStripBitRegister.Opening += new System.ComponentModel.CancelEventHandler(this.MenuStripBitRegister_Opening);
            // 
            // BitRegMenuItemInsertUp
            // 
            this.BitRegMenuItemInsertUp.Name = "BitRegMenuItemInsertUp";
            this.BitRegMenuItemInsertUp.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Q | System.Windows.Forms.Keys.Control)));
            this.BitRegMenuItemInsertUp.Size = new System.Drawing.Size(191, 22);
            this.BitRegMenuItemInsertUp.Text = "向上插入";
            this.BitRegMenuItemInsertUp.Click += new System.EventHandler(this.BitRegMenuItemInsertUp_Click);
            // 
            // BitRegMenuItemInsertDown
            // 
            this.BitRegMenuItemInsertDown.Name = "BitRegMenuItemInsertDown";
            this.BitRegMenuItemInsertDown.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.W | System.Windows.Forms.Keys.Control)));
            this.BitRegMenuItemInsertDown.Size = new System.Drawing.Size(191, 22);
            this.BitRegMenuItemInsertDown.Text = "向下插入";
            this.BitRegMenuItemInsertDown.Click += new System.EventHandler(this.BitRegMenuItemInsertDown_Click);
            // 
            // BitRegMenuItemDelete
            // 
            this.BitRegMenuItemDelete.Name = "BitRegMenuItemDelete";
            this.BitRegMenuItemDelete.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Control)));
            this.BitRegMenuItemDelete.Size = new System.Drawing.Size(191, 22);
            this.BitRegMenuItemDelete.Text = "删除";
            this.BitRegMenuItemDelete.Click += new System.EventHandler(this.BitRegMenuItemDelete_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(188, 6);
            // 
            // BitRegMenuItemSelect
            // 
            this.BitRegMenuItemSelect.Name = "BitRegMenuItemSelect";
            this.BitRegMenuItemSelect.Size = new System.Drawing.Size(191, 22);
            this.BitRegMenuItemSelect.Text = "选择";
            this.BitRegMenuItemSelect.Click += new System.EventHandler(this.BitRegMenuItemSelect_Click);
            // 
            // BitRegMenuItemCancel
            // 
            this.BitRegMenuItemCancel.Name = "BitRegMenuItemCancel";
            this.BitRegMenuItemCancel.Size = new System.Drawing.Size(191, 22);
            this.BitRegMenuItemCancel.Text = "取消";
            this.BitRegMenuItemCancel.Click += new System.EventHandler(this.BitRegMenuItemCancel_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(188, 6);
            // 
            // BitRegMenuItemSelectAll
            // 
            this.BitRegMenuItemSelectAll.Name = "BitRegMenuItemSelectAll";
            this.BitRegMenuItemSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.BitRegMenuItemSelectAll.Size = new System.Drawing.Size(191, 22);
            this.BitRegMenuItemSelectAll.Text = "全选";
            this.BitRegMenuItemSelectAll.Click += new System.EventHandler(this.BitRegMenuItemSelectAll_Click);
            // 
            // BitRegMenuItemInvertSelect
            // 
            this.BitRegMenuItemInvertSelect.Name = "BitRegMenuItemInvertSelect";
            this.BitRegMenuItemInvertSelect.Size = new System.Drawing.Size(191, 22);
            this.BitRegMenuItemInvertSelect.Text = "反选";
            this.BitRegMenuItemInvertSelect.Click += new System.EventHandler(this.BitRegMenuItemInvertSelect_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(188, 6);
            // 
            // BitRegMenuItemCopy
            // 
            this.BitRegMenuItemCopy.Name = "BitRegMenuItemCopy";
            this.BitRegMenuItemCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control)));
            this.BitRegMenuItemCopy.Size = new System.Drawing.Size(191, 22);
            this.BitRegMenuItemCopy.Text = "复制";
            this.BitRegMenuItemCopy.Click += new System.EventHandler(this.BitRegMenuItemCopy_Click);
            // 
            // BitRegMenuItemPaste
            // 
            this.BitRegMenuItemPaste.Name = "BitRegMenuItemPaste";
            this.BitRegMenuItemPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control)));
            this.BitRegMenuItemPaste.Size = new System.Drawing.Size(191, 22);
            this.BitRegMenuItemPaste.Text = "粘贴";
            this.BitRegMenuItemPaste.Click += new System.EventHandler(this.BitRegMenuItemPaste_Click);
            // 
            // BitRegMenuItemNextLine
            // 
            this.BitRegMenuItemNextLine.Name = "BitRegMenuItemNextLine";
            this.BitRegMenuItemNextLine.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.BitRegMenuItemNextLine.Size = new System.Drawing.Size(191, 22);
            this.BitRegMenuItemNextLine.Text = "下一行";
            this.BitRegMenuItemNextLine.Click += new System.EventHandler(this.BitRegMenuItemNextLine_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(188, 6);
            // 
            // BitRegMenuItemSetCusVar
            // 
            this.BitRegMenuItemSetCusVar.Name = "BitRegMenuItemSetCusVar";
            this.BitRegMenuItemSetCusVar.Size = new System.Drawing.Size(191, 22);
            this.BitRegMenuItemSetCusVar.Text = "设置自定义变量";
            // 
            // BitRegMenuItemDelCusVar
            // 
            this.BitRegMenuItemDelCusVar.Name = "BitRegMenuItemDelCusVar";
            this.BitRegMenuItemDelCusVar.Size = new System.Drawing.Size(191, 22);
            this.BitRegMenuItemDelCusVar.Text = "删除自定义变量";
            this.BitRegMenuItemDelCusVar.Click += new System.EventHandler(this.BitRegMenuItemDelCusVar_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(188, 6);
            // 
            // BitRegMenuItemClear
            // 
            this.BitRegMenuItemClear.Name = "BitRegMenuItemClear";
            this.BitRegMenuItemClear.Size = new System.Drawing.Size(191, 22);
            this.BitRegMenuItemClear.Text = "清除";
            this.BitRegMenuItemClear.Click += new System.EventHandler(this.BitRegMenuItemClear_Click);
            // 
            // ChipRegisterEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(978, 512);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ChipRegisterEdit";
            this.Text = "SmbusEdit";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ChipRegisterEdit_FormClosing);
            this.Load += new System.EventHandler(this.ChipRegisterEdit_Load);
            this.panel1.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.splitContainerSmbus.Panel1.ResumeLayout(false);
            this.splitContainerSmbus.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerSmbus)).EndInit();
            this.splitContainerSmbus.ResumeLayout(false);
            this.panelChip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewChip)).EndInit();
            this.MenuStripChip.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRegister)).EndInit();
            this.MenuStripRegister.ResumeLayout(false);
            this.panelRead.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBitRegister)).EndInit();
            this.MenuStripBitRegister.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region 右键菜单控件
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelChip;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private CommonCtrl.DataGridViewNF dataGridViewChip;
        private CommonCtrl.DataGridViewNF dataGridViewRegister;
        private CommonCtrl.DataGridViewNF dataGridViewBitRegister;
        private System.Windows.Forms.ComboBox comboBoxCellType;

        #region 主对话框右键菜单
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
        #endregion

        #region 寄存器右键菜单
        private System.Windows.Forms.ContextMenuStrip MenuStripRegister;
        private System.Windows.Forms.ToolStripMenuItem MenuItemInsertUp;
        private System.Windows.Forms.ToolStripMenuItem MenuItemInsertDown;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCopy;
        private System.Windows.Forms.ToolStripMenuItem MenuItemPaste;
        private System.Windows.Forms.ToolStripMenuItem MenuItemNextLine;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem MenuItemClear;
        #endregion

        #region 寄存器填充位右键菜单
        private System.Windows.Forms.ContextMenuStrip MenuStripBitRegister;
        private System.Windows.Forms.ToolStripMenuItem BitRegMenuItemInsertUp;
        private System.Windows.Forms.ToolStripMenuItem BitRegMenuItemInsertDown;
        private System.Windows.Forms.ToolStripMenuItem BitRegMenuItemDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem BitRegMenuItemCopy;
        private System.Windows.Forms.ToolStripMenuItem BitRegMenuItemPaste;
        private System.Windows.Forms.ToolStripMenuItem BitRegMenuItemNextLine;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem BitRegMenuItemClear;
        #endregion

        #region 读写状态设置
        private System.Windows.Forms.Panel panelRead;

        private System.Windows.Forms.Panel panel2;
        private DevComponents.DotNetBar.LabelX labRegLength;
        private CommonCtrl.LimitTextBox txtRegLength;
        private DevComponents.DotNetBar.LabelX labReadType;
        private System.Windows.Forms.ComboBox comboBoxReadType;

        #endregion 读写状态设置

        #endregion 右键菜单控件

        private System.Windows.Forms.SplitContainer splitContainerSmbus;

        private System.Windows.Forms.ToolStripMenuItem MenuItemMoveUp;
        private System.Windows.Forms.ToolStripMenuItem MenuItemMoveDown;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSelect;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSelectAll;
        private System.Windows.Forms.ToolStripMenuItem MenuItemInvertSelect;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCancel;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSetCusVar;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDelCusVar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem BitRegMenuItemSelect;
        private System.Windows.Forms.ToolStripMenuItem BitRegMenuItemSelectAll;
        private System.Windows.Forms.ToolStripMenuItem BitRegMenuItemInvertSelect;
        private System.Windows.Forms.ToolStripMenuItem BitRegMenuItemCancel;
        private System.Windows.Forms.ToolStripMenuItem BitRegMenuItemSetCusVar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem BitRegMenuItemDelCusVar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Button btnOpen;
        private CommonCtrl.LimitTextBox txtDir;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChipIndex;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colChipName;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colChipType;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colChipAddress;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colAddressLength;
        private System.Windows.Forms.DataGridViewComboBoxColumn colCommFrequency;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProducer;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChipComment;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChipFill;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIndex;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSelect;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colRegName;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colRegAddress;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colRegAddressLength;
        private System.Windows.Forms.DataGridViewComboBoxColumn colReadWrite;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRegFill;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBitIndex;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colBitSelect;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colBitName;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colStartBit;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colBitLength;
        private System.Windows.Forms.DataGridViewComboBoxColumn colOrder;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colFactor;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colOffset;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colBitMin;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colBitMax;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBitUnit;
        private System.Windows.Forms.DataGridViewComboBoxColumn colBitFormat;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCustomVar;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBitComment;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBitFill;
        private DevComponents.DotNetBar.LabelX labDir;
        private DevComponents.DotNetBar.LabelX lblAdjacentInterval;
        private CommonCtrl.LimitTextBox txtAdjacentInterval;
    }
}
