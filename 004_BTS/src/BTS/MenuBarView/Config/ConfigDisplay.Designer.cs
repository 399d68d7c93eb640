namespace BTS.MenuBarView.Config
{
    partial class ConfigDisplay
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigDisplay));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblCurveTimeUnit = new DevComponents.DotNetBar.LabelX();
            this.txtCurveTime = new CommonCtrl.LimitTextBox();
            this.lblCurveTime = new DevComponents.DotNetBar.LabelX();
            this.checkBoxShowInTaskBarWhenMin = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxDesplayHideRealDev = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxDesplayShowAllChl = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblDesplayRightMenuType = new DevComponents.DotNetBar.LabelX();
            this.dataGridViewDisplayRightMenuType = new CommonCtrl.DataGridViewNF();
            this.colDisplayRightMenuTypeSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colDisplayRightMenuType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDisplayRightMenuShortCut = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblDesplaySplitChlCountTip = new DevComponents.DotNetBar.LabelX();
            this.txtDesplaySplitChlCount = new CommonCtrl.LimitTextBox();
            this.lblDesplaySplitChlCount = new DevComponents.DotNetBar.LabelX();
            this.txtDesplayChlCountEachRow = new CommonCtrl.LimitTextBox();
            this.lblDesplayChlCountEachRow = new DevComponents.DotNetBar.LabelX();
            this.lblDesplayChlCountEachRowTip = new DevComponents.DotNetBar.LabelX();
            this.lblDesplayViewType = new DevComponents.DotNetBar.LabelX();
            this.dataGridViewDisplayViewType = new CommonCtrl.DataGridViewNF();
            this.colDisplayViewTypeSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colDesplayViewType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkBoxDesplayShowDevType = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblDesplay = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDisplayRightMenuType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDisplayViewType)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCurveTimeUnit
            // 
            this.lblCurveTimeUnit.AutoSize = true;
            this.lblCurveTimeUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCurveTimeUnit.Location = new System.Drawing.Point(288, 125);
            this.lblCurveTimeUnit.Name = "lblCurveTimeUnit";
            this.lblCurveTimeUnit.Size = new System.Drawing.Size(13, 16);
            this.lblCurveTimeUnit.TabIndex = 104;
            this.lblCurveTimeUnit.Text = "s";
            this.lblCurveTimeUnit.Click += new System.EventHandler(this.ConfigDisplay_Click);
            // 
            // txtCurveTime
            // 
            this.txtCurveTime.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtCurveTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCurveTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCurveTime.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtCurveTime.Location = new System.Drawing.Point(217, 123);
            this.txtCurveTime.Max = 999D;
            this.txtCurveTime.MaxLength = 40;
            this.txtCurveTime.Min = 0D;
            this.txtCurveTime.Name = "txtCurveTime";
            this.txtCurveTime.Size = new System.Drawing.Size(67, 23);
            this.txtCurveTime.TabIndex = 103;
            this.txtCurveTime.Text = "60";
            this.txtCurveTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCurveTime.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCurveTime.TextEncode")));
            this.txtCurveTime.TextInputType = CommonCtrl.LimitTextBox.InputType.UnsignedInteger;
            this.txtCurveTime.Click += new System.EventHandler(this.ConfigDisplay_Click);
            // 
            // lblCurveTime
            // 
            this.lblCurveTime.AutoSize = true;
            this.lblCurveTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCurveTime.Location = new System.Drawing.Point(30, 125);
            this.lblCurveTime.Name = "lblCurveTime";
            this.lblCurveTime.Size = new System.Drawing.Size(81, 18);
            this.lblCurveTime.TabIndex = 102;
            this.lblCurveTime.Text = "实时曲线时间";
            this.lblCurveTime.Click += new System.EventHandler(this.ConfigDisplay_Click);
            // 
            // checkBoxShowInTaskBarWhenMin
            // 
            this.checkBoxShowInTaskBarWhenMin.AutoSize = true;
            this.checkBoxShowInTaskBarWhenMin.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxShowInTaskBarWhenMin.Location = new System.Drawing.Point(30, 96);
            this.checkBoxShowInTaskBarWhenMin.Name = "checkBoxShowInTaskBarWhenMin";
            this.checkBoxShowInTaskBarWhenMin.Size = new System.Drawing.Size(150, 18);
            this.checkBoxShowInTaskBarWhenMin.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxShowInTaskBarWhenMin.TabIndex = 101;
            this.checkBoxShowInTaskBarWhenMin.Text = "最小化时在任务栏显示";
            this.checkBoxShowInTaskBarWhenMin.Click += new System.EventHandler(this.ConfigDisplay_Click);
            // 
            // checkBoxDesplayHideRealDev
            // 
            this.checkBoxDesplayHideRealDev.AutoSize = true;
            this.checkBoxDesplayHideRealDev.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxDesplayHideRealDev.Location = new System.Drawing.Point(30, 50);
            this.checkBoxDesplayHideRealDev.Name = "checkBoxDesplayHideRealDev";
            this.checkBoxDesplayHideRealDev.Size = new System.Drawing.Size(200, 18);
            this.checkBoxDesplayHideRealDev.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxDesplayHideRealDev.TabIndex = 100;
            this.checkBoxDesplayHideRealDev.Text = "隐藏真实设备(只显示超级映射)";
            this.checkBoxDesplayHideRealDev.CheckedChanged += new System.EventHandler(this.checkBoxDesplayHideRealDev_CheckedChanged);
            this.checkBoxDesplayHideRealDev.Click += new System.EventHandler(this.ConfigDisplay_Click);
            // 
            // checkBoxDesplayShowAllChl
            // 
            this.checkBoxDesplayShowAllChl.AutoSize = true;
            this.checkBoxDesplayShowAllChl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxDesplayShowAllChl.Location = new System.Drawing.Point(30, 73);
            this.checkBoxDesplayShowAllChl.Name = "checkBoxDesplayShowAllChl";
            this.checkBoxDesplayShowAllChl.Size = new System.Drawing.Size(175, 18);
            this.checkBoxDesplayShowAllChl.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxDesplayShowAllChl.TabIndex = 99;
            this.checkBoxDesplayShowAllChl.Text = "显示选中服务器下所有通道";
            this.checkBoxDesplayShowAllChl.Click += new System.EventHandler(this.ConfigDisplay_Click);
            // 
            // lblDesplayRightMenuType
            // 
            this.lblDesplayRightMenuType.AutoSize = true;
            this.lblDesplayRightMenuType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDesplayRightMenuType.Location = new System.Drawing.Point(30, 450);
            this.lblDesplayRightMenuType.Name = "lblDesplayRightMenuType";
            this.lblDesplayRightMenuType.Size = new System.Drawing.Size(81, 18);
            this.lblDesplayRightMenuType.TabIndex = 98;
            this.lblDesplayRightMenuType.Text = "右键菜单功能";
            this.lblDesplayRightMenuType.Click += new System.EventHandler(this.ConfigDisplay_Click);
            // 
            // dataGridViewDisplayRightMenuType
            // 
            this.dataGridViewDisplayRightMenuType.AllowUserToAddRows = false;
            this.dataGridViewDisplayRightMenuType.AllowUserToResizeColumns = false;
            this.dataGridViewDisplayRightMenuType.AllowUserToResizeRows = false;
            this.dataGridViewDisplayRightMenuType.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dataGridViewDisplayRightMenuType.bIntervalColor = false;
            this.dataGridViewDisplayRightMenuType.bNeedDisableGray = false;
            this.dataGridViewDisplayRightMenuType.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDisplayRightMenuType.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDisplayRightMenuType.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewDisplayRightMenuType.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDisplayRightMenuType.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDisplayRightMenuTypeSelect,
            this.colDisplayRightMenuType,
            this.colDisplayRightMenuShortCut});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewDisplayRightMenuType.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewDisplayRightMenuType.EnableHeadersVisualStyles = false;
            this.dataGridViewDisplayRightMenuType.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewDisplayRightMenuType.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewDisplayRightMenuType.Location = new System.Drawing.Point(45, 469);
            this.dataGridViewDisplayRightMenuType.MultiSelect = false;
            this.dataGridViewDisplayRightMenuType.Name = "dataGridViewDisplayRightMenuType";
            this.dataGridViewDisplayRightMenuType.ReDrawHead = false;
            this.dataGridViewDisplayRightMenuType.RowHeadersVisible = false;
            this.dataGridViewDisplayRightMenuType.RowTemplate.Height = 23;
            this.dataGridViewDisplayRightMenuType.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewDisplayRightMenuType.Size = new System.Drawing.Size(387, 287);
            this.dataGridViewDisplayRightMenuType.TabIndex = 97;
            this.dataGridViewDisplayRightMenuType.Click += new System.EventHandler(this.ConfigDisplay_Click);
            this.dataGridViewDisplayRightMenuType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewDisplayRightMenuType_KeyDown);
            // 
            // colDisplayRightMenuTypeSelect
            // 
            this.colDisplayRightMenuTypeSelect.HeaderText = "选择";
            this.colDisplayRightMenuTypeSelect.Name = "colDisplayRightMenuTypeSelect";
            this.colDisplayRightMenuTypeSelect.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colDisplayRightMenuTypeSelect.Width = 60;
            // 
            // colDisplayRightMenuType
            // 
            this.colDisplayRightMenuType.HeaderText = "类型";
            this.colDisplayRightMenuType.Name = "colDisplayRightMenuType";
            this.colDisplayRightMenuType.ReadOnly = true;
            this.colDisplayRightMenuType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDisplayRightMenuType.Width = 160;
            // 
            // colDisplayRightMenuShortCut
            // 
            this.colDisplayRightMenuShortCut.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colDisplayRightMenuShortCut.DefaultCellStyle = dataGridViewCellStyle3;
            this.colDisplayRightMenuShortCut.HeaderText = "快捷键";
            this.colDisplayRightMenuShortCut.Name = "colDisplayRightMenuShortCut";
            this.colDisplayRightMenuShortCut.ReadOnly = true;
            this.colDisplayRightMenuShortCut.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // lblDesplaySplitChlCountTip
            // 
            this.lblDesplaySplitChlCountTip.AutoSize = true;
            this.lblDesplaySplitChlCountTip.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDesplaySplitChlCountTip.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblDesplaySplitChlCountTip.Location = new System.Drawing.Point(45, 428);
            this.lblDesplaySplitChlCountTip.Name = "lblDesplaySplitChlCountTip";
            this.lblDesplaySplitChlCountTip.Size = new System.Drawing.Size(192, 18);
            this.lblDesplaySplitChlCountTip.TabIndex = 96;
            this.lblDesplaySplitChlCountTip.Text = "每隔设定通道个数显示一条分割线";
            this.lblDesplaySplitChlCountTip.Click += new System.EventHandler(this.ConfigDisplay_Click);
            // 
            // txtDesplaySplitChlCount
            // 
            this.txtDesplaySplitChlCount.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtDesplaySplitChlCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDesplaySplitChlCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDesplaySplitChlCount.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtDesplaySplitChlCount.Location = new System.Drawing.Point(215, 404);
            this.txtDesplaySplitChlCount.MaxLength = 40;
            this.txtDesplaySplitChlCount.Min = 0D;
            this.txtDesplaySplitChlCount.Name = "txtDesplaySplitChlCount";
            this.txtDesplaySplitChlCount.Size = new System.Drawing.Size(67, 23);
            this.txtDesplaySplitChlCount.TabIndex = 95;
            this.txtDesplaySplitChlCount.Text = "16";
            this.txtDesplaySplitChlCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDesplaySplitChlCount.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDesplaySplitChlCount.TextEncode")));
            this.txtDesplaySplitChlCount.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            this.txtDesplaySplitChlCount.Click += new System.EventHandler(this.ConfigDisplay_Click);
            // 
            // lblDesplaySplitChlCount
            // 
            this.lblDesplaySplitChlCount.AutoSize = true;
            this.lblDesplaySplitChlCount.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDesplaySplitChlCount.Location = new System.Drawing.Point(30, 406);
            this.lblDesplaySplitChlCount.Name = "lblDesplaySplitChlCount";
            this.lblDesplaySplitChlCount.Size = new System.Drawing.Size(68, 18);
            this.lblDesplaySplitChlCount.TabIndex = 94;
            this.lblDesplaySplitChlCount.Text = "通道分割线";
            this.lblDesplaySplitChlCount.Click += new System.EventHandler(this.ConfigDisplay_Click);
            // 
            // txtDesplayChlCountEachRow
            // 
            this.txtDesplayChlCountEachRow.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtDesplayChlCountEachRow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDesplayChlCountEachRow.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDesplayChlCountEachRow.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtDesplayChlCountEachRow.Location = new System.Drawing.Point(215, 361);
            this.txtDesplayChlCountEachRow.MaxLength = 40;
            this.txtDesplayChlCountEachRow.Min = 0D;
            this.txtDesplayChlCountEachRow.Name = "txtDesplayChlCountEachRow";
            this.txtDesplayChlCountEachRow.Size = new System.Drawing.Size(64, 23);
            this.txtDesplayChlCountEachRow.TabIndex = 93;
            this.txtDesplayChlCountEachRow.Text = "16";
            this.txtDesplayChlCountEachRow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDesplayChlCountEachRow.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDesplayChlCountEachRow.TextEncode")));
            this.txtDesplayChlCountEachRow.TextInputType = CommonCtrl.LimitTextBox.InputType.UnsignedInteger;
            this.txtDesplayChlCountEachRow.Click += new System.EventHandler(this.ConfigDisplay_Click);
            // 
            // lblDesplayChlCountEachRow
            // 
            this.lblDesplayChlCountEachRow.AutoSize = true;
            this.lblDesplayChlCountEachRow.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDesplayChlCountEachRow.Location = new System.Drawing.Point(30, 361);
            this.lblDesplayChlCountEachRow.Name = "lblDesplayChlCountEachRow";
            this.lblDesplayChlCountEachRow.Size = new System.Drawing.Size(112, 18);
            this.lblDesplayChlCountEachRow.TabIndex = 92;
            this.lblDesplayChlCountEachRow.Text = "每行显示通道个数:";
            this.lblDesplayChlCountEachRow.Click += new System.EventHandler(this.ConfigDisplay_Click);
            // 
            // lblDesplayChlCountEachRowTip
            // 
            this.lblDesplayChlCountEachRowTip.AutoSize = true;
            this.lblDesplayChlCountEachRowTip.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDesplayChlCountEachRowTip.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblDesplayChlCountEachRowTip.Location = new System.Drawing.Point(45, 384);
            this.lblDesplayChlCountEachRowTip.Name = "lblDesplayChlCountEachRowTip";
            this.lblDesplayChlCountEachRowTip.Size = new System.Drawing.Size(118, 18);
            this.lblDesplayChlCountEachRowTip.TabIndex = 91;
            this.lblDesplayChlCountEachRowTip.Text = "点击夹具时显示使用";
            this.lblDesplayChlCountEachRowTip.Click += new System.EventHandler(this.ConfigDisplay_Click);
            // 
            // lblDesplayViewType
            // 
            this.lblDesplayViewType.AutoSize = true;
            this.lblDesplayViewType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDesplayViewType.Location = new System.Drawing.Point(30, 149);
            this.lblDesplayViewType.Name = "lblDesplayViewType";
            this.lblDesplayViewType.Size = new System.Drawing.Size(56, 18);
            this.lblDesplayViewType.TabIndex = 90;
            this.lblDesplayViewType.Text = "视图设置";
            this.lblDesplayViewType.Click += new System.EventHandler(this.ConfigDisplay_Click);
            // 
            // dataGridViewDisplayViewType
            // 
            this.dataGridViewDisplayViewType.AllowUserToAddRows = false;
            this.dataGridViewDisplayViewType.AllowUserToResizeColumns = false;
            this.dataGridViewDisplayViewType.AllowUserToResizeRows = false;
            this.dataGridViewDisplayViewType.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dataGridViewDisplayViewType.bIntervalColor = false;
            this.dataGridViewDisplayViewType.bNeedDisableGray = false;
            this.dataGridViewDisplayViewType.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDisplayViewType.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDisplayViewType.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewDisplayViewType.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDisplayViewType.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDisplayViewTypeSelect,
            this.colDesplayViewType});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewDisplayViewType.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewDisplayViewType.EnableHeadersVisualStyles = false;
            this.dataGridViewDisplayViewType.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewDisplayViewType.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewDisplayViewType.Location = new System.Drawing.Point(45, 170);
            this.dataGridViewDisplayViewType.MultiSelect = false;
            this.dataGridViewDisplayViewType.Name = "dataGridViewDisplayViewType";
            this.dataGridViewDisplayViewType.ReDrawHead = false;
            this.dataGridViewDisplayViewType.RowHeadersVisible = false;
            this.dataGridViewDisplayViewType.RowTemplate.Height = 23;
            this.dataGridViewDisplayViewType.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewDisplayViewType.Size = new System.Drawing.Size(387, 181);
            this.dataGridViewDisplayViewType.TabIndex = 89;
            this.dataGridViewDisplayViewType.Click += new System.EventHandler(this.ConfigDisplay_Click);
            // 
            // colDisplayViewTypeSelect
            // 
            this.colDisplayViewTypeSelect.HeaderText = "选择";
            this.colDisplayViewTypeSelect.Name = "colDisplayViewTypeSelect";
            this.colDisplayViewTypeSelect.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colDisplayViewTypeSelect.Width = 60;
            // 
            // colDesplayViewType
            // 
            this.colDesplayViewType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDesplayViewType.HeaderText = "类型";
            this.colDesplayViewType.Name = "colDesplayViewType";
            this.colDesplayViewType.ReadOnly = true;
            this.colDesplayViewType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // checkBoxDesplayShowDevType
            // 
            this.checkBoxDesplayShowDevType.AutoSize = true;
            this.checkBoxDesplayShowDevType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxDesplayShowDevType.Location = new System.Drawing.Point(30, 27);
            this.checkBoxDesplayShowDevType.Name = "checkBoxDesplayShowDevType";
            this.checkBoxDesplayShowDevType.Size = new System.Drawing.Size(101, 18);
            this.checkBoxDesplayShowDevType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxDesplayShowDevType.TabIndex = 88;
            this.checkBoxDesplayShowDevType.Text = "显示设备类型";
            this.checkBoxDesplayShowDevType.Click += new System.EventHandler(this.ConfigDisplay_Click);
            // 
            // lblDesplay
            // 
            this.lblDesplay.AutoSize = true;
            this.lblDesplay.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDesplay.Location = new System.Drawing.Point(5, 6);
            this.lblDesplay.Name = "lblDesplay";
            this.lblDesplay.Size = new System.Drawing.Size(56, 18);
            this.lblDesplay.TabIndex = 87;
            this.lblDesplay.Text = "显示设置";
            this.lblDesplay.Click += new System.EventHandler(this.ConfigDisplay_Click);
            // 
            // ConfigDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 768);
            this.Controls.Add(this.lblCurveTimeUnit);
            this.Controls.Add(this.txtCurveTime);
            this.Controls.Add(this.lblCurveTime);
            this.Controls.Add(this.checkBoxShowInTaskBarWhenMin);
            this.Controls.Add(this.checkBoxDesplayHideRealDev);
            this.Controls.Add(this.checkBoxDesplayShowAllChl);
            this.Controls.Add(this.lblDesplayRightMenuType);
            this.Controls.Add(this.dataGridViewDisplayRightMenuType);
            this.Controls.Add(this.lblDesplaySplitChlCountTip);
            this.Controls.Add(this.txtDesplaySplitChlCount);
            this.Controls.Add(this.lblDesplaySplitChlCount);
            this.Controls.Add(this.txtDesplayChlCountEachRow);
            this.Controls.Add(this.lblDesplayChlCountEachRow);
            this.Controls.Add(this.lblDesplayChlCountEachRowTip);
            this.Controls.Add(this.lblDesplayViewType);
            this.Controls.Add(this.dataGridViewDisplayViewType);
            this.Controls.Add(this.checkBoxDesplayShowDevType);
            this.Controls.Add(this.lblDesplay);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ConfigDisplay";
            this.Text = "ConfigDisplay";
            this.Click += new System.EventHandler(this.ConfigDisplay_Click);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDisplayRightMenuType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDisplayViewType)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevComponents.DotNetBar.LabelX lblCurveTimeUnit;
        private CommonCtrl.LimitTextBox txtCurveTime;
        private DevComponents.DotNetBar.LabelX lblCurveTime;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxShowInTaskBarWhenMin;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxDesplayHideRealDev;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxDesplayShowAllChl;
        private DevComponents.DotNetBar.LabelX lblDesplayRightMenuType;
        private CommonCtrl.DataGridViewNF dataGridViewDisplayRightMenuType;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colDisplayRightMenuTypeSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDisplayRightMenuType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDisplayRightMenuShortCut;
        private DevComponents.DotNetBar.LabelX lblDesplaySplitChlCountTip;
        private CommonCtrl.LimitTextBox txtDesplaySplitChlCount;
        private DevComponents.DotNetBar.LabelX lblDesplaySplitChlCount;
        private CommonCtrl.LimitTextBox txtDesplayChlCountEachRow;
        private DevComponents.DotNetBar.LabelX lblDesplayChlCountEachRow;
        private DevComponents.DotNetBar.LabelX lblDesplayChlCountEachRowTip;
        private DevComponents.DotNetBar.LabelX lblDesplayViewType;
        private CommonCtrl.DataGridViewNF dataGridViewDisplayViewType;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colDisplayViewTypeSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDesplayViewType;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxDesplayShowDevType;
        private DevComponents.DotNetBar.LabelX lblDesplay;
    }
}
