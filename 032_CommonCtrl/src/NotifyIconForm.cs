using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CommonCtrl
{
    /// <summary>
    /// Main window base with its tray icon: double-clicking the icon brings the window back, and
    /// unless ShowInTaskBarWhenMin is set, minimising hides the window to the tray.
    /// </summary>
    public class NotifyIconForm : Form
    {
        private readonly NotifyIcon _notifyIcon;

        public NotifyIconForm()
        {
            _notifyIcon = new NotifyIcon();
            _notifyIcon.DoubleClick += (sender, e) => ShowForm();
        }

        /// <summary>
        /// The window's tray icon; the window makes it visible and gives it its menu.
        /// </summary>
        [Browsable(false)]
        public NotifyIcon NotifyIcon
        {
            get { return _notifyIcon; }
        }

        /// <summary>
        /// A minimised window keeps its taskbar button; when false it goes to the tray only.
        /// </summary>
        [DefaultValue(false)]
        public bool ShowInTaskBarWhenMin { get; set; }

        /// <summary>
        /// Gives the tray icon the window's icon and title (the tip holds 63 characters at most).
        /// </summary>
        protected void InitIcon()
        {
            _notifyIcon.Icon = Icon;
            string text = Text ?? string.Empty;
            _notifyIcon.Text = text.Length > 63 ? text.Substring(0, 63) : text;
        }

        /// <summary>
        /// Brings the window back from the tray or the taskbar and activates it.
        /// </summary>
        public void ShowForm()
        {
            if (IsDisposed)
            {
                return;
            }
            ShowInTaskbar = true;
            Show();
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }
            Activate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (WindowState == FormWindowState.Minimized && !ShowInTaskBarWhenMin)
            {
                ShowInTaskbar = false;
                Hide();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _notifyIcon.Visible = false;
                _notifyIcon.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
