using System;
using System.Drawing;
using System.Windows.Forms;

namespace CommonCtrl
{
    /// <summary>
    /// Loading overlay: a running bar shown while a form loads in the background, with a close
    /// button that hides it and raises CustomUnload so the form can stop the loading.
    /// </summary>
    public class LoadProgressBar : UserControl
    {
        public delegate void CustomEvent(object sender, EventArgs e);

        /// <summary>
        /// Raised when the user closes the overlay.
        /// </summary>
        public event CustomEvent CustomUnload;

        private readonly ProgressBar _bar;
        private readonly Label _close;

        public LoadProgressBar()
        {
            _bar = new ProgressBar();
            _bar.Style = ProgressBarStyle.Marquee;
            _bar.MarqueeAnimationSpeed = 30;
            _close = new Label();
            _close.Text = "×";
            _close.AutoSize = false;
            _close.Size = new Size(18, 18);
            _close.TextAlign = ContentAlignment.MiddleCenter;
            _close.Cursor = Cursors.Hand;
            _close.Click += Close_Click;
            Controls.Add(_bar);
            Controls.Add(_close);
            LayoutParts();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            LayoutParts();
        }

        private void LayoutParts()
        {
            if (_bar == null || _close == null)
            {
                return;
            }
            // The bar sits in the middle, 20 px in from each side; the close button at the top right.
            int barHeight = 16;
            _bar.SetBounds(20, Math.Max(0, (Height - barHeight) / 2), Math.Max(10, Width - 40), barHeight);
            _close.Location = new Point(Math.Max(0, Width - _close.Width - 2), 2);
        }

        private void Close_Click(object sender, EventArgs e)
        {
            Visible = false;
            CustomUnload?.Invoke(this, EventArgs.Empty);
        }
    }
}
