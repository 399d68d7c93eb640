namespace BTS.MenuBarView.Config
{
    partial class ConfigPopup
    {
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblPopUpSet = new DevComponents.DotNetBar.LabelX();
            this.dataGridView1 = new CommonCtrl.DataGridViewNF();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colApplay = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStandardValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStandartUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSetValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPopUpSet
            // 
            this.lblPopUpSet.AutoSize = true;
            this.lblPopUpSet.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPopUpSet.Location = new System.Drawing.Point(5, 5);
            this.lblPopUpSet.Name = "lblPopUpSet";
            this.lblPopUpSet.Size = new System.Drawing.Size(68, 18);
            this.lblPopUpSet.TabIndex = 35;
            this.lblPopUpSet.Text = "Popup 设置";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dataGridView1.bIntervalColor = false;
            this.dataGridView1.bNeedDisableGray = false;
            this.dataGridView1.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            headerStyle.Font = new System.Drawing.Font("微软雅黑", 9F);
            headerStyle.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dataGridView1.ColumnHeadersHeight = 28;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colApplay,
            this.colType,
            this.colStandardValue,
            this.colStandartUnit,
            this.colSetValue});
            cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = System.Drawing.SystemColors.Window;
            cellStyle.Font = new System.Drawing.Font("微软雅黑", 9F);
            cellStyle.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            cellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            cellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = cellStyle;
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridView1.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridView1.Location = new System.Drawing.Point(30, 29);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReDrawHead = false;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 30;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView1.Size = new System.Drawing.Size(473, 364);
            this.dataGridView1.TabIndex = 36;
            this.dataGridView1.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView1_CellValidating);
            this.dataGridView1.Click += new System.EventHandler(this.ConfigPush_Click);
            // 
            // colIndex
            // 
            this.colIndex.HeaderText = "序号";
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
            this.colIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIndex.Width = 50;
            // 
            // colApplay
            // 
            this.colApplay.HeaderText = "应用";
            this.colApplay.Name = "colApplay";
            this.colApplay.Width = 50;
            // 
            // colType
            // 
            this.colType.HeaderText = "类别";
            this.colType.Name = "colType";
            this.colType.ReadOnly = true;
            this.colType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colType.Width = 140;
            // 
            // colStandardValue
            // 
            this.colStandardValue.HeaderText = "标准值";
            this.colStandardValue.Name = "colStandardValue";
            this.colStandardValue.ReadOnly = true;
            this.colStandardValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStandardValue.Width = 70;
            // 
            // colStandartUnit
            // 
            this.colStandartUnit.HeaderText = "标准单位";
            this.colStandartUnit.Name = "colStandartUnit";
            this.colStandartUnit.ReadOnly = true;
            this.colStandartUnit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStandartUnit.Width = 70;
            // 
            // colSetValue
            // 
            this.colSetValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colSetValue.HeaderText = "设定值";
            this.colSetValue.MaxInputLength = 6;
            this.colSetValue.Name = "colSetValue";
            this.colSetValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ConfigPopup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 405);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.lblPopUpSet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ConfigPopup";
            this.Text = "ConfigPopup";
            this.Click += new System.EventHandler(this.ConfigPush_Click);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevComponents.DotNetBar.LabelX lblPopUpSet;
        private CommonCtrl.DataGridViewNF dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIndex;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colApplay;
        private System.Windows.Forms.DataGridViewTextBoxColumn colType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStandardValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStandartUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSetValue;
    }
}
