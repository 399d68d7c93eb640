/*
 * Dialog for cycle statistics options: a cycle mode (charge first, discharge first or general), an
 * att rate cycle ID and a sim-as-DC flag. The caller sets CycleMode, AttCycleID, IsSimAdDC and
 * optionally SysConfig before showing it. On Loaded, SetConfigToDisplay copies those values into
 * the controls. On OK, SetDisplayToConfig copies them back and also stores the flag in
 * SysConfig.SysDA. Reset refills the controls from SysConfig.SysDA and disables itself; later
 * edits re-enable it. The _isLoading flag stops programmatic filling from counting as an edit.
 */
using System;
using Common;
using Common.Resource;
using CycleMode = Common.Nda.Curve.CycleMode;
using PropertyChanged;
using WpfCommon;
using WpfControl.Controls;

namespace WpfBTSDALib.View
{
    [AddINotifyPropertyChangedInterface]
    public partial class WinCycleStatisttics : WindowPopup
    {
        private CycleMode _cycleMode;
        private int _attCycleID;
        private Boolean _isSimAdDC;
        /// <summary>
        /// Set while code fills the controls, so txt_TextChanged and rb_Checked ignore those
        /// changes and leave the Reset button as it is.
        /// </summary>
        private bool _isLoading;
        /// <summary>
        /// Holds the defaults that InitDefaultValue reads. SetDisplayToConfig writes only IsSimAsDC
        /// into it.
        /// </summary>
        private SysConfigParam _sysConfig = new SysConfigParam();

        public CycleMode CycleMode
        {
            get { return _cycleMode; }
            set { _cycleMode = value; }
        }

        public int AttCycleID
        {
            get { return _attCycleID; }
            set { _attCycleID = value; }
        }

        public Boolean IsSimAdDC
        {
            get { return _isSimAdDC; }
            set { _isSimAdDC = value; }
        }

        public SysConfigParam SysConfig
        {
            get { return _sysConfig; }
            set { _sysConfig = value; }
        }

        /// <summary>
        /// True after Reset until an edit through txt_TextChanged or rb_Checked re-enables the
        /// button. It starts false because SetConfigToDisplay enables the button.
        /// </summary>
        public bool IsReseted
        {
            get { return !btnReset.IsEnabled; }
        }

        public WinCycleStatisttics()
        {
            InitializeComponent();

            // Width depends on the UI language. Any language not listed keeps the width set in
            // XAML.
            switch (RuntimeData.SysConfig.Language)
            {
                case SysConfigParam.Language_Tpye.Chinese:
                    Width = 350;
                    break;
                case SysConfigParam.Language_Tpye.English:
                    Width = 440;
                    break;
                case SysConfigParam.Language_Tpye.ChineseTran:
                    Width = 350;
                    break;
                case SysConfigParam.Language_Tpye.Korean:
                    Width = 460;
                    break;
                case SysConfigParam.Language_Tpye.Germany:
                    Width = 580;
                    break;
                default:
                    break;
            }
            DataContext = this;
            // Values are applied on Loaded, so properties set after construction are shown.
            Loaded += ReservePauseSpecity_Loaded;
        }

        void ReservePauseSpecity_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                SetConfigToDisplay();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void btnOk_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The properties are updated before closing, so the caller sees the new values when
            // ShowDialog returns. Cancel leaves the properties and SysConfig unchanged.
            SetDisplayToConfig();
            DialogResult = true;
            Close();
        }

        private void btnCancel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Close();
        }

        private void btnRest_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            InitDefaultValue();
            // Disabled after InitDefaultValue, whose own control changes ran under _isLoading and
            // so did not re-enable the button.
            btnReset.IsEnabled = false;
        }

        private void SetConfigToDisplay()
        {
            _isLoading = true;
            // Any mode other than ChgFirst or DChgFirst is shown as General.
            if (CycleMode == CycleMode.ChgFirst)
            {
                rbChg_DChg.IsChecked = true;
                rbDChg_Chg.IsChecked = false;
                rbGeneral.IsChecked = false;
            }
            else if (CycleMode == CycleMode.DChgFirst)
            {
                rbChg_DChg.IsChecked = false;
                rbDChg_Chg.IsChecked = true;
                rbGeneral.IsChecked = false;
            }
            else
            {
                rbChg_DChg.IsChecked = false;
                rbDChg_Chg.IsChecked = false;
                rbGeneral.IsChecked = true;
            }
            txtAttRateCycleID.Text = AttCycleID.ToString();
            cbSimAsDC.IsChecked = IsSimAdDC;
            _isLoading = false;
            btnReset.IsEnabled = true;
        }

        private void SetDisplayToConfig()
        {
            if (rbChg_DChg.IsChecked == true)
            {
                CycleMode = CycleMode.ChgFirst;
            }
            else if (rbDChg_Chg.IsChecked == true)
            {
                CycleMode = CycleMode.DChgFirst;
            }
            else
            {
                // General maps back to NoCycleMode. So any incoming mode other than ChgFirst or
                // DChgFirst returns as NoCycleMode after OK.
                CycleMode = CycleMode.NoCycleMode;
            }

            //保证修改后的数据为这个值
            int attCycleID;
            // Blank or non-integer text keeps the previous AttCycleID. For example, with 5 loaded
            // and "x" typed, it stays 5. Zero and negative integers are accepted.
            if (!string.IsNullOrWhiteSpace(txtAttRateCycleID.Text) && int.TryParse(txtAttRateCycleID.Text, out attCycleID))
            {
                AttCycleID = attCycleID;
            }
            // IsChecked is a nullable bool, and "== true" turns an unset or indeterminate state
            // into false.
            IsSimAdDC = cbSimAsDC.IsChecked == true;
            _sysConfig.SysDA.IsSimAsDC = IsSimAdDC;
        }

        private void InitDefaultValue()
        {
            _isLoading = true;
            // Defaults come from _sysConfig.SysDA, not from the values the dialog was opened with.
            if (_sysConfig.SysDA.CycleMode.CycleMode == CycleMode.ChgFirst)
            {
                rbChg_DChg.IsChecked = true;
                rbDChg_Chg.IsChecked = false;
                rbGeneral.IsChecked = false;
            }
            else if (_sysConfig.SysDA.CycleMode.CycleMode == CycleMode.DChgFirst)
            {
                rbChg_DChg.IsChecked = false;
                rbDChg_Chg.IsChecked = true;
                rbGeneral.IsChecked = false;
            }
            else
            {
                rbChg_DChg.IsChecked = false;
                rbDChg_Chg.IsChecked = false;
                rbGeneral.IsChecked = true;
            }
            txtAttRateCycleID.Text = _sysConfig.SysDA.AttCycleID.ToString();
            cbSimAsDC.IsChecked = _sysConfig.SysDA.IsSimAsDC;
            _isLoading = false;
        }


        private void txt_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Changes made while code fills the controls are ignored.
            if (_isLoading)
            {
                return;
            }
            btnReset.IsEnabled = true;
        }

        private void rb_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            if (_isLoading)
            {
                return;
            }
            btnReset.IsEnabled = true;
        }

    }
}
