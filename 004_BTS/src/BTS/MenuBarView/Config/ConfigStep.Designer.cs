namespace BTS.MenuBarView.Config
{
    partial class ConfigStep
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnStepColDown = new System.Windows.Forms.Button();
            this.btnStepColUp = new System.Windows.Forms.Button();
            this.lblStepColSet = new DevComponents.DotNetBar.LabelX();
            this.btnStepColToRightAll = new System.Windows.Forms.Button();
            this.btnStepColToRigth = new System.Windows.Forms.Button();
            this.btnStepColToLeftAll = new System.Windows.Forms.Button();
            this.btnStepColToLeft = new System.Windows.Forms.Button();
            this.dataGridViewStepColHide = new CommonCtrl.DataGridViewNF();
            this.colStepColHide = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewStepColShow = new CommonCtrl.DataGridViewNF();
            this.colStepColShow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblStep = new DevComponents.DotNetBar.LabelX();
            this.dataGridViewTabHide = new CommonCtrl.DataGridViewNF();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHide = new System.Windows.Forms.DataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStepColHide)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStepColShow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTabHide)).BeginInit();
            this.SuspendLayout();
            // 
            // btnStepColDown
            // 
            this.btnStepColDown.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStepColDown.Location = new System.Drawing.Point(192, 174);
            this.btnStepColDown.Name = "btnStepColDown";
            this.btnStepColDown.Size = new System.Drawing.Size(61, 23);
            this.btnStepColDown.TabIndex = 91;
            this.btnStepColDown.Text = "↓";
            this.btnStepColDown.Click += new System.EventHandler(this.btnStepColDown_Click);
            // 
            // btnStepColUp
            // 
            this.btnStepColUp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStepColUp.Location = new System.Drawing.Point(192, 140);
            this.btnStepColUp.Name = "btnStepColUp";
            this.btnStepColUp.Size = new System.Drawing.Size(61, 23);
            this.btnStepColUp.TabIndex = 90;
            this.btnStepColUp.Text = "↑";
            this.btnStepColUp.Click += new System.EventHandler(this.btnStepColUp_Click);
            // 
            // lblStepColSet
            // 
            this.lblStepColSet.AutoSize = true;
            // 
            // 
            // 
            this.lblStepColSet.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStepColSet.Location = new System.Drawing.Point(30, 24);
            this.lblStepColSet.Name = "lblStepColSet";
            this.lblStepColSet.Size = new System.Drawing.Size(81, 18);
            this.lblStepColSet.TabIndex = 87;
            this.lblStepColSet.Text = "工步参数设置";
            this.lblStepColSet.Click += new System.EventHandler(this.ConfigStep_Click);
            // 
            // btnStepColToRightAll
            // 
            this.btnStepColToRightAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStepColToRightAll.Location = new System.Drawing.Point(192, 106);
            this.btnStepColToRightAll.Name = "btnStepColToRightAll";
            this.btnStepColToRightAll.Size = new System.Drawing.Size(61, 23);
            this.btnStepColToRightAll.TabIndex = 86;
            this.btnStepColToRightAll.Text = ">>";
            this.btnStepColToRightAll.Click += new System.EventHandler(this.btnToRightAll_Click);
            // 
            // btnStepColToRigth
            // 
            this.btnStepColToRigth.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStepColToRigth.Location = new System.Drawing.Point(192, 72);
            this.btnStepColToRigth.Name = "btnStepColToRigth";
            this.btnStepColToRigth.Size = new System.Drawing.Size(61, 23);
            this.btnStepColToRigth.TabIndex = 85;
            this.btnStepColToRigth.Text = ">";
            this.btnStepColToRigth.Click += new System.EventHandler(this.btnToRigth_Click);
            // 
            // btnStepColToLeftAll
            // 
            this.btnStepColToLeftAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStepColToLeftAll.Location = new System.Drawing.Point(192, 246);
            this.btnStepColToLeftAll.Name = "btnStepColToLeftAll";
            this.btnStepColToLeftAll.Size = new System.Drawing.Size(61, 23);
            this.btnStepColToLeftAll.TabIndex = 84;
            this.btnStepColToLeftAll.Text = "<<";
            this.btnStepColToLeftAll.Click += new System.EventHandler(this.btnToLeftAll_Click);
            // 
            // btnStepColToLeft
            // 
            this.btnStepColToLeft.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStepColToLeft.Location = new System.Drawing.Point(192, 210);
            this.btnStepColToLeft.Name = "btnStepColToLeft";
            this.btnStepColToLeft.Size = new System.Drawing.Size(61, 23);
            this.btnStepColToLeft.TabIndex = 83;
            this.btnStepColToLeft.Text = "<";
            this.btnStepColToLeft.Click += new System.EventHandler(this.btnToLeft_Click);
            // 
            // dataGridViewStepColHide
            // 
            this.dataGridViewStepColHide.AllowUserToAddRows = false;
            this.dataGridViewStepColHide.AllowUserToDeleteRows = false;
            this.dataGridViewStepColHide.AllowUserToResizeColumns = false;
            this.dataGridViewStepColHide.AllowUserToResizeRows = false;
            this.dataGridViewStepColHide.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewStepColHide.bIntervalColor = false;
            this.dataGridViewStepColHide.bNeedDisableGray = false;
            this.dataGridViewStepColHide.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewStepColHide.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewStepColHide.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewStepColHide.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewStepColHide.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colStepColHide});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewStepColHide.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewStepColHide.EnableHeadersVisualStyles = false;
            this.dataGridViewStepColHide.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewStepColHide.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewStepColHide.Location = new System.Drawing.Point(266, 48);
            this.dataGridViewStepColHide.MultiSelect = false;
            this.dataGridViewStepColHide.Name = "dataGridViewStepColHide";
            this.dataGridViewStepColHide.ReDrawHead = false;
            this.dataGridViewStepColHide.RowHeadersVisible = false;
            this.dataGridViewStepColHide.RowTemplate.Height = 23;
            this.dataGridViewStepColHide.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewStepColHide.Size = new System.Drawing.Size(151, 223);
            this.dataGridViewStepColHide.TabIndex = 82;
            this.dataGridViewStepColHide.Click += new System.EventHandler(this.ConfigStep_Click);
            // 
            // colStepColHide
            // 
            this.colStepColHide.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colStepColHide.HeaderText = "隐藏";
            this.colStepColHide.Name = "colStepColHide";
            this.colStepColHide.ReadOnly = true;
            this.colStepColHide.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewStepColShow
            // 
            this.dataGridViewStepColShow.AllowUserToAddRows = false;
            this.dataGridViewStepColShow.AllowUserToDeleteRows = false;
            this.dataGridViewStepColShow.AllowUserToResizeColumns = false;
            this.dataGridViewStepColShow.AllowUserToResizeRows = false;
            this.dataGridViewStepColShow.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewStepColShow.bIntervalColor = false;
            this.dataGridViewStepColShow.bNeedDisableGray = false;
            this.dataGridViewStepColShow.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewStepColShow.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewStepColShow.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewStepColShow.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewStepColShow.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colStepColShow});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewStepColShow.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewStepColShow.EnableHeadersVisualStyles = false;
            this.dataGridViewStepColShow.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewStepColShow.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewStepColShow.Location = new System.Drawing.Point(30, 48);
            this.dataGridViewStepColShow.MultiSelect = false;
            this.dataGridViewStepColShow.Name = "dataGridViewStepColShow";
            this.dataGridViewStepColShow.ReDrawHead = false;
            this.dataGridViewStepColShow.RowHeadersVisible = false;
            this.dataGridViewStepColShow.RowTemplate.Height = 23;
            this.dataGridViewStepColShow.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewStepColShow.Size = new System.Drawing.Size(147, 223);
            this.dataGridViewStepColShow.TabIndex = 81;
            this.dataGridViewStepColShow.Click += new System.EventHandler(this.ConfigStep_Click);
            // 
            // colStepColShow
            // 
            this.colStepColShow.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colStepColShow.DefaultCellStyle = dataGridViewCellStyle5;
            this.colStepColShow.HeaderText = "显示";
            this.colStepColShow.Name = "colStepColShow";
            this.colStepColShow.ReadOnly = true;
            this.colStepColShow.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // lblStep
            // 
            this.lblStep.AutoSize = true;
            // 
            // 
            // 
            this.lblStep.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStep.Location = new System.Drawing.Point(5, 3);
            this.lblStep.Name = "lblStep";
            this.lblStep.Size = new System.Drawing.Size(56, 18);
            this.lblStep.TabIndex = 80;
            this.lblStep.Text = "工步编辑";
            this.lblStep.Click += new System.EventHandler(this.ConfigStep_Click);
            // 
            // dataGridViewTabHide
            // 
            this.dataGridViewTabHide.AllowUserToAddRows = false;
            this.dataGridViewTabHide.AllowUserToDeleteRows = false;
            this.dataGridViewTabHide.AllowUserToResizeColumns = false;
            this.dataGridViewTabHide.AllowUserToResizeRows = false;
            this.dataGridViewTabHide.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewTabHide.bIntervalColor = false;
            this.dataGridViewTabHide.bNeedDisableGray = false;
            this.dataGridViewTabHide.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTabHide.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle6.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTabHide.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTabHide.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewTabHide.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colHide});
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTabHide.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewTabHide.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewTabHide.EnableHeadersVisualStyles = false;
            this.dataGridViewTabHide.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewTabHide.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewTabHide.Location = new System.Drawing.Point(30, 285);
            this.dataGridViewTabHide.Name = "dataGridViewTabHide";
            this.dataGridViewTabHide.ReDrawHead = false;
            this.dataGridViewTabHide.RowHeadersVisible = false;
            this.dataGridViewTabHide.RowTemplate.Height = 23;
            this.dataGridViewTabHide.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewTabHide.Size = new System.Drawing.Size(387, 192);
            this.dataGridViewTabHide.TabIndex = 94;
            this.dataGridViewTabHide.VirtualMode = true;
            this.dataGridViewTabHide.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewTabHide_CellValueNeeded);
            this.dataGridViewTabHide.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewTabHide_CellValuePushed);
            // 
            // colName
            // 
            this.colName.HeaderText = "名称";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colName.Width = 280;
            // 
            // colHide
            // 
            this.colHide.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colHide.DefaultCellStyle = dataGridViewCellStyle8;
            this.colHide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colHide.HeaderText = "隐藏";
            this.colHide.Name = "colHide";
            // 
            // ConfigStep
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 484);
            this.Controls.Add(this.dataGridViewTabHide);
            this.Controls.Add(this.btnStepColDown);
            this.Controls.Add(this.btnStepColUp);
            this.Controls.Add(this.lblStepColSet);
            this.Controls.Add(this.btnStepColToRightAll);
            this.Controls.Add(this.btnStepColToRigth);
            this.Controls.Add(this.btnStepColToLeftAll);
            this.Controls.Add(this.btnStepColToLeft);
            this.Controls.Add(this.dataGridViewStepColHide);
            this.Controls.Add(this.dataGridViewStepColShow);
            this.Controls.Add(this.lblStep);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ConfigStep";
            this.Text = "ConfigStep";
            this.Click += new System.EventHandler(this.ConfigStep_Click);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStepColHide)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStepColShow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTabHide)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnStepColDown;
        private System.Windows.Forms.Button btnStepColUp;
        private DevComponents.DotNetBar.LabelX lblStepColSet;
        private System.Windows.Forms.Button btnStepColToRightAll;
        private System.Windows.Forms.Button btnStepColToRigth;
        private System.Windows.Forms.Button btnStepColToLeftAll;
        private System.Windows.Forms.Button btnStepColToLeft;
        private CommonCtrl.DataGridViewNF dataGridViewStepColHide;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStepColHide;
        private CommonCtrl.DataGridViewNF dataGridViewStepColShow;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStepColShow;
        private DevComponents.DotNetBar.LabelX lblStep;
        private CommonCtrl.DataGridViewNF dataGridViewTabHide;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewComboBoxColumn colHide;
    }
}
