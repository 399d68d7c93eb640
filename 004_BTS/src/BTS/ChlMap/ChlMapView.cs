/*
 * Runs a dialog for editing channel mappings: a read-only grid on the left lists the channel nodes
 * from ListMap, and a MapPanel on the right draws the map grid. The caller fills ListMap, sets the
 * device type and sizes, then calls InitMainMap or InitAuxMap and AddExitMap before the form
 * loads. Dragging a row onto the panel goes through the shared _selectMapInfo: grid mouse-down
 * records the node, and the mouse-move and mouse-up handlers pass it to the panel in panel
 * coordinates. Menu actions edit the panel, then repaint the grid so the row icons follow the
 * mapped state. On close, DialogResult and SaveAll tell the caller whether to save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common;
using Common.Resource;
using CommonCtrl;

namespace BTS.ChlMap
{
    public partial class ChlMapView : Form
    {
        /// <summary>
        /// Rows and panel operations share this same list object, so any change made by the panel
        /// through it shows up here. Rows are only built from it in Form1_Load, so it must be
        /// assigned before the form is shown.
        /// </summary>
        private List<MapNodeChl> _listMap = new List<MapNodeChl>();

        private string _svrIP = String.Empty;

        /// <summary>
        /// Compared against CELLTEST throughout to pick between two feature sets. Values below
        /// CELLTEST, or INVALID, get the simpler main and aux mapping; CELLTEST and above get the
        /// extra grid menu and the "plus" averaging.
        /// </summary>
        private DevType.type _devType = DevType.type.NONE;

        /// <summary>
        /// 通道映射列表
        /// </summary>
        public List<MapNodeChl> ListMap
        {
            get { return _listMap; }
            set { _listMap = value; }
        }

        /// <summary>
        /// 服务器IP
        /// </summary>
        public string SvrIP
        {
            get { return _svrIP; }
            set { _svrIP = value; }
        }

        /// <summary>
        /// 设备类型
        /// </summary>
        public DevType.type DevTypee
        {
            get
            {
                return _devType;
            }
            set
            {
                _devType = value;
                // Kept in step with the panel, because MapPanel uses its own copy when building or
                // editing the map.
                panelMap.DevTypee = value;
            }
        }

        private ushort _devID;

        /// <summary>
        /// 设备编号
        /// </summary>
        public ushort DevID
        {
            get { return _devID; }
            set { _devID = value; }
        }

        private int _chlCountEachRow = 16;
        public int ChlCountEachRow
        {
            get { return _chlCountEachRow; }
            set
            {
                // Forwarded to the panel right away, unlike the size properties below, which only
                // reach the panel inside InitMainMap or InitAuxMap.
                _chlCountEachRow = value;
                panelMap.ChlCountEachRow = value;
            }
        }




        /// <summary>
        /// When true, FormClosing skips both the save prompt and the aux-type check for a changed
        /// map, and closes with whatever DialogResult is already set.
        /// </summary>
        private bool _noQuestionWhenClose;
        /// <summary>
        /// 一键Combine设置时关闭界面时不提示保存
        /// </summary>
        public bool NoQuestionWhenClose
        {
            get { return _noQuestionWhenClose; }
            set { _noQuestionWhenClose = value; }
        }


        /// <summary>
        /// 是否有更改MAP
        /// </summary>
        public bool IsChanged
        {
            get
            {
                 // Only the panel tracks edits; this form keeps no changed flag of its own.
                 return panelMap.IsChanged;
            }
        }

        /// <summary>
        /// Stored here only; it reaches panelMap the next time InitMainMap or InitAuxMap runs, so
        /// set it before those calls.
        /// </summary>
        private int _MainWidth = 144; 
        /// <summary>
        /// 主通道宽度
        /// </summary>
        public int MainWidth
        {
            get
            {
                return _MainWidth;
            }
            set
            {
                _MainWidth = value;
            }
        }


        private int _MainHeight = 144; 
        /// <summary>
        /// 主通道高度
        /// </summary>
        public int MainHeight
        {
            get
            {
                return _MainHeight;
            }
            set
            {
                _MainHeight = value;
            }
        }

        private int _AuxWidth = 36; 
        /// <summary>
        /// 辅助通道宽度
        /// </summary>
        public int AuxWidth
        {
            get
            {
                return _AuxWidth;
            }
            set
            {
                _AuxWidth = value;
            }
        }


        private int _AuxHeight = 60; 
        /// <summary>
        /// 辅助通道高度
        /// </summary>
        public int AuxHeight
        {
            get
            {
                return _AuxHeight;
            }
            set
            {
                _AuxHeight = value;
            }
        }

        /// <summary>
        /// Set only by the Save All menu item and never reset. It stays true even if that close is
        /// cancelled afterwards.
        /// </summary>
        private bool _saveAll;
        /// <summary>
        /// 是否点击保存所有
        /// </summary>
        public bool SaveAll
        {
            get { return _saveAll; }
        }

        /// <summary>
        /// Read once in Form1_Load to show the Save All item, so it must be set before the form
        /// loads.
        /// </summary>
        private bool _enableSaveAll;
        public bool EnableSaveAll
        {
            get { return _enableSaveAll; }
            set { _enableSaveAll = value; }
        }

        /// <summary>
        /// Holds the drag in progress: the row's node, its row index, the press point and the two
        /// cursors. A null CurrentChlNode means no drag is running, and OnMouseUp clears it after
        /// every release.
        /// </summary>
        private SelectMapInfo _selectMapInfo = new SelectMapInfo();

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChlMapView()
        {
            InitializeComponent();
            this.Icon = ProgramImage.Icon;
            // Must come after InitializeComponent, because it writes text into the menu items and
            // grid columns created there.
            RefreshLanguage();
        }

        /// <summary>
        /// 刷新语言
        /// </summary>
        private void RefreshLanguage()
        {
            Text = Resource.SetMap;
            colChlID.HeaderText = Resource.chlID;
            colChlType.HeaderText = Resource.chlType;

            StripMenuItemAuxDel.Text = Resource.delete;
            StripMenuItemAuxClear.Text = Resource.Clear;
            StripMenuItemAuxDefault.Text = Resource.defaultMap;

            StripMenuItemUndo.Text = Resource.undoCurrChl;
            StripMenuItemClear.Text = Resource.clearAll;
            StripMenuItemSave.Text = Resource.saveMap;
            StripMenuItemMain.Text = Resource.defaultMainMap;
            StripMenuItemMainCustom.Text = Resource.custom;

            StripMenuItemAux.Text = Resource.defaultAuxMap;
            StripMenuItemAuxAvg.Text = Resource.mapAvg;
            StripMenuItemAuxPriority.Text = Resource.mapFirst;
            StripMenuItemAuxCustom.Text = Resource.custom;

            StripMenuItemTemp.Text = Resource.defaultTempMap;
            StripMenuItemTempAvg.Text = Resource.mapAvg;
            StripMenuItemTempPriority.Text = Resource.mapFirst;

            MenuItemMapToAllChl.Text = Resource.MapToAllChl;
            MenuItemMapToCustomChl.Text = Resource.MapToCustomChl;
        }

        /// <summary>
        /// 窗体加载完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Each row's first cell stores the MapNodeChl object itself rather than text.
            // RowPostPaint, CellMouseDown and the grid menu handlers read it back with "as
            // MapNodeChl".
            dataGridViewChlInfo.BeginInit();
            foreach (MapNodeChl nodeChl in _listMap)
            {
                dataGridViewChlInfo.Rows.Add(new object[] { nodeChl, nodeChl.ChlTypeStr() });
            }
            dataGridViewChlInfo.EndInit();

            // The item is only ever made visible here, so it stays hidden unless EnableSaveAll was
            // set before loading.
            if (_enableSaveAll)
            {
                StripMenuItemSaveAll.Visible = true;
            }

            // For device types below CELLTEST, or INVALID, the grid's ContextMenu is set to null.
            // The opening handler of the grid menu also cancels it for the same types.
            if (_devType == DevType.type.INVALID || _devType < DevType.type.CELLTEST)
            {
                dataGridViewChlInfo.ContextMenu = null;
            }
        }

        /// <summary>
        /// 初始化主通道
        /// </summary>
        /// <param name="nRowCount"></param>
        /// <param name="nColCount"></param>
        /// <param name="nAuxCountEachMain"></param>
        /// <param name="nAuxCountEachRow"></param>
        public void InitMainMap(uint nRowCount, uint nColCount, uint nAuxCountEachMain, 
            uint nAuxCountEachRow)
        {
            // Copies the four stored sizes into the panel before building it, so the panel lays
            // out the map with the sizes set on this form.
            panelMap.MainHeight = _MainHeight;
            panelMap.MainWidth = _MainWidth;
            panelMap.AuxHeight = _AuxHeight;
            panelMap.AuxWidth = _AuxWidth;
            panelMap.InitMainMap(nRowCount, nColCount, nAuxCountEachMain, nAuxCountEachRow);
        }

        /// <summary>
        /// 初始化辅助通道
        /// </summary>
        /// <param name="nUnitID"></param>
        /// <param name="nChlID"></param>
        /// <param name="nAuxCount"></param>
        /// <param name="nAuxCountEachRow"></param>
        public void InitAuxMap(uint nUnitID, uint nChlID, uint nAuxCount, uint nAuxCountEachRow)
        {
            // Same size copy as InitMainMap, so either init path draws with the sizes currently
            // stored on this form.
            panelMap.MainHeight = _MainHeight;
            panelMap.MainWidth = _MainWidth;
            panelMap.AuxHeight = _AuxHeight;
            panelMap.AuxWidth = _AuxWidth;
            panelMap.InitAuxMap(nUnitID, nChlID, nAuxCount, nAuxCountEachRow);
        }

        /// <summary>
        /// 添加已有map
        /// </summary>
        /// <param name="nUnitID"></param>
        /// <param name="nChlID"></param>
        /// <param name="nAuxID"></param>
        /// <param name="nRealID"></param>
        public void AddExitMap(uint nUnitID, uint nChlID, uint nAuxID, uint nRealID, bool bAllowMap)
        {
            // Passes _listMap so the panel can find the node that matches an existing mapping;
            // call it after the init call that builds the panel's cells.
            panelMap.AddExitMap(_listMap, nUnitID, nChlID, nAuxID, nRealID, bAllowMap);
        }

        public void AddExitMap(uint nUnitID, uint nChlID, uint nAuxChlID, uint nRealChlID
            , Common.ChlType.type chlType, uint nTypeID, bool bAllowMap)
        {
            // This overload also carries the channel type and a type ID, for mappings where the
            // aux channel type matters.
            panelMap.AddExitMap(_listMap, nUnitID, nChlID, nAuxChlID, nRealChlID, chlType, 
                nTypeID, bAllowMap);
        }

        /// <summary>
        /// 辅助通道界面设置右健菜单
        /// </summary>
        public void SetAuxMenuStrip()
        {
            // Swaps the panel's right-click menu from the main menu to the aux menu. Call it on
            // the aux-mapping path before showing the form.
            panelMap.ContextMenuStrip = contextMenuStripAux;
            dataGridViewChlInfo.ContextMenu = null;
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChlMapView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When the panel reports no edits, the dialog always returns Cancel. This holds even
            // when Save or Save All set OK, so the caller sees nothing to save.
            if (!panelMap.IsChanged)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                return;
            }

            if (_noQuestionWhenClose)
            {
                return;
            }


            // OK here means the Save or Save All item started the close. The map is only checked,
            // and the close is aborted if the user declines the aux-type warning.
            if (this.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                if(!CheckAuxType())
                {
                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                // A user-initiated close on a changed map asks Yes/No/Cancel. Cancel keeps the
                // form open, Yes checks and then returns OK, and No closes with the DialogResult
                // left unchanged.
                DialogResult result = MessageBox.Show(Resource.saveQuery, Resource.ask,
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result == System.Windows.Forms.DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
                else if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    if (!CheckAuxType())
                    {
                        e.Cancel = true;
                        return;
                    }
                    // Setting OK inside FormClosing is what tells the caller to save after the
                    // user answers Yes.
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// Returns false only when a mapped target holds aux nodes of different channel types and
        /// the user does not confirm the warning. In every other case it returns true.
        /// </summary>
        private bool CheckAuxType()
        {
            // Device types from CELLTEST up skip the check entirely and always pass.
            if (_devType >= DevType.type.CELLTEST)
            {
                return true;
            }

            bool isDiff = false;
            // Groups mapped non-main nodes by their target channel, using MapUnitID * 10000 +
            // MapChlID as the key. For example, unit 2 channel 15 gives 20015, and unit 3 channel
            // 0 gives 30000.
            foreach (IGrouping<uint, MapNodeChl> grouping in _listMap.Where(table =>
                table.IsMaped && table.ChannelType != Common.ChlType.type.Main).
                GroupBy(table => table.MapChannel.MapUnitID * 10000 + table.MapChannel.MapChlID,
                newTable => newTable))
            {
                var mychl = grouping.ToList();
                // Unkonw means no type has been seen yet in this group. The first node sets the
                // type, and any later node with a different type marks the group as mixed.
                Common.ChlType.type type = Common.ChlType.type.Unkonw;
                foreach (MapNodeChl nodeChl in mychl)
                {
                    if (type == Common.ChlType.type.Unkonw)
                    {
                        type = nodeChl.ChannelType;
                    }
                    else if (type != nodeChl.ChannelType)
                    {
                        // The break only leaves the inner loop; the isDiff test below stops the
                        // outer loop too, so at most one mixed group is needed to raise the
                        // prompt.
                        isDiff = true;
                        break;
                    }
                }

                if (isDiff)
                {
                    break;
                }
            }

            // The prompt appears only when a mixed group was found; answering No returns false,
            // which makes FormClosing cancel the close.
            if(isDiff && MessageBox.Show(Resource.diffAuxType, Resource.ask,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 绘制图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0) return;
                // Rows whose first cell holds no MapNodeChl get no icon.
                MapNodeChl nodeChl = dataGridViewChlInfo.Rows[e.RowIndex].Cells[colChlID.Name].Value as MapNodeChl;
                if (nodeChl == null) return;

                Image image = null;
                if (nodeChl.ChannelType == Common.ChlType.type.Main)
                {
                    if (nodeChl.IsMaped)
                    {
                        image = imageList1.Images["main2"];
                    }
                    else
                    {
                        image = imageList1.Images["main1"];
                    }
                }
                else
                {
                    if (nodeChl.IsMaped)
                    {
                        image = imageList1.Images["aux2"];
                    }
                    else
                    {
                        image = imageList1.Images["aux1"];
                    }
                }
                if (image == null) return;
                // Centres a 30 by 30 icon on the row at its left edge. For a row with Y = 60 and
                // Height = 30, y is 75 and the icon spans from 60 to 90, matching the 30-pixel
                // RowTemplate height.
                int y = (e.RowBounds.Y + e.RowBounds.Height / 2);
                Rectangle r = new Rectangle(e.RowBounds.X, y - 15, 30, 30);
                // Any exception while drawing is swallowed, so a failure leaves the row without an
                // icon instead of breaking the paint.
                e.Graphics.DrawImage(image, r, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel);
            }
            catch (Exception)
            {
                
                
            }
        }

        /// <summary>
        /// 鼠标单击通道列表图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header clicks give RowIndex -1 and are ignored. Only a press on a valid row can
            // start a drag.
            if (e.RowIndex < 0 || e.RowIndex >= dataGridViewChlInfo.Rows.Count) return;
            MapNodeChl nodeChl = dataGridViewChlInfo.Rows[e.RowIndex].Cells[colChlID.Name].Value as MapNodeChl;
            if (nodeChl == null) return;


            // A main channel can only be dragged while it is unmapped, so a mapped main row starts
            // nothing.
            if (nodeChl.ChannelType == Common.ChlType.type.Main)
            {
                if (!nodeChl.IsMaped)
                {
                    _selectMapInfo.SelectCursor = MyCursors.SelectMain;
                    _selectMapInfo.NoCursor = MyCursors.NoMain;
                    _selectMapInfo.MouseDownPoint = e.Location;
                    _selectMapInfo.CurrentChlNode = nodeChl;
                    _selectMapInfo.RowIndex = e.RowIndex;
                }
            }
            else
            {
                // Aux channels can be dragged when unmapped. On valid device types from CELLTEST
                // up they can be dragged even when already mapped.
                if (!nodeChl.IsMaped ||
                    (_devType != DevType.type.INVALID && _devType >= DevType.type.CELLTEST))
                {
                    _selectMapInfo.SelectCursor = MyCursors.SelectAux;
                    _selectMapInfo.NoCursor = MyCursors.NoAux;
                    _selectMapInfo.MouseDownPoint = e.Location;
                    _selectMapInfo.CurrentChlNode = nodeChl;
                    _selectMapInfo.RowIndex = e.RowIndex;
                }
            }
        }

        private void panelMap_MouseDown(object sender, MouseEventArgs e)
        {
            // Reads the global cursor position and converts it to panel coordinates, instead of
            // using e.Location, to find the cell under the pointer.
            Point startPoint = panelMap.PointToClient(Cursor.Position);
            PanelChl panelChl = panelMap.CurrPanelChl(startPoint);
            // Pressing on a mapped main cell whose AllowMap is false shows the No cursor.
            // OnMouseUp later restores the default cursor.
            if (panelChl != null && panelChl.MainPanel != null && 
                panelChl.MainPanel.IsMaped && !panelChl.MainPanel.AllowMap)
            {
                this.Cursor = Cursors.No;
                return;
            }
        }

        private void panelMap_Click(object sender, EventArgs e)
        {
            // Gives the panel keyboard focus when it is clicked.
            panelMap.Focus();
        }

        #region 鼠标事件

        /// <summary>
        /// 鼠标按键松开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_MouseUp(object sender, MouseEventArgs e)
        {
            OnMouseUp(e.Location);
        }

        /// <summary>
        /// 鼠标按键松开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            OnMouseUp(e.Location);
        }

        private void OnMouseUp(Point loaction)
        {
            // Moves X left by the splitter distance, so a point measured from the left pane's
            // origin is given to the panel relative to where the right pane starts.
            Point mainP = new Point(loaction.X - splitContainer1.SplitterDistance, loaction.Y);
            panelMap.OnMouseUp(_selectMapInfo, mainP);
            // Runs after the panel has used the selection, so the drag ends on every release,
            // whether or not a mapping was made.
            _selectMapInfo.Clear();
            this.Cursor = Cursors.Default;
            // Repaints the grid so RowPostPaint redraws the mapped or unmapped icons after the
            // panel changes the map.
            dataGridViewChlInfo.Invalidate();
        }

        /// <summary>
        /// 鼠标移动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_MouseMove(object sender, MouseEventArgs e)
        {
            OnMouseMove(e.Location);
        }

        /// <summary>
        /// 鼠标移动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            OnMouseMove(e.Location);
        }

        /// <summary>
        /// Shared by the form, grid and panel move handlers. It shows the drag cursor once the
        /// pointer leaves the press point, and forwards movement only while a drag is running.
        /// </summary>
        private void OnMouseMove(Point loaction)
        {
            //设置光标
            if (_selectMapInfo.SelectCursor != null &&
                _selectMapInfo.SelectCursor != this.Cursor &&
                _selectMapInfo.MouseDownPoint != loaction)
            {
                this.Cursor = _selectMapInfo.SelectCursor;
            }

            // With no node selected there is no drag, so plain mouse movement never reaches the
            // panel.
            if(_selectMapInfo.CurrentChlNode != null)
            {
                Point mainP = new Point(loaction.X - splitContainer1.SplitterDistance, loaction.Y);
                panelMap.OnMouseMove(_selectMapInfo, mainP, this);
            }
        }

        #endregion 

        /// <summary>
        /// 可视化界面上面的菜单打开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuStripBatteryView_Opening(object sender, CancelEventArgs e)
        {
            // Undo is enabled only when the panel reports something to undo, and the aux priority
            // item follows the panel's own test.
            if (panelMap.IsEnableMenuUndo())
            {
                StripMenuItemUndo.Enabled = true;
            }
            else
            {
                StripMenuItemUndo.Enabled = false;
            }

            if (panelMap.IsEnableMenuAuxPriority())
            {
                StripMenuItemAuxPriority.Enabled = true;
            }
            else
            {
                StripMenuItemAuxPriority.Enabled = false;
            }

            // For CELLTEST and above, this hides the main-mapping submenu and the aux custom item.
            // Nothing here shows them again while the form is open.
            if (_devType >= DevType.type.CELLTEST)
            {
                StripMenuItemMain.Visible = false;
                StripMenuItemAuxCustom.Visible = false;
            }
        }

        /// <summary>
        /// 菜单-撤销
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StripMenuItemUndo_Click(object sender, EventArgs e)
        {
            // After each panel edit the grid is invalidated, so the row icons match the new
            // mapping state.
            panelMap.OnMenuUndo();
            dataGridViewChlInfo.Invalidate();
        }

        /// <summary>
        /// 菜单-清除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StripMenuItemClear_Click(object sender, EventArgs e)
        {
            panelMap.OnMenuClear();
            dataGridViewChlInfo.Invalidate();
        }

        /// <summary>
        /// 菜单-保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StripMenuItemSave_Click(object sender, EventArgs e)
        {
            // Setting OK before Close sends FormClosing down its save path, which runs
            // CheckAuxType for a changed map.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void StripMenuItemSaveAll_Click(object sender, EventArgs e)
        {
            // Must be set before Close, because the caller reads SaveAll once the dialog returns.
            _saveAll = true;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 菜单-每行8通道
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StripMenuItemMain8_Click(object sender, EventArgs e)
        {
            // Builds the default main mapping with 8 channels per row; the 16, 24 and 32 items
            // below differ only in this count.
            panelMap.OnMenuMain(8, _listMap);
            dataGridViewChlInfo.Invalidate();
        }

        /// <summary>
        /// 菜单-每行16通道
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StripMenuItemMain16_Click(object sender, EventArgs e)
        {
            panelMap.OnMenuMain(16, _listMap);
            dataGridViewChlInfo.Invalidate();
        }

        /// <summary>
        /// 菜单-每行24通道
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StripMenuItem24_Click(object sender, EventArgs e)
        {
            panelMap.OnMenuMain(24, _listMap);
            dataGridViewChlInfo.Invalidate();
        }

        /// <summary>
        /// 菜单-每行32通道
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StripMenuItemMain32_Click(object sender, EventArgs e)
        {
            panelMap.OnMenuMain(32, _listMap);
            dataGridViewChlInfo.Invalidate();
        }

        /// <summary>
        /// 菜单-自定义-主通道
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StripMenuItemMainCustom_Click(object sender, EventArgs e)
        {
            MapMainCustom mapMainCustom = new MapMainCustom();
            if (mapMainCustom.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The count from the custom dialog is cast to uint, and nothing happens unless the
                // dialog returns OK.
                uint nCountEveryRow = (uint) mapMainCustom.CountEveryRow;
                panelMap.OnMenuMain(nCountEveryRow, _listMap);
                dataGridViewChlInfo.Invalidate();
            }
        }

        /// <summary>
        /// 菜单-平均回路
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StripMenuItemAuxAvg_Click(object sender, EventArgs e)
        {
            // CELLTEST and above use the panel's "plus" averaging; lower types use the plain aux
            // averaging.
            if (_devType >= DevType.type.CELLTEST)
            {
                panelMap.OnMenuAuxAvgPlus(ListMap);
            }
            else
            {
                panelMap.OnMenuAuxAvg(_listMap);
            }
            dataGridViewChlInfo.Invalidate();
        }

        /// <summary>
        /// 菜单-优先回路
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StripMenuItemAuxPriority_Click(object sender, EventArgs e)
        {
            panelMap.OnMenuAuxPriority(_listMap);
            dataGridViewChlInfo.Invalidate();
        }

        /// <summary>
        /// 菜单-自定义-辅助通道
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StripMenuItemAuxCustom_Click(object sender, EventArgs e)
        {
            MapAuxCustom mapMainCustom = new MapAuxCustom();
            if (mapMainCustom.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Same custom-count flow as the main version, but the count goes to the panel's
                // aux custom mapping.
                uint nCountEveryRow = (uint)mapMainCustom.CountEveryRow;
                panelMap.OnMenuAuxCustom(nCountEveryRow, _listMap);
                dataGridViewChlInfo.Invalidate();
            }
        }

        /// <summary>
        /// 菜单-温度-平均测温
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StripMenuItemTempAvg_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 菜单-温度-平均测温-精准测温优先
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StripMenuItemTempPriority_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 辅助通道鼠标右健菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuStripAux_Opening(object sender, CancelEventArgs e)
        {
            if (panelMap.IsEnableMenuUndo())
            {
                // Delete is enabled under the same condition as Undo, because its click handler
                // calls the panel's undo.
                StripMenuItemAuxDel.Enabled = true;
            }
            else
            {
                StripMenuItemAuxDel.Enabled = false;
            }
        }

        /// <summary>
        /// 辅助通道-删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StripMenuItemAuxDel_Click(object sender, EventArgs e)
        {
            // Deleting an aux mapping reuses the panel's undo operation rather than a separate
            // delete.
            panelMap.OnMenuUndo();
            dataGridViewChlInfo.Invalidate();
        }

        /// <summary>
        /// 辅助通道-清除所有
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StripMenuItemAuxClear_Click(object sender, EventArgs e)
        {
            panelMap.OnMenuClear();
            dataGridViewChlInfo.Invalidate();
        }

        /// <summary>
        /// 辅助通道-默认映射
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StripMenuItemAuxDefault_Click(object sender, EventArgs e)
        {
            panelMap.OnMenuAuxDefault(_listMap);
            dataGridViewChlInfo.Invalidate();
        }

        /// <summary>
        /// 鼠标双击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panelMap_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The panel handles the double-click against _listMap, and the grid is repainted in
            // case a mapping changed.
            panelMap.OnMouseDoubleCkick(_listMap);
            dataGridViewChlInfo.Invalidate();
        }

        /// <summary>
        /// 通道列表菜单-映射到所有通道
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemMapToAllChl_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid allows only one selected row, so the action uses the current row's node
                // and does nothing when there is none.
                if (dataGridViewChlInfo.CurrentRow == null) return;
                MapNodeChl nodeChl = dataGridViewChlInfo.CurrentRow.Cells[colChlID.Name].Value as MapNodeChl;
                if (nodeChl == null) return;

                panelMap.MapToAllChl(nodeChl);
                dataGridViewChlInfo.Invalidate();
            }
            catch (Exception ex)
            {
                // Errors are written to the log instead of shown to the user, and the grid is not
                // repainted in that case.
                LogFile.LogErr(string.Format("MenuItemMapToAllChl_Click {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 通道列表菜单-设置到自定义范围
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemMapToCustomChl_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewChlInfo.CurrentRow == null) return;
                MapNodeChl nodeChl = dataGridViewChlInfo.CurrentRow.Cells[colChlID.Name].Value as MapNodeChl;
                if (nodeChl == null) return;

                panelMap.MapToCustomChl(nodeChl);
                dataGridViewChlInfo.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("MenuItemMapToCustomChl_Click {0}", ex.ToString()));
            }
        }

        private void contextMenuStripPlusAux_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // Cancelling here stops the grid menu from opening for device types below
                // CELLTEST.
                if (_devType < DevType.type.CELLTEST)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("contextMenuStripPlusAux_Opening {0}", ex.ToString()));
            }

        }
    }
}
