using System.Windows.Forms;

namespace Steps.TelletiaProtect.N2Group
{
    public class N2GroupV1 : Form
    {
        public bool EnableEdit
        {
            get => _enableEdit;
            set => _enableEdit = value;
        }

        public Common.SecondGroupV1 Value
        {
            get => _value;
            set => _value = value;
        }

        private bool _enableEdit = true;

        public N2GroupV1()
        {
            this.InitializeComponent();
            this.Icon = Common.ProgramImage.Icon;
            this.RefreshLanguage();
        }

        //界面名字重新刷新
        private void RefreshLanguage()
        {
            this.lblErrCount.Text = Common.Resource.Resource.errCount;
            this.lblTime.Text = Common.Resource.Resource.time;
            this.btnOK.Text = Common.Resource.Resource.ok;
            this.btnCancel.Text = Common.Resource.Resource.cancel;
        }

        private void N2GroupV1_Load(object sender, System.EventArgs e)
        {
            if (this.Value != null)
            {
                this.txtDV.Text = Common.SystemUnit.ToDisplayValueStr(this.Value.DV, Common.Unit.UnitIndex.mV, 1000f, true);
                this.txtErrCount.Text = this.Value.ErrCount.ToString();
                this.txtTime.Text = Common.SystemUnit.ToDisplayValueStr(this.Value.Time, Common.Unit.UnitIndex.s, 1000f, true);
            }

            if (!this._enableEdit)
            {
                this.txtDV.ReadOnly = true;
                this.txtErrCount.ReadOnly = true;
                this.txtTime.ReadOnly = true;
            }
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (this._enableEdit)
                {
                    if (string.IsNullOrWhiteSpace(this.txtDV.Text))
                    {
                        System.Windows.Forms.MessageBox.Show(string.Format(Common.Resource.Resource1.empty, "ΔV"));
                        return;
                    }

                    if (string.IsNullOrWhiteSpace(this.txtErrCount.Text))
                    {
                        System.Windows.Forms.MessageBox.Show(string.Format(Common.Resource.Resource1.empty, Common.Resource.Resource.errCount));
                        return;
                    }

                    if (string.IsNullOrWhiteSpace(this.txtTime.Text))
                    {
                        System.Windows.Forms.MessageBox.Show(string.Format(Common.Resource.Resource1.empty, Common.Resource.Resource.time));
                        return;
                    }

                    this.Value = new Common.SecondGroupV1();
                    this.Value.DV = Common.BTS.ToInt32(Common.SystemUnit.ToBaseValue(this.txtDV.Text, Common.Unit.UnitIndex.mV));
                    this.Value.ErrCount = (ushort)double.Parse(this.txtErrCount.Text);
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
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblDV = new DevComponents.DotNetBar.LabelX();
            this.txtDV = new CommonCtrl.LimitTextBox();
            this.lblDVUnit = new DevComponents.DotNetBar.LabelX();
            this.txtErrCount = new CommonCtrl.LimitTextBox();
            this.lblErrCount = new DevComponents.DotNetBar.LabelX();
            this.lblTimeUnit = new DevComponents.DotNetBar.LabelX();
            this.txtTime = new CommonCtrl.LimitTextBox();
            this.lblTime = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Location = new System.Drawing.Point(68, 164);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Location = new System.Drawing.Point(209, 164);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblDV
            // 
            this.lblDV.AutoSize = true;
            // 
            // 
            // 
            this.lblDV.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDV.Location = new System.Drawing.Point(78, 26);
            this.lblDV.Name = "lblDV";
            this.lblDV.Size = new System.Drawing.Size(25, 16);
            this.lblDV.TabIndex = 2;
            this.lblDV.Text = "ΔV";
            // 
            // txtDV
            // 
            this.txtDV.Location = new System.Drawing.Point(159, 20);
            this.txtDV.MaxLength = 7;
            this.txtDV.Name = "txtDV";
            this.txtDV.Size = new System.Drawing.Size(100, 21);
            this.txtDV.TabIndex = 3;
            this.txtDV.TextInputType = CommonCtrl.LimitTextBox.InputType.Half_Width;
            // 
            // lblDVUnit
            // 
            this.lblDVUnit.AutoSize = true;
            // 
            // 
            // 
            this.lblDVUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDVUnit.Location = new System.Drawing.Point(268, 26);
            this.lblDVUnit.Name = "lblDVUnit";
            this.lblDVUnit.Size = new System.Drawing.Size(19, 16);
            this.lblDVUnit.TabIndex = 4;
            this.lblDVUnit.Text = "mV";
            // 
            // txtErrCount
            // 
            this.txtErrCount.Location = new System.Drawing.Point(159, 59);
            this.txtErrCount.MaxLength = 2;
            this.txtErrCount.Name = "txtErrCount";
            this.txtErrCount.Size = new System.Drawing.Size(100, 21);
            this.txtErrCount.TabIndex = 6;
            this.txtErrCount.TextInputType = CommonCtrl.LimitTextBox.InputType.Digital;
            // 
            // lblErrCount
            // 
            this.lblErrCount.AutoSize = true;
            // 
            // 
            // 
            this.lblErrCount.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblErrCount.Location = new System.Drawing.Point(78, 65);
            this.lblErrCount.Name = "lblErrCount";
            this.lblErrCount.Size = new System.Drawing.Size(68, 18);
            this.lblErrCount.TabIndex = 5;
            this.lblErrCount.Text = "异常点个数";
            // 
            // lblTimeUnit
            // 
            this.lblTimeUnit.AutoSize = true;
            // 
            // 
            // 
            this.lblTimeUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTimeUnit.Location = new System.Drawing.Point(268, 105);
            this.lblTimeUnit.Name = "lblTimeUnit";
            this.lblTimeUnit.Size = new System.Drawing.Size(13, 16);
            this.lblTimeUnit.TabIndex = 10;
            this.lblTimeUnit.Text = "s";
            // 
            // txtTime
            // 
            this.txtTime.Location = new System.Drawing.Point(159, 99);
            this.txtTime.Max = 60D;
            this.txtTime.MaxLength = 7;
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(100, 21);
            this.txtTime.TabIndex = 9;
            this.txtTime.TextInputType = CommonCtrl.LimitTextBox.InputType.Half_Width;
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            // 
            // 
            // 
            this.lblTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTime.Location = new System.Drawing.Point(78, 105);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(31, 18);
            this.lblTime.TabIndex = 8;
            this.lblTime.Text = "时间";
            // 
            // N2GroupV1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(351, 227);
            this.Controls.Add(this.lblTimeUnit);
            this.Controls.Add(this.txtTime);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.txtErrCount);
            this.Controls.Add(this.lblErrCount);
            this.Controls.Add(this.lblDVUnit);
            this.Controls.Add(this.txtDV);
            this.Controls.Add(this.lblDV);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "N2GroupV1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "V1";
            this.Load += new System.EventHandler(this.N2GroupV1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private Common.SecondGroupV1 _value;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private DevComponents.DotNetBar.LabelX lblDV;
        private CommonCtrl.LimitTextBox txtDV;
        private DevComponents.DotNetBar.LabelX lblDVUnit;
        private CommonCtrl.LimitTextBox txtErrCount;
        private DevComponents.DotNetBar.LabelX lblErrCount;
        private DevComponents.DotNetBar.LabelX lblTimeUnit;
        private CommonCtrl.LimitTextBox txtTime;
        private DevComponents.DotNetBar.LabelX lblTime;
    }
}
