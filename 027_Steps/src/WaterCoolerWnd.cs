using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;
using CommonCtrl;
using Resource = Common.Resource;

namespace Steps
{
    /// <summary>
    /// Edits the water cooler setting of a step: its temperature and flow, as display-unit texts of
    /// SysUnit (the callers convert them to and from base units). OK is refused while either value is
    /// not a number; in view-only mode (EnableEdit false) nothing can be changed or returned.
    /// </summary>
    public class WaterCoolerWnd : Form
    {
        private bool _enableEdit = true;
        public bool EnableEdit
        {
            get { return _enableEdit; }
            set { _enableEdit = value; }
        }

        private SystemUnit _sysUnit = new SystemUnit();
        public SystemUnit SysUnit
        {
            get { return _sysUnit; }
            set { _sysUnit = value; }
        }

        private string _temp = "";
        public string Temp
        {
            get { return _temp; }
            set { _temp = value; }
        }

        private string _flow = "";
        public string Flow
        {
            get { return _flow; }
            set { _flow = value; }
        }

        public WaterCoolerWnd()
        {
            InitializeComponent();
            Icon = ProgramImage.Icon;
            RefreshLanguage();
        }

        private void RefreshLanguage()
        {
            Text = Resource.Resource.WaterCoolerParam;
            lblTemp.Text = Resource.Resource.WaterCoolerTemp;
            lblFlow.Text = Resource.Resource.WaterCoolerFlow;
            btnOK.Text = Resource.Resource.ok;
            btnCancel.Text = Resource.Resource.cancel;
        }

        private void WaterCoolerWnd_Load(object sender, EventArgs e)
        {
            if (_sysUnit != null)
            {
                lblTempUnit.Text = _sysUnit.GetUnitStr(Unit.type.temperature);
                lblFlowUnit.Text = _sysUnit.GetUnitStr(Unit.type.flow);
            }
            txtTemp.Text = _temp;
            txtFlow.Text = _flow;
            txtTemp.ReadOnly = !_enableEdit;
            txtFlow.ReadOnly = !_enableEdit;
            btnOK.Enabled = _enableEdit;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!ValueValidate.IsNumber(txtTemp.Text.Trim()))
            {
                MessageBox.Show(lblTemp.Text + " " + Resource.Resource.inputFormatErr, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtTemp.Focus();
                return;
            }
            if (!ValueValidate.IsNumber(txtFlow.Text.Trim()))
            {
                MessageBox.Show(lblFlow.Text + " " + Resource.Resource.inputFormatErr, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtFlow.Focus();
                return;
            }
            _temp = txtTemp.Text.Trim();
            _flow = txtFlow.Text.Trim();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private IContainer components = null;
        private Label lblTemp;
        private Label lblFlow;
        private Label lblTempUnit;
        private Label lblFlowUnit;
        private LimitTextBox txtTemp;
        private LimitTextBox txtFlow;
        private Button btnOK;
        private Button btnCancel;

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
            this.lblTemp = new Label();
            this.lblFlow = new Label();
            this.lblTempUnit = new Label();
            this.lblFlowUnit = new Label();
            this.txtTemp = new LimitTextBox();
            this.txtFlow = new LimitTextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblTemp
            // 
            this.lblTemp.AutoSize = true;
            this.lblTemp.Location = new Point(30, 30);
            this.lblTemp.Name = "lblTemp";
            this.lblTemp.TabIndex = 0;
            // 
            // txtTemp
            // 
            this.txtTemp.Location = new Point(130, 26);
            this.txtTemp.Name = "txtTemp";
            this.txtTemp.Size = new Size(100, 21);
            this.txtTemp.TabIndex = 1;
            // 
            // lblTempUnit
            // 
            this.lblTempUnit.AutoSize = true;
            this.lblTempUnit.Location = new Point(236, 30);
            this.lblTempUnit.Name = "lblTempUnit";
            this.lblTempUnit.TabIndex = 2;
            // 
            // lblFlow
            // 
            this.lblFlow.AutoSize = true;
            this.lblFlow.Location = new Point(30, 66);
            this.lblFlow.Name = "lblFlow";
            this.lblFlow.TabIndex = 3;
            // 
            // txtFlow
            // 
            this.txtFlow.Location = new Point(130, 62);
            this.txtFlow.Name = "txtFlow";
            this.txtFlow.Size = new Size(100, 21);
            this.txtFlow.TabIndex = 4;
            // 
            // lblFlowUnit
            // 
            this.lblFlowUnit.AutoSize = true;
            this.lblFlowUnit.Location = new Point(236, 66);
            this.lblFlowUnit.Name = "lblFlowUnit";
            this.lblFlowUnit.TabIndex = 5;
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(60, 110);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(170, 110);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // WaterCoolerWnd
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(300, 152);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblFlowUnit);
            this.Controls.Add(this.txtFlow);
            this.Controls.Add(this.lblFlow);
            this.Controls.Add(this.lblTempUnit);
            this.Controls.Add(this.txtTemp);
            this.Controls.Add(this.lblTemp);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WaterCoolerWnd";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.WaterCoolerWnd_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
