/*
 * Popup window for extra step information: on load it picks the title icon brush from StartType,
 * and the close button closes the window.
 */
using Common;
using WpfCommon;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using WpfControl.Global;

namespace WpfBTSDALib.View
{
    /// <summary>
    /// WinStepOtherInfoView.xaml 的交互逻辑
    /// </summary>
    public partial class WinStepOtherInfoView : WpfControl.Controls.WindowPopup
    {
        /// <summary>
        /// 编辑
        /// </summary>
        public WinStartType StartType
        {
            get;
            set;
        }

        public WinStepOtherInfoView()
        {
            InitializeComponent();
            this.Loaded += WinStepOtherInfoView_Loaded;
        }

        private void WinStepOtherInfoView_Loaded(object sender, RoutedEventArgs e)
        {
            if (StartType == WinStartType.Edit)
            {
                // Edit mode uses the NumberOneLvl2 brush, and every other start type uses
                // NumberOne.
                titleIcon.Foreground = ResourcesEnums.GetSolidColorBrush(ResourcesEnums.Type.NumberOneLvl2, System.Drawing.Color.White);
            }
            else
            {
                titleIcon.Foreground = ResourcesEnums.GetSolidColorBrush(ResourcesEnums.Type.NumberOne, System.Drawing.Color.White);
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
