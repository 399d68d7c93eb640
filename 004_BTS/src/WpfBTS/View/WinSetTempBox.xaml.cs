/*
 * Dialog that asks for a temp box ID and a floor ID and returns them through DialogResult and the
 * two properties. The setters clamp typed numbers into range and clear text that is not a number.
 * The confirm button refuses to close while either value is empty.
 */
using Common;
using Common.Resource;
using Network;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using WpfBTS.Models;
using WpfCommon;
using WpfCommon.Models.Step;
using WpfCommon.Models.Step9;
using WpfControl.Utils;
using WpfStep.ViewModel;

namespace WpfBTS.View
{
    public partial class WinSetTempBox : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Clamps the value to 1 to 9: "12" becomes "9" and "0" becomes "1". An in-range value is
        /// stored as typed, so "05" stays "05". Non-numeric text becomes "". The notification
        /// always fires, so the bound box shows the adjusted text.
        /// </summary>
        public string TempBoxID
        {
            get { return tempBoxID; }
            set
            {
                if (string.Equals(tempBoxID, value))
                    return;
                int num;
                if (int.TryParse(value, out num))
                {
                    if (num < 1)
                    {
                        tempBoxID = "1";
                    }
                    else if (num > 9)
                    {
                        tempBoxID = "9";
                    }
                    else
                    {
                        tempBoxID = value;
                    }
                }
                else
                {
                    tempBoxID = "";
                }
                OnPropertyChanged(nameof(TempBoxID));
            }
        }

        /// <summary>
        /// Same rules as TempBoxID but with a range of 1 to 255, so "300" becomes "255".
        /// </summary>
        public string FloorID
        {
            get { return floorID; }
            set
            {
                if (string.Equals(floorID, value))
                    return;
                int num;
                if (int.TryParse(value, out num))
                {
                    if (num < 1)
                    {
                        floorID = "1";
                    }
                    else if (num > 255)
                    {
                        floorID = "255";
                    }
                    else
                    {
                        floorID = value;
                    }
                }
                else
                {
                    floorID = "";
                }
                OnPropertyChanged(nameof(FloorID));
            }
        }
        /// <summary>
        /// Both IDs start empty, so the user has to enter a value before confirming.
        /// </summary>
        private string tempBoxID = string.Empty;
        private string floorID = string.Empty;

        public WinSetTempBox()
        {
            InitializeComponent();
            this.Loaded += WinSetTempBox_Loaded;
            DataContext = this;
        }

        private void WinSetTempBox_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs in Loaded because ActualWidth is only measured after layout. It adds fixed
            // margins to the grid's width.
            this.Width = mainGrid.ActualWidth + 42 + 48;
        }

        private void btnConfirm_Click(object sender, RoutedEventArgs e)
        {
            // An empty value means no entry was made or the text was not an integer.
            if (string.IsNullOrEmpty(tempBoxID))
            {
                MessageBoxEx.ShowError(string.Format(Resource1.empty, Resource.tempBoxID), Resource.error);
                return;
            }
            if (string.IsNullOrEmpty(floorID))
            {
                MessageBoxEx.ShowError(string.Format(Resource1.empty, Resource.floorID), Resource.error);
                return;
            }
            this.DialogResult = true;
            this.Close();
            return;
        }
    }
}
