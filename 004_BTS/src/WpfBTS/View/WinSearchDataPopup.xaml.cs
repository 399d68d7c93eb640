/*
 * Code-behind for a popup window whose constructor only builds its XAML-defined content.
 */
using System.Windows;
using WpfBTS.ViewModel;
using WpfControl.Controls;

namespace WpfBTS.View
{
    public partial class WinSearchDataPopup : WindowPopup
    {
        public WinSearchDataPopup()
        {
            InitializeComponent();
        }
    }
}
