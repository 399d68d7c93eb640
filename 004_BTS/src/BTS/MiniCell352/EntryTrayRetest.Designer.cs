namespace BTS.MiniCell352
{
    partial class EntryTrayRetest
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
            this.btnIssuedSet = new System.Windows.Forms.Button();
            this.dataGridViewGroupView = new CommonCtrl.DataGridViewNF();
            this.ColDevNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColFoorlNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColTrayNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColIsRetest = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColFixID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblTip = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGroupView)).BeginInit();
            this.SuspendLayout();
            // 
            // btnIssuedSet
            // 
            this.btnIssuedSet.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnIssuedSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnIssuedSet.Location = new System.Drawing.Point(417, 227);
            this.btnIssuedSet.Name = "btnIssuedSet";
            this.btnIssuedSet.Size = new System.Drawing.Size(75, 23);
            this.btnIssuedSet.TabIndex = 3;
            this.btnIssuedSet.Text = "下发设置";
            this.btnIssuedSet.Click += new System.EventHandler(this.btnIssuedSet_Click);
            // 
            // dataGridViewGroupView
            // 
            this.dataGridViewGroupView.AllowUserToAddRows = false;
            this.dataGridViewGroupView.AllowUserToResizeRows = false;
            this.dataGridViewGroupView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewGroupView.ColumnHeadersHeight = 20;
            this.dataGridViewGroupView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColDevNo,
            this.ColFoorlNo,
            this.ColTrayNo,
            this.ColIsRetest,
            this.ColFixID});
            this.dataGridViewGroupView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewGroupView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewGroupView.Location = new System.Drawing.Point(12, 12);
            this.dataGridViewGroupView.Name = "dataGridViewGroupView";
            this.dataGridViewGroupView.RowHeadersVisible = false;
            this.dataGridViewGroupView.RowHeadersWidth = 40;
            this.dataGridViewGroupView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewGroupView.RowTemplate.Height = 23;
            this.dataGridViewGroupView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewGroupView.Size = new System.Drawing.Size(480, 209);
            this.dataGridViewGroupView.TabIndex = 11;
            // 
            // ColDevNo
            // 
            this.ColDevNo.FillWeight = 200F;
            this.ColDevNo.HeaderText = "设备号";
            this.ColDevNo.Name = "ColDevNo";
            this.ColDevNo.ReadOnly = true;
            this.ColDevNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColFoorlNo
            // 
            this.ColFoorlNo.HeaderText = "层号";
            this.ColFoorlNo.Name = "ColFoorlNo";
            this.ColFoorlNo.ReadOnly = true;
            this.ColFoorlNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColFoorlNo.Width = 60;
            // 
            // ColTrayNo
            // 
            this.ColTrayNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColTrayNo.HeaderText = "托盘号";
            this.ColTrayNo.Name = "ColTrayNo";
            this.ColTrayNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColIsRetest
            // 
            this.ColIsRetest.FillWeight = 111.7834F;
            this.ColIsRetest.HeaderText = "是否复测";
            this.ColIsRetest.Name = "ColIsRetest";
            this.ColIsRetest.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColIsRetest.Width = 80;
            // 
            // ColFixID
            // 
            this.ColFixID.HeaderText = "夹具号";
            this.ColFixID.Name = "ColFixID";
            this.ColFixID.ReadOnly = true;
            this.ColFixID.Visible = false;
            // 
            // lblTip
            // 
            this.lblTip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTip.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTip.Location = new System.Drawing.Point(12, 229);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(203, 23);
            this.lblTip.TabIndex = 14;
            this.lblTip.Text = "温馨提示:勾选为复测料";
            // 
            // EntryTrayRetest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(504, 262);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.dataGridViewGroupView);
            this.Controls.Add(this.btnIssuedSet);
            this.Name = "EntryTrayRetest";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "录入托盘复测";
            this.Load += new System.EventHandler(this.EntryTrayRetest_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGroupView)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnIssuedSet;
        private CommonCtrl.DataGridViewNF dataGridViewGroupView;
        private DevComponents.DotNetBar.LabelX lblTip;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColDevNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColFoorlNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColTrayNo;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColIsRetest;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColFixID;
    }
}
