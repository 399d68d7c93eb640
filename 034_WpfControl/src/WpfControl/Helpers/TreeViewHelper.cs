using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace WpfControl.Helpers
{
    /// <summary>
    /// Several items of a TreeView chosen at once: each item container carries IsSelected, the
    /// tree keeps the chosen items' data (SelectedItems) and raises SelectedItemsChanged when
    /// UpDateSelectItems gathers them anew.
    /// </summary>
    public static class TreeViewHelper
    {
        public static readonly DependencyProperty IsSelectedProperty =
            DependencyProperty.RegisterAttached("IsSelected", typeof(bool), typeof(TreeViewHelper), new PropertyMetadata(false));

        public static bool GetIsSelected(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsSelectedProperty);
        }

        public static void SetIsSelected(DependencyObject obj, bool value)
        {
            obj.SetValue(IsSelectedProperty, value);
        }

        public static readonly DependencyProperty SelectedItemsProperty =
            DependencyProperty.RegisterAttached("SelectedItems", typeof(List<object>), typeof(TreeViewHelper), new PropertyMetadata(null));

        public static List<object> GetSelectedItems(DependencyObject obj)
        {
            return (List<object>)obj.GetValue(SelectedItemsProperty);
        }

        public static readonly RoutedEvent SelectedItemsChangedEvent =
            EventManager.RegisterRoutedEvent("SelectedItemsChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(TreeViewHelper));

        public static void AddSelectedItemsChangedHandler(DependencyObject d, RoutedEventHandler handler)
        {
            (d as UIElement)?.AddHandler(SelectedItemsChangedEvent, handler);
        }

        public static void RemoveSelectedItemsChangedHandler(DependencyObject d, RoutedEventHandler handler)
        {
            (d as UIElement)?.RemoveHandler(SelectedItemsChangedEvent, handler);
        }

        /// <summary>
        /// Gathers the data of the tree's chosen item containers into its SelectedItems and raises
        /// SelectedItemsChanged on the tree.
        /// </summary>
        public static void UpDateSelectItems(TreeView tree)
        {
            List<object> list = new List<object>();
            foreach (TreeViewItem item in WpfControl.Utils.ElementTreeUtil.FindVisualChildren<TreeViewItem>(tree))
            {
                if (GetIsSelected(item))
                {
                    list.Add(item.DataContext);
                }
            }
            tree.SetValue(SelectedItemsProperty, list);
            tree.RaiseEvent(new RoutedEventArgs(SelectedItemsChangedEvent, tree));
        }
    }
}
