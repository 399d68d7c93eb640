namespace BTS.MenuBarView.AuthorityService
{
    partial class ForcedSwitchWnd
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
            this.lblToggleCodePrompt = new System.Windows.Forms.Label();
            this.lblMandatorySwitchingCode = new System.Windows.Forms.Label();
            this.txtChange = new System.Windows.Forms.TextBox();
            this.btnChange = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblToggleCodePrompt
            // 
            this.lblToggleCodePrompt.AutoSize = true;
            this.lblToggleCodePrompt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.lblToggleCodePrompt.Location = new System.Drawing.Point(41, 12);
            this.lblToggleCodePrompt.MaximumSize = new System.Drawing.Size(400, 0);
            this.lblToggleCodePrompt.Name = "lblToggleCodePrompt";
            this.lblToggleCodePrompt.Size = new System.Drawing.Size(389, 24);
            this.lblToggleCodePrompt.TabIndex = 0;
            this.lblToggleCodePrompt.Text = "如果遇到无法切回本机模式的情况，请联系供应商，获取切换码，进行强制切换，谢谢合作！";
            // 
            // lblMandatorySwitchingCode
            // 
            this.lblMandatorySwitchingCode.AutoSize = true;
            this.lblMandatorySwitchingCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.lblMandatorySwitchingCode.Location = new System.Drawing.Point(41, 55);
            this.lblMandatorySwitchingCode.Name = "lblMandatorySwitchingCode";
            this.lblMandatorySwitchingCode.Size = new System.Drawing.Size(77, 12);
            this.lblMandatorySwitchingCode.TabIndex = 1;
            this.lblMandatorySwitchingCode.Text = "强制切换码：";
            // 
            // txtChange
            // 
            this.txtChange.Location = new System.Drawing.Point(198, 52);
            this.txtChange.Name = "txtChange";
            this.txtChange.Size = new System.Drawing.Size(232, 21);
            this.txtChange.TabIndex = 2;
            // 
            // btnChange
            // 
            this.btnChange.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnChange.Location = new System.Drawing.Point(326, 86);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(104, 26);
            this.btnChange.TabIndex = 13;
            this.btnChange.Text = "强制切换";
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // ForcedSwitchWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(478, 120);
            this.Controls.Add(this.btnChange);
            this.Controls.Add(this.txtChange);
            this.Controls.Add(this.lblMandatorySwitchingCode);
            this.Controls.Add(this.lblToggleCodePrompt);
            this.Name = "ForcedSwitchWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ForcedSwitchWnd";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblToggleCodePrompt;
        private System.Windows.Forms.Label lblMandatorySwitchingCode;
        private System.Windows.Forms.TextBox txtChange;
        private System.Windows.Forms.Button btnChange;
    }
}
