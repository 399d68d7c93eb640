/*
 * Dialog for entering a battery mass with its unit, plus either a specific capacity or a capacity
 * multiplier, with a live total-capacity label. On load it fills the unit list, copies RateType,
 * mass, specific capacity and multiplier from NdaxConfig when one is set, and shows them via
 * SetConfigToDisplay. OK runs SetDisplayToConfig, so the caller can read the public properties
 * after a true DialogResult. Values move between stored base units and display units through
 * SystemUnit and the unit settings in SysConfig. The _isLoading flag marks programmatic fills, so
 * that the change handlers neither recompute the total nor enable Reset during them.
 */
using Common;
using System;
using System.Windows;
using System.Windows.Controls;
using WpfCommon;
using WpfControl.Controls;
namespace WpfBTSDALib.View
{
    /// <summary>
    /// WinBatteryMassSet.xaml 的交互逻辑
    /// </summary>
    public partial class WinBatteryMassSet : WindowPopup
    {
        /// <summary>
        /// True only while SetConfigToDisplay or InitDefaultValue write into the controls;
        /// RefreshCap and the text and unit handlers check it.
        /// </summary>
        private bool _isLoading;
        private XmlNdaxConfig _ndaxConfig = null;
        public XmlNdaxConfig NdaxConfig
        {
            get { return _ndaxConfig; }
            set { _ndaxConfig = value; }
        }

        private SysConfigParam _sysConfig = new SysConfigParam();
        public SysConfigParam SysConfig
        {
            get { return _sysConfig; }
            set { _sysConfig = value; }
        }

        private string _batteryMass = string.Empty;
        public string BatteryMass
        {
            get { return _batteryMass; }
            set { _batteryMass = value; }
        }

        private string _specificCap = string.Empty;
        public string SpecificCap
        {
            get { return _specificCap; }
            set { _specificCap = value; }
        }

        private Step.RateType _rateType = Step.RateType.SpecificCap_g;
        public Step.RateType RateType
        {
            get { return _rateType; }
            set { _rateType = value; }
        }

        private string _capMult = string.Empty;
        public string CapMult
        {
            get { return _capMult; }
            set { _capMult = value; }
        }

        /// <summary>
        /// True only after Reset was pressed with no edit since. Loading enables the button, Reset
        /// disables it, and any later edit outside a load enables it again.
        /// </summary>
        public bool IsReseted
        {
            get
            {
                return !btnReset.IsEnabled;
            }
        }

        public WinBatteryMassSet()
        {
            InitializeComponent();
            this.Loaded += WinBatteryMassSet_Loaded;
        }

        private void WinBatteryMassSet_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Unit names are added with ^2 and ^3 turned into superscripts, so later lookups
                // must undo this with UnitReplaceBack.
                foreach (Unit.UnitIndex item in Step.AllBatteryMassUnit)
                {
                    this.cbUnit.Items.Add(UnitReplace(Unit.GetUnit(item)));
                }

                //获取配置的信息
                if (_ndaxConfig != null)
                {
                    this._rateType = _ndaxConfig.RateType;
                    this._batteryMass = _ndaxConfig.BatteryMass;
                    this._specificCap = _ndaxConfig.SpecificCap;
                    this._capMult = _ndaxConfig.MultCap;
                }
                //传到界面显示
                SetConfigToDisplay();
            }
            catch (Exception ex)
            {
                // A failure here is only logged; the dialog stays open with whatever was filled in
                // so far.
                LogFile.LogErr(ex.ToString());
            }
        }

        private string UnitReplace(string unit)
        {
            // For example "m^2" becomes "m²"; UnitReplaceBack reverses exactly these two
            // exponents.
            return unit.Replace("^2", "²").Replace("^3", "³");
        }

        private string UnitReplaceBack(string unit)
        {
            return unit.Replace("²", "^2").Replace("³", "^3");
        }

        /// <summary>
        /// 配置传到界面显示
        /// </summary>
        private void SetConfigToDisplay()
        {
            this._isLoading = true;

            //不是比容量模式
            if (!Step.IsSpecificCap(_rateType))
            {
                // Outside specific-capacity mode, an empty multiplier falls back to RateType.g. A
                // stored multiplier hides the capacity labels instead, which also stops RefreshCap
                // at its visibility check.
                if (string.IsNullOrWhiteSpace(this._capMult))
                {
                    this._rateType = Step.RateType.g;
                }
                else
                {
                    lblCap.Visibility = Visibility.Hidden;
                    lblCapValue.Visibility = Visibility.Hidden;
                }
            }

            // Selecting the unit raises cbUnit_SelectionChanged, whose recalculation and Reset
            // enabling are held back by _isLoading.
            cbUnit.SelectedItem = this.UnitReplace(Unit.GetUnit(Step.GetBatteryMassUnit(this._rateType)));

            if (!string.IsNullOrWhiteSpace(this.BatteryMass))
            {
                // The mass is stored in base units and shown in the unit of the current rate type;
                // InitDefaultValue repeats this call.
                this.txtValue.Text = SystemUnit.ToDisplayValueStr(this.BatteryMass, Step.GetBatteryMassUnit(this._rateType), 1000, true, 0);
            }
            else
            {
                this.txtValue.Text = string.Empty;
            }

            //比容量模式，根据比容量单位刷新
            if (Step.IsSpecificCap(_rateType))
            {
                if (!string.IsNullOrWhiteSpace(this.SpecificCap))
                {
                    // This comparison relies on the enum order. Rate types up to SpecificCap_A
                    // hold the specific capacity in mAh/g and show it through the system's
                    // Unit_CpcMass unit, while later ones show the stored text as it is.
                    if (this._rateType <= Step.RateType.SpecificCap_A)
                    {
                        this.txtMultCap.Text = this._sysConfig.SysUnit.ToDisplayValueStr(SystemUnit.ToBaseValue(SpecificCap, Unit.UnitIndex.mAh_g), Unit.type.Unit_CpcMass, 1000, true, 0);
                    }
                    else
                    {
                        this.txtMultCap.Text = this.SpecificCap;
                    }
                }
            }
            else if (!string.IsNullOrWhiteSpace(this.CapMult))
            {
                // The multiplier is shown in the system capacity unit, using the 0.001f factor
                // passed to ToDisplayCapStr.
                txtMultCap.Text = _sysConfig.SysUnit.ToDisplayCapStr(this.CapMult, 0.001f, true);
            }
            this._isLoading = false;

            // Reset starts out enabled after a load, so IsReseted is false until the user presses
            // it.
            btnReset.IsEnabled = true;
        }

        /// <summary>
        /// 界面显示传到配置
        /// </summary>
        private void SetDisplayToConfig()
        {
            // The current mode flags are kept, while the unit chosen in the combo box picks the
            // new RateType.
            bool rateModeIndex = Step.IsRateModee(this._rateType);
            bool isSpecacp = Step.IsSpecificCap(this._rateType);
            // The display superscripts are turned back into ^2 and ^3 so Unit.GetIndex sees the
            // same string that Unit.GetUnit produced.
            this.RateType = Step.GetRateType(Unit.GetIndex(UnitReplaceBack(this.cbUnit.SelectedItem.ToString())), rateModeIndex, isSpecacp);
            this.BatteryMass = SystemUnit.ToBaseValueStr(this.txtValue.Text, Step.GetBatteryMassUnit(this.RateType));

            //比容量和倍率容量单位都不一样
            if (!string.IsNullOrWhiteSpace(this.txtMultCap.Text))
            {
                if (Step.IsSpecificCap(this.RateType))
                {
                    // The RateType setter has already written _rateType, so this tests the newly
                    // chosen rate type; this branch reverses the display conversion in
                    // SetConfigToDisplay.
                    if (this._rateType <= Step.RateType.SpecificCap_A)
                    {
                        this.SpecificCap = SystemUnit.ToDisplayValue(this._sysConfig.SysUnit.ToBaseValue(this.txtMultCap.Text, Unit.type.Unit_CpcMass), Unit.UnitIndex.mAh_g).ToString();
                    }
                    else
                    {
                        this.SpecificCap = this.txtMultCap.Text;
                    }
                }
                else
                {
                    this.CapMult = this._sysConfig.SysUnit.ToBaseValueStr(this.txtMultCap.Text, Unit.type.UNIT_CAP);
                }
            }
        }

        /// <summary>
        /// 初始化默认值
        /// </summary>
        private void InitDefaultValue()
        {
            // Reset rebuilds the controls from the stored fields, not from the typed text, so
            // edits made since the last load are discarded.
            this._isLoading = true;

            if (!Step.IsSpecificCap(this._rateType))
            {
                if (string.IsNullOrWhiteSpace(this._capMult))
                {
                    this._rateType = Step.RateType.g;
                }
                else
                {
                    lblCap.Visibility = Visibility.Hidden;
                    lblCapValue.Visibility = Visibility.Hidden;
                }
            }

            cbUnit.SelectedItem = this.UnitReplace(Unit.GetUnit(Step.GetBatteryMassUnit(_rateType)));

            if (!string.IsNullOrWhiteSpace(this._batteryMass))
            {
                this.txtValue.Text = SystemUnit.ToDisplayValueStr(this._batteryMass, Step.GetBatteryMassUnit(this._rateType), 1000, true, 0);
            }
            else
            {
                this.txtValue.Text = string.Empty;
            }

            // Reset restores the stored capacity value, converted for display as on load.
            if (Step.IsSpecificCap(this._rateType))
            {
                if (string.IsNullOrWhiteSpace(this._specificCap))
                {
                    txtMultCap.Text = string.Empty;
                }
                else if (this._rateType <= Step.RateType.SpecificCap_A)
                {
                    txtMultCap.Text = this._sysConfig.SysUnit.ToDisplayValueStr(SystemUnit.ToBaseValue(this._specificCap, Unit.UnitIndex.mAh_g), Unit.type.Unit_CpcMass, 1000, true, 0);
                }
                else
                {
                    txtMultCap.Text = this._specificCap;
                }
            }
            else if (!string.IsNullOrWhiteSpace(this._capMult))
            {
                txtMultCap.Text = _sysConfig.SysUnit.ToDisplayCapStr(this._capMult, 0.001f, true);
            }
            else
            {
                // Unlike the load path, an empty multiplier here clears the box, so typed text
                // does not survive a reset.
                txtMultCap.Text = string.Empty;
            }
            this._isLoading = false;

            // Called after _isLoading is cleared, because the recalculations raised during the
            // fill were skipped.
            this.RefreshCap();
        }

        private void cbUnit_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // In specific-capacity mode the label follows the mass unit. The exception is
                // "mg", which keeps mAh/g because RefreshCap converts the value for milligrams
                // itself.
                if (Step.IsSpecificCap(this._rateType))
                {
                    if (cbUnit.SelectedItem != null && cbUnit.SelectedItem.ToString() == "mg")
                    {
                        lblMultCapUnit.Text = "mAh/g";
                    }
                    else
                    {
                        lblMultCapUnit.Text = "mAh/" + cbUnit.SelectedItem.ToString();
                    }
                }
                else
                {
                    lblMultCapUnit.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.UNIT_CAP);
                }

                RefreshCap();

                // Only user changes count as edits; selection changes made during a programmatic
                // fill leave Reset as it is.
                if (!_isLoading)
                {
                    btnReset.IsEnabled = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void txtValue_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The total is recomputed before the edit is recorded; both steps are skipped while
            // loading.
            RefreshCap();
            txt_TextChanged(sender, e);
        }

        private void txt_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (!_isLoading)
            {
                btnReset.IsEnabled = true;
            }
        }

        private void txtMultCap_TextChanged(object sender, TextChangedEventArgs e)
        {
            RefreshCap();
            txt_TextChanged(sender, e);
        }

        private void RefreshCap()
        {
            try
            {
                if (_isLoading)
                {
                    return;
                }
                // Hidden labels mean multiplier mode, where no total is shown.
                if (lblCapValue.Visibility != Visibility.Visible)
                {
                    return;
                }
                // With either box empty, the total is cleared rather than left showing an old
                // value.
                if (string.IsNullOrWhiteSpace(txtValue.Text) || string.IsNullOrWhiteSpace(txtMultCap.Text))
                {
                    lblCapValue.Text = string.Empty;
                    return;
                }
                // Non-numeric text makes double.Parse throw; the catch logs it and leaves the
                // label as it was.
                double dbValue = double.Parse(txtValue.Text);
                double dbMultCap = double.Parse(txtMultCap.Text);

                // For milligrams the specific capacity is taken to base units and re-expressed in
                // mAh/mg, so mass in mg times that value gives mAh directly; this result is
                // printed without formatting.
                if (cbUnit.SelectedItem.ToString() == "mg")
                {
                    dbMultCap = _sysConfig.SysUnit.ToBaseValue(dbMultCap, Unit.type.Unit_CpcMass);
                    dbMultCap = SystemUnit.ToDisplayValue(dbMultCap, Unit.UnitIndex.mAh_mg);
                    double dbMass = dbValue * dbMultCap;
                    lblCapValue.Text = dbMass.ToString() + "mAh";
                }
                else
                {
                    // Example: 2.5 times 150 gives 375, formatted to two decimals as "375.00".
                    // Trailing zeros and then the dot are trimmed to "375", shown as "375mAh".
                    double dbMass = dbValue * dbMultCap;
                    lblCapValue.Text = string.Format("{0:f2}", dbMass).TrimEnd(new char[] { '0' }).TrimEnd(new char[] { '.' }) + "mAh";
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // The controls are written back to the public properties first, so a caller reading
            // them after a true DialogResult sees the edited values.
            this.SetDisplayToConfig();

            this.DialogResult = true;
            this.Close();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btnRest_Click(object sender, RoutedEventArgs e)
        {
            InitDefaultValue();
            // Disabled after the reset, so IsReseted reports true until the next user edit.
            btnReset.IsEnabled = false;
        }
    }
}
