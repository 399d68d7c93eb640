/*
 * Page for choosing the PLC type stored in AutoLineConfigPlus.devPlcType from a drop-down list.
 * LoadPageWnd rebuilds the list from Common.Device.HsPlcTypeAndOnezwjMFix and selects the stored
 * type by its display text, and SaveParame converts the selected text back to a type. Moving the
 * selection away from the stored type clears listPlcStatustype immediately, before any save.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Common.AutoLinePlusConfig;
using Common.Resource;

namespace BTS.MiniCellPlus.Config
{
    public class _PlcTypeWnd : PageBasisWnd
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cmbPLCType;
        private System.Windows.Forms.Label lblPLCType;
        private System.Windows.Forms.Panel pnlPLCType;

        #region FormEvent

        public _PlcTypeWnd()
        {
            InitializeComponent();
        }

        public override bool VerifyParameIsLegal()
        {
            return true;
        }
        public override void ShowHide()
        {
        }
        public override void LoadPageWnd()
        {
            // Clearing the list first stops repeated loads from adding the same entries again.
            cmbPLCType.Items.Clear();
            foreach (Common.Device.PlcType item in Common.Device.HsPlcTypeAndOnezwjMFix)
            {
                cmbPLCType.Items.Add(Common.Device.PlcTypeText(item));
            }
            // In DropDownList style, setting Text selects the matching item. Because that text
            // matches devPlcType, the change handler does not clear the status list during
            // loading.
            cmbPLCType.Text = Common.Device.PlcTypeText(_configPlus.devPlcType);
        }
        public override void SaveParame()
        {
            _configPlus.devPlcType = Common.Device.TextToPlcType(cmbPLCType.Text);
        }

        #endregion
        #region Event

        private void cmbPLCType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // devPlcType changes only in SaveParame, so if the user switches to another type and
            // back before saving, the list has still been cleared.
            if (Common.Device.TextToPlcType(cmbPLCType.Text) != _configPlus.devPlcType)
            {
                _configPlus.listPlcStatustype.Clear();
            }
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
            this.cmbPLCType = new System.Windows.Forms.ComboBox();
            this.lblPLCType = new System.Windows.Forms.Label();
            this.pnlPLCType = new System.Windows.Forms.Panel();
            this.pnlPLCType.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbPLCType
            // 
            this.cmbPLCType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPLCType.FormattingEnabled = true;
            this.cmbPLCType.Location = new System.Drawing.Point(135, 17);
            this.cmbPLCType.Name = "cmbPLCType";
            this.cmbPLCType.Size = new System.Drawing.Size(100, 20);
            this.cmbPLCType.TabIndex = 1;
            this.cmbPLCType.SelectedIndexChanged += new System.EventHandler(this.cmbPLCType_SelectedIndexChanged);
            // 
            // lblPLCType
            // 
            this.lblPLCType.AutoSize = true;
            this.lblPLCType.Location = new System.Drawing.Point(30, 20);
            this.lblPLCType.Name = "lblPLCType";
            this.lblPLCType.Size = new System.Drawing.Size(47, 12);
            this.lblPLCType.TabIndex = 0;
            this.lblPLCType.Text = "PLC类型";
            // 
            // pnlPLCType
            // 
            this.pnlPLCType.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlPLCType.Controls.Add(this.cmbPLCType);
            this.pnlPLCType.Controls.Add(this.lblPLCType);
            this.pnlPLCType.Location = new System.Drawing.Point(69, 68);
            this.pnlPLCType.Name = "pnlPLCType";
            this.pnlPLCType.Size = new System.Drawing.Size(269, 54);
            this.pnlPLCType.TabIndex = 11;
            // 
            // _PlcTypeWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(426, 203);
            this.Controls.Add(this.pnlPLCType);
            this.Name = "_PlcTypeWnd";
            this.Text = "PlcType";
            this.Controls.SetChildIndex(this.pnlPLCType, 0);
            this.pnlPLCType.ResumeLayout(false);
            this.pnlPLCType.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
