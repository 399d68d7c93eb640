using System.Windows;

namespace WpfControl.Controls
{
    /// <summary>
    /// Base of the program's own top-level windows (GITT, DCIR ...): a plain WPF window that its
    /// XAML fills.
    /// </summary>
    public class WindowBase : Window
    {
    }
}
