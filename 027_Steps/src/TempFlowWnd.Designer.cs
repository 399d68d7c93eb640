namespace Steps
{
    partial class TempFlowWnd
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
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.dataGridViewLimitTextBoxColumn1 = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.dataGridViewLimitTextBoxColumn2 = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.dataGridViewLimitTextBoxColumn3 = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.dataGridViewLimitTextBoxColumn4 = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.dataGridViewLimitTextBoxColumn5 = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colTempIndex = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colDevID = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colUnitID = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colChlID = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colAuxID = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colTempL = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colTempH = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colValue = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTempIndex,
            this.colDevID,
            this.colUnitID,
            this.colChlID,
            this.colAuxID,
            this.colTempL,
            this.colTempH,
            this.colType,
            this.colValue});
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridView1.Location = new System.Drawing.Point(12, 12);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(796, 152);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            this.dataGridView1.CurrentCellChanged += new System.EventHandler(this.dataGridView1_CurrentCellChanged);
            this.dataGridView1.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridView1_CurrentCellDirtyStateChanged);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(298, 170);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 27);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(451, 170);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 27);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // dataGridViewLimitTextBoxColumn1
            // 
            this.dataGridViewLimitTextBoxColumn1.HeaderText = "温度段";
            this.dataGridViewLimitTextBoxColumn1.Name = "dataGridViewLimitTextBoxColumn1";
            this.dataGridViewLimitTextBoxColumn1.ReadOnly = true;
            this.dataGridViewLimitTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLimitTextBoxColumn1.Width = 80;
            // 
            // dataGridViewLimitTextBoxColumn2
            // 
            this.dataGridViewLimitTextBoxColumn2.HeaderText = "温度下限";
            this.dataGridViewLimitTextBoxColumn2.Name = "dataGridViewLimitTextBoxColumn2";
            this.dataGridViewLimitTextBoxColumn2.ReadOnly = true;
            this.dataGridViewLimitTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLimitTextBoxColumn2.TextInputType = CommonCtrl.LimitTextBox.InputType.FloatNumber;
            // 
            // dataGridViewLimitTextBoxColumn3
            // 
            this.dataGridViewLimitTextBoxColumn3.HeaderText = "温度上限";
            this.dataGridViewLimitTextBoxColumn3.Name = "dataGridViewLimitTextBoxColumn3";
            this.dataGridViewLimitTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLimitTextBoxColumn3.TextInputType = CommonCtrl.LimitTextBox.InputType.FloatNumber;
            // 
            // dataGridViewLimitTextBoxColumn4
            // 
            this.dataGridViewLimitTextBoxColumn4.HeaderText = "设置值";
            this.dataGridViewLimitTextBoxColumn4.Name = "dataGridViewLimitTextBoxColumn4";
            this.dataGridViewLimitTextBoxColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLimitTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewLimitTextBoxColumn4.TextInputType = CommonCtrl.LimitTextBox.InputType.FloatNumber;
            // 
            // dataGridViewLimitTextBoxColumn5
            // 
            this.dataGridViewLimitTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewLimitTextBoxColumn5.HeaderText = "辅助通道号";
            this.dataGridViewLimitTextBoxColumn5.Max = 248D;
            this.dataGridViewLimitTextBoxColumn5.Min = 1D;
            this.dataGridViewLimitTextBoxColumn5.Name = "dataGridViewLimitTextBoxColumn5";
            this.dataGridViewLimitTextBoxColumn5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLimitTextBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewLimitTextBoxColumn5.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            // 
            // colTempIndex
            // 
            this.colTempIndex.HeaderText = "温度段";
            this.colTempIndex.Name = "colTempIndex";
            this.colTempIndex.ReadOnly = true;
            this.colTempIndex.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colTempIndex.Width = 80;
            // 
            // colDevID
            // 
            this.colDevID.HeaderText = "设备号";
            this.colDevID.Max = 255D;
            this.colDevID.Min = 1D;
            this.colDevID.Name = "colDevID";
            this.colDevID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colDevID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDevID.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            this.colDevID.Width = 80;
            // 
            // colUnitID
            // 
            this.colUnitID.HeaderText = "单元号";
            this.colUnitID.Max = 32D;
            this.colUnitID.Min = 1D;
            this.colUnitID.Name = "colUnitID";
            this.colUnitID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colUnitID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colUnitID.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            this.colUnitID.Width = 80;
            // 
            // colChlID
            // 
            this.colChlID.HeaderText = "通道号";
            this.colChlID.Max = 32D;
            this.colChlID.Min = 1D;
            this.colChlID.Name = "colChlID";
            this.colChlID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colChlID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colChlID.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            this.colChlID.Width = 80;
            // 
            // colAuxID
            // 
            this.colAuxID.HeaderText = "辅助通道号";
            this.colAuxID.Max = 248D;
            this.colAuxID.Min = 1D;
            this.colAuxID.Name = "colAuxID";
            this.colAuxID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colAuxID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colAuxID.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            this.colAuxID.Width = 80;
            // 
            // colTempL
            // 
            this.colTempL.HeaderText = "温度下限";
            this.colTempL.Name = "colTempL";
            this.colTempL.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colTempL.TextInputType = CommonCtrl.LimitTextBox.InputType.FloatNumber;
            // 
            // colTempH
            // 
            this.colTempH.HeaderText = "温度上限";
            this.colTempH.Name = "colTempH";
            this.colTempH.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colTempH.TextInputType = CommonCtrl.LimitTextBox.InputType.FloatNumber;
            // 
            // colType
            // 
            this.colType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.colType.HeaderText = "间隔方式";
            this.colType.Name = "colType";
            // 
            // colValue
            // 
            this.colValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colValue.HeaderText = "设置值";
            this.colValue.Name = "colValue";
            this.colValue.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colValue.TextInputType = CommonCtrl.LimitTextBox.InputType.FloatNumber;
            // 
            // TempFlowWnd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(820, 202);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dataGridView1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TempFlowWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "温度跟随";
            this.Load += new System.EventHandler(this.TempFlowWnd_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private CommonCtrl.DataGridViewLimitTextBoxColumn dataGridViewLimitTextBoxColumn1;
        private CommonCtrl.DataGridViewLimitTextBoxColumn dataGridViewLimitTextBoxColumn2;
        private CommonCtrl.DataGridViewLimitTextBoxColumn dataGridViewLimitTextBoxColumn3;
        private CommonCtrl.DataGridViewLimitTextBoxColumn dataGridViewLimitTextBoxColumn4;
        private CommonCtrl.DataGridViewLimitTextBoxColumn dataGridViewLimitTextBoxColumn5;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colTempIndex;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colDevID;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colUnitID;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colChlID;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colAuxID;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colTempL;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colTempH;
        private System.Windows.Forms.DataGridViewComboBoxColumn colType;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colValue;
    }
}
