namespace BTS.MiniCell352.Config
{
    partial class FTSServiceName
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
            this.dGViewSetSerName = new CommonCtrl.DataGridViewNF();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ParamName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSetSerRestDef = new System.Windows.Forms.Button();
            this.btnSetSerCancle = new System.Windows.Forms.Button();
            this.btnSetSerOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dGViewSetSerName)).BeginInit();
            this.SuspendLayout();
            // 
            // dGViewSetSerName
            // 
            this.dGViewSetSerName.AllowUserToAddRows = false;
            this.dGViewSetSerName.AllowUserToDeleteRows = false;
            this.dGViewSetSerName.AllowUserToResizeRows = false;
            this.dGViewSetSerName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dGViewSetSerName.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGViewSetSerName.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.ParamName});
            this.dGViewSetSerName.Location = new System.Drawing.Point(12, 12);
            this.dGViewSetSerName.Name = "dGViewSetSerName";
            this.dGViewSetSerName.RowHeadersVisible = false;
            this.dGViewSetSerName.RowTemplate.Height = 23;
            this.dGViewSetSerName.Size = new System.Drawing.Size(469, 434);
            this.dGViewSetSerName.TabIndex = 1;
            // 
            // id
            // 
            this.id.HeaderText = "接口主序号";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ParamName
            // 
            this.ParamName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ParamName.HeaderText = "服务名";
            this.ParamName.Name = "ParamName";
            this.ParamName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnSetSerRestDef
            // 
            this.btnSetSerRestDef.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSetSerRestDef.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetSerRestDef.Location = new System.Drawing.Point(244, 452);
            this.btnSetSerRestDef.Name = "btnSetSerRestDef";
            this.btnSetSerRestDef.Size = new System.Drawing.Size(75, 23);
            this.btnSetSerRestDef.TabIndex = 18;
            this.btnSetSerRestDef.Text = "恢复默认";
            this.btnSetSerRestDef.Click += new System.EventHandler(this.btnSetSerRestDef_Click);
            // 
            // btnSetSerCancle
            // 
            this.btnSetSerCancle.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSetSerCancle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetSerCancle.Location = new System.Drawing.Point(406, 452);
            this.btnSetSerCancle.Name = "btnSetSerCancle";
            this.btnSetSerCancle.Size = new System.Drawing.Size(75, 23);
            this.btnSetSerCancle.TabIndex = 19;
            this.btnSetSerCancle.Text = "取消";
            this.btnSetSerCancle.Click += new System.EventHandler(this.btnSetSerCancle_Click);
            // 
            // btnSetSerOK
            // 
            this.btnSetSerOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSetSerOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetSerOK.Location = new System.Drawing.Point(325, 452);
            this.btnSetSerOK.Name = "btnSetSerOK";
            this.btnSetSerOK.Size = new System.Drawing.Size(75, 23);
            this.btnSetSerOK.TabIndex = 20;
            this.btnSetSerOK.Text = "确认";
            this.btnSetSerOK.Click += new System.EventHandler(this.btnSetSerOK_Click);
            // 
            // FTSServiceName
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(493, 482);
            this.Controls.Add(this.btnSetSerRestDef);
            this.Controls.Add(this.btnSetSerCancle);
            this.Controls.Add(this.btnSetSerOK);
            this.Controls.Add(this.dGViewSetSerName);
            this.Name = "FTSServiceName";
            this.Text = "FTS服务名";
            this.Shown += new System.EventHandler(this.FTSServiceName_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dGViewSetSerName)).EndInit();
            this.ResumeLayout(false);

        }

        private CommonCtrl.DataGridViewNF dGViewSetSerName;
        private System.Windows.Forms.Button btnSetSerRestDef;
        private System.Windows.Forms.Button btnSetSerCancle;
        private System.Windows.Forms.Button btnSetSerOK;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn ParamName;
    }
}
