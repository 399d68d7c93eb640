using System.Windows.Forms;

namespace Steps.TelletiaProtect.N2Group
{
    public class N2GroupV2 : Form
    {
        public bool EnableEdit
        {
            get => _enableEdit;
            set => _enableEdit = value;
        }

        public Common.SecondGroupV2 Value
        {
            get => _value;
            set => _value = value;
        }

        private bool _enableEdit = true;

        public N2GroupV2()
        {
            this.InitializeComponent();
            this.Icon = Common.ProgramImage.Icon;
            this.RefreshLanguage();
        }

        //界面名字重新刷新
        private void RefreshLanguage()
        {
            this.lblVoltDrop.Text = Common.Resource.Resource.voltageDrop;
            this.lblTime.Text = Common.Resource.Resource.time;
            this.btnOK.Text = Common.Resource.Resource.ok;
            this.btnCancel.Text = Common.Resource.Resource.cancel;
        }

        private void N2GroupV2_Load(object sender, System.EventArgs e)
        {
            if (this.Value != null)
            {
                this.txtVoltDrop.Text = Common.SystemUnit.ToDisplayValueStr(this.Value.VoltDrop, Common.Unit.UnitIndex.mV, 1000f, true);
                this.txtTime.Text = Common.SystemUnit.ToDisplayValueStr(this.Value.Time, Common.Unit.UnitIndex.s, 1000f, true);
            }

            if (!this._enableEdit)
            {
                this.txtVoltDrop.ReadOnly = true;
                this.txtTime.ReadOnly = true;
            }
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (this._enableEdit)
                {
                    if (string.IsNullOrWhiteSpace(this.txtVoltDrop.Text))
                    {
                        System.Windows.Forms.MessageBox.Show(string.Format(Common.Resource.Resource1.empty, Common.Resource.Resource.voltageDrop));
                        return;
                    }

                    if (string.IsNullOrWhiteSpace(this.txtTime.Text))
                    {
                        System.Windows.Forms.MessageBox.Show(string.Format(Common.Resource.Resource1.empty, Common.Resource.Resource.time));
                        return;
                    }

                    this.Value = new Common.SecondGroupV2();
                    this.Value.VoltDrop = Common.BTS.ToInt32(Common.SystemUnit.ToBaseValue(this.txtVoltDrop.Text, Common.Unit.UnitIndex.mV));
                    this.Value.Time = Common.BTS.ToUInt32(Common.SystemUnit.ToBaseValue(this.txtTime.Text, Common.Unit.UnitIndex.s));
                    this.DialogResult = DialogResult.OK;
                }

                this.Close();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblTimeUnit = new DevComponents.DotNetBar.LabelX();
            this.txtTime = new CommonCtrl.LimitTextBox();
            this.lblTime = new DevComponents.DotNetBar.LabelX();
            this.lblVoltDropUnit = new DevComponents.DotNetBar.LabelX();
            this.txtVoltDrop = new CommonCtrl.LimitTextBox();
            this.lblVoltDrop = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Location = new System.Drawing.Point(220, 166);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Location = new System.Drawing.Point(79, 166);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblTimeUnit
            // 
            this.lblTimeUnit.AutoSize = true;
            // 
            // 
            // 
            this.lblTimeUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTimeUnit.Location = new System.Drawing.Point(275, 96);
            this.lblTimeUnit.Name = "lblTimeUnit";
            this.lblTimeUnit.Size = new System.Drawing.Size(13, 16);
            this.lblTimeUnit.TabIndex = 18;
            this.lblTimeUnit.Text = "s";
            // 
            // txtTime
            // 
            this.txtTime.Location = new System.Drawing.Point(166, 90);
            this.txtTime.Max = 60D;
            this.txtTime.MaxLength = 7;
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(100, 21);
            this.txtTime.TabIndex = 17;
            this.txtTime.TextInputType = CommonCtrl.LimitTextBox.InputType.Half_Width;
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            // 
            // 
            // 
            this.lblTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTime.Location = new System.Drawing.Point(85, 96);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(31, 18);
            this.lblTime.TabIndex = 16;
            this.lblTime.Text = "时间";
            // 
            // lblVoltDropUnit
            // 
            this.lblVoltDropUnit.AutoSize = true;
            // 
            // 
            // 
            this.lblVoltDropUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblVoltDropUnit.Location = new System.Drawing.Point(275, 47);
            this.lblVoltDropUnit.Name = "lblVoltDropUnit";
            this.lblVoltDropUnit.Size = new System.Drawing.Size(19, 16);
            this.lblVoltDropUnit.TabIndex = 13;
            this.lblVoltDropUnit.Text = "mV";
            // 
            // txtVoltDrop
            // 
            this.txtVoltDrop.Location = new System.Drawing.Point(166, 41);
            this.txtVoltDrop.MaxLength = 7;
            this.txtVoltDrop.Name = "txtVoltDrop";
            this.txtVoltDrop.Size = new System.Drawing.Size(100, 21);
            this.txtVoltDrop.TabIndex = 12;
            this.txtVoltDrop.TextInputType = CommonCtrl.LimitTextBox.InputType.Half_Width;
            // 
            // lblVoltDrop
            // 
            this.lblVoltDrop.AutoSize = true;
            // 
            // 
            // 
            this.lblVoltDrop.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblVoltDrop.Location = new System.Drawing.Point(85, 47);
            this.lblVoltDrop.Name = "lblVoltDrop";
            this.lblVoltDrop.Size = new System.Drawing.Size(56, 18);
            this.lblVoltDrop.TabIndex = 11;
            this.lblVoltDrop.Text = "电压突降";
            // 
            // N2GroupV2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(370, 224);
            this.Controls.Add(this.lblTimeUnit);
            this.Controls.Add(this.txtTime);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.lblVoltDropUnit);
            this.Controls.Add(this.txtVoltDrop);
            this.Controls.Add(this.lblVoltDrop);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "N2GroupV2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "V2";
            this.Load += new System.EventHandler(this.N2GroupV2_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private Common.SecondGroupV2 _value;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private DevComponents.DotNetBar.LabelX lblTimeUnit;
        private CommonCtrl.LimitTextBox txtTime;
        private DevComponents.DotNetBar.LabelX lblTime;
        private DevComponents.DotNetBar.LabelX lblVoltDropUnit;
        private CommonCtrl.LimitTextBox txtVoltDrop;
        private DevComponents.DotNetBar.LabelX lblVoltDrop;
    }
}
