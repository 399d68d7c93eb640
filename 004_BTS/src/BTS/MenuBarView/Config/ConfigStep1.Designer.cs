namespace BTS.MenuBarView.Config
{
    partial class ConfigStep1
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnReset = new System.Windows.Forms.Button();
            this.lblStepMustSet = new DevComponents.DotNetBar.LabelX();
            this.dataGridViewMustSet = new CommonCtrl.DataGridViewNF();
            this.colStepMustStepCheckGloble = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colStepMustSetCheckSingle = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colStepMustSetTipOnly = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colStepMustSetValueType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblStepTypeSet = new DevComponents.DotNetBar.LabelX();
            this.dataGridViewStepType = new CommonCtrl.DataGridViewNF();
            this.colStepTypeCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colStepType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStepBackColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStepTypeCustom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkBoxStepMustSetCreator = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxStepMustSetRemark = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxStepMustSetSn = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.dataGridViewCtrlTypeSetStep = new CommonCtrl.DataGridViewNF();
            this.colCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colCtrlType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBackColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCustomVarName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labCtrlTypeSetStep = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMustSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStepType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCtrlTypeSetStep)).BeginInit();
            this.SuspendLayout();
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(343, 0);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(75, 23);
            this.btnReset.TabIndex = 100;
            this.btnReset.Text = "恢复默认";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // lblStepMustSet
            // 
            this.lblStepMustSet.AutoSize = true;
            this.lblStepMustSet.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStepMustSet.Location = new System.Drawing.Point(30, 430);
            this.lblStepMustSet.Name = "lblStepMustSet";
            this.lblStepMustSet.Size = new System.Drawing.Size(93, 18);
            this.lblStepMustSet.TabIndex = 99;
            this.lblStepMustSet.Text = "工步参数必设：";
            this.lblStepMustSet.Click += new System.EventHandler(this.ConfigStep1_Click);
            // 
            // dataGridViewMustSet
            // 
            this.dataGridViewMustSet.AllowUserToAddRows = false;
            this.dataGridViewMustSet.AllowUserToResizeColumns = false;
            this.dataGridViewMustSet.AllowUserToResizeRows = false;
            this.dataGridViewMustSet.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewMustSet.bIntervalColor = false;
            this.dataGridViewMustSet.bNeedDisableGray = false;
            this.dataGridViewMustSet.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewMustSet.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewMustSet.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewMustSet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewMustSet.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colStepMustStepCheckGloble,
            this.colStepMustSetCheckSingle,
            this.colStepMustSetTipOnly,
            this.colStepMustSetValueType});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewMustSet.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewMustSet.EnableHeadersVisualStyles = false;
            this.dataGridViewMustSet.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewMustSet.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewMustSet.Location = new System.Drawing.Point(30, 451);
            this.dataGridViewMustSet.MultiSelect = false;
            this.dataGridViewMustSet.Name = "dataGridViewMustSet";
            this.dataGridViewMustSet.ReDrawHead = false;
            this.dataGridViewMustSet.RowHeadersVisible = false;
            this.dataGridViewMustSet.RowTemplate.Height = 23;
            this.dataGridViewMustSet.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewMustSet.Size = new System.Drawing.Size(387, 224);
            this.dataGridViewMustSet.TabIndex = 98;
            this.dataGridViewMustSet.Click += new System.EventHandler(this.ConfigStep1_Click);
            // 
            // colStepMustStepCheckGloble
            // 
            this.colStepMustStepCheckGloble.HeaderText = "全局";
            this.colStepMustStepCheckGloble.Name = "colStepMustStepCheckGloble";
            this.colStepMustStepCheckGloble.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colStepMustStepCheckGloble.Width = 50;
            // 
            // colStepMustSetCheckSingle
            // 
            this.colStepMustSetCheckSingle.HeaderText = "单工步";
            this.colStepMustSetCheckSingle.Name = "colStepMustSetCheckSingle";
            this.colStepMustSetCheckSingle.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colStepMustSetCheckSingle.Width = 50;
            // 
            // colStepMustSetTipOnly
            // 
            this.colStepMustSetTipOnly.HeaderText = "仅提示";
            this.colStepMustSetTipOnly.Name = "colStepMustSetTipOnly";
            this.colStepMustSetTipOnly.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colStepMustSetTipOnly.Width = 50;
            // 
            // colStepMustSetValueType
            // 
            this.colStepMustSetValueType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colStepMustSetValueType.HeaderText = "参数类型";
            this.colStepMustSetValueType.Name = "colStepMustSetValueType";
            this.colStepMustSetValueType.ReadOnly = true;
            this.colStepMustSetValueType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // lblStepTypeSet
            // 
            this.lblStepTypeSet.AutoSize = true;
            this.lblStepTypeSet.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStepTypeSet.Location = new System.Drawing.Point(30, 5);
            this.lblStepTypeSet.Name = "lblStepTypeSet";
            this.lblStepTypeSet.Size = new System.Drawing.Size(81, 18);
            this.lblStepTypeSet.TabIndex = 97;
            this.lblStepTypeSet.Text = "工步类型设置";
            this.lblStepTypeSet.Click += new System.EventHandler(this.ConfigStep1_Click);
            // 
            // dataGridViewStepType
            // 
            this.dataGridViewStepType.AllowUserToAddRows = false;
            this.dataGridViewStepType.AllowUserToResizeColumns = false;
            this.dataGridViewStepType.AllowUserToResizeRows = false;
            this.dataGridViewStepType.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewStepType.bIntervalColor = false;
            this.dataGridViewStepType.bNeedDisableGray = false;
            this.dataGridViewStepType.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewStepType.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewStepType.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewStepType.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewStepType.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colStepTypeCheck,
            this.colStepType,
            this.colStepBackColor,
            this.colStepTypeCustom});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewStepType.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewStepType.EnableHeadersVisualStyles = false;
            this.dataGridViewStepType.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewStepType.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewStepType.Location = new System.Drawing.Point(30, 26);
            this.dataGridViewStepType.MultiSelect = false;
            this.dataGridViewStepType.Name = "dataGridViewStepType";
            this.dataGridViewStepType.ReDrawHead = false;
            this.dataGridViewStepType.RowHeadersVisible = false;
            this.dataGridViewStepType.RowTemplate.Height = 23;
            this.dataGridViewStepType.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewStepType.Size = new System.Drawing.Size(387, 229);
            this.dataGridViewStepType.TabIndex = 96;
            this.dataGridViewStepType.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewStepType_CellDoubleClick);
            this.dataGridViewStepType.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewStepType_CellValidating);
            this.dataGridViewStepType.Click += new System.EventHandler(this.ConfigStep1_Click);
            // 
            // colStepTypeCheck
            // 
            this.colStepTypeCheck.HeaderText = "选择";
            this.colStepTypeCheck.Name = "colStepTypeCheck";
            this.colStepTypeCheck.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colStepTypeCheck.Width = 60;
            // 
            // colStepType
            // 
            this.colStepType.HeaderText = "工步类型";
            this.colStepType.Name = "colStepType";
            this.colStepType.ReadOnly = true;
            this.colStepType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colStepBackColor
            // 
            this.colStepBackColor.HeaderText = "背景色";
            this.colStepBackColor.Name = "colStepBackColor";
            this.colStepBackColor.ReadOnly = true;
            // 
            // colStepTypeCustom
            // 
            this.colStepTypeCustom.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colStepTypeCustom.HeaderText = "自定义名称";
            this.colStepTypeCustom.Name = "colStepTypeCustom";
            this.colStepTypeCustom.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // checkBoxStepMustSetCreator
            // 
            this.checkBoxStepMustSetCreator.AutoSize = true;
            this.checkBoxStepMustSetCreator.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStepMustSetCreator.Location = new System.Drawing.Point(30, 687);
            this.checkBoxStepMustSetCreator.Name = "checkBoxStepMustSetCreator";
            this.checkBoxStepMustSetCreator.Size = new System.Drawing.Size(113, 18);
            this.checkBoxStepMustSetCreator.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxStepMustSetCreator.TabIndex = 146;
            this.checkBoxStepMustSetCreator.Text = "必须设置创建者";
            // 
            // checkBoxStepMustSetRemark
            // 
            this.checkBoxStepMustSetRemark.AutoSize = true;
            this.checkBoxStepMustSetRemark.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStepMustSetRemark.Location = new System.Drawing.Point(30, 736);
            this.checkBoxStepMustSetRemark.Name = "checkBoxStepMustSetRemark";
            this.checkBoxStepMustSetRemark.Size = new System.Drawing.Size(101, 18);
            this.checkBoxStepMustSetRemark.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxStepMustSetRemark.TabIndex = 145;
            this.checkBoxStepMustSetRemark.Text = "必须设置备注";
            // 
            // checkBoxStepMustSetSn
            // 
            this.checkBoxStepMustSetSn.AutoSize = true;
            this.checkBoxStepMustSetSn.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStepMustSetSn.Location = new System.Drawing.Point(30, 711);
            this.checkBoxStepMustSetSn.Name = "checkBoxStepMustSetSn";
            this.checkBoxStepMustSetSn.Size = new System.Drawing.Size(101, 18);
            this.checkBoxStepMustSetSn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxStepMustSetSn.TabIndex = 144;
            this.checkBoxStepMustSetSn.Text = "必须设置批号";
            // 
            // dataGridViewCtrlTypeSetStep
            // 
            this.dataGridViewCtrlTypeSetStep.AllowUserToAddRows = false;
            this.dataGridViewCtrlTypeSetStep.AllowUserToResizeColumns = false;
            this.dataGridViewCtrlTypeSetStep.AllowUserToResizeRows = false;
            this.dataGridViewCtrlTypeSetStep.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewCtrlTypeSetStep.bIntervalColor = false;
            this.dataGridViewCtrlTypeSetStep.bNeedDisableGray = false;
            this.dataGridViewCtrlTypeSetStep.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCtrlTypeSetStep.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCtrlTypeSetStep.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewCtrlTypeSetStep.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCtrlTypeSetStep.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCheck,
            this.colCtrlType,
            this.colBackColor,
            this.colCustomVarName});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewCtrlTypeSetStep.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewCtrlTypeSetStep.EnableHeadersVisualStyles = false;
            this.dataGridViewCtrlTypeSetStep.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewCtrlTypeSetStep.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewCtrlTypeSetStep.Location = new System.Drawing.Point(30, 283);
            this.dataGridViewCtrlTypeSetStep.MultiSelect = false;
            this.dataGridViewCtrlTypeSetStep.Name = "dataGridViewCtrlTypeSetStep";
            this.dataGridViewCtrlTypeSetStep.ReDrawHead = false;
            this.dataGridViewCtrlTypeSetStep.RowHeadersVisible = false;
            this.dataGridViewCtrlTypeSetStep.RowTemplate.Height = 23;
            this.dataGridViewCtrlTypeSetStep.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewCtrlTypeSetStep.Size = new System.Drawing.Size(387, 141);
            this.dataGridViewCtrlTypeSetStep.TabIndex = 148;
            this.dataGridViewCtrlTypeSetStep.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewCtrlTypeSetStep_CellDoubleClick);
            this.dataGridViewCtrlTypeSetStep.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewCtrlTypeSetStep_CellValidating);
            this.dataGridViewCtrlTypeSetStep.Click += new System.EventHandler(this.ConfigStep1_Click);
            // 
            // colCheck
            // 
            this.colCheck.HeaderText = "选择";
            this.colCheck.Name = "colCheck";
            this.colCheck.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colCheck.Width = 60;
            // 
            // colCtrlType
            // 
            this.colCtrlType.HeaderText = "控制类型";
            this.colCtrlType.Name = "colCtrlType";
            this.colCtrlType.ReadOnly = true;
            this.colCtrlType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colBackColor
            // 
            this.colBackColor.HeaderText = "背景色";
            this.colBackColor.Name = "colBackColor";
            this.colBackColor.ReadOnly = true;
            // 
            // colCustomVarName
            // 
            this.colCustomVarName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colCustomVarName.HeaderText = "自定义名称";
            this.colCustomVarName.Name = "colCustomVarName";
            this.colCustomVarName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // labCtrlTypeSetStep
            // 
            this.labCtrlTypeSetStep.AutoSize = true;
            this.labCtrlTypeSetStep.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labCtrlTypeSetStep.Location = new System.Drawing.Point(30, 261);
            this.labCtrlTypeSetStep.Name = "labCtrlTypeSetStep";
            this.labCtrlTypeSetStep.Size = new System.Drawing.Size(167, 18);
            this.labCtrlTypeSetStep.TabIndex = 149;
            this.labCtrlTypeSetStep.Text = "控制工步类型配置为独立工步";
            // 
            // ConfigStep1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 763);
            this.Controls.Add(this.labCtrlTypeSetStep);
            this.Controls.Add(this.dataGridViewCtrlTypeSetStep);
            this.Controls.Add(this.checkBoxStepMustSetCreator);
            this.Controls.Add(this.checkBoxStepMustSetRemark);
            this.Controls.Add(this.checkBoxStepMustSetSn);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblStepMustSet);
            this.Controls.Add(this.dataGridViewMustSet);
            this.Controls.Add(this.lblStepTypeSet);
            this.Controls.Add(this.dataGridViewStepType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ConfigStep1";
            this.Text = "ConfigStep1";
            this.Click += new System.EventHandler(this.ConfigStep1_Click);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMustSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStepType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCtrlTypeSetStep)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnReset;
        private DevComponents.DotNetBar.LabelX lblStepMustSet;
        private CommonCtrl.DataGridViewNF dataGridViewMustSet;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colStepMustStepCheckGloble;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colStepMustSetCheckSingle;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colStepMustSetTipOnly;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStepMustSetValueType;
        private DevComponents.DotNetBar.LabelX lblStepTypeSet;
        private CommonCtrl.DataGridViewNF dataGridViewStepType;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colStepTypeCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStepType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStepBackColor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStepTypeCustom;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStepMustSetCreator;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStepMustSetRemark;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStepMustSetSn;
        private CommonCtrl.DataGridViewNF dataGridViewCtrlTypeSetStep;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCtrlType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBackColor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCustomVarName;
        private DevComponents.DotNetBar.LabelX labCtrlTypeSetStep;
    }
}
