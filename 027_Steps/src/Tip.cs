/*
 * A small notice form that closes itself. Load starts a one-shot System.Timers.Timer that lasts
 * Timer milliseconds (3000 by default). When it fires, OnTimer moves to the UI thread and disposes
 * the form. Set TipMsg and Timer before the form loads.
 */
using DevComponents.DotNetBar;
using System;

namespace Steps
{
    public partial class Tip : System.Windows.Forms.Form
    {
        #region 变量
        private System.Timers.Timer timerUi;

        private int _timer = 3000;
        public string TipMsg{
            set { this.labelX1.Text = value; }
        }

        public int Timer
        { get { return _timer; } set { _timer = value; } }
        #endregion

        public Tip()
        {
            InitializeComponent();
            RefreshLanguage();
            this.Icon = Common.ProgramImage.Icon;
        }

        private void RefreshLanguage()
        {
            this.Text = Common.Resource.Resource.tip;
        }



        private void Tip_Load(object sender, EventArgs e)
        {
            timerUi = new System.Timers.Timer(_timer);
            timerUi.Elapsed += OnTimer;
            timerUi.AutoReset = false;
            // The timer is disposed together with the form.
            this.Disposed += (s, a) => timerUi.Dispose();
            timerUi.Enabled = true;
            timerUi.Start();

            // Raising and then clearing TopMost brings the form to the front once, without keeping
            // it above other windows afterwards.
            this.TopMost = true;
            this.TopMost = false;
        }

        private void OnTimer(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (this.IsDisposed)
                {
                    return;
                }

                // Elapsed runs off the UI thread; Invoke calls OnTimer again on the UI thread,
                // where InvokeRequired is false and Dispose runs.
                if (this.InvokeRequired)
                {
                    this.Invoke(new System.Timers.ElapsedEventHandler(OnTimer), sender, e);
                }
                else
                {
                    this.Dispose();
                }
            }
            catch (Exception ex)
            {
                // Failures from Invoke or Dispose are logged instead of being thrown on the timer
                // thread.
                Common.LogFile.LogDebug(ex.ToString());
            }
        }
    }
}
