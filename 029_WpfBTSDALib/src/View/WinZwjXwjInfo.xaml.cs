/*
 * Code-behind for a popup whose WinZwjXwjInfoViewModel DataContext supplies XwjSnList to
 * DataGridXwj. On Loaded, it hooks the view model's LoginGetEvent, which calls
 * LoginViewModel.SetBlink with 6000. It also hooks the grid's inner ScrollViewer. Scroll changes
 * and grid resizes both recompute the window height from the list contents. A context menu copies
 * a TextBlock's text to the clipboard.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using WpfBTSDALib.ViewModel;
using Infrastructure.Utils;
using WpfBTSDALib.Models;
using WpfControl.Utils;

namespace WpfBTSDALib.View
{
    /// <summary>
    /// WinZwjXwjInfo.xaml 的交互逻辑
    /// </summary>
    public partial class WinZwjXwjInfo : WpfControl.Controls.WindowPopup
    {                
        public WinZwjXwjInfo()
        {
            InitializeComponent();
            Loaded += WinZwjXwjInfo_Loaded;

        }                      

        private void WinZwjXwjInfo_Loaded(object sender, RoutedEventArgs e)
        {
            WinZwjXwjInfoViewModel vm = DataContext as WinZwjXwjInfoViewModel;
            if (vm != null)
            {
                vm.LoginGetEvent += Vm_LoginGetEvent;
            }

            // Looked up on Loaded, when the grid's template has been applied. ScrollChanged also
            // fires when the extent changes, so added or expanded rows trigger a height refresh.
            ScrollViewer scroll = ElementTreeUtil.FindVisualChild<ScrollViewer>(DataGridXwj, "");

            scroll.ScrollChanged += Scroll_ScrollChanged;
        }

        private void Scroll_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            RefreshWinHeight();

        }

        private void Vm_LoginGetEvent(object sender, EventArgs e)
        {
            WinZwjXwjInfoViewModel vm = DataContext as WinZwjXwjInfoViewModel;
            if (vm != null)
            {
                vm.LoginViewModel.SetBlink(6000);
            }
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Walks from the clicked item to its ContextMenu and its PlacementTarget, and copies
            // only when that target is a TextBlock.
            if (e.OriginalSource is MenuItem item)
            {
                if (item.Parent is ContextMenu casde)
                {
                    if (casde.PlacementTarget is TextBlock textBlock)
                    {
                        Clipboard.SetText(textBlock.Text);
                    }
                }
            }
        }

        private void RefreshWinHeight()
        {          
            WinZwjXwjInfoViewModel vm = DataContext as WinZwjXwjInfoViewModel;

            // Only when OnlyShowMainXwj is set, the height is left unchanged.
            if (vm.OnlyShowMainXwj)
            {
                return;
            }

            ThreadSafeObservableCollection<XwjInfoModel> xwjSnList = vm .XwjSnList;

            // Counts 18 per line: one line, plus two per item, plus its record lines, up to six
            // when IsSubDataUnFold is set and otherwise one. Example: an unfolded item with 10
            // records and a folded one with 3 give 18 + (36 + 108) + (36 + 18) = 216.
            double viewHeight = 18;
            foreach (var item in xwjSnList)
            { 
                viewHeight += 18;
                viewHeight += 18;
                int rowIndex = 0;
                foreach (var tagItem in item.CaliRecordList)
                {
                    if (item.IsSubDataUnFold)
                    {
                       
                        if (rowIndex < 6)
                        {
                            rowIndex += 1;
                            viewHeight += 18;
                            continue;
                        }
                        break;
                      
                    }
                    if (rowIndex < 1)
                    {
                        rowIndex += 1;
                        viewHeight += 18;
                    }
                    else
                    {
                        break;
                    }
                }
            }

            double otherHeight = mainGrid.RowDefinitions[0].ActualHeight + mainGrid.RowDefinitions[1].ActualHeight + mainGrid.RowDefinitions[2].ActualHeight;

            // Adds the first three mainGrid row heights, twice the top padding of mainBorder, and
            // fixed constants to the list height.
            this.Height = viewHeight + otherHeight + mainBorder.Padding.Top * 2 + 41+24;

        
        }

        private void DataGridXwj_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            RefreshWinHeight();
        }
    }
}
