/*
 * Builds a borderless window with a drawn title bar. The bar is a panel docked at the top that
 * holds an icon, a caption label, an optional settings mark, and label buttons for minimise,
 * maximise and close. Mouse-down and double-click on the bar, and clicks on the buttons, call
 * FormPack's MoveForm, MaxForm and MinForm. LayoutTitleButtons places the buttons from the right
 * edge inward; it runs whenever the panel is resized and whenever MinBox or MaxBox changes.
 * Subclasses handle the settings mark by overriding OnSetClick and showing PictureBox_Set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NWControl;

namespace CommonCtrl
{
    /// <summary>
    /// Borderless dialog with its own title bar (NWControl.FormPack moves, sizes and minimises it):
    /// icon, caption, an optional settings button that calls OnSetClick, and minimise, maximise
    /// and close buttons.
    /// </summary>
    public class FormEx : FormPack
    {
        /// <summary>
        /// The title bar background and the colour of its text and marks, shared by all instances.
        /// </summary>
        private static readonly Color TitleBackColor = Color.FromArgb(227, 239, 255);
        private static readonly Color TitleForeColor = Color.FromArgb(25, 65, 112);

        protected Panel panelTitle;
        protected PictureBox pictureBoxTitle;
        protected Label lblTitle;
        protected PictureBox PictureBox_Set;
        private Label _btnMin;
        private Label _btnMax;
        private Label _btnClose;

        private bool _minBox = true;
        private bool _maxBox = true;
        private Image _image;

        public FormEx()
        {
            // With no native border and caption, moving and sizing depend wholly on FormPack;
            // IsWindowsStretch turns on edge resizing.
            FormBorderStyle = FormBorderStyle.None;
            IsWindowsStretch = true;

            panelTitle = new Panel();
            panelTitle.Dock = DockStyle.Top;
            panelTitle.Height = 26;
            panelTitle.BackColor = TitleBackColor;
            panelTitle.Name = "panelTitle";

            pictureBoxTitle = new PictureBox();
            pictureBoxTitle.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxTitle.Location = new Point(4, 3);
            pictureBoxTitle.Size = new Size(20, 20);
            pictureBoxTitle.Name = "pictureBoxTitle";

            lblTitle = new Label();
            lblTitle.AutoSize = true;
            lblTitle.ForeColor = TitleForeColor;
            lblTitle.BackColor = Color.Transparent;
            lblTitle.Location = new Point(28, 7);
            lblTitle.Name = "lblTitle";

            PictureBox_Set = new PictureBox();
            PictureBox_Set.Size = new Size(20, 20);
            PictureBox_Set.Cursor = Cursors.Hand;
            PictureBox_Set.Visible = false;
            PictureBox_Set.Name = "PictureBox_Set";
            PictureBox_Set.Paint += PictureBox_Set_Paint;
            // The lambda routes the click through the virtual OnSetClick, so a subclass override
            // receives it.
            PictureBox_Set.Click += (sender, e) => OnSetClick(sender, e);

            // The buttons are created before any handler that calls LayoutTitleButtons is
            // attached.
            _btnClose = MakeTitleButton("×", (sender, e) => Close());
            _btnMax = MakeTitleButton("□", (sender, e) => MaxForm());
            _btnMin = MakeTitleButton("_", (sender, e) => MinForm());

            panelTitle.Controls.Add(pictureBoxTitle);
            panelTitle.Controls.Add(lblTitle);
            panelTitle.Controls.Add(PictureBox_Set);
            panelTitle.Controls.Add(_btnMin);
            panelTitle.Controls.Add(_btnMax);
            panelTitle.Controls.Add(_btnClose);
            // Only the panel, the caption and the icon start a drag; the buttons and the settings
            // mark are left out, so clicking them does not move the window.
            panelTitle.MouseDown += Title_MouseDown;
            lblTitle.MouseDown += Title_MouseDown;
            pictureBoxTitle.MouseDown += Title_MouseDown;
            // Double-click maximises only when MaxBox is on, and it is wired to the panel alone,
            // not to the caption or the icon.
            panelTitle.DoubleClick += (sender, e) =>
            {
                if (_maxBox)
                {
                    MaxForm();
                }
            };
            // The buttons are positioned from the panel's right edge, so they must be placed again
            // whenever its width or height changes.
            panelTitle.Resize += (sender, e) => LayoutTitleButtons();
            Controls.Add(panelTitle);
            // Places the buttons for the starting panel size.
            LayoutTitleButtons();
        }

        /// <summary>
        /// The title panel under the name some forms use.
        /// </summary>
        protected Panel PanleTitle
        {
            get { return panelTitle; }
        }

        /// <summary>
        /// Icon shown at the left of the title bar.
        /// </summary>
        [Category("自定义")]
        public Image Image
        {
            get { return _image; }
            set
            {
                _image = value;
                pictureBoxTitle.Image = value;
            }
        }

        [Category("自定义")]
        [DefaultValue(true)]
        public bool MinBox
        {
            get { return _minBox; }
            set
            {
                _minBox = value;
                LayoutTitleButtons();
            }
        }

        [Category("自定义")]
        [DefaultValue(true)]
        public bool MaxBox
        {
            get { return _maxBox; }
            set
            {
                _maxBox = value;
                LayoutTitleButtons();
            }
        }

        /// <summary>
        /// The window can be resized by dragging its edges.
        /// </summary>
        [Category("自定义")]
        [DefaultValue(true)]
        public bool EnableResize
        {
            // EnableResize is another name for FormPack's IsWindowsStretch and keeps no value of
            // its own.
            get { return IsWindowsStretch; }
            set { IsWindowsStretch = value; }
        }

        /// <summary>
        /// Height of the title bar.
        /// </summary>
        [Category("自定义")]
        [DefaultValue(26)]
        public int HeadHeight
        {
            // Setting the height resizes the panel, and its Resize handler centres the buttons
            // vertically again.
            get { return panelTitle.Height; }
            set { panelTitle.Height = value; }
        }

        /// <summary>
        /// The settings button in the title bar was clicked (it is shown by setting
        /// PictureBox_Set.Visible).
        /// </summary>
        protected virtual void OnSetClick(object sender, EventArgs e)
        {
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Keeps the drawn caption in step with the form's Text, since there is no native
            // caption.
            lblTitle.Text = Text;
        }

        /// <summary>
        /// Labels are used as buttons: each is 24 by 20 with centred text, takes the title colour,
        /// shows the hand cursor, and calls the given handler on click.
        /// </summary>
        private Label MakeTitleButton(string text, EventHandler click)
        {
            Label btn = new Label();
            btn.Text = text;
            btn.AutoSize = false;
            btn.Size = new Size(24, 20);
            btn.TextAlign = ContentAlignment.MiddleCenter;
            btn.ForeColor = TitleForeColor;
            btn.BackColor = Color.Transparent;
            btn.Cursor = Cursors.Hand;
            btn.Click += click;
            return btn;
        }

        /// <summary>
        /// Close, maximise, minimise and settings sit right to left at the right end of the bar;
        /// hidden ones leave no gap.
        /// </summary>
        private void LayoutTitleButtons()
        {
            // Returns early if the buttons have not been built yet.
            if (_btnClose == null)
            {
                return;
            }
            _btnMax.Visible = _maxBox;
            _btnMin.Visible = _minBox;
            // The buttons are 20 high and centred vertically: a height of 26 gives top 3, and a
            // height of 10 gives -5, which is clamped to 0.
            int top = Math.Max(0, (panelTitle.Height - 20) / 2);
            // Starts 4 pixels in from the right. At width 400 with every button shown, close sits
            // at 372, maximise at 348, minimise at 324 and settings at 304; with MaxBox off,
            // minimise moves to 348.
            int x = panelTitle.Width - 4;
            Control[] order = { _btnClose, _btnMax, _btnMin, PictureBox_Set };
            // The settings mark always gets a slot whatever its Visible value, but since it is
            // placed last it never leaves a gap between the other buttons.
            bool[] shown = { true, _maxBox, _minBox, true };
            for (int i = 0; i < order.Length; i++)
            {
                if (shown[i])
                {
                    x -= order[i].Width;
                    order[i].Location = new Point(x, top);
                }
            }
        }

        private void Title_MouseDown(object sender, MouseEventArgs e)
        {
            // A second click of a double-click does not start a move, which leaves the panel's
            // DoubleClick free to maximise.
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                MoveForm();
            }
        }

        private void PictureBox_Set_Paint(object sender, PaintEventArgs e)
        {
            // A gear-like mark: a ring with a dot, in the title colour, when no image is set.
            if (PictureBox_Set.Image != null)
            {
                return;
            }
            // Draws a ring 11 pixels across at (4,4) with a 2-pixel pen, then a filled dot 4
            // pixels across at (8,8), which lies near the ring's centre inside the 20 by 20 box.
            using (Pen pen = new Pen(TitleForeColor, 2))
            {
                e.Graphics.DrawEllipse(pen, 4, 4, 11, 11);
            }
            using (Brush brush = new SolidBrush(TitleForeColor))
            {
                e.Graphics.FillEllipse(brush, 8, 8, 4, 4);
            }
        }
    }
}
