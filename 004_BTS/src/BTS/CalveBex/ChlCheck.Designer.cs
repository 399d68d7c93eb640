namespace BTS.CalveBex
{
    partial class ChlCheck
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
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChlCheck));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.contextMenuStripFix = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridViewFix = new CommonCtrl.DataGridViewNF();
            this.colCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colFixID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.panelValue3 = new System.Windows.Forms.Panel();
            this.lblV3Seq = new System.Windows.Forms.Label();
            this.rbV3FirstRecord = new System.Windows.Forms.RadioButton();
            this.txtV3Seq = new CommonCtrl.LimitTextBox();
            this.rbV3Seq = new System.Windows.Forms.RadioButton();
            this.rbV3LastRecord = new System.Windows.Forms.RadioButton();
            this.panelValue1 = new System.Windows.Forms.Panel();
            this.lblV1Seq = new System.Windows.Forms.Label();
            this.rbV1FirstRecord = new System.Windows.Forms.RadioButton();
            this.txtV1Seq = new CommonCtrl.LimitTextBox();
            this.rbV1Seq = new System.Windows.Forms.RadioButton();
            this.rbV1LastRecord = new System.Windows.Forms.RadioButton();
            this.label20 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblBackUpPath = new System.Windows.Forms.Label();
            this.txtBackUpPath = new CommonCtrl.LimitTextBox();
            this.ckBoxV3 = new System.Windows.Forms.CheckBox();
            this.ckBoxV1 = new System.Windows.Forms.CheckBox();
            this.ckBoxV4 = new System.Windows.Forms.CheckBox();
            this.ckBoxV2 = new System.Windows.Forms.CheckBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtDV4 = new CommonCtrl.LimitTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtDV2 = new CommonCtrl.LimitTextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txtDV3 = new CommonCtrl.LimitTextBox();
            this.txtDV1 = new CommonCtrl.LimitTextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtTime3 = new CommonCtrl.LimitTextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtTime2 = new CommonCtrl.LimitTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtMultCap = new CommonCtrl.LimitTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtCrate = new CommonCtrl.LimitTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtTime1 = new CommonCtrl.LimitTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtOutput = new System.Windows.Forms.RichTextBox();
            this.timeCloseWnd = new System.Windows.Forms.Timer(this.components);
            this.btnSave = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.contextMenuStripFix.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panelValue3.SuspendLayout();
            this.panelValue1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.ContextMenuStrip = this.contextMenuStripFix;
            this.groupBox1.Controls.Add(this.dataGridViewFix);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(219, 600);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "夹具";
            // 
            // contextMenuStripFix
            // 
            this.contextMenuStripFix.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemSelect,
            this.MenuItemCancel});
            this.contextMenuStripFix.Name = "contextMenuStripFix";
            this.contextMenuStripFix.Size = new System.Drawing.Size(101, 48);
            this.contextMenuStripFix.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripFix_Opening);
            // 
            // MenuItemSelect
            // 
            this.MenuItemSelect.Name = "MenuItemSelect";
            this.MenuItemSelect.Size = new System.Drawing.Size(100, 22);
            this.MenuItemSelect.Text = "选择";
            this.MenuItemSelect.Click += new System.EventHandler(this.MenuItemSelect_Click);
            // 
            // MenuItemCancel
            // 
            this.MenuItemCancel.Name = "MenuItemCancel";
            this.MenuItemCancel.Size = new System.Drawing.Size(100, 22);
            this.MenuItemCancel.Text = "取消";
            this.MenuItemCancel.Click += new System.EventHandler(this.MenuItemCancel_Click);
            // 
            // dataGridViewFix
            // 
            this.dataGridViewFix.AllowUserToAddRows = false;
            this.dataGridViewFix.AllowUserToDeleteRows = false;
            this.dataGridViewFix.AllowUserToResizeColumns = false;
            this.dataGridViewFix.AllowUserToResizeRows = false;
            this.dataGridViewFix.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewFix.bIntervalColor = false;
            this.dataGridViewFix.bNeedDisableGray = false;
            this.dataGridViewFix.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewFix.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            headerStyle.Font = new System.Drawing.Font("微软雅黑", 9F);
            headerStyle.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewFix.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dataGridViewFix.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewFix.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCheck,
            this.colFixID,
            this.colStatus});
            cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = System.Drawing.SystemColors.Window;
            cellStyle.Font = new System.Drawing.Font("微软雅黑", 9F);
            cellStyle.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            cellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            cellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewFix.DefaultCellStyle = cellStyle;
            this.dataGridViewFix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewFix.EnableHeadersVisualStyles = false;
            this.dataGridViewFix.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewFix.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewFix.Location = new System.Drawing.Point(3, 17);
            this.dataGridViewFix.Name = "dataGridViewFix";
            this.dataGridViewFix.ReDrawHead = false;
            rowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderStyle.Font = new System.Drawing.Font("微软雅黑", 9F);
            rowHeaderStyle.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            rowHeaderStyle.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            rowHeaderStyle.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            rowHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewFix.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.dataGridViewFix.RowHeadersVisible = false;
            this.dataGridViewFix.RowTemplate.Height = 23;
            this.dataGridViewFix.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewFix.Size = new System.Drawing.Size(213, 580);
            this.dataGridViewFix.TabIndex = 0;
            this.dataGridViewFix.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewFix_CellContentDoubleClick);
            // 
            // colCheck
            // 
            this.colCheck.HeaderText = "选择";
            this.colCheck.Name = "colCheck";
            this.colCheck.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCheck.Width = 50;
            // 
            // colFixID
            // 
            this.colFixID.HeaderText = "夹具号";
            this.colFixID.Name = "colFixID";
            this.colFixID.ReadOnly = true;
            this.colFixID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFixID.Width = 60;
            // 
            // colStatus
            // 
            this.colStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colStatus.HeaderText = "产线状态";
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            this.colStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1002, 600);
            this.splitContainer1.SplitterDistance = 219;
            this.splitContainer1.TabIndex = 2;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.btnSave);
            this.splitContainer2.Panel1.Controls.Add(this.groupBox4);
            this.splitContainer2.Panel1.Controls.Add(this.btnStop);
            this.splitContainer2.Panel1.Controls.Add(this.btnStart);
            this.splitContainer2.Panel1.Controls.Add(this.groupBox3);
            this.splitContainer2.Panel1.Controls.Add(this.groupBox2);
            this.splitContainer2.Panel2.Controls.Add(this.txtOutput);
            this.splitContainer2.Size = new System.Drawing.Size(779, 600);
            this.splitContainer2.SplitterDistance = 275;
            this.splitContainer2.TabIndex = 0;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.panelValue3);
            this.groupBox4.Controls.Add(this.panelValue1);
            this.groupBox4.Controls.Add(this.label20);
            this.groupBox4.Controls.Add(this.label22);
            this.groupBox4.Location = new System.Drawing.Point(260, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(249, 241);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "取值";
            // 
            // panelValue3
            // 
            this.panelValue3.Controls.Add(this.lblV3Seq);
            this.panelValue3.Controls.Add(this.rbV3FirstRecord);
            this.panelValue3.Controls.Add(this.txtV3Seq);
            this.panelValue3.Controls.Add(this.rbV3Seq);
            this.panelValue3.Controls.Add(this.rbV3LastRecord);
            this.panelValue3.Location = new System.Drawing.Point(6, 148);
            this.panelValue3.Name = "panelValue3";
            this.panelValue3.Size = new System.Drawing.Size(227, 67);
            this.panelValue3.TabIndex = 8;
            // 
            // lblV3Seq
            // 
            this.lblV3Seq.AutoSize = true;
            this.lblV3Seq.Location = new System.Drawing.Point(133, 38);
            this.lblV3Seq.Name = "lblV3Seq";
            this.lblV3Seq.Size = new System.Drawing.Size(41, 12);
            this.lblV3Seq.TabIndex = 18;
            this.lblV3Seq.Text = "条记录";
            // 
            // rbV3FirstRecord
            // 
            this.rbV3FirstRecord.AutoSize = true;
            this.rbV3FirstRecord.Location = new System.Drawing.Point(6, 9);
            this.rbV3FirstRecord.Name = "rbV3FirstRecord";
            this.rbV3FirstRecord.Size = new System.Drawing.Size(83, 16);
            this.rbV3FirstRecord.TabIndex = 14;
            this.rbV3FirstRecord.Text = "第一条记录";
            this.rbV3FirstRecord.UseVisualStyleBackColor = true;
            // 
            // txtV3Seq
            // 
            this.txtV3Seq.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtV3Seq.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtV3Seq.Enabled = false;
            this.txtV3Seq.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtV3Seq.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtV3Seq.Location = new System.Drawing.Point(47, 33);
            this.txtV3Seq.Name = "txtV3Seq";
            this.txtV3Seq.ReadOnly = true;
            this.txtV3Seq.Size = new System.Drawing.Size(75, 23);
            this.txtV3Seq.TabIndex = 17;
            this.txtV3Seq.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtV3Seq.TextEncode")));
            this.txtV3Seq.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            // 
            // rbV3Seq
            // 
            this.rbV3Seq.AutoSize = true;
            this.rbV3Seq.Location = new System.Drawing.Point(6, 37);
            this.rbV3Seq.Name = "rbV3Seq";
            this.rbV3Seq.Size = new System.Drawing.Size(35, 16);
            this.rbV3Seq.TabIndex = 16;
            this.rbV3Seq.Text = "第";
            this.rbV3Seq.UseVisualStyleBackColor = true;
            this.rbV3Seq.CheckedChanged += new System.EventHandler(this.rbV3Seq_CheckedChanged);
            // 
            // rbV3LastRecord
            // 
            this.rbV3LastRecord.AutoSize = true;
            this.rbV3LastRecord.Checked = true;
            this.rbV3LastRecord.Location = new System.Drawing.Point(128, 8);
            this.rbV3LastRecord.Name = "rbV3LastRecord";
            this.rbV3LastRecord.Size = new System.Drawing.Size(95, 16);
            this.rbV3LastRecord.TabIndex = 15;
            this.rbV3LastRecord.TabStop = true;
            this.rbV3LastRecord.Text = "最后一条记录";
            this.rbV3LastRecord.UseVisualStyleBackColor = true;
            // 
            // panelValue1
            // 
            this.panelValue1.Controls.Add(this.lblV1Seq);
            this.panelValue1.Controls.Add(this.rbV1FirstRecord);
            this.panelValue1.Controls.Add(this.txtV1Seq);
            this.panelValue1.Controls.Add(this.rbV1Seq);
            this.panelValue1.Controls.Add(this.rbV1LastRecord);
            this.panelValue1.Location = new System.Drawing.Point(6, 45);
            this.panelValue1.Name = "panelValue1";
            this.panelValue1.Size = new System.Drawing.Size(227, 67);
            this.panelValue1.TabIndex = 6;
            // 
            // lblV1Seq
            // 
            this.lblV1Seq.AutoSize = true;
            this.lblV1Seq.Location = new System.Drawing.Point(133, 38);
            this.lblV1Seq.Name = "lblV1Seq";
            this.lblV1Seq.Size = new System.Drawing.Size(41, 12);
            this.lblV1Seq.TabIndex = 18;
            this.lblV1Seq.Text = "条记录";
            // 
            // rbV1FirstRecord
            // 
            this.rbV1FirstRecord.AutoSize = true;
            this.rbV1FirstRecord.Location = new System.Drawing.Point(6, 9);
            this.rbV1FirstRecord.Name = "rbV1FirstRecord";
            this.rbV1FirstRecord.Size = new System.Drawing.Size(83, 16);
            this.rbV1FirstRecord.TabIndex = 14;
            this.rbV1FirstRecord.Text = "第一条记录";
            this.rbV1FirstRecord.UseVisualStyleBackColor = true;
            // 
            // txtV1Seq
            // 
            this.txtV1Seq.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtV1Seq.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtV1Seq.Enabled = false;
            this.txtV1Seq.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtV1Seq.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtV1Seq.Location = new System.Drawing.Point(47, 33);
            this.txtV1Seq.Name = "txtV1Seq";
            this.txtV1Seq.ReadOnly = true;
            this.txtV1Seq.Size = new System.Drawing.Size(75, 23);
            this.txtV1Seq.TabIndex = 17;
            this.txtV1Seq.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtV1Seq.TextEncode")));
            this.txtV1Seq.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            // 
            // rbV1Seq
            // 
            this.rbV1Seq.AutoSize = true;
            this.rbV1Seq.Location = new System.Drawing.Point(6, 37);
            this.rbV1Seq.Name = "rbV1Seq";
            this.rbV1Seq.Size = new System.Drawing.Size(35, 16);
            this.rbV1Seq.TabIndex = 16;
            this.rbV1Seq.Text = "第";
            this.rbV1Seq.UseVisualStyleBackColor = true;
            this.rbV1Seq.CheckedChanged += new System.EventHandler(this.rbV1Seq_CheckedChanged);
            // 
            // rbV1LastRecord
            // 
            this.rbV1LastRecord.AutoSize = true;
            this.rbV1LastRecord.Checked = true;
            this.rbV1LastRecord.Location = new System.Drawing.Point(128, 8);
            this.rbV1LastRecord.Name = "rbV1LastRecord";
            this.rbV1LastRecord.Size = new System.Drawing.Size(95, 16);
            this.rbV1LastRecord.TabIndex = 15;
            this.rbV1LastRecord.TabStop = true;
            this.rbV1LastRecord.Text = "最后一条记录";
            this.rbV1LastRecord.UseVisualStyleBackColor = true;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(6, 128);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(89, 12);
            this.label20.TabIndex = 5;
            this.label20.Text = "工步3 搁置工步";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(6, 24);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(89, 12);
            this.label22.TabIndex = 3;
            this.label22.Text = "工步1 搁置工步";
            // 
            // btnStop
            // 
            this.btnStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStop.Enabled = false;
            this.btnStop.Location = new System.Drawing.Point(692, 245);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(75, 23);
            this.btnStop.TabIndex = 3;
            this.btnStop.Text = "停止测试";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnStart
            // 
            this.btnStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStart.Location = new System.Drawing.Point(594, 245);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(75, 23);
            this.btnStart.TabIndex = 2;
            this.btnStart.Text = "开始测试";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.lblBackUpPath);
            this.groupBox3.Controls.Add(this.txtBackUpPath);
            this.groupBox3.Controls.Add(this.ckBoxV3);
            this.groupBox3.Controls.Add(this.ckBoxV1);
            this.groupBox3.Controls.Add(this.ckBoxV4);
            this.groupBox3.Controls.Add(this.ckBoxV2);
            this.groupBox3.Controls.Add(this.label21);
            this.groupBox3.Controls.Add(this.txtDV4);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.txtDV2);
            this.groupBox3.Controls.Add(this.label19);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.txtDV3);
            this.groupBox3.Controls.Add(this.txtDV1);
            this.groupBox3.Location = new System.Drawing.Point(519, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(249, 241);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "判定条件(全部条件满足则判断为OK)";
            // 
            // lblBackUpPath
            // 
            this.lblBackUpPath.AutoSize = true;
            this.lblBackUpPath.Location = new System.Drawing.Point(6, 166);
            this.lblBackUpPath.Name = "lblBackUpPath";
            this.lblBackUpPath.Size = new System.Drawing.Size(89, 12);
            this.lblBackUpPath.TabIndex = 28;
            this.lblBackUpPath.Text = "结果备份路径：";
            // 
            // txtBackUpPath
            // 
            this.txtBackUpPath.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtBackUpPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBackUpPath.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtBackUpPath.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtBackUpPath.Location = new System.Drawing.Point(6, 192);
            this.txtBackUpPath.Name = "txtBackUpPath";
            this.txtBackUpPath.Size = new System.Drawing.Size(199, 23);
            this.txtBackUpPath.TabIndex = 27;
            this.txtBackUpPath.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtBackUpPath.TextEncode")));
            // 
            // ckBoxV3
            // 
            this.ckBoxV3.AutoSize = true;
            this.ckBoxV3.Location = new System.Drawing.Point(6, 131);
            this.ckBoxV3.Name = "ckBoxV3";
            this.ckBoxV3.Size = new System.Drawing.Size(108, 16);
            this.ckBoxV3.TabIndex = 26;
            this.ckBoxV3.Text = "|V3主-V3辅|  <";
            this.ckBoxV3.UseVisualStyleBackColor = true;
            // 
            // ckBoxV1
            // 
            this.ckBoxV1.AutoSize = true;
            this.ckBoxV1.Location = new System.Drawing.Point(6, 95);
            this.ckBoxV1.Name = "ckBoxV1";
            this.ckBoxV1.Size = new System.Drawing.Size(108, 16);
            this.ckBoxV1.TabIndex = 25;
            this.ckBoxV1.Text = "|V1主-V1辅|  <";
            this.ckBoxV1.UseVisualStyleBackColor = true;
            // 
            // ckBoxV4
            // 
            this.ckBoxV4.AutoSize = true;
            this.ckBoxV4.Location = new System.Drawing.Point(6, 63);
            this.ckBoxV4.Name = "ckBoxV4";
            this.ckBoxV4.Size = new System.Drawing.Size(108, 16);
            this.ckBoxV4.TabIndex = 24;
            this.ckBoxV4.Text = "|V1辅-V3辅|  >";
            this.ckBoxV4.UseVisualStyleBackColor = true;
            // 
            // ckBoxV2
            // 
            this.ckBoxV2.AutoSize = true;
            this.ckBoxV2.Location = new System.Drawing.Point(6, 28);
            this.ckBoxV2.Name = "ckBoxV2";
            this.ckBoxV2.Size = new System.Drawing.Size(108, 16);
            this.ckBoxV2.TabIndex = 23;
            this.ckBoxV2.Text = "|V1主-V3主|  >";
            this.ckBoxV2.UseVisualStyleBackColor = true;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(221, 65);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(17, 12);
            this.label21.TabIndex = 22;
            this.label21.Text = "mV";
            // 
            // txtDV4
            // 
            this.txtDV4.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtDV4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDV4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDV4.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtDV4.Location = new System.Drawing.Point(120, 59);
            this.txtDV4.Name = "txtDV4";
            this.txtDV4.Size = new System.Drawing.Size(86, 23);
            this.txtDV4.TabIndex = 21;
            this.txtDV4.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDV4.TextEncode")));
            this.txtDV4.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(221, 29);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(17, 12);
            this.label15.TabIndex = 19;
            this.label15.Text = "mV";
            // 
            // txtDV2
            // 
            this.txtDV2.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtDV2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDV2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDV2.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtDV2.Location = new System.Drawing.Point(120, 23);
            this.txtDV2.Name = "txtDV2";
            this.txtDV2.Size = new System.Drawing.Size(86, 23);
            this.txtDV2.TabIndex = 18;
            this.txtDV2.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDV2.TextEncode")));
            this.txtDV2.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(220, 100);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(17, 12);
            this.label19.TabIndex = 16;
            this.label19.Text = "mV";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(220, 134);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(17, 12);
            this.label17.TabIndex = 14;
            this.label17.Text = "mV";
            // 
            // txtDV3
            // 
            this.txtDV3.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtDV3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDV3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDV3.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtDV3.Location = new System.Drawing.Point(120, 127);
            this.txtDV3.Name = "txtDV3";
            this.txtDV3.Size = new System.Drawing.Size(85, 23);
            this.txtDV3.TabIndex = 13;
            this.txtDV3.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDV3.TextEncode")));
            this.txtDV3.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // txtDV1
            // 
            this.txtDV1.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtDV1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDV1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDV1.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtDV1.Location = new System.Drawing.Point(120, 93);
            this.txtDV1.Name = "txtDV1";
            this.txtDV1.Size = new System.Drawing.Size(85, 23);
            this.txtDV1.TabIndex = 11;
            this.txtDV1.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDV1.TextEncode")));
            this.txtDV1.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.txtTime3);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.txtTime2);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.txtMultCap);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.txtCrate);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.txtTime1);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(3, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(249, 241);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "工步参数";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(214, 203);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(17, 12);
            this.label12.TabIndex = 17;
            this.label12.Text = "ms";
            // 
            // txtTime3
            // 
            this.txtTime3.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtTime3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTime3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTime3.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtTime3.Location = new System.Drawing.Point(108, 198);
            this.txtTime3.Max = 9999999D;
            this.txtTime3.Name = "txtTime3";
            this.txtTime3.Size = new System.Drawing.Size(100, 23);
            this.txtTime3.TabIndex = 16;
            this.txtTime3.Text = "1000";
            this.txtTime3.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTime3.TextEncode")));
            this.txtTime3.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(48, 205);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(29, 12);
            this.label13.TabIndex = 15;
            this.label13.Text = "时间";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(214, 154);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(17, 12);
            this.label10.TabIndex = 14;
            this.label10.Text = "ms";
            // 
            // txtTime2
            // 
            this.txtTime2.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtTime2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTime2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTime2.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtTime2.Location = new System.Drawing.Point(108, 149);
            this.txtTime2.Max = 9999999D;
            this.txtTime2.Name = "txtTime2";
            this.txtTime2.Size = new System.Drawing.Size(100, 23);
            this.txtTime2.TabIndex = 13;
            this.txtTime2.Text = "200";
            this.txtTime2.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTime2.TextEncode")));
            this.txtTime2.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(48, 156);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(29, 12);
            this.label11.TabIndex = 12;
            this.label11.Text = "时间";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(214, 95);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(23, 12);
            this.label8.TabIndex = 11;
            this.label8.Text = "mAh";
            // 
            // txtMultCap
            // 
            this.txtMultCap.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtMultCap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMultCap.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtMultCap.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtMultCap.Location = new System.Drawing.Point(108, 90);
            this.txtMultCap.Name = "txtMultCap";
            this.txtMultCap.Size = new System.Drawing.Size(100, 23);
            this.txtMultCap.TabIndex = 10;
            this.txtMultCap.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtMultCap.TextEncode")));
            this.txtMultCap.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(48, 97);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 9;
            this.label9.Text = "标称容量";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(214, 124);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(11, 12);
            this.label6.TabIndex = 8;
            this.label6.Text = "C";
            // 
            // txtCrate
            // 
            this.txtCrate.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtCrate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCrate.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCrate.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtCrate.Location = new System.Drawing.Point(108, 119);
            this.txtCrate.Name = "txtCrate";
            this.txtCrate.Size = new System.Drawing.Size(100, 23);
            this.txtCrate.TabIndex = 7;
            this.txtCrate.Text = "0.2";
            this.txtCrate.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCrate.TextEncode")));
            this.txtCrate.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(48, 126);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 6;
            this.label7.Text = "倍率";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(214, 44);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 5;
            this.label5.Text = "ms";
            // 
            // txtTime1
            // 
            this.txtTime1.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtTime1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTime1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTime1.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtTime1.Location = new System.Drawing.Point(108, 39);
            this.txtTime1.Max = 9999999D;
            this.txtTime1.Name = "txtTime1";
            this.txtTime1.Size = new System.Drawing.Size(100, 23);
            this.txtTime1.TabIndex = 4;
            this.txtTime1.Text = "1000";
            this.txtTime1.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTime1.TextEncode")));
            this.txtTime1.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(48, 46);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "时间";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 179);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "工步3 搁置工步";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 69);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "工步2 CC工步";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "工步1 搁置工步";
            // 
            // txtOutput
            // 
            this.txtOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtOutput.Location = new System.Drawing.Point(0, 0);
            this.txtOutput.Name = "txtOutput";
            this.txtOutput.ReadOnly = true;
            this.txtOutput.Size = new System.Drawing.Size(779, 321);
            this.txtOutput.TabIndex = 0;
            this.txtOutput.Text = "";
            // 
            // timeCloseWnd
            // 
            this.timeCloseWnd.Tick += new System.EventHandler(this.timeCloseWnd_Tick);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(497, 245);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // ChlCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1002, 600);
            this.Controls.Add(this.splitContainer1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChlCheck";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "通道交叉点检";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ChlCheck_FormClosing);
            this.Load += new System.EventHandler(this.ChlCheck_Load);
            this.groupBox1.ResumeLayout(false);
            this.contextMenuStripFix.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFix)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.panelValue3.ResumeLayout(false);
            this.panelValue3.PerformLayout();
            this.panelValue1.ResumeLayout(false);
            this.panelValue1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        private CommonCtrl.DataGridViewNF dataGridViewFix;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox2;
        private CommonCtrl.LimitTextBox txtTime1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label12;
        private CommonCtrl.LimitTextBox txtTime3;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label10;
        private CommonCtrl.LimitTextBox txtTime2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label8;
        private CommonCtrl.LimitTextBox txtMultCap;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label6;
        private CommonCtrl.LimitTextBox txtCrate;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.RichTextBox txtOutput;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label17;
        private CommonCtrl.LimitTextBox txtDV3;
        private CommonCtrl.LimitTextBox txtDV1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripFix;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSelect;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCancel;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFixID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Panel panelValue1;
        private System.Windows.Forms.Panel panelValue3;
        private System.Windows.Forms.Label lblV3Seq;
        private System.Windows.Forms.RadioButton rbV3FirstRecord;
        private CommonCtrl.LimitTextBox txtV3Seq;
        private System.Windows.Forms.RadioButton rbV3Seq;
        private System.Windows.Forms.RadioButton rbV3LastRecord;
        private System.Windows.Forms.Label lblV1Seq;
        private System.Windows.Forms.RadioButton rbV1FirstRecord;
        private CommonCtrl.LimitTextBox txtV1Seq;
        private System.Windows.Forms.RadioButton rbV1Seq;
        private System.Windows.Forms.RadioButton rbV1LastRecord;
        private System.Windows.Forms.CheckBox ckBoxV3;
        private System.Windows.Forms.CheckBox ckBoxV1;
        private System.Windows.Forms.CheckBox ckBoxV4;
        private System.Windows.Forms.CheckBox ckBoxV2;
        private System.Windows.Forms.Label label21;
        private CommonCtrl.LimitTextBox txtDV4;
        private System.Windows.Forms.Label label15;
        private CommonCtrl.LimitTextBox txtDV2;
        private CommonCtrl.LimitTextBox txtBackUpPath;
        private System.Windows.Forms.Label lblBackUpPath;
        private System.Windows.Forms.Timer timeCloseWnd;
        private System.Windows.Forms.Button btnSave;
    }
}
