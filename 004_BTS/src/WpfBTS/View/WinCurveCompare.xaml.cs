/*
 * Hosts a curve-comparison user control in a window, feeding it the channel list passed at
 * construction. It restores and saves the window size and maximized state through BTSAuto81 keys.
 * The constructor applies the saved size at once, but the control is only added, bound to the view
 * model and initialised in the Loaded handler. Closing saves the geometry and unregisters the
 * control's global events. The title-bar buttons and drag handlers provide minimize, maximize
 * toggle, close and dragging, including pulling a maximized window down into normal state; the
 * mouse-down, mouse-move and mouse-up handlers share isMousePress and mouseDownPoint for that.
 */
using System.ComponentModel;
using System;
using System.Collections.Generic;
using System.Windows;
using WpfBTSDALib.ViewModel;
using System.Windows.Input;
using WpfBTSDALib.View.UserControls;
using Common;
using WpfCommon;

namespace WpfBTS.View
{
    /// <summary>
    /// WinCurveCompare.xaml 的交互逻辑
    /// </summary>
    public partial class WinCurveCompare : WpfControl.Controls.WindowBase, INotifyPropertyChanged
    {
        /// <summary>
        /// Bindable view model; the setter raises PropertyChanged only when the new value differs
        /// by Object.Equals, so reassigning the same instance notifies nothing.
        /// </summary>
        public UcDACurveCompareViewModel viewModel
        { 
            get 
            {
                return this.m_viewModel;
            }
            set
            {
                if (Object.Equals(this.m_viewModel, value))
                    return;
                this.m_viewModel = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("viewModel"));
            }
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Created eagerly with StartType Win, so viewModel is non-null by the time Loaded hands it
        /// to the control.
        /// </summary>
        private UcDACurveCompareViewModel m_viewModel = new UcDACurveCompareViewModel() { StartType = WinStartType.Win };

        private UcDACurveCompare ucCurveCompare;

        /// <summary>
        /// Position, relative to the window, where a press started while maximized;
        /// Border_MouseMove compares against it to decide when a pull-down begins.
        /// </summary>
        private System.Windows.Point mouseDownPoint = new System.Windows.Point(0, 0);

        private List<Channel> listchannel;
        //鼠标按下标识
        private bool isMousePress = false;
        
        /// <summary>
        /// channels may be null, since Loaded substitutes an empty list; the saved size is applied
        /// here, before the window is shown.
        /// </summary>
        public WinCurveCompare(List<Channel> channels)
        {
            this.InitializeComponent();
            this.ucCurveCompare = new UcDACurveCompare();
            this.listchannel = channels;
            this.InitWinConfig();
            this.Loaded += WinCurveCompare_Loaded;
            this.MouseUp += WinCurveCompare_MouseUp;  //鼠标松开
            this.Closing += WinCurveCompare_Closing;

        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }
       
        #region Event
        void WinCurveCompare_Loaded(object sender, RoutedEventArgs e)
        {
            // The control is added and bound only once the window has loaded; ListChl is assigned
            // before Init so that Init sees the channels.
            this.mainGrid.Children.Add(this.ucCurveCompare);
            this.ucCurveCompare.DataContext = this.viewModel;
            this.ucCurveCompare.ApplyVM();
            if (this.listchannel == null)
                this.listchannel = new List<Channel>();
            this.viewModel.ListChl = this.listchannel;

            this.viewModel.Init();
        }

        void WinCurveCompare_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.SaveWinConfig();
            // Unregistered so the closed control stops receiving global events.
            this.ucCurveCompare.UnregisterGlobalEvents();
        }
        #endregion
        public void InitWinConfig()
        {
            try
            {
                // The second argument is the fallback used when no size is stored.
                System.Drawing.Size sizeMax = BTSAuto81.ReadSize("CurveCompareSize81", "1200,656");   //如果没有默认 1200,656

                int isMax = BTSAuto81.ReadInt("CurveCompareIsMax81", "0");
                // Any stored value other than 1 counts as normal state and applies the saved size.
                if (isMax == 1)
                {
                    this.WindowState = WindowState.Maximized;
                }
                else
                {
                    this.WindowState = WindowState.Normal;
                    this.Width = sizeMax.Width;
                    this.Height = sizeMax.Height;
                }
            }
            catch (Exception ex)
            {

                // Read failures are only logged; the window then keeps its XAML size and state.
                LogFile.LogErr(ex.ToString());
            }
        }
        public void SaveWinConfig()
        {
            try
            {
                // When maximized only the flag is written, so the last stored normal size survives
                // for the next restore.
                if (this.WindowState == WindowState.Maximized)
                    BTSAuto81.Write("CurveCompareIsMax81", "1");
                else
                {
                    // Width and Height are truncated to int when stored.
                    BTSAuto81.WriteSize("CurveCompareSize81", new System.Drawing.Size((int)this.Width, (int)this.Height));
                    BTSAuto81.Write("CurveCompareIsMax81", "0");
                }
            }
            catch (Exception ex)
            {

                LogFile.LogErr(ex.ToString());
            }
        }

        #region 标题栏操作
        private void MinButton_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Minimized;
        }

        private void MaxButton_Click(object sender, RoutedEventArgs e)
        {
            if (this.WindowState == WindowState.Normal)
            {
                this.WindowState = WindowState.Maximized;
            }
            else
            {
                this.WindowState = WindowState.Normal;
            }
        }

        private void ExitButton_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        #endregion

        #region 窗体的拖动

        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A double-click toggles between maximized and normal instead of starting a drag.
            if (e.ClickCount > 1)
            {
                this.WindowState = this.WindowState == WindowState.Normal ? WindowState.Maximized : WindowState.Normal;
                return;
            }

            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // A maximized window only records the press here; the actual restore and drag
                // happen in Border_MouseMove.
                if (this.WindowState == WindowState.Maximized)  //如果是Maximized需要打包到下一个循环，原理是因为窗口状态为Maximized下，窗口高上固定大小，直接拖动窗口，窗口来回抖动
                {
                    isMousePress = true;
                    mouseDownPoint = e.GetPosition(this);
                    return;
                }
                this.DragMove();
            }
        }

        private void Border_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (isMousePress)
            {
                if (this.WindowState != WindowState.Maximized)
                {
                    return;
                }
                if (e.LeftButton != MouseButtonState.Pressed)
                {
                    isMousePress = false;
                    return;
                }
                var p = e.GetPosition(this);
                // The pull-down starts only after the cursor has moved at least 5 pixels
                // vertically from mouseDownPoint, so a plain click on the maximized title area
                // does not restore the window.
                if (Math.Abs(p.Y - mouseDownPoint.Y) >= 5)
                {

                    //第二个解决方法切换状态放在下一个循环中实现

                    double x = e.GetPosition(this).X;
                    //最大屏幕的分辨率，最大化的宽度不会大于屏幕的宽度
                    int screenWidth = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;


                    this.WindowState = WindowState.Normal;

                    double thisWidth = this.Width;
                    // Keeps the cursor at the same fraction across the restored window as it was
                    // across the screen: with x = 960, screenWidth = 1920 and Width = 1200, Left =
                    // 960 - 600 = 360, so the cursor sits 600 pixels in, the middle of the window.
                    this.Left = x - (thisWidth * x / screenWidth);
                    this.Top = 0;

                    this.WindowStartupLocation = WindowStartupLocation.Manual;
                    this.DragMove();
                    isMousePress = false;
                }
            }
        }

        #endregion

        private void WinCurveCompare_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // Releasing the button before the 5-pixel threshold cancels a pending pull-down.
            isMousePress = false;
        }
    }
}
