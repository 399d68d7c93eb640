/*
 * Runs a popup that edits one chart's axis scale settings. Each axis name in the `AxisParam`
 * dictionary maps to a `ScaleParam` whose stored base-unit strings are shown in the user's chosen
 * unit. Property changes are woven by the PropertyChanged library, so `On…Changed` methods fire
 * when bound values change. Two flags keep programmatic refreshes from marking the form dirty.
 * Switching axis, OK and Apply each validate and write back the shown axis through `GetParam`,
 * then refill the form through `SetParam`.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using BTSBusinessControls.Views;
using Common;
using Common.Resource;
using static Curve.ScaleSetWnd;
using Infrastructure.Core;
using PropertyChanged;
using WpfCommon;
using Drawing = System.Drawing;
using Media = System.Windows.Media;

namespace WpfBTSDALib.View
{
    /// <summary>
    /// WinAxisSacleSet.xaml 的交互逻辑
    /// </summary>
    public partial class WinAxisSacleSet : WpfControl.Controls.WindowPopup, INotifyPropertyChanged
    {
        /// <summary>
        /// Settings object being edited; per-axis values live in its `DicScaleParams`, while width,
        /// major axis length and title flag are shared by all axes.
        /// </summary>
        public AxisParam AxisPramm;

        /// <summary>
        /// Raised by code that the PropertyChanged weaver adds to each auto-property setter, which
        /// is what keeps the bindings and the change methods below in step.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 窗体是否是用确定按钮关闭
        /// </summary>
        public bool CloseOK { get; private set; }

        /// <summary>
        /// Filled once from the dictionary keys on load; it is a plain list, so later changes to it
        /// would not notify the view.
        /// </summary>
        public List<string> AxisList { get; set; } = new List<string>();

        /// <summary>
        /// Axis whose values are currently in the text boxes; it can trail `SelectAxis` until the
        /// old axis has been validated and saved.
        /// </summary>
        public string CurrentAxis { get; set; } = "X";
        /// <summary>
        /// 选中轴
        /// </summary>
        public string SelectAxis { get; set; } = "X";

        /// <summary>
        /// 单位列表
        /// </summary>
        public List<string> UnitList { get; set; } = new List<string>();//单位列表

        /// <summary>
        /// 是否显示曲线名称
        /// </summary>
        public bool TitleInAxis { get; set; }

        /// <summary>
        /// 轴长度 
        /// </summary>
        [OnChangedMethod(nameof(OnTextChanged))]
        public string AxisWidth { get; set; }
        /// <summary>
        /// Auto value taken from `AxisWidthAuto`, shown as a hint when `AxisWidth` is blank.
        /// </summary>
        public string AxisWidthWaterMark { get; set; }
        /// <summary>
        /// 主轴线长度 
        /// </summary>
        [OnChangedMethod(nameof(OnTextChanged))]
        public string MajorAxisLength { get; set; }
        /// <summary>
        /// Auto value taken from `MajorAxisLengthAuto`, shown as a hint when `MajorAxisLength` is
        /// blank.
        /// </summary>
        public string MajorAxisLengthWaterMark { get; set; }
        /// <summary>
        /// 最大值
        /// </summary>
        [OnChangedMethod(nameof(OnTextChanged))]
        public string MaxValue { get; set; }
        /// <summary>
        /// 最小值
        /// </summary>
        [OnChangedMethod(nameof(OnTextChanged))]
        public string MinValue { get; set; }
        /// <summary>
        /// 大刻度
        /// </summary>
        [OnChangedMethod(nameof(OnTextChanged))]
        public string MajorSize { get; set; }
        /// <summary>
        /// 小刻度
        /// </summary>
        [OnChangedMethod(nameof(OnTextChanged))]
        public string MinorSize { get; set; }
        /// <summary>
        /// Hint texts built from the computed auto tick sizes, converted to the same display unit
        /// as the edited values.
        /// </summary>
        public string MajorSizeWaterMark { get; set; }
        public string MinorSizeWaterMark { get; set; }

        /// <summary>
        /// Chosen unit label; null when the axis has no unit type, and turned back into an index
        /// with `Unit.GetIndex` when saving.
        /// </summary>
        public string SelectUnit { get; set; }

        /// <summary>
        /// 曲线颜色
        /// </summary>
        public Drawing.Color CurveColor { get; set; } = Drawing.Color.White;

        /// <summary>
        /// 曲线名称
        /// </summary>
        [OnChangedMethod(nameof(OnTextChanged))]
        public string CurveTitle { get; set; }

        /// <summary>
        /// Raised by the Apply button after the values were written back, so the owner can redraw
        /// while the window stays open.
        /// </summary>
        public event EventHandler OnApply;

        /// <summary>
        /// 设置Apply是否可用
        /// </summary>
        public bool IsEnableApply { get; set; }

        /// <summary>
        /// Only stores the settings; the form is filled in the Loaded handler, when the named text
        /// boxes exist and `CurrentAxis` may already have been set by the caller.
        /// </summary>
        public WinAxisSacleSet(AxisParam axisParam)
        {
            this._isLoading = true;
            this.InitializeComponent();

            this.AxisPramm = axisParam;

            this.Loaded += this.WinAxisSacleSet_Loaded;
            this._isLoading = false;
        }

        /// <summary>
        /// While true, change handlers return early or skip enabling Apply, so values set while
        /// loading count as neither a unit change nor an edit.
        /// </summary>
        bool _isLoading;

        /// <summary>
        /// True only inside `SetParam`, so values copied from the stored axis do not mark the form
        /// as changed.
        /// </summary>
        bool _isSettingParam;

        private void WinAxisSacleSet_Loaded(object sender, RoutedEventArgs e)
        {
            this._isLoading = true;

            // Axis names follow the dictionary's key order.
            foreach (KeyValuePair<string, ScaleParam> kv in this.AxisPramm.DicScaleParams)
            {
                this.AxisList.Add(kv.Key);
            }

            // 优先显示当前轴，找不到再找第一个
            if (this.AxisList.Contains(this.CurrentAxis))
            {
                this.SelectAxis = this.CurrentAxis;
            }
            else
            {
                // Fallback when the requested axis is not a key; `CurrentAxis` is kept equal so
                // later saves target the axis on screen.
                this.SelectAxis = this.AxisList.First();
                this.CurrentAxis = this.SelectAxis;
            }

            // Fills per-axis fields before the shared fields, all under `_isLoading`, so no
            // handler reacts to them.
            this.SetParam(this.SelectAxis);

            this.TitleInAxis = this.AxisPramm.TitleInAxis;
            this.AxisWidth = this.AxisPramm.AxisWidth;
            this.AxisWidthWaterMark = this.AxisPramm.AxisWidthAuto;
            this.MajorAxisLength = this.AxisPramm.MajorAxisLength;
            this.MajorAxisLengthWaterMark = this.AxisPramm.MajorAxisLengthAuto;

            this._isLoading = false;

            // Setting the DataContext last lets the bindings read the filled lists and values in
            // one pass.
            this.DataContext = this;
        }

        /// <summary>
        /// 根据指定轴设置参数值
        /// </summary>
        private void SetParam(string strAxis)
        {
            // Copies one axis's stored values into the form, converting from base unit to the
            // axis's display unit.
            try
            {
                this._isSettingParam = true;
                // An unknown axis leaves the form as it was.
                if (!this.AxisList.Contains(strAxis))
                {
                    return;
                }
                ScaleParam scaleParam = this.AxisPramm.DicScaleParams[strAxis];
                // `None` means the axis has no convertible unit; its strings are shown raw and the
                // unit box is disabled.
                Unit.type type = Unit.GetUnitType(scaleParam.UnitIndex);
                if (type != Unit.type.None)
                {
                    // Time units are edited as formatted text, so the four boxes accept free text
                    // rather than numbers.
                    if (scaleParam.UnitIndex == Unit.UnitIndex.Text_s || scaleParam.UnitIndex == Unit.UnitIndex.Text_min)//时间
                    {
                        this.txtMaxValue.TextInputType = WpfControl.Controls.LimitTextBox.InputType.Text;
                        this.txtMinValue.TextInputType = WpfControl.Controls.LimitTextBox.InputType.Text;
                        this.txtMajorSize.TextInputType = WpfControl.Controls.LimitTextBox.InputType.Text;
                        this.txtMinorSize.TextInputType = WpfControl.Controls.LimitTextBox.InputType.Text;
                    }
                    if (scaleParam.UnitIndex == Unit.UnitIndex.Text_s || scaleParam.UnitIndex == Unit.UnitIndex.Text_min)//时间
                    {
                        // The same time formatter with arguments 1000, true and 0 is used here, in
                        // `OnSelectUnitChanged`, and for the hint texts.
                        this.MaxValue = SystemUnit.ToDisplayValueStr(scaleParam.MaxValue, scaleParam.UnitIndex, 1000, true, 0);
                        this.MinValue = SystemUnit.ToDisplayValueStr(scaleParam.MinValue, scaleParam.UnitIndex, 1000, true, 0);
                        this.MajorSize = SystemUnit.ToDisplayValueStr(scaleParam.MajorSize, scaleParam.UnitIndex, 1000, true, 0);
                        this.MinorSize = SystemUnit.ToDisplayValueStr(scaleParam.MinorSize, scaleParam.UnitIndex, 1000, true, 0);
                        this.MajorSizeWaterMark = SystemUnit.ToDisplayValueStr(scaleParam.MajorSizeAuto, scaleParam.UnitIndex, 1000, true, 0);
                        this.MinorSizeWaterMark = SystemUnit.ToDisplayValueStr(scaleParam.MinorSizeAuto, scaleParam.UnitIndex, 1000, true, 0);
                    }
                    else
                    {
                        // Blank stored values stay blank so the auto hint shows; otherwise the
                        // converted number is printed with ten decimals and trailing zeros
                        // removed, e.g. 2.5 gives "2.5000000000" then "2.5", and 3 gives "3." then
                        // "3".
                        if (!string.IsNullOrWhiteSpace(scaleParam.MaxValue))
                        {
                            this.MaxValue = SystemUnit.ToDisplayValue(scaleParam.MaxValue, scaleParam.UnitIndex).ToString("f10").TrimEnd('0').TrimEnd('.');
                        }
                        else
                        {
                            this.MaxValue = string.Empty;
                        }
                        if (!string.IsNullOrWhiteSpace(scaleParam.MinValue))
                        {
                            this.MinValue = SystemUnit.ToDisplayValue(scaleParam.MinValue, scaleParam.UnitIndex).ToString("f10").TrimEnd('0').TrimEnd('.');
                        }
                        else
                        {
                            this.MinValue = string.Empty;
                        }
                        if (!string.IsNullOrWhiteSpace(scaleParam.MajorSize))
                        {
                            this.MajorSize = SystemUnit.ToDisplayValue(scaleParam.MajorSize, scaleParam.UnitIndex).ToString("f10").TrimEnd('0').TrimEnd('.');
                        }
                        else
                        {
                            this.MajorSize = string.Empty;
                        }
                        if (!string.IsNullOrWhiteSpace(scaleParam.MinorSize))
                        {
                            this.MinorSize = SystemUnit.ToDisplayValue(scaleParam.MinorSize, scaleParam.UnitIndex).ToString("f10").TrimEnd('0').TrimEnd('.');
                        }
                        else
                        {
                            this.MinorSize = string.Empty;
                        }
                        // Hints are converted without a blank check, so the auto sizes are always
                        // shown in the current unit.
                        this.MajorSizeWaterMark = SystemUnit.ToDisplayValue(scaleParam.MajorSizeAuto, scaleParam.UnitIndex).ToString("f10").TrimEnd('0').TrimEnd('.');
                        this.MinorSizeWaterMark = SystemUnit.ToDisplayValue(scaleParam.MinorSizeAuto, scaleParam.UnitIndex).ToString("f10").TrimEnd('0').TrimEnd('.');
                    }

                    this.cbUnit.IsEnabled = true;
                    this.UnitList.Clear();
                    // Offers the up to fifteen unit indices right after the type's own index,
                    // skipping those with no label.
                    for (int i = (int)type + 1; i < (int)type + 16; i++)
                    {
                        string strUnit = Unit.GetUnit((Unit.UnitIndex)i);
                        if (string.IsNullOrWhiteSpace(strUnit))
                        {
                            continue;
                        }
                        this.UnitList.Add(strUnit);
                    }
                    string strIndexUnit = Unit.GetUnit(scaleParam.UnitIndex);
                    // Keeps the stored unit when it is among the offers, else takes the first one;
                    // assigning `SelectUnit` triggers `OnSelectUnitChanged`, which runs with
                    // `_isSettingParam` still true.
                    if (this.UnitList.Contains(strIndexUnit))
                    {
                        this.SelectUnit = strIndexUnit;
                    }
                    else
                    {
                        this.SelectUnit = this.UnitList.First();
                    }
                }
                else
                {
                    // Raw strings are shown unchanged; only the numeric auto sizes go through the
                    // trimmed ten-decimal format.
                    this.MaxValue = scaleParam.MaxValue;
                    this.MinValue = scaleParam.MinValue;
                    this.MajorSize = scaleParam.MajorSize;
                    this.MajorSizeWaterMark = scaleParam.MajorSizeAuto.ToString("f10").TrimEnd('0').TrimEnd('.');
                    this.MinorSizeWaterMark = scaleParam.MinorSizeAuto.ToString("f10").TrimEnd('0').TrimEnd('.');
                    this.MinorSize = scaleParam.MinorSize;

                    this.SelectUnit = null;
                    this.UnitList.Clear();
                    this.cbUnit.IsEnabled = false;
                }

                // Colour and title are shared across unit types and so are set after both
                // branches.
                this.CurveColor = scaleParam.CurveColor;
                this.CurveTitle = scaleParam.CurveTitle;

            }
            catch (Exception ex)
            {
                // Errors are only logged, so a failure can leave the form partly filled.
                Common.LogFile.LogErr(ex.ToString());
            }
            finally
            {
                // Reset in `finally` so later user edits enable Apply again even after an
                // exception.
                this._isSettingParam = false;
            }
        }

        /// <summary>
        /// 读取显示参数
        /// </summary>
        private bool GetParam(string strAxis)
        {
            // Validates the shown values and writes them into the named axis; a false result
            // leaves the caller on the current form.
            if (!this.AxisPramm.DicScaleParams.ContainsKey(strAxis))
            {
                return false;
            }
            ScaleParam scaleParam = this.AxisPramm.DicScaleParams[strAxis];
            // Time fields are checked first, before anything is written, so a bad time string
            // changes nothing.
            if (!this.CheckTestBox(this.MaxValue, scaleParam.UnitIndex))
            {
                return false;
            }
            if (!this.CheckTestBox(this.MinValue, scaleParam.UnitIndex))
            {
                return false;
            }
            if (!this.CheckTestBox(this.MajorSize, scaleParam.UnitIndex))
            {
                return false;
            }
            if (!this.CheckTestBox(this.MinorSize, scaleParam.UnitIndex))
            {
                return false;
            }

            // The chosen unit is applied before conversion, so the typed values are read in the
            // unit the user sees.
            if (!string.IsNullOrWhiteSpace(this.SelectUnit))
            {
                scaleParam.UnitIndex = Unit.GetIndex(this.SelectUnit);
            }
            // Blank fields are stored as empty strings, which `SetParam` later shows as blank with
            // the auto hint.
            scaleParam.MaxValue = this.OnGetText(this.MaxValue, scaleParam.UnitIndex);
            scaleParam.MinValue = this.OnGetText(this.MinValue, scaleParam.UnitIndex);
            scaleParam.MajorSize = this.OnGetText(this.MajorSize, scaleParam.UnitIndex);
            scaleParam.MinorSize = this.OnGetText(this.MinorSize, scaleParam.UnitIndex);
            scaleParam.CurveColor = this.CurveColor;
            scaleParam.CurveTitle = this.CurveTitle;

            // 验证值合理性
            if (!string.IsNullOrWhiteSpace(scaleParam.MaxValue) && !string.IsNullOrWhiteSpace(scaleParam.MinValue))
            {
                double d1 = double.Parse(scaleParam.MaxValue);
                double d2 = double.Parse(scaleParam.MinValue);
                if (d2 >= d1)
                {
                    WpfControl.Utils.MessageBoxEx.Show(string.Format(Resource2.largeThan, Resource.maxValue, Resource.minValue), Resource.tip);
                    return false;
                }
            }

            // 验证值合理性
            if (!string.IsNullOrWhiteSpace(scaleParam.MajorSize) && !string.IsNullOrWhiteSpace(scaleParam.MinorSize))
            {
                double d1 = double.Parse(scaleParam.MajorSize);
                double d2 = double.Parse(scaleParam.MinorSize);
                if (d2 >= d1)
                {
                    WpfControl.Utils.MessageBoxEx.Show(string.Format(Resource2.largeThan, Resource.MajorSize, Resource.MinorSize), Resource.tip);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 检查时间合法性
        /// </summary>
        private bool CheckTestBox(string str, Unit.UnitIndex unitIndex)
        {
            // Only time units are checked; blank text and any other unit pass.
            if (unitIndex == Unit.UnitIndex.Text_min || unitIndex == Unit.UnitIndex.Text_s)//时间
            {
                if (!string.IsNullOrWhiteSpace(str))
                {
                    // `IsTime` is given the unit so the expected format matches seconds or
                    // minutes.
                    if (!ValueValidate.IsTime(str, unitIndex))
                    {
                        WpfControl.Utils.MessageBoxEx.Show(Resource.inputTimeFormatErr3, Resource.tip);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Converts one displayed value back to its base-unit string, keeping blank as empty.
        /// </summary>
        private string OnGetText(string str, Unit.UnitIndex unitIndex)
        {
            if (string.IsNullOrWhiteSpace(str))
            {
                return string.Empty;
            }
            else
            {
                return SystemUnit.ToBaseValueStr(str, unitIndex);
            }
        }

        /// <summary>
        /// Called by the weaver when `SelectUnit` changes. It converts the shown values from the
        /// old unit to base, switches the axis's unit, and redisplays them in the new unit, so the
        /// quantity stays the same.
        /// </summary>
        private void OnSelectUnitChanged()
        {
            try
            {
                if (this._isLoading)
                {
                    return;
                }
                // The old unit must be read before `UnitIndex` is overwritten below, or the text
                // would be converted with the wrong factor.
                ScaleParam scaleParam = this.AxisPramm.DicScaleParams[this.SelectAxis];
                Unit.UnitIndex unitIndex = scaleParam.UnitIndex;
                string strMaxValue = SystemUnit.ToBaseValueStr(this.MaxValue, unitIndex);
                string strMinValue = SystemUnit.ToBaseValueStr(this.MinValue, unitIndex);
                // The tick sizes are read from the text boxes' `Text` instead of the bound
                // properties.
                string strMajorSize = SystemUnit.ToBaseValueStr(this.txtMajorSize.Text, unitIndex);
                string strMinorSize = SystemUnit.ToBaseValueStr(this.txtMinorSize.Text, unitIndex);
                if (!string.IsNullOrWhiteSpace(this.SelectUnit))
                {
                    unitIndex = Unit.GetIndex(this.SelectUnit);
                }
                // The axis's unit changes at once, not only on OK or Apply.
                scaleParam.UnitIndex = unitIndex;
                if (unitIndex == Unit.UnitIndex.Text_min || unitIndex == Unit.UnitIndex.Text_s)
                {
                    this.txtMaxValue.TextInputType = WpfControl.Controls.LimitTextBox.InputType.Text;
                    this.txtMinValue.TextInputType = WpfControl.Controls.LimitTextBox.InputType.Text;
                    this.txtMajorSize.TextInputType = WpfControl.Controls.LimitTextBox.InputType.Text;
                    this.txtMinorSize.TextInputType = WpfControl.Controls.LimitTextBox.InputType.Text;

                    this.MaxValue = SystemUnit.ToDisplayValueStr(strMaxValue, unitIndex, 1000, true, 0);
                    this.MinValue = SystemUnit.ToDisplayValueStr(strMinValue, unitIndex, 1000, true, 0);
                    // Blank tick sizes are left blank so their auto hints keep showing.
                    if (!string.IsNullOrWhiteSpace(strMajorSize))
                    {
                        this.MajorSize = SystemUnit.ToDisplayValueStr(strMajorSize, unitIndex, 1000, true, 0);
                    }
                    if (!string.IsNullOrWhiteSpace(strMinorSize))
                    {
                        this.MinorSize = SystemUnit.ToDisplayValueStr(strMinorSize, unitIndex, 1000, true, 0);
                    }
                    this.MajorSizeWaterMark = SystemUnit.ToDisplayValueStr(scaleParam.MajorSizeAuto, unitIndex, 1000, true, 0);
                    this.MinorSizeWaterMark = SystemUnit.ToDisplayValueStr(scaleParam.MinorSizeAuto, unitIndex, 1000, true, 0);
                }
                else
                {
                    // Leaving a time unit turns the boxes back to numeric input.
                    this.txtMaxValue.TextInputType = WpfControl.Controls.LimitTextBox.InputType.Double;
                    this.txtMinValue.TextInputType = WpfControl.Controls.LimitTextBox.InputType.Double;
                    this.txtMajorSize.TextInputType = WpfControl.Controls.LimitTextBox.InputType.Double;
                    this.txtMinorSize.TextInputType = WpfControl.Controls.LimitTextBox.InputType.Double;

                    if (!string.IsNullOrWhiteSpace(strMaxValue))
                    {
                        this.MaxValue = SystemUnit.ToDisplayValue(strMaxValue, unitIndex).ToString("f10").TrimEnd('0').TrimEnd('.');
                    }
                    if (!string.IsNullOrWhiteSpace(strMinValue))
                    {
                        this.MinValue = SystemUnit.ToDisplayValue(strMinValue, unitIndex).ToString("f10").TrimEnd('0').TrimEnd('.');
                    }
                    if (!string.IsNullOrWhiteSpace(strMajorSize))
                    {
                        this.MajorSize = SystemUnit.ToDisplayValue(strMajorSize, unitIndex).ToString("f10").TrimEnd('0').TrimEnd('.');
                    }
                    if (!string.IsNullOrWhiteSpace(strMinorSize))
                    {
                        this.MinorSize = SystemUnit.ToDisplayValue(strMinorSize, unitIndex).ToString("f10").TrimEnd('0').TrimEnd('.');
                    }
                    this.MajorSizeWaterMark = SystemUnit.ToDisplayValue(scaleParam.MajorSizeAuto, unitIndex).ToString("f10").TrimEnd('0').TrimEnd('.');
                    this.MinorSizeWaterMark = SystemUnit.ToDisplayValue(scaleParam.MinorSizeAuto, unitIndex).ToString("f10").TrimEnd('0').TrimEnd('.');
                }
                // During `SetParam` the conversion still runs but does not count as a user change.
                if (!this._isSettingParam)
                {
                    this.IsEnableApply = true;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Called by the weaver when `SelectAxis` changes. The axis still on screen (`CurrentAxis`)
        /// is saved first; only if it is valid does the form switch to the new axis.
        /// </summary>
        private void OnSelectAxisChanged()
        {
            try
            {
                if (this._isLoading)
                {
                    return;
                }
                // On failure the selection goes back to the axis still shown, with `_isLoading`
                // set so this handler returns at once instead of running again.
                if (!this.GetParam(this.CurrentAxis))
                {
                    this._isLoading = true;
                    this.SelectAxis = this.CurrentAxis;
                    this._isLoading = false;
                }
                else
                {
                    // `CurrentAxis` must be updated before `SetParam`, so the next save targets
                    // the axis now on screen.
                    this.CurrentAxis = this.SelectAxis;
                    this.SetParam(this.CurrentAxis);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Target of every `OnChangedMethod` attribute above: any bound text edit outside loading
        /// or refreshing enables Apply.
        /// </summary>
        private void OnTextChanged()
        {
            if (!this._isLoading && !this._isSettingParam)
            {
                this.IsEnableApply = true;
            }
        }

        /// <summary>
        /// 选择颜色
        /// </summary>
        public ICommand ColorSelectCmd
        {
            get
            {
                // Each read of the property builds a new command; the argument is not used.
                return new RelayCommand<string>((type) =>
                {
                    Drawing.Color color = Drawing.Color.White;
                    color = this.CurveColor;

                    // System.Drawing and WPF colours are converted channel by channel, keeping
                    // alpha, red, green and blue.
                    WinColorSelecter dlg = new WinColorSelecter()
                    {
                        StartType = WinStartType.OwnerCenter,
                        SelectColorBrush = new Media.SolidColorBrush(Media.Color.FromArgb(color.A, color.R, color.G, color.B)),
                    };
                    bool? showdlg = dlg.ShowDialog();
                    // Only a confirmed dialog changes the colour and enables Apply; a cancelled
                    // one leaves both as they were.
                    if (showdlg == true)
                    {
                        Media.Color selColor = dlg.SelectColorBrush.Color;
                        color = Drawing.Color.FromArgb(selColor.A, selColor.R, selColor.G, selColor.B);
                        this.CurveColor = color;
                        this.IsEnableApply = true;
                    }
                });
            }
        }

        //是否显示曲线名称
        void OnTitleInAxisChanged()
        {
            if (!this._isLoading && !this._isSettingParam)
            {
                this.IsEnableApply = true;
            }
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Saves the selected axis, which equals `CurrentAxis` once a switch has succeeded,
                // then copies the shared fields; a failed check keeps the window open.
                if(!GetParam(this.SelectAxis))
                {
                    return;
                }
                this.AxisPramm.AxisWidth = this.AxisWidth;
                this.AxisPramm.MajorAxisLength = this.MajorAxisLength;
                this.AxisPramm.TitleInAxis = this.TitleInAxis;
                // Set before closing so the caller can tell OK from other ways of closing.
                this.CloseOK = true;
                this.Close();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Shared fields are not copied here, but per-axis values saved by earlier axis
            // switches or Apply stay in the settings object.
            this.CloseOK = false;
            this.Close();
        }
        private void btnApply_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same write-back as OK, but the window stays open and listeners are told through
                // `OnApply`.
                if (!this.GetParam(this.SelectAxis))
                {
                    return;
                }
                this.AxisPramm.AxisWidth = this.AxisWidth;
                this.AxisPramm.MajorAxisLength = this.MajorAxisLength;
                this.AxisPramm.TitleInAxis = this.TitleInAxis;
                this.OnApply?.Invoke(this, e);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
    }
}
