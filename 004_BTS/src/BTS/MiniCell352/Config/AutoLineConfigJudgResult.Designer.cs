namespace BTS.MiniCell352.Config
{
    partial class AutoLineConfigJudgResult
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grpPerformAutoJudg = new CommonCtrl.GroupBoxExBorder();
            this.dataGridViewJudgCndXJTN = new CommonCtrl.DataGridViewNF();
            this.xjtnColParam = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.xjtnColValue1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.xjtnColValue2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xjtnColValue3 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.xjtnColValue4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewDcrJudgCndSelect = new CommonCtrl.DataGridViewNF();
            this.ColCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColDcrMin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColDcrMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridViewCustomResults = new CommonCtrl.DataGridViewNF();
            this.colCustomType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCustomValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewJudgCnd = new CommonCtrl.DataGridViewNF();
            this.ColParam = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColValue1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColValue2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColValue3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColValue4 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.chkPerformAutoJudg = new System.Windows.Forms.CheckBox();
            this.grpPerformAutoJudg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewJudgCndXJTN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDcrJudgCndSelect)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCustomResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewJudgCnd)).BeginInit();
            this.SuspendLayout();
            // 
            // grpPerformAutoJudg
            // 
            this.grpPerformAutoJudg.BorderColor = System.Drawing.Color.FromArgb(113, 147, 180);
            this.grpPerformAutoJudg.BorderFontColor = System.Drawing.Color.FromArgb(25, 65, 112);
            this.grpPerformAutoJudg.Controls.Add(this.dataGridViewJudgCndXJTN);
            this.grpPerformAutoJudg.Controls.Add(this.dataGridViewDcrJudgCndSelect);
            this.grpPerformAutoJudg.Controls.Add(this.dataGridViewCustomResults);
            this.grpPerformAutoJudg.Controls.Add(this.dataGridViewJudgCnd);
            this.grpPerformAutoJudg.Controls.Add(this.chkPerformAutoJudg);
            this.grpPerformAutoJudg.DefaultBackgroundColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.grpPerformAutoJudg.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.grpPerformAutoJudg.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.grpPerformAutoJudg.Location = new System.Drawing.Point(3, 8);
            this.grpPerformAutoJudg.Name = "grpPerformAutoJudg";
            this.grpPerformAutoJudg.Size = new System.Drawing.Size(424, 668);
            this.grpPerformAutoJudg.TabIndex = 1;
            this.grpPerformAutoJudg.TabStop = false;
            this.grpPerformAutoJudg.Text = "groupBox1";
            // 
            // dataGridViewJudgCndXJTN
            // 
            this.dataGridViewJudgCndXJTN.AllowUserToResizeRows = false;
            this.dataGridViewJudgCndXJTN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewJudgCndXJTN.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dataGridViewJudgCndXJTN.bIntervalColor = false;
            this.dataGridViewJudgCndXJTN.bNeedDisableGray = false;
            this.dataGridViewJudgCndXJTN.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewJudgCndXJTN.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewJudgCndXJTN.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewJudgCndXJTN.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewJudgCndXJTN.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.xjtnColParam,
            this.xjtnColValue1,
            this.xjtnColValue2,
            this.xjtnColValue3,
            this.xjtnColValue4});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewJudgCndXJTN.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewJudgCndXJTN.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewJudgCndXJTN.EnableHeadersVisualStyles = false;
            this.dataGridViewJudgCndXJTN.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewJudgCndXJTN.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewJudgCndXJTN.Location = new System.Drawing.Point(6, 499);
            this.dataGridViewJudgCndXJTN.Name = "dataGridViewJudgCndXJTN";
            this.dataGridViewJudgCndXJTN.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewJudgCndXJTN.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewJudgCndXJTN.RowHeadersVisible = false;
            this.dataGridViewJudgCndXJTN.RowTemplate.Height = 23;
            this.dataGridViewJudgCndXJTN.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewJudgCndXJTN.Size = new System.Drawing.Size(412, 152);
            this.dataGridViewJudgCndXJTN.TabIndex = 22;
            this.dataGridViewJudgCndXJTN.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewJudgCndXJTN_CellValidating);
            this.dataGridViewJudgCndXJTN.CurrentCellChanged += new System.EventHandler(this.dataGridViewJudgCndXJTN_CurrentCellChanged);
            this.dataGridViewJudgCndXJTN.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewJudgCndXJTN_DataError);
            this.dataGridViewJudgCndXJTN.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewJudgCndXJTN_EditingControlShowing);
            // 
            // xjtnColParam
            // 
            this.xjtnColParam.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.xjtnColParam.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.xjtnColParam.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.xjtnColParam.HeaderText = "参数";
            this.xjtnColParam.Name = "xjtnColParam";
            this.xjtnColParam.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // xjtnColValue1
            // 
            this.xjtnColValue1.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.xjtnColValue1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.xjtnColValue1.HeaderText = "运算符";
            this.xjtnColValue1.Items.AddRange(new object[] {
            "",
            ">",
            ">="});
            this.xjtnColValue1.MaxDropDownItems = 3;
            this.xjtnColValue1.Name = "xjtnColValue1";
            this.xjtnColValue1.Width = 60;
            // 
            // xjtnColValue2
            // 
            this.xjtnColValue2.HeaderText = "值";
            this.xjtnColValue2.MaxInputLength = 9;
            this.xjtnColValue2.Name = "xjtnColValue2";
            this.xjtnColValue2.ReadOnly = true;
            this.xjtnColValue2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.xjtnColValue2.Width = 80;
            // 
            // xjtnColValue3
            // 
            this.xjtnColValue3.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.xjtnColValue3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.xjtnColValue3.HeaderText = "运算符";
            this.xjtnColValue3.Items.AddRange(new object[] {
            "",
            "<",
            "<="});
            this.xjtnColValue3.MaxDropDownItems = 3;
            this.xjtnColValue3.Name = "xjtnColValue3";
            this.xjtnColValue3.Width = 60;
            // 
            // xjtnColValue4
            // 
            this.xjtnColValue4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.xjtnColValue4.HeaderText = "值";
            this.xjtnColValue4.MaxInputLength = 9;
            this.xjtnColValue4.Name = "xjtnColValue4";
            this.xjtnColValue4.ReadOnly = true;
            this.xjtnColValue4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dataGridViewDcrJudgCndSelect
            // 
            this.dataGridViewDcrJudgCndSelect.AllowUserToResizeRows = false;
            this.dataGridViewDcrJudgCndSelect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewDcrJudgCndSelect.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dataGridViewDcrJudgCndSelect.bIntervalColor = false;
            this.dataGridViewDcrJudgCndSelect.bNeedDisableGray = false;
            this.dataGridViewDcrJudgCndSelect.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewDcrJudgCndSelect.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewDcrJudgCndSelect.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewDcrJudgCndSelect.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDcrJudgCndSelect.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColCheck,
            this.ColType,
            this.ColDcrMin,
            this.ColDcrMax});
            this.dataGridViewDcrJudgCndSelect.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewDcrJudgCndSelect.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewDcrJudgCndSelect.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewDcrJudgCndSelect.EnableHeadersVisualStyles = false;
            this.dataGridViewDcrJudgCndSelect.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewDcrJudgCndSelect.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewDcrJudgCndSelect.Location = new System.Drawing.Point(6, 336);
            this.dataGridViewDcrJudgCndSelect.Name = "dataGridViewDcrJudgCndSelect";
            this.dataGridViewDcrJudgCndSelect.ReDrawHead = false;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDcrJudgCndSelect.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewDcrJudgCndSelect.RowHeadersVisible = false;
            this.dataGridViewDcrJudgCndSelect.RowTemplate.Height = 23;
            this.dataGridViewDcrJudgCndSelect.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewDcrJudgCndSelect.Size = new System.Drawing.Size(412, 152);
            this.dataGridViewDcrJudgCndSelect.TabIndex = 21;
            this.dataGridViewDcrJudgCndSelect.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDcrJudgCndSelect_CellContentClick);
            this.dataGridViewDcrJudgCndSelect.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridViewDcrJudgCndSelect_CellPainting);
            // 
            // ColCheck
            // 
            this.ColCheck.HeaderText = "选择";
            this.ColCheck.Name = "ColCheck";
            this.ColCheck.Width = 80;
            // 
            // ColType
            // 
            this.ColType.HeaderText = "型号";
            this.ColType.Name = "ColType";
            this.ColType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColDcrMin
            // 
            this.ColDcrMin.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColDcrMin.HeaderText = "DCR范围(mΩ)";
            this.ColDcrMin.MaxInputLength = 9;
            this.ColDcrMin.Name = "ColDcrMin";
            this.ColDcrMin.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColDcrMin.Width = 115;
            // 
            // ColDcrMax
            // 
            this.ColDcrMax.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColDcrMax.HeaderText = "DCR范围(mΩ)";
            this.ColDcrMax.MaxInputLength = 9;
            this.ColDcrMax.Name = "ColDcrMax";
            this.ColDcrMax.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemDelete});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(101, 26);
            // 
            // ToolStripMenuItemDelete
            // 
            this.ToolStripMenuItemDelete.Name = "ToolStripMenuItemDelete";
            this.ToolStripMenuItemDelete.Size = new System.Drawing.Size(100, 22);
            this.ToolStripMenuItemDelete.Text = "删除";
            this.ToolStripMenuItemDelete.Click += new System.EventHandler(this.ToolStripMenuItemDelete_Click);
            // 
            // dataGridViewCustomResults
            // 
            this.dataGridViewCustomResults.AllowUserToAddRows = false;
            this.dataGridViewCustomResults.AllowUserToDeleteRows = false;
            this.dataGridViewCustomResults.AllowUserToResizeRows = false;
            this.dataGridViewCustomResults.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewCustomResults.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dataGridViewCustomResults.bIntervalColor = false;
            this.dataGridViewCustomResults.bNeedDisableGray = false;
            this.dataGridViewCustomResults.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewCustomResults.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle7.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewCustomResults.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewCustomResults.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCustomResults.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCustomType,
            this.colCustomValue});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewCustomResults.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewCustomResults.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewCustomResults.EnableHeadersVisualStyles = false;
            this.dataGridViewCustomResults.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewCustomResults.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewCustomResults.Location = new System.Drawing.Point(6, 22);
            this.dataGridViewCustomResults.Name = "dataGridViewCustomResults";
            this.dataGridViewCustomResults.ReDrawHead = false;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCustomResults.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridViewCustomResults.RowHeadersVisible = false;
            this.dataGridViewCustomResults.RowTemplate.Height = 23;
            this.dataGridViewCustomResults.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewCustomResults.Size = new System.Drawing.Size(412, 147);
            this.dataGridViewCustomResults.TabIndex = 19;
            this.dataGridViewCustomResults.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewCustomResults_CellValidating);
            // 
            // colCustomType
            // 
            this.colCustomType.HeaderText = "判断类型";
            this.colCustomType.Name = "colCustomType";
            this.colCustomType.ReadOnly = true;
            this.colCustomType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCustomType.Width = 200;
            // 
            // colCustomValue
            // 
            this.colCustomValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colCustomValue.HeaderText = "判断结果";
            this.colCustomValue.Name = "colCustomValue";
            this.colCustomValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewJudgCnd
            // 
            this.dataGridViewJudgCnd.AllowUserToResizeRows = false;
            this.dataGridViewJudgCnd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewJudgCnd.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dataGridViewJudgCnd.bIntervalColor = false;
            this.dataGridViewJudgCnd.bNeedDisableGray = false;
            this.dataGridViewJudgCnd.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewJudgCnd.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle10.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewJudgCnd.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridViewJudgCnd.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewJudgCnd.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColParam,
            this.ColValue1,
            this.ColValue2,
            this.ColValue3,
            this.ColValue4});
            this.dataGridViewJudgCnd.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewJudgCnd.DefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewJudgCnd.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewJudgCnd.EnableHeadersVisualStyles = false;
            this.dataGridViewJudgCnd.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewJudgCnd.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewJudgCnd.Location = new System.Drawing.Point(6, 175);
            this.dataGridViewJudgCnd.Name = "dataGridViewJudgCnd";
            this.dataGridViewJudgCnd.ReDrawHead = false;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewJudgCnd.RowHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.dataGridViewJudgCnd.RowHeadersVisible = false;
            this.dataGridViewJudgCnd.RowTemplate.Height = 23;
            this.dataGridViewJudgCnd.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewJudgCnd.Size = new System.Drawing.Size(412, 152);
            this.dataGridViewJudgCnd.TabIndex = 18;
            this.dataGridViewJudgCnd.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewJudgCnd_CellValidating);
            this.dataGridViewJudgCnd.CurrentCellChanged += new System.EventHandler(this.dataGridViewJudgCnd_CurrentCellChanged);
            this.dataGridViewJudgCnd.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewJudgCnd_DataError);
            this.dataGridViewJudgCnd.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewJudgCnd_EditingControlShowing);
            // 
            // ColParam
            // 
            this.ColParam.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColParam.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ColParam.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ColParam.HeaderText = "参数";
            this.ColParam.Name = "ColParam";
            this.ColParam.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // ColValue1
            // 
            this.ColValue1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColValue1.HeaderText = "值";
            this.ColValue1.MaxInputLength = 9;
            this.ColValue1.Name = "ColValue1";
            this.ColValue1.ReadOnly = true;
            this.ColValue1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColValue1.Width = 80;
            // 
            // ColValue2
            // 
            this.ColValue2.HeaderText = "值";
            this.ColValue2.MaxInputLength = 9;
            this.ColValue2.Name = "ColValue2";
            this.ColValue2.ReadOnly = true;
            this.ColValue2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColValue2.Width = 80;
            // 
            // ColValue3
            // 
            this.ColValue3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColValue3.HeaderText = "值";
            this.ColValue3.MaxInputLength = 9;
            this.ColValue3.Name = "ColValue3";
            this.ColValue3.ReadOnly = true;
            this.ColValue3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColValue3.Width = 80;
            // 
            // ColValue4
            // 
            this.ColValue4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColValue4.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ColValue4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ColValue4.HeaderText = "值";
            this.ColValue4.Name = "ColValue4";
            this.ColValue4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // chkPerformAutoJudg
            // 
            this.chkPerformAutoJudg.AutoSize = true;
            this.chkPerformAutoJudg.ForeColor = System.Drawing.Color.Black;
            this.chkPerformAutoJudg.Location = new System.Drawing.Point(6, 0);
            this.chkPerformAutoJudg.Name = "chkPerformAutoJudg";
            this.chkPerformAutoJudg.Size = new System.Drawing.Size(114, 21);
            this.chkPerformAutoJudg.TabIndex = 0;
            this.chkPerformAutoJudg.Text = "执行ok/NG判断";
            this.chkPerformAutoJudg.UseVisualStyleBackColor = true;
            this.chkPerformAutoJudg.CheckedChanged += new System.EventHandler(this.chkPerformAutoJudg_CheckedChanged);
            // 
            // AutoLineConfigJudgResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(433, 688);
            this.Controls.Add(this.grpPerformAutoJudg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AutoLineConfigJudgResult";
            this.Text = "AutoLineConfigJudgResult";
            this.grpPerformAutoJudg.ResumeLayout(false);
            this.grpPerformAutoJudg.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewJudgCndXJTN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDcrJudgCndSelect)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCustomResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewJudgCnd)).EndInit();
            this.ResumeLayout(false);

        }

        private CommonCtrl.GroupBoxExBorder grpPerformAutoJudg;
        private CommonCtrl.DataGridViewNF dataGridViewCustomResults;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCustomType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCustomValue;
        private CommonCtrl.DataGridViewNF dataGridViewJudgCnd;
        private System.Windows.Forms.CheckBox chkPerformAutoJudg;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDelete;
        private CommonCtrl.DataGridViewNF dataGridViewDcrJudgCndSelect;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColDcrMin;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColDcrMax;
        private CommonCtrl.DataGridViewNF dataGridViewJudgCndXJTN;
        private System.Windows.Forms.DataGridViewComboBoxColumn xjtnColParam;
        private System.Windows.Forms.DataGridViewComboBoxColumn xjtnColValue1;
        private System.Windows.Forms.DataGridViewTextBoxColumn xjtnColValue2;
        private System.Windows.Forms.DataGridViewComboBoxColumn xjtnColValue3;
        private System.Windows.Forms.DataGridViewTextBoxColumn xjtnColValue4;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColParam;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColValue1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColValue2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColValue3;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColValue4;
    }
}
