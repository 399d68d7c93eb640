/*
 * Dialog that lets the user pick four colours, and is bound to itself as data context. Each colour
 * property raises change notification for itself and also for ColorSelectCmd. Given a parameter
 * "1" to "4", the command opens a WinColorSelecter seeded with that colour. If the picker is
 * confirmed, it writes the chosen colour back into the same slot. The caller sets StartType and
 * the colours before showing the dialog and reads them back after OK, which is the only path here
 * that sets DialogResult to true.
 */
using BTSBusinessControls.Views;
using Common;
using Microsoft.Win32;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using WpfCommon;
using WpfControl.Controls;
using WpfCommon.Helpers;
using System.Windows.Media;
using Infrastructure.Core;

namespace WpfBTSDALib.View
{
    /// <summary>
    /// WinAxisColorSelecter.xaml 的交互逻辑
    /// </summary>
    public partial class WinAxisColorSelecter : WindowPopup, INotifyPropertyChanged
    {
        /// <summary>
        /// Passed on to each colour picker the command opens; changing it also re-notifies
        /// ColorSelectCmd so bound controls fetch the command again.
        /// </summary>
        private WinStartType _startType;
        public WinStartType StartType
        {
            get
            {
                return _startType;
            }
            set
            {
                if (_startType == value)
                {
                    return;
                }
                _startType = value;
                RaisePropertyChanged("ColorSelectCmd");
                RaisePropertyChanged("StartType");
            }
        }
        /// <summary>
        /// Colours are held as System.Drawing values and are converted to WPF colours only when a
        /// picker is seeded.
        /// </summary>
        private System.Drawing.Color _color1;
        public System.Drawing.Color Color1
        {
            get
            {
                return _color1;
            }
            set
            {
                if (_color1 == value)
                {
                    return;
                }
                _color1 = value;
                // Notifying ColorSelectCmd makes bindings re-read that property, which builds a
                // fresh command; Color2 to Color4 follow the same pattern.
                RaisePropertyChanged("ColorSelectCmd");
                RaisePropertyChanged("Color1");
            }
        }
        private System.Drawing.Color _color2;
        public System.Drawing.Color Color2
        {
            get
            {
                return _color2;
            }
            set
            {
                if (_color2 == value)
                {
                    return;
                }
                _color2 = value;
                RaisePropertyChanged("ColorSelectCmd");
                RaisePropertyChanged("Color2");
            }
        }
        private System.Drawing.Color _color3;
        public System.Drawing.Color Color3
        {
            get
            {
                return _color3;
            }
            set
            {
                if (_color3 == value)
                {
                    return;
                }
                _color3 = value;
                RaisePropertyChanged("ColorSelectCmd");
                RaisePropertyChanged("Color3");
            }
        }
        private System.Drawing.Color _color4;
        public System.Drawing.Color Color4
        {
            get
            {
                return _color4;
            }
            set
            {
                if (_color4 == value)
                {
                    return;
                }
                _color4 = value;
                RaisePropertyChanged("ColorSelectCmd");
                RaisePropertyChanged("Color4");
            }
        }
        public WinAxisColorSelecter()
        {
            InitializeComponent();
            // Binding to itself lets the XAML reach StartType, the four colours and ColorSelectCmd
            // directly.
            this.DataContext = this;
        }
        public System.Windows.Input.ICommand ColorSelectCmd
        {
            get
            {
                // Each read returns a new RelayCommand; the lambda reads the colour properties
                // when it runs, not when it is built, so it always seeds the picker with the
                // current values.
                return new RelayCommand<string>((index) =>
                {
                    WinColorSelecter win = new WinColorSelecter();
                    win.StartType = this.StartType;
                    // Parameter "1" to "4" chooses the slot; any other string leaves the picker's
                    // default brush and, below, drops the result even if the picker is confirmed.
                    switch (index)
                    {
                        case "1":
                            win.SelectColorBrush = new System.Windows.Media.SolidColorBrush(ColorConverterUtil.GetWpfColor(this.Color1));
                            break;
                        case "2":
                            win.SelectColorBrush = new System.Windows.Media.SolidColorBrush(ColorConverterUtil.GetWpfColor(this.Color2));
                            break;
                        case "3":
                            win.SelectColorBrush = new System.Windows.Media.SolidColorBrush(ColorConverterUtil.GetWpfColor(this.Color3));
                            break;
                        case "4":
                            win.SelectColorBrush = new System.Windows.Media.SolidColorBrush(ColorConverterUtil.GetWpfColor(this.Color4));
                            break;
                        default:
                            break;
                    }
                    // Nothing changes unless the picker returns true, so cancelling the picker
                    // keeps the old colour.
                    if (win.ShowDialog() == true)
                    {
                        var color = win.SelectColorBrush.Color;
                        // Alpha is carried over along with RGB, so a half-transparent pick with
                        // A=128 stays half-transparent in the stored System.Drawing colour.
                        System.Drawing.Color systemColor = System.Drawing.Color.FromArgb(color.A, color.R, color.G, color.B);
                        switch (index)
                        {
                            case "1":
                                // Assigning through the property raises Color1 so bound swatches
                                // update; picking an identical colour is ignored by the setter's
                                // equality check.
                                this.Color1 = systemColor;
                                break;
                            case "2":
                                this.Color2 = systemColor;
                                break;
                            case "3":
                                this.Color3 = systemColor;
                                break;
                            case "4":
                                this.Color4 = systemColor;
                                break;
                            default:
                                break;
                        }
                    }
                });
            }
        }
        #region 事件

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // A true DialogResult tells the caller to read back the colours; Cancel below closes
            // without setting it, so ShowDialog returns false.
            this.DialogResult = true;
            Close();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            // Copying the delegate first means a handler removed between the null check and the
            // call cannot cause a null reference.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
