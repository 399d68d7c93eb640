namespace Steps
{
    partial class VarWnd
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
            this.btnAdd = new System.Windows.Forms.Button();
            this.lblVarName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.comboBoxType = new System.Windows.Forms.ComboBox();
            this.lblValueType = new System.Windows.Forms.Label();
            this.lblDefaultValue = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.comboBoxUnit = new System.Windows.Forms.ComboBox();
            this.txtDes = new System.Windows.Forms.RichTextBox();
            this.lblDes = new System.Windows.Forms.Label();
            this.txtDefault = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(225, 272);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(116, 33);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lblVarName
            // 
            this.lblVarName.AutoSize = true;
            this.lblVarName.Location = new System.Drawing.Point(16, 30);
            this.lblVarName.Name = "lblVarName";
            this.lblVarName.Size = new System.Drawing.Size(44, 17);
            this.lblVarName.TabIndex = 1;
            this.lblVarName.Text = "变量名";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(72, 24);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(177, 23);
            this.txtName.TabIndex = 2;
            // 
            // comboBoxType
            // 
            this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxType.FormattingEnabled = true;
            this.comboBoxType.Location = new System.Drawing.Point(384, 24);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new System.Drawing.Size(156, 25);
            this.comboBoxType.TabIndex = 3;
            // 
            // lblValueType
            // 
            this.lblValueType.AutoSize = true;
            this.lblValueType.Location = new System.Drawing.Point(312, 29);
            this.lblValueType.Name = "lblValueType";
            this.lblValueType.Size = new System.Drawing.Size(56, 17);
            this.lblValueType.TabIndex = 4;
            this.lblValueType.Text = "变量类型";
            // 
            // lblDefaultValue
            // 
            this.lblDefaultValue.AutoSize = true;
            this.lblDefaultValue.Location = new System.Drawing.Point(16, 76);
            this.lblDefaultValue.Name = "lblDefaultValue";
            this.lblDefaultValue.Size = new System.Drawing.Size(44, 17);
            this.lblDefaultValue.TabIndex = 6;
            this.lblDefaultValue.Text = "默认值";
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(312, 70);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(32, 17);
            this.lblUnit.TabIndex = 8;
            this.lblUnit.Text = "单位";
            // 
            // comboBoxUnit
            // 
            this.comboBoxUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUnit.FormattingEnabled = true;
            this.comboBoxUnit.Location = new System.Drawing.Point(384, 65);
            this.comboBoxUnit.Name = "comboBoxUnit";
            this.comboBoxUnit.Size = new System.Drawing.Size(156, 25);
            this.comboBoxUnit.TabIndex = 7;
            // 
            // txtDes
            // 
            this.txtDes.Location = new System.Drawing.Point(18, 145);
            this.txtDes.Name = "txtDes";
            this.txtDes.Size = new System.Drawing.Size(522, 120);
            this.txtDes.TabIndex = 9;
            this.txtDes.Text = "";
            this.txtDes.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtDes_MouseDoubleClick);
            // 
            // lblDes
            // 
            this.lblDes.AutoSize = true;
            this.lblDes.Location = new System.Drawing.Point(17, 119);
            this.lblDes.Name = "lblDes";
            this.lblDes.Size = new System.Drawing.Size(56, 17);
            this.lblDes.TabIndex = 10;
            this.lblDes.Text = "变量描述";
            // 
            // txtDefault
            // 
            this.txtDefault.Location = new System.Drawing.Point(72, 69);
            this.txtDefault.Name = "txtDefault";
            this.txtDefault.Size = new System.Drawing.Size(177, 23);
            this.txtDefault.TabIndex = 11;
            // 
            // VarWnd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(560, 315);
            this.Controls.Add(this.txtDefault);
            this.Controls.Add(this.lblDes);
            this.Controls.Add(this.txtDes);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.comboBoxUnit);
            this.Controls.Add(this.lblDefaultValue);
            this.Controls.Add(this.lblValueType);
            this.Controls.Add(this.comboBoxType);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblVarName);
            this.Controls.Add(this.btnAdd);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VarWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "变量";
            this.Load += new System.EventHandler(this.VarWnd_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Label lblVarName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.ComboBox comboBoxType;
        private System.Windows.Forms.Label lblValueType;
        private System.Windows.Forms.Label lblDefaultValue;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.ComboBox comboBoxUnit;
        private System.Windows.Forms.RichTextBox txtDes;
        private System.Windows.Forms.Label lblDes;
        private System.Windows.Forms.TextBox txtDefault;
    }
}
