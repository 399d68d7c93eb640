// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>A text box with a border style and a watermark text shown while it is empty.</summary>
    [ToolboxItem(true)]
    public class TextBoxX : TextBox
    {
        private string _watermarkText = "";

        public ElementStyle Border { get; } = new ElementStyle();

        public string WatermarkText
        {
            get { return _watermarkText; }
            set { _watermarkText = value ?? ""; Invalidate(); }
        }

        public Color WatermarkColor { get; set; } = SystemColors.GrayText;

        /// <summary>Whether Enter is swallowed (no beep in a single-line box).</summary>
        public bool PreventEnterBeep { get; set; }

        public ContentAlignment WatermarkImageAlignment { get; set; }

        public bool FocusHighlightEnabled { get; set; }

        public Color FocusHighlightColor { get; set; }

        private const int WmPaint = 0x000F;

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (PreventEnterBeep && e.KeyChar == '\r' && !Multiline)
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WmPaint && TextLength == 0 && !Focused && _watermarkText.Length > 0)
            {
                using (Graphics g = CreateGraphics())
                {
                    TextRenderer.DrawText(g, _watermarkText, Font, ClientRectangle, WatermarkColor, TextFormatFlags.Left | TextFormatFlags.Top);
                }
            }
        }
    }
}
