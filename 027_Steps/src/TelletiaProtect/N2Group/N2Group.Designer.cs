namespace Steps.TelletiaProtect.N2Group
{
    partial class N2Group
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
            this.btnAdd = new System.Windows.Forms.Button();
            this.txtGoto = new CommonCtrl.LimitTextBox();
            this.lblGoto = new DevComponents.DotNetBar.LabelX();
            this.lblExp = new DevComponents.DotNetBar.LabelX();
            this.txtExpName = new CommonCtrl.LimitTextBox();
            this.txtExp = new System.Windows.Forms.RichTextBox();
            this.lblExpName = new DevComponents.DotNetBar.LabelX();
            this.dataGridViewExpression = new CommonCtrl.DataGridViewNF();
            this.colExpIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colExpName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridViewCondition = new CommonCtrl.DataGridViewNF();
            this.colCndType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colDescrib = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewExpression)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCondition)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(551, 118);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(72, 23);
            this.btnAdd.TabIndex = 53;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // txtGoto
            // 
            this.txtGoto.HintText = "双击选择消防动作";
            this.txtGoto.Location = new System.Drawing.Point(405, 119);
            this.txtGoto.MaxLength = 500;
            this.txtGoto.Name = "txtGoto";
            this.txtGoto.Size = new System.Drawing.Size(146, 21);
            this.txtGoto.TabIndex = 52;
            this.txtGoto.DoubleClick += new System.EventHandler(this.txtGoto_DoubleClick);
            // 
            // lblGoto
            // 
            this.lblGoto.AutoSize = true;
            this.lblGoto.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblGoto.Location = new System.Drawing.Point(332, 123);
            this.lblGoto.Name = "lblGoto";
            this.lblGoto.Size = new System.Drawing.Size(31, 16);
            this.lblGoto.TabIndex = 51;
            this.lblGoto.Text = "Goto";
            // 
            // lblExp
            // 
            this.lblExp.AutoSize = true;
            this.lblExp.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblExp.Location = new System.Drawing.Point(332, 35);
            this.lblExp.Name = "lblExp";
            this.lblExp.Size = new System.Drawing.Size(68, 18);
            this.lblExp.TabIndex = 50;
            this.lblExp.Text = "组合表达式";
            // 
            // txtExpName
            // 
            this.txtExpName.Location = new System.Drawing.Point(405, 7);
            this.txtExpName.MaxLength = 50;
            this.txtExpName.Name = "txtExpName";
            this.txtExpName.Size = new System.Drawing.Size(218, 21);
            this.txtExpName.TabIndex = 49;
            // 
            // txtExp
            // 
            this.txtExp.Location = new System.Drawing.Point(405, 34);
            this.txtExp.Name = "txtExp";
            this.txtExp.Size = new System.Drawing.Size(218, 77);
            this.txtExp.TabIndex = 48;
            this.txtExp.Text = "";
            // 
            // lblExpName
            // 
            this.lblExpName.AutoSize = true;
            this.lblExpName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblExpName.Location = new System.Drawing.Point(332, 10);
            this.lblExpName.Name = "lblExpName";
            this.lblExpName.Size = new System.Drawing.Size(56, 18);
            this.lblExpName.TabIndex = 47;
            this.lblExpName.Text = "组合名称";
            // 
            // dataGridViewExpression
            // 
            this.dataGridViewExpression.AllowUserToAddRows = false;
            this.dataGridViewExpression.AllowUserToResizeRows = false;
            this.dataGridViewExpression.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dataGridViewExpression.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewExpression.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colExpIndex,
            this.colExpName});
            this.dataGridViewExpression.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridViewExpression.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewExpression.Location = new System.Drawing.Point(328, 147);
            this.dataGridViewExpression.Name = "dataGridViewExpression";
            this.dataGridViewExpression.RowHeadersVisible = false;
            this.dataGridViewExpression.RowTemplate.Height = 23;
            this.dataGridViewExpression.Size = new System.Drawing.Size(295, 198);
            this.dataGridViewExpression.TabIndex = 46;
            this.dataGridViewExpression.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewExpression_CellDoubleClick);
            // 
            // colExpIndex
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colExpIndex.DefaultCellStyle = dataGridViewCellStyle1;
            this.colExpIndex.HeaderText = "序号";
            this.colExpIndex.Name = "colExpIndex";
            this.colExpIndex.ReadOnly = true;
            this.colExpIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colExpIndex.Width = 50;
            // 
            // colExpName
            // 
            this.colExpName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colExpName.HeaderText = "组合名称";
            this.colExpName.Name = "colExpName";
            this.colExpName.ReadOnly = true;
            this.colExpName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemDelete});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(101, 26);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // MenuItemDelete
            // 
            this.MenuItemDelete.Name = "MenuItemDelete";
            this.MenuItemDelete.Size = new System.Drawing.Size(100, 22);
            this.MenuItemDelete.Text = "删除";
            this.MenuItemDelete.Click += new System.EventHandler(this.MenuItemDelete_Click);
            // 
            // dataGridViewCondition
            // 
            this.dataGridViewCondition.AllowUserToAddRows = false;
            this.dataGridViewCondition.AllowUserToResizeRows = false;
            this.dataGridViewCondition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dataGridViewCondition.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCondition.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCndType,
            this.colDescrib,
            this.colValue});
            this.dataGridViewCondition.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridViewCondition.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewCondition.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewCondition.Location = new System.Drawing.Point(2, 0);
            this.dataGridViewCondition.Name = "dataGridViewCondition";
            this.dataGridViewCondition.RowHeadersVisible = false;
            this.dataGridViewCondition.RowTemplate.Height = 23;
            this.dataGridViewCondition.Size = new System.Drawing.Size(320, 345);
            this.dataGridViewCondition.TabIndex = 45;
            this.dataGridViewCondition.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewCondition_CellDoubleClick);
            this.dataGridViewCondition.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewCondition_DataError);
            this.dataGridViewCondition.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewCondition_EditingControlShowing);
            this.dataGridViewCondition.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridViewCondition_MouseClick);
            // 
            // colCndType
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colCndType.DefaultCellStyle = dataGridViewCellStyle2;
            this.colCndType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colCndType.HeaderText = "类型";
            this.colCndType.Name = "colCndType";
            this.colCndType.Width = 50;
            // 
            // colDescrib
            // 
            this.colDescrib.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDescrib.HeaderText = "描述";
            this.colDescrib.Name = "colDescrib";
            this.colDescrib.ReadOnly = true;
            this.colDescrib.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colValue
            // 
            this.colValue.HeaderText = "参数值";
            this.colValue.Name = "colValue";
            this.colValue.ReadOnly = true;
            this.colValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // N2Group
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(647, 347);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.txtGoto);
            this.Controls.Add(this.lblGoto);
            this.Controls.Add(this.lblExp);
            this.Controls.Add(this.txtExpName);
            this.Controls.Add(this.txtExp);
            this.Controls.Add(this.lblExpName);
            this.Controls.Add(this.dataGridViewExpression);
            this.Controls.Add(this.dataGridViewCondition);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "N2Group";
            this.Text = "N2Group";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewExpression)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCondition)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnAdd;
        private CommonCtrl.LimitTextBox txtGoto;
        private DevComponents.DotNetBar.LabelX lblGoto;
        private DevComponents.DotNetBar.LabelX lblExp;
        private CommonCtrl.LimitTextBox txtExpName;
        private System.Windows.Forms.RichTextBox txtExp;
        private DevComponents.DotNetBar.LabelX lblExpName;
        private CommonCtrl.DataGridViewNF dataGridViewExpression;
        private CommonCtrl.DataGridViewNF dataGridViewCondition;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn colExpIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colExpName;
        private System.Windows.Forms.DataGridViewComboBoxColumn colCndType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescrib;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValue;
    }
}
