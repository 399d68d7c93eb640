using System;
using System.Drawing;
using System.Windows.Forms;

namespace NWControl
{
    /// <summary>
    /// Base of the borderless forms: minimise, maximise and move the window from its own title
    /// bar, resize it by its edges and give it a drop shadow.
    /// </summary>
    public class FormPack : Form
    {
        private const int CS_DROPSHADOW = 0x20000;
        private const int WM_NCHITTEST = 0x84;
        private const int HTCLIENT = 1;
        private const int HTLEFT = 10;
        private const int HTRIGHT = 11;
        private const int HTTOP = 12;
        private const int HTTOPLEFT = 13;
        private const int HTTOPRIGHT = 14;
        private const int HTBOTTOM = 15;
        private const int HTBOTTOMLEFT = 16;
        private const int HTBOTTOMRIGHT = 17;

        /// <summary>
        /// Width in pixels of the edge band that resizes the window.
        /// </summary>
        private const int StretchBand = 5;

        private Timer _moveTimer;
        private Point _moveStartCursor;
        private Point _moveStartLocation;

        /// <summary>
        /// The window casts a drop shadow (applies when its handle is created).
        /// </summary>
        public bool IsOpenShadow { get; set; }

        /// <summary>
        /// The window can be resized by dragging its edges.
        /// </summary>
        public bool IsWindowsStretch { get; set; }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                if (IsOpenShadow)
                {
                    cp.ClassStyle |= CS_DROPSHADOW;
                }
                return cp;
            }
        }

        public void MinForm()
        {
            WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Maximises the window, or restores it when it is maximised.
        /// </summary>
        public void MaxForm()
        {
            WindowState = WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
        }

        /// <summary>
        /// Moves the window with the mouse from now until the left button is released.
        /// </summary>
        public void MoveForm()
        {
            if (WindowState == FormWindowState.Maximized)
            {
                return;
            }
            _moveStartCursor = Cursor.Position;
            _moveStartLocation = Location;
            if (_moveTimer == null)
            {
                _moveTimer = new Timer();
                _moveTimer.Interval = 15;
                _moveTimer.Tick += MoveTimer_Tick;
            }
            _moveTimer.Start();
        }

        private void MoveTimer_Tick(object sender, EventArgs e)
        {
            if ((Control.MouseButtons & MouseButtons.Left) == 0)
            {
                _moveTimer.Stop();
                return;
            }
            Point cursor = Cursor.Position;
            Location = new Point(_moveStartLocation.X + cursor.X - _moveStartCursor.X,
                _moveStartLocation.Y + cursor.Y - _moveStartCursor.Y);
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_NCHITTEST && IsWindowsStretch && WindowState == FormWindowState.Normal
                && (int)m.Result == HTCLIENT)
            {
                long lParam = m.LParam.ToInt64();
                Point pt = PointToClient(new Point((short)(lParam & 0xFFFF), (short)((lParam >> 16) & 0xFFFF)));
                bool left = pt.X < StretchBand;
                bool right = pt.X >= ClientSize.Width - StretchBand;
                bool top = pt.Y < StretchBand;
                bool bottom = pt.Y >= ClientSize.Height - StretchBand;
                if (top && left) m.Result = (IntPtr)HTTOPLEFT;
                else if (top && right) m.Result = (IntPtr)HTTOPRIGHT;
                else if (bottom && left) m.Result = (IntPtr)HTBOTTOMLEFT;
                else if (bottom && right) m.Result = (IntPtr)HTBOTTOMRIGHT;
                else if (left) m.Result = (IntPtr)HTLEFT;
                else if (right) m.Result = (IntPtr)HTRIGHT;
                else if (top) m.Result = (IntPtr)HTTOP;
                else if (bottom) m.Result = (IntPtr)HTBOTTOM;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _moveTimer != null)
            {
                _moveTimer.Dispose();
                _moveTimer = null;
            }
            base.Dispose(disposing);
        }
    }
}
