/*
 * Draws a grid of storage-location cells and lets the user bind channel nodes (MapNodeChl) to
 * them, either as a single main cell with aux cells (PanelChl/PanelAux) or as an aux-only view.
 * One of the Init methods builds _listChlPanel and sizes the scroll bars from the cells'
 * rectangles, and AddExitMap then reloads saved bindings. Mouse, keyboard and menu handlers bind
 * and free nodes through BindMap, FreeMap and AddAuxPanel. On high_dense_236 and later device
 * types, a non-main node may be bound to many locations through its ListMapChl list; otherwise a
 * node holds one MapChannel. IsEnableMenuUndo records the right-clicked cell, and the menu actions
 * that follow read that record. Every painted or hit-tested rectangle is first shifted by the
 * scroll offsets in GetCellClientRectangle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Common.Resource;
using BTS.RigthMenuView.ChlMap;
using Common;

namespace BTS.ChlMap
{
    /// <summary>
    /// The panel owns every cell of the map and draws it. Each PanelAux gets this panel as its
    /// Demo, which gives the cell a route back to the shared colours, fonts and device type held
    /// here.
    /// </summary>
    public class MapPanel : Panel
    {
        private VScrollBar vScrollBar;
        private HScrollBar hScrollBar;

        /// <summary>
        /// Set only by IsEnableMenuUndo from the cursor position. IsEnableMenuAuxPriority,
        /// OnMenuUndo and OnMenuAuxPriority read it, so those give stale or null results unless
        /// IsEnableMenuUndo ran first for the same click.
        /// </summary>
        private PanelChl _rithtClickPanel;
        /// <summary>
        /// Reset to null at the start of each IsEnableMenuUndo call, then set to the exact main or
        /// aux cell under the cursor, if there is one. OnMenuUndo does nothing while it is null.
        /// </summary>
        private PanelAux _rightClickItem;

        /// <summary>
        /// Cells in the order the Init methods create them: row by row, then column by column.
        /// OnMenuMain and OnMenuAuxDefault depend on this order.
        /// </summary>
        private List<PanelChl> _listChlPanel = new List<PanelChl>();
        /// <summary>
        /// OnMenuClear reads this value to turn a (unit, channel) pair into one running number on
        /// high-density devices.
        /// </summary>
        private int _chlCountEachRow = 16;

        /// <summary>
        /// These drawing resources are internal so that other classes in the assembly can share one
        /// instance of each instead of building their own.
        /// </summary>
        internal SolidBrush _brushText = new SolidBrush(Color.Black);
        internal Font _mainFont = new Font("宋体", 12, FontStyle.Bold);
        internal Font _auxFont = new Font("宋体", 9);
        internal StringFormat _stringFormatCenter = new StringFormat();
        private int _MainWidth = 144;
        private int _MainHeight = 144;
        private int _AuxWidth = 36;
        private int _AuxHeight = 60;

        /// <summary>
        /// 当前控件的背景色
        /// </summary>
        internal Color _colorBackground = Color.FromArgb(220, 220, 220);
        /// <summary>
        /// 高亮单元格隆起的高度
        /// </summary>
        internal int _bulgeHeight = 5;
        /// <summary>
        /// 单元格边框的背景色
        /// </summary>
        internal Color _colorCellFrameBackground = Color.FromArgb(200, 200, 200);
        /// <summary>
        /// 单元格的背景色
        /// </summary>
        internal Color _colorCellBackground = Color.FromArgb(180, 180, 180);
        /// <summary>
        /// 单元格的高亮边的颜色
        /// </summary>
        internal Color _color3DHilight = Color.FromArgb(255, 255, 255);
        /// <summary>
        /// 单元格的非高亮边的颜色
        /// </summary>
        internal Color _color3DShadow = Color.FromArgb(129, 129, 129);
        /// <summary>
        /// 是否有改变过 单元是被否使用
        /// </summary>
        bool _isChanged = false;
        /// <summary>
        /// BindMap, FreeMap and a changed double-click edit set this to true. Both AddExitMap
        /// overloads set it back to false, so loading saved bindings does not count as an edit.
        /// </summary>
        public bool IsChanged { get { return _isChanged; } }
        /// <summary>
        /// Methods compare this with high_dense_236 to decide how a node is bound. At that type or
        /// later, aux nodes bind to many locations; below it, every node binds to one.
        /// </summary>
        private Common.DevType.type _devType;
        public Common.DevType.type DevTypee
        {
            get { return _devType; }
            set { _devType = value; }
        }
        /// <summary>
        /// 每行高密柜子有多少通道。
        /// </summary>
        public int ChlCountEachRow
        {
            get { return _chlCountEachRow; }
            set { _chlCountEachRow = value; }
        }
        public int MainWidth { get { return _MainWidth; } set { _MainWidth = value; } }
        public int MainHeight { get { return _MainHeight; } set { _MainHeight = value; } }
        public int AuxWidth { get { return _AuxWidth; } set { _AuxWidth = value; } }
        public int AuxHeight { get { return _AuxHeight; } set { _AuxHeight = value; } }


        /// <summary>
        /// The scroll bars must exist before anything else, because RefreshScrollBar and
        /// GetCellClientRectangle use them as soon as a map is built.
        /// </summary>
        public MapPanel()
        {
            InitializeComponent();
            // With painting in WM_PAINT and double buffering, the repaint that follows each scroll
            // or hover change does not flicker. ResizeRedraw repaints the panel on every resize.
            SetStyle(ControlStyles.AllPaintingInWmPaint |
                   ControlStyles.ResizeRedraw |
                   ControlStyles.OptimizedDoubleBuffer |                               //双缓冲         
                   ControlStyles.OptimizedDoubleBuffer, true);
            this.BackColor = this._colorBackground;

            // This centred format is shared for drawing text in the middle of a cell.
            _stringFormatCenter.Alignment = StringAlignment.Center;
            _stringFormatCenter.LineAlignment = StringAlignment.Center;
        }

        #region
        /// <summary>
        /// 初始化展柜
        /// </summary>
        /// <param name="nRowCount">行数</param>
        /// <param name="nColCount">列数</param>
        /// <param name="nAuxCountEachMain">辅通道数量</param> 
        /// <param name="nAuxCountEachRow">一行显示的辅通道数</param>
        public void InitMainMap(uint nRowCount, uint nColCount, uint nAuxCountEachMain, uint nAuxCountEachRow)
        {
            // Rebuilding starts from an empty list, so calling this again replaces the previous
            // map instead of adding to it.
            _listChlPanel.Clear();
            int nBottom = 0;
            int nRight = 0;
            // Rows and columns count from 1, and the numbers become MapUnitID and MapChlID. For
            // example, nRowCount 2 and nColCount 3 give six cells: (1,1), (1,2), (1,3), (2,1),
            // (2,2), (2,3).
            for (uint nRow = 1; nRow <= nRowCount; nRow++)
            {
                for (uint nCol = 1; nCol <= nColCount; nCol++)
                {
                    PanelChl chlPanel = new PanelChl();
                    chlPanel.MapUnitID = nRow;
                    chlPanel.MapChlID = nCol;
                    // Aux id 0 marks the main cell. OnMenuUndo relies on this value to tell a main
                    // cell from an aux cell.
                    chlPanel.MainPanel = new PanelAux();
                    chlPanel.MainPanel.Aux.MapUnitID = nRow;
                    chlPanel.MainPanel.Aux.MapChlID = nCol;
                    chlPanel.MainPanel.Aux.MapAuxChlID = 0;
                    chlPanel.MainPanel.Demo = this;
                    // Aux cells are numbered from 1 to nAuxCountEachMain. If that count is 0, the
                    // location has only its main cell.
                    for (uint nAuxIndex = 1; nAuxIndex <= nAuxCountEachMain; nAuxIndex++)
                    {
                        PanelAux chlAux = new PanelAux();
                        chlAux.Aux.MapUnitID = nRow;
                        chlAux.Aux.MapChlID = nCol;
                        chlAux.Aux.MapAuxChlID = nAuxIndex;
                        chlAux.Demo = this;
                        chlPanel.ListAuxPanel.Add(chlAux);
                    }
                    _listChlPanel.Add(chlPanel);
                    chlPanel.Demo = this;
                    // InitRect lays out the cell's rectangles from its row, column and aux counts.
                    // The true flag is passed when a main cell is present.
                    chlPanel.InitRect(nAuxCountEachMain, nAuxCountEachRow, true, nRow, nCol);
                    // The largest Right and Bottom across all cells give the content size that the
                    // scroll bars must cover.
                    if (chlPanel.Rect.Right > nRight)
                    {
                        nRight = chlPanel.Rect.Right;
                    }
                    if (chlPanel.Rect.Bottom > nBottom)
                    {
                        nBottom = chlPanel.Rect.Bottom;
                    }
                }
            }
            // The scroll bars are sized only once, after every cell has its rectangle.
            RefreshScrollBar(nRight, nBottom);
        }

        /// <summary>
        /// 初始化辅柜
        /// </summary>
        /// <param name="nUnitID">库ID</param>
        /// <param name="nChlID">通道号</param>  
        /// <param name="nAuxCount">通道个数</param>
        /// <param name="nAuxCountEachRow">一行显示的通道个数</param> 
        public void InitAuxMap(uint nUnitID, uint nChlID, uint nAuxCount, uint nAuxCountEachRow)
        {
            // On a zero count the list stays empty and the method returns before RefreshScrollBar
            // runs, so the scroll bars keep their previous state.
            _listChlPanel.Clear();
            if (nAuxCount == 0)
            {
                return;
            }
            int nBottom = 0;
            int nRight = 0;
            // This single location has no MainPanel. Checks of the form MainPanel != null
            // elsewhere therefore treat it as an aux-only view, with no main-cell rule to pass.
            PanelChl chlPanel = new PanelChl();
            chlPanel.MapUnitID = nUnitID;
            chlPanel.MapChlID = nChlID;
            for (uint nWidthCell = 1; nWidthCell <= nAuxCount; nWidthCell++)
            {
                PanelAux chlAux = new PanelAux();
                chlAux.Aux.MapUnitID = nUnitID;
                chlAux.Aux.MapChlID = nChlID;
                chlAux.Aux.MapAuxChlID = nWidthCell;
                chlAux.Demo = this;
                chlPanel.ListAuxPanel.Add(chlAux);
            }

            _listChlPanel.Add(chlPanel);
            chlPanel.Demo = this;
            // The false flag tells InitRect there is no main cell. Row and column are fixed at 1
            // because only one location exists.
            chlPanel.InitRect(nAuxCount, nAuxCountEachRow, false, 1, 1);
            if (chlPanel.Rect.Right > nRight)
            {
                nRight = chlPanel.Rect.Right;
            }
            if (chlPanel.Rect.Bottom > nBottom)
            {
                nBottom = chlPanel.Rect.Bottom;
            }

            RefreshScrollBar(nRight, nBottom);
        }

        /// <summary>
        /// 初始化超高密柜
        /// </summary>
        /// <param name="nRowCount">行数</param>
        /// <param name="nColCount">列数</param> 
        public void InitSupperMap(uint nRowCount, uint nColCount)
        {
            // Works like InitMainMap, but each location gets only a main cell and no aux cells.
            _listChlPanel.Clear();
            int nBottom = 0;
            int nRight = 0;
            for (uint nRow = 1; nRow <= nRowCount; nRow++)
            {
                for (uint nCol = 1; nCol <= nColCount; nCol++)
                {
                    PanelChl chlPanel = new PanelChl();
                    chlPanel.MapUnitID = nRow;
                    chlPanel.MapChlID = nCol;
                    chlPanel.MainPanel = new PanelAux();
                    chlPanel.MainPanel.Aux.MapUnitID = nRow;
                    chlPanel.MainPanel.Aux.MapChlID = nCol;
                    chlPanel.MainPanel.Aux.MapAuxChlID = 0;
                    chlPanel.MainPanel.Demo = this;
                    _listChlPanel.Add(chlPanel);
                    chlPanel.Demo = this;
                    // Zero aux counts are passed, so InitRect lays out just the main cell.
                    chlPanel.InitRect(0, 0, true, nRow, nCol);
                    if (chlPanel.Rect.Right > nRight)
                    {
                        nRight = chlPanel.Rect.Right;
                    }
                    if (chlPanel.Rect.Bottom > nBottom)
                    {
                        nBottom = chlPanel.Rect.Bottom;
                    }
                }
            }
            RefreshScrollBar(nRight, nBottom);
        }
        #endregion

        #region
        /// <summary>
        /// 为展柜添加已经映射了的通道
        /// </summary>
        /// <param name="listChlMap"></param>
        /// <param name="nUnitID"></param>
        /// <param name="nChlID"></param>        
        /// <param name="nAuxID"></param> 
        /// <param name="nRealID"></param>
        public void AddExitMap(List<MapNodeChl> listChlMap,
            uint nUnitID, uint nChlID, uint nAuxID, uint nRealID, bool bAllowMap)
        {
            // The location is found by unit and channel id. If nothing matches, the saved binding
            // refers to a cell outside the current grid and is ignored.
            var listChlPanels = _listChlPanel.Where(table =>
                { return table.MapUnitID == nUnitID && table.MapChlID == nChlID; }).ToList();
            if (listChlPanels == null || listChlPanels.Count == 0)
            {
                return;
            }
            PanelAux chlPanel = null;
            // Aux id 0 selects the main cell; any other id selects the aux cell with that id.
            if (nAuxID == 0)
            {
                chlPanel = listChlPanels[0].MainPanel;
            }
            else
            {
                // An aux id beyond the cells the grid created still gets a cell. A new PanelAux is
                // appended, so saved bindings are not lost.
                var listChlPanelAux = listChlPanels[0].ListAuxPanel.Where(table =>
                { return table.Aux.MapAuxChlID == nAuxID; }).ToList();
                if (listChlPanelAux.Count == 0)
                {
                    //新增
                    chlPanel = new PanelAux();
                    // An empty rectangle has no area, so GetCellClientRectangle(...).Contains
                    // never matches it. Mouse actions cannot hit this cell until InitRect lays it
                    // out again.
                    chlPanel.Rect = Rectangle.Empty;
                    chlPanel.Demo = this;
                    chlPanel.Aux.MapUnitID = nUnitID;
                    chlPanel.Aux.MapChlID = nChlID;
                    chlPanel.Aux.MapAuxChlID = nAuxID;
                    listChlPanels[0].ListAuxPanel.Add(chlPanel);
                }
                else
                {
                    chlPanel = listChlPanelAux[0];
                }
            }
            if (chlPanel == null)
            {
                return;
            }
            //允许单元映射标志
            chlPanel.AllowMap = bAllowMap;
            // The node is looked up by real channel id only. When several nodes share that id, the
            // first one in listChlMap is used.
            var listChlMapPanel = listChlMap.Where(table =>
                { return table.RealChlID == nRealID; }).ToList();
            if (listChlMapPanel != null && listChlMapPanel.Count > 0)
            {
                BindMap(listChlMapPanel[0], chlPanel);
            }
            else
            {
                //设置为无效
                MapNodeChl infoMap = new MapNodeChl(Common.ChlType.type.NULL,
                    nRealID);
                BindMap(infoMap, chlPanel);
            }

            // BindMap set the flag to true, so it is cleared again here. As a result, IsChanged
            // after loading reflects only what the user changed.
            _isChanged = false;
        }

        /// <summary>
        /// 为展柜添加已经映射了的通道
        /// </summary>
        /// <param name="listChlMap"></param>
        /// <param name="nUnitID"></param>
        /// <param name="nChlID"></param>        
        /// <param name="nAuxChlID"></param>
        /// <param name="nRealID"></param>
        /// <param name="chlType"></param>
        /// <param name="nTypeID"></param>
        public void AddExitMap(List<MapNodeChl> listChlMap,
            uint nUnitID, uint nChlID, uint nAuxChlID, uint nRealChlID, Common.ChlType.type chlType, uint nTypeID, bool bAllowMap)
        {
            // This overload matches nodes by real id, channel type and type id together. It is the
            // one OnMouseDoubleCkick uses to write results back.
            var listChlPanels = _listChlPanel.Where(table =>
                { return table.MapUnitID == nUnitID && table.MapChlID == nChlID; }).ToList();
            if (listChlPanels == null || listChlPanels.Count == 0)
            {
                return;
            }
            PanelAux chlPanel = null;
            // On high-density devices, nAuxChlID is ignored and the first aux cell whose IsMaped
            // is false is filled. For example, if aux cells 1 and 2 are taken and cell 3 is free,
            // the node goes to cell 3 whatever id was passed.
            if (DevTypee >= Common.DevType.type.high_dense_236)
            {
                //第一个为被曾加的通道，也可能为主通道
                foreach (var itemAux in listChlPanels[0].ListAuxPanel)
                {
                    if (!itemAux.IsMaped)
                    {
                        chlPanel = itemAux;
                        break;
                    }
                }
            }
            else
            {
                // Below high density, the cell is found by its exact aux id, as in the other
                // overload.
                var listChlPanelAux = listChlPanels[0].ListAuxPanel.Where(table =>
                { return table.Aux.MapAuxChlID == nAuxChlID; }).ToList();
                if (listChlPanelAux.Count != 0)
                {
                    chlPanel = listChlPanelAux[0];
                }
            }

            // When no fitting cell exists, a new one is appended with the requested aux id and an
            // empty rectangle.
            if (chlPanel == null)
            {
                //新增
                chlPanel = new PanelAux();
                chlPanel.Rect = Rectangle.Empty;
                chlPanel.Demo = this;
                chlPanel.Aux.MapUnitID = nUnitID;
                chlPanel.Aux.MapChlID = nChlID;
                chlPanel.Aux.MapAuxChlID = nAuxChlID;
                listChlPanels[0].ListAuxPanel.Add(chlPanel);
            }

            //允许单元映射标志
            chlPanel.AllowMap = bAllowMap;
            // Matching on all three keys keeps nodes apart when they share a real id but differ in
            // type or type id.
            var listChlMapPanel = listChlMap.Where(table =>
                { return table.RealChlID == nRealChlID && table.ChannelType == chlType && table.TypeID == nTypeID; }).ToList();
            if (listChlMapPanel != null && listChlMapPanel.Count > 0)
            {
                BindMap(listChlMapPanel[0], chlPanel);
            }
            else
            {
                //设置为无效
                MapNodeChl infoMap = new MapNodeChl(chlType, nRealChlID, (int)nTypeID);
                BindMap(infoMap, chlPanel);
            }

            // As in the other overload, loading does not count as a user change.
            _isChanged = false;
        }
        #endregion

        #region
        /// <summary>
        /// 解除映射
        /// </summary>
        /// <param name="item"></param>
        private void FreeMap(PanelAux item)
        {
            // A null cell is ignored, so callers can pass cells without checking them first.
            if (item == null)
            {
                return;
            }
            // The binding is undone on both sides. The cell's Aux is removed from the node's
            // ListMapChl and the node's MapChannel is cleared, then the cell drops its NodeChl.
            if (item.NodeChl != null)
            {
                item.NodeChl.ListMapChl.Remove(item.Aux);
                item.NodeChl.MapChannel = null;
            }
            item.NodeChl = null;
            // The flag is set even when the cell had no node, so freeing an empty cell still marks
            // the map as changed.
            _isChanged = true;
        }
        /// <summary>
        /// 绑定通道
        /// </summary>
        /// <param name="chlNode"></param>
        /// <param name="chlView"></param>
        private void BindMap(MapNodeChl chlNode, PanelAux chlView)
        {
            if (chlNode == null || chlView == null)
            {
                return;
            }
            // Only non-main nodes on high_dense_236 and later take the list branch. Main nodes,
            // and every node on earlier types, bind through the single MapChannel.
            if (_devType != DevType.type.NULL && _devType >= DevType.type.high_dense_236 && chlNode.ChannelType != ChlType.type.main)
            {
                //是否已绑定到该库位
                bool bExit = false;
                // Binding is at most once per location (unit and channel), not once per cell. A
                // node already on another aux cell of the same location is refused.
                foreach (var item in chlNode.ListMapChl)
                {
                    if (item.MapUnitID == chlView.Aux.MapUnitID && item.MapChlID == chlView.Aux.MapChlID)
                    {
                        bExit = true;
                        break;
                    }
                }
                // A location the node is not yet on is added to the node's list. The node keeps
                // its other locations, which is how one aux node appears under many main cells.
                if (!bExit)
                {
                    chlNode.ListMapChl.Add(chlView.Aux);
                }
                else
                {
                    // On a duplicate location the method returns before the cell's NodeChl is set
                    // and before the change flag is raised, so the target cell stays unbound.
                    return;
                }
            }
            else
            {
                // Here any earlier MapChannel is overwritten, leaving the node on only this cell.
                // The cell that was bound before keeps its NodeChl, and this method does not free
                // it.
                chlNode.MapChannel = chlView.Aux;
            }
            // The cell points back to its node. FreeMap needs this link later to undo the binding
            // from the node's side.
            chlView.NodeChl = chlNode;
            _isChanged = true;
        }
        #endregion

        #region
        /// <summary>
        /// Both scroll bars start hidden; RefreshScrollBar shows them once the content is larger
        /// than the panel. Their ValueChanged handlers repaint the panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.vScrollBar = new System.Windows.Forms.VScrollBar();
            this.hScrollBar = new System.Windows.Forms.HScrollBar();
            this.SuspendLayout();
            // 
            // vScrollBar
            // 
            this.vScrollBar.Dock = System.Windows.Forms.DockStyle.Right;
            this.vScrollBar.Location = new System.Drawing.Point(183, 0);
            this.vScrollBar.Name = "vScrollBar";
            this.vScrollBar.Size = new System.Drawing.Size(17, 83);
            this.vScrollBar.TabIndex = 0;
            this.vScrollBar.Visible = false;
            this.vScrollBar.ValueChanged += new System.EventHandler(this.vScrollBar_ValueChanged);
            // 
            // hScrollBar
            // 
            this.hScrollBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hScrollBar.Location = new System.Drawing.Point(0, 83);
            this.hScrollBar.Name = "hScrollBar";
            this.hScrollBar.Size = new System.Drawing.Size(200, 17);
            this.hScrollBar.TabIndex = 0;
            this.hScrollBar.Visible = false;
            this.hScrollBar.ValueChanged += new System.EventHandler(this.hScrollBar_ValueChanged);
            this.Controls.Add(this.vScrollBar);
            this.Controls.Add(this.hScrollBar);
            this.ResumeLayout(false);
        }
        /// <summary>
        /// 刷新滚动条的显示
        /// </summary>
        /// <param name="nRight"></param>
        /// <param name="nBottom"></param>
        private void RefreshScrollBar(int nRight, int nBottom)
        {
            // The overflow is how far the content's right edge passes the client width. For
            // example, content reaching 1000 in an 800-wide client gives 1000 - 800 + 1 = 201, and
            // a positive value shows the bar.
            int nOffsetWidth = nRight - this.ClientRectangle.Width + 1;
            bool bHScroll = false;
            if (nOffsetWidth > 0)
            {
                hScrollBar.Visible = true;
                bHScroll = true;
            }
            else
            {
                hScrollBar.Visible = false;
            }

            // The same test is made vertically against the client height.
            int nOffsetHeight = nBottom - this.ClientRectangle.Height + 1;
            bool bVScroll = false;
            if (nOffsetHeight > 0)
            {
                vScrollBar.Visible = true;
                bVScroll = true;
            }
            else
            {
                vScrollBar.Visible = false;
            }

            // A horizontal bar takes height from the client area, so its height is added to the
            // vertical overflow. Content that just fitted may now need a vertical bar.
            if (bHScroll)
            {
                nOffsetHeight += hScrollBar.Height;
                if (nOffsetHeight > 0)
                {
                    if (bVScroll == false)
                    {
                        vScrollBar.Visible = true;
                        bVScroll = true;
                    }
                }
            }
            // In the same way, a vertical bar narrows the client, so its width is added to the
            // horizontal overflow. If that now calls for a horizontal bar, its height is added to
            // the vertical overflow as well.
            if (bVScroll)
            {
                nOffsetWidth += vScrollBar.Width;
                if (nOffsetWidth > 0)
                {
                    if (bHScroll == false)
                    {
                        hScrollBar.Visible = true;
                        nOffsetHeight += hScrollBar.Height;
                        bHScroll = true;
                    }
                }
            }

            // The large step is one twentieth of the overflow, with a minimum of 1. For example, a
            // vertical overflow of 400 gives a LargeChange of 20.
            int nLargeChange = nOffsetHeight / 20;
            if (nLargeChange <= 0)
            {
                nLargeChange = 1;
            }
            vScrollBar.LargeChange = nLargeChange;
            // A ScrollBar's highest reachable Value is Maximum - LargeChange + 1. Setting Maximum
            // to overflow + LargeChange - 1 makes that value equal the overflow. With 400 and 20,
            // Maximum is 419 and the top reachable Value is 400.
            vScrollBar.Maximum = nOffsetHeight + nLargeChange - 1;
            vScrollBar.Minimum = 0;


            // The horizontal bar is set up the same way from the horizontal overflow.
            nLargeChange = nOffsetWidth / 20;
            if (nLargeChange <= 0)
            {
                nLargeChange = 1;
            }
            hScrollBar.LargeChange = nLargeChange;
            hScrollBar.Maximum = nOffsetWidth + nLargeChange - 1;
            hScrollBar.Minimum = 0;

        }

        /// <summary>
        /// Scroll positions are read during painting, so each change only needs a repaint.
        /// </summary>
        private void hScrollBar_ValueChanged(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        private void vScrollBar_ValueChanged(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        /// <summary>
        /// 根据原始区域，获得滚动后的实际在屏幕上所示的区域
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        internal Rectangle GetCellClientRectangle(Rectangle rect)
        {
            // The scroll offsets are applied only while a bar is visible, so a hidden bar that
            // keeps an old Value does not shift the cells. Rectangle is a value type, so the
            // caller's rectangle is not changed.
            if (hScrollBar.Visible)
            {
                rect.X -= hScrollBar.Value;
            }
            if (vScrollBar.Visible)
            {
                rect.Y -= vScrollBar.Value;
            }
            return rect;
        }

        /// <summary>
        /// 重绘消息响应
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Locations are drawn in list order. Each PanelChl paints its own main and aux cells.
            foreach (PanelChl item in _listChlPanel)
            {
                var rectClient = GetCellClientRectangle(item.Rect);
                // A location is skipped if its scrolled rectangle lies entirely above or left of
                // the origin, or starts at or beyond the panel's Bottom or Right values.
                if (rectClient.Bottom > 0 && rectClient.Right > 0
                    && rectClient.Top < this.Bottom && rectClient.Left < this.Right)
                {
                    item.OnPaint(e.Graphics);
                }
            }
        }

        /// <summary>
        /// 鼠标滚轮滚动事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            try
            {
                base.OnMouseWheel(e);
                // The wheel scrolls vertically. With Shift held, it scrolls horizontally instead.
                ScrollBar sb = vScrollBar;
                if ((ModifierKeys & Keys.Shift) == Keys.Shift)
                {
                    sb = hScrollBar;
                }
                // This is the highest Value the user can reach (see RefreshScrollBar). Clamping to
                // it keeps each step inside the valid range.
                int nMaximum = sb.Maximum - sb.LargeChange + 1;
                int nGap = 200;
                // A negative Delta (wheel toward the user) moves 200 pixels down or right, clamped
                // at the end. For example, Value 350 with a reachable maximum of 400 goes to 400,
                // not 550.
                if (e.Delta < 0)
                {
                    if (sb.Value < nMaximum - nGap)
                    {
                        sb.Value += nGap;
                    }
                    else
                    {
                        sb.Value = nMaximum;
                    }
                }
                else if (e.Delta > 0)
                {
                    // A positive Delta moves 200 pixels back, clamped at Minimum. For example,
                    // Value 150 goes to 0.
                    if (sb.Value > sb.Minimum + nGap)
                    {
                        sb.Value -= nGap;
                    }
                    else
                    {
                        sb.Value = sb.Minimum;
                    }
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// 键盘按下事件，用于滚动滚动条
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                base.OnKeyDown(e);
                // Only Home and End scroll. Every other key falls through and only causes a
                // repaint.
                Keys key = e.KeyCode;
                switch (key)
                {
                    case Keys.End:
                        OnEndKeyDown();
                        break;

                    case Keys.Home:
                        OnHomeKeyDown();
                        break;

                    default:
                        break;
                }

                // The panel repaints after any key, including keys that changed nothing.
                this.Invalidate();
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// 控件的大小产生变化，导致界面的滚动条会随之变化
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSizeChanged(EventArgs e)
        {
            try
            {
                base.OnSizeChanged(e);
                // The content extent is measured again from the cells already laid out, because
                // resizing changes the client area but not the cells.
                int nRight = 0;
                int nBottom = 0;

                foreach (PanelChl item in _listChlPanel)
                {
                    if (item.Rect.Right > nRight)
                    {
                        nRight = item.Rect.Right;
                    }
                    if (item.Rect.Bottom > nBottom)
                    {
                        nBottom = item.Rect.Bottom;
                    }
                }

                // Showing or hiding scroll bars here can change the client area again.
                // RefreshScrollBar already allows for each bar's size in that case.
                RefreshScrollBar(nRight, nBottom);
            }
            catch (Exception)
            {

            }
        }


        /// <summary>
        /// 按下Home键
        /// </summary>
        private void OnHomeKeyDown()
        {
            // Home alone goes to the left edge; Ctrl+Home goes to the top-left corner. Other
            // modifier combinations do nothing.
            if (ModifierKeys == Keys.None)
            {
                hScrollBar.Value = hScrollBar.Minimum;
            }

            if (ModifierKeys == Keys.Control)
            {
                vScrollBar.Value = vScrollBar.Minimum;
                hScrollBar.Value = hScrollBar.Minimum;
            }
        }
        /// <summary>
        /// 按下End键
        /// </summary>
        private void OnEndKeyDown()
        {
            // End alone sets the horizontal bar to its Maximum; Ctrl+End sets both bars to their
            // Maximum.
            if (ModifierKeys == Keys.None)
            {
                hScrollBar.Value = hScrollBar.Maximum;
            }

            if (ModifierKeys == Keys.Control)
            {
                vScrollBar.Value = vScrollBar.Maximum;
                hScrollBar.Value = hScrollBar.Maximum;
            }
        }
        /// <summary>
        /// 获得点击的控件主通道和副通道
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        public PanelChl CurrPanelChl(Point pt)
        {
            // The first location whose scrolled outer rectangle contains the point is returned.
            // The point must be in client coordinates.
            foreach (PanelChl item in _listChlPanel)
            {
                if (GetCellClientRectangle(item.Rect).Contains(pt))
                {
                    return item;
                }
            }
            return null;
        }
        /// <summary>
        /// 鼠标。。。
        /// </summary>
        /// <param name="mapInfo"></param>
        /// <param name="ptMouse"></param>
        public void OnMouseUp(SelectMapInfo mapInfo, Point ptMouse)
        {
            // Nothing happens unless a node is being dragged (CurrentChlNode set).
            if (mapInfo.CurrentChlNode == null)
            {
                return;
            }
            // The hover highlight is cleared on every cell before any check. Releasing the mouse
            // therefore always removes the highlight that OnMouseMove set.
            foreach (var item in _listChlPanel)
            {
                if (item.MainPanel != null)
                {
                    item.MainPanel.BatteryHover = false;
                }
                foreach (var itemAux in item.ListAuxPanel)
                {
                    itemAux.BatteryHover = false;
                }
            }
            // A node refused by IsEnableMaped is dropped, but the cleared highlight is still not
            // repainted, because this return comes before Invalidate.
            if (!IsEnableMaped(mapInfo.CurrentChlNode))
            {
                return;
            }
            var chlView = CurrPanelChl(ptMouse);
            if (chlView == null)
            {
                return;
            }
            // A location whose main cell forbids mapping takes no drop at all.
            if (chlView.MainPanel != null && !chlView.MainPanel.AllowMap)
            {
                return;
            }
            //主电池
            if (chlView.MainPanel != null && GetCellClientRectangle(chlView.MainPanel.Rect).Contains(ptMouse))
            {
                // A main cell accepts only a main-type node, and only while IsMaped is false for
                // that cell.
                if (mapInfo.CurrentChlNode.ChannelType == Common.ChlType.type.main && !chlView.MainPanel.IsMaped)
                {
                    BindMap(mapInfo.CurrentChlNode, chlView.MainPanel);
                }
            }
            else
            {
                //更改某主通道内的辅通道
                foreach (var item in chlView.ListAuxPanel)
                {
                    if (GetCellClientRectangle(item.Rect).Contains(ptMouse))
                    {
                        // An aux cell accepts a non-main node only if the cell's IsMaped is false
                        // and the location has no main cell or its main cell is mapped. Aux nodes
                        // cannot be dropped under an unmapped main cell.
                        if (mapInfo.CurrentChlNode.ChannelType != Common.ChlType.type.main
                            && !item.IsMaped
                            && !(chlView.MainPanel != null && !chlView.MainPanel.IsMaped))
                        {
                            BindMap(mapInfo.CurrentChlNode, item);

                        }
                        break;
                    }
                }
            }

            //重绘窗口        
            this.Invalidate();
        }

        /// <summary>
        /// 鼠标。。。
        /// </summary>
        /// <param name="mapInfo"></param>
        /// <param name="ptMouse"></param>
        /// <param name="control"></param>
        public void OnMouseMove(SelectMapInfo mapInfo, Point ptMouse, Control control)
        {
            // Applies the same rules as OnMouseUp, but sets the cursor and hover highlight instead
            // of binding. The two methods must stay in step for the cursor to predict the drop.
            if (mapInfo.CurrentChlNode == null)
            {
                return;
            }
            var chlView = CurrPanelChl(ptMouse);
            if (chlView == null)
            {
                return;
            }
            // A node refused here shows the no-drop cursor over the whole map.
            if (!IsEnableMaped(mapInfo.CurrentChlNode))
            {
                if (control.Cursor != mapInfo.NoCursor)
                {
                    control.Cursor = mapInfo.NoCursor;
                }
                return;
            }
            if (chlView.MainPanel != null && !chlView.MainPanel.AllowMap)
            {
                if (control.Cursor != mapInfo.NoCursor)
                {
                    control.Cursor = mapInfo.NoCursor;
                }
                return;
            }
            //主电池
            if (chlView.MainPanel != null)
            {
                // The main cell is tested first. A point inside it returns here and never reaches
                // the aux loop below.
                if (GetCellClientRectangle(chlView.MainPanel.Rect).Contains(ptMouse))
                {
                    if (mapInfo.CurrentChlNode.ChannelType == Common.ChlType.type.main)
                    {
                        if (chlView.MainPanel.IsMaped)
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
                            if (!chlView.MainPanel.BatteryHover)
                            {
                                chlView.MainPanel.BatteryHover = true;
                                Invalidate();
                            }
                        }
                    }
                    else
                    {
                        if (control.Cursor != mapInfo.NoCursor)
                        {
                            control.Cursor = mapInfo.NoCursor;
                        }
                    }
                    return;
                }
            }
            //更改某主通道内的辅通道
            foreach (var item in chlView.ListAuxPanel)
            {
                // Only the first aux cell containing the point decides the cursor. Points inside
                // the location but outside every cell leave the cursor unchanged.
                if (GetCellClientRectangle(item.Rect).Contains(ptMouse))
                {
                    if (mapInfo.CurrentChlNode.ChannelType == Common.ChlType.type.main)
                    {
                        if (control.Cursor != mapInfo.NoCursor)
                        {
                            control.Cursor = mapInfo.NoCursor;
                        }
                    }
                    else
                    {
                        // A taken aux cell, or one under an unmapped main cell, shows the no-drop
                        // cursor. Otherwise the select cursor is shown and the cell is
                        // highlighted, with a repaint only when the highlight state actually
                        // changes.
                        if (item.IsMaped)
                        {
                            if (control.Cursor != mapInfo.NoCursor)
                            {
                                control.Cursor = mapInfo.NoCursor;
                            }
                        }
                        else if (chlView.MainPanel != null && !chlView.MainPanel.IsMaped)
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
                            if (!item.BatteryHover)
                            {
                                item.BatteryHover = true;
                                Invalidate();
                            }
                        }
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// 是否可以作为为超高密柜的主通道映射
        /// </summary>
        /// <param name="mapInfo"></param>
        /// <returns></returns>
        private bool IsEnableMaped(MapNodeChl mapInfo)
        {
            // A null node can never be mapped, and any node whose IsSupperMap is false is always
            // allowed.
            if (mapInfo == null)
            {
                return false;
            }
            //非超高更柜
            if (!mapInfo.IsSupperMap)
            {
                return true;
            }

            // The limit counts locations whose main cell is mapped. An empty grid accepts any
            // node.
            var listNodeChls = _listChlPanel.Where(table => { return table.MainPanel != null && table.MainPanel.IsMaped; }).ToList();
            if (listNodeChls.Count == 0)
            {
                return true;
            }
            //已经达最大映射数
            if (listNodeChls.Count >= 256)
            {
                // Once 256 main cells are mapped, no further node is accepted.
                return false;
            }
            //只可射映同一逻辑设备的
            if (listNodeChls[0].MainPanel.NodeChl.SupperMapRealDevType != mapInfo.SupperMapRealDevType)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region
        /// <summary>
        /// 鼠标双击事件
        /// </summary>
        /// <param name="listChls"></param>
        public void OnMouseDoubleCkick(List<MapNodeChl> listChls)
        {
            //强制更新光标位置
            Point pt = this.PointToClient(Cursor.Position);
            // The cursor position is read now and converted to client coordinates, so the location
            // is the one under the pointer when the double click is handled.
            PanelChl panelChl = CurrPanelChl(pt);
            // Only a location with a mapped main cell that allows mapping opens the aux editor.
            if (panelChl == null || panelChl.MainPanel == null || !panelChl.MainPanel.IsMaped)
            {
                return;
            }
            if (!panelChl.MainPanel.AllowMap)
            {
                return;
            }

            List<MapNodeChl> listMaped = new List<MapNodeChl>();
            List<MapNodeChl> listTestPos = new List<MapNodeChl>();
            // The editor's node list is built from every non-main node that is unbound, or bound
            // at this location. On high-density devices, nodes bound elsewhere are also included,
            // because an aux node may serve many locations.
            foreach (var item in listChls)
            {
                // Main nodes are never offered in the aux editor.
                if (item.ChannelType == ChlType.type.main)
                {
                    continue;
                }
                //未映射的通道,加入辅柜
                if (!item.IsMaped)
                {
                    listMaped.Add(item);
                    continue;
                }
                //在密柜板中，辅通道可以映射到多个地方
                if (_devType != DevType.type.NULL && _devType >= DevType.type.high_dense_236)
                {
                    // On high-density devices every bound aux node is offered. listTestPos
                    // collects only those already bound at this location, and those are shown as
                    // existing bindings.
                    listMaped.Add(item);

                    //是否映射当前的柜子
                    foreach (var item2 in item.ListMapChl)
                    {
                        if (item2.MapUnitID == panelChl.MapUnitID && item2.MapChlID == panelChl.MapChlID)
                        {
                            listTestPos.Add(item);
                            break;
                        }
                    }
                }
                else
                {
                    //是否映射当前的柜子
                    if (item.MapChannel != null && item.MapChannel.MapUnitID == panelChl.MapUnitID && item.MapChannel.MapChlID == panelChl.MapChlID)
                    {
                        // Below high density, a node is offered only if its single MapChannel is
                        // this location. Nodes bound to other locations are left out entirely.
                        listMaped.Add(item);
                        listTestPos.Add(item);
                    }
                }
            }
            List<MapNodeChl> listChlMap = new List<MapNodeChl>();
            foreach (var item in listMaped)
            {
                // The editor works on copies made from type, real id and type id. Edits in the
                // dialog do not touch the real nodes until they are written back.
                MapNodeChl newChl = new MapNodeChl(item.ChannelType, item.RealChlID, item.TypeID);
                listChlMap.Add(newChl);
            }
            ChlMapView chlMapView = new ChlMapView();
            chlMapView.DevTypee = _devType;
            chlMapView.AuxHeight = 85;

            // The editor shows 256 cells, 32 per row. On high-density devices the count grows to
            // fit every offered node and is rounded up to a whole row. For example, 300 nodes give
            // 300 % 32 = 12, so (300 / 32 + 1) * 32 = 320 cells.
            uint nCount = 256;
            uint nCountEveryRow = 32;
            if (DevTypee >= DevType.type.high_dense_236)
            {
                if (listChlMap.Count > nCount)
                {
                    nCount = (uint)listChlMap.Count;
                }
                if (nCount % nCountEveryRow != 0)
                {
                    nCount = (nCount / nCountEveryRow + 1) * nCountEveryRow;
                }
            }
            // ListMap is assigned after InitAuxMap, which builds the editor's single aux-only
            // location for this unit and channel.
            chlMapView.InitAuxMap(panelChl.MapUnitID, panelChl.MapChlID, nCount, nCountEveryRow);
            chlMapView.ListMap = listChlMap;
            // The existing bindings at this location are copied into the editor, using the same
            // aux ids as here.
            foreach (var item in listTestPos)
            {
                if (DevTypee >= DevType.type.high_dense_236)
                {
                    foreach (var item2 in item.ListMapChl)
                    {
                        if (item2.MapUnitID == panelChl.MapUnitID && item2.MapChlID == panelChl.MapChlID)
                        {
                            chlMapView.AddExitMap(panelChl.MapUnitID, panelChl.MapChlID,
                                        item2.MapAuxChlID, item.RealChlID, item.ChannelType, (uint)item.TypeID, panelChl.MainPanel.AllowMap);
                        }
                    }
                }
                else
                {
                    // The short overload matches by real id only. Below high density, each node in
                    // listTestPos has a non-null MapChannel pointing at this location.
                    chlMapView.AddExitMap(panelChl.MapUnitID, panelChl.MapChlID,
                        item.MapChannel.MapAuxChlID, item.RealChlID, panelChl.MainPanel.AllowMap);
                }
            }
            chlMapView.SetAuxMenuStrip();
            chlMapView.NoQuestionWhenClose = true;
            // ShowDialog blocks until the editor closes, so the write-back below sees the user's
            // final state.
            chlMapView.ShowDialog();
            // If anything changed, every aux binding of this location is freed first and then
            // rebuilt from the editor's copies. Bindings the user removed in the editor therefore
            // disappear here too.
            if (chlMapView.IsChanged)
            {
                //清除这个库位所有的副通道
                foreach (var item in panelChl.ListAuxPanel)
                {
                    // FreeMap also removes this location from each real node's list, so
                    // high-density nodes keep their other locations.
                    FreeMap(item);
                }

                foreach (var item in listChlMap)
                {
                    if (item.IsMaped)
                    {
                        if (DevTypee >= DevType.type.high_dense_236)
                        {
                            foreach (var item2 in item.ListMapChl)
                            {
                                if (item2.MapUnitID == panelChl.MapUnitID && item2.MapChlID == panelChl.MapChlID)
                                {
                                    // The long AddExitMap finds the real node in listMaped by real
                                    // id, type and type id, so the binding goes to the original
                                    // node and not to the editor's copy.
                                    AddExitMap(listMaped, panelChl.MapUnitID, panelChl.MapChlID,
                                        item2.MapAuxChlID, item.RealChlID, item.ChannelType, (uint)item.TypeID, panelChl.MainPanel.AllowMap);
                                }
                            }
                        }
                        else
                        {
                            AddExitMap(listMaped, panelChl.MapUnitID, panelChl.MapChlID,
                                item.MapChannel.MapAuxChlID, item.RealChlID, item.ChannelType, (uint)item.TypeID, panelChl.MainPanel.AllowMap);
                        }
                    }
                }
                // AddExitMap clears the change flag after each binding, so it is raised again once
                // all results are written back.
                _isChanged = true;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 清除映射
        /// </summary>
        /// <returns></returns>
        public bool IsEnableMenuUndo()
        {
            // Each right click starts from no selected cell. A miss or a refused location leaves
            // _rightClickItem null, and OnMenuUndo then does nothing.
            _rightClickItem = null;

            //强制更新光标位置
            Point pt = this.PointToClient(Cursor.Position);

            PanelChl panelChl = CurrPanelChl(pt);
            // The location is recorded before any other check, so IsEnableMenuAuxPriority can use
            // it even when this method returns false.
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
                if (GetCellClientRectangle(panelChl.MainPanel.Rect).Contains(pt))
                {
                    _rightClickItem = panelChl.MainPanel;
                    //密柜和高密柜副通道只能从高一级结点清除映射
                    if (DevTypee >= Common.DevType.type.high_dense_236)
                    {
                        // On high-density devices, clearing a main cell is not offered. The cell
                        // is still recorded as the right-click item.
                        return false;
                    }
                    else
                    {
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
            }
            // For an aux cell, clearing is offered only if that cell's IsMaped is true.
            foreach (var item in panelChl.ListAuxPanel)
            {
                if (GetCellClientRectangle(item.Rect).Contains(pt))
                {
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
        /// 是否可用调整副通道优先级
        /// </summary>
        /// <returns></returns>
        public bool IsEnableMenuAuxPriority()
        {
            // Priority mapping needs a recorded location whose main cell is mapped and allows
            // mapping. These are the same conditions OnMenuAuxPriority checks again before acting.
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
        /// 清除选择的项映射
        /// </summary>
        public void OnMenuUndo()
        {
            if (_rithtClickPanel == null || _rightClickItem == null)
            {
                return;
            }
            // Clearing a main cell (aux id 0) first frees every aux cell of its location, so no
            // aux binding is left under an unmapped main cell.
            if (_rightClickItem.Aux.MapAuxChlID == 0)
            {
                foreach (var item in _rithtClickPanel.ListAuxPanel)
                {
                    FreeMap(item);
                }
            }
            FreeMap(_rightClickItem);
            this.Invalidate();
        }

        /// <summary>
        /// 清除所有的单元映射
        /// </summary>
        public void OnMenuClear()
        {
            // Locations whose main cell forbids mapping are collected, and the user is asked to
            // confirm before the others are cleared. Answering anything but Yes cancels the whole
            // clear.
            var nocCnt = _listChlPanel.Where(f => { return f.MainPanel != null && !f.MainPanel.AllowMap; });
            if (nocCnt.Count() > 0)
            {
                string sChl = "";
                foreach (var item in nocCnt)
                {
                    if (item.MainPanel.Demo.DevTypee >= DevType.type.high_dense_236)
                    {
                        // High-density locations are listed by one running number. For example,
                        // unit 2, channel 3 with 16 channels per row gives (2 - 1) * 16 + 3 = 19.
                        // Other device types are listed as "unit-channel".
                        sChl += ((item.MapUnitID - 1) * item.MainPanel.Demo.ChlCountEachRow + item.MapChlID).ToString();
                    }
                    else
                    {
                        sChl += string.Format("{0}-{1}", item.MapUnitID, item.MapChlID);
                    }
                    sChl += "、";
                }
                if (MessageBox.Show(string.Format(Common.Resource.Resource1.channelStatusNoClearedMapping,
                    sChl.TrimEnd('、')), Common.Resource.Resource.tip,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Asterisk) != DialogResult.Yes)
                {
                    return;
                }
            }

            // Locations that forbid mapping are skipped whole, including their aux cells. Aux-only
            // locations (no main cell) are always cleared.
            foreach (var item in _listChlPanel)
            {
                if (item.MainPanel != null)
                {
                    //映射标志不存在，则不可用修改
                    if (!item.MainPanel.AllowMap)
                    {
                        continue;
                    }
                    //密柜板以前的赋为NULL
                    if (_devType != DevType.type.NULL && _devType < DevType.type.high_dense_236)
                    {
                        // Main cells are freed only for device types that are not NULL and are
                        // below high_dense_236. On high-density or NULL types the main bindings
                        // stay, and only aux bindings are cleared.
                        FreeMap(item.MainPanel);
                    }
                }
                foreach (var itemAux in item.ListAuxPanel)
                {
                    FreeMap(itemAux);
                }
            }
            this.Invalidate();
        }
        /// <summary>
        /// 主通道映射(按行列与循环来映射)
        /// </summary>
        /// <param name="nCountEveryRow"></param>
        /// <param name="listChls"></param>
        public void OnMenuMain(uint nCountEveryRow, List<MapNodeChl> listChls)
        {
            // Only unbound main nodes are placed, in the order of listChls. The first of them
            // alone is checked with IsEnableMaped, and that decides for the whole batch.
            var listNodeChls = listChls.Where(table => { return !table.IsMaped && table.ChannelType == ChlType.type.main; }).ToList();
            if (listNodeChls == null || listNodeChls.Count == 0)
            {
                return;
            }
            //是否可以结点映射
            if (!IsEnableMaped(listNodeChls[0]))
            {
                return;
            }

            // Targets are locations with an unmapped main cell, in row-major grid order.
            var listChlPanels = _listChlPanel.Where(table => { return table.MainPanel != null && !table.MainPanel.IsMaped; }).ToList();
            if (listChlPanels == null || listChlPanels.Count == 0)
            {
                return;
            }

            int nNodeIndex = 0;
            int nChlIndex = 0;
            // Two indexes advance together. A node moves on only when it is bound, while a
            // location moves on either way. The loop ends when either list runs out.
            while (nNodeIndex < listNodeChls.Count && nChlIndex < listChlPanels.Count)
            {
                MapNodeChl nodeChl = listNodeChls[nNodeIndex];
                PanelChl chlPanel = listChlPanels[nChlIndex];
                // Columns beyond nCountEveryRow are skipped. For example, with 16 columns and
                // nCountEveryRow 8, columns 9 to 16 of every row stay empty and nodes fill only
                // columns 1 to 8.
                if (chlPanel.MainPanel.Aux.MapChlID > nCountEveryRow)
                {
                    nChlIndex++;
                    continue;
                }

                BindMap(nodeChl, chlPanel.MainPanel);
                nNodeIndex++;
                nChlIndex++;
            }

            this.Invalidate();
        }

        /// <summary>
        /// 副通道平均映射
        /// </summary>
        /// <param name="listChls"></param>
        public void OnMenuAuxAvgPlus(List<MapNodeChl> listChls)
        {
            // Only locations with a mapped main cell that allows mapping receive aux nodes. The
            // grouping below handles each channel type on its own.
            var listChlPanels = _listChlPanel.Where(table => { return table.MainPanel != null && table.MainPanel.IsMaped && table.MainPanel.AllowMap; }).ToList();
            if (listChlPanels == null || listChlPanels.Count == 0)
            {
                return;
            }
            // Unbound aux nodes are grouped by channel type, in ascending type order, so each type
            // is spread evenly across the locations.
            var groupBy = listChls.Where(table => { return !table.IsMaped && table.ChannelType != ChlType.type.main; })
                .OrderBy(table => { return table.ChannelType; }).GroupBy(table => { return table.ChannelType; });

            foreach (var group in groupBy)
            {
                var listNodeChls = group.ToList();
                if (listNodeChls == null || listNodeChls.Count == 0)
                {
                    return;
                }
                // The share per location is the integer quotient, with a minimum of 1. For
                // example, 10 nodes of one type over 4 locations gives 2 each. Locations are
                // topped up to 2 of that type, and the 2 remaining nodes stay unbound.
                int AvgCount = listNodeChls.Count / listChlPanels.Count;
                if (AvgCount == 0)
                {
                    AvgCount++;
                }
                int nChlIndex = 0;
                int nNodeIndex = 0;
                while (nChlIndex < listChlPanels.Count)
                {
                    // GetAuxChlCount counts what a location already holds of this type, so a
                    // location that already has enough gets nothing more.
                    while (listChlPanels[nChlIndex].GetAuxChlCount(group.Key) < AvgCount)
                    {
                        if (nNodeIndex >= listNodeChls.Count)
                        {
                            break;
                        }
                        AddAuxPanel(listChlPanels[nChlIndex], listNodeChls[nNodeIndex++]);
                    }
                    nChlIndex++;
                }
            }
            this.Invalidate();
        }

        /// <summary>
        /// 副通道平均映射
        /// </summary>
        /// <param name="listChls"></param>
        public void OnMenuAuxAvg(List<MapNodeChl> listChls)
        {
            var listNodeChls = listChls.Where(table => { return !table.IsMaped && table.ChannelType != ChlType.type.main; }).ToList();
            if (listNodeChls == null || listNodeChls.Count == 0)
            {
                return;
            }
            var listChlPanels = _listChlPanel.Where(table => { return table.MainPanel != null && table.MainPanel.IsMaped && table.MainPanel.AllowMap; }).ToList();
            if (listChlPanels == null || listChlPanels.Count == 0)
            {
                return;
            }
            // An uneven split asks the user first. Answering No cancels; answering Yes continues
            // with the integer share.
            if (listNodeChls.Count % listChlPanels.Count != 0)
            {
                if (MessageBox.Show(Resource.auxCanNotAvg, Resource.ask, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }

            // The share is the integer quotient, with a minimum of 1. For example, 10 nodes over 4
            // locations gives 2 each.
            int AvgCount = listNodeChls.Count / listChlPanels.Count;
            if (AvgCount == 0)
            {
                AvgCount++;
            }
            for (int i = 0; i < listNodeChls.Count; i++)
            {
                // Node i goes to location i / share. With a share of 2, nodes 0 to 7 fill
                // locations 0 to 3, and node 8 would need location 4, so the loop stops and nodes
                // 8 and 9 stay unbound.
                int nChlIndex = i / AvgCount;
                if (nChlIndex >= listChlPanels.Count)
                {
                    break;
                }

                AddAuxPanel(listChlPanels[nChlIndex], listNodeChls[i]);
            }

            this.Invalidate();
        }

        /// <summary>
        /// 副通道优先映射
        /// </summary>
        /// <param name="listChls"></param>
        public void OnMenuAuxPriority(List<MapNodeChl> listChls)
        {
            var listNodeChls = listChls.Where(table => { return !table.IsMaped && table.ChannelType != ChlType.type.main; }).ToList();
            if (listNodeChls == null || listNodeChls.Count == 0)
            {
                return;
            }
            // The target is the location recorded by the last IsEnableMenuUndo. It must have a
            // mapped main cell that allows mapping.
            if (_rithtClickPanel == null || _rithtClickPanel.MainPanel == null || !_rithtClickPanel.MainPanel.IsMaped || !_rithtClickPanel.MainPanel.AllowMap)
            {
                return;
            }

            // Every unbound aux node goes to that one location, with new aux cells added as
            // needed.
            foreach (var item in listNodeChls)
            {
                AddAuxPanel(_rithtClickPanel, item);
            }
            this.Invalidate();
        }

        /// <summary>
        /// 每主通道映射指定数量的副通道
        /// </summary>
        /// <param name="nCountEveryMain"></param>
        /// <param name="listChls"></param>
        public void OnMenuAuxCustom(uint nCountEveryMain, List<MapNodeChl> listChls)
        {
            var listNodeChls = listChls.Where(table => { return !table.IsMaped && table.ChannelType != ChlType.type.main; }).ToList();
            if (listNodeChls == null || listNodeChls.Count == 0)
            {
                return;
            }
            var listChlPanels = _listChlPanel.Where(table => { return table.MainPanel != null && table.MainPanel.IsMaped && table.MainPanel.AllowMap; }).ToList();
            if (listChlPanels == null || listChlPanels.Count == 0)
            {
                return;
            }
            for (int i = 0; i < listNodeChls.Count; i++)
            {
                // Node i goes to location i / nCountEveryMain. For example, with 3 per location
                // and 2 locations, nodes 0 to 2 and 3 to 5 are placed, and the loop stops at node
                // 6.
                int nChlIndex = i / (int)nCountEveryMain;
                if (nChlIndex >= listChlPanels.Count)
                {
                    break;
                }
                AddAuxPanel(listChlPanels[nChlIndex], listNodeChls[i]);
            }
            this.Invalidate();
        }

        /// <summary>
        /// 增加副通道
        /// </summary>
        private void AddAuxPanel(PanelChl panel, MapNodeChl chl)
        {
            // The node fills the first cell whose IsMaped is false. Only when none is free is a
            // new cell appended, so existing free slots are used before the list grows.
            bool bBinded = false;
            for (int i = 0; i < panel.ListAuxPanel.Count; i++)
            {
                if (!panel.ListAuxPanel[i].IsMaped)
                {
                    BindMap(chl, panel.ListAuxPanel[i]);
                    bBinded = true;
                    break;
                }
            }
            if (!bBinded)
            {
                // The new cell gets an empty rectangle, so it cannot be hit by the mouse until its
                // location is laid out again.
                PanelAux chlPanel = new PanelAux();
                chlPanel.Rect = Rectangle.Empty;
                chlPanel.Demo = this;
                chlPanel.Aux.MapUnitID = panel.MapUnitID;
                chlPanel.Aux.MapChlID = panel.MapChlID;
                // The new aux id is one past the current cell count. For example, with 4 aux cells
                // the new one gets id 5.
                chlPanel.Aux.MapAuxChlID = (uint)(panel.ListAuxPanel.Count + 1);
                panel.ListAuxPanel.Add(chlPanel);
                BindMap(chl, chlPanel);
            }
        }

        /// <summary>
        /// 所有副通道映射到第一个主通道下
        /// </summary>
        /// <param name="listChls"></param>
        public void OnMenuAuxDefault(List<MapNodeChl> listChls)
        {
            var listNodeChls = listChls.Where(table => { return !table.IsMaped && table.ChannelType != ChlType.type.main; }).ToList();
            if (listNodeChls == null || listNodeChls.Count == 0)
            {
                return;
            }
            if (_listChlPanel == null || _listChlPanel.Count == 0)
            {
                return;
            }

            for (int i = 0; i < listNodeChls.Count; i++)
            {
                // All nodes go to the first location in the list, whatever the state of its main
                // cell. In the aux-only view built by InitAuxMap, that is the only location.
                AddAuxPanel(_listChlPanel[0], listNodeChls[i]);
            }
            this.Invalidate();
        }
        #endregion

        /// <summary>
        /// 主通道映射到所有通道
        /// </summary>
        /// <param name="nodeChl"></param>
        public void MapToAllChl(MapNodeChl nodeChl)
        {
            // Mapping one node to many locations is allowed only on high_dense_236 and later,
            // where BindMap keeps a list of locations per aux node.
            if (DevTypee == DevType.type.NULL || DevTypee < DevType.type.high_dense_236)
            {
                return;
            }

            // Targets are every location with a mapped main cell that allows mapping.
            var listChlPanels = _listChlPanel.Where(table => { return table.MainPanel != null && table.MainPanel.IsMaped && table.MainPanel.AllowMap; }).ToList();
            if (listChlPanels == null || listChlPanels.Count == 0)
            {
                return;
            }

            // BindMap refuses a location the node is already on, so running this again adds no
            // duplicates to the node's list.
            foreach (var item in listChlPanels)
            {
                AddAuxPanel(item, nodeChl);
            }
            this.Invalidate();
        }

        /// <summary>
        /// 主通道映射到自定义通道
        /// </summary>
        /// <param name="nodeChl"></param>
        public void MapToCustomChl(MapNodeChl nodeChl)
        {
            if (DevTypee == DevType.type.NULL || DevTypee < DevType.type.high_dense_236)
            {
                return;
            }
            List<PanelChl> listSelectChlPanel = new List<PanelChl>();
            List<PanelAux> listSelectAuxPanel = new List<PanelAux>();
            // Collects each permitted location where the node is already bound, together with the
            // cell that holds it. The dialog starts with those locations selected.
            foreach (var chlPanel in _listChlPanel)
            {
                if (chlPanel.MainPanel != null && chlPanel.MainPanel.AllowMap)
                {
                    foreach (var auxPanel in chlPanel.ListAuxPanel)
                    {
                        if (nodeChl.ListMapChl.Contains(auxPanel.Aux))
                        {
                            listSelectChlPanel.Add(chlPanel);
                            listSelectAuxPanel.Add(auxPanel);
                            break;
                        }
                    }
                }
            }
            // The dialog receives the whole location list and edits ListSelectChlPanel in place.
            // The code below reads that list back after OK.
            MapToCustomChlWnd wnd = new MapToCustomChlWnd();
            wnd.ListAllChlPanel = _listChlPanel;
            wnd.ListSelectChlPanel.AddRange(listSelectChlPanel);
            // The current bindings are freed only after OK. Cancelling leaves the node exactly as
            // it was.
            if (wnd.ShowDialog() == DialogResult.OK)
            {
                // All old bindings are removed before the new selection is applied, so locations
                // the user unselected are dropped.
                foreach (var auxPanel in listSelectAuxPanel)
                {
                    FreeMap(auxPanel);
                }
                foreach (var chlPanel in wnd.ListSelectChlPanel)
                {
                    AddAuxPanel(chlPanel, nodeChl);
                }
            }
            // The panel repaints whether the dialog was confirmed or cancelled.
            this.Invalidate();
        }
    }
}
