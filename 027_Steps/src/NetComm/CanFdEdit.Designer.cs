namespace Steps.NetComm
{
    partial class CanFdEdit
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblMap = new System.Windows.Forms.Label();
            this.MenuItemCanMapRightChl = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripCAN = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.lblSignalList = new System.Windows.Forms.Label();
            this.dataGridViewCAN = new CommonCtrl.DataGridViewNF();
            this.colDataIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPlcIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSignal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnCancel = new System.Windows.Forms.Button();
            this.MenuItemDeleteAllMap = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDelSelectMap = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripRight = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnOK = new System.Windows.Forms.Button();
            this.dataGridViewRight = new CommonCtrl.DataGridViewNF();
            this.colMapIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMapChl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColCan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRS485 = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.dataGridView485 = new CommonCtrl.DataGridViewNF();
            this.col485Index = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col485IP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col485Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col485Signal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripRs485 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemMapRs485 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripCAN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCAN)).BeginInit();
            this.contextMenuStripRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView485)).BeginInit();
            this.contextMenuStripRs485.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMap
            // 
            this.lblMap.AutoSize = true;
            this.lblMap.Location = new System.Drawing.Point(386, 12);
            this.lblMap.Name = "lblMap";
            this.lblMap.Size = new System.Drawing.Size(32, 17);
            this.lblMap.TabIndex = 11;
            this.lblMap.Text = "映射";
            // 
            // MenuItemCanMapRightChl
            // 
            this.MenuItemCanMapRightChl.Name = "MenuItemCanMapRightChl";
            this.MenuItemCanMapRightChl.Size = new System.Drawing.Size(184, 22);
            this.MenuItemCanMapRightChl.Text = "映射到右边选中通道";
            this.MenuItemCanMapRightChl.Click += new System.EventHandler(this.MenuItemMapRightChl_Click);
            // 
            // contextMenuStripCAN
            // 
            this.contextMenuStripCAN.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemCanMapRightChl});
            this.contextMenuStripCAN.Name = "contextMenuStripLeft";
            this.contextMenuStripCAN.Size = new System.Drawing.Size(185, 26);
            // 
            // lblSignalList
            // 
            this.lblSignalList.AutoSize = true;
            this.lblSignalList.Location = new System.Drawing.Point(17, 12);
            this.lblSignalList.Name = "lblSignalList";
            this.lblSignalList.Size = new System.Drawing.Size(56, 17);
            this.lblSignalList.TabIndex = 10;
            this.lblSignalList.Text = "信号列表";
            // 
            // dataGridViewCAN
            // 
            this.dataGridViewCAN.AllowUserToAddRows = false;
            this.dataGridViewCAN.AllowUserToDeleteRows = false;
            this.dataGridViewCAN.AllowUserToResizeRows = false;
            this.dataGridViewCAN.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewCAN.bIntervalColor = false;
            this.dataGridViewCAN.bNeedDisableGray = false;
            this.dataGridViewCAN.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCAN.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCAN.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewCAN.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCAN.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDataIndex,
            this.colPlcIndex,
            this.colName,
            this.colSignal});
            this.dataGridViewCAN.ContextMenuStrip = this.contextMenuStripCAN;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewCAN.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewCAN.EnableCellValueChanged = true;
            this.dataGridViewCAN.EnableHeadersVisualStyles = false;
            this.dataGridViewCAN.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewCAN.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewCAN.Location = new System.Drawing.Point(17, 27);
            this.dataGridViewCAN.Name = "dataGridViewCAN";
            this.dataGridViewCAN.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCAN.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewCAN.RowHeadersVisible = false;
            this.dataGridViewCAN.RowTemplate.Height = 23;
            this.dataGridViewCAN.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewCAN.Size = new System.Drawing.Size(365, 141);
            this.dataGridViewCAN.TabIndex = 9;
            // 
            // colDataIndex
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colDataIndex.DefaultCellStyle = dataGridViewCellStyle4;
            this.colDataIndex.HeaderText = "编号";
            this.colDataIndex.Name = "colDataIndex";
            this.colDataIndex.ReadOnly = true;
            this.colDataIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDataIndex.Width = 70;
            // 
            // colPlcIndex
            // 
            this.colPlcIndex.HeaderText = "通讯模块IP";
            this.colPlcIndex.Name = "colPlcIndex";
            this.colPlcIndex.ReadOnly = true;
            this.colPlcIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colName
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colName.DefaultCellStyle = dataGridViewCellStyle5;
            this.colName.HeaderText = "名称";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colSignal
            // 
            this.colSignal.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colSignal.HeaderText = "信号名";
            this.colSignal.Name = "colSignal";
            this.colSignal.ReadOnly = true;
            this.colSignal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(425, 329);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 27);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // MenuItemDeleteAllMap
            // 
            this.MenuItemDeleteAllMap.Name = "MenuItemDeleteAllMap";
            this.MenuItemDeleteAllMap.Size = new System.Drawing.Size(148, 22);
            this.MenuItemDeleteAllMap.Text = "删除所有映射";
            this.MenuItemDeleteAllMap.Click += new System.EventHandler(this.MenuItemDeleteAllMap_Click);
            // 
            // MenuItemDelSelectMap
            // 
            this.MenuItemDelSelectMap.Name = "MenuItemDelSelectMap";
            this.MenuItemDelSelectMap.Size = new System.Drawing.Size(148, 22);
            this.MenuItemDelSelectMap.Text = "删除选中映射";
            this.MenuItemDelSelectMap.Click += new System.EventHandler(this.MenuItemDelSelectMap_Click);
            // 
            // contextMenuStripRight
            // 
            this.contextMenuStripRight.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemDelSelectMap,
            this.MenuItemDeleteAllMap});
            this.contextMenuStripRight.Name = "contextMenuStrip1";
            this.contextMenuStripRight.Size = new System.Drawing.Size(149, 48);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(227, 329);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 27);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // dataGridViewRight
            // 
            this.dataGridViewRight.AllowUserToAddRows = false;
            this.dataGridViewRight.AllowUserToDeleteRows = false;
            this.dataGridViewRight.AllowUserToResizeRows = false;
            this.dataGridViewRight.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewRight.bIntervalColor = false;
            this.dataGridViewRight.bNeedDisableGray = false;
            this.dataGridViewRight.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewRight.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle6.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewRight.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewRight.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRight.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colMapIndex,
            this.colMapChl,
            this.ColCan,
            this.colRS485});
            this.dataGridViewRight.ContextMenuStrip = this.contextMenuStripRight;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewRight.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewRight.EnableCellValueChanged = true;
            this.dataGridViewRight.EnableHeadersVisualStyles = false;
            this.dataGridViewRight.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewRight.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewRight.Location = new System.Drawing.Point(388, 27);
            this.dataGridViewRight.Name = "dataGridViewRight";
            this.dataGridViewRight.ReDrawHead = false;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewRight.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewRight.RowHeadersVisible = false;
            this.dataGridViewRight.RowTemplate.Height = 23;
            this.dataGridViewRight.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewRight.Size = new System.Drawing.Size(321, 294);
            this.dataGridViewRight.TabIndex = 6;
            this.dataGridViewRight.VirtualMode = true;
            this.dataGridViewRight.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewRight_CellValueNeeded);
            // 
            // colMapIndex
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colMapIndex.DefaultCellStyle = dataGridViewCellStyle9;
            this.colMapIndex.HeaderText = "#";
            this.colMapIndex.Name = "colMapIndex";
            this.colMapIndex.ReadOnly = true;
            this.colMapIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMapIndex.Width = 50;
            // 
            // colMapChl
            // 
            this.colMapChl.HeaderText = "通道";
            this.colMapChl.Name = "colMapChl";
            this.colMapChl.ReadOnly = true;
            this.colMapChl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMapChl.Width = 90;
            // 
            // ColCan
            // 
            this.ColCan.HeaderText = "CAN";
            this.ColCan.Name = "ColCan";
            this.ColCan.Width = 80;
            // 
            // colRS485
            // 
            this.colRS485.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colRS485.HeaderText = "RS485";
            this.colRS485.Max = 255D;
            this.colRS485.Name = "colRS485";
            this.colRS485.ReadOnly = true;
            this.colRS485.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colRS485.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRS485.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;
            // 
            // dataGridView485
            // 
            this.dataGridView485.AllowUserToAddRows = false;
            this.dataGridView485.AllowUserToDeleteRows = false;
            this.dataGridView485.AllowUserToResizeRows = false;
            this.dataGridView485.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView485.bIntervalColor = false;
            this.dataGridView485.bNeedDisableGray = false;
            this.dataGridView485.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView485.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle10.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView485.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridView485.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView485.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col485Index,
            this.col485IP,
            this.col485Name,
            this.col485Signal});
            this.dataGridView485.ContextMenuStrip = this.contextMenuStripRs485;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView485.DefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridView485.EnableCellValueChanged = true;
            this.dataGridView485.EnableHeadersVisualStyles = false;
            this.dataGridView485.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridView485.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridView485.Location = new System.Drawing.Point(17, 174);
            this.dataGridView485.Name = "dataGridView485";
            this.dataGridView485.ReDrawHead = false;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView485.RowHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.dataGridView485.RowHeadersVisible = false;
            this.dataGridView485.RowTemplate.Height = 23;
            this.dataGridView485.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView485.Size = new System.Drawing.Size(365, 147);
            this.dataGridView485.TabIndex = 12;
            // 
            // col485Index
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.col485Index.DefaultCellStyle = dataGridViewCellStyle13;
            this.col485Index.HeaderText = "编号";
            this.col485Index.Name = "col485Index";
            this.col485Index.ReadOnly = true;
            this.col485Index.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col485Index.Width = 70;
            // 
            // col485IP
            // 
            this.col485IP.HeaderText = "通讯模块IP";
            this.col485IP.Name = "col485IP";
            this.col485IP.ReadOnly = true;
            this.col485IP.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // col485Name
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.col485Name.DefaultCellStyle = dataGridViewCellStyle14;
            this.col485Name.HeaderText = "名称";
            this.col485Name.Name = "col485Name";
            this.col485Name.ReadOnly = true;
            this.col485Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col485Name.Width = 70;
            // 
            // col485Signal
            // 
            this.col485Signal.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col485Signal.HeaderText = "信号名";
            this.col485Signal.Name = "col485Signal";
            this.col485Signal.ReadOnly = true;
            this.col485Signal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStripRs485
            // 
            this.contextMenuStripRs485.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemMapRs485});
            this.contextMenuStripRs485.Name = "contextMenuStripRs485";
            this.contextMenuStripRs485.Size = new System.Drawing.Size(185, 26);
            // 
            // MenuItemMapRs485
            // 
            this.MenuItemMapRs485.Name = "MenuItemMapRs485";
            this.MenuItemMapRs485.Size = new System.Drawing.Size(184, 22);
            this.MenuItemMapRs485.Text = "映射到右边选中通道";
            this.MenuItemMapRs485.Click += new System.EventHandler(this.MenuItemMapRs485_Click);
            // 
            // CanFdEdit
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(725, 366);
            this.Controls.Add(this.dataGridView485);
            this.Controls.Add(this.lblMap);
            this.Controls.Add(this.lblSignalList);
            this.Controls.Add(this.dataGridViewCAN);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dataGridViewRight);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CanFdEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "参数配置";
            this.Load += new System.EventHandler(this.CanFdEdit_Load);
            this.contextMenuStripCAN.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCAN)).EndInit();
            this.contextMenuStripRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView485)).EndInit();
            this.contextMenuStripRs485.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblMap;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCanMapRightChl;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripCAN;
        private System.Windows.Forms.Label lblSignalList;
        private CommonCtrl.DataGridViewNF dataGridViewCAN;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDeleteAllMap;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDelSelectMap;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripRight;
        private System.Windows.Forms.Button btnOK;
        private CommonCtrl.DataGridViewNF dataGridViewRight;
        private CommonCtrl.DataGridViewNF dataGridView485;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDataIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPlcIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSignal;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripRs485;
        private System.Windows.Forms.ToolStripMenuItem MenuItemMapRs485;
        private System.Windows.Forms.DataGridViewTextBoxColumn col485Index;
        private System.Windows.Forms.DataGridViewTextBoxColumn col485IP;
        private System.Windows.Forms.DataGridViewTextBoxColumn col485Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn col485Signal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMapIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMapChl;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColCan;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colRS485;
    }
}
