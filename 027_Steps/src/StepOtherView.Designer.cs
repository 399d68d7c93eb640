namespace Steps
{
    public partial class StepOtherView : System.Windows.Forms.Form
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
            this.superTabControl = new DevComponents.DotNetBar.SuperTabControl();
            this.tabPanelProtect = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.dataGridViewProtect = new CommonCtrl.DataGridViewNF();
            this.colPrtType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colPrtValue1 = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colPrtValue2 = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colPrtValue3 = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemDeleteAllThisPrt = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemDeleteAllPrt = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemDeleteAllIf = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemDeleteAllDBC = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemDeleteAllSmbus = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemApplyToAllStep = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemApplyToAllChgStep = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemApplyToAllDChgStep = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemApplyToAllSameStep = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemToDesignatedStep = new System.Windows.Forms.ToolStripMenuItem();
            this.tabItemProtect = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanelDBC = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.panelDBC = new DevComponents.DotNetBar.PanelEx();
            this.dataGridViewOtherDBC = new CommonCtrl.DataGridViewNF();
            this.colDBCSignal = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colDBCOperator = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colDBCCompareValue = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colDBCGoto = new DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn();
            this.colDBCComment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.superTabItemDBC = new DevComponents.DotNetBar.SuperTabItem();
            this.tabPanelStepValue = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.dataGridViewStepValue = new CommonCtrl.DataGridViewNF();
            this.colStepValueType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colStepValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItemDel = new System.Windows.Forms.ToolStripMenuItem();
            this.tabItemStepValue = new DevComponents.DotNetBar.SuperTabItem();
            this.tabPanelIf = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.dataGridViewIf = new CommonCtrl.DataGridViewNF();
            this.colIfFunc = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colIfValueType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colIfOperator = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colIfCompareValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIfGoto = new DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn();
            this.colIfFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabItemIf = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanelSMBUS = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.dataGridViewSmbus = new CommonCtrl.DataGridViewNF();
            this.colName = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colSmbusOperator = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colSmbusCompareValue = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colSmbusGoto = new DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn();
            this.colComment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.superTabItemSMBUS = new DevComponents.DotNetBar.SuperTabItem();
            this.tabPanelTelletiaPrt = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.panelTelletiaPrt = new DevComponents.DotNetBar.PanelEx();
            this.tabItemTelletiaPrt = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabItem3 = new DevComponents.DotNetBar.SuperTabItem();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApplyTo = new ButtonSub();
            this.btnApplyToSameStep = new DevComponents.DotNetBar.ButtonItem();
            this.btnApplyToChgStep = new DevComponents.DotNetBar.ButtonItem();
            this.btnApplyToDChgStep = new DevComponents.DotNetBar.ButtonItem();
            this.btnApplyToAllStep = new DevComponents.DotNetBar.ButtonItem();
            this.btnApplyToDesignatedStep = new DevComponents.DotNetBar.ButtonItem();
            this.btnDelete = new DevComponents.DotNetBar.ButtonItem();
            this.btnDeleteAll = new DevComponents.DotNetBar.ButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl)).BeginInit();
            this.superTabControl.SuspendLayout();
            this.tabPanelProtect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewProtect)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.superTabControlPanelDBC.SuspendLayout();
            this.panelDBC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOtherDBC)).BeginInit();
            this.tabPanelStepValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStepValue)).BeginInit();
            this.contextMenuStrip2.SuspendLayout();
            this.tabPanelIf.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewIf)).BeginInit();
            this.superTabControlPanelSMBUS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSmbus)).BeginInit();
            this.tabPanelTelletiaPrt.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // superTabControl
            // 
            this.superTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.superTabControl.ControlBox.CanCustomize = false;
            this.superTabControl.ControlBox.CloseBox.CanCustomize = false;
            this.superTabControl.ControlBox.CloseBox.Name = "";
            this.superTabControl.ControlBox.MenuBox.CanCustomize = false;
            this.superTabControl.ControlBox.MenuBox.Name = "";
            this.superTabControl.ControlBox.Name = "";
            this.superTabControl.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabControl.ControlBox.MenuBox,
            this.superTabControl.ControlBox.CloseBox});
            this.superTabControl.Controls.Add(this.tabPanelIf);
            this.superTabControl.Controls.Add(this.tabPanelProtect);
            this.superTabControl.Controls.Add(this.tabPanelStepValue);
            this.superTabControl.Controls.Add(this.superTabControlPanelDBC);
            this.superTabControl.Controls.Add(this.superTabControlPanelSMBUS);
            this.superTabControl.Controls.Add(this.tabPanelTelletiaPrt);
            this.superTabControl.Location = new System.Drawing.Point(1, 1);
            this.superTabControl.Name = "superTabControl";
            this.superTabControl.ReorderTabsEnabled = true;
            this.superTabControl.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.superTabControl.SelectedTabIndex = 2;
            this.superTabControl.Size = new System.Drawing.Size(808, 551);
            this.superTabControl.TabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.superTabControl.TabIndex = 2;
            this.superTabControl.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabItemStepValue,
            this.tabItemProtect,
            this.tabItemIf,
            this.tabItemTelletiaPrt,
            this.superTabItemDBC,
            this.superTabItemSMBUS});
            this.superTabControl.Text = "如果";
            this.superTabControl.SelectedTabChanged += new System.EventHandler<DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs>(this.superTabControl_SelectedTabChanged_1);
            // 
            // tabPanelProtect
            // 
            this.tabPanelProtect.Controls.Add(this.dataGridViewProtect);
            this.tabPanelProtect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPanelProtect.Location = new System.Drawing.Point(0, 28);
            this.tabPanelProtect.Name = "tabPanelProtect";
            this.tabPanelProtect.Size = new System.Drawing.Size(808, 523);
            this.tabPanelProtect.TabIndex = 0;
            this.tabPanelProtect.TabItem = this.tabItemProtect;
            // 
            // dataGridViewProtect
            // 
            this.dataGridViewProtect.AllowUserToResizeRows = false;
            this.dataGridViewProtect.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dataGridViewProtect.bIntervalColor = false;
            this.dataGridViewProtect.bNeedDisableGray = false;
            this.dataGridViewProtect.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewProtect.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle11.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewProtect.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewProtect.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewProtect.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPrtType,
            this.colPrtValue1,
            this.colPrtValue2,
            this.colPrtValue3});
            this.dataGridViewProtect.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle17.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewProtect.DefaultCellStyle = dataGridViewCellStyle17;
            this.dataGridViewProtect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewProtect.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewProtect.EnableHeadersVisualStyles = false;
            this.dataGridViewProtect.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewProtect.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewProtect.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewProtect.Name = "dataGridViewProtect";
            this.dataGridViewProtect.ReDrawHead = false;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle20.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle20.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewProtect.RowHeadersDefaultCellStyle = dataGridViewCellStyle20;
            this.dataGridViewProtect.RowHeadersVisible = false;
            this.dataGridViewProtect.RowHeadersWidth = 20;
            this.dataGridViewProtect.RowTemplate.Height = 23;
            this.dataGridViewProtect.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewProtect.Size = new System.Drawing.Size(808, 523);
            this.dataGridViewProtect.TabIndex = 2;
            this.dataGridViewProtect.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewPrt_CellDoubleClick);
            this.dataGridViewProtect.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewPrt_CellValidating);
            this.dataGridViewProtect.CurrentCellChanged += new System.EventHandler(this.dataGridViewPrt_CurrentCellChanged);
            this.dataGridViewProtect.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewStepValue_DataError);
            this.dataGridViewProtect.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewPrt_EditingControlShowing);
            this.dataGridViewProtect.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridView_MouseClick);
            // 
            // colPrtType
            // 
            this.colPrtType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colPrtType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colPrtType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colPrtType.HeaderText = "参数";
            this.colPrtType.Name = "colPrtType";
            this.colPrtType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colPrtType.Width = 140;
            // 
            // colPrtValue1
            // 
            this.colPrtValue1.HeaderText = "值";
            this.colPrtValue1.MaxInputLength = 7;
            this.colPrtValue1.Name = "colPrtValue1";
            this.colPrtValue1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colPrtValue1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPrtValue1.Width = 200;
            // 
            // colPrtValue2
            // 
            this.colPrtValue2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colPrtValue2.HeaderText = "值";
            this.colPrtValue2.MaxInputLength = 7;
            this.colPrtValue2.Name = "colPrtValue2";
            this.colPrtValue2.ReadOnly = true;
            this.colPrtValue2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colPrtValue2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colPrtValue3
            // 
            this.colPrtValue3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colPrtValue3.HeaderText = "值";
            this.colPrtValue3.MaxInputLength = 7;
            this.colPrtValue3.Name = "colPrtValue3";
            this.colPrtValue3.ReadOnly = true;
            this.colPrtValue3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colPrtValue3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(28, 28);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemDelete,
            this.ToolStripMenuItemDeleteAllThisPrt,
            this.ToolStripMenuItemDeleteAllPrt,
            this.ToolStripMenuItemDeleteAllIf,
            this.ToolStripMenuItemDeleteAllDBC,
            this.ToolStripMenuItemDeleteAllSmbus,
            this.toolStripSeparator1,
            this.ToolStripMenuItemApplyToAllStep,
            this.ToolStripMenuItemApplyToAllChgStep,
            this.ToolStripMenuItemApplyToAllDChgStep,
            this.ToolStripMenuItemApplyToAllSameStep,
            this.MenuItemToDesignatedStep});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(250, 252);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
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
            // ToolStripMenuItemDeleteAllIf
            // 
            this.ToolStripMenuItemDeleteAllIf.Name = "ToolStripMenuItemDeleteAllIf";
            this.ToolStripMenuItemDeleteAllIf.Size = new System.Drawing.Size(249, 22);
            this.ToolStripMenuItemDeleteAllIf.Text = "删除所有工步如果条件";
            this.ToolStripMenuItemDeleteAllIf.Click += new System.EventHandler(this.ToolStripMenuItemDeleteAllIf_Click);
            // 
            // ToolStripMenuItemDeleteAllDBC
            // 
            this.ToolStripMenuItemDeleteAllDBC.Name = "ToolStripMenuItemDeleteAllDBC";
            this.ToolStripMenuItemDeleteAllDBC.Size = new System.Drawing.Size(249, 22);
            this.ToolStripMenuItemDeleteAllDBC.Text = "删除所有工步DBC条件";
            this.ToolStripMenuItemDeleteAllDBC.Click += new System.EventHandler(this.ToolStripMenuItemDeleteAllDBC_Click);
            // 
            // ToolStripMenuItemDeleteAllSmbus
            // 
            this.ToolStripMenuItemDeleteAllSmbus.Name = "ToolStripMenuItemDeleteAllSmbus";
            this.ToolStripMenuItemDeleteAllSmbus.Size = new System.Drawing.Size(249, 22);
            this.ToolStripMenuItemDeleteAllSmbus.Text = "删除所有工步SMBUS条件";
            this.ToolStripMenuItemDeleteAllSmbus.Click += new System.EventHandler(this.ToolStripMenuItemDeleteAllSmbus_Click);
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
            // ToolStripMenuItemApplyToAllChgStep
            // 
            this.ToolStripMenuItemApplyToAllChgStep.Name = "ToolStripMenuItemApplyToAllChgStep";
            this.ToolStripMenuItemApplyToAllChgStep.Size = new System.Drawing.Size(249, 22);
            this.ToolStripMenuItemApplyToAllChgStep.Text = "应用到所有充电工步";
            this.ToolStripMenuItemApplyToAllChgStep.Click += new System.EventHandler(this.ToolStripMenuItemApplyToAllChgStep_Click);
            // 
            // ToolStripMenuItemApplyToAllDChgStep
            // 
            this.ToolStripMenuItemApplyToAllDChgStep.Name = "ToolStripMenuItemApplyToAllDChgStep";
            this.ToolStripMenuItemApplyToAllDChgStep.Size = new System.Drawing.Size(249, 22);
            this.ToolStripMenuItemApplyToAllDChgStep.Text = "应用到所有放电工步";
            this.ToolStripMenuItemApplyToAllDChgStep.Click += new System.EventHandler(this.ToolStripMenuItemApplyToAllDChgStep_Click);
            // 
            // ToolStripMenuItemApplyToAllSameStep
            // 
            this.ToolStripMenuItemApplyToAllSameStep.Name = "ToolStripMenuItemApplyToAllSameStep";
            this.ToolStripMenuItemApplyToAllSameStep.Size = new System.Drawing.Size(249, 22);
            this.ToolStripMenuItemApplyToAllSameStep.Text = "应用到所有相同工步";
            this.ToolStripMenuItemApplyToAllSameStep.Click += new System.EventHandler(this.ToolStripMenuItemApplyToAllSameStep_Click);
            // 
            // MenuItemToDesignatedStep
            // 
            this.MenuItemToDesignatedStep.Name = "MenuItemToDesignatedStep";
            this.MenuItemToDesignatedStep.Size = new System.Drawing.Size(249, 22);
            this.MenuItemToDesignatedStep.Text = "应用到指定工步";
            this.MenuItemToDesignatedStep.Click += new System.EventHandler(this.MenuItemToDesignatedStep_Click);
            // 
            // tabItemProtect
            // 
            this.tabItemProtect.AttachedControl = this.tabPanelProtect;
            this.tabItemProtect.CanCustomize = false;
            this.tabItemProtect.GlobalItem = false;
            this.tabItemProtect.Name = "tabItemProtect";
            this.tabItemProtect.Text = "保护条件/记录条件";
            // 
            // superTabControlPanelDBC
            // 
            this.superTabControlPanelDBC.Controls.Add(this.panelDBC);
            this.superTabControlPanelDBC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanelDBC.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanelDBC.Name = "superTabControlPanelDBC";
            this.superTabControlPanelDBC.Size = new System.Drawing.Size(808, 551);
            this.superTabControlPanelDBC.TabIndex = 0;
            this.superTabControlPanelDBC.TabItem = this.superTabItemDBC;
            // 
            // panelDBC
            // 
            this.panelDBC.AutoScroll = true;
            this.panelDBC.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelDBC.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelDBC.Controls.Add(this.dataGridViewOtherDBC);
            this.panelDBC.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDBC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDBC.Location = new System.Drawing.Point(0, 0);
            this.panelDBC.Name = "panelDBC";
            this.panelDBC.Size = new System.Drawing.Size(808, 551);
            this.panelDBC.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDBC.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelDBC.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.panelDBC.Style.BorderColor.Color = System.Drawing.Color.Black;
            this.panelDBC.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDBC.Style.GradientAngle = 90;
            this.panelDBC.TabIndex = 1;
            // 
            // dataGridViewOtherDBC
            // 
            this.dataGridViewOtherDBC.AllowUserToResizeRows = false;
            this.dataGridViewOtherDBC.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dataGridViewOtherDBC.bIntervalColor = false;
            this.dataGridViewOtherDBC.bNeedDisableGray = false;
            this.dataGridViewOtherDBC.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewOtherDBC.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle23.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle23.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle23.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle23.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle23.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle23.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewOtherDBC.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle23;
            this.dataGridViewOtherDBC.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewOtherDBC.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDBCSignal,
            this.colDBCOperator,
            this.colDBCCompareValue,
            this.colDBCGoto,
            this.colDBCComment});
            this.dataGridViewOtherDBC.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle24.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle24.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle24.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle24.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle24.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle24.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewOtherDBC.DefaultCellStyle = dataGridViewCellStyle24;
            this.dataGridViewOtherDBC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewOtherDBC.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewOtherDBC.EnableHeadersVisualStyles = false;
            this.dataGridViewOtherDBC.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewOtherDBC.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewOtherDBC.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewOtherDBC.Name = "dataGridViewOtherDBC";
            this.dataGridViewOtherDBC.ReDrawHead = false;
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle25.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle25.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle25.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle25.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle25.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle25.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewOtherDBC.RowHeadersDefaultCellStyle = dataGridViewCellStyle25;
            this.dataGridViewOtherDBC.RowHeadersVisible = false;
            this.dataGridViewOtherDBC.RowHeadersWidth = 20;
            this.dataGridViewOtherDBC.RowTemplate.Height = 23;
            this.dataGridViewOtherDBC.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewOtherDBC.Size = new System.Drawing.Size(808, 551);
            this.dataGridViewOtherDBC.TabIndex = 4;
            this.dataGridViewOtherDBC.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewOtherDBC_CellValidating);
            this.dataGridViewOtherDBC.CurrentCellChanged += new System.EventHandler(this.dataGridViewOtherDBC_CurrentCellChanged);
            this.dataGridViewOtherDBC.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewOtherDBC_DataError);
            this.dataGridViewOtherDBC.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewOtherDBC_EditingControlShowing);
            this.dataGridViewOtherDBC.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridViewOtherDBC_RowsAdded);
            this.dataGridViewOtherDBC.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridViewOtherDBC_MouseClick);
            // 
            // colDBCSignal
            // 
            this.colDBCSignal.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colDBCSignal.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colDBCSignal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colDBCSignal.HeaderText = "信号名";
            this.colDBCSignal.Name = "colDBCSignal";
            this.colDBCSignal.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colDBCSignal.Width = 390;
            // 
            // colDBCOperator
            // 
            this.colDBCOperator.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colDBCOperator.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colDBCOperator.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colDBCOperator.HeaderText = "比较符";
            this.colDBCOperator.Name = "colDBCOperator";
            this.colDBCOperator.ReadOnly = true;
            this.colDBCOperator.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colDBCOperator.Width = 60;
            // 
            // colDBCCompareValue
            // 
            this.colDBCCompareValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colDBCCompareValue.HeaderText = "比较值";
            this.colDBCCompareValue.Name = "colDBCCompareValue";
            this.colDBCCompareValue.ReadOnly = true;
            this.colDBCCompareValue.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colDBCCompareValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDBCCompareValue.TextInputType = CommonCtrl.LimitTextBox.InputType.Allow_ALL;
            // 
            // colDBCGoto
            // 
            this.colDBCGoto.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colDBCGoto.DisplayMember = "Text";
            this.colDBCGoto.DropDownHeight = 106;
            this.colDBCGoto.DropDownWidth = 121;
            this.colDBCGoto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colDBCGoto.HeaderText = "goto";
            this.colDBCGoto.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.colDBCGoto.IntegralHeight = false;
            this.colDBCGoto.ItemHeight = 16;
            this.colDBCGoto.MaxInputLength = 20;
            this.colDBCGoto.Name = "colDBCGoto";
            this.colDBCGoto.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colDBCGoto.ReadOnly = true;
            this.colDBCGoto.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.colDBCGoto.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDBCGoto.Width = 155;
            // 
            // colDBCComment
            // 
            this.colDBCComment.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDBCComment.HeaderText = "注释";
            this.colDBCComment.Name = "colDBCComment";
            this.colDBCComment.ReadOnly = true;
            this.colDBCComment.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // superTabItemDBC
            // 
            this.superTabItemDBC.AttachedControl = this.superTabControlPanelDBC;
            this.superTabItemDBC.CanCustomize = false;
            this.superTabItemDBC.GlobalItem = false;
            this.superTabItemDBC.Name = "superTabItemDBC";
            this.superTabItemDBC.Text = "DBC";
            // 
            // tabPanelStepValue
            // 
            this.tabPanelStepValue.Controls.Add(this.dataGridViewStepValue);
            this.tabPanelStepValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPanelStepValue.Location = new System.Drawing.Point(0, 28);
            this.tabPanelStepValue.Name = "tabPanelStepValue";
            this.tabPanelStepValue.Size = new System.Drawing.Size(808, 541);
            this.tabPanelStepValue.TabIndex = 1;
            this.tabPanelStepValue.TabItem = this.tabItemStepValue;
            // 
            // dataGridViewStepValue
            // 
            this.dataGridViewStepValue.AllowUserToResizeRows = false;
            this.dataGridViewStepValue.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dataGridViewStepValue.bIntervalColor = false;
            this.dataGridViewStepValue.bNeedDisableGray = false;
            this.dataGridViewStepValue.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewStepValue.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle26.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle26.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle26.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle26.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle26.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle26.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewStepValue.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle26;
            this.dataGridViewStepValue.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewStepValue.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colStepValueType,
            this.colStepValue});
            this.dataGridViewStepValue.ContextMenuStrip = this.contextMenuStrip2;
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle27.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle27.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle27.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle27.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle27.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle27.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewStepValue.DefaultCellStyle = dataGridViewCellStyle27;
            this.dataGridViewStepValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewStepValue.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewStepValue.EnableHeadersVisualStyles = false;
            this.dataGridViewStepValue.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewStepValue.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewStepValue.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewStepValue.Name = "dataGridViewStepValue";
            this.dataGridViewStepValue.ReDrawHead = false;
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle28.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle28.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle28.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle28.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle28.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle28.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewStepValue.RowHeadersDefaultCellStyle = dataGridViewCellStyle28;
            this.dataGridViewStepValue.RowHeadersVisible = false;
            this.dataGridViewStepValue.RowHeadersWidth = 20;
            this.dataGridViewStepValue.RowTemplate.Height = 23;
            this.dataGridViewStepValue.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewStepValue.Size = new System.Drawing.Size(808, 541);
            this.dataGridViewStepValue.TabIndex = 0;
            this.dataGridViewStepValue.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewStepValue_CellDoubleClick);
            this.dataGridViewStepValue.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewStepValue_CellEndEdit);
            this.dataGridViewStepValue.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewStepValue_CellValidating);
            this.dataGridViewStepValue.CurrentCellChanged += new System.EventHandler(this.dataGridViewStepValue_CurrentCellChanged);
            this.dataGridViewStepValue.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewStepValue_DataError);
            this.dataGridViewStepValue.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewStepValue_EditingControlShowing);
            this.dataGridViewStepValue.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridView_MouseClick);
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
            this.contextMenuStrip2.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip2_Opening);
            // 
            // ToolStripMenuItemDel
            // 
            this.ToolStripMenuItemDel.Name = "ToolStripMenuItemDel";
            this.ToolStripMenuItemDel.Size = new System.Drawing.Size(100, 22);
            this.ToolStripMenuItemDel.Text = "删除";
            this.ToolStripMenuItemDel.Click += new System.EventHandler(this.ToolStripMenuItemDelete_Click);
            // 
            // tabItemStepValue
            // 
            this.tabItemStepValue.AttachedControl = this.tabPanelStepValue;
            this.tabItemStepValue.CanCustomize = false;
            this.tabItemStepValue.GlobalItem = false;
            this.tabItemStepValue.Name = "tabItemStepValue";
            this.tabItemStepValue.Text = "工步参数";
            // 
            // tabPanelIf
            // 
            this.tabPanelIf.Controls.Add(this.dataGridViewIf);
            this.tabPanelIf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPanelIf.Location = new System.Drawing.Point(0, 28);
            this.tabPanelIf.Name = "tabPanelIf";
            this.tabPanelIf.Size = new System.Drawing.Size(808, 523);
            this.tabPanelIf.TabIndex = 0;
            this.tabPanelIf.TabItem = this.tabItemIf;
            // 
            // dataGridViewIf
            // 
            this.dataGridViewIf.AllowUserToResizeRows = false;
            this.dataGridViewIf.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dataGridViewIf.bIntervalColor = false;
            this.dataGridViewIf.bNeedDisableGray = false;
            this.dataGridViewIf.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewIf.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle29.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle29.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle29.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle29.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle29.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle29.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewIf.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle29;
            this.dataGridViewIf.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewIf.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIfFunc,
            this.colIfValueType,
            this.colIfOperator,
            this.colIfCompareValue,
            this.colIfGoto,
            this.colIfFill});
            this.dataGridViewIf.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle30.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle30.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle30.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle30.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle30.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle30.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewIf.DefaultCellStyle = dataGridViewCellStyle30;
            this.dataGridViewIf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewIf.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewIf.EnableHeadersVisualStyles = false;
            this.dataGridViewIf.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewIf.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewIf.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewIf.Name = "dataGridViewIf";
            this.dataGridViewIf.ReDrawHead = false;
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle31.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle31.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle31.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle31.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle31.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle31.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewIf.RowHeadersDefaultCellStyle = dataGridViewCellStyle31;
            this.dataGridViewIf.RowHeadersVisible = false;
            this.dataGridViewIf.RowHeadersWidth = 20;
            this.dataGridViewIf.RowTemplate.Height = 23;
            this.dataGridViewIf.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewIf.Size = new System.Drawing.Size(808, 523);
            this.dataGridViewIf.TabIndex = 3;
            this.dataGridViewIf.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewIf_CellDoubleClick);
            this.dataGridViewIf.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewIf_CellValidating);
            this.dataGridViewIf.CurrentCellChanged += new System.EventHandler(this.dataGridViewIf_CurrentCellChanged);
            this.dataGridViewIf.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewStepValue_DataError);
            this.dataGridViewIf.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewIf_EditingControlShowing);
            this.dataGridViewIf.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridViewIf_RowsAdded);
            this.dataGridViewIf.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridView_MouseClick);
            // 
            // colIfFunc
            // 
            this.colIfFunc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colIfFunc.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colIfFunc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colIfFunc.HeaderText = "函数";
            this.colIfFunc.Name = "colIfFunc";
            this.colIfFunc.ReadOnly = true;
            this.colIfFunc.Width = 80;
            // 
            // colIfValueType
            // 
            this.colIfValueType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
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
            this.colIfCompareValue.MaxInputLength = 10;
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
            this.colIfGoto.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colIfGoto.ReadOnly = true;
            this.colIfGoto.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.colIfGoto.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIfGoto.Width = 140;
            // 
            // colIfFill
            // 
            this.colIfFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colIfFill.HeaderText = "";
            this.colIfFill.Name = "colIfFill";
            this.colIfFill.ReadOnly = true;
            this.colIfFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // tabItemIf
            // 
            this.tabItemIf.AttachedControl = this.tabPanelIf;
            this.tabItemIf.CanCustomize = false;
            this.tabItemIf.GlobalItem = false;
            this.tabItemIf.Name = "tabItemIf";
            this.tabItemIf.Text = "如果";
            // 
            // superTabControlPanelSMBUS
            // 
            this.superTabControlPanelSMBUS.Controls.Add(this.dataGridViewSmbus);
            this.superTabControlPanelSMBUS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanelSMBUS.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanelSMBUS.Name = "superTabControlPanelSMBUS";
            this.superTabControlPanelSMBUS.Size = new System.Drawing.Size(808, 551);
            this.superTabControlPanelSMBUS.TabIndex = 0;
            this.superTabControlPanelSMBUS.TabItem = this.superTabItemSMBUS;
            // 
            // dataGridViewSmbus
            // 
            this.dataGridViewSmbus.AllowUserToResizeRows = false;
            this.dataGridViewSmbus.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dataGridViewSmbus.bIntervalColor = false;
            this.dataGridViewSmbus.bNeedDisableGray = false;
            this.dataGridViewSmbus.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewSmbus.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle32.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle32.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle32.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle32.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle32.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle32.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewSmbus.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle32;
            this.dataGridViewSmbus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSmbus.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colSmbusOperator,
            this.colSmbusCompareValue,
            this.colSmbusGoto,
            this.colComment});
            this.dataGridViewSmbus.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle33.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle33.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle33.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle33.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle33.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle33.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewSmbus.DefaultCellStyle = dataGridViewCellStyle33;
            this.dataGridViewSmbus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewSmbus.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewSmbus.EnableHeadersVisualStyles = false;
            this.dataGridViewSmbus.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewSmbus.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewSmbus.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewSmbus.Name = "dataGridViewSmbus";
            this.dataGridViewSmbus.ReDrawHead = false;
            dataGridViewCellStyle34.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle34.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle34.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle34.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle34.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle34.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle34.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewSmbus.RowHeadersDefaultCellStyle = dataGridViewCellStyle34;
            this.dataGridViewSmbus.RowHeadersVisible = false;
            this.dataGridViewSmbus.RowHeadersWidth = 20;
            this.dataGridViewSmbus.RowTemplate.Height = 23;
            this.dataGridViewSmbus.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewSmbus.Size = new System.Drawing.Size(808, 551);
            this.dataGridViewSmbus.TabIndex = 5;
            this.dataGridViewSmbus.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSmbus_CellLeave);
            this.dataGridViewSmbus.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewSmbus_CellValidating);
            this.dataGridViewSmbus.CurrentCellChanged += new System.EventHandler(this.dataGridViewSmbus_CurrentCellChanged);
            this.dataGridViewSmbus.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewSmbus_DataError);
            this.dataGridViewSmbus.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewSmbus_EditingControlShowing);
            this.dataGridViewSmbus.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridViewSmbus_RowsAdded);
            this.dataGridViewSmbus.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridViewSmbus_MouseClick);
            // 
            // colName
            // 
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colName.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colName.HeaderText = "名称";
            this.colName.Name = "colName";
            this.colName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colName.Width = 390;
            // 
            // colSmbusOperator
            // 
            this.colSmbusOperator.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colSmbusOperator.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colSmbusOperator.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colSmbusOperator.HeaderText = "比较符";
            this.colSmbusOperator.Name = "colSmbusOperator";
            this.colSmbusOperator.ReadOnly = true;
            this.colSmbusOperator.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colSmbusOperator.Width = 60;
            // 
            // colSmbusCompareValue
            // 
            this.colSmbusCompareValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colSmbusCompareValue.HeaderText = "比较值";
            this.colSmbusCompareValue.Name = "colSmbusCompareValue";
            this.colSmbusCompareValue.ReadOnly = true;
            this.colSmbusCompareValue.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colSmbusCompareValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSmbusCompareValue.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            // 
            // colSmbusGoto
            // 
            this.colSmbusGoto.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colSmbusGoto.DisplayMember = "Text";
            this.colSmbusGoto.DropDownHeight = 106;
            this.colSmbusGoto.DropDownWidth = 121;
            this.colSmbusGoto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colSmbusGoto.HeaderText = "goto";
            this.colSmbusGoto.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.colSmbusGoto.IntegralHeight = false;
            this.colSmbusGoto.ItemHeight = 16;
            this.colSmbusGoto.MaxInputLength = 20;
            this.colSmbusGoto.Name = "colSmbusGoto";
            this.colSmbusGoto.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colSmbusGoto.ReadOnly = true;
            this.colSmbusGoto.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.colSmbusGoto.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSmbusGoto.Width = 155;
            // 
            // colComment
            // 
            this.colComment.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colComment.HeaderText = "注释";
            this.colComment.Name = "colComment";
            this.colComment.ReadOnly = true;
            this.colComment.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // superTabItemSMBUS
            // 
            this.superTabItemSMBUS.AttachedControl = this.superTabControlPanelSMBUS;
            this.superTabItemSMBUS.CanCustomize = false;
            this.superTabItemSMBUS.GlobalItem = false;
            this.superTabItemSMBUS.Name = "superTabItemSMBUS";
            this.superTabItemSMBUS.Text = "SMBUS";
            // 
            // tabPanelTelletiaPrt
            // 
            this.tabPanelTelletiaPrt.Controls.Add(this.panelEx1);
            this.tabPanelTelletiaPrt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPanelTelletiaPrt.Location = new System.Drawing.Point(0, 0);
            this.tabPanelTelletiaPrt.Name = "tabPanelTelletiaPrt";
            this.tabPanelTelletiaPrt.Size = new System.Drawing.Size(808, 551);
            this.tabPanelTelletiaPrt.TabIndex = 0;
            this.tabPanelTelletiaPrt.TabItem = this.tabItemTelletiaPrt;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.panelTelletiaPrt);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(808, 551);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.Color = System.Drawing.Color.Black;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 1;
            // 
            // panelTelletiaPrt
            // 
            this.panelTelletiaPrt.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelTelletiaPrt.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelTelletiaPrt.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelTelletiaPrt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTelletiaPrt.Location = new System.Drawing.Point(0, 0);
            this.panelTelletiaPrt.Name = "panelTelletiaPrt";
            this.panelTelletiaPrt.Size = new System.Drawing.Size(808, 551);
            this.panelTelletiaPrt.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelTelletiaPrt.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelTelletiaPrt.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelTelletiaPrt.Style.BorderColor.Color = System.Drawing.Color.Black;
            this.panelTelletiaPrt.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelTelletiaPrt.Style.GradientAngle = 90;
            this.panelTelletiaPrt.TabIndex = 0;
            // 
            // tabItemTelletiaPrt
            // 
            this.tabItemTelletiaPrt.AttachedControl = this.tabPanelTelletiaPrt;
            this.tabItemTelletiaPrt.CanCustomize = false;
            this.tabItemTelletiaPrt.GlobalItem = false;
            this.tabItemTelletiaPrt.Name = "tabItemTelletiaPrt";
            this.tabItemTelletiaPrt.Text = "高级保护";
            // 
            // superTabItem3
            // 
            this.superTabItem3.CanCustomize = false;
            this.superTabItem3.GlobalItem = false;
            this.superTabItem3.Name = "superTabItem3";
            this.superTabItem3.Text = "superTabItem1";
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(609, 563);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(712, 563);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApplyTo
            // 
            this.btnApplyTo.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnApplyTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnApplyTo.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnApplyTo.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnApplyTo.Location = new System.Drawing.Point(12, 563);
            this.btnApplyTo.Name = "btnApplyTo";
            this.btnApplyTo.Size = new System.Drawing.Size(203, 23);
            this.btnApplyTo.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnApplyTo.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnApplyToSameStep,
            this.btnApplyToChgStep,
            this.btnApplyToDChgStep,
            this.btnApplyToAllStep,
            this.btnApplyToDesignatedStep,
            this.btnDelete,
            this.btnDeleteAll});
            this.btnApplyTo.SubItemsExpandWidth = 20;
            this.btnApplyTo.TabIndex = 5;
            this.btnApplyTo.Text = "应用到相同工步";
            this.btnApplyTo.Click += new System.EventHandler(this.btnApplyTo_Click);
            // 
            // btnApplyToSameStep
            // 
            this.btnApplyToSameStep.CanCustomize = false;
            this.btnApplyToSameStep.GlobalItem = false;
            this.btnApplyToSameStep.Name = "btnApplyToSameStep";
            this.btnApplyToSameStep.Text = "应用到相同工步";
            this.btnApplyToSameStep.Click += new System.EventHandler(this.btnApplyToSameStep_Click);
            // 
            // btnApplyToChgStep
            // 
            this.btnApplyToChgStep.CanCustomize = false;
            this.btnApplyToChgStep.GlobalItem = false;
            this.btnApplyToChgStep.Name = "btnApplyToChgStep";
            this.btnApplyToChgStep.Text = "应用到所有充电工步";
            this.btnApplyToChgStep.Click += new System.EventHandler(this.btnApplyToChgStep_Click);
            // 
            // btnApplyToDChgStep
            // 
            this.btnApplyToDChgStep.CanCustomize = false;
            this.btnApplyToDChgStep.GlobalItem = false;
            this.btnApplyToDChgStep.Name = "btnApplyToDChgStep";
            this.btnApplyToDChgStep.Text = "应用到所有放电工步";
            this.btnApplyToDChgStep.Click += new System.EventHandler(this.btnApplyToDChgStep_Click);
            // 
            // btnApplyToAllStep
            // 
            this.btnApplyToAllStep.CanCustomize = false;
            this.btnApplyToAllStep.GlobalItem = false;
            this.btnApplyToAllStep.Name = "btnApplyToAllStep";
            this.btnApplyToAllStep.Text = "应用到所有工步";
            this.btnApplyToAllStep.Click += new System.EventHandler(this.btnApplyToAllStep_Click);
            // 
            // btnApplyToDesignatedStep
            // 
            this.btnApplyToDesignatedStep.CanCustomize = false;
            this.btnApplyToDesignatedStep.GlobalItem = false;
            this.btnApplyToDesignatedStep.Name = "btnApplyToDesignatedStep";
            this.btnApplyToDesignatedStep.Text = "应用到指定工步";
            this.btnApplyToDesignatedStep.Click += new System.EventHandler(this.btnApplyToDesignatedStep_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.CanCustomize = false;
            this.btnDelete.GlobalItem = false;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "删除当前工步参数";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnDeleteAll
            // 
            this.btnDeleteAll.CanCustomize = false;
            this.btnDeleteAll.GlobalItem = false;
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.Text = "删除所有工步参数";
            this.btnDeleteAll.Click += new System.EventHandler(this.btnDeleteAll_Click);
            // 
            // StepOtherView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(810, 598);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.superTabControl);
            this.Controls.Add(this.btnApplyTo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 200);
            this.Name = "StepOtherView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "其他工步参数";
            this.Load += new System.EventHandler(this.StepOtherView_Load);
            this.Click += new System.EventHandler(this.StepOtherView_Click);
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl)).EndInit();
            this.superTabControl.ResumeLayout(false);
            this.tabPanelProtect.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewProtect)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.superTabControlPanelDBC.ResumeLayout(false);
            this.panelDBC.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOtherDBC)).EndInit();
            this.tabPanelStepValue.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStepValue)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            this.tabPanelIf.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewIf)).EndInit();
            this.superTabControlPanelSMBUS.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSmbus)).EndInit();
            this.tabPanelTelletiaPrt.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.SuperTabControl superTabControl;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelProtect;
        private DevComponents.DotNetBar.SuperTabItem tabItemProtect;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private ButtonSub btnApplyTo;
        private DevComponents.DotNetBar.ButtonItem btnApplyToSameStep;
        private DevComponents.DotNetBar.ButtonItem btnApplyToChgStep;
        private DevComponents.DotNetBar.ButtonItem btnApplyToDChgStep;
        private DevComponents.DotNetBar.ButtonItem btnApplyToAllStep;
        private DevComponents.DotNetBar.ButtonItem btnApplyToDesignatedStep;
        private DevComponents.DotNetBar.ButtonItem btnDelete;
        private DevComponents.DotNetBar.ButtonItem btnDeleteAll;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDelete;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemApplyToAllStep;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemApplyToAllChgStep;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemApplyToAllDChgStep;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemApplyToAllSameStep;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDeleteAllPrt;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelTelletiaPrt;
        private DevComponents.DotNetBar.SuperTabItem tabItemTelletiaPrt;
        private DevComponents.DotNetBar.PanelEx panelTelletiaPrt;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanelDBC;
        private DevComponents.DotNetBar.PanelEx panelDBC;
        private DevComponents.DotNetBar.SuperTabItem superTabItemDBC;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemToDesignatedStep;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelStepValue;
        private CommonCtrl.DataGridViewNF dataGridViewStepValue;
        private DevComponents.DotNetBar.SuperTabItem tabItemStepValue;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelIf;
        private CommonCtrl.DataGridViewNF dataGridViewIf;
        private DevComponents.DotNetBar.SuperTabItem tabItemIf;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDeleteAllIf;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDel;
        private CommonCtrl.DataGridViewNF dataGridViewProtect;
        private System.Windows.Forms.DataGridViewComboBoxColumn colPrtType;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colPrtValue1;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colPrtValue2;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colPrtValue3;
        private System.Windows.Forms.DataGridViewComboBoxColumn colStepValueType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStepValue;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDeleteAllThisPrt;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDeleteAllDBC;
        private CommonCtrl.DataGridViewNF dataGridViewOtherDBC;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDeleteAllSmbus;
        private System.Windows.Forms.DataGridViewComboBoxColumn colDBCSignal;
        private System.Windows.Forms.DataGridViewComboBoxColumn colDBCOperator;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colDBCCompareValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDBCComment;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanelSMBUS;
        private CommonCtrl.DataGridViewNF dataGridViewSmbus;
        private System.Windows.Forms.DataGridViewComboBoxColumn colName;
        private System.Windows.Forms.DataGridViewComboBoxColumn colSmbusOperator;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colSmbusCompareValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn colComment;
        private DevComponents.DotNetBar.SuperTabItem superTabItemSMBUS;
        private DevComponents.DotNetBar.SuperTabItem superTabItem3;
        private System.Windows.Forms.DataGridViewComboBoxColumn colIfFunc;
        private System.Windows.Forms.DataGridViewComboBoxColumn colIfValueType;
        private System.Windows.Forms.DataGridViewComboBoxColumn colIfOperator;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIfCompareValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIfFill;
        private DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn colIfGoto;
        private DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn colDBCGoto;
        private DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn colSmbusGoto;
    }
}
