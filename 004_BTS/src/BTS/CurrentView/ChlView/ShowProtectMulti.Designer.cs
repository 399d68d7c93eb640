namespace BTS.CurrentView.ChlView
{
    partial class ShowProtectMulti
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
            this.listViewDev = new System.Windows.Forms.ListView();
            this.index = new System.Windows.Forms.ColumnHeader();
            this.dev_id = new System.Windows.Forms.ColumnHeader();
            this.unit_id = new System.Windows.Forms.ColumnHeader();
            this.chl_id = new System.Windows.Forms.ColumnHeader();
            this.log = new System.Windows.Forms.ColumnHeader();
            this.log_code = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // listViewDev
            // 
            this.listViewDev.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.index,
            this.dev_id,
            this.unit_id,
            this.chl_id,
            this.log_code,
            this.log});
            this.listViewDev.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewDev.FullRowSelect = true;
            this.listViewDev.GridLines = true;
            this.listViewDev.Location = new System.Drawing.Point(0, 0);
            this.listViewDev.Name = "listViewDev";
            this.listViewDev.Size = new System.Drawing.Size(850, 434);
            this.listViewDev.TabIndex = 1;
            this.listViewDev.UseCompatibleStateImageBehavior = false;
            this.listViewDev.View = System.Windows.Forms.View.Details;
            // 
            // index
            // 
            this.index.Text = "序号";
            // 
            // dev_id
            // 
            this.dev_id.Text = "设备号";
            this.dev_id.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // unit_id
            // 
            this.unit_id.Text = "单元号";
            this.unit_id.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chl_id
            // 
            this.chl_id.Text = "通道号";
            this.chl_id.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // log
            // 
            this.log.Text = "事件";
            this.log.Width = 501;
            // 
            // log_code
            // 
            this.log_code.Text = "日志码";
            this.log_code.Width = 80;
            // 
            // ShowProtectMulti
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(850, 434);
            this.Controls.Add(this.listViewDev);
            this.MinimizeBox = false;
            this.Name = "ShowProtectMulti";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "通道保护";
            this.Load += new System.EventHandler(this.ShowProtectMulti_Load);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.ListView listViewDev;
        private System.Windows.Forms.ColumnHeader index;
        private System.Windows.Forms.ColumnHeader dev_id;
        private System.Windows.Forms.ColumnHeader unit_id;
        private System.Windows.Forms.ColumnHeader chl_id;
        private System.Windows.Forms.ColumnHeader log;
        private System.Windows.Forms.ColumnHeader log_code;
    }
}
