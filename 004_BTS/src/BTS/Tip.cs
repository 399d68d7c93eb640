/*
 * A small message window that closes itself after Timer milliseconds. Load starts a one-shot
 * System.Timers.Timer whose Elapsed event runs on a pool thread. OnTimer re-runs itself on the UI
 * thread through Invoke and then disposes the form. TipMsg and Timer must be set before the form
 * is shown, because the timer is created in Load.
 */
using System;
using System.Timers;
using System.Windows.Forms;

namespace BTS
{
    public class Tip : Form
    {
        private System.Timers.Timer timerUi = null;

		private int _timer = 3000;

        private System.ComponentModel.IContainer components = null;

        private DevComponents.DotNetBar.LabelX labelX1;

        public string TipMsg
        {
            set
            {
                this.labelX1.Text = value;
            }
        }

		/// <summary>
		/// Value in milliseconds; it is read only in Load, so changing it later does not affect a
		/// tip that is already open.
		/// </summary>
		public int Timer { get => _timer; set => _timer = value; }

		public Tip()
        {
            InitializeComponent();
            RefreshLanguage();
            this.Icon = Common.ProgramImage.Icon;
        }

        void RefreshLanguage()
        {
            this.Text = Common.Resource.Resource.tip;
        }

        private void Tip_Load(object sender, EventArgs e)
        {
            timerUi = new System.Timers.Timer(_timer);
            timerUi.Elapsed += new ElapsedEventHandler(OnTimer);
            // One-shot, so the timer fires once only.
            timerUi.AutoReset = false;
            // The timer is disposed together with the form, so it cannot outlive it.
            this.Disposed += (s, a) => timerUi.Dispose();
            timerUi.Enabled = true;
            timerUi.Start();

            // Setting TopMost and then clearing it brings the window to the front while still
            // letting other windows cover it later.
            this.TopMost = true;
            this.TopMost = false;
        }

        private void OnTimer(object sender, ElapsedEventArgs e)
        {
            try
            {
                // A tick that comes as the window is closed lands here and returns.
                if (this.IsDisposed)
                {
                    return;
                }
                // Elapsed fires on a thread-pool thread, but the form has to be disposed on its UI
                // thread.
                if (this.InvokeRequired)
                {
                    this.Invoke(new ElapsedEventHandler(OnTimer), sender, e);
                }
                else
                {
                    // Disposing the form destroys the window, which ends the tip.
                    Dispose();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogDebug(ex.ToString());
            }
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
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(60, 21);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(315, 92);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "lable";
            this.labelX1.TextAlignment = System.Drawing.StringAlignment.Center;
            this.labelX1.WordWrap = true;
            // 
            // Tip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(429, 142);
            this.Controls.Add(this.labelX1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Tip";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "提示";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Tip_Load);
            this.ResumeLayout(false);
        }
    }
}
