namespace Steps
{
    partial class OtherParamWnd9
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
            this.tabPagePrtAndRecord = new System.Windows.Forms.TabPage();
            this.dataGridViewPrtAndRecord = new CommonCtrl.DataGridViewNF();
            this.colPrtAndRecordParam = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colPrtAndRecordValue = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemDeleteAllThisPrt = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemDeleteAllPrt = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemApplyToAllStep = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemToDesignatedStep = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageStepValue = new System.Windows.Forms.TabPage();
            this.dataGridViewStepValue = new CommonCtrl.DataGridViewNF();
            this.colStepValueType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colStepValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItemDel = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPageIf = new System.Windows.Forms.TabPage();
            this.dataGridViewIf = new CommonCtrl.DataGridViewNF();
            this.colIfValueType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colIfOperator = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colIfCompareValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIfGoto = new DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn();
            this.colIfExtraOperation = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colIfFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPagePrtAndRecord.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPrtAndRecord)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPageStepValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStepValue)).BeginInit();
            this.contextMenuStrip2.SuspendLayout();
            this.tabPageIf.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewIf)).BeginInit();
            this.SuspendLayout();
            // 
            // tabPagePrtAndRecord
            // 
            this.tabPagePrtAndRecord.Controls.Add(this.dataGridViewPrtAndRecord);
            this.tabPagePrtAndRecord.Location = new System.Drawing.Point(4, 22);
            this.tabPagePrtAndRecord.Name = "tabPagePrtAndRecord";
            this.tabPagePrtAndRecord.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePrtAndRecord.Size = new System.Drawing.Size(790, 484);
            this.tabPagePrtAndRecord.TabIndex = 0;
            this.tabPagePrtAndRecord.Text = "保护条件&&记录条件";
            this.tabPagePrtAndRecord.UseVisualStyleBackColor = true;
            // 
            // dataGridViewPrtAndRecord
            // 
            this.dataGridViewPrtAndRecord.AllowUserToResizeRows = false;
            this.dataGridViewPrtAndRecord.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dataGridViewPrtAndRecord.bIntervalColor = false;
            this.dataGridViewPrtAndRecord.bNeedDisableGray = false;
            this.dataGridViewPrtAndRecord.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewPrtAndRecord.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewPrtAndRecord.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewPrtAndRecord.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPrtAndRecord.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPrtAndRecordParam,
            this.colPrtAndRecordValue});
            this.dataGridViewPrtAndRecord.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewPrtAndRecord.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewPrtAndRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewPrtAndRecord.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewPrtAndRecord.EnableCellValueChanged = true;
            this.dataGridViewPrtAndRecord.EnableHeadersVisualStyles = false;
            this.dataGridViewPrtAndRecord.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewPrtAndRecord.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewPrtAndRecord.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewPrtAndRecord.Name = "dataGridViewPrtAndRecord";
            this.dataGridViewPrtAndRecord.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewPrtAndRecord.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewPrtAndRecord.RowHeadersVisible = false;
            this.dataGridViewPrtAndRecord.RowTemplate.Height = 23;
            this.dataGridViewPrtAndRecord.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewPrtAndRecord.Size = new System.Drawing.Size(784, 478);
            this.dataGridViewPrtAndRecord.TabIndex = 0;
            this.dataGridViewPrtAndRecord.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewPrtAndRecord_CellDoubleClick);
            this.dataGridViewPrtAndRecord.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewPrtAndRecord_CellValidating);
            this.dataGridViewPrtAndRecord.CurrentCellChanged += new System.EventHandler(this.dataGridViewPrtAndRecord_CurrentCellChanged);
            this.dataGridViewPrtAndRecord.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewPrtAndRecord_DataError);
            this.dataGridViewPrtAndRecord.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewPrtAndRecord_EditingControlShowing);
            this.dataGridViewPrtAndRecord.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridViewPrtAndRecord_MouseClick);
            // 
            // colPrtAndRecordParam
            // 
            this.colPrtAndRecordParam.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colPrtAndRecordParam.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colPrtAndRecordParam.HeaderText = "参数";
            this.colPrtAndRecordParam.Name = "colPrtAndRecordParam";
            this.colPrtAndRecordParam.Width = 200;
            // 
            // colPrtAndRecordValue
            // 
            this.colPrtAndRecordValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colPrtAndRecordValue.HeaderText = "值";
            this.colPrtAndRecordValue.Name = "colPrtAndRecordValue";
            this.colPrtAndRecordValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(28, 28);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemDelete,
            this.ToolStripMenuItemDeleteAllThisPrt,
            this.ToolStripMenuItemDeleteAllPrt,
            this.toolStripSeparator1,
            this.ToolStripMenuItemApplyToAllStep,
            this.MenuItemToDesignatedStep});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(250, 120);
            // 
            // ToolStripMenuItemDelete
            // 
            this.ToolStripMenuItemDelete.Name = "ToolStripMenuItemDelete";
            this.ToolStripMenuItemDelete.Size = new System.Drawing.Size(249, 22);
            this.ToolStripMenuItemDelete.Text = "删除";
            this.ToolStripMenuItemDelete.ToolTipText = "删除当前选择参数";
            this.ToolStripMenuItemDelete.Click += new System.EventHandler(this.ToolStripMenuItemDelete_Click);
            // 
            // ToolStripMenuItemDeleteAllThisPrt
            // 
            this.ToolStripMenuItemDeleteAllThisPrt.Name = "ToolStripMenuItemDeleteAllThisPrt";
            this.ToolStripMenuItemDeleteAllThisPrt.Size = new System.Drawing.Size(249, 22);
            this.ToolStripMenuItemDeleteAllThisPrt.Text = "删除所有工步此条件";
            this.ToolStripMenuItemDeleteAllThisPrt.Click += new System.EventHandler(this.ToolStripMenuItemDeleteAllThisPrt_Click);
            // 
            // ToolStripMenuItemDeleteAllPrt
            // 
            this.ToolStripMenuItemDeleteAllPrt.Name = "ToolStripMenuItemDeleteAllPrt";
            this.ToolStripMenuItemDeleteAllPrt.Size = new System.Drawing.Size(249, 22);
            this.ToolStripMenuItemDeleteAllPrt.Text = "删除所有工步保护条件/记录条件";
            this.ToolStripMenuItemDeleteAllPrt.Click += new System.EventHandler(this.ToolStripMenuItemDeleteAllPrt_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(246, 6);
            // 
            // ToolStripMenuItemApplyToAllStep
            // 
            this.ToolStripMenuItemApplyToAllStep.Name = "ToolStripMenuItemApplyToAllStep";
            this.ToolStripMenuItemApplyToAllStep.Size = new System.Drawing.Size(249, 22);
            this.ToolStripMenuItemApplyToAllStep.Text = "应用到所有工步";
            this.ToolStripMenuItemApplyToAllStep.Click += new System.EventHandler(this.ToolStripMenuItemApplyToAllStep_Click);
            // 
            // MenuItemToDesignatedStep
            // 
            this.MenuItemToDesignatedStep.Name = "MenuItemToDesignatedStep";
            this.MenuItemToDesignatedStep.Size = new System.Drawing.Size(249, 22);
            this.MenuItemToDesignatedStep.Text = "应用到指定工步";
            this.MenuItemToDesignatedStep.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(711, 516);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 27);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(593, 516);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 27);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.tabPageStepValue);
            this.tabControl.Controls.Add(this.tabPagePrtAndRecord);
            this.tabControl.Controls.Add(this.tabPageIf);
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 1;
            this.tabControl.Size = new System.Drawing.Size(798, 510);
            this.tabControl.TabIndex = 1;
            // 
            // tabPageStepValue
            // 
            this.tabPageStepValue.Controls.Add(this.dataGridViewStepValue);
            this.tabPageStepValue.Location = new System.Drawing.Point(4, 26);
            this.tabPageStepValue.Name = "tabPageStepValue";
            this.tabPageStepValue.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageStepValue.Size = new System.Drawing.Size(790, 480);
            this.tabPageStepValue.TabIndex = 2;
            this.tabPageStepValue.Text = "工步参数";
            this.tabPageStepValue.UseVisualStyleBackColor = true;
            // 
            // dataGridViewStepValue
            // 
            this.dataGridViewStepValue.AllowUserToResizeRows = false;
            this.dataGridViewStepValue.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dataGridViewStepValue.bIntervalColor = false;
            this.dataGridViewStepValue.bNeedDisableGray = false;
            this.dataGridViewStepValue.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewStepValue.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewStepValue.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewStepValue.ColumnHeadersHeight = 21;
            this.dataGridViewStepValue.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewStepValue.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colStepValueType,
            this.colStepValue});
            this.dataGridViewStepValue.ContextMenuStrip = this.contextMenuStrip2;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewStepValue.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewStepValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewStepValue.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewStepValue.EnableCellValueChanged = true;
            this.dataGridViewStepValue.EnableHeadersVisualStyles = false;
            this.dataGridViewStepValue.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewStepValue.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewStepValue.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewStepValue.Name = "dataGridViewStepValue";
            this.dataGridViewStepValue.ReDrawHead = false;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewStepValue.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewStepValue.RowHeadersVisible = false;
            this.dataGridViewStepValue.RowHeadersWidth = 20;
            this.dataGridViewStepValue.RowTemplate.Height = 23;
            this.dataGridViewStepValue.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewStepValue.Size = new System.Drawing.Size(784, 474);
            this.dataGridViewStepValue.TabIndex = 1;
            this.dataGridViewStepValue.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewStepValue_CellDoubleClick);
            this.dataGridViewStepValue.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewStepValue_CellEndEdit);
            this.dataGridViewStepValue.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewStepValue_CellValidating);
            this.dataGridViewStepValue.CurrentCellChanged += new System.EventHandler(this.dataGridViewStepValue_CurrentCellChanged);
            this.dataGridViewStepValue.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewStepValue_EditingControlShowing);
            // 
            // colStepValueType
            // 
            this.colStepValueType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colStepValueType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colStepValueType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colStepValueType.HeaderText = "参数";
            this.colStepValueType.Name = "colStepValueType";
            this.colStepValueType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colStepValueType.Width = 140;
            // 
            // colStepValue
            // 
            this.colStepValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colStepValue.HeaderText = "值";
            this.colStepValue.MaxInputLength = 7;
            this.colStepValue.Name = "colStepValue";
            this.colStepValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.ImageScalingSize = new System.Drawing.Size(28, 28);
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemDel});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(101, 26);
            // 
            // ToolStripMenuItemDel
            // 
            this.ToolStripMenuItemDel.Name = "ToolStripMenuItemDel";
            this.ToolStripMenuItemDel.Size = new System.Drawing.Size(100, 22);
            this.ToolStripMenuItemDel.Text = "删除";
            this.ToolStripMenuItemDel.Click += new System.EventHandler(this.ToolStripMenuItemDelete_Click);
            // 
            // tabPageIf
            // 
            this.tabPageIf.Controls.Add(this.dataGridViewIf);
            this.tabPageIf.Location = new System.Drawing.Point(4, 22);
            this.tabPageIf.Name = "tabPageIf";
            this.tabPageIf.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageIf.Size = new System.Drawing.Size(790, 484);
            this.tabPageIf.TabIndex = 1;
            this.tabPageIf.Text = "如果";
            this.tabPageIf.UseVisualStyleBackColor = true;
            // 
            // dataGridViewIf
            // 
            this.dataGridViewIf.AllowUserToResizeRows = false;
            this.dataGridViewIf.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dataGridViewIf.bIntervalColor = false;
            this.dataGridViewIf.bNeedDisableGray = false;
            this.dataGridViewIf.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewIf.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle7.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewIf.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewIf.ColumnHeadersHeight = 21;
            this.dataGridViewIf.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewIf.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIfValueType,
            this.colIfOperator,
            this.colIfCompareValue,
            this.colIfGoto,
            this.colIfExtraOperation,
            this.colIfFill});
            this.dataGridViewIf.ContextMenuStrip = this.contextMenuStrip2;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewIf.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewIf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewIf.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewIf.EnableCellValueChanged = true;
            this.dataGridViewIf.EnableHeadersVisualStyles = false;
            this.dataGridViewIf.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewIf.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewIf.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewIf.Name = "dataGridViewIf";
            this.dataGridViewIf.ReDrawHead = false;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewIf.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridViewIf.RowHeadersVisible = false;
            this.dataGridViewIf.RowHeadersWidth = 20;
            this.dataGridViewIf.RowTemplate.Height = 23;
            this.dataGridViewIf.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewIf.Size = new System.Drawing.Size(784, 478);
            this.dataGridViewIf.TabIndex = 4;
            this.dataGridViewIf.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridViewIf_CellBeginEdit);
            this.dataGridViewIf.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewIf_CellDoubleClick);
            this.dataGridViewIf.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewIf_CellEndEdit);
            this.dataGridViewIf.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewIf_CellValidated);
            this.dataGridViewIf.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewIf_CellValidating);
            this.dataGridViewIf.CurrentCellChanged += new System.EventHandler(this.dataGridViewIf_CurrentCellChanged);
            this.dataGridViewIf.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewIf_DataError);
            this.dataGridViewIf.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewIf_EditingControlShowing);
            // 
            // colIfValueType
            // 
            this.colIfValueType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colIfValueType.DefaultCellStyle = dataGridViewCellStyle10;
            this.colIfValueType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colIfValueType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colIfValueType.HeaderText = "参数";
            this.colIfValueType.Name = "colIfValueType";
            this.colIfValueType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colIfValueType.Width = 140;
            // 
            // colIfOperator
            // 
            this.colIfOperator.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colIfOperator.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colIfOperator.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colIfOperator.HeaderText = "比较符";
            this.colIfOperator.Name = "colIfOperator";
            this.colIfOperator.ReadOnly = true;
            this.colIfOperator.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colIfOperator.Width = 60;
            // 
            // colIfCompareValue
            // 
            this.colIfCompareValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colIfCompareValue.HeaderText = "比较值";
            this.colIfCompareValue.MaxInputLength = 12;
            this.colIfCompareValue.Name = "colIfCompareValue";
            this.colIfCompareValue.ReadOnly = true;
            this.colIfCompareValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIfCompareValue.Width = 140;
            // 
            // colIfGoto
            // 
            this.colIfGoto.DisplayMember = "Text";
            this.colIfGoto.DropDownHeight = 106;
            this.colIfGoto.DropDownWidth = 121;
            this.colIfGoto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colIfGoto.HeaderText = "goto";
            this.colIfGoto.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.colIfGoto.IntegralHeight = false;
            this.colIfGoto.ItemHeight = 16;
            this.colIfGoto.MaxInputLength = 20;
            this.colIfGoto.Name = "colIfGoto";
            this.colIfGoto.ReadOnly = true;
            this.colIfGoto.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colIfGoto.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.colIfGoto.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIfGoto.Width = 140;
            // 
            // colIfExtraOperation
            // 
            this.colIfExtraOperation.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colIfExtraOperation.DefaultCellStyle = dataGridViewCellStyle11;
            this.colIfExtraOperation.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colIfExtraOperation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colIfExtraOperation.HeaderText = "附加动作";
            this.colIfExtraOperation.Name = "colIfExtraOperation";
            this.colIfExtraOperation.Width = 150;
            // 
            // colIfFill
            // 
            this.colIfFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colIfFill.HeaderText = "";
            this.colIfFill.Name = "colIfFill";
            this.colIfFill.ReadOnly = true;
            this.colIfFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // OtherParamWnd9
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(798, 550);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tabControl);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OtherParamWnd9";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "其他设置";
            this.Load += new System.EventHandler(this.OtherParamWnd9_Load);
            this.tabPagePrtAndRecord.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPrtAndRecord)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabPageStepValue.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStepValue)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            this.tabPageIf.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewIf)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabPage tabPagePrtAndRecord;
        private CommonCtrl.DataGridViewNF dataGridViewPrtAndRecord;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.DataGridViewComboBoxColumn colPrtAndRecordParam;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colPrtAndRecordValue;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDelete;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDeleteAllThisPrt;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDeleteAllPrt;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemApplyToAllStep;
        private System.Windows.Forms.ToolStripMenuItem MenuItemToDesignatedStep;
        private System.Windows.Forms.TabPage tabPageIf;
        private CommonCtrl.DataGridViewNF dataGridViewIf;
        private System.Windows.Forms.TabPage tabPageStepValue;
        private CommonCtrl.DataGridViewNF dataGridViewStepValue;
        private System.Windows.Forms.DataGridViewComboBoxColumn colStepValueType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStepValue;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDel;
        private System.Windows.Forms.DataGridViewComboBoxColumn colIfValueType;
        private System.Windows.Forms.DataGridViewComboBoxColumn colIfOperator;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIfCompareValue;
        private DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn colIfGoto;
        private System.Windows.Forms.DataGridViewComboBoxColumn colIfExtraOperation;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIfFill;
    }
}
