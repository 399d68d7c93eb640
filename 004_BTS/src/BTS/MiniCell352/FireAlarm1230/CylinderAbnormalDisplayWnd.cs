/*
 * A topmost warning window that can be kept and reused: other threads push new text through
 * UpdateTipInfo, and Dispose only hides the form unless AllowDispose is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace BTS.MiniCell352.FireAlarm1230
{
    public partial class CylinderAbnormalDisplayWnd : Form
    {
        public CylinderAbnormalDisplayWnd()
        {
            InitializeComponent();
            this.Icon = Common.ProgramImage.Icon;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        public bool AllowDispose { get; set; }

        /// <summary>
        /// Marshals the change onto the UI thread with Invoke; text sent before the handle exists
        /// or after disposal is dropped.
        /// </summary>
        public void UpdateTipInfo(string strTipMsg)
        {
            try
            {
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    this.Invoke(new Action(() =>
                    {
                        this.lblTip.Text = strTipMsg;
                    }));
                }
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr("CylinderAbnormalDisplayWnd UpdateTipInfo:" + err);
            }
        }

        /// <summary>
        /// Closing a modeless form calls Dispose, so this override turns Close into Hide; set
        /// AllowDispose to true before the final dispose, or nothing is released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!AllowDispose)
            {
                this.Hide();
                return;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
