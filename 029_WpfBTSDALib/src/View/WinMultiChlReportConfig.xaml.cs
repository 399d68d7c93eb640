/*
 * Lets the user edit a multi-channel report configuration (GFReportConfig) in a popup window and
 * writes the result back to it. Init copies the config's values into this window's properties and
 * into two DCIR view models, which get cloned settings, and the XAML binds to them once
 * DataContext is set. On OK, Apply asks both view models to validate, checks the step types and
 * the text fields, converts them, and copies everything back into Config. Only then does the
 * window close with DialogResult true. Cycle and step ranges are edited in separate
 * WinReportCycleRange dialogs that receive Config's own range objects.
 */
using Common;
using BTSDALib;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WpfBTSDALib.ViewModel;
using WpfCommon;
using WpfControl;
using WpfControl.Controls;
using WpfControl.Utils;
using static Common.Nda.Curve;

namespace WpfBTSDALib.View
{
	/// <summary>
	/// WinMultiChlReportConfig.xaml 的交互逻辑
	/// </summary>
	public partial class WinMultiChlReportConfig : WindowPopup, INotifyPropertyChanged
	{
        public event PropertyChangedEventHandler PropertyChanged;

		#region Public Property
        /// <summary>
        /// Chooses the window heights used on the first tab, and is passed on to the range dialogs.
        /// </summary>
        public WinStartType StartType { get; set; } = WinStartType.SystemStandalone;

        public bool IsBTSDA => StartType == WinStartType.BTSDA;

        public UcDCIRStepSetViewModel DCIRStepSetViewModel { get; set; }

        public UcDCIRCycleSetViewModel DCIRCycleSetViewModel { get; set; }

        public GFReportConfig Config { get; set; }

        public bool IsUnit { get; set; }

        public int EffectSelectIndex { get; set; }

        public int PlatStepID { get; set; }

        public string PlatVolt { get; set; }

        public string PlatVoltRange { get; set; }

        public string AttCycleID { get; set; }

        public bool AttCycleAuto { get; set; }

        public string AttCycleAutoCount { get; set; }

        public string AttCycleAutoValue { get; set; }

        public int SymbolSelectIndex { get; set; }

        public bool EnableCapAccumulation { get; set; }

        public bool ExportByChl { get; set; }

        public bool SuffixDevID { get; set; }

        public bool SuffixUnitID { get; set; }

        public bool SuffixChlID { get; set; }

        public bool SuffixBarcode { get; set; }

        public bool SuffixUser { get; set; }

        public bool SuffixCreator { get; set; }

        public bool SuffixTestID { get; set; }

        public bool SuffixSn { get; set; }

        public int CycleModee { get; set; }

        public bool Chg { get; set; }

        public bool DChg { get; set; }

        public bool Rest { get; set; }

        public string CycleRange { get; set; }

        public string StepRange { get; set; }
        #endregion

        /// <summary>
        /// Copied from Config in Init and written back in Apply, like the settings above.
        /// </summary>
        public bool OpenWhenFinish { get; set; }
        public WinMultiChlReportConfig(GFReportConfig config, WinStartType startType = WinStartType.SystemStandalone)
        {
            // Must run before Init, because Init assigns DataContext on the named child controls
            // ucDCIRstepSet and ucDCIRcycleSet, which only exist after this call.
            InitializeComponent();
            StartType = startType;

            Config = config;
            Init();

            // Set after Init so that the bindings read the values Init has just loaded rather than
            // the property defaults.
            DataContext = this;
        }

        private void Init()
        {
            // The step view model works on a fresh DcirConfig holding clones of Dcr1 and Dcr2.
            // Edits made in the window therefore reach Config only when Apply copies them back.
            BTSDALib.DCIR.DcirConfig cfg = new BTSDALib.DCIR.DcirConfig();
            cfg.Dcr1 = Config.Dcr1.Clone();
            cfg.Dcr2 = Config.Dcr2.Clone();
            cfg.IsNearStepDcir = Config.IsNearStepDcir;
            // The list container is separate from Config's list, but its entries are added as they
            // are, not cloned.
            cfg.ListCustomDcrStepTeam.Clear();
            foreach (var tp in Config.ListCustomDcrStepTeam)
            {
                cfg.ListCustomDcrStepTeam.Add(tp);
            }
            DCIRStepSetViewModel = new UcDCIRStepSetViewModel(cfg);
            ucDCIRstepSet.DataContext = DCIRStepSetViewModel;

            // The cycle view model also gets cloned DCIR settings. The two step numbers are passed
            // as ints, and Apply reads them back as strings through Step1 and Step2.
            DCIRCycleSetViewModel = new UcDCIRCycleSetViewModel(Config.Dcr1Cycle.Clone(), Config.Dcr2Cycle.Clone(), Config.CycleDcirStep1, Config.CycleDcirStep2);
            ucDCIRcycleSet.DataContext = DCIRCycleSetViewModel;

            IsUnit = Config.IsUnit;
            // Index 0 of the efficiency choice means IsChgDchgEff is true, and index 1 means
            // false. Apply maps them back the same way.
            EffectSelectIndex = Config.IsChgDchgEff ? 0 : 1;
            PlatStepID = Config.PlatStepID;
            // Stored voltages are turned into display strings here, and Apply reverses this with
            // SystemUnit.ToBaseValue using the same unit indexes.
            PlatVolt = SystemUnit.ToDisplayValueStr(Config.PlatVolt, Unit.UnitIndex.TlVoltUV, 1000, true);
            PlatVoltRange = SystemUnit.ToDisplayValueStr(Config.PlatRange, Unit.UnitIndex.TlVoltPlatUV, 1000, true);
            AttCycleID = Config.AttCycleID.ToString();
            AttCycleAuto = Config.AttCycleAuto;
            AttCycleAutoCount = Config.AttCycleAutoCount.ToString();
            AttCycleAutoValue = Config.AttCycleAutoValue.ToString();
            // Enum values are exposed as plain indexes for the selectors, so the selector item
            // order must match the enum order of GFReportConfig.Symbol and CycleMode.
            SymbolSelectIndex = (int)Config.AttCycleAutoSymbol;
            EnableCapAccumulation = Config.EnableCapAccumulation;
            ExportByChl = Config.ExportByChl;
            SuffixDevID = Config.SuffixDevID;
            SuffixUnitID = Config.SuffixUnitID;
            SuffixChlID = Config.SuffixChlID;
            SuffixBarcode = Config.SuffixBarcode;
            SuffixUser = Config.SuffixUser;
            SuffixCreator = Config.SuffixCreator;
            SuffixTestID = Config.SuffixTestID;
            SuffixSn = Config.SuffixSn;
            CycleModee = (int)Config.CycleModee;
            Chg = Config.Chg;
            DChg = Config.DChg;
            Rest = Config.Rest;
            // Only the text of each range is shown. Apply never writes these strings back, so
            // range changes reach Config only through the objects handed to WinReportCycleRange.
            CycleRange = Config.CycleRange.Text();
            StepRange = Config.StepRange.Text();
            OpenWhenFinish = Config.OpenWhenFinish;
        }

        private void mainTab_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Resizes the window to fit the selected tab. Apply selects tab 1 or 2 when the
            // matching DCIR view model rejects its input, which raises this handler too.
            switch (mainTab.SelectedIndex)
            {
                case 0:
                    // Both start types get 664. Any other StartType keeps the current height on
                    // tab 0.
                    if (StartType == WinStartType.BTSDA)
                    {
                        Height = 664;
                    }
                    else if (StartType == WinStartType.SystemStandalone)
                    {
                        Height = 664;
                    }
                    break;
                case 1:
                    Height = 600;
                    break;
                case 2:
                    Height = 480;
                    break;
            }
        }

        /// <summary>
        /// Returns false and leaves Config unchanged when the DCIR view models reject their input,
        /// when no step type is chosen, or when a required field is empty. It returns true after
        /// copying every setting back into Config.
        /// </summary>
        private bool Apply()
        {
            // The view models are validated first, and the failing one's tab is shown so the user
            // sees where the problem is.
            if (!DCIRStepSetViewModel.OnApply())
            {
                mainTab.SelectedIndex = 1;
                return false;
            }
            if (!DCIRCycleSetViewModel.OnApply())
            {
                mainTab.SelectedIndex = 2;
                return false;
            }

            // At least one of charge, discharge or rest must be selected. For example, all three
            // unchecked shows a warning and keeps the window open.
            if (!(Chg || DChg || Rest))
            {
                MessageBoxEx.ShowWarning(Common.Resource.Resource.pleaseSelectStepType);
                return false;
            }

            // Only emptiness is checked here; non-numeric text makes int.Parse or double.Parse
            // throw, which btnOk_Click catches, logs and reports while the window stays open.
            if (string.IsNullOrWhiteSpace(AttCycleID))
            {
                MessageBoxEx.ShowError(string.Format(Common.Resource.Resource1.empty, Common.Resource.Resource.cycleID), Common.Resource.Resource.error);
                return false;
            }
            if (string.IsNullOrWhiteSpace(AttCycleAutoCount))
            {
                MessageBoxEx.ShowError(string.Format(Common.Resource.Resource1.empty, Common.Resource.Resource.startCycleCount), Common.Resource.Resource.error);
                return false;
            }
            if (string.IsNullOrWhiteSpace(AttCycleAutoValue))
            {
                MessageBoxEx.ShowError(string.Format(Common.Resource.Resource1.empty, Common.Resource.Resource.checkValue), Common.Resource.Resource.error);
                return false;
            }


            // These three numbers and the two voltages are converted before the first write to
            // Config, so a bad value in them stops Apply before Config is touched.
            int attCycleID = int.Parse(AttCycleID);
            int attCycleAutoCount = int.Parse(AttCycleAutoCount);
            double attCycleAutoValue = double.Parse(AttCycleAutoValue);
            var platVolt = SystemUnit.ToBaseValue(PlatVolt, Unit.UnitIndex.TlVoltUV);
            var platRange = SystemUnit.ToBaseValue(PlatVoltRange, Unit.UnitIndex.TlVoltPlatUV);
            Config.IsUnit = IsUnit;
            Config.IsChgDchgEff = EffectSelectIndex == 0;
            Config.AttCycleID = attCycleID;
            Config.AttCycleAutoCount = attCycleAutoCount;
            Config.AttCycleAutoValue = attCycleAutoValue;
            Config.AttCycleAutoSymbol = (GFReportConfig.Symbol)SymbolSelectIndex;
            Config.PlatStepID = PlatStepID;
            Config.PlatVolt = platVolt;
            Config.PlatRange = platRange;
            Config.EnableCapAccumulation = EnableCapAccumulation;
            // Clones are taken again so that Config does not share DCIR objects with the view
            // model's copy.
            Config.Dcr1 = DCIRStepSetViewModel.Config.Dcr1.Clone();
            Config.Dcr2 = DCIRStepSetViewModel.Config.Dcr2.Clone();
            Config.IsNearStepDcir = DCIRStepSetViewModel.Config.IsNearStepDcir;
            Config.ListCustomDcrStepTeam.Clear();
            foreach (var tp in DCIRStepSetViewModel.Config.ListCustomDcrStepTeam)
            {
                Config.ListCustomDcrStepTeam.Add(tp);
            }
            Config.Dcr1Cycle = DCIRCycleSetViewModel.Dcir1.Clone();
            Config.Dcr2Cycle = DCIRCycleSetViewModel.Dcir2.Clone();
            // The cycle DCIR step numbers come from text in the cycle view model and are parsed
            // here. If they are not numeric, int.Parse throws after the earlier Config fields have
            // already been assigned.
            Config.CycleDcirStep1 = int.Parse(DCIRCycleSetViewModel.Step1);
            Config.CycleDcirStep2 = int.Parse(DCIRCycleSetViewModel.Step2);
            Config.ExportByChl = ExportByChl;
            Config.SuffixDevID = SuffixDevID;
            Config.SuffixUnitID = SuffixUnitID;
            Config.SuffixChlID = SuffixChlID;
            Config.SuffixBarcode = SuffixBarcode;
            Config.SuffixUser = SuffixUser;
            Config.SuffixCreator = SuffixCreator;
            Config.SuffixTestID = SuffixTestID;
            Config.SuffixSn = SuffixSn;
            Config.CycleModee = (CycleMode)CycleModee;
            Config.Chg = Chg;
            Config.DChg = DChg;
            Config.Rest = Rest;
            Config.OpenWhenFinish = OpenWhenFinish;
            return true;
        }

        /// <summary>
        /// Closes with DialogResult true only after Apply succeeds. A false result keeps the window
        /// open, and the view models or Apply have already shown their message.
        /// </summary>
        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!Apply())
                {
                    return;
                }
                DialogResult = true;
                Close();
            }
            catch (Exception ex)
            {
                // Any exception from Apply, such as a parse failure, is logged in full and shown
                // to the user by message only. The window stays open.
                Common.LogFile.LogErr(ex.ToString());
                MessageBoxEx.ShowError(ex.Message, Common.Resource.Resource.error);
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Closes without setting DialogResult and without calling Apply, so none of the field
            // edits are copied into Config.
            Close();
        }

        /// <summary>
        /// 循环范围配置
        /// </summary>
        private void txtCycleRange_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // The same dialog class edits both ranges. IsCycleRange selects cycle mode, and
            // Config.CycleRange is passed as the object to edit.
            var win = new WinReportCycleRange()
            {
                StartType = this.StartType,
                IsCycleRange = true,
                CycleRange = Config.CycleRange
            };
            var result = win.ShowDialog();
            if (result.HasValue && result.Value)
            {
                // After a confirmed dialog, the display text is rebuilt from Config.CycleRange
                // itself, the object that was handed to the dialog.
                CycleRange = Config.CycleRange.Text();
            }
        }

        /// <summary>
        /// 工步范围配置
        /// </summary>
        private void txtStepRange_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // IsCycleRange false makes the dialog edit step ranges, and it receives
            // Config.StepRange.
            var win = new WinReportCycleRange()
            {
                StartType = this.StartType,
                IsCycleRange = false,
                CycleRange = Config.StepRange
            };
            var result = win.ShowDialog();
            if (result.HasValue && result.Value)
            {
                // On a true result, the text is refreshed from Config.StepRange. A cancelled or
                // closed dialog leaves the shown text as it was.
                StepRange = Config.StepRange.Text();
            }
        }
    }
}
