using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Common.Resource;
using CommonCtrl;

namespace BTS.ChlMap
{
    /// <summary>
    /// The map's custom layout of the aux channels: how many go on each row (ChlMapView's
    /// Custom - Aux menu); the twin of MapMainCustom.
    /// </summary>
    public class MapAuxCustom : Form
    {
        private IContainer components;
        private Label lblChlCount;
        private LimitTextBox txtChlCount;
        private Button btnOK;
        private Button btnCancel;

        public MapAuxCustom()
        {
            this.InitializeComponent();
            this.Icon = ProgramImage.Icon;
            RefreshLanguage();
        }

        private void RefreshLanguage()
        {
            this.Text = Resource.custom;
            lblChlCount.Text = Resource.chlCountEachRow;
            btnOK.Text = Resource.ok;
            btnCancel.Text = Resource.cancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            OnOK();
        }

        private void OnOK()
        {
            uint chlCount = 0;
            // A failed parse leaves chlCount at 0, so the next check catches it too. Either way
            // the box falls back to "8".
            if (!uint.TryParse(txtChlCount.Text, out chlCount))
            {
                txtChlCount.Text = "8";
            }

            if (chlCount <= 0)
            {
                txtChlCount.Text = "8";
            }

            this.Close();
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void txtChlCount_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter goes through the same path as the OK button.
            if (e.KeyCode == Keys.Return)
            {
                OnOK();
            }
        }

        /// <summary>
        /// Read this only after OK, because OnOK leaves a positive number or "8" in the box. After
        /// Cancel the text is unchecked and int.Parse can throw.
        /// </summary>
        public int CountEveryRow
        {
            get { return int.Parse(this.txtChlCount.Text); }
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
            this.lblChlCount = new Label();
            this.txtChlCount = new LimitTextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblChlCount
            // 
            this.lblChlCount.ForeColor = Color.FromArgb(25, 65, 112);
            this.lblChlCount.Location = new Point(12, 35);
            this.lblChlCount.Name = "lblChlCount";
            this.lblChlCount.Size = new Size(126, 51);
            this.lblChlCount.TabIndex = 0;
            this.lblChlCount.Text = "每行通道个数:";
            this.lblChlCount.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtChlCount
            // 
            this.txtChlCount.Location = new Point(144, 50);
            this.txtChlCount.Max = 32D;
            this.txtChlCount.Name = "txtChlCount";
            this.txtChlCount.Size = new Size(100, 21);
            this.txtChlCount.TabIndex = 1;
            this.txtChlCount.Text = "8";
            this.txtChlCount.TextInputType = LimitTextBox.InputType.UInt;
            this.txtChlCount.KeyDown += new KeyEventHandler(this.txtChlCount_KeyDown);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = AccessibleRole.PushButton;
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new Point(39, 131);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = AccessibleRole.PushButton;
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.Location = new Point(158, 131);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // MapAuxCustom
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(284, 225);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtChlCount);
            this.Controls.Add(this.lblChlCount);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MapAuxCustom";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "自定义";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
