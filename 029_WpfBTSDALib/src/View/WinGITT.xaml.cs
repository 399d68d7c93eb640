/*
 * Shows a window that finds GITT pulses in a test file's cycle statistics, lists them in a data
 * grid and plots their lgD against time on a WinForms graph hosted in WPF. The constructor only
 * stores the file, test info, system config and GittConfig, and subscribes to window and runtime
 * events. On Loaded the curve is built and shown, and then MakeGITT fills GittParamList and calls
 * UpdateCurve. GittParamList is the shared state: the grid binds to it, the curve is rebuilt from
 * it, and the context-menu copy, delete and export actions read or shrink it. The curve-settings
 * and condition dialogs write into _config, which is saved after each change and again on closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Timers;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using ValmeDex;
using BTSDALib;
using BTSDALib.GITT;
using Common;
using WpfControl.Controls;
using static Common.Nda.Curve;
using Common.Ndc.NdcFile;
using static Common.Unit;
using Curve;
using FontFamily = System.Windows.Media.FontFamily;
using WpfBTSDALib;
using Colors = System.Windows.Media.Colors;
using System.Runtime.CompilerServices;
using WpfBTSDALib.Models;
using System.Windows.Forms.Integration;
using System.Collections.ObjectModel;

namespace WpfBTSDALib.View
{
    /// <summary>
    /// winGITT.xaml 的交互逻辑
    /// </summary>
    public partial class WinGITT : WindowBase, INotifyPropertyChanged
    {
        /// <summary>
        /// Becomes true only in the Closed handler. The setter is private, so code outside the
        /// window can observe the flag through PropertyChanged but cannot set it.
        /// </summary>
        private bool isClosed;
        public bool IsClosed
        {
            get
            {
                return this.isClosed;
            }
            private set
            {
                // Returning on an equal value means PropertyChanged is raised only on a real
                // change.
                if (this.isClosed == value)
                    return;
                this.isClosed = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsClosed)));
            }
        }

        /// <summary>
        /// Holds four rows per GITT pulse. MakeGITT replaces it, and the delete menu items shrink
        /// it. UpdateCurve plots one point per row.
        /// </summary>
        private ObservableCollection<GITTParamModel> gittParamList;
        public ObservableCollection<GITTParamModel> GittParamList
        {
            get
            {
                return this.gittParamList;
            }
            set
            {
                // object.Equals compares the collections by reference here. Assigning a newly
                // built collection therefore always notifies, even if its contents match the old
                // one.
                if (object.Equals((object)this.GittParamList, (object)value))
                    return;
                this.gittParamList = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(GittParamList)));
            }
        }

        private Common.Nda.IBTSFile _file;
        private ITestInfo _testInfo;
        private SysConfigParam _sysConfig;
        GittConfig _config;
        private MultiYDemo _curve;
        private CurverItem _curverItem = new CurverItem();
        private CurverLineItem _lineGitt = new CurverLineItem();

        /// <summary>
        /// The grid row that matches a point clicked on the curve.
        /// Curve_CurverPointToRelevancyEvent sets it and scrolls the grid to it.
        /// </summary>
        private GITTParamModel selectGittParam;
        public GITTParamModel SelectGittParam
        {
            get
            {
                return this.selectGittParam;
            }
            set
            {
                if (object.Equals((object)this.selectGittParam, (object)value))
                    return;
                this.selectGittParam = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(SelectGittParam)));
            }
        }

        /// <summary>
        /// Display text such as "Dmax=…", built by MakeGITT from the largest D over all rows.
        /// </summary>
        private string dmax;
        public string Dmax
        {
            get
            {
                return this.dmax;
            }
            set
            {
                // Ordinal comparison means that only an exact change of text raises
                // PropertyChanged.
                if (string.Equals(this.dmax, value, StringComparison.Ordinal))
                    return;
                this.dmax = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Dmax)));
            }
        }

        /// <summary>
        /// Display text such as "Dmin=…", built by MakeGITT from the smallest D over all rows.
        /// </summary>
        private string dmin;
        public string Dmin
        {
            get
            {
                return this.dmin;
            }
            set
            {
                if (string.Equals(this.dmin, value, StringComparison.Ordinal))
                    return;
                this.dmin = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Dmin)));
            }
        }

        /// <summary>
        /// Starts gray. InitCurve and both curve-settings handlers replace it with a brush in the
        /// configured curve colour, so the WPF axis label can match the line.
        /// </summary>
        private SolidColorBrush yAxisColor = new SolidColorBrush(Colors.Gray);
        public SolidColorBrush YAxisColor
        {
            get
            {
                return this.yAxisColor;
            }
            set
            {
                if (object.Equals((object)this.yAxisColor, (object)value))
                    return;
                this.yAxisColor = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(YAxisColor)));
            }
        }

        /// <summary>
        /// Only stores its arguments and wires events here. The graph needs the window's host
        /// control, so it is created later in WinGITT_Loaded.
        /// </summary>
        public WinGITT(Common.Nda.IBTSFile file, ITestInfo testInfo, SysConfigParam sysConfig, GittConfig gittConfig)
        {
            InitializeComponent();
            this._file = file;
            this._testInfo = testInfo;
            this._sysConfig = sysConfig;
            _config = gittConfig;
            this.Loaded += new RoutedEventHandler(this.WinGITT_Loaded);
            this.Closing += new CancelEventHandler(this.WinGITT_Closing);
            this.Closed += new EventHandler(this.WinGITT_Closed);

            // The handler reads _curve only when the event fires. Until Loaded creates the curve it
            // is null, and RefreshCurveColor then returns without doing anything.
            WpfCommon.RuntimeData.SkinChangedEvent += RuntimeData_SkinChanged;
            WpfCommon.RuntimeData.LanguageChangedEvent += RefreshLanguage;
        }
        private void RuntimeData_SkinChanged()
        {
            RefreshCurveColor(_curve);
        }
        private void WinGITT_Closed(object sender, EventArgs e)
        {
            // The runtime data events would otherwise keep a reference to this window and go on
            // calling its handlers after it has closed.
            WpfCommon.RuntimeData.SkinChangedEvent -= RuntimeData_SkinChanged;
            WpfCommon.RuntimeData.LanguageChangedEvent -= RefreshLanguage;
            IsClosed = true;
        }
        private void WinGITT_Loaded(object sender, RoutedEventArgs e)
        {
            // Both arguments are passed by ref, so InitCurve assigns the new graph and curve item
            // straight into the _curve and _curverItem fields.
            InitCurve(ref _curve, ref _curverItem);
            RefreshCurveColor(_curve);

            // Right-clicks reach BTSGraphControl_MouseDownEvent, which opens the WPF
            // curveContextMenu in place of the WinForms strip cleared below.
            _curve.BTSGraphControl.MouseDownEvent += BTSGraphControl_MouseDownEvent;

            // InitCurve has already set ClickMode twice. This assignment comes last, so ControlKey
            // is the mode in effect.
            this._curve.ClickMode = MultiYDemo.enumClickMode.ControlKey;           
            this._curve.IsShowAxisScaleSetWnd = false;
            // 屏蔽自带菜单
            this._curve.BTSGraphControl.ContextMenuStrip = null;
            this._curve.BTSGraphControl.MouseDoubleClick += BTSGraphControl_MouseDoubleClick;
            // Places the WinForms graph inside the WPF WindowsFormsHost, so it becomes visible
            // only from this point.
            winformHost.Child = _curve.BTSGraphControl;
            //设置曲线字体
            this._curve.GraphPane.XAxis.Title.FontSpec.Family = WpfCommon.RuntimeData.SysConfig.SysDA.DisplayFont.FontFamily.Name;

            //刷新曲线
            CurvorDrawing(_curve);
            RefreshLanguage();

            // XAML bindings to GittParamList, SelectGittParam, Dmax, Dmin and YAxisColor resolve
            // against this window's own properties.
            this.DataContext = this;
            // Runs after the curve exists, because MakeGITT ends in UpdateCurve, which uses
            // _curve.
            MakeGITT();
        }
        private void WinGITT_Closing(object sender, CancelEventArgs e)
        {
            // Persists curve colour, line type, condition and export settings, including changes
            // already saved by the dialogs.
            _config.Save();
        }
        private void RefreshLanguage()
        {
        }

        /// <summary>
        /// Builds a curve item with one visible line on Y1 that takes its colour and line type from
        /// _config. It then creates the graph and sets its click, tip, border, scale and print
        /// behaviour.
        /// </summary>
        private void InitCurve(ref MultiYDemo curve, ref CurverItem curverItem)
        {
            curverItem = new CurverItem();
            curverItem.Text = "LgD";
            curverItem.Tooltip = "LgD";
            curverItem.XType = AxisType.GITT_时间s;
            curverItem.UnitIndex = UnitIndex.BaseUnit;
            curverItem.IsShow = true;
            curverItem.Y2Visable = false;
            curverItem.Y3Visable = false;
            curverItem.Y4Visable = false;
            curverItem.TitleVisable = false;
            curverItem.ScaleMagAuto = false;
            //将背景颜色改为透明
            curverItem.BackColor = System.Drawing.Color.Transparent;

            // _lineGitt is the single line of the chart. UpdateCurve reaches it as YName[0], and
            // the settings handlers recolour it through its YAxisType.
            _lineGitt = new CurverLineItem();
            _lineGitt.YAxisType = "Y1";
            _lineGitt.ParamType = AxisType.GITT_lgD_cm2_s;
            _lineGitt.ForeColor = _config.CurveColor;
            YAxisColor = new SolidColorBrush(WpfCommon.Helpers.ColorConverterUtil.GetWpfColor(_config.CurveColor));
            _lineGitt.IsShow = true;
            curverItem.YName.Add(_lineGitt);

            curverItem.LineTypee = _config.LineTypee;

            // The graph is built from curverItem, so every setting on the item above must be made
            // before this line.
            curve = new Curve.MultiYDemo(curverItem, "", false);
            curve.IsCheckModule = false;
            curve.ClickMode = MultiYDemo.enumClickMode.ControlKey;

            // 初始化曲线的鼠标浮动设置
            curve.TipMode = MultiYDemo.enumTipMode.Catch_Curve;
            // 该属性只用于曲线添加后打开小窗中屏蔽该属性的部分配置
            curve.IsShowLabelTitle = false;
            // Overrides the ClickMode set a few lines above and the TipMode set just before, so
            // CatchPointAndBeyondNoClickCurve and Point are the values left at this stage.
            curve.ClickMode = MultiYDemo.enumClickMode.CatchPointAndBeyondNoClickCurve;
            curve.TipMode = MultiYDemo.enumTipMode.Point;

            curve.BTSGraphControl.IsDrawBorder = false;
            curve.BTSGraphControl.BackColor = System.Drawing.Color.White;
            curve.BTSGraphControl.GraphPane.TopBorderVisiable = false;
            curve.BTSGraphControl.GraphPane.RightBorderVisiable = false;
            curve.BTSGraphControl.GraphPane.IsDrawGrade = false;
            curve.CurverPointToRelevancyEvent += Curve_CurverPointToRelevancyEvent;
            // 初始化时设置为X轴倍率
            curve.UnitMag = GetUnitMag(_curverItem.UnitIndex, AuxDataType.type.Time_s);
            //刻度值
            curve.ScaleCount = 10;

            curve.BTSGraphControl.Dock = System.Windows.Forms.DockStyle.Fill;

            // 初始化不显示
            curve.ShowMouseHande = false;

            // 屏蔽打印功能
            curve.EnablePrint = false;
        }
        /// <summary>
        /// Turns a stored value into tab-terminated display text. It divides by the X magnification
        /// for "X" (in any letter case), or by the named Y scale's magnification when that scale
        /// exists, and by 1 otherwise. It uses at least four decimals. Example: value 2.5,
        /// magnification 1, GetRadio returning 2 gives "2.5000\t".
        /// </summary>
        private string FormatCurveData(double dValue, MultiYDemo curve, string strAxisType, UnitIndex u)
        {
            double dValueScale = 1d;
            if (strAxisType.ToUpper() == "X")
            {
                dValueScale = curve.UnitMag;
            }
            else
            {
                ValmeDex.Scale yScale = curve.GetYScale(strAxisType);
                if (yScale != null)
                {
                    dValueScale = yScale.UnitMag;
                }
            }
            double dDisplayValue = dValue / dValueScale;
            int nDecimals = Unit.GetRadio(u, 1000f);
            if (nDecimals < 4)
            {
                nDecimals = 4;
            }
            return string.Format("{0}\t", dDisplayValue.ToString("f" + nDecimals));
        }

        /// <summary>
        /// Copies the plotted data to the clipboard as tab-separated text. A header line is
        /// followed by one line per point index. The X value is written once per line, taken from
        /// the first line item that still has a point at that index.
        /// </summary>
        private void Curve_OnCopyData()
        {
            try
            {
                System.Text.StringBuilder builder = new System.Text.StringBuilder();
                builder.Append(Common.Nda.Curve.Text(_curverItem.XType));
                builder.Append("(" + Unit.GetUnit(_curverItem.UnitIndex) + ")");
                builder.Append("\t");
                builder.Append(Common.Nda.Curve.Text(_lineGitt.ParamType));
                builder.Append("(cm^2/s)");
                builder.Append("\n");

                int index = 0;
                // The loop stops at the first index where no line item has both an X and a Y
                // point. Shorter or non-line curves add an empty tab cell, so the columns stay
                // aligned.
                while (true)
                {
                    bool xFirst = true;

                    bool isOver = true;
                    foreach (CurveItem curve in _curve.GraphPane.CurveList)
                    {
                        if (!(curve is LineItem))
                        {
                            builder.Append("\t");
                            continue;
                        }
                        LineItem lineItem = (LineItem)curve;
                        if (lineItem.AllPointX.Count <= index || lineItem.AllPointY.Count <= index)
                        {
                            builder.Append("\t");
                            continue;
                        }
                        isOver = false;
                        if (xFirst)
                        {
                            builder.Append(SystemUnit.ToDisplayValueStr(lineItem.AllPointX[index], _curve.XUnitIndex, 1000f, true, 0));
                            builder.Append("\t");
                            xFirst = false;
                        }
                        builder.Append(FormatCurveData(lineItem.AllPointY[index], _curve, lineItem.YAxisType, (UnitIndex)lineItem.UnitIndex));
                    }
                    if (isOver)
                        break;
                    index++;
                    builder.Append("\n");
                }

                // If the clipboard call or any formatting step fails, the exception is only
                // written to the log and nothing is copied.
                Clipboard.SetText(builder.ToString());
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("Curve_OnCopyData " + ex.ToString());
            }
        }

        /// <summary>
        /// Picks the first row whose pulse covers the X value, that is Time0 &lt;= x &lt; Time3.
        /// With no match the previous selection is kept and scrolled to. If GittParamList is null,
        /// Where throws and the exception is only logged.
        /// </summary>
        private void Curve_CurverPointToRelevancyEvent(string xName, double dXValue)
        {
            try
            {
                GITTParamModel gittParamModel = GittParamList.Where(item => dXValue >= item.GittParam.Time0 && dXValue < item.GittParam.Time3).FirstOrDefault();
                if (gittParamModel != null)
                {
                    SelectGittParam = gittParamModel;
                }
                datagridGitt.ScrollIntoView(SelectGittParam);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// The conversion scale depends on the battery mass of the test's current step as well as
        /// on the unit and data type.
        /// </summary>
        private double GetUnitMag(UnitIndex u, AuxDataType.type t)
        {
            return Common.Nda.Curve.GetRateScale(_testInfo.GetBatteryMass(_testInfo.GetStep()), u, t);
        }


        /// <summary>
        /// Recomputes the axes, then resizes the pane, then repaints. A null graph is ignored.
        /// </summary>
        private void CurvorDrawing(Curve.MultiYDemo curve)
        {
            if (curve == null)
                return;
            curve.BTSGraphControl.AxisChange();
            curve.BTSGraphControl.ResizeMasterPane();
            curve.BTSGraphControl.Refresh();
        }

        /// <summary>
        /// Rebuilds the single lgD line from the current GittParamList: one point per row, at the
        /// pulse's Time0 and LgD. It does nothing when the curve item has no line.
        /// </summary>
        private void UpdateCurve()
        {
            if (_curverItem.YName.Count <= 0)
                return;
            List<double> xList = new List<double>();
            List<double> yList = new List<double>();
            if (GittParamList != null)
            {
                foreach (GITTParamModel gittParamModel in GittParamList)
                {
                    xList.Add(gittParamModel.GittParam.Time0);
                    yList.Add(gittParamModel.GittParam.LgD);
                }
            }

            // The old line is removed before the new one is added, so repeated refreshes leave one
            // line rather than stacking copies.
            _curve.RemoveCurver(_curverItem.YName[0], "");
            var multi = GetUnitMag(_curverItem.YName[0].UnitIndex, _curverItem.YName[0].AuxDataType);
            _curve.AddLineItem(_curverItem.YName[0], xList, yList, _curverItem.BackColor, multi, "", -1, double.MinValue);

            // Resets the X magnification after the line is added, in the same way as InitCurve,
            // before the scales are recomputed.
            _curve.UnitMag = GetUnitMag(_curverItem.UnitIndex, AuxDataType.type.Time_s);

            // Clears any chart cursor and rescales to the new data before redrawing.
            _curve.ResetScale(true, true, -1, 1);
            _curve.BTSGraphControl.ChartCursorType = BTSGraphControl.enumChartCursorType.None;
            CurvorDrawing(_curve);
        }

        /// <summary>
        /// Applies the skin's chart background and X-axis text and line colours, with white as the
        /// default for both when no skin colour is set. Y-axis colours are left to the curve-colour
        /// settings.
        /// </summary>
        private void RefreshCurveColor(MultiYDemo curve)
        {
            if (curve == null)
                return;
            // 设置背景颜色
            System.Drawing.Color backColor = WpfControl.Global.ResourcesEnums.GetSystemSetColor(WpfControl.Global.ResourcesEnums.Type.Curv, System.Drawing.Color.White);
            System.Drawing.Color foreColor = WpfControl.Global.ResourcesEnums.GetSystemSetColor(WpfControl.Global.ResourcesEnums.Type.CurvScale, System.Drawing.Color.White);
            curve.BTSGraphControl.BackColor = backColor;
            curve.GraphPane.Chart.Fill = new Fill(backColor);
            curve.GraphPane.XAxis.Scale.FontSpec.FontColor = foreColor;
            curve.GraphPane.XAxis.Title.FontSpec.FontColor = foreColor;
            curve.GraphPane.XAxis.Color = foreColor;
        }
        #region 点击右键弹出菜单
        /// <summary>
        /// 鼠标按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private bool BTSGraphControl_MouseDownEvent(ValmeDex.BTSGraphControl sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Returns true only for the right button, after opening the WPF context menu. Other
            // buttons return false.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                curveContextMenu.IsOpen = true;
                return true;
            }
            return false;
        }

        #endregion

        #region 曲线单/双击设置
        /// <summary>
        /// Packs one axis's colour, title, step sizes and range for the scale dialog. Each value is
        /// first divided by the graph's magnification for that axis and then converted with the
        /// axis title's unit index. Major or minor size text is filled only when that step is set
        /// by hand.
        /// </summary>
        private ScaleSetWnd.ScaleParam GetScaleParam(Axis axis, string strAxisName, MultiYDemo curve)
        {
            ScaleSetWnd.ScaleParam ret = new ScaleSetWnd.ScaleParam();
            if (strAxisName == "X")
            {
                // The X axis takes its colour from the axis line. The Y axes take it from their
                // scale label font, which ResetYForeColor sets to the curve colour.
                ret.CurveColor = axis.Color;
            }
            else
            {
                ret.CurveColor = axis.Scale.FontSpec.FontColor;
            }
            ret.CurveTitle = axis.Title.TextCustom;
            ret.MajorSizeAuto = SystemUnit.ToBaseValue(axis.Scale.MajorStep / curve.GetUnitMag(strAxisName), (UnitIndex)axis.Title.UnitIndex);
            if (!axis.Scale.MajorStepAuto)
            {
                ret.MajorSize = ret.MajorSizeAuto.ToString();
            }
            ret.MinorSizeAuto = SystemUnit.ToBaseValue(axis.Scale.MinorStep / curve.GetUnitMag(strAxisName), (UnitIndex)axis.Title.UnitIndex);
            if (!axis.Scale.MinorStepAuto)
            {
                ret.MinorSize = ret.MinorSizeAuto.ToString();
            }
            ret.AxisStr = strAxisName;
            ret.UnitIndex = (Common.Unit.UnitIndex)axis.Title.UnitIndex;
            ret.MinValue = SystemUnit.ToBaseValue(axis.Scale.Min / curve.GetUnitMag(strAxisName), (UnitIndex)axis.Title.UnitIndex).ToString();
            ret.MaxValue = SystemUnit.ToBaseValue(axis.Scale.Max / curve.GetUnitMag(strAxisName), (UnitIndex)axis.Title.UnitIndex).ToString();
            return ret;
        }
        /// <summary>
        /// A double click inside the plot area puts a vertical mark at the nearest point's X and
        /// selects the matching grid row. A double click anywhere else opens the curve-settings
        /// dialog.
        /// </summary>
        private void BTSGraphControl_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            System.Drawing.Point pt = e.Location;
            if (_curve.BTSGraphControl.GraphPane.Chart.Rect.Contains(pt))
            {
                CurveItem curveSelect = null;
                int index;
                _curve.BTSGraphControl.GraphPane.FindNearestX(pt, out curveSelect, out index);
                if (curveSelect is LineItem)
                {
                    LineItem curve = (LineItem)curveSelect;
                    curveSelect.GetXAxis(_curve.BTSGraphControl.GraphPane);

                    // The index from FindNearestX counts displayed points when all points are
                    // drawn, and all stored points otherwise, so the X value must be read from the
                    // matching list.
                    if (curve.IsDrawAllPoints == true)
                    {
                        _curve.BTSGraphControl.VerticalMark = curve.Points[index].X;
                    }
                    else
                    {
                        _curve.BTSGraphControl.VerticalMark = curve.AllPointX[index];
                    }

                    _curve.BTSGraphControl.Refresh();
                    this.Curve_CurverPointToRelevancyEvent(curveSelect.GetXAxis(_curve.BTSGraphControl.GraphPane).Title.Text, _curve.BTSGraphControl.VerticalMark);
                }
            }
            else
            {
                this.OnShowCurveSet();
            }
        }
        /// <summary>
        /// Collects the current axis settings, background colour, axis sizes and line type, and
        /// opens the curve-settings dialog modally. The dialog's Apply and Closed events both write
        /// the chosen settings back.
        /// </summary>
        private void OnShowCurveSet()
        {
            GraphPane graphPane = _curve.GraphPane;
            BTSGraphControl btsGraphControl = _curve.BTSGraphControl;
            ScaleSetWnd.AxisParam AxisParam = new ScaleSetWnd.AxisParam();
            // X is always included. Y1 and Y2 are included when visible, and Y3 and Y4 come from
            // the second entries of the Y and Y2 axis lists when those exist and are visible.
            AxisParam.DicScaleParams["X"] = GetScaleParam(graphPane.XAxis, "X", _curve);
            if (graphPane.YAxis.IsVisible)
                AxisParam.DicScaleParams["Y1"] = GetScaleParam(graphPane.YAxis, "Y1", _curve);
            if (graphPane.Y2Axis.IsVisible)
                AxisParam.DicScaleParams["Y2"] = GetScaleParam(graphPane.Y2Axis, "Y2", _curve);

            // 增加将多余的进行赋值
            if (graphPane.YAxisList.Count > 1 && graphPane.YAxisList[1].IsVisible)
                AxisParam.DicScaleParams["Y3"] = GetScaleParam(graphPane.YAxisList[1], "Y3", _curve);
            if (graphPane.Y2AxisList.Count > 1 && graphPane.Y2AxisList[1].IsVisible)
                AxisParam.DicScaleParams["Y4"] = GetScaleParam(graphPane.Y2AxisList[1], "Y4", _curve);

            AxisParam.TitleInAxis = btsGraphControl.IsDrawYTitleInScale;
            AxisParam.BackupColor = graphPane.Chart.Fill.Color;
            if (graphPane.AxisWidth != 0)
            {
                AxisParam.AxisWidth = graphPane.AxisWidth.ToString();
            }
            if (graphPane.AxisLength != 0)
            {
                AxisParam.MajorAxisLength = graphPane.AxisLength.ToString();
            }
            AxisParam.AxisWidthAuto = "1";
            AxisParam.MajorAxisLengthAuto = graphPane.AxisLengthAuto.ToString();

            int Pos = 0;
            if (_curve.CurverItemm.LineTypee == LineType.type.line)
            {
                Pos = 0;
            }
            else if (_curve.CurverItemm.LineTypee == LineType.type.bezier)
            {
                Pos = 1;
            }
            else
            {
                Pos = 2;
            }

            WinGITTCurveSet winGITTCurveSet = new WinGITTCurveSet(_config.CurveColor, Pos, AxisParam, true);
            winGITTCurveSet.OnApply += Win_OnApply;
            winGITTCurveSet.Closed += Win_Closed;
            winGITTCurveSet.ShowDialog();
        }
        /// <summary>
        /// Applies the dialog's settings only when it was closed with OK. Otherwise changes already
        /// made through Apply are kept, and nothing more is done.
        /// </summary>
        private void Win_Closed(object sender, EventArgs e)
        {
            WinGITTCurveSet win = sender as WinGITTCurveSet;
            if (win == null)
                return;

            if (win.CloseOK)
            {
                _curve.SetAxisParam(win.AxisPramm);
                // The colour is written to _config, to the line item and to the Y-axis text, and
                // to the WPF brush, so these all stay the same colour.
                _config.CurveColor = win.CurveColor;
                _lineGitt.ForeColor = win.CurveColor;
                _curve.ResetYForeColor(_lineGitt.YAxisType, win.CurveColor);
                YAxisColor = new SolidColorBrush(WpfCommon.Helpers.ColorConverterUtil.GetWpfColor(_config.CurveColor));

                if (win.CurveTypeSelect == 0)
                {
                    _curve.CurverItemm.LineTypee = LineType.type.line;
                    _config.LineTypee = LineType.type.line;
                }   
                else if (win.CurveTypeSelect == 1)
                {
                    _curve.CurverItemm.LineTypee = LineType.type.bezier;
                    _config.LineTypee = LineType.type.bezier;
                }
                else
                {
                    _curve.CurverItemm.LineTypee = LineType.type.spline;
                    _config.LineTypee = LineType.type.spline;
                }
                // Saves straight away, and UpdateCurve then re-adds the line so the new colour and
                // line type take effect.
                _config.Save();
                UpdateCurve();
            }
        }
        /// <summary>
        /// Applies the same settings as Win_Closed, with no OK check, so the chart updates while
        /// the dialog stays open.
        /// </summary>
        private void Win_OnApply(object sender, EventArgs e)
        {
            WinGITTCurveSet win = sender as WinGITTCurveSet;
            if (win == null)
                return;
            _curve.SetAxisParam(win.AxisPramm);
            _config.CurveColor = win.CurveColor;
            _lineGitt.ForeColor = win.CurveColor;
            _curve.ResetYForeColor(_lineGitt.YAxisType, win.CurveColor);
            YAxisColor = new SolidColorBrush(WpfCommon.Helpers.ColorConverterUtil.GetWpfColor(_config.CurveColor));

            if (win.CurveTypeSelect == 0)
            {
                _curve.CurverItemm.LineTypee = LineType.type.line;
                _config.LineTypee = LineType.type.line;
            }
            else if (win.CurveTypeSelect == 1)
            {
                _curve.CurverItemm.LineTypee = LineType.type.bezier;
                _config.LineTypee = LineType.type.bezier;
            }
            else
            {
                _curve.CurverItemm.LineTypee = LineType.type.spline;
                _config.LineTypee = LineType.type.spline;
            }
            _config.Save();
            UpdateCurve();
        }
        #endregion

        /// <summary>
        /// Finds GITT pulses in the file's cycles and computes each one with the configured
        /// condition. It expands every pulse into four grid rows, replaces GittParamList, updates
        /// Dmax and Dmin, and redraws. Any exception is only logged, and the previous list and
        /// curve are kept.
        /// </summary>
        private void MakeGITT()
        {
            try
            {
                // 不计算GITT OFF
                if (_config.Condition.T == BTSDALib.GITT.GittCondition.type.OFF)
                    return;
                CycleStatisticsCnd statisticsCnd = new CycleStatisticsCnd();
                statisticsCnd.NdaxConfig = _testInfo.GetNdaxConfig();
                statisticsCnd.CycleMode = _sysConfig.SysDA.GetCycleMode(_testInfo.GetChl(), statisticsCnd.NdaxConfig);
                // 取循环数据
                List<CycleParam> listCycle = _file.CycleStatisticsEx(statisticsCnd);
                // 取GITT脉冲
                List<GittParam> listGitt = new List<GittParam>();
                // An empty cycle selection means every cycle is used.
                List<uint> listSelectedCycle = _config.Condition.ListCycle;
                foreach (CycleParam cpa in listCycle)
                {
                    if (listSelectedCycle.Count > 0 && !listSelectedCycle.Contains(cpa.CycleID))
                        continue;
                    List<StepParam> listStep = cpa.ListStep;
                    // Every window of three consecutive steps is tested, and windows may overlap.
                    // Five steps are tested at start positions 0, 1 and 2. With fewer than three
                    // steps the loop does not run.
                    for (int i = 0; i <= listStep.Count - 3; i++)
                    {
                        if (GittParam.IsValidStepTeam(listStep[i].StepTypee, listStep[i + 1].StepTypee, listStep[i + 2].StepTypee))
                        {
                            GittParam gittParam = new GittParam();
                            gittParam.SetStepValue(listStep[i], listStep[i + 1], listStep[i + 2]);
                            listGitt.Add(gittParam);
                        }
                    }
                }
                // 计算GITT脉冲
                List<GITTParamModel> gittParamModelList = new List<GITTParamModel>();
                int nValueIndex = 0;
                for (int i = 0; i < listGitt.Count; i++)
                {
                    listGitt[i].MakeGitt(_config.Condition);
                    // Each pulse yields four rows that share the same GittParam object and differ
                    // in nValueIndex 0 to 3. Index runs across all pulses, so pulse k owns rows 4k
                    // to 4k+3. For example, pulse 2 owns rows 8 to 11. Delete and export rely on
                    // this grouping.
                    for(int j= 0; j< 4; j++)
                    {
                        var gittParamModel = new GITTParamModel(listGitt[i]);
                        gittParamModel.Index = nValueIndex;
                        gittParamModel.nValueIndex = j;
                        gittParamModel.RefreshData(_testInfo.GetStep(),_sysConfig.SysUnit);
                        gittParamModelList.Add(gittParamModel);
                        nValueIndex++;
                    }
                }
                // A new collection is assigned, so the setter raises PropertyChanged and the grid
                // rebinds to the new rows.
                GittParamList = new ObservableCollection<GITTParamModel>(gittParamModelList);
                // With no rows the extremes stay at float.MinValue and float.MaxValue, and those
                // values are what the two strings show.
                float dmax = float.MinValue;
                float dmin = float.MaxValue;
                foreach (GITTParamModel gittParamModel  in GittParamList)
                {
                    if (gittParamModel.GittParam.D > dmax)
                        dmax = gittParamModel.GittParam.D;
                    if (gittParamModel.GittParam.D < dmin)
                        dmin = gittParamModel.GittParam.D;
                }
                Dmax = "Dmax=" + dmax.ToString();
                Dmin = "Dmin=" + dmin.ToString();
                UpdateCurve();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// The dialog edits _config.Condition. Pulses are recomputed and the config saved only when
        /// the dialog returns true.
        /// </summary>
        private void btnGITT_Click(object sender, RoutedEventArgs e)
        {
            WinGITTConfig winGITTConfig = new WinGITTConfig(_config.Condition);
            bool? ret = winGITTConfig.ShowDialog();
            if (ret.HasValue && ret.Value)
            {
                MakeGITT();
                _config.Save();
            }
        }

        private void btneExport_Click(object sender, RoutedEventArgs e)
        {
            // 取有效的GITT信息，四条分支只取第一个
            var gittParamList = (GittParamList ?? Enumerable.Empty<GITTParamModel>()).Where(item => (item.Index % 4 == 0)).Select(item => item.GittParam).ToList();
            // Receives one GittParam per pulse, taken from the row whose Index is a multiple of 4.
            // Index keeps its original value after deletions, so a pulse remains represented while
            // its first row is still in the list.
            WinGITTExport winGITTExport = new WinGITTExport(_config.ExportConfig, _file, _testInfo, _sysConfig, gittParamList);
            winGITTExport.ShowDialog();
            _config.Save();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// A single left-button press anywhere on the grid starts dragging the window.
        /// </summary>
        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed && e.ClickCount == 1)
            {
                this.DragMove();
            }
        }
        private void ExitButton_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        #region 右键菜单
        //区域重设
        private void MenuItemCurveReset_Click(object sender, RoutedEventArgs e)
        {
            if (_curve != null)
            {
                // Calls the graph's undo-all-zoom handler directly, with no sender.
                _curve.MenuClick_UndoAllZoom(null, new EventArgs());
            }
        }
        //复制图表
        private void MenuItemCopyGraph_Click(object sender, RoutedEventArgs e)
        {
            if (_curve != null)
            {
                _curve.BTSGraphControl.Copy();
            }
        }
        //复制数据
        private void MenuItemCopyData_Click(object sender, RoutedEventArgs e)
        {
            if (_curve != null)
            {
                Curve_OnCopyData();
            }
        }
        //曲线设置
        private void MenuItemAxisSet_Click(object sender, RoutedEventArgs e)
        {
            OnShowCurveSet();
        }

        // 复制数据
        private void MenuItemCopyListData_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string copyText = string.Empty;
                // With no selected rows an empty string is still placed on the clipboard.
                if(datagridGitt.SelectedItems.Count > 0)
                {
                    // 添加数据头
                    foreach (var item in datagridGitt.Columns)
                    {
                        copyText += item.Header?.ToString() + "\t";
                    }
                    copyText += "\n";
                    foreach (GITTParamModel gittParamModel in datagridGitt.SelectedItems)
                    {
                        // The values are written in this fixed order whatever the order of the
                        // grid columns whose headers are written above. Each row ends with a tab
                        // before the newline.
                        copyText += $"{gittParamModel.DisplayIndex}\t{gittParamModel.CycleID}\t{gittParamModel.SeqID}\t{gittParamModel.StepType}\t{gittParamModel.Time}\t{gittParamModel.Volt}\t{gittParamModel.CapRate}\t{gittParamModel.D}\t{gittParamModel.LgD}\t";
                        copyText += "\n";
                    }
                }
                Clipboard.SetText(copyText);
            }
            catch(Exception ex)
            {
                LogFile.LogErr($"MenuItemCopyListData_Click {ex.ToString()}");
            }
        }

        /// <summary>
        /// Redraws the curve from the current list without recomputing the pulses.
        /// </summary>
        private void MenuItemRefresh_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                UpdateCurve();
            }
            catch (Exception ex)
            {
                LogFile.LogErr($"MenuItemRefresh_Click {ex.ToString()}");
            }
        }
        // 删除数据列表
        private void MenuItemDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (datagridGitt.SelectedItems.Count == 0)
                    return;
                var deleteList = new List<GITTParamModel>();
                foreach (GITTParamModel gittParamModel in datagridGitt.SelectedItems)
                {// index不会重复，但存在纵向合并的存在，需要避免重复
                    int index = gittParamModel.Index / 4;
                    foreach (GITTParamModel item in GittParamList)
                    {
                        // The Contains check keeps a row from being queued twice when several rows
                        // of one group are selected.
                        if (item.Index / 4 == index && !deleteList.Contains(item))
                        {
                            deleteList.Add(item);
                        }
                    }
                }
                foreach (GITTParamModel gittParamModel in deleteList)
                {
                    GittParamList.Remove(gittParamModel);
                }
                UpdateCurve();
            }
            catch (Exception ex)
            {
                LogFile.LogErr($"MenuItemDelete_Click {ex.ToString()}");
            }
        }
        private void MenuItemDeleteAll_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clears the collection rather than replacing it, so the grid's binding remains
                // attached. With a null list this throws and the exception is only logged.
                GittParamList.Clear();
                UpdateCurve();
            }
            catch (Exception ex)
            {
                LogFile.LogErr($"MenuItemDeleteAll_Click {ex.ToString()}");
            }
        }
        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The handler is copied to a local first, so an unsubscribe between the null check and the
        /// call cannot leave a null delegate to invoke.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
    }
}
