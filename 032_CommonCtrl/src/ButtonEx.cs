using System.Drawing;
using System.Windows.Forms;

namespace CommonCtrl
{
    /// <summary>
    /// Flat button of the forms: a one-pixel frame in the forms' border blue that darkens while
    /// the mouse is over it.
    /// </summary>
    public class ButtonEx : Button
    {
        public ButtonEx()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderColor = Color.FromArgb(113, 147, 180);
            FlatAppearance.MouseOverBackColor = Color.FromArgb(200, 220, 245);
            FlatAppearance.MouseDownBackColor = Color.FromArgb(170, 200, 235);
        }
    }
}
