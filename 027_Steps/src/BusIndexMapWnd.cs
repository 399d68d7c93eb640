/*
 * Dialog for assigning CAN bus indices, RS485 bus indices and message channels to each channel row
 * of one device, then saving the result through Common.MySql. On Load the rows for the device set
 * by DevUid and SvrIP are fetched, and Init builds, for each kind, a pool of the indices no row
 * holds yet; the virtual-mode grid reads every cell directly from ListBusIndexMap. The
 * context-menu actions move indices between the clicked row's lists and these pools and set
 * _isChanged. Opening the menu recomputes which items are enabled or visible from the pools, and
 * closing with unsaved edits asks whether to save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Steps
{
    public partial class BusIndexMapWnd : Form
    {
        /// <summary>
        /// The caller must set SvrIP and DevUid (or DevTypee and DevID) before the form is shown,
        /// because the Load handler reads them to fetch and save the map.
        /// </summary>
        public BusIndexMapWnd(Network.Client client)
        {
            CurrentClient = client;
            // RefreshLanguage has to run after InitializeComponent, because it writes texts into
            // the columns and menu items created there.
            InitializeComponent();
            Icon = Common.ProgramImage.Icon;

            RefreshLanguage();
        }

        /// <summary>
        /// Server address passed to every Common.MySql call this form makes, both for loading and
        /// for saving.
        /// </summary>
        private string _svrIP = string.Empty;
        public string SvrIP
        {
            set { _svrIP = value; }
            get { return _svrIP; }
        }

        public Common.DevType.type DevTypee
        {
            get { return _devType; }
            set { _devType = value; }
        }

        public ushort DevID
        {
            get { return _devID; }
            set { _devID = value; }
        }

        /// <summary>
        /// Packed device identifier. The setter splits it into DevTypee and DevID, and the getter
        /// rebuilds it from those two through Common.ValueValidate. It is computed on every read
        /// and is the key for all three pool dictionaries.
        /// </summary>
        public uint DevUid
        {
            set
            {
                // Assigning DevUid overwrites both DevTypee and DevID, so setting either of them
                // afterwards changes the value DevUid returns.
                DevTypee = (Common.DevType.type)Common.ValueValidate.GetDevTypeFromDevUid(value);
                DevID = Common.ValueValidate.GetDevIDFromDevUid(value);
            }
            get
            {
                return Common.ValueValidate.MakeDevUid((byte)DevTypee, DevID);
            }
        }
        /// <summary>
        /// Raised by every edit that actually changes a row. Saving clears it. FormClosing checks
        /// it to decide whether to prompt.
        /// </summary>
        private bool _isChanged;
        /// <summary>
        /// Used only to look up the device's channel list when the map is loaded.
        /// </summary>
        private Network.Client CurrentClient ;
        private Common.DevType.type _devType;
        private UInt16 _devID;
        /// <summary>
        /// Number of indices of each kind. CAN and RS485 indices run from 1 to MaxBus, and message
        /// channels run from 0 to MaxBus-1, so each pool starts with 8 entries.
        /// </summary>
        private const int MaxBus = 8;

        /// <summary>
        /// Pool of CAN indices that no row holds yet, keyed by DevUid and kept sorted when entries
        /// are returned. Assigning an index removes it here; cancelling puts it back.
        /// </summary>
        private Dictionary<uint, List<Byte>> DicDevCanBusIndex = new Dictionary<uint, List<Byte>>();
        /// <summary>
        /// Pool of free message channels (0 to 7), maintained the same way as the CAN pool.
        /// </summary>
        private Dictionary<uint, List<Byte>> DicDevMsgChl = new Dictionary<uint, List<Byte>>();
        /// <summary>
        /// Pool of free RS485 indices (1 to 8), maintained the same way as the CAN pool.
        /// </summary>
        private Dictionary<uint, List<Byte>> DicDevRs485BusIndex = new Dictionary<uint, List<Byte>>();

        // This is the set of data to be displayed in the "DataGridView"
        List<Common.BusIndexMap> ListBusIndexMap = new List<Common.BusIndexMap>();
        /// <summary>
        /// 当前选中的行
        /// </summary>
        int nCurrentRow = 0;
        /// <summary>
        /// 当前选中的列
        /// </summary>
        int nCurrentCol = 0;

        #region 事件相应函数
        private void BusIndexMapWnd_Load(object sender, EventArgs e)
        {
            // The list must be loaded before Init runs, because Init sizes the grid and builds the
            // pools from it.
            GetListBusIndexMap();
            Init();
        }

        /// <summary>
        /// Cancel keeps the dialog open. Yes saves and reports OK. No closes without saving. If
        /// saving throws, the error is logged and shown, and the dialog stays open.
        /// </summary>
        private void BusIndexMapWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any exception, including one thrown while saving, is caught below, and closing is
            // then cancelled.
            try
            {
                // When nothing was changed, the handler does nothing and the form closes with
                // whatever DialogResult is already set.
                if (_isChanged)
                {
                    System.Windows.Forms.DialogResult result = MessageBox.Show(Common.Resource.Resource.saveQuery, Common.Resource.Resource.ask, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (result == System.Windows.Forms.DialogResult.Cancel)
                    {
                        e.Cancel = true;
                        return;
                    }
                    // Choosing No falls through, so the form closes and the edits are discarded.
                    if (result == System.Windows.Forms.DialogResult.Yes)
                    {
                        Common.MySql.UpdateBusIndex(SvrIP, ListBusIndexMap);
                        // Clearing the flag means a later close will not prompt again for the same
                        // data.
                        _isChanged = false;
                        DialogResult = System.Windows.Forms.DialogResult.OK;
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                // Cancelling the close keeps the dialog open, so the user can retry the save or
                // choose differently.
                e.Cancel = true;
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        #endregion

        #region 语言切换相关

        /// <summary>
        /// Replaces the designer texts with localized resources. The CAN and RS485 column headers
        /// are not replaced and keep their designer text. Several menu labels are built as a
        /// localized prefix followed by a fixed bus name.
        /// </summary>
        private void RefreshLanguage()
        {
            colDevID.HeaderText = Common.Resource.Resource.devID;
            colUnitID.HeaderText = Common.Resource.Resource.unitID;
            colChlID.HeaderText = Common.Resource.Resource.chlID;
            colMsgChl.HeaderText = Common.Resource.Resource.MsgChl;

           
            MenuItemCancelMap.Text = Common.Resource.Resource.CancelMap;
            MenuItemCancelCanMap.Text = Common.Resource.Resource.CancelCanMap;
            MenuItemCancelMsgChlMap.Text = Common.Resource.Resource.CancelMSGChlMap;
            MenuItemCancelRs485Map.Text = Common.Resource.Resource.CancelRS485Map;
            MenuItemClearMap.Text = Common.Resource.Resource.clearAll;
            MenuItemAverageMap.Text = Common.Resource.Resource.mapAvg;
            MenuItemAverageMapCan.Text = Common.Resource.Resource.mapAvg + "CAN";
            MenuItemAverageMapMsgChl.Text = Common.Resource.Resource.mapAvg  + Common.Resource.Resource.MsgChl;
            MenuItemAverageMapRs485.Text = Common.Resource.Resource.mapAvg  + "RS485";
            MenuItemCustomMapCan.Text = Common.Resource.Resource.custom + "CAN";
            MenuItemCustomMapMsgChl.Text = Common.Resource.Resource.custom + Common.Resource.Resource.MsgChl;
            MenuItemCustomMapRs485.Text = Common.Resource.Resource.custom + "RS485"; 
            this.Text = Common.Resource.Resource.BusIndexMap;
            btnOK.Text = Common.Resource.Resource.ok;
            btnCancel.Text = Common.Resource.Resource.cancel;

        }

        #endregion

        #region 总线序号映射

        //重新加载已保存的总线序号映射关系
        private void GetListBusIndexMap()
        {
            try
            {
                // Channel list of the device picked by DevTypee and DevID. It is passed to
                // GetAllListBusIndexMap, which returns the rows shown in the grid.
                List<Common.Channel> AllChlList = CurrentClient.LookForChls(DevTypee, DevID);
                //创建《总线序号映射》数据表，并返回AllListBusIndexMap
                Common.MySql.CreateBusIndexMapTable(this.SvrIP);
                // If any step throws, the exception is logged and ListBusIndexMap keeps its
                // previous contents, which at first is an empty list, so the grid then shows no
                // rows.
                ListBusIndexMap = Common.MySql.GetAllListBusIndexMap(SvrIP, AllChlList);
            }
            catch (Exception e) { Common.LogFile.LogErr(e.ToString()); }
        }
        //初始化显示
        private void Init()
        {
            try
            {
                // Setting RowCount to 0 first makes the virtual grid discard its existing rows.
                // The next line then recreates them, and each cell is requested again through
                // CellValueNeeded.
                this.dataGridViewBusIndexMap.RowCount = 0;
                this.dataGridViewBusIndexMap.RowCount = ListBusIndexMap.Count;

                // The pools are rebuilt from scratch, so Init can run again without carrying over
                // stale entries.
                DicDevCanBusIndex = new Dictionary<uint, List<Byte>>();
                DicDevMsgChl = new Dictionary<uint, List<Byte>>();
                DicDevRs485BusIndex = new Dictionary<uint, List<Byte>>();

                foreach (var busIndexMap in ListBusIndexMap)
                {
                    // The existence check uses the row's DevUid. The pool that is created and
                    // trimmed below is stored under the form's own DevUid.
                    if (false == DicDevCanBusIndex.ContainsKey(busIndexMap.DevUid))
                    {
                        // A new pool starts full with 1..8. For example, rows holding CAN [1,2]
                        // and [3] leave the pool as [4,5,6,7,8].
                        DicDevCanBusIndex[DevUid] = new List<byte>();//1-8
                        for (int nCount = 0; nCount < MaxBus; nCount++)
                        {
                            DicDevCanBusIndex[DevUid].Add((byte)(nCount + 1));
                        }
                    }
                    // Removal happens only when the value is still present, so an index held by
                    // two rows, or one outside 1..8, causes no error.
                    foreach (var busIndex in busIndexMap.ListCanBusIndex)
                    {
                        if (DicDevCanBusIndex[DevUid].Contains(busIndex))
                        {
                            DicDevCanBusIndex[DevUid].Remove(busIndex);
                        }
                    }

                    if (false == DicDevMsgChl.ContainsKey(busIndexMap.DevUid))
                    {
                        // The message-channel pool is zero-based, so it starts full with 0..7.
                        DicDevMsgChl[DevUid] = new List<byte>();//0-7
                        for (int nCount = 0; nCount < MaxBus; nCount++)
                        {
                            DicDevMsgChl[DevUid].Add((byte)(nCount));
                        }
                    }
                    foreach (var msgChl in busIndexMap.ListMsgChl)
                    {
                        if (DicDevMsgChl[DevUid].Contains(msgChl))
                        {
                            DicDevMsgChl[DevUid].Remove(msgChl);
                        }
                    }

                    // The RS485 pool starts full with 1..8 and is trimmed the same way as the CAN
                    // pool.
                    if (false == DicDevRs485BusIndex.ContainsKey(busIndexMap.DevUid))
                    {
                        DicDevRs485BusIndex[DevUid] = new List<byte>();//1-8
                        for (int nCount = 0; nCount < MaxBus; nCount++)
                        {
                            DicDevRs485BusIndex[DevUid].Add((byte)(nCount + 1));
                        }
                    }
                    foreach (var busIndex in busIndexMap.ListRs485BusIndex)
                    {
                        if (DicDevRs485BusIndex[DevUid].Contains(busIndex))
                        {
                            DicDevRs485BusIndex[DevUid].Remove(busIndex);
                        }
                    }
                }
            }
            catch (Exception e) { Common.LogFile.LogErr(e.ToString()); }
        }

        /// <summary>
        /// Virtual mode: the grid calls this for each visible cell and shows whatever e.Value is
        /// set to. Nothing is stored in the grid itself, so changing ListBusIndexMap only shows up
        /// after the affected area is invalidated.
        /// </summary>
        private void dataGridViewBusIndexMap_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // If this is a row and column headder cell,  exit
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= ListBusIndexMap.Count)
                {
                    return;
                }

                // The row index maps one-to-one onto ListBusIndexMap. The guard above skips header
                // cells and rows beyond the list.
                Common.BusIndexMap map = ListBusIndexMap[e.RowIndex];

                if (e.ColumnIndex == colDevID.Index)
                {
                    e.Value = map.DevID.ToString();
                }
                else if (e.ColumnIndex == colUnitID.Index)
                {
                    e.Value = map.UnitIDDisplay.ToString();
                }
                else if (e.ColumnIndex == colChlID.Index)
                {
                    e.Value = map.ChlIDDisplay.ToString();
                }
                else if (e.ColumnIndex == colCan.Index)
                {
                    // The assigned indices appear as a comma-separated string, for example [1,3]
                    // gives "1,3". An empty list gives an empty cell. The filler column matches no
                    // branch and stays blank.
                    e.Value = String.Join(",", map.ListCanBusIndex);
                }
                else if (e.ColumnIndex == colMsgChl.Index)
                {
                    e.Value = String.Join(",", map.ListMsgChl);
                }
                else if (e.ColumnIndex == colRs485.Index)
                {
                    e.Value = String.Join(",", map.ListRs485BusIndex);
                }
            }
            catch (Exception exp) { Common.LogFile.LogErr(exp.ToString()); }
        }

        /// <summary>
        /// Records the clicked cell. Every menu action works on nCurrentRow, so it applies to the
        /// row last clicked, or to row 0 if no cell has been clicked yet.
        /// </summary>
        private void dataGridViewBusIndexMap_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex < 0 || e.RowIndex < 0) { return; }

                // Header clicks are rejected above, so nCurrentRow and nCurrentCol always hold
                // real cell coordinates.
                nCurrentRow = e.RowIndex;
                nCurrentCol = e.ColumnIndex;
                //强制指定当前选中的行列为选中状态
                this.dataGridViewBusIndexMap.CurrentCell = this.dataGridViewBusIndexMap.Rows[nCurrentRow].Cells[nCurrentCol];
            }
            catch (Exception exp) { Common.LogFile.LogErr(exp.ToString()); }
        }

        private void contextMenuStripBusIndex_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // When MsgSigEdit.MenuStripIsCancel returns true, the menu is suppressed and no
                // item states are recomputed.
                if (MsgSigEdit.MenuStripIsCancel(sender, true))
                {
                    e.Cancel = true;
                    return;
                }

                // Each of these lookups indexes the pool under DevUid directly. If no pool exists
                // for that key, the indexer throws, the remaining setup is skipped, and the
                // exception is logged.
                EnableMenuItemCancelMap(DicDevCanBusIndex[DevUid], MenuItemCancelCanMap);
                EnableMenuItemCancelMap(DicDevMsgChl[DevUid], MenuItemCancelMsgChlMap);
                EnableMenuItemCancelMap(DicDevRs485BusIndex[DevUid], MenuItemCancelRs485Map);
               
                bool bEnabled = false;
                // The combined cancel item is enabled when any single cancel item is, meaning at
                // least one of the three kinds has something assigned.
                if (MenuItemCancelCanMap.Enabled ||
                    MenuItemCancelMsgChlMap.Enabled ||
                    MenuItemCancelRs485Map.Enabled)
                {
                    bEnabled = true;
                }
                EnableMenuItem(MenuItemCancelMap, bEnabled, Common.Resource.Resource.NoSetBusIndex);

                // An average item is enabled only when its pool still has free indices to hand
                // out.
                EnableMenuItemAverageMap(DicDevCanBusIndex[DevUid], MenuItemAverageMapCan);
                EnableMenuItemAverageMap(DicDevMsgChl[DevUid], MenuItemAverageMapMsgChl);
                EnableMenuItemAverageMap(DicDevRs485BusIndex[DevUid], MenuItemAverageMapRs485);

                bEnabled = false;
                // The combined average item considers only the CAN and RS485 items' enabled
                // states.
                if (MenuItemAverageMapCan.Enabled ||
                    MenuItemAverageMapRs485.Enabled)
                {
                    bEnabled = true;
                }
                EnableMenuItem(MenuItemAverageMap, bEnabled, Common.Resource.Resource.NoUseBusIndex);


                // The custom CAN submenu lists the free CAN indices. The pool lookup is guarded
                // here, unlike the lookups above.
                if (DicDevCanBusIndex != null && DicDevCanBusIndex.ContainsKey(DevUid))
                {
                    SetMenuItemBusIndex(DicDevCanBusIndex[DevUid], MenuItemCustomMapCan);
                }
                if (nCurrentRow >= 0 && nCurrentRow < ListBusIndexMap.Count)
                {
                    Common.BusIndexMap map = ListBusIndexMap[nCurrentRow];
                    // Message channels are offered per row, not from the pool. Channels the
                    // current row already holds are hidden, and all others are shown.
                    SetMenuItemBusIndex(map.ListMsgChl, MenuItemCustomMapMsgChl, true);
                }
                if (DicDevRs485BusIndex != null && DicDevRs485BusIndex.ContainsKey(DevUid))
                {
                    SetMenuItemBusIndex(DicDevRs485BusIndex[DevUid], MenuItemCustomMapRs485);
                }
            }
            catch (Exception ex) { Common.LogFile.LogErr(ex.ToString()); }
        }

        /// <summary>
        /// Disables the item only when the pool is full, that is, all MaxBus indices are free and
        /// nothing of this kind is assigned to any row. A null list leaves the item enabled.
        /// </summary>
        private void EnableMenuItemCancelMap(List<byte> listBusIndex, ToolStripMenuItem menuItem)
        {
            try
            {
                bool bEnabled = true;
                if (listBusIndex != null && listBusIndex.Count == MaxBus)
                {
                    bEnabled = false;
                }

                EnableMenuItem(menuItem, bEnabled, Common.Resource.Resource.NoSetBusIndex);
            }
            catch (Exception ex) { Common.LogFile.LogErr(ex.ToString()); }
        }

        /// <summary>
        /// Disables the item when the pool is null or empty, since averaging would then have
        /// nothing to distribute.
        /// </summary>
        private void EnableMenuItemAverageMap(List<byte> listBusIndex, ToolStripMenuItem menuItem)
        {
            try
            {
                bool bEnabled = true;
                if (listBusIndex == null || listBusIndex.Count == 0)
                {
                    bEnabled = false;
                }

                EnableMenuItem(menuItem, bEnabled, Common.Resource.Resource.NoUseBusIndex);
            }
            catch (Exception ex) { Common.LogFile.LogErr(ex.ToString()); }
        }

        /// <summary>
        /// A disabled item shows strTip as its tooltip to explain why. Enabling the item clears the
        /// tooltip, so a stale reason is not left behind.
        /// </summary>
        private void EnableMenuItem(ToolStripMenuItem menuItem, bool bEnabled, string strTip)
        {
            try
            {
                if (bEnabled == false)
                {
                    menuItem.Enabled = false;
                    menuItem.ToolTipText = strTip;
                }
                else
                {
                    menuItem.Enabled = true;
                    menuItem.ToolTipText = string.Empty;
                }
            }
            catch (Exception ex) { Common.LogFile.LogErr(ex.ToString()); }
        }

        /// <summary>
        /// Shows or hides the fixed submenu entries, whose texts are 1..8 or 0..7, by position
        /// rather than by parsing each entry's text. In bus mode, listIndex holds the free indices
        /// and entry i is shown if i+1 is free. In message-channel mode, listIndex holds the row's
        /// channels and entry i is hidden if i is taken.
        /// </summary>
        private void SetMenuItemBusIndex(List<Byte> listIndex, ToolStripMenuItem menuItem, bool isMsgChl = false)
        {
            try
            {
                if (listIndex == null)
                {
                    return;
                }

                #region 禁用与不用的菜单按钮
                int nOutOfSet = 0;//检查超出集合范围的菜单按钮,为避免语言切换时忘记修改，用这种方式代替用case控制

                // Only the first MaxBus entries are examined. Entries beyond that are neither
                // counted nor changed.
                int nDLen = Math.Min(MaxBus, menuItem.DropDownItems.Count);
                for (int i = 0; i < nDLen; i++)
                {
                    if (isMsgChl)
                    {
                        if (listIndex.Contains((byte)i))
                        {
                            menuItem.DropDownItems[i].Visible = false;
                            nOutOfSet++;
                        }
                        else
                        {
                            menuItem.DropDownItems[i].Visible = true;
                        }
                    }
                    else
                    {
                        // Example: a CAN pool of [3,7] shows entries "3" and "7", hides the other
                        // six, and gives nOutOfSet = 6.
                        if (!listIndex.Contains((byte)(i + 1)))
                        {
                            menuItem.DropDownItems[i].Visible = false;
                            nOutOfSet++;
                        }
                        else
                        {
                            menuItem.DropDownItems[i].Visible = true;
                        }
                    }

                }

                // The parent item is disabled only when every dropdown entry has been hidden. For
                // instance, a pool of [3,7] gives 6 of 8 hidden, so the item stays enabled.
                bool bEnabled = nOutOfSet == menuItem.DropDownItems.Count ? false : true;
                EnableMenuItem(menuItem, bEnabled, Common.Resource.Resource.NoUseBusIndex);
                #endregion
            }
            catch (Exception ex) { Common.LogFile.LogErr(ex.ToString()); }
        }

        /// <summary>
        /// Returns all three kinds of index held by the current row to their pools. Only that row's
        /// display rectangle is then invalidated so it repaints.
        /// </summary>
        private void MenuItemCancelMap_Click(object sender, EventArgs e)
        {
            try
            {
                this.CancelMap(colCan.Index);
                this.CancelMap(colRs485.Index);
                this.CancelMap(colMsgChl.Index);
                //刷新显示
                dataGridViewBusIndexMap.Invalidate(dataGridViewBusIndexMap.GetRowDisplayRectangle(nCurrentRow, false));
            }
            catch (Exception exp) { Common.LogFile.LogErr(exp.ToString()); }
        }
        /// <summary>
        /// Each single-kind cancel repaints only the affected cell, because that is the only cell
        /// whose value changes.
        /// </summary>
        private void MenuItemCancelCanMap_Click(object sender, EventArgs e)
        {
            try
            {
                this.CancelMap(colCan.Index);
                //刷新显示
                dataGridViewBusIndexMap.Invalidate(dataGridViewBusIndexMap.GetCellDisplayRectangle(colCan.Index, nCurrentRow, false));
            }
            catch (Exception exp) { Common.LogFile.LogErr(exp.ToString()); }
        }
        private void MenuItemCancelMsgChlMap_Click(object sender, EventArgs e)
        {
            try
            {
                this.CancelMap(colMsgChl.Index);
                //刷新显示
                dataGridViewBusIndexMap.Invalidate(dataGridViewBusIndexMap.GetCellDisplayRectangle(colMsgChl.Index, nCurrentRow, false));
            }
            catch (Exception exp) { Common.LogFile.LogErr(exp.ToString()); }
        }
        private void MenuItemCancelRs485Map_Click(object sender, EventArgs e)
        {
            try
            {
                this.CancelMap(colRs485.Index);
                //刷新显示
                dataGridViewBusIndexMap.Invalidate(dataGridViewBusIndexMap.GetCellDisplayRectangle(colRs485.Index, nCurrentRow, false));
            }
            catch (Exception exp) { Common.LogFile.LogErr(exp.ToString()); }
        }

        /// <summary>
        /// Moves every value of one kind from the current row back into the device pool and
        /// re-sorts the pool. For example, pool [5,6] plus row CAN [1,2] gives pool [1,2,5,6] and
        /// an empty row list. If no pool exists, one is created from the row's values alone.
        /// </summary>
        private void CancelMap(int nCol)
        {
            try
            {
                Common.BusIndexMap map = ListBusIndexMap[nCurrentRow];
                if (nCol == colCan.Index)
                {
                    List<byte> busIndex = new List<byte>();//1-8
                    if (DicDevCanBusIndex.ContainsKey(DevUid))
                    {
                        // The pool list is taken by reference, so AddRange changes the stored list
                        // in place. The reassignment below matters only when a new list was
                        // created.
                        busIndex = DicDevCanBusIndex[DevUid];
                    }
                    busIndex.AddRange(map.ListCanBusIndex);
                    busIndex.Sort();
                    DicDevCanBusIndex[DevUid] = busIndex;

                    // The change flag is set only if the row actually held something, so
                    // cancelling an empty cell does not trigger the save prompt.
                    if (map.ListCanBusIndex.Count > 0)
                    {
                        _isChanged = true;
                    }
                    map.ListCanBusIndex.Clear();
                }
                else if (nCol == colMsgChl.Index)
                {
                    List<byte> busIndex = new List<byte>();//0-7
                    if (DicDevMsgChl.ContainsKey(DevUid))
                    {
                        busIndex = DicDevMsgChl[DevUid];
                    }
                    busIndex.AddRange(map.ListMsgChl);
                    busIndex.Sort();
                    DicDevMsgChl[DevUid] = busIndex;

                    if (map.ListMsgChl.Count > 0)
                    {
                        _isChanged = true;
                    }
                    map.ListMsgChl.Clear();
                }
                else if (nCol == colRs485.Index)
                {
                    List<byte> busIndex = new List<byte>();//1-8
                    if (DicDevRs485BusIndex.ContainsKey(DevUid))
                    {
                        busIndex = DicDevRs485BusIndex[DevUid];
                    }
                    busIndex.AddRange(map.ListRs485BusIndex);
                    busIndex.Sort();
                    DicDevRs485BusIndex[DevUid] = busIndex;

                    if (map.ListRs485BusIndex.Count > 0)
                    {
                        _isChanged = true;
                    }
                    map.ListRs485BusIndex.Clear();
                }
            }
            catch (Exception exp) { Common.LogFile.LogErr(exp.ToString()); }
        }
        /// <summary>
        /// Empties all three lists on every row, then resets the pools to full. The flag is raised
        /// only if at least one row had an assignment.
        /// </summary>
        private void MenuItemClearMap_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (var busIndexMap in ListBusIndexMap)
                {
                    if (busIndexMap.ListCanBusIndex.Count > 0 || busIndexMap.ListMsgChl.Count > 0 || busIndexMap.ListRs485BusIndex.Count > 0)
                    {
                        _isChanged = true;
                    }
                    busIndexMap.ListCanBusIndex.Clear();
                    busIndexMap.ListMsgChl.Clear();
                    busIndexMap.ListRs485BusIndex.Clear();
                }
                //刷新显示
                dataGridViewBusIndexMap.Invalidate();

                // The loop runs once per distinct device in the list. Each pass writes fresh full
                // pools (1..8, 0..7, 1..8) under the form's DevUid key.
                List<uint> listDevUid = ListBusIndexMap.Select(p => p.DevUid).Distinct().ToList();
                foreach (var devUid in listDevUid)
                {
                    DicDevCanBusIndex[DevUid] = new List<byte>();
                    DicDevMsgChl[DevUid] = new List<byte>();
                    DicDevRs485BusIndex[DevUid] = new List<byte>();
                    for (int nCount = 0; nCount < MaxBus; nCount++)
                    {
                        DicDevCanBusIndex[DevUid].Add((byte)(nCount + 1));
                        DicDevMsgChl[DevUid].Add((byte)(nCount));
                        DicDevRs485BusIndex[DevUid].Add((byte)(nCount + 1));
                    }
                }
            }
            catch (Exception exp) { Common.LogFile.LogErr(exp.ToString()); }
        }

        /// <summary>
        /// All three kinds are confirmed with a single CheckAverageMap call before any of them is
        /// distributed. The kinds are then distributed in the order CAN, message channel, RS485,
        /// and the whole grid repaints because every row may change.
        /// </summary>
        private void MenuItemAverageMap_Click(object sender, EventArgs e)
        {
            try
            {
                if (false == CheckAverageMap(true, true, true))
                    return;

                this.AverageMap(colCan.Index);
                this.AverageMap(colMsgChl.Index);
                this.AverageMap(colRs485.Index);
                //刷新显示
                dataGridViewBusIndexMap.Invalidate();
            }
            catch (Exception exp) { Common.LogFile.LogErr(exp.ToString()); }
        }
        private void MenuItemAverageMapCan_Click(object sender, EventArgs e)
        {
            try
            {
                if (false == CheckAverageMap(true, false, false))
                    return;

                this.AverageMap(colCan.Index);
                //刷新显示
                dataGridViewBusIndexMap.Invalidate();
            }
            catch (Exception exp) { Common.LogFile.LogErr(exp.ToString()); }
        }
        private void MenuItemAverageMapMsgChl_Click(object sender, EventArgs e)
        {
            try
            {
                if (false == CheckAverageMap(false, true, false))
                    return;

                this.AverageMap(colMsgChl.Index);
                //刷新显示
                dataGridViewBusIndexMap.Invalidate();
            }
            catch (Exception exp) { Common.LogFile.LogErr(exp.ToString()); }
        }
        private void MenuItemAverageMapRs485_Click(object sender, EventArgs e)
        {
            try
            {
                if (false == CheckAverageMap(false, false, true))
                    return;

                this.AverageMap(colRs485.Index);
                //刷新显示
                dataGridViewBusIndexMap.Invalidate();
            }
            catch (Exception exp) { Common.LogFile.LogErr(exp.ToString()); }
        }
        /// <summary>
        /// Hands out free indices of one kind from the front of the pool to each row in turn. The
        /// share is the pool size divided by the row count, with a minimum of 1. For example, 8
        /// free indices and 3 rows gives 2 each: [1,2], [3,4], [5,6], leaving 7 and 8 free.
        /// </summary>
        private void AverageMap(int nCol)
        {
            try
            {
                int nDevCount = ListBusIndexMap.Count;
                int nAverageValue = 0;//平均值
                // If no pool exists for the chosen kind, this list stays empty and the method
                // returns without changing anything.
                List<byte> busIndex = new List<byte>();//总线序号集合

                if (nCol == colCan.Index)
                {
                    if (DicDevCanBusIndex.ContainsKey(DevUid) && DicDevCanBusIndex[DevUid] != null)
                    {
                        nAverageValue = DicDevCanBusIndex[DevUid].Count / nDevCount;
                        // busIndex refers to the stored pool itself, so the RemoveRange below also
                        // removes the handed-out indices from the pool.
                        busIndex = DicDevCanBusIndex[DevUid];
                    }
                }
                else if (nCol == colMsgChl.Index)
                {
                    if (DicDevMsgChl.ContainsKey(DevUid) && DicDevMsgChl[DevUid] != null)
                    {
                        nAverageValue = DicDevMsgChl[DevUid].Count / nDevCount;
                        busIndex = DicDevMsgChl[DevUid];
                    }
                }
                else if (nCol == colRs485.Index)
                {
                    if (DicDevRs485BusIndex.ContainsKey(DevUid) && DicDevRs485BusIndex[DevUid] != null)
                    {
                        nAverageValue = DicDevRs485BusIndex[DevUid].Count / nDevCount;
                        busIndex = DicDevRs485BusIndex[DevUid];
                    }
                }
                if (busIndex.Count == 0)
                    return;

                // With more rows than free indices, integer division gives 0. Raising it to 1
                // gives one index to each of the first rows. For example, 8 free and 10 rows gives
                // one index to each of rows 0 to 7, and rows 8 and 9 get none.
                if (nAverageValue < 1)
                {
                    nAverageValue = 1;
                }
                for (int nRow = 0; nRow < nDevCount; nRow++)
                {
                    Common.BusIndexMap map = ListBusIndexMap[nRow];
                    List<byte> listIndex = new List<byte>();
                    if (nCol == colCan.Index)
                    {
                        // listIndex is the row's own list, so AddRange adds to whatever the row
                        // already held rather than replacing it.
                        listIndex = map.ListCanBusIndex;
                    }
                    else if (nCol == colMsgChl.Index)
                    {
                        listIndex = map.ListMsgChl;
                    }
                    else if (nCol == colRs485.Index)
                    {
                        listIndex = map.ListRs485BusIndex;
                    }
                    if (busIndex.Count >= nAverageValue)//防止总线不够平均分配
                    {

                        listIndex.AddRange(busIndex.GetRange(0, nAverageValue));
                        // Row lists are kept sorted so the comma-joined cell text stays in
                        // ascending order.
                        listIndex.Sort();
                        busIndex.RemoveRange(0, nAverageValue);
                        _isChanged = true;
                    }
                    
                }
            }
            catch (Exception exp) { Common.LogFile.LogErr(exp.ToString()); }
        }

        /// <summary>
        /// Returns true if averaging may proceed. The user is asked to confirm only when some
        /// requested kind's free count is not a multiple of the row count. A kind with no pool
        /// counts as not evenly divisible. At most one question is asked per call, and answering No
        /// cancels everything.
        /// </summary>
        private bool CheckAverageMap(bool bCan, bool bMsgChl, bool bRs485)
        {
            try
            {
                bool bCanAverage = false;
                bool bMsgChlAverage = false;
                bool bRs485Average = false;
                if (bCan && DicDevCanBusIndex.ContainsKey(DevUid) && DicDevCanBusIndex[DevUid] != null)
                {
                    bCanAverage = IsAverageMap(DicDevCanBusIndex[DevUid].Count); //判断是否可以平均分配
                }
                if (bMsgChl && DicDevMsgChl.ContainsKey(DevUid) && DicDevMsgChl[DevUid] != null)
                {
                    bMsgChlAverage = IsAverageMap(DicDevMsgChl[DevUid].Count);//判断是否可以平均分配
                }
                if (bRs485 && DicDevRs485BusIndex.ContainsKey(DevUid) && DicDevRs485BusIndex[DevUid] != null)
                {
                    bRs485Average = IsAverageMap(DicDevRs485BusIndex[DevUid].Count);//判断是否可以平均分配
                }

                if (bCan & bMsgChl & bRs485)
                {
                    // When all three are requested and none divides evenly, a single general
                    // question replaces the three per-kind questions.
                    if (bCanAverage == false && bRs485Average == false && bMsgChlAverage == false)
                    {
                        if (MessageBox.Show(Common.Resource.Resource.IsMapPortionBusIndex, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.No)
                        {
                            return false;
                        }
                        return true;
                    } 
                    // Otherwise the first uneven kind, checked in the order CAN, message channel,
                    // RS485, decides which question is asked. Kinds after it are not asked about.
                    if (bCanAverage == false)
                    {
                        if (MessageBox.Show(Common.Resource.Resource.IsCanMapPortionBusIndex, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.No)
                        {
                            return false;
                        }
                        return true;
                    }
                    if (bMsgChlAverage == false)
                    {
                        if (MessageBox.Show(Common.Resource.Resource.IsMsgChlMapPortionBusIndex, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.No)
                        {
                            return false;
                        }
                        return true;
                    }
                    if (bRs485Average == false)
                    {
                        if (MessageBox.Show(Common.Resource.Resource.IsRs485MapPortionBusIndex, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.No)
                        {
                            return false;
                        }
                        return true;
                    }
                }
                else
                {
                    // For single-kind requests, only the requested kind can trigger a question,
                    // because each test also requires its b flag.
                    if (bCan && bCanAverage == false)
                    {
                        if (MessageBox.Show(Common.Resource.Resource.IsCanMapPortionBusIndex, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.No)
                        {
                            return false;
                        }
                        return true;
                    }
                    if (bMsgChl && bMsgChlAverage == false)
                    {
                        if (MessageBox.Show(Common.Resource.Resource.IsMsgChlMapPortionBusIndex, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.No)
                        {
                            return false;
                        }
                        return true;
                    }
                    if (bRs485 && bRs485Average == false)
                    {
                        if (MessageBox.Show(Common.Resource.Resource.IsRs485MapPortionBusIndex, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.No)
                        {
                            return false;
                        }
                        return true;
                    }
                }

                return true;
            }
            catch (Exception exp) { Common.LogFile.LogErr(exp.ToString()); return false; }
        }
        /// <summary>
        /// True when the free count is a multiple of the row count. For example, 8 free and 4 rows
        /// gives 8 % 4 = 0, so true. 8 free and 3 rows gives 2, so false. With zero rows the modulo
        /// throws, which is logged, and the result is false.
        /// </summary>
        private bool IsAverageMap(int nEnabledBusIndexCount)
        {
            try
            {
                if ((nEnabledBusIndexCount % ListBusIndexMap.Count) == 0)//判断是否可以平均分配
                {
                    return true;
                }
                return false;
            }
            catch (Exception exp) { Common.LogFile.LogErr(exp.ToString()); return false; }
        }

        /// <summary>
        /// Shared handler for all eight custom CAN entries. The chosen index is read from the
        /// clicked entry's text in SetBusIndex.
        /// </summary>
        private void MenuItemCanBusIndex_Click(object sender, EventArgs e)
        {
            SetBusIndex(sender, colCan.Index);
        }
        private void MenuItemMsgChl_Click(object sender, EventArgs e)
        {
            SetBusIndex(sender, colMsgChl.Index);
        }
        private void MenuItemRs485BusIndex_Click(object sender, EventArgs e)
        {
            SetBusIndex(sender, colRs485.Index);
        }
        /// <summary>
        /// Adds the index named by the clicked submenu entry to the current row's list for that
        /// kind, re-sorts the list, and removes the index from the device pool. Only the affected
        /// cell is repainted.
        /// </summary>
        private void SetBusIndex(object sender, int nCol)
        {
            try
            {
                ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
                if (menuItem == null)
                {
                    return;
                }
                byte busIndex = 0;
                // Entry texts are "1" to "8" or "0" to "7". If parsing fails, busIndex stays 0,
                // which still passes the range check below.
                byte.TryParse(menuItem.Text, out busIndex);
                if (busIndex <= MaxBus)
                {
                    Common.BusIndexMap map = ListBusIndexMap[nCurrentRow];
                    if (nCol == colCan.Index)
                    {
                        map.ListCanBusIndex.Add(busIndex);
                        map.ListCanBusIndex.Sort();
                        // Remove does nothing when the value is absent, as it can be for message
                        // channels, which are offered per row rather than taken from the pool.
                        DicDevCanBusIndex[DevUid].Remove(busIndex);
                    }
                    else if (nCol == colMsgChl.Index)
                    {
                        map.ListMsgChl.Add(busIndex);
                        map.ListMsgChl.Sort();
                        DicDevMsgChl[DevUid].Remove(busIndex);
                    }
                    else if (nCol == colRs485.Index)
                    {
                        map.ListRs485BusIndex.Add(busIndex);
                        map.ListRs485BusIndex.Sort();                      
                        DicDevRs485BusIndex[DevUid].Remove(busIndex);
                    }
                    _isChanged = true;
                }

                dataGridViewBusIndexMap.Invalidate(dataGridViewBusIndexMap.GetCellDisplayRectangle(nCol, nCurrentRow, false));
            }
            catch (Exception exp) { Common.LogFile.LogErr(exp.ToString()); }
        }

        /// <summary>
        /// 取消按钮
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Closing goes through FormClosing, so unsaved edits still produce the save prompt
                // before the form closes.
                Close();
            }
            catch (Exception exp) { Common.LogFile.LogErr(exp.ToString()); }
        }

        /// <summary>
        /// 确定按钮
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // If saving throws, the catch only logs the exception, and the form stays open
                // with its edits and change flag intact.
                Common.MySql.UpdateBusIndex(SvrIP, ListBusIndexMap);
                // The flag is cleared before Close so that FormClosing does not ask again about
                // data that has just been saved.
                _isChanged = false;
                Close();
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            catch (Exception exp) { Common.LogFile.LogErr(exp.ToString()); }
        }

        #endregion

    }
}
