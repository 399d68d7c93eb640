namespace Steps
{
    partial class BusIndexMapWnd
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dataGridViewBusIndexMap = new CommonCtrl.DataGridViewNF();
            this.colDevID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUnitID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChlID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRs485 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMsgChl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripBusIndex = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemCancelMap = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCancelCanMap = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCancelRs485Map = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCancelMsgChlMap = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemClearMap = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemAverageMap = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemAverageMapCan = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemAverageMapRs485 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemAverageMapMsgChl = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemCustomMapCan = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCanBusIndex1 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemBusIndex2 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemBusIndex3 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemBusIndex4 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemBusIndex5 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemBusIndex6 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemBusIndex7 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemBusIndex8 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCustomMapRs485 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemRs485BusIndex1 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemRs485BusIndex2 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemRs485BusIndex3 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemRs485BusIndex4 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemRs485BusIndex5 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemRs485BusIndex6 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemRs485BusIndex7 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemRs485BusIndex8 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCustomMapMsgChl = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemMsgChl0 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemMsgChl1 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemMsgChl2 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemMsgChl3 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemMsgChl4 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemMsgChl5 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemMsgChl6 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemMsgChl7 = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBusIndexMap)).BeginInit();
            this.contextMenuStripBusIndex.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(10);
            this.panel1.Size = new System.Drawing.Size(701, 416);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.SystemColors.Window;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.dataGridViewBusIndexMap);
            this.panel2.Location = new System.Drawing.Point(10, 10);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(5);
            this.panel2.Size = new System.Drawing.Size(681, 355);
            this.panel2.TabIndex = 79;
            // 
            // dataGridViewBusIndexMap
            // 
            this.dataGridViewBusIndexMap.AllowUserToAddRows = false;
            this.dataGridViewBusIndexMap.AllowUserToDeleteRows = false;
            this.dataGridViewBusIndexMap.AllowUserToResizeRows = false;
            this.dataGridViewBusIndexMap.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewBusIndexMap.bIntervalColor = false;
            this.dataGridViewBusIndexMap.bNeedDisableGray = false;
            this.dataGridViewBusIndexMap.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewBusIndexMap.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewBusIndexMap.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dataGridViewBusIndexMap.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewBusIndexMap.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewBusIndexMap.ColumnHeadersHeight = 25;
            this.dataGridViewBusIndexMap.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewBusIndexMap.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDevID,
            this.colUnitID,
            this.colChlID,
            this.colCan,
            this.colRs485,
            this.colMsgChl,
            this.colFill});
            this.dataGridViewBusIndexMap.ContextMenuStrip = this.contextMenuStripBusIndex;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewBusIndexMap.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewBusIndexMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewBusIndexMap.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewBusIndexMap.EnableCellValueChanged = true;
            this.dataGridViewBusIndexMap.EnableHeadersVisualStyles = false;
            this.dataGridViewBusIndexMap.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewBusIndexMap.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewBusIndexMap.Location = new System.Drawing.Point(5, 5);
            this.dataGridViewBusIndexMap.MultiSelect = false;
            this.dataGridViewBusIndexMap.Name = "dataGridViewBusIndexMap";
            this.dataGridViewBusIndexMap.ReDrawHead = false;
            this.dataGridViewBusIndexMap.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewBusIndexMap.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewBusIndexMap.RowHeadersVisible = false;
            this.dataGridViewBusIndexMap.RowHeadersWidth = 40;
            this.dataGridViewBusIndexMap.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGridViewBusIndexMap.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewBusIndexMap.RowTemplate.Height = 25;
            this.dataGridViewBusIndexMap.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewBusIndexMap.Size = new System.Drawing.Size(669, 343);
            this.dataGridViewBusIndexMap.TabIndex = 76;
            this.dataGridViewBusIndexMap.VirtualMode = true;
            this.dataGridViewBusIndexMap.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewBusIndexMap_CellClick);
            this.dataGridViewBusIndexMap.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewBusIndexMap_CellValueNeeded);
            // 
            // colDevID
            // 
            this.colDevID.Frozen = true;
            this.colDevID.HeaderText = "设备号";
            this.colDevID.Name = "colDevID";
            this.colDevID.ReadOnly = true;
            this.colDevID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDevID.Width = 80;
            // 
            // colUnitID
            // 
            this.colUnitID.Frozen = true;
            this.colUnitID.HeaderText = "单元号";
            this.colUnitID.Name = "colUnitID";
            this.colUnitID.ReadOnly = true;
            this.colUnitID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colUnitID.Width = 80;
            // 
            // colChlID
            // 
            this.colChlID.Frozen = true;
            this.colChlID.HeaderText = "通道号";
            this.colChlID.Name = "colChlID";
            this.colChlID.ReadOnly = true;
            this.colChlID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colChlID.Width = 80;
            // 
            // colCan
            // 
            this.colCan.HeaderText = "CAN";
            this.colCan.Name = "colCan";
            this.colCan.ReadOnly = true;
            this.colCan.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCan.Width = 130;
            // 
            // colRs485
            // 
            this.colRs485.HeaderText = "RS485";
            this.colRs485.Name = "colRs485";
            this.colRs485.ReadOnly = true;
            this.colRs485.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRs485.Width = 130;
            // 
            // colMsgChl
            // 
            this.colMsgChl.HeaderText = "报文通道";
            this.colMsgChl.Name = "colMsgChl";
            this.colMsgChl.ReadOnly = true;
            this.colMsgChl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMsgChl.Width = 130;
            // 
            // colFill
            // 
            this.colFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFill.HeaderText = "";
            this.colFill.Name = "colFill";
            this.colFill.ReadOnly = true;
            this.colFill.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStripBusIndex
            // 
            this.contextMenuStripBusIndex.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemCancelMap,
            this.MenuItemCancelCanMap,
            this.MenuItemCancelRs485Map,
            this.MenuItemCancelMsgChlMap,
            this.toolStripSeparator1,
            this.MenuItemClearMap,
            this.toolStripSeparator2,
            this.MenuItemAverageMap,
            this.MenuItemAverageMapCan,
            this.MenuItemAverageMapRs485,
            this.MenuItemAverageMapMsgChl,
            this.toolStripSeparator3,
            this.MenuItemCustomMapCan,
            this.MenuItemCustomMapRs485,
            this.MenuItemCustomMapMsgChl});
            this.contextMenuStripBusIndex.Name = "contextMenuStripBusIndex";
            this.contextMenuStripBusIndex.Size = new System.Drawing.Size(173, 286);
            this.contextMenuStripBusIndex.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripBusIndex_Opening);
            // 
            // MenuItemCancelMap
            // 
            this.MenuItemCancelMap.Name = "MenuItemCancelMap";
            this.MenuItemCancelMap.Size = new System.Drawing.Size(172, 22);
            this.MenuItemCancelMap.Text = "撤销映射";
            this.MenuItemCancelMap.Click += new System.EventHandler(this.MenuItemCancelMap_Click);
            // 
            // MenuItemCancelCanMap
            // 
            this.MenuItemCancelCanMap.Name = "MenuItemCancelCanMap";
            this.MenuItemCancelCanMap.Size = new System.Drawing.Size(172, 22);
            this.MenuItemCancelCanMap.Text = "撤销CAN映射";
            this.MenuItemCancelCanMap.Click += new System.EventHandler(this.MenuItemCancelCanMap_Click);
            // 
            // MenuItemCancelRs485Map
            // 
            this.MenuItemCancelRs485Map.Name = "MenuItemCancelRs485Map";
            this.MenuItemCancelRs485Map.Size = new System.Drawing.Size(172, 22);
            this.MenuItemCancelRs485Map.Text = "撤销RS485映射";
            this.MenuItemCancelRs485Map.Click += new System.EventHandler(this.MenuItemCancelRs485Map_Click);
            // 
            // MenuItemCancelMsgChlMap
            // 
            this.MenuItemCancelMsgChlMap.Name = "MenuItemCancelMsgChlMap";
            this.MenuItemCancelMsgChlMap.Size = new System.Drawing.Size(172, 22);
            this.MenuItemCancelMsgChlMap.Text = "撤销报文通道映射";
            this.MenuItemCancelMsgChlMap.Click += new System.EventHandler(this.MenuItemCancelMsgChlMap_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(169, 6);
            // 
            // MenuItemClearMap
            // 
            this.MenuItemClearMap.Name = "MenuItemClearMap";
            this.MenuItemClearMap.Size = new System.Drawing.Size(172, 22);
            this.MenuItemClearMap.Text = "全部清空";
            this.MenuItemClearMap.Click += new System.EventHandler(this.MenuItemClearMap_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(169, 6);
            // 
            // MenuItemAverageMap
            // 
            this.MenuItemAverageMap.Name = "MenuItemAverageMap";
            this.MenuItemAverageMap.Size = new System.Drawing.Size(172, 22);
            this.MenuItemAverageMap.Text = "平均映射";
            this.MenuItemAverageMap.Click += new System.EventHandler(this.MenuItemAverageMap_Click);
            // 
            // MenuItemAverageMapCan
            // 
            this.MenuItemAverageMapCan.Name = "MenuItemAverageMapCan";
            this.MenuItemAverageMapCan.Size = new System.Drawing.Size(172, 22);
            this.MenuItemAverageMapCan.Text = "平均映射CAN";
            this.MenuItemAverageMapCan.Click += new System.EventHandler(this.MenuItemAverageMapCan_Click);
            // 
            // MenuItemAverageMapRs485
            // 
            this.MenuItemAverageMapRs485.Name = "MenuItemAverageMapRs485";
            this.MenuItemAverageMapRs485.Size = new System.Drawing.Size(172, 22);
            this.MenuItemAverageMapRs485.Text = "平均映射RS485";
            this.MenuItemAverageMapRs485.Click += new System.EventHandler(this.MenuItemAverageMapRs485_Click);
            // 
            // MenuItemAverageMapMsgChl
            // 
            this.MenuItemAverageMapMsgChl.Name = "MenuItemAverageMapMsgChl";
            this.MenuItemAverageMapMsgChl.Size = new System.Drawing.Size(172, 22);
            this.MenuItemAverageMapMsgChl.Text = "平均映射报文通道";
            this.MenuItemAverageMapMsgChl.Click += new System.EventHandler(this.MenuItemAverageMapMsgChl_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(169, 6);
            // 
            // MenuItemCustomMapCan
            // 
            this.MenuItemCustomMapCan.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemCanBusIndex1,
            this.MenuItemBusIndex2,
            this.MenuItemBusIndex3,
            this.MenuItemBusIndex4,
            this.MenuItemBusIndex5,
            this.MenuItemBusIndex6,
            this.MenuItemBusIndex7,
            this.MenuItemBusIndex8});
            this.MenuItemCustomMapCan.Name = "MenuItemCustomMapCan";
            this.MenuItemCustomMapCan.Size = new System.Drawing.Size(172, 22);
            this.MenuItemCustomMapCan.Text = "自定义CAN";
            // 
            // MenuItemCanBusIndex1
            // 
            this.MenuItemCanBusIndex1.Name = "MenuItemCanBusIndex1";
            this.MenuItemCanBusIndex1.Size = new System.Drawing.Size(83, 22);
            this.MenuItemCanBusIndex1.Text = "1";
            this.MenuItemCanBusIndex1.Click += new System.EventHandler(this.MenuItemCanBusIndex_Click);
            // 
            // MenuItemBusIndex2
            // 
            this.MenuItemBusIndex2.Name = "MenuItemBusIndex2";
            this.MenuItemBusIndex2.Size = new System.Drawing.Size(83, 22);
            this.MenuItemBusIndex2.Text = "2";
            this.MenuItemBusIndex2.Click += new System.EventHandler(this.MenuItemCanBusIndex_Click);
            // 
            // MenuItemBusIndex3
            // 
            this.MenuItemBusIndex3.Name = "MenuItemBusIndex3";
            this.MenuItemBusIndex3.Size = new System.Drawing.Size(83, 22);
            this.MenuItemBusIndex3.Text = "3";
            this.MenuItemBusIndex3.Click += new System.EventHandler(this.MenuItemCanBusIndex_Click);
            // 
            // MenuItemBusIndex4
            // 
            this.MenuItemBusIndex4.Name = "MenuItemBusIndex4";
            this.MenuItemBusIndex4.Size = new System.Drawing.Size(83, 22);
            this.MenuItemBusIndex4.Text = "4";
            this.MenuItemBusIndex4.Click += new System.EventHandler(this.MenuItemCanBusIndex_Click);
            // 
            // MenuItemBusIndex5
            // 
            this.MenuItemBusIndex5.Name = "MenuItemBusIndex5";
            this.MenuItemBusIndex5.Size = new System.Drawing.Size(83, 22);
            this.MenuItemBusIndex5.Text = "5";
            this.MenuItemBusIndex5.Click += new System.EventHandler(this.MenuItemCanBusIndex_Click);
            // 
            // MenuItemBusIndex6
            // 
            this.MenuItemBusIndex6.Name = "MenuItemBusIndex6";
            this.MenuItemBusIndex6.Size = new System.Drawing.Size(83, 22);
            this.MenuItemBusIndex6.Text = "6";
            this.MenuItemBusIndex6.Click += new System.EventHandler(this.MenuItemCanBusIndex_Click);
            // 
            // MenuItemBusIndex7
            // 
            this.MenuItemBusIndex7.Name = "MenuItemBusIndex7";
            this.MenuItemBusIndex7.Size = new System.Drawing.Size(83, 22);
            this.MenuItemBusIndex7.Text = "7";
            this.MenuItemBusIndex7.Click += new System.EventHandler(this.MenuItemCanBusIndex_Click);
            // 
            // MenuItemBusIndex8
            // 
            this.MenuItemBusIndex8.Name = "MenuItemBusIndex8";
            this.MenuItemBusIndex8.Size = new System.Drawing.Size(83, 22);
            this.MenuItemBusIndex8.Text = "8";
            this.MenuItemBusIndex8.Click += new System.EventHandler(this.MenuItemCanBusIndex_Click);
            // 
            // MenuItemCustomMapRs485
            // 
            this.MenuItemCustomMapRs485.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemRs485BusIndex1,
            this.MenuItemRs485BusIndex2,
            this.MenuItemRs485BusIndex3,
            this.MenuItemRs485BusIndex4,
            this.MenuItemRs485BusIndex5,
            this.MenuItemRs485BusIndex6,
            this.MenuItemRs485BusIndex7,
            this.MenuItemRs485BusIndex8});
            this.MenuItemCustomMapRs485.Name = "MenuItemCustomMapRs485";
            this.MenuItemCustomMapRs485.Size = new System.Drawing.Size(172, 22);
            this.MenuItemCustomMapRs485.Text = "自定义RS485";
            // 
            // MenuItemRs485BusIndex1
            // 
            this.MenuItemRs485BusIndex1.Name = "MenuItemRs485BusIndex1";
            this.MenuItemRs485BusIndex1.Size = new System.Drawing.Size(83, 22);
            this.MenuItemRs485BusIndex1.Text = "1";
            this.MenuItemRs485BusIndex1.Click += new System.EventHandler(this.MenuItemRs485BusIndex_Click);
            // 
            // MenuItemRs485BusIndex2
            // 
            this.MenuItemRs485BusIndex2.Name = "MenuItemRs485BusIndex2";
            this.MenuItemRs485BusIndex2.Size = new System.Drawing.Size(83, 22);
            this.MenuItemRs485BusIndex2.Text = "2";
            this.MenuItemRs485BusIndex2.Click += new System.EventHandler(this.MenuItemRs485BusIndex_Click);
            // 
            // MenuItemRs485BusIndex3
            // 
            this.MenuItemRs485BusIndex3.Name = "MenuItemRs485BusIndex3";
            this.MenuItemRs485BusIndex3.Size = new System.Drawing.Size(83, 22);
            this.MenuItemRs485BusIndex3.Text = "3";
            this.MenuItemRs485BusIndex3.Click += new System.EventHandler(this.MenuItemRs485BusIndex_Click);
            // 
            // MenuItemRs485BusIndex4
            // 
            this.MenuItemRs485BusIndex4.Name = "MenuItemRs485BusIndex4";
            this.MenuItemRs485BusIndex4.Size = new System.Drawing.Size(83, 22);
            this.MenuItemRs485BusIndex4.Text = "4";
            this.MenuItemRs485BusIndex4.Click += new System.EventHandler(this.MenuItemRs485BusIndex_Click);
            // 
            // MenuItemRs485BusIndex5
            // 
            this.MenuItemRs485BusIndex5.Name = "MenuItemRs485BusIndex5";
            this.MenuItemRs485BusIndex5.Size = new System.Drawing.Size(83, 22);
            this.MenuItemRs485BusIndex5.Text = "5";
            this.MenuItemRs485BusIndex5.Click += new System.EventHandler(this.MenuItemRs485BusIndex_Click);
            // 
            // MenuItemRs485BusIndex6
            // 
            this.MenuItemRs485BusIndex6.Name = "MenuItemRs485BusIndex6";
            this.MenuItemRs485BusIndex6.Size = new System.Drawing.Size(83, 22);
            this.MenuItemRs485BusIndex6.Text = "6";
            this.MenuItemRs485BusIndex6.Click += new System.EventHandler(this.MenuItemRs485BusIndex_Click);
            // 
            // MenuItemRs485BusIndex7
            // 
            this.MenuItemRs485BusIndex7.Name = "MenuItemRs485BusIndex7";
            this.MenuItemRs485BusIndex7.Size = new System.Drawing.Size(83, 22);
            this.MenuItemRs485BusIndex7.Text = "7";
            this.MenuItemRs485BusIndex7.Click += new System.EventHandler(this.MenuItemRs485BusIndex_Click);
            // 
            // MenuItemRs485BusIndex8
            // 
            this.MenuItemRs485BusIndex8.Name = "MenuItemRs485BusIndex8";
            this.MenuItemRs485BusIndex8.Size = new System.Drawing.Size(83, 22);
            this.MenuItemRs485BusIndex8.Text = "8";
            this.MenuItemRs485BusIndex8.Click += new System.EventHandler(this.MenuItemRs485BusIndex_Click);
            // 
            // MenuItemCustomMapMsgChl
            // 
            this.MenuItemCustomMapMsgChl.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemMsgChl0,
            this.MenuItemMsgChl1,
            this.MenuItemMsgChl2,
            this.MenuItemMsgChl3,
            this.MenuItemMsgChl4,
            this.MenuItemMsgChl5,
            this.MenuItemMsgChl6,
            this.MenuItemMsgChl7});
            this.MenuItemCustomMapMsgChl.Name = "MenuItemCustomMapMsgChl";
            this.MenuItemCustomMapMsgChl.Size = new System.Drawing.Size(172, 22);
            this.MenuItemCustomMapMsgChl.Text = "自定义报文通道";
            // 
            // MenuItemMsgChl0
            // 
            this.MenuItemMsgChl0.Name = "MenuItemMsgChl0";
            this.MenuItemMsgChl0.Size = new System.Drawing.Size(83, 22);
            this.MenuItemMsgChl0.Text = "0";
            this.MenuItemMsgChl0.Click += new System.EventHandler(this.MenuItemMsgChl_Click);
            // 
            // MenuItemMsgChl1
            // 
            this.MenuItemMsgChl1.Name = "MenuItemMsgChl1";
            this.MenuItemMsgChl1.Size = new System.Drawing.Size(83, 22);
            this.MenuItemMsgChl1.Text = "1";
            this.MenuItemMsgChl1.Click += new System.EventHandler(this.MenuItemMsgChl_Click);
            // 
            // MenuItemMsgChl2
            // 
            this.MenuItemMsgChl2.Name = "MenuItemMsgChl2";
            this.MenuItemMsgChl2.Size = new System.Drawing.Size(83, 22);
            this.MenuItemMsgChl2.Text = "2";
            this.MenuItemMsgChl2.Click += new System.EventHandler(this.MenuItemMsgChl_Click);
            // 
            // MenuItemMsgChl3
            // 
            this.MenuItemMsgChl3.Name = "MenuItemMsgChl3";
            this.MenuItemMsgChl3.Size = new System.Drawing.Size(83, 22);
            this.MenuItemMsgChl3.Text = "3";
            this.MenuItemMsgChl3.Click += new System.EventHandler(this.MenuItemMsgChl_Click);
            // 
            // MenuItemMsgChl4
            // 
            this.MenuItemMsgChl4.Name = "MenuItemMsgChl4";
            this.MenuItemMsgChl4.Size = new System.Drawing.Size(83, 22);
            this.MenuItemMsgChl4.Text = "4";
            this.MenuItemMsgChl4.Click += new System.EventHandler(this.MenuItemMsgChl_Click);
            // 
            // MenuItemMsgChl5
            // 
            this.MenuItemMsgChl5.Name = "MenuItemMsgChl5";
            this.MenuItemMsgChl5.Size = new System.Drawing.Size(83, 22);
            this.MenuItemMsgChl5.Text = "5";
            this.MenuItemMsgChl5.Click += new System.EventHandler(this.MenuItemMsgChl_Click);
            // 
            // MenuItemMsgChl6
            // 
            this.MenuItemMsgChl6.Name = "MenuItemMsgChl6";
            this.MenuItemMsgChl6.Size = new System.Drawing.Size(83, 22);
            this.MenuItemMsgChl6.Text = "6";
            this.MenuItemMsgChl6.Click += new System.EventHandler(this.MenuItemMsgChl_Click);
            // 
            // MenuItemMsgChl7
            // 
            this.MenuItemMsgChl7.Name = "MenuItemMsgChl7";
            this.MenuItemMsgChl7.Size = new System.Drawing.Size(83, 22);
            this.MenuItemMsgChl7.Text = "7";
            this.MenuItemMsgChl7.Click += new System.EventHandler(this.MenuItemMsgChl_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(247, 379);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 27);
            this.btnCancel.TabIndex = 78;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(393, 379);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 27);
            this.btnOK.TabIndex = 77;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // BusIndexMapWnd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(701, 416);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BusIndexMapWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "总线序号映射";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BusIndexMapWnd_FormClosing);
            this.Load += new System.EventHandler(this.BusIndexMapWnd_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBusIndexMap)).EndInit();
            this.contextMenuStripBusIndex.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private CommonCtrl.DataGridViewNF dataGridViewBusIndexMap;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripBusIndex;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCancelMap;
        private System.Windows.Forms.ToolStripMenuItem MenuItemClearMap;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemAverageMapCan;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCustomMapCan;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCanBusIndex1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemBusIndex2;
        private System.Windows.Forms.ToolStripMenuItem MenuItemBusIndex3;
        private System.Windows.Forms.ToolStripMenuItem MenuItemBusIndex4;
        private System.Windows.Forms.ToolStripMenuItem MenuItemBusIndex5;
        private System.Windows.Forms.ToolStripMenuItem MenuItemBusIndex6;
        private System.Windows.Forms.ToolStripMenuItem MenuItemBusIndex7;
        private System.Windows.Forms.ToolStripMenuItem MenuItemBusIndex8;
        private System.Windows.Forms.ToolStripMenuItem MenuItemAverageMapRs485;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCustomMapRs485;
        private System.Windows.Forms.ToolStripMenuItem MenuItemRs485BusIndex1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemRs485BusIndex2;
        private System.Windows.Forms.ToolStripMenuItem MenuItemRs485BusIndex3;
        private System.Windows.Forms.ToolStripMenuItem MenuItemRs485BusIndex4;
        private System.Windows.Forms.ToolStripMenuItem MenuItemRs485BusIndex5;
        private System.Windows.Forms.ToolStripMenuItem MenuItemRs485BusIndex6;
        private System.Windows.Forms.ToolStripMenuItem MenuItemRs485BusIndex7;
        private System.Windows.Forms.ToolStripMenuItem MenuItemRs485BusIndex8;
        private System.Windows.Forms.ToolStripMenuItem MenuItemAverageMap;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCancelCanMap;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCancelRs485Map;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCancelMsgChlMap;
        private System.Windows.Forms.ToolStripMenuItem MenuItemAverageMapMsgChl;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCustomMapMsgChl;
        private System.Windows.Forms.ToolStripMenuItem MenuItemMsgChl0;
        private System.Windows.Forms.ToolStripMenuItem MenuItemMsgChl1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemMsgChl2;
        private System.Windows.Forms.ToolStripMenuItem MenuItemMsgChl3;
        private System.Windows.Forms.ToolStripMenuItem MenuItemMsgChl4;
        private System.Windows.Forms.ToolStripMenuItem MenuItemMsgChl5;
        private System.Windows.Forms.ToolStripMenuItem MenuItemMsgChl6;
        private System.Windows.Forms.ToolStripMenuItem MenuItemMsgChl7;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUnitID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChlID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCan;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRs485;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMsgChl;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFill;
    }
}
