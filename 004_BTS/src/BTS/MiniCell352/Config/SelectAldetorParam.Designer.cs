namespace BTS.MiniCell352.Config
{
    partial class SelectAldetorParam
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
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ParamName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnXOK = new System.Windows.Forms.Button();
            this.btnXCancle = new System.Windows.Forms.Button();
            this.btnXRestDef = new System.Windows.Forms.Button();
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
            this.id,
            this.ParamName});
            this.dGViewSelectParam.Location = new System.Drawing.Point(12, 12);
            this.dGViewSelectParam.Name = "dGViewSelectParam";
            this.dGViewSelectParam.RowHeadersVisible = false;
            this.dGViewSelectParam.RowTemplate.Height = 23;
            this.dGViewSelectParam.Size = new System.Drawing.Size(548, 462);
            this.dGViewSelectParam.TabIndex = 0;
            // 
            // chkSelected
            // 
            this.chkSelected.HeaderText = "选择";
            this.chkSelected.Name = "chkSelected";
            // 
            // id
            // 
            this.id.HeaderText = "序号";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ParamName
            // 
            this.ParamName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ParamName.HeaderText = "参数名";
            this.ParamName.Name = "ParamName";
            this.ParamName.ReadOnly = true;
            this.ParamName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnXOK
            // 
            this.btnXOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnXOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnXOK.Location = new System.Drawing.Point(404, 480);
            this.btnXOK.Name = "btnXOK";
            this.btnXOK.Size = new System.Drawing.Size(75, 23);
            this.btnXOK.TabIndex = 17;
            this.btnXOK.Text = "确认";
            this.btnXOK.Click += new System.EventHandler(this.btnXOK_Click);
            // 
            // btnXCancle
            // 
            this.btnXCancle.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnXCancle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnXCancle.Location = new System.Drawing.Point(485, 480);
            this.btnXCancle.Name = "btnXCancle";
            this.btnXCancle.Size = new System.Drawing.Size(75, 23);
            this.btnXCancle.TabIndex = 17;
            this.btnXCancle.Text = "取消";
            this.btnXCancle.Click += new System.EventHandler(this.btnXCancle_Click);
            // 
            // btnXRestDef
            // 
            this.btnXRestDef.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnXRestDef.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnXRestDef.Location = new System.Drawing.Point(323, 480);
            this.btnXRestDef.Name = "btnXRestDef";
            this.btnXRestDef.Size = new System.Drawing.Size(75, 23);
            this.btnXRestDef.TabIndex = 17;
            this.btnXRestDef.Text = "恢复默认";
            this.btnXRestDef.Click += new System.EventHandler(this.btnXRestDef_Click);
            // 
            // SelectAldetorParam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(572, 510);
            this.Controls.Add(this.btnXRestDef);
            this.Controls.Add(this.btnXCancle);
            this.Controls.Add(this.btnXOK);
            this.Controls.Add(this.dGViewSelectParam);
            this.Name = "SelectAldetorParam";
            this.Text = "设置MiPost参数";
            this.Shown += new System.EventHandler(this.Select10PPMParam_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dGViewSelectParam)).EndInit();
            this.ResumeLayout(false);

        }

        private CommonCtrl.DataGridViewNF dGViewSelectParam;
        private System.Windows.Forms.DataGridViewCheckBoxColumn chkSelected;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn ParamName;
        private System.Windows.Forms.Button btnXOK;
        private System.Windows.Forms.Button btnXCancle;
        private System.Windows.Forms.Button btnXRestDef;
    }
}
