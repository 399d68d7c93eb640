/*
 * A fixed-size dialog for editing one axis's minimum and maximum as text, exposed through string
 * properties over a label and two number-type boxes. The caller sets AxisStr, MinValue, MaxValue
 * and UnitIndex before showing it. On Load the captions are replaced with resource strings, and a
 * unit suffix is added then. OK closes the dialog with an OK result, and Cancel only closes it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Common;

namespace Curve
{
    public partial class ScaleSetWnd : Form
    {
        private IContainer components = null;
        private Label lblAxis;
        private Label lblMin;
        private Label lblMax;
        private CommonCtrl.LimitTextBox txtMin;
        private CommonCtrl.LimitTextBox txtMax;
        private Button btnOK;
        private Button btnCancel;

        public string AxisStr
        {
            get { return lblAxis.Text; }
            set { lblAxis.Text = value; }
        }

        /// <summary>
        /// Exposes the box text unparsed, so the caller does any numeric conversion.
        /// </summary>
        public string MinValue
        {
            get { return txtMin.Text; }
            set { txtMin.Text = value; }
        }

        public string MaxValue
        {
            get { return txtMax.Text; }
            set { txtMax.Text = value; }
        }

        /// <summary>
        /// Only read in RefreshLanguage during Load, so it must be set before the form is shown to
        /// affect the captions.
        /// </summary>
        private Common.Unit.UnitIndex _unitIndex = Unit.UnitIndex.None;
        public Common.Unit.UnitIndex UnitIndex
        {
            get { return _unitIndex; }
            set { _unitIndex = value; }
        }

        public ScaleSetWnd()
        {
            InitializeComponent();

            this.Icon = Common.ProgramImage.Icon;
        }

        private void RefreshLanguage()
        {
            Text = Common.Resource.Resource.ScaleSet;

            lblMin.Text = Common.Resource.Resource.minValue;
            lblMax.Text = Common.Resource.Resource.maxValue;
            // With a unit whose text is X, "min" becomes "min(X)" on both captions.
            if (_unitIndex != Common.Unit.UnitIndex.None)
            {
                lblMin.Text = lblMin.Text + "(" + Common.Unit.GetUnit(_unitIndex) + ")";
                lblMax.Text = lblMax.Text + "(" + Common.Unit.GetUnit(_unitIndex) + ")";
            }

            btnOK.Text = Common.Resource.Resource.ok;
            btnCancel.Text = Common.Resource.Resource.cancel;
        }

        private void ScaleSetWnd_Load(object sender, EventArgs e)
        {
            RefreshLanguage();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();

            // Set after Close, overwriting any result Close left, so the caller sees OK.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ScaleSetWnd));
            this.lblAxis = new Label();
            this.lblMin = new Label();
            this.lblMax = new Label();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.txtMax = new CommonCtrl.LimitTextBox();
            this.txtMin = new CommonCtrl.LimitTextBox();
            this.SuspendLayout();
            // 
            // lblAxis
            // 
            this.lblAxis.AutoSize = true;
            this.lblAxis.Location = new Point(59, 27);
            this.lblAxis.Name = "lblAxis";
            this.lblAxis.Size = new Size(17, 12);
            this.lblAxis.TabIndex = 0;
            this.lblAxis.Text = "Y1";
            // 
            // lblMin
            // 
            this.lblMin.AutoSize = true;
            this.lblMin.Location = new Point(59, 101);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new Size(41, 12);
            this.lblMin.TabIndex = 1;
            this.lblMin.Text = "最小值";
            // 
            // lblMax
            // 
            this.lblMax.AutoSize = true;
            this.lblMax.Location = new Point(59, 66);
            this.lblMax.Name = "lblMax";
            this.lblMax.Size = new Size(41, 12);
            this.lblMax.TabIndex = 2;
            this.lblMax.Text = "最大值";
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(89, 156);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(201, 156);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // txtMax
            // 
            this.txtMax.BackColor = Color.FromArgb(254, 240, 158);
            this.txtMax.BorderStyle = BorderStyle.FixedSingle;
            this.txtMax.Font = new Font("微软雅黑", 9F);
            this.txtMax.ForeColor = Color.FromArgb(36, 47, 68);
            this.txtMax.Location = new Point(158, 57);
            this.txtMax.Name = "txtMax";
            this.txtMax.Size = new Size(133, 23);
            this.txtMax.TabIndex = 1;
            this.txtMax.TextEncode = (Encoding)resources.GetObject("txtMax.TextEncode");
            this.txtMax.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            // 
            // txtMin
            // 
            this.txtMin.BackColor = Color.FromArgb(254, 240, 158);
            this.txtMin.BorderStyle = BorderStyle.FixedSingle;
            this.txtMin.Font = new Font("微软雅黑", 9F);
            this.txtMin.ForeColor = Color.FromArgb(36, 47, 68);
            this.txtMin.Location = new Point(158, 98);
            this.txtMin.Name = "txtMin";
            this.txtMin.Size = new Size(133, 23);
            this.txtMin.TabIndex = 2;
            this.txtMin.TextEncode = (Encoding)resources.GetObject("txtMin.TextEncode");
            this.txtMin.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            // 
            // ScaleSetWnd
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(359, 204);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtMax);
            this.Controls.Add(this.txtMin);
            this.Controls.Add(this.lblMax);
            this.Controls.Add(this.lblMin);
            this.Controls.Add(this.lblAxis);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScaleSetWnd";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "刻度设置";
            this.Load += new EventHandler(this.ScaleSetWnd_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
