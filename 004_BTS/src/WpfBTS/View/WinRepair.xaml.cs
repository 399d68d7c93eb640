/*
 * Lets the user choose up to maxSelectCount units from a list and shows a QR code that encodes the
 * chosen units' IDs and GUIDs. The constructor pre-checks the first maxSelectCount items and
 * disables the rest. The checkbox handlers keep the number of checked items within the limit by
 * enabling or disabling items. They also rebuild the QR image after each change. The repair icon
 * is chosen by the app skin and reloaded whenever the skin changes.
 */
using BTS.Models;
using Common.Resource;
using Infrastructure.Core;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using WpfBTS.Models;
using WpfCommon;
using WpfCommon.Helpers;
using WpfCommon.Models.Step;
using WpfControl.Utils;

namespace WpfBTS.View
{
    public partial class WinRepair : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private ObservableCollection<XwjRepairModel> _xwjList;
        public ObservableCollection<XwjRepairModel> xwjList
        {
            get { return _xwjList; }
            set
            {
                if (Equals(this.xwjList, value))
                    return;
                this._xwjList = value;
                OnPropertyChanged(nameof(xwjList));
            }
        }

        private ImageSource _repairQR;
        public ImageSource RepairQR
        {
            get { return _repairQR; }
            set
            {
                if (Equals(this._repairQR, value))
                    return;
                this._repairQR = value;
                OnPropertyChanged(nameof(RepairQR));
            }
        }

        /// <summary>
        /// Upper limit on how many units can be checked at once. It is also used in the warning
        /// text.
        /// </summary>
        private int maxSelectCount = 32;

        public WinRepair(List<XwjRepairModel> list)
        {
            InitializeComponent();
            xwjList = new ObservableCollection<XwjRepairModel>(list);
            var num = 0;
            // Checks items by position. With 40 units, items 1 to 32 start checked and items 33 to
            // 40 start disabled.
            foreach (var item in xwjList)
            {
                if (num < maxSelectCount)
                {
                    item.IsChecked = true;
                }
                else
                {
                    item.IsEnable = false;
                }
                num += 1;
            }
            DataContext = this;
            SetRepairIcon();
            // Reloads the icon whenever the skin changes, so it stays readable against the new
            // background.
            RuntimeData.SkinChangedEvent += () => { SetRepairIcon(); };
            RefreshRepairQR();
        }

        public ICommand AppCmd
        {
            get
            {
                // Builds a new command on each read. Running it opens a fixed web address through
                // the shell.
                return new RelayCommand(new Action(() =>
                {
                    Process.Start("https://www.vendor-portal.example/Smart-APP");
                }));
            }
        }

        private void SetRepairIcon()
        {
            if (RuntimeData.SysConfig.AppSkinType == Common.AppSkinType.White)
            {
                repairImg.Source = new BitmapImage(new Uri("pack://application:,,,/Resources/Image/Icon/icon_baoxiu_black@3x.png"));
            }
            else
            {
                repairImg.Source = new BitmapImage(new Uri("pack://application:,,,/Resources/Image/Icon/icon_baoxiu_white&grey@3x.png"));
            }
        }

        public void RefreshRepairQR()
        {
            // Runs synchronously on the UI thread, because the checked flags and the bound image
            // belong to UI-bound objects.
            Application.Current.Dispatcher.Invoke(() =>
            {
                StringBuilder strBuilder = new StringBuilder();
                // The payload is a fixed header line followed by one "XwjID:GUID" line for each
                // checked item.
                strBuilder.AppendLine("生成设备维修链接二维码");
                foreach (var item in xwjList)
                {
                    if (item.IsChecked)
                    {
                        strBuilder.AppendLine($"{item.XwjID}:{item.GUID}");
                    }
                }
                string repairString = strBuilder.ToString();
                RepairQR = QRCodeHelper.GetQRCodeImg(repairString);
            });
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            int checkCount = xwjList.Count(item => item.IsChecked);
            // At exactly the limit, only checked boxes stay enabled, so no further box can be
            // ticked.
            if (checkCount == maxSelectCount)
            {
                foreach (var item in xwjList)
                {
                    item.IsEnable = item.IsChecked;
                }
            }
            // Reverts the box that went over the limit and warns. It returns before refreshing the
            // QR code.
            if (checkCount > maxSelectCount)
            {
                (sender as CheckBox).IsChecked = false;
                MessageBoxEx.ShowWarning(String.Format("一次最多只能报修{0}台下位机！", maxSelectCount), Resource.warning, this);
                return;
            }
            RefreshRepairQR();
        }

        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            RefreshRepairQR();
            // Once the count falls below the limit, every box is enabled again.
            if (xwjList.Count(item => item.IsChecked) < maxSelectCount)
            {
                foreach (var item in xwjList)
                {
                    item.IsEnable = true;
                }
            }
        }
    }
}
