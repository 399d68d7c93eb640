namespace Steps
{
    partial class SubRecordWnd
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblType = new System.Windows.Forms.Label();
            this.comboBoxType = new System.Windows.Forms.ComboBox();
            this.txtL = new CommonCtrl.LimitTextBox();
            this.lblL = new System.Windows.Forms.Label();
            this.lblH = new System.Windows.Forms.Label();
            this.lblRecordTime = new System.Windows.Forms.Label();
            this.lblRecordVolt = new System.Windows.Forms.Label();
            this.lblRecordCurr = new System.Windows.Forms.Label();
            this.txtH = new CommonCtrl.LimitTextBox();
            this.txtRecordTime = new CommonCtrl.LimitTextBox();
            this.txtRecordVolt = new CommonCtrl.LimitTextBox();
            this.txtRecordCurr = new CommonCtrl.LimitTextBox();
            this.lblRecordCurrUnit = new System.Windows.Forms.Label();
            this.lblRecordVoltUnit = new System.Windows.Forms.Label();
            this.lblRecordTimeUnit = new System.Windows.Forms.Label();
            this.lblHUnit = new System.Windows.Forms.Label();
            this.lblLUnit = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.lblType.Location = new System.Drawing.Point(40, 24);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(53, 12);
            this.lblType.TabIndex = 2;
            this.lblType.Text = "分段类型";
            // 
            // comboBoxType
            // 
            this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxType.FormattingEnabled = true;
            this.comboBoxType.ItemHeight = 12;
            this.comboBoxType.Location = new System.Drawing.Point(162, 15);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new System.Drawing.Size(121, 20);
            this.comboBoxType.TabIndex = 3;
            this.comboBoxType.SelectedIndexChanged += new System.EventHandler(this.comboBoxType_SelectedIndexChanged);
            // 
            // txtL
            // 
            this.txtL.Location = new System.Drawing.Point(162, 45);
            this.txtL.Name = "txtL";
            this.txtL.Size = new System.Drawing.Size(121, 21);
            this.txtL.TabIndex = 4;
            this.txtL.TextInputType = CommonCtrl.LimitTextBox.InputType.字母数字下划线;
            // 
            // lblL
            // 
            this.lblL.AutoSize = true;
            this.lblL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.lblL.Location = new System.Drawing.Point(40, 51);
            this.lblL.Name = "lblL";
            this.lblL.Size = new System.Drawing.Size(29, 12);
            this.lblL.TabIndex = 5;
            this.lblL.Text = "下限";
            // 
            // lblH
            // 
            this.lblH.AutoSize = true;
            this.lblH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.lblH.Location = new System.Drawing.Point(40, 78);
            this.lblH.Name = "lblH";
            this.lblH.Size = new System.Drawing.Size(29, 12);
            this.lblH.TabIndex = 6;
            this.lblH.Text = "上限";
            // 
            // lblRecordTime
            // 
            this.lblRecordTime.AutoSize = true;
            this.lblRecordTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.lblRecordTime.Location = new System.Drawing.Point(40, 104);
            this.lblRecordTime.Name = "lblRecordTime";
            this.lblRecordTime.Size = new System.Drawing.Size(77, 12);
            this.lblRecordTime.TabIndex = 7;
            this.lblRecordTime.Text = "时间记录条件";
            // 
            // lblRecordVolt
            // 
            this.lblRecordVolt.AutoSize = true;
            this.lblRecordVolt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.lblRecordVolt.Location = new System.Drawing.Point(40, 157);
            this.lblRecordVolt.Name = "lblRecordVolt";
            this.lblRecordVolt.Size = new System.Drawing.Size(77, 12);
            this.lblRecordVolt.TabIndex = 8;
            this.lblRecordVolt.Text = "电压记录条件";
            // 
            // lblRecordCurr
            // 
            this.lblRecordCurr.AutoSize = true;
            this.lblRecordCurr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.lblRecordCurr.Location = new System.Drawing.Point(40, 130);
            this.lblRecordCurr.Name = "lblRecordCurr";
            this.lblRecordCurr.Size = new System.Drawing.Size(77, 12);
            this.lblRecordCurr.TabIndex = 9;
            this.lblRecordCurr.Text = "电流记录条件";
            // 
            // txtH
            // 
            this.txtH.Location = new System.Drawing.Point(162, 72);
            this.txtH.Name = "txtH";
            this.txtH.Size = new System.Drawing.Size(121, 21);
            this.txtH.TabIndex = 10;
            this.txtH.TextInputType = CommonCtrl.LimitTextBox.InputType.字母数字下划线;
            // 
            // txtRecordTime
            // 
            this.txtRecordTime.Location = new System.Drawing.Point(162, 98);
            this.txtRecordTime.Name = "txtRecordTime";
            this.txtRecordTime.Size = new System.Drawing.Size(121, 21);
            this.txtRecordTime.TabIndex = 11;
            this.txtRecordTime.TextInputType = CommonCtrl.LimitTextBox.InputType.数字只能正数;
            // 
            // txtRecordVolt
            // 
            this.txtRecordVolt.Location = new System.Drawing.Point(162, 152);
            this.txtRecordVolt.Name = "txtRecordVolt";
            this.txtRecordVolt.Size = new System.Drawing.Size(121, 21);
            this.txtRecordVolt.TabIndex = 12;
            this.txtRecordVolt.TextInputType = CommonCtrl.LimitTextBox.InputType.数字只能正数;
            // 
            // txtRecordCurr
            // 
            this.txtRecordCurr.Location = new System.Drawing.Point(162, 124);
            this.txtRecordCurr.Name = "txtRecordCurr";
            this.txtRecordCurr.Size = new System.Drawing.Size(121, 21);
            this.txtRecordCurr.TabIndex = 13;
            this.txtRecordCurr.TextInputType = CommonCtrl.LimitTextBox.InputType.数字只能正数;
            // 
            // lblRecordCurrUnit
            // 
            this.lblRecordCurrUnit.AutoSize = true;
            this.lblRecordCurrUnit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.lblRecordCurrUnit.Location = new System.Drawing.Point(291, 130);
            this.lblRecordCurrUnit.Name = "lblRecordCurrUnit";
            this.lblRecordCurrUnit.Size = new System.Drawing.Size(11, 12);
            this.lblRecordCurrUnit.TabIndex = 18;
            this.lblRecordCurrUnit.Text = "A";
            // 
            // lblRecordVoltUnit
            // 
            this.lblRecordVoltUnit.AutoSize = true;
            this.lblRecordVoltUnit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.lblRecordVoltUnit.Location = new System.Drawing.Point(291, 157);
            this.lblRecordVoltUnit.Name = "lblRecordVoltUnit";
            this.lblRecordVoltUnit.Size = new System.Drawing.Size(11, 12);
            this.lblRecordVoltUnit.TabIndex = 17;
            this.lblRecordVoltUnit.Text = "V";
            // 
            // lblRecordTimeUnit
            // 
            this.lblRecordTimeUnit.AutoSize = true;
            this.lblRecordTimeUnit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.lblRecordTimeUnit.Location = new System.Drawing.Point(291, 104);
            this.lblRecordTimeUnit.Name = "lblRecordTimeUnit";
            this.lblRecordTimeUnit.Size = new System.Drawing.Size(11, 12);
            this.lblRecordTimeUnit.TabIndex = 16;
            this.lblRecordTimeUnit.Text = "s";
            // 
            // lblHUnit
            // 
            this.lblHUnit.AutoSize = true;
            this.lblHUnit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.lblHUnit.Location = new System.Drawing.Point(291, 78);
            this.lblHUnit.Name = "lblHUnit";
            this.lblHUnit.Size = new System.Drawing.Size(11, 12);
            this.lblHUnit.TabIndex = 15;
            this.lblHUnit.Text = "V";
            // 
            // lblLUnit
            // 
            this.lblLUnit.AutoSize = true;
            this.lblLUnit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.lblLUnit.Location = new System.Drawing.Point(291, 51);
            this.lblLUnit.Name = "lblLUnit";
            this.lblLUnit.Size = new System.Drawing.Size(11, 12);
            this.lblLUnit.TabIndex = 14;
            this.lblLUnit.Text = "V";
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOK.Location = new System.Drawing.Point(73, 204);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 19;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.Location = new System.Drawing.Point(192, 204);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 20;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // SubRecordWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(350, 241);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblRecordCurrUnit);
            this.Controls.Add(this.lblRecordVoltUnit);
            this.Controls.Add(this.lblRecordTimeUnit);
            this.Controls.Add(this.lblHUnit);
            this.Controls.Add(this.lblLUnit);
            this.Controls.Add(this.txtRecordCurr);
            this.Controls.Add(this.txtRecordVolt);
            this.Controls.Add(this.txtRecordTime);
            this.Controls.Add(this.txtH);
            this.Controls.Add(this.lblRecordCurr);
            this.Controls.Add(this.lblRecordVolt);
            this.Controls.Add(this.lblRecordTime);
            this.Controls.Add(this.lblH);
            this.Controls.Add(this.lblL);
            this.Controls.Add(this.txtL);
            this.Controls.Add(this.comboBoxType);
            this.Controls.Add(this.lblType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SubRecordWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "分段记录";
            this.Load += new System.EventHandler(this.SubRecordWnd_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox comboBoxType;
        private CommonCtrl.LimitTextBox txtL;
        private System.Windows.Forms.Label lblL;
        private System.Windows.Forms.Label lblH;
        private System.Windows.Forms.Label lblRecordTime;
        private System.Windows.Forms.Label lblRecordVolt;
        private System.Windows.Forms.Label lblRecordCurr;
        private CommonCtrl.LimitTextBox txtH;
        private CommonCtrl.LimitTextBox txtRecordTime;
        private CommonCtrl.LimitTextBox txtRecordVolt;
        private CommonCtrl.LimitTextBox txtRecordCurr;
        private System.Windows.Forms.Label lblRecordCurrUnit;
        private System.Windows.Forms.Label lblRecordVoltUnit;
        private System.Windows.Forms.Label lblRecordTimeUnit;
        private System.Windows.Forms.Label lblHUnit;
        private System.Windows.Forms.Label lblLUnit;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
