using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CommonCtrl
{
    /// <summary>
    /// See-through form (an overlay such as a start-up progress window): TranspColor is the colour
    /// that is cut out, Transparency the opacity of the rest, 0 (invisible) to 255 (solid).
    /// </summary>
    public class TransPenet : Form
    {
        private int _transparency = 255;

        [Category("自定义")]
        public Color TranspColor
        {
            get { return TransparencyKey; }
            set { TransparencyKey = value; }
        }

        [Category("自定义")]
        [DefaultValue(255)]
        public int Transparency
        {
            get { return _transparency; }
            set
            {
                _transparency = value < 0 ? 0 : value > 255 ? 255 : value;
                Opacity = _transparency / 255.0;
            }
        }
    }
}
