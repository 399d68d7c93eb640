namespace Steps
{
    public partial class ExternalAdapterWnd
    {
        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExternalAdapterWnd));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle63 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle64 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle65 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle79 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle66 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle67 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle68 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle80 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle81 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle90 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle63.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle63.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle63.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle63.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle63.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle63.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle63.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewProtects.DefaultCellStyle = dataGridViewCellStyle63;
            this.dataGridViewProtects.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewProtects.EnableCellValueChanged = true;
            this.dataGridViewProtects.EnableHeadersVisualStyles = false;
            this.dataGridViewProtects.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewProtects.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewProtects.Location = new System.Drawing.Point(3, 10);
            this.dataGridViewProtects.Name = "dataGridViewProtects";
            this.dataGridViewProtects.ReDrawHead = false;
            this.dataGridViewProtects.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle64.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle64.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle64.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle64.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle64.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle64.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle64.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewProtects.RowHeadersDefaultCellStyle = dataGridViewCellStyle64;
            this.dataGridViewProtects.RowHeadersVisible = false;
            this.dataGridViewProtects.RowHeadersWidth = 20;
            this.dataGridViewProtects.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewProtects.RowTemplate.Height = 25;
            this.dataGridViewProtects.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewProtects.Size = new System.Drawing.Size(235, 649);
            this.dataGridViewProtects.TabIndex = 74;
            this.dataGridViewProtects.VirtualMode = true;
            this.dataGridViewProtects.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewProtects_CellDoubleClick);
            this.dataGridViewProtects.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewProtects_CellEndEdit);
            this.dataGridViewProtects.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewProtects_CellValueChanged);
            this.dataGridViewProtects.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewProtects_CellValueNeeded);
            this.dataGridViewProtects.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewProtects_CellValuePushed);
            this.dataGridViewProtects.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewProtects_DataError);
            this.dataGridViewProtects.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewProtects_EditingControlShowing);
            this.dataGridViewProtects.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dataGridViewProtects_Scroll);
            this.dataGridViewProtects.Validating += new System.ComponentModel.CancelEventHandler(this.dataGridViewProtects_Validating);
            // 
            // colProtectsIndex
            // 
            dataGridViewCellStyle65.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colProtectsIndex.DefaultCellStyle = dataGridViewCellStyle65;
            this.colProtectsIndex.HeaderText = "#";
            this.colProtectsIndex.Name = "colProtectsIndex";
            this.colProtectsIndex.ReadOnly = true;
            this.colProtectsIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colProtectsIndex.Width = 40;
            // 
            // colProtectsPlc
            // 
            this.colProtectsPlc.HeaderText = "PLC";
            this.colProtectsPlc.Name = "colProtectsPlc";
            this.colProtectsPlc.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colProtectsPlc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colProtectsPlc.Width = 60;
            // 
            // colProtectsLevel
            // 
            dataGridViewCellStyle79.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colProtectsLevel.DefaultCellStyle = dataGridViewCellStyle79;
            this.colProtectsLevel.HeaderText = "层号";
            this.colProtectsLevel.Name = "colProtectsLevel";
            this.colProtectsLevel.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colProtectsLevel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colProtectsLevel.Width = 60;
            // 
            // colProtectsTypes
            // 
            this.colProtectsTypes.HeaderText = "使能类型";
            this.colProtectsTypes.Name = "colProtectsTypes";
            this.colProtectsTypes.ReadOnly = true;
            this.colProtectsTypes.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colProtectsTypes.Width = 80;
            // 
            // colProtectsExtraAction
            // 
            this.colProtectsExtraAction.HeaderText = "附加动作";
            this.colProtectsExtraAction.Name = "colProtectsExtraAction";
            this.colProtectsExtraAction.ReadOnly = true;
            this.colProtectsExtraAction.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colProtectsExtraAction.Width = 80;
            // 
            // colProtectsContinue
            // 
            this.colProtectsContinue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colProtectsContinue.HeaderText = "接续防呆";
            this.colProtectsContinue.Name = "colProtectsContinue";
            this.colProtectsContinue.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // colProtectsFill
            // 
            this.colProtectsFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colProtectsFill.HeaderText = "";
            this.colProtectsFill.Name = "colProtectsFill";
            this.colProtectsFill.ReadOnly = true;
            // 
            // MenuStripProtects
            // 
            this.MenuStripProtects.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ProtectsMenuItemInsertDown,
            this.ProtectsMenuItemInsertUp,
            this.ProtectsMenuItemDelete,
            this.toolStripSeparator4,
            this.ProtectsMenuItemCopy,
            this.ProtectsMenuItemPaste,
            this.ProtectsMenuItemNextLine,
            this.toolStripSeparator6,
            this.ProtectsMenuItemClear});
            this.MenuStripProtects.Name = "contextMenuStrip1";
            this.MenuStripProtects.Size = new System.Drawing.Size(240, 170);
            this.MenuStripProtects.Opening += new System.ComponentModel.CancelEventHandler(this.MenuStripProtects_Opening);
            // 
            // ProtectsMenuItemInsertDown
            // 
            this.ProtectsMenuItemInsertDown.Name = "ProtectsMenuItemInsertDown";
            this.ProtectsMenuItemInsertDown.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.W | System.Windows.Forms.Keys.Control)));
            this.ProtectsMenuItemInsertDown.Size = new System.Drawing.Size(239, 22);
            this.ProtectsMenuItemInsertDown.Text = "向下插入";
            this.ProtectsMenuItemInsertDown.Click += new System.EventHandler(this.ProtectsMenuItemInsertDown_Click);
            // 
            // ProtectsMenuItemInsertUp
            // 
            this.ProtectsMenuItemInsertUp.Name = "ProtectsMenuItemInsertUp";
            this.ProtectsMenuItemInsertUp.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Q | System.Windows.Forms.Keys.Control)));
            this.ProtectsMenuItemInsertUp.Size = new System.Drawing.Size(239, 22);
            this.ProtectsMenuItemInsertUp.Text = "向上插入";
            this.ProtectsMenuItemInsertUp.Click += new System.EventHandler(this.ProtectsMenuItemInsertUp_Click);
            // 
            // ProtectsMenuItemDelete
            // 
            this.ProtectsMenuItemDelete.Name = "ProtectsMenuItemDelete";
            this.ProtectsMenuItemDelete.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Control)));
            this.ProtectsMenuItemDelete.Size = new System.Drawing.Size(239, 22);
            this.ProtectsMenuItemDelete.Text = "删除";
            this.ProtectsMenuItemDelete.Click += new System.EventHandler(this.ProtectsMenuItemDelete_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(236, 6);
            // 
            // ProtectsMenuItemCopy
            // 
            this.ProtectsMenuItemCopy.Name = "ProtectsMenuItemCopy";
            this.ProtectsMenuItemCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control)));
            this.ProtectsMenuItemCopy.Size = new System.Drawing.Size(239, 22);
            this.ProtectsMenuItemCopy.Text = "复制";
            this.ProtectsMenuItemCopy.Click += new System.EventHandler(this.ProtectsMenuItemCopy_Click);
            // 
            // ProtectsMenuItemPaste
            // 
            this.ProtectsMenuItemPaste.Name = "ProtectsMenuItemPaste";
            this.ProtectsMenuItemPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control)));
            this.ProtectsMenuItemPaste.Size = new System.Drawing.Size(239, 22);
            this.ProtectsMenuItemPaste.Text = "粘贴";
            this.ProtectsMenuItemPaste.Click += new System.EventHandler(this.ProtectsMenuItemPaste_Click);
            // 
            // ProtectsMenuItemNextLine
            // 
            this.ProtectsMenuItemNextLine.Name = "ProtectsMenuItemNextLine";
            this.ProtectsMenuItemNextLine.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Control)));
            this.ProtectsMenuItemNextLine.Size = new System.Drawing.Size(239, 22);
            this.ProtectsMenuItemNextLine.Text = "下一行开始粘贴";
            this.ProtectsMenuItemNextLine.Click += new System.EventHandler(this.ProtectsMenuItemNextLine_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(236, 6);
            // 
            // ProtectsMenuItemClear
            // 
            this.ProtectsMenuItemClear.Name = "ProtectsMenuItemClear";
            this.ProtectsMenuItemClear.Size = new System.Drawing.Size(239, 22);
            this.ProtectsMenuItemClear.Text = "清除";
            this.ProtectsMenuItemClear.Click += new System.EventHandler(this.ProtectsMenuItemClear_Click);
            // 
            // panelDockContainerUpload
            // 
            this.panelDockContainerUpload.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelDockContainerUpload.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.panelDockContainerUpload.Controls.Add(this.panelUpload);
            this.panelDockContainerUpload.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDockContainerUpload.Location = new System.Drawing.Point(3, 26);
            this.panelDockContainerUpload.Name = "panelDockContainerUpload";
            this.panelDockContainerUpload.Size = new System.Drawing.Size(241, 659);
            this.panelDockContainerUpload.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainerUpload.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainerUpload.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainerUpload.Style.GradientAngle = 90;
            this.panelDockContainerUpload.TabIndex = 2;
            // 
            // panelUpload
            // 
            this.panelUpload.BackColor = System.Drawing.SystemColors.Control;
            this.panelUpload.Controls.Add(this.dataGridViewThirdSysInfo);
            this.panelUpload.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelUpload.Location = new System.Drawing.Point(0, 0);
            this.panelUpload.Name = "panelUpload";
            this.panelUpload.Size = new System.Drawing.Size(241, 659);
            this.panelUpload.TabIndex = 2;
            // 
            // dataGridViewThirdSysInfo
            // 
            this.dataGridViewThirdSysInfo.AllowUserToAddRows = false;
            this.dataGridViewThirdSysInfo.AllowUserToDeleteRows = false;
            this.dataGridViewThirdSysInfo.AllowUserToResizeRows = false;
            this.dataGridViewThirdSysInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewThirdSysInfo.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewThirdSysInfo.bIntervalColor = false;
            this.dataGridViewThirdSysInfo.bNeedDisableGray = false;
            this.dataGridViewThirdSysInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewThirdSysInfo.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewThirdSysInfo.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle66.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle66.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle66.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle66.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle66.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle66.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle66.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewThirdSysInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle66;
            this.dataGridViewThirdSysInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewThirdSysInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colPlcIndex,
            this.colLevelNum,
            this.colExtDevType,
            this.colRunStatus,
            this.colRunCode,
            this.colFill});
            this.dataGridViewThirdSysInfo.ContextMenuStrip = this.MenuStripThirdSysInfo;
            dataGridViewCellStyle67.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle67.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle67.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle67.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle67.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle67.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle67.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewThirdSysInfo.DefaultCellStyle = dataGridViewCellStyle67;
            this.dataGridViewThirdSysInfo.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewThirdSysInfo.EnableCellValueChanged = true;
            this.dataGridViewThirdSysInfo.EnableHeadersVisualStyles = false;
            this.dataGridViewThirdSysInfo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewThirdSysInfo.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewThirdSysInfo.Location = new System.Drawing.Point(3, 10);
            this.dataGridViewThirdSysInfo.Name = "dataGridViewThirdSysInfo";
            this.dataGridViewThirdSysInfo.ReDrawHead = false;
            this.dataGridViewThirdSysInfo.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle68.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle68.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle68.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle68.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle68.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle68.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle68.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewThirdSysInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle68;
            this.dataGridViewThirdSysInfo.RowHeadersVisible = false;
            this.dataGridViewThirdSysInfo.RowHeadersWidth = 20;
            this.dataGridViewThirdSysInfo.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewThirdSysInfo.RowTemplate.Height = 25;
            this.dataGridViewThirdSysInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewThirdSysInfo.Size = new System.Drawing.Size(235, 649);
            this.dataGridViewThirdSysInfo.TabIndex = 73;
            this.dataGridViewThirdSysInfo.VirtualMode = true;
            this.dataGridViewThirdSysInfo.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewThirdSysInfo_CellEndEdit);
            this.dataGridViewThirdSysInfo.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewThirdSysInfo_CellValueChanged);
            this.dataGridViewThirdSysInfo.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewThirdSysInfo_CellValueNeeded);
            this.dataGridViewThirdSysInfo.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewThirdSysInfo_CellValuePushed);
            this.dataGridViewThirdSysInfo.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewThirdSysInfo_DataError);
            this.dataGridViewThirdSysInfo.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewThirdSysInfo_EditingControlShowing);
            this.dataGridViewThirdSysInfo.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dataGridViewThirdSysInfo_Scroll);
            // 
            // colIndex
            // 
            dataGridViewCellStyle80.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colIndex.DefaultCellStyle = dataGridViewCellStyle80;
            this.colIndex.HeaderText = "#";
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
            this.colIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIndex.Width = 40;
            // 
            // colPlcIndex
            // 
            dataGridViewCellStyle81.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colPlcIndex.DefaultCellStyle = dataGridViewCellStyle81;
            this.colPlcIndex.HeaderText = "PLC索引";
            this.colPlcIndex.Max = 20D;
            this.colPlcIndex.Min = 0D;
            this.colPlcIndex.Name = "colPlcIndex";
            this.colPlcIndex.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colPlcIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPlcIndex.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            this.colPlcIndex.Width = 60;
            // 
            // colLevelNum
            // 
            dataGridViewCellStyle90.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colLevelNum.DefaultCellStyle = dataGridViewCellStyle90;
            this.colLevelNum.HeaderText = "层号";
            this.colLevelNum.Max = 300D;
            this.colLevelNum.Min = 1D;
            this.colLevelNum.Name = "colLevelNum";
            this.colLevelNum.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colLevelNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colLevelNum.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            this.colLevelNum.Width = 60;
            // 
            // colExtDevType
            // 
            this.colExtDevType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colExtDevType.HeaderText = "设备类型";
            this.colExtDevType.Name = "colExtDevType";
            // 
            // colRunStatus
            // 
            this.colRunStatus.HeaderText = "运行状态";
            this.colRunStatus.Max = 300D;
            this.colRunStatus.Min = 0D;
            this.colRunStatus.Name = "colRunStatus";
            this.colRunStatus.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colRunStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRunStatus.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            this.colRunStatus.Width = 80;
            // 
            // colRunCode
            // 
            this.colRunCode.HeaderText = "错误码";
            this.colRunCode.Max = 300D;
            this.colRunCode.Min = 0D;
            this.colRunCode.Name = "colRunCode";
            this.colRunCode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colRunCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRunCode.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            this.colRunCode.Width = 80;
            // 
            // colFill
            // 
            this.colFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFill.HeaderText = "";
            this.colFill.Name = "colFill";
            this.colFill.ReadOnly = true;
            // 
            // MenuStripThirdSysInfo
            // 
            this.MenuStripThirdSysInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemInsertDown,
            this.MenuItemInsertUp,
            this.MenuItemDelete,
            this.toolStripSeparator2,
            this.MenuItemCopy,
            this.MenuItemPaste,
            this.MenuItemNextLine,
            this.toolStripSeparator5,
            this.MenuItemClear});
            this.MenuStripThirdSysInfo.Name = "contextMenuStrip1";
            this.MenuStripThirdSysInfo.Size = new System.Drawing.Size(240, 170);
            this.MenuStripThirdSysInfo.Opening += new System.ComponentModel.CancelEventHandler(this.MenuStripThirdSysInfo_Opening);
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
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(236, 6);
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
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(236, 6);
            // 
            // MenuItemClear
            // 
            this.MenuItemClear.Name = "MenuItemClear";
            this.MenuItemClear.Size = new System.Drawing.Size(239, 22);
            this.MenuItemClear.Text = "清除";
            this.MenuItemClear.Click += new System.EventHandler(this.MenuItemClear_Click);
            // 
            // dockContainerItemFileManager
            // 
            this.dockContainerItemFileManager.Control = this.panelDockContainerFileManager;
            this.dockContainerItemFileManager.DefaultFloatingSize = new System.Drawing.Size(193, 290);
            this.dockContainerItemFileManager.GlobalItem = true;
            this.dockContainerItemFileManager.GlobalName = "TaskPane3";
            this.dockContainerItemFileManager.Name = "dockContainerItemFileManager";
            this.dockContainerItemFileManager.Text = "文件管理";
            // 
            // dockContainerItemGlobalFunCmdRead
            // 
            this.dockContainerItemGlobalFunCmdRead.Control = this.panelDockContainerGlobalFunCmdRead;
            this.dockContainerItemGlobalFunCmdRead.Name = "dockContainerItemGlobalFunCmdRead";
            this.dockContainerItemGlobalFunCmdRead.Text = "读功能";
            // 
            // dockContainerItemGlobalFunCmdWrite
            // 
            this.dockContainerItemGlobalFunCmdWrite.Control = this.panelDockContainerGlobalFunCmdWrite;
            this.dockContainerItemGlobalFunCmdWrite.Name = "dockContainerItemGlobalFunCmdWrite";
            this.dockContainerItemGlobalFunCmdWrite.Text = "写功能";
            // 
            // dockContainerItemDataExport
            // 
            this.dockContainerItemDataExport.Control = this.panelDockContainerDataExport;
            this.dockContainerItemDataExport.Name = "dockContainerItemDataExport";
            this.dockContainerItemDataExport.Text = "数据导出";
            // 
            // dockContainerItemAssociationProtects
            // 
            this.dockContainerItemAssociationProtects.Control = this.panelDockContainerAssociationProtects;
            this.dockContainerItemAssociationProtects.Name = "dockContainerItemAssociationProtects";
            this.dockContainerItemAssociationProtects.Text = "外部关联保护";
            // 
            // dockContainerItemUpload
            // 
            this.dockContainerItemUpload.Control = this.panelDockContainerUpload;
            this.dockContainerItemUpload.Name = "dockContainerItemUpload";
            this.dockContainerItemUpload.Text = "上传设备状态";
            // 
            // barTopDockSite
            // 
            this.barTopDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barTopDockSite.Dock = System.Windows.Forms.DockStyle.Top;
            this.barTopDockSite.Location = new System.Drawing.Point(0, 0);
            this.barTopDockSite.Name = "barTopDockSite";
            this.barTopDockSite.Size = new System.Drawing.Size(935, 0);
            this.barTopDockSite.TabIndex = 12;
            this.barTopDockSite.TabStop = false;
            // 
            // barBottomDockSite
            // 
            this.barBottomDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barBottomDockSite.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barBottomDockSite.Location = new System.Drawing.Point(0, 713);
            this.barBottomDockSite.Name = "barBottomDockSite";
            this.barBottomDockSite.Size = new System.Drawing.Size(935, 0);
            this.barBottomDockSite.TabIndex = 13;
            this.barBottomDockSite.TabStop = false;
            // 
            // dockSiteRigth
            // 
            this.dockSiteRigth.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSiteRigth.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSiteRigth.Location = new System.Drawing.Point(935, 0);
            this.dockSiteRigth.Name = "dockSiteRigth";
            this.dockSiteRigth.Size = new System.Drawing.Size(0, 713);
            this.dockSiteRigth.TabIndex = 17;
            this.dockSiteRigth.TabStop = false;
            // 
            // dockSiteLeft
            // 
            this.dockSiteLeft.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSiteLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockSiteLeft.Location = new System.Drawing.Point(0, 0);
            this.dockSiteLeft.Name = "dockSiteLeft";
            this.dockSiteLeft.Size = new System.Drawing.Size(0, 713);
            this.dockSiteLeft.TabIndex = 16;
            this.dockSiteLeft.TabStop = false;
            // 
            // dockSiteTop
            // 
            this.dockSiteTop.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSiteTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockSiteTop.Location = new System.Drawing.Point(0, 0);
            this.dockSiteTop.Name = "dockSiteTop";
            this.dockSiteTop.Size = new System.Drawing.Size(935, 0);
            this.dockSiteTop.TabIndex = 18;
            this.dockSiteTop.TabStop = false;
            // 
            // dockSiteBottom
            // 
            this.dockSiteBottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSiteBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSiteBottom.Location = new System.Drawing.Point(0, 713);
            this.dockSiteBottom.Name = "dockSiteBottom";
            this.dockSiteBottom.Size = new System.Drawing.Size(935, 0);
            this.dockSiteBottom.TabIndex = 19;
            this.dockSiteBottom.TabStop = false;
            // 
            // barRightDockSite
            // 
            this.barRightDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barRightDockSite.BackColor = System.Drawing.SystemColors.Control;
            this.barRightDockSite.Controls.Add(this.barRight);
            this.barRightDockSite.Dock = System.Windows.Forms.DockStyle.Right;
            this.barRightDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
            new DevComponents.DotNetBar.DocumentBarContainer(this.barRight, 260, 713)}, DevComponents.DotNetBar.eOrientation.Horizontal);
            this.barRightDockSite.Location = new System.Drawing.Point(935, 0);
            this.barRightDockSite.Name = "barRightDockSite";
            this.barRightDockSite.Size = new System.Drawing.Size(263, 713);
            this.barRightDockSite.TabIndex = 74;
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
            this.barRight.Controls.Add(this.panelDockContainerPlcInfo);
            this.barRight.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.barRight.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Caption;
            this.barRight.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dockContainerItemPlcInfo});
            this.barRight.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.barRight.Location = new System.Drawing.Point(3, 0);
            this.barRight.Name = "barRight";
            this.barRight.Size = new System.Drawing.Size(260, 713);
            this.barRight.Stretch = true;
            this.barRight.TabIndex = 0;
            this.barRight.TabStop = false;
            this.barRight.Text = "当前PLC: PLC1";
            // 
            // panelDockContainerPlcInfo
            // 
            this.panelDockContainerPlcInfo.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelDockContainerPlcInfo.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.panelDockContainerPlcInfo.Controls.Add(this.panelPlcBase);
            this.panelDockContainerPlcInfo.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDockContainerPlcInfo.Location = new System.Drawing.Point(3, 26);
            this.panelDockContainerPlcInfo.Name = "panelDockContainerPlcInfo";
            this.panelDockContainerPlcInfo.Size = new System.Drawing.Size(254, 684);
            this.panelDockContainerPlcInfo.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainerPlcInfo.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainerPlcInfo.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainerPlcInfo.Style.GradientAngle = 90;
            this.panelDockContainerPlcInfo.TabIndex = 2;
            this.panelDockContainerPlcInfo.Text = "当前PLC: PLC1";
            // 
            // panelPlcBase
            // 
            this.panelPlcBase.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPlcBase.AutoScroll = true;
            this.panelPlcBase.BackColor = System.Drawing.SystemColors.Control;
            this.panelPlcBase.Controls.Add(this.flowLayoutPanelCommErrJudgeLogic);
            this.panelPlcBase.Controls.Add(this.panelProtoType);
            this.panelPlcBase.Controls.Add(this.panelComType);
            this.panelPlcBase.Controls.Add(this.panelCSType);
            this.panelPlcBase.Controls.Add(this.panelIP);
            this.panelPlcBase.Controls.Add(this.panelPort);
            this.panelPlcBase.Controls.Add(this.panelDevAddr);
            this.panelPlcBase.Controls.Add(this.panelCommInterval);
            this.panelPlcBase.Controls.Add(this.panelCommTimeout);
            this.panelPlcBase.Controls.Add(this.panelRepeactReadNum);
            this.panelPlcBase.Controls.Add(this.panelPlcRemark);
            this.panelPlcBase.Controls.Add(this.panelEmpty);
            this.panelPlcBase.Controls.Add(this.panelErrJudge);
            this.panelPlcBase.Controls.Add(this.panelLogicType);
            this.panelPlcBase.Location = new System.Drawing.Point(0, 0);
            this.panelPlcBase.Name = "panelPlcBase";
            this.panelPlcBase.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.panelPlcBase.Size = new System.Drawing.Size(253, 684);
            this.panelPlcBase.TabIndex = 85;
            this.panelPlcBase.SizeChanged += new System.EventHandler(this.panelPlcBase_SizeChanged);
            // 
            // flowLayoutPanelCommErrJudgeLogic
            // 
            this.flowLayoutPanelCommErrJudgeLogic.Controls.Add(this.panelErrMax);
            this.flowLayoutPanelCommErrJudgeLogic.Controls.Add(this.panelStopComTime);
            this.flowLayoutPanelCommErrJudgeLogic.Controls.Add(this.panelStopComErrMax);
            this.flowLayoutPanelCommErrJudgeLogic.Controls.Add(this.panelContinueErrCnt);
            this.flowLayoutPanelCommErrJudgeLogic.Controls.Add(this.panelOfflineTime);
            this.flowLayoutPanelCommErrJudgeLogic.Controls.Add(this.panelNormalTimeLen);
            this.flowLayoutPanelCommErrJudgeLogic.Controls.Add(this.panelOfflineCntInNormalTime);
            this.flowLayoutPanelCommErrJudgeLogic.Location = new System.Drawing.Point(0, 392);
            this.flowLayoutPanelCommErrJudgeLogic.Name = "flowLayoutPanelCommErrJudgeLogic";
            this.flowLayoutPanelCommErrJudgeLogic.Size = new System.Drawing.Size(253, 247);
            this.flowLayoutPanelCommErrJudgeLogic.TabIndex = 214;
            // 
            // panelErrMax
            // 
            this.panelErrMax.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelErrMax.Controls.Add(this.txtErrMax);
            this.panelErrMax.Controls.Add(this.lblErrMax);
            this.panelErrMax.Location = new System.Drawing.Point(0, 0);
            this.panelErrMax.Margin = new System.Windows.Forms.Padding(0);
            this.panelErrMax.Name = "panelErrMax";
            this.panelErrMax.Size = new System.Drawing.Size(253, 31);
            this.panelErrMax.TabIndex = 211;
            // 
            // txtErrMax
            // 
            this.txtErrMax.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtErrMax.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtErrMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtErrMax.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtErrMax.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtErrMax.Location = new System.Drawing.Point(118, 4);
            this.txtErrMax.Max = 4294967295D;
            this.txtErrMax.MaxLength = 10;
            this.txtErrMax.Min = 0D;
            this.txtErrMax.Name = "txtErrMax";
            this.txtErrMax.Size = new System.Drawing.Size(122, 23);
            this.txtErrMax.TabIndex = 199;
            this.txtErrMax.Text = "10";
            this.txtErrMax.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtErrMax.TextEncode")));
            this.txtErrMax.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            this.txtErrMax.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblErrMax
            // 
            // 
            // 
            // 
            this.lblErrMax.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblErrMax.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblErrMax.Location = new System.Drawing.Point(1, 1);
            this.lblErrMax.Name = "lblErrMax";
            this.lblErrMax.Size = new System.Drawing.Size(110, 27);
            this.lblErrMax.TabIndex = 200;
            this.lblErrMax.Text = "连续异常次数";
            this.lblErrMax.WordWrap = true;
            // 
            // panelStopComTime
            // 
            this.panelStopComTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelStopComTime.Controls.Add(this.txtStopComTime);
            this.panelStopComTime.Controls.Add(this.lblStopComTime);
            this.panelStopComTime.Location = new System.Drawing.Point(0, 31);
            this.panelStopComTime.Margin = new System.Windows.Forms.Padding(0);
            this.panelStopComTime.Name = "panelStopComTime";
            this.panelStopComTime.Size = new System.Drawing.Size(253, 31);
            this.panelStopComTime.TabIndex = 212;
            // 
            // txtStopComTime
            // 
            this.txtStopComTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtStopComTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtStopComTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStopComTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtStopComTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtStopComTime.Location = new System.Drawing.Point(118, 4);
            this.txtStopComTime.Max = 4294967295D;
            this.txtStopComTime.MaxLength = 10;
            this.txtStopComTime.Min = 0D;
            this.txtStopComTime.Name = "txtStopComTime";
            this.txtStopComTime.Size = new System.Drawing.Size(122, 23);
            this.txtStopComTime.TabIndex = 199;
            this.txtStopComTime.Text = "200";
            this.txtStopComTime.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtStopComTime.TextEncode")));
            this.txtStopComTime.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            this.txtStopComTime.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblStopComTime
            // 
            // 
            // 
            // 
            this.lblStopComTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStopComTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblStopComTime.Location = new System.Drawing.Point(1, 1);
            this.lblStopComTime.Name = "lblStopComTime";
            this.lblStopComTime.Size = new System.Drawing.Size(110, 27);
            this.lblStopComTime.TabIndex = 200;
            this.lblStopComTime.Text = "暂停通讯时间(ms)";
            this.lblStopComTime.WordWrap = true;
            // 
            // panelStopComErrMax
            // 
            this.panelStopComErrMax.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelStopComErrMax.Controls.Add(this.txtStopComErrMax);
            this.panelStopComErrMax.Controls.Add(this.lblStopComErrMax);
            this.panelStopComErrMax.Location = new System.Drawing.Point(0, 62);
            this.panelStopComErrMax.Margin = new System.Windows.Forms.Padding(0);
            this.panelStopComErrMax.Name = "panelStopComErrMax";
            this.panelStopComErrMax.Size = new System.Drawing.Size(253, 31);
            this.panelStopComErrMax.TabIndex = 213;
            // 
            // txtStopComErrMax
            // 
            this.txtStopComErrMax.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtStopComErrMax.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtStopComErrMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStopComErrMax.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtStopComErrMax.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtStopComErrMax.Location = new System.Drawing.Point(118, 4);
            this.txtStopComErrMax.Max = 4294967295D;
            this.txtStopComErrMax.MaxLength = 10;
            this.txtStopComErrMax.Min = 0D;
            this.txtStopComErrMax.Name = "txtStopComErrMax";
            this.txtStopComErrMax.Size = new System.Drawing.Size(122, 23);
            this.txtStopComErrMax.TabIndex = 199;
            this.txtStopComErrMax.Text = "3";
            this.txtStopComErrMax.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtStopComErrMax.TextEncode")));
            this.txtStopComErrMax.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            this.txtStopComErrMax.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblStopComErrMax
            // 
            // 
            // 
            // 
            this.lblStopComErrMax.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStopComErrMax.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblStopComErrMax.Location = new System.Drawing.Point(1, 1);
            this.lblStopComErrMax.Margin = new System.Windows.Forms.Padding(0);
            this.lblStopComErrMax.Name = "lblStopComErrMax";
            this.lblStopComErrMax.Size = new System.Drawing.Size(110, 27);
            this.lblStopComErrMax.TabIndex = 200;
            this.lblStopComErrMax.Text = "连续暂停异常次数";
            this.lblStopComErrMax.WordWrap = true;
            // 
            // panelContinueErrCnt
            // 
            this.panelContinueErrCnt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelContinueErrCnt.Controls.Add(this.txtContinueErrCnt);
            this.panelContinueErrCnt.Controls.Add(this.lblContinueErrCnt);
            this.panelContinueErrCnt.Location = new System.Drawing.Point(0, 93);
            this.panelContinueErrCnt.Margin = new System.Windows.Forms.Padding(0);
            this.panelContinueErrCnt.Name = "panelContinueErrCnt";
            this.panelContinueErrCnt.Size = new System.Drawing.Size(253, 31);
            this.panelContinueErrCnt.TabIndex = 214;
            // 
            // txtContinueErrCnt
            // 
            this.txtContinueErrCnt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtContinueErrCnt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtContinueErrCnt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtContinueErrCnt.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtContinueErrCnt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtContinueErrCnt.Location = new System.Drawing.Point(118, 4);
            this.txtContinueErrCnt.Max = 4294967295D;
            this.txtContinueErrCnt.MaxLength = 10;
            this.txtContinueErrCnt.Min = 0D;
            this.txtContinueErrCnt.Name = "txtContinueErrCnt";
            this.txtContinueErrCnt.Size = new System.Drawing.Size(122, 23);
            this.txtContinueErrCnt.TabIndex = 199;
            this.txtContinueErrCnt.Text = "4";
            this.txtContinueErrCnt.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtContinueErrCnt.TextEncode")));
            this.txtContinueErrCnt.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            this.txtContinueErrCnt.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblContinueErrCnt
            // 
            // 
            // 
            // 
            this.lblContinueErrCnt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblContinueErrCnt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblContinueErrCnt.Location = new System.Drawing.Point(1, 1);
            this.lblContinueErrCnt.Margin = new System.Windows.Forms.Padding(0);
            this.lblContinueErrCnt.Name = "lblContinueErrCnt";
            this.lblContinueErrCnt.Size = new System.Drawing.Size(110, 27);
            this.lblContinueErrCnt.TabIndex = 200;
            this.lblContinueErrCnt.Text = "连续通讯异常次数";
            this.lblContinueErrCnt.WordWrap = true;
            // 
            // panelOfflineTime
            // 
            this.panelOfflineTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelOfflineTime.Controls.Add(this.txtOfflineTime);
            this.panelOfflineTime.Controls.Add(this.lblOfflineTime);
            this.panelOfflineTime.Location = new System.Drawing.Point(0, 124);
            this.panelOfflineTime.Margin = new System.Windows.Forms.Padding(0);
            this.panelOfflineTime.Name = "panelOfflineTime";
            this.panelOfflineTime.Size = new System.Drawing.Size(253, 31);
            this.panelOfflineTime.TabIndex = 215;
            // 
            // txtOfflineTime
            // 
            this.txtOfflineTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOfflineTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtOfflineTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOfflineTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtOfflineTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtOfflineTime.Location = new System.Drawing.Point(118, 4);
            this.txtOfflineTime.Max = 4294967295D;
            this.txtOfflineTime.MaxLength = 10;
            this.txtOfflineTime.Min = 0D;
            this.txtOfflineTime.Name = "txtOfflineTime";
            this.txtOfflineTime.Size = new System.Drawing.Size(122, 23);
            this.txtOfflineTime.TabIndex = 199;
            this.txtOfflineTime.Text = "10";
            this.txtOfflineTime.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtOfflineTime.TextEncode")));
            this.txtOfflineTime.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            this.txtOfflineTime.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblOfflineTime
            // 
            // 
            // 
            // 
            this.lblOfflineTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblOfflineTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblOfflineTime.Location = new System.Drawing.Point(1, 1);
            this.lblOfflineTime.Margin = new System.Windows.Forms.Padding(0);
            this.lblOfflineTime.Name = "lblOfflineTime";
            this.lblOfflineTime.Size = new System.Drawing.Size(110, 27);
            this.lblOfflineTime.TabIndex = 200;
            this.lblOfflineTime.Text = "掉线时长(s)";
            this.lblOfflineTime.WordWrap = true;
            // 
            // panelNormalTimeLen
            // 
            this.panelNormalTimeLen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelNormalTimeLen.Controls.Add(this.txtNormalTimeLen);
            this.panelNormalTimeLen.Controls.Add(this.lblNormalTimeLen);
            this.panelNormalTimeLen.Location = new System.Drawing.Point(0, 155);
            this.panelNormalTimeLen.Margin = new System.Windows.Forms.Padding(0);
            this.panelNormalTimeLen.Name = "panelNormalTimeLen";
            this.panelNormalTimeLen.Size = new System.Drawing.Size(253, 31);
            this.panelNormalTimeLen.TabIndex = 216;
            // 
            // txtNormalTimeLen
            // 
            this.txtNormalTimeLen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNormalTimeLen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtNormalTimeLen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNormalTimeLen.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtNormalTimeLen.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtNormalTimeLen.Location = new System.Drawing.Point(118, 4);
            this.txtNormalTimeLen.Max = 4294967295D;
            this.txtNormalTimeLen.MaxLength = 10;
            this.txtNormalTimeLen.Min = 0D;
            this.txtNormalTimeLen.Name = "txtNormalTimeLen";
            this.txtNormalTimeLen.Size = new System.Drawing.Size(122, 23);
            this.txtNormalTimeLen.TabIndex = 199;
            this.txtNormalTimeLen.Text = "20";
            this.txtNormalTimeLen.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtNormalTimeLen.TextEncode")));
            this.txtNormalTimeLen.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            this.txtNormalTimeLen.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblNormalTimeLen
            // 
            // 
            // 
            // 
            this.lblNormalTimeLen.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblNormalTimeLen.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblNormalTimeLen.Location = new System.Drawing.Point(1, 1);
            this.lblNormalTimeLen.Margin = new System.Windows.Forms.Padding(0);
            this.lblNormalTimeLen.Name = "lblNormalTimeLen";
            this.lblNormalTimeLen.Size = new System.Drawing.Size(110, 27);
            this.lblNormalTimeLen.TabIndex = 200;
            this.lblNormalTimeLen.Text = "频繁掉线总时间(s)";
            this.lblNormalTimeLen.WordWrap = true;
            // 
            // panelOfflineCntInNormalTime
            // 
            this.panelOfflineCntInNormalTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelOfflineCntInNormalTime.Controls.Add(this.txtOfflineCntInNormalTime);
            this.panelOfflineCntInNormalTime.Controls.Add(this.lblOfflineCntInNormalTime);
            this.panelOfflineCntInNormalTime.Location = new System.Drawing.Point(0, 186);
            this.panelOfflineCntInNormalTime.Margin = new System.Windows.Forms.Padding(0);
            this.panelOfflineCntInNormalTime.Name = "panelOfflineCntInNormalTime";
            this.panelOfflineCntInNormalTime.Size = new System.Drawing.Size(253, 31);
            this.panelOfflineCntInNormalTime.TabIndex = 217;
            // 
            // txtOfflineCntInNormalTime
            // 
            this.txtOfflineCntInNormalTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOfflineCntInNormalTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtOfflineCntInNormalTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOfflineCntInNormalTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtOfflineCntInNormalTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtOfflineCntInNormalTime.Location = new System.Drawing.Point(118, 4);
        }
    }
}
