namespace BTS.MiniCell352.Config
{
    partial class AutoLineConfigCellMapFix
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoLineConfigCellMapFix));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBoxFixMapCell = new CommonCtrl.GroupBoxExBorder();
            this.btnSelMultiCellFilePath = new System.Windows.Forms.Button();
            this.TextBoxFixMapCellFile = new CommonCtrl.LimitTextBox();
            this.radioIFixMapCellFile = new System.Windows.Forms.RadioButton();
            this.radioIFixMapCellTable = new System.Windows.Forms.RadioButton();
            this.dataGridViewFixMapCell = new CommonCtrl.DataGridViewNF();
            this.FixtureID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CellID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuChangeStep = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuDeleteItems = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuDeleteAllItems = new System.Windows.Forms.ToolStripMenuItem();
            this.groupAlarmCodeNotUploadData = new CommonCtrl.GroupBoxExBorder();
            this.dataGridViewAlarmCodeNotUploadData = new CommonCtrl.DataGridViewNF();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colErrorCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEvent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuStripAlarmCode = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemInsertUp = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemInsertDown = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.checkBoxAlarmCodeNotUploadData = new System.Windows.Forms.CheckBox();
            this.groupBoxFixMapCell.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFixMapCell)).BeginInit();
            this.contextMenuChangeStep.SuspendLayout();
            this.groupAlarmCodeNotUploadData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAlarmCodeNotUploadData)).BeginInit();
            this.MenuStripAlarmCode.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxFixMapCell
            // 
            this.groupBoxFixMapCell.BorderColor = System.Drawing.Color.FromArgb(113, 147, 180);
            this.groupBoxFixMapCell.BorderFontColor = System.Drawing.Color.FromArgb(25, 65, 112);
            this.groupBoxFixMapCell.Controls.Add(this.btnSelMultiCellFilePath);
            this.groupBoxFixMapCell.Controls.Add(this.TextBoxFixMapCellFile);
            this.groupBoxFixMapCell.Controls.Add(this.radioIFixMapCellFile);
            this.groupBoxFixMapCell.Controls.Add(this.radioIFixMapCellTable);
            this.groupBoxFixMapCell.Controls.Add(this.dataGridViewFixMapCell);
            this.groupBoxFixMapCell.DefaultBackgroundColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.groupBoxFixMapCell.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupBoxFixMapCell.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.groupBoxFixMapCell.Location = new System.Drawing.Point(3, 3);
            this.groupBoxFixMapCell.Name = "groupBoxFixMapCell";
            this.groupBoxFixMapCell.Size = new System.Drawing.Size(413, 410);
            this.groupBoxFixMapCell.TabIndex = 0;
            this.groupBoxFixMapCell.TabStop = false;
            this.groupBoxFixMapCell.Text = "夹具库位映射表";
            // 
            // btnSelMultiCellFilePath
            // 
            this.btnSelMultiCellFilePath.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSelMultiCellFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelMultiCellFilePath.Location = new System.Drawing.Point(376, 382);
            this.btnSelMultiCellFilePath.Name = "btnSelMultiCellFilePath";
            this.btnSelMultiCellFilePath.Size = new System.Drawing.Size(31, 23);
            this.btnSelMultiCellFilePath.TabIndex = 24;
            this.btnSelMultiCellFilePath.Text = "...";
            this.btnSelMultiCellFilePath.Click += new System.EventHandler(this.btnSelMultiCellFilePath_Click);
            // 
            // TextBoxFixMapCellFile
            // 
            this.TextBoxFixMapCellFile.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.TextBoxFixMapCellFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextBoxFixMapCellFile.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.TextBoxFixMapCellFile.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.TextBoxFixMapCellFile.Location = new System.Drawing.Point(162, 382);
            this.TextBoxFixMapCellFile.Name = "TextBoxFixMapCellFile";
            this.TextBoxFixMapCellFile.Size = new System.Drawing.Size(213, 23);
            this.TextBoxFixMapCellFile.TabIndex = 23;
            this.TextBoxFixMapCellFile.TextEncode = ((System.Text.Encoding)(resources.GetObject("TextBoxFixMapCellFile.TextEncode")));
            // 
            // radioIFixMapCellFile
            // 
            this.radioIFixMapCellFile.AutoSize = true;
            this.radioIFixMapCellFile.Location = new System.Drawing.Point(6, 383);
            this.radioIFixMapCellFile.Name = "radioIFixMapCellFile";
            this.radioIFixMapCellFile.Size = new System.Drawing.Size(158, 21);
            this.radioIFixMapCellFile.TabIndex = 22;
            this.radioIFixMapCellFile.TabStop = true;
            this.radioIFixMapCellFile.Text = "使用夹具对应库位文件：";
            this.radioIFixMapCellFile.UseVisualStyleBackColor = true;
            this.radioIFixMapCellFile.CheckedChanged += new System.EventHandler(this.radioIFixMapCellFile_CheckedChanged);
            // 
            // radioIFixMapCellTable
            // 
            this.radioIFixMapCellTable.AutoSize = true;
            this.radioIFixMapCellTable.Location = new System.Drawing.Point(6, 18);
            this.radioIFixMapCellTable.Name = "radioIFixMapCellTable";
            this.radioIFixMapCellTable.Size = new System.Drawing.Size(146, 21);
            this.radioIFixMapCellTable.TabIndex = 21;
            this.radioIFixMapCellTable.TabStop = true;
            this.radioIFixMapCellTable.Text = "使用夹具对应库位表：";
            this.radioIFixMapCellTable.UseVisualStyleBackColor = true;
            // 
            // dataGridViewFixMapCell
            // 
            this.dataGridViewFixMapCell.AllowUserToResizeRows = false;
            this.dataGridViewFixMapCell.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewFixMapCell.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dataGridViewFixMapCell.bIntervalColor = false;
            this.dataGridViewFixMapCell.bNeedDisableGray = false;
            this.dataGridViewFixMapCell.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewFixMapCell.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewFixMapCell.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewFixMapCell.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewFixMapCell.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FixtureID,
            this.CellID});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewFixMapCell.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewFixMapCell.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewFixMapCell.EnableHeadersVisualStyles = false;
            this.dataGridViewFixMapCell.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewFixMapCell.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewFixMapCell.Location = new System.Drawing.Point(6, 43);
            this.dataGridViewFixMapCell.Name = "dataGridViewFixMapCell";
            this.dataGridViewFixMapCell.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewFixMapCell.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewFixMapCell.RowHeadersVisible = false;
            this.dataGridViewFixMapCell.RowTemplate.Height = 23;
            this.dataGridViewFixMapCell.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewFixMapCell.Size = new System.Drawing.Size(401, 335);
            this.dataGridViewFixMapCell.TabIndex = 20;
            this.dataGridViewFixMapCell.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ChangeStep_CellMouseClick);
            this.dataGridViewFixMapCell.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewChangeStep_CellValidating);
            // 
            // FixtureID
            // 
            this.FixtureID.HeaderText = "夹具号";
            this.FixtureID.Name = "FixtureID";
            this.FixtureID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FixtureID.ToolTipText = "fixid";
            this.FixtureID.Width = 200;
            // 
            // CellID
            // 
            this.CellID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.CellID.HeaderText = "库位号";
            this.CellID.Name = "CellID";
            this.CellID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CellID.ToolTipText = "cell";
            // 
            // contextMenuChangeStep
            // 
            this.contextMenuChangeStep.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuChangeStep.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuDeleteItems,
            this.ToolStripMenuDeleteAllItems});
            this.contextMenuChangeStep.Name = "contextMenuStrip1";
            this.contextMenuChangeStep.Size = new System.Drawing.Size(125, 48);
            // 
            // ToolStripMenuDeleteItems
            // 
            this.ToolStripMenuDeleteItems.Name = "ToolStripMenuDeleteItems";
            this.ToolStripMenuDeleteItems.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuDeleteItems.Text = "删除行";
            this.ToolStripMenuDeleteItems.Click += new System.EventHandler(this.ToolStripMenuDeleteItems_Click);
            // 
            // ToolStripMenuDeleteAllItems
            // 
            this.ToolStripMenuDeleteAllItems.Name = "ToolStripMenuDeleteAllItems";
            this.ToolStripMenuDeleteAllItems.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuDeleteAllItems.Text = "删除全部";
            this.ToolStripMenuDeleteAllItems.Click += new System.EventHandler(this.ToolStripMenuDeleteAllItems_Click);
            // 
            // groupAlarmCodeNotUploadData
            // 
            this.groupAlarmCodeNotUploadData.BorderColor = System.Drawing.Color.FromArgb(113, 147, 180);
            this.groupAlarmCodeNotUploadData.BorderFontColor = System.Drawing.Color.FromArgb(25, 65, 112);
            this.groupAlarmCodeNotUploadData.Controls.Add(this.dataGridViewAlarmCodeNotUploadData);
            this.groupAlarmCodeNotUploadData.Controls.Add(this.checkBoxAlarmCodeNotUploadData);
            this.groupAlarmCodeNotUploadData.DefaultBackgroundColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.groupAlarmCodeNotUploadData.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupAlarmCodeNotUploadData.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.groupAlarmCodeNotUploadData.Location = new System.Drawing.Point(3, 418);
            this.groupAlarmCodeNotUploadData.Name = "groupAlarmCodeNotUploadData";
            this.groupAlarmCodeNotUploadData.Size = new System.Drawing.Size(413, 134);
            this.groupAlarmCodeNotUploadData.TabIndex = 2;
            this.groupAlarmCodeNotUploadData.TabStop = false;
            this.groupAlarmCodeNotUploadData.Text = "groupBox1";
            // 
            // dataGridViewAlarmCodeNotUploadData
            // 
            this.dataGridViewAlarmCodeNotUploadData.AllowUserToAddRows = false;
            this.dataGridViewAlarmCodeNotUploadData.AllowUserToDeleteRows = false;
            this.dataGridViewAlarmCodeNotUploadData.AllowUserToResizeRows = false;
            this.dataGridViewAlarmCodeNotUploadData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewAlarmCodeNotUploadData.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dataGridViewAlarmCodeNotUploadData.bIntervalColor = false;
            this.dataGridViewAlarmCodeNotUploadData.bNeedDisableGray = false;
            this.dataGridViewAlarmCodeNotUploadData.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewAlarmCodeNotUploadData.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewAlarmCodeNotUploadData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewAlarmCodeNotUploadData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewAlarmCodeNotUploadData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colErrorCode,
            this.colEvent});
            this.dataGridViewAlarmCodeNotUploadData.ContextMenuStrip = this.MenuStripAlarmCode;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewAlarmCodeNotUploadData.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewAlarmCodeNotUploadData.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewAlarmCodeNotUploadData.EnableHeadersVisualStyles = false;
            this.dataGridViewAlarmCodeNotUploadData.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewAlarmCodeNotUploadData.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewAlarmCodeNotUploadData.Location = new System.Drawing.Point(6, 22);
            this.dataGridViewAlarmCodeNotUploadData.Name = "dataGridViewAlarmCodeNotUploadData";
            this.dataGridViewAlarmCodeNotUploadData.ReDrawHead = false;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAlarmCodeNotUploadData.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewAlarmCodeNotUploadData.RowHeadersVisible = false;
            this.dataGridViewAlarmCodeNotUploadData.RowTemplate.Height = 23;
            this.dataGridViewAlarmCodeNotUploadData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewAlarmCodeNotUploadData.Size = new System.Drawing.Size(401, 106);
            this.dataGridViewAlarmCodeNotUploadData.TabIndex = 19;
            this.dataGridViewAlarmCodeNotUploadData.VirtualMode = true;
            this.dataGridViewAlarmCodeNotUploadData.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewAlarmCodeNotUploadData_CellValueNeeded);
            this.dataGridViewAlarmCodeNotUploadData.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewAlarmCodeNotUploadData_CellValuePushed);
            this.dataGridViewAlarmCodeNotUploadData.Validating += new System.ComponentModel.CancelEventHandler(this.dataGridViewAlarmCodeNotUploadData_Validating);
            // 
            // colIndex
            // 
            this.colIndex.HeaderText = "序号";
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
            this.colIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIndex.Width = 70;
            // 
            // colErrorCode
            // 
            this.colErrorCode.HeaderText = "ErrorCode";
            this.colErrorCode.Name = "colErrorCode";
            this.colErrorCode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colErrorCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colErrorCode.Width = 80;
            // 
            // colEvent
            // 
            this.colEvent.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colEvent.HeaderText = "事件";
            this.colEvent.Name = "colEvent";
            this.colEvent.ReadOnly = true;
            this.colEvent.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // MenuStripAlarmCode
            // 
            this.MenuStripAlarmCode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemInsertUp,
            this.MenuItemInsertDown,
            this.toolStripSeparator2,
            this.MenuItemDelete});
            this.MenuStripAlarmCode.Name = "contextMenuStrip1";
            this.MenuStripAlarmCode.Size = new System.Drawing.Size(181, 98);
            this.MenuStripAlarmCode.Opening += new System.ComponentModel.CancelEventHandler(this.MenuStripAlarmCode_Opening);
            // 
            // MenuItemInsertUp
            // 
            this.MenuItemInsertUp.Name = "MenuItemInsertUp";
            this.MenuItemInsertUp.Size = new System.Drawing.Size(180, 22);
            this.MenuItemInsertUp.Text = "向上插入";
            this.MenuItemInsertUp.Click += new System.EventHandler(this.MenuItemInsertUp_Click);
            // 
            // MenuItemInsertDown
            // 
            this.MenuItemInsertDown.Name = "MenuItemInsertDown";
            this.MenuItemInsertDown.Size = new System.Drawing.Size(180, 22);
            this.MenuItemInsertDown.Text = "向下插入";
            this.MenuItemInsertDown.Click += new System.EventHandler(this.MenuItemInsertDown_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(177, 6);
            // 
            // MenuItemDelete
            // 
            this.MenuItemDelete.Name = "MenuItemDelete";
            this.MenuItemDelete.Size = new System.Drawing.Size(180, 22);
            this.MenuItemDelete.Text = "删除";
            this.MenuItemDelete.Click += new System.EventHandler(this.MenuItemDelete_Click);
            // 
            // checkBoxAlarmCodeNotUploadData
            // 
            this.checkBoxAlarmCodeNotUploadData.AutoSize = true;
            this.checkBoxAlarmCodeNotUploadData.ForeColor = System.Drawing.Color.Black;
            this.checkBoxAlarmCodeNotUploadData.Location = new System.Drawing.Point(10, 0);
            this.checkBoxAlarmCodeNotUploadData.Name = "checkBoxAlarmCodeNotUploadData";
            this.checkBoxAlarmCodeNotUploadData.Size = new System.Drawing.Size(242, 21);
            this.checkBoxAlarmCodeNotUploadData.TabIndex = 0;
            this.checkBoxAlarmCodeNotUploadData.Text = "启用--只告警不上抛测试结果ErrorCode";
            this.checkBoxAlarmCodeNotUploadData.UseVisualStyleBackColor = true;
            this.checkBoxAlarmCodeNotUploadData.CheckedChanged += new System.EventHandler(this.checkBoxAlarmCodeNotUploadData_CheckedChanged);
            // 
            // AutoLineConfigCellMapFix
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(417, 575);
            this.Controls.Add(this.groupAlarmCodeNotUploadData);
            this.Controls.Add(this.groupBoxFixMapCell);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AutoLineConfigCellMapFix";
            this.Text = "AutoLineConfigCellMapFix";
            this.groupBoxFixMapCell.ResumeLayout(false);
            this.groupBoxFixMapCell.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFixMapCell)).EndInit();
            this.contextMenuChangeStep.ResumeLayout(false);
            this.groupAlarmCodeNotUploadData.ResumeLayout(false);
            this.groupAlarmCodeNotUploadData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAlarmCodeNotUploadData)).EndInit();
            this.MenuStripAlarmCode.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private CommonCtrl.GroupBoxExBorder groupBoxFixMapCell;
        private CommonCtrl.DataGridViewNF dataGridViewFixMapCell;
        private System.Windows.Forms.DataGridViewTextBoxColumn FixtureID;
        private System.Windows.Forms.DataGridViewTextBoxColumn CellID;
        private System.Windows.Forms.ContextMenuStrip contextMenuChangeStep;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuDeleteItems;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuDeleteAllItems;
        private System.Windows.Forms.RadioButton radioIFixMapCellFile;
        private System.Windows.Forms.RadioButton radioIFixMapCellTable;
        private CommonCtrl.LimitTextBox TextBoxFixMapCellFile;
        private System.Windows.Forms.Button btnSelMultiCellFilePath;
        private CommonCtrl.GroupBoxExBorder groupAlarmCodeNotUploadData;
        private CommonCtrl.DataGridViewNF dataGridViewAlarmCodeNotUploadData;
        private System.Windows.Forms.CheckBox checkBoxAlarmCodeNotUploadData;
        private System.Windows.Forms.ContextMenuStrip MenuStripAlarmCode;
        private System.Windows.Forms.ToolStripMenuItem MenuItemInsertUp;
        private System.Windows.Forms.ToolStripMenuItem MenuItemInsertDown;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colErrorCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEvent;
    }
}
