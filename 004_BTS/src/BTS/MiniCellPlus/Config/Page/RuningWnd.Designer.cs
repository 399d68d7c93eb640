namespace BTS.MiniCellPlus.Config.Page
{
    partial class RuningWnd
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
            this.lblMaxProtectChlCount = new System.Windows.Forms.Label();
            this.txtMaxProtectChlCount = new CommonCtrl.LimitTextBox();
            this.ckbMaxProtectChlCount = new System.Windows.Forms.CheckBox();
            this.grpDefe = new CommonCtrl.GroupBoxExSingleLine();
            this.pnlMaxProtectChlCount = new System.Windows.Forms.Panel();
            this.pnlprotectionChl = new System.Windows.Forms.Panel();
            this.ckbprotectionChl = new System.Windows.Forms.CheckBox();
            this.lblprotectionChl = new System.Windows.Forms.Label();
            this.txtprotectionChl = new CommonCtrl.LimitTextBox();
            this.pnlstopChl = new System.Windows.Forms.Panel();
            this.ckbstopChl = new System.Windows.Forms.CheckBox();
            this.lblstopChl = new System.Windows.Forms.Label();
            this.txtstopChl = new CommonCtrl.LimitTextBox();
            this.pnlMaxProtectChlCount.SuspendLayout();
            this.pnlprotectionChl.SuspendLayout();
            this.pnlstopChl.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMaxProtectChlCount
            // 
            this.lblMaxProtectChlCount.AutoSize = true;
            this.lblMaxProtectChlCount.Location = new System.Drawing.Point(33, 31);
            this.lblMaxProtectChlCount.Name = "lblMaxProtectChlCount";
            this.lblMaxProtectChlCount.Size = new System.Drawing.Size(41, 12);
            this.lblMaxProtectChlCount.TabIndex = 4;
            this.lblMaxProtectChlCount.Text = "设定值";
            // 
            // txtMaxProtectChlCount
            // 
            this.txtMaxProtectChlCount.Location = new System.Drawing.Point(158, 28);
            this.txtMaxProtectChlCount.Min = 1D;
            this.txtMaxProtectChlCount.Name = "txtMaxProtectChlCount";
            this.txtMaxProtectChlCount.Size = new System.Drawing.Size(100, 21);
            this.txtMaxProtectChlCount.TabIndex = 3;
            this.txtMaxProtectChlCount.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            // 
            // ckbMaxProtectChlCount
            // 
            this.ckbMaxProtectChlCount.AutoSize = true;
            this.ckbMaxProtectChlCount.Location = new System.Drawing.Point(15, 6);
            this.ckbMaxProtectChlCount.Name = "ckbMaxProtectChlCount";
            this.ckbMaxProtectChlCount.Size = new System.Drawing.Size(294, 16);
            this.ckbMaxProtectChlCount.TabIndex = 2;
            this.ckbMaxProtectChlCount.Text = "启用[保护+停止]通道数>=设定值不切换到下个状态";
            this.ckbMaxProtectChlCount.UseVisualStyleBackColor = true;
            // 
            // grpDefe
            // 
            this.grpDefe.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpDefe.Location = new System.Drawing.Point(10, 10);
            this.grpDefe.Name = "grpDefe";
            this.grpDefe.Size = new System.Drawing.Size(495, 22);
            this.grpDefe.TabIndex = 20;
            this.grpDefe.TabStop = false;
            this.grpDefe.Text = "防呆";
            // 
            // pnlMaxProtectChlCount
            // 
            this.pnlMaxProtectChlCount.Controls.Add(this.ckbMaxProtectChlCount);
            this.pnlMaxProtectChlCount.Controls.Add(this.lblMaxProtectChlCount);
            this.pnlMaxProtectChlCount.Controls.Add(this.txtMaxProtectChlCount);
            this.pnlMaxProtectChlCount.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMaxProtectChlCount.Location = new System.Drawing.Point(10, 32);
            this.pnlMaxProtectChlCount.Name = "pnlMaxProtectChlCount";
            this.pnlMaxProtectChlCount.Size = new System.Drawing.Size(495, 55);
            this.pnlMaxProtectChlCount.TabIndex = 21;
            // 
            // pnlprotectionChl
            // 
            this.pnlprotectionChl.Controls.Add(this.ckbprotectionChl);
            this.pnlprotectionChl.Controls.Add(this.lblprotectionChl);
            this.pnlprotectionChl.Controls.Add(this.txtprotectionChl);
            this.pnlprotectionChl.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlprotectionChl.Location = new System.Drawing.Point(10, 87);
            this.pnlprotectionChl.Name = "pnlprotectionChl";
            this.pnlprotectionChl.Size = new System.Drawing.Size(495, 55);
            this.pnlprotectionChl.TabIndex = 22;
            // 
            // ckbprotectionChl
            // 
            this.ckbprotectionChl.AutoSize = true;
            this.ckbprotectionChl.Location = new System.Drawing.Point(15, 6);
            this.ckbprotectionChl.Name = "ckbprotectionChl";
            this.ckbprotectionChl.Size = new System.Drawing.Size(264, 16);
            this.ckbprotectionChl.TabIndex = 2;
            this.ckbprotectionChl.Text = "启用[保护]通道数>=设定值不切换到下个状态";
            this.ckbprotectionChl.UseVisualStyleBackColor = true;
            // 
            // lblprotectionChl
            // 
            this.lblprotectionChl.AutoSize = true;
            this.lblprotectionChl.Location = new System.Drawing.Point(33, 31);
            this.lblprotectionChl.Name = "lblprotectionChl";
            this.lblprotectionChl.Size = new System.Drawing.Size(41, 12);
            this.lblprotectionChl.TabIndex = 4;
            this.lblprotectionChl.Text = "设定值";
            // 
            // txtprotectionChl
            // 
            this.txtprotectionChl.Location = new System.Drawing.Point(158, 28);
            this.txtprotectionChl.Min = 1D;
            this.txtprotectionChl.Name = "txtprotectionChl";
            this.txtprotectionChl.Size = new System.Drawing.Size(100, 21);
            this.txtprotectionChl.TabIndex = 3;
            this.txtprotectionChl.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            // 
            // pnlstopChl
            // 
            this.pnlstopChl.Controls.Add(this.ckbstopChl);
            this.pnlstopChl.Controls.Add(this.lblstopChl);
            this.pnlstopChl.Controls.Add(this.txtstopChl);
            this.pnlstopChl.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlstopChl.Location = new System.Drawing.Point(10, 142);
            this.pnlstopChl.Name = "pnlstopChl";
            this.pnlstopChl.Size = new System.Drawing.Size(495, 55);
            this.pnlstopChl.TabIndex = 23;
            // 
            // ckbstopChl
            // 
            this.ckbstopChl.AutoSize = true;
            this.ckbstopChl.Location = new System.Drawing.Point(15, 6);
            this.ckbstopChl.Name = "ckbstopChl";
            this.ckbstopChl.Size = new System.Drawing.Size(264, 16);
            this.ckbstopChl.TabIndex = 2;
            this.ckbstopChl.Text = "启用[停止]通道数>=设定值不切换到下个状态";
            this.ckbstopChl.UseVisualStyleBackColor = true;
            // 
            // lblstopChl
            // 
            this.lblstopChl.AutoSize = true;
            this.lblstopChl.Location = new System.Drawing.Point(33, 31);
            this.lblstopChl.Name = "lblstopChl";
            this.lblstopChl.Size = new System.Drawing.Size(41, 12);
            this.lblstopChl.TabIndex = 4;
            this.lblstopChl.Text = "设定值";
            // 
            // txtstopChl
            // 
            this.txtstopChl.Location = new System.Drawing.Point(158, 28);
            this.txtstopChl.Min = 1D;
            this.txtstopChl.Name = "txtstopChl";
            this.txtstopChl.Size = new System.Drawing.Size(100, 21);
            this.txtstopChl.TabIndex = 3;
            this.txtstopChl.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            // 
            // RuningWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(515, 370);
            this.Controls.Add(this.pnlstopChl);
            this.Controls.Add(this.pnlprotectionChl);
            this.Controls.Add(this.pnlMaxProtectChlCount);
            this.Controls.Add(this.grpDefe);
            this.Name = "RuningWnd";
            this.Text = "DefensiveWnd";
            this.Controls.SetChildIndex(this.grpDefe, 0);
            this.Controls.SetChildIndex(this.pnlMaxProtectChlCount, 0);
            this.Controls.SetChildIndex(this.pnlprotectionChl, 0);
            this.Controls.SetChildIndex(this.pnlstopChl, 0);
            this.pnlMaxProtectChlCount.ResumeLayout(false);
            this.pnlMaxProtectChlCount.PerformLayout();
            this.pnlprotectionChl.ResumeLayout(false);
            this.pnlprotectionChl.PerformLayout();
            this.pnlstopChl.ResumeLayout(false);
            this.pnlstopChl.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckBox ckbMaxProtectChlCount;
        private CommonCtrl.LimitTextBox txtMaxProtectChlCount;
        private System.Windows.Forms.Label lblMaxProtectChlCount;
        private CommonCtrl.GroupBoxExSingleLine grpDefe;
        private System.Windows.Forms.Panel pnlMaxProtectChlCount;
        private System.Windows.Forms.Panel pnlprotectionChl;
        private System.Windows.Forms.CheckBox ckbprotectionChl;
        private System.Windows.Forms.Label lblprotectionChl;
        private CommonCtrl.LimitTextBox txtprotectionChl;
        private System.Windows.Forms.Panel pnlstopChl;
        private System.Windows.Forms.CheckBox ckbstopChl;
        private System.Windows.Forms.Label lblstopChl;
        private CommonCtrl.LimitTextBox txtstopChl;
    }
}
