namespace BTS.MiniCellPlus.Config.Page
{
    partial class PredictionWnd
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
            this.ckbIsPrediction = new System.Windows.Forms.CheckBox();
            this.btnOpen = new System.Windows.Forms.Button();
            this.txtPredictionStepPath = new CommonCtrl.LimitTextBox();
            this.lblPredictionStepPath = new System.Windows.Forms.Label();
            this.ckbIsPredictionNgFoolproof = new System.Windows.Forms.CheckBox();
            this.txtPredictionNgChlSet = new CommonCtrl.LimitTextBox();
            this.lblPredictionNgChlSet = new System.Windows.Forms.Label();
            this.grbPredictionNgFoolproof = new System.Windows.Forms.GroupBox();
            this.grbPredictionNgFoolproof.SuspendLayout();
            this.SuspendLayout();
            // 
            // ckbIsPrediction
            // 
            this.ckbIsPrediction.AutoSize = true;
            this.ckbIsPrediction.Location = new System.Drawing.Point(16, 16);
            this.ckbIsPrediction.Name = "ckbIsPrediction";
            this.ckbIsPrediction.Size = new System.Drawing.Size(126, 16);
            this.ckbIsPrediction.TabIndex = 5;
            this.ckbIsPrediction.Text = "是否启用 预测功能";
            this.ckbIsPrediction.UseVisualStyleBackColor = true;
            // 
            // btnOpen
            // 
            this.btnOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpen.Location = new System.Drawing.Point(441, 40);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(36, 23);
            this.btnOpen.TabIndex = 8;
            this.btnOpen.Text = "...";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // txtPredictionStepPath
            // 
            this.txtPredictionStepPath.Location = new System.Drawing.Point(116, 42);
            this.txtPredictionStepPath.Min = 0D;
            this.txtPredictionStepPath.Name = "txtPredictionStepPath";
            this.txtPredictionStepPath.ReadOnly = true;
            this.txtPredictionStepPath.Size = new System.Drawing.Size(319, 21);
            this.txtPredictionStepPath.TabIndex = 7;
            // 
            // lblPredictionStepPath
            // 
            this.lblPredictionStepPath.AutoSize = true;
            this.lblPredictionStepPath.Location = new System.Drawing.Point(16, 46);
            this.lblPredictionStepPath.Name = "lblPredictionStepPath";
            this.lblPredictionStepPath.Size = new System.Drawing.Size(77, 12);
            this.lblPredictionStepPath.TabIndex = 6;
            this.lblPredictionStepPath.Text = "预测工步路径";
            // 
            // ckbIsPredictionNgFoolproof
            // 
            this.ckbIsPredictionNgFoolproof.AutoSize = true;
            this.ckbIsPredictionNgFoolproof.Location = new System.Drawing.Point(6, 0);
            this.ckbIsPredictionNgFoolproof.Name = "ckbIsPredictionNgFoolproof";
            this.ckbIsPredictionNgFoolproof.Size = new System.Drawing.Size(162, 16);
            this.ckbIsPredictionNgFoolproof.TabIndex = 9;
            this.ckbIsPredictionNgFoolproof.Text = "是否启用 预测Ng通道防呆";
            this.ckbIsPredictionNgFoolproof.UseVisualStyleBackColor = true;
            // 
            // txtPredictionNgChlSet
            // 
            this.txtPredictionNgChlSet.Location = new System.Drawing.Point(147, 21);
            this.txtPredictionNgChlSet.Min = 1D;
            this.txtPredictionNgChlSet.Name = "txtPredictionNgChlSet";
            this.txtPredictionNgChlSet.Size = new System.Drawing.Size(100, 21);
            this.txtPredictionNgChlSet.TabIndex = 10;
            this.txtPredictionNgChlSet.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            // 
            // lblPredictionNgChlSet
            // 
            this.lblPredictionNgChlSet.AutoSize = true;
            this.lblPredictionNgChlSet.Location = new System.Drawing.Point(16, 24);
            this.lblPredictionNgChlSet.Name = "lblPredictionNgChlSet";
            this.lblPredictionNgChlSet.Size = new System.Drawing.Size(125, 12);
            this.lblPredictionNgChlSet.TabIndex = 11;
            this.lblPredictionNgChlSet.Text = "超过设定值不往后执行";
            // 
            // grbPredictionNgFoolproof
            // 
            this.grbPredictionNgFoolproof.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grbPredictionNgFoolproof.Controls.Add(this.ckbIsPredictionNgFoolproof);
            this.grbPredictionNgFoolproof.Controls.Add(this.lblPredictionNgChlSet);
            this.grbPredictionNgFoolproof.Controls.Add(this.txtPredictionNgChlSet);
            this.grbPredictionNgFoolproof.Location = new System.Drawing.Point(18, 80);
            this.grbPredictionNgFoolproof.Name = "grbPredictionNgFoolproof";
            this.grbPredictionNgFoolproof.Size = new System.Drawing.Size(459, 56);
            this.grbPredictionNgFoolproof.TabIndex = 12;
            this.grbPredictionNgFoolproof.TabStop = false;
            this.grbPredictionNgFoolproof.Text = "groupBox1";
            // 
            // PredictionWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(515, 370);
            this.Controls.Add(this.grbPredictionNgFoolproof);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.txtPredictionStepPath);
            this.Controls.Add(this.lblPredictionStepPath);
            this.Controls.Add(this.ckbIsPrediction);
            this.Name = "PredictionWnd";
            this.Text = "PredictionWnd";
            this.Controls.SetChildIndex(this.ckbIsPrediction, 0);
            this.Controls.SetChildIndex(this.lblPredictionStepPath, 0);
            this.Controls.SetChildIndex(this.txtPredictionStepPath, 0);
            this.Controls.SetChildIndex(this.btnOpen, 0);
            this.Controls.SetChildIndex(this.grbPredictionNgFoolproof, 0);
            this.grbPredictionNgFoolproof.ResumeLayout(false);
            this.grbPredictionNgFoolproof.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.CheckBox ckbIsPrediction;
        private System.Windows.Forms.Button btnOpen;
        private CommonCtrl.LimitTextBox txtPredictionStepPath;
        private System.Windows.Forms.Label lblPredictionStepPath;
        private System.Windows.Forms.CheckBox ckbIsPredictionNgFoolproof;
        private CommonCtrl.LimitTextBox txtPredictionNgChlSet;
        private System.Windows.Forms.Label lblPredictionNgChlSet;
        private System.Windows.Forms.GroupBox grbPredictionNgFoolproof;
    }
}
