namespace BTS.MiniCellPlus.Config.Page
{
    partial class Get_ValueWnd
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTime = new System.Windows.Forms.Label();
            this.txtTime = new CommonCtrl.LimitTextBox();
            this.radioTime = new System.Windows.Forms.RadioButton();
            this.lblSeq = new System.Windows.Forms.Label();
            this.txtSeq = new CommonCtrl.LimitTextBox();
            this.radioSeq = new System.Windows.Forms.RadioButton();
            this.radioLastRecord = new System.Windows.Forms.RadioButton();
            this.radioFirstRecord = new System.Windows.Forms.RadioButton();
            this.lblDcrStep = new System.Windows.Forms.Label();
            this.txtBoxStep = new CommonCtrl.LimitTextBox();
            this.lblDcrStepFrom = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(390, 37);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(41, 12);
            this.lblTime.TabIndex = 30;
            this.lblTime.Text = "ms记录";
            // 
            // txtTime
            // 
            this.txtTime.Location = new System.Drawing.Point(338, 32);
            this.txtTime.Min = 1D;
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(47, 21);
            this.txtTime.TabIndex = 29;
            this.txtTime.Text = "1";
            this.txtTime.TextInputType = CommonCtrl.LimitTextBox.InputType.IntPostive;
            // 
            // radioTime
            // 
            this.radioTime.AutoSize = true;
            this.radioTime.Location = new System.Drawing.Point(297, 36);
            this.radioTime.Name = "radioTime";
            this.radioTime.Size = new System.Drawing.Size(35, 16);
            this.radioTime.TabIndex = 28;
            this.radioTime.TabStop = true;
            this.radioTime.Text = "第";
            this.radioTime.UseVisualStyleBackColor = true;
            // 
            // lblSeq
            // 
            this.lblSeq.AutoSize = true;
            this.lblSeq.Location = new System.Drawing.Point(247, 37);
            this.lblSeq.Name = "lblSeq";
            this.lblSeq.Size = new System.Drawing.Size(41, 12);
            this.lblSeq.TabIndex = 27;
            this.lblSeq.Text = "条记录";
            // 
            // txtSeq
            // 
            this.txtSeq.Location = new System.Drawing.Point(195, 32);
            this.txtSeq.Min = 1D;
            this.txtSeq.Name = "txtSeq";
            this.txtSeq.Size = new System.Drawing.Size(47, 21);
            this.txtSeq.TabIndex = 26;
            this.txtSeq.Text = "1";
            this.txtSeq.TextInputType = CommonCtrl.LimitTextBox.InputType.IntPostive;
            // 
            // radioSeq
            // 
            this.radioSeq.AutoSize = true;
            this.radioSeq.Location = new System.Drawing.Point(154, 36);
            this.radioSeq.Name = "radioSeq";
            this.radioSeq.Size = new System.Drawing.Size(35, 16);
            this.radioSeq.TabIndex = 25;
            this.radioSeq.TabStop = true;
            this.radioSeq.Text = "第";
            this.radioSeq.UseVisualStyleBackColor = true;
            // 
            // radioLastRecord
            // 
            this.radioLastRecord.AutoSize = true;
            this.radioLastRecord.Location = new System.Drawing.Point(297, 12);
            this.radioLastRecord.Name = "radioLastRecord";
            this.radioLastRecord.Size = new System.Drawing.Size(95, 16);
            this.radioLastRecord.TabIndex = 24;
            this.radioLastRecord.TabStop = true;
            this.radioLastRecord.Text = "最后一条记录";
            this.radioLastRecord.UseVisualStyleBackColor = true;
            // 
            // radioFirstRecord
            // 
            this.radioFirstRecord.AutoSize = true;
            this.radioFirstRecord.Location = new System.Drawing.Point(154, 12);
            this.radioFirstRecord.Name = "radioFirstRecord";
            this.radioFirstRecord.Size = new System.Drawing.Size(83, 16);
            this.radioFirstRecord.TabIndex = 23;
            this.radioFirstRecord.TabStop = true;
            this.radioFirstRecord.Text = "第一条记录";
            this.radioFirstRecord.UseVisualStyleBackColor = true;
            // 
            // lblDcrStep
            // 
            this.lblDcrStep.AutoSize = true;
            this.lblDcrStep.Location = new System.Drawing.Point(88, 17);
            this.lblDcrStep.Name = "lblDcrStep";
            this.lblDcrStep.Size = new System.Drawing.Size(29, 12);
            this.lblDcrStep.TabIndex = 22;
            this.lblDcrStep.Text = "工步";
            // 
            // txtBoxStep
            // 
            this.txtBoxStep.Location = new System.Drawing.Point(38, 14);
            this.txtBoxStep.Name = "txtBoxStep";
            this.txtBoxStep.Size = new System.Drawing.Size(47, 21);
            this.txtBoxStep.TabIndex = 21;
            this.txtBoxStep.TextInputType = CommonCtrl.LimitTextBox.InputType.IntPostive;
            // 
            // lblDcrStepFrom
            // 
            this.lblDcrStepFrom.AutoSize = true;
            this.lblDcrStepFrom.Location = new System.Drawing.Point(15, 18);
            this.lblDcrStepFrom.Name = "lblDcrStepFrom";
            this.lblDcrStepFrom.Size = new System.Drawing.Size(17, 12);
            this.lblDcrStepFrom.TabIndex = 20;
            this.lblDcrStepFrom.Text = "第";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.Location = new System.Drawing.Point(237, 69);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(67, 27);
            this.btnCancel.TabIndex = 32;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnOK.Location = new System.Drawing.Point(110, 69);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(67, 27);
            this.btnOK.TabIndex = 31;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // Get_ValueWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(467, 106);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.txtTime);
            this.Controls.Add(this.radioTime);
            this.Controls.Add(this.lblSeq);
            this.Controls.Add(this.txtSeq);
            this.Controls.Add(this.radioSeq);
            this.Controls.Add(this.radioLastRecord);
            this.Controls.Add(this.radioFirstRecord);
            this.Controls.Add(this.lblDcrStep);
            this.Controls.Add(this.txtBoxStep);
            this.Controls.Add(this.lblDcrStepFrom);
            this.Name = "DCR_ValueWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "取值";
            this.Shown += new System.EventHandler(this.DCR_ValueWnd_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTime;
        private CommonCtrl.LimitTextBox txtTime;
        private System.Windows.Forms.RadioButton radioTime;
        private System.Windows.Forms.Label lblSeq;
        private CommonCtrl.LimitTextBox txtSeq;
        private System.Windows.Forms.RadioButton radioSeq;
        private System.Windows.Forms.RadioButton radioLastRecord;
        private System.Windows.Forms.RadioButton radioFirstRecord;
        private System.Windows.Forms.Label lblDcrStep;
        private CommonCtrl.LimitTextBox txtBoxStep;
        private System.Windows.Forms.Label lblDcrStepFrom;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
    }
}
