namespace BTS.MiniCellPlus.Config.Page
{
    partial class DCRWnd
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
            this.dataGridViewDCR = new CommonCtrl.DataGridViewNF();
            this.colDcrAttributes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDCRValues = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.grbRange = new System.Windows.Forms.GroupBox();
            this.blblValues = new System.Windows.Forms.Label();
            this.txtMaxValue = new CommonCtrl.LimitTextBox();
            this.lblMaxValue = new System.Windows.Forms.Label();
            this.txtMinValue = new CommonCtrl.LimitTextBox();
            this.lblMinValue = new System.Windows.Forms.Label();
            this.rbOutofRange = new System.Windows.Forms.RadioButton();
            this.rbWithinRange = new System.Windows.Forms.RadioButton();
            this.ndDCIRExportID = new System.Windows.Forms.NumericUpDown();
            this.lblDCIRExportID = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDCR)).BeginInit();
            this.grbRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ndDCIRExportID)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewDCR
            // 
            this.dataGridViewDCR.AllowUserToAddRows = false;
            this.dataGridViewDCR.AllowUserToDeleteRows = false;
            this.dataGridViewDCR.AllowUserToResizeRows = false;
            this.dataGridViewDCR.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.dataGridViewDCR.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDCR.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDcrAttributes,
            this.colDCRValues});
            this.dataGridViewDCR.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewDCR.Location = new System.Drawing.Point(16, 97);
            this.dataGridViewDCR.Name = "dataGridViewDCR";
            this.dataGridViewDCR.RowHeadersVisible = false;
            this.dataGridViewDCR.RowTemplate.Height = 23;
            this.dataGridViewDCR.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewDCR.Size = new System.Drawing.Size(550, 260);
            this.dataGridViewDCR.TabIndex = 5;
            this.dataGridViewDCR.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dataGridViewDCR_MouseDoubleClick);
            // 
            // colDcrAttributes
            // 
            this.colDcrAttributes.HeaderText = "DCR属性";
            this.colDcrAttributes.Name = "colDcrAttributes";
            this.colDcrAttributes.ReadOnly = true;
            this.colDcrAttributes.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colDCRValues
            // 
            this.colDCRValues.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDCRValues.HeaderText = "取值";
            this.colDCRValues.Name = "colDCRValues";
            this.colDCRValues.ReadOnly = true;
            this.colDCRValues.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.Location = new System.Drawing.Point(499, 363);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(67, 27);
            this.btnCancel.TabIndex = 34;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnOK.Location = new System.Drawing.Point(381, 363);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(67, 27);
            this.btnOK.TabIndex = 33;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // grbRange
            // 
            this.grbRange.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grbRange.Controls.Add(this.blblValues);
            this.grbRange.Controls.Add(this.txtMaxValue);
            this.grbRange.Controls.Add(this.lblMaxValue);
            this.grbRange.Controls.Add(this.txtMinValue);
            this.grbRange.Controls.Add(this.lblMinValue);
            this.grbRange.Controls.Add(this.rbOutofRange);
            this.grbRange.Controls.Add(this.rbWithinRange);
            this.grbRange.Location = new System.Drawing.Point(16, 12);
            this.grbRange.Name = "grbRange";
            this.grbRange.Size = new System.Drawing.Size(550, 79);
            this.grbRange.TabIndex = 35;
            this.grbRange.TabStop = false;
            this.grbRange.Text = "范围";
            // 
            // blblValues
            // 
            this.blblValues.AutoSize = true;
            this.blblValues.Location = new System.Drawing.Point(92, 43);
            this.blblValues.Name = "blblValues";
            this.blblValues.Size = new System.Drawing.Size(47, 12);
            this.blblValues.TabIndex = 25;
            this.blblValues.Text = "<= 值<=";
            // 
            // txtMaxValue
            // 
            this.txtMaxValue.Location = new System.Drawing.Point(145, 39);
            this.txtMaxValue.Name = "txtMaxValue";
            this.txtMaxValue.Size = new System.Drawing.Size(63, 21);
            this.txtMaxValue.TabIndex = 24;
            this.txtMaxValue.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            // 
            // lblMaxValue
            // 
            this.lblMaxValue.AutoSize = true;
            this.lblMaxValue.Location = new System.Drawing.Point(143, 20);
            this.lblMaxValue.Name = "lblMaxValue";
            this.lblMaxValue.Size = new System.Drawing.Size(41, 12);
            this.lblMaxValue.TabIndex = 23;
            this.lblMaxValue.Text = "最大值";
            // 
            // txtMinValue
            // 
            this.txtMinValue.Location = new System.Drawing.Point(23, 38);
            this.txtMinValue.Name = "txtMinValue";
            this.txtMinValue.Size = new System.Drawing.Size(63, 21);
            this.txtMinValue.TabIndex = 22;
            this.txtMinValue.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            // 
            // lblMinValue
            // 
            this.lblMinValue.AutoSize = true;
            this.lblMinValue.Location = new System.Drawing.Point(21, 20);
            this.lblMinValue.Name = "lblMinValue";
            this.lblMinValue.Size = new System.Drawing.Size(41, 12);
            this.lblMinValue.TabIndex = 2;
            this.lblMinValue.Text = "最小值";
            // 
            // rbOutofRange
            // 
            this.rbOutofRange.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.rbOutofRange.AutoSize = true;
            this.rbOutofRange.Location = new System.Drawing.Point(464, 50);
            this.rbOutofRange.Name = "rbOutofRange";
            this.rbOutofRange.Size = new System.Drawing.Size(71, 16);
            this.rbOutofRange.TabIndex = 1;
            this.rbOutofRange.TabStop = true;
            this.rbOutofRange.Text = "范围外OK";
            this.rbOutofRange.UseVisualStyleBackColor = true;
            // 
            // rbWithinRange
            // 
            this.rbWithinRange.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.rbWithinRange.AutoSize = true;
            this.rbWithinRange.Location = new System.Drawing.Point(464, 20);
            this.rbWithinRange.Name = "rbWithinRange";
            this.rbWithinRange.Size = new System.Drawing.Size(71, 16);
            this.rbWithinRange.TabIndex = 0;
            this.rbWithinRange.TabStop = true;
            this.rbWithinRange.Text = "范围内OK";
            this.rbWithinRange.UseVisualStyleBackColor = true;
            // 
            // ndDCIRExportID
            // 
            this.ndDCIRExportID.Location = new System.Drawing.Point(91, 367);
            this.ndDCIRExportID.Name = "ndDCIRExportID";
            this.ndDCIRExportID.Size = new System.Drawing.Size(63, 21);
            this.ndDCIRExportID.TabIndex = 27;
            // 
            // lblDCIRExportID
            // 
            this.lblDCIRExportID.AutoSize = true;
            this.lblDCIRExportID.Location = new System.Drawing.Point(20, 371);
            this.lblDCIRExportID.Name = "lblDCIRExportID";
            this.lblDCIRExportID.Size = new System.Drawing.Size(65, 12);
            this.lblDCIRExportID.TabIndex = 26;
            this.lblDCIRExportID.Text = "DCIR导出ID";
            // 
            // DCRWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(582, 402);
            this.Controls.Add(this.ndDCIRExportID);
            this.Controls.Add(this.grbRange);
            this.Controls.Add(this.lblDCIRExportID);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dataGridViewDCR);
            this.Name = "DCRWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DCR";
            this.Shown += new System.EventHandler(this.DCRWnd_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDCR)).EndInit();
            this.grbRange.ResumeLayout(false);
            this.grbRange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ndDCIRExportID)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CommonCtrl.DataGridViewNF dataGridViewDCR;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDcrAttributes;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDCRValues;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox grbRange;
        private System.Windows.Forms.Label lblMinValue;
        private System.Windows.Forms.RadioButton rbOutofRange;
        private System.Windows.Forms.RadioButton rbWithinRange;
        private CommonCtrl.LimitTextBox txtMaxValue;
        private System.Windows.Forms.Label lblMaxValue;
        private CommonCtrl.LimitTextBox txtMinValue;
        private System.Windows.Forms.Label blblValues;
        private System.Windows.Forms.NumericUpDown ndDCIRExportID;
        private System.Windows.Forms.Label lblDCIRExportID;
    }
}
