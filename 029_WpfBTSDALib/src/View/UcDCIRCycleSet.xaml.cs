/*
 * Code-behind for a user control that only loads its XAML layout and holds no logic of its own.
 */
using System.Windows;
using System.Windows.Controls;
using WpfBTSDALib.ViewModel;

namespace WpfBTSDALib.View
{
    /// <summary>
    /// UcDCIRCycleSet.xaml 的交互逻辑
    /// </summary>
    public partial class UcDCIRCycleSet : UserControl
    {
        public UcDCIRCycleSet()
        {
            InitializeComponent();
        }
    }
}
