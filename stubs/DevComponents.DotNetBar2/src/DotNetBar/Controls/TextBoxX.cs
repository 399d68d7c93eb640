// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>A text box with a border style; with PreventEnterBeep a single-line box swallows Enter.</summary>
    [ToolboxItem(true)]
    public class TextBoxX : TextBox
    {
        public ElementStyle Border { get; } = new ElementStyle();

        /// <summary>Whether Enter is swallowed (no beep in a single-line box).</summary>
        public bool PreventEnterBeep { get; set; }

        public ContentAlignment WatermarkImageAlignment { get; set; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (PreventEnterBeep && e.KeyChar == '\r' && !Multiline)
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }
    }
}
