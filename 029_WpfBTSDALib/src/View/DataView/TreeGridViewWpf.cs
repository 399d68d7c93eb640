/*
 * Draws a grid of rows itself, without child elements. The control sizes itself to RowCount times
 * RowHeight by the summed widths of visible Columns. OnRender raises RowRender only for rows that
 * overlap the rect built from HorizontalOffset, VerticalOffset, DisplayWidth and DisplayHeight, so
 * subscribers do all row painting. Mouse presses and drags keep a list of selected row indices
 * around an anchor row and raise RowMouseDown. A double-click records its row, then raises
 * RowMouseDoubleClick and CurrDoubleClickRowChanged. RowHeight and the display size should be set
 * before RowCount, because its setter resizes from them.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using WpfControl.Global;

namespace WpfBTSDALib.View.DataView
{
    public  class TreeGridViewWpf : Control
    {
        public  List<TreeGridColumnWpf> Columns { get; set; } = new List<TreeGridColumnWpf>();
        public double ScrollBarThickness { get; set; } = 14;
        /// <summary>
        /// 指示树形折叠符号所在列的宽
        /// </summary>
        public double FoldFontWidth { get; set; } = 10;

        /// <summary>
        /// Row i spans i*RowHeight to (i+1)*RowHeight in control coordinates, and every row
        /// calculation divides or multiplies by this value. It stays 0 until set, so give it a
        /// positive value before rows are sized, hit-tested or drawn.
        /// </summary>
        public double RowHeight { get; set; }

        readonly List<int> _selectRows = new List<int>();
        /// <summary>
        /// Holds _selectRows as it stood on the last left press, after any clearing; Shift and drag
        /// ranges are toggled onto this base.
        /// </summary>
        readonly List<int> _selectRowsTemp = new List<int>();
        /// <summary>
        /// Anchor row for range selection, -1 when none; a plain or Ctrl left click moves it, and a
        /// Shift click keeps it.
        /// </summary>
        int _currentRowIndex = -1;
        int _currentDoubleClickRow = -1;
        /// <summary>
        /// Set from outside this class; while it is true OnMouseMove skips drag selection, and
        /// OnMouseUp resets it to false.
        /// </summary>
        bool _inExpandCollapseMouseCapture = false;
        public bool InExpandCollapseMouseCapture
        {
            get { return _inExpandCollapseMouseCapture; }
            set { _inExpandCollapseMouseCapture = value; }
        }

        int _rowCount;

        SolidColorBrush _fontSolidColorBrush;

       
        public int CurrentRowIndex => _currentRowIndex;
        public int CurrentDoubleClickRow => _currentDoubleClickRow;
        public int RowCount
        {
            get
            {
                return _rowCount;
            }
            // Clears the anchor and the double-click row, and raises CurrDoubleClickRowChanged
            // with -1 before the new count is stored. It then resizes; the selection list is left
            // unchanged.
            set
            {
                _currentRowIndex = -1;
                _currentDoubleClickRow = -1;
                OnCurrDoubleClickRowChanged();
                _rowCount = value;
                ResetSize();
            }
        }

        /// <summary>
        /// Row under the top of the visible rect, truncated and never below 0; with RowHeight 20
        /// and VerticalOffset 95 it is 4.
        /// </summary>
        public int FirstRowIndex
        {
            get
            {
                return Math.Max((int)(VerticalOffset / RowHeight), 0);
            }
        }
        /// <summary>
        /// Row at the visible rect's bottom, capped at RowCount; with RowHeight 20, offset 95 and a
        /// visible height of 200 the bottom is 295 and the result is 14.
        /// </summary>
        public int LastRowIndex
        {
            get
            {
                return Math.Min((int)(GetVisibleRect().Bottom / RowHeight), (int)RowCount);
            }
        }
        public List<int> SelectRows
        {
            get { return _selectRows; }
        }

        public event RowRenderEventHandler RowRender;
        public event RowMouseDownEventHandler RowMouseDown;
        public event RowMouseDownEventHandler RowMouseDoubleClick;
        public event RowEventHandler CurrDoubleClickRowChanged;

        public event EventHandler AfterPaint;

        internal SolidColorBrush FontSolidColorBrush
        {
            get { return _fontSolidColorBrush; }
        }

        public SolidColorBrush CellBackgroundBrush { get ; set ; }

        public SolidColorBrush CellBorderBrush { get; set; }

        public SolidColorBrush SelectColBackgroundBrush { get; set; }

        public SolidColorBrush UnSelectFontBrush { get; set; }
        public SolidColorBrush SelectBorderBrush { get; set; }

        /// <summary>
        /// Guards the default style override in the constructor, because WPF allows
        /// OverrideMetadata only once per type and throws on a second call.
        /// </summary>
        public static bool IsRegistered { get; set; } = false;
        /// <summary>
        /// These dependency properties are registered without metadata, so setting them does not by
        /// itself re-render or re-measure the control.
        /// </summary>
        public static readonly DependencyProperty VerticalOffsetProperty =
            DependencyProperty.Register("VerticalOffset", typeof(double), typeof(TreeGridViewWpf));

        public double VerticalOffset
        {
            get { return (double)GetValue(VerticalOffsetProperty); }
            set { SetValue(VerticalOffsetProperty, value); }
        }

        public static readonly DependencyProperty HorizontalOffsetProperty =
         DependencyProperty.
             Register("HorizontalOffset", typeof(double), typeof(TreeGridViewWpf));

        public double HorizontalOffset
        {
            get { return (double)GetValue(HorizontalOffsetProperty); }
            set { SetValue(HorizontalOffsetProperty, value); }
        }

        public static readonly DependencyProperty DisplayHeightProperty =
         DependencyProperty.
             Register("DisplayHeight", typeof(double), typeof(TreeGridViewWpf));

        public double DisplayHeight
        {
            get { return (double)GetValue(DisplayHeightProperty); }
            set { SetValue(DisplayHeightProperty, value); }
        }

        public static readonly DependencyProperty DisplayWidthProperty =
         DependencyProperty.
             Register("DisplayWidth", typeof(double), typeof(TreeGridViewWpf));

        public double DisplayWidth
        {
            get { return (double)GetValue(DisplayWidthProperty); }
            set { SetValue(DisplayWidthProperty, value); }
        }


        public static readonly DependencyProperty GridViewHeardWidthProperty =
        DependencyProperty.
            Register("GridViewHeardWidth", typeof(double), typeof(TreeGridViewWpf));

        public double GridViewHeardWidth
        {
            get { return (double)GetValue(GridViewHeardWidthProperty); }
            set { SetValue(GridViewHeardWidthProperty, value); }
        }


        public TreeGridViewWpf()
        {
            if (!IsRegistered)
            {
                DefaultStyleKeyProperty.OverrideMetadata(typeof(TreeGridViewWpf), new FrameworkPropertyMetadata(typeof(TreeGridViewWpf)));
                IsRegistered = true;
            }

            RefreshSolidColorBrush();

            // Aliased edge mode draws shape edges without anti-aliasing, which keeps thin lines
            // drawn by RowRender handlers sharp.
            SetValue(RenderOptions.EdgeModeProperty, EdgeMode.Aliased);
        }

        public Rect GetVisibleRect()
        {
            // Origin is the scroll offsets and size is the smaller of the display size and the
            // actual size, so a control smaller than the display area is not treated as visible
            // beyond its bounds.
            return new Rect(HorizontalOffset, VerticalOffset, Math.Min(DisplayWidth, ActualWidth), Math.Min(DisplayHeight, ActualHeight));
        }

        public void RefreshSolidColorBrush()
        {
            _fontSolidColorBrush = ResourcesEnums.GetSolidColorBrush(ResourcesEnums.Type.TextDefaultBackGround, Brushes.Black.Color, 1);
            CellBackgroundBrush = ResourcesEnums.GetSolidColorBrush(ResourcesEnums.Type.DataGridTitleBackGround, Brushes.White.Color, 1);
            CellBorderBrush = ResourcesEnums.GetSolidColorBrush(ResourcesEnums.Type.TextDefaultBackGround, Color.FromArgb(255, 204, 204, 204), 0.1);
            SelectColBackgroundBrush = ResourcesEnums.GetSolidColorBrush(ResourcesEnums.Type.Main, Brushes.Black.Color, 0.5);
            UnSelectFontBrush = ResourcesEnums.GetSolidColorBrush(ResourcesEnums.Type.WindowPopupBackGround, Color.FromArgb(255, 140, 140, 140), 0.5);
            SelectBorderBrush = ResourcesEnums.GetSolidColorBrush(ResourcesEnums.Type.WH_VerticalScrollBarButton, Brushes.Gold.Color, 1);
        }

        public int RowFromPoint(Point point)
        {
            int result = -1;

            // Truncates Y by RowHeight: with RowHeight 20, Y 45 gives row 2. A point at or past
            // the last row yields 0 rather than -1, so a press below the rows acts on row 0.
            result = (int)(point.Y / RowHeight);

            if (result >= _rowCount)
            {
                result = 0;
            }

            return result;
        }

        /// <summary>
        /// Toggles one row, removing it if present and adding it otherwise, and ignores -1. Because
        /// it toggles, applying a range onto a base that already holds some of those rows deselects
        /// them.
        /// </summary>
        protected void SelectRow(int iRowIndex)
        {
            if (iRowIndex != -1)
            {
                if (_selectRows.Contains(iRowIndex))
                {
                    _selectRows.Remove(iRowIndex);
                }
                else
                {
                    _selectRows.Add(iRowIndex);
                }
            }
        }

        /// <summary>
        /// True from a press of any button until release, and OnMouseMove extends a drag selection
        /// only while it is true.
        /// </summary>
        bool _isMouseDown = false;
        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            try
            {
                base.OnMouseDown(e);
                _isMouseDown = true;
                Point mousePosition = e.GetPosition(this);

                int iRowIndex = RowFromPoint(mousePosition);

                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    // Modifiers are compared for equality, so only Ctrl alone keeps the existing
                    // selection; Ctrl+Shift clears it and acts like a plain click.
                    if (Keyboard.Modifiers != ModifierKeys.Control)
                    {
                        _selectRows.Clear();
                    }

                    _selectRowsTemp.Clear();
                    _selectRowsTemp.AddRange(_selectRows);
                    SelectRow(iRowIndex);

                    // Shift alone rebuilds the selection from the snapshot plus the range between
                    // anchor and click. Shift also cleared the selection above, so the snapshot is
                    // empty: with anchor 3 and a click on row 7, rows 3 to 7 end up selected.
                    // Without an anchor, only the clicked row stays toggled.
                    if (Keyboard.Modifiers == ModifierKeys.Shift)
                    {
                        if (_currentRowIndex != -1)
                        {
                            _selectRows.Clear();
                            _selectRows.AddRange(_selectRowsTemp);
                            for (int i = Math.Min(iRowIndex, _currentRowIndex); i <= Math.Max(iRowIndex, _currentRowIndex); i++)
                            {
                                SelectRow(i);
                            }
                        }
                    }
                    else
                    {
                        _currentRowIndex = iRowIndex;
                    }
                }

                if (RowMouseDown != null)
                {
                    RowMouseDown(this, new RowMouseDownEventAgrs(iRowIndex, mousePosition, e.ChangedButton));
                }

             
            }
            catch (Exception ex)
            {

                // Exceptions in the mouse handlers are logged and swallowed rather than
                // propagated.
                Common.LogFile.LogErr(ex.ToString());
            }
        }

      

        protected override void OnMouseUp(MouseButtonEventArgs e)
        {
            try
            {
                
                _inExpandCollapseMouseCapture = false;
                _isMouseDown = false;
                base.OnMouseUp(e);

                // Within this class only mouse-up calls InvalidateVisual, so selection made on
                // press and drag is redrawn on release.
                this.InvalidateVisual();

            }
            catch (Exception ex)
            {

                Common.LogFile.LogErr(ex.ToString());
            }

        }


        protected override void OnMouseMove(MouseEventArgs e)
        {
            try
            {
                if (!_inExpandCollapseMouseCapture && _isMouseDown)
                {
                    if (e.LeftButton == MouseButtonState.Pressed)
                    {
              
                        int iRowIndex = RowFromPoint(e.GetPosition(this));
                        if (iRowIndex != -1)
                        {
                            if (_currentRowIndex != -1)
                            {
                                // Each move rebuilds from the press-time snapshot rather than
                                // adding to the current list, so dragging back toward the anchor
                                // shrinks the range. With anchor 2 and the pointer on row 5, rows
                                // 2 to 5 are toggled onto the snapshot.
                                _selectRows.Clear();
                                _selectRows.AddRange(_selectRowsTemp);
                                for (int i = Math.Min(iRowIndex, _currentRowIndex); i <= Math.Max(iRowIndex, _currentRowIndex); i++)
                                {
                                    SelectRow(i);

                                }
                            }
                        }
                    }
                }

                base.OnMouseMove(e);
            }
            catch (Exception ex)
            {

                Common.LogFile.LogErr(ex.ToString());
            }
        }


        protected override void OnMouseDoubleClick(MouseButtonEventArgs e)
        {

            try
            {
                base.OnMouseDoubleClick(e);


                Point mousePosition = e.GetPosition(this);

                int iRowIndex = RowFromPoint(mousePosition);

                // Stored before the handlers run so they can read CurrentDoubleClickRow;
                // CurrDoubleClickRowChanged follows even if the row is unchanged.
                _currentDoubleClickRow = iRowIndex;
                if (RowMouseDoubleClick != null)
                {
                    RowMouseDoubleClick(this, new RowMouseDownEventAgrs(iRowIndex, mousePosition, e.ChangedButton));
                }

                OnCurrDoubleClickRowChanged();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogDebug(ex.ToString());
            }

        }

      

        public void ResetSize()
        {
            // Height covers all rows, not only visible ones; VerticalOffset then picks which rows
            // are drawn.
            double height = RowCount * RowHeight;

            double width = 0;

            //计算本身宽之和
            foreach (TreeGridColumnWpf col in Columns)
            {
                if (col.Visible)
                {
                    width += col.ActualWidth;
                }
            }


            // Example with visible columns totalling 300, ScrollBarThickness 14 and DisplayWidth
            // 500. When rows exceed DisplayHeight, Width is max(314, 486) = 486 and
            // GridViewHeardWidth is 500. Otherwise Width is max(314, 500) = 500 and
            // GridViewHeardWidth is 500.
            if (height > DisplayHeight)
            {
                this.Width = Math.Max(width + ScrollBarThickness, DisplayWidth - ScrollBarThickness);
                GridViewHeardWidth = (Width + ScrollBarThickness);
            }
            else
            {
                this.Width = Math.Max(width +ScrollBarThickness, DisplayWidth);
                GridViewHeardWidth = Width;
            }

            this.Height = height;
        }


        void OnCurrDoubleClickRowChanged()
        {
            if (CurrDoubleClickRowChanged != null)
            {

                CurrDoubleClickRowChanged(this, new RowEventAgrs(_currentDoubleClickRow));
            }

        }

        protected override void OnRender(DrawingContext dc)
        {
            try
            {
                base.OnRender(dc);
                RenderAllRows(dc);

                if (AfterPaint != null)
                {
                    AfterPaint(this, new EventArgs());
                }
            }
            catch (Exception ex)
            {

                Common.LogFile.LogDebug(ex.ToString());
            }
        }

        public bool IsOnRender(Rect rect)
        {
            Rect visibleRect = GetVisibleRect();
            // Comparisons are strict, so a rect that only touches the visible edge counts as
            // rendered.
            if (rect.Left > visibleRect.Right || rect.Top > visibleRect.Bottom || rect.Bottom < visibleRect.Top || rect.Right < visibleRect.Left)
            {
                return false;
            }
            else
            {
                return true;
            }
        }


        void RenderAllRows(DrawingContext dc)
        {
            try
            {
                Rect visibleRect = GetVisibleRect();
                // One extra row is added above and below the visible range. With RowHeight 20, top
                // 95 and bottom 295, iFirst is 3 and iLast 15, so rows 3 to 14 are raised. iLast
                // is capped at RowCount.
                int iFirst = (int)(visibleRect.Top / RowHeight) - 1;

                if (iFirst <= 0)
                {
                    iFirst = 0;
                }

                int iLast = (int)(visibleRect.Bottom / RowHeight) + 1;

                if (iLast > RowCount)
                {
                    iLast = RowCount;
                }

                for (int i = iFirst; i < iLast; i++)
                {
                    // Spans the full control Width, inset by one unit on each side, and is not
                    // limited to visible columns.
                    Rect rowRect = new Rect(1, i * RowHeight, this.Width - 2, RowHeight);

                    if (RowRender != null)
                    {
                        bool isSelected = false;
                        if (_selectRows.Contains(i))
                        {
                            isSelected = true;
                        }
                        RowRender(this, new RowRenderEventArgs(dc, rowRect, i, isSelected));
                    }
                }
            }
            catch (Exception ex)
            {

                Common.LogFile.LogDebug(ex.ToString());
            }

        }

        public void SetCurrRow(int rowIndex)
        {
            _currentRowIndex = rowIndex;
        }

        public void SetCurrDoubleClickRow(int nRowIndex)
        {
            _currentDoubleClickRow = nRowIndex;
            OnCurrDoubleClickRowChanged();
        }
    }



    /// <summary>
    /// The DrawingContext belongs to the current OnRender pass, so handlers must draw during the
    /// event and not keep it.
    /// </summary>
    public class RowRenderEventArgs : EventArgs
    {
        private DrawingContext _drawing;
        private Rect _rowBounds;
        private int _rowIndex;
        private bool _isSelected;

        public DrawingContext Drawing
        {
            get { return _drawing; }
        }

        public Rect RowBounds
        {
            get { return _rowBounds; }
        }

        public int RowIndex
        {
            get { return _rowIndex; }
        }

        public bool IsSelected
        {
            get { return _isSelected; }
        }

        public RowRenderEventArgs(DrawingContext dc, Rect rowBounds, int rowIndex, bool isSelected)
        {
            _drawing = dc;
            _rowBounds = rowBounds;
            _rowIndex = rowIndex;
            _isSelected = isSelected;
        }
    }

    /// <summary>
    /// Shared by RowMouseDown and RowMouseDoubleClick; RowIndex comes from RowFromPoint, so a point
    /// below the last row reports 0.
    /// </summary>
    public class RowMouseDownEventAgrs : EventArgs
    {
        private int _rowIndex;
        private Point _location;
        private MouseButton _button;

        public int RowIndex
        {
            get { return _rowIndex; }
        }

        public Point Location
        {
            get { return _location; }
        }

        public MouseButton Button
        {
            get { return _button; }
        }

        public RowMouseDownEventAgrs(int rowIndex, Point location, MouseButton button)
        {
            _rowIndex = rowIndex;
            _location = location;
            _button = button;


        }
    }

    public class RowEventAgrs : EventArgs
    {
        private int _rowIndex;

        public int RowIndex
        {
            get { return _rowIndex; }
        }

        public RowEventAgrs(int rowIndex)
        {
            _rowIndex = rowIndex;
        }
    }


}
