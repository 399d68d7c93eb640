namespace BTS.MiniCellPlus.Config.Page
{
    partial class MesWnd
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
            this.grpMesType = new CommonCtrl.GroupBoxExSingleLine();
            this.ckbMESAnalogDocking = new System.Windows.Forms.CheckBox();
            this.lblMesType = new System.Windows.Forms.Label();
            this.cmbMesType = new System.Windows.Forms.ComboBox();
            this.grpR7MES = new System.Windows.Forms.GroupBox();
            this.txtOperationID = new CommonCtrl.LimitTextBox();
            this.lblOperationID = new System.Windows.Forms.Label();
            this.txtMESuserID = new CommonCtrl.LimitTextBox();
            this.lblMESuserID = new System.Windows.Forms.Label();
            this.grpMesType.SuspendLayout();
            this.grpR7MES.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpMesType
            // 
            this.grpMesType.Controls.Add(this.ckbMESAnalogDocking);
            this.grpMesType.Controls.Add(this.lblMesType);
            this.grpMesType.Controls.Add(this.cmbMesType);
            this.grpMesType.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpMesType.Location = new System.Drawing.Point(10, 10);
            this.grpMesType.Name = "grpMesType";
            this.grpMesType.Size = new System.Drawing.Size(495, 83);
            this.grpMesType.TabIndex = 6;
            this.grpMesType.TabStop = false;
            this.grpMesType.Text = "MES类型";
            // 
            // ckbMESAnalogDocking
            // 
            this.ckbMESAnalogDocking.AutoSize = true;
            this.ckbMESAnalogDocking.Location = new System.Drawing.Point(29, 55);
            this.ckbMESAnalogDocking.Name = "ckbMESAnalogDocking";
            this.ckbMESAnalogDocking.Size = new System.Drawing.Size(114, 16);
            this.ckbMESAnalogDocking.TabIndex = 3;
            this.ckbMESAnalogDocking.Text = "启用MES模拟对接";
            this.ckbMESAnalogDocking.UseVisualStyleBackColor = true;
            // 
            // lblMesType
            // 
            this.lblMesType.AutoSize = true;
            this.lblMesType.Location = new System.Drawing.Point(27, 26);
            this.lblMesType.Name = "lblMesType";
            this.lblMesType.Size = new System.Drawing.Size(71, 12);
            this.lblMesType.TabIndex = 1;
            this.lblMesType.Text = "MES类型选择";
            // 
            // cmbMesType
            // 
            this.cmbMesType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMesType.FormattingEnabled = true;
            this.cmbMesType.Location = new System.Drawing.Point(186, 23);
            this.cmbMesType.Name = "cmbMesType";
            this.cmbMesType.Size = new System.Drawing.Size(121, 20);
            this.cmbMesType.TabIndex = 0;
            // 
            // grpR7MES
            // 
            this.grpR7MES.Controls.Add(this.txtMESuserID);
            this.grpR7MES.Controls.Add(this.lblMESuserID);
            this.grpR7MES.Controls.Add(this.txtOperationID);
            this.grpR7MES.Controls.Add(this.lblOperationID);
            this.grpR7MES.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpR7MES.Location = new System.Drawing.Point(10, 93);
            this.grpR7MES.Name = "grpR7MES";
            this.grpR7MES.Size = new System.Drawing.Size(495, 75);
            this.grpR7MES.TabIndex = 7;
            this.grpR7MES.TabStop = false;
            this.grpR7MES.Text = "R7MES";
            // 
            // txtOperationID
            // 
            this.txtOperationID.Location = new System.Drawing.Point(186, 20);
            this.txtOperationID.Name = "txtOperationID";
            this.txtOperationID.Size = new System.Drawing.Size(121, 21);
            this.txtOperationID.TabIndex = 3;
            this.txtOperationID.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            // 
            // lblOperationID
            // 
            this.lblOperationID.AutoSize = true;
            this.lblOperationID.Location = new System.Drawing.Point(27, 24);
            this.lblOperationID.Name = "lblOperationID";
            this.lblOperationID.Size = new System.Drawing.Size(41, 12);
            this.lblOperationID.TabIndex = 2;
            this.lblOperationID.Text = "工序ID";
            // 
            // txtMESuserID
            // 
            this.txtMESuserID.Location = new System.Drawing.Point(186, 45);
            this.txtMESuserID.Name = "txtMESuserID";
            this.txtMESuserID.Size = new System.Drawing.Size(121, 21);
            this.txtMESuserID.TabIndex = 5;
            this.txtMESuserID.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            // 
            // lblMESuserID
            // 
            this.lblMESuserID.AutoSize = true;
            this.lblMESuserID.Location = new System.Drawing.Point(27, 49);
            this.lblMESuserID.Name = "lblMESuserID";
            this.lblMESuserID.Size = new System.Drawing.Size(59, 12);
            this.lblMESuserID.TabIndex = 4;
            this.lblMESuserID.Text = "MES用户ID";
            // 
            // MesWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(515, 370);
            this.Controls.Add(this.grpR7MES);
            this.Controls.Add(this.grpMesType);
            this.Name = "MesWnd";
            this.Text = "MesWnd";
            this.Controls.SetChildIndex(this.grpMesType, 0);
            this.Controls.SetChildIndex(this.grpR7MES, 0);
            this.grpMesType.ResumeLayout(false);
            this.grpMesType.PerformLayout();
            this.grpR7MES.ResumeLayout(false);
            this.grpR7MES.PerformLayout();
            this.ResumeLayout(false);

        }

        private CommonCtrl.GroupBoxExSingleLine grpMesType;
        private System.Windows.Forms.Label lblMesType;
        private System.Windows.Forms.ComboBox cmbMesType;
        private System.Windows.Forms.GroupBox grpR7MES;
        private System.Windows.Forms.CheckBox ckbMESAnalogDocking;
        private CommonCtrl.LimitTextBox txtOperationID;
        private System.Windows.Forms.Label lblOperationID;
        private CommonCtrl.LimitTextBox txtMESuserID;
        private System.Windows.Forms.Label lblMESuserID;
    }
}
