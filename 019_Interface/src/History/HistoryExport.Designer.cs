using CommonCtrl;
namespace Interface.History
{
    partial class HistoryExport
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grbControl;
        private DataGridViewNF dataGridViewHistory;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grbControl = new System.Windows.Forms.GroupBox();
            this.btnBreakoffQuery = new System.Windows.Forms.Button();
            this.btnQuery = new System.Windows.Forms.Button();
            this.grpFixID = new System.Windows.Forms.GroupBox();
            this.txtFixID = new CommonCtrl.LimitTextBox();
            this.grpFormationName = new System.Windows.Forms.GroupBox();
            this.txtFormationName = new CommonCtrl.LimitTextBox();
            this.groupBoxStartTime = new System.Windows.Forms.GroupBox();
            this.numericUpDownDay = new System.Windows.Forms.NumericUpDown();
            this.lblTo = new System.Windows.Forms.Label();
            this.dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
            this.lblDay = new System.Windows.Forms.Label();
            this.radioButtonFrom = new System.Windows.Forms.RadioButton();
            this.radioButtonLast = new System.Windows.Forms.RadioButton();
            this.radioButtonUndefine = new System.Windows.Forms.RadioButton();
            this.dataGridViewHistory = new CommonCtrl.DataGridViewNF();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripExportData = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripUpData = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripGetResults = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSendResults = new System.Windows.Forms.ToolStripMenuItem();
            this.circularPro = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFixID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFormationName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStartTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKONG = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grbControl.SuspendLayout();
            this.grpFixID.SuspendLayout();
            this.grpFormationName.SuspendLayout();
            this.groupBoxStartTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHistory)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbControl
            // 
            this.grbControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.grbControl.Controls.Add(this.btnBreakoffQuery);
            this.grbControl.Controls.Add(this.btnQuery);
            this.grbControl.Controls.Add(this.grpFixID);
            this.grbControl.Controls.Add(this.grpFormationName);
            this.grbControl.Controls.Add(this.groupBoxStartTime);
            this.grbControl.Location = new System.Drawing.Point(12, 12);
            this.grbControl.Name = "grbControl";
            this.grbControl.Size = new System.Drawing.Size(165, 534);
            this.grbControl.TabIndex = 0;
            this.grbControl.TabStop = false;
            // 
            // btnBreakoffQuery
            // 
            this.btnBreakoffQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnBreakoffQuery.Location = new System.Drawing.Point(42, 494);
            this.btnBreakoffQuery.Name = "btnBreakoffQuery";
            this.btnBreakoffQuery.Size = new System.Drawing.Size(84, 23);
            this.btnBreakoffQuery.TabIndex = 17;
            this.btnBreakoffQuery.Text = "中断搜索";
            this.btnBreakoffQuery.UseVisualStyleBackColor = true;
            this.btnBreakoffQuery.Click += new System.EventHandler(this.btnBreakoffQuery_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnQuery.Location = new System.Drawing.Point(42, 455);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(84, 23);
            this.btnQuery.TabIndex = 16;
            this.btnQuery.Text = "搜索";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // grpFixID
            // 
            this.grpFixID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpFixID.Controls.Add(this.txtFixID);
            this.grpFixID.Location = new System.Drawing.Point(6, 20);
            this.grpFixID.Name = "grpFixID";
            this.grpFixID.Size = new System.Drawing.Size(156, 48);
            this.grpFixID.TabIndex = 15;
            this.grpFixID.TabStop = false;
            this.grpFixID.Text = "夹具号";
            // 
            // txtFixID
            // 
            this.txtFixID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFixID.Location = new System.Drawing.Point(11, 19);
            this.txtFixID.MaxLength = 4;
            this.txtFixID.Name = "txtFixID";
            this.txtFixID.Size = new System.Drawing.Size(139, 21);
            this.txtFixID.TabIndex = 7;
            this.txtFixID.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;
            // 
            // grpFormationName
            // 
            this.grpFormationName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpFormationName.Controls.Add(this.txtFormationName);
            this.grpFormationName.Location = new System.Drawing.Point(6, 74);
            this.grpFormationName.Name = "grpFormationName";
            this.grpFormationName.Size = new System.Drawing.Size(156, 48);
            this.grpFormationName.TabIndex = 14;
            this.grpFormationName.TabStop = false;
            this.grpFormationName.Text = "化成名";
            // 
            // txtFormationName
            // 
            this.txtFormationName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFormationName.Location = new System.Drawing.Point(11, 19);
            this.txtFormationName.MaxLength = 999999;
            this.txtFormationName.Name = "txtFormationName";
            this.txtFormationName.Size = new System.Drawing.Size(139, 21);
            this.txtFormationName.TabIndex = 7;
            // 
            // groupBoxStartTime
            // 
            this.groupBoxStartTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxStartTime.Controls.Add(this.numericUpDownDay);
            this.groupBoxStartTime.Controls.Add(this.lblTo);
            this.groupBoxStartTime.Controls.Add(this.dateTimePickerTo);
            this.groupBoxStartTime.Controls.Add(this.dateTimePickerFrom);
            this.groupBoxStartTime.Controls.Add(this.lblDay);
            this.groupBoxStartTime.Controls.Add(this.radioButtonFrom);
            this.groupBoxStartTime.Controls.Add(this.radioButtonLast);
            this.groupBoxStartTime.Controls.Add(this.radioButtonUndefine);
            this.groupBoxStartTime.Location = new System.Drawing.Point(6, 128);
            this.groupBoxStartTime.Name = "groupBoxStartTime";
            this.groupBoxStartTime.Size = new System.Drawing.Size(156, 123);
            this.groupBoxStartTime.TabIndex = 12;
            this.groupBoxStartTime.TabStop = false;
            this.groupBoxStartTime.Text = "启动时间";
            // 
            // numericUpDownDay
            // 
            this.numericUpDownDay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownDay.Location = new System.Drawing.Point(56, 39);
            this.numericUpDownDay.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownDay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownDay.Name = "numericUpDownDay";
            this.numericUpDownDay.Size = new System.Drawing.Size(64, 21);
            this.numericUpDownDay.TabIndex = 6;
            this.numericUpDownDay.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(18, 94);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(17, 12);
            this.lblTo.TabIndex = 6;
            this.lblTo.Text = "至";
            // 
            // dateTimePickerTo
            // 
            this.dateTimePickerTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePickerTo.Location = new System.Drawing.Point(43, 89);
            this.dateTimePickerTo.Name = "dateTimePickerTo";
            this.dateTimePickerTo.Size = new System.Drawing.Size(111, 21);
            this.dateTimePickerTo.TabIndex = 5;
            // 
            // dateTimePickerFrom
            // 
            this.dateTimePickerFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePickerFrom.Location = new System.Drawing.Point(43, 63);
            this.dateTimePickerFrom.Name = "dateTimePickerFrom";
            this.dateTimePickerFrom.Size = new System.Drawing.Size(111, 21);
            this.dateTimePickerFrom.TabIndex = 2;
            this.dateTimePickerFrom.Value = new System.DateTime(2018, 10, 9, 0, 0, 0, 0);
            // 
            // lblDay
            // 
            this.lblDay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDay.AutoSize = true;
            this.lblDay.Location = new System.Drawing.Point(127, 44);
            this.lblDay.Name = "lblDay";
            this.lblDay.Size = new System.Drawing.Size(17, 12);
            this.lblDay.TabIndex = 4;
            this.lblDay.Text = "天";
            // 
            // radioButtonFrom
            // 
            this.radioButtonFrom.AutoSize = true;
            this.radioButtonFrom.Location = new System.Drawing.Point(2, 64);
            this.radioButtonFrom.Name = "radioButtonFrom";
            this.radioButtonFrom.Size = new System.Drawing.Size(35, 16);
            this.radioButtonFrom.TabIndex = 3;
            this.radioButtonFrom.Text = "从";
            this.radioButtonFrom.UseVisualStyleBackColor = true;
            // 
            // radioButtonLast
            // 
            this.radioButtonLast.AutoSize = true;
            this.radioButtonLast.Checked = true;
            this.radioButtonLast.Location = new System.Drawing.Point(2, 42);
            this.radioButtonLast.Name = "radioButtonLast";
            this.radioButtonLast.Size = new System.Drawing.Size(47, 16);
            this.radioButtonLast.TabIndex = 2;
            this.radioButtonLast.TabStop = true;
            this.radioButtonLast.Text = "最近";
            this.radioButtonLast.UseVisualStyleBackColor = true;
            // 
            // radioButtonUndefine
            // 
            this.radioButtonUndefine.AutoSize = true;
            this.radioButtonUndefine.Location = new System.Drawing.Point(2, 20);
            this.radioButtonUndefine.Name = "radioButtonUndefine";
            this.radioButtonUndefine.Size = new System.Drawing.Size(59, 16);
            this.radioButtonUndefine.TabIndex = 1;
            this.radioButtonUndefine.Text = "不记得";
            this.radioButtonUndefine.UseVisualStyleBackColor = true;
            // 
            // dataGridViewHistory
            // 
            this.dataGridViewHistory.AllowUserToAddRows = false;
            this.dataGridViewHistory.AllowUserToResizeRows = false;
            this.dataGridViewHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewHistory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colFixID,
            this.colFormationName,
            this.colStartTime,
            this.colKONG});
            this.dataGridViewHistory.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridViewHistory.Location = new System.Drawing.Point(183, 24);
            this.dataGridViewHistory.Name = "dataGridViewHistory";
            this.dataGridViewHistory.RowHeadersVisible = false;
            this.dataGridViewHistory.RowTemplate.Height = 23;
            this.dataGridViewHistory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewHistory.Size = new System.Drawing.Size(785, 522);
            this.dataGridViewHistory.TabIndex = 24;
            this.dataGridViewHistory.VirtualMode = true;
            this.dataGridViewHistory.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewHistory_CellValueNeeded);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripCopy,
            this.toolStripSeparator1,
            this.ToolStripExportData,
            this.ToolStripUpData,
            this.ToolStripGetResults,
            this.ToolStripSendResults});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 120);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // ToolStripCopy
            // 
            this.ToolStripCopy.Name = "ToolStripCopy";
            this.ToolStripCopy.Size = new System.Drawing.Size(124, 22);
            this.ToolStripCopy.Text = "复制";
            this.ToolStripCopy.Click += new System.EventHandler(this.ToolStripCopy_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(121, 6);
            // 
            // ToolStripExportData
            // 
            this.ToolStripExportData.Name = "ToolStripExportData";
            this.ToolStripExportData.Size = new System.Drawing.Size(124, 22);
            this.ToolStripExportData.Text = "导出数据";
            this.ToolStripExportData.Click += new System.EventHandler(this.ToolStripExportData_Click);
            // 
            // ToolStripUpData
            // 
            this.ToolStripUpData.Name = "ToolStripUpData";
            this.ToolStripUpData.Size = new System.Drawing.Size(124, 22);
            this.ToolStripUpData.Text = "上抛数据";
            this.ToolStripUpData.Click += new System.EventHandler(this.ToolStripUpData_Click);
            // 
            // ToolStripGetResults
            // 
            this.ToolStripGetResults.Name = "ToolStripGetResults";
            this.ToolStripGetResults.Size = new System.Drawing.Size(124, 22);
            this.ToolStripGetResults.Text = "获取结果";
            this.ToolStripGetResults.Click += new System.EventHandler(this.ToolStripGetResults_Click);
            // 
            // ToolStripSendResults
            // 
            this.ToolStripSendResults.Name = "ToolStripSendResults";
            this.ToolStripSendResults.Size = new System.Drawing.Size(124, 22);
            this.ToolStripSendResults.Text = "下发结果";
            this.ToolStripSendResults.Click += new System.EventHandler(this.ToolStripSendResults_Click);
            // 
            // circularPro
            // 
            this.circularPro.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.circularPro.BackColor = System.Drawing.SystemColors.Control;
            this.circularPro.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.circularPro.Location = new System.Drawing.Point(499, 184);
            this.circularPro.Name = "circularPro";
            this.circularPro.ProgressBarType = (DevComponents.DotNetBar.eCircularProgressType)1;
            this.circularPro.ProgressColor = System.Drawing.Color.SpringGreen;
            this.circularPro.Size = new System.Drawing.Size(127, 127);
            this.circularPro.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.circularPro.TabIndex = 26;
            this.circularPro.Visible = false;
            // 
            // colIndex
            // 
            this.colIndex.HeaderText = "序号";
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
            this.colIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIndex.Width = 50;
            // 
            // colFixID
            // 
            this.colFixID.HeaderText = "夹具号";
            this.colFixID.Name = "colFixID";
            this.colFixID.ReadOnly = true;
            this.colFixID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colFormationName
            // 
            this.colFormationName.HeaderText = "化成名";
            this.colFormationName.Name = "colFormationName";
            this.colFormationName.ReadOnly = true;
            this.colFormationName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFormationName.Width = 200;
            // 
            // colStartTime
            // 
            this.colStartTime.HeaderText = "启动时间";
            this.colStartTime.Name = "colStartTime";
            this.colStartTime.ReadOnly = true;
            this.colStartTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStartTime.Width = 200;
            // 
            // colKONG
            // 
            this.colKONG.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colKONG.HeaderText = "";
            this.colKONG.Name = "colKONG";
            this.colKONG.ReadOnly = true;
            this.colKONG.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // HistoryExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(980, 558);
            this.Controls.Add(this.circularPro);
            this.Controls.Add(this.grbControl);
            this.Controls.Add(this.dataGridViewHistory);
            this.Name = "HistoryExport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "历史导出";
            this.Load += new System.EventHandler(this.HistoryExport_Load);
            this.grbControl.ResumeLayout(false);
            this.grpFixID.ResumeLayout(false);
            this.grpFixID.PerformLayout();
            this.grpFormationName.ResumeLayout(false);
            this.grpFormationName.PerformLayout();
            this.groupBoxStartTime.ResumeLayout(false);
            this.groupBoxStartTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHistory)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.GroupBox groupBoxStartTime;
        private System.Windows.Forms.NumericUpDown numericUpDownDay;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dateTimePickerTo;
        private System.Windows.Forms.DateTimePicker dateTimePickerFrom;
        private System.Windows.Forms.Label lblDay;
        private System.Windows.Forms.RadioButton radioButtonFrom;
        private System.Windows.Forms.RadioButton radioButtonLast;
        private System.Windows.Forms.RadioButton radioButtonUndefine;
        private System.Windows.Forms.GroupBox grpFixID;
        private LimitTextBox txtFixID;
        private System.Windows.Forms.GroupBox grpFormationName;
        private LimitTextBox txtFormationName;
        private System.Windows.Forms.Button btnQuery;
        private DevComponents.DotNetBar.Controls.CircularProgress circularPro;
        private System.Windows.Forms.Button btnBreakoffQuery;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripExportData;
        private System.Windows.Forms.ToolStripMenuItem ToolStripUpData;
        private System.Windows.Forms.ToolStripMenuItem ToolStripGetResults;
        private System.Windows.Forms.ToolStripMenuItem ToolStripSendResults;
        private System.Windows.Forms.ToolStripMenuItem ToolStripCopy;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFixID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFormationName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStartTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKONG;
    }
}
