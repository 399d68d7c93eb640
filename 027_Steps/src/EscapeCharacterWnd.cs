using System.Drawing;
using System.Windows.Forms;

namespace Steps
{
    /// <summary>
    /// The escape-character window the adapter editor opens beside itself (one at a time). The
    /// escape list it shows is not in the repo, so the window holds only its frame.
    /// </summary>
    public class EscapeCharacterWnd : Form
    {
        public EscapeCharacterWnd()
        {
            Text = "Escape character";
            ClientSize = new Size(360, 300);
            StartPosition = FormStartPosition.Manual;
        }
    }
}
