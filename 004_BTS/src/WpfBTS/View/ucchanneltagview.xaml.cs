/*
 * Links a tree of channel tags to its UcChannelTagViewModel so that selection can be driven from
 * either side. When the template is applied, the view model's clear and set selection callbacks
 * are pointed at this view, so the view model can push a multi-selection onto the tree items.
 * Selection changes in the tree are reported back through OnSelectedTagChanged. A mouse press that
 * does not land on a ChannelTag clears the selection. Both selection paths set flags on each
 * TreeViewItem through TreeViewHelper and then call UpDateSelectItems once the flags are in their
 * final state.
 */
namespace WpfBTS.View
{
    using WpfBTS.ViewModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using WpfControl.Utils;
    using WpfControl.Helpers;

    /// <summary>
    /// UcChannelTagView.xaml 的交互逻辑
    /// </summary>
    public partial class UcChannelTagView : UserControl
    {
        public UcChannelTagView()
        {
            InitializeComponent();
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Only a view model that is already the DataContext when the template is applied gets
            // these handlers; one assigned later is never hooked up here.
            var vm = DataContext as UcChannelTagViewModel;

            if (vm != null)
            {
                vm.ClearMultiSelectionAction += ClearSelection;
                vm.SetSelectionAction += SetSelectItems;
            }

        }

        #region 鼠标事件

        private void TreeViewItem_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        private void TreeViewItem_MouseEnter(object sender, MouseEventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Walks up visual parents until one has exactly type T, so subclasses do not match, and
        /// returns null if the root is passed without a match.
        /// </summary>
        private static DependencyObject VisualUpwardSearch<T>(DependencyObject source)
        {
            while (source != null && source.GetType() != typeof(T))
                source = VisualTreeHelper.GetParent(source);

            return source;
        }

        private void UserControl_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // OriginalSource is the deepest element that was hit, and its DataContext is normally
            // inherited from the item template it sits in.
            var source = e.OriginalSource as FrameworkElement;

            if (source != null)
            {
                // A press on a tag keeps the selection so the tree can handle the click; empty
                // space, other content or a source that is not a FrameworkElement falls through
                // and clears it.
                if (source.DataContext is WpfCommon.Models.ChannelTag)
                {
                    return;
                }
            }

            ClearSelection();
        }

        private void tagTreeView_SelectedItemsChanged(object sender, RoutedEventArgs e)
        {
            var vm = DataContext as UcChannelTagViewModel;
            vm?.OnSelectedTagChanged();
        }

        private void ClearSelection()
        {
            // Only items that currently exist in the visual tree are found, so items that were
            // never generated are not touched.
            var allChilds = tagTreeView.FindVisualChildren<TreeViewItem>();

            foreach (var item in allChilds)
            {
                TreeViewHelper.SetIsSelected(item, false);
            }

            TreeViewHelper.UpDateSelectItems(tagTreeView);
        }

        private void SetSelectItems(System.Collections.Generic.List<WpfCommon.Models.ChannelTag> list)
        {
            var allChilds = tagTreeView.FindVisualChildren<TreeViewItem>();

            foreach (var item in allChilds)
            {
                // The Header of a generated item holds its data object, and Contains<object>
                // compares it with each tag using Equals.
                if (list.Contains<object>(item.Header))
                {
                    TreeViewHelper.SetIsSelected(item, true);
                }
                else
                {
                    // Items not in the list are deselected explicitly, so the selection ends up
                    // matching the list exactly; an empty list clears everything.
                    TreeViewHelper.SetIsSelected(item, false);
                }
            }

            TreeViewHelper.UpDateSelectItems(tagTreeView);
        }
    }
}
