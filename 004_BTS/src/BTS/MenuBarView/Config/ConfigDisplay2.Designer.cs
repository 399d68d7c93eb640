namespace BTS.MenuBarView.Config
{
    partial class ConfigDisplay2
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.checkBoxDesplayAllowListViewlBalckColor = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxDesplayAllowChgChlBalckColor = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.dataGridViewDisplayChlColor = new CommonCtrl.DataGridViewNF();
            this.colDisplayChlColorSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colDisplayChlForeColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDisplayChlBlackColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblDesplayChlColor = new DevComponents.DotNetBar.LabelX();
            this.btnReset = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDisplayChlColor)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxDesplayAllowListViewlBalckColor
            // 
            this.checkBoxDesplayAllowListViewlBalckColor.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxDesplayAllowListViewlBalckColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxDesplayAllowListViewlBalckColor.Location = new System.Drawing.Point(45, 67);
            this.checkBoxDesplayAllowListViewlBalckColor.Name = "checkBoxDesplayAllowListViewlBalckColor";
            this.checkBoxDesplayAllowListViewlBalckColor.Size = new System.Drawing.Size(150, 18);
            this.checkBoxDesplayAllowListViewlBalckColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxDesplayAllowListViewlBalckColor.TabIndex = 87;
            this.checkBoxDesplayAllowListViewlBalckColor.Text = "列表显示可更改背景色";
            this.checkBoxDesplayAllowListViewlBalckColor.Click += new System.EventHandler(this.ConfigDisplay2_Click);
            // 
            // checkBoxDesplayAllowChgChlBalckColor
            // 
            this.checkBoxDesplayAllowChgChlBalckColor.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxDesplayAllowChgChlBalckColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxDesplayAllowChgChlBalckColor.Location = new System.Drawing.Point(45, 42);
            this.checkBoxDesplayAllowChgChlBalckColor.Name = "checkBoxDesplayAllowChgChlBalckColor";
            this.checkBoxDesplayAllowChgChlBalckColor.Size = new System.Drawing.Size(187, 18);
            this.checkBoxDesplayAllowChgChlBalckColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxDesplayAllowChgChlBalckColor.TabIndex = 86;
            this.checkBoxDesplayAllowChgChlBalckColor.Text = "允许在通道界面更改背景颜色";
            this.checkBoxDesplayAllowChgChlBalckColor.Click += new System.EventHandler(this.ConfigDisplay2_Click);
            // 
            // dataGridViewDisplayChlColor
            // 
            this.dataGridViewDisplayChlColor.AllowUserToAddRows = false;
            this.dataGridViewDisplayChlColor.AllowUserToResizeColumns = false;
            this.dataGridViewDisplayChlColor.AllowUserToResizeRows = false;
            this.dataGridViewDisplayChlColor.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewDisplayChlColor.bIntervalColor = false;
            this.dataGridViewDisplayChlColor.bNeedDisableGray = false;
            this.dataGridViewDisplayChlColor.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDisplayChlColor.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDisplayChlColor.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewDisplayChlColor.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDisplayChlColor.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDisplayChlColorSelect,
            this.colDisplayChlForeColor,
            this.colDisplayChlBlackColor});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewDisplayChlColor.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewDisplayChlColor.EnableHeadersVisualStyles = false;
            this.dataGridViewDisplayChlColor.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewDisplayChlColor.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewDisplayChlColor.Location = new System.Drawing.Point(45, 102);
            this.dataGridViewDisplayChlColor.MultiSelect = false;
            this.dataGridViewDisplayChlColor.Name = "dataGridViewDisplayChlColor";
            this.dataGridViewDisplayChlColor.ReDrawHead = false;
            this.dataGridViewDisplayChlColor.RowHeadersVisible = false;
            this.dataGridViewDisplayChlColor.RowTemplate.Height = 23;
            this.dataGridViewDisplayChlColor.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewDisplayChlColor.Size = new System.Drawing.Size(387, 455);
            this.dataGridViewDisplayChlColor.TabIndex = 85;
            this.dataGridViewDisplayChlColor.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDisplayChlColor_CellDoubleClick);
            this.dataGridViewDisplayChlColor.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridViewDisplayChlColor_CellPainting);
            this.dataGridViewDisplayChlColor.Click += new System.EventHandler(this.ConfigDisplay2_Click);
            // 
            // colDisplayChlColorSelect
            // 
            this.colDisplayChlColorSelect.HeaderText = "显示";
            this.colDisplayChlColorSelect.Name = "colDisplayChlColorSelect";
            this.colDisplayChlColorSelect.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colDisplayChlColorSelect.ToolTipText = "在通道界面显示模板";
            this.colDisplayChlColorSelect.Width = 60;
            // 
            // colDisplayChlForeColor
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            this.colDisplayChlForeColor.DefaultCellStyle = dataGridViewCellStyle3;
            this.colDisplayChlForeColor.HeaderText = "字体颜色";
            this.colDisplayChlForeColor.Name = "colDisplayChlForeColor";
            this.colDisplayChlForeColor.ReadOnly = true;
            this.colDisplayChlForeColor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDisplayChlForeColor.Width = 160;
            // 
            // colDisplayChlBlackColor
            // 
            this.colDisplayChlBlackColor.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colDisplayChlBlackColor.DefaultCellStyle = dataGridViewCellStyle4;
            this.colDisplayChlBlackColor.HeaderText = "背景色";
            this.colDisplayChlBlackColor.Name = "colDisplayChlBlackColor";
            this.colDisplayChlBlackColor.ReadOnly = true;
            this.colDisplayChlBlackColor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // lblDesplayChlColor
            // 
            this.lblDesplayChlColor.AutoSize = true;
            // 
            // 
            // 
            this.lblDesplayChlColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDesplayChlColor.Location = new System.Drawing.Point(30, 14);
            this.lblDesplayChlColor.Name = "lblDesplayChlColor";
            this.lblDesplayChlColor.Size = new System.Drawing.Size(81, 18);
            this.lblDesplayChlColor.TabIndex = 84;
            this.lblDesplayChlColor.Text = "通道颜色设置";
            this.lblDesplayChlColor.Click += new System.EventHandler(this.ConfigDisplay2_Click);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(357, 73);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(75, 23);
            this.btnReset.TabIndex = 88;
            this.btnReset.Text = "恢复默认";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // ConfigDisplay2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 561);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.checkBoxDesplayAllowListViewlBalckColor);
            this.Controls.Add(this.checkBoxDesplayAllowChgChlBalckColor);
            this.Controls.Add(this.dataGridViewDisplayChlColor);
            this.Controls.Add(this.lblDesplayChlColor);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ConfigDisplay2";
            this.Text = "ConfigDisplay2";
            this.Click += new System.EventHandler(this.ConfigDisplay2_Click);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDisplayChlColor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxDesplayAllowListViewlBalckColor;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxDesplayAllowChgChlBalckColor;
        private CommonCtrl.DataGridViewNF dataGridViewDisplayChlColor;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colDisplayChlColorSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDisplayChlForeColor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDisplayChlBlackColor;
        private DevComponents.DotNetBar.LabelX lblDesplayChlColor;
        private System.Windows.Forms.Button btnReset;
    }
}
