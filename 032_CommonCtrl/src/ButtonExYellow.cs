using System.Drawing;

namespace CommonCtrl
{
    /// <summary>
    /// ButtonEx in yellow, for the one action of a view that stands out (start sorting, match).
    /// </summary>
    public class ButtonExYellow : ButtonEx
    {
        public ButtonExYellow()
        {
            BackColor = Color.FromArgb(248, 181, 0);
            FlatAppearance.BorderColor = Color.FromArgb(200, 140, 0);
            FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 200, 40);
            FlatAppearance.MouseDownBackColor = Color.FromArgb(220, 160, 0);
        }
    }
}
