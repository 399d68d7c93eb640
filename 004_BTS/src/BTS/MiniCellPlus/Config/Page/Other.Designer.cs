namespace BTS.MiniCellPlus.Config.Page
{
    partial class Other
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.grpOperator = new CommonCtrl.GroupBoxExSingleLine();
            this.lblOperator = new System.Windows.Forms.Label();
            this.txtOperator = new System.Windows.Forms.TextBox();
            this.grpOperator.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpOperator
            // 
            this.grpOperator.Controls.Add(this.txtOperator);
            this.grpOperator.Controls.Add(this.lblOperator);
            this.grpOperator.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpOperator.Location = new System.Drawing.Point(10, 10);
            this.grpOperator.Name = "grpOperator";
            this.grpOperator.Size = new System.Drawing.Size(495, 43);
            this.grpOperator.TabIndex = 5;
            this.grpOperator.TabStop = false;
            this.grpOperator.Text = "操作员";
            // 
            // lblOperator
            // 
            this.lblOperator.AutoSize = true;
            this.lblOperator.Location = new System.Drawing.Point(20, 21);
            this.lblOperator.Name = "lblOperator";
            this.lblOperator.Size = new System.Drawing.Size(41, 12);
            this.lblOperator.TabIndex = 0;
            this.lblOperator.Text = "操作员";
            // 
            // txtOperator
            // 
            this.txtOperator.Location = new System.Drawing.Point(102, 16);
            this.txtOperator.Name = "txtOperator";
            this.txtOperator.Size = new System.Drawing.Size(100, 21);
            this.txtOperator.TabIndex = 1;
            // 
            // Other
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(515, 370);
            this.Controls.Add(this.grpOperator);
            this.Name = "Other";
            this.Text = "Other";
            this.Controls.SetChildIndex(this.grpOperator, 0);
            this.grpOperator.ResumeLayout(false);
            this.grpOperator.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private CommonCtrl.GroupBoxExSingleLine grpOperator;
        private System.Windows.Forms.TextBox txtOperator;
        private System.Windows.Forms.Label lblOperator;
    }
}
