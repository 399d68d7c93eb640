/****************************************************
 * 功能：1.通道与BENCH地图展示区
 *       2.包括单个设备地图展示区、GROUP地图展示区和SUPPER地图展示区
 * ***************************************************/

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;
using WpfBTS.ViewModel;
using WpfBTS.View;
using Common;
using WpfControl.Global;
using WpfControl.Utils;
using Common.Resource;

namespace WpfBTS.ChlMap
{
    /// <summary>
    /// 通道与BENCH地图展示区
    /// </summary>
    public class ChlMapPanel : Control
    {
        #region 包括2个依赖属性 滚动条信息，当前地图显示区大小
        /// <summary>
        /// These four dependency properties hold the scroll offset and viewport size that
        /// GetVisibleRect combines to cull panels in OnRender. They are registered without
        /// metadata, so each starts at 0.0, and changing one does not by itself trigger a new
        /// render. The host must set DisplayWidth and DisplayHeight: left at 0, the visible rect
        /// has no size and OnRender skips every panel that does not touch the offset point.
        /// </summary>
        public static readonly DependencyProperty VerticalOffsetProperty = DependencyProperty.Register("VerticalOffset", typeof(double), typeof(ChlMapPanel));
        public static readonly DependencyProperty HorizontalOffsetProperty = DependencyProperty.Register("HorizontalOffset", typeof(double), typeof(ChlMapPanel));
        public static readonly DependencyProperty DisplayHeightProperty = DependencyProperty.Register("DisplayHeight", typeof(double), typeof(ChlMapPanel));
        public static readonly DependencyProperty DisplayWidthProperty = DependencyProperty.Register("DisplayWidth", typeof(double), typeof(ChlMapPanel));
        #endregion

        #region 控制全局
        /// <summary>
        /// 当前通道栏位的集合
        /// </summary>
        private List<PanelChl> _listChlPanel = new List<PanelChl>();
        /// <summary>
        /// BindMap and FreeMap set this to true. Both AddExitMap overloads reset it to false after
        /// loading stored bindings, so IsChanged reports only edits made after loading.
        /// OnMouseDoubleClick sets it to true after a dialog edit.
        /// </summary>
        private bool _isChanged = false;
        /// <summary>
        /// 获取对话框关闭的时候是否修改过绑定信息
        /// </summary>
        public bool IsChanged { get { return _isChanged; } }
        /// <summary>
        /// The device type selects the binding rules in this class. IsPlus and Is9S make a node
        /// bind to many cells through ListMapChl. Is4SNormal lets OnMenuClear free main boxes.
        /// Anything below M64, or INVALID, disables MapToAllChl and MapToCustomChl.
        /// </summary>
        private DevType.type _devType;
        /// <summary>
        /// Exposed so that code holding only a PanelAux can read the device type through
        /// PanelChlMap, as OnMenuClear does.
        /// </summary>
        public DevType.type DevTypee
        {
            get { return _devType; }
            set { _devType = value; }
        }
        /// <summary>
        /// Read only by OnMenuClear, which turns a (unit, channel) pair into one running number on
        /// Plus devices. For example, unit 2, channel 3 with 16 per row gives (2-1)*16+3 = 19.
        /// </summary>
        public int ChlCountEachRow { get { return _chlCountEachRow; } set { _chlCountEachRow = value; } }
        private int _chlCountEachRow = 16;
        /// <summary>
        /// 当前选中的右键菜单的MAIN通道
        /// </summary>
        PanelChl _rithtClickPanel;
        /// <summary>
        /// 当前选中的右键菜单的通道
        /// </summary>
        PanelAux _rightClickItem;
        // 控件凸出尺寸
        internal double bulgeHeight = 15;
        #endregion

        #region 属性
        /// <summary>
        /// This brush has no setter. RefreshSolidColorBrush assigns it, and
        /// RefreshAuxMapCountRectWidthHeight uses it to measure text, so it must be loaded before
        /// that measurement runs.
        /// </summary>
        internal SolidColorBrush FontSolidColorBrush
        {
            get { return _fontSolidColorBrush; }
        }
        private SolidColorBrush _fontSolidColorBrush;
        /// <summary>
        /// All of these brushes are reassigned together by RefreshSolidColorBrush. Each is taken
        /// from the theme resources, with a fixed fallback colour.
        /// </summary>
        internal SolidColorBrush HoverFontSolidColorBrush { get; set; }
        internal SolidColorBrush BackgroundBrush { get; set; }
        internal SolidColorBrush MapBackgroundBrush { get; set; }
        internal SolidColorBrush MapBorderBrush { get; set; }
        internal SolidColorBrush AssistantBorderBrush { get; set; }

        /// <summary>
        /// These are plain layout sizes with defaults: 184×78 for a main box and 46×64 for an aux
        /// box. No method of this class reads them, so a change affects only code that reads them
        /// through a PanelChlMap reference.
        /// </summary>
        public int MainWidth
        {
            get { return _MainWidth; }
            set { _MainWidth = value; }
        }
        private int _MainWidth = 184;

        public int MainHeight
        {
            get { return _MainHeight; }
            set { _MainHeight = value; }
        }
        private int _MainHeight = 78;

        public int AuxWidth
        {
            get { return _AuxWidth; }
            set { _AuxWidth = value; }
        }
        private int _AuxWidth = 46;

        public int AuxHeight
        {
            get { return _AuxHeight; }
            set { _AuxHeight = value; }
        }
        private int _AuxHeight = 64;

        /// <summary>
        /// 线宽度
        /// </summary>
        public int BorderSize
        {
            get { return _borderSize; }
            set { _borderSize = value; }
        }
        private int _borderSize = 2;

        /// <summary>
        /// Added once to the right and bottom extent in InitMainMap only. InitAuxMap and
        /// InitSupperMap size the control to the exact panel extents.
        /// </summary>
        public int MapChlMargin
        {
            get { return _mapChlMargin; }
            set { _mapChlMargin = value; }
        }
        private int _mapChlMargin = 10;

        /// <summary>
        /// Size of the small count box drawn in a main box's bottom-right corner. It is computed by
        /// RefreshAuxMapCountRectWidthHeight and used by GetAuxMapCountRect.
        /// </summary>
        public int AuxMapCountRectWidth
        {
            get { return _auxMapCountRectWidth; }
            set { _auxMapCountRectWidth = value; }
        }
        public int AuxMapCountRectHeight
        {
            get { return _auxMapCountRectHeight; }
            set { _auxMapCountRectHeight = value; }
        }
        /// <summary>
        /// These stay 0 until RefreshAuxMapCountRectWidthHeight measures successfully. If the
        /// measurement throws, they keep that value and GetAuxMapCountRect yields a zero-size box
        /// at the corner inset.
        /// </summary>
        private int _auxMapCountRectWidth = 0;
        private int _auxMapCountRectHeight = 0;

        //当前地图显示区的信息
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
        #endregion

        #region 构造函数和方法
        /// <summary>
        /// Top-left alignment keeps the Width and Height that the Init methods assign from being
        /// stretched by the parent. The brushes are loaded before the count box is measured because
        /// the measurement uses FontSolidColorBrush. The measurement uses the FontSize in effect at
        /// construction, so a later font change needs another call to
        /// RefreshAuxMapCountRectWidthHeight.
        /// </summary>
        public ChlMapPanel()
        {
            HorizontalAlignment = HorizontalAlignment.Left;
            VerticalAlignment = VerticalAlignment.Top;
            RefreshSolidColorBrush();
            RefreshAuxMapCountRectWidthHeight();
        }

        /// <summary>
        /// 刷新地图和当前通道状态的刷新
        /// </summary>
        public void RefreshAllChlMap()
        {
            // Reloads the brushes, for example after a theme switch, and then asks WPF to run
            // OnRender again. It does not rebuild panels or remeasure the count box.
            RefreshSolidColorBrush();
            this.InvalidateVisual();
        }

        /// <summary>
        /// 刷新各种画板
        /// </summary>
        public void RefreshSolidColorBrush()
        {
            // Each call passes a resource key and a fallback colour for when the resource is
            // absent. Only the aux border call passes the extra 0.5d argument.
            _fontSolidColorBrush = ResourcesEnums.GetSolidColorBrush(ResourcesEnums.Type.FontNormalColor, Brushes.Black.Color);
            MapBackgroundBrush = ResourcesEnums.GetSolidColorBrush(ResourcesEnums.Type.ControlBackground_Map, System.Windows.Media.Color.FromArgb(255, 240, 240, 240));
            BackgroundBrush = ResourcesEnums.GetSolidColorBrush(ResourcesEnums.Type.ControlBackground, Brushes.White.Color);
            MapBorderBrush = ResourcesEnums.GetSolidColorBrush(ResourcesEnums.Type.BorderBrush_Map, System.Windows.Media.Color.FromArgb(255, 204, 204, 204));
            AssistantBorderBrush = ResourcesEnums.GetSolidColorBrush(ResourcesEnums.Type.BorderBrush_AuxChl, System.Windows.Media.Color.FromArgb(255, 164, 164, 164), 0.5d);
            HoverFontSolidColorBrush = ResourcesEnums.GetSolidColorBrush(ResourcesEnums.Type.FontHover, Brushes.Black.Color);
        }

        /// <summary>
        /// 初始化主地图数据信息
        /// </summary>
        public void InitMainMap(uint nRowCount, uint nColCount, uint nAuxCountEachMain, uint nAuxCountEachRow, List<int> listDisplayUnit = null)
        {
            // Rebuilds the grid from scratch. Every previous PanelChl is dropped, so any bindings
            // must be restored afterwards through AddExitMap.
            _listChlPanel.Clear();
            double yPos = 0;
            double xPos = 0;
            // Rows and columns are 1-based and become MapUnitID and MapChlID, so aux id 0 is free
            // to mark the main box.
            for (uint rowIndex = 1; rowIndex <= nRowCount; rowIndex++)
            {
                // A null listDisplayUnit builds every row. Otherwise only the listed unit numbers
                // get panels, and later AddExitMap calls for the other units find nothing and
                // return early.
                if (listDisplayUnit == null
                    || listDisplayUnit.Contains((int)rowIndex))  //为空是单板的
                {
                    for (uint colIndex = 1; colIndex <= nColCount; colIndex++)
                    {
                        PanelChl panelChl = new PanelChl();
                        panelChl.MapUnitID = rowIndex;
                        panelChl.MapChlID = colIndex;
                        // Each channel gets one main box (MapAuxChlID 0) plus nAuxCountEachMain
                        // aux boxes numbered from 1. OnMenuUndo relies on the 0 to tell a main box
                        // from an aux box.
                        panelChl.MainPanel = new PanelAux();
                        panelChl.MainPanel.Aux.MapUnitID = rowIndex;
                        panelChl.MainPanel.Aux.MapChlID = colIndex;
                        panelChl.MainPanel.Aux.MapAuxChlID = 0;
                        panelChl.MainPanel.PanelChlMap = this;

                        for (uint auxIndex = 1; auxIndex <= nAuxCountEachMain; auxIndex++)
                        {
                            PanelAux panelAux = new PanelAux();
                            panelAux.Aux.MapUnitID = rowIndex;
                            panelAux.Aux.MapChlID = colIndex;
                            panelAux.Aux.MapAuxChlID = auxIndex;
                            panelAux.PanelChlMap = this;
                            panelChl.ListAuxPanel.Add(panelAux);
                        }

                        _listChlPanel.Add(panelChl);
                        panelChl.PanelChlMap = this;
                        // The drawing row can differ from the unit id. With listDisplayUnit {3,
                        // 7}, unit 7 is found at index 1 and drawn in row position 2, so hidden
                        // units leave no gaps while MapUnitID stays 7.
                        uint remapRowIndex = rowIndex;
                        if (listDisplayUnit != null)
                        {
                            int remapRowIndexTemp = listDisplayUnit.FindIndex(p => p == (int)rowIndex);
                            if (remapRowIndexTemp != -1)
                            {
                                remapRowIndex = (uint)(remapRowIndexTemp + 1);
                            }
                        }

                        // Records how many aux boxes the main box shows at build time.
                        // IsMainShowAuxAllMap checks only that many leading entries, even after
                        // extra aux panels have been appended.
                        panelChl.MainShowAuxCount = nAuxCountEachMain;
                        panelChl.InitRect(nAuxCountEachMain, nAuxCountEachRow, true, remapRowIndex, colIndex);

                        // The largest Right and Bottom over all built panels become the control
                        // size. The panel Rects are computed by InitRect from the remapped row and
                        // the column.
                        if (panelChl.Rect.Right > xPos)
                        {
                            xPos = panelChl.Rect.Right;
                        }

                        if (panelChl.Rect.Bottom > yPos)
                        {
                            yPos = panelChl.Rect.Bottom;
                        }
                    }
                }
            }

            // If no row was built, because nRowCount is 0 or no listed unit matched, the extents
            // stay 0 and the control is just MapChlMargin square (10 by default).
            Height = yPos + MapChlMargin;
            Width = xPos + MapChlMargin;
        }

        /// <summary>
        /// 初始化辅地图数据信息
        /// </summary>
        public void InitAuxMap(uint nUnitID, uint nChlID, uint nAuxCount, uint nAuxCountEachRow)
        {
            // Builds a single channel holding only aux boxes, with no MainPanel assigned here.
            // With nAuxCount 0 it returns after clearing, and Width and Height keep their previous
            // values.
            _listChlPanel.Clear();

            if (nAuxCount == 0)
            {
                return;
            }

            double yPos = 0;
            double xPos = 0;
            PanelChl panelChl = new PanelChl();
            panelChl.MapUnitID = nUnitID;
            panelChl.MapChlID = nChlID;

            for (uint auxIndex = 1; auxIndex <= nAuxCount; auxIndex++)
            {
                PanelAux panelAux = new PanelAux();
                panelAux.Aux.MapUnitID = nUnitID;
                panelAux.Aux.MapChlID = nChlID;
                panelAux.Aux.MapAuxChlID = auxIndex;
                panelAux.PanelChlMap = this;
                panelChl.ListAuxPanel.Add(panelAux);
            }

            _listChlPanel.Add(panelChl);
            panelChl.PanelChlMap = this;
            // The grid position is fixed at row 1, column 1. The third argument is false here
            // where InitMainMap passes true.
            panelChl.InitRect(nAuxCount, nAuxCountEachRow, false, 1, 1);

            // Because xPos and yPos start at 0, these checks simply take the one panel's extents.
            // Unlike InitMainMap, no margin is added.
            if (panelChl.Rect.Right > xPos)
            {
                xPos = panelChl.Rect.Right;
            }

            if (panelChl.Rect.Bottom > yPos)
            {
                yPos = panelChl.Rect.Bottom;
            }

            Height = yPos;
            Width = xPos;
        }

        /// <summary>
        /// 初始化SUPPER地图数据信息
        /// </summary>
        public void InitSupperMap(uint nRowCount, uint nColCount)
        {
            // Builds a grid of main boxes only: no aux panels, no unit filter, no row remapping
            // and no margin. The zero aux counts passed to InitRect reflect this.
            _listChlPanel.Clear();
            double yPos = 0;
            double xPos = 0;
            for (uint rowIndex = 1; rowIndex <= nRowCount; rowIndex++)
            {
                for (uint colIndex = 1; colIndex <= nColCount; colIndex++)
                {
                    PanelChl panelChl = new PanelChl();
                    panelChl.MapUnitID = rowIndex;
                    panelChl.MapChlID = colIndex;
                    panelChl.MainPanel = new PanelAux();
                    panelChl.MainPanel.Aux.MapUnitID = rowIndex;
                    panelChl.MainPanel.Aux.MapChlID = colIndex;
                    panelChl.MainPanel.Aux.MapAuxChlID = 0;
                    panelChl.MainPanel.PanelChlMap = this;
                    _listChlPanel.Add(panelChl);
                    panelChl.PanelChlMap = this;
                    panelChl.InitRect(0, 0, true, rowIndex, colIndex);

                    if (panelChl.Rect.Right > xPos)
                    {
                        xPos = panelChl.Rect.Right;
                    }

                    if (panelChl.Rect.Bottom > yPos)
                    {
                        yPos = panelChl.Rect.Bottom;
                    }
                }
            }

            Height = yPos;
            Width = xPos;
        }

        /// <summary>
        /// 去掉已经不在线或者配置文件中不存在的通道，并把其绑定去除
        /// </summary>
        public void AddExitMap(List<MapNodeChl> listChlMap, uint nUnitID, uint nChlID, uint nAuxID
            , uint nRealID, bool bAllowMap)
        {
            // Restores a stored binding of real channel nRealID onto cell (unit, chl, aux). Aux 0
            // means the main box. An aux id with no panel gets a new panel with Rect.Empty. The
            // node is taken from listChlMap by RealChlID; if none matches, a placeholder node is
            // made so the cell still shows as bound.
            List<PanelChl> chlTable = _listChlPanel.Where(table => table.MapUnitID == nUnitID && table.MapChlID == nChlID).ToList();
            // Where(...).ToList() returns an empty list when the unit or channel was not built,
            // for example when a unit was filtered out by listDisplayUnit. In that case nothing is
            // bound.
            if (chlTable == null || chlTable.Count == 0)
            {
                return;
            }

            PanelAux auxPanel = null;
            if (nAuxID == 0)
            {
                auxPanel = chlTable[0].MainPanel;
            }
            else
            {
                List<PanelAux> tempList = chlTable[0].ListAuxPanel.Where(table => table.Aux.MapAuxChlID == nAuxID).ToList();
                if (tempList.Count == 0)
                {
                    // Rect.Empty.Contains returns false for every point, so this extra panel never
                    // receives hover or clicks. It holds a binding beyond the aux boxes the grid
                    // shows.
                    auxPanel = new PanelAux();
                    auxPanel.Rect = Rect.Empty;
                    auxPanel.PanelChlMap = this;
                    auxPanel.Aux.MapUnitID = nUnitID;
                    auxPanel.Aux.MapChlID = nChlID;
                    auxPanel.Aux.MapAuxChlID = nAuxID;
                    chlTable[0].ListAuxPanel.Add(auxPanel);
                }
                else
                {
                    auxPanel = tempList[0];
                }
            }

            // Reached with null only when aux id 0 is requested on a channel without a MainPanel,
            // such as the single channel built by InitAuxMap.
            if (auxPanel == null)
            {
                return;
            }

            auxPanel.AllowMap = bAllowMap;

            // This overload matches on RealChlID alone. When several nodes share the id, only the
            // first is bound.
            List<MapNodeChl> tempChlMap = listChlMap.Where(table => table.RealChlID == nRealID).ToList();
            if (tempChlMap != null && tempChlMap.Count > 0)
            {
                BindMap(tempChlMap[0], auxPanel);
            }
            else
            {
                // A Plus main box without a matching node gets a PLUS_MAIN placeholder. Every
                // other missing node gets an INVALID one, tagged with the current device type.
                if (nAuxID == 0 && DevType.IsPlus(_devType))
                {
                    MapNodeChl mapAux = new MapNodeChl(ChlType.type.PLUS_MAIN, nRealID);
                    mapAux.DevTypee = _devType;
                    BindMap(mapAux, auxPanel);
                }
                else
                {
                    MapNodeChl mapAux = new MapNodeChl(ChlType.type.INVALID, nRealID);
                    mapAux.DevTypee = _devType;
                    BindMap(mapAux, auxPanel);
                }
            }

            // BindMap has just set the flag to true. Clearing it here keeps restored bindings from
            // counting as user edits. Callers that restore and then edit must set it afterwards,
            // as OnMouseDoubleClick does.
            _isChanged = false;
        }

        /// <summary>
        /// Unlike the first overload, this one matches nodes by real id, channel type and TypeID.
        /// On Plus devices it ignores nAuxChlID when choosing the box and takes the first unmapped
        /// aux in list order. For example, with aux1 mapped and aux2 free, it uses aux2.
        /// </summary>
        public void AddExitMap(List<MapNodeChl> listChlMap, uint nUnitID, uint nChlID, uint nAuxChlID
            , uint nRealChlID, ChlType.type chlType, uint nTypeID, bool bAllowMap)
        {
            List<PanelChl> chlTable = _listChlPanel.Where(table => table.MapUnitID == nUnitID && table.MapChlID == nChlID).ToList();
            if (chlTable == null || chlTable.Count == 0)
            {
                return;
            }
            PanelAux auxPanel = null;
            if (DevType.IsPlus(DevTypee))
            {
                foreach (PanelAux panel in chlTable[0].ListAuxPanel)
                {
                    if (!panel.IsMaped)
                    {
                        auxPanel = panel;
                        break;
                    }
                }
            }
            else
            {
                // On non-Plus devices the exact aux id is required. A missing id falls through to
                // the creation of a hidden panel below.
                List<PanelAux> tempList = chlTable[0].ListAuxPanel.Where(table => table.Aux.MapAuxChlID == nAuxChlID).ToList();
                if (tempList.Count > 0)
                {
                    auxPanel = tempList[0];
                }
            }
            // The new panel is created when no free box (Plus) or no matching id (other types)
            // exists. It carries nAuxChlID as given and is appended to the channel.
            if (auxPanel == null)
            {
                auxPanel = new PanelAux();
                auxPanel.Rect = Rect.Empty;
                auxPanel.PanelChlMap = this;
                auxPanel.Aux.MapUnitID = nUnitID;
                auxPanel.Aux.MapChlID = nChlID;
                auxPanel.Aux.MapAuxChlID = nAuxChlID;
                chlTable[0].ListAuxPanel.Add(auxPanel);
            }

            auxPanel.AllowMap = bAllowMap;

            List<MapNodeChl> tempChlMap = listChlMap.Where(table => table.RealChlID == nRealChlID
             && table.ChannelType == chlType && table.TypeID == nTypeID).ToList();
            if (tempChlMap != null && tempChlMap.Count > 0)
            {
                BindMap(tempChlMap[0], auxPanel);
            }
            else
            {
                // A placeholder node keeps the caller's type and TypeID, so later lookups that
                // match on all three fields still find it.
                MapNodeChl mapAux = new MapNodeChl(chlType, nRealChlID, (int)nTypeID);
                mapAux.DevTypee = _devType;
                BindMap(mapAux, auxPanel);
            }

            _isChanged = false;
        }

        /// <summary>
        /// 解除绑定信息
        /// </summary>
        private void FreeMap(PanelAux item)
        {
            if (item == null)
            {
                return;
            }

            if (item.NodeChl != null)
            {
                item.NodeChl.ListMapChl.Remove(item.Aux);
                item.NodeChl.MapChannel = null;
            }

            item.NodeChl = null;
            _isChanged = true;
        }

        /// <summary>
        /// On Plus or 9S devices, a non-METER node may bind to many cells, but only one per (unit,
        /// channel). For example, with (2,5,aux1) already listed, binding (2,5,aux3) returns with
        /// nothing changed, while (2,6,aux1) is added. All other cases keep a single MapChannel,
        /// which is overwritten.
        /// </summary>
        private void BindMap(MapNodeChl chlNode, PanelAux chlView)
        {
            if (chlNode == null || chlView == null)
            {
                return;
            }

            if ((DevType.IsPlus(_devType) || DevType.Is9S(_devType)) && chlNode.ChannelType != ChlType.type.METER)
            {
                bool isContain = false;
                foreach (var item in chlNode.ListMapChl)
                {
                    if (item.MapUnitID == chlView.Aux.MapUnitID && item.MapChlID == chlView.Aux.MapChlID)
                    {
                        isContain = true;
                        break;
                    }
                }
                if (!isContain)
                {
                    chlNode.ListMapChl.Add(chlView.Aux);
                }
                else
                {
                    // This early return skips both the NodeChl assignment and the change flag, so
                    // a refused binding leaves the box exactly as it was.
                    return;
                }
            }
            else
            {
                chlNode.MapChannel = chlView.Aux;
            }

            // The view side of the link is set last. IsMaped on the box and the node reflects it
            // from this point.
            chlView.NodeChl = chlNode;
            _isChanged = true;
        }

        /// <summary>
        /// 获取当前MAP背景色
        ///     有映射比如为灰色，没有映射为白色
        /// </summary>
        public SolidColorBrush GetBackgroundBrush(bool bIsMap)
        {
            if (bIsMap)
            {
                return MapBackgroundBrush;
            }
            else
            {
                return BackgroundBrush;
            }
        }

        /// <summary>
        /// 更新辅模块映射数字矩形框的宽度和高度
        /// </summary>
        public void RefreshAuxMapCountRectWidthHeight()
        {
            // Sizes the count box from the rendered size of the sample text "255", adding 12 px
            // horizontally and 4 px vertically. Any exception is logged and the previous sizes are
            // kept.
            try
            {
                FormattedText ft = new FormattedText("255", CultureInfo.CurrentCulture, FlowDirection.LeftToRight
                    , new Typeface(""), FontSize, FontSolidColorBrush);
                if (ft != null)
                {
                    _auxMapCountRectWidth = (int)ft.Width + 12;
                    _auxMapCountRectHeight = (int)ft.Height + 4;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// The count box sits 5 px inside the parent's bottom-right corner. For example, a parent
        /// with Right 200 and Bottom 100 and a 30×20 box gives (165, 75, 30, 20). If constructing
        /// the Rect throws, the exception is logged and Rect.Empty, which contains no point, is
        /// returned.
        /// </summary>
        public Rect GetAuxMapCountRect(Rect rectParent)
        {
            try
            {
                return new Rect(rectParent.Right - 5 - AuxMapCountRectWidth, rectParent.Bottom - 5 - AuxMapCountRectHeight
                    , AuxMapCountRectWidth, AuxMapCountRectHeight);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return Rect.Empty;
            }

        }
        /// <summary>
        /// Finds the channel under the point and delegates to the overload below. Having no
        /// channel, or an exception, gives false.
        /// </summary>
        public bool IsAuxMapCountRectHover(Point ptMouse)
        {
            try
            {
                PanelChl panelChl = CurrPanelChl(ptMouse);
                if (panelChl == null)
                {
                    return false;
                }
                return IsAuxMapCountRectHover(panelChl, ptMouse);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// True only when the channel has a main box, GetAuxMapCount is positive, and the point
        /// lies in that box's count rectangle. Channels built by InitAuxMap therefore never report
        /// hover.
        /// </summary>
        public bool IsAuxMapCountRectHover(PanelChl item, Point ptMouse)
        {
            try
            {
                // 辅映射数量名称矩形框渲染
                if (item.MainPanel != null && item.GetAuxMapCount() > 0)
                {
                    Rect rAuxMapCount = GetAuxMapCountRect(item.MainPanel.Rect);
                    if (rAuxMapCount.Contains(ptMouse))
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 获取显示区域的Rect
        /// </summary>
        /// <returns></returns>
        public Rect GetVisibleRect()
        {
            return new Rect(HorizontalOffset, VerticalOffset
                , Math.Min(DisplayWidth, ActualWidth), Math.Min(DisplayHeight, ActualHeight));
        }
        #endregion
        /// <summary>
        /// Skips every channel whose Rect lies entirely outside the visible rect. The comparisons
        /// are strict, so a panel that only touches an edge is still drawn. Each PanelChl draws its
        /// own boxes.
        /// </summary>
        protected override void OnRender(DrawingContext dc)
        {
            Rect visibleRect = GetVisibleRect();
            foreach (PanelChl panel in _listChlPanel)
            {
                Rect panelRect = panel.Rect;
                if (panelRect.Left > visibleRect.Right || panelRect.Top > visibleRect.Bottom || panelRect.Bottom < visibleRect.Top || panelRect.Right < visibleRect.Left)
                {
                    continue;
                }
                panel.OnRender(dc);
            }
        }

        #region 鼠标事件
        /// <summary>
        /// 获取当前鼠标指向的大矩形框的bench通道信息
        /// </summary>
        public PanelChl CurrPanelChl(Point pt)
        {
            foreach (PanelChl panel in _listChlPanel)
            {
                //首先查找大框
                if (panel.Rect.Contains(pt))
                {
                    return panel;
                }
            }
            return null;
        }

        //鼠标在MAP地图上点击的时候映射
        public void OnMouseUp(SelectMapInfo mapInfo, Point ptMouse)
        {
            if (mapInfo.CurrentChlNode == null || mapInfo.CurrentChlNode.NodeMap == null)
            {
                return;
            }

            // Hover flags are cleared before any rule can return early, so a rejected drop still
            // removes the highlight.
            foreach (PanelChl panel in _listChlPanel)
            {
                if (panel.MainPanel != null)
                {
                    panel.MainPanel.BatteryHover = false;
                }

                foreach (PanelAux item in panel.ListAuxPanel)
                {
                    item.BatteryHover = false;
                }
            }

            //super图只能是一种设备类型
            if (!IsEnableMaped(mapInfo.CurrentChlNode.NodeMap))
            {
                return;
            }

            PanelChl panelChl = CurrPanelChl(ptMouse);
            if (panelChl == null)
            {
                return;
            }

            // A channel whose main box has AllowMap false rejects every drop, on its main box and
            // on its aux boxes.
            if (panelChl.MainPanel != null && !panelChl.MainPanel.AllowMap)
            {
                return;
            }

            if (panelChl.MainPanel != null)
            {
                // On the main box, a METER node binds only to an unmapped main. Other nodes need
                // an already mapped main and go to the first free aux or to a new hidden aux. A
                // non-METER drop on an unmapped main binds nothing but still redraws.
                if (panelChl.MainPanel.Rect.Contains(ptMouse))
                {
                    //查看到了电池小框
                    if (mapInfo.CurrentChlNode.NodeMap.ChannelType == ChlType.type.METER)
                    {
                        if (!panelChl.MainPanel.IsMaped)
                        {
                            BindMap(mapInfo.CurrentChlNode.NodeMap, panelChl.MainPanel);
                            // Copies the result back to the list entry. When BindMap refused, this
                            // copies the node's unchanged state.
                            mapInfo.CurrentChlNode.IsMaped = mapInfo.CurrentChlNode.NodeMap.IsMaped;
                        }
                    }
                    else
                    {
                        if (panelChl.MainPanel.IsMaped)
                        {
                            //9S机当前的Main只能有一个映射
                            if (DevType.Is9S(DevTypee) && panelChl.MapUnitID != mapInfo.CurrentChlNode.NodeMap.MapMainUnit)
                            {
                                return;
                            }

                            //判断辅框是否空的
                            int index = panelChl.ListAuxPanel.FindIndex(p => !p.IsMaped);
                            if (index != -1)
                            {
                                BindMap(mapInfo.CurrentChlNode.NodeMap, panelChl.ListAuxPanel[index]);
                                mapInfo.CurrentChlNode.IsMaped = mapInfo.CurrentChlNode.NodeMap.IsMaped;
                            }
                            else
                            {
                                // Each channel holds at most 256 aux panels, counting hidden ones.
                                // Once full, a drop on the main box does nothing.
                                if (panelChl.ListAuxPanel.Count >= 256)
                                {
                                    return;
                                }

                                PanelAux newPanel = new PanelAux();
                                newPanel.Rect = Rect.Empty;
                                newPanel.PanelChlMap = this;
                                newPanel.Aux.MapUnitID = panelChl.MapUnitID;
                                newPanel.Aux.MapChlID = panelChl.MapChlID;
                                // The new id follows the list length. For example, 64 existing
                                // panels give id 65, which assumes the ids are contiguous from 1.
                                newPanel.Aux.MapAuxChlID = (uint)panelChl.ListAuxPanel.Count + 1;
                                panelChl.ListAuxPanel.Add(newPanel);
                                BindMap(mapInfo.CurrentChlNode.NodeMap, newPanel);
                                mapInfo.CurrentChlNode.IsMaped = mapInfo.CurrentChlNode.NodeMap.IsMaped;
                            }
                        }
                    }

                    this.InvalidateVisual();
                    return;
                }
            }

            //9S机当前的Main只能有一个映射
            if (DevType.Is9S(DevTypee) && panelChl.MapUnitID != mapInfo.CurrentChlNode.NodeMap.MapMainUnit)
            {
                return;
            }
            // Computed once before the loop, since the loop stops at the first box hit.
            bool isMainShowAuxAllMap = IsMainShowAuxAllMap(panelChl);

            // On an aux box, METER nodes are refused, and so is any drop while the main box is
            // unmapped. A free aux is bound directly. A mapped aux is never replaced: if all shown
            // aux boxes are full, a new hidden aux is appended instead; otherwise nothing happens.
            foreach (PanelAux item in panelChl.ListAuxPanel)
            {
                //然后查找其映射信息框
                if (item.Rect.Contains(ptMouse))
                {
                    if (mapInfo.CurrentChlNode.NodeMap.ChannelType == ChlType.type.METER)
                    {
                        //电池不映射到辅通道中
                        break;
                    }

                    if (panelChl.MainPanel != null && !panelChl.MainPanel.IsMaped)
                    {
                        //主通道为空不能映射辅通道
                        break;
                    }

                    if (item.IsMaped)
                    {
                        if (isMainShowAuxAllMap)
                        {
                            //辅通道已经达到256个
                            if (panelChl.ListAuxPanel.Count >= 256)
                            {
                                break;
                            }

                            //如果主显示的通道已经映射全部，新添加一个辅通道映射
                            PanelAux newPanel = new PanelAux();
                            newPanel.Rect = Rect.Empty;
                            newPanel.PanelChlMap = this;
                            newPanel.Aux.MapUnitID = panelChl.MapUnitID;
                            newPanel.Aux.MapChlID = panelChl.MapChlID;
                            newPanel.Aux.MapAuxChlID = (uint)panelChl.ListAuxPanel.Count + 1;
                            panelChl.ListAuxPanel.Add(newPanel);
                            BindMap(mapInfo.CurrentChlNode.NodeMap, newPanel);
                            mapInfo.CurrentChlNode.IsMaped = mapInfo.CurrentChlNode.NodeMap.IsMaped;
                        }
                        break;
                    }
                    else
                    {
                        BindMap(mapInfo.CurrentChlNode.NodeMap, item);
                        mapInfo.CurrentChlNode.IsMaped = mapInfo.CurrentChlNode.NodeMap.IsMaped;
                        break;
                    }
                }
            }

            this.InvalidateVisual();
        }

        /// <summary>
        /// 鼠标在MAP地图上滑动的时候手型更新
        /// </summary>
        public void OnMouseMove(SelectMapInfo mapInfo, Point ptMouse, Control control)
        {
            if (mapInfo.CurrentChlNode.NodeMap == null)
            {
                return;
            }

            PanelChl panelChl = CurrPanelChl(ptMouse);
            if (panelChl == null)
            {
                return;
            }

            // A super node of a different device type than those already mapped, or one arriving
            // after 256 mains are mapped, shows the NoCursor anywhere on the map.
            if (!IsEnableMaped(mapInfo.CurrentChlNode.NodeMap))
            {
                if (control.Cursor != mapInfo.NoCursor)
                {
                    control.Cursor = mapInfo.NoCursor;
                }
                return;
            }

            if (panelChl.MainPanel != null && !panelChl.MainPanel.AllowMap)
            {
                if (control.Cursor != mapInfo.NoCursor)
                {
                    control.Cursor = mapInfo.NoCursor;
                }
                return;
            }

            Rect rect;
            if (panelChl.MainPanel != null)
            {
                rect = panelChl.MainPanel.Rect;
                if (rect.Contains(ptMouse))
                {
                    // For a non-METER node on the main box: a full list of 256 aux panels or an
                    // unmapped main shows No; otherwise Select. The 9S unit check then overrides
                    // to No, so it runs after the other two rules.
                    if (mapInfo.CurrentChlNode.NodeMap.ChannelType != ChlType.type.METER)
                    {
                        if (panelChl.ListAuxPanel != null && panelChl.ListAuxPanel.Count >= 256)
                        {

                            if (control.Cursor != mapInfo.NoCursor)
                            {
                                control.Cursor = mapInfo.NoCursor;
                            }
                        }
                        else
                        {
                            if (!panelChl.MainPanel.IsMaped)
                            {
                                //主通道为空不能映射辅通道
                                if (control.Cursor != mapInfo.NoCursor)
                                {
                                    control.Cursor = mapInfo.NoCursor;
                                }
                            }
                            else
                            {
                                control.Cursor = mapInfo.SelectCursor;
                            }
                        }

                        //9S机当前的Main只能有一个映射
                        if (DevType.Is9S(DevTypee) && panelChl.MapUnitID != mapInfo.CurrentChlNode.NodeMap.MapMainUnit)
                        {
                            if (control.Cursor != mapInfo.NoCursor)
                            {
                                control.Cursor = mapInfo.NoCursor;
                            }
                        }
                        return;
                    }
                    else
                    {
                        // A METER node may drop only onto an unmapped main box. On success, the
                        // hover is set and a redraw requested once, when the flag first changes.
                        if (panelChl.MainPanel.IsMaped)
                        {
                            if (control.Cursor != mapInfo.NoCursor)
                            {
                                control.Cursor = mapInfo.NoCursor;
                            }
                        }
                        else
                        {
                            if (control.Cursor != mapInfo.SelectCursor)
                            {
                                control.Cursor = mapInfo.SelectCursor;
                            }

                            if (!panelChl.MainPanel.BatteryHover)
                            {
                                panelChl.MainPanel.BatteryHover = true;
                                this.InvalidateVisual();
                            }
                        }
                        return;
                    }
                }
            }

            // On Plus devices this is true when any aux of the channel already holds a node with
            // the same real-id string and type string as the selected entry. In that case drops on
            // this channel's aux boxes show No.
            bool isUnitMapped = false;
            if (DevType.IsPlus(DevTypee))
            {
                //是否有同一个Unit映射
                if (panelChl.ListAuxPanel.FindIndex(p => p.NodeChl != null && mapInfo.CurrentChlNode.RealChlID.Equals(p.NodeChl.RealChlIDStr)
                    && mapInfo.CurrentChlNode.ChlTypeStr.Equals(p.NodeChl.ChlTypeStr())) != -1)
                {
                    isUnitMapped = true;
                }
            }

            bool isMainShowAuxAllMap = IsMainShowAuxAllMap(panelChl);
            foreach (PanelAux chlItem in panelChl.ListAuxPanel)
            {
                rect = chlItem.Rect;
                if (rect.Contains(ptMouse))
                {
                    if (mapInfo.CurrentChlNode.NodeMap.ChannelType == ChlType.type.METER)
                    {
                        if (control.Cursor != mapInfo.NoCursor)
                        {
                            control.Cursor = mapInfo.NoCursor;
                        }
                        return;
                    }

                    // A mapped aux box accepts a drop only when every shown aux is mapped, because
                    // OnMouseUp then appends a new hidden aux rather than replacing the binding.
                    if (chlItem.IsMaped && !isMainShowAuxAllMap)
                    {
                        if (control.Cursor != mapInfo.NoCursor)
                        {
                            control.Cursor = mapInfo.NoCursor;
                        }
                        return;
                    }

                    if (panelChl.MainPanel != null && !panelChl.MainPanel.IsMaped)
                    {
                        if (control.Cursor != mapInfo.NoCursor)
                        {
                            control.Cursor = mapInfo.NoCursor;
                        }
                        return;
                    }

                    //9S机当前的Main中的AUX只能有一个任意映射
                    if (DevType.Is9S(DevTypee) && panelChl.MapUnitID != mapInfo.CurrentChlNode.NodeMap.MapMainUnit)
                    {
                        if (control.Cursor != mapInfo.NoCursor)
                        {
                            control.Cursor = mapInfo.NoCursor;
                        }
                        return;
                    }

                    //9E机当前的Main中的AUX只能有一个本身映射
                    if (DevType.IsPlus(DevTypee) && isUnitMapped)
                    {
                        if (control.Cursor != mapInfo.NoCursor)
                        {
                            control.Cursor = mapInfo.NoCursor;
                        }
                        return;
                    }

                    if (control.Cursor != mapInfo.SelectCursor)
                    {
                        control.Cursor = mapInfo.SelectCursor;
                    }

                    if (!chlItem.BatteryHover)
                    {
                        chlItem.BatteryHover = true;
                        this.InvalidateVisual();
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// 主显示的通道是否已经映射全部
        /// </summary>
        private bool IsMainShowAuxAllMap(PanelChl item)
        {
            try
            {
                //主显示的通道映射数不为零并且值小于实际辅通道数且辅通道个数大于零
                bool isMainShowAuxAllMap = true;
                int mainShowAuxCount = Math.Min((int)item.MainShowAuxCount, item.ListAuxPanel.Count);
                for (int j = 0; j < mainShowAuxCount; j++)
                {
                    PanelAux panel = item.ListAuxPanel[j];
                    if (panel != null && !panel.IsMaped)
                    {
                        //主显示的通道中有一辅通道未映射，直接映射到当前的辅通道中
                        isMainShowAuxAllMap = false;
                        break;
                    }
                }
                return isMainShowAuxAllMap;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// A null node is refused. A non-super node is always allowed. A super node is allowed when
        /// no main is mapped yet. It is refused once 256 or more mains are mapped, or when its
        /// SupperMapRealDevType differs from that of the first mapped main's node, which keeps a
        /// super map to one device type.
        /// </summary>
        private bool IsEnableMaped(MapNodeChl mapInfo)
        {
            if (mapInfo == null)
            {
                return false;
            }

            if (!mapInfo.IsSupperMap)
            {
                return true;
            }

            List<PanelChl> tempTable = _listChlPanel.Where(table => table.MainPanel != null && table.MainPanel.IsMaped).ToList();
            if (tempTable.Count == 0)
            {
                return true;
            }

            if (tempTable.Count >= 256)
            {
                return false;
            }

            if (tempTable[0].MainPanel.NodeChl.SupperMapRealDevType != mapInfo.SupperMapRealDevType)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 鼠标在MAP地图上双击的时候修改映射
        /// </summary>
        public void OnMouseDoubleClick(List<MapNodeChl> listChls, WinResetChlMapViewModel currChlMap)
        {
            Point ptMouse = Mouse.GetPosition(this);
            PanelChl panelChl = CurrPanelChl(ptMouse);
            if (panelChl == null || panelChl.MainPanel == null || !panelChl.MainPanel.IsMaped)
            {
                return;
            }

            if (DevType.Is9S(_devType))
            {
                return;
            }

            if (!panelChl.MainPanel.AllowMap)
            {
                return;
            }

            // The candidates are unmapped non-METER nodes plus the nodes bound to this channel. On
            // Plus devices every mapped node is a candidate, but only those with an entry for this
            // unit and channel are preselected.
            List<MapNodeChl> listChlExits = new List<MapNodeChl>();
            List<MapNodeChl> listChlNeedSelected = new List<MapNodeChl>();
            foreach (MapNodeChl item in listChls)
            {
                if (item.ChannelType != ChlType.type.METER)
                {
                    if (!item.IsMaped)
                    {
                        listChlExits.Add(item);
                    }
                    else
                    {
                        if (DevType.IsPlus(_devType))
                        {
                            listChlExits.Add(item);
                            foreach (MapChlPanelBase mapChl in item.ListMapChl)
                            {
                                if (mapChl.MapUnitID == panelChl.MapUnitID && mapChl.MapChlID == panelChl.MapChlID)
                                {
                                    listChlNeedSelected.Add(item);
                                    break;
                                }
                            }
                        }
                        else
                        {
                            if (item.MapChannel != null && item.MapChannel.MapUnitID == panelChl.MapUnitID
                                && item.MapChannel.MapChlID == panelChl.MapChlID)
                            {
                                listChlExits.Add(item);
                                listChlNeedSelected.Add(item);
                            }
                        }
                    }
                }
            }

            //备份旧的映射信息，用来去修改
            List<MapNodeChl> listOldExitsTemp = new List<MapNodeChl>();
            // The copies carry only type, real id and TypeID, so the dialog starts from unbound
            // nodes and the originals stay untouched if it is cancelled.
            foreach (MapNodeChl item in listChlExits)
            {
                MapNodeChl newNode = new MapNodeChl(item.ChannelType, item.RealChlID, item.TypeID);
                newNode.DevTypee = _devType;
                listOldExitsTemp.Add(newNode);
            }

            WinResetChlMap resetChlMapWin = new WinResetChlMap();
            // A fresh view model is created only when the window has none. BingEvent is called
            // just in that case, before the server and device identifiers are copied across.
            if (resetChlMapWin.DataContext == null)
            {
                resetChlMapWin.DataContext = new WinResetChlMapViewModel();
                resetChlMapWin.BingEvent();
            }
            WinResetChlMapViewModel parentMapViewModel = resetChlMapWin.DataContext as WinResetChlMapViewModel;
            parentMapViewModel.SvrIP = currChlMap.SvrIP;
            parentMapViewModel.DevType = currChlMap.DevType;
            parentMapViewModel.DevID = currChlMap.DevID;

            //初始化大小窗口地图
            uint nAuxCount = 256;
            // The dialog shows 256 aux boxes in rows of 32. On Plus devices the count grows to the
            // number of candidates, rounded up to a full row. For example, 300 candidates give 300
            // % 32 = 12, so (9+1)*32 = 320 boxes in 10 rows.
            uint nAuxCountEachRow = 32;
            if (DevType.IsPlus(_devType))
            {
                if (listOldExitsTemp.Count > nAuxCount)
                {
                    nAuxCount = (uint)listOldExitsTemp.Count;
                }
                if (nAuxCount % nAuxCountEachRow != 0)
                {
                    nAuxCount = (nAuxCount / nAuxCountEachRow + 1) * nAuxCountEachRow;
                }
            }
            // The aux grid must exist before the existing bindings are replayed, because the
            // dialog's AddExitMap looks the boxes up by unit and channel.
            resetChlMapWin.InitAuxMap(panelChl.MapUnitID, panelChl.MapChlID, nAuxCount, nAuxCountEachRow);
            parentMapViewModel.InitListMap(listOldExitsTemp);
            // Replays the current bindings into the dialog using their existing aux ids. Plus
            // nodes may hold several entries for this channel, and each one is replayed.
            foreach (MapNodeChl item in listChlNeedSelected)
            {
                if (DevType.IsPlus(_devType))
                {
                    foreach (MapChlPanelBase mapChl in item.ListMapChl)
                    {
                        if (mapChl.MapUnitID == panelChl.MapUnitID && mapChl.MapChlID == panelChl.MapChlID)
                        {
                            parentMapViewModel.AddExitMap(panelChl.MapUnitID, panelChl.MapChlID, mapChl.MapAuxChlID
                              , item.RealChlID, item.ChannelType, (uint)item.TypeID, panelChl.MainPanel.AllowMap);
                        }
                    }
                }
                else
                {
                    parentMapViewModel.AddExitMap(panelChl.MapUnitID, panelChl.MapChlID, item.MapChannel.MapAuxChlID
                         , item.RealChlID, panelChl.MainPanel.AllowMap);
                }
            }

            resetChlMapWin.SetAuxMenuStrip();
            resetChlMapWin.NoQuestionWhenClose = true;
            // ShowDialog blocks until the window closes. IsChanged is read only after that.
            resetChlMapWin.ShowDialog();
            if (resetChlMapWin.IsChanged)
            {
                //1.去掉旧的映射
                foreach (PanelAux item in panelChl.ListAuxPanel)
                {
                    FreeMap(item);
                }

                //2.映射新的信息
                foreach (MapNodeChl item in listOldExitsTemp)
                {
                    if (item.IsMaped)
                    {
                        if (DevType.IsPlus(_devType))
                        {
                            foreach (MapChlPanelBase mapChl in item.ListMapChl)
                            {
                                if (mapChl.MapUnitID == panelChl.MapUnitID && mapChl.MapChlID == panelChl.MapChlID)
                                {
                                    AddExitMap(listChlExits, panelChl.MapUnitID, panelChl.MapChlID, mapChl.MapAuxChlID
                                      , item.RealChlID, item.ChannelType, (uint)item.TypeID, panelChl.MainPanel.AllowMap);
                                }
                            }
                        }
                        else
                        {
                            AddExitMap(listChlExits, panelChl.MapUnitID, panelChl.MapChlID, item.MapChannel.MapAuxChlID
                                , item.RealChlID, panelChl.MainPanel.AllowMap);
                        }
                    }
                }
                _isChanged = true;
                this.InvalidateVisual();
            }
        }

        /// <summary>
        /// 是否可以撤销映射
        /// </summary>
        public bool IsEnableMenuUndo()
        {
            _rightClickItem = null;

            Point ptMouse = Mouse.GetPosition(this);
            //首先查找大框
            PanelChl panelChl = CurrPanelChl(ptMouse);
            _rithtClickPanel = panelChl;
            if (panelChl == null)
            {
                return false;
            }

            if (panelChl.MainPanel != null && !panelChl.MainPanel.AllowMap)
            {
                return false;
            }

            if (panelChl.MainPanel != null)
            {
                if (panelChl.MainPanel.Rect.Contains(ptMouse))
                {
                    //已经映射的时候才能清空
                    _rightClickItem = panelChl.MainPanel;
                    if (DevType.IsPlus(_devType))
                    {
                        return false;
                    }
                    if (panelChl.MainPanel.IsMaped)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            foreach (PanelAux item in panelChl.ListAuxPanel)
            {
                //然后查找其映射信息框
                if (item.Rect.Contains(ptMouse))
                {
                    //已经映射的时候才能清空
                    _rightClickItem = item;
                    if (item.IsMaped)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 是否可以进行辅均分
        /// </summary>
        public bool IsEnableMenuAuxPriority()
        {
            if (_rithtClickPanel == null)
            {
                return false;
            }

            if (_rithtClickPanel.MainPanel == null)
            {
                return false;
            }

            if (!_rithtClickPanel.MainPanel.IsMaped)
            {
                return false;
            }

            if (!_rithtClickPanel.MainPanel.AllowMap)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 右键映射撤销
        /// </summary>
        public void OnMenuUndo()
        {
            if (_rithtClickPanel == null || _rightClickItem == null)
            {
                return;
            }

            if (_rightClickItem.Aux.MapAuxChlID == 0)
            {
                foreach (PanelAux item in _rithtClickPanel.ListAuxPanel)
                {
                    FreeMap(item);
                }
            }

            if (DevType.Is9S(_devType))
            {
                if (_rightClickItem.Aux.MapAuxChlID != 0)
                {
                    FreeMap(_rightClickItem);
                }
            }
            else
            {
                FreeMap(_rightClickItem);
            }

            this.InvalidateVisual();
        }

        /// <summary>
        /// 右键映射全部清空
        /// </summary>
        public void OnMenuClear()
        {
            // Locked channels are listed in a confirmation, and anything but Yes aborts the clear.
            // Plus devices label each channel with its running number and other devices with
            // "unit-channel"; the labels are joined by '、' with the trailing separator trimmed.
            IEnumerable<PanelChl> allowMapTable = _listChlPanel.Where(f => f.MainPanel != null && !f.MainPanel.AllowMap);
            if (allowMapTable.Count() > 0)
            {
                string chlLabes = "";
                foreach (PanelChl panelChl in allowMapTable)
                {
                    if (DevType.IsPlus(panelChl.MainPanel.PanelChlMap.DevTypee))
                    {
                        // Appending the uint sum converts it to its decimal text. For example,
                        // unit 2, channel 3 with 16 per row adds "19".
                        chlLabes += (panelChl.MapUnitID - 1) * panelChl.MainPanel.PanelChlMap.ChlCountEachRow + panelChl.MapChlID;
                    }
                    else
                    {
                        chlLabes += string.Format("{0}-{1}", panelChl.MapUnitID, panelChl.MapChlID);
                    }
                    chlLabes += "、";
                }
                if (MessageBoxEx.Show(string.Format(Resource1.channelStatusNoClearedMapping, chlLabes.TrimEnd('、')), Resource.tip
                    , null, System.Windows.MessageBoxButton.YesNo) != MessageBoxResult.Yes)
                {
                    return;
                }
            }

            // Locked channels are skipped entirely. A main box is freed only on Is4SNormal
            // devices, while aux boxes are freed on every other channel, including channels
            // without a main.
            foreach (PanelChl item in _listChlPanel)
            {
                if (item.MainPanel != null)
                {
                    if (!item.MainPanel.AllowMap)
                    {
                        continue;
                    }

                    if (DevType.Is4SNormal(_devType))
                    {
                        FreeMap(item.MainPanel);
                    }
                }

                foreach (PanelAux auxItem in item.ListAuxPanel)
                {
                    FreeMap(auxItem);
                }
            }
            this.InvalidateVisual();
        }

        /// <summary>
        /// 右键对列排序
        /// </summary>
        public void OnMenuMain(uint nCountEveryRow, List<MapNodeChl> listChls)
        {
            List<MapNodeChl> allowMapTable = listChls.Where(table => !table.IsMaped && table.ChannelType == ChlType.type.METER).ToList();
            if (allowMapTable == null || allowMapTable.Count == 0)
            {
                return;
            }

            //super图只能是一种设备类型
            if (!IsEnableMaped(allowMapTable[0]))
            {
                return;
            }

            List<PanelChl> tempTable = _listChlPanel.Where(table => table.MainPanel != null && !table.MainPanel.IsMaped).ToList();
            if (tempTable == null || tempTable.Count == 0)
            {
                return;
            }

            int i = 0;
            int j = 0;
            while (i < allowMapTable.Count && j < tempTable.Count)
            {
                MapNodeChl nodeChl = allowMapTable[i];
                PanelChl panelChl = tempTable[j];

                //框超过指定的行的时候
                if (panelChl.MainPanel.Aux.MapChlID > nCountEveryRow)
                {
                    j++;
                    continue;
                }

                BindMap(nodeChl, panelChl.MainPanel);
                i++;
                j++;
            }

            this.InvalidateVisual();
        }

        /// <summary>
        /// 右键对辅均分(PLUS)
        /// </summary>
        public void OnMenuAuxAvgPlus(List<MapNodeChl> listChls)
        {
            List<PanelChl> tempTable = _listChlPanel.Where(table => table.MainPanel != null
                 && table.MainPanel.IsMaped && table.MainPanel.AllowMap).ToList();
            if (tempTable == null || tempTable.Count == 0)
            {
                return;
            }

            //根据通道类型分组
            var chlTypeGroup = listChls.Where(table => !table.IsMaped && table.ChannelType != ChlType.type.METER)
                .OrderBy(table => table.ChannelType).GroupBy(table => table.ChannelType);
            foreach (var item in chlTypeGroup)
            {
                List<MapNodeChl> allNodeChls = item.ToList();
                if (allNodeChls == null || allNodeChls.Count == 0)
                {
                    return;
                }

                //能均分的个数
                int eachChlSet = allNodeChls.Count / tempTable.Count;
                if (eachChlSet == 0)
                {
                    eachChlSet++;
                }
                int mainIndex = 0;
                int auxIndex = 0;
                while (auxIndex < allNodeChls.Count && mainIndex < tempTable.Count)
                {
                    if (tempTable[mainIndex].GetAuxChlCount(item.Key) < eachChlSet)
                    {
                        AddAuxPanel(tempTable[mainIndex], allNodeChls[auxIndex]);
                        auxIndex++;
                    }
                    else
                    {
                        mainIndex++;
                    }
                }
            }

            this.InvalidateVisual();
        }

        /// <summary>
        ///　右键对辅均分(4S)
        /// </summary>
        public void OnMenuAuxAvg(List<MapNodeChl> listChls)
        {
            List<MapNodeChl> allNodeChls = listChls.Where(table => !table.IsMaped && table.ChannelType != ChlType.type.METER).ToList();
            if (allNodeChls == null || allNodeChls.Count == 0)
            {
                return;
            }

            List<PanelChl> tempTable = _listChlPanel.Where(table => table.MainPanel != null
                 && table.MainPanel.IsMaped && table.MainPanel.AllowMap).ToList();
            if (tempTable == null || tempTable.Count == 0)
            {
                return;
            }

            if ((allNodeChls.Count % tempTable.Count != 0)
                && MessageBoxEx.Show(Resource.auxCanNotAvg, Resource.ask, null, System.Windows.MessageBoxButton.YesNo) == MessageBoxResult.No)
            {
                return;
            }

            //能均分的个数
            int eachChlSet = allNodeChls.Count / tempTable.Count;
            if (eachChlSet == 0)
            {
                eachChlSet++;
            }
            for (int i = 0; i < allNodeChls.Count; i++)
            {
                int mainIndex = i / eachChlSet;
                if (mainIndex >= tempTable.Count)
                {
                    break;
                }
                AddAuxPanel(tempTable[mainIndex], allNodeChls[i]);
            }

            this.InvalidateVisual();
        }

        /// <summary>
        ///　右键对辅均分(9S)
        /// </summary>
        public void OnMenuAuxAvg9s(List<MapNodeChl> listChls)
        {
            var AuxChlgroup = listChls.GroupBy(MapNodeChl => MapNodeChl.MapMainUnit);

            foreach (var item in AuxChlgroup)
            {
                List<MapNodeChl> allNodeChls = item.ToList().Where(table => !table.IsMaped && table.ChannelType != ChlType.type.METER).ToList();
                if (allNodeChls == null || allNodeChls.Count == 0)
                {
                    continue;
                }

                List<PanelChl> tempTable = _listChlPanel.Where(table => table.MainPanel != null
                     && table.MainPanel.IsMaped && table.MainPanel.AllowMap
                     && table.MapUnitID == item.Key).ToList();
                if (tempTable == null || tempTable.Count == 0)
                {
                    continue;
                }

                if ((allNodeChls.Count % tempTable.Count != 0)
                    && MessageBoxEx.ShowQuestion(Resource.auxCanNotAvg, Resource.ask, null, System.Windows.MessageBoxButton.YesNo) != MessageBoxResult.Yes)
                {
                    return;
                }

                //能均分的个数
                int eachChlSet = allNodeChls.Count / tempTable.Count;
                if (eachChlSet == 0)
                {
                    eachChlSet++;
                }
                for (int i = 0; i < allNodeChls.Count; i++)
                {
                    int mainIndex = i / eachChlSet;
                    if (mainIndex >= tempTable.Count)
                    {
                        break;
                    }
                    AddAuxPanel(tempTable[mainIndex], allNodeChls[i]);
                }
            }

            this.InvalidateVisual();
        }

        /// <summary>
        /// 右键辅映射优先
        /// </summary>
        public void OnMenuAuxPriority(List<MapNodeChl> listChls)
        {
            List<MapNodeChl> allNodeChls = listChls.Where(table => !table.IsMaped && table.ChannelType != ChlType.type.METER).ToList();
            if (allNodeChls == null || allNodeChls.Count == 0)
            {
                return;
            }

            if (_rithtClickPanel == null || _rithtClickPanel.MainPanel == null
                || !_rithtClickPanel.MainPanel.IsMaped || !_rithtClickPanel.MainPanel.AllowMap)
            {
                return;
            }

            foreach (MapNodeChl chl in allNodeChls)
            {
                AddAuxPanel(_rithtClickPanel, chl);
            }

            this.InvalidateVisual();
        }

        /// <summary>
        /// 右键辅映射优先(9S)
        /// </summary>
        public void OnMenuAuxPriority9s(List<MapNodeChl> listChls)
        {
            if (_rithtClickPanel == null || _rithtClickPanel.MainPanel == null
                || !_rithtClickPanel.MainPanel.IsMaped || !_rithtClickPanel.MainPanel.AllowMap)
            {
                return;
            }

            List<MapNodeChl> allNodeChls = listChls.Where(table => !table.IsMaped && table.ChannelType != ChlType.type.METER && _rithtClickPanel.MapUnitID == table.MapMainUnit).ToList();
            if (allNodeChls == null || allNodeChls.Count == 0)
            {
                return;
            }
            foreach (MapNodeChl chl in allNodeChls)
            {
                AddAuxPanel(_rithtClickPanel, chl);
            }
            this.InvalidateVisual();
        }

        /// <summary>
        /// 右键自定义
        /// </summary>
        public void OnMenuAuxCustom(uint nCountEveryMain, List<MapNodeChl> listChls)
        {
            List<MapNodeChl> allNodeChls = listChls.Where(table => !table.IsMaped && table.ChannelType != ChlType.type.METER).ToList();
            if (allNodeChls == null || allNodeChls.Count == 0)
            {
                return;
            }

            List<PanelChl> tempTable = _listChlPanel.Where(table => table.MainPanel != null
                 && table.MainPanel.IsMaped && table.MainPanel.AllowMap).ToList();
            if (tempTable == null || tempTable.Count == 0)
            {
                return;
            }


            for (int i = 0; i < allNodeChls.Count; i++)
            {
                int mainIndex = i / (int)nCountEveryMain;
                if (mainIndex >= tempTable.Count)
                {
                    break;
                }
                AddAuxPanel(tempTable[mainIndex], allNodeChls[i]);
            }

            this.InvalidateVisual();
        }

        /// <summary>
        /// Binds to the first unmapped aux in list order, including hidden appended ones. When none
        /// is free, it appends a hidden aux with id list length + 1. Whether the binding takes
        /// effect follows BindMap's rules.
        /// </summary>
        private void AddAuxPanel(PanelChl panel, MapNodeChl chl)
        {
            bool isSet = false;
            for (int i = 0; i < panel.ListAuxPanel.Count; i++)
            {
                if (!panel.ListAuxPanel[i].IsMaped)
                {
                    BindMap(chl, panel.ListAuxPanel[i]);
                    isSet = true;
                    break;
                }
            }
            if (!isSet)
            {

                PanelAux newPanel = new PanelAux();
                newPanel.Rect = Rect.Empty;
                newPanel.PanelChlMap = this;
                newPanel.Aux.MapUnitID = panel.MapUnitID;
                newPanel.Aux.MapChlID = panel.MapChlID;
                newPanel.Aux.MapAuxChlID = (uint)panel.ListAuxPanel.Count + 1;
                panel.ListAuxPanel.Add(newPanel);
                BindMap(chl, newPanel);
            }
        }

        /// <summary>
        /// 右键默认
        /// </summary>
        public void OnMenuAuxDefault(List<MapNodeChl> listChls)
        {
            List<MapNodeChl> allNodeChls = listChls.Where(table => !table.IsMaped && table.ChannelType != ChlType.type.METER).ToList();
            if (allNodeChls == null || allNodeChls.Count == 0)
            {
                return;
            }

            if (_listChlPanel == null || _listChlPanel.Count == 0)
            {
                return;
            }

            for (int i = 0; i < allNodeChls.Count; i++)
            {
                AddAuxPanel(_listChlPanel[0], allNodeChls[i]);
            }

            this.InvalidateVisual();
        }

        /// <summary>
        /// Binds one node to every mapped, allowed main. The guard relies on DevType.type ordering,
        /// so only values from M64 upward are handled.
        /// </summary>
        public void MapToAllChl(MapNodeChl nodeChl)
        {
            //无效设备或者是4S机没有通道映射聚合功能
            if (_devType == DevType.type.INVALID || _devType < DevType.type.M64)
            {
                return;
            }

            List<PanelChl> tempTable = _listChlPanel.Where(table => table.MainPanel != null
                 && table.MainPanel.IsMaped && table.MainPanel.AllowMap).ToList();
            if (tempTable == null || tempTable.Count == 0)
            {
                return;
            }

            foreach (PanelChl panel in tempTable)
            {
                AddAuxPanel(panel, nodeChl);
            }

            this.InvalidateVisual();
        }

        /// <summary>
        /// Finds the channels where the node is currently bound, taking the first matching aux of
        /// each, and preselects them in the MapToCustomChl dialog. On OK, those aux boxes are freed
        /// and the node is bound to each channel chosen in the dialog. On cancel, only a redraw
        /// happens.
        /// </summary>
        public void MapToCustomChl(MapNodeChl nodeChl)
        {
            //无效设备或者是4S机没有通道映射聚合功能
            if (_devType == DevType.type.INVALID || _devType < DevType.type.M64)
            {
                return;
            }

            List<PanelChl> exitsTable = new List<PanelChl>();
            List<PanelAux> exitsPanelTable = new List<PanelAux>();

            foreach (PanelChl panel in _listChlPanel)
            {
                if (panel.MainPanel != null && panel.MainPanel.AllowMap)
                {
                    foreach (PanelAux auxPanel in panel.ListAuxPanel)
                    {
                        // ListMapChl holds the Aux objects that BindMap added, so the panel's own
                        // Aux is found here.
                        if (nodeChl.ListMapChl.Contains(auxPanel.Aux))
                        {
                            exitsTable.Add(panel);
                            exitsPanelTable.Add(auxPanel);
                            break;
                        }
                    }
                }
            }

            MapToCustomChl mapWindow = new MapToCustomChl();
            if (mapWindow.DataContext == null)
            {
                MapToCustomChlViewModel mapViewModel = new MapToCustomChlViewModel();
                mapViewModel.ListSelectChlPanel = exitsTable;
                mapViewModel.ListAllChlPanel = _listChlPanel;
                mapViewModel.SetListItem();

                mapWindow.DataContext = mapViewModel;
            }

            if (mapWindow.ShowDialog() == true)
            {
                foreach (PanelAux auxPanel in exitsPanelTable)
                {
                    FreeMap(auxPanel);
                }

                // Reads the selection back from the dialog's view model. This is the same object
                // created above when the window had no DataContext of its own.
                foreach (PanelChl panel in (mapWindow.DataContext as MapToCustomChlViewModel).ListSelectChlPanel)
                {
                    AddAuxPanel(panel, nodeChl);
                }
            }

            this.InvalidateVisual();
        }
        #endregion
    }
}
