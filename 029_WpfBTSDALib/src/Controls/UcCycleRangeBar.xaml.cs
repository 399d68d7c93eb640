/*
 * Draws a row of numbered cycle cells with one or more highlighted selection blocks over them, and
 * lets the user move the selection. The selection is held either as a single window Min..Max or as
 * the ordered 1-based intervals in ListRange. ResetRange turns whichever applies into pixel
 * rectangles by dividing the width of gridBack by Count. Setting Count rebuilds the backGrid cell
 * list, and changes to Min, Max, ListRange or the control size each call ResetRange. The arrow
 * buttons, a background click (only while ListRange is empty) and a drag of a single block move
 * the selection and report through ValueChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Windows.Media;
using System.Windows.Input;

namespace WpfBTSDALib.Controls
{
    /// <summary>
    /// 循环设备范围日历控件
    /// </summary>
    /// <remarks>
    /// 前台目前是使用直线做已选范围的效果实现,该数据应与滚动条对应
    /// 且必须保证已选范围的第一个开始点数据应永远约滚动条框的实际值一致
    /// </remarks>
    public partial class UcCycleRangeBar : UserControl, INotifyPropertyChanged
    {
        public static object dragLock = new object();

        #region Event
        /// <summary>
        /// Raised by both arrow buttons, by a background click that lands on a cell, and on the
        /// release that ends a drag; the drag path passes null instead of an EventArgs instance.
        /// </summary>
        public event EventHandler ValueChanged;
        public event EventHandler BarDragMoving;
        #endregion

        ///<summary>
        /// 已选范围集合
        /// 必须保证数据是从1开始的区间块,且按顺序
        /// </summary>
        public List<System.Drawing.Point> ListRange
        {
            get { return listRange; }
            set
            {
                // object.Equals on a List compares references, so assigning the same list again
                // after editing it in place does not redraw; the arrow handlers edit in place and
                // call ResetRange themselves.
                if (object.Equals(ListRange, value))
                {
                    return;
                }
                this.listRange = value;
                ResetRange();
                OnNotify(new PropertyChangedEventArgs("ListRange"));
            }
        }
        /// <summary>
        /// Starts empty, so ResetRange draws from Min and Max until a list with two or more
        /// intervals is assigned.
        /// </summary>
        private List<System.Drawing.Point> listRange = new List<System.Drawing.Point>();
        ///<summary>
        /// 循环总数(对应小方块数)
        /// </summary>
        public uint Count
        {
            get { return count; }
            set
            {
                if (count == value)
                {
                    return;
                }

                // Zero is ignored, so Count stays at least 1 and the per-cell width in ResetRange
                // always has a non-zero divisor.
                if (value > 0)
                {
                    count = value;
                    OnNotify(new PropertyChangedEventArgs("Count"));
                    // Only Max is clamped here; the Max setter lowers Min in turn if needed and
                    // redraws, which keeps Min <= Max <= Count.
                    if (value < Max)
                    {
                        Max = value;
                    }
                    // The cell list is rebuilt on every accepted change. Because count starts at 1
                    // and equal values return early, it stays null until Count is first set to
                    // something other than 1. Count = 3 gives cells with Index 0, 1, 2, and only
                    // the third is flagged IsLast.
                    this.CycleBackList = new ObservableCollection<backGrid>();
                    for (int i = 0; i < count; i++)
                    {
                        backGrid bg = new backGrid() { Index = i };
                        if (i == (count - 1))
                        {
                            bg.IsLast = true;
                        }
                        this.CycleBackList.Add(bg);
                    }
                }
            }
        }
        private uint count = 1;

        ///<summary>
        /// 方块区域默认开始点/最小点
        /// </summary>
        public uint Min
        {
            get { return min; }
            set
            {
                if (min == value)
                {
                    return;
                }

                // Values outside 1..Count are dropped silently. Raising Min past Max drags Max
                // along, so Min <= Max holds after every set; the nested Max set finds Max == Min
                // and does not recurse back.
                if (value > 0 && value <= Count)
                {
                    min = value;
                    OnNotify(new PropertyChangedEventArgs("Min"));
                    if (value > Max)
                    {
                        Max = value;
                    }
                    ResetRange();
                }
            }
        }
        private uint min = 1;

        ///<summary>
        /// 方块区域默认结束点/最大点
        /// </summary>
        public uint Max
        {
            get { return max; }
            set
            {
                if (max == value)
                {
                    return;
                }

                // Mirrors Min: values outside 1..Count are ignored, and lowering Max below Min
                // pulls Min down with it.
                if (value > 0 && value <= Count)
                {
                    max = value;
                    OnNotify(new PropertyChangedEventArgs("Max"));
                    if (value < Min)
                    {
                        Min = value;
                    }
                    ResetRange();
                }
            }
        }
        private uint max = 1;

        ///<summary>
        /// 背景方块集合,根据Count来创建个数
        /// </summary>
        public ObservableCollection<backGrid> CycleBackList
        {
            get { return cycleBackList; }
            set
            {
                if (object.Equals(CycleBackList, value))
                {
                    return;
                }
                cycleBackList = value;
                OnNotify(new PropertyChangedEventArgs("CycleBackList"));
            }
        }
        private ObservableCollection<backGrid> cycleBackList;

        ///<summary>
        /// 已选范围块集合,根据ListRang来创建个数
        /// </summary>
        public ObservableCollection<System.Drawing.Rectangle> CycleRangeBarList
        {
            get { return cycleRangeBarList; }
            set
            {
                if (object.Equals(CycleRangeBarList, value))
                {
                    return;
                }
                cycleRangeBarList = value;
                OnNotify(new PropertyChangedEventArgs("CycleRangeBarList"));
            }
        }
        /// <summary>
        /// Pixel rectangles in gridBack coordinates, one per selected block. ResetRange replaces
        /// the whole collection rather than editing it, so bindings learn of the change through
        /// this setter's notification.
        /// </summary>
        private ObservableCollection<System.Drawing.Rectangle> cycleRangeBarList;

        ///<summary>
        /// 是否可选择拖动
        /// </summary>
        public bool CanBarDragMove
        {
            get { return canBarDragMove; }
            // Only ResetRange sets this. It is true exactly when ListRange has fewer than two
            // entries, because only then is a single block drawn.
            private set
            {
                if (canBarDragMove == value)
                {
                    return;
                }
                canBarDragMove = value;
                OnNotify(new PropertyChangedEventArgs("CanBarDragMove"));
            }
        }
        private Boolean canBarDragMove;

        /// <summary>
        /// 范围条背景图  add  at  18-03-21
        /// </summary>
        public System.Windows.Media.Imaging.BitmapSource RangeBackImg
        {
            get { return rangeBackImg; }
            set
            {
                if (rangeBackImg == value)
                {
                    return;
                }
                rangeBackImg = value;
                OnNotify(new PropertyChangedEventArgs("RangeBackImg"));
            }
        }
        private System.Windows.Media.Imaging.BitmapSource rangeBackImg;

        /// <summary>
        /// Read from the system colour setting in OnApplyTemplate and re-read after each skin
        /// change, with White as the fallback.
        /// </summary>
        private System.Drawing.Color RangeForeColor = System.Drawing.Color.White;


        public UcCycleRangeBar()
        {
            InitializeComponent();
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Border_MouseDown captures the mouse to this control, so these MouseMove and MouseUp
            // handlers keep receiving input while a drag leaves the bar's bounds.
            this.SizeChanged += new SizeChangedEventHandler(UcCycleRangeBar_SizeChanged);
            this.MouseMove += UcCycleRangeBar_MouseMove;
            this.MouseUp += UcCycleRangeBar_MouseUp;

            // Bindings in this control's XAML resolve against its own properties.
            this.DataContext = this;

            RangeForeColor = WpfControl.Global.ResourcesEnums.GetSystemSetColor(WpfControl.Global.ResourcesEnums.Type.眠屏_随眠时间段, System.Drawing.Color.White);
            // Keeps the colour in step with the active skin; the handler only updates the field.
            WpfCommon.RuntimeData.SkinChangedEvent += () =>
            {
                RangeForeColor = WpfControl.Global.ResourcesEnums.GetSystemSetColor(WpfControl.Global.ResourcesEnums.Type.眠屏_随眠时间段, System.Drawing.Color.White);
            };
        }

        void UcCycleRangeBar_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // The rectangles depend on gridBack.ActualWidth, so a resize must recompute them.
            ResetRange();
        }

        /// <summary>
        /// Each cell is gridBack.ActualWidth / Count wide. A block from cell s to cell e gets X =
        /// width*(s-1), truncated, and Width = ceiling(width*(e-s+1)). For example, width 300 and
        /// Count 10 give 30 pixels per cell, so Min 3 and Max 5 yield X 60 and Width 90.
        /// </summary>
        public void ResetRange()
        {
            this.CycleRangeBarList = new ObservableCollection<System.Drawing.Rectangle>();
            double itemWidth = this.gridBack.ActualWidth / Count;
            // With zero or one entry in ListRange the block is built from Min and Max, not from
            // the list entry.
            if (this.ListRange.Count <= 1)//链表中无数据，执行单块
            {
                // X is truncated but Width rounded up, so the drawn block never stops short of the
                // last cell's right edge. Max - Min + 1 is unsigned and cannot wrap, because the
                // setters keep Min <= Max.
                int itemW = (int)Math.Ceiling(itemWidth * (Max - Min + 1));
                double sx = itemWidth * (Min - 1);

                this.CycleRangeBarList.Add(
                    new System.Drawing.Rectangle
                    {
                        X = (int)sx,
                        Y = 0,
                        Width = itemW,
                        Height = (int)this.gridBack.ActualHeight
                    }
                    );
            }
            else
            {
                // Each Point is read as X = first cell and Y = last cell, both 1-based; with
                // 30-pixel cells, (5,6) becomes X 120 and Width 60.
                foreach (var range in this.ListRange)
                {
                    this.CycleRangeBarList.Add(new System.Drawing.Rectangle
                    {
                        X = (int)((itemWidth) * (range.X - 1)),
                        Y = 0,
                        Width = (int)(Math.Ceiling(itemWidth * (range.Y - range.X + 1))),
                        Height = (int)this.gridBack.ActualHeight
                    });
                }
            }

            // Only a lone block can be dragged; several intervals can still be shifted with the
            // arrow buttons.
            this.CanBarDragMove = this.CycleRangeBarList.Count == 1;
            this.backControl.InvalidateVisual();
        }

        //控制滚动时间条左按钮点击
        private void CycleRangeButtonLeft_Click(object sender, RoutedEventArgs e)
        {
            // All intervals move left one cell together, but only while the first starts after
            // cell 1. This relies on ListRange being ordered so the first entry is leftmost:
            // (2,3),(6,7) becomes (1,2),(5,6).
            if (listRange.Count > 0)
            {
                if (listRange[0].X > 1)
                {
                    for (int i = 0; i < listRange.Count; i++)
                    {
                        // Point is a struct, so each element is replaced with a new value.
                        // ResetRange is called directly because editing in place bypasses the
                        // ListRange setter.
                        this.listRange[i] = new System.Drawing.Point(listRange[i].X - 1, listRange[i].Y - 1);
                    }
                    ResetRange();
                }
            }
            else
            {
                if (Min > 1)
                {
                    // Min is lowered before Max. With Min == Max == 3, lowering Max first would
                    // make its setter pull Min to 2, and Min-- would then widen the window to
                    // 1..2.
                    this.Min--;
                    this.Max--;
                }
            }

            // Fires even when the selection is already at the edge and nothing moved.
            if (ValueChanged != null)
            {
                ValueChanged.Invoke(this, new EventArgs());
            }
        }

        //控制滚动时间条右按钮点击
        private void CycleRangeButtonRight_Click(object sender, RoutedEventArgs e)
        {
            if (listRange.Count > 0)
            {
                // The intervals shift right only while the last one ends before cell Count.
                if (listRange[listRange.Count - 1].Y < Count)
                {
                    for (int i = 0; i < listRange.Count; i++)
                    {
                        this.listRange[i] = new System.Drawing.Point(listRange[i].X + 1, listRange[i].Y + 1);
                    }
                    ResetRange();
                }

            }
            else
            {
                if (Max < this.Count)
                {
                    // Max is raised first for the same reason Min leads on the left: with Min ==
                    // Max, Min++ first would push Max up too and widen the window.
                    this.Max++;
                    this.Min++;
                }
            }
            if (ValueChanged != null)
            {
                ValueChanged.Invoke(this, new EventArgs());
            }
        }

        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            base.OnMouseDown(e);
            var p = e.GetPosition(this.gridBack);
            // The window Min..Max moves just far enough to include the clicked cell and keeps its
            // length.
            if (listRange.Count == 0)
            {
                var itemWidth = this.gridBack.ActualWidth / Count;
                var temp = p.X / itemWidth;
                // Turns the x position into a 1-based cell number by rounding any fraction up.
                // With 30-pixel cells, x 65 gives 2.17 plus 1, truncated to 3. x 60 gives exactly
                // 2, so a point on a boundary belongs to the left cell. x 0 gives 0, which the
                // range check rejects.
                int temp2 = p.X % itemWidth != 0 ? 1 : 0;
                int cur = (int)(temp + temp2);
                if (cur >= 1 && cur <= Count)
                {
                    if (cur < this.Min)
                    {
                        // Window 5..7 and a click on cell 3 give f = 2, so Min becomes 3 and Max
                        // 5.
                        var f = (this.Min - (uint)cur);
                        this.Min = (uint)cur;
                        this.Max -= f;
                    }
                    else if (cur > this.Max)
                    {
                        // Window 2..4 and a click on cell 7 give f = 3, so Max becomes 7 and Min
                        // 5. A click inside the window changes nothing but still redraws and
                        // raises ValueChanged.
                        var f = ((uint)cur - this.Max);
                        this.Max = (uint)cur;
                        this.Min += f;
                    }
                    ResetRange();
                    if (ValueChanged != null)
                    {
                        ValueChanged.Invoke(this, new EventArgs());
                    }
                }

            }
        }
        private void OnPaintBack()
        {

        }

        /// <summary>
        /// 控件块鼠标按下
        /// </summary>
        private Border barBorder;
        /// <summary>
        /// Both positions are recorded at the press and kept while the drag continues:
        /// mouseDownBarX is the pointer's offset inside the grabbed block, and mouseDownX is its
        /// position on barCanvas.
        /// </summary>
        private double mouseDownBarX;
        private double mouseDownX;
        /// <summary>
        /// True from a press on a draggable block until the next mouse release.
        /// </summary>
        private bool isDragDown;
        /// <summary>
        /// Capturing the mouse sends later moves and the release to this control even if the
        /// pointer leaves it. The event is marked handled even when dragging is not allowed, so the
        /// press stops bubbling at the block.
        /// </summary>
        private void Border_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (CanBarDragMove)
            {
                barBorder = sender as Border;
                mouseDownBarX = Mouse.GetPosition(barBorder).X;
                mouseDownX = Mouse.GetPosition(this.barCanvas).X;
                isDragDown = true;
                this.Cursor = Cursors.Hand;
                this.CaptureMouse();
            }
            e.Handled = true;
        }

        /// <summary>
        /// 控件块鼠标放开
        /// </summary>
        void UcCycleRangeBar_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // ValueChanged is raised only if a drag began, and with null arguments; the reset
            // below runs on every release, whether or not a drag was in progress.
            if (isDragDown)
            {
                if (ValueChanged != null)
                {
                    ValueChanged(this, null);
                }
            }
            barBorder = null;
            isDragDown = false;
            this.Cursor = Cursors.Arrow;
            this.ReleaseMouseCapture();
        }

        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnNotify(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local first means a subscriber removed between the null
            // check and the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
        #endregion
    }
    /// <summary>
    /// Grid块数据，记录当前索引,开始的定义缺编号
    /// </summary>
    public class backGrid : INotifyPropertyChanged
    {
        ///<summary>
        /// 当前索引
        /// </summary>
        public int Index
        {
            get { return index; }
            set
            {
                if (index == value)
                {
                    return;
                }
                index = value;
                // Display is derived from Index, so both changes are announced.
                OnNotify(new PropertyChangedEventArgs("Display"));
                OnNotify(new PropertyChangedEventArgs("Index"));
            }
        }
        private int index;

        ///<summary>
        /// 对应显示数据的 Index+1
        /// </summary>
        public string Display
        {
            // Shows the cell as 1-based: Index 0 displays as "1".
            get { return (Index + 1).ToString(); }
        }

        ///<summary>
        /// 是否是最后一个格子
        /// </summary>
        public bool IsLast
        {
            get { return isLast; }
            set
            {
                if (isLast == value)
                {
                    return;
                }
                isLast = value;
                OnNotify(new PropertyChangedEventArgs("IsLast"));
            }
        }
        private bool isLast;

        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnNotify(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
        #endregion

    }
}
