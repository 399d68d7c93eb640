/*
 * Hosts an interactive chart as a WinForms user control: a MasterPane of GraphPanes is drawn on
 * paint, and mouse, wheel and key handlers turn gestures into axis scale changes. A press inside a
 * chart rectangle picks pan, box zoom or stretch from ChartCursorType, while a press on an axis
 * strip starts an axis drag or an axis stretch. Every press snapshots the pane into _zoomState.
 * Moves then rescale the axes live, release pushes the snapshot onto the pane's zoom stack as one
 * undo step, and Escape restores it. Undo, redo and reset act on the pane under the last
 * context-menu point. Paint also overlays a tooltip box, axis title lists and a vertical marker,
 * and the same drawing feeds clipboard copy, file export and printing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Resources;
using System.Threading;

namespace ValmeDex
{
    public partial class BTSGraphControl : UserControl
    {
        /// <summary>
        /// Copied onto MasterPane.IsDrawBorder at every paint, so a change shows on the next
        /// repaint.
        /// </summary>
        private bool _IsBrawBorder = true;
        public bool IsDrawBorder
        {
            get { return _IsBrawBorder; }
            set { _IsBrawBorder = value; }
        }

        /// <summary>
        /// When false, mouse moves only reset the cursor, the wheel does nothing, and axis strips
        /// lose their hover backgrounds. Presses still set gesture flags, but the move steps that
        /// would change scales never run.
        /// </summary>
        private bool _allowUserResize = true;
        public bool AllowUserResize
        {
            get { return _allowUserResize; }
            set { _allowUserResize = value; }
        }
        /// <summary>
        /// Hover flags rewritten by RefreshAxisBackground on each idle mouse move; SetCursor reads
        /// the drag, flex and X flags to choose the cursor. The numbered flags name positions: Y1
        /// and Y3 are the first two left-side axes, Y2 and Y4 the first two right-side ones.
        /// </summary>
        private bool _isMouseInAxisDragRect = false;
        private bool _isMouseInAxisFlexRect = false;
        private bool _isMouseInXAxisRect = false;
        private bool _isMouseInX1AxisRect = false;
        private bool _isMouseInX2AxisRect = false;
        private bool _isMouseInY1AxisRect = false;
        private bool _isMouseInY2AxisRect = false;
        private bool _isMouseInY3AxisRect = false;
        private bool _isMouseInY4AxisRect = false;
        /// <summary>
        /// Read-only views of the numbered hover flags, telling a host which axis strip the pointer
        /// was over at the last idle mouse move.
        /// </summary>
        public bool IsMouseInX1AxisRect
        {
            get { return _isMouseInX1AxisRect; }
        }
        public bool IsMouseInX2AxisRect
        {
            get { return _isMouseInX2AxisRect; }
        }
        public bool IsMouseInY1AxisRect
        {
            get { return _isMouseInY1AxisRect; }
        }
        public bool IsMouseInY2AxisRect
        {
            get { return _isMouseInY2AxisRect; }
        }
        public bool IsMouseInY3AxisRect
        {
            get { return _isMouseInY3AxisRect; }
        }
        public bool IsMouseInY4AxisRect
        {
            get { return _isMouseInY4AxisRect; }
        }
        /// <summary>
        /// Gesture state, set on press and cleared on release or Escape. _dragAxis is the axis
        /// under an axis drag or stretch, and _dragAxisStartScale is a copy of its scale taken at
        /// press, so every move rescales from the press-time range.
        /// </summary>
        private bool _isAxisDraging = false;
        private bool _isAxisFlexing = false;
        private Axis _dragAxis = null;
        private Scale _dragAxisStartScale = null;
        /// <summary>
        /// Screen rectangle of the rubber band while a box zoom is dragged; DrawZoomAndFlexLine
        /// draws it dotted.
        /// </summary>
        private Rectangle _zoomRect;
        private ResourceManager _resourceManager;
        private bool _isZooming;
        private bool _isPanning;
        /// <summary>
        /// _dragPane is the pane a gesture started in, and release handling is skipped while it is
        /// null. For zoom and stretch, _dragStartPt stays at the press point; pan and axis drag
        /// move it to each new mouse point, so every move applies only the step since the previous
        /// one.
        /// </summary>
        private GraphPane _dragPane;
        private Point _dragStartPt;
        private Point _dragEndPt;
        /// <summary>
        /// Snapshot of the pane's scales taken at press by ZoomStateSave. Release pushes it onto
        /// the pane's ZoomStack only if the pane changed, and Escape reapplies it.
        /// </summary>
        private ZoomState _zoomState;
        private ZoomStateStack _zoomStateStack;
        /// <summary>
        /// Client point where the context menu last opened; UndoZoom, RedoZoom, UndoAllZoom,
        /// IsZoomed and IsZoomedUndo pick their pane from it.
        /// </summary>
        internal Point _menuClickPt;
        /// <summary>
        /// Smallest data span accepted: a box zoom with any axis span below this is dropped, and an
        /// axis stretch move smaller than this is ignored.
        /// </summary>
        private const double ZoomResolution = 1e-300;
        /// <summary>
        /// True while any of the five gestures runs; hover highlighting and the idle cursor choices
        /// in SetCursor are suspended then.
        /// </summary>
        bool IsCurverActioning
        {
            get
            {
                if (_isZooming || _isPanning || _isFlexing || _isAxisDraging || _isAxisFlexing)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Designer setup runs first so the tooltip and context menu exist, and the mouse handlers
        /// attach to the base events. The style flags make the control paint everything itself,
        /// double-buffered, and repaint on resize.
        /// </summary>
        public BTSGraphControl()
        {
            InitializeComponent();
            base.MouseDown += new MouseEventHandler(BTSGraphControl_MouseDown);
            base.MouseUp += new MouseEventHandler(BTSGraphControl_MouseUp);
            base.MouseMove += new MouseEventHandler(BTSGraphControl_MouseMove);
            this.MouseLeave += new EventHandler(BTSGraphControl_MouseLeave);
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
                ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // The default chart title and the X and Y captions are read from this resource set by
            // key.
            _resourceManager = new ResourceManager("BTSGraph.BTSGraph.BTSGraphLocale",
                Assembly.GetExecutingAssembly());

            // The first pane takes the control's size at construction; later sizes come from
            // ResizeMasterPane on each Resize.
            Rectangle rect = new Rectangle(0, 0, this.Size.Width, this.Size.Height);
            _masterPane = new MasterPane("", rect);
            _masterPane.Margin.All = 0;
            _masterPane.Title.IsVisible = false;

            string titleStr = _resourceManager.GetString("title_def");
            string xStr = _resourceManager.GetString("x_title_def");
            string yStr = _resourceManager.GetString("y_title_def");
            GraphPane graphPane = new GraphPane(rect, titleStr, xStr, yStr);
            // AxisChange needs a Graphics to measure text, so a temporary one is taken from the
            // control and disposed.
            using (Graphics g = this.CreateGraphics())
            {
                graphPane.AxisChange(g);
            }
            _masterPane.Add(graphPane);

            // No gesture snapshot exists until a press saves one.
            _zoomState = null;
            _zoomStateStack = new ZoomStateStack();
        }

        #region 双击事件，右键菜单事件
        /// <summary>
        /// Handler type for ContextMenuBuilder. It receives the cleared menu strip, the client
        /// point of the click, and whether a curve point under the pointer is selected, unselected
        /// or absent.
        /// </summary>
        public delegate void ContextMenuBuilderEventHandler(BTSGraphControl sender,
                            ContextMenuStrip menuStrip, Point mousePt, ContextMenuObjectState objState);
        /// <summary>
        /// Raised with the before and after states after wheel zoom, box zoom, finished pans and
        /// drags, undo, redo and reset. It is also raised on every move of a stretch gesture, with
        /// the press snapshot as the old state.
        /// </summary>
        [
        Bindable(true),
        Category("Events"),
        Description("Subscribe to this event to be notified when the graph is zoomed or panned")
        ]
        public event ZoomEventHandler ZoomEvent;

        /// <summary>
        /// Raised each time the context menu opens, after its items are cleared; without a
        /// subscriber the menu stays empty.
        /// </summary>
        [
        Bindable(true),
        Category("Events"),
        Description("响应创建右键菜单")
        ]
        public event ContextMenuBuilderEventHandler ContextMenuBuilder;

        /// <summary>
        /// When subscribed, supplies the cursor tooltip text while IsShowCursorValues is on; a null
        /// or empty result hides the tooltip.
        /// </summary>
        [
        Bindable(true),
        Category("Events"),
        Description("Subscribe to this event to provide custom-formatting for cursor value tooltips")
        ]
        public event CursorValueHandler CursorValueEvent;
        #endregion

        #region 显示ToolTip方式
        /// <summary>
        /// Text boxed above the first pane's chart at each paint; blank or whitespace text draws
        /// nothing. Leaving the control clears it.
        /// </summary>
        public string ToolTip
        {
            get { return _ToolTip; }
            set { _ToolTip = value; }
        }
        private string _ToolTip = string.Empty;
        public Color ToolTipForeColor
        {
            get { return _toolTipForeColor; }
            set { _toolTipForeColor = value; }
        }
        private Color _toolTipForeColor = Color.Black;
        public Color ToolTipBackColor
        {
            get { return _toolTipBackColor; }
            set { _toolTipBackColor = value; }
        }
        private Color _toolTipBackColor = Color.OldLace;

        /// <summary>
        /// Area just above the first pane's chart rect, as wide as the chart and one line of a
        /// 9-point font high. Draw places its tooltip box at the same spot, but uses the control's
        /// font and a width fitted to the text.
        /// </summary>
        public Rectangle GetToolTipRect()
        {
            Font font = new Font("宋体", 9f, FontStyle.Regular);
            float left = _masterPane.PaneList[0].Chart.Rect.Left + 2;
            float top = _masterPane.PaneList[0].Chart.Rect.Top - font.Height - 2;
            int width = (int)_masterPane.PaneList[0].Chart.Rect.Width;
            return new Rectangle((int)left, (int)top, width, font.Height);
        }
        #endregion

        #region 垂直标记
        /// <summary>
        /// Data X value of the marker, -1 until set. Setting it also turns the marker on, so hiding
        /// it needs ShowVerticalMark set to false afterwards.
        /// </summary>
        private double _VerticalMark = -1;
        public double VerticalMark
        {
            get { return _VerticalMark; }
            set
            {
                _VerticalMark = value;
                ShowVerticalMark = true;
            }
        }
        private bool _ShowVerticalMark = false;
        public bool ShowVerticalMark
        {
            get { return _ShowVerticalMark; }
            set { _ShowVerticalMark = value; }
        }
        #endregion
        
        #region   图表交互方式
        /// <summary>
        /// Chooses what a press inside the chart does: Drag pans, Zoom draws a box zoom, Flex
        /// stretches all axes, and Arrow starts no chart gesture. The aliases share values, so Hand
        /// equals Drag and ZoomIn equals Zoom.
        /// </summary>
        public enum enumChartCursorType
        {
            Arrow = 0,
            Drag,
            Zoom,
            Flex,
            Hand = Drag,
            ZoomIn = Zoom,
            // the plain pointer: no drag, zoom or flex gesture
            None = Arrow,
            // the name the DCIR view sets the plain pointer by
            CUSOR_NULL = Arrow
        }
        /// <summary>
        /// 图表交互方式控制器
        /// </summary>
        public enumChartCursorType ChartCursorType
        {
            get { return _chartCursorType; }
            set { _chartCursorType = value; }
        }
        private enumChartCursorType _chartCursorType = enumChartCursorType.Arrow;
        #endregion

        /// <summary>
        /// Copied to every pane at each paint; when true, Draw skips the top-corner list of axis
        /// titles.
        /// </summary>
        private bool _isDrawYTitleInScale = false;
        public bool IsDrawYTitleInScale
        {
            get { return _isDrawYTitleInScale; }
            set { _isDrawYTitleInScale = value; }
        }

        #region   绘制
        /// <summary>
        /// Painting holds the control lock, the same lock taken by AxisChange, Resize, Dispose and
        /// the pane properties, so painting never overlaps those calls. Any drawing exception is
        /// written to the console instead of escaping the paint.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            lock (this)
            {
                try
                {
                    Draw(e.Graphics);
                    base.OnPaint(e);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Draws in layers: the panes, the tooltip box, the axis title lists, the vertical marker
        /// and other marks, and finally the rubber band or stretch line. ImageRender calls it with
        /// a bitmap Graphics, so exported images carry these overlays too.
        /// </summary>
        private void Draw(Graphics g)
        {
            try
            {
                // Returns at once after Dispose, or when no master pane or no pane exists.
                if (BeenDisposed || _masterPane == null || this.GraphPane == null)
                    return;

                foreach (GraphPane pane in _masterPane.PaneList)
                    pane.IsDrawYTitleInScale = IsDrawYTitleInScale;
                _masterPane.IsDrawBorder = _IsBrawBorder;
                // The pane background follows the control's BackColor at every paint.
                _masterPane.Fill.Color = this.BackColor;
                _masterPane.Draw(g);

                Font font = this.Font;
                using (Brush foreBrush = new SolidBrush(_toolTipForeColor))
                using (Brush backBrush = new SolidBrush(_toolTipBackColor))
                using (Pen borderPen = new Pen(Color.DimGray, 1f))
                using (StringFormat format = new StringFormat())
                {
                    // The box sits 2 pixels right of the chart's left edge and one font height
                    // plus 2 above its top. For width, a 12-pixel font and the text "AB" give 5.4
                    // + 5.4 = 11, plus 5 makes 16 pixels, capped at the chart width.
                    if (_masterPane.PaneList.Count > 0 && !string.IsNullOrWhiteSpace(_ToolTip))
                    {
                        format.Alignment = StringAlignment.Near;
                        format.FormatFlags = StringFormatFlags.NoWrap;
                        float left = _masterPane.PaneList[0].Chart.Rect.Left + 2;
                        float top = _masterPane.PaneList[0].Chart.Rect.Top - font.Height - 2;
                        int width = GetLength(_ToolTip, font) + 5;
                        width = Math.Min(width, (int)_masterPane.PaneList[0].Chart.Rect.Width);
                        Rectangle rect = new Rectangle((int)left, (int)top, width, font.Height);
                        g.DrawRectangle(borderPen, rect);
                        // The border is drawn on the full rect and the fill is shrunk by one pixel
                        // on each side, so the fill does not cover the border.
                        rect.Inflate(-1, -1);
                        g.FillRectangle(backBrush, rect);
                        g.DrawString(_ToolTip, font, foreBrush, rect, format);
                    }
                }

                // Lists axis titles in the master pane's top corners when the first pane's title
                // is visible and titles are not drawn inside the scales. Left axes are labelled
                // Y1, Y3, Y5 by list position and right axes from Y2, each in its axis colour; a
                // custom title text replaces the numbered label.
                if (this.GraphPane.Title.IsVisible && !IsDrawYTitleInScale && _masterPane.PaneList.Count > 0)
                {
                    GraphPane firstPane = _masterPane.PaneList[0];
                    float titleTop = _masterPane.Rect.Y + 5;
                    // Advances by 2 even for hidden axes, so a hidden first axis makes the next
                    // label Y3.
                    int axisNo = 1;
                    foreach (YAxis axis in firstPane.YAxisList)
                    {
                        if (axis.IsVisible)
                        {
                            string title;
                            if (string.IsNullOrWhiteSpace(axis.Title.TextCustom))
                                title = "Y" + axisNo.ToString() + ":" + axis.MakeTitle();
                            else
                                title = axis.MakeTitle();
                            using (Brush brush = new SolidBrush(axis.Color))
                            {
                                g.DrawString(title, font, brush, _masterPane.Rect.X + 3, titleTop);
                            }
                            titleTop += font.Height;
                        }
                        axisNo += 2;
                    }

                    // Right-side titles start again at the top; every visible title is measured
                    // first to find their shared left edge.
                    titleTop = _masterPane.Rect.Y + 5;
                    axisNo = 2;
                    float titleWidth = 0;
                    foreach (Y2Axis axis in firstPane.Y2AxisList)
                    {
                        if (axis.IsVisible)
                        {
                            string title;
                            if (string.IsNullOrWhiteSpace(axis.Title.TextCustom))
                                title = "Y" + axisNo.ToString() + ":" + axis.MakeTitle();
                            else
                                title = axis.MakeTitle();
                            SizeF size = g.MeasureString(title, font);
                            titleWidth = Math.Max(titleWidth, size.Width + 5);
                        }
                    }
                    // Titles start at the master pane's right edge minus the wider of the longest
                    // title plus 5 and the margin right of the chart. With a 60-pixel margin and a
                    // 40-pixel longest title, 45 is less than 60, so they start 60 pixels from the
                    // right edge.
                    if (titleWidth < _masterPane.Rect.Right - firstPane.Chart.Rect.Right)
                        titleWidth = _masterPane.Rect.Right - firstPane.Chart.Rect.Right;
                    foreach (Y2Axis axis in firstPane.Y2AxisList)
                    {
                        if (axis.IsVisible)
                        {
                            string title;
                            if (string.IsNullOrWhiteSpace(axis.Title.TextCustom))
                                title = "Y" + axisNo.ToString() + ":" + axis.MakeTitle();
                            else
                                title = axis.MakeTitle();
                            using (Brush brush = new SolidBrush(axis.Color))
                            {
                                g.DrawString(title, font, brush, _masterPane.Rect.Right - titleWidth, titleTop);
                            }
                            titleTop += font.Height;
                            axisNo += 2;
                        }
                    }
                }
                // Marks are drawn after the panes so they sit on top of the curves.
                DrawMark(g);
                DrawZoomAndFlexLine(g);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Estimates text width without measuring: each character with a code up to 255 counts as
        /// 0.45 of the font height and every other character as 0.9. With a 12-pixel font, "AB"
        /// plus one CJK character gives 5.4 + 5.4 + 10.8 = 21.6, rounded to 22. Empty or
        /// whitespace-only text gives 0.
        /// </summary>
        private int GetLength(string st, Font f)
        {
            if (string.IsNullOrWhiteSpace(st))
                return 0;
            double wideWidth = f.Height * 0.9;
            double narrowWidth = wideWidth / 2;
            double length = 0;
            foreach (char c in st.ToCharArray())
            {
                if (c <= 255)
                    length += narrowWidth;
                else
                    length += wideWidth;
            }
            return Convert.ToInt32(length);
        }

        /// <summary>
        /// The gold marker is drawn only while ShowVerticalMark is set.
        /// </summary>
        private void DrawMark(Graphics g)
        {
            if (_ShowVerticalMark)
                DrawVMark(g, _VerticalMark, Color.Gold);
            DrawMarks(g);
        }

        /// <summary>
        /// Finds the X range of a point list. For an empty list the results stay at MaxValue and
        /// MinValue, so the marker range test in DrawVMark rejects the mark.
        /// </summary>
        private void GetMaxMinX(IPointList points, ref double dMin, ref double dMax)
        {
            dMin = double.MaxValue;
            dMax = double.MinValue;
            for (int i = 0; i < points.Count; i++)
            {
                if (points[i].X < dMin)
                    dMin = points[i].X;
                if (points[i].X > dMax)
                    dMax = points[i].X;
            }
        }

        /// <summary>
        /// Pixel version over screen points; it resets both results before scanning.
        /// </summary>
        private void GetMaxMinX(Point[] listPoints, ref int nMin, ref int nMax)
        {
            nMin = int.MaxValue;
            nMax = int.MinValue;
            for (int i = 0; i < listPoints.Length; i++)
            {
                if (listPoints[i].X < nMin)
                    nMin = listPoints[i].X;
                if (listPoints[i].X > nMax)
                    nMax = listPoints[i].X;
            }
        }

        /// <summary>
        /// Draws the marker at the data point of each same-direction line nearest to dVMark: a
        /// dashed line from the point down to the chart bottom, one across to the chart edge on the
        /// line's Y side, and a filled triangle whose tip is on the point. Nothing is drawn when
        /// there are no curves or ten or more.
        /// </summary>
        private void DrawVMark(Graphics g, double dVMark, Color color)
        {
            if (this.GraphPane.CurveList.Count == 0 || this.GraphPane.CurveList.Count >= 10)
                return;
            Pen markPen = new Pen(Color.Gold, 1f);
            Brush markBrush = new SolidBrush(Color.Yellow);
            using (Pen linePen = new Pen(color, 1f))
            {
                linePen.DashStyle = DashStyle.Dash;
                for (int i = 0; i < this.GraphPane.CurveList.Count; i++)
                {
                    // Only LineItems flagged _isSameDirection get a marker; the nearest-point
                    // search assumes X values that rise along the list.
                    LineItem line = this.GraphPane.CurveList[i] as LineItem;
                    if (line == null || !line._isSameDirection)
                        continue;

                    int index;
                    float xPos;
                    // With IsDrawAllPoints, the search runs over the raw Points and the range test
                    // is in data units with one unit of slack on each side. Otherwise it runs over
                    // AllPointX and AllPointY, and the test compares the marker's pixel position
                    // with the drawn DisplayPoints, allowing one pixel.
                    if (line.IsDrawAllPoints)
                    {
                        if (line.Points.Count == 0)
                            continue;
                        int front = 0;
                        int next = line.Points.Count - 1;
                        index = GetNearestPoint(line.Points, dVMark, ref front, ref next);
                        // X pixels for every line are taken from the X axis of the first curve.
                        xPos = (float)this.GraphPane.CurveList[0].GetXAxis(this.GraphPane).Scale.Transform(line.Points[index].X);
                        double maxX = double.MinValue;
                        double minX = double.MaxValue;
                        GetMaxMinX(line.Points, ref minX, ref maxX);
                        if (dVMark < minX - 1 || dVMark > maxX + 1)
                            continue;
                    }
                    else
                    {
                        // Lines drawn as more than one display sub-list, or lines with no X
                        // values, are skipped.
                        if ((line.DisplaySubPoints != null && line.DisplaySubPoints.Count > 1) || line.AllPointX.Count == 0)
                            continue;
                        int front = 0;
                        int next = line.AllPointX.Count - 1;
                        index = GetNearestPoint(line.AllPointX, dVMark, ref front, ref next);
                        Axis xAxis = this.GraphPane.CurveList[0].GetXAxis(this.GraphPane);
                        xPos = (float)xAxis.Scale.Transform(line.AllPointX[index]);
                        int maxX = int.MinValue;
                        int minX = int.MaxValue;
                        if (line.DisplaySubPoints.Count > 0)
                        {
                            foreach (Point[] subPoints in line.DisplaySubPoints)
                                GetMaxMinX(subPoints, ref minX, ref maxX);
                        }
                        else
                        {
                            GetMaxMinX(line.DisplayPoints, ref minX, ref maxX);
                        }
                        float markPos = (float)xAxis.Scale.Transform(dVMark);
                        if (markPos < minX - 1 || markPos > maxX + 1)
                            continue;
                    }

                    RectangleF chartRect = this.GraphPane.Chart.Rect;
                    // A nearest point outside the chart's left or right edge gets no marker.
                    if (xPos < chartRect.Left || xPos > chartRect.Right)
                        continue;

                    Axis yAxis = line.GetYAxis(this.GraphPane);
                    int yPos;
                    if (line.IsDrawAllPoints)
                    {
                        // Guards the Y lookup against an index past the end of the list.
                        if (index >= line.Points.Count)
                            continue;
                        yPos = (int)yAxis.Scale.Transform(line.Points[index].Y);
                    }
                    else
                    {
                        if (index >= line.AllPointY.Count)
                            continue;
                        yPos = (int)yAxis.Scale.Transform(line.AllPointY[index]);
                    }

                    // The vertical line starts at the point, or at the chart top if the point lies
                    // above it, and runs to the bottom. It is skipped when the point lies below
                    // the chart.
                    if (xPos >= chartRect.Left && xPos <= chartRect.Right && yPos <= chartRect.Bottom)
                        g.DrawLine(linePen, xPos, Math.Max((float)yPos, chartRect.Top), xPos, chartRect.Bottom);
                    if (yPos >= chartRect.Top && yPos <= chartRect.Bottom)
                    {
                        // Lines on a right-side axis draw the horizontal line to the right edge
                        // and all others to the left edge, toward the axis their value is read on.
                        if (line.IsY2Axis)
                            g.DrawLine(linePen, xPos, (float)yPos, chartRect.Right, (float)yPos);
                        else
                            g.DrawLine(linePen, chartRect.Left, (float)yPos, xPos, (float)yPos);
                    }
                    if (yPos >= chartRect.Top && yPos <= chartRect.Bottom)
                    {
                        // A triangle 14 pixels wide and 15 high stands above the point with its
                        // tip on it.
                        List<Point> triangle = new List<Point>();
                        triangle.Add(new Point((int)xPos, yPos));
                        triangle.Add(new Point((int)xPos - 7, yPos - 15));
                        triangle.Add(new Point((int)xPos + 7, yPos - 15));
                        g.FillPolygon(markBrush, triangle.ToArray());
                        g.DrawPolygon(markPen, triangle.ToArray());
                    }
                }
            }
        }

        /// <summary>
        /// Binary search for the index whose value is closest to dValue in an ascending list,
        /// narrowing nFront and nNext by recursion. For 0, 10, 20, 30 and value 12: index 1 holds
        /// 10 &lt; 12, so nFront becomes 1; index 2 holds 20, so nNext becomes 2; with two
        /// neighbours left, 12 is below their midpoint 15, giving index 1.
        /// </summary>
        private int GetNearestPoint(List<double> listPoint, double dValue, ref int nFront, ref int nNext)
        {
            if (nFront == nNext)
                return nFront;
            if (nFront + 1 == nNext)
            {
                if (dValue > (listPoint[nFront] + listPoint[nNext]) / 2)
                    return nNext;
                return nFront;
            }
            if (dValue > listPoint[(nFront + nNext) / 2])
                nFront = (nFront + nNext) / 2;
            else
                nNext = (nFront + nNext) / 2;
            return GetNearestPoint(listPoint, dValue, ref nFront, ref nNext);
        }

        /// <summary>
        /// Same search over the X values of an IPointList.
        /// </summary>
        private int GetNearestPoint(IPointList listPoint, double dValue, ref int nFront, ref int nNext)
        {
            if (nFront == nNext)
                return nFront;
            if (nFront + 1 == nNext)
            {
                if (dValue > (listPoint[nFront].X + listPoint[nNext].X) / 2)
                    return nNext;
                return nFront;
            }
            if (dValue > listPoint[(nFront + nNext) / 2].X)
                nFront = (nFront + nNext) / 2;
            else
                nNext = (nFront + nNext) / 2;
            return GetNearestPoint(listPoint, dValue, ref nFront, ref nNext);
        }

        /// <summary>
        /// During a box zoom, draws the dotted rubber band. During an axis stretch, draws a dotted
        /// line across the chart through the press point, vertical for an X axis and horizontal for
        /// a Y axis, marking the value that stays fixed.
        /// </summary>
        private void DrawZoomAndFlexLine(Graphics g)
        {
            try
            {
                if (_isZooming && !_zoomRect.IsEmpty)
                {
                    using (Pen pen = new Pen(Color.Black, 1f))
                    {
                        pen.DashStyle = DashStyle.Dot;
                        g.DrawRectangle(pen, _zoomRect);
                    }
                }
                else if (_isAxisFlexing)
                {
                    using (Pen pen = new Pen(Color.Black, 1f))
                    {
                        pen.DashStyle = DashStyle.Dot;
                        if (_dragAxis is XAxis || _dragAxis is X2Axis)
                        {
                            g.DrawLine(pen, (float)_dragStartPt.X, _dragPane.Chart.Rect.Top,
                                (float)_dragStartPt.X, _dragPane.Chart.Rect.Bottom);
                        }
                        else if (_dragAxis is YAxis || _dragAxis is Y2Axis)
                        {
                            g.DrawLine(pen, _dragPane.Chart.Rect.Left, (float)_dragStartPt.Y,
                                _dragPane.Chart.Rect.Right, (float)_dragStartPt.Y);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Resize handler, skipped once disposed; it lays the panes out at the new size, then
        /// Invalidate schedules a repaint.
        /// </summary>
        protected void BTSGraphControl_ReSize(object sender, EventArgs e)
        {
            lock (this)
            {
                if (BeenDisposed || _masterPane == null)
                    return;
                ResizeMasterPane();
                this.Invalidate();
            }
        }

        /// <summary>
        /// Gives the master pane the whole client area, then recomputes every axis so tick labels
        /// fit the new size.
        /// </summary>
        public void ResizeMasterPane()
        {
            Size size = this.Size;
            using (Graphics g = this.CreateGraphics())
            {
                _masterPane.ReSize(g, new RectangleF(0, 0, size.Width, size.Height));
            }
            AxisChange();
        }
        #endregion

        #region   坐标轴改动后刷新
        /// <summary>
        /// Updates the axis hover highlights for the pointer only while no gesture runs, so a
        /// running drag keeps its highlight. Refresh repaints synchronously on every such move
        /// inside a pane.
        /// </summary>
        private void RefreshAxis(Point ptLoction)
        {
            if (!IsCurverActioning)
            {
                GraphPane pane = _masterPane.FindPane(ptLoction);
                if (pane != null)
                {
                    Axis dragAxis = LookForDragAxis(pane, ptLoction);
                    Axis flexAxis = LookForFlexAxis(pane, ptLoction);
                    RefreshAxisBackground(pane, dragAxis, flexAxis);
                    Refresh();
                }
            }
        }

        /// <summary>
        /// Returns the axis whose drag strip contains the point, checking left axes, then right
        /// axes, then the X axis. Left axes stack outward, each taking _tmpSpace + 5 pixels, with a
        /// strip half of _tmpSpace wide. With the chart's left edge at 100 and a 40-pixel space,
        /// the band starts at 55; a single axis drags on 75..95 and stretches on 55..75, while the
        /// first of several axes swaps the halves.
        /// </summary>
        private Axis LookForDragAxis(GraphPane pane, Point ptLocation)
        {
            if (pane == null)
                return null;
            float nTotalSpace = 0;
            #region 查找Y轴
            for (int i = 0; i < pane.YAxisList.Count; i++)//找出比较鼠标位置大的刻度值
            {
                Axis axis = pane.YAxisList[i];
                nTotalSpace += axis._tmpSpace + 5;
                float dragRectLeft = pane.Chart.Rect.Left - nTotalSpace;
                float dragRectWidth = axis._tmpSpace / 2;
                RectangleF rect;
                if (i == 0 && pane.YAxisList.Count > 1)
                {
                    rect = new RectangleF(
                        dragRectLeft,
                        pane.Chart.Rect.Top,
                        dragRectWidth,
                        pane.Chart.Rect.Height
                        );
                }
                else
                {
                    rect = new RectangleF(
                        dragRectLeft + dragRectWidth,
                        pane.Chart.Rect.Top,
                        dragRectWidth,
                        pane.Chart.Rect.Height
                        );
                }
                if (rect.Contains(ptLocation))
                {
                    return axis;
                }
            }
            #endregion

            #region 查找Y2轴
            // Right axes stack outward from the chart's right edge; each strip's start is taken
            // before this axis's space is added, so the first axis begins at the edge. A single
            // axis, and every axis after the first, drags on the inner half; the first of several
            // drags on the outer half.
            nTotalSpace = 0;
            for (int j = 0; j < pane.Y2AxisList.Count; j++)//找出比较鼠标位置大的刻度值
            {
                Y2Axis axis = pane.Y2AxisList[j];
                float dragRectLeft = pane.Chart.Rect.Right + nTotalSpace;
                nTotalSpace += axis._tmpSpace + 5;
                float dragRectWidth = axis._tmpSpace / 2;
                RectangleF rect;
                if (j == 0 && pane.Y2AxisList.Count > 1)
                {
                    rect = new RectangleF(
                        dragRectLeft + dragRectWidth,
                        pane.Chart.Rect.Top,
                        dragRectWidth,
                        pane.Chart.Rect.Height
                        );
                }
                else
                {
                    rect = new RectangleF(
                        dragRectLeft,
                        pane.Chart.Rect.Top,
                        dragRectWidth,
                        pane.Chart.Rect.Height
                        );
                }
                if (rect.Contains(ptLocation))
                {
                    return axis;
                }
            }
            #endregion

            #region 查找X轴
            // The X axis drags on the upper half of its space, directly below the chart.
            Axis axisX = pane.XAxis;
            float dragXRectHeight = axisX._tmpSpace / 2;
            RectangleF rectXAxis = new RectangleF(
                pane.Chart.Rect.Left,
                pane.Chart.Rect.Bottom,
                pane.Chart.Rect.Width,
                dragXRectHeight);
            if (rectXAxis.Contains(ptLocation))
            {
                return axisX;
            }
            #endregion

            return null;
        }
        /// <summary>
        /// Counterpart of LookForDragAxis: each Y axis stretches on the half of its strip that is
        /// not its drag half, and the X axis on the lower half of its space. Left axes are tested
        /// first, then right axes, then X and X2.
        /// </summary>
        private Axis LookForFlexAxis(GraphPane pane, Point ptLocation)
        {
            if (pane == null)
                return null;
            #region 查找Y轴
            float nTotalSpace = 0;
            for (int i = 0; i < pane.YAxisList.Count; i++)//找出比较鼠标位置大的刻度值
            {
                Axis axis = pane.YAxisList[i];
                nTotalSpace += axis._tmpSpace + 5;
                float fFlexRectLeft = pane.Chart.Rect.Left - nTotalSpace;
                float fFlexRectWidth = axis._tmpSpace / 2;
                RectangleF rect;
                if (i == 0 && pane.YAxisList.Count > 1)
                {
                    rect = new RectangleF(
                        fFlexRectLeft + fFlexRectWidth,
                        pane.Chart.Rect.Top,
                        fFlexRectWidth,
                        pane.Chart.Rect.Height
                        );
                }
                else
                {
                    rect = new RectangleF(
                        fFlexRectLeft,
                        pane.Chart.Rect.Top,
                        fFlexRectWidth,
                        pane.Chart.Rect.Height
                        );
                }
                if (rect.Contains(ptLocation))
                {
                    return axis;
                }
            }
            #endregion

            #region 查找Y2轴
            nTotalSpace = 0;
            for (int j = 0; j < pane.Y2AxisList.Count; j++)//找出比较鼠标位置大的刻度值
            {
                Y2Axis axis = pane.Y2AxisList[j];
                float fFlexRectLeft = pane.Chart.Rect.Right + nTotalSpace;
                nTotalSpace += axis._tmpSpace + 5;
                float fFlexRectWidth = axis._tmpSpace / 2;
                RectangleF rect;
                if (j == 0 && pane.Y2AxisList.Count > 1)
                {
                    rect = new RectangleF(
                        fFlexRectLeft,
                        pane.Chart.Rect.Top,
                        fFlexRectWidth,
                        pane.Chart.Rect.Height
                        );
                }
                else
                {
                    rect = new RectangleF(
                        fFlexRectLeft + fFlexRectWidth,
                        pane.Chart.Rect.Top,
                        fFlexRectWidth,
                        pane.Chart.Rect.Height
                        );
                }
                if (rect.Contains(ptLocation))
                {
                    return axis;
                }
            }
            #endregion

            #region 查找X轴
            Axis axisX = pane.XAxis;
            float fFlexXRectHeight = axisX._tmpSpace / 2;
            RectangleF rectXAxis = new RectangleF(
                pane.Chart.Rect.Left,
                pane.Chart.Rect.Bottom + fFlexXRectHeight,
                pane.Chart.Rect.Width,
                fFlexXRectHeight);
            if (rectXAxis.Contains(ptLocation))
            {
                return axisX;
            }

            Axis axisX2 = pane.X2Axis;
            float fFlexX2RectHeight = axisX2._tmpSpace / 2f;
            RectangleF rectX2Axis = new RectangleF(
                pane.Chart.Rect.Left,
                pane.Chart.Rect.Bottom + fFlexX2RectHeight,
                pane.Chart.Rect.Width,
                fFlexX2RectHeight);
            if (rectX2Axis.Contains(ptLocation))
            {
                return axisX2;
            }
            return null;
            #endregion
        }
        /// <summary>
        /// Clears every hover flag, then marks each axis scale to show a drag background, a stretch
        /// background or neither, and sets the flags read by SetCursor and the IsMouseIn
        /// properties. bReverse is true only for the first of several axes on a side, where the
        /// strip halves are swapped, and is handed to the scale as _isFlexDragReverse.
        /// </summary>
        private void RefreshAxisBackground(GraphPane pane, Axis dragAxis, Axis flexAxis)
        {
            _isMouseInAxisDragRect = false;
            _isMouseInAxisFlexRect = false;
            _isMouseInXAxisRect = false;
            _isMouseInX1AxisRect = false;
            _isMouseInX2AxisRect = false;
            _isMouseInY1AxisRect = false;
            _isMouseInY2AxisRect = false;
            _isMouseInY3AxisRect = false;
            _isMouseInY4AxisRect = false;
            for (int i = 0; i < pane.YAxisList.Count; i++)
            {
                bool bReverse = (i == 0 && pane.YAxisList.Count > 1) ? true : false;
                RefreshSingleAxisBackground(pane.YAxisList[i],
                    dragAxis,
                    flexAxis,
                    ref _isMouseInAxisDragRect,
                    ref _isMouseInAxisFlexRect,
                    bReverse);
                // Only the first two axes on each side have flags: list index 0 is Y1 on the left
                // and Y2 on the right, and index 1 is Y3 and Y4.
                if (pane.YAxisList[i] == dragAxis || pane.YAxisList[i] == flexAxis)
                {
                    if (i == 0)
                        _isMouseInY1AxisRect = true;
                    else if (i == 1)
                        _isMouseInY3AxisRect = true;
                }
            }

            for (int i = 0; i < pane.Y2AxisList.Count; i++)
            {
                bool bReverse = (i == 0 && pane.Y2AxisList.Count > 1) ? true : false;
                RefreshSingleAxisBackground(pane.Y2AxisList[i],
                    dragAxis,
                    flexAxis,
                    ref _isMouseInAxisDragRect,
                    ref _isMouseInAxisFlexRect,
                    bReverse);
                if (pane.Y2AxisList[i] == dragAxis || pane.Y2AxisList[i] == flexAxis)
                {
                    if (i == 0)
                        _isMouseInY2AxisRect = true;
                    else if (i == 1)
                        _isMouseInY4AxisRect = true;
                }
            }

            RefreshSingleAxisBackground(pane.XAxis,
                dragAxis, flexAxis,
                ref _isMouseInAxisDragRect,
                ref _isMouseInAxisFlexRect, false);

            RefreshSingleAxisBackground(pane.X2Axis,
                dragAxis, flexAxis,
                ref _isMouseInAxisDragRect,
                ref _isMouseInAxisFlexRect, false);
            // _isMouseInXAxisRect marks a drag over either X axis, which SetCursor turns into the
            // horizontal drag cursor.
            if (dragAxis != null)
            {

                if (dragAxis is XAxis || dragAxis is X2Axis)
                {
                    _isMouseInXAxisRect = true;
                }

            }
            if (dragAxis is XAxis || flexAxis is XAxis)
                _isMouseInX1AxisRect = true;
            if (dragAxis is X2Axis || flexAxis is X2Axis)
                _isMouseInX2AxisRect = true;
        }
        /// <summary>
        /// Sets one axis's hover backgrounds. Drag wins when the same axis is both the drag and the
        /// stretch axis, and with AllowUserResize off every background is cleared.
        /// </summary>
        private void RefreshSingleAxisBackground(Axis axis, Axis dragAxis,
            Axis flexAxis, ref bool isMouseInAxisDragRect, ref bool isMouseInAxisFlexRect, bool bReverse)
        {
            if (AllowUserResize)
            {
                if (axis == dragAxis)
                {
                    axis.Scale._showDragBackground = true;
                    axis.Scale._showFlexBackground = false;
                    axis.Scale._isFlexDragReverse = bReverse;
                    isMouseInAxisDragRect = true;
                }
                else if (axis == flexAxis)
                {
                    axis.Scale._showDragBackground = false;
                    axis.Scale._showFlexBackground = true;
                    axis.Scale._isFlexDragReverse = bReverse;
                    isMouseInAxisFlexRect = true;
                }
                else
                {
                    axis.Scale._showDragBackground = false;
                    axis.Scale._showFlexBackground = false;
                }
            }
            else
            {
                axis.Scale._showDragBackground = false;
                axis.Scale._showFlexBackground = false;
            }
        }
        /// <summary>
        /// On leaving the control, clears the tooltip text and every axis highlight of the pane
        /// under the last context-menu point, then repaints.
        /// </summary>
        protected void BTSGraphControl_MouseLeave(object sender, EventArgs e)
        {
            GraphPane pane = _masterPane.FindPane(_menuClickPt);
            if (pane != null)
            {
                ToolTip = string.Empty;//鼠标MouseLeave清空ToolTip
                RefreshAxisBackground(pane, null, null);
                Refresh();
            }
        }
        #endregion
        #region   滚轮响应
        /// <summary>
        /// Zooms the pane whose chart rect is under the pointer by one step per event, whatever the
        /// size of Delta. The snapshot is saved before the zoom and pushed after it, so each notch
        /// is one undo step.
        /// </summary>
        protected void BTSGraphControl_MouseWheel(object sender, MouseEventArgs e)
        {
            if (AllowUserResize)
            {
                if (_masterPane != null)
                {
                    GraphPane primary = MasterPane.FindChartRect(new PointF(e.X, e.Y));

                    if (primary != null && e.Delta != 0)
                    {
                        ZoomState oldState = ZoomStateSave(primary, ZoomState.StateType.WheelZoom);
                        PointF mousePt = new PointF(e.X, e.Y);

                        // perform zoom
                        double zoomScale = 1 + (e.Delta < 0 ? 1 : -1) * ZoomStepFraction;
                        // Scrolling down (negative Delta) gives 1 + 0.1 = 1.1 with the default
                        // step and widens the range; scrolling up gives 0.9 and narrows it. With
                        // IsZoomOnMouseCenter off, each axis zooms about its own midpoint.
                        ZoomPane(primary, zoomScale, mousePt, _isZoomOnMouseCenter, false);

                        // Refresh the screen
                        using (Graphics g = this.CreateGraphics())
                        {
                            primary.AxisChange(g);
                            primary.AxisChange(g);
                        }
                        // Pushes the snapshot taken before the zoom and clears the redo stack.
                        ZoomStatePush(primary);

                        if (ZoomEvent != null)
                            ZoomEvent(this, oldState, new ZoomState(primary, ZoomState.StateType.WheelZoom));

                        Refresh();
                    }

                }
            }
        }
        /// <summary>
        /// Turns the current gesture snapshot into one undo step: it goes onto the pane's ZoomStack
        /// and any redo history is dropped. The snapshot is cleared either way, so finish handlers
        /// read it before calling this.
        /// </summary>
        private void ZoomStatePush(GraphPane primary)
        {
            if (_zoomState != null) {
                primary.ZoomStack.Add(_zoomState);
                primary.ZoomUndoStack.Clear();
            }
            ZoomStateClear();
        }
        /// <summary>
        /// 图表缩放，低缩放系数放大，高缩放系数缩小
        /// </summary>
        protected void ZoomScale(Axis axis, double zoomFraction, 
                    double centerVal, bool isZoomOnCenter)
        {
            // A null axis and factors outside 0.0001..1000 are ignored. The method works on the
            // linearized min and max and turns autoscale off, so AxisChange keeps the new range.
            if (axis != null && 
                zoomFraction > 0.0001 && zoomFraction < 1000)
            {
                double min = axis.Scale._minLinearized;
                double max = axis.Scale._maxLinearized;
                double diff = (max - min) * zoomFraction;//一大一小为0.1-->0.9,不以分割线长度为准

                //以图表中点为缩放中心，centerVal表示图表中值
                if (!isZoomOnCenter)
                {
                    // Centered case: range 0..100 with factor 0.9 has a span of 90 about 50,
                    // giving 5..95.
                    centerVal = (max + min) / 2;
                    axis.Scale._minLinearized = centerVal - diff / 2;
                    axis.Scale._maxLinearized = centerVal + diff / 2;
                }
                else//消除数据扰动
                {
                    //其时centerVal就是鼠标点击处的图表值
                    double zoomScale = diff / (axis.Scale._maxLinearized - axis.Scale._minLinearized);
                    // About the mouse value: zoomScale equals zoomFraction, and each end keeps its
                    // proportional distance to centerVal. Range 0..100 zoomed by 0.5 about 80
                    // becomes 40..90, and 80 stays under the pointer.
                    axis.Scale._minLinearized = centerVal - (centerVal - axis.Scale._minLinearized) * zoomScale;
                    axis.Scale._maxLinearized = centerVal + (axis.Scale._maxLinearized - centerVal) * zoomScale;
                }
                axis.Scale.MinAuto = false;
                axis.Scale.MaxAuto = false;
            }
        }
        #endregion
        #region   鼠标动作响应
        /// <summary>
        /// Every press first ends leftover gesture state. It then offers the event to
        /// DoubleClickEvent on a double click and to MouseDownEvent; a handler that returns true
        /// stops the built-in handling. A double click never starts a gesture.
        /// </summary>
        protected void BTSGraphControl_MouseDown(object sender, MouseEventArgs e)
        {
            _isPanning = false;
            _isZooming = false;
            _isFlexing = false;
            _isAxisDraging = false;
            _isAxisFlexing = false;
            _dragPane = null;
            if (_dragAxis != null)
                _dragAxis.Scale._isDrawFlexLine = false;
            _dragAxis = null;
            _dragAxisStartScale = null;
            _dicFlexStartScale.Clear();
            var mouseDwonPt = new Point(e.X, e.Y);
            if (_masterPane != null && e.Clicks > 1 && DoubleClickEvent != null)
            {
                if (DoubleClickEvent(this, e))
                    return;
            }
            if (_masterPane != null && MouseDownEvent != null)
            {
                if (MouseDownEvent(this, e))
                    return;
            }
            if (e.Clicks > 1 || _masterPane == null)
                return;
            // FindPane hits the whole pane including its axis margins and is used for the axis
            // strips. FindChartRect below returns a pane only for a chart hit, and when it returns
            // null the press is handled as an axis gesture.
            GraphPane panAxis = _masterPane.FindPane(mouseDwonPt);//要使双轴坐标同时拖动
            Axis drag = LookForDragAxis(panAxis, e.Location);
            Axis flex = LookForFlexAxis(panAxis, e.Location);

            var pane = _masterPane.FindChartRect(mouseDwonPt);//要使双轴坐标同时拖动
            if (pane != null)
            {
                // Inside the chart, ChartCursorType alone picks the mode: pan and box zoom start
                // on any button, and a stretch only on the left button.
                if (IsEnablePaning(e))
                {
                    _isPanning = true;
                    _dragStartPt = mouseDwonPt;
                    _dragPane = pane;
                    ZoomStateSave(_dragPane, ZoomState.StateType.Pan);
                }
                else if (IsEnableZooming(e))
                {
                    _isZooming = true;
                    _dragStartPt = mouseDwonPt;
                    _dragEndPt = mouseDwonPt;
                    // The end point starts one pixel from the press; ResetZoomRect then clamps it
                    // to the chart and builds the band.
                    _dragEndPt.Offset(1, 1);
                    _dragPane = pane;
                    ResetZoomRect(mouseDwonPt);
                    ZoomStateSave(_dragPane, ZoomState.StateType.Zoom);
                }
                else if (IsEnableFlexing(e))
                {
                    _isFlexing = true;
                    _dragStartPt = mouseDwonPt;
                    _dragPane = pane;
                    // A stretch stores a copy of every axis scale at press, keyed by type name and
                    // list index, so FlexAxis rescales from these fixed ranges on each move.
                    AddFlexScale(_dragPane, _dragPane.XAxis, 0);
                    AddFlexScale(_dragPane, _dragPane.X2Axis, 0);
                    for (int i = 0; i < _dragPane.YAxisList.Count; i++)
                    {
                        AddFlexScale(_dragPane, _dragPane.YAxisList[i], i);
                    }
                    for (int i = 0; i < _dragPane.Y2AxisList.Count; i++)
                    {
                        AddFlexScale(_dragPane, _dragPane.Y2AxisList[i], i);
                    }
                    // Stretch, axis drag and axis stretch all save their snapshot with the Pan
                    // type.
                    ZoomStateSave(_dragPane, ZoomState.StateType.Pan);
                }
            }
            else
            {
                // Outside the chart only the left button acts, and a drag strip takes precedence
                // over a stretch strip.
                if (drag != null && e.Button == MouseButtons.Left)
                {
                    _isAxisDraging = true;
                    _dragStartPt = mouseDwonPt;
                    _dragEndPt = mouseDwonPt;
                    _dragEndPt.Offset(1, 1);
                    _dragPane = panAxis;
                    _dragAxis = drag;
                    ZoomStateSave(_dragPane, ZoomState.StateType.Pan);
                }
                else if (flex != null && e.Button == MouseButtons.Left)
                {
                    _isAxisFlexing = true;
                    _dragStartPt = mouseDwonPt;
                    _dragEndPt = mouseDwonPt;
                    _dragEndPt.Offset(1, 1);
                    _dragPane = panAxis;
                    _dragAxis = flex;
                    // Makes the scale draw its stretch line at the press point until release or
                    // the next press clears the flag.
                    _dragAxis.Scale._isDrawFlexLine = true;
                    _dragAxis.Scale._flexPoint = mouseDwonPt;
                    // HandleAxisFlex reverse-transforms pixels with this press-time copy, so the
                    // value under the press point stays fixed.
                    _dragAxisStartScale = _dragAxis.Scale.Clone(_dragAxis);
                    _dragAxisStartScale.SetupScaleData(_dragPane, _dragAxis);
                    ZoomStateSave(_dragPane, ZoomState.StateType.Pan);
                }
            }
        }
        private bool IsEnablePaning(MouseEventArgs e)
        {
            if (_chartCursorType == enumChartCursorType.Drag)
                return true;
            return false;
        }
        private bool IsEnableZooming(MouseEventArgs e)
        {
            if (_chartCursorType == enumChartCursorType.Zoom)
                return true;
            return false;
        }
        private bool IsEnableFlexing(MouseEventArgs e)
        {
            if (_chartCursorType == enumChartCursorType.Flex && e.Button == MouseButtons.Left)
                return true;
            return false;
        }
        /// <summary>
        /// The key format must match the one in FlexAxis: the axis type's full name, a dash and the
        /// index, with X and X2 both at index 0.
        /// </summary>
        private void AddFlexScale(GraphPane pan, Axis axis, int index)
        {
            Scale scale = axis.Scale.Clone(axis);
            scale.SetupScaleData(pan, _dragPane.XAxis);
            string str = string.Format("{0}-{1}", axis.GetType().ToString(), index);
            _dicFlexStartScale[str] = scale;
        }
        /// <summary>
        /// 鼠标光标的切换
        /// </summary>
        protected void SetCursor(Point mousePt)
        {
            // Gesture cursors come first: a mode's cursor shows while the pointer hovers the chart
            // idle in that mode, and for the whole gesture even off the chart. After that comes
            // axis hover: a drag strip gives a vertical palm cursor, or a horizontal one on an X
            // axis, and a stretch strip gives the stretch arrow.
            if (_masterPane != null)
            {
                GraphPane pane = _masterPane.FindChartRect(mousePt);
                if ((_chartCursorType == enumChartCursorType.Drag && pane != null && !IsCurverActioning)
                    || _isPanning)
                {
                    Cursor = MyCursors.PalmArrow;
                }
                else if ((_chartCursorType == enumChartCursorType.Flex && pane != null && !IsCurverActioning)
                    || _isFlexing)
                {
                    Cursor = MyCursors.ZoomFlex;
                }
                else if ((_chartCursorType == enumChartCursorType.Zoom && pane != null && !IsCurverActioning)
                    || _isZooming)
                {
                    Cursor = MyCursors.ZoomDrag;
                }
                else if (_isMouseInAxisDragRect && !_isMouseInXAxisRect)
                {
                    Cursor = MyCursors.PalmDragV;
                }
                else if (_isMouseInAxisDragRect && _isMouseInXAxisRect)
                {
                    Cursor = MyCursors.PalmDragH;
                }
                else if (_isMouseInAxisFlexRect)
                {
                    Cursor = MyCursors.ArrowFlex;
                }
                else
                {
                    Cursor = Cursors.Default;
                }
            }
        }
        /// <summary>
        /// Uses the current pointer position, for key handlers that carry no mouse point.
        /// </summary>
        protected void SetCursor()
        {
            SetCursor(this.PointToClient(Control.MousePosition));
        }
        /// <summary>
        /// Each key press refreshes the cursor. Escape cancels the running gesture: pan, axis drag
        /// and the stretches reapply the press snapshot if the pane changed, while a box zoom only
        /// drops its band. All gesture flags are then cleared and the control repaints.
        /// </summary>
        protected void BTSGraphControl_KeyDown(object sender, KeyEventArgs e)
        {
            SetCursor();
            if (e.KeyCode == Keys.Escape)
            {
                if (_isPanning)
                    HandlePanCancel();
                if (_isZooming)
                    HandleZoomCancel();
                if (_isAxisDraging)
                    HandleAxisDragCancel();
                if (_isAxisFlexing)
                    HandleAxisFlexCancel();
                if (_isFlexing)
                    HandleFlexCancel();
                _isZooming = false;
                _isPanning = false;
                _isFlexing = false;
                _isAxisDraging = false;
                _isAxisFlexing = false;
                Refresh();
            }
        }
        /// <summary>
        /// A MouseUpEvent handler that returns true skips both the finishing step and the state
        /// reset, so the gesture keeps going. Otherwise the active gesture is finished, and then
        /// all gesture state and the stretch-line flag are cleared.
        /// </summary>
        protected void BTSGraphControl_MouseUp(object sender, MouseEventArgs e)
        {
            if (_masterPane != null && MouseUpEvent != null)
            {
                if (MouseUpEvent(this, e))
                    return;
            }
            if (_masterPane != null &&  _dragPane != null)
            {
                if (_isZooming)
                    HandleZoomFinish(sender, e);
                else if (_isPanning)
                    HandlePanFinish();
                else if (_isAxisDraging)
                    HandleAxisDragFinish(sender, e);
                else if (_isAxisFlexing)
                    HandleAxisFlexFinish(sender, e);
                else if (_isFlexing)
                    HandleFlexFinish(sender, e);
            }
            _dragPane = null;
            if(_dragAxis != null)
                _dragAxis.Scale._isDrawFlexLine = false;
            _dragAxis = null;
            _dragAxisStartScale = null;
            _isZooming = false;
            _isPanning = false;
            _isFlexing = false;
            _isAxisDraging = false;
            _isAxisFlexing = false;

            // A right-button release resets the cursor to the default.
            if (e.Button == MouseButtons.Right)
            {
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// MouseMoveEvent can consume the move. Otherwise hover highlights are updated, and with
        /// AllowUserResize off the cursor is reset and nothing more runs. Next the cursor is set
        /// and one action runs: the active gesture, else the cursor-value tooltip if
        /// IsShowCursorValues is on, else HandlePointValues.
        /// </summary>
        protected void BTSGraphControl_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (_masterPane != null)
                {
                    var mouseMovePt = new Point(e.X, e.Y);

                    if (MouseMoveEvent != null)
                    {
                        if (MouseMoveEvent(this, e))
                            return;
                    }
                    RefreshAxis(mouseMovePt);
                    if (!AllowUserResize)
                    { 
                        Cursor = Cursors.Default;
                        return;
                    }
                    SetCursor(mouseMovePt);
                    if (_isZooming)
                        HandleZoomDrag(mouseMovePt);
                    else if (_isPanning)
                        HandlePanDrag(mouseMovePt);
                    else if (_isAxisDraging)
                        HandleAxisDrag(mouseMovePt);
                    else if (_isAxisFlexing)
                        HandleAxisFlex(mouseMovePt);
                    else if (_isFlexing)
                        HandleFlex(mouseMovePt);
                    else if (_isShowCursorValues)
                        HandleCursorValues(mouseMovePt);
                    else
                        HandlePointValues(mouseMovePt);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }
        #endregion
        #region   显示Set
        /// <summary>
        /// Pushes the current scales as an undo step and drops redo history, then returns every
        /// axis to autoscale and raises ZoomEvent with the before and after states.
        /// </summary>
        public void RestoreScale(GraphPane primaryPane)
        {
            if (primaryPane != null)
            {
                ZoomState oldState = new ZoomState(primaryPane, ZoomState.StateType.Zoom);
                using (Graphics g = this.CreateGraphics())
                {
                    primaryPane.ZoomStack.Push(primaryPane, ZoomState.StateType.Zoom);
                    primaryPane.ZoomUndoStack.Clear();
                    ResetAutoScale(primaryPane, g);
                    if (ZoomEvent != null)
                        ZoomEvent(this, oldState, new ZoomState(primaryPane, ZoomState.StateType.Zoom));
                }
                Refresh();
            }
        }
        /// <summary>
        /// Resets autoscale for X, X2 and every left and right axis; one AxisChange then computes
        /// the new ranges.
        /// </summary>
        private void ResetAutoScale(GraphPane pane, Graphics g)
        {
            pane.XAxis.ResetAutoScale(pane, g);
            pane.X2Axis.ResetAutoScale(pane, g);
            foreach (YAxis axis in pane.YAxisList)
                axis.ResetAutoScale(pane, g);
            foreach (Y2Axis axis in pane.Y2AxisList)
                axis.ResetAutoScale(pane, g);

            pane.AxisChange(g);

            
        }
        /// <summary>
        /// Undo for the pane under the last context-menu point.
        /// </summary>
        public void UndoZoom()
        {
            if (_masterPane != null)
            {
                GraphPane primary = _masterPane.FindPane(_menuClickPt);
                ZoomOut(primary);
            }
        }
        /// <summary>
        /// Undoes one step by popping the newest saved state with the pane; the state being left
        /// goes onto the redo stack so RedoZoom can return to it. Nothing happens when the stack is
        /// empty.
        /// </summary>
        public void ZoomOut(GraphPane primaryPane)
        {
            if (primaryPane != null && !primaryPane.ZoomStack.IsEmpty)
            {
                // The state being left is labelled with the type of the step being undone.
                ZoomState.StateType zoomType = primaryPane.ZoomStack.Top.Type;
                ZoomState oldState = new ZoomState(primaryPane, zoomType);
                ZoomState newState = null;
                newState = primaryPane.ZoomStack.Pop(primaryPane);

                if (newState != null)
                {
                    primaryPane.ZoomUndoStack.Push(oldState);
                }

                // Axes are recomputed after the scales change.
                ResizePan(primaryPane);

                if (ZoomEvent != null)
                    ZoomEvent(this, oldState, newState);

                Refresh();
            }
        }

        public void RedoZoom()
        {
            if (_masterPane != null)
            {
                GraphPane primary = _masterPane.FindPane(_menuClickPt);
                RedoZoom(primary);
            }
        }
        /// <summary>
        /// Counterpart of ZoomOut: pops the redo stack and pushes the state being left back onto
        /// ZoomStack.
        /// </summary>
        public void RedoZoom(GraphPane primaryPane)
        {
            if (primaryPane != null && !primaryPane.ZoomUndoStack.IsEmpty)
            {
                ZoomState.StateType zoomType = primaryPane.ZoomUndoStack.Top.Type;
                ZoomState oldState = new ZoomState(primaryPane, zoomType);
                ZoomState newState = null;
                newState = primaryPane.ZoomUndoStack.Pop(primaryPane);

                if (newState != null)
                {
                    primaryPane.ZoomStack.Push(oldState);
                }

                ResizePan(primaryPane);

                if (ZoomEvent != null)
                    ZoomEvent(this, oldState, newState);

                Refresh();
            }
        }

        public void UndoAllZoom()
        {
            if (_masterPane != null)
            {
                GraphPane primary = _masterPane.FindPane(_menuClickPt);
                ZoomOutAll(primary);
            }
        }

        /// <summary>
        /// Returns to the oldest saved state in one step and clears the redo stack. With no undo
        /// history but some redo entries, it only clears the redo stack and still raises ZoomEvent,
        /// with two equal states.
        /// </summary>
        public void ZoomOutAll(GraphPane primaryPane)
        {
            if (primaryPane != null && !primaryPane.ZoomStack.IsEmpty)
            {
                ZoomState.StateType zoomType = primaryPane.ZoomStack.Top.Type;
                ZoomState oldState = new ZoomState(primaryPane, zoomType);
                ZoomState newState = null;

                // Clear the rest of the undo stack
                primaryPane.ZoomUndoStack.Clear();
                newState = primaryPane.ZoomStack.PopAll(primaryPane);

                ResizePan(primaryPane);

                if (ZoomEvent != null)
                    ZoomEvent(this, oldState, newState);

                Refresh();
            }
            else
            {
                if (primaryPane != null && !primaryPane.ZoomUndoStack.IsEmpty)
                {
                    ZoomState.StateType zoomType = primaryPane.ZoomUndoStack.Top.Type;
                    ZoomState oldState = new ZoomState(primaryPane, zoomType);
                    primaryPane.ZoomUndoStack.Clear();
                    ZoomState newState = new ZoomState(oldState);

                    if (ZoomEvent != null)
                        ZoomEvent(this, oldState, newState);
                }
            }
        }
        /// <summary>
        /// Both queries look at the pane under the last context-menu point and return false when no
        /// pane is there.
        /// </summary>
        public bool IsZoomed()
        {
            if (_masterPane != null)
            {
                GraphPane primary = _masterPane.FindPane(_menuClickPt);
                if (primary != null)
                    return primary.IsZoomed;
            }
            return false;
        }
        public bool IsZoomedUndo()
        {
            if (_masterPane != null)
            {
                GraphPane primary = _masterPane.FindPane(_menuClickPt);
                if (primary != null)
                    return primary.IsZoomedUndo;
            }
            return false;
        }
        #endregion
        #region   右键菜单
        /// <summary>
        /// Classifies what lies under the current pointer: a curve point gives ActiveSelection or
        /// InactiveSelection depending on the curve's IsSelected, and anything else gives
        /// Background.
        /// </summary>
        private ContextMenuObjectState GetObjectState()
        {
            ContextMenuObjectState state = ContextMenuObjectState.Background;
            var mousePt2 = this.PointToClient(Control.MousePosition);
            int iPt;
            GraphPane pane;
            object curveObj;
            using (Graphics g = this.CreateGraphics())
            {
                if (this.MasterPane.FindNearestPaneObject(mousePt2, g, out pane, out curveObj, out iPt))
                {
                    CurveItem curve = curveObj as CurveItem;
                    if (curve != null && iPt >= 0)
                    {
                        if (curve.IsSelected)
                            state = ContextMenuObjectState.ActiveSelection;
                        else
                            state = ContextMenuObjectState.InactiveSelection;
                    }
                }
            }
            return state;
        }
        /// <summary>
        /// Rebuilds the menu on every opening: items are cleared, box zoom and pan stop, the click
        /// point is stored for the zoom commands, and ContextMenuBuilder adds the items.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            e.Cancel = false;
            var menuStrip = sender as ContextMenuStrip;
            ContextMenuObjectState objState = GetObjectState();
            if (_masterPane != null && menuStrip != null)
            {
                menuStrip.Items.Clear();
                _isZooming = false;
                _isPanning = false;
                Cursor.Current = Cursors.Default;
                _menuClickPt = this.PointToClient(Control.MousePosition);
                if (ContextMenuBuilder != null)
                    ContextMenuBuilder(this, menuStrip, _menuClickPt, objState);
            }
        }
        #endregion
        #region   图像相关
        /// <summary>
        /// Join blocks the caller until the worker thread has rendered the image and placed it on
        /// the clipboard.
        /// </summary>
        public void Copy()
        {
            if (_masterPane != null)
            {
                // Must make this thread STA to allow Copy to work!
                Thread th = new Thread(ClipboardCopyThread);
                th.SetApartmentState(ApartmentState.STA);

                // and start it off
                th.Start();
                // wait for it to finish
                th.Join();

            }

        }

        /// <summary>
        /// Runs on the STA thread started by Copy; passing true keeps the bitmap on the clipboard
        /// after the application exits.
        /// </summary>
        private void ClipboardCopyThread()
        {
            // put the chart on the clipboard
            Clipboard.SetDataObject(this.ImageRender(), true);
        }
        /// <summary>
        /// Renders the whole master pane, overlays included, into a new bitmap of the same size.
        /// The translation moves the pane's top-left corner to the bitmap origin. The caller owns
        /// the returned bitmap.
        /// </summary>
        private Image ImageRender()
        {
            // Render the graph object into a memory stream
            Bitmap image = new Bitmap((int)_masterPane.Rect.Width, (int)_masterPane.Rect.Height);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.TranslateTransform(-_masterPane.Rect.Left, -_masterPane.Rect.Top);
                this.Draw(g);

            }

            return image;
        }
        public void SaveAs()
        {
            SaveAs(null);
        }
        /// <summary>
        /// Lets the user pick a format and a file. A default name preselects the filter by its
        /// extension and becomes the file name unless it is only an extension. Returns the chosen
        /// path, or an empty string when cancelled or after dispose.
        /// </summary>
        public string SaveAs(string DefaultFileName)
        {
            if (_masterPane != null)
            {
                _saveFileDialog.Filter =
 "Emf Format (*.emf)|*.emf|" +
 "PNG Format (*.png)|*.png|" +
 "Gif Format (*.gif)|*.gif|" +
 "Jpeg Format (*.jpg)|*.jpg|" +
 "Tiff Format (*.tif)|*.tif|" +
 "Bmp Format (*.bmp)|*.bmp";
                if (DefaultFileName != null && DefaultFileName.Length > 0)
                {
                    // determine the filter and filename
                    string fileExt = Path.GetExtension(DefaultFileName).ToLower();
                    switch (fileExt)
                    {
                        case ".emf":
                            this._saveFileDialog.FilterIndex = 1;
                            break;
                        case ".png":
                            this._saveFileDialog.FilterIndex = 2;
                            break;
                        case ".gif":
                            this._saveFileDialog.FilterIndex = 3;
                            break;
                        case ".jpg":
                        case ".jpeg":
                            this._saveFileDialog.FilterIndex = 4;
                            break;
                        case ".tif":
                        case ".tiff":
                            this._saveFileDialog.FilterIndex = 5;
                            break;
                        case ".bmp":
                            this._saveFileDialog.FilterIndex = 6;
                            break;
                    }
                    // A name that is only an extension, such as ".png", sets the filter but not
                    // the file name.
                    if (DefaultFileName.Length > fileExt.Length)
                    {
                        this._saveFileDialog.FileName = DefaultFileName;
                    }
                }
                if (this._saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // OpenFile creates the chosen file; EMF output closes this stream and writes
                    // by file name instead.
                    System.IO.Stream stream = this._saveFileDialog.OpenFile();
                    if (stream != null)
                    {
                        if (this._saveFileDialog.FilterIndex == 1)
                        {
                            // must close the stream so that SaveEmfFile can open the file
                            stream.Close();
                            SaveEmfFile(this._saveFileDialog.FileName);

                        }
                        else
                        {
                            // save as a bitmap
                            ImageFormat imFormat = ImageFormat.Png;
                            // Filter indexes start at 1: indexes 2 to 6 map to PNG, GIF, JPEG,
                            // TIFF and BMP, with PNG as the fallback.
                            switch (this._saveFileDialog.FilterIndex)
                            {
                                case 2:
                                    imFormat = ImageFormat.Png;
                                    break;
                                case 3:
                                    imFormat = ImageFormat.Gif;
                                    break;
                                case 4:
                                    imFormat = ImageFormat.Jpeg;
                                    break;
                                case 5:
                                    imFormat = ImageFormat.Tiff;
                                    break;
                                case 6:
                                    imFormat = ImageFormat.Bmp;
                                    break;
                            }
                            Image image = this.ImageRender();
                            image.Save(stream, imFormat);
                            stream.Close();
                        }
                        return this._saveFileDialog.FileName;
                    }
                }
            }
            return "";
        }
        /// <summary>
        /// Bitmap-only save. Without the EMF entry, filter indexes are one lower than in SaveAs, so
        /// 1 is PNG and 5 is BMP.
        /// </summary>
        public void SaveAsBitmap()
        {
            if (_masterPane != null)
            {
                this._saveFileDialog.Filter = 
                "PNG Format (*.png)|*.png|" +
                "Gif Format (*.gif)|*.gif|" +
                "Jpeg Format (*.jpg)|*.jpg|" +
                "Tiff Format (*.tif)|*.tif|" +
                "Bmp Format (*.bmp)|*.bmp";
                if (this._saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    ImageFormat imFormat = ImageFormat.Png;
                    if (this._saveFileDialog.FilterIndex == 2)
                    {
                        imFormat = ImageFormat.Gif;
                    }
                    else if (this._saveFileDialog.FilterIndex == 3)
                    {
                        imFormat = ImageFormat.Jpeg;
                    }
                    else if (this._saveFileDialog.FilterIndex == 4)
                    {
                        imFormat = ImageFormat.Tiff;
                    }
                    else if (this._saveFileDialog.FilterIndex == 5)
                    {
                        imFormat = ImageFormat.Bmp;
                    }
                    System.IO.Stream stream = this._saveFileDialog.OpenFile();
                    if (stream != null)
                    {
                        Image image = this.ImageRender();
                        image.Save(stream, imFormat);
                        stream.Close();
                    }
                }
            }
        }
        /// <summary>
        /// EMF-only save, written through SaveEmfFile.
        /// </summary>
        public void SaveAsEmf()
        {
            if (_masterPane != null)
            {
                this._saveFileDialog.Filter = 
                "Emf Format (*.emf)|*.emf";
                if (this._saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    System.IO.Stream stream = this._saveFileDialog.OpenFile();
                    if (stream != null)
                    {
                        // must close the stream so that SaveEmfFile can open the file
                        stream.Close();
                        SaveEmfFile(this._saveFileDialog.FileName);
                    }
                }
            }
        }
        /// <summary>
        /// Hands GDI+ metafiles to GDI. The handle from GetHenhmetafile is copied with
        /// CopyEnhMetaFile, to a file when a name is given or in memory for the clipboard, and the
        /// original handle is then deleted.
        /// </summary>
        internal class ClipboardMetafileHelper
        {
            // Import the CopyEnhMetaFile method from GDI so we can
            // make a copy of the new Metafile to put on the clipboard:
            [DllImport("user32.dll")]
            static extern bool OpenClipboard(IntPtr hWndNewOwner);

            [DllImport("user32.dll")]
            static extern bool EmptyClipboard();

            [DllImport("user32.dll")]
            static extern IntPtr SetClipboardData(uint uFormat, IntPtr hMem);

            [DllImport("user32.dll")]
            static extern bool CloseClipboard();

            [DllImport("gdi32.dll")]
            static extern IntPtr CopyEnhMetaFile(
                IntPtr hemfSrc,  // handle to source enhanced metafile
                // name of file to copy to
                System.Text.StringBuilder hNULL
                );

            [DllImport("gdi32.dll")]
            static extern bool DeleteEnhMetaFile(
                IntPtr hemf   // handle to enhanced metafile
                );

            /// <summary>
            /// Writes a copy of the metafile to fileName.
            /// </summary>
            internal static bool SaveEnhMetafileToFile(Metafile mf, string fileName)
            {
                bool bSuccess = false;

                // GDI+ returns an handle to an Enhanced Metafile,
                // but we need a copy of that hEMF to pass to GDI:
                IntPtr hEMF = mf.GetHenhmetafile();

                if (!hEMF.Equals(new IntPtr(0)))
                {
                    //use StringBuilder Class with CopyEnhMetaFile !
                    System.Text.StringBuilder fname = new System.Text.StringBuilder(fileName);
                    IntPtr hEMFClipboard = CopyEnhMetaFile(hEMF, fname);
                    // GetHenhmetafile passes the handle to the caller, so it is deleted here once
                    // copied.
                    DeleteEnhMetaFile(hEMF);

                }

                return bSuccess;
            }

            /// <summary>
            /// Same copy, but the file name comes from its own dialog; the handle is deleted even
            /// if the dialog is cancelled.
            /// </summary>
            internal static bool SaveEnhMetafileToFile(Metafile mf)
            {
                var bSuccess = false;

                // GDI+ returns an handle to an Enhanced Metafile,
                // but we need a copy of that hEMF to pass to GDI:
                IntPtr hEMF = mf.GetHenhmetafile();

                if (!hEMF.Equals(new IntPtr(0)))
                {
                    SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                    saveFileDialog1.Filter = "Extended Metafile (*.emf)|*.emf";
                    saveFileDialog1.DefaultExt = ".emf";
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        //use StringBuilder Class with CopyEnhMetaFile !
                        System.Text.StringBuilder fname = new System.Text.StringBuilder(saveFileDialog1.FileName);
                        IntPtr hEMFClipboard = CopyEnhMetaFile(hEMF, fname);
                    }
                    DeleteEnhMetaFile(hEMF);

                }

                return bSuccess;
            }

            /// <summary>
            /// Puts an in-memory copy on the clipboard for window hWnd. It returns true only when
            /// the clipboard accepted the handle, after which the clipboard owns that copy.
            /// </summary>
            internal static bool PutEnhMetafileOnClipboard(IntPtr hWnd, Metafile mf)
            {
                bool bResult = false;
                // GDI+ returns an handle to an Enhanced Metafile,
                // but we need a copy of that hEMF to pass to GDI:
                IntPtr hEMF = mf.GetHenhmetafile();

                if (!hEMF.Equals(new IntPtr(0)))
                {
                    IntPtr hEMFClipboard = CopyEnhMetaFile(hEMF, null);
                    // Finally, now that we have a handle to an Enhanced Metafile,
                    // we can put the image on the clipboard:
                    if (!hEMFClipboard.Equals(new IntPtr(0)) && OpenClipboard(hWnd) && EmptyClipboard())
                    {
                        IntPtr hRes = SetClipboardData(14 /*CF_ENHMETAFILE*/, hEMFClipboard);
                        bResult = hRes.Equals(hEMFClipboard);
                        CloseClipboard();
                    }

                    DeleteEnhMetaFile(hEMF);
                }

                return bResult;

            }
        }
        /// <summary>
        /// Records the master pane into a metafile whose reference device is the screen, then
        /// writes it to fileName. The device context is released only after the file is written,
        /// since the metafile was created against it.
        /// </summary>
        internal void SaveEmfFile(string fileName)
        {
            using (Graphics g = this.CreateGraphics())
            {
                IntPtr ipHdc = g.GetHdc();
                Metafile mf = new Metafile(ipHdc, EmfType.EmfPlusOnly);

                using (Graphics g2 = Graphics.FromImage(mf))
                {
                    MasterPane.Draw(g2);
                }
                ClipboardMetafileHelper.SaveEnhMetafileToFile(mf, fileName);
                g.ReleaseHdc(ipHdc);
            }

        }
        #endregion

        #region 操作相关
        /// <summary>
        /// Passed to ContextMenuBuilder: the state of the curve point under the pointer when the
        /// menu opened.
        /// </summary>
        public enum ContextMenuObjectState
        {
            InactiveSelection,
            ActiveSelection,
            Background
        }
        /// <summary>
        /// ZoomEventHandler receives the scale states before and after a change.
        /// </summary>
        public delegate void ZoomEventHandler(BTSGraphControl sender,
                    ZoomState oldState, ZoomState newState);
        public delegate void ScrollDoneHandler(BTSGraphControl sender, ScrollBar scrollBar,
                    ZoomState oldState, ZoomState newState);
        public delegate void ScrollProgressHandler(BTSGraphControl sender, ScrollBar scrollBar,
                    ZoomState oldState, ZoomState newState);
        /// <summary>
        /// CursorValueHandler returns the text for the cursor tooltip; PointValueHandler and
        /// PointEditHandler also take a curve and a point index.
        /// </summary>
        public delegate string CursorValueHandler(BTSGraphControl sender,
                                GraphPane pane, Point mousePt);
        public delegate string PointValueHandler(BTSGraphControl sender, GraphPane pane,
                    CurveItem curve, int iPt);
        public delegate string PointEditHandler(BTSGraphControl sender, GraphPane pane,
                    CurveItem curve, int iPt);
        #endregion

        /// <summary>
        /// Recomputes the ranges and layout of every pane under the control lock; call it after
        /// changing data or scales so the next paint uses them. It is skipped once disposed.
        /// </summary>
        public virtual void AxisChange()
        {
            lock (this)
            {
                if (BeenDisposed || _masterPane == null)
                    return;
                using (Graphics g = this.CreateGraphics())
                {
                    _masterPane.AxisChange(g);
                }
            }
        }
        #region   ZoomState相关
        /// <summary>
        /// Replaces any earlier snapshot with the pane's current scales and returns it, so the
        /// wheel handler can pass it on as the old state.
        /// </summary>
        private ZoomState ZoomStateSave(GraphPane primaryPane,
                                        ZoomState.StateType type)
        {
            ZoomStateClear();
            _zoomState = new ZoomState(primaryPane, type);
            return _zoomState;
        }
        /// <summary>
        /// Puts the pane back to the snapshot, then discards it.
        /// </summary>
        private void ZoomStateRestore(GraphPane primaryPane)
        {
            if (_zoomState != null)
                _zoomState.ApplyState(primaryPane);
            ZoomStateClear();
        }
        private void ZoomStateClear()
        {
            _zoomStateStack.Clear();
            _zoomState = null;
        }
        /// <summary>
        /// Drops the undo history of every pane.
        /// </summary>
        private void ZoomStatePurge()
        {
            foreach (var pane in _masterPane.PaneList)
                pane.ZoomStack.Clear();
        }
        #endregion

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the panes and sets _masterPane to null under the control lock. BeenDisposed
            // then reads true: paint, resize and AxisChange return early, and GetImage throws.
            lock (this)
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                    if (_masterPane != null) 
                    {
                        _masterPane.Dispose(true);//释放子图控件
                    }
                }
                base.Dispose(disposing);
                this._masterPane = null;
            }
        }
        #region   Panning
        /// <summary>
        /// Shifts both linearized ends by startVal - endVal and fixes the range. Dragging from
        /// value 10 to value 12 shifts 0..100 to -2..98, so the data moves with the pointer.
        /// </summary>
        protected void PanScale(Axis axis, double startVal, double endVal)
        {
            if (axis != null)
            {
                Scale scale = axis.Scale;
                double offset = startVal - endVal;
                scale._minLinearized += offset;
                scale._maxLinearized += offset;
                scale.MinAuto = false;
                scale.MaxAuto = false;
            }
        }
        /// <summary>
        /// Converts the previous and current pointer points to values on every axis and shifts each
        /// axis by their difference. X uses the first output, X2 the second, left axes the first
        /// list and right axes the second. _dragStartPt then becomes the current point, so each
        /// move pans only its own step.
        /// </summary>
        private Point HandlePanDrag(Point mousePt)
        {
            double targX1, targX2, targY1, targY2;
            double[] targY1List, targY2List;
            double[] targY3List, targY4List;
            _dragPane.ReverseTransform(_dragStartPt, out targX1, out targY1,
                out targY1List, out targY3List);
            _dragPane.ReverseTransform(mousePt, out targX2, out targY2,
                out targY2List, out targY4List);
            PanScale(_dragPane.XAxis, targX1, targX2);
            PanScale(_dragPane.X2Axis, targY1, targY2);
            for (var i = 0; i < targY1List.Length; ++i)
                PanScale(_dragPane.YAxisList[i], targY1List[i], targY2List[i]);
            for (var i = 0; i < targY3List.Length; ++i)
                PanScale(_dragPane.Y2AxisList[i], targY3List[i], targY4List[i]);
            ResizePan(_dragPane);
            Refresh();
            _dragStartPt = mousePt;
            return mousePt;
        }

        private void HandleZoomDrag(Point mousePt)
        {
            ResetZoomRect(mousePt);
        }

        /// <summary>
        /// Clamps the pointer to the chart rect of the pane being zoomed and builds the band
        /// between the press point and it, in any drag direction. A press at (50,50) with the
        /// pointer at (20,80) gives a 30 by 30 band at (20,50). Outside a zoom, any leftover band
        /// is cleared.
        /// </summary>
        private void ResetZoomRect(Point mousePt)
        {
            if (_dragPane != null && _isZooming)//判断Pane，防止出现新的图表
            {
                _dragEndPt = Point.Round(BoundPointToRect(mousePt, _dragPane.Chart.Rect));

                _zoomRect = new Rectangle(
                    Math.Min(_dragStartPt.X, _dragEndPt.X),
                    Math.Min(_dragStartPt.Y, _dragEndPt.Y),
                    Math.Abs(_dragEndPt.X - _dragStartPt.X),
                    Math.Abs(_dragEndPt.Y - _dragStartPt.Y));
            }
            else if (!_zoomRect.IsEmpty)
            {
                _zoomRect = new Rectangle(0, 0, 0, 0);
            }
            this.Refresh();
        }
        /// <summary>
        /// Recomputes one pane's axes; a null pane is ignored.
        /// </summary>
        private void ResizePan(GraphPane dragPane)
        {
            using (Graphics g = this.CreateGraphics())
            {
                if (dragPane != null)
                {
                    dragPane.AxisChange(g);
                }
            }
        }

        /// <summary>
        /// Works like HandlePanDrag but shifts only the dragged axis; left and right axes are
        /// matched by reference in their lists.
        /// </summary>
        private void HandleAxisDrag(Point mousePt)
        {
            double targX1, targX2, targY1, targY2;
            double[] targY1List, targY2List;
            double[] targY3List, targY4List;
            _dragPane.ReverseTransform(_dragStartPt, out targX1, out targY1,
                out targY1List, out targY3List);
            _dragPane.ReverseTransform(mousePt, out targX2, out targY2,
                out targY2List, out targY4List);
            if (_dragAxis is XAxis)
            {
                PanScale(_dragPane.XAxis, targX1, targX2);
            }
            else if (_dragAxis is X2Axis)
            {
                PanScale(_dragPane.X2Axis, targY1, targY2);
            }
            else if (_dragAxis is YAxis)
            {
                for (int i = 0; i < targY1List.Length; i++)
                {
                    if (_dragPane.YAxisList[i] == _dragAxis)
                    {
                        PanScale(_dragPane.YAxisList[i], targY1List[i], targY2List[i]);
                    }
                }
            }
            else if (_dragAxis is Y2Axis)
            {
                for (int i = 0; i < targY3List.Length; i++)
                {
                    if (_dragPane.Y2AxisList[i] == _dragAxis)
                    {
                        PanScale(_dragPane.Y2AxisList[i], targY3List[i], targY4List[i]);
                    }
                }
            }
            ResizePan(_dragPane);
            Refresh();
            _dragStartPt = mousePt;
        }

        /// <summary>
        /// Records the drag as one undo step only if the scales moved, and reports it to listeners
        /// as a Pan.
        /// </summary>
        private void HandleAxisDragFinish(object sender,
            System.Windows.Forms.MouseEventArgs e)
        {
            if (_zoomState != null && _zoomState.IsChanged(_dragPane))
            {
                ZoomState oldState = _zoomState;
                ZoomStatePush(_dragPane);
                if (ZoomEvent != null)
                    ZoomEvent(this, oldState, new ZoomState(_dragPane, ZoomState.StateType.Pan));
                _zoomState = null;
            }
        }
        /// <summary>
        /// Reapplies the press snapshot if the pane changed, then discards the snapshot.
        /// </summary>
        private void HandleAxisDragCancel()
        {
            if (_isAxisDraging)
            {
                if (_zoomState != null)
                {
                    if (_zoomState.IsChanged(_dragPane))
                        ZoomStateRestore(_dragPane);
                }
                _isAxisDraging = false;
                Refresh();
                ZoomStateClear();
            }
        }
        /// <summary>
        /// Rescales the stretched axis from its press-time scale on each move, reading the pixel
        /// coordinate that matches the axis direction.
        /// </summary>
        private void HandleAxisFlex(Point mousePt)
        {
            if (_dragAxis == null || _dragAxisStartScale == null)
                return;
            double startVal = 0, endVal = 0;
            if (_dragAxis is XAxis || _dragAxis is X2Axis)
            {
                startVal = _dragAxisStartScale.ReverseTransform(_dragStartPt.X);
                endVal = _dragAxisStartScale.ReverseTransform(mousePt.X);
            }
            else if (_dragAxis is YAxis || _dragAxis is Y2Axis)
            {
                startVal = _dragAxisStartScale.ReverseTransform(_dragStartPt.Y);
                endVal = _dragAxisStartScale.ReverseTransform(mousePt.Y);
            }
            double diffVal = Math.Abs(startVal - endVal);
            // Moves too small to resolve leave the scale untouched.
            if (diffVal < ZoomResolution)
                return;
            double diffValOld = Math.Abs(_dragAxisStartScale.Max - _dragAxisStartScale.Min);
            // The factor grows by 4 times the fraction of the press-time range moved. Moving 10
            // units on a 0..100 range gives 1 + 0.1 * 4 = 1.4; moving toward higher values inverts
            // it to about 0.714, which narrows the range.
            double times = 1 + diffVal / diffValOld * 4;
            if (endVal > startVal)
                times = 1 / times;
            // The press-time snapshot stays in _zoomState until the release pushes it as one undo
            // step, or Escape restores it.
            // Both ends are scaled about startVal, the value under the press point, so that value
            // stays fixed on screen. With range 0..100, start 50 and factor 1.4, the new range is
            // 50-50*1.4 = -20 to 50+50*1.4 = 120. Start values come from _dragAxisStartScale, not
            // the live scale, so successive moves recompute from the press-time range instead of
            // compounding.
            _dragAxis.Scale.Max = startVal + (_dragAxisStartScale.Max - startVal) * times;
            _dragAxis.Scale.MaxAuto = false;
            _dragAxis.Scale.Min = startVal - (startVal - _dragAxisStartScale.Min) * times;
            _dragAxis.Scale.MinAuto = false;

            // Listeners see every intermediate stretch, with the press snapshot as the old state.
            if (ZoomEvent != null)
                ZoomEvent(this, _zoomState, new ZoomState(_dragPane, ZoomState.StateType.Zoom));
            using (Graphics g = this.CreateGraphics())
            {
                _dragPane.AxisChange(g);
            }
            ResizePan(_dragPane);
            Refresh();
        }

        /// <summary>
        /// Same commit rule as the axis drag: only a changed pane gives an undo step.
        /// </summary>
        private void HandleAxisFlexFinish(object sender,
            System.Windows.Forms.MouseEventArgs e)
        {
            if (_zoomState != null && _zoomState.IsChanged(_dragPane))
            {
                ZoomState oldState = _zoomState;
                ZoomStatePush(_dragPane);
                if (ZoomEvent != null)
                    ZoomEvent(this, oldState, new ZoomState(_dragPane, ZoomState.StateType.Pan));
                _zoomState = null;
            }
        }
        /// <summary>
        /// Restores the press snapshot if the pane changed, then stops the axis stretch.
        /// </summary>
        private void HandleAxisFlexCancel()
        {
            if (_isAxisFlexing)
            {
                if (_zoomState != null)
                {
                    if (_zoomState.IsChanged(_dragPane))
                        ZoomStateRestore(_dragPane);
                }
                _isAxisFlexing = false;
                Refresh();
                ZoomStateClear();
            }
        }
        #endregion
        #region   Flexing
        /// <summary>
        /// Press-time copies of every axis scale for a chart stretch, keyed by axis type and index,
        /// and cleared on each press.
        /// </summary>
        private Dictionary<string, Scale> _dicFlexStartScale = new Dictionary<string, Scale>();
        /// <summary>
        /// Stretches every axis about its press-time midpoint by 1 + 2 * vertical distance / chart
        /// height. On a 200-pixel chart, moving 100 pixels up gives 2 and doubles the range, and
        /// moving 100 pixels down gives 1/2 and halves it. A zero-height chart is skipped to avoid
        /// dividing by zero.
        /// </summary>
        private void HandleFlex(Point mousePt)
        {
            if (_dragPane.Chart.Rect.Height.Equals(0f))
                return;
            double targY = Math.Abs(mousePt.Y - _dragStartPt.Y);
            double times = 1 + targY / _dragPane.Chart.Rect.Height * 2;
            if (mousePt.Y > _dragStartPt.Y)
                times = 1 / times;
            FlexAxis(_dragPane.XAxis, 0, times);
            FlexAxis(_dragPane.X2Axis, 0, times);
            for (int i = 0; i < _dragPane.YAxisList.Count; i++)
            {
                FlexAxis(_dragPane.YAxisList[i], i, times);
            }
            for (int i = 0; i < _dragPane.Y2AxisList.Count; i++)
            {
                FlexAxis(_dragPane.Y2AxisList[i], i, times);
            }
            if (ZoomEvent != null)
                ZoomEvent(this, _zoomState, new ZoomState(_dragPane, ZoomState.StateType.Zoom));
            using (Graphics g = this.CreateGraphics())
            {
                _dragPane.AxisChange(g);
            }
            ResizePan(_dragPane);
            Refresh();
        }

        /// <summary>
        /// Sets the axis to span times the stored span about the stored midpoint: a stored 0..100
        /// with 0.5 gives 25..75. Axes without a stored scale are left alone.
        /// </summary>
        private void FlexAxis(Axis axis, int index, double dTimes)
        {
            string str = string.Format("{0}-{1}", axis.GetType(), index);
            if (_dicFlexStartScale.ContainsKey(str))
            {
                Scale scaleOri = _dicFlexStartScale[str];
                double diff = scaleOri.Max - scaleOri.Min;
                axis.Scale.Max = scaleOri.Min + diff / 2 + diff * dTimes / 2;
                axis.Scale.MaxAuto = false;
                axis.Scale.Min = scaleOri.Min + diff / 2 - diff * dTimes / 2;
                axis.Scale.MinAuto = false;
            }
        }
        /// <summary>
        /// Commits the stretch as one undo step if any scale changed.
        /// </summary>
        private void HandleFlexFinish(object sender,
            System.Windows.Forms.MouseEventArgs e)
        {
            if (_zoomState != null && _zoomState.IsChanged(_dragPane))
            {
                ZoomState oldState = _zoomState;
                ZoomStatePush(_dragPane);
                if (ZoomEvent != null)
                    ZoomEvent(this, oldState, new ZoomState(_dragPane, ZoomState.StateType.Pan));
                _zoomState = null;
            }
        }
        /// <summary>
        /// Restores the press snapshot if the pane changed, then stops the stretch.
        /// </summary>
        private void HandleFlexCancel()
        {
            if (_isFlexing)
            {
                if (_zoomState != null)
                {
                    if (_zoomState.IsChanged(_dragPane))
                        ZoomStateRestore(_dragPane);
                }
                _isFlexing = false;
                Refresh();
                ZoomStateClear();
            }
        }
        #endregion
        #region   KeyBord
        /// <summary>
        /// Refreshes the cursor when a key is released.
        /// </summary>
        protected void BTSGraphControl_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            SetCursor();
        }

        /// <summary>
        /// Set during a chart stretch, which starts inside the chart when ChartCursorType is Flex.
        /// </summary>
        private bool _isFlexing = false;
        #endregion
        #region   显示鼠标所在位置轴值
        /// <summary>
        /// Formats a value with PointValueFormat; a null axis gives an empty label.
        /// </summary>
        protected string MakeValueLabel(Axis axis, double val, int iPt, bool isOverrideOrdinal)
        {
            if (axis != null)
                return val.ToString(_pointValueFormat);
            else
                return "";
        }
        /// <summary>
        /// Shows the values under the pointer as a tooltip while the pointer is over a pane's chart
        /// rect, and hides it elsewhere. A CursorValueEvent subscriber supplies the text; without
        /// one, the tooltip reads ( x, y, y2 ) from the main X, Y and Y2 axes.
        /// </summary>
        private Point HandleCursorValues(Point mousePt)
        {
            GraphPane pane = _masterPane.FindPane(mousePt);
            if (pane != null && pane.Chart.Rect.Contains(mousePt))
            {
                PointF mousePt2 = new PointF(mousePt.X, mousePt.Y);
                if (CursorValueEvent != null)
                {
                    string value = CursorValueEvent(this, pane, mousePt);
                    if (value != null && value.Length > 0)
                    {
                        pointToolTip.SetToolTip(this, value);
                        pointToolTip.Active = true;
                    }
                    else
                        pointToolTip.Active = false;
                }
                else
                {
                    //if no event defined, try to display x & y values under curser
                    double x, x2, y, y2;
                    pane.ReverseTransform(mousePt2, out x, out x2, out y, out y2);
                    string xStr = MakeValueLabel(pane.XAxis, x, -1, true);
                    string yStr = MakeValueLabel(pane.YAxis, y, -1, true);
                    string yStr2 = MakeValueLabel(pane.Y2Axis, y2, -1, true);

                    pointToolTip.SetToolTip(this, "( " + xStr + ", " + yStr +
                                                  ", " + yStr2 + " )");
                    pointToolTip.Active = true;
                }
            }
            else
                pointToolTip.Active = false;
            return mousePt;
        }
        #endregion
        #region 缩放相关
        /// <summary>
        /// Converts centerPt to a value on every axis and zooms each axis by zoomFraction about
        /// that value, or about the axis midpoint when isZoomOnCenter is false. It then recomputes
        /// the pane's axes, and isRefresh also repaints at once.
        /// </summary>
        protected void ZoomPane(GraphPane pane, double zoomFraction, PointF centerPt,
                bool isZoomOnCenter, bool isRefresh)
        {
            double x, x2;
            double[] yList, y2List;
            pane.ReverseTransform(centerPt, out x, out x2, out yList, out y2List);

            ZoomScale(pane.XAxis, zoomFraction, x, isZoomOnCenter);
            ZoomScale(pane.X2Axis, zoomFraction, x2, isZoomOnCenter);
            for (int i = 0; i < pane.YAxisList.Count; ++i)
                ZoomScale(pane.YAxisList[i], zoomFraction, yList[i], isZoomOnCenter);
            for (int i = 0; i < pane.Y2AxisList.Count; ++i)
                ZoomScale(pane.Y2AxisList[i], zoomFraction, y2List[i], isZoomOnCenter);
            using (Graphics g = this.CreateGraphics())
            {
                pane.AxisChange(g);
            }
            if (isRefresh)
            {
                this.Refresh();
            }
        }
        /// <summary>
        /// Commits the pan as one undo step if the pane changed, and reports it as a Pan.
        /// </summary>
        private void HandlePanFinish()
        {
            if (_zoomState != null && _zoomState.IsChanged(_dragPane))
            {
                ZoomState oldState = _zoomState;
                ZoomStatePush(_dragPane);
                if (ZoomEvent != null)
                    ZoomEvent(this, oldState, new ZoomState(_dragPane, ZoomState.StateType.Pan));
                _zoomState = null;
            }
        }
        /// <summary>
        /// Restores the press snapshot if the pan moved anything, then stops panning.
        /// </summary>
        private void HandlePanCancel()
        {
            if (_isPanning)
            {
                if (_zoomState != null)
                {
                    if (_zoomState.IsChanged(_dragPane))
                        ZoomStateRestore(_dragPane);
                }
                _isPanning = false;
                Refresh();
                ZoomStateClear();
            }
        }
        #endregion
        /// <summary>
        /// Applies a box zoom on release. The release point is clamped to the chart, and a band of
        /// 4 pixels or less in width or height is ignored. Otherwise both corners are converted to
        /// values on every axis, and each axis gets the range between them, unless any span is
        /// below ZoomResolution.
        /// </summary>
        private void HandleZoomFinish(object sender,
            System.Windows.Forms.MouseEventArgs e)
        {
            PointF dpt = BoundPointToRect(new Point(e.X, e.Y), _dragPane.Chart.Rect);
            if (Math.Abs(dpt.X - _dragStartPt.X) > 4 &&
                Math.Abs(dpt.Y - _dragStartPt.Y) > 4)
            {
                double x1, x2, yL1, yL2;
                double[] yL1List, yL2List;
                double[] yR1List, yR2List;
                _dragPane.ReverseTransform(_dragStartPt, out x1, out yL1,
                    out yL1List, out yR1List);
                _dragPane.ReverseTransform(dpt, out x2, out yL2,
                    out yL2List, out yR2List);
                var invalidZoom = false;
                if (Math.Abs(x1 - x2) < ZoomResolution ||
                    Math.Abs(yL1 - yL2) < ZoomResolution)
                {
                    invalidZoom = true;
                }

                if (!invalidZoom)
                {
                    for (int i = 0; i < yL1List.Length; i++)
                    {
                        if (Math.Abs(yL1List[i] - yL2List[i]) < ZoomResolution)
                        {
                            invalidZoom = true;
                            break;
                        }
                    }
                    for (int i = 0; i < yR1List.Length; i++)
                    {
                        if (Math.Abs(yR1List[i] - yR2List[i]) < ZoomResolution)
                        {
                            invalidZoom = true;
                            break;
                        }
                    }
                }
                if (!invalidZoom)
                {
                    ZoomState oldState = _zoomState;
                    // The snapshot is pushed before the scales change, so undo returns to the view
                    // from before the zoom.
                    ZoomStatePush(_dragPane);

                    _dragPane.XAxis.Scale.Min = Math.Min(x1, x2);
                    _dragPane.XAxis.Scale.MinAuto = false;
                    _dragPane.XAxis.Scale.Max = Math.Max(x1, x2);
                    _dragPane.XAxis.Scale.MaxAuto = false;

                    _dragPane.X2Axis.Scale.Min = Math.Min(yL1, yL2);
                    _dragPane.X2Axis.Scale.MinAuto = false;
                    _dragPane.X2Axis.Scale.Max = Math.Max(yL1, yL2);
                    _dragPane.X2Axis.Scale.MaxAuto = false;

                    for (int i = 0; i < yL1List.Length; i++)
                    {
                        _dragPane.YAxisList[i].Scale.Min = Math.Min(yL1List[i], yL2List[i]);
                        _dragPane.YAxisList[i].Scale.Max = Math.Max(yL1List[i], yL2List[i]);
                        _dragPane.YAxisList[i].Scale.MinAuto = false;
                        _dragPane.YAxisList[i].Scale.MaxAuto = false;
                    }
                    for (int i = 0; i < yR1List.Length; i++)
                    {
                        _dragPane.Y2AxisList[i].Scale.Min = Math.Min(yR1List[i], yR2List[i]);
                        _dragPane.Y2AxisList[i].Scale.Max = Math.Max(yR1List[i], yR2List[i]);
                        _dragPane.Y2AxisList[i].Scale.MinAuto = false;
                        _dragPane.Y2AxisList[i].Scale.MaxAuto = false;
                    }
                    if (ZoomEvent != null)
                        ZoomEvent(this, oldState, new ZoomState(_dragPane, ZoomState.StateType.Zoom));
                    using (Graphics g = this.CreateGraphics())
                    {
                        _dragPane.AxisChange(g);

                    }
                    ResizePan(_dragPane);
                }

                Refresh();
            }
        }

        /// <summary>
        /// A box zoom changes no scales before release, so cancelling only stops the band and drops
        /// the snapshot.
        /// </summary>
        private void HandleZoomCancel()
        {
            if (_isZooming)
            {
                _isZooming = false;
                Refresh();
                ZoomStateClear();
            }
        }
        /// <summary>
        /// Clamps a point into rect on each axis separately: with rect spanning 10..110 across and
        /// 20..80 down, (150, 5) becomes (110, 20).
        /// </summary>
        private PointF BoundPointToRect(Point mousePt, RectangleF rect)
        {
            PointF ret = new PointF(mousePt.X, mousePt.Y);
            if (mousePt.X < rect.X)
                ret.X = rect.X;
            if (mousePt.X > rect.Right)
                ret.X = rect.Right;
            if (mousePt.Y < rect.Y)
                ret.Y = rect.Y;
            if (mousePt.Y > rect.Bottom)
                ret.Y = rect.Bottom;
            return ret;
        }
        #region   打印相关
        /// <summary>
        /// Menu click handlers that open page setup and printing.
        /// </summary>
        protected void MenuClick_PageSetup(object sender, EventArgs e)
        {
            DoPageSetup();
        }
        protected void MenuClick_Print(object sender, EventArgs e)
        {
            DoPrint();
        }

        /// <summary>
        /// Prints the master pane into the page margins, then restores it. Pen and font scaling
        /// flags of the master and each pane are saved first, and with _isPrintScaleAll set the
        /// panes are forced to scale for paper. When filling the page while keeping aspect, the
        /// smaller ratio wins: 800 by 600 into 650 by 900 margins gives 0.8125, or 650 by 487.5.
        /// </summary>
        private void Graph_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            MasterPane master = this.MasterPane;

            // Save the original MasterPane and PaneList scale values, then change them
            // temporarily while printing
            bool[] isPenSave = new bool[master.PaneList.Count + 1];
            // Slot 0 holds the master pane's flag and slot i + 1 the flag of pane i.
            bool[] isFontSave = new bool[master.PaneList.Count + 1];
            isPenSave[0] = master.IsPenWidthScaled;
            isFontSave[0] = master.IsFontsScaled;
            for (int i = 0; i < master.PaneList.Count; i++)
            {
                isPenSave[i + 1] = master[i].IsPenWidthScaled;
                isFontSave[i + 1] = master[i].IsFontsScaled;
                if (_isPrintScaleAll)
                {
                    master[i].IsPenWidthScaled = true;
                    master[i].IsFontsScaled = true;
                }
            }

            RectangleF rectSave = master.Rect;
            SizeF sizeTemp = master.Rect.Size;
            if (this._isPrintFillPage && this._isPrintKeepAspectRatio)
            {
                //有较小者确定
                float scale1 = e.MarginBounds.Width / sizeTemp.Width;
                float scale2 = e.MarginBounds.Height / sizeTemp.Height;
                float scale = Math.Min(scale1, scale2);

                sizeTemp.Width *= scale;
                sizeTemp.Height *= scale;
            }
            else if (this._isPrintFillPage)
            {
                // Without keeping aspect, filling stretches to the full margin size; with filling
                // off, the screen size is kept.
                sizeTemp = e.MarginBounds.Size;
            }
            master.ReSize(e.Graphics, new RectangleF(e.MarginBounds.Left,
                e.MarginBounds.Top, sizeTemp.Width, sizeTemp.Height));
            master.Draw(e.Graphics);

            // The pane is laid out again at its saved screen rect, so the control draws as before
            // once printing ends.
            using (Graphics g = this.CreateGraphics())
            {
                // Tell the control to redraw itself.
                master.ReSize(g, rectSave);
            }

            // Restore the original scale values
            master.IsPenWidthScaled = isPenSave[0];
            master.IsFontsScaled = isFontSave[0];

            for (int i = 0; i < master.PaneList.Count; i++)
            {
                master[i].IsPenWidthScaled = isPenSave[i + 1];
                master[i].IsFontsScaled = isFontSave[i + 1];
            }
        }
        /// <summary>
        /// Created on first read with Graph_PrintPage attached. A document assigned through the
        /// setter is used as given, and the handler is attached only to one created here.
        /// </summary>
        private PrintDocument _pdSave = null;
        public PrintDocument PrintDocument
        {
            get
            {
                try
                {
                    if (_pdSave == null)
                    {
                        _pdSave = new PrintDocument();
                        _pdSave.PrintPage += new PrintPageEventHandler(this.Graph_PrintPage);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                return _pdSave;
            }
            set
            {
                _pdSave = value;
            }
        }

        /// <summary>
        /// Copies the dialog's printer and page settings back into the document on OK; any error is
        /// shown in a message box.
        /// </summary>
        public void DoPageSetup()
        {
            PrintDocument docToPrint = PrintDocument;

            try
            {
                if (docToPrint != null)
                {
                    PageSetupDialog pageSetupDialog1 = new PageSetupDialog();
                    pageSetupDialog1.Document = docToPrint;

                    if (pageSetupDialog1.ShowDialog() == DialogResult.OK)
                    {
                        docToPrint.PrinterSettings = pageSetupDialog1.PrinterSettings;
                        docToPrint.DefaultPageSettings = pageSetupDialog1.PageSettings;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Prints through the shared document after the user confirms the print dialog; errors are
        /// shown in a message box.
        /// </summary>
        public void DoPrint()
        {
            try
            {
                PrintDocument docToPrint = PrintDocument;

                if (docToPrint != null)
                {
                    PrintDialog printDialog1 = new PrintDialog();
                    printDialog1.Document = docToPrint;

                    if (printDialog1.ShowDialog() == DialogResult.OK)
                    {
                        docToPrint.Print();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Opens a non-modal preview owned by this control.
        /// </summary>
        public void DoPrintPreview()
        {
            try
            {
                PrintDocument docToPrint = PrintDocument;
                if (docToPrint != null)
                {
                    PrintPreviewDialog printPreviewDialog1 = new PrintPreviewDialog();
                    printPreviewDialog1.Document = docToPrint;
                    printPreviewDialog1.Show(this);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
        /// <summary>
        /// Access is locked like painting; assigning null makes BeenDisposed report true.
        /// </summary>
        [Bindable(false),
        Browsable(false),
        DesignerSerializationVisibility(
            DesignerSerializationVisibility.Hidden)]
        public MasterPane MasterPane
        {
            get
            {
                lock (this)
                {
                    return _masterPane;
                }
            }
            set
            {
                lock (this)
                {
                    _masterPane = value;
                }
            }
        }
        private MasterPane _masterPane = null;
        [Bindable(false),
        Browsable(false),
        DesignerSerializationVisibility(
            DesignerSerializationVisibility.Hidden)]
        public GraphPane GraphPane
        {
            // Reads the first pane, or null when there is none; assigning replaces every pane with
            // the one given.
            get
            {
                lock (this)
                {
                    if (_masterPane != null && _masterPane.PaneList.Count > 0)
                        return _masterPane[0];
                    else
                        return null;
                }
            }
            set
            {
                lock (this)
                {
                    if (_masterPane != null)
                    {
                        _masterPane.PaneList.Clear();
                        _masterPane.Add(value);
                    }
                }
            }
        }
        /// <summary>
        /// When true, idle mouse moves show the values under the pointer instead of point values.
        /// </summary>
        private bool _isShowCursorValues = false;
        [Bindable(true),
        Category("Display"),
        NotifyParentProperty(true),
        DefaultValue(false),
        Description("是否浮窗显示鼠标所在位置的坐标轴对应数值")]
        public bool IsShowCursorValues
        {
            get { return _isShowCursorValues; }
            set { _isShowCursorValues = value; }
        }
        /// <summary>
        /// One dialog shared by SaveAs, SaveAsBitmap and SaveAsEmf, each of which overwrites its
        /// Filter.
        /// </summary>
        private SaveFileDialog _saveFileDialog = new SaveFileDialog();
        [Bindable(true),
        Category("Display"),
        NotifyParentProperty(true),
        DefaultValue(true),
        Description("Provides access to the SaveFileDialog for the 'Save As' menu item")
        ]
        public System.Windows.Forms.SaveFileDialog SaveFileDialog
        {
            get { return _saveFileDialog; }
            set { _saveFileDialog = value; }
        }
        /// <summary>
        /// When true, printing forces pen and font scaling on every pane for the duration of the
        /// page.
        /// </summary>
        private bool _isPrintScaleAll = true;
        private bool _isPrintKeepAspectRatio = true;
        [Bindable(true),
        Category("Display"),
        NotifyParentProperty(true),
        DefaultValue(true),
        Description("true to preserve the displayed aspect ratio when printing")
        ]
        public bool IsPrintKeepAspectRatio
        {
            get { return _isPrintKeepAspectRatio; }
            set { _isPrintKeepAspectRatio = value; }
        }
        /// <summary>
        /// Numeric format for the value labels built by MakeValueLabel.
        /// </summary>
        private string _pointValueFormat = "G";
        [Bindable(true),
        Category("Display"),
        NotifyParentProperty(true),
        DefaultValue("G"),
        Description("Sets the numeric display format string for the point value tooltips")
        ]
        public string PointValueFormat
        {
            get { return _pointValueFormat; }
            set { _pointValueFormat = value; }
        }
        /// <summary>
        /// When true, a print fills the page margins, subject to IsPrintKeepAspectRatio.
        /// </summary>
        private bool _isPrintFillPage = true;
        private double _zoomStepFraction = 0.1;//刻度缩小越大，则刻度显示范围越大
        /// <summary>
        /// The fraction added to or taken from 1 for each wheel notch: 0.1 gives factors 1.1 and
        /// 0.9. A value of 1 or more makes the zoom-in factor 0 or negative, which ZoomScale
        /// rejects, so that notch does nothing.
        /// </summary>
        [Bindable(true),
        Category("Display"),
        NotifyParentProperty(true),
        DefaultValue(0.1),
        Description("Sets the step size fraction for zooming with the mouse wheel")
        ]
        public double ZoomStepFraction
        {
            get { return _zoomStepFraction; }
            set { _zoomStepFraction = value; }
        }
        /// <summary>
        /// When true, the wheel zooms about the value under the pointer instead of each axis
        /// midpoint.
        /// </summary>
        private bool _isZoomOnMouseCenter = false;
        [Bindable(true),
        Category("Display"),
        NotifyParentProperty(true),
        DefaultValue(false),
        Description("鼠标滚动时，是否以鼠标所在位置为中心进行放大缩小")
        ]
        public bool IsZoomOnMouseCenter
        {
            get { return _isZoomOnMouseCenter; }
            set { _isZoomOnMouseCenter = value; }
        }
        /// <summary>
        /// True once _masterPane is null, which Dispose causes and assigning null to MasterPane
        /// also does.
        /// </summary>
        [Bindable(false),
        Browsable(false),
        DesignerSerializationVisibility(
            DesignerSerializationVisibility.Hidden)]
        public bool BeenDisposed
        {
            get
            {
                lock (this)
                {
                    return _masterPane == null;
                }
            }
        }
        /// <summary>
        /// Throws BTSGraphException after dispose or when the first pane slot is null; otherwise
        /// the master pane renders the image.
        /// </summary>
        [Bindable(false),
        Browsable(false),
        DesignerSerializationVisibility(
            DesignerSerializationVisibility.Hidden)]
        public Image GetImage()
        {
            lock (this)
            {
                if (BeenDisposed || _masterPane == null || _masterPane[0] == null)
                    throw new BTSGraphException("The control has been disposed");
                else
                    return _masterPane.GetImage();
            }
        }
        /// <summary>
        /// Return true to mark the event handled, which skips the control's own handling.
        /// </summary>
        public delegate bool BTSMouseEventHandler(BTSGraphControl sender, MouseEventArgs e);
        [
        Bindable(false), Browsable(false)
        ]
        public event MouseEventHandler MouseDown;

        [
        Bindable(false), Browsable(false)
        ]
        public event MouseEventHandler MouseUp;

        [
        Bindable(false), Browsable(false)
        ]
        private event MouseEventHandler MouseMove;

        /// <summary>
        /// Asked on every press before any gesture starts; returning true leaves the press
        /// unhandled by the control.
        /// </summary>
        [
        Bindable(true),
        Category("Events"),
        Description("Subscribe to be notified when the left mouse button is clicked down")
        ]
        public event BTSMouseEventHandler MouseDownEvent;

        /// <summary>
        /// Asked on every release; returning true also skips the gesture reset.
        /// </summary>
        [
        Bindable(true),
        Category("Events"),
        Description("Subscribe to be notified when the left mouse button is released")
        ]
        public event BTSMouseEventHandler MouseUpEvent;

        /// <summary>
        /// Asked on every move before hover and gesture handling.
        /// </summary>
        [
        Bindable(true),
        Category("Events"),
        Description("Subscribe to be notified when the mouse is moved inside the control")
        ]
        public event BTSMouseEventHandler MouseMoveEvent;

        /// <summary>
        /// Asked first on a press with Clicks above 1. If it returns false, MouseDownEvent is still
        /// asked, but no gesture starts either way.
        /// </summary>
        [
        Bindable(true),
        Category("Events"),
        Description("Subscribe to be notified when the left mouse button is double-clicked")
        ]
        public event BTSMouseEventHandler DoubleClickEvent;

    }
}
