/*
 * Code-behind for a popup window that shows channel information in a grid and persists its layout.
 * InitWinConfig reads the window size, the maximized flag, the step-detail flag, the
 * global-parameter fold flag and the fold column width through BTSAuto81. Closing writes the same
 * keys back through SaveWinConfig. The grid's mouse handlers turn a clicked cell into a row index
 * and a display column, then ask the view model for that cell's step-head property. Depending on
 * its type, the window opens a folder or a version dialog. A right-click on value text offers a
 * Copy menu; it passes the text to item_Click through the copyStr field.
 */
using Common;
using Common.Resource;
using Infrastructure.Utils;
using Steps.StepHead;
using WpfBTSDALib.Models;
using WpfBTSDALib.ViewModel;
using WpfCommon;
using WpfControl.Global;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace WpfBTSDALib.View
{
    /// <summary>
    /// Interaction logic for WinChannelInfo.xaml
    /// </summary>
    public partial class WinChannelInfo : WpfControl.Controls.WindowPopup
    {
        /// <summary>
        /// Text captured by the most recent right-click; item_Click copies whatever is stored here,
        /// so it is assigned before the menu opens.
        /// </summary>
        private string copyStr = string.Empty;
        public WinChannelInfo()
        {
            InitializeComponent();
            this.Loaded += WinChannelInfo_Loaded;
            this.Closing += WinChannelInfo_Closing;
        }

        private void WinChannelInfo_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void WinChannelInfo_Closing(object sender, CancelEventArgs e)
        {
            SaveWinConfig();
        }

        // 初始化窗口配置参数，放到此处是因为Window_Load中初始化数据会影响窗口宽高的读取
        public void InitWinConfig()
        {
            try
            {
                // The second string in each Read call is the value it falls back to, for example
                // "1049,630" for the size.
                System.Drawing.Size size = BTSAuto81.ReadSize("ChlInfoMainSize81", "1049,630");

                if (BTSAuto81.ReadInt("ChlInfoMainIsMax81", "0") == 1)
                {
                    // Width and Height are applied only in the Normal branch, so a maximized
                    // window keeps the size its markup gives it.
                    this.WindowState = System.Windows.WindowState.Maximized;
                }
                else
                {
                    this.WindowState = System.Windows.WindowState.Normal;
                    this.Width = size.Width;
                    this.Height = size.Height;
                }
                WinChannelInfoViewModel viewmodel = DataContext as WinChannelInfoViewModel;
                if (viewmodel != null)
                {
                    // Is9s decides which step-editor view model owns the detail flag; both share
                    // the key StepInfoIsShowDetail81, and SaveWinConfig branches the same way.
                    if(viewmodel.Is9s)
                    {
                        viewmodel.winStepEditer9sViewModel.IsShowDetail = BTSAuto81.ReadInt("StepInfoIsShowDetail81", "1") == 1;
                    }
                    else
                    {
                        viewmodel.winStepEditerViewModel.IsShowDetail = BTSAuto81.ReadInt("StepInfoIsShowDetail81", "1") == 1;
                    }
                    viewmodel.IsFoldGlobalParam = BTSAuto81.ReadInt("StepInfoFoldGlobalParam81", "1") == 1;
                }
                // GridLength(double) is a pixel width, so with the "1" fallback the fold column
                // starts 1 pixel wide.
                colDefFold.Width = new GridLength(BTSAuto81.ReadInt("StepInfoFoldWidth81", "1"));
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }

        }

        // 保存窗口大小
        public void SaveWinConfig()
        {
            try
            {
                // When maximized, only the flag is written and the stored size keeps the last
                // normal size.
                if (this.WindowState == System.Windows.WindowState.Maximized)
                {
                    BTSAuto81.Write("ChlInfoMainIsMax81", "1");
                }
                else
                {
                    // The casts truncate, so a width of 1049.6 is stored as 1049.
                    BTSAuto81.WriteSize("ChlInfoMainSize81", new System.Drawing.Size((int)this.Width, (int)this.Height));
                    BTSAuto81.Write("ChlInfoMainIsMax81", "0");

                }
                WinChannelInfoViewModel viewmodel = DataContext as WinChannelInfoViewModel;
                if (viewmodel != null)
                {
                    if (viewmodel.Is9s)
                    {
                        BTSAuto81.Write("StepInfoIsShowDetail81", (viewmodel.winStepEditer9sViewModel.IsShowDetail) ? "1" : "0");
                    }
                    else
                    {
                        BTSAuto81.Write("StepInfoIsShowDetail81", (viewmodel.winStepEditerViewModel.IsShowDetail) ? "1" : "0");
                    }
                    BTSAuto81.Write("StepInfoFoldGlobalParam81", (viewmodel.IsFoldGlobalParam) ? "1" : "0");
                }
                // Flooring keeps the value an integer for ReadInt; an ActualWidth of 200.7 is
                // saved as "200".
                BTSAuto81.Write("StepInfoFoldWidth81", ((int)Math.Floor(colDefFold.ActualWidth)).ToString());

            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }

        }
        private void GridChlInfos_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var viewmodel = (WinChannelInfoViewModel)DataContext;
            if (viewmodel == null) return;
            var grid = sender as DataGrid;
            // The click source can be any element inside a cell, so the code walks up the visual
            // tree to the cell and then to its row; a click outside a cell leaves both null and
            // does nothing.
            var current_cell = WpfControl.Utils.ElementTreeUtil.FindVisualParent<DataGridCell>(e.OriginalSource as DependencyObject);
            var curr_row = WpfControl.Utils.ElementTreeUtil.FindVisualParent<DataGridRow>(current_cell as DependencyObject);
            if (current_cell != null && curr_row != null)
            {
                // The row is the item's index, and col is the column's current display position,
                // so reordering columns changes the col a cell reports.
                int row = grid.ItemContainerGenerator.IndexFromContainer(curr_row);
                int col = current_cell.Column.DisplayIndex;
                var prop = viewmodel.GetStepHeadProprety(row, col); //获取 stephead exper

                if (prop == null)
                {
                    return;
                }
                // Only a PicPath property in display column 3 reacts, and only when the clicked
                // TextBlock holds an existing directory path, which is then handed to
                // Process.Start.
                if (col == 3)
                {
                    if (prop.ProType == PropretyType.PicPath)
                    {
                        if (e.OriginalSource is TextBlock)
                        {
                            TextBlock txt = e.OriginalSource as TextBlock;
                            if (txt != null)
                            {
                                string value = txt.Text;
                                if (!string.IsNullOrEmpty(value) && System.IO.Directory.Exists(value))
                                {
                                    System.Diagnostics.Process.Start(value);
                                }
                            }
                        }

                    }

                }

            }
        }
        /// <summary>
        /// As a preview event, this runs before the DataGrid handles the press, so a single click
        /// on a version cell opens the dialog.
        /// </summary>
        private void GridChlInfos_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            var viewmodel = (WinChannelInfoViewModel)DataContext;
            if (viewmodel == null) return;
            var grid = sender as DataGrid;
            var current_cell = WpfControl.Utils.ElementTreeUtil.FindVisualParent<DataGridCell>(e.OriginalSource as DependencyObject);
            var curr_row = WpfControl.Utils.ElementTreeUtil.FindVisualParent<DataGridRow>(current_cell as DependencyObject);
            if (current_cell != null && curr_row != null)
            {
                int row = grid.ItemContainerGenerator.IndexFromContainer(curr_row);
                int col = current_cell.Column.DisplayIndex;
                var prop = viewmodel.GetStepHeadProprety(row, col); //获取 stephead exper

                if (prop == null)
                {
                    return;
                }
                // Version cells in display column 5 open the dialog only in the non-9s layout.
                if (!viewmodel.Is9s && col == 5)
                {
                    if (prop.ProType == PropretyType.ZwjXwjVersion || prop.ProType == PropretyType.AuxXwjVersion || prop.ProType == PropretyType.MainXwjVersion)
                    {
                        OpenZwjXwjWin();


                    }

                }

            }
        }

        private void GridChlInfos_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {

            var viewmodel = (WinChannelInfoViewModel)DataContext;
            if (viewmodel == null) return;
            var grid = sender as DataGrid;
            System.Windows.Point pos = e.GetPosition(grid);
            // Hit-testing returns the innermost element under the pointer. Text comes from a Run
            // or a TextBlock; any other element leaves tips empty, and no menu appears.
            var ele = grid.InputHitTest(pos) as DependencyObject;
            string tips = string.Empty;
            if (ele is Run)
            {
                tips = (ele as Run).Text;
            }
            else if (ele is TextBlock)
            {
                tips = (ele as TextBlock).Text;
            }

            // The Name1 to Name3 texts of all rows are collected so that right-clicking one of
            // them shows no menu; only other text can be copied.
            List<string> ExRes = viewmodel.InfoListModels.Select(mod => mod.Name1).ToList();
            ExRes.AddRange(viewmodel.InfoListModels.Select(mod => mod.Name2).ToList());
            ExRes.AddRange(viewmodel.InfoListModels.Select(mod => mod.Name3).ToList());
            if (tips != "" && !ExRes.Contains(tips))
            {
                copyStr = tips;

                // A new menu is built on each qualifying right-click and opened at once, so each
                // menu item carries the Click handler once.
                ContextMenu contextMenu = new ContextMenu();
                MenuItem item = new MenuItem();
                item.Header = Resource.copy;
                item.Click += item_Click;
                contextMenu.Items.Add(item);
                contextMenu.IsOpen = true;
            }

        }
        void item_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Opening the clipboard can fail while another process holds it; the exception is
                // logged rather than propagated.
                System.Windows.Clipboard.SetDataObject(copyStr);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }


        private void UcStepEditerGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
        }

        private void moreBtn_Click(object sender, RoutedEventArgs e)
        {
            OpenZwjXwjWin();
        }

        /// <summary>
        /// Used by both the More button and the version-cell click: builds a separate view model
        /// from the current one and shows the version window modally.
        /// </summary>
        private void OpenZwjXwjWin()
        {
            var viewmodel = (WinChannelInfoViewModel)DataContext;
            if (viewmodel == null) return;

            var view = new WinZwjXwjInfo();
            var vm = new WinZwjXwjInfoViewModel();
            vm.StartType = viewmodel.StartType;
            vm.Dev = viewmodel.Dev;
            vm.XwjSnList = new ThreadSafeObservableCollection<XwjInfoModel>(viewmodel.XwjSnList.DeepCopy());
            foreach (var xwj in vm.XwjSnList)
            {
                // Removing the handler before adding it keeps an item from being subscribed twice.
                xwj.LoginGetEvent -= vm.Info_LoginGetEvent;
                xwj.LoginGetEvent += vm.Info_LoginGetEvent;
            }
            // StartGetReport runs before ZwjSn, Channel and the version fields are assigned; Init
            // runs last, after all of them are set.
            vm.StartGetReport();
            vm.ZwjSn = viewmodel.ZwjSn.DeepCopy();
            vm.Channel = viewmodel.Channel;
            vm.ZwjVer = viewmodel.ZwjVer;
            vm.MainXwjVer = viewmodel.MainXwjVer;
            vm.AuxXwjVer = viewmodel.AuxXwjVer;
            vm.DicAuxXwjVer = viewmodel.DicAuxXwjVer;
            vm.Init();
            view.DataContext = vm;
            // ShowDialog blocks until the window closes, so Dispose runs only after the user is
            // done with it.
            view.ShowDialog();
            vm.Dispose();
        }
    }
}
