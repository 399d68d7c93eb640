/*
 * Shows notification entries in a grid and marks them read when the window loads. The entries come
 * either from a MainViewModel set as DataContext, where the unread count is also recomputed, or
 * from a list passed to the constructor, which is then bound directly to the grid. The
 * context-menu handlers delete the selected entries, clear all entries, or mark all entries read,
 * and they act only on the view model's list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using WpfBTS.Models;
using WpfBTS.ViewModel;
using WpfCommon;

namespace WpfBTS.View
{
    /// <summary>
    /// WinNotiveView.xaml 的交互逻辑
    /// </summary>
    public partial class WinNotiveView : WpfControl.Controls.WindowPopup
    {
        public WinNotiveView()
        {
            InitializeComponent();

            RuntimeData.SetLocationToMainWinRightBottom(this);
        }
        public WinNotiveView(Infrastructure.Utils.ThreadSafeObservableCollection<NotiveListModel> listSrc)
        {
            InitializeComponent();

            // This constructor does not place the window at the lower right; the list is held
            // until Loaded binds it.
            _listItemsSource = listSrc;
        }


        Infrastructure.Utils.ThreadSafeObservableCollection<WpfBTS.Models.NotiveListModel> _listItemsSource;

        private void WindowPopup_Loaded(object sender, RoutedEventArgs e)
        {
            if (DataContext != null)
            {
                var dc = DataContext as MainViewModel;
                foreach (var item in dc.NotiveList)
                {
                    item.IsRead = true;
                }
                // The count is taken after the loop, so it comes to zero unless entries change in
                // the meantime.
                dc.NotiveCount = dc.NotiveList.Where(n => !n.IsRead).Count();
            }
            else
            {
                if (_listItemsSource != null)
                {
                    foreach (var item in _listItemsSource)
                    {
                        item.IsRead = true;
                    }
                    // The grid is bound only in this branch; with a DataContext present, the XAML
                    // bindings supply the rows.
                    InfoDataGrid.ItemsSource = _listItemsSource;
                }
            }
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            if (DataContext == null)
            {
                return;
            }
            if (this.InfoDataGrid.SelectedItems.Count == 0)
            {
                return;
            }
            var dc = DataContext as MainViewModel;
            // The loop walks the selection from last to first, because removing an entry from the
            // bound list can also drop it from SelectedItems and shift the later indexes; with
            // three selected rows it reads indexes 2, 1, then 0.
            for (int i = this.InfoDataGrid.SelectedItems.Count - 1; i >= 0; i--)
            {
                var model = (NotiveListModel)InfoDataGrid.SelectedItems[i];
                dc.NotiveList.Remove(model);//用于清除选项
            }
        }

        private void MenuItem_Click_1(object sender, RoutedEventArgs e)
        {
            if (DataContext == null)
            {
                return;
            }
            var dc = DataContext as MainViewModel;
            // Clearing the list removes every entry, whether or not it is selected or read.
            dc.NotiveList.Clear();
        }

        private void MenuItem_Click_2(object sender, RoutedEventArgs e)
        {
            if (DataContext == null)
            {
                return;
            }
            var dc = DataContext as MainViewModel;
            // Uses PLINQ to set IsRead on every entry across worker threads.
            dc.NotiveList.AsParallel().ForAll(m =>
                {
                    m.IsRead = true;
                });
        }
    }
}
