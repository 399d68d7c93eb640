/*
 * Page for miscellaneous line options: which of two one-to-many pairings between fixtures and Zwj
 * units is used, manual barcode entry, history export and a project name. LoadPageWnd copies these
 * four values from the shared AutoLineConfigPlus into the controls, and SaveParame copies them
 * back without validating them.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Common.AutoLinePlusConfig;
using Common.Resource;

namespace BTS.MiniCellPlus.Config
{
    public class _MiscellaneousWnd : PageBasisWnd
    {
        private System.ComponentModel.IContainer components = null;
        private CommonCtrl.PanelExBorder pnlZwjAndFix;
        private System.Windows.Forms.RadioButton radioButtonOneFixSomeZwj;
        private System.Windows.Forms.RadioButton radioButtonOneZwjSomeFix;
        private System.Windows.Forms.CheckBox ckbEnterBarcodeManually;
        private System.Windows.Forms.CheckBox ckbHistoryExport;
        private CommonCtrl.LimitTextBox txtNewProjectName;
        private System.Windows.Forms.Label lblNewProjectName;
        private CommonCtrl.PanelExBorder panelExBorder1;

        #region FormEvent

        public _MiscellaneousWnd()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Accepts every input because nothing on this page is checked; the override keeps the base
        /// method from throwing.
        /// </summary>
        public override bool VerifyParameIsLegal()
        {
            return true;
        }
        /// <summary>
        /// Left empty so that calling the base ShowHide does not throw.
        /// </summary>
        public override void ShowHide()
        {
        }
        public override void LoadPageWnd()
        {
            // Only the OneZwjSomeFix button is bound. On a fresh page, a false value leaves the
            // other button selected, because the designer checks that one.
            radioButtonOneZwjSomeFix.Checked = _configPlus.OneZwjSomeFix;
            ckbEnterBarcodeManually.Checked = _configPlus.IsEnterManually;
            ckbHistoryExport.Checked = _configPlus.IsHistoryExport;
            txtNewProjectName.Text = _configPlus.strNewProjectName;
        }
        public override void SaveParame()
        {
            // Saves true only when the OneZwjSomeFix button is checked, so choosing the other
            // button in the same panel saves false.
            _configPlus.OneZwjSomeFix = radioButtonOneZwjSomeFix.Checked;
            _configPlus.IsEnterManually = ckbEnterBarcodeManually.Checked;
            _configPlus.IsHistoryExport = ckbHistoryExport.Checked;
            // The project name is not checked, so an empty box is saved as well.
            _configPlus.strNewProjectName = txtNewProjectName.Text;
        }
        #endregion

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
            this.pnlZwjAndFix = new CommonCtrl.PanelExBorder();
            this.radioButtonOneFixSomeZwj = new System.Windows.Forms.RadioButton();
            this.radioButtonOneZwjSomeFix = new System.Windows.Forms.RadioButton();
            this.ckbEnterBarcodeManually = new System.Windows.Forms.CheckBox();
            this.ckbHistoryExport = new System.Windows.Forms.CheckBox();
            this.txtNewProjectName = new CommonCtrl.LimitTextBox();
            this.lblNewProjectName = new System.Windows.Forms.Label();
            this.panelExBorder1 = new CommonCtrl.PanelExBorder();
            this.pnlZwjAndFix.SuspendLayout();
            this.panelExBorder1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlZwjAndFix
            // 
            this.pnlZwjAndFix.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlZwjAndFix.BorderColor = System.Drawing.Color.FromArgb(113, 147, 180);
            this.pnlZwjAndFix.Controls.Add(this.radioButtonOneFixSomeZwj);
            this.pnlZwjAndFix.Controls.Add(this.radioButtonOneZwjSomeFix);
            this.pnlZwjAndFix.Location = new System.Drawing.Point(16, 16);
            this.pnlZwjAndFix.Name = "pnlZwjAndFix";
            this.pnlZwjAndFix.Size = new System.Drawing.Size(483, 35);
            this.pnlZwjAndFix.TabIndex = 76;
            // 
            // radioButtonOneFixSomeZwj
            // 
            this.radioButtonOneFixSomeZwj.AutoSize = true;
            this.radioButtonOneFixSomeZwj.Checked = true;
            this.radioButtonOneFixSomeZwj.Location = new System.Drawing.Point(12, 10);
            this.radioButtonOneFixSomeZwj.Name = "radioButtonOneFixSomeZwj";
            this.radioButtonOneFixSomeZwj.Size = new System.Drawing.Size(155, 16);
            this.radioButtonOneFixSomeZwj.TabIndex = 43;
            this.radioButtonOneFixSomeZwj.TabStop = true;
            this.radioButtonOneFixSomeZwj.Text = "一个夹具对应多个中位机";
            this.radioButtonOneFixSomeZwj.UseVisualStyleBackColor = true;
            // 
            // radioButtonOneZwjSomeFix
            // 
            this.radioButtonOneZwjSomeFix.AutoSize = true;
            this.radioButtonOneZwjSomeFix.Location = new System.Drawing.Point(176, 10);
            this.radioButtonOneZwjSomeFix.Name = "radioButtonOneZwjSomeFix";
            this.radioButtonOneZwjSomeFix.Size = new System.Drawing.Size(155, 16);
            this.radioButtonOneZwjSomeFix.TabIndex = 45;
            this.radioButtonOneZwjSomeFix.Text = "一个中位机对应多个夹具";
            this.radioButtonOneZwjSomeFix.UseVisualStyleBackColor = true;
            // 
            // ckbEnterBarcodeManually
            // 
            this.ckbEnterBarcodeManually.AutoSize = true;
            this.ckbEnterBarcodeManually.Location = new System.Drawing.Point(28, 57);
            this.ckbEnterBarcodeManually.Name = "ckbEnterBarcodeManually";
            this.ckbEnterBarcodeManually.Size = new System.Drawing.Size(96, 16);
            this.ckbEnterBarcodeManually.TabIndex = 77;
            this.ckbEnterBarcodeManually.Text = "手动录入条码";
            this.ckbEnterBarcodeManually.UseVisualStyleBackColor = true;
            // 
            // ckbHistoryExport
            // 
            this.ckbHistoryExport.AutoSize = true;
            this.ckbHistoryExport.Location = new System.Drawing.Point(28, 79);
            this.ckbHistoryExport.Name = "ckbHistoryExport";
            this.ckbHistoryExport.Size = new System.Drawing.Size(96, 16);
            this.ckbHistoryExport.TabIndex = 79;
            this.ckbHistoryExport.Text = "历史导出功能";
            this.ckbHistoryExport.UseVisualStyleBackColor = true;
            // 
            // txtNewProjectName
            // 
            this.txtNewProjectName.Location = new System.Drawing.Point(76, 13);
            this.txtNewProjectName.Name = "txtNewProjectName";
            this.txtNewProjectName.Size = new System.Drawing.Size(390, 21);
            this.txtNewProjectName.TabIndex = 80;
            // 
            // lblNewProjectName
            // 
            this.lblNewProjectName.AutoSize = true;
            this.lblNewProjectName.Location = new System.Drawing.Point(15, 18);
            this.lblNewProjectName.Name = "lblNewProjectName";
            this.lblNewProjectName.Size = new System.Drawing.Size(41, 12);
            this.lblNewProjectName.TabIndex = 81;
            this.lblNewProjectName.Text = "项目名";
            // 
            // panelExBorder1
            // 
            this.panelExBorder1.BorderColor = System.Drawing.Color.FromArgb(113, 147, 180);
            this.panelExBorder1.Controls.Add(this.lblNewProjectName);
            this.panelExBorder1.Controls.Add(this.txtNewProjectName);
            this.panelExBorder1.Location = new System.Drawing.Point(16, 104);
            this.panelExBorder1.Name = "panelExBorder1";
            this.panelExBorder1.Size = new System.Drawing.Size(483, 48);
            this.panelExBorder1.TabIndex = 82;
            // 
            // _MiscellaneousWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(515, 370);
            this.Controls.Add(this.panelExBorder1);
            this.Controls.Add(this.ckbHistoryExport);
            this.Controls.Add(this.ckbEnterBarcodeManually);
            this.Controls.Add(this.pnlZwjAndFix);
            this.Name = "_MiscellaneousWnd";
            this.Text = "_MiscellaneousWnd";
            this.Controls.SetChildIndex(this.pnlZwjAndFix, 0);
            this.Controls.SetChildIndex(this.ckbEnterBarcodeManually, 0);
            this.Controls.SetChildIndex(this.ckbHistoryExport, 0);
            this.Controls.SetChildIndex(this.panelExBorder1, 0);
            this.pnlZwjAndFix.ResumeLayout(false);
            this.pnlZwjAndFix.PerformLayout();
            this.panelExBorder1.ResumeLayout(false);
            this.panelExBorder1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
