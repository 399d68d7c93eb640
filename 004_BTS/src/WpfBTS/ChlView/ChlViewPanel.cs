/*
 * Draws a grid of battery-channel boxes in one custom WPF control and turns mouse and keyboard
 * input into a channel selection. AddCellRange wraps each channel in a Large, Middle or Small box.
 * ResetAllCellRect sizes and places the boxes: per unit, per combined unit, or a fixed count per
 * row. OnRender paints the boxes that meet the visible rectangle, then the per-unit Xwj info boxes
 * and the temperature-box outlines. The selection lives in _selectCells and is mirrored on each
 * channel's IsSelect flag; the input handlers rebuild it through ClearSelectCell, SelectCell and
 * GetSelectCellFromTemp and then raise SelectChanged. Two thread-pool timers drive a hover
 * tooltip, built from channel and database data, and close it after five seconds.
 */
using Common;
using Common.Resource;
using CommonMySql;
using Curve;
using Google.ProtocolBuffers;
using Infrastructure.Utils;
using Microsoft.Win32;
using Network;
using Newtonsoft.Json.Linq;
using Proto;
using System;
using BTS.Download;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using WpfBTS.Models;
using WpfBTS.View;
using WpfBTS.ViewModel;
using WpfBTSDALib.Models;
using WpfCommon;
using WpfCommon.Helpers;
using WpfCommon.Models;
using WpfControl.Global;
using WpfControl.Utils;

namespace WpfBTS.ChlView
{
    public partial class ChlViewPanel : Control
    {
        #region 变量
        /// <summary>
        /// Anchor for Shift range selection. A plain left click sets it, and so does a right click
        /// on an unselected cell. Shift clicks never move it, so repeated Shift clicks all extend
        /// from the same cell.
        /// </summary>
        private BatteryBase _currentCell = null;
        /// <summary>
        /// Cell whose channel carries the IsMouseIn flag. Only SetMouseInCell changes it, and it
        /// clears the old channel's flag before setting the new one.
        /// </summary>
        private BatteryBase _mouseInCell = null;
        /// <summary>
        /// Cell that was under the pointer when the hover timer was last restarted. OnMouseMove
        /// compares against it, so the one-second tooltip delay restarts only when the pointer
        /// crosses into another cell or a gap.
        /// </summary>
        private BatteryBase _lastCell = null;
        /// <summary>
        /// All boxes in insertion order. That order decides which cell GetCurrCell returns where
        /// rectangles overlap, and what the arrow-key scans treat as previous and next.
        /// </summary>
        private List<BatteryBase> _cells = new List<BatteryBase>();
        /// <summary>
        /// Lookup keyed by the channel's ToString text. OnRenderTempBox builds its keys as
        /// DevType-DevID-UnitIDDisplay-ChlIDDisplay, so a temperature box finds a cell only when
        /// those texts match. A duplicate key keeps the last cell in the dictionary, while _cells
        /// keeps both.
        /// </summary>
        private Dictionary<string, BatteryBase> _dicCell = new Dictionary<string, BatteryBase>();
        /// <summary>
        /// Current selection, kept in step with each channel's IsSelect flag by ClearSelectCell,
        /// SelectCell and GetSelectCellFromTemp.
        /// </summary>
        private List<BatteryBase> _selectCells = new List<BatteryBase>();
        /// <summary>
        /// Snapshot of the selection taken at left mouse-down, after the non-Ctrl clear. Drag and
        /// Shift handling rebuild the selection on top of it. With Ctrl held the earlier cells
        /// survive the drag; without Ctrl the snapshot is empty.
        /// </summary>
        private List<BatteryBase> _selectCellsTemp = new List<BatteryBase>();
        /// <summary>
        /// Point in control coordinates where the last mouse button went down. It is one corner of
        /// the drag rectangle in GetSelectRect and is also tested against each cell during a drag.
        /// </summary>
        private Point _mouseDownClientPoint = new Point(0, 0);
        /// <summary>
        /// Starts true. Mouse-down sets it; mouse-up and InitMouseDown clear it. Render draws the
        /// drag rectangle only while it is set, so a drag that began outside the panel shows no
        /// rectangle once the flag has been cleared.
        /// </summary>
        private bool _isMouseDown = true;
        private int _cellInterval = 10;     // 每个单元格的间隔
        private int _cellSplitWidth = 10;   // 每组的间隔宽度
        /// <summary>
        /// Node the cells were loaded for; NodeType and DevType read it. A new empty node is used
        /// until AddCellRange stores the caller's node.
        /// </summary>
        private DeviceTreeNode _currNode = new DeviceTreeNode();
        /// <summary>
        /// Temperature-box membership, mapping a box key to its channels. OnRenderTempBox draws one
        /// outline per entry; the TempBox property replaces it.
        /// </summary>
        private TempBoxMap _tempBox = new TempBoxMap();
        /// <summary>
        /// Frame index for running-state icons. TimerRefreshAllCells either cycles it 0, 1, 2, 3, 0
        /// or sets it from a status index.
        /// </summary>
        internal int _runningImageIndex;
        /// <summary>
        /// Fires every second from the moment it is created. Each tick marshals to the UI thread
        /// and tries to show the tooltip for the point under the mouse.
        /// </summary>
        private System.Timers.Timer _timerHover = null;
        /// <summary>
        /// Closes the tooltip five seconds after it was last shown. ShowChlToolTip stops and
        /// restarts it on each show.
        /// </summary>
        private System.Timers.Timer _timerEnd = null;
        /// <summary>
        /// A single ToolTip reused for channel info, channel tags and 9S Xwj details. Its Style and
        /// Content are swapped on each show.
        /// </summary>
        private ToolTip _toolTip = null;
        /// <summary>
        /// True while the mouse is over the panel and no button is held down. OnMouseMove restarts
        /// the hover countdown only while it is set.
        /// </summary>
        private bool _listening = false;
        /// <summary>
        /// DevType values at or above this threshold get Xwj handling here: layout reserves an Xwj
        /// column for them, CheckMouseInXwjInfo hit-tests their boxes, and their protect text comes
        /// from DicLogsPlus.
        /// </summary>
        private const int XwjDevTypeMin = 27;
        /// <summary>
        /// Reads RuntimeData.SysConfig on every access, so sizes, lists and units reflect the
        /// configuration at the moment each value is recomputed.
        /// </summary>
        private Common.SysConfigParam _systemConfig
        {
            get
            {
                return WpfCommon.RuntimeData.SysConfig;
            }
        }
        /// <summary>
        /// Declared with the same name as UIElement.KeyDown, so it hides the inherited event.
        /// OnKeyDown raises it only for keys the panel does not handle itself.
        /// </summary>
        public event KeyEventHandler KeyDown;
        /// <summary>
        /// Raised after mouse and keyboard selection handling and after ClearCells(true). The
        /// keyboard handlers raise it even when the selection did not change.
        /// </summary>
        public event EventHandler SelectChanged;
        /// <summary>
        /// Raised on a double-click inside a non-9S Xwj box. The sender is the box's channel, not
        /// the panel.
        /// </summary>
        public event EventHandler ShowXwjInfo;
        internal CurverItem _curveItem = null;
        internal MultiYDemo _curve = null;
        #endregion

        /// <summary>
        /// 通道集合
        /// </summary>
        public List<BatteryBase> Cells
        {
            // Returns the live list itself. Changes a caller makes to it bypass _dicCell, the
            // selection lists and the layout.
            get { return _cells; }
        }

        /// <summary>
        /// 存放所有通道View显示配置对应的可用颜色画刷
        /// </summary>
        public Dictionary<WpfControl.Global.ResourcesEnums.Type, System.Windows.Media.SolidColorBrush> DicSolidColorBrush { get; set; } = new Dictionary<WpfControl.Global.ResourcesEnums.Type, System.Windows.Media.SolidColorBrush>();

        /// <summary>
        /// 存放所有通道View显示配置对应的可用字符
        /// </summary>
        public Dictionary<string, string> DicFontIcon { get; set; } = new Dictionary<string, string>();
        // Using a DependencyProperty as the backing store for VerticalOffset.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty VerticalOffsetProperty =
            DependencyProperty.Register("VerticalOffset", typeof(double), typeof(ChlViewPanel));

        // Using a DependencyProperty as the backing store for HorizontalOffset.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty HorizontalOffsetProperty =
            DependencyProperty.Register("HorizontalOffset", typeof(double), typeof(ChlViewPanel));

        // Using a DependencyProperty as the backing store for DisplayHeight.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty DisplayHeightProperty =
            DependencyProperty.Register("DisplayHeight", typeof(double), typeof(ChlViewPanel));

        // Using a DependencyProperty as the backing store for DisplayWidth.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty DisplayWidthProperty =
            DependencyProperty.Register("DisplayWidth", typeof(double), typeof(ChlViewPanel));

        // Using a DependencyProperty as the backing store for ToolTipStyle.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ToolTipStyleProperty =
            DependencyProperty.Register("ToolTipStyle", typeof(Style), typeof(ChlViewPanel));

        // Using a DependencyProperty as the backing store for ChannelTagToolTipStyle.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ChannelTagToolTipStyleProperty =
            DependencyProperty.Register("ChannelTagToolTipStyle", typeof(Style), typeof(ChlViewPanel));

        // Using a DependencyProperty as the backing store for Margin.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty MarginProperty =
            DependencyProperty.Register("Margin", typeof(Thickness), typeof(ChlViewPanel));

        /// <summary>
        /// Chooses Large, Middle or Small boxes and the matching size properties; Chart switches
        /// off layout, input handling and drawing in this panel. Cells already created keep their
        /// class, so after a change the cells must be rebuilt with ClearCells and AddCellRange.
        /// </summary>
        public DisplayItemType ChlDisplayType { get;set; }

        /// <summary>
        /// Box width, scaled by BatterySize as a percent with integer division. At BatterySize 80:
        /// Large gives 150*80/100 = 120, Middle gives 80, Small gives 70*80/100 = 56. Any other
        /// type returns BatterySize unchanged.
        /// </summary>
        internal int CellWidth
        {
            get
            {
                if (ChlDisplayType == DisplayItemType.Large)
                    return 150 * _systemConfig.BatterySize / 100;
                if (ChlDisplayType == DisplayItemType.Middle)
                    return 100 * _systemConfig.BatterySize / 100;
                if (ChlDisplayType == DisplayItemType.Small)
                    return 70 * _systemConfig.BatterySize / 100;
                return _systemConfig.BatterySize;
            }
        }

        /// <summary>
        /// Extra font size for the aux-lock icon in RefreshAuxLockFormattedText: 5 in Large, 2 in
        /// Middle, 0 otherwise.
        /// </summary>
        internal int StatusIconAdd
        {
            get
            {
                if (ChlDisplayType == DisplayItemType.Large)
                {
                    return 5;
                }
                else
                if (ChlDisplayType == DisplayItemType.Middle)
                {
                    return 2;
                }
                return 0;
            }
        }

        /// <summary>
        /// Fixed width of the Xwj info column. Layout, drawing and hit-testing of that box all use
        /// this value, so they stay aligned.
        /// </summary>
        internal int XwjWidth
        {
            get
            {
                return 100;
            }
        }

        /// <summary>
        /// Row height for main values: the configured CellValueHeight plus 3 in Large, and the
        /// configured value unchanged otherwise.
        /// </summary>
        internal int CellValueHeight
        {
            get
            {
                if (ChlDisplayType == DisplayItemType.Large)
                {
                    return _systemConfig.CellValueHeight + 3;
                }
                else
                if (ChlDisplayType == DisplayItemType.Middle)
                {
                    return _systemConfig.CellValueHeight;
                }
                return _systemConfig.CellValueHeight;
            }
        }

        /// <summary>
        /// Row height for aux values. ResetAllCellSize adds it once per aux row when a box shows
        /// its aux values; it has the same values as CellValueHeight.
        /// </summary>
        internal int CellValueAuxHeight
        {
            get
            {
                if (ChlDisplayType == DisplayItemType.Large)
                {
                    return _systemConfig.CellValueHeight + 3;
                }
                else
                if (ChlDisplayType == DisplayItemType.Middle)
                {
                    return _systemConfig.CellValueHeight;
                }
                return _systemConfig.CellValueHeight;
            }
        }

        /// <summary>
        /// Height of the top strip that the Xwj box skips, and one term of GetCellMinHeight. It is
        /// the configured row height minus 2, 4 or 6 as the boxes get smaller.
        /// </summary>
        internal int BulgeHeight
        {
            get
            {
                if (ChlDisplayType == DisplayItemType.Large)
                {
                    return _systemConfig.CellValueHeight - 2;
                }
                else
                if (ChlDisplayType == DisplayItemType.Middle)
                {
                    return _systemConfig.CellValueHeight - 4;
                }
                return _systemConfig.CellValueHeight - 6;
            }
        }

        /// <summary>
        /// Padding above and below a block of values. It is counted twice in GetCellMinHeight and
        /// twice again for each shown aux block.
        /// </summary>
        internal int BlackHeight
        {
            get
            {
                if (ChlDisplayType == DisplayItemType.Large)
                {
                    return 6;
                }
                else
                if (ChlDisplayType == DisplayItemType.Middle)
                {
                    return 3;
                }
                return 1;
            }
        }

        /// <summary>
        /// Horizontal padding by box size: 8 in Large, 4 in Middle, 2 otherwise.
        /// </summary>
        internal int BlankWidth
        {
            get
            {
                if (ChlDisplayType == DisplayItemType.Large)
                {
                    return 8;
                }
                else
                if (ChlDisplayType == DisplayItemType.Middle)
                {
                    return 4;
                }
                return 2;
            }
        }

        /// <summary>
        /// Width of the value column inside a box, set by RefreshValueUnitWidth together with
        /// UnitWidth.
        /// </summary>
        public double ValueWidth { get; set; }
        public double UnitWidth { get; set; }
        /// <summary>
        /// Rows needed by the running layout and by the finished layout. Init fills them only while
        /// either is zero, and GetCellMinHeight sizes boxes with the larger of the two.
        /// </summary>
        public int MainRunDisplayCount { get; set; }
        public int MainFinshDisplayCount { get; set; }
        public double BulgeWidthMin { get; set; }
        /// <summary>
        /// Both read the node passed to the last AddCellRange, and most layout and hit-testing
        /// branches depend on them.
        /// </summary>
        public DeviceTreeNodeType NodeType { get { return _currNode.NodeType; } }
        public Common.DevType.type DevType { get { return _currNode.DevType; } }
        internal TempBoxMap TempBox
        {
            get
            {
                return _tempBox;
            }
            set
            {
                _tempBox = value;
            }
        }
        /// <summary>
        /// Frozen text brush set by RefreshSolidColorBrush; it is null until Init or
        /// RefreshAllCells has run.
        /// </summary>
        internal System.Windows.Media.SolidColorBrush FontSolidColorBrush { get { return _fontSolidColorBrush; } }
        public System.Windows.Media.SolidColorBrush CellBackgroundBrush { get; set; }
        public System.Windows.Media.SolidColorBrush CellBorderBrush { get; set; }
        /// <summary>
        /// Set only for the span of OnRender. Invalidate calls made while drawing are dropped
        /// rather than queuing another render.
        /// </summary>
        private bool IsRendering { get; set; }
        /// <summary>
        /// Count of _selectCells, not a recount of the channels' IsSelect flags.
        /// </summary>
        public int SelectChlCount { get { return _selectCells.Count; } }
        /// <summary>
        /// Scroll position set by the host; Render and GetVisibleRect use it to find the visible
        /// part of the panel. Its dependency property is registered without metadata options, so
        /// setting it does not by itself trigger a redraw.
        /// </summary>
        public double VerticalOffset
        {
            get { return (double)GetValue(VerticalOffsetProperty); }
            set { SetValue(VerticalOffsetProperty, value); }
        }

        public double HorizontalOffset
        {
            get { return (double)GetValue(HorizontalOffsetProperty); }
            set { SetValue(HorizontalOffsetProperty, value); }
        }


        /// <summary>
        /// Size of the host's viewport. GetVisibleRect takes the smaller of this and the rendered
        /// size, while Render's background uses the larger.
        /// </summary>
        public double DisplayHeight
        {
            get { return (double)GetValue(DisplayHeightProperty); }
            set { SetValue(DisplayHeightProperty, value); }
        }

        public double DisplayWidth
        {
            get { return (double)GetValue(DisplayWidthProperty); }
            set { SetValue(DisplayWidthProperty, value); }
        }

        /// <summary>
        /// Style applied to the shared tooltip for channel info and 9S Xwj details;
        /// ChannelTagToolTipStyle replaces it when tags are shown.
        /// </summary>
        public Style ToolTipStyle
        {
            get { return (Style)GetValue(ToolTipStyleProperty); }
            set { SetValue(ToolTipStyleProperty, value); }
        }

        public Style ChannelTagToolTipStyle
        {
            get { return (Style)GetValue(ChannelTagToolTipStyleProperty); }
            set { SetValue(ChannelTagToolTipStyleProperty, value); }
        }

        /// <summary>
        /// Registered as this class's own dependency property, separate from
        /// FrameworkElement.MarginProperty, which it hides. The layout methods add it around the
        /// cells, and the Xwj box is offset by its Left value.
        /// </summary>
        public Thickness Margin
        {
            get { return (Thickness)GetValue(MarginProperty); }
            set { SetValue(MarginProperty, value); }
        }

        // Using a DependencyProperty as the backing store for IsShowXwjTip.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty IsShowXwjTipProperty =
            DependencyProperty.Register("IsShowXwjTip", typeof(bool), typeof(ChlViewPanel));
        /// <summary>
        /// Read-only from outside. OnMouseMove sets it true one second after the pointer rests in a
        /// non-9S Xwj box, and false when the pointer leaves; Chart mode and a double-click also
        /// clear it.
        /// </summary>
        public bool IsShowXwjTip
        {
            get { return (bool)GetValue(IsShowXwjTipProperty); }
        }

        // Using a DependencyProperty as the backing store for XwjInfo.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty XwjInfoProperty =
            DependencyProperty.Register("XwjInfo", typeof(XwjInfoModel), typeof(ChlViewPanel));

        /// <summary>
        /// Xwj entry from the main view model's XwjSnList whose XwjID text equals the hovered
        /// channel's XwjID plus one. It is null when no entry matches.
        /// </summary>
        public XwjInfoModel XwjInfo
        {
            get { return (XwjInfoModel)GetValue(XwjInfoProperty); }
        }
        /// <summary>
        /// Channel of the Xwj box last hovered. When it changes, the Xwj tip is hidden before being
        /// scheduled again for the new box.
        /// </summary>
        private Common.Channel lastHover85boxChl = null;
        /// <summary>
        /// Background thread that sleeps one second and then shows the Xwj tip. StopShowXwjTipTh
        /// aborts it when the pointer moves on.
        /// </summary>
        private Thread showXwjInfoTip = null;
        /// <summary>
        /// Whether the pointer was over an Xwj box on the last move. The leave path uses it to
        /// repaint once, removing the highlighted border.
        /// </summary>
        private bool IsMouseInXwjBox = false;
        /// <summary>
        /// Small square around the point where the cell tooltip was last built. While the pointer
        /// stays inside it, the tooltip is kept and not rebuilt.
        /// </summary>
        private Rect _lastMouseHoverRect = new Rect();
        /// <summary>
        /// Lets WPF find a default style keyed on ChlViewPanel, so the control template comes from
        /// theme resources instead of Control's.
        /// </summary>
        static ChlViewPanel()
        {
            ChlViewPanel.DefaultStyleKeyProperty.OverrideMetadata(typeof(ChlViewPanel), new FrameworkPropertyMetadata(typeof(ChlViewPanel)));
        }
        /// <summary>
        /// Top-left alignment places the explicit Width and Height set by ResetAllCellRect from the
        /// top-left corner. The tooltip is created before the timers start because their handlers
        /// use it from the first tick.
        /// </summary>
        public ChlViewPanel()
        {
            this.HorizontalAlignment = HorizontalAlignment.Left;
            this.VerticalAlignment = VerticalAlignment.Top;
            InitToolTip();
            InitTimer();
            // Takes the first typeface of the IconFont family; Enumerable.First throws if that
            // family has none.
            FontIconTypeface = ResourcesEnums.GetFontFamily("IconFont").GetTypefaces().First();
        }

        public Typeface FontIconTypeface { get; set; }
        public FormattedText AuxLockFormattedText { get; set; }

        /// <summary>
        /// 初始化timer状态
        /// </summary>
        public void InitTimer()
        {
            // hover触发的timer
            _timerHover = new System.Timers.Timer(1000);
            // Elapsed runs on a thread-pool thread, so the handler marshals to the dispatcher
            // before touching the tooltip. The timer starts here and keeps firing; ShowChlToolTip
            // returns early when the mouse is not over the panel.
            _timerHover.Elapsed += new System.Timers.ElapsedEventHandler(_timerHover_Elapsed);
            _timerHover.AutoReset = true; //在Timer设置为可用时，引发Elapsed事件（通过反复递减Interval计数）
            _timerHover.Enabled = true;

            // 显示结束的timer
            _timerEnd = new System.Timers.Timer(5000);
            // The end timer stops itself in its handler after closing the tooltip. ShowChlToolTip
            // restarts it on each show, which gives every tooltip a five-second lifetime.
            _timerEnd.Elapsed += new System.Timers.ElapsedEventHandler(_timerEnd_Elapsed);
            _timerEnd.AutoReset = true; //在Timer设置为可用时，引发Elapsed事件（通过反复递减Interval计数）
            _timerEnd.Enabled = true;
        }

        /// <summary>
        /// 初始化toolTip
        /// </summary>
        private void InitToolTip()
        {
            _toolTip = new ToolTip();
        }

        /// <summary>
        /// 获取ChlViewPanel的显示区域
        /// </summary>
        /// <returns></returns>
        public Rect GetVisibleRect()
        {
            // Example: offsets (0, 400), DisplayWidth 800 and ActualWidth 600 give a width of 600,
            // so a panel narrower than the viewport is not treated as wider than it is.
            return new Rect(HorizontalOffset, VerticalOffset, Math.Min(DisplayWidth, ActualWidth), Math.Min(DisplayHeight, ActualHeight));
        }

        /// <summary>
        /// Prepares brushes, column widths, row counts and the aux-lock icon for the current
        /// ChlDisplayType and config. Brushes come first because RefreshValueUnitWidth measures
        /// text with FontSolidColorBrush. The counts and the icon are computed only when missing;
        /// RefreshMainDisplayCount and RefreshAuxLockFormattedText force them. An exception is
        /// logged, not thrown, and leaves the later steps undone.
        /// </summary>
        public void Init()
        {
            try
            {
                //初始化颜色
                InitSolidColorBrush();
                // Runs on every Init, so a change of display type, unit or time format is picked
                // up by the next call.
                RefreshValueUnitWidth();
                if (MainRunDisplayCount == 0 || MainFinshDisplayCount == 0)
                {
                    RefreshMainDisplayCount();
                }
                if (AuxLockFormattedText == null)
                {
                    RefreshAuxLockFormattedText();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 清空通道集合
        /// </summary>
        public void ClearCells(bool bClearSelect)
        {
            //判断是否需要重置
            if (bClearSelect)
            {
                // Clearing resets the IsSelect flags of the selected channels before SelectChanged
                // is raised, so listeners see an empty selection.
                ClearSelectCell();
                if (SelectChanged != null)
                {
                    SelectChanged.Invoke(this, new EventArgs());
                }
            }
            else
            {
                // When the selection is kept, channels still flagged IsSelect are gathered into
                // _selectCells. A following AddCellRange(..., false) replaces that list with the
                // new cells built for those channels.
                foreach (BatteryBase item in _cells)
                {
                    if (item.ChlItem.IsSelect && !_selectCells.Contains(item))
                    {
                        _selectCells.Add(item);
                    }
                }
            }
            // Clears the IsMouseIn flag of the current hover channel before the cells are dropped.
            SetMouseInCell(null);
            _cells.Clear();
            _dicCell.Clear();
            // The tooltip may be showing data from a cell that is being removed, so it is closed.
            if (_toolTip != null)
            {
                _toolTip.IsOpen = false;
                ToolTip = null;
            }
        }

        /// <summary>
        /// Clears the drag flag without a mouse-up, so Render stops drawing the selection
        /// rectangle.
        /// </summary>
        public void InitMouseDown()
        {
            _isMouseDown = false;
        }
        /// <summary>
        /// 往_cells集合新增数据
        /// </summary>
        /// <param name="chl"></param>
        private BatteryBase AddCell(Common.Channel chlObj, bool bClearSelect, IClient client)
        {
            // Only Large, Small and Middle create a box. Chart or any other type returns null, and
            // AddCellRange skips that channel.
            BatteryBase batteryBase = null;
            // 创建一个新的Cell
            if (ChlDisplayType == DisplayItemType.Large)
            {
                batteryBase = new BatteryLarge(this, chlObj, client);
            }
            else
            if (ChlDisplayType == DisplayItemType.Small)
            {
                batteryBase = new BatterySmall(this, chlObj, client);
            }
            else
            if (ChlDisplayType == DisplayItemType.Middle)
            {
                batteryBase = new BatteryMiddle(this, chlObj, client);
            }
            if (batteryBase != null)
            {
                // The IsSelect and IsMouseIn flags live on the channel object, so without this
                // reset they would carry over from an earlier load.
                if (bClearSelect)
                {
                    chlObj.IsSelect = false;
                    chlObj.IsMouseIn = false;
                }
                // A duplicate key replaces the dictionary entry, but the list still gets the new
                // cell.
                var key = batteryBase.ChlItem.ToString();
                _dicCell[key] = batteryBase;
                _cells.Add(batteryBase);
            }
            return batteryBase;
        }

        /// <summary>
        /// Appends a box for each non-null channel, gives each an Index, rebuilds the selection
        /// from the IsSelect flags when bClearSelect is false, and lays everything out. Cells
        /// already in _cells remain; ClearCells empties them beforehand. Exceptions are logged, and
        /// the cells added so far stay.
        /// </summary>
        public void AddCellRange(List<Common.Channel> chlList, bool bClearSelect, DeviceTreeNode node, IClient client)
        {
            try
            {
                // Stored before the loop because NodeType, read for every cell, comes from this
                // node.
                _currNode = node;
                List<BatteryBase> selectCells = new List<BatteryBase>();

                // Counts only cells that were actually created, so Index runs 0, 1, 2, ... without
                // gaps for skipped null channels.
                int nIndex = 0;
                foreach (var item in chlList)
                {
                    if (item == null)
                    {
                        continue;
                    }
                    BatteryBase cell = AddCell(item, bClearSelect, client);
                    if (cell != null)
                    {
                        cell.NodeType = this.NodeType;
                        if (NodeType == DeviceTreeNodeType.Unit)
                        {
                            // Index packs UnitID above ChlID: unit 2, channel 5 gives (2<<8)+5 =
                            // 517. Shift ranges in a unit view therefore run unit by unit in
                            // channel order. A ChlID of 256 or more would run into the next unit's
                            // range.
                            cell.Index = ((cell.ChlItem.UnitID << 8) + cell.ChlItem.ChlID);
                        }
                        else
                        {
                            // Index is the position in the fixed grid. The key handlers take row =
                            // Index / ChlCountEachRow and column = Index % ChlCountEachRow.
                            cell.Index = nIndex++;
                        }
                        if (cell.ChlItem.IsSelect)
                        {
                            selectCells.Add(cell);
                        }
                    }
                }
                // Without clearing, the selection is rebuilt from the new cells only, replacing
                // the old cell objects that ClearCells gathered.
                if (!bClearSelect)
                {
                    _selectCells = selectCells;
                }
                // An empty result returns before ResetAllCellRect, so Width and Height keep their
                // previous values.
                if (_cells == null || _cells.Count <= 0)
                {
                    return;
                }
                ResetAllCellRect();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 获取Cell的最小高度
        /// </summary>
        /// <returns></returns>
        private int GetCellMinHeight()
        {
            // Main rows plus one and a half header rows, the top strip, and padding on both sides.
            // Middle example: 6 rows, CellValueHeight 20, BulgeHeight 16, BlackHeight 3 give
            // (6+1.5)*20 + 16 + 3*2 = 172, cast down to int.
            return (int)((GetMainDisplayCount() + 1.5) * CellValueHeight + BulgeHeight + BlackHeight * 2);
        }

        /// <summary>
        /// 隐藏所有电池的辅助信息
        /// </summary>
        public void HideAllAux()
        {
            // Only Large and Middle boxes change; Small and Chart are left as they are. Both sizes
            // use the same HideAuxDefaultInLarge setting, and IsLockAux is set equal to IsShowAux.
            // ResetAllCellRect is not called, so heights follow only after the next layout.
            if (ChlDisplayType == DisplayItemType.Large)
            {
                foreach (var cell in _cells)
                {
                    var cellLarge = cell as BatteryLarge;
                    if (cellLarge != null)
                    {
                        cellLarge.IsShowAux = !_systemConfig.HideAuxDefaultInLarge;
                        cellLarge.IsLockAux = cellLarge.IsShowAux;
                    }
                }
            }
            else if (ChlDisplayType == DisplayItemType.Middle)
            {
                foreach (var cell in _cells)
                {
                    var cellLarge = cell as BatteryMiddle;
                    if (cellLarge != null)
                    {
                        cellLarge.IsShowAux = !_systemConfig.HideAuxDefaultInLarge;
                        cellLarge.IsLockAux = cellLarge.IsShowAux;
                    }
                }
            }
        }

        /// <summary>
        /// 清除所有的电池温度参考端信息,区分机种
        /// </summary>
        public void ClearAllCellTempInfo()
        {
            // Each cell clears its own temperature reference info; nothing is redrawn until the
            // next Invalidate.
            foreach (var cell in _cells)
            {
                cell.ClearTempInfo();
            }
        }
        /// <summary>
        /// 重新计算每个Cell的大小及位置
        /// </summary>
        public void ResetAllCellRect()
        {
            // With no cells the panel collapses to 0 by 0 and no placement runs.
            if (_cells.Count == 0)
            {
                Height = 0;
                Width = 0;
                return;
            }
            // Sizes must be set before placement, because each location method reads the Rect
            // width and height of earlier cells.
            ResetAllCellSize();
            double dMaxRight = Margin.Left;
            double dMaxBottom = Margin.Top;
            // Unit nodes are placed per unit by channel number, and NWDevice units by combined
            // IDs. Any other node uses a fixed number of boxes per row taken from config.
            if (NodeType == DeviceTreeNodeType.Unit)
            {
                if (DevType == Common.DevType.type.NWDevice)
                {
                    ResetAllCellLoctionComb(ref dMaxRight, ref dMaxBottom);
                }
                else
                {
                    ResetAllCellLoction(ref dMaxRight, ref dMaxBottom);
                }
            }
            else
            {
                ResetAllCellLoctionFix(ref dMaxRight, ref dMaxBottom, _systemConfig.sysSet.ChlCountEachRow);
            }
            // Width and Height add the far margin and one more interval; for example, dMaxRight
            // 890 with Margin.Right 0 gives Width 900.
            Height = dMaxBottom + Margin.Bottom + _cellInterval;
            Width = dMaxRight + Margin.Right + _cellInterval;
        }

        /// <summary>
        /// 所有的电池默认锁定和非锁定辅助数值显示
        /// </summary>
        public void ResetAllCellAuxLock()
        {
            // Small and empty panels are skipped. IsLockAux is set to the opposite of IsShowAux,
            // the same relation the aux icon click keeps. Sizes are not recomputed here.
            if (_cells.Count == 0 || ChlDisplayType == DisplayItemType.Small)
                return;
            foreach (var cell in _cells)
            {
                cell.IsShowAux = !_systemConfig.HideAuxDefaultInLarge;
                cell.IsLockAux = !cell.IsShowAux;
            }
        }

        /// <summary>
        /// 重置所有Cell的Size
        /// </summary>
        private void ResetAllCellSize()
        {
            // Every box gets the same base height from GetCellMinHeight; only its shown aux rows
            // add to the full Rect.
            int nMinCellHeight = GetCellMinHeight();
            foreach (var cell in _cells)
            {
                int nWidth = CellWidth;
                // A parallel main channel spans its children's columns. With CellWidth 100 and two
                // children: 100 + (100+10)*2 = 320, exactly three boxes with two gaps.
                if (cell.ChlItem.ParallChls.Count > 0)
                {
                    nWidth = nWidth + (CellWidth + _cellInterval) * cell.ChlItem.ParallChls.Count;
                }
                int nHeight = nMinCellHeight;
                // RectMain is the value area without aux rows. Parallel children get empty
                // rectangles, so they take no space, and Render skips them.
                if (cell.ChlItem.ParallMainChl == null)
                {
                    cell.RectMain = new Rect(0, 0, nWidth, nHeight);
                }
                else
                {
                    cell.RectMain = new Rect(0, 0, 0, 0);
                }
                // Aux rows add AuxRows() rows plus padding above and below, and only when the box
                // shows aux values. The cast picks the class that matches the display type; a cell
                // of another class gets no extra height.
                if (ChlDisplayType == DisplayItemType.Large)
                {
                    var cellLarge = cell as BatteryLarge;
                    if (cellLarge != null)
                    {
                        if (cell.IsShowAux)
                        {
                            nHeight += cellLarge.AuxRows() * CellValueAuxHeight + BlackHeight * 2;
                        }
                    }
                }
                else
                if (ChlDisplayType == DisplayItemType.Middle)
                {
                    var cellMidd = cell as BatteryMiddle;
                    if (cellMidd != null)
                    {
                        if (cell.IsShowAux)
                        {
                            nHeight += cellMidd.AuxRows() * CellValueAuxHeight + BlackHeight * 2;
                        }
                    }
                }
                else
                {
                    var cellSamll = cell as BatterySmall;
                    if (cellSamll != null)
                    {
                        if (cell.IsShowAux)
                        {
                            nHeight += cellSamll.AuxRows() * CellValueAuxHeight + BlackHeight * 2;
                        }
                    }
                }
                // The full Rect, aux rows included, is what hit-testing, selection and layout
                // spacing use.
                if (cell.ChlItem.ParallMainChl == null)
                {
                    cell.Rect = new Rect(0, 0, nWidth, nHeight);
                }
                else
                {
                    cell.Rect = new Rect(0, 0, 0, 0);
                }
            }
        }

        /// <summary>
        /// 计算所有Cell的位置（固定每行显示）
        /// </summary>
        /// <param name="dMaxRight"></param>
        /// <param name="dMaxBottom"></param>
        private void ResetAllCellLoctionFix(ref double dMaxRight, ref double dMaxBottom, int nChlCountEachRow)
        {
            // Splits _cells into rows of nChlCountEachRow in list order; 10 cells at 4 per row
            // give rows of 4, 4 and 2. nChlCountEachRow must be above zero, because zero throws
            // DivideByZeroException.
            List<List<BatteryBase>> listRowCells = new List<List<BatteryBase>>();
            int nRowNum = 0;
            //拆分Cell中属于一行的Cell
            for (int i = 0; i < _cells.Count; i++)
            {
                nRowNum = i / nChlCountEachRow;
                if (listRowCells.Count <= nRowNum)
                {
                    listRowCells.Add(new List<BatteryBase>());
                }
                listRowCells[nRowNum].Add(_cells[i]);
            }
            double dX = 0, dY = 0;
            // Starts from the top margin whatever the caller passed in. Each row then begins one
            // interval below the lowest bottom so far, so one tall box with aux rows pushes the
            // whole next row down.
            dMaxBottom = Margin.Top;
            for (int i = 0; i < listRowCells.Count; i++)
            {
                dY = dMaxBottom + _cellInterval;
                for (int j = 0; j < listRowCells[i].Count; j++)
                {
                    dX = 0;
                    if (j != 0)
                    {
                        // 获取前一个Cell的位置
                        if (listRowCells[i][j - 1].ChlItem.ParallMainChl == null)
                        {
                            // A box starts one interval after the previous box. After a zero-width
                            // parallel child no interval is added.
                            dX = listRowCells[i][j - 1].Rect.X + listRowCells[i][j - 1].Rect.Width + _cellInterval;
                        }
                        else
                        {
                            dX = listRowCells[i][j - 1].Rect.X + listRowCells[i][j - 1].Rect.Width;
                        }
                        // Every SplitChlCount boxes, an extra _cellSplitWidth gap starts a new
                        // group; a SplitChlCount of 0 turns grouping off.
                        if (_systemConfig.sysSet.SplitChlCount != 0 && j % _systemConfig.sysSet.SplitChlCount == 0)
                        {
                            dX += _cellSplitWidth;
                        }
                        // dW is the grid position of column j, used as a floor so columns line up
                        // across rows. With CellWidth 100, interval 10 and SplitChlCount 4, j = 4
                        // gives 110*4 + 10 + 10 = 460, the same as 440 + 10 + 10 from the previous
                        // box. A wider parallel box before it pushes X further right instead.
                        var dW = (CellWidth + _cellInterval) * j + _cellInterval;
                        if (_systemConfig.sysSet.SplitChlCount != 0)
                        {
                            dW += ((j / _systemConfig.sysSet.SplitChlCount) * _cellSplitWidth);
                        }
                        if (dX < dW + Margin.Left)
                        {
                            dX = dW + Margin.Left;
                        }
                    }
                    else
                    {
                        // 第一个统一布置在1/2/3行
                        dX = _cellInterval + Margin.Left;
                    }
                    listRowCells[i][j].RectMain = new Rect(dX, dY, listRowCells[i][j].RectMain.Width, listRowCells[i][j].RectMain.Height);
                    listRowCells[i][j].Rect = new Rect(dX, dY, listRowCells[i][j].Rect.Width, listRowCells[i][j].Rect.Height);

                    // dMaxRight and dMaxBottom keep growing across all rows and go back through
                    // ref to size the panel.
                    if (listRowCells[i][j].Rect.Right > dMaxRight)
                    {
                        dMaxRight = listRowCells[i][j].Rect.Right;
                    }
                    if (listRowCells[i][j].Rect.Bottom > dMaxBottom)
                    {
                        dMaxBottom = listRowCells[i][j].Rect.Bottom;
                    }
                }
            }
        }

        /// <summary>
        /// 计算所有Cell的位置
        /// </summary>
        /// <param name="dMaxRight"></param>
        /// <param name="dMaxBottom"></param>
        private void ResetAllCellLoction(ref double dMaxRight, ref double dMaxBottom)
        {
            int nCellHeight = GetCellMinHeight();
            // Groups parent channels by UnitIDDisplay. GroupBy keeps the order in which units
            // first appear in _cells, and that becomes the row order. Parallel children are left
            // out and keep the empty rectangles from ResetAllCellSize.
            var listCells = (from table in _cells
                             where table.ChlItem.ParallMainChl == null // 过滤掉并联子通道
                             group table by table.ChlItem.UnitIDDisplay into newTable
                             select newTable);
            List<List<BatteryBase>> listRowCells = new List<List<BatteryBase>>();
            foreach (var item in listCells)
            {
                listRowCells.Add(item.ToList());
            }
            double dX = 0, dY = _cellInterval;
            for (int i = 0; i < listRowCells.Count; i++)
            {
                // Each unit row starts one interval below the lowest box so far; the first starts
                // from the caller's Margin.Top.
                dY = dMaxBottom + _cellInterval;
                for (int j = 0; j < listRowCells[i].Count; j++)
                {
                    dX = 0;
                    // The column comes from ChlIDDisplay rather than list position, so a missing
                    // channel leaves a gap. Channel 3 with CellWidth 100 sits at (100+10)*2 + 10 =
                    // 230, plus the margin.
                    var dW = (CellWidth + _cellInterval) * (listRowCells[i][j].ChlItem.ChlIDDisplay - 1) + _cellInterval;
                    // Unit views of Xwj-capable devices shift every box right by the Xwj column
                    // width plus an interval. OnRenderXwjInfo draws its box in the space left at
                    // interval + Margin.Left.
                    if (NodeType == DeviceTreeNodeType.Unit && DevType != Common.DevType.type.NWDevice && (int)DevType >= XwjDevTypeMin)
                    {
                        // 留出下位机信息框的位置
                        dW += XwjWidth + _cellInterval;
                    }
                    if (_systemConfig.sysSet.SplitChlCount != 0)
                    {
                        // Integer division counts the completed groups before this channel;
                        // ChlIDDisplay 9 with SplitChlCount 4 adds (8/4)*10 = 20.
                        dW += ((listRowCells[i][j].ChlItem.ChlIDDisplay - 1) / _systemConfig.sysSet.SplitChlCount * _cellSplitWidth);
                    }
                    if (j != 0)
                    {
                        // 获取前一个Cell的位置
                        dX = listRowCells[i][j - 1].Rect.X + listRowCells[i][j - 1].Rect.Width + _cellInterval;
                        if (_systemConfig.sysSet.SplitChlCount != 0 && (listRowCells[i][j].ChlItem.ChlIDDisplay - 1) % _systemConfig.sysSet.SplitChlCount == 0)
                        {
                            dX += _cellSplitWidth;
                        }
                        // The grid position is a floor. If a wider parallel box to the left ends
                        // further right, this box follows it instead of overlapping.
                        if (dX < dW + Margin.Left)
                        {
                            dX = dW + Margin.Left;
                        }
                    }
                    else
                    {
                        dX = dW + Margin.Left;
                    }
                    listRowCells[i][j].RectMain = new Rect(dX, dY, listRowCells[i][j].RectMain.Width, listRowCells[i][j].RectMain.Height);
                    listRowCells[i][j].Rect = new Rect(dX, dY, listRowCells[i][j].Rect.Width, listRowCells[i][j].Rect.Height);

                    if (listRowCells[i][j].Rect.Right > dMaxRight)
                    {
                        dMaxRight = listRowCells[i][j].Rect.Right;
                    }
                    if (listRowCells[i][j].Rect.Bottom > dMaxBottom)
                    {
                        dMaxBottom = listRowCells[i][j].Rect.Bottom;
                    }
                }
            }
        }

        /// <summary>
        /// 计算所有Cell的位置
        /// </summary>
        /// <param name="dMaxRight"></param>
        /// <param name="dMaxBottom"></param>
        private void ResetAllCellLoctionComb(ref double nMaxRight, ref double nMaxBottom)
        {

            int nCellHeight = GetCellMinHeight();
            // Rows are the CombUnitID groups in ascending key order, each sorted by CombChlID.
            // Parallel children are left out.
            var listCells = (from table in _cells
                             where table.ChlItem.ParallMainChl == null // 过滤掉并联子通道
                             group table by table.ChlItem.CombUnitID into newTable
                             orderby newTable.Key
                             select newTable);
            List<List<BatteryBase>> listRowCells = new List<List<BatteryBase>>();
            foreach (var item in listCells)
            {
                var listRow = (from table in item
                               orderby table.ChlItem.CombChlID
                               select table).ToList();
                listRowCells.Add(listRow.ToList());
            }
            double dX = 0, dY = 0;
            for (int i = 0; i < listRowCells.Count; i++)
            {
                for (int j = 0; j < listRowCells[i].Count; j++)
                {
                    dX = 0;
                    // Same column formula as the unit layout, but based on CombChlID and without
                    // Margin.Left.
                    var dW = (CellWidth + _cellInterval) * (listRowCells[i][j].ChlItem.CombChlID - 1) + _cellInterval;
                    if (_systemConfig.sysSet.SplitChlCount != 0)
                    {
                        dW += ((listRowCells[i][j].ChlItem.CombChlID - 1) / _systemConfig.sysSet.SplitChlCount * _cellSplitWidth);
                    }
                    if (j != 0)
                    {
                        dX = listRowCells[i][j - 1].Rect.X + listRowCells[i][j - 1].Rect.Width + _cellInterval;
                        if (_systemConfig.sysSet.SplitChlCount != 0 && (listRowCells[i][j].ChlItem.CombChlID - 1) % _systemConfig.sysSet.SplitChlCount == 0)
                        {
                            dX += _cellSplitWidth;
                        }
                        if (dX < dW)
                        {
                            dX = dW;
                        }
                    }
                    else
                    {
                        dX = dW;
                    }
                    // Rows are not stacked under the tallest row. Each box drops only below
                    // previous-row boxes whose span contains its left or right edge, so rows of
                    // different widths can interleave. The first row starts one interval from the
                    // top; if no box above overlaps, dY stays 0.
                    dY = 0;
                    if (i != 0)
                    {
                        for (int k = 0; k < listRowCells[i - 1].Count; k++)
                        {
                            if ((dX >= listRowCells[i - 1][k].Rect.X && dX <= listRowCells[i - 1][k].Rect.X + listRowCells[i - 1][k].Rect.Width)
                                || (dX + listRowCells[i][j].Rect.Width >= listRowCells[i - 1][k].Rect.X && dX + listRowCells[i][j].Rect.Width <= listRowCells[i - 1][k].Rect.X + listRowCells[i - 1][k].Rect.Width))
                            {
                                if (dY < listRowCells[i - 1][k].Rect.Bottom + _cellInterval)
                                {
                                    dY = listRowCells[i - 1][k].Rect.Bottom + _cellInterval;
                                }
                            }
                        }
                    }
                    else
                    {
                        dY = _cellInterval;
                    }
                    listRowCells[i][j].RectMain = new Rect(dX, dY, listRowCells[i][j].RectMain.Width, listRowCells[i][j].RectMain.Height);
                    listRowCells[i][j].Rect = new Rect(dX, dY, listRowCells[i][j].Rect.Width, listRowCells[i][j].Rect.Height);

                    if (listRowCells[i][j].Rect.Right > nMaxRight)
                    {
                        nMaxRight = listRowCells[i][j].Rect.Right;
                    }
                    if (listRowCells[i][j].Rect.Bottom > nMaxBottom)
                    {
                        nMaxBottom = listRowCells[i][j].Rect.Bottom;
                    }
                }
            }
        }

        /// <summary>
        /// 获取当前状态下需要显示的通道显示项个数
        /// </summary>
        /// <returns></returns>
        private int GetMainDisplayCount()
        {
            // Boxes are sized for whichever of the running and finished layouts needs more rows,
            // so a box keeps its height when its channel changes state.
            return Math.Max(MainRunDisplayCount, MainFinshDisplayCount);
        }

        /// <summary>
        /// 获取当前运行状态下需要显示的通道显示项个数
        /// </summary>
        /// <returns></returns>
        private int GetMainRunDisplayCount()
        {
            // Large reserves Constant.Two fixed rows and Middle reserves one. Each enabled item in
            // ChlViewDisplay.AllView then adds a row, two for SE. Membership is checked in AllView
            // order, so a duplicate in the config list counts once and items outside AllView are
            // ignored. Middle also reads the Large list.
            int nCount = 0;
            if (ChlDisplayType == DisplayItemType.Large)
            {
                nCount = nCount + Constant.Two;

                foreach (ChlViewDisplay.type item in ChlViewDisplay.AllView)
                {
                    if (_systemConfig.ListLargeChlViewDisplay.Contains(item))
                    {
                        if (item == ChlViewDisplay.type.SE)
                        {
                            nCount = nCount + Constant.Two;
                        }
                        else
                        {
                            nCount++;
                        }
                    }
                }
            }
            else
            if (ChlDisplayType == DisplayItemType.Middle)
            {
                nCount++;
                foreach (ChlViewDisplay.type item in ChlViewDisplay.AllView)
                {
                    if (_systemConfig.ListLargeChlViewDisplay.Contains(item))
                    {
                        if (item == ChlViewDisplay.type.SE)
                        {
                            nCount = nCount + Constant.Two;
                        }
                        else
                        {
                            nCount++;
                        }
                    }
                }
            }
            else
            if (ChlDisplayType == DisplayItemType.Small)
            {
                // Small counts the configured items with a floor of Constant.Three, then subtracts
                // one each for SSOCC and SE.
                nCount = _systemConfig.ListSmallChlViewDisplay.Count();
                if (nCount < Constant.Three)
                {
                    nCount = Constant.Three;
                }
                if (_systemConfig.ListSmallChlViewDisplay.Contains(ChlViewDisplay.type.SSOCC))
                {
                    nCount--;
                }
                if (_systemConfig.ListSmallChlViewDisplay.Contains(ChlViewDisplay.type.SE))
                {
                    nCount--;
                }
            }
            return nCount;
        }

        private int GetMainFinshDisplayCount()
        {
            // Large counts each item in the finished list, two for SR; Middle adds one more row on
            // top; Small always uses Constant.One. Here the configured list is walked directly, so
            // a duplicate counts each time it appears.
            int nCount = 0;
            if (ChlDisplayType == DisplayItemType.Large)
            {
                foreach (ChlViewDisplay.type item in _systemConfig.ListBigFinishViewDisplay)
                {
                    if (item == ChlViewDisplay.type.SR)
                    {
                        nCount = nCount + Constant.Two;
                    }
                    else
                    {
                        nCount++;
                    }
                }
            }
            else
            if (ChlDisplayType == DisplayItemType.Middle)
            {
                nCount++;
                foreach (ChlViewDisplay.type item in _systemConfig.ListBigFinishViewDisplay)
                {
                    if (item == ChlViewDisplay.type.SR)
                    {
                        nCount = nCount + Constant.Two;
                    }
                    else
                    {
                        nCount++;
                    }
                }
            }
            else
            if (ChlDisplayType == DisplayItemType.Small)
            {
                nCount = Constant.One;
            }
            return nCount;
        }

        public List<Common.ChlViewDisplay.type> GetMainDisplayType(bool bFinsh)
        {
            // Returns the config lists themselves, not copies. Middle uses the Large lists, and
            // Small uses one list for both states. Chart gets this new empty list.
            List<Common.ChlViewDisplay.type> filters = new List<Common.ChlViewDisplay.type>();
            if (bFinsh)
            {
                if (ChlDisplayType == DisplayItemType.Large)
                {
                    return _systemConfig.ListBigFinishViewDisplay;
                }
                if (ChlDisplayType == DisplayItemType.Middle)
                {
                    return _systemConfig.ListBigFinishViewDisplay;
                }
                if (ChlDisplayType == DisplayItemType.Small)
                {
                    return _systemConfig.ListSmallChlViewDisplay;
                }
            }
            else
            {
                if (ChlDisplayType == DisplayItemType.Large)
                {
                    return _systemConfig.ListLargeChlViewDisplay;
                }
                if (ChlDisplayType == DisplayItemType.Middle)
                {
                    return _systemConfig.ListLargeChlViewDisplay;
                }
                if (ChlDisplayType == DisplayItemType.Small)
                {
                    return _systemConfig.ListSmallChlViewDisplay;
                }
            }
            return filters;
        }

        /// <summary>
        /// 通道界面刷新
        /// </summary>
        public void Invalidate()
        {
            // Calls made from inside OnRender are dropped. Otherwise WPF schedules a new render
            // pass of the whole panel.
            if (IsRendering)
                return;
            //刷新界面
            this.InvalidateVisual();
        }

        /// <summary>
        /// 刷新颜色，并重绘界面
        /// </summary>
        public void RefreshAllCells()
        {
            //刷新颜色
            RefreshSolidColorBrush();
            //同时重绘界面
            Invalidate();
        }

        /// <summary>
        /// 定时刷新所以的Cell
        /// </summary>
        public void TimerRefreshAllCells()
        {
            // 运行图标切换
            _runningImageIndex = (_runningImageIndex + 1) % 4;
            // The index advances before the minimized check, so the animation phase keeps counting
            // while nothing is drawn. Application.Current.MainWindow must be set when this runs.
            if (Application.Current.MainWindow.WindowState == WindowState.Minimized)
                return;
            //刷新界面
            Invalidate();
        }
        /// <summary>
        /// 定时刷新所以的Cell
        /// </summary>
        public void TimerRefreshAllCells(int nStatusIndex)
        {
            // 设置配置状态运行图标
            _runningImageIndex = nStatusIndex;
            // Sets the icon frame from the caller instead of cycling it.
            if (Application.Current.MainWindow.WindowState == WindowState.Minimized)
                return;
            //刷新界面
            Invalidate();
        }
        // 测试ID响应处理
        public void OnStartTestID(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, object objTestIDs)
        {
            // Plus and NWPlus devices answer with a ProtocStart83Resp listing the started
            // channels, and only the check height is reset for them. Other devices send a list of
            // ChlTestID, and each matching box also gets OnStartTest. A response of the wrong type
            // is ignored. Only the first box matching server, device type, device, unit and
            // channel is updated.
            if (btDevType == (byte)Common.DevType.type.Plus || btDevType == (byte)Common.DevType.type.NWPlus)
            {
                BTSCS.ProtocStart83Resp startResp = objTestIDs as BTSCS.ProtocStart83Resp;
                if (startResp != null)
                {
                    UnitChlStartInfo unitID = null;
                    foreach (var item in startResp.StartChlInfoList)
                    {
                        unitID = item;
                        var cells = _cells.Where(table => table.ChlItem.SvrIP == strSvrIP && table.ChlItem.DevType == (Common.DevType.type)btDevType && table.ChlItem.DevID == sDevID
                        && table.ChlItem.UnitID == btUnitID && table.ChlItem.ChlID == unitID.ChlID).ToList();
                        if (cells.Count > 0)
                        {
                            cells[0].RestCheckHeight();
                        }
                    }
                }
            }
            else
            {
                List<BTSCS.PacketSendTestIDResp.ChlTestID> listTest = objTestIDs as List<BTSCS.PacketSendTestIDResp.ChlTestID>;
                if (listTest == null)
                    return;
                foreach (var chl in listTest)
                {
                    var cells = _cells.Where(table => table.ChlItem.SvrIP == strSvrIP && table.ChlItem.DevType == (Common.DevType.type)btDevType && table.ChlItem.DevID == sDevID
                    && table.ChlItem.UnitID == btUnitID && table.ChlItem.ChlID == chl.ChlID).ToList();
                    if (cells.Count > 0)
                    {
                        cells[0].OnStartTest();
                        cells[0].RestCheckHeight();
                    }
                }
            }
        }
        public void ResetRateType()
        {
            try
            {
                // A failing cell stops the loop. The exception is logged, and the later cells keep
                // their old rate type.
                foreach (var cell in _cells)
                {
                    cell.ResetRateType();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #region 重写的事件
        /// <summary>
        /// 控件大小发生改变
        /// </summary>
        /// <param name="sizeInfo"></param>
        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            try
            {
                base.OnRenderSizeChanged(sizeInfo);
                // Chart mode has no boxes to place. Layout reads only the cells and the config,
                // not the current size, so re-running it on each size change gives the same
                // result.
                if (ChlDisplayType == DisplayItemType.Chart)
                {
                    return;
                }
                ResetAllCellRect();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 鼠标滚轮滚动时
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseWheel(MouseWheelEventArgs e)
        {
            try
            {
                base.OnMouseWheel(e);
                if (ChlDisplayType == DisplayItemType.Chart)
                {
                    return;
                }
                // With the left button held while scrolling, the drag selection is recomputed for
                // the point now under the pointer, so wheel scrolling during a drag extends the
                // rectangle.
                SelectCellWhenMouseMove(e.GetPosition(this));
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 鼠标移动时
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            try
            {
                base.OnMouseMove(e);
                ///曲线面板不支持鼠标拖拽批量选择通道
                if (ChlDisplayType == DisplayItemType.Chart)
                {
                    // Chart mode also hides the Xwj tip and clears the Xwj hover state.
                    SetValue(IsShowXwjTipProperty, false);
                    IsMouseInXwjBox = false;
                    return;
                }
                ///当鼠标移动时选择Cell
                SelectCellWhenMouseMove(e.GetPosition(this));
                // Position relative to the event source. When the source is the panel itself, it
                // matches the control coordinates used by the cell rectangles.
                Point ptLocation = Mouse.GetPosition(e.Source as FrameworkElement);
                // Leaving the small square around the last tooltip point closes the tooltip. The
                // next hover tick may build a new one for the new point.
                if (!_lastMouseHoverRect.Contains(ptLocation))
                {
                    _toolTip.IsOpen = false;
                    ToolTip = null;
                }
                // Crossing into another cell or a gap restarts the one-second countdown, so the
                // tooltip appears only after the pointer rests a full interval.
                if (_listening)
                {
                    BatteryBase cell = GetCurrCell(ptLocation);
                    if (_lastCell != cell)
                    {
                        _toolTip.IsOpen = false;
                        ToolTip = null;
                        _timerHover.Stop();
                        _timerHover.Start();
                        _lastCell = cell;
                    }
                }

                Common.Channel tmpchl;
                // The Xwj box is tested on every move. Entering a different box hides the tip
                // first.
                if (CheckMouseInXwjInfo(ptLocation, out tmpchl))
                {
                    IsMouseInXwjBox = true;
                    if (lastHover85boxChl != tmpchl)
                    {
                        //因为索引是按85并不是按箱体分组,所以多次出现的85的box会重复调用,
                        //最终导致多次出发定时器
                        SetValue(IsShowXwjTipProperty, false);
                    }
                    lastHover85boxChl = tmpchl;
                    //如果1s内没用移到其他位置,那么就不会再触发此处
                    StopShowXwjTipTh();

                    // 9S boxes get no Xwj tip here; ShowChlToolTip builds their details into the
                    // regular tooltip.
                    if (!Common.DevType.Is9S(tmpchl.DevType))
                    {
                        showXwjInfoTip = new Thread(new ThreadStart(() =>
                        {
                            Thread.Sleep(1000);
                            // SetValue must run on the UI thread, so the sleeping thread invokes
                            // it through the dispatcher.
                            this.Dispatcher.Invoke(new Action(() =>
                            {
                                SetValue(IsShowXwjTipProperty, true);
                            }));
                        }));
                        showXwjInfoTip.Start();

                        // Reads the main window's view model; when it is not a MainViewModel,
                        // XwjInfo keeps its previous value.
                        var vm = WpfCommon.RuntimeData.MainWin.DataContext as MainViewModel;
                        if (vm != null)
                        {
                            var model = vm.XwjSnList.Where(item => item.XwjID == (tmpchl.XwjID + Constant.One).ToString()).FirstOrDefault();
                            SetValue(XwjInfoProperty, model);
                        }

                    }

                    // Redraws so OnRenderXwjInfo can paint the hovered box's border in the Xwj
                    // highlight color.
                    Invalidate();
                }
                else
                {
                    StopShowXwjTipTh();
                    SetValue(IsShowXwjTipProperty, false);
                    if (IsMouseInXwjBox)
                    {
                        IsMouseInXwjBox = false;
                        Invalidate();
                    }
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 当鼠标移动时选择Cell
        /// </summary>
        /// <param name="e"></param>
        private void SelectCellWhenMouseMove(Point ptLocation)
        {
            // Runs only while the left button is held. The selection is rebuilt each time: it is
            // cleared, the mouse-down snapshot is restored, and the range or rectangle is toggled
            // on top. Shrinking the drag therefore deselects cells again.
            if (Mouse.LeftButton == MouseButtonState.Pressed)
            {
                BatteryBase cell = GetCurrCell(ptLocation);
                ClearSelectCell();
                GetSelectCellFromTemp();
                if (Keyboard.Modifiers == ModifierKeys.Shift)
                {
                    // 连续选择
                    if (cell != null)
                    {
                        if (_currentCell != null)
                        {
                            foreach (var item in _cells)
                            {
                                // Selects every cell whose Index lies between the anchor and the
                                // cell under the pointer, inclusive. In unit views this spans
                                // whole units because of the packed Index.
                                if (item.Index >= Math.Min(_currentCell.Index, cell.Index) && item.Index <= Math.Max(_currentCell.Index, cell.Index))
                                {
                                    SelectCell(item);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // 按矩形选择
                    Rect selectRect = GetSelectRect();
                    // Rectangle selection uses the live mouse position, not the point passed in.
                    Point mousePosition = Mouse.GetPosition(this);
                    //新的选择规则：当鼠标划过的范围中包含有Cell中，那么包含的Cell需要被选中
                    foreach (var item in _cells)
                    {
                        Rect rectItem = item.Rect;
                        // A cell is taken when one of its corners lies in the drag rectangle, or
                        // when it holds the current point or the mouse-down point. The next two
                        // tests take it when the rectangle crosses it as a strip without covering
                        // a corner. Because SelectCell toggles, a cell restored from the Ctrl
                        // snapshot is deselected when the rectangle covers it.
                        if (selectRect.Contains(rectItem.Left, rectItem.Top)
                            || selectRect.Contains(rectItem.Left, rectItem.Bottom)
                            || selectRect.Contains(rectItem.Right, rectItem.Top)
                            || selectRect.Contains(rectItem.Right, rectItem.Bottom)
                            || rectItem.Contains(mousePosition)
                            || rectItem.Contains(_mouseDownClientPoint)
                        )
                        {
                            SelectCell(item);
                        }
                        else
                        if (selectRect.Left >= rectItem.Left && selectRect.Right <= rectItem.Right && selectRect.Top <= rectItem.Top && selectRect.Bottom >= rectItem.Bottom)
                        {
                            SelectCell(item);
                        }
                        else
                        if (selectRect.Left <= rectItem.Left && selectRect.Right >= rectItem.Right && selectRect.Top >= rectItem.Top && selectRect.Bottom <= rectItem.Bottom)
                        {
                            SelectCell(item);
                        }
                    }
                    if (cell != null)
                    {
                        // The cell under the pointer becomes the mouse-in cell; a gap keeps the
                        // previous one.
                        SetMouseInCell(cell);
                    }
                }
                if (SelectChanged != null)
                {
                    SelectChanged.Invoke(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// 获取选择区域
        /// </summary>
        /// <returns></returns>
        private Rect GetSelectRect()
        {
            // Normalizes the two corners so width and height are never negative. Down at (200,150)
            // with the pointer at (120,300) gives Rect(120,150,80,150).
            var posi = Mouse.GetPosition(this);
            double dStartX = Math.Min(posi.X, _mouseDownClientPoint.X);
            double dEndX = Math.Max(posi.X, _mouseDownClientPoint.X);
            double dStartY = Math.Min(posi.Y, _mouseDownClientPoint.Y);
            double dEndY = Math.Max(posi.Y, _mouseDownClientPoint.Y);
            return new Rect(dStartX, dStartY, dEndX - dStartX, dEndY - dStartY);
        }
        /// <summary>
        /// 鼠标进入控件的范围时
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseEnter(MouseEventArgs e)
        {
            try
            {
                base.OnMouseEnter(e);
                //曲线面板不支持鼠标拖拽批量选择通道
                if (ChlDisplayType == DisplayItemType.Chart)
                {
                    return;
                }
                // Records the cell under the pointer, so the first move inside it does not restart
                // the timer, and starts listening for hover.
                _lastCell = GetCurrCell(e.GetPosition(this));
                _timerHover.Start();
                _listening = true;
                _toolTip.IsOpen = false;
                ToolTip = null;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 鼠标离开控件的范围时
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(MouseEventArgs e)
        {
            try
            {
                base.OnMouseLeave(e);
                //曲线面板不支持鼠标拖拽批量选择通道
                if (ChlDisplayType == DisplayItemType.Chart)
                {
                    return;
                }
                // Aborts a pending Xwj tip and stops the hover timer, so nothing appears after the
                // pointer has left.
                StopShowXwjTipTh();
                _timerHover.Stop();
                _listening = false;
                _toolTip.IsOpen = false;
                ToolTip = null;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 鼠标放开按键时
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp(MouseButtonEventArgs e)
        {
            try
            {
                base.OnMouseUp(e);
                //曲线面板不支持鼠标拖拽批量选择通道
                if (ChlDisplayType == DisplayItemType.Chart)
                {
                    return;
                }
                // Ends the drag, resumes hover tooltips from the current cell, and redraws to
                // remove the selection rectangle.
                _isMouseDown = false;
                _lastCell = GetCurrCell(e.GetPosition(this));
                _timerHover.Start();
                _listening = true;
                Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        private void _timerHover_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                // Invoke blocks the timer thread until the tooltip has been built on the UI
                // thread. Application.Current can be null during shutdown, in which case the call
                // is skipped.
                Application.Current?.Dispatcher.Invoke(new Action(delegate
                {
                    ShowChlToolTip();
                }));
            }
            catch (ObjectDisposedException)
            {
                //忙碌的时候程序被关闭了...catch 一下
            }
            catch (InvalidAsynchronousStateException)
            {
                //忙碌的时候程序被关闭了...catch 一下
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        private void _timerEnd_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                Application.Current.Dispatcher.Invoke(new Action(delegate
                {
                    // Closes the tooltip and stops the timer on the UI thread, so the end timer
                    // fires once per show.
                    _toolTip.IsOpen = false;
                    ToolTip = null;
                    _timerEnd.Stop();
                }));
            }
            catch (ObjectDisposedException)
            {
                //忙碌的时候程序被关闭了...catch 一下
            }
            catch (InvalidAsynchronousStateException)
            {
                //忙碌的时候程序被关闭了...catch 一下
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 显示通道的信息
        /// </summary>
        /// <param name="ptLocation"></param>
        public void ShowChlToolTip()
        {
            try
            {
                // Runs on each hover tick. It returns early when the pointer is outside the panel
                // or still inside the square of the last tooltip, so a resting pointer does not
                // rebuild the tooltip every second.
                if (!IsMouseOver)
                    return;

                Point ptLocation = Mouse.GetPosition(this);
                ToolTipModel toolTipModel = new ToolTipModel();
                if (_lastMouseHoverRect.Contains(ptLocation))
                {
                    return;
                }

                Common.Channel calc3160channel;
                // An Xwj box gets a tooltip only for a 9S channel that has a Zwj. Other Xwj boxes
                // clear the tooltip, because they use the Xwj tip.
                if (CheckMouseInXwjInfo(ptLocation, out calc3160channel))
                {
                    if (calc3160channel != null && Common.DevType.Is9S(calc3160channel.DevType))
                    {
                        if (calc3160channel.Zwj == null)
                        {
                            return;
                        }

                        toolTipModel.ListText.Add(new ToolTipItemModel(Resource.devID, calc3160channel.DevID.ToString()));
                        toolTipModel.ListText.Add(new ToolTipItemModel(Resource.unitID, calc3160channel.UnitID.ToString()));
                        // NUID is shown as eight uppercase hex digits.
                        toolTipModel.ListText.Add(new ToolTipItemModel("NUID", string.Format("{0:X8}",
                                                calc3160channel.Zwj.Nuid
                                                )));
                        toolTipModel.ListText.Add(new ToolTipItemModel(Resource.zwjIP, calc3160channel.Zwj.ZwjIP.ToString()));

                        List<Tuple<string, string>> rangeinfo = new List<Tuple<string, string>>();
                        // VoltRange is multiplied by 10000 and formatted from microvolts. The
                        // current row uses the largest entry in ListStepRange; an empty list
                        // throws here and the exception ends in the debug log.
                        var volttmp = SystemUnit.ToDisplayValueStr(10000d * calc3160channel.VoltRange, Unit.UnitIndex.uV, Constant.One1000, true, Constant.Zore);
                        rangeinfo.Add(new Tuple<string, string>(volttmp, "V"));

                        var currRange = calc3160channel.ListStepRange.Max();
                        var unit = GetCurrRangeUnit(currRange);
                        var range = SystemUnit.ToDisplayValueStr(SystemUnit.ToBaseValue(currRange, Unit.UnitIndex.mA), unit, currRange, true, Constant.Zore);
                        string unitstr = Unit.GetUnit(unit);
                        rangeinfo.Add(new Tuple<string, string>(range, unitstr));

                        for (int i = 0; i < rangeinfo.Count; ++i)
                        {
                            // Range labels are numbered from one, so range 1 is the voltage and
                            // range 2 the current.
                            toolTipModel.ListText.Add(new ToolTipItemModel(Resource.range + (i + Constant.One), rangeinfo[i].Item1 + rangeinfo[i].Item2));
                        }

                    }
                    else
                    {
                        ToolTip = null;
                        return;
                    }

                }
                else
                {
                    _toolTip.VerticalOffset = 0;
                    BatteryBase cell = GetCurrCell(ptLocation);
                    if (cell == null)
                    {
                        _toolTip.IsOpen = false;
                        ToolTip = null;
                        return;
                    }
                    // 鼠标移入动作需要刷新
                    _lastMouseHoverRect = new Rect(ptLocation.X - Constant.One, ptLocation.Y - Constant.One, Constant.Three, Constant.Three);
                    //通道号信息
                    if (IsMouseInChannelTag(ptLocation, cell))
                    {
                        // Tags are matched by ID against the channel's ListChannelTagID. A pointer
                        // over the tag area with no tags closes the tooltip instead of falling
                        // through to channel info.
                        var tags = WpfBTS.ViewModel.UcChannelTagViewModel.Instance.ListTags.Where(p => cell.ChlItem.ListChannelTagID.Contains(p.ID)).ToList();
                        if (tags != null && tags.Count > 0)
                        {
                            _timerEnd.Stop();
                            _toolTip.BorderBrush = CellBorderBrush;
                            _toolTip.Foreground = FontSolidColorBrush;
                            _toolTip.Background = GetSolidColorBrushBrush(ResourcesEnums.Type.TooTipBackground);
                            _toolTip.Content = null;
                            _toolTip.Style = ChannelTagToolTipStyle;
                            _toolTip.Content = tags;
                            _toolTip.IsOpen = true;
                            ToolTip = _toolTip;
                            _timerEnd.Start();
                        }
                        else
                        {
                            _toolTip.IsOpen = false;
                            ToolTip = null;
                        }

                        return;
                    }
                    // Which rows appear is controlled by the configured ListSuspendedType, except
                    // for the lock and reserve-pause rows.
                    var SuspendedTypes = WpfCommon.RuntimeData.SysConfig.ListSuspendedType;
                    uint nCurTestId = 0;
                    // 9S channels read the running test ID through MySqlHelper9, others through
                    // MySql. A result of zero means no current test, so step and backup data are
                    // not refreshed.
                    if (Common.DevType.Is9S(cell.ChlItem.DevType))
                    {
                        nCurTestId = Common.MySqlHelper9.GetCurrTestID(cell.ChlItem);
                    }
                    else
                    {
                        nCurTestId = Common.MySql.GetCurrTestID(cell.ChlItem);
                    }
                    // SuspendedTipInfo caches step data per cell and is reloaded only when its
                    // TestID differs from the current test. ResetChlToolTip drops it to force a
                    // reload.
                    if (cell.SuspendedTipInfo == null)
                    {
                        SuspendedTip hTester = new SuspendedTip();
                        cell.SuspendedTipInfo = hTester;
                    }
                    if (nCurTestId != Constant.Zore)
                    {
                        if (cell.SuspendedTipInfo.TestID != nCurTestId)
                        {
                            if (Common.DevType.Is9S(cell.ChlItem.DevType))
                            {
                                // 9S step data is read by NUID and real channel ID and supplies
                                // only mass and creator, with the rate type fixed to RateType_P;
                                // cell.ChlItem.Zwj must be set.
                                var step = BTSDALib.StepHelper.GetXmlStep9(cell.ChlItem.SvrIP, (byte)cell.ChlItem.DevType, cell.ChlItem.Zwj.Nuid, cell.ChlItem.UnitID, cell.ChlItem.RealChlID, nCurTestId);
                                if (step != null)
                                {
                                    cell.SuspendedTipInfo.BatteryMass = step.BatteryMass;
                                    cell.SuspendedTipInfo.Creator = step.Creator;
                                    cell.SuspendedTipInfo.RateType = Common.Step.RateType.RateType_P;
                                }
                            }
                            else
                            {
                                Common.Step step = BTSDALib.StepHelper.GetStep(cell.ChlItem, cell.ChlItem.SvrIP, false, null, nCurTestId, -1, 0, false, true);
                                if (step != null)
                                {
                                    cell.SuspendedTipInfo.Remark = cell.ChlItem.Remark;
                                    cell.SuspendedTipInfo.Creator = step.Creator;
                                    cell.SuspendedTipInfo.Sn = step.SN;
                                    cell.SuspendedTipInfo.BatteryMass = step.BatteryMass;
                                    cell.SuspendedTipInfo.RateType = step.RateTypee;
                                }
                            }
                        }
                        // 如果是计算备份文件的就获取CustomName和BackupDIR
                        if (SuspendedTypes.Contains(SuspendedTip.type.CustomName) || SuspendedTypes.Contains(SuspendedTip.type.BackupDir))
                        {
                            // Backup info is looked up only when the tooltip shows the custom name
                            // or the backup directory. The live backup manager is tried first; the
                            // history manager, which is also keyed by test ID, is tried second.
                            BackupParam param = BackupManager.GetParam(cell.ChlItem.SvrIP, cell.ChlItem.DevType, cell.ChlItem.DevID, cell.ChlItem.UnitID, cell.ChlItem.ChlID);
                            if (param == null)
                            {
                                param = BackupManagerHis.GetParam(cell.ChlItem.SvrIP, cell.ChlItem.DevType, cell.ChlItem.DevID, cell.ChlItem.UnitID, cell.ChlItem.ChlID, nCurTestId);
                            }

                            if (param != null)
                            {
                                cell.SuspendedTipInfo.BackupDir = param.BackupDir;
                                cell.SuspendedTipInfo.CustomName = param.CustomFileName;
                            }
                        }
                    }
                    if (SuspendedTypes.Contains(SuspendedTip.type.ChlID))
                    {
                        // Channel ID is shown with display numbers as
                        // DevID-UnitIDDisplay-ChlIDDisplay, for example 3-1-8.
                        var strChlID = string.Format("{0}-{1}-{2}", cell.ChlItem.DevID, cell.ChlItem.UnitIDDisplay, cell.ChlItem.ChlIDDisplay);
                        toolTipModel.ListText.Add(new ToolTipItemModel(Resource.chlID, strChlID));
                    }

                    // The lock reason is shown for any locked channel that has one, whatever items
                    // are configured. Its glyph uses ProtectBrush when that resource exists.
                    if (cell.ChlItem.Locked && !string.IsNullOrEmpty(cell.ChlItem.LockInfo.LockReason))
                    {
                        var strInfo = string.Format("{0}", cell.ChlItem.LockInfo.LockReason);
                        ToolTipItemModel toolTipItem = new ToolTipItemModel(Resource.LockReason, strInfo);
                        var resource = System.Windows.Application.Current.Resources;
                        if (resource != null && resource.Contains("ProtectBrush"))
                        {
                            toolTipItem.AddToolTipStyle(ToolTipStyleType.GlyphBrush, resource["ProtectBrush"]);
                        }
                        toolTipModel.ListText.Add(toolTipItem);
                    }
                    if (cell.ChlItem.WorkTypee == WorkType.type.WaitingReservePause || cell.ChlItem.HaveReservePause)
                    {
                        //预约暂停显示信息
                        string reservePause = string.Empty;
                        // Step 0xFFFF together with cycle UInt32.MaxValue shows the current-point
                        // text. Otherwise, a zero or sentinel value falls back to the running step
                        // and cycle, and cycles are shown one-based. Cycle 2, StepID 5,
                        // ReservePauseStep 7 and ReservePauseCycle 0 give 3-7.
                        if (cell.ChlItem.ReservePauseStep == 0xFFFF && cell.ChlItem.ReservePauseCycle == UInt32.MaxValue)
                        {
                            reservePause = Resource.current;
                        }
                        else
                        {
                            string step = cell.ChlItem.StepID.ToString();
                            string cycle = (cell.ChlItem.Cycle + Constant.One).ToString();
                            if (cell.ChlItem.ReservePauseStep != 0 && cell.ChlItem.ReservePauseStep != 0xFFFF)
                            {
                                step = cell.ChlItem.ReservePauseStep.ToString();
                            }
                            if (cell.ChlItem.ReservePauseCycle != 0 && cell.ChlItem.ReservePauseCycle != UInt32.MaxValue)
                            {
                                cycle = (cell.ChlItem.ReservePauseCycle + Constant.One).ToString();
                            }
                            reservePause = string.Format("{0}-{1}", cycle, step);
                        }
                        // A waiting channel with a timeout gets the timeout text appended after a
                        // comma.
                        if (cell.ChlItem.WorkTypee == WorkType.type.WaitingReservePause && cell.ChlItem.ReservePauseTimeOut > 0)
                        {
                            var strInfo = string.Format("{0},{1}", reservePause, Resource.TimeOut);
                            ToolTipItemModel toolTipItem = new ToolTipItemModel(Resource.ReservePause, strInfo);
                            var resource = System.Windows.Application.Current.Resources;
                            if (resource != null && resource.Contains("PauseBrush"))
                            {
                                toolTipItem.AddToolTipStyle(ToolTipStyleType.GlyphBrush, resource["PauseBrush"]);
                            }
                            toolTipModel.ListText.Add(toolTipItem);
                        }
                        else
                        {
                            var strInfo = string.Format("{0}", reservePause);
                            ToolTipItemModel toolTipItem = new ToolTipItemModel(Resource.ReservePause, strInfo);
                            var resource = System.Windows.Application.Current.Resources;
                            if (resource != null && resource.Contains("PauseBrush"))
                            {
                                toolTipItem.AddToolTipStyle(ToolTipStyleType.GlyphBrush, resource["PauseBrush"]);
                            }
                            toolTipModel.ListText.Add(toolTipItem);
                        }
                    }
                    if (SuspendedTypes.Contains(SuspendedTip.type.Remark))
                    {
                        var strInfo = string.Format("{0}", cell.SuspendedTipInfo.Remark);
                        // Remark and custom name are left out for 9S channels even when
                        // configured.
                        if (!Common.DevType.Is9S(cell.ChlItem.DevType))
                        {
                            toolTipModel.ListText.Add(new ToolTipItemModel(Resource.ChannelRemarks, strInfo));
                        }
                    }
                    if (SuspendedTypes.Contains(SuspendedTip.type.BatteryMass))
                    {
                        // An empty mass still adds the row, with an empty value.
                        if (string.IsNullOrEmpty(cell.SuspendedTipInfo.BatteryMass))
                        {
                            toolTipModel.ListText.Add(new ToolTipItemModel(Resource.batteryMas, ""));
                        }
                        else
                        {
                            // Mass is formatted in the unit that the rate type selects, using the
                            // configured current range as the reference, and the unit index is
                            // then appended as text.
                            var strInfo1 = SystemUnit.ToDisplayValueStr(cell.SuspendedTipInfo.BatteryMass, Common.Step.GetBatteryMassUnit(cell.SuspendedTipInfo.RateType), WpfCommon.RuntimeData.SysConfig.sysSet.CurrRange);
                            Unit.UnitIndex unitIndex = Common.Step.GetBatteryMassUnit(cell.SuspendedTipInfo.RateType);
                            var strInfo2 = string.Format("{0}{1}", strInfo1, unitIndex);
                            toolTipModel.ListText.Add(new ToolTipItemModel(Resource.batteryMas, strInfo2));
                        }
                    }
                    if (SuspendedTypes.Contains(SuspendedTip.type.CustomName))
                    {
                        var strInfo = string.Format("{0}", cell.SuspendedTipInfo.CustomName);
                        if (!Common.DevType.Is9S(cell.ChlItem.DevType))
                        {
                            toolTipModel.ListText.Add(new ToolTipItemModel(Resource.testName, strInfo));
                        }
                    }
                    if (SuspendedTypes.Contains(SuspendedTip.type.BackupDir))
                    {
                        var strInfo = string.Format("{0}", cell.SuspendedTipInfo.BackupDir);
                        toolTipModel.ListText.Add(new ToolTipItemModel(Resource.backupDir, strInfo));
                    }
                }

                if (toolTipModel != null || toolTipModel.ListText.Count > 0)
                {
                    // The end timer is stopped before the show and restarted after it, giving five
                    // seconds from this show. Content is cleared before the style is swapped and
                    // then set to the new model.
                    _timerEnd.Stop();
                    _toolTip.BorderBrush = CellBorderBrush;
                    _toolTip.Foreground = FontSolidColorBrush;
                    _toolTip.Background = GetSolidColorBrushBrush(ResourcesEnums.Type.TooTipBackground);
                    _toolTip.Content = null;
                    _toolTip.Style = ToolTipStyle;
                    _toolTip.Content = toolTipModel;
                    _toolTip.IsOpen = true;
                    ToolTip = _toolTip;
                    _timerEnd.Start();
                }
                else
                {
                    _toolTip.IsOpen = false;
                    ToolTip = null;
                }
            }
            catch (Exception ex)
            {
                // Failures here are logged only at debug level.
                LogFile.LogDebug(ex.ToString());
            }
        }

        /// <summary>
        /// 重设ToolTip
        /// </summary>
        /// <param name="item"></param>
        public void ResetChlToolTip(BatteryBase item)
        {
            // Dropping the cache makes the next tooltip reload step data, even for the same test.
            if (item == null)
            {
                return;
            }
            item.SuspendedTipInfo = null;
        }
        #endregion

        /// <summary>
        /// 查看是否存在BatteryBase
        /// </summary>
        /// <param name="strSvrIP"></param>
        /// <param name="devType"></param>
        /// <param name="nDevID"></param>
        /// <param name="nUnitID"></param>
        /// <param name="nChlID"></param>
        /// <returns></returns>
        public BatteryBase LookForBatteryBase(string strSvrIP, Common.DevType.type devType, int nDevID, int nUnitID, int nChlID)
        {
            try
            {
                if (_cells == null || _cells.Count <= 0)
                {
                    return null;
                }
                // Returns the first match in list order. A cell whose SvrIP is null throws inside
                // Equals; the exception is logged and null is returned.
                return _cells.Find(p => p.ChlItem.SvrIP.Equals(strSvrIP) && p.ChlItem.DevType == devType && p.ChlItem.DevID == nDevID && p.ChlItem.UnitID == nUnitID && p.ChlItem.ChlID == nChlID);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return null;
            }
        }

        #region 键盘按下相关操作
        /// <summary>
        /// 键盘按下时的回调
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                base.OnKeyDown(e);
                //曲线面板不支持鼠标拖拽批量选择通道
                if (ChlDisplayType == DisplayItemType.Chart)
                {
                    return;
                }
                // Navigation keys change the selection and raise SelectChanged themselves. The
                // final Invalidate redraws for every key, forwarded ones included. A pressed
                // without Ctrl does nothing and is not forwarded.
                switch (e.Key)
                {
                    // 处理CTRL-HOME/HOME
                    case Key.Home:
                        OnHomeKeyDown();
                        break;

                    // 处理CTRL-END/END
                    case Key.End:
                        OnEndKeyDown();
                        break;

                    // 处理PageUp
                    case Key.Prior:
                        OnPageUpKeyDown();
                        break;

                    // 处理PageDown
                    case Key.Next:
                        OnPageDownKeyDown();
                        break;

                    // 处理向上
                    case Key.Up:
                        OnUpKeyDown();
                        break;

                    // 处理向下
                    case Key.Down:
                        OnDownKeyDown();
                        break;

                    // 处理向左
                    case Key.Left:
                        OnLeftKeyDown();
                        break;

                    // 处理向右
                    case Key.Right:
                        OnRightKeyDown();
                        break;

                    // 处理CTRL+A
                    case Key.A:
                        OnAKeyDown();
                        break;

                    default:
                        {
                            // 添加供外部可视化对象使用的快键键响应
                            if (KeyDown != null)
                            {
                                KeyDown.Invoke(this, e);
                            }
                        }
                        break;
                }
                Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// HomeKeyDown
        /// </summary>
        private void OnHomeKeyDown()
        {
            // Plain Home moves a single selection to the start of the first selected cell's line.
            // In unit views that is the lowest ChlID in its unit, since the loop keeps a running
            // minimum; otherwise it is the first cell in _cells in the same fixed row. Ctrl+Home
            // selects the first cell of the list. Other modifiers change nothing, but
            // SelectChanged is still raised.
            if (Keyboard.Modifiers == ModifierKeys.None)
            {
                // Home键相应操作
                if (_selectCells.Count > 0)
                {
                    var cell = _selectCells[0];
                    if (NodeType == DeviceTreeNodeType.Unit)
                    {
                        foreach (var item in _cells)
                        {
                            if (item.ChlItem.UnitID == cell.ChlItem.UnitID && item.ChlItem.ChlID < cell.ChlItem.ChlID)
                            {
                                cell = item;
                            }
                        }
                    }
                    else
                    {
                        // Row number from Index. With 8 per row, Index 13 is in row 1, and the
                        // first cell in list order with an Index from 8 to 15 is chosen.
                        int index = cell.Index / _systemConfig.sysSet.ChlCountEachRow;
                        foreach (var item in _cells)
                        {
                            if (item.Index / _systemConfig.sysSet.ChlCountEachRow == index)
                            {
                                cell = item;
                                break;
                            }
                        }
                    }
                    ClearSelectCell();
                    SelectCell(cell);
                }
            }
            else if (Keyboard.Modifiers == ModifierKeys.Control)
            {
                if (_cells.Count > 0)
                {
                    // Ctrl+Home键相应操作
                    ClearSelectCell();
                    SelectCell(_cells[0]);
                }
            }
            if (SelectChanged != null)
            {
                SelectChanged.Invoke(this, new EventArgs());
            }
        }

        /// <summary>
        /// EndKeyDown
        /// </summary>
        private void OnEndKeyDown()
        {
            // Mirror of Home. Unit views take the highest ChlID in the unit by a running maximum;
            // the fixed grid takes the last cell in the same row, scanning from the end. Ctrl+End
            // selects the last cell of the list.
            if (Keyboard.Modifiers == ModifierKeys.None)
            {
                // End键相应操作
                if (_selectCells.Count > 0)
                {
                    var cell = _selectCells[0];
                    if (NodeType == DeviceTreeNodeType.Unit)
                    {
                        foreach (var item in _cells)
                        {
                            if (item.ChlItem.UnitID == cell.ChlItem.UnitID && item.ChlItem.ChlID > cell.ChlItem.ChlID)
                            {
                                cell = item;
                            }
                        }
                    }
                    else
                    {
                        int index = cell.Index / _systemConfig.sysSet.ChlCountEachRow;
                        for (int i = _cells.Count - 1; i >= 0; i--)
                        {
                            if (_cells[i].Index / _systemConfig.sysSet.ChlCountEachRow == index)
                            {
                                cell = _cells[i];
                                break;
                            }
                        }
                    }
                    ClearSelectCell();
                    SelectCell(cell);
                }
            }
            else if (Keyboard.Modifiers == ModifierKeys.Control)
            {
                if (_cells.Count > 0)
                {
                    // Ctrl+End键相应操作
                    ClearSelectCell();
                    SelectCell(_cells[_cells.Count - 1]);
                }
            }
            if (SelectChanged != null)
            {
                SelectChanged.Invoke(this, new EventArgs());
            }
        }

        /// <summary>
        /// PageUpKeyDown
        /// </summary>
        private void OnPageUpKeyDown()
        {
            // Moves by as many rows as fit fully in the visible area. A visible height of 600 with
            // 172-high boxes and an interval of 10 gives 600/182 = 3 rows.
            int nCellMinHeight = GetCellMinHeight() + _cellInterval;
            int nCount = (int)(GetVisibleRect().Height / nCellMinHeight);
            OnUpKeyDown(nCount);
        }

        /// <summary>
        /// PageDownKeyDown
        /// </summary>
        private void OnPageDownKeyDown()
        {
            // Same row count as PageUp, moving down.
            int nCellMinHeight = GetCellMinHeight() + _cellInterval;
            int nCount = (int)(GetVisibleRect().Height / nCellMinHeight);
            OnDownKeyDown(nCount);
        }

        /// <summary>
        /// UpKeyDown
        /// </summary>
        /// <param name="nCount"></param>
        private void OnUpKeyDown(int iCount = 1)
        {
            // Moves from the first selected cell up by iCount rows in the same column, leaving
            // only that cell selected. In unit views the column is ChlID and the row is UnitID; in
            // the fixed grid both come from Index. With no selection nothing happens.
            if (_selectCells.Count > 0)
            {
                var cell = _selectCells[0];
                var tempCell = cell;
                if (NodeType == DeviceTreeNodeType.Unit)
                {
                    // Scanning from the end picks the last cell in list order at or above the
                    // target unit, which is the nearest one when cells are ordered by unit.
                    // tempCell ends as the first same-ChlID cell in list order and is used when no
                    // cell is far enough up, so PageUp past the top lands on that column's first
                    // cell.
                    for (int i = _cells.Count - 1; i >= 0; --i)
                    {
                        if (_cells[i].ChlItem.ChlID == cell.ChlItem.ChlID)
                        {
                            tempCell = _cells[i];
                            if (_cells[i].ChlItem.UnitID <= cell.ChlItem.UnitID - iCount)
                            {
                                cell = _cells[i];
                                break;
                            }
                        }
                    }
                }
                else
                {
                    int row = cell.Index / _systemConfig.sysSet.ChlCountEachRow;
                    int col = cell.Index % _systemConfig.sysSet.ChlCountEachRow;
                    for (int i = _cells.Count - 1; i >= 0; --i)
                    {
                        int dd = _cells[i].Index / _systemConfig.sysSet.ChlCountEachRow;
                        if ((_cells[i].Index % _systemConfig.sysSet.ChlCountEachRow) == col)
                        {
                            tempCell = _cells[i];
                            // Tests at or above the target row, so a column missing from the exact
                            // row still finds a cell further up.
                            if (dd <= (row - iCount))
                            {
                                cell = _cells[i];
                                break;
                            }
                        }
                    }
                }
                // The fallback applies only when the scan found nothing. If the selected cell is
                // already the column's first, the selection stays put.
                if ((cell == _selectCells[0]) && (cell != tempCell))
                {
                    cell = tempCell;
                }
                ClearSelectCell();
                SelectCell(cell);
                if (SelectChanged != null)
                {
                    SelectChanged.Invoke(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// DownKeyDown
        /// </summary>
        /// <param name="nCount"></param>
        private void OnDownKeyDown(int iCount = 1)
        {
            if (_selectCells.Count > 0)
            {
                // Mirror of OnUpKeyDown, starting from the last selected cell; the fallback is the
                // last same-column cell in list order.
                var cell = _selectCells[_selectCells.Count - 1];
                var tempCell = cell;
                if (NodeType == DeviceTreeNodeType.Unit)
                {
                    for (int i = 0; i < _cells.Count; ++i)
                    {
                        if (_cells[i].ChlItem.ChlID == cell.ChlItem.ChlID)
                        {
                            tempCell = _cells[i];
                            if (_cells[i].ChlItem.UnitID >= cell.ChlItem.UnitID + iCount)
                            {
                                cell = _cells[i];
                                break;
                            }
                        }
                    }
                }
                else
                {
                    int row = cell.Index / _systemConfig.sysSet.ChlCountEachRow;
                    int col = cell.Index % _systemConfig.sysSet.ChlCountEachRow;
                    for (int i = 0; i < _cells.Count; ++i)
                    {
                        int dd = _cells[i].Index / _systemConfig.sysSet.ChlCountEachRow;
                        if (_cells[i].Index % _systemConfig.sysSet.ChlCountEachRow == col)
                        {
                            tempCell = _cells[i];
                            // The fixed grid requires exactly iCount rows down. When that row
                            // lacks the column, the fallback takes the column's last cell.
                            if (dd == (row + iCount))
                            {
                                cell = _cells[i];
                                break;
                            }
                        }
                    }
                }
                if ((cell == _selectCells[_selectCells.Count - 1]) && (cell != tempCell))
                {
                    cell = tempCell;
                }
                ClearSelectCell();
                SelectCell(cell);
                if (SelectChanged != null)
                {
                    SelectChanged.Invoke(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// LeftKeyDown
        /// </summary>
        private void OnLeftKeyDown()
        {
            // Unit views scan backwards for the last cell in list order that is either in the same
            // unit with a lower ChlID or in a lower unit, so Left wraps to the previous unit. The
            // fixed grid stays within the row and does not wrap; at the left edge the same cell is
            // selected again.
            if (_selectCells.Count > 0)
            {
                var cell = _selectCells[0];
                if (NodeType == DeviceTreeNodeType.Unit)
                {
                    for (int i = _cells.Count - 1; i >= 0; --i)
                    {
                        if ((_cells[i].ChlItem.UnitID == cell.ChlItem.UnitID && _cells[i].ChlItem.ChlID < cell.ChlItem.ChlID) ||
                            (_cells[i].ChlItem.UnitID < cell.ChlItem.UnitID))
                        {
                            cell = _cells[i];
                            break;
                        }
                    }
                }
                else
                {
                    int row = cell.Index / _systemConfig.sysSet.ChlCountEachRow;
                    int col = cell.Index % _systemConfig.sysSet.ChlCountEachRow;
                    for (int i = _cells.Count - 1; i >= 0; --i)
                    {
                        int drow = _cells[i].Index / _systemConfig.sysSet.ChlCountEachRow;
                        int dcol = _cells[i].Index % _systemConfig.sysSet.ChlCountEachRow;
                        if (drow == row && dcol < col)
                        {
                            cell = _cells[i];
                            break;
                        }
                    }
                }
                ClearSelectCell();
                SelectCell(cell);
                if (SelectChanged != null)
                {
                    SelectChanged.Invoke(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// RightKeyDown
        /// </summary>
        private void OnRightKeyDown()
        {
            // Mirror of Left, starting from the last selected cell. Unit views take the first cell
            // in list order with a higher ChlID in the same unit or in a higher unit, wrapping
            // forward; the fixed grid stays in the row.
            if (_selectCells.Count > 0)
            {
                var cell = _selectCells[_selectCells.Count - 1];
                if (NodeType == DeviceTreeNodeType.Unit)
                {
                    for (int i = 0; i < _cells.Count; ++i)
                    {
                        if ((_cells[i].ChlItem.UnitID == cell.ChlItem.UnitID && _cells[i].ChlItem.ChlID > cell.ChlItem.ChlID) ||
                            (_cells[i].ChlItem.UnitID > cell.ChlItem.UnitID))
                        {
                            cell = _cells[i];
                            break;
                        }
                    }
                }
                else
                {
                    int row = cell.Index / _systemConfig.sysSet.ChlCountEachRow;
                    int col = cell.Index % _systemConfig.sysSet.ChlCountEachRow;
                    for (int i = 0; i < _cells.Count; ++i)
                    {
                        int drow = _cells[i].Index / _systemConfig.sysSet.ChlCountEachRow;
                        int dcol = _cells[i].Index % _systemConfig.sysSet.ChlCountEachRow;
                        if (drow == row && dcol > col)
                        {
                            cell = _cells[i];
                            break;
                        }
                    }
                }
                ClearSelectCell();
                SelectCell(cell);
                if (SelectChanged != null)
                {
                    SelectChanged.Invoke(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// CTRL+A选择所有Cell
        /// </summary>
        private void OnAKeyDown()
        {
            // Clearing first matters because SelectCell toggles; selecting into an empty list
            // turns every cell on.
            if (Keyboard.Modifiers == ModifierKeys.Control)
            {
                ClearSelectCell();
                foreach (var cell in _cells)
                {
                    SelectCell(cell);
                }
                if (SelectChanged != null)
                {
                    SelectChanged.Invoke(this, new EventArgs());
                }
            }
        }
        #endregion

        /// <summary>
        /// 鼠标按键时
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            try
            {
                base.OnMouseDown(e);
                //曲线面板不支持鼠标拖拽批量选择通道
                if (ChlDisplayType == DisplayItemType.Chart)
                {
                    return;
                }
                // Focus lets the arrow keys and Ctrl+A reach OnKeyDown. Hover tooltips pause until
                // mouse-up.
                this.Focus();

                _timerHover.Stop();
                _listening = false;
                //记录处理鼠标双击的处理
                _mouseDownClientPoint = e.GetPosition(this);
                _isMouseDown = true;
                // 选择Cell
                SelectCellWhenMouseDown(e);
                // Selection runs before the icon checks, so ShowProtectWhenMouseDown sees the
                // clicked protected cell as selected. A handled icon click marks the event handled
                // and skips the double-click check.
                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    // 辅助数值的图标处理
                    bool isHandled = ShowAuxWhenMouseDown(e);
                    // 锁定通道
                    bool isHandShowProtect = ShowProtectWhenMouseDown();
                    if (isHandled || isHandShowProtect)
                    {
                        e.Handled = true;
                        return;
                    }
                }
                Common.Channel calc3160channel;
                //计算XWJ情况下处理双击情况下XWJInfo
                if (e.ClickCount == Constant.Two && CheckMouseInXwjInfo(this._mouseDownClientPoint, out calc3160channel)
                    && calc3160channel != null && !Common.DevType.Is9S(calc3160channel.DevType))
                {
                    // The delayed Xwj tip is stopped and hidden before ShowXwjInfo is raised, so
                    // it does not open after the double-click.
                    StopShowXwjTipTh();
                    SetValue(IsShowXwjTipProperty, false);
                    ShowXwjInfo?.Invoke(calc3160channel, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 选择Cell
        /// </summary>
        /// <param name="e"></param>
        private void SelectCellWhenMouseDown(MouseEventArgs e)
        {
            // With the left button, a click on the protect or reserve-pause icon of an already
            // selected cell keeps the selection, so the icon action covers all selected cells.
            // Otherwise, a plain click selects one cell, Ctrl toggles one, and Shift selects the
            // Index range from the anchor. Shift with no anchor selects only the clicked cell and
            // sets no anchor. Clicking empty space clears the selection.
            BatteryBase cell = GetCurrCell(e.GetPosition(this));
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                //如果按下的地方启动保护图标，并且通道是选中的状态则忽略选中CELL
                if (cell != null && cell.ChlItem.IsSelect && IsMouseInProtectBitmap())
                {
                    return;
                }
                //如果按下的地方是预约暂停图标，并且通道是选中的状态则忽略选中CELL
                if (cell != null && cell.ChlItem.IsSelect && IsMouseInReservePauseBitmap())
                {
                    return;
                }
                if (Keyboard.Modifiers != ModifierKeys.Control)
                {
                    ClearSelectCell();
                }
                // The snapshot is taken after the optional clear, so drags and Shift ranges are
                // added only to the cells Ctrl kept.
                _selectCellsTemp.Clear();
                _selectCellsTemp.AddRange(_selectCells);
                SelectCell(cell);
                // Shift操作
                if (Keyboard.Modifiers == ModifierKeys.Shift)
                {
                    if (_currentCell != null)
                    {
                        ClearSelectCell();
                        GetSelectCellFromTemp();
                        if (cell != null)
                        {
                            foreach (var item in _cells)
                            {
                                if (item.Index >= Math.Min(_currentCell.Index, cell.Index) && item.Index <= Math.Max(_currentCell.Index, cell.Index))
                                {
                                    SelectCell(item);
                                }
                            }
                        }
                    }
                }
                else
                {
                    _currentCell = cell;
                }
                SetMouseInCell(cell);
            }
            else if (e.RightButton == MouseButtonState.Pressed)
            {
                // A right click inside the selection keeps the multi-selection as it is. Outside
                // it, the clicked cell replaces the selection and becomes the anchor.
                if (cell != null)
                {
                    if (!_selectCells.Contains(cell))
                    {
                        ClearSelectCell();
                        SelectCell(cell);
                        _currentCell = cell;
                    }
                    SetMouseInCell(cell);
                }
            }
            if (SelectChanged != null)
            {
                SelectChanged.Invoke(this, new EventArgs());
            }
        }

        /// <summary>
        /// 显示辅助信息的图标处理
        /// </summary>
        /// <param name="e"></param>
        private bool ShowAuxWhenMouseDown(MouseButtonEventArgs e)
        {
            // Toggles aux display when the click hits a box's aux-lock icon; a locked box hides
            // its aux rows. Every box with the same DevUid and UnitID follows, so a whole unit
            // opens or closes together. Layout is redone because heights change. Returns true only
            // when the icon was hit.
            var ptLocation = e.GetPosition(this);
            bool bHandled = false;
            BatteryBase cell = GetCurrCell(ptLocation);
            if (cell == null)
                return bHandled;
            //当点击辅助数值显示按钮时
            var rect = cell.GetAuxLockRect();
            // GetAuxLockRect returns Rect.Empty for boxes that have no icon.
            if (rect != Rect.Empty && rect.Contains(ptLocation))
            {
                cell.IsLockAux = !cell.IsLockAux;
                cell.IsShowAux = !cell.IsLockAux;
                // 搜索同Dev和UnitID，ChlID不一样的,如果找到则更改配置
                List<BatteryBase> tmpCells = _cells.FindAll(p => p.ChlItem.DevUid == cell.ChlItem.DevUid && p.ChlItem.UnitID == cell.ChlItem.UnitID && p.ChlItem.ChlID != cell.ChlItem.ChlID);
                if (tmpCells != null && tmpCells.Count > 0)
                {
                    foreach (var item in tmpCells)
                    {
                        item.IsLockAux = cell.IsLockAux;
                        item.IsShowAux = cell.IsShowAux;
                    }
                }
                bHandled = true;
            }
            if (bHandled)
            {
                ResetAllCellRect();
            }
            return bHandled;
        }

        /// <summary>
        /// 判断是否有鼠标落在启动保护的图标上
        /// </summary>
        /// <returns></returns>
        private bool IsMouseInProtectBitmap()
        {
            // Uses the live mouse position. Returns true only for a channel in Protect,
            // PrtWithVolt or PrtWithTemp whose status icon area at index 0 contains the point.
            Point ptLocation = Mouse.GetPosition(this);
            BatteryBase cell = GetCurrCell(ptLocation);
            // 这个位置有东西
            if (cell == null)
                return false;
            // 是保护就返回true
            if (cell.ChlItem.WorkTypee != WorkType.type.Protect && cell.ChlItem.WorkTypee != Common.WorkType.type.PrtWithVolt && cell.ChlItem.WorkTypee != Common.WorkType.type.PrtWithTemp)
                return false;
            if (cell.GetStatusFlashRect(0).Contains(ptLocation))
                return true;
            return false;
        }
        /// <summary>
        /// 点击触发了启动保护的图形
        /// </summary>
        /// <param name="e"></param>
        private bool ShowProtectWhenMouseDown()
        {
            if (!IsMouseInProtectBitmap())
            {
                return false;
            }
            // Lists every selected channel in a protect state, not just the clicked one. More than
            // one opens a modal list window; exactly one shows a message box with the log code,
            // description and text.
            List<Common.Channel> listCells = _cells.Where(table => (table.ChlItem.WorkTypee == WorkType.type.Protect || (table.ChlItem.WorkTypee == Common.WorkType.type.PrtWithVolt || table.ChlItem.WorkTypee == Common.WorkType.type.PrtWithTemp)) && table.ChlItem.IsSelect).Select(table => table.ChlItem).ToList();
            if (listCells.Count <= 0)
            {
                return false;
            }
            // 如果多个保护，消息放在窗体
            if (listCells.Count() > 1)
            {
                var list = new ThreadSafeObservableCollection<NotiveListModel>();
                foreach (var item in listCells)
                {
                    if (item.WorkTypee == WorkType.type.Protect || item.WorkTypee == Common.WorkType.type.PrtWithVolt || item.WorkTypee == Common.WorkType.type.PrtWithTemp)
                    {
                        // Channels with PrtCode 0 are left out of the list window.
                        if (item.PrtCode != 0)
                        {
                            string msg = string.Empty;
                            uint prtlog = item.PrtCode;
                            // Xwj-capable devices read DicLogsPlus with PrtValue. Older devices
                            // read DicLogs with energies, voltage and current, the current scaled
                            // by the range factor. An unknown code shows the undefined-log text
                            // with the raw code: decimal for the first kind, hex for the second.
                            if ((int)item.DevType >= XwjDevTypeMin)
                            {
                                if (DevLog.GetInstance().DicLogsPlus.ContainsKey(prtlog))
                                {
                                    msg = DevLog.GetInstance().DicLogsPlus[prtlog].Text(prtlog, WpfCommon.RuntimeData.SysConfig.Language, item.PrtValue);
                                }
                                else
                                {
                                    msg = string.Format("{0}：{1}", Resource.undefineLog, prtlog);
                                }
                            }
                            else
                            {
                                if (DevLog.GetInstance().DicLogs.ContainsKey(prtlog))
                                {
                                    msg = DevLog.GetInstance().DicLogs[prtlog].Text(prtlog, WpfCommon.RuntimeData.SysConfig.Language, item.nCEng, item.nDEng, item.Volt, item.Curr / Unit.GetCurrScale(item.CurrStepRange, item.DevType));
                                }
                                else
                                {
                                    msg = string.Format("{0}：0x{1:X}", Resource.undefineLog, prtlog);
                                }
                            }
                            list.Add(new NotiveListModel()
                            { Chl = item, TestID = item.RtTestID, SvrIP = item.SvrIP, Tip = msg, Leverr = NotiveListModel.Lever.Tip });
                        }
                    }
                }
                var win = new WinNotiveView(list);
                win.ShowDialog();
            }
            else
            {
                Common.Channel item = listCells.First();
                string msg = string.Empty;
                uint prtlog = item.PrtCode;
                if ((int)item.DevType >= XwjDevTypeMin)
                {
                    if (DevLog.GetInstance().DicLogsPlus.ContainsKey(prtlog))
                    {
                        DevLogItem logtmp = DevLog.GetInstance().DicLogsPlus[prtlog];
                        msg = string.Format("{0} {1} {2}", logtmp.LogCode, logtmp.LogDescribe, logtmp.Text(prtlog, _systemConfig.Language, item.PrtValue, _systemConfig.sysSet.StartModee));
                    }
                    else
                    {
                        msg = string.Format("{0}:{1}", Resource.undefineLog, prtlog);
                    }
                }
                else
                {
                    if (DevLog.GetInstance().DicLogs.ContainsKey(prtlog))
                    {
                        DevLogItem logtmp = DevLog.GetInstance().DicLogs[prtlog];
                        // Code 59 while Common.BTS.IsRegditCAPI is set shows
                        // Resource.batteryDisabled in place of the log text.
                        if (prtlog == 59 && Common.BTS.IsRegditCAPI)
                        {
                            msg = string.Format("0x{0:X8} {1} {2}", logtmp.LogCode, logtmp.LogDescribe, Resource.batteryDisabled);
                        }
                        else
                        {
                            msg = string.Format("0x{0:X8} {1} {2}", logtmp.LogCode, logtmp.LogDescribe, logtmp.Text(prtlog, _systemConfig.Language, item.nCEng, item.nDEng, item.Volt, item.Curr / Unit.GetCurrScale(item.CurrStepRange, item.DevType), true, item.WorkTypee, _systemConfig.sysSet.StartModee));
                        }
                    }
                    else
                    {
                        msg = string.Format("{0}:0x{1:X8}", Resource.undefineLog, prtlog);
                    }
                }
                WpfControl.Utils.MessageBoxEx.Show(msg, Resource.chlPrt);
            }
            return true;
        }

        /// <summary>
        /// 判断是否有鼠标落在预约暂停的图标上
        /// </summary>
        /// <returns></returns>
        private bool IsMouseInReservePauseBitmap()
        {
            // Hit-tests the reserve-pause icon rectangle RtReservePause. In the low-frequency
            // running states the icon counts only when bit 0 of ReservePauseType is set. In the
            // waiting states it counts when there is a timeout or a reserve pause.
            Point ptLocation = Mouse.GetPosition(this);
            BatteryBase cell = GetCurrCell(ptLocation);
            // 这个位置有东西
            if (cell == null)
            {
                return false;
            }
            if (cell.ChlItem.WorkTypee == WorkType.type.RunLowFreq || cell.ChlItem.WorkTypee == WorkType.type.RunLowFreqFor9S)
            {
                //全通道Step特殊处理
                if ((cell.ChlItem.ReservePauseType & 0x00000001) != 0)
                {
                    if ((cell.ChlItem.ReservePauseStep != 0 && cell.ChlItem.ReservePauseStep != 0xFFFF) || (cell.ChlItem.ReservePauseCycle >= 0 && cell.ChlItem.ReservePauseCycle != UInt32.MaxValue))
                    {
                        Rect rc = cell.RtReservePause;
                        if (rc.Contains(ptLocation))
                        {
                            return true;
                        }
                    }
                }
            }
            else if (cell.ChlItem.WorkTypee == WorkType.type.WaitingForStart || cell.ChlItem.WorkTypee == WorkType.type.WaitingReservePause)
            {
                if (cell.ChlItem.ReservePauseTimeOut > 0 || cell.ChlItem.HaveReservePause)
                {
                    Rect rc = cell.RtReservePause;
                    if (rc.Contains(ptLocation))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// 判断是否有鼠标落在预约暂停的图标上
        /// </summary>
        /// <returns></returns>
        private bool IsMouseInReservePausePreTimeBitmap()
        {
            // Hit-tests RtReservePrePause for a channel with HaveReservePausePreTime, using the
            // live mouse position.
            Point ptLocation = Mouse.GetPosition(this);
            BatteryBase cell = GetCurrCell(ptLocation);
            // 这个位置有东西
            if (cell == null)
                return false;
            if (cell.ChlItem.HaveReservePausePreTime)
            {
                Rect rc = cell.RtReservePrePause;
                if (rc.Contains(ptLocation))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 清空所有选中的通道
        /// </summary>
        private void ClearSelectCell()
        {
            // Clears the IsSelect flags before emptying the list, so the list and the flags stay
            // in step.
            foreach (var cell in _selectCells)
            {
                cell.ChlItem.IsSelect = false;
            }
            _selectCells.Clear();
        }
        /// <summary>
        /// 从临时数据中恢复以前选中的通道
        /// </summary>
        private void GetSelectCellFromTemp()
        {
            // Appends without checking for duplicates; the callers clear the list first.
            _selectCells.AddRange(_selectCellsTemp);
            foreach (var cell in _selectCells)
            {
                cell.ChlItem.IsSelect = true;
            }
        }

        /// <summary>
        /// 选择通道
        /// </summary>
        private void SelectCell(BatteryBase cell)
        {
            // Toggles rather than adds: a cell already in the list is removed and unflagged.
            // Callers that mean to add clear the list first, and Ctrl-click relies on the toggle
            // to deselect.
            if (cell != null)
            {
                if (_selectCells.Contains(cell))
                {
                    _selectCells.Remove(cell);
                    cell.ChlItem.IsSelect = false;
                }
                else
                {
                    _selectCells.Add(cell);
                    cell.ChlItem.IsSelect = true;
                }
            }
        }
        /// <summary>
        /// 设置鼠标进入的
        /// </summary>
        /// <param name="cell"></param>
        public void SetMouseInCell(BatteryBase cell,bool bClearSelect = true)
        {
            // Moves the IsMouseIn flag. Passing null with bClearSelect false adopts the first cell
            // whose channel is still flagged IsMouseIn, which keeps the hover mark across a
            // reload.
            if (cell != _mouseInCell)
            {
                if (_mouseInCell != null)
                {
                    _mouseInCell.ChlItem.IsMouseIn = false;
                }
                _mouseInCell = cell;
                if (_mouseInCell != null)
                {
                    _mouseInCell.ChlItem.IsMouseIn = true;
                }
                else
                {
                    //处理一下鼠标等于空的情况比如没有添加新的通道进来的时候肯定是空的
                    if (!bClearSelect)
                    {
                        var list = _cells.Where(p => p.ChlItem.IsMouseIn).ToList();
                        if (list.Count > 0)
                        {
                            _mouseInCell = list[0];
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 获取鼠标触碰到的Cell
        /// </summary>
        /// <param name="ptLocation"></param>
        /// <returns></returns>
        private BatteryBase GetCurrCell(Point ptLocation)
        {
            if (_cells == null || _cells.Count == 0)
                return null;
            // First cell in list order whose full Rect, aux rows included, contains the point. An
            // empty list or a gap gives null.
            return _cells.Find(p => p.Rect.Contains(ptLocation));
        }

        private void CompositionTarget_Rendering(object sender, EventArgs e)
        {
           LogFile.LogDebug("CompositionTarget_Rendering");
        }

        /// <summary>
        /// 重写绘图时实现的函数
        /// </summary>
        /// <param name="dc"></param>
        protected override void OnRender(DrawingContext dc)
        {
            try
            {
                // IsRendering is cleared in finally, so an exception while drawing still lets
                // later Invalidate calls through.
                IsRendering = true;
                base.OnRender(dc);
                Render(dc);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            finally
            {
                IsRendering = false;
            }
        }

        /// <summary>
        /// 自定义的渲染方法
        /// </summary>
        protected void Render(DrawingContext dc)
        {
            try
            {
                //曲线面板不支持鼠标拖拽批量选择通道
                if (ChlDisplayType == DisplayItemType.Chart)
                {
                    // Chart mode draws nothing in this panel.
                    return;
                }
                if (_cells == null || _cells.Count == 0)
                {
                    return;
                }
                // 获取当前显示区域
                Rect rect = GetVisibleRect();

                // 绘制背景色
                dc.DrawRectangle(GetSolidColorBrushBrush(ResourcesEnums.Type.CellBackground), null, new Rect(HorizontalOffset, VerticalOffset, Math.Max(DisplayWidth, ActualWidth), Math.Max(DisplayHeight, ActualHeight)));

                // 绘制滚动区域中的Cell
                foreach (var cell in _cells)
                {
                    // 过滤掉并联子通道
                    if (cell.ChlItem.ParallMainChl == null
                        && cell.Rect.Left <= rect.Right
                        && cell.Rect.Top <= rect.Bottom
                        && cell.Rect.Bottom >= rect.Top
                        && cell.Rect.Right >= rect.Left)
                    {
                        // Only parent boxes that meet the visible rectangle are drawn; a parallel
                        // main box already spans its children's columns.
                        cell.OnRender(dc);
                    }
                }
                // Xwj boxes are drawn per UnitIDDisplay group in 9S and Plus unit views. Each
                // group includes its parallel children.
                if (NodeType == DeviceTreeNodeType.Unit && DevType != Common.DevType.type.NWDevice)
                {
                    if (Common.DevType.Is9S(DevType) || Common.DevType.IsPlus(DevType))
                    {
                        var listRow = (from table in _cells
                                       group table by table.ChlItem.UnitIDDisplay into newTable
                                       select newTable).ToList();
                        foreach (var item in listRow)
                        {
                            OnRenderXwjInfo(dc, item.ToList());
                        }
                    }

                }
                // Temperature-box outlines are drawn after the cells, so they lie on top.
                OnRenderTempBox(dc);

                // 鼠标不在区域内，关闭ToolTip
                if (!IsMouseOver)
                {
                    _toolTip.IsOpen = false;
                    ToolTip = null;
                }

                // 绘制鼠标区域
                if (Mouse.LeftButton == MouseButtonState.Pressed && _isMouseDown && IsMouseOver)
                {
                    // 获取选择区域
                    Rect selectRect = GetSelectRect();
                    // A rectangle under 5 pixels in either direction counts as a click and is not
                    // drawn. This return is the last step of Render, so nothing else is skipped.
                    if (selectRect.Width < 5 || selectRect.Height < 5)
                    {
                        return;
                    }
                    // The drag rectangle is filled orange with an orange-red border, both at
                    // Constant.ZoreDot4 opacity, and rounded by 4.
                    SolidColorBrush rectBrush = new SolidColorBrush(Colors.Orange);
                    rectBrush.Opacity = Constant.ZoreDot4;
                    Pen rectPen = new System.Windows.Media.Pen(new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.OrangeRed) { Opacity = Constant.ZoreDot4 }, 2);
                    rectPen.Freeze();
                    dc.DrawRoundedRectangle(rectBrush, rectPen, selectRect, 4, 4);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        private void OnRenderTempBox(DrawingContext g)
        {
            try
            {
                // Temperature boxes are drawn only in unit views.
                if (NodeType != DeviceTreeNodeType.Unit)
                {
                    return;
                }
                if (_tempBox == null || _tempBox.DicMap.Count <= 0)
                {
                    return;
                }
                foreach (var item in _tempBox.DicMap)
                {
                    // 找出温箱内的通道，并联子通道换成主通道
                    List<BatteryBase> cells = new List<BatteryBase>();
                    foreach (var chl in item.Value)
                    {
                        // Keys use DevType, the node's DevID and display numbers. A parallel child
                        // is replaced by its main channel's cell, keyed by the main's UnitID and
                        // ChlID, so the outline surrounds the visible wide box.
                        string key = string.Format("{0}-{1}-{2}-{3}", DevType, _currNode.DevID, chl.UnitIDDisplay, chl.ChlIDDisplay);
                        if (_dicCell.ContainsKey(key))
                        {
                            if (_dicCell[key].ChlItem.ParallMainChl != null)
                            {
                                string strKey2 = string.Format("{0}-{1}-{2}-{3}", DevType, _currNode.DevID, _dicCell[key].ChlItem.ParallMainChl.UnitID, _dicCell[key].ChlItem.ParallMainChl.ChlID);
                                if (_dicCell.ContainsKey(strKey2))
                                {
                                    cells.Add(_dicCell[strKey2]);
                                }
                            }
                            else
                            {
                                cells.Add(_dicCell[key]);
                            }
                        }
                    }

                    if (cells.Count <= 0)
                    {
                        continue;
                    }
                    // 计算包含所有通道的区域
                    bool bFirst = true;
                    double dTop = 0, dLeft = 0, dBottom = 0, dRight = 0;
                    // Bounding box of all member cells: boxes at (10,10,100,172) and
                    // (120,10,100,172) give (10,10,210,172), which Inflate(2,2) turns into
                    // (8,8,214,176).
                    foreach (var cell in cells)
                    {
                        Rect rc = cell.Rect;
                        if (bFirst)
                        {
                            dTop = rc.Top;
                            dLeft = rc.Left;
                            dBottom = rc.Bottom;
                            dRight = rc.Right;
                            bFirst = false;
                        }
                        else
                        {
                            if (rc.Top < dTop)
                            {
                                dTop = rc.Top;
                            }
                            if (rc.Left < dLeft)
                            {
                                dLeft = rc.Left;
                            }
                            if (rc.Bottom > dBottom)
                            {
                                dBottom = rc.Bottom;
                            }
                            if (rc.Right > dRight)
                            {
                                dRight = rc.Right;
                            }
                        }
                    }
                    Rect rectmin = new Rect(dLeft, dTop, dRight - dLeft, dBottom - dTop);
                    rectmin.Inflate(2, 2);
                    double centerX = (rectmin.Left + rectmin.Right) / Constant.Two;
                    string text = string.Format("{0} {1}", Resource.tempBox, item.Key);
                    var brush = GetSolidColorBrushBrush(ResourcesEnums.Type.TempBoxDisplay);
                    var tempformattedText = GetFormattedText(text, brush);
                    var w = tempformattedText.Width;
                    var h = tempformattedText.Height;
                    Pen pen = new System.Windows.Media.Pen(brush, Constant.Two);
                    g.DrawRoundedRectangle(null, pen, rectmin, 6, 6);

                    // The label, the tempBox text and the key, is centred horizontally and placed
                    // just inside the bottom edge.
                    GlyphRun run = GetGlyphRun(text, new Rect(centerX - w / Constant.Two, rectmin.Bottom - h - 1, tempformattedText.Width, tempformattedText.Height), System.Windows.TextAlignment.Center);
                    if (run != null)
                    {
                        g.DrawGlyphRun(brush, run);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        private void OnRenderXwjInfo(DrawingContext dc, List<BatteryBase> listCell)
        {
            try
            {
                // The box starts at the lowest-ChlID cell's top plus the top strip and spans the
                // rest of that cell's height, in the left column the layout reserved.
                // IsMouseInXwjInfo uses the same rectangle, so the two must change together.
                BatteryBase cell = listCell.OrderBy(table => table.ChlItem.ChlID).First();
                double dTabMarin = _cellInterval;
                Rect rcGroup = new Rect(dTabMarin + Margin.Left, cell.Rect.Y + BulgeHeight, (double)XwjWidth, cell.Rect.Height - BulgeHeight);
                Pen pen = new Pen(CellBorderBrush, Constant.Two);

                Point ptLocation = Mouse.GetPosition(this);
                if (IsMouseOver && IsMouseInXwjInfo(ptLocation, listCell))
                {
                    pen.Brush = GetSolidColorBrushBrush(WpfControl.Global.ResourcesEnums.Type.XwjDisplay);
                }
                dc.DrawRoundedRectangle(GetSolidColorBrushBrush(ResourcesEnums.Type.CellBackground), pen, rcGroup, 4, 4);
                byte bfontratio = 15;
                // bfontratio caps how much larger than size 12 the title may grow: 60 in Large, 30
                // in Middle, 15 otherwise.
                if (ChlDisplayType == DisplayItemType.Large)
                {
                    bfontratio = 60;
                }
                else if (ChlDisplayType == DisplayItemType.Middle)
                {
                    bfontratio = 30;
                }
                int nfontsize = 12;
                int ntailsize = nfontsize;

                int nRangeCount = cell.ChlItem.ListStepRange.Count;
                if (Common.DevType.Is9S(cell.ChlItem.DevType))
                {
                    nRangeCount = 1;
                }

                // Rows under the title: the voltage plus one per current range for most devices.
                // 9S counts one range plus Constant.Three more rows.
                int nRowCount = nRangeCount + Constant.One;
                if (Common.DevType.Is9S(cell.ChlItem.DevType))
                {
                    nRowCount = nRangeCount + Constant.Three;
                }
                double dfontHeight = 0;
                double dFontwidth = 0;
                string strIndex;

                if (Common.DevType.Is9S(cell.ChlItem.DevType))
                {
                    strIndex = string.Format("{0}-{1}", cell.ChlItem.DevID, cell.ChlItem.UnitID);
                }
                else
                {
                    strIndex = (cell.ChlItem.XwjID + 1).ToString();
                }

                // Measures the title at size 12 to get dfontHeight, the line height used to fit
                // the rows.
                GetGlyphRun(strIndex, rcGroup, System.Windows.TextAlignment.Center, nfontsize, ref dFontwidth, ref dfontHeight);
                Rect rcInfo = new Rect(rcGroup.X, rcGroup.Y, rcGroup.Width, rcGroup.Height);
                Rect rcValue = new Rect(rcGroup.X, rcGroup.Y, rcGroup.Width, rcGroup.Height);
                // If the title and all rows cannot fit at size 12, the font shrinks and the title
                // and each row get an equal share of the height. Otherwise the title grows to fill
                // the leftover height, limited by the box width per character and by 12 plus
                // bfontratio. The gap is capped at BlackHeight + 4, and the block is centred
                // vertically.
                if ((nRowCount + Constant.One) * dfontHeight > rcGroup.Height)
                {
                    nfontsize = (int)(rcGroup.Height / (nRowCount + Constant.One) * (dfontHeight / nfontsize));
                    ntailsize = nfontsize;

                    rcInfo.Height = rcGroup.Height / (nRowCount + Constant.One);
                    rcValue = new Rect(rcInfo.X, rcInfo.Bottom, rcGroup.Width, rcInfo.Height);
                }
                else
                {
                    ntailsize = (int)Math.Min(Math.Min(rcGroup.Height - dfontHeight * nRowCount, rcGroup.Width / (double)strIndex.Length) / (dfontHeight / nfontsize), nfontsize + bfontratio);
                    var ntmpsize = Math.Min((rcGroup.Height - ntailsize * (dfontHeight / nfontsize) - nRowCount * dfontHeight) / (nRowCount + 1), (double)(BlackHeight + 4));
                    rcInfo.Height = ntailsize * (dfontHeight / nfontsize) + ntmpsize;
                    var dY = (rcGroup.Height - (rcInfo.Height + (dfontHeight + ntmpsize) * nRowCount)) / 2 - ntmpsize / 2 - 2;
                    rcInfo.Y = rcInfo.Y + dY;

                    rcValue = new Rect(rcInfo.X, rcInfo.Bottom, rcGroup.Width, dfontHeight + ntmpsize);
                }
                GlyphRun run = GetBoldGlyphRun(strIndex, rcInfo, System.Windows.TextAlignment.Center, ntailsize);
                if (run != null)
                {
                    dc.DrawGlyphRun(FontSolidColorBrush, run);
                }

                // Units are drawn in the text color at Constant.ZoreDot5 opacity.
                var valbrush = new System.Windows.Media.SolidColorBrush(FontSolidColorBrush.Color) { Opacity = Constant.ZoreDot5 };
                double dValueDisWidth = 0;
                double dUnitDisWidth = 0;
                List<Tuple<string, string>> rowinfo = new List<Tuple<string, string>>();
                // The voltage range is VoltRange times 10000, formatted from microvolts.
                var volttmp = SystemUnit.ToDisplayValueStr(10000d * cell.ChlItem.VoltRange, Unit.UnitIndex.uV, Constant.One1000, true, Constant.Zore);
                dValueDisWidth = GetFormattedText(volttmp, this.FontSolidColorBrush, nfontsize).Width + Constant.Two;
                dUnitDisWidth = GetFormattedText("V", valbrush, nfontsize).Width + Constant.Two;
                rowinfo.Add(new Tuple<string, string>(volttmp, "V"));

                float tmp = Constant.One1000;
                // tmp ends as the smallest current range, starting from Constant.One1000. Each
                // range is then formatted against this same reference.
                foreach (var item in cell.ChlItem.ListStepRange)
                {
                    if (item < tmp)
                    {
                        tmp = item;
                    }
                }

                // 9S shows only the largest current range. Other devices show one row per range,
                // each with its own unit.
                if (Common.DevType.Is9S(cell.ChlItem.DevType))
                {
                    var currRange = cell.ChlItem.ListStepRange.Max();
                    var unit = GetCurrRangeUnit(currRange);
                    var range = SystemUnit.ToDisplayValueStr(SystemUnit.ToBaseValue(currRange, Unit.UnitIndex.mA), unit, currRange, true, Constant.Zore);
                    string unitstr = Unit.GetUnit(unit);
                    double unitwidth = GetFormattedText(unitstr, valbrush, nfontsize).Width + Constant.Two;
                    if (unitwidth > dUnitDisWidth)
                        dUnitDisWidth = unitwidth;
                    rowinfo.Add(new Tuple<string, string>(range, unitstr));
                }
                else
                {
                    foreach (var item in cell.ChlItem.ListStepRange)
                    {
                        var unit = GetCurrRangeUnit(item);
                        var range = SystemUnit.ToDisplayValueStr(SystemUnit.ToBaseValue(item, Unit.UnitIndex.mA), unit, tmp, true, Constant.Zore);
                        string unitstrtmp = Unit.GetUnit(unit);
                        double unitwidth = GetFormattedText(unitstrtmp, valbrush, nfontsize).Width + Constant.Two;
                        if (unitwidth > dUnitDisWidth)
                            dUnitDisWidth = unitwidth;
                        rowinfo.Add(new Tuple<string, string>(range, unitstrtmp));
                        var voltWidth = GetFormattedText(volttmp, this.FontSolidColorBrush, nfontsize).Width + Constant.Two;
                        if (voltWidth > dValueDisWidth)
                            dValueDisWidth = voltWidth;
                    }
                }

                // extV is the space between value and unit: at most Constant.Five, less when space
                // is short. width1 sets the value column's right edge so the value-unit pair is
                // centred. A box of 100 with values 40, units 20 and extV 5 gives 40 + (100-65)/2
                // + 2.5 = 60.
                var extV = Math.Min(Constant.Five, rcGroup.Width - dValueDisWidth - dUnitDisWidth);
                var width1 = dValueDisWidth + (rcGroup.Width - (dValueDisWidth + dUnitDisWidth + extV)) / Constant.Two + extV / Constant.Two;

                nRowCount = rowinfo.Count;
                var curHeight = rcGroup.Y;
                for (int i = 0; i < nRowCount; ++i)
                {
                    var tmprect = new Rect(rcValue.X, rcValue.Y + rcValue.Height * i, width1, rcValue.Height);

                    // A row whose bottom would reach the box's bottom edge is skipped, not
                    // clipped.
                    if (tmprect.Bottom < rcGroup.Bottom)
                    {
                        GlyphRun run1 = GetGlyphRun(rowinfo[i].Item1, tmprect, System.Windows.TextAlignment.Right, nfontsize, ref dFontwidth, ref dfontHeight);
                        if (run1 != null)
                        {
                            dc.DrawGlyphRun(FontSolidColorBrush, run1);
                        }
                    }

                    var tmprect2 = new Rect(tmprect.Right + extV / Constant.Two, tmprect.Y, rcGroup.Width - tmprect.Width - extV / Constant.Two, rcValue.Height);
                    if (tmprect2.Bottom < rcGroup.Bottom)
                    {
                        GlyphRun rununit = GetGlyphRun(rowinfo[i].Item2, tmprect2, System.Windows.TextAlignment.Left, nfontsize, ref dFontwidth, ref dfontHeight);
                        if (rununit != null)
                        {
                            dc.DrawGlyphRun(valbrush, rununit);
                        }
                    }
                    curHeight = tmprect.Bottom;//严重问题，必须写在一起，不然部分误差
                }

                // NUID and Zwj IP follow below the last range row, and each is drawn only if it
                // fits inside the box.
                if (cell.ChlItem.Zwj != null)
                {
                    string nuidstr = string.Format("{0:X8}", cell.ChlItem.Zwj.Nuid);
                    var nuidrect = new Rect(rcInfo.X + Constant.Five, curHeight, rcInfo.Width - Constant.Five, rcValue.Height);
                    var ipRect = new Rect(rcInfo.X + Constant.Five, nuidrect.Bottom, rcInfo.Width, rcValue.Height);
                    var ipstr = cell.ChlItem.Zwj.ZwjIP;
                    if (nuidrect.Bottom < rcGroup.Bottom)
                    {
                        GlyphRun run1 = GetGlyphRun(nuidstr, nuidrect, System.Windows.TextAlignment.Justify, nfontsize, ref dFontwidth, ref dfontHeight);
                        if (run1 != null)
                        {
                            dc.DrawGlyphRun(FontSolidColorBrush, run1);
                        }
                    }

                    if (ipRect.Bottom < rcGroup.Bottom)
                    {
                        GlyphRun run1 = GetGlyphRun(ipstr, ipRect, System.Windows.TextAlignment.Justify, nfontsize, ref dFontwidth, ref dfontHeight);
                        if (run1 != null)
                        {
                            dc.DrawGlyphRun(FontSolidColorBrush, run1);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 获取一个FormattedText对象
        /// </summary>
        /// <param name="strText"></param>
        /// <returns></returns>
        public FormattedText GetFormattedText(string strText, System.Windows.Media.SolidColorBrush brushFont)
        {
            // Uses the configured cell font size.
            return GetFormattedText(strText, brushFont, _systemConfig.CellFont.Size);
        }
        /// <summary>
        /// 获取一个FormattedText对象
        /// </summary>
        /// <param name="strText"></param>
        /// <returns></returns>
        public FormattedText GetFormattedText(string strText, System.Windows.Media.SolidColorBrush brushFont, double dSize)
        {
            // Builds the text with the configured cell font, the current culture, left-to-right
            // flow and Display formatting; a new Typeface is created on each call.
            return new FormattedText(strText, System.Globalization.CultureInfo.CurrentCulture, FlowDirection.LeftToRight, new Typeface(_systemConfig.CellFont.Name), dSize, brushFont, null, TextFormattingMode.Display);
        }
        /// <summary>
        /// 获取一个FormattedText对象
        /// </summary>
        /// <param name="strText"></param>
        /// <returns></returns>
        public FormattedText GetFormattedText(string strText, System.Windows.Media.SolidColorBrush brush, Rect rect, TextAlignment textAlignment, double dSize, ref Rect rectStr)
        {
            Rect realstr;
            // Returns the helper's formatted text and copies its measured rectangle into rectStr.
            var res = FormattedTextHelper.GetFormattedText(strText, this._systemConfig.CellFont.Name, brush, dSize, textAlignment, rect, out realstr);
            rectStr = realstr;
            return res;
        }
        /// <summary>
        /// 获取一个FormattedText对象
        /// </summary>
        /// <param name="strText"></param>
        /// <returns></returns>
        public FormattedText GetFormattedText(string strText, System.Windows.Media.SolidColorBrush brush, Rect rect, TextAlignment textAlignment, ref Rect rectStr)
        {
            Rect realstr;
            var res = FormattedTextHelper.GetFormattedText(strText, this._systemConfig.CellFont.Name, brush, this._systemConfig.CellFont.Size, textAlignment, rect, out realstr);
            rectStr = realstr;
            return res;
        }


        public GlyphRun GetBoldGlyphRun(string strText, Rect rectText, TextAlignment t, double dSize)
        {
            // Blank text returns null; the drawing code here checks for null before drawing.
            if (string.IsNullOrWhiteSpace(strText))
                return null;
            double dWidth = 0;
            double dHeight = 0;

            // Bold face of the cell font, taking only the stretch from the icon typeface.
            var typeface = new Typeface(new FontFamily(this._systemConfig.CellFont.Name), FontStyles.Normal, FontWeights.Bold, this.FontIconTypeface.Stretch);
            return GlyphRunHelper.GetGlyphRunBsae(strText, rectText, dSize, typeface, t, ref dWidth, ref dHeight);
        }

        /// <summary>
        /// 获取一个字符的GlyphRun
        /// </summary>
        /// <param name="strText"></param>
        /// <param name="rectText"></param>
        /// <param name="fTop"></param>
        /// <returns></returns>
        public GlyphRun GetGlyphRun(string strText, Rect rectText, TextAlignment textAlignment, double dSize, ref double dWidth, ref double dHeight)
        { return GlyphRunHelper.GetGlyphRunBsae(strText, rectText, dSize, new Typeface(this._systemConfig.CellFont.Name), textAlignment, ref dWidth, ref dHeight); }

        public GlyphRun GetGlyphRun(string strText, Rect rectText, TextAlignment textAlignment, ref double dWidth)
        {
            double dHeight = 0;
            return GlyphRunHelper.GetGlyphRunBsae(strText, rectText, this._systemConfig.CellFont.Size, new Typeface(this._systemConfig.CellFont.Name), textAlignment, ref dWidth, ref dHeight);
        }

        public GlyphRun GetGlyphRun(string strText, Rect rectText, TextAlignment textAlignment)
        {
            double dWidth = 0;
            double dHeight = 0;
            return GlyphRunHelper.GetGlyphRunBsae(strText, rectText, this._systemConfig.CellFont.Size, new Typeface(this._systemConfig.CellFont.Name), textAlignment, ref dWidth, ref dHeight);
        }

        /// <summary>
        /// Draws icon-font characters, such as those from GetFontIcon, with the icon typeface at
        /// the given size; blank text gives null.
        /// </summary>
        public GlyphRun GetIconGlyphRun(string strText, Rect rectText, TextAlignment t, double dSize)
        {
            if (string.IsNullOrWhiteSpace(strText))
                return null;
            double dWidth = 0;
            double dHeight = 0;

            var typeface = this.FontIconTypeface;
            return GlyphRunHelper.GetGlyphRunBsae(strText, rectText, dSize, typeface, t, ref dWidth, ref dHeight);
        }
        public GlyphRun GetBoldIconGlyphRun(string strText, Rect rectText, TextAlignment t, double dSize, ref double dWidth)
        {
            if (string.IsNullOrWhiteSpace(strText))
                return null;
            double dHeight = 0;

            // Bold version of the icon font; dWidth comes back from the helper.
            var typeface = new Typeface(ResourcesEnums.GetFontFamily("IconFont"), FontIconTypeface.Style, FontWeights.Bold, FontIconTypeface.Stretch);
            return GlyphRunHelper.GetGlyphRunBsae(strText, rectText, dSize, typeface, t, ref dWidth, ref dHeight);
        }

        /// <summary>
        /// Cached, frozen text brush; it is null until RefreshSolidColorBrush runs.
        /// </summary>
        private SolidColorBrush _fontSolidColorBrush = null;

        /// <summary>
        /// 初始化颜色
        /// </summary>
        public void InitSolidColorBrush()
        {
            // Builds the brushes only when one of the three is missing; RefreshSolidColorBrush
            // forces a reload.
            if (_fontSolidColorBrush == null || CellBackgroundBrush == null || CellBorderBrush == null)
            {
                RefreshSolidColorBrush();
            }
        }


        /// <summary>
        /// 刷新颜色
        /// </summary>
        public void RefreshSolidColorBrush()
        {
            // Each brush falls back to a fixed color when its resource is missing, and is frozen,
            // which makes it read-only and usable from any thread.
            _fontSolidColorBrush = WpfControl.Global.ResourcesEnums.GetSolidColorBrush(WpfControl.Global.ResourcesEnums.Type.ChannelText, System.Windows.Media.Brushes.Black.Color, 1);
            _fontSolidColorBrush.Freeze();
            CellBackgroundBrush = WpfControl.Global.ResourcesEnums.GetSolidColorBrush(WpfControl.Global.ResourcesEnums.Type.ChannelBackground, System.Windows.Media.Brushes.White.Color, 1);
            CellBackgroundBrush.Freeze();
            CellBorderBrush = WpfControl.Global.ResourcesEnums.GetSolidColorBrush(WpfControl.Global.ResourcesEnums.Type.ChannelBorder, System.Windows.Media.Color.FromArgb(255, 204, 204, 204), 1);
            CellBorderBrush.Freeze();

            // Cached brushes are reloaded into a new dictionary that then replaces the old one,
            // because a dictionary cannot be changed while it is being enumerated.
            if (DicSolidColorBrush != null && DicSolidColorBrush.Count > 0)
            {
                Dictionary<WpfControl.Global.ResourcesEnums.Type, System.Windows.Media.SolidColorBrush> dicSolidColorBrushNew = new Dictionary<WpfControl.Global.ResourcesEnums.Type, System.Windows.Media.SolidColorBrush>();
                foreach (var item in DicSolidColorBrush)
                {
                    dicSolidColorBrushNew[item.Key] = WpfControl.Global.ResourcesEnums.GetSolidColorBrush(item.Key, System.Windows.Media.Brushes.Black.Color, 1);
                    dicSolidColorBrushNew[item.Key].Freeze();
                }
                DicSolidColorBrush = dicSolidColorBrushNew;
            }
        }

        /// <summary>
        /// 安全获取一个颜色笔刷
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public SolidColorBrush GetSolidColorBrushBrush(WpfControl.Global.ResourcesEnums.Type t)
        {
            try
            {
                // Loads and freezes a brush the first time a type is requested. On failure a plain
                // black brush is returned without caching, so the next call tries again.
                if (DicSolidColorBrush == null)
                {
                    DicSolidColorBrush = new Dictionary<WpfControl.Global.ResourcesEnums.Type, System.Windows.Media.SolidColorBrush>();
                }
                if (!DicSolidColorBrush.ContainsKey(t))
                {
                    DicSolidColorBrush[t] = WpfControl.Global.ResourcesEnums.GetSolidColorBrush(t, System.Windows.Media.Brushes.Black.Color, 1);
                    DicSolidColorBrush[t].Freeze();
                }
                return DicSolidColorBrush[t];
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return new System.Windows.Media.SolidColorBrush(System.Windows.Media.Brushes.Black.Color);
            }
        }
        /// <summary>
        /// 安全获取一个特定命名的FontIcon字符
        /// </summary>
        /// <param name="k"></param>
        /// <returns></returns>
        public string GetFontIcon(string str)
        {
            try
            {
                // Icon characters are looked up once per name and cached; a blank name or a
                // failure gives an empty string.
                if (string.IsNullOrWhiteSpace(str))
                {
                    return string.Empty;
                }
                if (DicFontIcon == null)
                {
                    DicFontIcon = new Dictionary<string, string>();
                }
                if (!DicFontIcon.ContainsKey(str))
                {
                    DicFontIcon[str] = WpfControl.Global.ResourcesEnums.GetSpecFontString(str);
                }
                return DicFontIcon[str];
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return string.Empty;
            }
        }
        //计算电压和电流颜色显示宽度
        public void RefreshValueUnitWidth()
        {
            try
            {
                //计算时间格式范围决定的数值宽
                var unitformat = _systemConfig.SysUnit.GetUnitIndex(Unit.type.TimeFormat) == Unit.UnitIndex.hh_mm_ss_sss;
                //计算主审示问题防治字符挤在一起的情况
                var list = GetMainDisplayType(false);
                // && binds tighter than ||, so the long time format is kept only when the running
                // list is non-empty and contains SC or CA.
                if (list.Count <= 0 || !list.Contains(ChlViewDisplay.type.SC) && !list.Contains(ChlViewDisplay.type.CA))
                {
                    unitformat = false;
                }
                // The value column width comes from a zero time value printed in the chosen
                // format, plus Constant.Two.
                var tmp = GetFormattedText(SystemUnit.SetTimeDispaly(Constant.Zore, unitformat), FontSolidColorBrush);
                ValueWidth = tmp.Width + Constant.Two;
                UnitWidth = GetMaxUnitWidth() + Constant.Four;
                // When the two columns do not fit the box, the unit column gives way first.
                // CellWidth 100, ValueWidth 70 and UnitWidth 40 give UnitWidth 30; a ValueWidth of
                // 110 gives ValueWidth 100 and UnitWidth 0.
                if (CellWidth < ValueWidth + UnitWidth)
                {
                    if (ValueWidth > CellWidth)
                    {
                        UnitWidth = 0;
                        ValueWidth = CellWidth;
                    }
                    else
                    {
                        UnitWidth = CellWidth - ValueWidth;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Recomputes both counts from the current config and ChlDisplayType; box heights follow
        /// only after the next ResetAllCellRect.
        /// </summary>
        public void RefreshMainDisplayCount()
        {
            MainRunDisplayCount = GetMainRunDisplayCount();
            MainFinshDisplayCount = GetMainFinshDisplayCount();
        }
        public void RefreshAuxLockFormattedText()
        {
            try
            {
                var brush = GetSolidColorBrushBrush(ResourcesEnums.Type.LockAttrAux);
                // The icon_aux_hook glyph in bold, sized to the cell font plus StatusIconAdd.
                AuxLockFormattedText = new FormattedText(GetFontIcon("icon_aux_hook"),
                    System.Globalization.CultureInfo.CurrentCulture, FlowDirection.LeftToRight, this.FontIconTypeface,
                    this._systemConfig.CellFont.Size + StatusIconAdd, brush);
                AuxLockFormattedText.SetFontWeight(FontWeights.Bold);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        private void OnRenderSingleXwjInfo(DrawingContext dc, List<BatteryBase> listCell)
        {
            try
            {
                // Draws an Xwj box at _cellInterval from the left edge and sizes its rows from the
                // cell font's LineSpacing. If all rows cannot fit, the font shrinks so the rows
                // share the height equally. Otherwise the title may take up to bfontratio + 2 row
                // heights, falling back to the row size when that would be smaller than a row.
                var cell = listCell.OrderBy(table => table.ChlItem.ChlID).First();
                double dTabMarin = _cellInterval;
                Rect rcGroup = new Rect(dTabMarin, cell.Rect.Y + BulgeHeight, (double)XwjWidth, cell.Rect.Height - BulgeHeight);
                System.Windows.Media.Pen pen = new System.Windows.Media.Pen(CellBorderBrush, 2);

                dc.DrawRoundedRectangle(CellBackgroundBrush, pen, rcGroup, 4, 4);
                byte bfontratio = 1;
                if (ChlDisplayType == DisplayItemType.Large)
                {
                    bfontratio = 3;
                }
                else if (ChlDisplayType == DisplayItemType.Middle)
                {
                    bfontratio = 2;
                }


                int nfontsize = 12;
                int ntailsize = nfontsize;

                int nRangeCount = cell.ChlItem.ListStepRange.Count;
                int nRowCount = nRangeCount + Constant.One;
                var fontname = new System.Windows.Media.FontFamily(WpfCommon.RuntimeData.SysConfig.CellFont.Name);
                var fontheight = (int)((double)fontname.LineSpacing * nfontsize + 1);
                var perHeight = fontheight;
                if (fontheight * (nRowCount + 1) > rcGroup.Height - BlackHeight * 2)
                {
                    nfontsize = (int)(((double)(rcGroup.Height - BlackHeight * 2) / (double)(nRowCount + 1)) / fontname.LineSpacing);
                    ntailsize = nfontsize;

                    fontheight = (int)((double)fontname.LineSpacing * nfontsize + 1);
                    perHeight = fontheight;
                }
                else if (rcGroup.Height - BlackHeight * 2 - fontheight * nRowCount < fontheight * (bfontratio + 2))
                {
                    ntailsize = (int)(((double)(rcGroup.Height - BlackHeight * 2 - fontheight * nRowCount)) / (double)fontname.LineSpacing);
                    perHeight = (int)(((double)fontname.LineSpacing * ntailsize) - 15);
                    if (perHeight < fontheight)
                    {
                        ntailsize = nfontsize;
                        perHeight = fontheight;
                    }
                }
                else
                {
                    ntailsize = (int)((((double)fontheight * (bfontratio + 2)) / fontname.LineSpacing));
                    perHeight = (int)(((double)fontname.LineSpacing * ntailsize) - 15);
                    if (perHeight < fontheight)
                    {
                        ntailsize = nfontsize;
                        perHeight = fontheight;
                    }
                }

                // Centres the title and the rows vertically in the box.
                var dY = (rcGroup.Height - (nRowCount * fontheight + perHeight)) / Constant.Two;
                Rect rcInfo = new Rect(rcGroup.X, rcGroup.Y + dY, XwjWidth, perHeight);


                OnRenderXwjIndex(dc, rcInfo, cell, ntailsize);

                var valbrush = new System.Windows.Media.SolidColorBrush(FontSolidColorBrush.Color) { Opacity = Constant.ZoreDot5 };
                double dValueDisWidth = 0;
                double dUnitDisWidth = 0;
                List<Tuple<string, string>> rowinfo = new List<Tuple<string, string>>();
                var volttmp = SystemUnit.ToDisplayValueStr(10000d * cell.ChlItem.VoltRange, Unit.UnitIndex.uV, Constant.One1000, true, Constant.Zore);
                dValueDisWidth = GetFormattedText(volttmp, this.FontSolidColorBrush, nfontsize).Width + Constant.Two;
                dUnitDisWidth = GetFormattedText("V", valbrush, nfontsize).Width + Constant.Two;
                rowinfo.Add(new Tuple<string, string>(volttmp, "V"));

                float tmpmin = Constant.One1000;

                var unitTmp = Unit.UnitIndex.A;
                foreach (var item in cell.ChlItem.ListStepRange)
                {
                    if (item < Constant.One)
                    {
                        unitTmp = Unit.UnitIndex.uA;
                    }
                    else if (item < Constant.One1000 && unitTmp < Unit.UnitIndex.mA)
                    {
                        unitTmp = Unit.UnitIndex.mA;
                    }
                    if (item < tmpmin)
                    {
                        tmpmin = item;
                    }
                }
                var unitstr = Unit.GetUnit(unitTmp);
                double unittmpwidth = GetFormattedText(unitstr, valbrush, nfontsize).Width + Constant.Two;
                if (unittmpwidth > dUnitDisWidth)
                    dUnitDisWidth = unittmpwidth;

                foreach (var item in cell.ChlItem.ListStepRange)
                {
                    string range = SystemUnit.ToDisplayValueStr(SystemUnit.ToBaseValue(item, Unit.UnitIndex.mA), unitTmp, tmpmin, true, Constant.Zore);
                    rowinfo.Add(new Tuple<string, string>(range, unitstr));
                    var voltWidth = GetFormattedText(volttmp, this.FontSolidColorBrush, nfontsize).Width + Constant.Two;
                    if (voltWidth > dValueDisWidth)
                        dValueDisWidth = voltWidth;
                }

                nRowCount = rowinfo.Count;
                for (int i = 0; i < nRowCount; ++i)
                {
                    // Each row centres the value-unit pair horizontally; values are right-aligned
                    // against the unit column, and units are drawn at half opacity.
                    var tmprect = new Rect(rcInfo.X + (XwjWidth - dValueDisWidth - dUnitDisWidth) / Constant.Two, rcInfo.Y + rcInfo.Height + i * fontheight, dValueDisWidth + dUnitDisWidth, fontheight);
                    var curFormatText = GetFormattedText(rowinfo[i].Item1, this.FontSolidColorBrush, nfontsize);
                    Point ptLocation = new Point(tmprect.X + dValueDisWidth - curFormatText.Width - Constant.Two, tmprect.Y + (tmprect.Height - curFormatText.Height) / Constant.Two);
                    dc.DrawText(curFormatText, ptLocation);
                    if (!string.IsNullOrWhiteSpace(rowinfo[i].Item2))
                    {
                        var valformattedText = GetFormattedText(rowinfo[i].Item2, valbrush, nfontsize);
                        Point ptLocationVal = new Point(tmprect.X + dValueDisWidth + Constant.Two, tmprect.Y + (tmprect.Height - curFormatText.Height) / Constant.Two);
                        dc.DrawText(valformattedText, ptLocationVal);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogDebug(ex.ToString());
            }
        }

        private void CalcRowHeightAndSize(int nRangeCount, double dHeight, ref int nCount, ref int nXwjIDRow, ref int nRowHeight, ref double dSize)
        {
            try
            {
                // Removes title rows recursively while nCount rows of CellValueHeight exceed
                // dHeight. At one title row it splits dHeight evenly and sets dSize to half of the
                // smaller of the row height and XwjWidth. When the rows already fit with more than
                // one title row, nothing changes.
                if (nXwjIDRow == Constant.One)
                {
                    nCount = nRangeCount + nXwjIDRow;
                    if (nCount * CellValueHeight > dHeight)
                    {
                        nRowHeight = (int)(dHeight / nCount);
                        dSize = (Math.Min(nRowHeight, XwjWidth) / 2);
                    }
                    return;
                }
                if (nCount * CellValueHeight > dHeight)
                {
                    nXwjIDRow = nXwjIDRow - Constant.One;
                    nCount = nRangeCount + nXwjIDRow;
                    CalcRowHeightAndSize(nRangeCount, dHeight, ref nCount, ref nXwjIDRow, ref nRowHeight, ref dSize);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void OnRenderXwjIndex(DrawingContext dc, Rect rect, BatteryBase cell, double dSize)
        {
            try
            {
                // Draws XwjID plus one in bold, centred in the given rectangle.
                var curFormatText = GetFormattedText((cell.ChlItem.XwjID + Constant.One).ToString(), FontSolidColorBrush, dSize);
                if (curFormatText == null)
                    return;
                curFormatText.SetFontWeight(FontWeights.Bold);
                Point ptLocation = new Point(rect.Left + (rect.Width - curFormatText.Width) / Constant.Two, rect.Top + (rect.Height - curFormatText.Height) / Constant.Two);
                dc.DrawText(curFormatText, ptLocation);
            }
            catch (Exception ex)
            {
                LogFile.LogDebug(ex.ToString());
            }
        }

        //Xwj drawInfo
        private bool CheckMouseInXwjInfo(Point point, out Common.Channel channel)
        {
            channel = null;
            // Uses the same condition as the layout's Xwj column, so only boxes with reserved
            // space are hit-tested. The channel returned is the group's first in list order, not
            // the lowest ChlID that positions the box.
            if (NodeType == DeviceTreeNodeType.Unit && DevType != Common.DevType.type.NWDevice && (int)DevType >= XwjDevTypeMin)
            {
                var listRow = (from table in _cells
                               group table by table.ChlItem.UnitIDDisplay into newTable
                               select newTable).ToList();
                foreach (var item in listRow)
                {
                    if (IsMouseInXwjInfo(point, item.ToList()))
                    {
                        channel = item.First().ChlItem;
                        return true;
                    }
                }
            }
            return false;
        }

        private bool IsMouseInXwjInfo(Point point, List<BatteryBase> listCell)
        {
            var cell = listCell.OrderBy(table => table.ChlItem.ChlID).First();
            // Must match the rectangle drawn in OnRenderXwjInfo.
            Rect rcGroup = new Rect(_cellInterval + Margin.Left, cell.Rect.Y + BulgeHeight, XwjWidth, cell.Rect.Height - BulgeHeight);
            if (rcGroup.Contains(point))
            {
                return true;
            }
            return false;
        }

        private bool IsMouseInChannelTag(Point point, BatteryBase cell)
        {

            // RectTag is the tag area each cell reports; a point inside it shows tags instead of
            // channel info.
            if (cell.RectTag.Contains(point))
            {
                return true;
            }

            return false;
        }

        private void StopShowXwjTipTh()
        {
            if (showXwjInfoTip != null)
            {
                // Aborts the delay thread while it is still sleeping, so an earlier hover cannot
                // raise IsShowXwjTip later.
                if (showXwjInfoTip.IsAlive)
                {
                    showXwjInfoTip.Abort();
                }
            }
        }

        //计算电流单位
        private Unit.UnitIndex GetCurrRangeUnit(float fRange)
        {
            // Ranges below Constant.One use uA. Ranges below Constant.One1000 use mA when A sorts
            // before mA in Unit.UnitIndex. Anything else uses A.
            Unit.UnitIndex tmp1 = Unit.UnitIndex.A;
            if (fRange < Constant.One)
            {
                tmp1 = Unit.UnitIndex.uA;
            }
            else if (fRange < Constant.One1000 && tmp1 < Unit.UnitIndex.mA)
            {
                tmp1 = Unit.UnitIndex.mA;
            }

            return tmp1;
        }

        /// <summary>
        /// Width of the widest unit text the boxes draw beside a main value (voltage, current,
        /// capacity, energy, power, resistance, temperature) in the units the user has set.
        /// </summary>
        private double GetMaxUnitWidth()
        {
            double max = 0;
            foreach (Unit.type t in new[] { Unit.type.V, Unit.type.I, Unit.type.CAP, Unit.type.Energy, Unit.type.Power, Unit.type.IR, Unit.type.Temp })
            {
                // Measured with the cell font at the configured size, the same font as the values
                // drawn beside them.
                max = Math.Max(max, GetFormattedText(_systemConfig.SysUnit.GetUnitStr(t), FontSolidColorBrush).Width);
            }
            return max;
        }
    }
}
