/*
 * Lets the user choose which signals of an external adapter are mapped to each channel of one
 * device, and saves the result. On load, GetListAdapterMap takes the channel map list from the
 * caller or the database and loads the adapter's signal list. It also drops any mapped signal
 * whose name the adapter no longer has. Init then sizes two virtual-mode grids, which read their
 * cells from those lists on demand. Context-menu actions add or clear signals per channel and set
 * _isChanged. OK, or Yes when closing with changes, writes the whole map to the database and, for
 * Plus device types, sends it through the client.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common;
using Common.Resource;
using Network;
using Resource1 = Common.Resource.Resource1;

namespace Steps
{
    /// <summary>
    /// Left grid shows _listAdapterSignalItem and right grid shows _listChlMap, with row index
    /// equal to list index in both. Every handler relies on that match when it turns a selected or
    /// painted row back into a list item.
    /// </summary>
    public class ExternalAdapterMapWnd : Form
    {
        /// <summary>
        /// When set, Init puts SvrIP in front of the window title.
        /// </summary>
        private bool _isShowSvrIP;
        public bool IsShowSvrIP
        {
            get { return _isShowSvrIP; }
            set { _isShowSvrIP = value; }
        }

        /// <summary>
        /// Server key passed to every database call here: table creation, map loading, adapter
        /// config lookup and map update.
        /// </summary>
        private string _svrIP = string.Empty;
        public string SvrIP
        {
            get { return _svrIP; }
            set { _svrIP = value; }
        }
        /// <summary>
        /// Device type and _devID together pick the channels shown on the right (LookForChls) and
        /// the adapter config loaded when none is passed in.
        /// </summary>
        private Common.DevType.type _devType;
        public Common.DevType.type DevTypee
        {
            get { return _devType; }
            set { _devType = value; }
        }
        private ushort _devID;
        public ushort DevID
        {
            get { return _devID; }
            set { _devID = value; }
        }
        /// <summary>
        /// Setting splits the packed id into DevTypee and DevID through ValueValidate, and reading
        /// packs them again. Only the two backing fields are stored, so a set followed by a get
        /// returns whatever MakeDevUid builds from them.
        /// </summary>
        public uint DevUid
        {
            set
            {
                DevTypee = (Common.DevType.type)Common.ValueValidate.GetDevTypeFromDevUid(value);
                DevID = Common.ValueValidate.GetDevIDFromDevUid(value);
            }
            get { return Common.ValueValidate.MakeDevUid((byte)DevTypee, DevID); }
        }

        /// <summary>
        /// Unsaved-edit flag. It makes FormClosing ask whether to save, and it also changes how
        /// GetListAdapterMap treats the adapter passed in. Edits, signal pruning and a GUID
        /// mismatch set it; a finished save or an OK that is turned down clears it.
        /// </summary>
        private bool _isChanged = false;
        /// <summary>
        /// Set only in GetListAdapterMap when any map item's GUID differs from the adapter's GUID.
        /// It is copied into _isChanged only when no signal was pruned.
        /// </summary>
        private bool _isGuidChanged = false;//配置文件是否发生了变化，GUID变化
        private Common.AdapterInfo _adapter;
        /// <summary>
        /// One AdapterMapItem per channel, each holding the signal list mapped to that channel. The
        /// constructor may replace this with the caller's list or with null; GetListAdapterMap
        /// reloads it when it is null or empty.
        /// </summary>
        private List<AdapterMapItem> _listChlMap = new List<AdapterMapItem>();
        /// <summary>
        /// Adapter signal list shown on the left; map operations clone entries from it by row
        /// index.
        /// </summary>
        private List<AdapterReadElement> _listAdapterSignalItem = new List<AdapterReadElement>();

        /// <summary>
        /// Used to resolve channels by device, unit and channel id, and to send the map to Plus
        /// devices.
        /// </summary>
        private Client CurrentClient;

        /// <summary>
        /// All arguments except client are optional. A null or empty listChlMap and a null item are
        /// both filled from the database at load time. bChanged marks the passed data as already
        /// edited, so closing will prompt to save.
        /// </summary>
        public ExternalAdapterMapWnd(Client client,Common.AdapterInfo item = null, List<AdapterMapItem> listChlMap = null, bool bChanged = false)
        {
            CurrentClient = client;
            _adapter = item;
            _listChlMap = listChlMap;
            _isChanged = bChanged;
            // Controls must exist before RefreshLanguage sets their texts, so this call comes
            // first.
            InitializeComponent();

            this.Icon = ProgramImage.Icon;
            RefreshLanguage();
        }

        /// <summary>
        /// Replaces designer texts with resource strings. Init later overwrites this.Text with a
        /// title that includes DevID.
        /// </summary>
        private void RefreshLanguage()
        {
            this.Text = Common.Resource.Resource.ExternalAdapterMap;
            this.lblSignalList.Text = Common.Resource.Resource.SignalList;
            this.colLevelIndex.HeaderText = Common.Resource.Resource.floorID;
            this.colDataIndex.HeaderText = Common.Resource.Resource.DataIndex;
            this.colPlcIndex.HeaderText = "PLC";
            this.colSignal.HeaderText = Common.Resource.Resource.SignalName;
            this.lblMap.Text = Common.Resource.Resource.map;
            this.colMapChl.HeaderText = Common.Resource.Resource.chl;
            this.colMapDataIndex.HeaderText = Common.Resource.Resource.SignalDataIndex;
            this.btnOK.Text = Common.Resource.Resource.ok;
            this.btnCancel.Text = Common.Resource.Resource.cancel;

            this.MenuItemDelSelectMap.Text = Common.Resource.Resource.delSelMap; ;
            this.MenuItemDeleteAllMap.Text = Common.Resource.Resource.delAllMap;
            this.MenuItemMapLeftSignal.Text = Common.Resource.Resource.MapLeftSignal;
            this.MenuItemMapRightChl.Text = Common.Resource.Resource.mapRightChl;

        }

        /// <summary>
        /// GetListAdapterMap must run before Init, because Init sizes the grids from the lists it
        /// fills. An exception is logged and the form still opens, possibly with empty grids.
        /// </summary>
        private void ExternalAdapterMapWnd_Load(object sender, EventArgs e)
        {
            try
            {
                GetListAdapterMap(); //获取配置信息
                Init();


            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Prompts only while _isChanged is set. Cancel keeps the form open, No closes and drops
        /// the edits, and Yes runs the same save steps as btnOK_Click. btnOK_Click clears
        /// _isChanged before closing, so an OK-driven close never reaches the prompt.
        /// </summary>
        private void ExternalAdapterMapWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (_isChanged)
                {
                    //提示是否需要下载
                    DialogResult result = MessageBox.Show(Common.Resource.Resource.saveQuery, Common.Resource.Resource.ask, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question); ;
                    if (result == System.Windows.Forms.DialogResult.Cancel)
                    {
                        e.Cancel = true;
                        return;
                    }
                    else if (result == System.Windows.Forms.DialogResult.Yes) //保存历史设置
                    {
                        
                        //发送到采集上下置文件 目前只是针对 PLUS导管返盘
                        List<int> selectIds = new List<int>();
                        // Collects channels that are running or whose work type allows continuing.
                        // Their edited lists will not be saved.
                        List<Channel> nIsFinishedChlList = new List<Channel>(); //未完成
                        int mapCount = _listChlMap.Count;
                        for (int i = 0; i < mapCount; i++)
                        {
                            var mapItem = _listChlMap[i];
                            var chl = CurrentClient.LookForChl(mapItem.DevTypee, mapItem.DevID, mapItem.UnitID, mapItem.ChlID);
                            if (chl.IsRunning || (Common.WorkType.AllowContinue(chl.WorkTypee)))
                            {
                                selectIds.Add(i);
                                nIsFinishedChlList.Add(chl);
                            }
                        }

                        var nunFinishNameList = nIsFinishedChlList.Select(p => p.ToString(false)).ToList();
                        if (nunFinishNameList.Count > 0)
                        {
                            // Some channels are busy: the user must confirm saving only the
                            // others. Declining returns without setting e.Cancel, so the form
                            // closes without saving.
                            if (nunFinishNameList.Count < _listChlMap.Count)
                            {
                                if (MessageBox.Show(string.Format(
                                        Common.Resource.Resource1.ChlNotSendAdapterMap,
                                        string.Join(",", nunFinishNameList)), Common.Resource.Resource.ask,
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question) != DialogResult.Yes)
                                {
                                    return;
                                }
                            }
                            else
                            {

                                // Every channel is busy, so nothing can be saved; the close still
                                // goes ahead because e.Cancel is left unset.
                                MessageBox.Show(Common.Resource.Resource.AllChlUnfinishedCannotSendMap,
                                    Common.Resource.Resource.tip, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            
                            
                            
                            //选中的未完成的 保持原来的信号列表
                            var oldMapList = Common.MySql.GetListAdapterMapItem(SvrIP, nIsFinishedChlList);
                            mapCount = selectIds.Count;

                            for (int i = 0; i < mapCount; i++)
                            {
                                var index = selectIds[i];
                                if (_listChlMap.Count > index)
                                {
                                    var mapItem = _listChlMap[index];
                                    var orgIndex = oldMapList.FindIndex(p =>
                                        p.DevUid == mapItem.DevUid && p.UnitID == mapItem.UnitID &&
                                        p.ChlID == mapItem.ChlID);
                                    if (orgIndex != -1)
                                    {
                                        _listChlMap[index].ListSignalItem = oldMapList[orgIndex].ListSignalItem;
                                    }
                                }

                            }
                        }
                        
                        
                        // Writes every channel's list, busy ones included after the restore above.
                        // The map is sent to the device only for Plus types.
                        Common.MySql.UpdateExternalAdapterMap(SvrIP,_listChlMap);
                        if (Common.DevType.IsPlus(_devType))
                            CurrentClient.SendAdapterMapPlus((byte) _devType, _devID,_listChlMap);

                        _isChanged = false;
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    }

                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                // A failed save keeps the form open and shows the message, so the user can retry
                // or cancel.
                e.Cancel = true;
                MessageBox.Show(ex.Message, Common.Resource.Resource.tip, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 是否数据库GUID有变化，自动变更配置文件
        /// </summary>
        public static bool IsAllowAutoUpdateMapInfo(Common.AdapterInfo adapter, List<AdapterMapItem> listChlMap)
        {
            // Brings each map item's signals up to date with adapter.ListReadElement, changing the
            // items in place. Signals are matched by Name: a name the adapter lacks is removed,
            // and a name it has is swapped for the adapter's object. Every item then takes
            // adapter.GUID. Returns true only when nothing was removed. A null adapter, or any
            // exception such as a null listChlMap, gives false.
            try
            {
                if (adapter is null)
                {
                   return false; 
                }

                bool isNeedUpdate = false;
                //从数据库读取的信号列表
                var listSignal = adapter.ListReadElement;
                var count = listChlMap.Count;
                for (int i = 0; i < count; i++)
                {
                    var mapItem = listChlMap[i];
                    //判断是否发生了改变
                    for (int j = 0; j < mapItem.ListSignalItem.Count; j++)
                    {
                        var sig = mapItem.ListSignalItem[j];
                        var index = listSignal.FindIndex(p => p.Name.Equals(sig.Name));
                        if (index == -1) //不存在 删除
                        {
                            // Stepping j back keeps the next signal from being skipped. Example:
                            // with names A,B,C and an adapter holding only A and C, B is removed
                            // at j=1, j goes back to 0, and the loop then checks C at index 1.
                            mapItem.ListSignalItem.RemoveAt(j);
                            j--;
                            isNeedUpdate = true;
                        }
                        else //存在 更新信息
                        {
                            mapItem.ListSignalItem[j] = listSignal[index];
                        }
                        
                    }

                    // Stamped even when nothing changed, so a later GUID comparison against this
                    // adapter matches.
                    mapItem.GUID = adapter.GUID;
                    
                }

                return !isNeedUpdate;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());

                return false;
            }
            

        }
        
        /// <summary>
        /// Fills the two lists the grids read from. The order of steps matters because the
        /// _isChanged checks decide which branch uses the adapter. When an adapter is passed with
        /// bChanged set, its signals are used as they are and the map is not pruned. Otherwise the
        /// adapter is loaded from the database if needed, and the map is pruned the same way
        /// IsAllowAutoUpdateMapInfo does it.
        /// </summary>
        private void GetListAdapterMap()
        {
            try
            {
                if (_listChlMap is null || _listChlMap.Count <= 0)
                {
                    var listChl = CurrentClient.LookForChls(_devType, _devID);
                    // Table creation runs before the read so the query has a table to hit.
                    Common.MySql.CreateExternalAdapterMapTable(_svrIP); //创建数据库 防止以前未创建映射表
                    _listChlMap = Common.MySql.GetAllListAdapterMapItem(_svrIP, listChl);
                }

                
                // Runs before the null check below. An adapter loaded from the database in the
                // next step never goes through this branch.
                if (_adapter is not null && _isChanged)//获取数据库的最新信息
                {
                    _listAdapterSignalItem = _adapter.ListReadElement;
                }

                if (_adapter is null)
                {
                    _adapter = Common.MySql.GetZwjExternalAdapterConfig(_svrIP,(byte)_devType,_devID);
                }

                // With bChanged set and no adapter passed in, the loaded adapter skips this branch
                // and _listAdapterSignalItem stays as it was before.
                if (_adapter is not null && !_isChanged)//数据库有变化 更新外部设备信号列表
                {
                    
                    _listAdapterSignalItem = _adapter.ListReadElement;
                    //判断GUID是否和以前的相同
                    var count = _listChlMap.Count;
                    for (int i = 0; i < count; i++)
                    {
                        var mapItem = _listChlMap[i];
                        if (!mapItem.GUID.Equals(_adapter.GUID))
                        {
                            _isGuidChanged = true;
                        }
                        //判断是否发生了改变
                        for (int j = 0; j < mapItem.ListSignalItem.Count; j++)
                        {
                            var sig = mapItem.ListSignalItem[j];
                            var index = _listAdapterSignalItem.FindIndex(p => p.Name.Equals(sig.Name));
                            if (index == -1) //不存在 删除
                            {
                                mapItem.ListSignalItem.RemoveAt(j);
                                j--;
                                // A pruned signal counts as an unsaved edit, so closing will offer
                                // to save the smaller list.
                                _isChanged = true;
                            }
                            else //存在 更新信息
                            {
                                mapItem.ListSignalItem[j] = _listAdapterSignalItem[index];
                            }
                            
                        }

                        mapItem.GUID = _adapter.GUID;
                        
                    }

                    //GUID发生了变化
                    if (_isGuidChanged && !_isChanged)
                    {
                        Common.LogFile.LogHit("外部设备转换器配置文件GUID发生变化!");
                        _isChanged = _isGuidChanged;
                    }

                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Setting RowCount is what drives the virtual-mode grids; cell text comes from the
        /// CellValueNeeded handlers. Example title: with DevID 3 and _isShowSvrIP false, the text
        /// is "3" followed by the ExternalAdapterMap resource string.
        /// </summary>
        private void Init()
        {
            try
            {
                this.dataGridViewRight.RowCount = _listChlMap.Count;
                this.dataGridViewLeft.RowCount = _listAdapterSignalItem.Count;
                if (_isShowSvrIP)
                {
                    this.Text = string.Format("{0}-{1}{2}",SvrIP, DevID, Common.Resource.Resource.ExternalAdapterMap);
                }
                else
                {
                    this.Text = string.Format("{0}{1}",DevID, Common.Resource.Resource.ExternalAdapterMap);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }


        /// <summary>
        /// Cells are built on request from _listAdapterSignalItem, and out-of-range rows are
        /// ignored. No value is given to the fill column, so it stays blank.
        /// </summary>
        private void dataGridViewLeft_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }

                var count = _listAdapterSignalItem.Count;
                if (e.RowIndex >= count)
                {
                    return;
                }

                var signalItem = _listAdapterSignalItem[e.RowIndex];

                if (e.ColumnIndex == this.colDataIndex.Index)
                {
                    e.Value = signalItem.GloIndex.ToString();
                }
                else if (e.ColumnIndex == this.colLevelIndex.Index)
                {
                    e.Value = signalItem.LevelIndex.ToString();
                }
                else if (e.ColumnIndex == this.colPlcIndex.Index)
                {
                    // PlcIndex starts at zero, so a PlcIndex of 0 is shown as "PLC1".
                    e.Value = "PLC" + (signalItem.PlcIndex + 1);
                }
                else if (e.ColumnIndex == this.colSignal.Index)
                {
                    e.Value = signalItem.Name;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Only the channel and data-index columns react, and only for a channel that already has
        /// signals. The detail dialog gets the item's own list, and the data-index cell is
        /// repainted afterwards so it re-reads that list. _isChanged is not touched here.
        /// </summary>
        private void dataGridViewRight_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || (e.ColumnIndex != this.colMapChl.Index && e.ColumnIndex != this.colMapDataIndex.Index))
                {
                    return;
                }

                var count = _listChlMap.Count;
                if (e.RowIndex >= count)
                {
                    return;
                }

                var mapItem = _listChlMap[e.RowIndex];

                if (mapItem.ListSignalItem is null || mapItem.ListSignalItem.Count <= 0)
                {
                    return;
                }

                AdapterMapDetailWnd frm = new AdapterMapDetailWnd(mapItem.DevTypee, mapItem.DevID, mapItem.UnitID, mapItem.ChlID, mapItem.ListSignalItem);
                frm.ShowDialog();
                
                this.dataGridViewRight.InvalidateCell(this.colMapDataIndex.Index, e.RowIndex);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewRight_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }

                var count = _listChlMap.Count;
                if (e.RowIndex >= count)
                {
                    return;
                }

                var mapItem = _listChlMap[e.RowIndex];

                // Channel label is DevID-UnitIDDisplay-ChlIDDisplay. It is built for every
                // requested cell but used only by the channel column.
                string strChl = string.Format("{0}-{1}-{2}", mapItem.DevID, mapItem.UnitIDDisplay, mapItem.ChlIDDisplay);

                if (e.ColumnIndex == this.colMapIndex.Index)
                {
                    // One-based row number: row 0 shows "1".
                    e.Value = (e.RowIndex + 1).ToString();
                }
                else if (e.ColumnIndex == this.colMapChl.Index)
                {
                    e.Value = strChl;
                }
                else if (e.ColumnIndex == this.colMapDataIndex.Index)
                {
                    // Global indexes joined with commas, e.g. signals with GloIndex 2, 5 and 7
                    // show as "2,5,7". A channel with no signals shows an empty string.
                    e.Value = string.Join(",", mapItem.ListSignalItem.Select(p => p.GloIndex));
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Keeps the right-hand label over the right panel. Its X is the left label's X plus
        /// Panel1's width plus the splitter width: e.g. 12 + 350 + 4 = 366 with the default
        /// splitter width of 4.
        /// </summary>
        private void splitContainer1_Panel1_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                lblMap.Location = new Point(lblSignalList.Location.X + splitContainer1.Panel1.Width + splitContainer1.SplitterWidth, lblSignalList.Location.Y);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }


        /// <summary>
        /// Mapping needs selected signals, so the left menu is suppressed when no left row is
        /// selected.
        /// </summary>
        private void contextMenuStripLeft_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.dataGridViewLeft.SelectedRows.Count <= 0) //如果没有选中通道则不显示选项卡菜单
            {
                e.Cancel = true;
                return;
            }
        }

        private void MenuItemMapRightChl_Click(object sender, EventArgs e)
        {
            SetSelectMap();
        }

        /// <summary>
        /// Shared by both context menus, and needs a selection in both grids. GetSelectRow keys are
        /// used as row indexes into the two lists. Each selected signal is cloned and added to each
        /// selected channel unless a signal with the same GloIndex is already there. Lists that
        /// gained an entry are re-sorted by GloIndex. Example: a channel holding 2,7 mapped with
        /// selected 5,7 ends up as 2,5,7.
        /// </summary>
        private void SetSelectMap()
        {
            try
            {
                var listLeftSelectId = NetCommWnd.GetSelectRow(this.dataGridViewLeft).Keys.ToList();
                if (listLeftSelectId.Count <= 0)
                {
                    return;
                }

                var listRightSelectId = NetCommWnd.GetSelectRow(this.dataGridViewRight).Keys.ToList();
                if (listRightSelectId.Count <= 0)
                {
                    return;
                }

                List<AdapterReadElement> listSelectSignal = new List<AdapterReadElement>();//左边选中信号

                foreach (var index in listLeftSelectId)
                {
                    // Cloned, and cloned again per channel below, so no two channels share a
                    // signal object with each other or with the left list.
                    listSelectSignal.Add(_listAdapterSignalItem[index].Clone());
                }

                bool isChanged = false;
                var CountTemp = listRightSelectId.Count;
                for (var i = 0; i < CountTemp; i++)
                {
                    var mapItem = _listChlMap[listRightSelectId[i]];
                    bool exitIsChanged = false;
                    foreach (var sig in listSelectSignal)
                    {
                        if (mapItem.ListSignalItem.FindIndex(p => p.GloIndex == sig.GloIndex) == -1)
                        {
                            mapItem.ListSignalItem.Add(sig.Clone());
                            exitIsChanged = true;
                            isChanged = true;
                        }
                    }

                    if (exitIsChanged) //信号列表发生改变
                    {
                        // Replaces the list rather than sorting it in place; a reference to the
                        // old list held elsewhere will not see the new order.
                        var tempList = mapItem.ListSignalItem.OrderBy(p => p.GloIndex).ToList();
                        mapItem.ListSignalItem = tempList;
                    }
                }


                // Only a real addition marks the form dirty and repaints the grid.
                if (isChanged)
                {
                    this.dataGridViewRight.Invalidate();
                    _isChanged = true;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Suppresses the right menu when no channel row is selected.
        /// </summary>
        private void contextMenuStripRight_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.dataGridViewRight.SelectedRows.Count <= 0) //如果没有选中通道则不显示选项卡菜单
            {
                e.Cancel = true;
                return;
            }
        }

        private void MenuItemMapLeftWater_Click(object sender, EventArgs e)
        {
            SetSelectMap();
        }

        /// <summary>
        /// Asks for confirmation, then empties the signal list of each selected channel. Selected
        /// rows beyond the list length are skipped. _isChanged is set for every valid selected row,
        /// even one whose list was already empty.
        /// </summary>
        private void MenuItemDelSelectMap_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show(Common.Resource.Resource.makeSureDelete, Common.Resource.Resource.ask,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                var selectRows = NetCommWnd.GetSelectRow(this.dataGridViewRight, false);
                foreach (var row in selectRows)
                {
                    if (_listChlMap.Count > row.Key)
                    {
                        _listChlMap[row.Key].ListSignalItem.Clear();
                        _isChanged = true;
                    }
                }

                this.dataGridViewRight.Invalidate();


            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Empties every channel's list without asking for confirmation. It counts as a change only
        /// if at least one list had signals.
        /// </summary>
        private void MenuItemDeleteAllMap_Click(object sender, EventArgs e)
        {
            try
            {
                var count = _listChlMap.Count;
                for (int i = 0; i < count; i++)
                {
                    var chlMap = _listChlMap[i];
                    if (chlMap.ListSignalItem.Count > 0)
                    {
                        _isChanged = true;
                    }

                    chlMap.ListSignalItem.Clear();
                }

                this.dataGridViewRight.Invalidate();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }


        /// <summary>
        /// Closing goes through FormClosing, so unsaved edits still bring up the save prompt.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Same busy-channel rule and save path as the Yes branch of FormClosing. Here, though,
        /// turning down the partial save, or having every channel busy, clears _isChanged and
        /// leaves the form open. A later close therefore does not prompt, unless another edit sets
        /// _isChanged again.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                //发送到采集上下置文件 目前只是针对 PLUS导管返盘
                List<int> selectIds = new List<int>();
                List<Channel> nIsFinishedChlList = new List<Channel>(); //未完成
                var mapCount = _listChlMap.Count;
                for (int i = 0; i < mapCount; i++)
                {
                    var mapItem = _listChlMap[i];
                    var chl = CurrentClient.LookForChl(mapItem.DevTypee, mapItem.DevID, mapItem.UnitID, mapItem.ChlID);
                    if (chl.IsRunning || (Common.WorkType.AllowContinue(chl.WorkTypee)))
                    {
                        selectIds.Add(i);
                        nIsFinishedChlList.Add(chl);
                    }
                }

                var nunFinishNameList = nIsFinishedChlList.Select(p => p.ToString(false)).ToList();
                if (nunFinishNameList.Count > 0)
                {
                    if (nunFinishNameList.Count < _listChlMap.Count)
                    {
                        if (MessageBox.Show(string.Format(
                                Common.Resource.Resource1.ChlNotSendAdapterMap,
                                string.Join(",", nunFinishNameList)), Common.Resource.Resource.ask,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question) != DialogResult.Yes)
                        {
                            _isChanged = false;
                            return;
                        }
                    }
                    else
                    {

                        MessageBox.Show(Common.Resource.Resource.AllChlUnfinishedCannotSendMap,
                            Common.Resource.Resource.tip, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        _isChanged = false;
                        return;
                    }
                    
                    //选中的未完成的 保持原来的信号列表
                    var oldMapList = Common.MySql.GetListAdapterMapItem(SvrIP, nIsFinishedChlList);
                    mapCount = selectIds.Count;

                    for (int i = 0; i < mapCount; i++)
                    {
                        var index = selectIds[i];
                        if (_listChlMap.Count > index)
                        {
                            var mapItem = _listChlMap[index];
                            var orgIndex = oldMapList.FindIndex(p =>
                                p.DevUid == mapItem.DevUid && p.UnitID == mapItem.UnitID &&
                                p.ChlID == mapItem.ChlID);
                            if (orgIndex != -1)
                            {
                                _listChlMap[index].ListSignalItem = oldMapList[orgIndex].ListSignalItem;
                            }
                        }

                    }
                }

                Common.MySql.UpdateExternalAdapterMap(SvrIP,_listChlMap);
                if (Common.DevType.IsPlus(_devType))
                    CurrentClient.SendAdapterMapPlus((byte) _devType, _devID,_listChlMap);

                // Cleared before Close so FormClosing skips its save prompt.
                _isChanged = false;
                this.Close();
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container that owns both context menus.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both grids run in VirtualMode, so they hold no cell data and rely on the CellValueNeeded
        /// handlers. The right menu's map item is wired to MenuItemMapLeftWater_Click, and the left
        /// menu's item to MenuItemMapRightChl_Click; both call SetSelectMap. FormClosing and Load
        /// are hooked up at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewRight = new CommonCtrl.DataGridViewNF();
            this.colMapIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMapChl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMapDataIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMapFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripRight = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemMapLeftSignal = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDelSelectMap = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDeleteAllMap = new System.Windows.Forms.ToolStripMenuItem();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.dataGridViewLeft = new CommonCtrl.DataGridViewNF();
            this.colDataIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPlcIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLevelIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSignal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSignalFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripLeft = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemMapRightChl = new System.Windows.Forms.ToolStripMenuItem();
            this.lblSignalList = new System.Windows.Forms.Label();
            this.lblMap = new System.Windows.Forms.Label();
            this.panelBody = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRight)).BeginInit();
            this.contextMenuStripRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLeft)).BeginInit();
            this.contextMenuStripLeft.SuspendLayout();
            this.panelBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewRight
            // 
            this.dataGridViewRight.AllowUserToAddRows = false;
            this.dataGridViewRight.AllowUserToDeleteRows = false;
            this.dataGridViewRight.AllowUserToResizeRows = false;
            this.dataGridViewRight.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewRight.bIntervalColor = false;
            this.dataGridViewRight.bNeedDisableGray = false;
            this.dataGridViewRight.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewRight.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewRight.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewRight.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRight.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colMapIndex,
            this.colMapChl,
            this.colMapDataIndex,
            this.colMapFill});
            this.dataGridViewRight.ContextMenuStrip = this.contextMenuStripRight;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewRight.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewRight.EnableCellValueChanged = true;
            this.dataGridViewRight.EnableHeadersVisualStyles = false;
            this.dataGridViewRight.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewRight.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewRight.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewRight.Name = "dataGridViewRight";
            this.dataGridViewRight.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewRight.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewRight.RowHeadersVisible = false;
            this.dataGridViewRight.RowTemplate.Height = 23;
            this.dataGridViewRight.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewRight.Size = new System.Drawing.Size(383, 535);
            this.dataGridViewRight.TabIndex = 0;
            this.dataGridViewRight.VirtualMode = true;
            this.dataGridViewRight.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewRight_CellDoubleClick);
            this.dataGridViewRight.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewRight_CellValueNeeded);
            // 
            // colMapIndex
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colMapIndex.DefaultCellStyle = dataGridViewCellStyle4;
            this.colMapIndex.HeaderText = "#";
            this.colMapIndex.Name = "colMapIndex";
            this.colMapIndex.ReadOnly = true;
            this.colMapIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMapIndex.Width = 45;
            // 
            // colMapChl
            // 
            this.colMapChl.HeaderText = "通道";
            this.colMapChl.Name = "colMapChl";
            this.colMapChl.ReadOnly = true;
            this.colMapChl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMapChl.Width = 120;
            // 
            // colMapDataIndex
            // 
            this.colMapDataIndex.FillWeight = 137.5F;
            this.colMapDataIndex.HeaderText = "信号编号";
            this.colMapDataIndex.MinimumWidth = 100;
            this.colMapDataIndex.Name = "colMapDataIndex";
            this.colMapDataIndex.ReadOnly = true;
            this.colMapDataIndex.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colMapDataIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMapDataIndex.Width = 210;
            // 
            // colMapFill
            // 
            this.colMapFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colMapFill.FillWeight = 62.5F;
            this.colMapFill.HeaderText = "";
            this.colMapFill.Name = "colMapFill";
            this.colMapFill.ReadOnly = true;
            this.colMapFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStripRight
            // 
            this.contextMenuStripRight.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemMapLeftSignal,
            this.MenuItemDelSelectMap,
            this.MenuItemDeleteAllMap});
            this.contextMenuStripRight.Name = "contextMenuStrip1";
            this.contextMenuStripRight.Size = new System.Drawing.Size(173, 70);
            this.contextMenuStripRight.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripRight_Opening);
            // 
            // MenuItemMapLeftSignal
            // 
            this.MenuItemMapLeftSignal.Name = "MenuItemMapLeftSignal";
            this.MenuItemMapLeftSignal.Size = new System.Drawing.Size(172, 22);
            this.MenuItemMapLeftSignal.Text = "映射左边选中信号";
            this.MenuItemMapLeftSignal.Click += new System.EventHandler(this.MenuItemMapLeftWater_Click);
            // 
            // MenuItemDelSelectMap
            // 
            this.MenuItemDelSelectMap.Name = "MenuItemDelSelectMap";
            this.MenuItemDelSelectMap.Size = new System.Drawing.Size(172, 22);
            this.MenuItemDelSelectMap.Text = "删除选中映射";
            this.MenuItemDelSelectMap.Click += new System.EventHandler(this.MenuItemDelSelectMap_Click);
            // 
            // MenuItemDeleteAllMap
            // 
            this.MenuItemDeleteAllMap.Name = "MenuItemDeleteAllMap";
            this.MenuItemDeleteAllMap.Size = new System.Drawing.Size(172, 22);
            this.MenuItemDeleteAllMap.Text = "删除所有映射";
            this.MenuItemDeleteAllMap.Click += new System.EventHandler(this.MenuItemDeleteAllMap_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.Location = new System.Drawing.Point(182, 570);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 27);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.Location = new System.Drawing.Point(471, 570);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 27);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // dataGridViewLeft
            // 
            this.dataGridViewLeft.AllowUserToAddRows = false;
            this.dataGridViewLeft.AllowUserToDeleteRows = false;
            this.dataGridViewLeft.AllowUserToResizeRows = false;
            this.dataGridViewLeft.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewLeft.bIntervalColor = false;
            this.dataGridViewLeft.bNeedDisableGray = false;
            this.dataGridViewLeft.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLeft.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLeft.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewLeft.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewLeft.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDataIndex,
            this.colPlcIndex,
            this.colLevelIndex,
            this.colSignal,
            this.colSignalFill});
            this.dataGridViewLeft.ContextMenuStrip = this.contextMenuStripLeft;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewLeft.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewLeft.EnableCellValueChanged = true;
            this.dataGridViewLeft.EnableHeadersVisualStyles = false;
            this.dataGridViewLeft.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewLeft.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewLeft.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewLeft.Name = "dataGridViewLeft";
            this.dataGridViewLeft.ReDrawHead = false;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLeft.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewLeft.RowHeadersVisible = false;
            this.dataGridViewLeft.RowTemplate.Height = 23;
            this.dataGridViewLeft.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewLeft.Size = new System.Drawing.Size(350, 535);
            this.dataGridViewLeft.TabIndex = 3;
            this.dataGridViewLeft.VirtualMode = true;
            this.dataGridViewLeft.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewLeft_CellValueNeeded);
            // 
            // colDataIndex
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colDataIndex.DefaultCellStyle = dataGridViewCellStyle8;
            this.colDataIndex.HeaderText = "编号";
            this.colDataIndex.Name = "colDataIndex";
            this.colDataIndex.ReadOnly = true;
            this.colDataIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDataIndex.Width = 70;
            // 
            // colPlcIndex
            // 
            this.colPlcIndex.HeaderText = "PLC";
            this.colPlcIndex.Name = "colPlcIndex";
            this.colPlcIndex.ReadOnly = true;
            this.colPlcIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPlcIndex.Width = 70;
            // 
            // colLevelIndex
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colLevelIndex.DefaultCellStyle = dataGridViewCellStyle9;
            this.colLevelIndex.HeaderText = "层号";
            this.colLevelIndex.Name = "colLevelIndex";
            this.colLevelIndex.ReadOnly = true;
            this.colLevelIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colLevelIndex.Width = 70;
            // 
            // colSignal
            // 
            this.colSignal.HeaderText = "信号名";
            this.colSignal.Name = "colSignal";
            this.colSignal.ReadOnly = true;
            this.colSignal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSignal.Width = 130;
            // 
            // colSignalFill
            // 
            this.colSignalFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colSignalFill.HeaderText = "";
            this.colSignalFill.Name = "colSignalFill";
            this.colSignalFill.ReadOnly = true;
            this.colSignalFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStripLeft
            // 
            this.contextMenuStripLeft.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemMapRightChl});
            this.contextMenuStripLeft.Name = "contextMenuStripLeft";
            this.contextMenuStripLeft.Size = new System.Drawing.Size(185, 26);
            this.contextMenuStripLeft.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripLeft_Opening);
            // 
            // MenuItemMapRightChl
            // 
            this.MenuItemMapRightChl.Name = "MenuItemMapRightChl";
            this.MenuItemMapRightChl.Size = new System.Drawing.Size(184, 22);
            this.MenuItemMapRightChl.Text = "映射到右边选中通道";
            this.MenuItemMapRightChl.Click += new System.EventHandler(this.MenuItemMapRightChl_Click);
            // 
            // lblSignalList
            // 
            this.lblSignalList.AutoSize = true;
            this.lblSignalList.Location = new System.Drawing.Point(12, 5);
            this.lblSignalList.Name = "lblSignalList";
            this.lblSignalList.Size = new System.Drawing.Size(56, 17);
            this.lblSignalList.TabIndex = 4;
            this.lblSignalList.Text = "信号列表";
            // 
            // lblMap
            // 
            this.lblMap.AutoSize = true;
            this.lblMap.Location = new System.Drawing.Point(358, 5);
            this.lblMap.Name = "lblMap";
            this.lblMap.Size = new System.Drawing.Size(32, 17);
            this.lblMap.TabIndex = 5;
            this.lblMap.Text = "映射";
            // 
            // panelBody
            // 
            this.panelBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBody.Controls.Add(this.lblMap);
            this.panelBody.Controls.Add(this.lblSignalList);
            this.panelBody.Controls.Add(this.splitContainer1);
            this.panelBody.Location = new System.Drawing.Point(12, 1);
            this.panelBody.Name = "panelBody";
            this.panelBody.Size = new System.Drawing.Size(737, 560);
            this.panelBody.TabIndex = 6;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.dataGridViewLeft);
            this.splitContainer1.Panel1.SizeChanged += new System.EventHandler(this.splitContainer1_Panel1_SizeChanged);
            this.splitContainer1.Panel2.Controls.Add(this.dataGridViewRight);
            this.splitContainer1.Size = new System.Drawing.Size(737, 535);
            this.splitContainer1.SplitterDistance = 350;
            this.splitContainer1.TabIndex = 0;
            // 
            // ExternalAdapterMapWnd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(761, 603);
            this.Controls.Add(this.panelBody);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MinimumSize = new System.Drawing.Size(580, 360);
            this.Name = "ExternalAdapterMapWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "外部设备转换器映射";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExternalAdapterMapWnd_FormClosing);
            this.Load += new System.EventHandler(this.ExternalAdapterMapWnd_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRight)).EndInit();
            this.contextMenuStripRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLeft)).EndInit();
            this.contextMenuStripLeft.ResumeLayout(false);
            this.panelBody.ResumeLayout(false);
            this.panelBody.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Designer-created controls. The column fields are compared by Index in the grid handlers
        /// to decide which value a cell gets.
        /// </summary>
        private CommonCtrl.DataGridViewNF dataGridViewRight;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripRight;
        private CommonCtrl.DataGridViewNF dataGridViewLeft;
        private System.Windows.Forms.Label lblSignalList;
        private System.Windows.Forms.Label lblMap;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDelSelectMap;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDeleteAllMap;
        private System.Windows.Forms.ToolStripMenuItem MenuItemMapLeftSignal;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripLeft;
        private System.Windows.Forms.ToolStripMenuItem MenuItemMapRightChl;
        private System.Windows.Forms.Panel panelBody;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDataIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPlcIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLevelIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSignal;
        /// <summary>
        /// Fill column that takes up leftover width. No handler gives it a value, so it stays
        /// blank.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colSignalFill;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMapIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMapChl;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMapDataIndex;
        /// <summary>
        /// Right-grid counterpart of colSignalFill, also left blank.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colMapFill;
    }
}
