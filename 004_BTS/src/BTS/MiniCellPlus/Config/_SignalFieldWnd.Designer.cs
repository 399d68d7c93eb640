namespace BTS.MiniCellPlus.Config
{
    partial class _SignalFieldWnd
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridViewSignalField = new CommonCtrl.DataGridViewNF();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.colSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colstatuetype = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStateDef = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCustomTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEdit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValues = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSignalField)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewSignalField
            // 
            this.dataGridViewSignalField.AllowUserToAddRows = false;
            this.dataGridViewSignalField.AllowUserToDeleteRows = false;
            this.dataGridViewSignalField.AllowUserToResizeRows = false;
            this.dataGridViewSignalField.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewSignalField.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSignalField.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSelect,
            this.colstatuetype,
            this.colStateDef,
            this.colCustomTitle,
            this.colEdit,
            this.colValues});
            this.dataGridViewSignalField.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewSignalField.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewSignalField.Location = new System.Drawing.Point(16, 16);
            this.dataGridViewSignalField.MultiSelect = false;
            this.dataGridViewSignalField.Name = "dataGridViewSignalField";
            this.dataGridViewSignalField.ReDrawHead = false;
            this.dataGridViewSignalField.RowHeadersVisible = false;
            this.dataGridViewSignalField.RowTemplate.Height = 23;
            this.dataGridViewSignalField.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewSignalField.Size = new System.Drawing.Size(463, 309);
            this.dataGridViewSignalField.TabIndex = 82;
            this.dataGridViewSignalField.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dataGridViewSignalField_MouseDoubleClick);
            // 
            // btnPreview
            // 
            this.btnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreview.Location = new System.Drawing.Point(459, 331);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(75, 23);
            this.btnPreview.TabIndex = 83;
            this.btnPreview.Text = "预览";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnDown
            // 
            this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDown.Location = new System.Drawing.Point(485, 163);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(53, 23);
            this.btnDown.TabIndex = 85;
            this.btnDown.Text = "↓";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUp.Location = new System.Drawing.Point(485, 123);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(53, 23);
            this.btnUp.TabIndex = 84;
            this.btnUp.Text = "↑";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // colSelect
            // 
            this.colSelect.HeaderText = "选择";
            this.colSelect.Name = "colSelect";
            this.colSelect.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colSelect.Width = 50;
            // 
            // colstatuetype
            // 
            this.colstatuetype.HeaderText = "状态类型";
            this.colstatuetype.Name = "colstatuetype";
            this.colstatuetype.ReadOnly = true;
            this.colstatuetype.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colStateDef
            // 
            this.colStateDef.HeaderText = "状态默认名";
            this.colStateDef.Name = "colStateDef";
            this.colStateDef.ReadOnly = true;
            this.colStateDef.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colCustomTitle
            // 
            this.colCustomTitle.HeaderText = "自定义状态名";
            this.colCustomTitle.Name = "colCustomTitle";
            this.colCustomTitle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colEdit
            // 
            this.colEdit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colEdit.HeaderText = "编辑";
            this.colEdit.Name = "colEdit";
            this.colEdit.ReadOnly = true;
            // 
            // colValues
            // 
            this.colValues.HeaderText = "原值";
            this.colValues.Name = "colValues";
            this.colValues.ReadOnly = true;
            this.colValues.Visible = false;
            // 
            // _SignalFieldWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(550, 372);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.dataGridViewSignalField);
            this.Name = "_SignalFieldWnd";
            this.Text = "_SignalFieldWnd";
            this.Controls.SetChildIndex(this.dataGridViewSignalField, 0);
            this.Controls.SetChildIndex(this.btnPreview, 0);
            this.Controls.SetChildIndex(this.btnUp, 0);
            this.Controls.SetChildIndex(this.btnDown, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSignalField)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        private CommonCtrl.DataGridViewNF dataGridViewSignalField;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn colstatuetype;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStateDef;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCustomTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEdit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValues;
    }
}
