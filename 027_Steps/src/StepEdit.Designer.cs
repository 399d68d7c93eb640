namespace Steps
{
    /// <summary>
    /// 工步编辑
    /// </summary>
    public partial class StepEdit : CommonCtrl.FormEx, Common.IStepDownloadStepGuidFile, Common.ISubStep
    {
        /// <summary>
        /// 初始化部分控件
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StepEdit));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            this.MenuItemSelect.Click += new System.EventHandler(this.MenuItemSelect_Click);
            // 
            // MenuItemCancel
            // 
            this.MenuItemCancel.Name = "MenuItemCancel";
            this.MenuItemCancel.Size = new System.Drawing.Size(148, 22);
            this.MenuItemCancel.Text = "取消";
            this.MenuItemCancel.Click += new System.EventHandler(this.MenuItemCancel_Click);
            // 
            // MenuItemDisplayAllChl
            // 
            this.MenuItemDisplayAllChl.Name = "MenuItemDisplayAllChl";
            this.MenuItemDisplayAllChl.Size = new System.Drawing.Size(148, 22);
            this.MenuItemDisplayAllChl.Text = "显示所有通道";
            this.MenuItemDisplayAllChl.Click += new System.EventHandler(this.MenuItemDisplayAllChl_Click);
            // 
            // MenuItemImport
            // 
            this.MenuItemImport.Name = "MenuItemImport";
            this.MenuItemImport.Size = new System.Drawing.Size(148, 22);
            this.MenuItemImport.Text = "导入";
            this.MenuItemImport.Click += new System.EventHandler(this.MenuItemImport_Click);
            // 
            // MenuItemExport
            // 
            this.MenuItemExport.Name = "MenuItemExport";
            this.MenuItemExport.Size = new System.Drawing.Size(148, 22);
            this.MenuItemExport.Text = "导出";
            this.MenuItemExport.Click += new System.EventHandler(this.MenuItemExport_Click);
            // 
            // MenuScanAutoBarcode
            // 
            this.MenuScanAutoBarcode.Name = "MenuScanAutoBarcode";
            this.MenuScanAutoBarcode.Size = new System.Drawing.Size(148, 22);
            this.MenuScanAutoBarcode.Text = "批量生成条码";
            this.MenuScanAutoBarcode.Click += new System.EventHandler(this.MenuScanAutoBarcode_Click);
            // 
            // MenuItemBarcodeCopy
            // 
            this.MenuItemBarcodeCopy.Name = "MenuItemBarcodeCopy";
            this.MenuItemBarcodeCopy.Size = new System.Drawing.Size(148, 22);
            this.MenuItemBarcodeCopy.Text = "复制";
            this.MenuItemBarcodeCopy.Click += new System.EventHandler(this.MenuItemBarcodeCopy_Click);
            // 
            // MenuItemBarcodePaste
            // 
            this.MenuItemBarcodePaste.Name = "MenuItemBarcodePaste";
            this.MenuItemBarcodePaste.Size = new System.Drawing.Size(148, 22);
            this.MenuItemBarcodePaste.Text = "粘贴";
            this.MenuItemBarcodePaste.Click += new System.EventHandler(this.MenuItemBarcodePaste_Click);
            // 
            // MenuItemBarcodeDel
            // 
            this.MenuItemBarcodeDel.Name = "MenuItemBarcodeDel";
            this.MenuItemBarcodeDel.Size = new System.Drawing.Size(148, 22);
            this.MenuItemBarcodeDel.Text = "删除";
            this.MenuItemBarcodeDel.Click += new System.EventHandler(this.MenuItemBarcodeDel_Click);
            // 
            // panelDockContainerBackup
            // 
            this.panelDockContainerBackup.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.panelDockContainerBackup.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDockContainerBackup.Location = new System.Drawing.Point(3, 26);
            this.panelDockContainerBackup.Name = "panelDockContainerBackup";
            this.panelDockContainerBackup.Size = new System.Drawing.Size(233, 467);
            this.panelDockContainerBackup.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainerBackup.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainerBackup.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainerBackup.Style.GradientAngle = 90;
            this.panelDockContainerBackup.TabIndex = 6;
            // 
            // panelDockContainerDBC
            // 
            this.panelDockContainerDBC.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.panelDockContainerDBC.Controls.Add(this.panelDBC);
            this.panelDockContainerDBC.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDockContainerDBC.Location = new System.Drawing.Point(3, 26);
            this.panelDockContainerDBC.Name = "panelDockContainerDBC";
            this.panelDockContainerDBC.Size = new System.Drawing.Size(233, 467);
            this.panelDockContainerDBC.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainerDBC.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainerDBC.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainerDBC.Style.GradientAngle = 90;
            this.panelDockContainerDBC.TabIndex = 8;
            // 
            // panelDBC
            // 
            this.panelDBC.Controls.Add(this.splitContainerDbc);
            this.panelDBC.Controls.Add(this.btnDBCdetails);
            this.panelDBC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDBC.Location = new System.Drawing.Point(0, 0);
            this.panelDBC.Name = "panelDBC";
            this.panelDBC.Size = new System.Drawing.Size(233, 467);
            this.panelDBC.TabIndex = 0;
            // 
            // splitContainerDbc
            // 
            this.splitContainerDbc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainerDbc.Location = new System.Drawing.Point(0, 36);
            this.splitContainerDbc.Name = "splitContainerDbc";
            this.splitContainerDbc.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerDbc.Panel1
            // 
            this.splitContainerDbc.Panel1.Controls.Add(this.panelListDbc);
            // 
            // splitContainerDbc.Panel2
            // 
            this.splitContainerDbc.Panel2.Controls.Add(this.dataGridViewCurDbc);
            this.splitContainerDbc.Size = new System.Drawing.Size(230, 431);
            this.splitContainerDbc.SplitterDistance = 140;
            this.splitContainerDbc.TabIndex = 76;
            // 
            // panelListDbc
            // 
            this.panelListDbc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelListDbc.Controls.Add(this.dataGridViewListDbc);
            this.panelListDbc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelListDbc.Location = new System.Drawing.Point(0, 0);
            this.panelListDbc.Name = "panelListDbc";
            this.panelListDbc.Size = new System.Drawing.Size(230, 140);
            this.panelListDbc.TabIndex = 74;
            // 
            // dataGridViewListDbc
            // 
            this.dataGridViewListDbc.AllowUserToAddRows = false;
            this.dataGridViewListDbc.AllowUserToDeleteRows = false;
            this.dataGridViewListDbc.AllowUserToResizeRows = false;
            this.dataGridViewListDbc.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dataGridViewListDbc.bIntervalColor = false;
            this.dataGridViewListDbc.bNeedDisableGray = false;
            this.dataGridViewListDbc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewListDbc.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewListDbc.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle8.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewListDbc.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewListDbc.ColumnHeadersHeight = 25;
            this.dataGridViewListDbc.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewListDbc.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDbcType,
            this.colInterfaceId,
            this.colPath,
            this.colListDbcFill});
            this.dataGridViewListDbc.ContextMenuStrip = this.contextMenuStripDelete;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewListDbc.DefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridViewListDbc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewListDbc.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewListDbc.EnableHeadersVisualStyles = false;
            this.dataGridViewListDbc.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewListDbc.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewListDbc.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewListDbc.Name = "dataGridViewListDbc";
            this.dataGridViewListDbc.ReDrawHead = false;
            this.dataGridViewListDbc.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewListDbc.RowHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridViewListDbc.RowHeadersVisible = false;
            this.dataGridViewListDbc.RowHeadersWidth = 20;
            this.dataGridViewListDbc.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewListDbc.RowTemplate.Height = 25;
            this.dataGridViewListDbc.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewListDbc.Size = new System.Drawing.Size(228, 138);
            this.dataGridViewListDbc.TabIndex = 73;
            this.dataGridViewListDbc.VirtualMode = true;
            this.dataGridViewListDbc.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewListDbc_CellClick);
            this.dataGridViewListDbc.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewListDbc_CellValidating);
            this.dataGridViewListDbc.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewListDbc_CellValueNeeded);
            this.dataGridViewListDbc.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewListDbc_CellValuePushed);
            this.dataGridViewListDbc.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dataGridViewListDbc_Scroll);
            // 
            // colDbcType
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colDbcType.DefaultCellStyle = dataGridViewCellStyle11;
            this.colDbcType.HeaderText = "类型";
            this.colDbcType.Name = "colDbcType";
            this.colDbcType.ReadOnly = true;
            this.colDbcType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDbcType.Width = 45;
            // 
            // colInterfaceId
            // 
            this.colInterfaceId.HeaderText = "接口";
            this.colInterfaceId.Max = 8D;
            this.colInterfaceId.MaxInputLength = 1;
            this.colInterfaceId.Min = 0D;
            this.colInterfaceId.Name = "colInterfaceId";
            this.colInterfaceId.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colInterfaceId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colInterfaceId.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;
            this.colInterfaceId.Width = 45;
            // 
            // colPath
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colPath.DefaultCellStyle = dataGridViewCellStyle12;
            this.colPath.HeaderText = "目录";
            this.colPath.Name = "colPath";
            this.colPath.ReadOnly = true;
            this.colPath.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPath.Width = 200;
            // 
            // colListDbcFill
            // 
            this.colListDbcFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colListDbcFill.HeaderText = "";
            this.colListDbcFill.Name = "colListDbcFill";
            this.colListDbcFill.ReadOnly = true;
            this.colListDbcFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStripDelete
            // 
            this.contextMenuStripDelete.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStripDelete.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemDelete});
            this.contextMenuStripDelete.Name = "contextMenuStripDelete";
            this.contextMenuStripDelete.Size = new System.Drawing.Size(101, 26);
            this.contextMenuStripDelete.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripDelete_Opening);
            // 
            // MenuItemDelete
            // 
            this.MenuItemDelete.Name = "MenuItemDelete";
            this.MenuItemDelete.Size = new System.Drawing.Size(100, 22);
            this.MenuItemDelete.Text = "删除";
            this.MenuItemDelete.Click += new System.EventHandler(this.MenuItemDelete_Click);
            // 
            // dataGridViewCurDbc
            // 
            this.dataGridViewCurDbc.AllowUserToAddRows = false;
            this.dataGridViewCurDbc.AllowUserToDeleteRows = false;
            this.dataGridViewCurDbc.AllowUserToResizeRows = false;
            this.dataGridViewCurDbc.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dataGridViewCurDbc.bIntervalColor = false;
            this.dataGridViewCurDbc.bNeedDisableGray = false;
            this.dataGridViewCurDbc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewCurDbc.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCurDbc.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle13.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCurDbc.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.dataGridViewCurDbc.ColumnHeadersHeight = 25;
            this.dataGridViewCurDbc.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewCurDbc.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colMsgName,
            this.colSigName,
            this.colSigComment,
            this.colCurDbcFill});
            this.dataGridViewCurDbc.ContextMenuStrip = this.contextMenuStripDelete;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewCurDbc.DefaultCellStyle = dataGridViewCellStyle14;
            this.dataGridViewCurDbc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewCurDbc.EnableHeadersVisualStyles = false;
            this.dataGridViewCurDbc.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewCurDbc.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewCurDbc.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewCurDbc.Name = "dataGridViewCurDbc";
            this.dataGridViewCurDbc.ReDrawHead = false;
            this.dataGridViewCurDbc.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle15.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCurDbc.RowHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.dataGridViewCurDbc.RowHeadersVisible = false;
            this.dataGridViewCurDbc.RowHeadersWidth = 20;
            this.dataGridViewCurDbc.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewCurDbc.RowTemplate.Height = 25;
            this.dataGridViewCurDbc.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewCurDbc.Size = new System.Drawing.Size(230, 287);
            this.dataGridViewCurDbc.TabIndex = 75;
            this.dataGridViewCurDbc.VirtualMode = true;
            this.dataGridViewCurDbc.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewCurDbc_CellValueNeeded);
            this.dataGridViewCurDbc.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dataGridViewCurDbc_Scroll);
            // 
            // colMsgName
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colMsgName.DefaultCellStyle = dataGridViewCellStyle16;
            this.colMsgName.HeaderText = "消息";
            this.colMsgName.Name = "colMsgName";
            this.colMsgName.ReadOnly = true;
            this.colMsgName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMsgName.Width = 80;
            // 
            // colSigName
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colSigName.DefaultCellStyle = dataGridViewCellStyle17;
            this.colSigName.HeaderText = "信号";
            this.colSigName.Name = "colSigName";
            this.colSigName.ReadOnly = true;
            this.colSigName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSigName.Width = 150;
            // 
            // colSigComment
            // 
            this.colSigComment.HeaderText = "注释";
            this.colSigComment.Name = "colSigComment";
            this.colSigComment.ReadOnly = true;
            this.colSigComment.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colCurDbcFill
            // 
            this.colCurDbcFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colCurDbcFill.HeaderText = "";
            this.colCurDbcFill.Name = "colCurDbcFill";
            this.colCurDbcFill.ReadOnly = true;
            this.colCurDbcFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnDBCdetails
            // 
            this.btnDBCdetails.Location = new System.Drawing.Point(9, 4);
            this.btnDBCdetails.Name = "btnDBCdetails";
            this.btnDBCdetails.Size = new System.Drawing.Size(80, 23);
            this.btnDBCdetails.TabIndex = 20;
            this.btnDBCdetails.Text = "DBC编辑";
            this.btnDBCdetails.UseVisualStyleBackColor = true;
            this.btnDBCdetails.Click += new System.EventHandler(this.btnDBCEdit_Click);
            // 
            // panelDockContainerSMBUS
            // 
            this.panelDockContainerSMBUS.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.panelDockContainerSMBUS.Controls.Add(this.panelSMBUS);
            this.panelDockContainerSMBUS.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDockContainerSMBUS.Location = new System.Drawing.Point(3, 26);
            this.panelDockContainerSMBUS.Name = "panelDockContainerSMBUS";
            this.panelDockContainerSMBUS.Size = new System.Drawing.Size(233, 467);
            this.panelDockContainerSMBUS.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainerSMBUS.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainerSMBUS.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainerSMBUS.Style.GradientAngle = 90;
            this.panelDockContainerSMBUS.TabIndex = 10;
            // 
            // panelSMBUS
            // 
            this.panelSMBUS.Controls.Add(this.txtFileNameSMBUS);
            this.panelSMBUS.Controls.Add(this.labFileNameSMBUS);
            this.panelSMBUS.Controls.Add(this.btnEditSMBUS);
            this.panelSMBUS.Controls.Add(this.txtDirSMBUS);
            this.panelSMBUS.Controls.Add(this.labDirSMBUS);
            this.panelSMBUS.Controls.Add(this.dataGridViewSMBUS);
            this.panelSMBUS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSMBUS.Location = new System.Drawing.Point(0, 0);
            this.panelSMBUS.Name = "panelSMBUS";
            this.panelSMBUS.Size = new System.Drawing.Size(233, 467);
            this.panelSMBUS.TabIndex = 1;
            // 
            // txtFileNameSMBUS
            // 
            this.txtFileNameSMBUS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFileNameSMBUS.Location = new System.Drawing.Point(64, 42);
            this.txtFileNameSMBUS.Name = "txtFileNameSMBUS";
            this.txtFileNameSMBUS.ReadOnly = true;
            this.txtFileNameSMBUS.Size = new System.Drawing.Size(162, 21);
            this.txtFileNameSMBUS.TabIndex = 23;
            // 
            // labFileNameSMBUS
            // 
            this.labFileNameSMBUS.AutoSize = true;
            this.labFileNameSMBUS.Location = new System.Drawing.Point(7, 46);
            this.labFileNameSMBUS.Name = "labFileNameSMBUS";
            this.labFileNameSMBUS.Size = new System.Drawing.Size(41, 12);
            this.labFileNameSMBUS.TabIndex = 22;
            this.labFileNameSMBUS.Text = "文件名";
            // 
            // btnEditSMBUS
            // 
            this.btnEditSMBUS.Location = new System.Drawing.Point(7, 70);
            this.btnEditSMBUS.Name = "btnEditSMBUS";
            this.btnEditSMBUS.Size = new System.Drawing.Size(80, 23);
            this.btnEditSMBUS.TabIndex = 20;
            this.btnEditSMBUS.Text = "SMBUS编辑";
            this.btnEditSMBUS.UseVisualStyleBackColor = true;
            this.btnEditSMBUS.Click += new System.EventHandler(this.btnEditSMBUS_Click);
            // 
            // txtDirSMBUS
            // 
            this.txtDirSMBUS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDirSMBUS.Location = new System.Drawing.Point(64, 12);
            this.txtDirSMBUS.Name = "txtDirSMBUS";
            this.txtDirSMBUS.ReadOnly = true;
            this.txtDirSMBUS.Size = new System.Drawing.Size(162, 21);
            this.txtDirSMBUS.TabIndex = 11;
            // 
            // labDirSMBUS
            // 
            this.labDirSMBUS.AutoSize = true;
            this.labDirSMBUS.Location = new System.Drawing.Point(7, 16);
            this.labDirSMBUS.Name = "labDirSMBUS";
            this.labDirSMBUS.Size = new System.Drawing.Size(29, 12);
            this.labDirSMBUS.TabIndex = 10;
            this.labDirSMBUS.Text = "目录";
            // 
            // dataGridViewSMBUS
            // 
            this.dataGridViewSMBUS.AllowUserToAddRows = false;
            this.dataGridViewSMBUS.AllowUserToResizeRows = false;
            this.dataGridViewSMBUS.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewSMBUS.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dataGridViewSMBUS.bIntervalColor = false;
            this.dataGridViewSMBUS.bNeedDisableGray = false;
            this.dataGridViewSMBUS.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewSMBUS.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewSMBUS.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle18.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle18.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle18.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewSMBUS.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle18;
            this.dataGridViewSMBUS.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSMBUS.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colChipName,
            this.colRegisterName,
            this.colRegisterAdrress,
            this.colBitName,
            this.colBitComment,
            this.colSmbusFill});
            this.dataGridViewSMBUS.ContextMenuStrip = this.contextMenuStripDelete;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle19.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle19.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewSMBUS.DefaultCellStyle = dataGridViewCellStyle19;
            this.dataGridViewSMBUS.EnableHeadersVisualStyles = false;
            this.dataGridViewSMBUS.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewSMBUS.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewSMBUS.Location = new System.Drawing.Point(4, 100);
            this.dataGridViewSMBUS.Name = "dataGridViewSMBUS";
            this.dataGridViewSMBUS.ReDrawHead = false;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle20.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle20.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGridViewSMBUS.RowHeadersDefaultCellStyle = dataGridViewCellStyle20;
            this.dataGridViewSMBUS.RowHeadersVisible = false;
            this.dataGridViewSMBUS.RowTemplate.Height = 23;
            this.dataGridViewSMBUS.Size = new System.Drawing.Size(224, 362);
            this.dataGridViewSMBUS.TabIndex = 1;
            this.dataGridViewSMBUS.VirtualMode = true;
            this.dataGridViewSMBUS.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewSMBUS_CellValueNeeded);
            this.dataGridViewSMBUS.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dataGridViewSMBUS_Scroll);
            // 
            // colChipName
            // 
            this.colChipName.HeaderText = "芯片名";
            this.colChipName.Name = "colChipName";
            this.colChipName.ReadOnly = true;
            this.colChipName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colRegisterName
            // 
            this.colRegisterName.HeaderText = "寄存器名";
            this.colRegisterName.Name = "colRegisterName";
            this.colRegisterName.ReadOnly = true;
            this.colRegisterName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRegisterName.Width = 80;
            // 
            // colRegisterAdrress
            // 
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colRegisterAdrress.DefaultCellStyle = dataGridViewCellStyle21;
            this.colRegisterAdrress.HeaderText = "寄存器地址";
            this.colRegisterAdrress.Name = "colRegisterAdrress";
            this.colRegisterAdrress.ReadOnly = true;
            this.colRegisterAdrress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRegisterAdrress.Width = 110;
            // 
            // colBitName
            // 
            this.colBitName.HeaderText = "位名";
            this.colBitName.Name = "colBitName";
            this.colBitName.ReadOnly = true;
            this.colBitName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colBitComment
            // 
            this.colBitComment.HeaderText = "位注释";
            this.colBitComment.Name = "colBitComment";
            this.colBitComment.ReadOnly = true;
            this.colBitComment.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colSmbusFill
            // 
            this.colSmbusFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colSmbusFill.HeaderText = "";
            this.colSmbusFill.MinimumWidth = 3;
            this.colSmbusFill.Name = "colSmbusFill";
            this.colSmbusFill.ReadOnly = true;
            this.colSmbusFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dockContainerItemStepManager
            // 
            this.dockContainerItemStepManager.Control = this.panelDockContainerStepManager;
            this.dockContainerItemStepManager.DefaultFloatingSize = new System.Drawing.Size(193, 290);
            this.dockContainerItemStepManager.GlobalItem = true;
            this.dockContainerItemStepManager.GlobalName = "TaskPane3";
            this.dockContainerItemStepManager.Name = "dockContainerItemStepManager";
            this.dockContainerItemStepManager.Text = "工步管理";
            // 
            // dockContainerItemBarcodeManager
            // 
            this.dockContainerItemBarcodeManager.Control = this.panelDockContainerBarcodeManager;
            this.dockContainerItemBarcodeManager.Name = "dockContainerItemBarcodeManager";
            this.dockContainerItemBarcodeManager.Text = "条码管理";
            // 
            // dockContainerItemBackup
            // 
            this.dockContainerItemBackup.Control = this.panelDockContainerBackup;
            this.dockContainerItemBackup.Name = "dockContainerItemBackup";
            this.dockContainerItemBackup.Text = "备份设置";
            // 
            // dockContainerItemDBC
            // 
            this.dockContainerItemDBC.Control = this.panelDockContainerDBC;
            this.dockContainerItemDBC.Name = "dockContainerItemDBC";
            this.dockContainerItemDBC.Text = "DBC";
            // 
            // dockContainerItemSMBUS
            // 
            this.dockContainerItemSMBUS.Control = this.panelDockContainerSMBUS;
            this.dockContainerItemSMBUS.Name = "dockContainerItemSMBUS";
            this.dockContainerItemSMBUS.Text = "SMBUS";
            // 
            // barTopDockSite
            // 
            this.barTopDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barTopDockSite.Dock = System.Windows.Forms.DockStyle.Top;
            this.barTopDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.barTopDockSite.Location = new System.Drawing.Point(0, 0);
            this.barTopDockSite.Name = "barTopDockSite";
            this.barTopDockSite.Size = new System.Drawing.Size(825, 0);
            this.barTopDockSite.TabIndex = 12;
            this.barTopDockSite.TabStop = false;
            // 
            // barBottomDockSite
            // 
            this.barBottomDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barBottomDockSite.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barBottomDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.barBottomDockSite.Location = new System.Drawing.Point(0, 521);
            this.barBottomDockSite.Name = "barBottomDockSite";
            this.barBottomDockSite.Size = new System.Drawing.Size(825, 0);
            this.barBottomDockSite.TabIndex = 13;
            this.barBottomDockSite.TabStop = false;
            // 
            // barRightDockSite
            // 
            this.barRightDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barRightDockSite.BackColor = System.Drawing.Color.White;
            this.barRightDockSite.Controls.Add(this.barRight);
            this.barRightDockSite.Dock = System.Windows.Forms.DockStyle.Right;
            this.barRightDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
            new DevComponents.DotNetBar.DocumentBarContainer(this.barRight, 260, 521)}, DevComponents.DotNetBar.eOrientation.Horizontal);
            this.barRightDockSite.Location = new System.Drawing.Point(825, 0);
            this.barRightDockSite.Name = "barRightDockSite";
            this.barRightDockSite.Size = new System.Drawing.Size(263, 521);
            this.barRightDockSite.TabIndex = 15;
            this.barRightDockSite.TabStop = false;
            // 
            // barRight
            // 
            this.barRight.AccessibleDescription = "DotNetBar Bar (barRight)";
            this.barRight.AccessibleName = "DotNetBar Bar";
            this.barRight.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.barRight.AutoSyncBarCaption = true;
            this.barRight.BackColor = System.Drawing.SystemColors.Control;
            this.barRight.CanCustomize = false;
            this.barRight.CanDockBottom = false;
            this.barRight.CanDockTop = false;
            this.barRight.CanMove = false;
            this.barRight.CanUndock = false;
            this.barRight.ColorScheme.BarBackground = System.Drawing.SystemColors.Control;
            this.barRight.ColorScheme.BarCaptionBackground = System.Drawing.SystemColors.Control;
            this.barRight.Controls.Add(this.panelDockContainerMain);
            this.barRight.Controls.Add(this.panelDockContainerAux);
            this.barRight.Controls.Add(this.panelDockContainerAux2);
            this.barRight.Controls.Add(this.panelDockContainer1);
            this.barRight.Controls.Add(this.panelDockContainerTempBox);
            this.barRight.Controls.Add(this.panelDockContainerOther);
            this.barRight.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.barRight.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Caption;
            this.barRight.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dockContainerItemMain,
            this.dockContainerItemAux,
            this.dockContainerItemAux2,
            this.dockContainerPreset,
            this.dockContainerItemTempBox,
            this.dockContainerItemOther});
            this.barRight.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.barRight.Location = new System.Drawing.Point(3, 0);
            this.barRight.Name = "barRight";
            this.barRight.SelectedDockTab = 0;
            this.barRight.Size = new System.Drawing.Size(260, 521);
            this.barRight.Stretch = true;
            this.barRight.TabIndex = 0;
            this.barRight.TabStop = false;
            this.barRight.Text = "主通道";
            this.barRight.TabIndexChanged += new System.EventHandler(this.barRight_TabIndexChanged);
            // 
            // panelDockContainerMain
            // 
            this.panelDockContainerMain.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelDockContainerMain.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.panelDockContainerMain.Controls.Add(this.panelMain);
            this.panelDockContainerMain.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDockContainerMain.Location = new System.Drawing.Point(3, 26);
            this.panelDockContainerMain.Name = "panelDockContainerMain";
            this.panelDockContainerMain.Size = new System.Drawing.Size(254, 467);
            this.panelDockContainerMain.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainerMain.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainerMain.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainerMain.Style.GradientAngle = 90;
            this.panelDockContainerMain.TabIndex = 2;
            this.panelDockContainerMain.Text = "主通道";
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.SystemColors.Control;
            this.panelMain.Controls.Add(this.lblDelayTimeType);
            this.panelMain.Controls.Add(this.lblPrtMainCapHType);
            this.panelMain.Controls.Add(this.lblPrtMainCurrHType);
            this.panelMain.Controls.Add(this.lblPrtMainCurrLType);
            this.panelMain.Controls.Add(this.lblPrtMainType);
            this.panelMain.Controls.Add(this.lblPrtMainVoltHType);
            this.panelMain.Controls.Add(this.lblPrtMainVoltLType);
            this.panelMain.Controls.Add(this.lblRecordMainVoltType);
            this.panelMain.Controls.Add(this.lblRecordMainTimeType);
            this.panelMain.Controls.Add(this.lblRecordMainCurrType);
            this.panelMain.Controls.Add(this.lblRecordMainType);
            this.panelMain.Controls.Add(this.lblDelayTime);
            this.panelMain.Controls.Add(this.txtDelayTime);
            this.panelMain.Controls.Add(this.lblPrtMainCapH);
            this.panelMain.Controls.Add(this.txtPrtMainCapH);
            this.panelMain.Controls.Add(this.lblPrtMainCurrH);
            this.panelMain.Controls.Add(this.txtPrtMainCurrL);
            this.panelMain.Controls.Add(this.txtPrtMainCurrH);
            this.panelMain.Controls.Add(this.lblPrtMainCurrL);
            this.panelMain.Controls.Add(this.txtPrtMainVoltH);
            this.panelMain.Controls.Add(this.lblPrtMainVoltH);
            this.panelMain.Controls.Add(this.txtPrtMainVoltL);
            this.panelMain.Controls.Add(this.lblPrtMainVoltL);
            this.panelMain.Controls.Add(this.lblRecordMainCurr);
            this.panelMain.Controls.Add(this.lblRecordMainVolt);
            this.panelMain.Controls.Add(this.lblRecordMainTime);
            this.panelMain.Controls.Add(this.txtRecordMainCurr);
            this.panelMain.Controls.Add(this.txtRecordMainVolt);
            this.panelMain.Controls.Add(this.txtRecordMainTime);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(254, 467);
            this.panelMain.TabIndex = 2;
            // 
            // lblDelayTimeType
            // 
            this.lblDelayTimeType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDelayTimeType.AutoSize = true;
            this.lblDelayTimeType.Location = new System.Drawing.Point(30, 266);
            this.lblDelayTimeType.Name = "lblDelayTimeType";
            this.lblDelayTimeType.Size = new System.Drawing.Size(53, 12);
            this.lblDelayTimeType.TabIndex = 96;
            this.lblDelayTimeType.Text = "延迟时间";
            this.lblDelayTimeType.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // lblPrtMainCapHType
            // 
            this.lblPrtMainCapHType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrtMainCapHType.AutoSize = true;
            this.lblPrtMainCapHType.Location = new System.Drawing.Point(30, 238);
            this.lblPrtMainCapHType.Name = "lblPrtMainCapHType";
            this.lblPrtMainCapHType.Size = new System.Drawing.Size(53, 12);
            this.lblPrtMainCapHType.TabIndex = 97;
            this.lblPrtMainCapHType.Text = "容量上限";
            this.lblPrtMainCapHType.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // lblPrtMainCurrHType
            // 
            this.lblPrtMainCurrHType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrtMainCurrHType.AutoSize = true;
            this.lblPrtMainCurrHType.Location = new System.Drawing.Point(30, 211);
            this.lblPrtMainCurrHType.Name = "lblPrtMainCurrHType";
            this.lblPrtMainCurrHType.Size = new System.Drawing.Size(53, 12);
            this.lblPrtMainCurrHType.TabIndex = 94;
            this.lblPrtMainCurrHType.Text = "电流上限";
            this.lblPrtMainCurrHType.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // lblPrtMainCurrLType
            // 
            this.lblPrtMainCurrLType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrtMainCurrLType.AutoSize = true;
            this.lblPrtMainCurrLType.Location = new System.Drawing.Point(30, 184);
            this.lblPrtMainCurrLType.Name = "lblPrtMainCurrLType";
            this.lblPrtMainCurrLType.Size = new System.Drawing.Size(53, 12);
            this.lblPrtMainCurrLType.TabIndex = 95;
            this.lblPrtMainCurrLType.Text = "电流下限";
            this.lblPrtMainCurrLType.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // lblPrtMainType
            // 
            this.lblPrtMainType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrtMainType.AutoSize = true;
            this.lblPrtMainType.Location = new System.Drawing.Point(30, 110);
            this.lblPrtMainType.Name = "lblPrtMainType";
            this.lblPrtMainType.Size = new System.Drawing.Size(53, 12);
            this.lblPrtMainType.TabIndex = 93;
            this.lblPrtMainType.Text = "保护条件";
            this.lblPrtMainType.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // lblPrtMainVoltHType
            // 
            this.lblPrtMainVoltHType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrtMainVoltHType.AutoSize = true;
            this.lblPrtMainVoltHType.Location = new System.Drawing.Point(30, 158);
            this.lblPrtMainVoltHType.Name = "lblPrtMainVoltHType";
            this.lblPrtMainVoltHType.Size = new System.Drawing.Size(53, 12);
            this.lblPrtMainVoltHType.TabIndex = 91;
            this.lblPrtMainVoltHType.Text = "电压上限";
            this.lblPrtMainVoltHType.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // lblPrtMainVoltLType
            // 
            this.lblPrtMainVoltLType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrtMainVoltLType.AutoSize = true;
            this.lblPrtMainVoltLType.Location = new System.Drawing.Point(30, 132);
            this.lblPrtMainVoltLType.Name = "lblPrtMainVoltLType";
            this.lblPrtMainVoltLType.Size = new System.Drawing.Size(53, 12);
            this.lblPrtMainVoltLType.TabIndex = 92;
            this.lblPrtMainVoltLType.Text = "电压下限";
            this.lblPrtMainVoltLType.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // lblRecordMainVoltType
            // 
            this.lblRecordMainVoltType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRecordMainVoltType.AutoSize = true;
            this.lblRecordMainVoltType.Location = new System.Drawing.Point(30, 63);
            this.lblRecordMainVoltType.Name = "lblRecordMainVoltType";
            this.lblRecordMainVoltType.Size = new System.Drawing.Size(29, 12);
            this.lblRecordMainVoltType.TabIndex = 89;
            this.lblRecordMainVoltType.Text = "电压";
            this.lblRecordMainVoltType.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // lblRecordMainTimeType
            // 
            this.lblRecordMainTimeType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRecordMainTimeType.AutoSize = true;
            this.lblRecordMainTimeType.Location = new System.Drawing.Point(30, 37);
            this.lblRecordMainTimeType.Name = "lblRecordMainTimeType";
            this.lblRecordMainTimeType.Size = new System.Drawing.Size(29, 12);
            this.lblRecordMainTimeType.TabIndex = 90;
            this.lblRecordMainTimeType.Text = "时间";
            this.lblRecordMainTimeType.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // lblRecordMainCurrType
            // 
            this.lblRecordMainCurrType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRecordMainCurrType.AutoSize = true;
            this.lblRecordMainCurrType.Location = new System.Drawing.Point(30, 86);
            this.lblRecordMainCurrType.Name = "lblRecordMainCurrType";
            this.lblRecordMainCurrType.Size = new System.Drawing.Size(29, 12);
            this.lblRecordMainCurrType.TabIndex = 88;
            this.lblRecordMainCurrType.Text = "电流";
            this.lblRecordMainCurrType.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // lblRecordMainType
            // 
            this.lblRecordMainType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRecordMainType.AutoSize = true;
            this.lblRecordMainType.Location = new System.Drawing.Point(30, 11);
            this.lblRecordMainType.Name = "lblRecordMainType";
            this.lblRecordMainType.Size = new System.Drawing.Size(53, 12);
            this.lblRecordMainType.TabIndex = 81;
            this.lblRecordMainType.Text = "记录条件";
            this.lblRecordMainType.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // lblDelayTime
            // 
            this.lblDelayTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDelayTime.AutoSize = true;
            this.lblDelayTime.Location = new System.Drawing.Point(208, 266);
            this.lblDelayTime.Name = "lblDelayTime";
            this.lblDelayTime.Size = new System.Drawing.Size(23, 12);
            this.lblDelayTime.TabIndex = 37;
            this.lblDelayTime.Text = "sec";
            this.lblDelayTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // txtDelayTime
            // 
            this.txtDelayTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDelayTime.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtDelayTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDelayTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDelayTime.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtDelayTime.Location = new System.Drawing.Point(125, 263);
            this.txtDelayTime.MaxLength = 7;
            this.txtDelayTime.Name = "txtDelayTime";
            this.txtDelayTime.Size = new System.Drawing.Size(75, 23);
            this.txtDelayTime.TabIndex = 41;
            this.txtDelayTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDelayTime.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDelayTime.TextEncode")));
            this.txtDelayTime.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            this.txtDelayTime.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtDelayTime.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtIsSimpProExists_MouseDown);
            // 
            // lblPrtMainCapH
            // 
            this.lblPrtMainCapH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrtMainCapH.AutoSize = true;
            this.lblPrtMainCapH.Location = new System.Drawing.Point(208, 238);
            this.lblPrtMainCapH.Name = "lblPrtMainCapH";
            this.lblPrtMainCapH.Size = new System.Drawing.Size(17, 12);
            this.lblPrtMainCapH.TabIndex = 36;
            this.lblPrtMainCapH.Text = "Ah";
            this.lblPrtMainCapH.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // txtPrtMainCapH
            // 
            this.txtPrtMainCapH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPrtMainCapH.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtPrtMainCapH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPrtMainCapH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPrtMainCapH.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtPrtMainCapH.Location = new System.Drawing.Point(125, 235);
            this.txtPrtMainCapH.MaxLength = 7;
            this.txtPrtMainCapH.Name = "txtPrtMainCapH";
            this.txtPrtMainCapH.Size = new System.Drawing.Size(75, 23);
            this.txtPrtMainCapH.TabIndex = 39;
            this.txtPrtMainCapH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPrtMainCapH.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPrtMainCapH.TextEncode")));
            this.txtPrtMainCapH.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            this.txtPrtMainCapH.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtPrtMainCapH.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtIsSimpProExists_MouseDown);
            // 
            // lblPrtMainCurrH
            // 
            this.lblPrtMainCurrH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrtMainCurrH.AutoSize = true;
            this.lblPrtMainCurrH.Location = new System.Drawing.Point(208, 211);
            this.lblPrtMainCurrH.Name = "lblPrtMainCurrH";
            this.lblPrtMainCurrH.Size = new System.Drawing.Size(17, 12);
            this.lblPrtMainCurrH.TabIndex = 31;
            this.lblPrtMainCurrH.Text = "mA";
            this.lblPrtMainCurrH.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // txtPrtMainCurrL
            // 
            this.txtPrtMainCurrL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPrtMainCurrL.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtPrtMainCurrL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPrtMainCurrL.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPrtMainCurrL.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtPrtMainCurrL.Location = new System.Drawing.Point(125, 180);
            this.txtPrtMainCurrL.MaxLength = 7;
            this.txtPrtMainCurrL.Name = "txtPrtMainCurrL";
            this.txtPrtMainCurrL.Size = new System.Drawing.Size(75, 23);
            this.txtPrtMainCurrL.TabIndex = 33;
            this.txtPrtMainCurrL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPrtMainCurrL.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPrtMainCurrL.TextEncode")));
            this.txtPrtMainCurrL.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            this.txtPrtMainCurrL.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtPrtMainCurrL.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtIsSimpProExists_MouseDown);
            // 
            // txtPrtMainCurrH
            // 
            this.txtPrtMainCurrH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPrtMainCurrH.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtPrtMainCurrH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPrtMainCurrH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPrtMainCurrH.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtPrtMainCurrH.Location = new System.Drawing.Point(125, 208);
            this.txtPrtMainCurrH.MaxLength = 7;
            this.txtPrtMainCurrH.Name = "txtPrtMainCurrH";
            this.txtPrtMainCurrH.Size = new System.Drawing.Size(75, 23);
            this.txtPrtMainCurrH.TabIndex = 35;
        }
    }
}
