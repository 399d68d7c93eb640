/*
 * Load puts ListTip into a read-only multiline box and starts a System.Timers.Timer for Timer
 * milliseconds. When the timer fires, OnTimer moves itself onto the UI thread with Invoke, then
 * stops the timer and disposes the form. ListTip and Timer are read only in Load, so both must be
 * set before Show.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using System.Windows.Forms;

namespace BTS
{
    /// <summary>
    /// A notice window for a list of messages (one a line, e.g. the channels whose history could
    /// not be deleted), written from its callers in HistoryResult and HistoryResultFix after Tip:
    /// it disposes itself once Timer milliseconds have passed after loading.
    /// </summary>
    public class TipRange : Form
    {
        /// <summary>
        /// Created in Load, so it is null until the form is shown. OnTimer stops it.
        /// </summary>
        private System.Timers.Timer timerUi = null;

        /// <summary>
        /// Defaults to 3000 milliseconds, which is three seconds.
        /// </summary>
        private int _timer = 3000;

        private List<string> _listTip = new List<string>();

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TextBox textBoxTip;

        /// <summary>
        /// The messages shown, in order; filled before Show.
        /// </summary>
        public List<string> ListTip
        {
            get { return _listTip; }
        }

        /// <summary>
        /// Read only when the timer is created in Load. A later change does not affect a running
        /// timer.
        /// </summary>
        public int Timer { get => _timer; set => _timer = value; }

        public TipRange()
        {
            InitializeComponent();
            RefreshLanguage();
            this.Icon = Common.ProgramImage.Icon;
        }

        void RefreshLanguage()
        {
            this.Text = Common.Resource.Resource.tip;
        }

        private void TipRange_Load(object sender, EventArgs e)
        {
            // Each list entry becomes one line of the box.
            this.textBoxTip.Lines = _listTip.ToArray();
            // Puts the caret at the start with nothing selected, so the text does not appear
            // highlighted.
            this.textBoxTip.Select(0, 0);

            // System.Timers.Timer raises Elapsed on a worker thread, not the UI thread.
            timerUi = new System.Timers.Timer(_timer);
            // AutoReset keeps its default, so Elapsed repeats every interval until OnTimer stops
            // the timer.
            timerUi.Elapsed += new ElapsedEventHandler(OnTimer);
            timerUi.Enabled = true;
            timerUi.Start();

            // Switching TopMost on and then off brings the window to the front once without
            // keeping it above other windows.
            this.TopMost = true;
            this.TopMost = false;
        }

        private void OnTimer(object sender, ElapsedEventArgs e)
        {
            try
            {
                // A tick that arrives after the form is gone returns without touching it.
                if (this.IsDisposed)
                {
                    return;
                }
                if (this.InvokeRequired)
                {
                    // Invoke runs this same method on the UI thread and blocks the timer thread
                    // until it returns. The second pass takes the else branch.
                    this.Invoke(new ElapsedEventHandler(OnTimer), sender, e);
                }
                else
                {
                    timerUi.Stop();
                    Dispose();
                }
            }
            catch (Exception ex)
            {
                // Exceptions, such as Invoke on a handle destroyed between the check and the call,
                // are logged instead of escaping on the timer thread.
                Common.LogFile.LogDebug(ex.ToString());
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so this branch does nothing and only
            // base.Dispose does the work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.textBoxTip = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBoxTip
            // 
            this.textBoxTip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxTip.Multiline = true;
            this.textBoxTip.Name = "textBoxTip";
            this.textBoxTip.ReadOnly = true;
            this.textBoxTip.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxTip.TabIndex = 0;
            // 
            // TipRange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(429, 242);
            this.Controls.Add(this.textBoxTip);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TipRange";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "提示";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.TipRange_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
