namespace BTS.MiniCell352.OutputStatistical
{
    partial class OutputStatistics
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
            this.dataGridView1 = new CommonCtrl.DataGridViewNF();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFormation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFixID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUnitNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOptimalRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripCurve = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripCurveShow = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOutput = new System.Windows.Forms.ToolStripMenuItem();
            this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
            this.lblFrom = new DevComponents.DotNetBar.LabelX();
            this.lblTo = new DevComponents.DotNetBar.LabelX();
            this.lblFixID = new DevComponents.DotNetBar.LabelX();
            this.lblFormation = new DevComponents.DotNetBar.LabelX();
            this.lblOutput = new DevComponents.DotNetBar.LabelX();
            this.lblOptimalRate = new DevComponents.DotNetBar.LabelX();
            this.circularProgress = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.txtFormation = new CommonCtrl.LimitTextBox();
            this.txtFixID = new CommonCtrl.LimitTextBox();
            this.cmbTimeEnum = new System.Windows.Forms.ComboBox();
            this.lblTimeEnum = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.contextMenuStripCurve.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colFormation,
            this.colFixID,
            this.colResNo,
            this.colUnitNo,
            this.colOptimalRate,
            this.colFill});
            this.dataGridView1.ContextMenuStrip = this.contextMenuStripCurve;
            this.dataGridView1.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridView1.Location = new System.Drawing.Point(12, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReDrawHead = false;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(562, 525);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.VirtualMode = true;
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridView1_CellValueNeeded);
            // 
            // colIndex
            // 
            this.colIndex.HeaderText = "序号";
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
            this.colIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIndex.Width = 60;
            // 
            // colFormation
            // 
            this.colFormation.HeaderText = "化成名";
            this.colFormation.Name = "colFormation";
            this.colFormation.ReadOnly = true;
            this.colFormation.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFormation.Width = 200;
            // 
            // colFixID
            // 
            this.colFixID.HeaderText = "夹具号";
            this.colFixID.Name = "colFixID";
            this.colFixID.ReadOnly = true;
            this.colFixID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colResNo
            // 
            this.colResNo.HeaderText = "资源号";
            this.colResNo.Name = "colResNo";
            this.colResNo.ReadOnly = true;
            this.colResNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colResNo.Visible = false;
            // 
            // colUnitNo
            // 
            this.colUnitNo.HeaderText = "层号";
            this.colUnitNo.Name = "colUnitNo";
            this.colUnitNo.ReadOnly = true;
            this.colUnitNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colUnitNo.Visible = false;
            // 
            // colOptimalRate
            // 
            this.colOptimalRate.HeaderText = "优率";
            this.colOptimalRate.Name = "colOptimalRate";
            this.colOptimalRate.ReadOnly = true;
            this.colOptimalRate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colFill
            // 
            this.colFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFill.HeaderText = "";
            this.colFill.Name = "colFill";
            this.colFill.ReadOnly = true;
            this.colFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStripCurve
            // 
            this.contextMenuStripCurve.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripCurveShow,
            this.ToolStripMenuItemOutput});
            this.contextMenuStripCurve.Name = "contextMenuStripCurve";
            this.contextMenuStripCurve.Size = new System.Drawing.Size(161, 48);
            this.contextMenuStripCurve.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripCurve_Opening);
            // 
            // ToolStripCurveShow
            // 
            this.ToolStripCurveShow.Name = "ToolStripCurveShow";
            this.ToolStripCurveShow.Size = new System.Drawing.Size(160, 22);
            this.ToolStripCurveShow.Text = "优率曲线图显示";
            this.ToolStripCurveShow.Click += new System.EventHandler(this.ToolStripCurveShow_Click);
            // 
            // ToolStripMenuItemOutput
            // 
            this.ToolStripMenuItemOutput.Name = "ToolStripMenuItemOutput";
            this.ToolStripMenuItemOutput.Size = new System.Drawing.Size(160, 22);
            this.ToolStripMenuItemOutput.Text = "产量曲线图显示";
            this.ToolStripMenuItemOutput.Click += new System.EventHandler(this.ToolStripMenuItemOutput_Click);
            // 
            // dateTimePickerFrom
            // 
            this.dateTimePickerFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dateTimePickerFrom.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dateTimePickerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerFrom.Location = new System.Drawing.Point(66, 534);
            this.dateTimePickerFrom.Name = "dateTimePickerFrom";
            this.dateTimePickerFrom.Size = new System.Drawing.Size(153, 21);
            this.dateTimePickerFrom.TabIndex = 1;
            // 
            // dateTimePickerTo
            // 
            this.dateTimePickerTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dateTimePickerTo.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dateTimePickerTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerTo.Location = new System.Drawing.Point(261, 534);
            this.dateTimePickerTo.Name = "dateTimePickerTo";
            this.dateTimePickerTo.Size = new System.Drawing.Size(153, 21);
            this.dateTimePickerTo.TabIndex = 2;
            // 
            // lblFrom
            // 
            this.lblFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFrom.AutoSize = true;
            this.lblFrom.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFrom.Location = new System.Drawing.Point(41, 537);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(19, 18);
            this.lblFrom.TabIndex = 3;
            this.lblFrom.Text = "从";
            // 
            // lblTo
            // 
            this.lblTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTo.AutoSize = true;
            this.lblTo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTo.Location = new System.Drawing.Point(225, 536);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(19, 18);
            this.lblTo.TabIndex = 4;
            this.lblTo.Text = "到";
            // 
            // lblFixID
            // 
            this.lblFixID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFixID.AutoSize = true;
            this.lblFixID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFixID.Location = new System.Drawing.Point(16, 565);
            this.lblFixID.Name = "lblFixID";
            this.lblFixID.Size = new System.Drawing.Size(50, 18);
            this.lblFixID.TabIndex = 5;
            this.lblFixID.Text = "夹具号:";
            // 
            // lblFormation
            // 
            this.lblFormation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFormation.AutoSize = true;
            this.lblFormation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFormation.Location = new System.Drawing.Point(16, 589);
            this.lblFormation.Name = "lblFormation";
            this.lblFormation.Size = new System.Drawing.Size(50, 18);
            this.lblFormation.TabIndex = 6;
            this.lblFormation.Text = "化成名:";
            // 
            // lblOutput
            // 
            this.lblOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOutput.AutoSize = true;
            this.lblOutput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblOutput.Location = new System.Drawing.Point(426, 536);
            this.lblOutput.Name = "lblOutput";
            this.lblOutput.Size = new System.Drawing.Size(37, 18);
            this.lblOutput.TabIndex = 9;
            this.lblOutput.Text = "产量:";
            // 
            // lblOptimalRate
            // 
            this.lblOptimalRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOptimalRate.AutoSize = true;
            this.lblOptimalRate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblOptimalRate.Location = new System.Drawing.Point(426, 562);
            this.lblOptimalRate.Name = "lblOptimalRate";
            this.lblOptimalRate.Size = new System.Drawing.Size(37, 18);
            this.lblOptimalRate.TabIndex = 11;
            this.lblOptimalRate.Text = "优率:";
            // 
            // circularProgress
            // 
            this.circularProgress.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.circularProgress.BackColor = System.Drawing.Color.Transparent;
            this.circularProgress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.circularProgress.Location = new System.Drawing.Point(229, 205);
            this.circularProgress.Name = "circularProgress";
            this.circularProgress.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Dot;
            this.circularProgress.ProgressColor = System.Drawing.Color.SpringGreen;
            this.circularProgress.Size = new System.Drawing.Size(127, 127);
            this.circularProgress.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.circularProgress.TabIndex = 12;
            this.circularProgress.Visible = false;
            // 
            // btnRefresh
            // 
            this.btnRefresh.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Location = new System.Drawing.Point(499, 589);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 10;
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // txtFormation
            // 
            this.txtFormation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtFormation.Location = new System.Drawing.Point(66, 589);
            this.txtFormation.MaxLength = 40;
            this.txtFormation.Name = "txtFormation";
            this.txtFormation.Size = new System.Drawing.Size(125, 21);
            this.txtFormation.TabIndex = 8;
            // 
            // txtFixID
            // 
            this.txtFixID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtFixID.Location = new System.Drawing.Point(66, 563);
            this.txtFixID.MaxLength = 3;
            this.txtFixID.Name = "txtFixID";
            this.txtFixID.Size = new System.Drawing.Size(125, 21);
            this.txtFixID.TabIndex = 7;
            this.txtFixID.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            // 
            // cmbTimeEnum
            // 
            this.cmbTimeEnum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTimeEnum.FormattingEnabled = true;
            this.cmbTimeEnum.ItemHeight = 12;
            this.cmbTimeEnum.Location = new System.Drawing.Point(334, 589);
            this.cmbTimeEnum.Name = "cmbTimeEnum";
            this.cmbTimeEnum.Size = new System.Drawing.Size(80, 20);
            this.cmbTimeEnum.TabIndex = 16;
            this.cmbTimeEnum.Visible = false;
            // 
            // lblTimeEnum
            // 
            this.lblTimeEnum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTimeEnum.AutoSize = true;
            this.lblTimeEnum.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTimeEnum.Location = new System.Drawing.Point(229, 592);
            this.lblTimeEnum.Name = "lblTimeEnum";
            this.lblTimeEnum.Size = new System.Drawing.Size(99, 18);
            this.lblTimeEnum.TabIndex = 17;
            this.lblTimeEnum.Text = "曲线图时间间隔:";
            this.lblTimeEnum.Visible = false;
            // 
            // OutputStatistics
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(586, 626);
            this.Controls.Add(this.lblTimeEnum);
            this.Controls.Add(this.cmbTimeEnum);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.circularProgress);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.lblOptimalRate);
            this.Controls.Add(this.lblOutput);
            this.Controls.Add(this.txtFormation);
            this.Controls.Add(this.txtFixID);
            this.Controls.Add(this.lblFormation);
            this.Controls.Add(this.lblFixID);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.dateTimePickerTo);
            this.Controls.Add(this.dateTimePickerFrom);
            this.Name = "OutputStatistics";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "产量统计";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OutputStatistics_FormClosing);
            this.Load += new System.EventHandler(this.OutputStatistics_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.contextMenuStripCurve.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private CommonCtrl.DataGridViewNF dataGridView1;
        private System.Windows.Forms.DateTimePicker dateTimePickerFrom;
        private System.Windows.Forms.DateTimePicker dateTimePickerTo;
        private DevComponents.DotNetBar.LabelX lblFrom;
        private DevComponents.DotNetBar.LabelX lblTo;
        private DevComponents.DotNetBar.LabelX lblFixID;
        private DevComponents.DotNetBar.LabelX lblFormation;
        private CommonCtrl.LimitTextBox txtFixID;
        private CommonCtrl.LimitTextBox txtFormation;
        private DevComponents.DotNetBar.LabelX lblOutput;
        private DevComponents.DotNetBar.LabelX lblOptimalRate;
        private DevComponents.DotNetBar.Controls.CircularProgress circularProgress;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFormation;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFixID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUnitNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOptimalRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFill;
        private System.Windows.Forms.ComboBox cmbTimeEnum;
        private DevComponents.DotNetBar.LabelX lblTimeEnum;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripCurve;
        private System.Windows.Forms.ToolStripMenuItem ToolStripCurveShow;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOutput;
    }
}
