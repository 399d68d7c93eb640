namespace BTS.MiniCell352
{
    partial class QuerySequenceNumber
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
            this.buttonInquire = new System.Windows.Forms.Button();
            this.groupPanelCheckSerialNum = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.textLimitCountBox = new System.Windows.Forms.TextBox();
            this.labellimitCount = new System.Windows.Forms.Label();
            this.textBarCodeBox = new System.Windows.Forms.TextBox();
            this.labeltextBarCode = new System.Windows.Forms.Label();
            this.ProgressSelectQuery = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.dataGridViewQuerySerialNum = new CommonCtrl.DataGridViewNF();
            this.ColValue0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColValue1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColValue2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColValue3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColValue4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupPanelCheckSerialNum.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewQuerySerialNum)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonInquire
            // 
            this.buttonInquire.Location = new System.Drawing.Point(537, 223);
            this.buttonInquire.Name = "buttonInquire";
            this.buttonInquire.Size = new System.Drawing.Size(75, 23);
            this.buttonInquire.TabIndex = 57;
            this.buttonInquire.Text = "查询";
            this.buttonInquire.UseVisualStyleBackColor = true;
            this.buttonInquire.Click += new System.EventHandler(this.buttonInquire_Click);
            // 
            // groupPanelCheckSerialNum
            // 
            this.groupPanelCheckSerialNum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanelCheckSerialNum.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelCheckSerialNum.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelCheckSerialNum.Controls.Add(this.textLimitCountBox);
            this.groupPanelCheckSerialNum.Controls.Add(this.labellimitCount);
            this.groupPanelCheckSerialNum.Controls.Add(this.textBarCodeBox);
            this.groupPanelCheckSerialNum.Controls.Add(this.labeltextBarCode);
            this.groupPanelCheckSerialNum.Controls.Add(this.ProgressSelectQuery);
            this.groupPanelCheckSerialNum.Controls.Add(this.dataGridViewQuerySerialNum);
            this.groupPanelCheckSerialNum.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanelCheckSerialNum.DrawTitleBox = false;
            this.groupPanelCheckSerialNum.Location = new System.Drawing.Point(12, 7);
            this.groupPanelCheckSerialNum.Name = "groupPanelCheckSerialNum";
            this.groupPanelCheckSerialNum.Size = new System.Drawing.Size(606, 205);
            // 
            // 
            // 
            this.groupPanelCheckSerialNum.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanelCheckSerialNum.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanelCheckSerialNum.Style.BackColorGradientAngle = 90;
            this.groupPanelCheckSerialNum.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelCheckSerialNum.Style.BorderBottomWidth = 1;
            this.groupPanelCheckSerialNum.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelCheckSerialNum.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelCheckSerialNum.Style.BorderLeftWidth = 1;
            this.groupPanelCheckSerialNum.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelCheckSerialNum.Style.BorderRightWidth = 1;
            this.groupPanelCheckSerialNum.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelCheckSerialNum.Style.BorderTopWidth = 1;
            this.groupPanelCheckSerialNum.Style.CornerDiameter = 4;
            this.groupPanelCheckSerialNum.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelCheckSerialNum.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelCheckSerialNum.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanelCheckSerialNum.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanelCheckSerialNum.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelCheckSerialNum.TabIndex = 72;
            // 
            // textLimitCountBox
            // 
            this.textLimitCountBox.Location = new System.Drawing.Point(336, 4);
            this.textLimitCountBox.Name = "textLimitCountBox";
            this.textLimitCountBox.Size = new System.Drawing.Size(166, 21);
            this.textLimitCountBox.TabIndex = 62;
            // 
            // labellimitCount
            // 
            this.labellimitCount.AutoSize = true;
            this.labellimitCount.Location = new System.Drawing.Point(265, 9);
            this.labellimitCount.Name = "labellimitCount";
            this.labellimitCount.Size = new System.Drawing.Size(65, 12);
            this.labellimitCount.TabIndex = 61;
            this.labellimitCount.Text = "限制条数：";
            // 
            // textBarCodeBox
            // 
            this.textBarCodeBox.Location = new System.Drawing.Point(55, 4);
            this.textBarCodeBox.Name = "textBarCodeBox";
            this.textBarCodeBox.Size = new System.Drawing.Size(166, 21);
            this.textBarCodeBox.TabIndex = 59;
            // 
            // labeltextBarCode
            // 
            this.labeltextBarCode.AutoSize = true;
            this.labeltextBarCode.Location = new System.Drawing.Point(6, 9);
            this.labeltextBarCode.Name = "labeltextBarCode";
            this.labeltextBarCode.Size = new System.Drawing.Size(41, 12);
            this.labeltextBarCode.TabIndex = 58;
            this.labeltextBarCode.Text = "条码：";
            // 
            // ProgressSelectQuery
            // 
            this.ProgressSelectQuery.AllowDrop = true;
            this.ProgressSelectQuery.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ProgressSelectQuery.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.ProgressSelectQuery.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ProgressSelectQuery.Location = new System.Drawing.Point(247, 87);
            this.ProgressSelectQuery.Name = "ProgressSelectQuery";
            this.ProgressSelectQuery.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Dot;
            this.ProgressSelectQuery.ProgressColor = System.Drawing.Color.LawnGreen;
            this.ProgressSelectQuery.Size = new System.Drawing.Size(87, 87);
            this.ProgressSelectQuery.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.ProgressSelectQuery.TabIndex = 60;
            this.ProgressSelectQuery.Visible = false;
            // 
            // dataGridViewQuerySerialNum
            // 
            this.dataGridViewQuerySerialNum.AllowUserToAddRows = false;
            this.dataGridViewQuerySerialNum.AllowUserToDeleteRows = false;
            this.dataGridViewQuerySerialNum.AllowUserToResizeRows = false;
            this.dataGridViewQuerySerialNum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewQuerySerialNum.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewQuerySerialNum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewQuerySerialNum.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColValue0,
            this.ColValue1,
            this.ColValue2,
            this.ColValue3,
            this.ColValue4});
            this.dataGridViewQuerySerialNum.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewQuerySerialNum.Location = new System.Drawing.Point(3, 34);
            this.dataGridViewQuerySerialNum.Name = "dataGridViewQuerySerialNum";
            this.dataGridViewQuerySerialNum.RowHeadersVisible = false;
            this.dataGridViewQuerySerialNum.RowTemplate.Height = 23;
            this.dataGridViewQuerySerialNum.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewQuerySerialNum.Size = new System.Drawing.Size(594, 151);
            this.dataGridViewQuerySerialNum.TabIndex = 57;
            this.dataGridViewQuerySerialNum.VirtualMode = true;
            this.dataGridViewQuerySerialNum.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewQuerySerialNum_CellValueNeeded);
            // 
            // ColValue0
            // 
            this.ColValue0.HeaderText = "条码";
            this.ColValue0.Name = "ColValue0";
            this.ColValue0.ReadOnly = true;
            this.ColValue0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColValue0.Width = 120;
            // 
            // ColValue1
            // 
            this.ColValue1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColValue1.HeaderText = "化成名";
            this.ColValue1.MaxInputLength = 9;
            this.ColValue1.Name = "ColValue1";
            this.ColValue1.ReadOnly = true;
            this.ColValue1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColValue1.Width = 140;
            // 
            // ColValue2
            // 
            this.ColValue2.HeaderText = "序列号";
            this.ColValue2.MaxInputLength = 9;
            this.ColValue2.Name = "ColValue2";
            this.ColValue2.ReadOnly = true;
            this.ColValue2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColValue2.Width = 70;
            // 
            // ColValue3
            // 
            this.ColValue3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColValue3.HeaderText = "启动时间";
            this.ColValue3.MaxInputLength = 9;
            this.ColValue3.Name = "ColValue3";
            this.ColValue3.ReadOnly = true;
            this.ColValue3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColValue3.Width = 125;
            // 
            // ColValue4
            // 
            this.ColValue4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColValue4.HeaderText = "结束时间";
            this.ColValue4.Name = "ColValue4";
            this.ColValue4.ReadOnly = true;
            this.ColValue4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // QuerySequenceNumber
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(630, 258);
            this.Controls.Add(this.groupPanelCheckSerialNum);
            this.Controls.Add(this.buttonInquire);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QuerySequenceNumber";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "查序列号";
            this.groupPanelCheckSerialNum.ResumeLayout(false);
            this.groupPanelCheckSerialNum.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewQuerySerialNum)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// 通过条码查找序列号
        /// </summary>        
        private System.Windows.Forms.Button buttonInquire;

        /// <summary>
        /// 查序列号界面
        /// </summary>
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelCheckSerialNum;

        /// <summary>
        /// 条码数据输入框
        /// </summary>
        private System.Windows.Forms.TextBox textBarCodeBox;

        /// <summary>
        /// 条码数据输入
        /// </summary>
        private System.Windows.Forms.Label labeltextBarCode;

        /// <summary>
        /// 通过条码查找序列号
        /// </summary>
        private CommonCtrl.DataGridViewNF dataGridViewQuerySerialNum;

        /// <summary>
        /// 通过条码查找序列号界面查询的进程条
        /// </summary>
        private DevComponents.DotNetBar.Controls.CircularProgress ProgressSelectQuery;

        /// <summary>
        /// Bar码最大检索数据量
        /// </summary>
        private System.Windows.Forms.TextBox textLimitCountBox;

        /// <summary>
        /// 检索数据量提示标签
        /// </summary>
        private System.Windows.Forms.Label labellimitCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColValue0;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColValue1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColValue2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColValue3;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColValue4;
    }
}
