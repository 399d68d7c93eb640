/*
 * Builds a line chart with up to four Y axes on the inherited BTSGraphControl. Y1 and Y3 are
 * entries 0 and 1 of the pane's YAxisList, Y2 and Y4 are entries 0 and 1 of its Y2AxisList, and
 * each curve finds its axis through IsY2Axis and YAxisIndex. A constructor sets up the X axis and
 * the mouse, key, zoom and menu handlers in InitBTSGraph, then configures each axis through InitY1
 * to InitY4. Those share MaxMin and SetScale, which place each axis's data in its own strip of the
 * plot height. Curves are added by the AddLineItem overloads and found again by axis type plus the
 * legend text that GetCurverLabelText builds; ResetScale later recomputes every range from the
 * visible curves. _isPointSet, _isDrawPoint, _isShowLabelTitle and _isXOrderly are read only when
 * a curve is added, so they must be set before AddLineItem is called.
 */
using ValmeDex;
using Common;
using Common.Resource;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using static Common.Nda.Curve;

namespace Curve
{
    /// <summary>
    /// 最多四轴(Y1,Y2,Y3,Y4)
    /// </summary>
    public partial class MultiYDemo : DemoBase, IDisposable
    {
        /// <summary>
        /// Signature of CurverPointToRelevancyEvent: the title text of the nearest curve's X axis
        /// and the X value that a double click has just set as the vertical mark.
        /// </summary>
        public delegate void CurverPointToRelevancyHnadle(string xName, double dXValue);

        /// <summary>
        /// Signature of CurverSelectChangeEvent, raised after each click: the legend texts of every
        /// line in _selectList at that moment, or an empty list when nothing is selected.
        /// </summary>
        public delegate void CurverSelectChangeHandle(List<string> listLabelName);

        /// <summary>
        /// 设置Y的最大最小值倍数
        /// </summary>
        private double _ScaleCount = 10;

        #region public method

        /// <summary>
        /// 点击模式
        /// </summary>
        public enum enumClickMode
        {
            /// <summary>
            /// The only mode in which btsGraphControl_MouseDoubleClick sets the vertical mark;
            /// every other value makes it return at once. It is also the initial value of
            /// _clickMode.
            /// </summary>
            ShowVMark,
            /// <summary>
            /// A click inside the plot calls OnAddMark, which adds a vertical mark while X is held
            /// and a horizontal mark while Y is held, as tracked in _pressKeys.
            /// </summary>
            ShowVHMark,
            /// <summary>
            /// Neither the double-click mark nor OnAddMark runs. A click still reaches OnClickLine,
            /// so line selection works in every mode.
            /// </summary>
            None,
            // the name the WX DCIR view sets the mode by: a vertical marker at the click
            Tracker = ShowVMark,
            // A click sets no mark.
            Default = None,
            // the name the WPF channel views set it by (their WinForms twins set None)
            enumNo = None,
            // the name the DCIR view sets it by: a click sets no mark, the mouse drags the chart
            DRAG = None,
            /// <summary>
            /// Shares its value with None, so ClickMode comparisons cannot tell the two apart, and
            /// it behaves exactly like None.
            /// </summary>
            OnlyMaxMinPoint = None,
        }

        /// <summary>
        /// 曲线相关性
        /// </summary>
        public event CurverPointToRelevancyHnadle CurverPointToRelevancyEvent;

        /// <summary>
        /// 曲线选择改变
        /// </summary>
        public event CurverSelectChangeHandle CurverSelectChangeEvent;

        /// <summary>
        /// Raised by btsGraphControl_Zoom with the sender and the old and new zoom states passed
        /// through unchanged from the control's own ZoomEvent.
        /// </summary>
        public event BTSGraphControl.ZoomEventHandler ZoomEvent;

        /// <summary>
        /// Chooses what ToolTipShow writes into the control's tooltip on each mouse move. Only the
        /// three first members are distinct values, and every alias below is handled as the member
        /// it equals.
        /// </summary>
        public enum enumTipMode
        {
            /// <summary>
            /// ToolTipShow does nothing in this mode, so the tooltip keeps its last text until
            /// MouseLeave clears it.
            /// </summary>
            ShowNull,
            /// <summary>
            /// The default value of _tipMode. ToolTipShowValue lists the X value of the point
            /// nearest the mouse by X, followed by one Y entry for each curve.
            /// </summary>
            ShowValue,
            /// <summary>
            /// Shows the legend text of the curve nearest the mouse, but only when FindNearCurver
            /// accepts it (squared pixel distance at most 10). Otherwise the old tip stays.
            /// </summary>
            ShowLable,
            // the names the channel views set the mode by: no tip, the value's tip
            None = ShowNull,
            Click = ShowValue,
            /// <summary>
            /// Equals ShowValue, so ToolTipShow treats it as the value tip.
            /// </summary>
            MaxMouseMoveTracker = ShowValue,
            // The tip shows the point's values, as the graph control's own tip does.
            AsZedGraph = ShowValue,
            // the names the WPF channel views set the mode by (their WinForms twins set None and Click)
            enumNo = ShowNull,
            enum1 = ShowValue,
            // the names the DCIR view sets it by: the values of the point nearest the mouse
            ALL = ShowValue,
            NEAR = ShowValue,
            /// <summary>
            /// Equals ShowValue as well.
            /// </summary>
            ShowTips = ShowValue,
        }

        /// <summary>
        /// When false, clicking a line selects nothing, because RedrawSingleSelectLine adds a line
        /// only in check mode, and RedrawSelectLine returns at once. A click on empty plot area
        /// still clears any selection.
        /// </summary>
        public bool IsCheckModule
        {
            get
            {
                return _isCheckmodule;
            }
            set
            {
                _isCheckmodule = value;
            }
        }

        /// <summary>
        /// Read by the click and double-click handlers each time they run, so a change takes effect
        /// on the next click.
        /// </summary>
        public enumClickMode ClickMode
        {
            get { return _clickMode; }
            set { _clickMode = value; }
        }

        /// <summary>
        /// Passed as the symbol flag to AddCurve and copied into Line.IsPointSet when a curve is
        /// added. Curves added earlier keep their setting. InitBTSGraph sets it to false for cycle
        /// X axes.
        /// </summary>
        public bool IsPointSet { get { return _isPointSet; } set { _isPointSet = value; } }

        /// <summary>
        /// Copied into Line.IsDrawPoint by InitLine when a curve is added. InitBTSGraph sets it to
        /// true when the X title names a cycle.
        /// </summary>
        public bool IsDrawPoint { get { return _isDrawPoint; } set { _isDrawPoint = value; } }

        /// <summary>
        /// Enables hover highlighting in btsGraphControl_MouseMove. The line nearest the mouse is
        /// widened to 2 and made the pane's selected curve.
        /// </summary>
        public bool IsSelectLineAuto { get { return _isSelectLineAuto; } set { _isSelectLineAuto = value; } }

        /// <summary>
        /// Copied into each new curve's Label.IsVisible by InitLine, so it must be set before the
        /// curves are added.
        /// </summary>
        public bool IsShowLabelTitle { get { return _isShowLabelTitle; } set { _isShowLabelTitle = value; } }

        /// <summary>
        /// The line widened by hovering, or null. It is only set while IsSelectLineAuto is true and
        /// is cleared by ClearMoveNearLine.
        /// </summary>
        public LineItem MouseNearLineItem { get { return _mouseNearLineItem; } }

        /// <summary>
        /// Read on every mouse move by ToolTipShow.
        /// </summary>
        public enumTipMode TipMode
        {
            get { return _tipMode; }
            set { _tipMode = value; }
        }
        /// <summary>
        /// Set from curverItem.UnitIndex by each constructor before InitBTSGraph. That method uses
        /// it to append the unit to the X title, and ToolTipShowValue uses it to format the X
        /// value.
        /// </summary>
        Common.Unit.UnitIndex _XUnitIndex;
        /// <summary>
        /// Setting this does not rebuild the X axis title, which InitBTSGraph composed at
        /// construction time.
        /// </summary>
        public Common.Unit.UnitIndex XUnitIndex
        {
            set { _XUnitIndex = value; }
            get { return _XUnitIndex; }
        }
        /// <summary>
        /// 显示单位跟绝对值差的倍数
        /// </summary>
        double _unitMag = 1;

        /// <summary>
        /// ResetScale copies it into the X scale's UnitMag. ToolTipShowValue divides a unitless X
        /// value by it: with 1000, an X of 2500 shows as "2.50".
        /// </summary>
        public double UnitMag
        {
            set { _unitMag = value; }
            get { return _unitMag; }
        }

        /// <summary>
        /// 设置Y的最大最小值倍数
        /// </summary>
        public double ScaleCount
        {
            // SetScale reads this on each call as the divisor for margins and band padding. A new
            // value affects only ranges computed afterwards.
            set { _ScaleCount = value; }
            get { return _ScaleCount; }
        }

        /// <summary>
        /// 曲线类
        /// </summary>
        /// <param name="curverItem">曲线属性</param>
        /// <param name="xList">x轴</param>
        /// <param name="yList">y轴</param>
        public MultiYDemo(CurverItem curverItem, List<double> xList, List<double>[] yList)
            : base(curverItem.Tooltip, curverItem.GetText(), DemoType.Line)
        {
            // Stored before the null check, so the item is kept even when the method returns early
            // with no axes configured and no handlers wired.
            _curverItemm = curverItem;
            // Without both lists the constructor stops here, before InitBTSGraph. No events are
            // wired, no axes are styled and AxisChange is not called.
            if (xList == null || yList == null)
            {
                return;
            }
            // Must be set before InitBTSGraph, whose unit lookup for the X title reads
            // _XUnitIndex.
            _XUnitIndex = curverItem.UnitIndex;
            // nYMax becomes the smaller of YName.Count and yList.Length, so both loops below stay
            // inside both collections.
            int nMax = 0, nYMax = 0;
            //曲线数量
            int nYAxisCount = 0;
            // Fills nMax, nYMax and nYAxisCount. nYAxisCount is the number of distinct ParamType
            // values and is used below as the band count for every axis.
            GetXYMax(curverItem, xList, yList, ref nMax, ref nYMax, ref nYAxisCount);
            // The four-argument overload: the X axis type follows the words found in XName, and
            // the unit is appended for plain linear axes.
            InitBTSGraph(curverItem.XName, curverItem.UnitIndex, curverItem.XVisable, curverItem.TitleVisable);

            //XY轴赋值
            int index = 0;
            // Holds the previous series' axis title. index grows only when a non-empty series has
            // a different title, so adjacent series with titles A, A, B get bands 1, 1, 2, while
            // A, B, A get 1, 2, 3.
            string strYAxisTitle = string.Empty;
            for (int i = 0; i < nYMax; i++)
            {
                // Null or empty series configure no axis and do not advance the band index.
                if (yList[i] == null || yList[i].Count == 0)
                {
                    continue;
                }
                // The comparison uses the full title with its unit, so two series that share a
                // name but have different units go into different bands.
                if (strYAxisTitle != curverItem.YName[i].YTextWithUnit())
                {
                    strYAxisTitle = curverItem.YName[i].YTextWithUnit();
                    index++;
                }

                // Dispatches on the axis-type string. Any other value styles no axis, although
                // index has already been advanced for it.
                if (curverItem.YName[i].YAxisType == "Y1")
                {
                    // Visibility is forced to true here, unlike the data-less constructors, which
                    // use the Y1Visable to Y4Visable flags. index places this series in band index
                    // out of nYAxisCount.
                    InitY1(curverItem.YName[i], yList[i], nYAxisCount, index, curverItem.ScaleMagAuto, true);
                }
                else if (curverItem.YName[i].YAxisType == "Y2")
                {
                    InitY2(curverItem.YName[i], yList[i], nYAxisCount, index, curverItem.ScaleMagAuto, true);
                }
                else if (curverItem.YName[i].YAxisType == "Y3")
                {
                    InitY3(curverItem.YName[i], yList[i], nYAxisCount, index, curverItem.ScaleMagAuto, true);
                }
                else if (curverItem.YName[i].YAxisType == "Y4")
                {
                    InitY4(curverItem.YName[i], yList[i], nYAxisCount, index, curverItem.ScaleMagAuto, true);
                }
            }

            //初始化曲线
            for (int i = 0; i < nYMax; i++)
            {
                // This pass skips only null and hidden series. Empty ones reach AddLineItem, which
                // returns null for them without adding a curve.
                if (yList[i] == null || !curverItem.YName[i].IsShow)
                {
                    continue;
                }
                // The empty line name makes the legend text the YLabel alone; the default
                // dMinXRange of -1 lets the X range come from the data unless the X axis is
                // ordered.
                AddLineItem(curverItem.YName[i].YAxisType, curverItem.YName[i].YLabel, xList, yList[i], curverItem.BackColor, curverItem.YName[i].ForeColor, "");
            }
            // The plot area is filled with the same BackColor that InitLine uses for symbol fills.
            GraphPane.Chart.Fill = new Fill(curverItem.BackColor);
            // Called once after all axes and curves exist, so the control recalculates its layout
            // with the final scales.
            BTSGraphControl.AxisChange();
        }



        /// <summary>
        /// Builds the axes without data; callers add curves later through AddLineItem and set
        /// ranges through SetYScale or ResetScale.
        /// </summary>
        public MultiYDemo(CurverItem curverItem)
            : base(curverItem.Tooltip, curverItem.GetText(), DemoType.Line)
        {
            _curverItemm = curverItem;
            //XY轴
            _XUnitIndex = curverItem.UnitIndex;
            // nYMax is used both as the loop bound, capped at four, and as the band count passed
            // to InitY1 to InitY4.
            int nYMax = curverItem.YName.Count;
            InitBTSGraph(curverItem.XName, curverItem.UnitIndex, curverItem.XVisable, curverItem.TitleVisable);
            // Uses only the first four YName entries, and the 1-based position i is the band
            // index. Because yList is passed as null, MaxMin returns false and no scale is set
            // here, so the count and index have no effect until later scaling.
            for (int i = 1; i <= Math.Min(4, nYMax); i++)
            {
                if (curverItem.YName[i - 1].YAxisType == "Y1")
                {
                    InitY1(curverItem.YName[i - 1], null, nYMax, i, curverItem.ScaleMagAuto, curverItem.Y1Visable);
                }
                else if (curverItem.YName[i - 1].YAxisType == "Y2")
                {
                    InitY2(curverItem.YName[i - 1], null, nYMax, i, curverItem.ScaleMagAuto, curverItem.Y2Visable);
                }
                else if (curverItem.YName[i - 1].YAxisType == "Y3")
                {
                    InitY3(curverItem.YName[i - 1], null, nYMax, i, curverItem.ScaleMagAuto, curverItem.Y3Visable);
                }
                else if (curverItem.YName[i - 1].YAxisType == "Y4")
                {
                    InitY4(curverItem.YName[i - 1], null, nYMax, i, curverItem.ScaleMagAuto, curverItem.Y4Visable);
                }
            }
            // The plot background is set from the item even though no curves exist yet.
            GraphPane.Chart.Fill = new Fill(curverItem.BackColor);
            BTSGraphControl.AxisChange();
        }

        /// <summary>
        /// 自定义曲线类
        /// </summary>
        /// <param name="curverItem"></param>
        /// <param name="CusXName"></param>
        /// <param name="IsUnitOrName">是否第一个参数为输入单位,true单位/false其他</param>
        public MultiYDemo(CurverItem curverItem, string CusXName, bool IsUnitOrName = false)
            : base(curverItem.Tooltip, curverItem.GetText(), DemoType.Line)
        {
            // IsUnitOrName chooses the InitBTSGraph overload. With true, CusXName is a unit that
            // is shown in brackets after a time title. With false, CusXName replaces the X title.
            _curverItemm = curverItem;
            _XUnitIndex = curverItem.UnitIndex;
            //XY轴
            int nYMax = curverItem.YName.Count;
            //曲线Title显示单位还是其他
            if (IsUnitOrName)
            {
                // The five-argument overload turns a time X axis into a linear axis titled
                // "name(CusXName)" instead of a date axis.
                InitBTSGraph(curverItem.XName, curverItem.UnitIndex, curverItem.XVisable, curverItem.TitleVisable, CusXName);
            }
            else
            {
                // CusXName becomes the X title and also decides the axis type, through the same
                // time and cycle word checks.
                InitBTSGraph(CusXName, curverItem.UnitIndex, curverItem.XVisable, curverItem.TitleVisable);
            }
            // The same first-four, 1-based axis loop as the data-less constructor, with the same
            // null lists, so no ranges are set yet.
            for (int i = 1; i <= Math.Min(4, nYMax); i++)
            {
                if (curverItem.YName[i - 1].YAxisType == "Y1")
                {
                    InitY1(curverItem.YName[i - 1], null, nYMax, i, curverItem.ScaleMagAuto, curverItem.Y1Visable);
                }
                else if (curverItem.YName[i - 1].YAxisType == "Y2")
                {
                    InitY2(curverItem.YName[i - 1], null, nYMax, i, curverItem.ScaleMagAuto, curverItem.Y2Visable);
                }
                else if (curverItem.YName[i - 1].YAxisType == "Y3")
                {
                    InitY3(curverItem.YName[i - 1], null, nYMax, i, curverItem.ScaleMagAuto, curverItem.Y3Visable);
                }
                else if (curverItem.YName[i - 1].YAxisType == "Y4")
                {
                    InitY4(curverItem.YName[i - 1], null, nYMax, i, curverItem.ScaleMagAuto, curverItem.Y4Visable);
                }
            }
            GraphPane.Chart.Fill = new Fill(curverItem.BackColor);
            BTSGraphControl.AxisChange();
        }

        /// <summary>
        /// 刷新曲线的语言
        /// </summary>
        public void RefreshLanguage(CurverItem curverItem)
        {
            // The X title is replaced with XName as given; InitBTSGraph may have added a unit in
            // brackets at construction time.
            GraphPane.XAxis.Title.Text = curverItem.XName;

            int nYMax = curverItem.YName.Count;
            // Walks the first four YName entries in the same order as the constructors, so each
            // axis gets the text of the entry that configured it.
            for (int i = 1; i <= Math.Min(4, nYMax); i++)
            {
                if (curverItem.YName[i - 1].YAxisType == "Y1")
                {
                    ((YAxis)GraphPane.YAxis).Title.Text = curverItem.YName[i - 1].YTextWithUnit();
                }
                else if (curverItem.YName[i - 1].YAxisType == "Y2")
                {
                    ((Y2Axis)GraphPane.Y2Axis).Title.Text = curverItem.YName[i - 1].YTextWithUnit();
                }
                else if (curverItem.YName[i - 1].YAxisType == "Y3")
                {
                    GraphPane GraphPane_ = GraphPane;
                    YAxis YAxis_ = null;
                    // Y3 is retitled only if InitY3 has already created the second entry of
                    // YAxisList; otherwise nothing is changed.
                    if (GraphPane_.YAxisList.Count >= 2)
                    {
                        YAxis_ = GraphPane_.YAxisList[1];
                    }
                    if (YAxis_ != null)
                    {
                        YAxis_.Title.Text = curverItem.YName[i - 1].YTextWithUnit();
                    }
                }
                else if (curverItem.YName[i - 1].YAxisType == "Y4")
                {
                    GraphPane GraphPane_ = GraphPane;
                    Y2Axis Y2Axis_ = null;
                    // Y4 is likewise updated only when Y2AxisList has its second entry.
                    if (GraphPane_.Y2AxisList.Count >= 2)
                    {
                        Y2Axis_ = GraphPane_.Y2AxisList[1];
                    }
                    if (Y2Axis_ != null)
                    {
                        Y2Axis_.Title.Text = curverItem.YName[i - 1].YTextWithUnit();
                    }
                }
            }
        }
        #endregion
        #region private method

        public new virtual void Dispose()
        {
            // Runs Dispose(true), which disposes the graph control, and then tells the runtime not
            // to finalize this object.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        // The bulk of the clean-up code is implemented in Dispose(bool)
        protected new void Dispose(bool disposing)
        {
            // With disposing false nothing is released, because the graph control is a managed
            // object.
            if (disposing)
            {
                BTSGraphControl.Dispose();
            }
        }

        /// <summary>
        /// 获得最大的XY轴
        /// </summary>
        private void GetXYMax(CurverItem curverItem, List<double> xList, List<double>[] yList, ref int xMax, ref int yMax, ref int yAxisCount)
        {
            // The smaller of the two counts, so indexing YName[i] and yList[i] stays in range. For
            // example, 5 names and 3 lists give 3.
            yMax = (curverItem.YName.Count < yList.Length) ? curverItem.YName.Count : yList.Length;

            // xMax becomes the shortest non-null length among xList and the Y lists. For example,
            // xList of 100 with Y lists of 80 and 120 gives 80.
            xMax = xList.Count;
            foreach (IList<double> listItem in yList)
            {
                if (listItem == null)
                {
                    continue;
                }
                xMax = (listItem.Count < xMax) ? listItem.Count : xMax;
            }

            // Groups every YName entry, not only the first yMax, by ParamType. Types V, I, V make
            // two groups, so yAxisCount is 2.
            var GroupByTables = from table in curverItem.YName
                                group table by table.ParamType into newTable
                                select newTable;
            yAxisCount = GroupByTables.Count();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void InitBTSGraph(string strXName, Common.Unit.UnitIndex u, bool bVisable, bool bTitleVisable)
        {
            // Each constructor that gets past its checks calls one InitBTSGraph overload once.
            // Every call adds another set of event handlers to the control.
            GraphPane GraphPane_ = GraphPane;

            //zedGraph control
            BTSGraphControl.IsShowCursorValues = false;//显示游标坐标
            BTSGraphControl.IsShowPointValues = true;//显示数据点
            BTSGraphControl.IsZoomOnMouseCenter = true;//放大中心点
            BTSGraphControl.IsAutoCursorInChart = false;//显示十字光标线

            // Every mouse, key, zoom and menu interaction of the chart runs through the handlers
            // wired from here down.
            BTSGraphControl.MouseDoubleClick += new MouseEventHandler(btsGraphControl_MouseDoubleClick);
            BTSGraphControl.MouseClick += new MouseEventHandler(btsGraphControl_MouseClick);
            BTSGraphControl.PointValueEvent += new BTSGraphControl.PointValueHandler(btsGraphControl_PointValueEvent);
            BTSGraphControl.MouseMove += new MouseEventHandler(btsGraphControl_MouseMove);
            BTSGraphControl.MouseLeave += new EventHandler(btsGraphControl_MouseLeave);
            BTSGraphControl.Cursor = System.Windows.Forms.Cursors.Hand;
            BTSGraphControl.KeyDown += new KeyEventHandler(btsGraphControl_KeyDown);
            BTSGraphControl.KeyUp += new KeyEventHandler(btsGraphControl_KeyUp);
            BTSGraphControl.ZoomEvent += new BTSGraphControl.ZoomEventHandler(btsGraphControl_Zoom);
            BTSGraphControl.ContextMenuBuilder += new BTSGraphControl.ContextMenuBuilderEventHandler(BTSGraphControl_ContextMenuBuilder);
            // The Opening handler cancels the context menu when the right click is outside the
            // plot rectangle.
            BTSGraphControl.ContextMenuStrip.Opening += new CancelEventHandler(ContextMenuStrip_Opening);

            //gp
            GraphPane_.Title.IsVisible = bTitleVisable;
            GraphPane_.Title.Text = " ";
            GraphPane_.Legend.FontSpec.Size = 12;
            // With the title hidden, the margins are pulled in so the plot uses nearly the whole
            // control.
            if (!bTitleVisable)
            {
                GraphPane_.Margin.Left = -1;
                GraphPane_.Margin.Right = 0;
                GraphPane_.Margin.Top = 1;
                GraphPane_.Margin.Bottom = 0;
            }

            //X
            GraphPane_.XAxis.IsVisible = bVisable;
            GraphPane_.XAxis.Title.Text = strXName;
            // The X axis is named "X", matching the "X" key that ResetScale uses for its X range.
            GraphPane_.XAxis.AxisName = "X";
            GraphPane_.XAxis.MajorGrid.IsVisible = true;
            GraphPane_.XAxis.MajorTic.IsOpposite = false;
            GraphPane_.XAxis.MinorTic.IsOpposite = false;
            // When the title contains the localized time word, the axis becomes a date axis and
            // _isXOrderly is set. _isXOrderly is passed to AddCurve, and AddLineItem then skips
            // its own X range calculation.
            if (strXName.Contains(Resource.time))
            {
                GraphPane_.XAxis.Type = ZedGraph.AxisType.Date;
                GraphPane_.XAxis.Title.IsOmitMag = true;
                _isXOrderly = true;
            }
            else if (strXName.Contains(Resource.cycleID) || strXName.Contains(Resource.Cycle))
            {
                GraphPane_.XAxis.Type = ZedGraph.AxisType.Linear;
                IsPointSet = false;
                IsDrawPoint = true;
            }
            else
            {
                // Other axes are linear and show their unit in brackets when Common.Unit.GetUnit
                // returns non-blank text. For example, the name Voltage with the unit V gives the
                // title "Voltage(V)".
                GraphPane_.XAxis.Type = ZedGraph.AxisType.Linear;

                string strXUnitName = Common.Unit.GetUnit(_XUnitIndex);
                if (!string.IsNullOrWhiteSpace(strXUnitName))
                {
                    GraphPane_.XAxis.Title.Text = strXName + "(" + strXUnitName + ")";
                }
            }
            // MajorUnit is assigned twice below, and the later assignment leaves it at Second.
            GraphPane_.XAxis.Scale.MajorStepAuto = true;
            GraphPane_.XAxis.Scale.MajorUnit = DateUnit.Minute;
            GraphPane_.XAxis.Scale.MinorStepAuto = true;
            GraphPane_.XAxis.Scale.MajorUnit = DateUnit.Second;
            GraphPane_.XAxis.Scale.FontSpec.Angle = 0.0F;
            GraphPane_.XAxis.Scale.FontSpec.Size = 12;
            // Auto minimum and maximum mean that SetScale's first call replaces the X range
            // instead of only widening it.
            GraphPane_.XAxis.Scale.MinAuto = true;
            GraphPane_.XAxis.Scale.MaxAuto = true;
            // prevent zedgraph from doing font scaling
            GraphPane_.IsFontsScaled = false;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void InitBTSGraph(string strXName, Common.Unit.UnitIndex u, bool bVisable, bool bTitleVisable, string TimeUnit)
        {


            // The same as the four-argument overload except for the time branch. There, TimeUnit
            // is written into the title in brackets and the axis stays linear.
            GraphPane GraphPane_ = GraphPane;

            //zedGraph control
            BTSGraphControl.IsShowCursorValues = false;//显示游标坐标
            BTSGraphControl.IsShowPointValues = true;//显示数据点
            BTSGraphControl.IsZoomOnMouseCenter = true;//放大中心点
            BTSGraphControl.IsAutoCursorInChart = false;//显示十字光标线

            BTSGraphControl.MouseDoubleClick += new MouseEventHandler(btsGraphControl_MouseDoubleClick);
            BTSGraphControl.MouseClick += new MouseEventHandler(btsGraphControl_MouseClick);
            BTSGraphControl.PointValueEvent += new BTSGraphControl.PointValueHandler(btsGraphControl_PointValueEvent);
            BTSGraphControl.MouseMove += new MouseEventHandler(btsGraphControl_MouseMove);
            BTSGraphControl.MouseLeave += new EventHandler(btsGraphControl_MouseLeave);
            BTSGraphControl.Cursor = System.Windows.Forms.Cursors.Hand;
            BTSGraphControl.KeyDown += new KeyEventHandler(btsGraphControl_KeyDown);
            BTSGraphControl.KeyUp += new KeyEventHandler(btsGraphControl_KeyUp);
            BTSGraphControl.ZoomEvent += new BTSGraphControl.ZoomEventHandler(btsGraphControl_Zoom);
            BTSGraphControl.ContextMenuBuilder += new BTSGraphControl.ContextMenuBuilderEventHandler(BTSGraphControl_ContextMenuBuilder);
            BTSGraphControl.ContextMenuStrip.Opening += new CancelEventHandler(ContextMenuStrip_Opening);
            //gp
            GraphPane_.Title.IsVisible = bTitleVisable;
            GraphPane_.Title.Text = " ";
            GraphPane_.Legend.FontSpec.Size = 12;
            if (!bTitleVisable)
            {
                GraphPane_.Margin.Left = -1;
                GraphPane_.Margin.Right = 0;
                GraphPane_.Margin.Top = 1;
                GraphPane_.Margin.Bottom = 0;
            }
            //X
            GraphPane_.XAxis.IsVisible = bVisable;
            GraphPane_.XAxis.Title.Text = strXName;
            GraphPane_.XAxis.AxisName = "X";
            GraphPane_.XAxis.MajorGrid.IsVisible = true;
            GraphPane_.XAxis.MajorTic.IsOpposite = false;
            GraphPane_.XAxis.MinorTic.IsOpposite = false;
            // A time title such as "time" with TimeUnit "s" becomes "time(s)". _isXOrderly is
            // still set, so AddLineItem leaves the X range to the control.
            if (strXName.Contains(Resource.time))
            {
                GraphPane_.XAxis.Type = ZedGraph.AxisType.Linear;
                GraphPane_.XAxis.Title.Text = strXName + "(" + TimeUnit + ")";
                _isXOrderly = true;
            }
            else if (strXName.Contains(Resource.cycleID) || strXName.Contains(Resource.Cycle))
            {
                GraphPane_.XAxis.Type = ZedGraph.AxisType.Linear;
                IsPointSet = false;
                IsDrawPoint = true;
            }
            else
            {
                GraphPane_.XAxis.Type = ZedGraph.AxisType.Linear;

                // Plain linear axes get their unit appended in the same way as in the other
                // overload.
                string strXUnit = Common.Unit.GetUnit(_XUnitIndex);
                if (!string.IsNullOrWhiteSpace(strXUnit))
                {
                    GraphPane_.XAxis.Title.Text = strXName + "(" + strXUnit + ")";
                }
            }
            GraphPane_.XAxis.Scale.MajorStepAuto = true;
            GraphPane_.XAxis.Scale.MajorUnit = DateUnit.Minute;
            GraphPane_.XAxis.Scale.MinorStepAuto = true;
            GraphPane_.XAxis.Scale.MajorUnit = DateUnit.Second;
            GraphPane_.XAxis.Scale.FontSpec.Angle = 0.0F;
            GraphPane_.XAxis.Scale.FontSpec.Size = 12;
            GraphPane_.XAxis.Scale.MinAuto = true;
            GraphPane_.XAxis.Scale.MaxAuto = true;
            // prevent zedgraph from doing font scaling
            GraphPane_.IsFontsScaled = false;
        }

        /// <summary>
        /// 绘制Y1轴
        /// </summary>
        /// <param name="yName">曲线属性</param>
        /// <param name="yList">y值</param>
        /// <param name="yCount">曲线条数</param>
        /// <param name="yIndex">当前曲线idx</param>
        /// <param name="bMagAuto">自动设置范围</param>
        private void InitY1(CurverLineItem yName, List<double> yList, int yCount, int yIndex, bool bMagAuto, bool bVisable = true)
        {
            //Y1
            GraphPane GraphPane_ = GraphPane;
            // Y1 is styled only when its title changes. A second series with the same title leaves
            // color and visibility as they are, but its data still widens the scale below.
            if (((YAxis)GraphPane_.YAxis).Title.Text != yName.YTextWithUnit())
            {
                ((YAxis)GraphPane_.YAxis).Title.Text = yName.YTextWithUnit();
                ((YAxis)GraphPane_.YAxis).IsVisible = bVisable;

                ((YAxis)GraphPane_.YAxis).AxisName = "Y1";
                ((YAxis)GraphPane_.YAxis).Scale.FontSpec.FontColor = yName.ForeColor;
                ((YAxis)GraphPane_.YAxis).Scale.FontSpec.Size = 12;
                ((YAxis)GraphPane_.YAxis).Title.FontSpec.FontColor = yName.ForeColor;
                ((YAxis)GraphPane_.YAxis).Title.FontSpec.Size = 12;
                ((YAxis)GraphPane_.YAxis).Color = yName.ForeColor;
                ((YAxis)GraphPane_.YAxis).MajorTic.IsOpposite = false;
                ((YAxis)GraphPane_.YAxis).MinorTic.IsOpposite = false;
                ((YAxis)GraphPane_.YAxis).MajorGrid.IsZeroLine = false;
                ((YAxis)GraphPane_.YAxis).Scale.Align = AlignP.Inside;
                ((YAxis)GraphPane_.YAxis).Scale.MagAuto = bMagAuto;
            }

            // The ±1.2 defaults survive only for an empty list, because MaxMin then returns true
            // without reading a value and the axis gets a range around -1.2 to 1.2. A null list
            // makes MaxMin return false, and the scale is left untouched.
            double maxValue = 1.2, minValue = -1.2;
            if (MaxMin(yList, ref maxValue, ref minValue))
            {
                // yCount and yIndex put this series in band yIndex of yCount, as worked through in
                // SetScale.
                SetScale(GraphPane_.YAxis.Scale, maxValue, minValue, yCount, yIndex);
            }
        }

        /// <summary>
        /// 绘制Y2轴
        /// </summary>
        /// <param name="yName">曲线属性</param>
        /// <param name="yList">y值</param>
        /// <param name="yCount">曲线条数</param>
        /// <param name="yIndex">当前曲线idx</param>
        /// <param name="bMagAuto">自动设置范围</param>
        private void InitY2(CurverLineItem yName, List<double> yList, int yCount, int yIndex, bool bMagAuto, bool bVisable = true)
        {
            GraphPane GraphPane_ = GraphPane;
            // Y2 follows the same rule as Y1: it is styled only on a title change. It also
            // switches on its major grid.
            if (((Y2Axis)GraphPane_.Y2Axis).Title.Text != yName.YTextWithUnit())
            {
                ((Y2Axis)GraphPane_.Y2Axis).Title.Text = yName.YTextWithUnit();
                ((Y2Axis)GraphPane_.Y2Axis).AxisName = "Y2";
                ((Y2Axis)GraphPane_.Y2Axis).IsVisible = bVisable;
                ((Y2Axis)GraphPane_.Y2Axis).Scale.FontSpec.FontColor = yName.ForeColor;
                ((Y2Axis)GraphPane_.Y2Axis).Scale.FontSpec.Size = 12;
                ((Y2Axis)GraphPane_.Y2Axis).Title.FontSpec.FontColor = yName.ForeColor;
                ((Y2Axis)GraphPane_.Y2Axis).Title.FontSpec.Size = 12;
                ((Y2Axis)GraphPane_.Y2Axis).Color = yName.ForeColor;
                ((Y2Axis)GraphPane_.Y2Axis).MajorTic.IsOpposite = false;
                ((Y2Axis)GraphPane_.Y2Axis).MinorTic.IsOpposite = false;
                ((Y2Axis)GraphPane_.Y2Axis).MajorGrid.IsVisible = true;
                ((Y2Axis)GraphPane_.Y2Axis).MajorGrid.IsZeroLine = false;
                ((Y2Axis)GraphPane_.Y2Axis).Scale.Align = AlignP.Inside;
                ((Y2Axis)GraphPane_.Y2Axis).Scale.MagAuto = bMagAuto;
            }

            // The same range rule as Y1: null data sets no range, and empty data gives the ±1.2
            // defaults.
            double maxValue = 1.2, minValue = -1.2;
            if (MaxMin(yList, ref maxValue, ref minValue))
            {
                SetScale(GraphPane_.Y2Axis.Scale, maxValue, minValue, yCount, yIndex);
            }
        }

        /// <summary>
        /// 绘制Y3轴
        /// </summary>
        /// <param name="yName">曲线属性</param>
        /// <param name="yList">y值</param>
        /// <param name="yCount">曲线条数</param>
        /// <param name="yIndex">当前曲线idx</param>
        /// <param name="bMagAuto">自动设置范围</param>
        private void InitY3(CurverLineItem yName, List<double> yList, int yCount, int yIndex, bool bMagAuto, bool bVisable = true)
        {
            //Y3
            GraphPane GraphPane_ = GraphPane;
            // Unlike Y1 and Y2, Y3 is restyled on every call, whatever its title.
            YAxis YAxis_ = null;
            // Y3 lives at index 1 of YAxisList. If it exists it is reused; otherwise it is created
            // and added to the list.
            if (GraphPane_.YAxisList.Count >= 2)
            {
                // An existing Y3 is reused and keeps its current title text; only a newly created
                // axis takes yName's title.
                YAxis_ = GraphPane_.YAxisList[1];
            }
            else
            {
                // Adding to YAxisList puts the new axis at index 1, where GetYScale,
                // ResetYForeColor and InitLine (through YAxisIndex 1) expect Y3.
                YAxis_ = new YAxis(yName.YTextWithUnit());
                GraphPane_.YAxisList.Add(YAxis_);
            }
            YAxis_.IsVisible = bVisable;

            YAxis_.AxisName = "Y3";
            YAxis_.Scale.FontSpec.FontColor = yName.ForeColor;
            YAxis_.Scale.FontSpec.Size = 12;
            YAxis_.Title.FontSpec.FontColor = yName.ForeColor;
            YAxis_.Title.FontSpec.Size = 12;
            YAxis_.Color = yName.ForeColor;
            // Y3 and Y4 draw their tick marks outside the axis line, which Y1 and Y2 do not set.
            YAxis_.MajorTic.IsInside = false;
            YAxis_.MinorTic.IsInside = false;
            YAxis_.MajorTic.IsOpposite = false;
            YAxis_.MinorTic.IsOpposite = false;
            YAxis_.MajorGrid.IsZeroLine = false;
            YAxis_.Scale.Align = AlignP.Inside;
            YAxis_.Scale.MagAuto = bMagAuto;

            // The scale is set only when yList is non-null, the same rule as for the primary axes.
            double maxValue = 1.2, minValue = -1.2;
            if (MaxMin(yList, ref maxValue, ref minValue))
            {
                SetScale(YAxis_.Scale, maxValue, minValue, yCount, yIndex);
            }
        }

        /// <summary>
        /// 绘制Y4轴
        /// </summary>
        /// <param name="yName">曲线属性</param>
        /// <param name="yList">y值</param>
        /// <param name="yCount">曲线条数</param>
        /// <param name="yIndex">当前曲线idx</param>
        /// <param name="bMagAuto">自动设置范围</param>
        private void InitY4(CurverLineItem yName, List<double> yList, int yCount, int yIndex, bool bMagAuto, bool bVisable = true)
        {
            GraphPane GraphPane_ = GraphPane;
            // Y4 mirrors Y3 on the right side: it is the second entry of Y2AxisList, reached by
            // curves with IsY2Axis set and YAxisIndex 1.
            Y2Axis Y2Axis_ = null;
            // Y4 lives at index 1 of Y2AxisList; like Y3, it is added only when created.
            if (GraphPane_.Y2AxisList.Count >= 2)
            {
                Y2Axis_ = GraphPane_.Y2AxisList[1];
            }
            else
            {
                // Once added, the new axis is at index 1 of Y2AxisList, where GetYScale looks for
                // "Y4".
                Y2Axis_ = new Y2Axis(yName.YTextWithUnit());
                GraphPane_.Y2AxisList.Add(Y2Axis_);
            }
            Y2Axis_.IsVisible = bVisable;
            Y2Axis_.AxisName = "Y4";
            Y2Axis_.Scale.FontSpec.FontColor = yName.ForeColor;
            Y2Axis_.Scale.FontSpec.Size = 12;
            Y2Axis_.Title.FontSpec.FontColor = yName.ForeColor;
            Y2Axis_.Title.FontSpec.Size = 12;
            Y2Axis_.Color = yName.ForeColor;
            Y2Axis_.MajorTic.IsInside = false;
            Y2Axis_.MinorTic.IsInside = false;
            Y2Axis_.MajorTic.IsOpposite = false;
            Y2Axis_.MinorTic.IsOpposite = false;
            Y2Axis_.MajorGrid.IsZeroLine = false;
            Y2Axis_.Scale.Align = AlignP.Inside;
            Y2Axis_.Scale.MagAuto = bMagAuto;

            // The same band placement as the other axes, on Y4's own scale.
            double maxValue = 1.2, minValue = -1.2;
            if (MaxMin(yList, ref maxValue, ref minValue))
            {
                SetScale(Y2Axis_.Scale, maxValue, minValue, yCount, yIndex);
            }
        }

        /// <summary>
        /// 重绘Y轴颜色
        /// </summary>
        /// <param name="strYAxisType">Y轴类型</param>
        /// <param name="color">颜色</param>
        public void ResetYForeColor(string strYAxisType, Color color)
        {
            GraphPane GraphPane_ = GraphPane;
            // Colors only the axis: scale labels, title and axis line. Curves keep their own
            // colors. An unknown type string changes nothing.
            if (strYAxisType == "Y1")
            {
                GraphPane_.YAxis.Scale.FontSpec.FontColor = color;
                GraphPane_.YAxis.Title.FontSpec.FontColor = color;
                GraphPane_.YAxis.Color = color;
            }
            else if (strYAxisType == "Y2")
            {
                GraphPane_.Y2Axis.Scale.FontSpec.FontColor = color;
                GraphPane_.Y2Axis.Title.FontSpec.FontColor = color;
                GraphPane_.Y2Axis.Color = color;
            }
            else if (strYAxisType == "Y3")
            {
                //Y3
                if (GraphPane_.YAxisList.Count >= 2)
                {
                    YAxis YAxis_ = GraphPane_.YAxisList[1];
                    YAxis_.Scale.FontSpec.FontColor = color;
                    YAxis_.Title.FontSpec.FontColor = color;
                    YAxis_.Color = color;
                }
            }
            else if (strYAxisType == "Y4")
            {
                if (GraphPane_.Y2AxisList.Count >= 2)
                {
                    Y2Axis Y2Axis_ = GraphPane_.Y2AxisList[1];
                    Y2Axis_.Scale.FontSpec.FontColor = color;
                    Y2Axis_.Title.FontSpec.FontColor = color;
                    Y2Axis_.Color = color;
                }
            }
        }

        /// <summary>
        /// 重设Y轴最大最小值
        /// </summary>
        public void SetYScale(CurverLineItem yName, List<double> yList, int curveCount, int curveIndex, double dUnitMag = 1, bool bReset = false)
        {
            // Ranges can only be set on axes that exist; an unknown type or a missing Y3 or Y4
            // returns here, before UnitMag is touched.
            Scale scale = GetYScale(yName.YAxisType);
            if (scale == null)
            {
                return;
            }
            // A null yList leaves the range as it is, but the code below still sets UnitMag.
            // bReset true replaces the range, and false only widens it unless the scale is on
            // auto.
            double maxValue = 1.2, minValue = -1.2;
            if (MaxMin(yList, ref maxValue, ref minValue))
            {
                SetScale(scale, maxValue, minValue, curveCount, curveIndex, bReset);
            }
            // ToolTipShowValue divides Y values by this UnitMag, and ResetScale overwrites it with
            // the curves' own UnitMag.
            scale.UnitMag = dUnitMag;
        }

        /// <summary>
        /// 获得Y轴
        /// </summary>
        /// <param name="strYAxisType">Y轴类型</param>
        private Scale GetYScale(string strYAxisType)
        {
            // Maps the axis types to scales: Y1 to YAxisList[0], Y3 to YAxisList[1], Y2 to
            // Y2AxisList[0] and Y4 to Y2AxisList[1]. It returns null for a missing axis or any
            // other string.
            GraphPane GraphPane_ = GraphPane;
            Scale scale = null;
            if (strYAxisType == "Y1")
            {
                if (GraphPane_.YAxisList.Count > 0)//默认为1
                {
                    scale = GraphPane_.YAxisList[0].Scale;
                }
            }
            else if (strYAxisType == "Y3")
            {
                if (GraphPane_.YAxisList.Count > 1)
                {
                    scale = GraphPane_.YAxisList[1].Scale;
                }
            }
            else if (strYAxisType == "Y2")
            {
                if (GraphPane_.Y2AxisList.Count > 0)
                {
                    scale = GraphPane_.Y2AxisList[0].Scale;
                }
            }
            else if (strYAxisType == "Y4")
            {
                if (GraphPane_.Y2AxisList.Count > 1)
                {
                    scale = GraphPane_.Y2AxisList[1].Scale;
                }
            }
            return scale;
        }

        #region AddLineItem

        /// <summary>
        /// 增加线条
        /// </summary>
        /// <param name="yItem">Y轴设置</param>
        /// <param name="xList">X轴</param>
        /// <param name="yList">Y轴</param>
        /// <param name="backColor">背景色</param>
        /// <param name="dUnitMag">除以单位</param>
        /// <param name="strLineName">曲线名</param>
        /// <param name="dMinXRange">x轴范围</param>
        /// <param name="dYRange">y轴范围</param>
        /// <returns>LineItem</returns>
        public LineItem AddLineItem(CurverLineItem yItem, List<double> xList, List<double> yList, Color backColor, double dUnitMag, string strLineName = "", double dMinXRange = -1, double dYRange = double.MinValue)
        {
            // Builds the curve through the string-based overload, then stores unit, UnitMag and
            // Range on it. ResetScale and ToolTipShowValue read these values later.
            LineItem item = AddLineItem(yItem.YAxisType, yItem.YLabel, xList, yList, backColor, yItem.ForeColor, strLineName, dMinXRange);
            if (item != null)
            {
                item.UnitIndex = (int)yItem.UnitIndex;
                item.UnitMag = dUnitMag;
                // Range is ResetScale's minimum half span in hundredths. The default
                // double.MinValue disables it, because MaxMin widens only when dRange is above 0.
                item.Range = dYRange;
            }
            return item;
        }

        /// <summary>
        /// 增加线条（截取）
        /// </summary>
        /// <param name="yItem">Y轴设置</param>
        /// <param name="xList">X轴</param>
        /// <param name="yList">Y轴</param>
        /// <param name="backColor">背景色</param>
        /// <param name="dUnitMag">除以单位</param>
        /// <param name="strLineName">曲线名</param>
        /// <param name="dMinXRange">x轴范围</param>
        /// <param name="dYRange">y轴范围</param>
        /// <returns>LineItem</returns>
        public LineItem AddLineItem(CurverLineItem yItem, List<List<double>> xList, List<List<double>> yList, Color backColor, double dUnitMag, string strLineName = "", double dMinXRange = -1, double dYRange = double.MinValue)
        {
            // The same as the single-list overload, but the curve is drawn from parallel lists of
            // segments.
            LineItem item = AddLineItem(yItem.YAxisType, yItem.YLabel, xList, yList, backColor, yItem.ForeColor, strLineName, dMinXRange);
            if (item != null)
            {
                item.UnitIndex = (int)yItem.UnitIndex;
                item.UnitMag = dUnitMag;
                item.Range = dYRange;
            }
            return item;
        }

        /// <summary>
        /// 增加线条，根据表格设置线条颜色
        /// </summary>
        /// <param name="yItem">Y轴设置</param>
        /// <param name="xList">X轴</param>
        /// <param name="yList">Y轴</param>
        /// <param name="backColor">背景色</param>
        /// <param name="foreColors">前景色数组(y1~y5根线颜色)</param>
        /// <param name="dUnitMag">除以单位</param>
        /// <param name="strLineName">曲线名</param>
        /// <returns>LineItem</returns>
        public LineItem AddLineItem(CurverLineItem yItem, List<double> xList, List<double> yList, Color backColor, Color[] foreColors, double dUnitMag, string strLineName = "")
        {
            // foreColors is indexed by axis: Y1 uses entry 0 up to Y4 with entry 3. When the array
            // is too short, or the type is unknown, the item's own ForeColor is used. For example,
            // a two-color array with a Y3 item keeps ForeColor.
            Color fcolor = yItem.ForeColor;
            if (yItem.YAxisType == "Y1" && foreColors.Count() > 0)
            {
                fcolor = foreColors[0];
            }
            else if (yItem.YAxisType == "Y2" && foreColors.Count() > 1)
            {
                fcolor = foreColors[1];
            }
            else if (yItem.YAxisType == "Y3" && foreColors.Count() > 2)
            {
                fcolor = foreColors[2];
            }
            else if (yItem.YAxisType == "Y4" && foreColors.Count() > 3)
            {
                fcolor = foreColors[3];
            }
            // An empty yList gives a null item, which is returned as is.
            LineItem item = AddLineItem(yItem.YAxisType, yItem.YLabel, xList, yList, backColor, fcolor, strLineName, -1);
            // Unit data is stored, but Range is not set by this overload.
            if (item != null)
            {
                item.UnitIndex = (int)yItem.UnitIndex;
                item.UnitMag = dUnitMag;
            }
            return item;
        }

        /// <summary>
        /// 增加线条
        /// </summary>
        /// <param name="strYName">Y名称</param>
        /// <param name="strYLabel">曲线名</param>
        /// <param name="xList">X轴</param>
        /// <param name="yList">Y轴</param>
        /// <param name="backColor">背景色</param>
        /// <param name="foreColor">前景色</param>
        /// <param name="strLineName">曲线名</param>
        /// <param name="dMinXRange">x轴范围</param>
        /// <returns>LineItem</returns>
        public LineItem AddLineItem(string strYName, string strYLabel, List<double> xList, List<double> yList, Color backColor, Color foreColor, string strLineName, double dMinXRange = -1)
        {
            // An empty series adds nothing and returns null; callers already check for null.
            if (yList.Count == 0)
            {
                return null;
            }
            // Symbols are drawn only when IsPointSet was true at the moment of adding.
            bool isDrawDot = true;
            if (!_isPointSet)
            {
                isDrawDot = false;
            }
            LineItem myCurve = null;
            // The legend text is also the key that LookForCurver later matches on, so later calls
            // must pass the same label and line name.
            string strText = GetCurverLabelText(strYLabel, strLineName);
            GraphPane GraphPane_ = GraphPane;
            // Only the four axis names create a curve. For any other name, myCurve stays null and
            // InitLine does nothing, but the X scale below is still adjusted.
            if (strYName == "Y1" || strYName == "Y2" || strYName == "Y3" || strYName == "Y4")
            {
                // _isXOrderly, set for time axes, is passed to AddCurve with the data.
                myCurve = GraphPane_.AddCurve(strYName, strText, xList, yList, foreColor, SymbolType.Circle, isDrawDot, _isXOrderly);
            }
            InitLine(myCurve, strYName, backColor);
            // A positive dMinXRange fixes the visible X width from the data minimum. For x from 0
            // to 500 with a range of 100, the maximum becomes 100, and SetScale's X branch gives
            // -10 to 110.
            if (dMinXRange > 0)
            {
                double maxValue = 1.2, minValue = -1.2;
                if (MaxMin(xList, ref maxValue, ref minValue))
                {
                    maxValue = minValue + dMinXRange;
                    SetScale(GraphPane_.XAxis.Scale, maxValue, minValue, -1, 0);
                }
            }
            else if (!_isXOrderly)
            {
                double maxValue = 1.2, minValue = 1.2;
                if (MaxMin(xList, ref maxValue, ref minValue))
                {
                    SetScale(GraphPane_.XAxis.Scale, maxValue, minValue, -1, 0);
                }
            }
            return myCurve;
        }

        /// <summary>
        /// 增加分割线条
        /// </summary>
        /// <param name="strYName">Y名称</param>
        /// <param name="strYLabel">曲线名</param>
        /// <param name="xList">X轴(分割式，存储有n*2个数组)</param>
        /// <param name="yList">Y轴(分割式，存储有n*2个数组)</param>
        /// <param name="backColor">背景色</param>
        /// <param name="foreColor">前景色</param>
        /// <param name="strLineName">曲线名</param>
        /// <param name="dMinXRange">x轴范围</param>
        /// <returns>LineItem</returns>
        public LineItem AddLineItem(string strYName, string strYLabel, List<List<double>> xList, List<List<double>> yList, Color backColor, Color foreColor, string strLineName, double dMinXRange = -1)
        {
            // The split overload: xList and yList hold matching segments, each drawn as part of
            // one curve.
            if (yList.Count == 0)
            {
                return null;
            }
            bool isDrawDot = true;
            if (!_isPointSet)
            {
                isDrawDot = false;
            }
            LineItem myCurve = null;
            string strText = GetCurverLabelText(strYLabel, strLineName);
            GraphPane GraphPane_ = GraphPane;
            // The same name check as the single-list overload; other names add no curve.
            if (strYName == "Y1" || strYName == "Y2" || strYName == "Y3" || strYName == "Y4")
            {
                myCurve = GraphPane_.AddCurve(strYName, strText, xList, yList, foreColor, SymbolType.Circle, isDrawDot, _isXOrderly);
            }
            InitLine(myCurve, strYName, backColor);
            // Each segment is passed through MaxMin, then the maximum is replaced by the minimum
            // plus dMinXRange before the X scale is set.
            if (dMinXRange > 0)
            {
                double maxValue = 1.2, minValue = -1.2;
                foreach (List<double> item in xList)
                {
                    MaxMin(item, ref maxValue, ref minValue);
                }

                maxValue = minValue + dMinXRange;
                SetScale(GraphPane_.XAxis.Scale, maxValue, minValue, -1, 0);
            }
            else if (!_isXOrderly)
            {
                // Without a fixed width, the X scale comes from the segments for unordered axes
                // only.
                double maxValue = 1.2, minValue = 1.2;
                foreach (List<double> item in xList)
                {
                    MaxMin(item, ref maxValue, ref minValue);
                }
                SetScale(GraphPane_.XAxis.Scale, maxValue, minValue, -1, 0);
            }
            return myCurve;
        }

        /// <summary>
        /// 初始化Line
        /// </summary>
        /// <param name="myCurve">LineItem</param>
        /// <param name="strYName">Y名称</param>
        /// <param name="backColor">背景色</param>
        private void InitLine(LineItem myCurve, string strYName, Color backColor)
        {
            //线条
            if (myCurve != null)
            {
                // Y2 and Y4 curves attach to the right-side list. Y3 and Y4 use index 1, which is
                // where InitY3 and InitY4 keep those axes.
                if (strYName == "Y2" || strYName == "Y4")
                {
                    myCurve.IsY2Axis = true;
                }
                if (strYName == "Y3" || strYName == "Y4")
                {
                    myCurve.YAxisIndex = 1;
                }
                // Filling the circle symbols with the chart background color makes them look
                // hollow on the plot, which the constructors fill with the same color.
                myCurve.Symbol.Fill = new Fill(backColor);
                // The current values of the three shared flags are copied here, so curves added
                // earlier are not affected by later changes.
                myCurve.Label.IsVisible = _isShowLabelTitle;
                myCurve.Line.IsDrawPoint = _isDrawPoint;
                myCurve.Line.IsPointSet = _isPointSet;
            }
        }

        /// <summary>
        /// 增加线条
        /// </summary>
        /// <param name="strYName">Y名称</param>
        /// <param name="strYLabel">曲线名</param>
        /// <param name="xList">X轴</param>
        /// <param name="yList">Y轴</param>
        /// <param name="backColor">背景色</param>
        /// <param name="foreColor">前景色</param>
        /// <param name="bVisible">可见</param>
        /// <param name="bSelect">选中</param>
        /// <returns>LineItem</returns>
        public LineItem AddLineItem(string strYName, string strYLabel, List<double> xList, List<double> yList, Color backColor, Color foreColor, bool bVisible, bool bSelect)
        {
            // A null line name makes the legend text the YLabel alone, and dMinXRange keeps its
            // default, so the X range follows the data unless the axis is ordered.
            LineItem item = AddLineItem(strYName, strYLabel, xList, yList, backColor, foreColor, null);
            if (item != null)
            {
                item.IsVisible = bVisible;
                // A selected line is widened and appended to _selectList. Lines already selected
                // stay selected, and no duplicate check is made.
                if (bSelect)
                {
                    item.Line.Width = 2;
                    _selectList.Add(item);
                }
            }
            return item;
        }
        /// <summary>
        /// 删除一条曲线
        /// </summary>
        public void RemoveCurver(CurverLineItem yName, string strLineName)
        {
            // Removes every curve on that axis type whose legend text matches exactly; nothing
            // happens when none match.
            string strText = GetCurverLabelText(yName.YLabel, strLineName);
            List<CurveItem> list = LookForCurver(yName.YAxisType, strText);
            // LookForCurver returns a separate list, so removing from CurveList inside this loop
            // does not disturb the iteration.
            foreach (var item in list)
            {
                item.Dispose(true);
                GraphPane.CurveList.Remove(item);
            }
        }

        /// <summary>
        /// 删除一条曲线 (one without a line name, as the channel views add theirs)
        /// </summary>
        public void RemoveCurver(CurverLineItem yName)
        {
            // Matches curves added with an empty line name, whose legend text is the YLabel alone.
            RemoveCurver(yName, "");
        }

        /// <summary>
        /// 查找Curver
        /// </summary>
        /// <param name="strYAxisType">Y类型</param>
        /// <param name="strLabel">曲线名称</param>
        /// <returns>Curveritem</returns>
        public List<CurveItem> LookForCurver(string strYAxisType, string strLabel)
        {
            // Matching needs both the axis type and the exact legend text. All duplicates are
            // returned, and the list is empty when nothing matches.
            List<CurveItem> list = new List<CurveItem>();
            foreach (CurveItem curve in GraphPane.CurveList)
            {
                if (curve.YAxisType == strYAxisType && curve.Label.Text.ToString() == strLabel)
                {
                    list.Add(curve);
                }
            }
            return list;
        }
        #endregion
        /// <summary>
        /// 重新设置面板的比例尺与Title
        /// </summary>
        /// <param name="bMergeSameUnit">合并相同单位</param>
        /// <param name="bSplitYAix">按Y轴分割区域(线条多的Y轴比例相应变大)</param>
        /// <returns>null</returns>
        public void ResetScale(bool bMergeSameUnit = true, bool bSplitYAix = true, double dMinXRange = -1)
        {
            // Recomputes every axis from the visible lines in four steps: collect each axis's
            // minimum and maximum, set X, assign bands (merging axes with the same unit), and
            // apply the Y scales with bReset so old ranges are replaced.
            GraphPane.XAxis.Scale.UnitMag = UnitMag;
            // Keys are "X" and the curves' YAxisType strings. Each CurveScale starts at Max =
            // MinValue and Min = MaxValue, so the first value always replaces both.
            Dictionary<string, CurveScale> dictScale = new Dictionary<string, CurveScale>();

            foreach (CurveItem curve in GraphPane.CurveList)
            {
                LineItem line = curve as LineItem;
                // Hidden lines do not count. If no line is visible, the dictionary stays empty and
                // the method returns below, leaving every scale as it was.
                if (line == null || !line.IsVisible)
                {
                    continue;
                }
                if (!dictScale.ContainsKey("X"))
                {
                    dictScale["X"] = new CurveScale();
                }
                if (line.AllPointX != null)
                {
                    // On a time axis only the first and last X values are read, taken as the
                    // minimum and maximum; that matches the data when X ascends.
                    if (line.AllPointX.Count > 0 && GraphPane.XAxis.Title.Text.Contains(Resource.time)) //时间的最大值
                    {
                        if (line.AllPointX[0] < dictScale["X"].Min)
                        {
                            dictScale["X"].Min = line.AllPointX[0];
                        }
                        if (line.AllPointX[line.AllPointX.Count - 1] > dictScale["X"].Max)
                        {
                            dictScale["X"].Max = line.AllPointX[line.AllPointX.Count - 1];
                        }
                    }
                    else
                    {
                        // bInit is false, so values accumulate across curves. dRange is 0, so X is
                        // never widened.
                        MaxMin(line.AllPointX, ref dictScale["X"].Max, ref dictScale["X"].Min, false, 0);
                    }
                }
                else
                {
                    // Lines without AllPointX fall back to their plotted Points.
                    MaxMin(curve.Points, ref dictScale["X"].Max, ref dictScale["X"].Min, true, 0);
                }

                if (!dictScale.ContainsKey(curve.YAxisType))
                {
                    dictScale[curve.YAxisType] = new CurveScale();
                }

                if (line.AllPointY != null)
                {
                    // The line's Range widens a flat axis. For values from 3.69 to 3.70 with Range
                    // 5, the half span 0.005 is below 0.05, so the range becomes 3.645 to 3.745
                    // around the middle value 3.695.
                    MaxMin(line.AllPointY, ref dictScale[curve.YAxisType].Max, ref dictScale[curve.YAxisType].Min, false, line.Range);
                }
                else
                {
                    MaxMin(curve.Points, ref dictScale[curve.YAxisType].Max, ref dictScale[curve.YAxisType].Min, false, line.Range);
                }
                // Unit and UnitMag come from the last visible line on each axis.
                dictScale[curve.YAxisType].AxisType = curve.YAxisType;
                dictScale[curve.YAxisType].UnitIndex = (Common.Unit.UnitIndex)line.UnitIndex;
                dictScale[curve.YAxisType].UnitMag = line.UnitMag;
            }

            // The X key exists whenever any line was visible, so the X SetScale below always has
            // data.
            if (dictScale.Count <= 0)
            {
                return;
            }

            //X
            SetScale(GraphPane.XAxis.Scale, dictScale["X"].Max, dictScale["X"].Min, -1, 0, true);

            Dictionary<Common.Unit.UnitIndex, List<CurveScale>> dictUnit = new Dictionary<Common.Unit.UnitIndex, List<CurveScale>>();
            // Fixed order: the bands are numbered in the order Y1, Y2, Y3, Y4, skipping the axes
            // that have no visible line.
            List<string> listAxisType = new List<string>() { "Y1", "Y2", "Y3", "Y4" };
            // Counts distinct bands and ends up as the band count for splitting.
            int iYIndex = 0;
            for (int it = 0; it < listAxisType.Count(); it++)
            {
                if (!dictScale.ContainsKey(listAxisType[it]))
                {
                    continue;
                }
                Common.Unit.UnitIndex unit = dictScale[listAxisType[it]].UnitIndex;
                // An axis whose unit has already been seen joins that band, and every member takes
                // the union range. For example, Y1 volts 3.0 to 4.2, Y2 amps and Y3 volts 2.5 to
                // 4.0 give bands 0, 1, 0, with Y1 and Y3 both set to 2.5 to 4.2 and iYIndex equal
                // to 2.
                if (bMergeSameUnit && dictUnit.ContainsKey(unit))
                {
                    CurveScale CurveScaleItem = dictScale[listAxisType[it]];
                    CurveScaleItem.YIndex = dictUnit[unit][0].YIndex;
                    dictUnit[unit].Add(CurveScaleItem);
                    double maxValue = Double.MinValue;
                    double minValue = Double.MaxValue;
                    foreach (CurveScale item in dictUnit[unit])
                    {
                        maxValue = Math.Max(maxValue, item.Max);
                        minValue = Math.Min(minValue, item.Min);
                    }
                    foreach (CurveScale item in dictUnit[unit])
                    {
                        item.Max = maxValue;
                        item.Min = minValue;
                    }
                }
                else
                {
                    // A new unit, or any axis when merging is off, gets the next band. dictUnit is
                    // filled only when merging.
                    dictScale[listAxisType[it]].YIndex = iYIndex++;
                    if (bMergeSameUnit)
                    {
                        dictUnit[unit] = new List<CurveScale>();
                        dictUnit[unit].Add(dictScale[listAxisType[it]]);
                    }
                }
            }
            // Applies the results; the "X" entry is skipped, because it was already set above.
            foreach (KeyValuePair<string, CurveScale> item in dictScale)
            {
                if (listAxisType.Contains(item.Key))
                {
                    Scale scale = GetYScale(item.Key);
                    if (scale != null)
                    {
                        scale.UnitMag = item.Value.UnitMag;
                        // Splitting stacks the bands. In the example above, Y1 (band 1 of 2, 2.5
                        // to 4.2) gets 0.443 to 4.387, so its data fills the top half. Y2 (band 2,
                        // 0 to 1) gets -0.11 to 2.21, so its data fills the bottom half.
                        if (bSplitYAix)
                        {
                            SetScale(scale, item.Value.Max, item.Value.Min, iYIndex, item.Value.YIndex + 1, true);
                        }
                        else
                        {
                            // Without splitting, every axis spans the full height with a margin of
                            // a tenth of its span, at the default ScaleCount.
                            SetScale(scale, item.Value.Max, item.Value.Min, 1, 1, true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 重新设置面板的比例尺
        /// </summary>
        /// <param name="strYAxisName">Y Axis Name例如Y1、Y2、Y3、Y4</param>
        /// <returns>null</returns>
        public void ResetScale(string strYAxisName, double dMax, double dMin)
        {
            // A manual range for one axis, drawn full height. For dMax 10 and dMin 0, oneScale is
            // 11 and the axis shows -1.1 to 11.1 at the default ScaleCount. An unknown or missing
            // axis is ignored.
            Scale scale = GetYScale(strYAxisName);
            if (scale != null)
            {
                SetScale(scale, dMax, dMin, 1, 1, true);
            }
        }

        /// <summary>
        /// 查找Curver
        /// </summary>
        /// <param name="yItem">YItem</param>
        /// <param name="strYAxisType">Y类型</param>
        /// <returns> List<CurveItem></returns>
        public List<CurveItem> LookForCurver(CurverLineItem yName, string strLineName)
        {
            // Builds the same composite legend text as AddLineItem, so it finds curves added with
            // the same label and line name.
            string strText = GetCurverLabelText(yName.YLabel, strLineName);
            return LookForCurver(yName.YAxisType, strText);
        }

        /// <summary>
        /// 重新设置面板颜色
        /// </summary>
        /// <param name="strLableText">Legend显示名称</param>
        /// <param name="color">color</param>
        /// <param name="strLineName">线条名</param>
        /// <param name="strYAxisType">类型</param>
        /// <returns>null</returns>
        public void ResetColor(string strLableText, Color color, string strLineName, string strYAxisType)
        {
            // Only curves whose composite legend text and axis type both match are recolored;
            // their axis keeps its color.
            string strText = GetCurverLabelText(strLableText, strLineName);//显示给客户看的
            List<CurveItem> list = LookForCurver(strYAxisType, strText);
            foreach (CurveItem curve in list)
            {
                curve.Color = color;
            }
        }

        /// <summary>
        /// 显示隐藏线条
        /// </summary>
        /// <param name="strLableText">名称</param>
        /// <param name="bVisible">是否显示</param>
        /// <param name="strLineName">线条名</param>
        /// <param name="strYAxisType">类型</param>
        /// <returns>null</returns>
        public void SetCurverVisible(string strLableText, bool bVisible, string strLineName, string strYAxisType)
        {
            // Hiding a line also drops it from ResetScale, FindNearCurver and the selection hit
            // tests, but ranges only change when ResetScale is called again.
            string strText = GetCurverLabelText(strLableText, strLineName);
            List<CurveItem> list = LookForCurver(strYAxisType, strText);
            foreach (CurveItem curve in list)
            {
                curve.IsVisible = bVisible;
            }
            this.BTSGraphControl.Invalidate();
        }

        /// <summary>
        /// 返回Legend显示名称
        /// </summary>
        /// <param name="strYNameText">Y名称</param>
        /// <param name="strLineName">线条名</param>
        /// <returns>string</returns>
        private string GetCurverLabelText(string strYNameText, string strLineName)
        {
            // For example, "Voltage" with line name "Ch1" gives "Voltage(Ch1)". A null or blank
            // line name returns the label alone.
            string strReturn = strYNameText;
            if (!string.IsNullOrWhiteSpace(strLineName))
            {
                strReturn = strYNameText + "(" + strLineName + ")";
            }
            return strReturn;
        }

        /// <summary>
        /// 查找Y轴(没用)
        /// </summary>
        private Y2Axis FindYAxis(Y2AxisList yAxisList, string strAxis)
        {
            // Returns the first right-side axis whose title equals strAxis exactly, or null.
            foreach (Y2Axis yaxis in yAxisList)
            {
                if (yaxis.Title.Text == strAxis)
                {
                    return yaxis;
                }
            }
            return null;
        }

        /// <summary>
        /// 查找Y轴(没用)
        /// </summary>
        private YAxis FindYAxis(YAxisList yAxisList, string strAxis)
        {
            // The same title search over the left-side axes.
            foreach (YAxis yaxis in yAxisList)
            {
                if (yaxis.Title.Text == strAxis)
                {
                    return yaxis;
                }
            }
            return null;
        }

        /// <summary>
        /// 计算Min、Max值
        /// </summary>
        /// <param name="listValue">数值</param>
        /// <param name="maxValue">最大值</param>
        /// <param name="minValue">最小值</param>
        /// <param name="bInit">是否初始化</param>
        /// <param name="dRange">扩大范围</param>
        private bool MaxMin(List<double> listValue, ref double maxValue, ref double minValue, bool bInit = true, double dRange = double.MinValue)
        {
            // A null list returns false, and the callers then leave their scale alone. An empty
            // list returns true with the incoming values unchanged.
            if (listValue == null)
            {
                return false;
            }
            // With bInit true, the first value resets both bounds, so the incoming ones are
            // discarded. With bInit false, the bounds only extend, which lets ResetScale
            // accumulate across several curves.
            if (bInit && listValue.Count > 0)
            {
                maxValue = listValue[0];
                minValue = listValue[0];
            }
            foreach (double value in listValue)
            {
                if (value > maxValue)
                {
                    maxValue = value;
                }
                if (value < minValue)
                {
                    minValue = value;
                }
            }

            // dRange is a minimum half span in hundredths. For values from 10 to 10.2 with dRange
            // 50, the half span 0.1 is below 0.5, so the bounds become 9.6 to 10.6 around the
            // middle value 10.1.
            if (dRange > 0 && ((maxValue - minValue) / 2) < dRange / 100)
            {
                double middle = (maxValue + minValue) / 2;
                maxValue = middle + dRange / 100;
                minValue = middle - dRange / 100;
            }
            return true;
        }

        /// <summary>
        /// 计算Min、Max值
        /// </summary>
        /// <param name="listValue">数值</param>
        /// <param name="maxValue">最大值</param>
        /// <param name="minValue">最小值</param>
        /// <param name="bX">是否是X轴</param>
        /// <param name="dRange">扩大范围</param>
        private bool MaxMin(IPointList listPoint, ref double maxValue, ref double minValue, bool bX, double dRange = double.MinValue)
        {
            // The bounds always extend from the values passed in, and bX chooses between the
            // points' X and Y. It always returns true, even for an empty list.
            for (int i = 0; i < listPoint.Count; i++)
            {
                if (bX)
                {
                    if (listPoint[i].X > maxValue)
                    {
                        maxValue = listPoint[i].X;
                    }
                    if (listPoint[i].X < minValue)
                    {
                        minValue = listPoint[i].X;
                    }
                }
                else
                {
                    if (listPoint[i].Y > maxValue)
                    {
                        maxValue = listPoint[i].Y;
                    }
                    if (listPoint[i].Y < minValue)
                    {
                        minValue = listPoint[i].Y;
                    }
                }
            }

            // The same minimum half-span widening as the list overload.
            if (dRange > 0 && ((maxValue - minValue) / 2) < dRange / 100)
            {
                double middle = (maxValue + minValue) / 2;
                maxValue = middle + dRange / 100;
                minValue = middle - dRange / 100;
            }
            return true;
        }

        /// <summary>
        /// 设置轴信息
        /// </summary>
        private void SetScale(Scale scale, double maxValue, double minValue, int curveCount, int curveIndex, bool bReset = false)
        {
            // curveCount chooses the mode. A positive count stacks a Y axis into band curveIndex
            // of curveCount, a negative count pads an X axis, and zero makes a symmetric range
            // around zero. The margin divisor is ScaleCount except for X, which uses 10.
            double numScale = 10;
            if (curveCount >= 0)
            {
                numScale = _ScaleCount;
            }
            // For range 0 to 10 in band 2 of 3 with ScaleCount 10: oneScale = 11, Max = 10 + 11 +
            // 1.1 = 22.1, Min = 0 - 11 - 1.1 = -12.1. The data then fills the middle third.
            if (curveCount > 0)////绘制Y轴
            {
                double oneScale = Math.Abs(maxValue - minValue);
                // Flat data cannot set a span. A zero value gets a span of 1. Otherwise the span
                // is a tenth of the value, the maximum is raised by a quarter of that, and the
                // divisor becomes 2. A flat 5 in band 1 of 1 gives 4.75 to 5.375.
                if (Common.BTS.IsZero(oneScale))
                {
                    if (Common.BTS.IsZero(maxValue))
                    {
                        oneScale = 1;
                    }
                    else
                    {
                        oneScale = Math.Abs(maxValue) / _ScaleCount;
                        maxValue = maxValue + oneScale / 4;
                    }
                    numScale = 2;
                }
                else
                {
                    // The band height is the data span plus a ScaleCount-th of it, which keeps
                    // neighbouring bands from touching.
                    oneScale = oneScale + oneScale / _ScaleCount;
                }
                // On auto or reset, the range is replaced; otherwise it only grows, so repeated
                // calls for several series on one axis keep them all visible.
                if (scale.MaxAuto || bReset)
                {
                    scale.Max = maxValue + (curveIndex - 1) * oneScale + oneScale / numScale;
                    scale.Min = minValue - (curveCount - curveIndex) * oneScale - oneScale / numScale;
                }
                else
                {
                    scale.Max = Math.Max(maxValue + (curveIndex - 1) * oneScale + oneScale / numScale, scale.Max);
                    scale.Min = Math.Min(minValue - (curveCount - curveIndex) * oneScale - oneScale / numScale, scale.Min);
                }
            }
            else if (curveCount < 0)////绘制X轴
            {
                // Flat X data gets a span of 4, and curveIndex shifts one bound by curveIndex
                // units. Callers pass 0, so a flat x of 100 gives 99.6 to 100.4.
                double oneScale = Math.Abs(maxValue - minValue);
                if (Common.BTS.IsZero(oneScale))
                {
                    oneScale = 4;
                    if (curveIndex > 0)
                    {
                        maxValue = maxValue + oneScale * curveIndex / 4;
                    }
                    else if (curveIndex < 0)
                    {
                        minValue = minValue + oneScale * curveIndex / 4;
                    }
                }
                if (scale.MaxAuto || bReset)
                {
                    scale.Max = maxValue + oneScale / numScale;
                    scale.Min = minValue - oneScale / numScale;
                }
                else
                {
                    scale.Max = Math.Max(maxValue + oneScale / numScale, scale.Max);
                    scale.Min = Math.Min(minValue - oneScale / numScale, scale.Min);
                }
            }
            else
            {
                // The larger magnitude decides both bounds. A maximum of 8 and a minimum of -3
                // give ±8.8 at ScaleCount 10, and all-zero data gives ±1.5.
                double oneScale = Math.Max(Math.Abs(maxValue), Math.Abs(minValue));
                if (oneScale == 0)
                {
                    numScale = 2;
                    oneScale = 1;
                }
                if (scale.MaxAuto || bReset)
                {
                    scale.Max = oneScale + oneScale / numScale;
                    scale.Min = -oneScale - oneScale / numScale;
                }
                else
                {
                    scale.Max = Math.Max(oneScale + oneScale / numScale, scale.Max);
                    scale.Min = Math.Min(-oneScale - oneScale / numScale, scale.Min);
                }
            }

        }

        #endregion

        #region BTSGraph
        /// <summary>
        /// 鼠标单击事件（显示垂直标尺）
        /// </summary>
        void btsGraphControl_MouseClick(object sender, MouseEventArgs e)
        {
            //去掉标尺
            if (!this.BTSGraphControl.GraphPane.Chart.Rect.Contains(e.Location))
            {
                // A click outside the plot area hides the vertical mark before the other click
                // actions run.
                HideVerticalMark();
            }

            //添加标尺
            if (_clickMode == enumClickMode.ShowVHMark)
            {
                // OnAddMark checks the plot rectangle again and needs X or Y held down.
                OnAddMark(sender, e);
            }

            //选择线条
            OnClickLine(sender, e);
        }

        /// <summary>
        /// 鼠标单击垂直水平标尺
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickLine(object sender, MouseEventArgs e)
        {
            // The Graphics object is only needed by FindNearestObject for the legend hit test.
            using (Graphics g = this.BTSGraphControl.CreateGraphics())
            {
                if (this.BTSGraphControl.GraphPane.Chart.Rect.Contains(e.Location))
                {
                    LineItem nearestLine = null;

                    // Inside the plot, the line within reach of the click becomes the selection; a
                    // click on empty plot area clears it.
                    if (FindNearCurver(e.Location, out nearestLine))
                    {
                        RedrawSingleSelectLine(nearestLine);
                    }
                    else
                    {
                        RedrawSingleSelectLine(null);
                    }
                }
                else if (this.BTSGraphControl.GraphPane.Legend.Rect.Contains(e.Location))
                {
                    object nearestObj = null;
                    int iPt = -1;
                    if (this.BTSGraphControl.GraphPane.FindNearestObject(
                            e.Location, g, ref nearestObj, ref iPt))
                    {
                        if (iPt >= 0 && iPt < GraphPane.CurveList.Count)
                        {
                            LineItem nearestLine = GraphPane.CurveList[iPt] as LineItem;
                            RedrawSingleSelectLine(nearestLine);
                        }
                    }
                }
            }

            // Raised after every click, even outside the plot and the legend, with the current
            // selection.
            if (CurverSelectChangeEvent != null)
            {
                List<string> listLabelName = new List<string>();
                foreach (LineItem item in _selectList)
                {
                    listLabelName.Add(item.Label.Text);
                }
                CurverSelectChangeEvent(listLabelName);
            }
        }

        /// <summary>
        /// 添加水平垂直标尺
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnAddMark(object sender, MouseEventArgs e)
        {
            if (!this.BTSGraphControl.GraphPane.Chart.Rect.Contains(e.Location))
            {
                return;
            }
            if (this.BTSGraphControl.GraphPane.CurveList.Count == 0)
            {
                return;
            }
            // The vertical mark is the click's X converted through the first curve's X axis.
            if (_pressKeys.ContainsKey(Keys.X))
            {
                float realDataX = (float)this.BTSGraphControl.GraphPane.CurveList[0].GetXAxis(BTSGraphControl.GraphPane).Scale.DeTransform(
                    this.BTSGraphControl.GraphPane.CurveList[0].IsOverrideOrdinal, e.X);
                this.BTSGraphControl.VerticalMarks.Add(realDataX);
            }
            // The horizontal mark value comes from the first curve's Y axis, so with several Y
            // axes it is in that axis's units. Holding X and Y adds both marks.
            if (_pressKeys.ContainsKey(Keys.Y))
            {
                float realDataX = (float)this.BTSGraphControl.GraphPane.CurveList[0].GetYAxis(BTSGraphControl.GraphPane).Scale.DeTransform(
                    this.BTSGraphControl.GraphPane.CurveList[0].IsOverrideOrdinal, e.Y);
                this.BTSGraphControl.HorizontalMarks.Add(realDataX);
            }
            // The refresh runs even when no key was held and no mark was added.
            this.BTSGraphControl.Refresh();
        }

        /// <summary>
        /// 鼠标双击事件（更新另外两个游标位置）
        /// </summary>
        void btsGraphControl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Only ShowVMark mode sets a vertical mark by double click.
            if (_clickMode != enumClickMode.ShowVMark)
            {
                return;
            }

            //得到最靠近的曲线
            CurveItem nearestCurve = null;
            int iObj;
            // Picks the curve and point index nearest the mouse by X.
            this.BTSGraphControl.GraphPane.FindNearestX(e.Location, out nearestCurve, out iObj);
            LineItem nearestLine = nearestCurve as LineItem;

            if (nearestLine != null)//鼠标双击在图中
            {
                if (this.BTSGraphControl.GraphPane.Chart.Rect.Contains(e.Location))
                {
                    //获取x轴
                    Axis xAxis = nearestLine.GetXAxis(this.BTSGraphControl.GraphPane);
                    // Curves that draw all points are indexed in Points; the others look up iObj
                    // in AllPointX.
                    if (nearestLine.IsDrawAllPoints)
                    {
                        this.BTSGraphControl.VerticalMark = nearestLine.Points[iObj].X;
                    }
                    else
                    {
                        this.BTSGraphControl.VerticalMark = nearestLine.AllPointX[iObj];
                    }

                    this.BTSGraphControl.Refresh();

                    if (this.CurverPointToRelevancyEvent != null)
                    {
                        // Reports the nearest curve's X axis title and the new mark value to
                        // subscribers.
                        this.CurverPointToRelevancyEvent(nearestLine.GetXAxis(this.BTSGraphControl.GraphPane).Title.Text, this.BTSGraphControl.VerticalMark);
                    }
                }
            }
        }

        /// <summary>
        /// 鼠标移动事件
        /// </summary>
        void btsGraphControl_MouseMove(object sender, MouseEventArgs e)
        {
            // The tooltip is updated on every move, whatever the hover-selection mode.
            ToolTipShow(e.Location);

            if (_isSelectLineAuto)
            {
                if (this.BTSGraphControl.GraphPane.Chart.Rect.Contains(e.Location))
                {
                    LineItem nearestLine = null;
                    if (FindNearCurver(e.Location, out nearestLine))
                    {
                        // The chart is redrawn only when the hovered line changes, not on every
                        // move.
                        if (nearestLine != _mouseNearLineItem)
                        {
                            ClearMoveNearLine();
                            _mouseNearLineItem = nearestLine;
                            nearestLine.Line.Width = 2;
                            // Keeps the pane's selected curve index pointing at the hovered line.
                            GraphPane.CurveList.SelectCurveIndex = GetLineIndex(nearestLine);
                            this.BTSGraphControl.Refresh();
                        }
                    }
                    else
                    {
                        ClearMoveNearLine();
                    }
                }
                else
                {
                    ClearMoveNearLine();
                }
            }
        }

        /// <summary>
        /// 还原鼠标靠近的线条
        /// </summary>
        private void ClearMoveNearLine()
        {
            // A hovered line that is also in _selectList keeps width 2 and stays recorded as
            // _mouseNearLineItem.
            if (_mouseNearLineItem != null && !_selectList.Contains(_mouseNearLineItem))
            {
                _mouseNearLineItem.Line.Width = 1;
                _mouseNearLineItem = null;
                // A refresh is requested only when a curve index was selected, and the index is
                // then reset.
                if (GraphPane.CurveList.SelectCurveIndex != -1)
                {
                    this.BTSGraphControl.Refresh();
                }
                GraphPane.CurveList.SelectCurveIndex = -1;
            }
        }

        /// <summary>
        /// 鼠标离开事件
        /// </summary>
        /// 
        protected void btsGraphControl_MouseLeave(object sender, EventArgs e)
        {
            // Clearing the tip on leave means ShowNull mode shows nothing once the mouse has left.
            this.BTSGraphControl.ToolTip = string.Empty;
            this.BTSGraphControl.Refresh();
        }

        /// <summary>
        /// 保存键盘状态
        /// </summary>
        void btsGraphControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Used as a set of held keys; a repeated key-down just overwrites the same entry.
            _pressKeys[e.KeyCode] = e.KeyCode;
        }

        /// <summary>
        /// 释放键盘键
        /// </summary>
        void btsGraphControl_KeyUp(object sender, KeyEventArgs e)
        {
            // Releasing a key removes it, so OnAddMark sees only the keys held at click time.
            if (_pressKeys.ContainsKey(e.KeyCode))
            {
                _pressKeys.Remove(e.KeyCode);
            }
        }

        /// <summary>
        /// 滚动显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="oldState"></param>
        /// <param name="newState"></param>
        private void btsGraphControl_Zoom(BTSGraphControl sender, ZoomState oldState, ZoomState newState)
        {
            // Passes the control's zoom notification to this chart's subscribers.
            if (this.ZoomEvent != null)
            {
                this.ZoomEvent(sender, oldState, newState);
            }
        }
        private string btsGraphControl_PointValueEvent(BTSGraphControl sender, GraphPane pane, CurveItem curve, int iPt)
        {
            // Answers the control's point-value request with null for every curve and point.
            return null;
        }

        /// <summary>
        /// 显示提示
        /// </summary>
        /// <param name="mousePt"></param>
        private void ToolTipShow(Point mousePt)
        {
            // Exceptions from tooltip building are logged instead of escaping the mouse-move
            // handler.
            try
            {
                if (_tipMode == enumTipMode.ShowValue)
                {
                    ToolTipShowValue(mousePt);
                }
                else if (_tipMode == enumTipMode.ShowLable)
                {
                    // In label mode the tip changes only when a line is near enough; otherwise it
                    // keeps its last text.
                    LineItem nearestLine;

                    if (FindNearCurver(mousePt, out nearestLine))
                    {
                        ToolTipShowLable(BTSGraphControl.GraphPane, nearestLine);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 提示显示Value
        /// </summary>
        private void ToolTipShowValue(Point mousePt)
        {
            try
            {
                CurveItem nearestCurve = null;
                int iObj;
                // The nearest point by X decides both the curve and the index iObj used below.
                this.BTSGraphControl.GraphPane.FindNearestX(mousePt, out nearestCurve, out iObj);
                if (nearestCurve == null)
                {
                    return;
                }
                GraphPane pane = this.BTSGraphControl.GraphPane;
                // A curve that is not a LineItem throws here and ends in the catch, leaving the
                // tip unchanged.
                LineItem nearestLine = (LineItem)nearestCurve;
                // The X axis title; it is checked below for the localized time word.
                string strDateTime = string.Format("{0}", nearestLine.GetXAxis(pane).Title.Text);

                StringBuilder tempYValuesString = new StringBuilder();
                // Each LineItem in CurveList, visible or not, adds one "axis=value," entry.
                for (int iCur = 0; iCur < pane.CurveList.Count; iCur++)
                {
                    LineItem curve = pane.CurveList[iCur] as LineItem;
                    if (curve == null)
                    {
                        continue;
                    }

                    // There are three ways to get each curve's Y: the same index iObj when all
                    // points are drawn, a search through the nearest line's segments, or FindY at
                    // the nearest line's X.
                    if (curve.IsDrawAllPoints)
                    {
                        if (curve.Points.Count > iObj)
                        {
                            Common.Unit.UnitIndex unitIndex = (Common.Unit.UnitIndex)curve.UnitIndex;

                            //数据点
                            PointPair pt = curve[iObj];

                            // Values are divided by the axis scale's UnitMag. An axis that is
                            // missing keeps the divisor 1.
                            double unitMag = 1;
                            Scale scale = GetYScale(curve.YAxisType);
                            if (scale != null)
                            {
                                unitMag = scale.UnitMag;
                            }
                            double value = pt.Y / unitMag;
                            // Unitless and ratio values get two decimals. Other units get the
                            // decimals from GetRadio, at least 4; for example, 3.14159 prints as
                            // 3.1416.
                            if (unitIndex == Common.Unit.UnitIndex.NULL || unitIndex == Common.Unit.UnitIndex.RATIO)
                            {
                                tempYValuesString.Append(string.Format("{0}={1},", curve.YAxisType, value.ToString("f2")));
                            }
                            else
                            {
                                int iAccurate = Common.Unit.GetRadio(unitIndex, 1000);
                                if (iAccurate < 4)
                                {
                                    iAccurate = 4;
                                }
                                tempYValuesString.Append(string.Format("{0}={1},", curve.YAxisType, value.ToString("f" + iAccurate.ToString())));
                            }
                        }
                    }
                    else if (nearestLine.AllSubPointX != null && nearestLine.AllSubPointX.Count > 0)
                    {
                        //数据点
                        double yIn = this.BTSGraphControl.GraphPane.XAxis.Scale.ReverseTransform(mousePt.X);
                        // The mouse X, converted back to data units, is searched in at most 20
                        // segments.
                        for (int i = 0; i < Math.Min(nearestLine.AllSubPointX.Count, nearestLine.AllSubPointY.Count); i++)
                        {
                            if (i >= 20)
                            {
                                break;
                            }

                            double yOut = 0;
                            if (curve.FindY(nearestLine.AllSubPointX[i], nearestLine.AllSubPointY[i], yIn, ref yOut))
                            {
                                Common.Unit.UnitIndex unitIndex = (Common.Unit.UnitIndex)curve.UnitIndex;
                                double unitMag = 1;
                                Scale scale = GetYScale(curve.YAxisType);
                                if (scale != null)
                                {
                                    unitMag = scale.UnitMag;
                                }
                                double value = yOut / unitMag;
                                if (unitIndex == Common.Unit.UnitIndex.NULL || unitIndex == Common.Unit.UnitIndex.RATIO)
                                {
                                    tempYValuesString.Append(string.Format("{0}={1},", curve.YAxisType, value.ToString("f2")));
                                }
                                else
                                {
                                    int iAccurate = Common.Unit.GetRadio(unitIndex, 1000);
                                    if (iAccurate < 4)
                                    {
                                        iAccurate = 4;
                                    }
                                    tempYValuesString.Append(string.Format("{0}={1},", curve.YAxisType, value.ToString("f" + iAccurate.ToString())));
                                }
                            }
                        }
                    }
                    else
                    {
                        double yOut = 0;
                        // Interpolates this curve's Y at the nearest line's X value.
                        if (curve.FindY(curve.AllPointX, curve.AllPointY, nearestLine.AllPointX[iObj], ref yOut))
                        {
                            Common.Unit.UnitIndex unitIndex = (Common.Unit.UnitIndex)curve.UnitIndex;
                            double unitMag = 1;
                            Scale scale = GetYScale(curve.YAxisType);
                            if (scale != null)
                            {
                                unitMag = scale.UnitMag;
                            }
                            double value = yOut / unitMag;
                            if (unitIndex == Common.Unit.UnitIndex.NULL || unitIndex == Common.Unit.UnitIndex.RATIO)
                            {
                                tempYValuesString.Append(string.Format("{0}={1},", curve.YAxisType, value.ToString("f2")));
                            }
                            else
                            {
                                int iAccurate = Common.Unit.GetRadio(unitIndex, 1000);
                                if (iAccurate < 4)
                                {
                                    iAccurate = 4;
                                }
                                tempYValuesString.Append(string.Format("{0}={1},", curve.YAxisType, value.ToString("f" + iAccurate.ToString())));
                            }
                        }
                    }
                }

                // The tip is "X=..." followed by the Y entries with the trailing comma trimmed,
                // for example "X=12.00,Y1=3.7000,Y2=1.25".
                string strMarkers = "";
                if (nearestLine.IsDrawAllPoints)
                {
                    strMarkers = string.Format("{0}={1},{2}", "X", Common.SystemUnit.ToDisplayValueStr(
                        nearestLine.Points[iObj].X, _XUnitIndex, 1000, true),
                        tempYValuesString.ToString().TrimEnd(new char[] { ',' }));
                }
                else if (strDateTime.Contains(Common.Resource.Resource.time))
                {
                    // If iObj is out of range, strMarkers stays empty and the tip below is
                    // cleared.
                    if (nearestLine.AllPointX.Count > iObj)
                    {
                        //hour
                        int iHour = (int)(nearestLine.AllPointX[iObj] / 1000 / 60 / 60);
                        int iMinit = (int)(nearestLine.AllPointX[iObj] / 1000 / 60 % 60);
                        int iSecond = (int)(nearestLine.AllPointX[iObj] / 1000 % 60);
                        int iMilSecond = (int)(nearestLine.AllPointX[iObj] % 1000);
                        string strTime = string.Format("{0:D2}:{1:D2}:{2:D2}.{3:D3}", iHour, iMinit, iSecond, iMilSecond);
                        strMarkers = string.Format("{0}={1},{2}", "X", strTime, tempYValuesString.ToString().TrimEnd(new char[] { ',' }));
                    }
                }
                else if (_XUnitIndex == Common.Unit.UnitIndex.NULL || _XUnitIndex == Common.Unit.UnitIndex.RATIO)//无单位比例
                {
                    // Unitless X values are divided by UnitMag and shown with two decimals.
                    double xValue = nearestLine.AllPointX[iObj] / UnitMag;
                    strMarkers = string.Format("{0}={1:F2},{2}", "X", xValue, tempYValuesString.ToString().TrimEnd(new char[] { ',' }));
                }
                else
                {
                    strMarkers = string.Format("{0}={1},{2}", "X", Common.SystemUnit.ToDisplayValueStr(
                        nearestLine.AllPointX[iObj], _XUnitIndex, 1000, true),
                        tempYValuesString.ToString().TrimEnd(new char[] { ',' }));
                }
                // Only a changed tip is written, and only its rectangle is invalidated, so moving
                // over the same point does not repaint.
                if (strMarkers != this.BTSGraphControl.ToolTip)
                {
                    this.BTSGraphControl.ToolTip = strMarkers;
                    this.BTSGraphControl.Invalidate(this.BTSGraphControl.GetToolTipRect());
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("ToolTipShowValue {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 提示显示Lable
        /// </summary>
        private void ToolTipShowLable(GraphPane pane, CurveItem curve)
        {
            // Refreshes the whole control when the label changes, unlike the value tip, which
            // invalidates only the tip rectangle.
            string strLabel = curve.Label.Text;
            if (strLabel != this.BTSGraphControl.ToolTip)
            {
                this.BTSGraphControl.ToolTip = strLabel;
                this.BTSGraphControl.Refresh();
            }
        }

        /// <summary>
        /// 获得线条index
        /// </summary>
        /// <param name="lineItem">line</param>
        /// <returns>index</returns>
        private int GetLineIndex(LineItem lineItem)
        {
            // Compares references and returns -1 when the line is not in CurveList.
            int iReturn = -1;
            for (int iCur = 0; iCur < GraphPane.CurveList.Count; iCur++)
            {
                if (lineItem == GraphPane.CurveList[iCur] as LineItem)
                {
                    iReturn = iCur;
                    break;
                }
            }
            return iReturn;
        }

        /// <summary>
        /// 重绘单条线
        /// </summary>
        /// <param name="myCurve">线条</param>
        private void RedrawSingleSelectLine(LineItem myCurve)
        {
            // A line not yet selected (matched by label) replaces the whole selection in check
            // mode; clicking a selected line changes nothing, and outside check mode no line is
            // added.
            if (myCurve != null)
            {
                if (_isCheckmodule && FindSelectCurver(myCurve, _selectList) == null)
                {
                    RecoverySelectCurver();
                    myCurve.Line.Width = 2;
                    _selectList.Add(myCurve);
                }
            }
            else
            {
                // A null line clears the selection in every mode.
                RecoverySelectCurver();
            }
            this.BTSGraphControl.Refresh();
        }

        public void RedrawSelectLine(string strYAxisType, List<string> listLableText)
        {
            // Does nothing unless check mode is on; the earlier selection is kept.
            if (!_isCheckmodule)//是否开启选择模式
            {
                return;
            }
            LineItem lineItem = null;
            // The selection is rebuilt from scratch from the given labels.
            RecoverySelectCurver();
            foreach (string LableText in listLableText)
            {
                // Matching uses the given axis type, so lines on other axes with the same text are
                // left alone.
                List<CurveItem> list = LookForCurver(strYAxisType, LableText);
                foreach (CurveItem curve in list)
                {
                    LineItem line = curve as LineItem;
                    if (line != null)
                    {
                        line.Line.Width = 2;
                        _selectList.Add(line);
                        if (FindSelectCurver(line, _selectList) == null)
                        {
                            lineItem = line;
                        }
                    }
                }
            }

            int iSelectCurveIndex = -1;
            if (lineItem != null)
            {
                iSelectCurveIndex = GetLineIndex(lineItem);
            }
            GraphPane.CurveList.SelectCurveIndex = iSelectCurveIndex;
            this.BTSGraphControl.Refresh();
        }
        #endregion

        #region Find

        /// <summary>
        /// 取得离鼠标最近的曲线
        /// </summary>
        /// <param name="mousePt">鼠标坐标</param>
        /// <param name="nearestLine">最近的曲线</param>
        /// <returns></returns>
        private bool FindNearCurver(Point mousePt, out LineItem nearestLine)
        {
            // Only visible lines are measured, and the closest one is kept. The distances are
            // squared pixels, so the limit of 10 below is about 3.2 pixels.
            nearestLine = null;
            double shortestDistance = 500000;
            foreach (CurveItem curve in GraphPane.CurveList)
            {
                LineItem line = curve as LineItem;
                if (line == null || !line.IsVisible)
                {
                    continue;
                }
                double distance = 0;
                if (GetNearestDis(mousePt, line, out distance))
                {
                    if (distance < shortestDistance)
                    {
                        shortestDistance = distance;
                        nearestLine = line;
                    }
                }
            }

            // nearestLine may hold the closest line even when false is returned, but the callers
            // use it only on true.
            if (shortestDistance <= 10)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 计算线条最近距离
        /// </summary>
        private bool GetNearestDis(Point mousePt, LineItem lineItem, out double dis)
        {
            // Lines with fewer than two points are never near. A line with no segment near the
            // mouse returns true with dis left at 500000, which fails the limit.
            dis = 500000;
            if (lineItem.Points.Count < 2)
            {
                return false;
            }
            Axis xAxis = lineItem.GetXAxis(this.BTSGraphControl.GraphPane);
            Axis yAxis = lineItem.GetYAxis(this.BTSGraphControl.GraphPane);

            Point mousePt2 = new Point();
            mousePt2.X = mousePt.X;
            // Y is negated so that up is positive, which matches the negated segment ends below.
            mousePt2.Y = -mousePt.Y;

            double x = xAxis.Scale.Transform(lineItem.IsOverrideOrdinal, 0, lineItem.Points[0].X);
            for (int i = 1; i < lineItem.Points.Count; i++)
            {
                // The scan stops once a segment starts more than 3 pixels to the right of the
                // mouse.
                if (x > mousePt2.X + 3)
                {
                    break;
                }

                double temp_x = xAxis.Scale.Transform(lineItem.IsOverrideOrdinal, i, lineItem.Points[i].X);
                // Segments ending more than 3 pixels to the left of the mouse are skipped.
                if (temp_x < mousePt2.X - 3)
                {
                    x = temp_x;
                    continue;
                }
                double y1 = -(double)yAxis.Scale.Transform(lineItem.IsOverrideOrdinal, i - 1, lineItem.Points[i - 1].Y);
                double y2 = -(double)yAxis.Scale.Transform(lineItem.IsOverrideOrdinal, i, lineItem.Points[i].Y);
                double distance = 0;
                // The shortest squared distance over the remaining segments is kept.
                if (GetDis(x, y1, temp_x, y2, mousePt2, out distance))
                {
                    dis = Math.Min(distance, dis);
                }
                x = temp_x;
            }
            return true;
        }

        /// <summary>
        /// 计算点到直线的距离
        /// </summary>
        private bool GetDis(double x1, double y1, double x2, double y2, Point point, out double dis)
        {
            dis = 500000;
            double distanceY = 500000;
            double distanceX = 500000;
            // A point outside the segment's Y span by more than 1 pixel never matches.
            if (point.Y > Math.Max(y1, y2) + 1 || point.Y < Math.Min(y1, y2) - 1)
            {
                return false;
            }
            // For a vertical segment, the squared horizontal offset is the distance; its X range
            // is not checked.
            if (x1 == x2)
            {
                distanceX = point.X - x1;
                dis = distanceX * distanceX;
                return true;
            }
            else
            {
                // A point outside the segment's X span by more than 1 pixel never matches.
                if (point.X > Math.Max(x1, x2) + 1 || point.X < Math.Min(x1, x2) - 1)
                {
                    return false;
                }
                // For a horizontal segment, the squared vertical offset is the distance.
                if (y1 == y2)
                {
                    distanceY = point.Y - y1;
                    dis = distanceY * distanceY;
                    return true;
                }
                // guessY is the line's Y at the point's X, and guessX is the line's X at the
                // point's Y. The result is the squared perpendicular distance. For the segment
                // (0,0) to (10,10) and the point (5,3): dX = 2 and dY = -2, so dis = 16/8 = 2,
                // which is 1.41 pixels.
                double a = (y2 - y1) / (x2 - x1);
                double b = y1 - x1 * a;
                double guessY = a * point.X + b;
                double guessX = (point.Y - b) / a;
                distanceX = point.X - guessX;
                distanceY = point.Y - guessY;
                //distanceY^2*distanceX^2/(distanceY^2+distanceX^2);
                dis = distanceY * distanceY * distanceX * distanceX / (distanceY * distanceY + distanceX * distanceX);
            }
            return true;
        }

        /// <summary>
        /// 查找已选线条
        /// </summary>
        private LineItem FindSelectCurver(LineItem curve, List<LineItem> selectItems)
        {
            // Matches by legend text, not by reference, so two curves with the same label count as
            // the same selection.
            foreach (LineItem item in selectItems)
            {
                if (curve.Label.Text == item.Label.Text)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// 回复已选线
        /// </summary>
        private void RecoverySelectCurver()
        {
            // Every selected line goes back to width 1, and the pane's selected index is cleared.
            for (int i = 0; i < _selectList.Count; i++)
            {
                _selectList[i].Line.Width = 1;
            }
            _selectList.Clear();
            GraphPane.CurveList.SelectCurveIndex = -1;
        }

        /// <summary>
        /// 水平垂直标尺关联到曲线
        /// </summary>
        /// <param name="dXValue">值</param>
        public void RelevancyToCurverPos(double dXValue)
        {
            try
            {
                using (Graphics g = this.BTSGraphControl.CreateGraphics())
                {
                    // Moves the single vertical mark to the given X and redraws; errors are
                    // logged.
                    this.BTSGraphControl.VerticalMark = dXValue;
                    this.BTSGraphControl.Refresh();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        public void HideVerticalMark()
        {
            // Hides the single vertical mark. The lists of vertical and horizontal marks are not
            // affected.
            this.BTSGraphControl.ShowVerticalMark = false;
        }

        #region Method
        public void ClearVMarks()
        {
            // Clears without refreshing, so the marks stay on screen until the control repaints.
            this.BTSGraphControl.VerticalMarks.Clear();
        }
        public void ClearHMarks()
        {
            // Also clears without refreshing.
            this.BTSGraphControl.HorizontalMarks.Clear();
        }
        public List<double> GetVMarks()
        {
            return this.BTSGraphControl.VerticalMarks;
        }
        public void SetVMarks(List<double> listMarks)
        {
            // Replaces the control's vertical marks and redraws at once.
            this.BTSGraphControl.VerticalMarks = listMarks;
            this.BTSGraphControl.Refresh();
        }
        public List<double> GetHMarks()
        {
            return this.BTSGraphControl.HorizontalMarks;
        }
        public void SetHMarks(List<double> listMarks)
        {
            // Replaces the horizontal marks and redraws at once.
            this.BTSGraphControl.HorizontalMarks = listMarks;
            this.BTSGraphControl.Refresh();
        }
        #endregion

        #region 右键菜单
        private void ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Control.MousePosition is in screen coordinates, so it is converted before the
            // plot-rectangle test.
            Point mousePt = this.BTSGraphControl.PointToClient(Control.MousePosition);
            //点击背景，则不显示菜单
            if (!this.BTSGraphControl.GraphPane.Chart.Rect.Contains(mousePt))
            {
                e.Cancel = true;
            }
        }

        private void BTSGraphControl_ContextMenuBuilder(BTSGraphControl sender, ContextMenuStrip menuStrip, Point mousePt, BTSGraphControl.ContextMenuObjectState objState)
        {
            // The control's default items are removed, and the same nine items are rebuilt each
            // time the menu is built.
            menuStrip.Items.Clear();

            // The last argument names an image resource of MultiYDemo; items without one get no
            // image.
            AddMenuItem(menuStrip, Resource.ArrowTool, new EventHandler(this.MenuClick_ArrowTool), "Arrow");
            AddMenuItem(menuStrip, Resource.HandTool, new EventHandler(this.MenuClick_HandTool), "Hand");
            AddMenuItem(menuStrip, Resource.ZoomTool, new EventHandler(this.MenuClick_ZoomInTool), "ZoomIn");
            AddMenuItem(menuStrip, Resource.FlexTool, new EventHandler(this.MenuClick_FlexTool), "Flex");
            AddMenuItem(menuStrip, Resource.curveReset, new EventHandler(this.MenuClick_UndoAllZoom), "UndoAllZoom");
            AddMenuItem(menuStrip, Resource.copy, new EventHandler(this.MenuClick_Copy));
            AddMenuItem(menuStrip, Resource.graphSaveAs, new EventHandler(this.MenuClick_SaveAs));
            AddMenuItem(menuStrip, Resource.printSet, new EventHandler(this.MenuClick_PageSetup));
            AddMenuItem(menuStrip, Resource.print, new EventHandler(this.MenuClick_Print));
        }

        private void AddMenuItem(ContextMenuStrip menuStrip, string strText, EventHandler eventHandler, string strBitMap = "")
        {
            try
            {
                // The display text doubles as Name and Tag.
                ToolStripMenuItem item = new ToolStripMenuItem();
                item.Name = strText;
                item.Tag = strText;
                item.Text = strText;
                item.Click += eventHandler;
                if (!string.IsNullOrWhiteSpace(strBitMap))
                {
                    // Images come from MultiYDemo's resources; a missing name gives null and the
                    // item keeps no image. An exception is logged, and that item is not added.
                    ComponentResourceManager resources = new ComponentResourceManager(typeof(MultiYDemo));
                    Image img = (Image)resources.GetObject(strBitMap);
                    if (img != null)
                    {
                        item.Image = img;
                    }
                }
                menuStrip.Items.Add(item);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        protected void MenuClick_ArrowTool(object sender, EventArgs e)
        {
            this.BTSGraphControl.ChartCursorType = BTSGraphControl.enumChartCursorType.Arrow;
        }

        protected void MenuClick_HandTool(object sender, EventArgs e)
        {
            this.BTSGraphControl.ChartCursorType = BTSGraphControl.enumChartCursorType.Hand;
        }

        protected void MenuClick_ZoomInTool(object sender, EventArgs e)
        {
            this.BTSGraphControl.ChartCursorType = BTSGraphControl.enumChartCursorType.ZoomIn;
        }

        protected void MenuClick_FlexTool(object sender, EventArgs e)
        {
            this.BTSGraphControl.ChartCursorType = BTSGraphControl.enumChartCursorType.Flex;
        }

        protected void MenuClick_Copy(object sender, EventArgs e)
        {
            this.BTSGraphControl.Copy(false);
        }

        protected void MenuClick_SaveAs(object sender, EventArgs e)
        {
            this.BTSGraphControl.SaveAs();
        }

        protected void MenuClick_PageSetup(object sender, EventArgs e)
        {
            this.BTSGraphControl.DoPageSetup();
        }

        protected void MenuClick_Print(object sender, EventArgs e)
        {
            this.BTSGraphControl.DoPrint();
        }

        //全部显示
        public void MenuClick_UndoAllZoom(object sender, EventArgs e)
        {
            // Restores the full view and switches the cursor back to the arrow tool.
            this.BTSGraphControl.UndoAllZoom();
            this.BTSGraphControl.ChartCursorType = BTSGraphControl.enumChartCursorType.Arrow;
        }
        #endregion

        #region Property

        /// <summary>
        /// Selected lines are drawn at width 2. RecoverySelectCurver resets them and clears the
        /// list, and FindSelectCurver checks it by label.
        /// </summary>
        List<LineItem> _selectList = new List<LineItem>();
        /// <summary>
        /// Check mode is off by default, so clicks select nothing until IsCheckModule is set.
        /// </summary>
        bool _isCheckmodule = false;
        /// <summary>
        /// The default mode lets a double click place the vertical mark.
        /// </summary>
        enumClickMode _clickMode = enumClickMode.ShowVMark;
        bool _isPointSet = false;
        bool _isDrawPoint = false;
        /// <summary>
        /// Set only by InitBTSGraph when the X title contains the time word; passed to AddCurve and
        /// read by AddLineItem.
        /// </summary>
        bool _isXOrderly = false;
        bool _isSelectLineAuto = false;
        /// <summary>
        /// 显示Label还是标题
        /// </summary>
        bool _isShowLabelTitle = true;
        /// <summary>
        /// 当前选中线条
        /// </summary>
        LineItem _mouseNearLineItem;
        /// <summary>
        /// 显示方式
        /// </summary>
        enumTipMode _tipMode = enumTipMode.ShowValue;
        /// <summary>
        /// Holds the currently pressed keys, keyed by themselves; only X and Y are checked, in
        /// OnAddMark.
        /// </summary>
        Dictionary<Keys, Keys> _pressKeys = new Dictionary<Keys, Keys>();
        /// <summary>
        /// ResetScale's accumulator for one axis: the running range, the axis's unit data, and its
        /// 0-based band index.
        /// </summary>
        private class CurveScale
        {
            public double UnitMag = 1;
            public string AxisType = string.Empty;
            /// <summary>
            /// Max starts at the lowest double and Min at the highest, so the first value compared
            /// replaces both.
            /// </summary>
            public double Max = double.MinValue;
            public double Min = double.MaxValue;
            public Common.Unit.UnitIndex UnitIndex;
            /// <summary>
            /// The 0-based band; ResetScale passes YIndex + 1 to SetScale.
            /// </summary>
            public int YIndex = 0;
        }
        #endregion
    }
}
