using System.Windows.Controls;

namespace WpfControl.Controls
{
    /// <summary>
    /// A mark set on a menu or button (the unread notices, a waiting update): it shows its
    /// content beside what it marks.
    /// </summary>
    public class Badge : ContentControl
    {
    }
}
