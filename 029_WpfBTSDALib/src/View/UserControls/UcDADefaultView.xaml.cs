/*
 * Whenever the control's size changes, it gives the main grid one of three fixed sizes and then
 * divides the grid's height among three of its rows. The constructor builds the XAML content
 * before subscribing to the event, so the grid exists when the handler runs, and failures are
 * logged rather than thrown.
 */
using System;
using System.Windows;
using System.Windows.Controls;
namespace WpfBTSDALib.View.UserControls
{
    /// <summary>
    /// UcDADefaultView.xaml 的交互逻辑
    /// </summary>
    public partial class UcDADefaultView : UserControl
    {
        public UcDADefaultView()
        {
            InitializeComponent();
            this.SizeChanged += new System.Windows.SizeChangedEventHandler(UcDADefaultView_SizeChanged);
        }

        private void UcDADefaultView_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            try
            {
                // Either dimension below its threshold picks the smallest size, so 1920x700 still
                // gives 1068x603.
                if (this.ActualWidth < 1440 || this.ActualHeight < 750)
                {
                    mainGrid.Width = 1068;
                    mainGrid.Height = 603;
                }
                else if ((this.ActualWidth < 1920 && this.ActualWidth >= 1440) || (this.ActualHeight < 966 && this.ActualHeight >= 755))
                {
                    mainGrid.Width = 1408;
                    mainGrid.Height = 723;
                }
                else if (this.ActualWidth >= 1920 || this.ActualHeight>=955)
                {
                    mainGrid.Width = 1888;
                    mainGrid.Height = 923;
                }
                //重新调整各行高度
                double everyRowHeight = (mainGrid.Height - 128) / 5;
                // With height 603, each unit is (603-128)/5 = 95, so rows 0 and 4 get 206 and row
                // 2 gets 95.
                mainGrid.RowDefinitions[0].Height = new GridLength(2 * everyRowHeight + 16);//16表示已经占用的行间距
                mainGrid.RowDefinitions[2].Height = new GridLength(everyRowHeight);
                mainGrid.RowDefinitions[4].Height = new GridLength(2 * everyRowHeight + 16);
            }
            catch(Exception ee)
            {
                // Any failure, such as the grid having fewer than five rows, is logged here
                // instead of propagating out of the event.
                Common.LogFile.LogErr(string.Format("UcDADefaultView_SizeChanged:{0}", ee.ToString()));
            }
        }
    }
}
