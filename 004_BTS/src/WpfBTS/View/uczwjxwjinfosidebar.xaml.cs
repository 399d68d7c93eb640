/*
 * Code-behind for a sidebar whose copy buttons each run the matching copy command on
 * UcZwjXwjInfoSidebarViewModel with a null parameter and then show a success tip anchored at the
 * clicked button. If the DataContext is not that view model, a click does nothing. The tip follows
 * the Execute call without checking its outcome.
 */
namespace WpfBTS.View
{
    using WpfBTS.ViewModel;
    using System.Windows;
    using System.Windows.Controls;
    using WpfControl.Controls;
    using Common.Resource;
    /// <summary>
    /// UczwjxwjInfoSidebar.xaml 的交互逻辑
    /// </summary>
    public partial class UcZwjXwjInfoSidebar : UserControl
    {
        public UcZwjXwjInfoSidebar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns null when the DataContext is unset or of another type, and every click handler
        /// checks for this.
        /// </summary>
        private UcZwjXwjInfoSidebarViewModel GetVm()
        {
            return DataContext as UcZwjXwjInfoSidebarViewModel;
        }

        private void SetCopyedTip(UIElement element)
        {
            // With no element there is nothing to anchor the tip to, so it is skipped.
            if (element == null)
            {
                return;
            }

            MsgTip.ShowTip(Resource.copySuccess, WpfControl.Global.MessageTipType.Success, element);
        }

        private void btnCopyXwjSn_Click(object sender, RoutedEventArgs e)
        {
            var vm = GetVm();

            if (vm != null)
            {
                vm.XwjSnCopyCmd.Execute(null);

                // The button that raised the click is used as the tip's anchor; if sender is not a
                // UIElement, no tip appears.
                SetCopyedTip(sender as UIElement);
            }
        }

        private void btnCopyXwjGuid_Click(object sender, RoutedEventArgs e)
        {
            var vm = GetVm();

            if (vm != null)
            {
                vm.XwjGuidCopyCmd.Execute(null);

                SetCopyedTip(sender as UIElement);
            }
        }

        private void btnCopyXwjVer_Click(object sender, RoutedEventArgs e)
        {
            var vm = GetVm();

            if (vm != null)
            {
                vm.XwjVerCopyCmd.Execute(null);

                SetCopyedTip(sender as UIElement);
            }
        }

        private void btnCopyZwj_Click(object sender, RoutedEventArgs e)
        {
            var vm = GetVm();

            if (vm != null)
            {
                vm.ZwjCopyCmd.Execute(null);

                SetCopyedTip(sender as UIElement);
            }
        }
    }
}
