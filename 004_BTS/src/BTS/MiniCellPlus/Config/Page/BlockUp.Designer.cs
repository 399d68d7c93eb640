namespace BTS.MiniCellPlus.Config.Page
{
    partial class BlockUp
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
            this.groupBoxBlockUp = new CommonCtrl.GroupBoxExSingleLine();
            this.txtSlightL = new CommonCtrl.LimitTextBox();
            this.lblSlightL = new System.Windows.Forms.Label();
            this.lblSlightLUnit = new System.Windows.Forms.Label();
            this.lblSlightHUnit = new System.Windows.Forms.Label();
            this.lblSlightH = new System.Windows.Forms.Label();
            this.txtSlightH = new CommonCtrl.LimitTextBox();
            this.lblBlockUpSteadyTime = new System.Windows.Forms.Label();
            this.txtBlockUpSteadyTime = new CommonCtrl.LimitTextBox();
            this.lblBlockUpTime = new System.Windows.Forms.Label();
            this.txtBlockUpTime = new CommonCtrl.LimitTextBox();
            this.lblBlockUpValue = new System.Windows.Forms.Label();
            this.txtBlockUpValue = new CommonCtrl.LimitTextBox();
            this.lblBlockUpSteadyTimeUnit = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxBlockUp.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxBlockUp
            // 
            this.groupBoxBlockUp.Controls.Add(this.label1);
            this.groupBoxBlockUp.Controls.Add(this.lblBlockUpSteadyTimeUnit);
            this.groupBoxBlockUp.Controls.Add(this.txtSlightL);
            this.groupBoxBlockUp.Controls.Add(this.lblSlightL);
            this.groupBoxBlockUp.Controls.Add(this.lblSlightLUnit);
            this.groupBoxBlockUp.Controls.Add(this.lblSlightHUnit);
            this.groupBoxBlockUp.Controls.Add(this.lblSlightH);
            this.groupBoxBlockUp.Controls.Add(this.txtSlightH);
            this.groupBoxBlockUp.Controls.Add(this.lblBlockUpSteadyTime);
            this.groupBoxBlockUp.Controls.Add(this.txtBlockUpSteadyTime);
            this.groupBoxBlockUp.Controls.Add(this.lblBlockUpTime);
            this.groupBoxBlockUp.Controls.Add(this.txtBlockUpTime);
            this.groupBoxBlockUp.Controls.Add(this.lblBlockUpValue);
            this.groupBoxBlockUp.Controls.Add(this.txtBlockUpValue);
            this.groupBoxBlockUp.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxBlockUp.Location = new System.Drawing.Point(10, 10);
            this.groupBoxBlockUp.Name = "groupBoxBlockUp";
            this.groupBoxBlockUp.Size = new System.Drawing.Size(534, 142);
            this.groupBoxBlockUp.TabIndex = 9;
            this.groupBoxBlockUp.TabStop = false;
            this.groupBoxBlockUp.Text = "测堵";
            // 
            // txtSlightL
            // 
            this.txtSlightL.Location = new System.Drawing.Point(346, 29);
            this.txtSlightL.Max = 99999D;
            this.txtSlightL.Min = 0D;
            this.txtSlightL.Name = "txtSlightL";
            this.txtSlightL.Size = new System.Drawing.Size(45, 21);
            this.txtSlightL.TabIndex = 81;
            this.txtSlightL.TextInputType = CommonCtrl.LimitTextBox.InputType.UnsignFloat;
            // 
            // lblSlightL
            // 
            this.lblSlightL.AutoSize = true;
            this.lblSlightL.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSlightL.Location = new System.Drawing.Point(233, 34);
            this.lblSlightL.Name = "lblSlightL";
            this.lblSlightL.Size = new System.Drawing.Size(89, 12);
            this.lblSlightL.TabIndex = 80;
            this.lblSlightL.Text = "P1(微正压下限)";
            // 
            // lblSlightLUnit
            // 
            this.lblSlightLUnit.AutoSize = true;
            this.lblSlightLUnit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSlightLUnit.Location = new System.Drawing.Point(397, 35);
            this.lblSlightLUnit.Name = "lblSlightLUnit";
            this.lblSlightLUnit.Size = new System.Drawing.Size(23, 12);
            this.lblSlightLUnit.TabIndex = 84;
            this.lblSlightLUnit.Text = "kPa";
            // 
            // lblSlightHUnit
            // 
            this.lblSlightHUnit.AutoSize = true;
            this.lblSlightHUnit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSlightHUnit.Location = new System.Drawing.Point(399, 74);
            this.lblSlightHUnit.Name = "lblSlightHUnit";
            this.lblSlightHUnit.Size = new System.Drawing.Size(23, 12);
            this.lblSlightHUnit.TabIndex = 85;
            this.lblSlightHUnit.Text = "kPa";
            // 
            // lblSlightH
            // 
            this.lblSlightH.AutoSize = true;
            this.lblSlightH.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSlightH.Location = new System.Drawing.Point(233, 73);
            this.lblSlightH.Name = "lblSlightH";
            this.lblSlightH.Size = new System.Drawing.Size(89, 12);
            this.lblSlightH.TabIndex = 82;
            this.lblSlightH.Text = "P2(微正压上限)";
            // 
            // txtSlightH
            // 
            this.txtSlightH.Location = new System.Drawing.Point(346, 68);
            this.txtSlightH.Max = 99999D;
            this.txtSlightH.Min = 0D;
            this.txtSlightH.Name = "txtSlightH";
            this.txtSlightH.Size = new System.Drawing.Size(45, 21);
            this.txtSlightH.TabIndex = 83;
            this.txtSlightH.TextInputType = CommonCtrl.LimitTextBox.InputType.UnsignFloat;
            // 
            // lblBlockUpSteadyTime
            // 
            this.lblBlockUpSteadyTime.AutoSize = true;
            this.lblBlockUpSteadyTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBlockUpSteadyTime.Location = new System.Drawing.Point(10, 109);
            this.lblBlockUpSteadyTime.Name = "lblBlockUpSteadyTime";
            this.lblBlockUpSteadyTime.Size = new System.Drawing.Size(77, 12);
            this.lblBlockUpSteadyTime.TabIndex = 77;
            this.lblBlockUpSteadyTime.Text = "T2(稳压时间)";
            // 
            // txtBlockUpSteadyTime
            // 
            this.txtBlockUpSteadyTime.Location = new System.Drawing.Point(125, 100);
            this.txtBlockUpSteadyTime.Max = 999999D;
            this.txtBlockUpSteadyTime.Min = 1D;
            this.txtBlockUpSteadyTime.Name = "txtBlockUpSteadyTime";
            this.txtBlockUpSteadyTime.Size = new System.Drawing.Size(45, 21);
            this.txtBlockUpSteadyTime.TabIndex = 78;
            this.txtBlockUpSteadyTime.TextInputType = CommonCtrl.LimitTextBox.InputType.UnsignInt;
            // 
            // lblBlockUpTime
            // 
            this.lblBlockUpTime.AutoSize = true;
            this.lblBlockUpTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBlockUpTime.Location = new System.Drawing.Point(10, 73);
            this.lblBlockUpTime.Name = "lblBlockUpTime";
            this.lblBlockUpTime.Size = new System.Drawing.Size(113, 12);
            this.lblBlockUpTime.TabIndex = 75;
            this.lblBlockUpTime.Text = "T1(打开高真空时间)";
            // 
            // txtBlockUpTime
            // 
            this.txtBlockUpTime.Location = new System.Drawing.Point(125, 68);
            this.txtBlockUpTime.Max = 999999D;
            this.txtBlockUpTime.Min = 1D;
            this.txtBlockUpTime.Name = "txtBlockUpTime";
            this.txtBlockUpTime.Size = new System.Drawing.Size(45, 21);
            this.txtBlockUpTime.TabIndex = 76;
            this.txtBlockUpTime.TextInputType = CommonCtrl.LimitTextBox.InputType.UnsignInt;
            // 
            // lblBlockUpValue
            // 
            this.lblBlockUpValue.AutoSize = true;
            this.lblBlockUpValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBlockUpValue.Location = new System.Drawing.Point(10, 34);
            this.lblBlockUpValue.Name = "lblBlockUpValue";
            this.lblBlockUpValue.Size = new System.Drawing.Size(77, 12);
            this.lblBlockUpValue.TabIndex = 73;
            this.lblBlockUpValue.Text = "P0(判断压力)";
            // 
            // txtBlockUpValue
            // 
            this.txtBlockUpValue.Location = new System.Drawing.Point(125, 31);
            this.txtBlockUpValue.Max = 99999D;
            this.txtBlockUpValue.Min = 0D;
            this.txtBlockUpValue.Name = "txtBlockUpValue";
            this.txtBlockUpValue.Size = new System.Drawing.Size(45, 21);
            this.txtBlockUpValue.TabIndex = 74;
            this.txtBlockUpValue.TextInputType = CommonCtrl.LimitTextBox.InputType.UnsignFloat;
            // 
            // lblBlockUpSteadyTimeUnit
            // 
            this.lblBlockUpSteadyTimeUnit.AutoSize = true;
            this.lblBlockUpSteadyTimeUnit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBlockUpSteadyTimeUnit.Location = new System.Drawing.Point(178, 105);
            this.lblBlockUpSteadyTimeUnit.Name = "lblBlockUpSteadyTimeUnit";
            this.lblBlockUpSteadyTimeUnit.Size = new System.Drawing.Size(11, 12);
            this.lblBlockUpSteadyTimeUnit.TabIndex = 86;
            this.lblBlockUpSteadyTimeUnit.Text = "s";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(178, 74);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 12);
            this.label1.TabIndex = 87;
            this.label1.Text = "s";
            // 
            // BlockUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(554, 391);
            this.Controls.Add(this.groupBoxBlockUp);
            this.Name = "BlockUp";
            this.Text = "BlockUp";
            this.Controls.SetChildIndex(this.groupBoxBlockUp, 0);
            this.groupBoxBlockUp.ResumeLayout(false);
            this.groupBoxBlockUp.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private CommonCtrl.GroupBoxExSingleLine groupBoxBlockUp;

        private CommonCtrl.LimitTextBox txtSlightL;
        private System.Windows.Forms.Label lblSlightL;
        private System.Windows.Forms.Label lblSlightLUnit;
        private System.Windows.Forms.Label lblSlightHUnit;
        private System.Windows.Forms.Label lblSlightH;
        private CommonCtrl.LimitTextBox txtSlightH;

        private System.Windows.Forms.Label lblBlockUpSteadyTime;
        private CommonCtrl.LimitTextBox txtBlockUpSteadyTime;
        private System.Windows.Forms.Label lblBlockUpTime;
        private CommonCtrl.LimitTextBox txtBlockUpTime;
        private System.Windows.Forms.Label lblBlockUpValue;
        private CommonCtrl.LimitTextBox txtBlockUpValue;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblBlockUpSteadyTimeUnit;

    }
}
