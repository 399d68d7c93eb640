namespace BTS.MiniCellPlus.Config.Page
{
    partial class CheckCanStartWnd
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.grpChannelStatus = new CommonCtrl.GroupBoxExSingleLine();
            this.lblChannelStatus = new System.Windows.Forms.Label();
            this.cmbChannelStatus = new System.Windows.Forms.ComboBox();
            this.grpChannelStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpChannelStatus
            // 
            this.grpChannelStatus.Controls.Add(this.lblChannelStatus);
            this.grpChannelStatus.Controls.Add(this.cmbChannelStatus);
            this.grpChannelStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpChannelStatus.Location = new System.Drawing.Point(10, 10);
            this.grpChannelStatus.Name = "grpChannelStatus";
            this.grpChannelStatus.Size = new System.Drawing.Size(495, 59);
            this.grpChannelStatus.TabIndex = 7;
            this.grpChannelStatus.TabStop = false;
            this.grpChannelStatus.Text = "获取通道状态方式";
            // 
            // lblChannelStatus
            // 
            this.lblChannelStatus.AutoSize = true;
            this.lblChannelStatus.Location = new System.Drawing.Point(27, 26);
            this.lblChannelStatus.Name = "lblChannelStatus";
            this.lblChannelStatus.Size = new System.Drawing.Size(101, 12);
            this.lblChannelStatus.TabIndex = 1;
            this.lblChannelStatus.Text = "获取通道状态方式";
            // 
            // cmbChannelStatus
            // 
            this.cmbChannelStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChannelStatus.FormattingEnabled = true;
            this.cmbChannelStatus.Location = new System.Drawing.Point(186, 23);
            this.cmbChannelStatus.Name = "cmbChannelStatus";
            this.cmbChannelStatus.Size = new System.Drawing.Size(121, 20);
            this.cmbChannelStatus.TabIndex = 0;
            // 
            // CheckCanStartWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(515, 370);
            this.Controls.Add(this.grpChannelStatus);
            this.Name = "CheckCanStartWnd";
            this.Text = "CheckCanStartWnd";
            this.Controls.SetChildIndex(this.grpChannelStatus, 0);
            this.grpChannelStatus.ResumeLayout(false);
            this.grpChannelStatus.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private CommonCtrl.GroupBoxExSingleLine grpChannelStatus;
        private System.Windows.Forms.Label lblChannelStatus;
        private System.Windows.Forms.ComboBox cmbChannelStatus;
    }
}
