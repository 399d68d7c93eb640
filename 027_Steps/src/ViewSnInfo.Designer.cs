namespace Steps
{
    partial class ViewSnInfo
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewSnInfo));
            this.listView1 = new CommonCtrl.ListViewNF();
            this.colXwj = new System.Windows.Forms.ColumnHeader();
            this.colXwjValue = new System.Windows.Forms.ColumnHeader();
            this.colZwj = new System.Windows.Forms.ColumnHeader();
            this.colZwjValue = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.StripMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colXwj,
            this.colXwjValue,
            this.colZwj,
            this.colZwjValue});
            this.listView1.ContextMenuStrip = this.contextMenuStrip1;
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(784, 312);
            this.listView1.TabIndex = 1;
            this.listView1.Text = "StepHeadWnd";
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.SizeChanged += new System.EventHandler(this.listView1_SizeChanged);
            // 
            // colXwj
            // 
            this.colXwj.Text = "下位机属性";
            this.colXwj.Width = 150;
            // 
            // colXwjValue
            // 
            this.colXwjValue.Text = "数值";
            this.colXwjValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colXwjValue.Width = 200;
            // 
            // colZwj
            // 
            this.colZwj.Text = "中位机属性";
            this.colZwj.Width = 150;
            // 
            // colZwjValue
            // 
            this.colZwjValue.Text = "数值";
            this.colZwjValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colZwjValue.Width = 200;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StripMenuItemCopy});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 48);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // StripMenuItemCopy
            // 
            this.StripMenuItemCopy.Name = "StripMenuItemCopy";
            this.StripMenuItemCopy.Size = new System.Drawing.Size(152, 22);
            this.StripMenuItemCopy.Text = "复制";
            this.StripMenuItemCopy.Click += new System.EventHandler(this.StripMenuItemCopy_Click);
            // 
            // ViewSnInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 312);
            this.Controls.Add(this.listView1);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(800, 350);
            this.Name = "ViewSnInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "中位机/下位机信息";
            this.Load += new System.EventHandler(this.ViewSnInfo_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private CommonCtrl.ListViewNF listView1;
        private System.Windows.Forms.ColumnHeader colXwj;
        private System.Windows.Forms.ColumnHeader colXwjValue;
        private System.Windows.Forms.ColumnHeader colZwj;
        private System.Windows.Forms.ColumnHeader colZwjValue;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemCopy;
    }
}
