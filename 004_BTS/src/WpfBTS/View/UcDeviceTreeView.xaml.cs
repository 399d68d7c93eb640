/*
 * Code-behind for a device tree view. Right-clicking selects the tree item under the pointer, and
 * hovering an item asks its DeviceTreeNode to refresh its tip. The repair icon is chosen to match
 * the current skin, once at construction outside design mode and again on each SkinChangedEvent.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Common;
using WpfCommon.Models;
using WpfCommon;

namespace WpfBTS.View
{
    /// <summary>
    /// UcDeviceTreeView.xaml 的交互逻辑
    /// </summary>
    public partial class UcDeviceTreeView
    {
        public UcDeviceTreeView()
        {
            InitializeComponent();
            // The icon is skipped in the designer, but the skin-change subscription below is still
            // made.
            if (!RuntimeData.InDesignMode)
            {
                SetRepairIcon();
            }
            RuntimeData.SkinChangedEvent += () =>
            {
                SetRepairIcon();
            };
        }

        private void TreeViewItem_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // OriginalSource can be an element inside the item, so the visual tree is walked up to
            // the enclosing TreeViewItem. Marking the event handled stops further handling of the
            // right-click.
            var item = VisualUpwardSearch<TreeViewItem>(e.OriginalSource as DependencyObject) as TreeViewItem;
            if (item != null)
            {
                item.IsSelected = true;
                e.Handled = true;
            }
        }

        /// <summary>
        /// 向上遍历
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <returns></returns>
        private static DependencyObject VisualUpwardSearch<T>(DependencyObject source)
        {
            // Only the exact type matches, not subclasses. It returns null when no ancestor of
            // type T exists.
            while (source != null && source.GetType() != typeof(T))
                source = VisualTreeHelper.GetParent(source);
            return source;
        }

        private void TreeViewItem_MouseEnter(object sender, MouseEventArgs e)
        {
            (((sender as TreeViewItem).DataContext) as DeviceTreeNode).RefreshTip();
        }


        private void SetRepairIcon()
        {
            // The White skin gets the black icon, and every other skin gets the white-and-grey
            // one.
            if (RuntimeData.SysConfig.AppSkinType == AppSkinType.White)
            {
                repairImg.Source = new BitmapImage(new System.Uri("pack://application:,,,/Resources/Image/Icon/icon_baoxiu_black@3x.png", System.UriKind.RelativeOrAbsolute));
            }
            else
            {
                repairImg.Source = new BitmapImage(new System.Uri("pack://application:,,,/Resources/Image/Icon/icon_baoxiu_white&grey@3x.png", System.UriKind.RelativeOrAbsolute));
            }
        }
    }
}
