/*
 * Backs a pop-up window that lists backup tasks: on construction it restores the window's
 * maximized flag or its size from stored settings, then places it at the main window's lower
 * right, and it writes that state back while closing. Grid selection is copied into each task's
 * IsSelected flag on the view model. Errors in these handlers are logged rather than thrown.
 */
using Common;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using WpfBTS.Models;
using WpfBTS.Utils;
using WpfBTS.ViewModel;
using WpfCommon;

namespace WpfBTS.View
{
    /// <summary>
    /// WinDataBackupView.xaml 的交互逻辑
    /// </summary>
    public partial class WinDataBackupView : WpfControl.Controls.WindowPopup
    {
        public WinDataBackupView()
        {
            InitializeComponent();
            // Size is restored before placement, so the window already has its stored width and
            // height when it is positioned.
            InitWinConfig();
            //不使用WindowState属性(不读取之前保存的位置信息)，用自定义的信息来控制界面位置
            RuntimeData.SetLocationToMainWinRightBottom(this);

            // Closing fires before the window is gone, so Width, Height and WindowState can still
            // be read when SaveWinConfig runs on each close.
            this.Closing += WinDataBackupView_Closing;
        }

        private void WinDataBackupView_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SaveWinConfig();
        }

        /// <summary>
        /// 同步选择状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // If either cast fails, the handler ends quietly without touching any flag.
                var dg = sender as DataGrid;
                if (dg == null)
                {
                    return;
                }
                var dc = DataContext as WinDataBackUpViewModel;
                if (dc == null)
                {
                    return;
                }

                // All flags are cleared first and then only selected rows are set, so the flags
                // match the grid exactly; with rows A, B and C and rows A and C selected, A and C
                // end true and B ends false.
                foreach (var item in dc.ListTask)
                {
                    item.IsSelected = false;
                }

                foreach (var item in dg.SelectedItems)
                {
                    if (item != null && item is BackUpParamModel)
                    {                       
                        (item as BackUpParamModel).IsSelected = true;
                    }
                }                
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so it does not escape into the grid's
                // event.
                LogFile.LogErr(ex.ToString());
            }
        }

        #region 界面保存读取
        public void InitWinConfig()
        {
            //读取界面配置
            try
            {
                // The second argument is the fallback given to the reader, here 1200 wide by 493
                // high.
                var winSize = BTSAuto81.ReadSize("DataBackUpSize81", "1200,493");
                if (BTSAuto81.ReadInt("DataBackUpIsMax81", "0") == 1)
                {
                    // A stored value of 1 maximizes the window and the stored size is not applied.
                    this.WindowState = System.Windows.WindowState.Maximized;
                }
                else
                {
                    this.WindowState = System.Windows.WindowState.Normal;
                    this.Width = winSize.Width;
                    this.Height = winSize.Height;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        public void SaveWinConfig()
        {
            //存储界面配置
            try
            {
                // When the window is maximized only the flag is written, so the previously stored
                // normal size is left unchanged.
                if (this.WindowState == WindowState.Maximized)
                {
                    BTSAuto81.Write("DataBackUpIsMax81", "1");
                }
                else
                {
                    // Width and Height are doubles cast to int, which truncates them; for example,
                    // 1200.6 becomes 1200.
                    BTSAuto81.WriteSize("DataBackUpSize81", new System.Drawing
                        .Size((int)this.Width, (int)this.Height));
                    BTSAuto81.Write("DataBackUpIsMax81", "0");
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion
    }
}
