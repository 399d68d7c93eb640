/*
 * Shows log download progress through a view model that is bound as the data context and given the
 * server address. When the view model raises its finish event, the window closes itself if
 * closeWhenFinish was set. Closing while the download manager still runs asks the user to confirm
 * first.
 */
using Common;
using Common.Resource;
using WpfBTS.ViewModel;
using WpfControl.Controls;
using WpfControl.Utils;
using System;
using System.Windows;
using System.Windows.Controls;

namespace WpfBTS.View
{
    /// <summary>
    /// WinDownloadLog.xaml 的交互逻辑
    /// </summary>
    public partial class WinDownloadLog : WindowPopup
    {
        private bool _closeWhenFinsh;

        private WinDownloadLogViewModel _vm;

        public WinDownloadLog(string svrIP = "127.0.0.1", bool closeWhenFinish = true)
        {
            InitializeComponent();
            _closeWhenFinsh = closeWhenFinish;
            _vm = new WinDownloadLogViewModel();
            _vm.ServerIp = svrIP;
            _vm.OnFinshEvent += OnDownloadFinish;            
            this.DataContext = _vm;

            this.Closing += WinDownloadLog_Closing;
        }

        /// <summary>
        /// True only while the Closing handler runs, so a finish arriving while the confirmation
        /// box is open does not call Close a second time.
        /// </summary>
        private bool _bClosing = false;
        
        private void WinDownloadLog_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                _bClosing = true;
                if (_vm.DowloadLogManager.IsRunning) // 还在运行时用户关闭窗口
                {                    
                    if (MessageBoxEx.ShowQuestion(Resource.makeSureExit, Resource.ask, this) != MessageBoxResult.Yes)
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                return;
            }
            finally
            {
                _bClosing = false;
            }
        }

        private void OnDownloadFinish()
        {
            try
            {               
                if (_closeWhenFinsh)
                {
                    // Dispatcher.Invoke puts the close on the window's UI thread, whichever thread
                    // raised the finish event.
                    this.Dispatcher.Invoke(() => {
                        if (!this.IsClosed && !_bClosing)
                        {
                            Close();
                        }
                    });
                }                                

            }                
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return;
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Going through Close means the Closing handler still asks for confirmation while a
            // download runs.
            Close();
        }
    }
}
