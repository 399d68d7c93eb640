/*
 * Popup dialog that edits three platform-voltage settings held in the shared
 * RuntimeData.SysConfig.SysDA object. The constructor copies the stored values into bindable
 * properties, turning the two voltages into display strings through SystemUnit. Only then does it
 * set itself as DataContext, so the bindings read the loaded values. btnOK_Click converts the
 * edited strings back with SystemUnit.ToBaseValue, writes all three values into the shared config
 * and closes with DialogResult true. btnCancel_Click closes without touching the config.
 */
using WpfCommon;
using System;
using System.Windows;
using System.ComponentModel;
using Common;
using Common.Resource;

namespace WpfBTSDALib.View
{
    /// <summary>
    /// WinPlatVolt.xaml 的交互逻辑
    /// </summary>
    public partial class WinPlatVolt : WpfControl.Controls.WindowPopup, INotifyPropertyChanged
    {
        #region Datacontext

        /// <summary>
        /// 更新界面数值
        /// </summary>
        private void NotifyPropertyChange(string propName)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propName));
        }
       

        public string PlatVolt
        {
            get => _platVolt;
            set
            {
                // Ordinal comparison means only an exact text change raises PropertyChanged, so
                // assigning the same string again does not refresh the UI.
                if (string.Equals(_platVolt, value, StringComparison.Ordinal)) return;
                _platVolt = value;
                NotifyPropertyChange(nameof(PlatVolt));
            }
        }

        public string PlatVoltRange
        {
            get => _platVoltRange;
            set
            {
                if (string.Equals(_platVoltRange, value, StringComparison.Ordinal)) return;
                _platVoltRange = value;
                NotifyPropertyChange(nameof(PlatVoltRange));
            }
        }

        public int PlatVoltStepID
        {
            get => _platVoltStepID;
            set
            {
                if (_platVoltStepID == value) return;
                _platVoltStepID = value;
                NotifyPropertyChange(nameof(PlatVoltStepID));
            }
        }
        private string _platVolt;
        private string _platVoltRange;
        private int _platVoltStepID;
        #endregion
        /// <summary>
        /// 板基电压
        /// </summary>
        public WinPlatVolt()
        {
            InitializeComponent();
            // btnOK_Click converts these strings back with ToBaseValue using the same UnitIndex,
            // so any change to the display conversion here needs the matching change there.
            PlatVolt = SystemUnit.ToDisplayValueStr(WpfCommon.RuntimeData.SysConfig.SysDA.PlatVolt, Common.Unit.UnitIndex.PlatVolt, 1000f, true, 0);
            PlatVoltRange = SystemUnit.ToDisplayValueStr(WpfCommon.RuntimeData.SysConfig.SysDA.PlatVoltRange, Common.Unit.UnitIndex.PlatVoltRange, 1000f, true, 0);
            PlatVoltStepID = WpfCommon.RuntimeData.SysConfig.SysDA.PlatVoltStepID;
            DataContext = this;
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            WpfCommon.RuntimeData.SysConfig.SysDA.PlatVolt = SystemUnit.ToBaseValue(PlatVolt, Common.Unit.UnitIndex.PlatVolt);
            WpfCommon.RuntimeData.SysConfig.SysDA.PlatVoltRange = SystemUnit.ToBaseValue(PlatVoltRange, Common.Unit.UnitIndex.PlatVoltRange);
            WpfCommon.RuntimeData.SysConfig.SysDA.PlatVoltStepID =PlatVoltStepID;
            // Setting DialogResult lets the caller of ShowDialog tell a confirmed edit from
            // Cancel, which leaves DialogResult unset and the config unchanged.
            DialogResult = true;
            Close();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called when [property changed].
        /// </summary>
        /// <param name="eventArgs">The <see cref="PropertyChangedEventArgs"/> instance containing the event data.</param>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, eventArgs);
            }
        }
    }
}
