namespace Interface.EntryInterface
{
    partial class mebPlusConfig_FullModeWnd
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
            this.grbEnterBarcodeForm = new System.Windows.Forms.GroupBox();
            this.dataGridViewEnterBarcodeForm = new CommonCtrl.DataGridViewNF();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.colChlInfoIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChlInfoCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colChlInfoValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChlInfoTitleCustom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPercentage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colContentInterval = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grbEnterBarcodeForm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEnterBarcodeForm)).BeginInit();
            this.SuspendLayout();
            // 
            // grbEnterBarcodeForm
            // 
            this.grbEnterBarcodeForm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grbEnterBarcodeForm.Controls.Add(this.dataGridViewEnterBarcodeForm);
            this.grbEnterBarcodeForm.Controls.Add(this.btnDown);
            this.grbEnterBarcodeForm.Controls.Add(this.btnUp);
            this.grbEnterBarcodeForm.Location = new System.Drawing.Point(12, 12);
            this.grbEnterBarcodeForm.Name = "grbEnterBarcodeForm";
            this.grbEnterBarcodeForm.Size = new System.Drawing.Size(625, 318);
            this.grbEnterBarcodeForm.TabIndex = 28;
            this.grbEnterBarcodeForm.TabStop = false;
            this.grbEnterBarcodeForm.Text = "录入条码表格";
            // 
            // dataGridViewEnterBarcodeForm
            // 
            this.dataGridViewEnterBarcodeForm.AllowUserToAddRows = false;
            this.dataGridViewEnterBarcodeForm.AllowUserToResizeRows = false;
            this.dataGridViewEnterBarcodeForm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewEnterBarcodeForm.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewEnterBarcodeForm.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colChlInfoIndex,
            this.colChlInfoCheck,
            this.colChlInfoValue,
            this.colChlInfoTitleCustom,
            this.colPercentage,
            this.colContentInterval});
            this.dataGridViewEnterBarcodeForm.Location = new System.Drawing.Point(11, 20);
            this.dataGridViewEnterBarcodeForm.Name = "dataGridViewEnterBarcodeForm";
            this.dataGridViewEnterBarcodeForm.RowHeadersVisible = false;
            this.dataGridViewEnterBarcodeForm.RowTemplate.Height = 23;
            this.dataGridViewEnterBarcodeForm.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewEnterBarcodeForm.Size = new System.Drawing.Size(515, 292);
            this.dataGridViewEnterBarcodeForm.TabIndex = 23;
            // 
            // btnDown
            // 
            this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDown.Location = new System.Drawing.Point(532, 146);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(53, 23);
            this.btnDown.TabIndex = 26;
            this.btnDown.Text = "↓";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUp.Location = new System.Drawing.Point(532, 106);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(53, 23);
            this.btnUp.TabIndex = 25;
            this.btnUp.Text = "↑";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.Location = new System.Drawing.Point(198, 338);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 29;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(351, 338);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 30;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // colChlInfoIndex
            // 
            this.colChlInfoIndex.HeaderText = "序号";
            this.colChlInfoIndex.Name = "colChlInfoIndex";
            this.colChlInfoIndex.ReadOnly = true;
            this.colChlInfoIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colChlInfoIndex.Width = 50;
            // 
            // colChlInfoCheck
            // 
            this.colChlInfoCheck.FillWeight = 70F;
            this.colChlInfoCheck.HeaderText = "选择";
            this.colChlInfoCheck.MinimumWidth = 70;
            this.colChlInfoCheck.Name = "colChlInfoCheck";
            this.colChlInfoCheck.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colChlInfoCheck.Width = 70;
            // 
            // colChlInfoValue
            // 
            this.colChlInfoValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colChlInfoValue.HeaderText = "参数";
            this.colChlInfoValue.Name = "colChlInfoValue";
            this.colChlInfoValue.ReadOnly = true;
            this.colChlInfoValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colChlInfoTitleCustom
            // 
            this.colChlInfoTitleCustom.HeaderText = "自定义表头";
            this.colChlInfoTitleCustom.Name = "colChlInfoTitleCustom";
            this.colChlInfoTitleCustom.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colPercentage
            // 
            this.colPercentage.HeaderText = "列权重";
            this.colPercentage.Name = "colPercentage";
            this.colPercentage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colContentInterval
            // 
            this.colContentInterval.HeaderText = "行内容间隔";
            this.colContentInterval.Name = "colContentInterval";
            this.colContentInterval.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // mebPlusConfig_FullModeWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(649, 372);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grbEnterBarcodeForm);
            this.Name = "mebPlusConfig_FullModeWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "完整模式布局";
            this.Load += new System.EventHandler(this.mebPlusConfig_FullModeWnd_Load);
            this.grbEnterBarcodeForm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEnterBarcodeForm)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grbEnterBarcodeForm;
        private CommonCtrl.DataGridViewNF dataGridViewEnterBarcodeForm;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChlInfoIndex;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colChlInfoCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChlInfoValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChlInfoTitleCustom;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPercentage;
        private System.Windows.Forms.DataGridViewTextBoxColumn colContentInterval;

    }
}
