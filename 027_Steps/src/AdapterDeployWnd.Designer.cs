namespace Steps
{
    partial class AdapterDeployWnd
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

        #region Windows Form Designer generated code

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
            this.btnSet = new System.Windows.Forms.Button();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            this.panelBody = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBoxConvert = new System.Windows.Forms.GroupBox();
            this.comboBoxConvertSvr = new System.Windows.Forms.ComboBox();
            this.comboBoxConvertDev = new System.Windows.Forms.ComboBox();
            this.lblConvertDev = new DevComponents.DotNetBar.LabelX();
            this.lblConvertSvr = new DevComponents.DotNetBar.LabelX();
            this.groupBoxConnectDev = new System.Windows.Forms.GroupBox();
            this.panelDev = new System.Windows.Forms.Panel();
            this.dataGridViewDev = new CommonCtrl.DataGridViewNF();
            this.colDevIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSvrIp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDevFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuStripDev = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.DevMenuItemAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.DevMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.DevMenuItemClear = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBoxPlcComm = new System.Windows.Forms.GroupBox();
            this.panelPlcComm = new System.Windows.Forms.Panel();
            this.dataGridViewPlcComm = new CommonCtrl.DataGridViewNF();
            this.colPlc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIP = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colPort = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colDevAdd = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelTip = new System.Windows.Forms.Panel();
            this.lblTip = new DevComponents.DotNetBar.LabelX();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.btnAdapter = new System.Windows.Forms.Button();
            this.ProgressSelect = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.panelBody.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.groupBoxConvert.SuspendLayout();
            this.groupBoxConnectDev.SuspendLayout();
            this.panelDev.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDev)).BeginInit();
            this.MenuStripDev.SuspendLayout();
            this.groupBoxPlcComm.SuspendLayout();
            this.panelPlcComm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPlcComm)).BeginInit();
            this.panelTip.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSet
            // 
            this.btnSet.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSet.Location = new System.Drawing.Point(234, 2);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(138, 27);
            this.btnSet.TabIndex = 12;
            this.btnSet.Text = "设置";
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle1
            // 
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle2
            // 
            this.elementStyle2.BackColor = System.Drawing.Color.Gold;
            this.elementStyle2.BackColor2 = System.Drawing.Color.Bisque;
            this.elementStyle2.BackColorGradientAngle = 90;
            this.elementStyle2.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle2.Name = "elementStyle2";
            this.elementStyle2.TextColor = System.Drawing.Color.Black;
            // 
            // panelBody
            // 
            this.panelBody.Controls.Add(this.flowLayoutPanel1);
            this.panelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBody.Location = new System.Drawing.Point(10, 10);
            this.panelBody.Name = "panelBody";
            this.panelBody.Size = new System.Drawing.Size(388, 436);
            this.panelBody.TabIndex = 83;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.Controls.Add(this.groupBoxConvert);
            this.flowLayoutPanel1.Controls.Add(this.groupBoxConnectDev);
            this.flowLayoutPanel1.Controls.Add(this.groupBoxPlcComm);
            this.flowLayoutPanel1.Controls.Add(this.panelTip);
            this.flowLayoutPanel1.Controls.Add(this.panelBottom);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(388, 436);
            this.flowLayoutPanel1.TabIndex = 84;
            // 
            // groupBoxConvert
            // 
            this.groupBoxConvert.Controls.Add(this.comboBoxConvertSvr);
            this.groupBoxConvert.Controls.Add(this.comboBoxConvertDev);
            this.groupBoxConvert.Controls.Add(this.lblConvertDev);
            this.groupBoxConvert.Controls.Add(this.lblConvertSvr);
            this.groupBoxConvert.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.groupBoxConvert.Location = new System.Drawing.Point(3, 3);
            this.groupBoxConvert.Name = "groupBoxConvert";
            this.groupBoxConvert.Size = new System.Drawing.Size(383, 70);
            this.groupBoxConvert.TabIndex = 228;
            this.groupBoxConvert.TabStop = false;
            this.groupBoxConvert.Text = "转换器";
            // 
            // comboBoxConvertSvr
            // 
            this.comboBoxConvertSvr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxConvertSvr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.comboBoxConvertSvr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxConvertSvr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxConvertSvr.FormattingEnabled = true;
            this.comboBoxConvertSvr.Location = new System.Drawing.Point(242, 15);
            this.comboBoxConvertSvr.Name = "comboBoxConvertSvr";
            this.comboBoxConvertSvr.Size = new System.Drawing.Size(136, 25);
            this.comboBoxConvertSvr.TabIndex = 207;
            this.comboBoxConvertSvr.SelectedIndexChanged += new System.EventHandler(this.comboBoxConvertSvr_SelectedIndexChanged);
            // 
            // comboBoxConvertDev
            // 
            this.comboBoxConvertDev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxConvertDev.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.comboBoxConvertDev.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxConvertDev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxConvertDev.FormattingEnabled = true;
            this.comboBoxConvertDev.Location = new System.Drawing.Point(242, 42);
            this.comboBoxConvertDev.Name = "comboBoxConvertDev";
            this.comboBoxConvertDev.Size = new System.Drawing.Size(136, 25);
            this.comboBoxConvertDev.TabIndex = 206;
            // 
            // lblConvertDev
            // 
            this.lblConvertDev.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblConvertDev.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblConvertDev.Location = new System.Drawing.Point(11, 42);
            this.lblConvertDev.Margin = new System.Windows.Forms.Padding(0);
            this.lblConvertDev.Name = "lblConvertDev";
            this.lblConvertDev.Size = new System.Drawing.Size(195, 20);
            this.lblConvertDev.TabIndex = 202;
            this.lblConvertDev.Text = "设备";
            this.lblConvertDev.WordWrap = true;
            // 
            // lblConvertSvr
            // 
            this.lblConvertSvr.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblConvertSvr.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblConvertSvr.Location = new System.Drawing.Point(11, 16);
            this.lblConvertSvr.Margin = new System.Windows.Forms.Padding(0);
            this.lblConvertSvr.Name = "lblConvertSvr";
            this.lblConvertSvr.Size = new System.Drawing.Size(195, 20);
            this.lblConvertSvr.TabIndex = 201;
            this.lblConvertSvr.Text = "服务器IP";
            this.lblConvertSvr.WordWrap = true;
            // 
            // groupBoxConnectDev
            // 
            this.groupBoxConnectDev.Controls.Add(this.panelDev);
            this.groupBoxConnectDev.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.groupBoxConnectDev.Location = new System.Drawing.Point(3, 79);
            this.groupBoxConnectDev.Name = "groupBoxConnectDev";
            this.groupBoxConnectDev.Size = new System.Drawing.Size(383, 122);
            this.groupBoxConnectDev.TabIndex = 226;
            this.groupBoxConnectDev.TabStop = false;
            this.groupBoxConnectDev.Text = "连接转换器设备";
            // 
            // panelDev
            // 
            this.panelDev.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDev.BackColor = System.Drawing.SystemColors.Window;
            this.panelDev.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelDev.Controls.Add(this.dataGridViewDev);
            this.panelDev.Location = new System.Drawing.Point(5, 21);
            this.panelDev.Name = "panelDev";
            this.panelDev.Size = new System.Drawing.Size(373, 95);
            this.panelDev.TabIndex = 223;
            // 
            // dataGridViewDev
            // 
            this.dataGridViewDev.AllowUserToAddRows = false;
            this.dataGridViewDev.AllowUserToResizeRows = false;
            this.dataGridViewDev.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewDev.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewDev.bIntervalColor = false;
            this.dataGridViewDev.bNeedDisableGray = false;
            this.dataGridViewDev.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewDev.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDev.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dataGridViewDev.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDev.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewDev.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDev.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDevIndex,
            this.colSvrIp,
            this.colDev,
            this.colDevFill});
            this.dataGridViewDev.ContextMenuStrip = this.MenuStripDev;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewDev.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewDev.EnableCellValueChanged = true;
            this.dataGridViewDev.EnableHeadersVisualStyles = false;
            this.dataGridViewDev.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewDev.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewDev.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewDev.Name = "dataGridViewDev";
            this.dataGridViewDev.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDev.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewDev.RowHeadersVisible = false;
            this.dataGridViewDev.RowHeadersWidth = 40;
            this.dataGridViewDev.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewDev.RowTemplate.Height = 23;
            this.dataGridViewDev.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewDev.Size = new System.Drawing.Size(366, 90);
            this.dataGridViewDev.TabIndex = 12;
            this.dataGridViewDev.VirtualMode = true;
            this.dataGridViewDev.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewDev_CellValueNeeded);
            this.dataGridViewDev.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewDev_DataError);
            // 
            // colDevIndex
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colDevIndex.DefaultCellStyle = dataGridViewCellStyle4;
            this.colDevIndex.FillWeight = 40F;
            this.colDevIndex.HeaderText = "#";
            this.colDevIndex.Name = "colDevIndex";
            this.colDevIndex.ReadOnly = true;
            this.colDevIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDevIndex.Width = 40;
            // 
            // colSvrIp
            // 
            this.colSvrIp.FillWeight = 110F;
            this.colSvrIp.HeaderText = "服务器IP";
            this.colSvrIp.Name = "colSvrIp";
            this.colSvrIp.ReadOnly = true;
            this.colSvrIp.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colSvrIp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSvrIp.Width = 110;
            // 
            // colDev
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colDev.DefaultCellStyle = dataGridViewCellStyle5;
            this.colDev.FillWeight = 75F;
            this.colDev.HeaderText = "设备";
            this.colDev.Name = "colDev";
            this.colDev.ReadOnly = true;
            this.colDev.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colDev.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDev.Width = 75;
            // 
            // colDevFill
            // 
            this.colDevFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDevFill.FillWeight = 17F;
            this.colDevFill.HeaderText = "";
            this.colDevFill.Name = "colDevFill";
            this.colDevFill.ReadOnly = true;
            this.colDevFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // MenuStripDev
            // 
            this.MenuStripDev.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DevMenuItemAdd,
            this.DevMenuItemDelete,
            this.toolStripSeparator12,
            this.DevMenuItemClear});
            this.MenuStripDev.Name = "MenuStripSignal";
            this.MenuStripDev.Size = new System.Drawing.Size(101, 76);
            this.MenuStripDev.Opening += new System.ComponentModel.CancelEventHandler(this.MenuStripDev_Opening);
            // 
            // DevMenuItemAdd
            // 
            this.DevMenuItemAdd.Name = "DevMenuItemAdd";
            this.DevMenuItemAdd.Size = new System.Drawing.Size(100, 22);
            this.DevMenuItemAdd.Text = "添加";
            // 
            // DevMenuItemDelete
            // 
            this.DevMenuItemDelete.Name = "DevMenuItemDelete";
            this.DevMenuItemDelete.Size = new System.Drawing.Size(100, 22);
            this.DevMenuItemDelete.Text = "删除";
            this.DevMenuItemDelete.Click += new System.EventHandler(this.DevMenuItemDelete_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(97, 6);
            // 
            // DevMenuItemClear
            // 
            this.DevMenuItemClear.Name = "DevMenuItemClear";
            this.DevMenuItemClear.Size = new System.Drawing.Size(100, 22);
            this.DevMenuItemClear.Text = "清除";
            this.DevMenuItemClear.Click += new System.EventHandler(this.DevMenuItemClear_Click);
            // 
            // groupBoxPlcComm
            // 
            this.groupBoxPlcComm.Controls.Add(this.panelPlcComm);
            this.groupBoxPlcComm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.groupBoxPlcComm.Location = new System.Drawing.Point(3, 207);
            this.groupBoxPlcComm.Name = "groupBoxPlcComm";
            this.groupBoxPlcComm.Size = new System.Drawing.Size(383, 150);
            this.groupBoxPlcComm.TabIndex = 227;
            this.groupBoxPlcComm.TabStop = false;
            this.groupBoxPlcComm.Text = "PLC通讯参数";
            // 
            // panelPlcComm
            // 
            this.panelPlcComm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPlcComm.BackColor = System.Drawing.SystemColors.Window;
            this.panelPlcComm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelPlcComm.Controls.Add(this.dataGridViewPlcComm);
            this.panelPlcComm.Location = new System.Drawing.Point(5, 21);
            this.panelPlcComm.Name = "panelPlcComm";
            this.panelPlcComm.Size = new System.Drawing.Size(373, 123);
            this.panelPlcComm.TabIndex = 222;
            // 
            // dataGridViewPlcComm
            // 
            this.dataGridViewPlcComm.AllowUserToAddRows = false;
            this.dataGridViewPlcComm.AllowUserToResizeRows = false;
            this.dataGridViewPlcComm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewPlcComm.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewPlcComm.bIntervalColor = false;
            this.dataGridViewPlcComm.bNeedDisableGray = false;
            this.dataGridViewPlcComm.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewPlcComm.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewPlcComm.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dataGridViewPlcComm.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle6.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewPlcComm.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewPlcComm.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPlcComm.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPlc,
            this.colIP,
            this.colPort,
            this.colDevAdd,
            this.colFill});
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewPlcComm.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewPlcComm.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewPlcComm.EnableCellValueChanged = true;
            this.dataGridViewPlcComm.EnableHeadersVisualStyles = false;
            this.dataGridViewPlcComm.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewPlcComm.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewPlcComm.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewPlcComm.Name = "dataGridViewPlcComm";
            this.dataGridViewPlcComm.ReDrawHead = false;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewPlcComm.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewPlcComm.RowHeadersVisible = false;
            this.dataGridViewPlcComm.RowHeadersWidth = 40;
            this.dataGridViewPlcComm.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewPlcComm.RowTemplate.Height = 23;
            this.dataGridViewPlcComm.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewPlcComm.Size = new System.Drawing.Size(366, 118);
            this.dataGridViewPlcComm.TabIndex = 11;
            this.dataGridViewPlcComm.VirtualMode = true;
            this.dataGridViewPlcComm.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewPlcComm_CellValueNeeded);
            this.dataGridViewPlcComm.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewPlcComm_CellValuePushed);
            // 
            // colPlc
            // 
            this.colPlc.FillWeight = 50F;
            this.colPlc.HeaderText = "PLC";
            this.colPlc.Name = "colPlc";
            this.colPlc.ReadOnly = true;
            this.colPlc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPlc.Width = 50;
            // 
            // colIP
            // 
            this.colIP.HeaderText = "IP";
            this.colIP.Name = "colIP";
            this.colIP.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colIP.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colPort
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colPort.DefaultCellStyle = dataGridViewCellStyle9;
            this.colPort.HeaderText = "端口";
            this.colPort.Name = "colPort";
            this.colPort.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colPort.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPort.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            this.colPort.Width = 70;
            // 
            // colDevAdd
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colDevAdd.DefaultCellStyle = dataGridViewCellStyle10;
            this.colDevAdd.FillWeight = 120F;
            this.colDevAdd.HeaderText = "外部设备地址";
            this.colDevAdd.Name = "colDevAdd";
            this.colDevAdd.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDevAdd.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            this.colDevAdd.Width = 135;
            // 
            // colFill
            // 
            this.colFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFill.FillWeight = 27F;
            this.colFill.HeaderText = "";
            this.colFill.Name = "colFill";
            this.colFill.ReadOnly = true;
            this.colFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // panelTip
            // 
            this.panelTip.Controls.Add(this.lblTip);
            this.panelTip.Location = new System.Drawing.Point(0, 360);
            this.panelTip.Margin = new System.Windows.Forms.Padding(0);
            this.panelTip.Name = "panelTip";
            this.panelTip.Padding = new System.Windows.Forms.Padding(1);
            this.panelTip.Size = new System.Drawing.Size(388, 40);
            this.panelTip.TabIndex = 216;
            this.panelTip.Visible = false;
            // 
            // lblTip
            // 
            this.lblTip.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTip.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTip.ForeColor = System.Drawing.Color.Red;
            this.lblTip.Location = new System.Drawing.Point(1, 1);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(386, 38);
            this.lblTip.TabIndex = 224;
            this.lblTip.Text = "注：未找到转换器, 设备列表可能未添加转换器所在设备的服务器IP!";
            this.lblTip.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.lblTip.WordWrap = true;
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.btnSet);
            this.panelBottom.Controls.Add(this.btnAdapter);
            this.panelBottom.Location = new System.Drawing.Point(0, 403);
            this.panelBottom.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(388, 32);
            this.panelBottom.TabIndex = 229;
            // 
            // btnAdapter
            // 
            this.btnAdapter.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAdapter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAdapter.Location = new System.Drawing.Point(18, 2);
            this.btnAdapter.Name = "btnAdapter";
            this.btnAdapter.Size = new System.Drawing.Size(138, 27);
            this.btnAdapter.TabIndex = 215;
            this.btnAdapter.Text = "外部设备转换器配置";
            this.btnAdapter.Click += new System.EventHandler(this.btnAdapter_Click);
            // 
            // ProgressSelect
            // 
            this.ProgressSelect.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ProgressSelect.BackColor = System.Drawing.Color.Transparent;
            this.ProgressSelect.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ProgressSelect.Location = new System.Drawing.Point(147, 171);
            this.ProgressSelect.Name = "ProgressSelect";
            this.ProgressSelect.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Pie;
            this.ProgressSelect.ProgressColor = System.Drawing.Color.LawnGreen;
            this.ProgressSelect.Size = new System.Drawing.Size(115, 115);
            this.ProgressSelect.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.ProgressSelect.TabIndex = 85;
            this.ProgressSelect.Visible = false;
            // 
            // AdapterDeployWnd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(408, 456);
            this.Controls.Add(this.ProgressSelect);
            this.Controls.Add(this.panelBody);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdapterDeployWnd";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "外部设备转换器部署";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AdapterDeployWnd_FormClosed);
            this.Load += new System.EventHandler(this.AdapterDeployWnd_Load);
            this.panelBody.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.groupBoxConvert.ResumeLayout(false);
            this.groupBoxConnectDev.ResumeLayout(false);
            this.panelDev.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDev)).EndInit();
            this.MenuStripDev.ResumeLayout(false);
            this.groupBoxPlcComm.ResumeLayout(false);
            this.panelPlcComm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPlcComm)).EndInit();
            this.panelTip.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnSet;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private DevComponents.AdvTree.Node svr1;
        private System.Windows.Forms.Panel panelBody;
        private System.Windows.Forms.Panel panelPlcComm;
        private CommonCtrl.DataGridViewNF dataGridViewPlcComm;
        private System.Windows.Forms.Panel panelDev;
        private CommonCtrl.DataGridViewNF dataGridViewDev;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSvrIp;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDev;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevFill;
        private System.Windows.Forms.ContextMenuStrip MenuStripDev;
        private System.Windows.Forms.ToolStripMenuItem DevMenuItemAdd;
        private System.Windows.Forms.ToolStripMenuItem DevMenuItemDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem DevMenuItemClear;
        private System.Windows.Forms.Button btnAdapter;
        private System.Windows.Forms.GroupBox groupBoxConnectDev;
        private System.Windows.Forms.GroupBox groupBoxPlcComm;
        private System.Windows.Forms.GroupBox groupBoxConvert;
        private DevComponents.DotNetBar.LabelX lblConvertDev;
        private DevComponents.DotNetBar.LabelX lblConvertSvr;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panelBottom;
        private DevComponents.DotNetBar.Controls.CircularProgress ProgressSelect;
        private System.Windows.Forms.ComboBox comboBoxConvertSvr;
        private System.Windows.Forms.ComboBox comboBoxConvertDev;
        private System.Windows.Forms.Panel panelTip;
        private DevComponents.DotNetBar.LabelX lblTip;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPlc;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colIP;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colPort;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colDevAdd;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFill;
    }
}
