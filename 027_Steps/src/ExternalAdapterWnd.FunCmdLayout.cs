namespace Steps
{
    public partial class ExternalAdapterWnd : CommonCtrl.FormEx
    {
        private void InitializeComponentPart2()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewFunRead.DefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewFunRead.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewFunRead.EnableCellValueChanged = true;
            this.dataGridViewFunRead.EnableHeadersVisualStyles = false;
            this.dataGridViewFunRead.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewFunRead.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewFunRead.Location = new System.Drawing.Point(2, 3);
            this.dataGridViewFunRead.Name = "dataGridViewFunRead";
            this.dataGridViewFunRead.ReDrawHead = false;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewFunRead.RowHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.dataGridViewFunRead.RowHeadersVisible = false;
            this.dataGridViewFunRead.RowHeadersWidth = 30;
            this.dataGridViewFunRead.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewFunRead.RowTemplate.Height = 25;
            this.dataGridViewFunRead.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewFunRead.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewFunRead.Size = new System.Drawing.Size(234, 297);
            this.dataGridViewFunRead.TabIndex = 140;
            this.dataGridViewFunRead.VirtualMode = true;
            this.dataGridViewFunRead.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewFunRead_CellClick);
            this.dataGridViewFunRead.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewFunRead_CellValueNeeded);
            this.dataGridViewFunRead.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewFunRead_DataError);
            // 
            // colFunReadIndex
            // 
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colFunReadIndex.DefaultCellStyle = dataGridViewCellStyle1;
            this.colFunReadIndex.HeaderText = "#";
            this.colFunReadIndex.Name = "colFunReadIndex";
            this.colFunReadIndex.ReadOnly = true;
            this.colFunReadIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFunReadIndex.Width = 40;
            // 
            // colFunReadFunName
            // 
            this.colFunReadFunName.HeaderText = "功能名";
            this.colFunReadFunName.MinimumWidth = 50;
            this.colFunReadFunName.Name = "colFunReadFunName";
            this.colFunReadFunName.ReadOnly = true;
            this.colFunReadFunName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colFunReadFunName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFunReadFunName.Width = 200;
            // 
            // colFunReadUnit
            // 
            this.colFunReadUnit.HeaderText = "单位";
            this.colFunReadUnit.Name = "colFunReadUnit";
            this.colFunReadUnit.ReadOnly = true;
            this.colFunReadUnit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFunReadUnit.Width = 80;
            // 
            // colFunReadFill
            // 
            this.colFunReadFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFunReadFill.HeaderText = "";
            this.colFunReadFill.Name = "colFunReadFill";
            this.colFunReadFill.ReadOnly = true;
            this.colFunReadFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewFunReadCollection
            // 
            this.dataGridViewFunReadCollection.AllowUserToAddRows = false;
            this.dataGridViewFunReadCollection.AllowUserToDeleteRows = false;
            this.dataGridViewFunReadCollection.AllowUserToResizeRows = false;
            this.dataGridViewFunReadCollection.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewFunReadCollection.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewFunReadCollection.bIntervalColor = false;
            this.dataGridViewFunReadCollection.bNeedDisableGray = false;
            this.dataGridViewFunReadCollection.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewFunReadCollection.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewFunReadCollection.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle27.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle27.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle27.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle27.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle27.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewFunReadCollection.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle27;
            this.dataGridViewFunReadCollection.ColumnHeadersHeight = 25;
            this.dataGridViewFunReadCollection.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewFunReadCollection.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[]{this.colFunReadCollectionIndex,
            this.colFunReadCollectionPlc,
            this.colFunReadCollectionLevelIndex,
            this.colFunReadCollectionName,
            this.colFunReadCollectionFill});
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle25.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle25.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle25.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle25.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle25.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewFunReadCollection.DefaultCellStyle = dataGridViewCellStyle25;
            this.dataGridViewFunReadCollection.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewFunReadCollection.EnableCellValueChanged = true;
            this.dataGridViewFunReadCollection.EnableHeadersVisualStyles = false;
            this.dataGridViewFunReadCollection.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewFunReadCollection.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewFunReadCollection.Location = new System.Drawing.Point(2, 3);
            this.dataGridViewFunReadCollection.Name = "dataGridViewFunReadCollection";
            this.dataGridViewFunReadCollection.ReDrawHead = false;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle26.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle26.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle26.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle26.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle26.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle26.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewFunReadCollection.RowHeadersDefaultCellStyle = dataGridViewCellStyle26;
            this.dataGridViewFunReadCollection.RowHeadersVisible = false;
            this.dataGridViewFunReadCollection.RowHeadersWidth = 30;
            this.dataGridViewFunReadCollection.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewFunReadCollection.RowTemplate.Height = 25;
            this.dataGridViewFunReadCollection.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewFunReadCollection.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewFunReadCollection.Size = new System.Drawing.Size(234, 313);
            this.dataGridViewFunReadCollection.TabIndex = 141;
            this.dataGridViewFunReadCollection.VirtualMode = true;
            this.dataGridViewFunReadCollection.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewFunReadCollection_CellValueNeeded);
            this.dataGridViewFunReadCollection.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewFunReadCollection_DataError);
            // 
            // colFunReadCollectionIndex
            // 
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colFunReadCollectionIndex.DefaultCellStyle = dataGridViewCellStyle22;
            this.colFunReadCollectionIndex.HeaderText = "#";
            this.colFunReadCollectionIndex.Name = "colFunReadCollectionIndex";
            this.colFunReadCollectionIndex.ReadOnly = true;
            this.colFunReadCollectionIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFunReadCollectionIndex.Width = 40;
            // 
            // colFunReadCollectionPlc
            // 
            this.colFunReadCollectionPlc.HeaderText = "PLC";
            this.colFunReadCollectionPlc.Name = "colFunReadCollectionPlc";
            this.colFunReadCollectionPlc.ReadOnly = true;
            this.colFunReadCollectionPlc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFunReadCollectionPlc.Width = 55;
            // 
            // colFunReadCollectionLevelIndex
            // 
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colFunReadCollectionLevelIndex.DefaultCellStyle = dataGridViewCellStyle23;
            this.colFunReadCollectionLevelIndex.HeaderText = "层号";
            this.colFunReadCollectionLevelIndex.Name = "colFunReadCollectionLevelIndex";
            this.colFunReadCollectionLevelIndex.ReadOnly = true;
            this.colFunReadCollectionLevelIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFunReadCollectionLevelIndex.Width = 80;
            // 
            // colFunReadCollectionName
            // 
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colFunReadCollectionName.DefaultCellStyle = dataGridViewCellStyle24;
            this.colFunReadCollectionName.HeaderText = "名称";
            this.colFunReadCollectionName.MinimumWidth = 50;
            this.colFunReadCollectionName.Name = "colFunReadCollectionName";
            this.colFunReadCollectionName.ReadOnly = true;
            this.colFunReadCollectionName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colFunReadCollectionName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFunReadCollectionName.Width = 200;
            // 
            // colFunReadCollectionFill
            // 
            this.colFunReadCollectionFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFunReadCollectionFill.HeaderText = "";
            this.colFunReadCollectionFill.Name = "colFunReadCollectionFill";
            this.colFunReadCollectionFill.ReadOnly = true;
            this.colFunReadCollectionFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // panelDockContainerGlobalFunCmdWrite
            // 
            this.panelDockContainerGlobalFunCmdWrite.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelDockContainerGlobalFunCmdWrite.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.panelDockContainerGlobalFunCmdWrite.Controls.Add(this.panelGlobalFunCmdWrite);
            this.panelDockContainerGlobalFunCmdWrite.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDockContainerGlobalFunCmdWrite.Location = new System.Drawing.Point(3, 26);
            this.panelDockContainerGlobalFunCmdWrite.Name = "panelDockContainerGlobalFunCmdWrite";
            this.panelDockContainerGlobalFunCmdWrite.Size = new System.Drawing.Size(241, 659);
            this.panelDockContainerGlobalFunCmdWrite.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainerGlobalFunCmdWrite.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainerGlobalFunCmdWrite.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainerGlobalFunCmdWrite.Style.GradientAngle = 90;
            this.panelDockContainerGlobalFunCmdWrite.TabIndex = 2;
            // 
            // panelGlobalFunCmdWrite
            // 
            this.panelGlobalFunCmdWrite.BackColor = System.Drawing.SystemColors.Control;
            this.panelGlobalFunCmdWrite.Controls.Add(this.btnGlobalFunCmdWrite);
            this.panelGlobalFunCmdWrite.Controls.Add(this.splitContainerGlobalFunCmdWrite);
            this.panelGlobalFunCmdWrite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGlobalFunCmdWrite.Location = new System.Drawing.Point(0, 0);
            this.panelGlobalFunCmdWrite.Name = "panelGlobalFunCmdWrite";
            this.panelGlobalFunCmdWrite.Size = new System.Drawing.Size(241, 659);
            this.panelGlobalFunCmdWrite.TabIndex = 2;
            // 
            // btnGlobalFunCmdWrite
            // 
            this.btnGlobalFunCmdWrite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGlobalFunCmdWrite.Location = new System.Drawing.Point(4, 4);
            this.btnGlobalFunCmdWrite.Name = "btnGlobalFunCmdWrite";
            this.btnGlobalFunCmdWrite.Size = new System.Drawing.Size(233, 23);
            this.btnGlobalFunCmdWrite.TabIndex = 79;
            this.btnGlobalFunCmdWrite.Text = "写功能设置";
            this.btnGlobalFunCmdWrite.UseVisualStyleBackColor = true;
            this.btnGlobalFunCmdWrite.Click += new System.EventHandler(this.btnGlobalFunCmdWrite_Click);
            // 
            // splitContainerGlobalFunCmdWrite
            // 
            this.splitContainerGlobalFunCmdWrite.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainerGlobalFunCmdWrite.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainerGlobalFunCmdWrite.Location = new System.Drawing.Point(0, 31);
            this.splitContainerGlobalFunCmdWrite.Name = "splitContainerGlobalFunCmdWrite";
            this.splitContainerGlobalFunCmdWrite.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerGlobalFunCmdWrite.Panel1
            // 
            this.splitContainerGlobalFunCmdWrite.Panel1.Controls.Add(this.dataGridViewFunWrite);
            // 
            // splitContainerGlobalFunCmdWrite.Panel2
            // 
            this.splitContainerGlobalFunCmdWrite.Panel2.Controls.Add(this.dataGridViewFunWriteCollection);
            this.splitContainerGlobalFunCmdWrite.Size = new System.Drawing.Size(241, 628);
            this.splitContainerGlobalFunCmdWrite.SplitterDistance = 304;
            this.splitContainerGlobalFunCmdWrite.TabIndex = 78;
            // 
            // dataGridViewFunWrite
            // 
            this.dataGridViewFunWrite.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewFunWrite.AllowUserToAddRows = false;
            this.dataGridViewFunWrite.AllowUserToDeleteRows = false;
            this.dataGridViewFunWrite.AllowUserToResizeRows = false;
            this.dataGridViewFunWrite.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewFunWrite.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewFunWrite.bIntervalColor = false;
            this.dataGridViewFunWrite.bNeedDisableGray = false;
            this.dataGridViewFunWrite.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewFunWrite.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dataGridViewFunWrite.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle16.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewFunWrite.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle16;
            this.dataGridViewFunWrite.ColumnHeadersHeight = 25;
            this.dataGridViewFunWrite.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewFunWrite.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[]{this.colFunWriteIndex,
            this.colFunWriteFunName,
            this.colFunWriteUnit,
            this.colFunWriteFill});
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewFunWrite.DefaultCellStyle = dataGridViewCellStyle14;
            this.dataGridViewFunWrite.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewFunWrite.EnableCellValueChanged = true;
            this.dataGridViewFunWrite.EnableHeadersVisualStyles = false;
            this.dataGridViewFunWrite.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewFunWrite.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewFunWrite.Location = new System.Drawing.Point(2, 3);
            this.dataGridViewFunWrite.Name = "dataGridViewFunWrite";
            this.dataGridViewFunWrite.ReDrawHead = false;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewFunWrite.RowHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.dataGridViewFunWrite.RowHeadersVisible = false;
            this.dataGridViewFunWrite.RowHeadersWidth = 30;
            this.dataGridViewFunWrite.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewFunWrite.RowTemplate.Height = 25;
            this.dataGridViewFunWrite.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewFunWrite.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewFunWrite.Size = new System.Drawing.Size(234, 297);
            this.dataGridViewFunWrite.TabIndex = 140;
            this.dataGridViewFunWrite.VirtualMode = true;
            this.dataGridViewFunWrite.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewFunWrite_CellClick);
            this.dataGridViewFunWrite.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewFunWrite_CellValueNeeded);
            this.dataGridViewFunWrite.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewFunWrite_DataError);
            // 
            // colFunWriteIndex
            // 
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colFunWriteIndex.DefaultCellStyle = dataGridViewCellStyle2;
            this.colFunWriteIndex.HeaderText = "#";
            this.colFunWriteIndex.Name = "colFunWriteIndex";
            this.colFunWriteIndex.ReadOnly = true;
            this.colFunWriteIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFunWriteIndex.Width = 40;
            // 
            // colFunWriteFunName
            // 
            this.colFunWriteFunName.HeaderText = "功能名";
            this.colFunWriteFunName.MinimumWidth = 50;
            this.colFunWriteFunName.Name = "colFunWriteFunName";
            this.colFunWriteFunName.ReadOnly = true;
            this.colFunWriteFunName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colFunWriteFunName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFunWriteFunName.Width = 200;
            // 
            // colFunWriteUnit
            // 
            this.colFunWriteUnit.HeaderText = "单位";
            this.colFunWriteUnit.Name = "colFunWriteUnit";
            this.colFunWriteUnit.ReadOnly = true;
            this.colFunWriteUnit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFunWriteUnit.Width = 80;
            // 
            // colFunWriteFill
            // 
            this.colFunWriteFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFunWriteFill.HeaderText = "";
            this.colFunWriteFill.Name = "colFunWriteFill";
            this.colFunWriteFill.ReadOnly = true;
            this.colFunWriteFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewFunWriteCollection
            // 
            this.dataGridViewFunWriteCollection.AllowUserToAddRows = false;
            this.dataGridViewFunWriteCollection.AllowUserToDeleteRows = false;
            this.dataGridViewFunWriteCollection.AllowUserToResizeRows = false;
            this.dataGridViewFunWriteCollection.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewFunWriteCollection.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewFunWriteCollection.bIntervalColor = false;
            this.dataGridViewFunWriteCollection.bNeedDisableGray = false;
            this.dataGridViewFunWriteCollection.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewFunWriteCollection.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewFunWriteCollection.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle21.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewFunWriteCollection.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle21;
            this.dataGridViewFunWriteCollection.ColumnHeadersHeight = 25;
            this.dataGridViewFunWriteCollection.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewFunWriteCollection.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[]{this.colFunWriteCollectionIndex,
            this.colFunWriteCollectionPlc,
            this.colFunWriteCollectionLevelIndex,
            this.colFunWriteCollectionName,
            this.colFunWriteCollectionFill});
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle19.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewFunWriteCollection.DefaultCellStyle = dataGridViewCellStyle19;
            this.dataGridViewFunWriteCollection.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewFunWriteCollection.EnableCellValueChanged = true;
            this.dataGridViewFunWriteCollection.EnableHeadersVisualStyles = false;
            this.dataGridViewFunWriteCollection.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewFunWriteCollection.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewFunWriteCollection.Location = new System.Drawing.Point(2, 3);
            this.dataGridViewFunWriteCollection.Name = "dataGridViewFunWriteCollection";
            this.dataGridViewFunWriteCollection.ReDrawHead = false;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle20.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewFunWriteCollection.RowHeadersDefaultCellStyle = dataGridViewCellStyle20;
            this.dataGridViewFunWriteCollection.RowHeadersVisible = false;
            this.dataGridViewFunWriteCollection.RowHeadersWidth = 30;
            this.dataGridViewFunWriteCollection.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewFunWriteCollection.RowTemplate.Height = 25;
            this.dataGridViewFunWriteCollection.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewFunWriteCollection.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewFunWriteCollection.Size = new System.Drawing.Size(234, 313);
            this.dataGridViewFunWriteCollection.TabIndex = 141;
            this.dataGridViewFunWriteCollection.VirtualMode = true;
            this.dataGridViewFunWriteCollection.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewFunWriteCollection_CellValueNeeded);
            this.dataGridViewFunWriteCollection.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewFunWriteCollection_DataError);
            // 
            // colFunWriteCollectionIndex
            // 
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colFunWriteCollectionIndex.DefaultCellStyle = dataGridViewCellStyle17;
            this.colFunWriteCollectionIndex.HeaderText = "#";
            this.colFunWriteCollectionIndex.Name = "colFunWriteCollectionIndex";
            this.colFunWriteCollectionIndex.ReadOnly = true;
            this.colFunWriteCollectionIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFunWriteCollectionIndex.Width = 40;
            // 
            // colFunWriteCollectionPlc
            // 
            this.colFunWriteCollectionPlc.HeaderText = "PLC";
            this.colFunWriteCollectionPlc.Name = "colFunWriteCollectionPlc";
            this.colFunWriteCollectionPlc.ReadOnly = true;
            this.colFunWriteCollectionPlc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFunWriteCollectionPlc.Width = 55;
            // 
            // colFunWriteCollectionLevelIndex
            // 
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colFunWriteCollectionLevelIndex.DefaultCellStyle = dataGridViewCellStyle18;
            this.colFunWriteCollectionLevelIndex.HeaderText = "层号";
            this.colFunWriteCollectionLevelIndex.Name = "colFunWriteCollectionLevelIndex";
            this.colFunWriteCollectionLevelIndex.ReadOnly = true;
            this.colFunWriteCollectionLevelIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFunWriteCollectionLevelIndex.Width = 80;
            // 
            // colFunWriteCollectionName
            // 
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20b = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle20b.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colFunWriteCollectionName.DefaultCellStyle = dataGridViewCellStyle20b;
            this.colFunWriteCollectionName.HeaderText = "名称";
            this.colFunWriteCollectionName.MinimumWidth = 50;
            this.colFunWriteCollectionName.Name = "colFunWriteCollectionName";
            this.colFunWriteCollectionName.ReadOnly = true;
            this.colFunWriteCollectionName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colFunWriteCollectionName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFunWriteCollectionName.Width = 200;
            // 
            // colFunWriteCollectionFill
            // 
            this.colFunWriteCollectionFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFunWriteCollectionFill.HeaderText = "";
            this.colFunWriteCollectionFill.Name = "colFunWriteCollectionFill";
            this.colFunWriteCollectionFill.ReadOnly = true;
            this.colFunWriteCollectionFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // panelDockContainerDataExport
            // 
            this.panelDockContainerDataExport.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelDockContainerDataExport.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.panelDockContainerDataExport.Controls.Add(this.panelDataExport);
            this.panelDockContainerDataExport.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDockContainerDataExport.Location = new System.Drawing.Point(3, 26);
            this.panelDockContainerDataExport.Name = "panelDockContainerDataExport";
            this.panelDockContainerDataExport.Size = new System.Drawing.Size(241, 659);
            this.panelDockContainerDataExport.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainerDataExport.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainerDataExport.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainerDataExport.Style.GradientAngle = 90;
            this.panelDockContainerDataExport.TabIndex = 2;
            // 
            // panelDataExport
            // 
            this.panelDataExport.BackColor = System.Drawing.SystemColors.Control;
            this.panelDataExport.Controls.Add(this.btnDataExportStatVarSet);
            this.panelDataExport.Controls.Add(this.splitContainerDataExport);
            this.panelDataExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDataExport.Location = new System.Drawing.Point(0, 0);
            this.panelDataExport.Name = "panelDataExport";
            this.panelDataExport.Size = new System.Drawing.Size(241, 659);
            this.panelDataExport.TabIndex = 2;
            // 
            // btnDataExportStatVarSet
            // 
            this.btnDataExportStatVarSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDataExportStatVarSet.Location = new System.Drawing.Point(4, 4);
            this.btnDataExportStatVarSet.Name = "btnDataExportStatVarSet";
            this.btnDataExportStatVarSet.Size = new System.Drawing.Size(233, 23);
            this.btnDataExportStatVarSet.TabIndex = 79;
            this.btnDataExportStatVarSet.Text = "统计变量设置";
            this.btnDataExportStatVarSet.UseVisualStyleBackColor = true;
            this.btnDataExportStatVarSet.Click += new System.EventHandler(this.btnDataExport_Click);
            // 
            // splitContainerDataExport
            // 
            this.splitContainerDataExport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainerDataExport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainerDataExport.Location = new System.Drawing.Point(0, 31);
            this.splitContainerDataExport.Name = "splitContainerDataExport";
            this.splitContainerDataExport.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerDataExport.Panel1
            // 
            this.splitContainerDataExport.Panel1.Controls.Add(this.dataGridViewDataExportStatVar);
            // 
            // splitContainerDataExport.Panel2
            // 
            this.splitContainerDataExport.Panel2.Controls.Add(this.dataGridViewDataExportSignal);
            this.splitContainerDataExport.Size = new System.Drawing.Size(241, 628);
            this.splitContainerDataExport.SplitterDistance = 304;
            this.splitContainerDataExport.TabIndex = 78;
            // 
            // dataGridViewDataExportStatVar
            // 
            this.dataGridViewDataExportStatVar.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewDataExportStatVar.AllowUserToAddRows = false;
            this.dataGridViewDataExportStatVar.AllowUserToDeleteRows = false;
            this.dataGridViewDataExportStatVar.AllowUserToResizeRows = false;
            this.dataGridViewDataExportStatVar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewDataExportStatVar.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewDataExportStatVar.bIntervalColor = false;
            this.dataGridViewDataExportStatVar.bNeedDisableGray = false;
            this.dataGridViewDataExportStatVar.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDataExportStatVar.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dataGridViewDataExportStatVar.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15b = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle15b.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15b.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle15b.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle15b.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle15b.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15b.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15b.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDataExportStatVar.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle15b;
            this.dataGridViewDataExportStatVar.ColumnHeadersHeight = 25;
            this.dataGridViewDataExportStatVar.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewDataExportStatVar.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[]{this.colDataExportIndex,
            this.colDataExportName,
            this.colDataExportStatLayer,
            this.colDataExportUnit,
            this.colDataExportFill});
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13b = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle13b.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13b.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle13b.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle13b.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle13b.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle13b.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle13b.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewDataExportStatVar.DefaultCellStyle = dataGridViewCellStyle13b;
            this.dataGridViewDataExportStatVar.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewDataExportStatVar.EnableCellValueChanged = true;
            this.dataGridViewDataExportStatVar.EnableHeadersVisualStyles = false;
            this.dataGridViewDataExportStatVar.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewDataExportStatVar.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewDataExportStatVar.Location = new System.Drawing.Point(2, 3);
            this.dataGridViewDataExportStatVar.Name = "dataGridViewDataExportStatVar";
            this.dataGridViewDataExportStatVar.ReDrawHead = false;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14b = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle14b.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14b.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle14b.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle14b.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle14b.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle14b.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle14b.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDataExportStatVar.RowHeadersDefaultCellStyle = dataGridViewCellStyle14b;
            this.dataGridViewDataExportStatVar.RowHeadersVisible = false;
            this.dataGridViewDataExportStatVar.RowHeadersWidth = 30;
            this.dataGridViewDataExportStatVar.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewDataExportStatVar.RowTemplate.Height = 25;
            this.dataGridViewDataExportStatVar.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewDataExportStatVar.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewDataExportStatVar.Size = new System.Drawing.Size(234, 297);
            this.dataGridViewDataExportStatVar.TabIndex = 140;
            this.dataGridViewDataExportStatVar.VirtualMode = true;
            this.dataGridViewDataExportStatVar.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDataExport_CellClick);
            this.dataGridViewDataExportStatVar.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewDataExport_CellValueNeeded);
            this.dataGridViewDataExportStatVar.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewDataExport_DataError);
            // 
            // colDataExportIndex
            // 
            this.colDataExportIndex.FillWeight = 45F;
            this.colDataExportIndex.HeaderText = "#";
            this.colDataExportIndex.Name = "colDataExportIndex";
            this.colDataExportIndex.ReadOnly = true;
            this.colDataExportIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDataExportIndex.Width = 40;
            // 
            // colDataExportName
            // 
            this.colDataExportName.HeaderText = "名称";
            this.colDataExportName.Name = "colDataExportName";
            this.colDataExportName.ReadOnly = true;
            this.colDataExportName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colDataExportStatLayer
            // 
            this.colDataExportStatLayer.HeaderText = "统计层";
            this.colDataExportStatLayer.Name = "colDataExportStatLayer";
            this.colDataExportStatLayer.ReadOnly = true;
            this.colDataExportStatLayer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colDataExportUnit
            // 
            this.colDataExportUnit.HeaderText = "单位";
            this.colDataExportUnit.Name = "colDataExportUnit";
            this.colDataExportUnit.ReadOnly = true;
            this.colDataExportUnit.Width = 80;
            // 
            // colDataExportFill
            // 
            this.colDataExportFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDataExportFill.HeaderText = "";
            this.colDataExportFill.Name = "colDataExportFill";
            this.colDataExportFill.ReadOnly = true;
            this.colDataExportFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewDataExportSignal
            // 
            this.dataGridViewDataExportSignal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewDataExportSignal.AllowUserToAddRows = false;
            this.dataGridViewDataExportSignal.AllowUserToDeleteRows = false;
            this.dataGridViewDataExportSignal.AllowUserToResizeRows = false;
            this.dataGridViewDataExportSignal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewDataExportSignal.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewDataExportSignal.bIntervalColor = false;
            this.dataGridViewDataExportSignal.bNeedDisableGray = false;
            this.dataGridViewDataExportSignal.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDataExportSignal.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27b = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle27b.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle27b.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle27b.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle27b.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle27b.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle27b.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle27b.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDataExportSignal.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle27b;
            this.dataGridViewDataExportSignal.ColumnHeadersHeight = 25;
            this.dataGridViewDataExportSignal.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewDataExportSignal.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[]{this.colDataExportSignalIndex,
            this.colDataExportSignalPlc,
            this.colDataExportSignalLevel,
            this.colDataExportSignalName,
            this.colDataExportSignalFill});
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25b = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle25b.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle25b.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle25b.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle25b.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle25b.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle25b.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle25b.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewDataExportSignal.DefaultCellStyle = dataGridViewCellStyle25b;
            this.dataGridViewDataExportSignal.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewDataExportSignal.EnableCellValueChanged = true;
            this.dataGridViewDataExportSignal.EnableHeadersVisualStyles = false;
            this.dataGridViewDataExportSignal.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewDataExportSignal.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewDataExportSignal.Location = new System.Drawing.Point(2, 3);
            this.dataGridViewDataExportSignal.Name = "dataGridViewDataExportSignal";
            this.dataGridViewDataExportSignal.ReDrawHead = false;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26b = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle26b.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle26b.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle26b.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle26b.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle26b.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle26b.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle26b.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDataExportSignal.RowHeadersDefaultCellStyle = dataGridViewCellStyle26b;
            this.dataGridViewDataExportSignal.RowHeadersVisible = false;
            this.dataGridViewDataExportSignal.RowHeadersWidth = 30;
            this.dataGridViewDataExportSignal.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewDataExportSignal.RowTemplate.Height = 25;
            this.dataGridViewDataExportSignal.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewDataExportSignal.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewDataExportSignal.Size = new System.Drawing.Size(234, 313);
            this.dataGridViewDataExportSignal.TabIndex = 141;
            this.dataGridViewDataExportSignal.VirtualMode = true;
            this.dataGridViewDataExportSignal.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewDataExportSignal_CellValueNeeded);
            this.dataGridViewDataExportSignal.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewDataExportSignal_DataError);
            // 
            // colDataExportSignalIndex
            // 
            this.colDataExportSignalIndex.HeaderText = "#";
            this.colDataExportSignalIndex.Name = "colDataExportSignalIndex";
            this.colDataExportSignalIndex.ReadOnly = true;
            this.colDataExportSignalIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDataExportSignalIndex.Width = 40;
            // 
            // colDataExportSignalPlc
            // 
            this.colDataExportSignalPlc.HeaderText = "PLC";
            this.colDataExportSignalPlc.Name = "colDataExportSignalPlc";
            this.colDataExportSignalPlc.ReadOnly = true;
            this.colDataExportSignalPlc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDataExportSignalPlc.Width = 55;
            // 
            // colDataExportSignalLevel
            // 
            this.colDataExportSignalLevel.HeaderText = "层号";
            this.colDataExportSignalLevel.Name = "colDataExportSignalLevel";
            this.colDataExportSignalLevel.ReadOnly = true;
            this.colDataExportSignalLevel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDataExportSignalLevel.Width = 80;
            // 
            // colDataExportSignalName
            // 
            this.colDataExportSignalName.HeaderText = "信号名";
            this.colDataExportSignalName.Name = "colDataExportSignalName";
            this.colDataExportSignalName.ReadOnly = true;
            this.colDataExportSignalName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colDataExportSignalFill
            // 
            this.colDataExportSignalFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDataExportSignalFill.HeaderText = "";
            this.colDataExportSignalFill.Name = "colDataExportSignalFill";
            this.colDataExportSignalFill.ReadOnly = true;
            this.colDataExportSignalFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // panelDockContainerAssociationProtects
            // 
            this.panelDockContainerAssociationProtects.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelDockContainerAssociationProtects.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.panelDockContainerAssociationProtects.Controls.Add(this.panelAssociationProtects);
            this.panelDockContainerAssociationProtects.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDockContainerAssociationProtects.Location = new System.Drawing.Point(3, 26);
            this.panelDockContainerAssociationProtects.Name = "panelDockContainerAssociationProtects";
            this.panelDockContainerAssociationProtects.Size = new System.Drawing.Size(241, 659);
            this.panelDockContainerAssociationProtects.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainerAssociationProtects.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainerAssociationProtects.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainerAssociationProtects.Style.GradientAngle = 90;
            this.panelDockContainerAssociationProtects.TabIndex = 2;
            // 
            // panelAssociationProtects
            // 
            this.panelAssociationProtects.BackColor = System.Drawing.SystemColors.Control;
            this.panelAssociationProtects.Controls.Add(this.dataGridViewProtects);
            this.panelAssociationProtects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAssociationProtects.Location = new System.Drawing.Point(0, 0);
            this.panelAssociationProtects.Name = "panelAssociationProtects";
            this.panelAssociationProtects.Size = new System.Drawing.Size(241, 659);
            this.panelAssociationProtects.TabIndex = 2;
            // 
            // dataGridViewProtects
            // 
            this.dataGridViewProtects.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewProtects.AllowUserToAddRows = false;
            this.dataGridViewProtects.AllowUserToDeleteRows = false;
            this.dataGridViewProtects.AllowUserToResizeRows = false;
            this.dataGridViewProtects.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewProtects.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewProtects.bIntervalColor = false;
            this.dataGridViewProtects.bNeedDisableGray = false;
            this.dataGridViewProtects.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewProtects.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle29.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle29.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle29.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle29.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle29.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle29.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewProtects.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle29;
            this.dataGridViewProtects.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewProtects.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[]{this.colProtectsIndex,
            this.colProtectsPlc,
            this.colProtectsLevel,
            this.colProtectsTypes,
            this.colProtectsExtraAction,
            this.colProtectsContinue,
            this.colProtectsFill});
            this.dataGridViewProtects.ContextMenuStrip = this.MenuStripProtects;
        }
    }
}
