using System.Drawing;
using System.Windows.Forms;

namespace CommonCtrl
{
    /// <summary>
    /// Label and LimitTextBox side by side, as one editor (a grid cell editor that names what it
    /// asks for, such as the start step or the cycle count).
    /// </summary>
    public class laltxt : UserControl
    {
        private readonly Label _lblTip;

        /// <summary>
        /// The text box; callers set its input type and range.
        /// </summary>
        public LimitTextBox txtInfo;

        public laltxt()
        {
            _lblTip = new Label();
            _lblTip.AutoSize = true;
            _lblTip.Dock = DockStyle.Left;
            _lblTip.TextAlign = ContentAlignment.MiddleLeft;
            txtInfo = new LimitTextBox();
            txtInfo.Dock = DockStyle.Fill;
            Controls.Add(txtInfo);
            Controls.Add(_lblTip);
        }

        /// <summary>
        /// The label's text.
        /// </summary>
        public string strLblTip
        {
            get { return _lblTip.Text; }
            set { _lblTip.Text = value; }
        }

        /// <summary>
        /// The text box's text.
        /// </summary>
        public string strTxtInfo
        {
            get { return txtInfo.Text; }
            set { txtInfo.Text = value; }
        }
    }
}
