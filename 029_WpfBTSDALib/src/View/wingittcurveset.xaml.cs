/*
 * Popup window for editing a curve's color, its curve type and the axis settings held in an
 * AxisParam, writing accepted values back into that object. The constructor stores the AxisParam,
 * color and type. On Loaded, InitData converts the "X" and "Y1" scale parameters into display
 * strings and fills the bound properties, and only then is the window made its own DataContext.
 * Once loading is over, edits to text, radio buttons or color enable Apply. OK and Apply check the
 * edited text and convert it back through GetParamX and GetParamY, then store the axis width and
 * major axis length. OK also sets CloseOK and closes the window, while Apply raises OnApply and
 * leaves it open.
 */
using BTSBusinessControls.Views;
using Common;
using static Curve.ScaleSetWnd;
using WpfCommon.Helpers;
using WpfControl.Controls;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Drawing;
using System.Drawing.Drawing2D;
using WpfControl.Utils;
using Common.Resource;

namespace WpfBTSDALib.View
{
    /// <summary>
    /// WinGITTCurveSet.xaml 的交互逻辑
    /// </summary>
    public partial class WinGITTCurveSet : WindowPopup, INotifyPropertyChanged
    {

        #region 属性
        /// <summary>
        /// Raised by Apply after the edited values have been written into AxisPramm, so a listener
        /// can use them while the window stays open; the sender is this window and the args are the
        /// Apply button's RoutedEventArgs.
        /// </summary>
        public event EventHandler OnApply;

        /// <summary>
        /// Lets bindings refresh when a setter changes a value; the window is its own DataContext
        /// once Loaded has run.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Axis settings being edited: InitData reads from it, and OK and Apply write the checked
        /// values back into its "X" and "Y1" scale entries and its width and tick-length fields.
        /// </summary>
        public AxisParam AxisPramm;

        private bool _CloseOK = false;
        /// <summary>
        /// Result for the caller: true only after OK has passed every check and saved, false after
        /// Cancel, and left at its false default if the window is closed any other way; the private
        /// setter lets only the buttons decide it.
        /// </summary>
        public bool CloseOK
        {
            get { return _CloseOK; }
            private set
            {
                if (_CloseOK != value)
                {
                    _CloseOK = value;
                    OnPropertyChanged("CloseOK");
                }
            }
        }

        private string _maxValueX;
        /// <summary>
        /// X axis maximum as display-unit text; an empty string means no value is set, and
        /// GetParamX converts it back to a base-value string.
        /// </summary>
        public string MaxValueX
        {
            get { return _maxValueX; }
            set
            {
                // string.Equals accepts null on either side, so PropertyChanged is raised only
                // when the text really changes, and assigning the same value raises nothing.
                if (!string.Equals(_maxValueX, value))
                {
                    _maxValueX = value;
                    OnPropertyChanged("MaxValueX");
                }
            }
        }
        private string _minValueX;
        public string MinValueX
        {
            get { return _minValueX; }
            set
            {
                if (!string.Equals(_minValueX, value))
                {
                    _minValueX = value;
                    OnPropertyChanged("MinValueX");
                }
            }
        }
        private string _majorSizeX;
        public string MajorSizeX
        {
            get { return _majorSizeX; }
            set
            {
                if (!string.Equals(_majorSizeX, value))
                {
                    _majorSizeX = value;
                    OnPropertyChanged("MajorSizeX");
                }
            }
        }
        private string _minorSizeX;
        public string MinorSizeX
        {
            get { return _minorSizeX; }
            set
            {
                if (!string.Equals(_minorSizeX, value))
                {
                    _minorSizeX = value;
                    OnPropertyChanged("MinorSizeX");
                }
            }
        }
        /// <summary>
        /// Hint text for the X major step, taken from the scale's automatic step; InitData fills it
        /// and nothing copies it back.
        /// </summary>
        private string _majorSizeWaterMarkX;
        public string MajorSizeWaterMarkX
        {
            get { return _majorSizeWaterMarkX; }
            set
            {
                if (!string.Equals(_majorSizeWaterMarkX, value))
                {
                    _majorSizeWaterMarkX = value;
                    OnPropertyChanged("MajorSizeWaterMarkX");
                }
            }
        }
        private string _minorSizeWaterMarkX;
        public string MinorSizeWaterMarkX
        {
            get { return _minorSizeWaterMarkX; }
            set
            {
                if (!string.Equals(_minorSizeWaterMarkX, value))
                {
                    _minorSizeWaterMarkX = value;
                    OnPropertyChanged("MinorSizeWaterMarkX");
                }
            }
        }
        /// <summary>
        /// Y axis counterparts of the X fields, backed by the "Y1" scale entry rather than by a "Y"
        /// key.
        /// </summary>
        private string _maxValueY;
        public string MaxValueY
        {
            get { return _maxValueY; }
            set
            {
                if (!string.Equals(_maxValueY, value))
                {
                    _maxValueY = value;
                    OnPropertyChanged("MaxValueY");
                }
            }
        }
        private string _minValueY;
        public string MinValueY
        {
            get { return _minValueY; }
            set
            {
                if (!string.Equals(_minValueY, value))
                {
                    _minValueY = value;
                    OnPropertyChanged("MinValueY");
                }
            }
        }
        private string _majorSizeY;
        public string MajorSizeY
        {
            get { return _majorSizeY; }
            set
            {
                if (!string.Equals(_majorSizeY, value))
                {
                    _majorSizeY = value;
                    OnPropertyChanged("MajorSizeY");
                }
            }
        }
        private string _minorSizeY;
        public string MinorSizeY
        {
            get { return _minorSizeY; }
            set
            {
                if (!string.Equals(_minorSizeY, value))
                {
                    _minorSizeY = value;
                    OnPropertyChanged("MinorSizeY");
                }
            }
        }

        private string _majorSizeWaterMarkY;
        public string MajorSizeWaterMarkY
        {
            get { return _majorSizeWaterMarkY; }
            set
            {
                if (!string.Equals(_majorSizeWaterMarkY, value))
                {
                    _majorSizeWaterMarkY = value;
                    OnPropertyChanged("MajorSizeWaterMarkY");
                }
            }
        }
        private string _minorSizeWaterMarkY;
        public string MinorSizeWaterMarkY
        {
            get { return _minorSizeWaterMarkY; }
            set
            {
                if (!string.Equals(_minorSizeWaterMarkY, value))
                {
                    _minorSizeWaterMarkY = value;
                    OnPropertyChanged("MinorSizeWaterMarkY");
                }
            }
        }

        /// <summary>
        /// Axis line width and major tick length are copied as raw strings to and from AxisPramm,
        /// with no unit conversion and no checks, in both modes.
        /// </summary>
        private string _AxisWidth;
        public string AxisWidth
        {
            get { return _AxisWidth; }
            set
            {
                if (!string.Equals(_AxisWidth, value))
                {
                    _AxisWidth = value;
                    OnPropertyChanged("AxisWidth");
                }
            }
        }
        /// <summary>
        /// Filled from AxisPramm.AxisWidthAuto by InitData; nothing in this class copies it back.
        /// </summary>
        private string _AxisWidthWaterMark;
        public string AxisWidthWaterMark
        {
            get { return _AxisWidthWaterMark; }
            set
            {
                if (!string.Equals(_AxisWidthWaterMark, value))
                {
                    _AxisWidthWaterMark = value;
                    OnPropertyChanged("AxisWidthWaterMark");
                }
            }
        }

        private string _MajorAxisLength;
        public string MajorAxisLength
        {
            get { return _MajorAxisLength; }
            set
            {
                if (!string.Equals(_MajorAxisLength, value))
                {
                    _MajorAxisLength = value;
                    OnPropertyChanged("MajorAxisLength");
                }
            }
        }
        private string _MajorAxisLengthWaterMark;
        public string MajorAxisLengthWaterMark
        {
            get { return _MajorAxisLengthWaterMark; }
            set
            {
                if (!string.Equals(_MajorAxisLengthWaterMark, value))
                {
                    _MajorAxisLengthWaterMark = value;
                    OnPropertyChanged("MajorAxisLengthWaterMark");
                }
            }
        }

        /// <summary>
        /// Stored as System.Drawing.Color, the same type the constructor receives;
        /// ColorButton_Click converts it to and from a WPF color for the picker. The white default
        /// lasts only until the constructor assigns the caller's color.
        /// </summary>
        private System.Drawing.Color _CurveColor = System.Drawing.Color.White; //曲线颜色
        public System.Drawing.Color CurveColor
        {
            get { return _CurveColor; }
            set
            {
                if (this._CurveColor != value)
                {
                    this._CurveColor = value;
                    OnPropertyChanged("CurveColor");
                }
            }
        }

        /// <summary>
        /// Integer curve type set from the constructor argument; nothing in this class interprets
        /// its value.
        /// </summary>
        private int _CurveType = 0; //曲线类型
        public int CurveTypeSelect
        {
            get { return _CurveType; }
            set
            {
                if (this._CurveType != value)
                {
                    this._CurveType = value;
                    OnPropertyChanged("CurveTypeSelect");
                }
            }
        }
        #endregion

        #region 成员变量
        /// <summary>
        /// True while the constructor or InitData is assigning values; the TextChanged and Checked
        /// handlers do nothing while it is set.
        /// </summary>
        private bool _isLoading;
        private bool _isEnableApply;
        /// <summary>
        /// Bound enable state for Apply: the edit handlers and a confirmed color pick set it, and
        /// nothing in this class clears it, not even a successful Apply.
        /// </summary>
        public bool IsEnableApply
        {
            get { return _isEnableApply; }
            set
            {
                if (_isEnableApply != value)
                {
                    _isEnableApply = value;
                    OnPropertyChanged("IsEnableApply");
                }
            }
        }

        /// <summary>
        /// In the default true mode the X and Y scale fields are loaded, checked and saved. When
        /// false, only axis width and major axis length are handled, and the constructor changes
        /// the window height.
        /// </summary>
        private bool _isGITTModel = true;
        public bool IsGITTModel
        {
            get { return _isGITTModel; }
            set
            {
                if (_isGITTModel != value)
                {
                    _isGITTModel = value;
                    OnPropertyChanged("IsGITTModel");
                }
            }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public WinGITTCurveSet(System.Drawing.Color curveColor, int curveType, AxisParam axisParam, bool isgitt = true)
        {
            InitializeComponent();
            _isLoading = true;
            this.AxisPramm = axisParam;

            this.CurveColor = curveColor;
            this.CurveTypeSelect = curveType;
            this.IsGITTModel = isgitt;
			// The height of 265 is set after InitializeComponent, so it replaces any height the
			// markup applied.
			if(!this.IsGITTModel)
			{
				this.Height = 265;
			}
            // Scale data is loaded in the Loaded handler instead of here, so the constructor only
            // stores its arguments.
            this.Loaded += WinGITTCurveSet_Loaded;
            _isLoading = false;
        }
        private void WinGITTCurveSet_Loaded(object sender, RoutedEventArgs e)
        {
            // InitData fills every property before DataContext is assigned, so the bindings pick
            // up the finished values when the context is set.
            InitData();
            this.DataContext = this;
        }
        #endregion

        #region
        private void InitData()
        {
            _isLoading = true;
            // Only GITT mode loads the X and Y scale text. Each axis takes one of two paths by
            // unit: Time_h and Time_d go through ToDisplayValueStr, and every other unit is
            // converted to a number by ToDisplayValue and then trimmed.
            if (IsGITTModel)
            {
                ScaleParam p = AxisPramm.DicScaleParams["X"];
                if (p.UnitIndex == Unit.UnitIndex.Time_h || p.UnitIndex == Unit.UnitIndex.Time_d)
                {
                    // The time path has no blank check; every value, including the watermarks, is
                    // passed straight to ToDisplayValueStr.
                    MaxValueX = SystemUnit.ToDisplayValueStr(p.MaxValue, p.UnitIndex, 1000, true);
                    MinValueX = SystemUnit.ToDisplayValueStr(p.MinValue, p.UnitIndex, 1000, true);
                    MajorSizeX = SystemUnit.ToDisplayValueStr(p.MajorSize, p.UnitIndex, 1000, true);
                    MinorSizeX = SystemUnit.ToDisplayValueStr(p.MinorSize, p.UnitIndex, 1000, true);
                    MajorSizeWaterMarkX = SystemUnit.ToDisplayValueStr(p.MajorSizeAuto, p.UnitIndex, 1000, true);
                    MinorSizeWaterMarkX = SystemUnit.ToDisplayValueStr(p.MinorSizeAuto, p.UnitIndex, 1000, true);
                }
                else
                {
                    // On the number path a blank stored value becomes an empty field, while the
                    // two watermark values below are converted with no blank check.
                    if (!string.IsNullOrWhiteSpace(p.MaxValue))
                    {
                        // Example of the trim: 2.5 prints as "2.5000000000", and dropping trailing
                        // zeros leaves "2.5". For 100 the steps are "100.0000000000", then "100.",
                        // then "100", because the point stops the zero trim before it reaches the
                        // integer's own zeros. A value smaller than 0.00000000005 in magnitude
                        // prints as "0".
                        MaxValueX = SystemUnit.ToDisplayValue(p.MaxValue, p.UnitIndex).ToString("f10").TrimEnd('0').TrimEnd('.');
                    }
                    else
                    {
                        MaxValueX = string.Empty;
                    }
                    if (!string.IsNullOrWhiteSpace(p.MinValue))
                    {
                        MinValueX = SystemUnit.ToDisplayValue(p.MinValue, p.UnitIndex).ToString("f10").TrimEnd('0').TrimEnd('.');
                    }
                    else
                    {
                        MinValueX = string.Empty;
                    }
                    if (!string.IsNullOrWhiteSpace(p.MajorSize))
                    {
                        MajorSizeX = SystemUnit.ToDisplayValue(p.MajorSize, p.UnitIndex).ToString("f10").TrimEnd('0').TrimEnd('.');
                    }
                    else
                    {
                        MajorSizeX = string.Empty;
                    }
                    if (!string.IsNullOrWhiteSpace(p.MinorSize))
                    {
                        MinorSizeX = SystemUnit.ToDisplayValue(p.MinorSize, p.UnitIndex).ToString("f10").TrimEnd('0').TrimEnd('.');
                    }
                    else
                    {
                        MinorSizeX = string.Empty;
                    }
                    MajorSizeWaterMarkX = SystemUnit.ToDisplayValue(p.MajorSizeAuto, p.UnitIndex).ToString("f10").TrimEnd('0').TrimEnd('.');
                    MinorSizeWaterMarkX = SystemUnit.ToDisplayValue(p.MinorSizeAuto, p.UnitIndex).ToString("f10").TrimEnd('0').TrimEnd('.');
                }

                // The Y fields come from the "Y1" entry and use the same two-path conversion as X.
                ScaleParam p2 = AxisPramm.DicScaleParams["Y1"];
                if (p2.UnitIndex == Unit.UnitIndex.Time_h || p2.UnitIndex == Unit.UnitIndex.Time_d)
                {
                    MaxValueY = SystemUnit.ToDisplayValueStr(p2.MaxValue, p2.UnitIndex, 1000, true);
                    MinValueY = SystemUnit.ToDisplayValueStr(p2.MinValue, p2.UnitIndex, 1000, true);
                    MajorSizeY = SystemUnit.ToDisplayValueStr(p2.MajorSize, p2.UnitIndex, 1000, true);
                    MinorSizeY = SystemUnit.ToDisplayValueStr(p2.MinorSize, p2.UnitIndex, 1000, true);
                    MajorSizeWaterMarkY = SystemUnit.ToDisplayValueStr(p2.MajorSizeAuto, p2.UnitIndex, 1000, true);
                    MinorSizeWaterMarkY = SystemUnit.ToDisplayValueStr(p2.MinorSizeAuto, p2.UnitIndex, 1000, true);
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(p2.MaxValue))
                    {
                        MaxValueY = SystemUnit.ToDisplayValue(p2.MaxValue, p2.UnitIndex).ToString("f10").TrimEnd('0').TrimEnd('.');
                    }
                    else
                    {
                        MaxValueY = string.Empty;
                    }
                    if (!string.IsNullOrWhiteSpace(p2.MinValue))
                    {
                        MinValueY = SystemUnit.ToDisplayValue(p2.MinValue, p2.UnitIndex).ToString("f10").TrimEnd('0').TrimEnd('.');
                    }
                    else
                    {
                        MinValueY = string.Empty;
                    }
                    if (!string.IsNullOrWhiteSpace(p2.MajorSize))
                    {
                        MajorSizeY = SystemUnit.ToDisplayValue(p2.MajorSize, p2.UnitIndex).ToString("f10").TrimEnd('0').TrimEnd('.');
                    }
                    else
                    {
                        MajorSizeY = string.Empty;
                    }
                    if (!string.IsNullOrWhiteSpace(p2.MinorSize))
                    {
                        MinorSizeY = SystemUnit.ToDisplayValue(p2.MinorSize, p2.UnitIndex).ToString("f10").TrimEnd('0').TrimEnd('.');
                    }
                    else
                    {
                        MinorSizeY = string.Empty;
                    }
                    MajorSizeWaterMarkY = SystemUnit.ToDisplayValue(p2.MajorSizeAuto, p2.UnitIndex).ToString("f10").TrimEnd('0').TrimEnd('.');
                    MinorSizeWaterMarkY = SystemUnit.ToDisplayValue(p2.MinorSizeAuto, p2.UnitIndex).ToString("f10").TrimEnd('0').TrimEnd('.');
                }
            }
            // These four copies sit outside the IsGITTModel branch, so they run in both modes.
            AxisWidth = AxisPramm.AxisWidth;
            AxisWidthWaterMark = AxisPramm.AxisWidthAuto;
            MajorAxisLength = AxisPramm.MajorAxisLength;
            MajorAxisLengthWaterMark = AxisPramm.MajorAxisLengthAuto;

            // Cleared last, so only changes made after loading can enable Apply.
            _isLoading = false;
        }

        #region X/Y轴参数获取
        /// <summary>
        /// 获取X轴参数
        /// </summary>
        private bool GetParamX()
        {
            // Works in three steps. Each of the four texts must pass CheckTestBox, then OnGetText
            // turns non-blank texts into base-value strings, and then each min/max and minor/major
            // pair is compared when both of its values are present. The four strings are written
            // into p only after every step passes, so a rejection returns false with p unchanged.
            ScaleParam p = AxisPramm.DicScaleParams["X"];
            if (!CheckTestBox(MaxValueX, p.UnitIndex))
            {
                return false;
            }
            if (!CheckTestBox(MinValueX, p.UnitIndex))
            {
                return false;
            }
            if (!CheckTestBox(MajorSizeX, p.UnitIndex))
            {
                return false;
            }
            if (!CheckTestBox(MinorSizeX, p.UnitIndex))
            {
                return false;
            }
            string maxValue = OnGetText(MaxValueX, p.UnitIndex);
            string minValue = OnGetText(MinValueX, p.UnitIndex);
            string majorSize = OnGetText(MajorSizeX, p.UnitIndex);
            string minorSize = OnGetText(MinorSizeX, p.UnitIndex);
            //最大小值比较
            if (!string.IsNullOrWhiteSpace (maxValue) && !string.IsNullOrWhiteSpace(minValue))
            {
                // double.Parse uses the current culture. Text that does not parse throws here, and
                // the button handler's catch logs the exception while the window stays open.
                double max = double.Parse(maxValue);
                if (double.Parse(minValue) >= max)
                {
                    MessageBoxEx.Show(string.Format(Resource2.largeThan, Resource.maxValue, Resource.minValue), Resource.tip);
                    return false;
                }
            }
            //主次刻度最大小值比较
            if (!string.IsNullOrWhiteSpace(majorSize) && !string.IsNullOrWhiteSpace(minorSize))
            {
                double major = double.Parse(majorSize);
                if (double.Parse(minorSize) >= major)
                {
                    MessageBoxEx.Show(string.Format(Resource2.largeThan,Resource.MajorSize,Resource.MinorSize), Resource.tip);
                    return false;
                }
            }
            // Blank fields are stored as empty strings, which InitData shows as empty fields the
            // next time the window opens.
            p.MaxValue = maxValue;
            p.MinValue = minValue;
            p.MajorSize = majorSize;
            p.MinorSize = minorSize;
            return true;
        }

        /// <summary>
        /// 获取Y轴参数
        /// </summary>
        private bool GetParamY()
        {
            // Mirrors GetParamX for the "Y1" scale and the Y fields. It runs only after GetParamX
            // has succeeded, because both button handlers short-circuit on the X result.
            ScaleParam p = AxisPramm.DicScaleParams["Y1"];
            if (!CheckTestBox(MaxValueY, p.UnitIndex))
            {
                return false;
            }
            if (!CheckTestBox(MinValueY, p.UnitIndex))
            {
                return false;
            }
            if (!CheckTestBox(MajorSizeY, p.UnitIndex))
            {
                return false;
            }
            if (!CheckTestBox(MinorSizeY, p.UnitIndex))
            {
                return false;
            }
            string maxValue = OnGetText(MaxValueY, p.UnitIndex);
            string minValue = OnGetText(MinValueY, p.UnitIndex);
            string majorSize = OnGetText(MajorSizeY, p.UnitIndex);
            string minorSize = OnGetText(MinorSizeY, p.UnitIndex);
            //最大小值比较
            if (!string.IsNullOrWhiteSpace(maxValue) && !string.IsNullOrWhiteSpace(minValue))
            {
                double max = double.Parse(maxValue);
                if (double.Parse(minValue) >= max)
                {
                    MessageBoxEx.Show(string.Format(Resource2.largeThan, Resource.maxValue, Resource.minValue), Resource.tip);
                    return false;
                }
            }
            //主次刻度最大小值比较
            if (!string.IsNullOrWhiteSpace(majorSize) && !string.IsNullOrWhiteSpace(minorSize))
            {
                double major = double.Parse(majorSize);
                if (double.Parse(minorSize) >= major)
                {
                    MessageBoxEx.Show(string.Format(Resource2.largeThan, Resource.MajorSize, Resource.MinorSize), Resource.tip);
                    return false;
                }
            }
            p.MaxValue = maxValue;
            p.MinValue = minValue;
            p.MajorSize = majorSize;
            p.MinorSize = minorSize;
            return true;
        }
        #endregion

        /// <summary>
        /// 检验文本测试
        /// </summary>
        /// <param name="str"></param>
        /// <param name="unitIndex"></param>
        private bool CheckTestBox(string str, Unit.UnitIndex unitIndex)
        {
            // Only time units are checked, and only when the text is not blank; any other unit,
            // and any blank text, passes here. On failure the time-format message is shown, and
            // the caller stops at that field without checking the rest.
            if (unitIndex == Unit.UnitIndex.Time_h || unitIndex == Unit.UnitIndex.Time_d)
            {
                if (!string.IsNullOrWhiteSpace(str))
                {
                    if (!Common.ValueValidate.IsTime(str, unitIndex))
                    {
                        MessageBoxEx.Show(Resource.inputTimeFormatErr3, Resource.tip);
                        return false;
                    }
                }
            }
            return true;
        }

        private string OnGetText(string str, Unit.UnitIndex unitIndex)
        {
            // Blank or whitespace-only input becomes an empty string, so the value is stored as
            // unset and is not passed to ToBaseValueStr.
            if (string.IsNullOrWhiteSpace(str))
            {
                return string.Empty;
            }
            else
            {
                return SystemUnit.ToBaseValueStr(str, unitIndex);
            }
        }

        protected void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local before the null check means a handler removed
            // between the check and the call cannot cause a null reference.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region 事件
        private void Txtbox_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Any text change made while _isLoading is false enables Apply. There is no comparison
            // with the loaded values, so typing back the old text still leaves Apply enabled.
            if (!_isLoading)
            {
                this.IsEnableApply = true;
            }
        }

        private void RadioButton_Checked(object sender, RoutedEventArgs e)
        {
            // Radio button changes follow the same rule as text changes.
            if (!_isLoading)
            {
                this.IsEnableApply = true;
            }
        }

        private void ColorButton_Click(object sender, RoutedEventArgs e)
        {
            // The picker opens modally with the current curve color as a WPF brush. Only a true
            // dialog result updates CurveColor and enables Apply, so cancelling the picker changes
            // nothing.
            WinColorSelecter w = new WinColorSelecter();
            w.SelectColorBrush = new SolidColorBrush(ColorConverterUtil.GetWpfColor(this.CurveColor));
            if (w.ShowDialog() == true)
            {
                // The picked WPF color is converted back to System.Drawing through
                // ColorConverterUtil before it is stored.
                System.Windows.Media.Color c = w.SelectColorBrush.Color;
                this.CurveColor = ColorConverterUtil.GetWfColor(c);
                this.IsEnableApply = true;
            }
        }

        /// <summary>
        /// 确定
        /// </summary>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (IsGITTModel)
                {
                    // X is checked before Y. Whichever fails first has already shown its message,
                    // so the handler just returns, leaving the window open with the user's text
                    // intact.
                    if (!GetParamX() || !GetParamY())
                    {
                        return;
                    }
                }
                // Width and tick length are saved without checks, after the scale checks have
                // passed in GITT mode, or straight away in the other mode.
                AxisPramm.AxisWidth = this.AxisWidth;
                AxisPramm.MajorAxisLength = this.MajorAxisLength;
                // CloseOK is set before Close, so code that reads it in a Closed handler or after
                // Close returns sees true.
                CloseOK = true;
                this.Close();
            }
            catch (Exception ex)
            {
                // Any exception, such as one from double.Parse, is logged here and not rethrown.
                // CloseOK keeps its value and the window stays open.
                LogFile.LogErr(ex.ToString());
            }

        }

        /// <summary>
        /// 取消
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Cancel does not undo values an earlier Apply has already written into AxisPramm; it
            // only reports false and closes.
            CloseOK = false;
            this.Close();
        }

        /// <summary>
        /// 应用
        /// </summary>
        private void btnApply_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Does the same checks and saving as OK, but leaves CloseOK alone and keeps the
                // window open, notifying OnApply subscribers so they can use the updated AxisPramm
                // at once.
                if (IsGITTModel)
                {
                    if (!GetParamX() || !GetParamY())
                    {
                        return;
                    }
                }
                AxisPramm.AxisWidth = this.AxisWidth;
                AxisPramm.MajorAxisLength = this.MajorAxisLength;
                // Raising is skipped when nobody has subscribed, and IsEnableApply stays as it was
                // after applying.
                if (OnApply != null)
                {
                    OnApply(this, e);
                }
            }
            catch (Exception ex)
            {
                // Failures during Apply are logged the same way as in OK, and OnApply is not
                // raised if the exception came before it.
                LogFile.LogErr(ex.ToString());
            }

        }
        #endregion
        #endregion
    }
}
