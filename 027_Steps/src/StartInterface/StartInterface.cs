using System;
using System.Drawing;
using System.Windows.Forms;

using Common;

namespace Steps.StartInterface
{
    /// <summary>
    /// Start-up splash of the client: Show puts up a small borderless window with the program's
    /// image and a status line, Status replaces the line while the client starts, and Close takes the
    /// window down. It lives on the thread that shows it, so the main window's message loop keeps it
    /// painted once that loop runs; before then each status change repaints it at once. Close may be
    /// called more than once (after the main window's start-up and again when the program ends).
    /// </summary>
    public static class StartInterface
    {
        private static Form _wnd = null;

        private static Label _lblStatus = null;

        private static string _status = string.Empty;

        /// <summary>
        /// The status line shown under the image; null is shown as empty text.
        /// </summary>
        public static string Status
        {
            get { return _status; }
            set
            {
                _status = value ?? string.Empty;

                Form wnd = _wnd;
                if (wnd == null || wnd.IsDisposed)
                {
                    return;
                }

                if (wnd.InvokeRequired)
                {
                    wnd.BeginInvoke(new Action(ShowStatus));
                }
                else
                {
                    ShowStatus();
                }
            }
        }

        /// <summary>
        /// Shows the splash; a splash already shown stays as it is.
        /// </summary>
        public static void Show()
        {
            if (_wnd != null && !_wnd.IsDisposed)
            {
                return;
            }

            Form wnd = new Form();
            wnd.FormBorderStyle = FormBorderStyle.None;
            wnd.StartPosition = FormStartPosition.CenterScreen;
            wnd.ShowInTaskbar = false;
            wnd.TopMost = true;
            wnd.BackColor = Color.White;
            wnd.Size = new Size(420, 240);
            wnd.Text = "BTS Client";

            if (ProgramImage.Icon != null)
            {
                wnd.Icon = ProgramImage.Icon;
            }

            PictureBox picture = new PictureBox();
            picture.Dock = DockStyle.Fill;
            picture.SizeMode = PictureBoxSizeMode.CenterImage;
            picture.Image = ProgramImage.Image;

            Label lblStatus = new Label();
            lblStatus.Dock = DockStyle.Bottom;
            lblStatus.Height = 28;
            lblStatus.TextAlign = ContentAlignment.MiddleCenter;
            lblStatus.Text = _status;

            wnd.Controls.Add(picture);
            wnd.Controls.Add(lblStatus);

            _wnd = wnd;
            _lblStatus = lblStatus;

            wnd.Show();
            wnd.Refresh();
        }

        /// <summary>
        /// Closes the splash if it is shown; otherwise does nothing.
        /// </summary>
        public static void Close()
        {
            Form wnd = _wnd;
            _wnd = null;
            _lblStatus = null;

            if (wnd == null || wnd.IsDisposed)
            {
                return;
            }

            if (wnd.InvokeRequired)
            {
                wnd.BeginInvoke(new Action(wnd.Close));
            }
            else
            {
                wnd.Close();
            }
        }

        private static void ShowStatus()
        {
            Label lblStatus = _lblStatus;
            if (lblStatus == null || lblStatus.IsDisposed)
            {
                return;
            }

            lblStatus.Text = _status;
            lblStatus.Refresh();
        }
    }
}
