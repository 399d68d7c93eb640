namespace Steps.PopUp
{
    partial class PopUpWnd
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
            this.dataGridView1 = new CommonCtrl.DataGridViewNF();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colApplay = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStandardValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStandartUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSetValue = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colSetUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSafeValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSafeUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeight = 28;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colApplay,
            this.colType,
            this.colStandardValue,
            this.colStandartUnit,
            this.colSetValue,
            this.colSetUnit,
            this.colSafeValue,
            this.colSafeUnit});
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridView1.Location = new System.Drawing.Point(1, 0);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReDrawHead = false;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 30;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView1.Size = new System.Drawing.Size(756, 284);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.dataGridView1.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView1_CellValidating);
            this.dataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            this.dataGridView1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
            this.dataGridView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseClick);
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
            this.colType.Width = 150;
            // 
            // colStandardValue
            // 
            this.colStandardValue.HeaderText = "标准值";
            this.colStandardValue.Name = "colStandardValue";
            this.colStandardValue.ReadOnly = true;
            this.colStandardValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStandardValue.Width = 80;
            // 
            // colStandartUnit
            // 
            this.colStandartUnit.HeaderText = "标准单位";
            this.colStandartUnit.Name = "colStandartUnit";
            this.colStandartUnit.ReadOnly = true;
            this.colStandartUnit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStandartUnit.Width = 80;
            // 
            // colSetValue
            // 
            this.colSetValue.HeaderText = "设定值";
            this.colSetValue.Name = "colSetValue";
            this.colSetValue.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colSetValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSetValue.Width = 80;
            // 
            // colSetUnit
            // 
            this.colSetUnit.HeaderText = "设定单位";
            this.colSetUnit.Name = "colSetUnit";
            this.colSetUnit.ReadOnly = true;
            this.colSetUnit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSetUnit.Width = 80;
            // 
            // colSafeValue
            // 
            this.colSafeValue.HeaderText = "安全值";
            this.colSafeValue.Name = "colSafeValue";
            this.colSafeValue.ReadOnly = true;
            this.colSafeValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSafeValue.Width = 80;
            // 
            // colSafeUnit
            // 
            this.colSafeUnit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colSafeUnit.HeaderText = "安全单位";
            this.colSafeUnit.Name = "colSafeUnit";
            this.colSafeUnit.ReadOnly = true;
            this.colSafeUnit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOK.Location = new System.Drawing.Point(239, 294);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.Location = new System.Drawing.Point(441, 294);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // PopUpWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(756, 325);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dataGridView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PopUpWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "保护条件设置";
            this.Load += new System.EventHandler(this.PopUpWnd_Load);
            this.Click += new System.EventHandler(this.PopUpWnd_Click);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        private CommonCtrl.DataGridViewNF dataGridView1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIndex;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colApplay;
        private System.Windows.Forms.DataGridViewTextBoxColumn colType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStandardValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStandartUnit;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colSetValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSetUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSafeValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSafeUnit;
    }
}
