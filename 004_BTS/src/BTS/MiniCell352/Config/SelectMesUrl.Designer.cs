namespace BTS.MiniCell352.Config
{
    partial class SelectMesUrl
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
            this.dGViewSelectURL = new CommonCtrl.DataGridViewNF();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUrl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnXRestDef = new System.Windows.Forms.Button();
            this.btnXCancle = new System.Windows.Forms.Button();
            this.btnXOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dGViewSelectURL)).BeginInit();
            this.SuspendLayout();
            // 
            // dGViewSelectURL
            // 
            this.dGViewSelectURL.AllowUserToAddRows = false;
            this.dGViewSelectURL.AllowUserToDeleteRows = false;
            this.dGViewSelectURL.AllowUserToResizeRows = false;
            this.dGViewSelectURL.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dGViewSelectURL.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGViewSelectURL.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colUrl});
            this.dGViewSelectURL.Location = new System.Drawing.Point(12, 12);
            this.dGViewSelectURL.Name = "dGViewSelectURL";
            this.dGViewSelectURL.RowHeadersVisible = false;
            this.dGViewSelectURL.RowTemplate.Height = 23;
            this.dGViewSelectURL.Size = new System.Drawing.Size(564, 425);
            this.dGViewSelectURL.TabIndex = 18;
            // 
            // colName
            // 
            this.colName.HeaderText = "名称";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colName.Width = 150;
            // 
            // colUrl
            // 
            this.colUrl.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colUrl.HeaderText = "URL网址";
            this.colUrl.Name = "colUrl";
            this.colUrl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnXRestDef
            // 
            this.btnXRestDef.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnXRestDef.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnXRestDef.Location = new System.Drawing.Point(338, 445);
            this.btnXRestDef.Name = "btnXRestDef";
            this.btnXRestDef.Size = new System.Drawing.Size(75, 23);
            this.btnXRestDef.TabIndex = 19;
            this.btnXRestDef.Text = "恢复默认";
            this.btnXRestDef.Click += new System.EventHandler(this.btnXRestDef_Click);
            // 
            // btnXCancle
            // 
            this.btnXCancle.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnXCancle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnXCancle.Location = new System.Drawing.Point(500, 445);
            this.btnXCancle.Name = "btnXCancle";
            this.btnXCancle.Size = new System.Drawing.Size(75, 23);
            this.btnXCancle.TabIndex = 20;
            this.btnXCancle.Text = "取消";
            this.btnXCancle.Click += new System.EventHandler(this.btnXCancle_Click);
            // 
            // btnXOK
            // 
            this.btnXOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnXOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnXOK.Location = new System.Drawing.Point(419, 445);
            this.btnXOK.Name = "btnXOK";
            this.btnXOK.Size = new System.Drawing.Size(75, 23);
            this.btnXOK.TabIndex = 21;
            this.btnXOK.Text = "确认";
            this.btnXOK.Click += new System.EventHandler(this.btnXOK_Click);
            // 
            // SelectMesUrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(588, 478);
            this.Controls.Add(this.dGViewSelectURL);
            this.Controls.Add(this.btnXRestDef);
            this.Controls.Add(this.btnXCancle);
            this.Controls.Add(this.btnXOK);
            this.Name = "SelectMesUrl";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设置MES网址";
            this.Load += new System.EventHandler(this.SelectMesUrl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dGViewSelectURL)).EndInit();
            this.ResumeLayout(false);

        }

        private CommonCtrl.DataGridViewNF dGViewSelectURL;
        private System.Windows.Forms.Button btnXRestDef;
        private System.Windows.Forms.Button btnXCancle;
        private System.Windows.Forms.Button btnXOK;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUrl;
    }
}
