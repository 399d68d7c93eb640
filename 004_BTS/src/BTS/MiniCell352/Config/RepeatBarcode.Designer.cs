namespace BTS.MiniCell352.Config
{
    partial class RepeatBarcode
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
            this.dGViewSelectParam = new CommonCtrl.DataGridViewNF();
            this.chkSelected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.FixtId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DevId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChannelId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.barcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnRepeatBarcodeOK = new System.Windows.Forms.Button();
            this.btnRepeatBarcodeCancle = new System.Windows.Forms.Button();
            this.btnRepeatBarcodeAllDelete = new System.Windows.Forms.Button();
            this.lb_NewCreateTesNameTips = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dGViewSelectParam)).BeginInit();
            this.SuspendLayout();
            // 
            // dGViewSelectParam
            // 
            this.dGViewSelectParam.AllowUserToAddRows = false;
            this.dGViewSelectParam.AllowUserToDeleteRows = false;
            this.dGViewSelectParam.AllowUserToResizeRows = false;
            this.dGViewSelectParam.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dGViewSelectParam.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGViewSelectParam.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.chkSelected,
            this.FixtId,
            this.DevId,
            this.UnitId,
            this.ChannelId,
            this.barcode});
            this.dGViewSelectParam.Location = new System.Drawing.Point(12, 12);
            this.dGViewSelectParam.Name = "dGViewSelectParam";
            this.dGViewSelectParam.RowHeadersVisible = false;
            this.dGViewSelectParam.RowTemplate.Height = 23;
            this.dGViewSelectParam.Size = new System.Drawing.Size(548, 450);
            this.dGViewSelectParam.TabIndex = 0;
            // 
            // chkSelected
            // 
            this.chkSelected.HeaderText = "选择";
            this.chkSelected.Name = "chkSelected";
            this.chkSelected.Width = 50;
            // 
            // FixtId
            // 
            this.FixtId.HeaderText = "夹具号";
            this.FixtId.Name = "FixtId";
            this.FixtId.ReadOnly = true;
            this.FixtId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FixtId.Width = 50;
            // 
            // DevId
            // 
            this.DevId.HeaderText = "设备号";
            this.DevId.Name = "DevId";
            this.DevId.ReadOnly = true;
            this.DevId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DevId.Width = 50;
            // 
            // UnitId
            // 
            this.UnitId.HeaderText = "单元号";
            this.UnitId.Name = "UnitId";
            this.UnitId.ReadOnly = true;
            this.UnitId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.UnitId.Width = 50;
            // 
            // ChannelId
            // 
            this.ChannelId.HeaderText = "通道号";
            this.ChannelId.Name = "ChannelId";
            this.ChannelId.ReadOnly = true;
            this.ChannelId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ChannelId.Width = 50;
            // 
            // barcode
            // 
            this.barcode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.barcode.HeaderText = "条码";
            this.barcode.Name = "barcode";
            this.barcode.ReadOnly = true;
            this.barcode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnRepeatBarcodeOK
            // 
            this.btnRepeatBarcodeOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRepeatBarcodeOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRepeatBarcodeOK.Location = new System.Drawing.Point(259, 471);
            this.btnRepeatBarcodeOK.Name = "btnRepeatBarcodeOK";
            this.btnRepeatBarcodeOK.Size = new System.Drawing.Size(75, 23);
            this.btnRepeatBarcodeOK.TabIndex = 17;
            this.btnRepeatBarcodeOK.Text = "确认";
            this.btnRepeatBarcodeOK.Click += new System.EventHandler(this.btnXOK_Click);
            // 
            // btnRepeatBarcodeCancle
            // 
            this.btnRepeatBarcodeCancle.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRepeatBarcodeCancle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRepeatBarcodeCancle.Location = new System.Drawing.Point(438, 471);
            this.btnRepeatBarcodeCancle.Name = "btnRepeatBarcodeCancle";
            this.btnRepeatBarcodeCancle.Size = new System.Drawing.Size(75, 23);
            this.btnRepeatBarcodeCancle.TabIndex = 17;
            this.btnRepeatBarcodeCancle.Text = "取消";
            this.btnRepeatBarcodeCancle.Click += new System.EventHandler(this.btnXCancle_Click);
            // 
            // btnRepeatBarcodeAllDelete
            // 
            this.btnRepeatBarcodeAllDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRepeatBarcodeAllDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRepeatBarcodeAllDelete.Location = new System.Drawing.Point(63, 471);
            this.btnRepeatBarcodeAllDelete.Name = "btnRepeatBarcodeAllDelete";
            this.btnRepeatBarcodeAllDelete.Size = new System.Drawing.Size(75, 23);
            this.btnRepeatBarcodeAllDelete.TabIndex = 17;
            this.btnRepeatBarcodeAllDelete.Text = "一键删除";
            this.btnRepeatBarcodeAllDelete.Click += new System.EventHandler(this.btnAllDelete_Click);
            // 
            // lb_NewCreateTesNameTips
            // 
            this.lb_NewCreateTesNameTips.AutoSize = true;
            this.lb_NewCreateTesNameTips.ForeColor = System.Drawing.Color.Red;
            this.lb_NewCreateTesNameTips.Location = new System.Drawing.Point(90, 507);
            this.lb_NewCreateTesNameTips.Name = "lb_NewCreateTesNameTips";
            this.lb_NewCreateTesNameTips.Size = new System.Drawing.Size(389, 12);
            this.lb_NewCreateTesNameTips.TabIndex = 18;
            this.lb_NewCreateTesNameTips.Text = "温馨提示：请勾选需要删除的条码,并确认;一键删除仅删除所有重复条码";
            // 
            // RepeatBarcode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(572, 528);
            this.Controls.Add(this.lb_NewCreateTesNameTips);
            this.Controls.Add(this.btnRepeatBarcodeAllDelete);
            this.Controls.Add(this.btnRepeatBarcodeCancle);
            this.Controls.Add(this.btnRepeatBarcodeOK);
            this.Controls.Add(this.dGViewSelectParam);
            this.Name = "RepeatBarcode";
            this.Text = "条码重复";
            this.Shown += new System.EventHandler(this.RepeatBarcode_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dGViewSelectParam)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private CommonCtrl.DataGridViewNF dGViewSelectParam;
        private System.Windows.Forms.Button btnRepeatBarcodeOK;
        private System.Windows.Forms.Button btnRepeatBarcodeCancle;
        private System.Windows.Forms.Button btnRepeatBarcodeAllDelete;
        private System.Windows.Forms.DataGridViewCheckBoxColumn chkSelected;
        private System.Windows.Forms.DataGridViewTextBoxColumn FixtId;
        private System.Windows.Forms.DataGridViewTextBoxColumn DevId;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChannelId;
        private System.Windows.Forms.DataGridViewTextBoxColumn barcode;
        private System.Windows.Forms.Label lb_NewCreateTesNameTips;
    }
}
