using System.Windows.Forms;

namespace CommonCtrl
{
    /// <summary>
    /// Up-down box of the forms; the callers use NumericUpDown's own Value, Minimum, Maximum and Text.
    /// </summary>
    public class numericUpDownEx : NumericUpDown
    {
    }
}
