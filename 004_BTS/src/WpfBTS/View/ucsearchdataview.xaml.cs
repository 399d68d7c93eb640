/*
 * Code-behind for the search data view, which only initializes its XAML.
 */
using System.Windows.Controls;

namespace WpfBTS.View
{
    /// <summary>
    /// UcSearchDataView.xaml 的交互逻辑
    /// </summary>
    public partial class UcSearchDataView : UserControl
    {
        public UcSearchDataView()
        {
            InitializeComponent();
        }
    }
}
