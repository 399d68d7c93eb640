/*
 * Shows DC internal resistance (DCIR) results for a battery test file as a table and a curve, and
 * exports them to an .xlsx workbook. MakeDcir reads cycle statistics for the cycles in ListCycleID
 * and pairs consecutive steps. It computes one DcirParam per accepted pair and stores two table
 * rows per result in DcirParamList. UpdateCurve, RefreshResult and the export all read that list
 * back, using even row Index values to get one row per result. The WinForms graph is built in
 * WinDCIR_Loaded, so code that touches _curve expects Loaded to have run. Curve settings come from
 * a dialog and are saved into the shared DcirConfig, and skin and unit changes re-render the
 * window until it closes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using BTSDALib;
using BTSDALib.DCIR;
using ValmeDex;
using Common;
using Common.Nda;
using Common.Resource;
using Curve;
using NPOI.SS.UserModel;
using NPOI.XSSF.Model;
using NPOI.XSSF.UserModel;
using WpfBTSDALib.Models;
using WpfCommon.Helpers;
using WpfControl.Utils;
using AxisParam = Curve.ScaleSetWnd.AxisParam;
using AxisType = Common.Nda.Curve.AxisType;
using Color = System.Drawing.Color;
using CycleParam = Common.Nda.Curve.CycleParam;
using CycleStatisticsCnd = Common.Ndc.NdcFile.CycleStatisticsCnd;
using DrawingHelper = Common.BitmapToXXX;
using HorizontalAlignment = NPOI.SS.UserModel.HorizontalAlignment;
using ScaleParam = Curve.ScaleSetWnd.ScaleParam;
using StepParam = Common.Nda.Curve.StepParam;
using UnitIndex = Common.Unit.UnitIndex;

namespace WpfBTSDALib.View
{
    /// <summary>
    /// WinDCIR.xaml 的交互逻辑
    /// </summary>
    public partial class WinDCIR : WpfControl.Controls.WindowBase, INotifyPropertyChanged
    {
        /// <summary>
        /// WinForms-hosted graph that InitCurve builds on load; it stays null until then.
        /// </summary>
        Curve.MultiYDemo _curve;
        SysConfigParam _sysConfig;
        /// <summary>
        /// Test file that supplies cycle statistics through CycleStatisticsEx and is handed to the
        /// DCIR calculation.
        /// </summary>
        Common.Nda.IBTSFile _file;
        /// <summary>
        /// Supplies the channel, step plan, battery mass, file name and start time, used for the
        /// calculation, unit scaling and export.
        /// </summary>
        ITestInfo _testInfo;
        /// <summary>
        /// Settings shared with the step-set, export and curve-set dialogs; curve color, line type
        /// and export folder changes are written back here.
        /// </summary>
        DcirConfig _dcirConfig;
        /// <summary>
        /// Curve definition replaced by InitCurve; its YName list holds _lineDICR at index 0 and,
        /// when IsDcirP, _lineDICRP at index 1, the order UpdateCurve relies on.
        /// </summary>
        CurverItem _curverItem = new CurverItem();
        CurverLineItem _lineDICR = new CurverLineItem();
        CurverLineItem _lineDICRP = new CurverLineItem();
        /// <summary>
        /// Cycle numbers counted from 1; MakeDcir skips any value below 1 or above the file's cycle
        /// count.
        /// </summary>
        public List<int> ListCycleID = new List<int>();
        /// <summary>
        /// Turns on the power line on Y2, the right border and the power export column; it shapes
        /// the curve at the moment InitCurve runs.
        /// </summary>
        bool IsDcirP = false;
        /// <summary>
        /// Export cell styles, recreated by InitCellStyle for each workbook before
        /// SaveSingleDcirParam assigns them to cells.
        /// </summary>
        XSSFCellStyle _styleDcir;
        XSSFCellStyle _styleVolt;
        XSSFCellStyle _styleCurr;
        XSSFCellStyle _stylePow;
        /// <summary>
        /// Set once the Closed event has run.
        /// </summary>
        public bool IsClosed { get; private set; } = false;

        /// <summary>
        /// Two rows per DCIR result: Index 2k and 2k+1 belong to result k, and nValueIndex is 0 or
        /// 1 within the pair.
        /// </summary>
        ObservableCollection<DCIRParamModel> _DcirParamList = new ObservableCollection<DCIRParamModel>();
        public ObservableCollection<DCIRParamModel> DcirParamList
        {
            get => _DcirParamList;
            set
            {
                // ObservableCollection does not override Equals, so this is a reference check:
                // assigning the same instance raises nothing, while a new instance, as MakeDcir
                // creates, makes bindings reload.
                if (Equals(DcirParamList, value))
                {
                    return;
                }

                _DcirParamList = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DcirParamList)));
            }
        }

        public DCIRParamModel SelectDcirParam { get; set; }

        /// <summary>
        /// Max, min and spread text set by RefreshResult, which raises their change notifications
        /// itself because these setters do not.
        /// </summary>
        public string Dmax { get; set; }
        public string Dmin { get; set; }
        public string Diff { get; set; }
        /// <summary>
        /// Unit suffixes in parentheses for bound headers, filled by RefreshUnit.
        /// </summary>
        public string TimeUnit { get; set; }
        public string VoltUnit { get; set; }
        public string CurrUnit { get; set; }
        public string IRUnit { get; set; }

        /// <summary>
        /// Brush for the WPF-side axis label, kept in step with the DCIR line color by InitCurve
        /// and the curve-set handlers.
        /// </summary>
        public SolidColorBrush YAxisColor { get; set; } = new SolidColorBrush(Colors.Gray);

        /// <summary>
        /// Only stores dependencies and wires events; the graph is built later, in WinDCIR_Loaded.
        /// </summary>
        public WinDCIR(SysConfigParam sysConfig, DcirConfig dcirConfig, IBTSFile file, ITestInfo testInfo)
        {
            InitializeComponent();
            _sysConfig = sysConfig;
            _dcirConfig = dcirConfig;
            _file = file;
            _testInfo = testInfo;
            this.Loaded += WinDCIR_Loaded;
            this.Closing += WinDCIR_Closing;
            this.Closed += WinDCIR_Closed;

            // RuntimeData events are static, so these subscriptions keep referencing the window
            // until WinDCIR_Closed removes the skin and system config handlers.
            WpfCommon.RuntimeData.SkinChangedEvent += RuntimeData_SkinChanged;
            WpfCommon.RuntimeData.LanguageChangedEvent += () =>
            {
            };
            WpfCommon.RuntimeData.SysConfigChangedEvent += RuntimeData_SysConfigChanged;
        }

        private void RuntimeData_SkinChanged()
        {
            // Skin changes only recolor the graph; the data and table are not rebuilt.
            RefreshCurveColor(_curve);
        }

        private void RuntimeData_SysConfigChanged()
        {
            // Order matters: units are reformatted in the rows first, then the curve is rebuilt,
            // then the result text is rebuilt from the even-Index rows so each result counts once.
            RefreshUnit();
            RefreshListData();
            UpdateCurve();
            RefreshResult(
                DcirParamList.Where(item => item.Index % 2 == 0).Select(item => item.DcirParam).ToList());
        }

        private void WinDCIR_Loaded(object sender, RoutedEventArgs e)
        {
            // InitCurve assigns _curve and _curverItem through ref, and every later handler reads
            // those fields.
            InitCurve(ref _curve, ref _curverItem);
            RefreshCurveColor(_curve);
            _curve.BTSGraphControl.MouseDownEvent += BTSGraphControl_MouseDownEvent;
            _curve.ClickMode = MultiYDemo.enumClickMode.DRAG;
            _curve.IsShowAxisScaleSetWnd = false;
            // Clearing the WinForms menu leaves right clicks to BTSGraphControl_MouseDownEvent,
            // which opens the WPF curveContextMenu instead.
            _curve.BTSGraphControl.ContextMenuStrip = null;
            _curve.BTSGraphControl.MouseDoubleClick += BTSGraphControl_MouseDoubleClick;
            _curve.GraphPane.XAxis.Title.FontSpec.Family = WpfCommon.RuntimeData.SysConfig.SysDA.DisplayFont.FontFamily.Name;

            // The graph control is hosted in the WPF window here; its Dock is Fill, so it follows
            // the host's size.
            winformHost.Child = _curve.BTSGraphControl;
            CurvorDrawing(_curve);
            RefreshUnit();
            // DataContext is set last, so bindings first read the unit strings that RefreshUnit
            // has just filled.
            DataContext = this;
        }

        private void WinDCIR_Closing(object sender, CancelEventArgs e)
        {
        }

        private void WinDCIR_Closed(object sender, EventArgs e)
        {
            // Removing handlers from the static events stops them running against a closed window
            // and lets it be collected; IsClosed then tells callers the window is gone.
            WpfCommon.RuntimeData.SkinChangedEvent -= RuntimeData_SkinChanged;
            WpfCommon.RuntimeData.SysConfigChangedEvent -= RuntimeData_SysConfigChanged;
            IsClosed = true;
        }

        private void RefreshUnit()
        {
            // Each string wraps the configured unit in parentheses for column headers; the setters
            // raise no change, so bindings read them when DataContext is set.
            TimeUnit = "(" + _sysConfig.SysUnit.GetUnitStr(Unit.type.TIME) + ")";
            VoltUnit = "(" + _sysConfig.SysUnit.GetUnitStr(Unit.type.VOLT) + ")";
            CurrUnit = "(" + _sysConfig.SysUnit.GetUnitStr(Unit.type.CURR) + ")";
            IRUnit = "(" + _sysConfig.SysUnit.GetUnitStr(Unit.type.IR) + ")";
        }

        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // ClickCount 1 leaves double clicks alone; DragMove throws unless the left button is
            // down, which this check ensures.
            if (e.LeftButton == MouseButtonState.Pressed && e.ClickCount == 1)
            {
                DragMove();
            }
        }

        private void ExitButton_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Builds the curve definition and graph: a DCIR line on Y1 always, and a power line on Y2
        /// only when IsDcirP, with Y3 and Y4 hidden. It writes _lineDICR and _lineDICRP directly,
        /// so the settings handlers later recolor the same line objects that sit in YName.
        /// </summary>
        private void InitCurve(ref MultiYDemo curve, ref CurverItem curverItem)
        {
            curverItem = new CurverItem();
            // 字符串未进行多语言
            curverItem.Text = "DICR";
            curverItem.Tooltip = "DCIR";
            curverItem.XType = AxisType.CYCLE;
            curverItem.UnitIndex = UnitIndex.CYCLE;
            curverItem.IsShow = true;
            // Y2 is hidden for DCIR-only display; with IsDcirP it stays for the power axis, and
            // the right border likewise below.
            if (!IsDcirP)
            {
                curverItem.Y2Visable = false;
            }
            curverItem.Y3Visable = false;
            curverItem.Y4Visable = false;
            curverItem.TitleVisable = false;
            curverItem.ScaleMagAuto = false;
            curverItem.BackColor = Color.Transparent;
            {
                _lineDICR = new CurverLineItem();
                _lineDICR.YAxisType = "Y1";
                _lineDICR.ParamType = AxisType.DCIR;
                _lineDICR.UnitIndex = _sysConfig.SysUnit.GetUnitIndex(Common.Unit.type.IR);
                _lineDICR.ForeColor = _dcirConfig.DcirCurveColor;
                // YAxisColor mirrors the configured DCIR color on the WPF side.
                YAxisColor = new SolidColorBrush(ColorConverterUtil.GetWpfColor(_dcirConfig.DcirCurveColor));
                _lineDICR.IsShow = true;
                curverItem.YName.Add(_lineDICR);
            }

            if (IsDcirP)
            {
                _lineDICRP = new CurverLineItem();
                _lineDICRP.YAxisType = "Y2";
                _lineDICRP.ParamType = AxisType.POWER;
                _lineDICRP.UnitIndex = _sysConfig.SysUnit.GetUnitIndex(Common.Unit.type.POW);
                _lineDICRP.ForeColor = _dcirConfig.DcirPCurveColor;
                _lineDICRP.IsShow = true;
                curverItem.YName.Add(_lineDICRP);
            }

            // The graph is created after YName is complete, so it receives every line defined
            // above.
            curve = new MultiYDemo(curverItem, "");
            curve.IsCheckModule = false;
            curve.ClickMode = MultiYDemo.enumClickMode.DRAG;
            curve.TipMode = MultiYDemo.enumTipMode.ALL;
            curve.IsShowLabelTitle = false;
            curve.ClickMode = MultiYDemo.enumClickMode.DRAG;
            curve.TipMode = MultiYDemo.enumTipMode.NEAR;
            curve.BTSGraphControl.IsDrawBorder = false;
            curve.BTSGraphControl.BackColor = Color.Transparent;
            curve.BTSGraphControl.GraphPane.TopBorderVisiable = false;
            curve.BTSGraphControl.Dock = System.Windows.Forms.DockStyle.Fill;
            if (!IsDcirP)
            {
                curve.BTSGraphControl.GraphPane.RightBorderVisiable = false;
            }
            curve.BTSGraphControl.GraphPane.IsDrawGrade = false;

            // The window passes its own _curverItem by ref, so this is the item built above, whose
            // unit is the cycle unit.
            curve.UnitMag = GetUnitMag(_curverItem.UnitIndex, Common.AuxDataType.type.Other);
            curve.ScaleCount = 0.4;
            // Line type comes from the saved config, so a style chosen earlier is restored when
            // the window opens.
            curve.CurverItemm.LineTypee = _dcirConfig.LineTypee;
        }

        private void CurvorDrawing(MultiYDemo curve)
        {
            // AxisChange recomputes scales from the current data, ResizeMasterPane re-lays out the
            // pane and Refresh repaints; UpdateCurve and WinDCIR_Loaded both end with this call.
            if (curve == null)
            {
                return;
            }
            curve.BTSGraphControl.AxisChange();
            curve.BTSGraphControl.ResizeMasterPane();
            curve.BTSGraphControl.Refresh();
        }

        private void UpdateCurve()
        {
            // Returns when no line is defined, since YName[0] is indexed below.
            if (_curverItem.YName.Count <= 0)
            {
                return;
            }
            // Every row adds the point (Time1, DCIR), so both rows of a pair add a point. With
            // IsDcirP each row also adds two power points, (Time1, P1) and (Time2, P2): one result
            // gives 2 DCIR points and 4 power points. An empty list still removes and re-adds the
            // lines, leaving them empty.
            List<double> listTime = new List<double>();
            List<double> listDcir = new List<double>();
            foreach (var item in DcirParamList)
            {
                listTime.Add(item.DcirParam.Time1);
                listDcir.Add(item.DcirParam.DCIR);
            }
            // The old line is removed before re-adding, so repeated calls do not stack copies.
            _curve.RemoveCurver(_curverItem.YName[0], "");
            // The scale factor comes from the line's unit and the battery mass, through
            // GetUnitMag.
            var unitMag = GetUnitMag(_curverItem.YName[0].UnitIndex, _curverItem.YName[0].AuxDataType);
            _curve.AddLineItem(_curverItem.YName[0], listTime, listDcir, _curverItem.BackColor, unitMag);
            if (IsDcirP)
            {
                List<double> listPowerTime = new List<double>();
                List<double> listPower = new List<double>();
                foreach (var item in DcirParamList)
                {
                    listPowerTime.Add(item.DcirParam.Time1);
                    listPower.Add(item.DcirParam.P1);

                    listPowerTime.Add(item.DcirParam.Time2);
                    listPower.Add(item.DcirParam.P2);
                }
                // YName[1] exists only when InitCurve ran with IsDcirP, the same flag tested here.
                _curve.RemoveCurver(_curverItem.YName[1], "");
                unitMag = GetUnitMag(_curverItem.YName[1].UnitIndex, _curverItem.YName[1].AuxDataType);
                _curve.AddLineItem(_curverItem.YName[1], listPowerTime, listPower, _curverItem.BackColor, unitMag);
            }
            // Both axes are rescaled to fit the new data, and the cursor is cleared so none stays
            // on replaced points.
            _curve.ResetScale(true, true);
            _curve.BTSGraphControl.ChartCursorType = BTSGraphControl.enumChartCursorType.CUSOR_NULL;
            CurvorDrawing(_curve);
        }

        /// <summary>
        /// Scale factor built from the battery mass of the test's step plan, the unit and the data
        /// type; it converts raw values for plotting.
        /// </summary>
        private double GetUnitMag(UnitIndex u, AuxDataType.type t)
            => Common.Nda.Curve.GetRateScale(_testInfo.GetBatteryMass(_testInfo.GetStep()), u, t);

        private void RefreshCurveColor(MultiYDemo curve)
        {
            if (curve == null)
            {
                return;
            }
            // Skin colors with white as fallback go to the control background, the chart area and
            // the X axis only; Y axes keep the line colors set through ResetYForeColor.
            var colorBack = WpfControl.Global.ResourcesEnums.GetSystemSetColor(WpfControl.Global.ResourcesEnums.Type.GITTCurveBackColor, Color.White);
            var colorAxis = WpfControl.Global.ResourcesEnums.GetSystemSetColor(WpfControl.Global.ResourcesEnums.Type.GITTCurveAxisColor, Color.White);
            curve.BTSGraphControl.BackColor = colorBack;
            curve.GraphPane.Chart.Fill = new ZedGraph.Fill(colorBack);
            curve.GraphPane.XAxis.Scale.FontSpec.FontColor = colorAxis;
            curve.GraphPane.XAxis.Title.FontSpec.FontColor = colorAxis;
            curve.GraphPane.XAxis.Color = colorAxis;
        }

        // 取坐标轴的刻度设置
        private ScaleParam GetScaleParam(Axis axis, string strAxisName, MultiYDemo curve)
        {
            // Reads one axis into the dialog's form. Plotted values are divided by the curve's
            // unit factor for that axis, then converted to base units, so Max 10 with a factor of
            // 2 gives 5 before conversion. Auto step sizes are always filled, but the manual
            // fields only when the axis step is not automatic, so an empty field means auto.
            ScaleParam scaleParam = new ScaleParam();
            // The X axis passes its line color; Y axes pass their scale font color.
            if (strAxisName == "X")
            {
                scaleParam.CurveColor = axis.Color;
            }
            else
            {
                scaleParam.CurveColor = axis.Scale.FontSpec.FontColor;
            }
            scaleParam.CurveTitle = axis.Title.TextCustom;
            UnitIndex unitIndex = (UnitIndex)axis.Title.UnitIndex;
            scaleParam.MajorSizeAuto = SystemUnit.ToBaseValue(axis.Scale.MajorStep / curve.GetUnitMag(strAxisName), unitIndex);
            if (!axis.Scale.MajorStepAuto)
            {
                scaleParam.MajorSize = scaleParam.MajorSizeAuto.ToString();
            }
            scaleParam.MinorSizeAuto = SystemUnit.ToBaseValue(axis.Scale.MinorStep / curve.GetUnitMag(strAxisName), unitIndex);
            if (!axis.Scale.MinorStepAuto)
            {
                scaleParam.MinorSize = scaleParam.MinorSizeAuto.ToString();
            }
            scaleParam.AxisStr = strAxisName;
            scaleParam.UnitIndex = unitIndex;
            scaleParam.MinValue = SystemUnit.ToBaseValue(axis.Scale.Min / curve.GetUnitMag(strAxisName), unitIndex).ToString();
            scaleParam.MaxValue = SystemUnit.ToBaseValue(axis.Scale.Max / curve.GetUnitMag(strAxisName), unitIndex).ToString();
            return scaleParam;
        }

        // 双击绘图区外打开曲线设置
        private void BTSGraphControl_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only double clicks outside the plotting rectangle, on axes or margins, open the
            // settings; clicks inside the plot area do nothing here.
            System.Drawing.Point point = e.Location;
            if (!_curve.BTSGraphControl.GraphPane.Chart.Rect.Contains(point))
            {
                OnShowCurveSet();
            }
        }

        // 右键弹出曲线菜单
        private bool BTSGraphControl_MouseDownEvent(BTSGraphControl sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only the right button is taken: it opens the WPF curveContextMenu and returns true,
            // while any other button returns false.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                curveContextMenu.IsOpen = true;
                return true;
            }
            return false;
        }

        // 给ScaleSetWnd赋值
        private void OnShowCurveSet()
        {
            // Fills AxisParam only for visible axes, keyed X and Y1 to Y4; Y3 and Y4 are the
            // second entries of the Y and Y2 axis lists, so each list's count is checked before
            // indexing.
            GraphPane graphPane = _curve.GraphPane;
            BTSGraphControl BTSGraphControl = _curve.BTSGraphControl;
            AxisParam axisParam = new AxisParam();
            axisParam.DicScaleParams["X"] = GetScaleParam(graphPane.XAxis, "X", _curve);
            if (graphPane.YAxis.IsVisible)
            {
                axisParam.DicScaleParams["Y1"] = GetScaleParam(graphPane.YAxis, "Y1", _curve);
            }
            if (graphPane.Y2Axis.IsVisible)
            {
                axisParam.DicScaleParams["Y2"] = GetScaleParam(graphPane.Y2Axis, "Y2", _curve);
            }
            if (graphPane.YAxisList.Count > 1 && graphPane.YAxisList[1].IsVisible)
            {
                axisParam.DicScaleParams["Y3"] = GetScaleParam(graphPane.YAxisList[1], "Y3", _curve);
            }
            if (graphPane.Y2AxisList.Count > 1 && graphPane.Y2AxisList[1].IsVisible)
            {
                axisParam.DicScaleParams["Y4"] = GetScaleParam(graphPane.Y2AxisList[1], "Y4", _curve);
            }
            axisParam.TitleInAxis = BTSGraphControl.IsDrawYTitleInScale;
            axisParam.BackupColor = graphPane.Chart.Fill.Color;
            // A zero width or length is left unset, so the dialog shows the auto value.
            if (graphPane.AxisWidth != 0)
            {
                axisParam.AxisWidth = graphPane.AxisWidth.ToString();
            }
            if (graphPane.AxisLength != 0)
            {
                axisParam.MajorAxisLength = graphPane.AxisLength.ToString();
            }
            axisParam.AxisWidthAuto = "1";
            axisParam.MajorAxisLengthAuto = graphPane.AxisLengthAuto.ToString();
            // Maps the line type to the dialog index: Line is 0, Invariant_Step is 1, any other
            // type is 2. Win_Closed and Win_OnApply map back, with 2 becoming ManySegLine.
            int nCurveTypeSelect = 0;
            if (_curve.CurverItemm.LineTypee == Common.LineType.type.Line)
            {
                nCurveTypeSelect = 0;
            }
            else if (_curve.CurverItemm.LineTypee == Common.LineType.type.Invariant_Step)
            {
                nCurveTypeSelect = 1;
            }
            else
            {
                nCurveTypeSelect = 2;
            }
            // The dialog is modal; Apply is handled by Win_OnApply while it stays open, and
            // Win_Closed handles the final result.
            WinGITTCurveSet win = new WinGITTCurveSet(_dcirConfig.DcirCurveColor, nCurveTypeSelect, axisParam);
            win.OnApply += Win_OnApply;
            win.Closed += Win_Closed;
            win.ShowDialog();
        }

        private void Win_Closed(object sender, EventArgs e)
        {
            // Acts only when the dialog closed with CloseOK; on cancel, anything already applied
            // through Win_OnApply stays in effect.
            if (!(sender is WinGITTCurveSet win))
            {
                return;
            }
            if (win.CloseOK)
            {
                // Axis settings go to the graph only, while color and line type are also kept in
                // _dcirConfig and saved below.
                _curve.SetAxisParam(win.AxisPramm);
                _dcirConfig.DcirCurveColor = win.CurveColor;

                _lineDICR.ForeColor = win.CurveColor;
                _curve.ResetYForeColor(_lineDICR.YAxisType, win.CurveColor);
                YAxisColor = new SolidColorBrush(ColorConverterUtil.GetWpfColor(_dcirConfig.DcirCurveColor));
                if (win.CurveTypeSelect == 0)
                {
                    _curve.CurverItemm.LineTypee = Common.LineType.type.Line;
                    _dcirConfig.LineTypee = Common.LineType.type.Line;
                }
                else if (win.CurveTypeSelect == 1)
                {
                    _curve.CurverItemm.LineTypee = Common.LineType.type.Invariant_Step;
                    _dcirConfig.LineTypee = Common.LineType.type.Invariant_Step;
                }
                else
                {
                    _curve.CurverItemm.LineTypee = Common.LineType.type.ManySegLine;
                    _dcirConfig.LineTypee = Common.LineType.type.ManySegLine;
                }

                // 保存曲线设置
                _dcirConfig.Save();
                // Rebuilding the lines makes the new line type take effect on the data.
                UpdateCurve();
            }
        }

        private void Win_OnApply(object sender, EventArgs e)
        {
            // Same steps as Win_Closed without the CloseOK check, so each Apply changes the graph
            // and saves the config at once.
            if (!(sender is WinGITTCurveSet win))
            {
                return;
            }
            _curve.SetAxisParam(win.AxisPramm);
            _dcirConfig.DcirCurveColor = win.CurveColor;

            _lineDICR.ForeColor = win.CurveColor;
            _curve.ResetYForeColor(_lineDICR.YAxisType, win.CurveColor);
            YAxisColor = new SolidColorBrush(ColorConverterUtil.GetWpfColor(_dcirConfig.DcirCurveColor));

            if (win.CurveTypeSelect == 0)
            {
                _curve.CurverItemm.LineTypee = Common.LineType.type.Line;
                _dcirConfig.LineTypee = Common.LineType.type.Line;
            }
            else if (win.CurveTypeSelect == 1)
            {
                _curve.CurverItemm.LineTypee = Common.LineType.type.Invariant_Step;
                _dcirConfig.LineTypee = Common.LineType.type.Invariant_Step;
            }
            else
            {
                _curve.CurverItemm.LineTypee = Common.LineType.type.ManySegLine;
                _dcirConfig.LineTypee = Common.LineType.type.ManySegLine;
            }

            // 保存曲线设置
            _dcirConfig.Save();
            UpdateCurve();
        }
        //创建Dcir
        private void MakeDcir()
        {
            // Computes DCIR for the cycles in ListCycleID and replaces the table, result text and
            // curve. oldStepParam is not reset between cycles, so the last step of one cycle pairs
            // with the first step of the next when EnableStepTeam accepts them.
            List<DcirParam> listDcirParam = new List<DcirParam>();
            CycleStatisticsCnd cnd = new CycleStatisticsCnd();
            // Cycle numbering follows the cycle mode chosen for this channel and file config.
            cnd.CycleMode = _sysConfig.SysDA.GetCycleMode(_testInfo.GetChl(), _testInfo.GetNdaxConfig());
            List<CycleParam> temp = new List<CycleParam>();
            var oldCycleParamList = _file.CycleStatisticsEx(cnd);
            // IDs are 1-based: ID n maps to list position n-1, and zero, negative or past-the-end
            // IDs are skipped. For example, IDs {2, 5} on a file with 3 cycles keep only position
            // 1. A duplicate ID adds the same cycle twice.
            for (int i = 0; i < ListCycleID.Count; i++)
            {
                if (ListCycleID[i] > 0 && ListCycleID[i] <= oldCycleParamList.Count)
                {
                    temp.Add(oldCycleParamList[ListCycleID[i] - 1]);
                }
            }

            StepParam oldStepParam = null;
            int nIndex = 0;
            var step = _testInfo.GetStep();
            foreach (var cycleParam in temp)
            {
                foreach (var stepParam in cycleParam.ListStep)
                {
                    // Each step is compared with the one before it: steps A, B, C in near-step
                    // mode give the pairs (A,B) and (B,C), hence two results.
                    if (oldStepParam != null && EnableStepTeam(oldStepParam.StepTypee, stepParam.StepTypee))
                    {
                        // Dcr1 and Dcr2 from the config go to the calculation together with both
                        // steps and the step plan.
                        DcirParam dcirParam = DcirCalculation.MackSingleDcir(_file, oldStepParam, stepParam, _dcirConfig.Dcr1, _dcirConfig.Dcr2, step);
                        // Result Index counts accepted pairs only, starting at 0.
                        dcirParam.Index = nIndex++;
                        listDcirParam.Add(dcirParam);
                    }
                    oldStepParam = stepParam;
                }
            }

            List<DCIRParamModel> listDcirParamModel = new List<DCIRParamModel>();
            int rowIndex = 0;
            for (int i = 0; i < listDcirParam.Count; i++)
            {
                // Each result becomes two rows, Index 2i and 2i+1, with nValueIndex 0 and 1; the
                // Index/2 pairing in MenuItemDelete_Click and the even-Index filters rely on this.
                // Two results give rows 0 to 3.
                for (int j = 0; j < 2; j++)
                {
                    DCIRParamModel model = new DCIRParamModel(listDcirParam[i]);
                    model.Index = rowIndex;
                    model.nValueIndex = j;
                    model.RefreshData(_sysConfig.SysUnit);
                    listDcirParamModel.Add(model);
                    rowIndex++;
                }
            }
            // A new collection is assigned so that the setter notifies the grid.
            DcirParamList = new ObservableCollection<DCIRParamModel>(listDcirParamModel);
            // listDcirParam holds each result once, unlike the row list.
            RefreshResult(listDcirParam);
            UpdateCurve();
        }

        // 两个step是近邻step还是配置中指定的组合
        private bool EnableStepTeam(StepType.type t1, StepType.type t2)
        {
            // 是近邻step
            if (_dcirConfig.IsNearStepDcir)
            {
                // Near-step mode accepts every adjacent pair, whatever the step types.
                return true;
            }
            // Otherwise a pair counts only when the ordered pair (previous type, current type) is
            // listed. Order matters, so (X, Y) does not accept Y followed by X, and an empty list
            // accepts nothing.
            foreach(var item in _dcirConfig.ListCustomDcrStepTeam)
            {
                if(item.Item1 == t1 && item.Item2 == t2)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Expects one DcirParam per result, so callers pass the even-Index rows rather than every
        /// row. Null or empty input leaves max and min at 0, so all three texts show 0. DCIR values
        /// 3, 1 and 5 give max 5, min 1 and spread 4.
        /// </summary>
        private void RefreshResult(List<DcirParam> _listDcirParam)
        {
            // 计算DcirMax最大值 DCIRMin最小值  DCIRMax - DCIRMin的差值
            double fDcirMax;
            double fDcirMin;
            fDcirMax = fDcirMin = 0.0;
            // 当找到的数据不为空时
            if (_listDcirParam != null && _listDcirParam.Count != 0)
            {
                for (int i = 0; i < _listDcirParam.Count; i++)
                {
                    // The first value seeds both extremes, so no sentinel is needed and negative
                    // values compare correctly.
                    if (i == 0)
                    {
                        fDcirMax = _listDcirParam[i].DCIR;
                        fDcirMin = _listDcirParam[i].DCIR;
                        continue;
                    }
                    if (_listDcirParam[i].DCIR > fDcirMax)
                    {
                        fDcirMax = _listDcirParam[i].DCIR;
                    }
                    if (_listDcirParam[i].DCIR < fDcirMin)
                    {
                        fDcirMin = _listDcirParam[i].DCIR;
                    }
                }
            }
            // Values are formatted in the configured IR unit and followed by its unit text.
            Dmax = Resource.maxIr + "=" + _sysConfig.SysUnit.ToDisplayValueStr(fDcirMax, Unit.type.IR, 0, false) + _sysConfig.SysUnit.GetUnitStr(Unit.type.IR);
            Dmin = Resource.minIr + "=" + _sysConfig.SysUnit.ToDisplayValueStr(fDcirMin, Unit.type.IR, 0, false) + _sysConfig.SysUnit.GetUnitStr(Unit.type.IR);
            Diff = Resource.DiffIr + "=" + _sysConfig.SysUnit.ToDisplayValueStr(fDcirMax - fDcirMin, Unit.type.IR, 0, false) + _sysConfig.SysUnit.GetUnitStr(Unit.type.IR);
            // Notifications are raised by hand because these are plain auto-properties.
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Dmax)));
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Dmin)));
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Diff)));
        }

        //刷新显示的数据列表
        private void RefreshListData()
        {
            // Rebuilds each row's display strings with the current unit settings.
            foreach (DCIRParamModel model in DcirParamList)
            {
                model.RefreshData(_sysConfig.SysUnit);
            }
        }

        // 曲线还原
        private void MenuItemCurveReset_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (_curve != null)
                {
                    // Undoes all zoom, then rebuilds the lines, which also rescales to the data;
                    // errors are only logged.
                    _curve.MenuClick_UndoAllZoom(null, new EventArgs());
                }
                UpdateCurve();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("MenuItemCurveReset_Click {0}", ex.ToString()));
            }
        }

        // 复制曲线
        private void MenuItemCopyGraph_Click(object sender, RoutedEventArgs e)
        {
            if (_curve != null)
            {
                // Copies the graph image through the control's own Copy.
                _curve.BTSGraphControl.Copy();
            }
        }
        
        // 复制数据
        private void MenuItemCopyData_Click(object sender, RoutedEventArgs e)
        {
        }

        // 曲线设置
        private void MenuItemAxisSet_Click(object sender, RoutedEventArgs e)
        {
            OnShowCurveSet();
        }

        //复制列表数据
        private void MenuItemCopyListData_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // data stays empty when no row is selected, and it still goes to
                // Clipboard.SetText; any exception is only logged.
                string data = string.Empty;
                if (datagridDCIR.SelectedItems.Count > 0)
                {
                    // 写标题.
                    foreach (DataGridColumn column in datagridDCIR.Columns)
                    {
                        // The header has one tab-ended cell per grid column, empty when a header
                        // is null.
                        data += (column.Header?.ToString() + "\t");
                    }
                    data += "\n";

                    // 写内容.
                    foreach (DCIRParamModel model in datagridDCIR.SelectedItems)
                    {
                        // Each selected row writes seven tab-ended fields, in SelectedItems order.
                        data += string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t", model.DisplayIndex,
                                                                                        model.SeqID,
                                                                                        model.StepID,
                                                                                        model.StepTime,
                                                                                        model.Volt,
                                                                                        model.Curr,
                                                                                        model.DCIR);
                        data += "\n";
                    }
                }
                Clipboard.SetText(data);
            }
            catch(Exception ex)
            {
                LogFile.LogErr(string.Format("MenuItemCopyListData_Click {0}", ex.ToString()));
            }
        }

        // 刷新
        private void MenuItemRefresh_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                RefreshListData();
                UpdateCurve();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("MenuItemRefresh_Click {0}", ex.ToString()));
            }
        }

        // 删除
        private void MenuItemDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (datagridDCIR.SelectedItems.Count == 0)
                {
                    return;
                }
                // Rows are gathered first and removed afterwards, because removing bound rows
                // changes datagridDCIR.SelectedItems, which the loop enumerates; Contains drops
                // the duplicate when both rows of a pair are selected.
                List<DCIRParamModel> removeList = new List<DCIRParamModel>();
                foreach (DCIRParamModel model in datagridDCIR.SelectedItems)
                {
                    // Index / 2 names the pair. Both of its rows are then fetched by Index value,
                    // index * 2 and index * 2 + 1, in the current list. For example, a row with
                    // Index 5 selects the rows with Index 4 and 5.
                    int index = model.Index / 2;
                    for (int i = 0; i < 2; i++)
                    {
                        int newIndex = index * 2 + i;
                        // The null check skips a row that is no longer in the list.
                        var item = DcirParamList.FirstOrDefault(row => row.Index == newIndex);
                        if (item != null)
                        {
                            if (!removeList.Contains(item))
                            {
                                removeList.Add(item);
                            }
                        }
                    }
                }
                // Remaining rows keep their Index values, so pairing by Index still holds after a
                // delete.
                foreach (var item in removeList)
                {
                    DcirParamList.Remove(item);
                }
                UpdateCurve();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("MenuItemDelete_Click {0}", ex.ToString()));
            }
        }

        // 删除所有
        private void MenuItemDeleteAll_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clears every row; UpdateCurve then re-adds empty lines.
                DcirParamList.Clear();
                UpdateCurve();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("MenuItemDeleteAll_Click {0}", ex.ToString()));
            }
        }

        private void InitCellStyle(XSSFWorkbook workbook)
        {
            // Creates the four numeric cell styles in this workbook's style table, so it must run
            // before SaveSingleDcirParam writes cells for that workbook. Each number format has as
            // many decimals as the unit setting: a GetRadio of 3 yields "0.000", and 0 or less
            // keeps the default format.
            StylesTable styleTable = workbook.GetStylesSource();

            // Only the DCIR style adds a fill and thin borders on all four sides.
            _styleDcir = styleTable.CreateCellStyle() as XSSFCellStyle;
            _styleDcir.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Right;
            _styleDcir.FillPattern = FillPattern.SolidForeground;
            _styleDcir.SetFillForegroundColor(new XSSFColor(new byte[] { 220, 232, 255 })); //底色
            _styleDcir.BorderBottom = BorderStyle.Thin; //下边框
            _styleDcir.BorderLeft = BorderStyle.Thin;//左边框
            _styleDcir.BorderRight = BorderStyle.Thin;//右边框
            _styleDcir.BorderTop = BorderStyle.Thin;//上边框
            _styleDcir.BottomBorderColor = 22;
            _styleDcir.LeftBorderColor = 22;
            _styleDcir.RightBorderColor = 22;
            _styleDcir.TopBorderColor = 22;
            int nRadio = _sysConfig.SysUnit.GetRadio(Unit.type.IR);
            if (nRadio > 0)
            {
                string strRadio = "0.";
                for (int i = 0; i < nRadio; i++)
                {
                    strRadio += "0";
                }
                // PutNumberFormat returns the index of the pattern, reusing an existing one when
                // the same pattern is already registered.
                _styleDcir.DataFormat = (short)styleTable.PutNumberFormat(strRadio);
            }

            _styleVolt = styleTable.CreateCellStyle() as XSSFCellStyle;
            _styleVolt.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Right;
            nRadio = _sysConfig.SysUnit.GetRadio(Unit.type.VOLT);
            if (nRadio > 0)
            {
                string strRadio = "0.";
                for (int i = 0; i < nRadio; i++)
                {
                    strRadio += "0";
                }
                _styleVolt.DataFormat = (short)styleTable.PutNumberFormat(strRadio);
            }

            _styleCurr = styleTable.CreateCellStyle() as XSSFCellStyle;
            _styleCurr.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Right;
            nRadio = _sysConfig.SysUnit.GetRadio(Unit.type.CURR);
            if (nRadio > 0)
            {
                string strRadio = "0.";
                for (int i = 0; i < nRadio; i++)
                {
                    strRadio += "0";
                }
                _styleCurr.DataFormat = (short)styleTable.PutNumberFormat(strRadio);
            }

            _stylePow = styleTable.CreateCellStyle() as XSSFCellStyle;
            _stylePow.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Right;
            nRadio = _sysConfig.SysUnit.GetRadio(Unit.type.POW);
            if (nRadio > 0)
            {
                string strRadio = "0.";
                for (int i = 0; i < nRadio; i++)
                {
                    strRadio += "0";
                }
                _stylePow.DataFormat = (short)styleTable.PutNumberFormat(strRadio);
            }
        }

        private void SaveSingleParam(XSSFWorkbook workbook, SystemDA.DcirParamType t)
        {
            // Parameter t's enum value indexes three config lists for sheet, row and column; if
            // any list is too short, t is logged and skipped while the export goes on. A t with
            // value 4 needs at least 5 entries in each list.
            if (_dcirConfig.DcirParamSheet.Count <= (int)t)
            {
                LogFile.LogErr(string.Format("SaveSingleParam 参数{0}未配置导出sheet", t));
                return;
            }
            if (_dcirConfig.DcirParamRow.Count <= (int)t)
            {
                LogFile.LogErr(string.Format("SaveSingleParam 参数{0}未配置导出row", t));
                return;
            }
            if (_dcirConfig.DcirParamCol.Count <= (int)t)
            {
                LogFile.LogErr(string.Format("SaveSingleParam 参数{0}未配置导出col", t));
                return;
            }

            int nSheet = _dcirConfig.DcirParamSheet[(int)t];
            int nRow = (int)(_dcirConfig.DcirParamRow[(int)t]);
            int nCol = _dcirConfig.DcirParamCol[(int)t];
            ISheet sheet = null;
            // An existing sheet at index nSheet is reused; otherwise a sheet named from nSheet+1
            // is added, so nSheet 2 gives "sheet3".
            if(workbook.Count > nSheet)
            {
                sheet = workbook.GetSheetAt(nSheet);
            }
            if (sheet == null)
            {
                sheet = workbook.CreateSheet(string.Format("sheet{0}", nSheet + 1));
            }
            // INFO writes channel and step data, GRAPH a picture of the graph, and every other
            // type one column of DCIR values.
            if (t == SystemDA.DcirParamType.INFO)
            {
                SaveChlInfo(sheet, nRow, nCol);
            }
            else if (t == SystemDA.DcirParamType.GRAPH)
            {
                SaveCurve(workbook, sheet, nRow, nCol);
            }
            else
            {
                SaveSingleDcirParam(sheet, t, nRow, nCol);
            }
        }

        private void SaveChlInfo(ISheet sheet, int nBeginRow, int nBeginCol)
        {
            // Writes label and value pairs in two columns from the start cell, one row each for
            // file name, channel, start time, record settings, voltage range and current range,
            // then the step table below them.
            ICell cell;
            // Row 0 has no row above it, so the title is skipped there.
            if (nBeginRow > 0)
            {
                cell = GetCell(sheet, nBeginRow - 1, nBeginCol);
                cell.SetCellValue(Resource.ChlInfo);
            }

            int nRow = nBeginRow;
            int nCol = nBeginCol;
            cell = GetCell(sheet, nRow, nCol);
            cell.SetCellValue(Resource.fileName + ":");
            cell = GetCell(sheet, nRow, nCol + 1);
            cell.SetCellValue(_testInfo.FileName());
            nRow++;

            var chl = _testInfo.GetChl();
            cell = GetCell(sheet, nRow, nCol);
            cell.SetCellValue(Resource.devUnitChl + ":");
            cell = GetCell(sheet, nRow, nCol + 1);
            // The device number is padded to three digits, so 7 becomes "007", and joined to unit
            // and channel by hyphens.
            cell.SetCellValue(string.Format("{0:D3}-{1}-{2}", chl.DevID, chl.UnitIDDisplay, chl.ChlIDDisplay));
            nRow++;

            cell = GetCell(sheet, nRow, nCol);
            cell.SetCellValue(Resource.StartTime + ":");
            cell = GetCell(sheet, nRow, nCol + 1);
            cell.SetCellValue(_testInfo.GetStartTime());
            nRow++;

            cell = GetCell(sheet, nRow, nCol);
            cell.SetCellValue(Resource.record + ":");
            var step = _testInfo.GetStep();
            string strRecord = string.Empty;
            // Record settings come from the first step only, as time/volt/current, each followed
            // by its unit; a blank setting shows as a formatted 0, and with no steps the cell is
            // written empty.
            if (step != null && step.ListStep.Count > 0)
            {
                if (!string.IsNullOrWhiteSpace(step.ListStep[0].Prt.recordTime))
                {
                    strRecord += _sysConfig.SysUnit.ToDisplayTimeStr(step.ListStep[0].Prt.recordTime, true);
                }
                else
                {
                    strRecord += _sysConfig.SysUnit.ToDisplayValue(0, Unit.type.TIME);
                }
                strRecord += _sysConfig.SysUnit.GetUnitStr(Unit.type.TIME) + "/";
                if (!string.IsNullOrWhiteSpace(step.ListStep[0].Prt.recordVolt))
                {
                    strRecord += _sysConfig.SysUnit.ToDisplayVoltStr(step.ListStep[0].Prt.recordVolt, true);
                }
                else
                {
                    strRecord += _sysConfig.SysUnit.ToDisplayValue(0, Unit.type.VOLT);
                }
                strRecord += _sysConfig.SysUnit.GetUnitStr(Unit.type.VOLT) + "/";
                // The channel's charge current range is used to format the record current; 0 is
                // used without a channel.
                float fCurrRange = 0;
                if (chl != null)
                {
                    fCurrRange = chl.ChgCurrRange;
                }
                if (!string.IsNullOrWhiteSpace(step.ListStep[0].Prt.recordCurr))
                {
                    strRecord += _sysConfig.SysUnit.ToDisplayCurrStr(step.ListStep[0].Prt.recordCurr, fCurrRange, true);
                }
                else
                {
                    strRecord += _sysConfig.SysUnit.ToDisplayValue(0, Unit.type.CURR);
                }
                strRecord += _sysConfig.SysUnit.GetUnitStr(Unit.type.CURR);
            }
            cell = GetCell(sheet, nRow, nCol + 1);
            cell.SetCellValue(strRecord);
            nRow++;

            cell = GetCell(sheet, nRow, nCol);
            cell.SetCellValue(Resource.VoltageRange + ":");
            if (chl != null)
            {
                cell = GetCell(sheet, nRow, nCol + 1);
                string strRange = _sysConfig.SysUnit.ToDisplayValueStr(chl.VoltRange * 10000, Unit.type.VOLT, 0, true);
                strRange += _sysConfig.SysUnit.GetUnitStr(Unit.type.VOLT);
                cell.SetCellValue(strRange);
            }
            nRow++;

            cell = GetCell(sheet, nRow, nCol);
            cell.SetCellValue(Resource.currRange + ":");
            if (chl != null)
            {
                cell = GetCell(sheet, nRow, nCol + 1);
                // With several listed ranges, the total is the channel's charge range plus each
                // parallel channel's, shown as +X/-X, followed in parentheses by each listed range
                // separated by slashes.
                if (chl.ListStepRange.Count > 1)
                {
                    float fCurrR = chl.ChgCurrRange;
                    foreach (var item in chl.ParallChls)
                    {
                        fCurrR += item.ChgCurrRange;
                    }
                    string strRange = string.Format("+{0}/-{0}{1}(", _sysConfig.SysUnit.ToDisplayCurrStr(Common.Unit.GetCurrRange(fCurrR).ToString(), -1, true), _sysConfig.SysUnit.GetUnitStr(Unit.type.CURR));
                    for (int i = 0; i < chl.ListStepRange.Count; i++)
                    {
                        if (i != 0)
                        {
                            strRange += "/";
                        }
                        float fTempCurrR = float.Parse(Common.Unit.GetCurrRange(chl.ListStepRange[i]).ToString());
                        // Parallel channel ranges are added only to the last listed range, and
                        // only from channels that have an entry at that position.
                        if (i == chl.ListStepRange.Count - 1)
                        {
                            foreach (var item in chl.ParallChls)
                            {
                                if (item.ListStepRange.Count > i)
                                {
                                    fTempCurrR += float.Parse(Common.Unit.GetCurrRange(item.ListStepRange[i]).ToString());
                                }
                            }
                        }
                        strRange += _sysConfig.SysUnit.ToDisplayCurrStr(Common.Unit.GetCurrRange(fTempCurrR).ToString(), -1, true);
                        strRange += _sysConfig.SysUnit.GetUnitStr(Unit.type.CURR);
                    }
                    strRange += ")";
                    cell.SetCellValue(strRange);
                }
                else
                {
                    // With one or no listed range, only the combined +X/-X total is written.
                    float fCurrR = chl.ChgCurrRange;
                    foreach (var item in chl.ParallChls)
                    {
                        fCurrR += item.ChgCurrRange;
                    }
                    string strRange = string.Format("+{0}/-{0}{1}", _sysConfig.SysUnit.ToDisplayCurrStr(Common.Unit.GetCurrRange(fCurrR).ToString(), -1, true), _sysConfig.SysUnit.GetUnitStr(Unit.type.CURR));
                    cell.SetCellValue(strRange);
                }
            }
            nRow++;

            // The step table starts on the row after the last info row.
            OnWriteStepInfo(sheet, nRow, nCol);
        }

        private void OnWriteStepInfo(ISheet sheet, int nBeginRow, int nBeginCol)
        {
            // Leaves one blank row, writes a header with one column per SysStepLimit.ReportType
            // entry, then one row per step. Every type writes a cell, an empty string when there
            // is nothing to show, so each value stays under its header.
            int nCol = nBeginCol;
            nBeginRow++;
            //写入表头
            foreach (var item in SysStepLimit.ReportType)
            {
                string strHeader = SysStepLimit.Text(item);
                // The header gets the unit in parentheses when the type has one; the two rate
                // columns, which have none, get "(C)".
                if (SysStepLimit.UnitType(item) != Unit.type.UNIT_MAX)
                {
                    strHeader += "(" + _sysConfig.SysUnit.GetUnitStr(SysStepLimit.UnitType(item)) + ")";
                }
                else if (item == SysStepLimit.type.LIMIT_CURR_RATE || item == SysStepLimit.type.CUT_CURR_RATE)
                {
                    strHeader += "(C)";
                }
                GetCell(sheet, nBeginRow, nCol++).SetCellValue(strHeader);
            }
            var step = _testInfo.GetStep();
            // Without a step plan only the header is written.
            if (step == null)
            {
                return;
            }
            foreach (var item in step.ListStep)
            {
                // 获取量程.
                float fCurrRange = 1000;
                // The current range for formatting starts at 1000, is replaced by the channel's
                // charge range and then by the step's own range when set; float.Parse throws on
                // unreadable text, and btnExport_Click catches it.
                var chl = _testInfo.GetChl();
                if (chl != null)
                {
                    fCurrRange = chl.ChgCurrRange;
                }
                if (!string.IsNullOrWhiteSpace(item.Prt.CurrRange))
                {
                    fCurrRange = float.Parse(item.Prt.CurrRange);
                }
                nCol = nBeginCol;
                nBeginRow++;
                foreach (var type in SysStepLimit.ReportType)
                {
                    Unit.type t = SysStepLimit.UnitType(type);
                    string strContent = string.Empty;
                    switch (type)
                    {
                        case SysStepLimit.type.LIST_NUM:
                            {
                                strContent = item.StepID.ToString();
                                break;
                            }
                        case SysStepLimit.type.LIST_STEP_TYPE:
                            {
                                strContent = StepType.Text(item.StepTypee);
                                break;
                            }
                        case SysStepLimit.type.LIMIT_TIME:
                            {
                                strContent = ToDisplayValue(item.Limit.limitTime, t, fCurrRange);
                                break;
                            }
                        case SysStepLimit.type.LIMIT_VOLT:
                            {
                                // When both are set, the cut-off voltage overwrites the limit
                                // voltage in this column.
                                if (!string.IsNullOrWhiteSpace(item.Limit.limitVolt))
                                {
                                    strContent = ToDisplayValue(item.Limit.limitVolt, Unit.type.VOLT, fCurrRange);
                                }
                                if (!string.IsNullOrWhiteSpace(item.Limit.cutoffVolt))
                                {
                                    strContent = ToDisplayValue(item.Limit.cutoffVolt, Unit.type.VOLT, fCurrRange);
                                }
                                break;
                            }
                        case SysStepLimit.type.LIMIT_CURR_RATE:
                            {
                                // Rate columns pass the same current values as the current columns
                                // to the step plan's GetRate.
                                strContent = step.GetRate(item.Limit.limitCurr);
                                break;
                            }
                        case SysStepLimit.type.LIMIT_CURR:
                            {
                                strContent = ToDisplayValue(item.Limit.limitCurr, t, fCurrRange);
                                break;
                            }
                        case SysStepLimit.type.CUT_CURR_RATE:
                            {
                                strContent = step.GetRate(item.Limit.cutoffCurr);
                                break;
                            }
                        case SysStepLimit.type.CUT_CURR:
                            {
                                strContent = ToDisplayValue(item.Limit.cutoffCurr, t, fCurrRange);
                                break;
                            }
                        case SysStepLimit.type.LIMIT_ENG:
                            {
                                strContent = ToDisplayValue(item.Limit.limitEng, t, fCurrRange);
                                break;
                            }
                        case SysStepLimit.type.CUT_DV:
                            {
                                strContent = ToDisplayValue(item.Limit.cutoffDV, t, fCurrRange);
                                break;
                            }
                        case SysStepLimit.type.LIMIT_POW:
                            {
                                strContent = ToDisplayValue(item.Limit.limitPow, t, fCurrRange);
                                break;
                            }
                        case SysStepLimit.type.LIMIT_IR:
                            {
                                strContent = ToDisplayValue(item.Limit.limitIr, t, fCurrRange);
                                break;
                            }
                        case SysStepLimit.type.LIMIT_CAP:
                            {
                                strContent = ToDisplayValue(item.Limit.limitCap, t, fCurrRange);
                                break;
                            }
                        case SysStepLimit.type.PRT_SAMPLE_STANDARD:
                            {
                                // All three blank gives an empty cell; otherwise each blank part
                                // is written as "0" before its unit, so only a time setting gives
                                // time, then "0" volt and "0" current, joined by slashes.
                                if (string.IsNullOrWhiteSpace(item.Prt.recordTime) && string.IsNullOrWhiteSpace(item.Prt.recordVolt) && string.IsNullOrWhiteSpace(item.Prt.recordCurr))
                                {
                                    strContent = string.Empty;
                                    break;
                                }
                                if (!string.IsNullOrWhiteSpace(item.Prt.recordTime))
                                {
                                    strContent += _sysConfig.SysUnit.ToDisplayTimeStr(item.Prt.recordTime, true);
                                }
                                else
                                {
                                    strContent += "0";
                                }
                                strContent += _sysConfig.SysUnit.GetUnitStr(Unit.type.TIME);
                                strContent += "/";
                                if (!string.IsNullOrWhiteSpace(item.Prt.recordVolt))
                                {
                                    strContent += _sysConfig.SysUnit.ToDisplayVoltStr(item.Prt.recordVolt, true);
                                }
                                else
                                {
                                    strContent += "0";
                                }
                                strContent += _sysConfig.SysUnit.GetUnitStr(Unit.type.VOLT);
                                strContent += "/";
                                if (!string.IsNullOrWhiteSpace(item.Prt.recordCurr))
                                {
                                    strContent += _sysConfig.SysUnit.ToDisplayCurrStr(item.Prt.recordCurr, fCurrRange, true);
                                }
                                else
                                {
                                    strContent += "0";
                                }
                                strContent += _sysConfig.SysUnit.GetUnitStr(Unit.type.CURR);
                                break;
                            }
                        case SysStepLimit.type.PRT_SAMPLE_AUXILIARY:
                            {
                                if (string.IsNullOrWhiteSpace(item.Prt.auxRecordTime) && string.IsNullOrWhiteSpace(item.Prt.auxRecordVolt) && string.IsNullOrWhiteSpace(item.Prt.auxRecordCurr))
                                {
                                    strContent = string.Empty;
                                    break;
                                }
                                if (!string.IsNullOrWhiteSpace(item.Prt.auxRecordTime))
                                {
                                    strContent += _sysConfig.SysUnit.ToDisplayTimeStr(item.Prt.auxRecordTime, true);
                                }
                                else
                                {
                                    strContent += "0";
                                }
                                strContent += _sysConfig.SysUnit.GetUnitStr(Unit.type.TIME);
                                strContent += "/";
                                if (!string.IsNullOrWhiteSpace(item.Prt.auxRecordVolt))
                                {
                                    strContent += _sysConfig.SysUnit.ToDisplayVoltStr(item.Prt.auxRecordVolt, true);
                                }
                                else
                                {
                                    strContent += "0";
                                }
                                strContent += _sysConfig.SysUnit.GetUnitStr(Unit.type.VOLT);
                                strContent += "/";
                                if (!string.IsNullOrWhiteSpace(item.Prt.auxRecordTemp))
                                {
                                    strContent += _sysConfig.SysUnit.ToDisplayTempStr(item.Prt.auxRecordTemp, true);
                                }
                                else
                                {
                                    strContent += "0";
                                }
                                strContent += _sysConfig.SysUnit.GetUnitStr(Unit.type.TEMP);
                                break;
                            }
                        case SysStepLimit.type.LIMIT_AUXILIARY_VOLT_UPPER:
                            {
                                strContent = ToDisplayValue(item.Limit.auxLimitVoltH, t, fCurrRange);
                                break;
                            }
                        case SysStepLimit.type.LIMIT_AUXILIARY_VOLT_LOWER:
                            {
                                strContent = ToDisplayValue(item.Limit.auxLimitVoltL, t, fCurrRange);
                                break;
                            }
                        case SysStepLimit.type.LIMIT_AUXILIARY_TEMP_UPPER:
                            {
                                strContent = ToDisplayValue(item.Limit.auxLimitTempH, t, fCurrRange);
                                break;
                            }
                        case SysStepLimit.type.LIMIT_AUXILIARY_TEMP_LOWER:
                            {
                                strContent = ToDisplayValue(item.Limit.auxLimitTempL, t, fCurrRange);
                                break;
                            }
                        case SysStepLimit.type.LIMIT_RECORD1:
                            {
                                // Record values are written with ToString only when present.
                                if (item.Limit.record1 != null)
                                {
                                    strContent = item.Limit.record1.ToString();
                                }
                                break;
                            }
                        case SysStepLimit.type.LIMIT_RECORD2:
                            {
                                if (item.Limit.record2 != null)
                                {
                                    strContent = item.Limit.record2.ToString();
                                }
                                break;
                            }
                        default:
                            break;
                    }
                    GetCell(sheet, nBeginRow, nCol++).SetCellValue(strContent);
                }
            }
        }

        // 显示值
        private string ToDisplayValue(string strValue, Unit.type t, float fCurrRange)
        {
            // Blank input yields an empty cell rather than a formatted zero.
            if (string.IsNullOrWhiteSpace(strValue))
            {
                return string.Empty;
            }
            return _sysConfig.SysUnit.ToDisplayValueStr(strValue, t, fCurrRange, true);
        }

        #region 保存图片
        private void SaveCurve(XSSFWorkbook workbook, ISheet sheet, int nBeginRow, int nBeginCol)
        {
            // Renders the graph control at its current pixel size into a bitmap and anchors it as
            // a JPEG picture spanning 9 columns and 11 rows. With start row 5 and column 0, labels
            // go to row 4, columns 0 and 1, and the picture runs from column 1, row 5 to column
            // 10, row 16. It reads _curve, so it needs the loaded window.
            int nCol = nBeginCol;
            if (nBeginRow > 0)
            {
                int nRow = nBeginRow - 1;
                GetCell(sheet, nRow, nCol).SetCellValue(Resource.graph + ":");
                GetCell(sheet, nRow, nCol + 1).SetCellValue(string.Format("DCIR({0})", _sysConfig.SysUnit.GetUnitStr(Unit.type.IR)));
            }

            // The picture starts one column right of the label column.
            nCol++;
            int nHeight = _curve.BTSGraphControl.Height;
            int nWidth = _curve.BTSGraphControl.Width;
            Bitmap bitmap = new Bitmap(nWidth, nHeight);
            _curve.BTSGraphControl.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, nWidth, nHeight));

            IDrawing g_patriarch = sheet.CreateDrawingPatriarch();

            // The first four anchor arguments are zero offsets inside the corner cells, so the
            // picture aligns with cell edges.
            IClientAnchor anchor = g_patriarch.CreateAnchor(0, 0, 0, 0, nCol, nBeginRow, nCol + 9, nBeginRow + 11);
            byte[] bytes = DrawingHelper.BitmapToBytes(bitmap);
            int nIndex = workbook.AddPicture(bytes, NPOI.SS.UserModel.PictureType.JPEG);
            g_patriarch.CreatePicture(anchor, nIndex);
        }
        #endregion

        // 写入DCIR参数
        private void SaveSingleDcirParam(ISheet sheet, SystemDA.DcirParamType t, int nBeginRow, int nCol)
        {
            // Width is in 1/256 of a character, so 2816 is 11 characters.
            sheet.SetColumnWidth(nCol, 2816);
            // The header goes one row above the data when there is room.
            if (nBeginRow > 0)
            {
                ICell cell = GetCell(sheet, nBeginRow - 1, nCol);
                switch (t)
                {
                    case SystemDA.DcirParamType.STEP_ID1:
                        {
                            cell.SetCellValue(Resource.stepID + "1");
                        }
                        break;
                    case SystemDA.DcirParamType.STEP_ID2:
                        {
                            cell.SetCellValue(Resource.stepID + "2");
                        }
                        break;
                    case SystemDA.DcirParamType.VOLT1:
                        {
                            cell.SetCellValue("V1" + "(" + _sysConfig.SysUnit.GetUnitStr(Unit.type.VOLT) + ")");
                        }
                        break;
                    case SystemDA.DcirParamType.VOLT2:
                        {
                            cell.SetCellValue("V2" + "(" + _sysConfig.SysUnit.GetUnitStr(Unit.type.VOLT) + ")");
                        }
                        break;
                    case SystemDA.DcirParamType.CURR1:
                        {
                            cell.SetCellValue("I1" + "(" + _sysConfig.SysUnit.GetUnitStr(Unit.type.CURR) + ")");
                        }
                        break;
                    case SystemDA.DcirParamType.CURR2:
                        {
                            cell.SetCellValue("I2" + "(" + _sysConfig.SysUnit.GetUnitStr(Unit.type.CURR) + ")");
                        }
                        break;
                    case SystemDA.DcirParamType.DCIR:
                        {
                            cell.SetCellValue("DCIR" + "(" + _sysConfig.SysUnit.GetUnitStr(Unit.type.IR) + ")");
                        }
                        break;
                    case SystemDA.DcirParamType.RESER:
                        {
                            // The RESER slot holds power only with IsDcirP; otherwise the column
                            // stays empty.
                            if (IsDcirP)
                            {
                                cell.SetCellValue("P" + "(" + _sysConfig.SysUnit.GetUnitStr(Unit.type.POW) + ")");
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            // Even-Index rows give one DcirParam per result, written one after another from
            // nBeginRow, so results whose rows were deleted leave no gaps.
            var temps = DcirParamList.Where(item => item.Index % 2 == 0).Select(item => item.DcirParam).ToList();
            for (int i = 0; i < temps.Count; i++)
            {
                int nRow = i + nBeginRow;
                ICell cell = GetCell(sheet, nRow, nCol);
                DcirParam p = temps[i];
                switch (t)
                {
                    case SystemDA.DcirParamType.STEP_ID1:
                        // Step cells are text: the step ID, a space and the step type name.
                        cell.SetCellValue(p.StepID1.ToString() + " " + StepType.Text(p.StepType1));
                        break;
                    case SystemDA.DcirParamType.STEP_ID2:
                        cell.SetCellValue(p.StepID2.ToString() + " " + StepType.Text(p.StepType2));
                        break;
                    case SystemDA.DcirParamType.VOLT1:
                        // Numeric cells are converted to display units and styled with the number
                        // formats from InitCellStyle.
                        cell.SetCellValue(_sysConfig.SysUnit.ToDisplayVolt(p.Volt1));
                        cell.CellStyle = _styleVolt;
                        break;
                    case SystemDA.DcirParamType.VOLT2:
                        cell.SetCellValue(_sysConfig.SysUnit.ToDisplayVolt(p.Volt2));
                        cell.CellStyle = _styleVolt;
                        break;
                    case SystemDA.DcirParamType.CURR1:
                        cell.SetCellValue(_sysConfig.SysUnit.ToDisplayCurr(p.Curr1));
                        cell.CellStyle = _styleCurr;
                        break;
                    case SystemDA.DcirParamType.CURR2:
                        cell.SetCellValue(_sysConfig.SysUnit.ToDisplayCurr(p.Curr2));
                        cell.CellStyle = _styleCurr;
                        break;
                    case SystemDA.DcirParamType.DCIR:
                        cell.SetCellValue(_sysConfig.SysUnit.ToDisplayValue(p.DCIR, Unit.type.IR));
                        cell.CellStyle = _styleDcir;
                        break;
                    case SystemDA.DcirParamType.RESER:
                        if (IsDcirP)
                        {
                            // Only P2 is exported, not P1.
                            cell.SetCellValue(_sysConfig.SysUnit.ToDisplayValue(p.P2, Unit.type.POW));
                            cell.CellStyle = _stylePow;
                        }
                        break;
                    default:
                        break;
                }
            }
            return;
        }

        //得到某行某列的单元格，不存在则创建
        private ICell GetCell(ISheet sheet, int nRow, int nCol)
        {
            // Get-or-create, so writing into a template reuses existing rows and cells and keeps
            // their style unless a caller sets one.
            IRow row = sheet.GetRow(nRow);
            if (row == null)
            {
                row = sheet.CreateRow(nRow);
            }
            ICell cell = row.GetCell(nCol);
            if (cell == null)
            {
                cell = row.CreateCell(nCol);
            }
            return cell;
        }

        //dcir设置
        private void btnDCIR_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            WinDCIRStepSet win = new WinDCIRStepSet(_dcirConfig);
            bool? ret = win.ShowDialog();
            // Recomputes only when the settings dialog returns true; cancel or close keeps the
            // current table.
            if (ret != null && ret.Value == true)
            {
                MakeDcir();
            }
        }

        //导出
        private void btnExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Flow: choose a folder and make sure it exists, then name the file after the test
                // file with .xlsx. It stops if the file is in use or the user declines to
                // overwrite. Otherwise it starts from the template when one is configured, writes
                // every parameter, saves and offers to open the file. Any exception is logged and
                // shown with the failure text.
                WinDCIRExport Win = new WinDCIRExport(_dcirConfig.DcirExportDir);
                bool? ret = Win.ShowDialog();
                if (ret == null || ret.Value == false)
                {
                    return;
                }
                else
                {
                    // The chosen folder is kept in _dcirConfig for the next export.
                    _dcirConfig.DcirExportDir = Win.Dir;
                }

                if (string.IsNullOrWhiteSpace(_dcirConfig.DcirExportDir))
                {
                    MessageBoxEx.Show(Common.Resource.Resource.exportPathEmpty, Common.Resource.Resource.tip);
                    return;
                }
                DirectoryInfo info = new DirectoryInfo(_dcirConfig.DcirExportDir);
                // DirectoryInfo.Create does nothing when the folder already exists.
                info.Create();
                // A test file named run1.dat gives run1.xlsx in the export folder.
                string strName = Path.GetFileNameWithoutExtension(_testInfo.FileName());
                string filePath = Path.Combine(_dcirConfig.DcirExportDir, strName) + ".xlsx";
                // A file locked by another program ends the export with a message.
                if (ValueValidate.IsFileUsed(filePath))
                {
                    MessageBoxEx.Show(string.Format(Resource1.fileIsUsed, filePath), Resource.tip);
                    return;
                }
                else
                {
                    if (File.Exists(filePath))
                    {
                        // Overwriting needs an explicit Yes; any other answer ends the export.
                        if (MessageBoxEx.Show(Resource.fileExist, Resource.ask, this, MessageBoxButton.YesNo, WpfControl.Global.MessageBoxType.Question) != MessageBoxResult.Yes)
                        {
                            return;
                        }
                    }
                }
                XSSFWorkbook workbook = null;
                if (!string.IsNullOrWhiteSpace(_dcirConfig.DcirTemplatePath))
                {
                    // FileShare.ReadWrite lets the template be read even while another program
                    // holds it open for writing.
                    using (FileStream stream = new FileStream(_dcirConfig.DcirTemplatePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        workbook = new XSSFWorkbook(stream);
                    }
                }
                if (workbook == null)
                {
                    // Without a template, a blank workbook is used.
                    workbook = new XSSFWorkbook();
                }

                ISheet oneSheet = null;
                // Makes sure the workbook has at least one sheet.
                if (workbook.Count > 0)
                {
                    oneSheet = workbook.GetSheetAt(0);
                }
                if (oneSheet == null)
                {
                    oneSheet = workbook.CreateSheet(string.Format("sheet{0}", 1));
                }

                // Styles must exist before SaveSingleParam writes numeric cells.
                InitCellStyle(workbook);
                // Walks the enum from STEP_ID1 to INFO inclusive, so it depends on the declared
                // order of DcirParamType.
                for (SystemDA.DcirParamType t = SystemDA.DcirParamType.STEP_ID1; t <= SystemDA.DcirParamType.INFO; t++)
                {
                    SaveSingleParam(workbook, t);
                }
                // FileMode.Create overwrites an existing file, which the user has already
                // confirmed.
                using (FileStream file = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.Read))
                {
                    workbook.Write(file);
                    file.Close();
                }

                if (MessageBoxEx.Show(Resource.exportFinish, Resource.ask, this, MessageBoxButton.YesNo, WpfControl.Global.MessageBoxType.Question) == MessageBoxResult.Yes)
                {
                    // Opens the file through the shell with its associated program.
                    System.Diagnostics.Process.Start(filePath);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("btnExport_Click {0}", ex.ToString()));
                MessageBoxEx.ShowError(string.Format("{0}:{1}", Resource.exportFailed, ex.Message));
            }
        }

        //取消
        private void btnCancel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Close();
        }
        #region 属性变化通知
        /// <summary>
        /// NonSerialized on the event's backing field keeps subscribers out of serialization.
        /// </summary>
        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        //属性变化通知
        protected void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            // Subscribers receive this window as the sender.
            PropertyChanged?.Invoke(this, eventArgs);
        }
        #endregion
    }
}
