using System.Windows.Controls;

namespace WpfControl.Controls
{
    /// <summary>
    /// A control whose content drops down under its header when it is clicked and folds away on
    /// the next click (the list of opened files, the QR codes of the side bar).
    /// </summary>
    public class DropDown : Expander
    {
    }
}
