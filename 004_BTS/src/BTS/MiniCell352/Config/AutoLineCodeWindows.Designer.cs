namespace BTS.MiniCell352.Config
{
    partial class AutoLineCodeWindows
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
            this.textBoxPostCode = new System.Windows.Forms.TextBox();
            this.labelPostCodeTxt = new System.Windows.Forms.Label();
            this.textBoxTrayCode = new System.Windows.Forms.TextBox();
            this.labelTrayCode = new System.Windows.Forms.Label();
            this.labelCellCodeVerify = new System.Windows.Forms.Label();
            this.textBoxCellNumber = new System.Windows.Forms.TextBox();
            this.labelHorizontalLine = new System.Windows.Forms.Label();
            this.textBoxVerifyCode = new System.Windows.Forms.TextBox();
            this.btnAutoLineCodeWndCancel = new System.Windows.Forms.Button();
            this.btnAutoLineCodeWndOK = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // textBoxPostCode
            // 
            this.textBoxPostCode.Location = new System.Drawing.Point(121, 19);
            this.textBoxPostCode.Name = "textBoxPostCode";
            this.textBoxPostCode.Size = new System.Drawing.Size(192, 21);
            this.textBoxPostCode.TabIndex = 5;
            // 
            // labelPostCodeTxt
            // 
            this.labelPostCodeTxt.AutoSize = true;
            this.labelPostCodeTxt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.labelPostCodeTxt.Location = new System.Drawing.Point(31, 22);
            this.labelPostCodeTxt.Name = "labelPostCodeTxt";
            this.labelPostCodeTxt.Size = new System.Drawing.Size(65, 12);
            this.labelPostCodeTxt.TabIndex = 4;
            this.labelPostCodeTxt.Text = "岗位条码：";
            // 
            // textBoxTrayCode
            // 
            this.textBoxTrayCode.Location = new System.Drawing.Point(121, 54);
            this.textBoxTrayCode.Name = "textBoxTrayCode";
            this.textBoxTrayCode.Size = new System.Drawing.Size(192, 21);
            this.textBoxTrayCode.TabIndex = 7;
            // 
            // labelTrayCode
            // 
            this.labelTrayCode.AutoSize = true;
            this.labelTrayCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.labelTrayCode.Location = new System.Drawing.Point(31, 57);
            this.labelTrayCode.Name = "labelTrayCode";
            this.labelTrayCode.Size = new System.Drawing.Size(65, 12);
            this.labelTrayCode.TabIndex = 6;
            this.labelTrayCode.Text = "托盘编码：";
            // 
            // labelCellCodeVerify
            // 
            this.labelCellCodeVerify.AutoSize = true;
            this.labelCellCodeVerify.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.labelCellCodeVerify.Location = new System.Drawing.Point(31, 89);
            this.labelCellCodeVerify.Name = "labelCellCodeVerify";
            this.labelCellCodeVerify.Size = new System.Drawing.Size(89, 12);
            this.labelCellCodeVerify.TabIndex = 8;
            this.labelCellCodeVerify.Text = "电芯条码校验：";
            // 
            // textBoxCellNumber
            // 
            this.textBoxCellNumber.Location = new System.Drawing.Point(121, 86);
            this.textBoxCellNumber.Name = "textBoxCellNumber";
            this.textBoxCellNumber.Size = new System.Drawing.Size(50, 21);
            this.textBoxCellNumber.TabIndex = 9;
            // 
            // labelHorizontalLine
            // 
            this.labelHorizontalLine.AutoSize = true;
            this.labelHorizontalLine.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.labelHorizontalLine.Location = new System.Drawing.Point(170, 90);
            this.labelHorizontalLine.Name = "labelHorizontalLine";
            this.labelHorizontalLine.Size = new System.Drawing.Size(29, 12);
            this.labelHorizontalLine.TabIndex = 10;
            this.labelHorizontalLine.Text = "——";
            // 
            // textBoxVerifyCode
            // 
            this.textBoxVerifyCode.Location = new System.Drawing.Point(197, 87);
            this.textBoxVerifyCode.Name = "textBoxVerifyCode";
            this.textBoxVerifyCode.Size = new System.Drawing.Size(116, 21);
            this.textBoxVerifyCode.TabIndex = 11;
            // 
            // btnAutoLineCodeWndCancel
            // 
            this.btnAutoLineCodeWndCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAutoLineCodeWndCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAutoLineCodeWndCancel.Location = new System.Drawing.Point(206, 121);
            this.btnAutoLineCodeWndCancel.Name = "btnAutoLineCodeWndCancel";
            this.btnAutoLineCodeWndCancel.Size = new System.Drawing.Size(75, 23);
            this.btnAutoLineCodeWndCancel.TabIndex = 13;
            this.btnAutoLineCodeWndCancel.Text = "取消";
            this.btnAutoLineCodeWndCancel.Click += new System.EventHandler(this.btnAutoLineCodeWndCancel_Click);
            // 
            // btnAutoLineCodeWndOK
            // 
            this.btnAutoLineCodeWndOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAutoLineCodeWndOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAutoLineCodeWndOK.Location = new System.Drawing.Point(66, 121);
            this.btnAutoLineCodeWndOK.Name = "btnAutoLineCodeWndOK";
            this.btnAutoLineCodeWndOK.Size = new System.Drawing.Size(75, 23);
            this.btnAutoLineCodeWndOK.TabIndex = 12;
            this.btnAutoLineCodeWndOK.Text = "确定";
            this.btnAutoLineCodeWndOK.Click += new System.EventHandler(this.btnAutoLineCodeWndOk_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.ShowAlways = true;
            // 
            // AutoLineCodeWindows
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(352, 154);
            this.Controls.Add(this.btnAutoLineCodeWndCancel);
            this.Controls.Add(this.btnAutoLineCodeWndOK);
            this.Controls.Add(this.textBoxVerifyCode);
            this.Controls.Add(this.textBoxCellNumber);
            this.Controls.Add(this.labelCellCodeVerify);
            this.Controls.Add(this.textBoxTrayCode);
            this.Controls.Add(this.labelTrayCode);
            this.Controls.Add(this.textBoxPostCode);
            this.Controls.Add(this.labelPostCodeTxt);
            this.Controls.Add(this.labelHorizontalLine);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AutoLineCodeWindows";
            this.Text = "录入岗位条码和托盘编码";
            this.Load += new System.EventHandler(this.AutoLineCodeWindows_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox textBoxPostCode;
        private System.Windows.Forms.Label labelPostCodeTxt;
        private System.Windows.Forms.TextBox textBoxTrayCode;
        private System.Windows.Forms.Label labelTrayCode;
        private System.Windows.Forms.Label labelCellCodeVerify;
        private System.Windows.Forms.TextBox textBoxCellNumber;
        private System.Windows.Forms.Label labelHorizontalLine;
        private System.Windows.Forms.TextBox textBoxVerifyCode;
        private System.Windows.Forms.Button btnAutoLineCodeWndCancel;
        private System.Windows.Forms.Button btnAutoLineCodeWndOK;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
