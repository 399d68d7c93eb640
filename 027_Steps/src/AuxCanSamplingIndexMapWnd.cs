/*
 * Loads the CAN bus and sampling-point mapping of every channel of one device from the database,
 * shows it in a virtual-mode grid, lets the user edit it, validates it and writes it back. On
 * load, GetListBusIndexMap fills ListBusIndexMap, and Init sizes the grid to it. The grid keeps no
 * data of its own: CellValueNeeded reads each cell from ListBusIndexMap and CellValuePushed writes
 * typed sampling points into it, with row index equal to list index. The context-menu handlers
 * change the list directly and then redraw the grid. Every real change sets _isChanged, which
 * makes closing the form ask whether to save; SvrIP and the device identity must be set before the
 * form loads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


using Network;
using Common;
using Common.Resource;
using CommonCtrl;

namespace Steps
{
    public partial class AuxCanSamplingIndexMapWnd : Form
    {
        /// <summary>
        /// Tags each entry of the type/count lists built by the aux-type menu handlers;
        /// AverageMapSamplingIndex reads only the counts, so the type affects nothing in this
        /// class.
        /// </summary>
        public enum AuxType
        {
            Undefine, Volt, Temp, Press, 
            Count
        }

        public string SvrIP
        {
            get { return _svrIP; }
            set { _svrIP = value; }
        }

        public DevType.type DevTypee
        {
            set { _devType = value; }
            get { return _devType; }
        }
        public UInt16 DevID
        {
            set { _devID = value; }
            get { return _devID; }
        }

        /// <summary>
        /// Packs or unpacks the device type and ID, so setting DevUid is the same as setting
        /// DevTypee and DevID together.
        /// </summary>
        public UInt32 DevUid
        {
            set
            {
                DevTypee = (DevType.type)ValueValidate.GetDevTypeFromDevUid(value);
                DevID = ValueValidate.GetDevIDFromDevUid(value);
            }
            get
            {
                return ValueValidate.MakeDevUid((Byte)DevTypee, (int)DevID);
            }
        }

        private string _svrIP = string.Empty;
        /// <summary>
        /// Set by every edit that really alters a mapping and cleared only after a successful save;
        /// FormClosing asks whether to save only while this is true.
        /// </summary>
        private bool _isChanged = false;
        /// <summary>
        /// Holds one entry per grid row, in row order; GetListBusIndexMap replaces it on load, and
        /// a failed load leaves it empty.
        /// </summary>
        private List<AuxCanIndexMap> ListBusIndexMap = new List<AuxCanIndexMap>();

        private Client CurrentClient;
        private DevType.type _devType;
        private UInt16 _devID;

        /// <summary>
        /// Upper limit for a bus number chosen from the CAN submenu, whose items are numbered 1 to
        /// 8; SetBusIndex ignores values outside 1..MaxBus.
        /// </summary>
        private const int MaxBus = 8;

        /// <summary>
        /// The client is kept so that the device's channels can be looked up on load;
        /// RefreshLanguage has to run after InitializeComponent because it sets text on the
        /// controls created there.
        /// </summary>
        public AuxCanSamplingIndexMapWnd(Client client)
        {
            CurrentClient = client;

            InitializeComponent();

            this.Icon = ProgramImage.Icon;

            RefreshLanguage();
        }

        private void BusIndexMapWnd_Load(object sender, EventArgs e)
        {
            // The list must be loaded before Init, because Init takes the grid's row count from
            // it.
            GetListBusIndexMap();
            Init();
        }

        // 关闭之前判断是否保存
        private void AuxCanIndexMapWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // With no unsaved change the form closes without asking; No also closes and
                // discards the edits.
                if (_isChanged)
                {
                    DialogResult result = MessageBox.Show(Resource.saveQuery, Resource.ask,
                                                 MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (result == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                        return;
                    }
                    else if (result == DialogResult.Yes)
                    {
                        // A failed check has already shown its message, so the close is cancelled
                        // and the user can correct the entry.
                        if (VerifyParameIsLegal())
                        {
                            MySql.UpdateAuxCANBusIndex(SvrIP, ListBusIndexMap);
                            _isChanged = false;

                            DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                // An error while saving keeps the form open, so the edits are not lost silently.
                e.Cancel = true;
            }
        }

        private void RefreshLanguage()
        {
            Text = Resource.AuxCanSampleMap;
            colDevID.HeaderText = Resource.devID;
            colUnitID.HeaderText = Resource.unitID;
            colChlID.HeaderText = Resource.chlID;
            // The CAN header is the same in every language, so it is not taken from the resources.
            colCan.HeaderText = "CAN";
            colSamplingIndex.HeaderText = Resource.samplePoint;

            MenuItemCancelMap.Text = Resource.CancelMap;
            MenuItemCancelCanMap.Text = Resource.CancelCanMap;
            MenuItemCancelAuxChlMap.Text = Resource.cancelSamplePointMapping;
            MenuItemClearMap.Text = Resource.clearAll;
            MenuItemAverageMapCan.Text = Resource.avgMappingCAN;
            MenuItemAverageMapAuxChl.Text = Resource.avgMappingSamplePoint;
            MenuItemCustomCan.Text = Resource.customCAN;
            MenuItemCustomMapAuxChlCount.Text = Resource.customSamplePoint;

            btnOK.Text = Resource.ok;
            btnCancel.Text = Resource.cancel;

            MenuItemAuxTypeVoltTemp16.Text = Resource.AuxTypeVoltTemp16;
            MenuItemAuxTypeTemp60.Text = Resource.AuxTypeTemp60;
            MenuItemAuxPress.Text = Resource.AuxPress8;
        }

        private void GetListBusIndexMap()
        {
            try
            {
                // Only the channels of the device chosen by _devType and _devID are looked up; the
                // table is created if needed before it is read.
                List<Channel> ListAllChls = CurrentClient.LookForChls(_devType, _devID);
                MySql.CreateAuxCANBusIndexMapTable(_svrIP);
                ListBusIndexMap = MySql.GetAllListAuxCANBusIndexMap(_svrIP, ListAllChls);
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void Init()
        {
            try
            {
                // Setting RowCount is all that virtual mode needs; the cells are then filled on
                // demand by CellValueNeeded.
                dataGridViewBusIndexMap.RowCount = ListBusIndexMap.Count;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewBusIndexMap_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // The grid can ask for rows beyond the list, for example while RowCount is being
                // changed, so such requests are ignored.
                if (e.RowIndex < 0
                    || e.ColumnIndex < 0
                    || e.RowIndex >= ListBusIndexMap.Count)
                {
                    return;
                }

                AuxCanIndexMap data = ListBusIndexMap[e.RowIndex];

                if (e.ColumnIndex == colDevID.Index)
                {
                    e.Value = data.DevID.ToString();
                }
                else if (e.ColumnIndex == colUnitID.Index)
                {
                    e.Value = data.UnitIDDisplay.ToString();
                }
                else if (e.ColumnIndex == colChlID.Index)
                {
                    e.Value = data.ChlIDDisplay.ToString();
                }
                else if (e.ColumnIndex == colCan.Index)
                {
                    // All bus numbers are shown, so a row with buses [2, 5] shows "2,5", which is
                    // how a second bus becomes visible before validation rejects it.
                    if (data.ListCanBusIndex.Count > 0)
                    {
                        e.Value = string.Join(",", data.ListCanBusIndex);
                    }
                    else
                    {
                        e.Value = null;
                    }
                }
                else if (e.ColumnIndex == colSamplingIndex.Index)
                {
                    // Only the point list of the first (CAN, points) pair is shown: points {1,2,3}
                    // show as "1,2,3"; a null value leaves the cell blank.
                    if (data.ListCanSamplingIndex.Count > 0
                        && data.ListCanSamplingIndex[0].Item2.Count > 0)
                    {
                        e.Value = string.Join(",", data.ListCanSamplingIndex[0].Item2);
                    }
                    else
                    {
                        e.Value = null;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewBusIndexMap_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0
                    || e.ColumnIndex < 0
                    || e.RowIndex >= ListBusIndexMap.Count)
                {
                    return;
                }

                string str = string.Empty;
                if (e.Value != null)
                {
                    str = e.Value.ToString();
                }

                AuxCanIndexMap data = ListBusIndexMap[e.RowIndex];

                // The other columns are read-only, so typed text arrives only from the
                // sampling-point column.
                if (e.ColumnIndex == colSamplingIndex.Index)
                {
                    // Empty pieces are dropped, so "3,,1," gives two entries; text with no entries
                    // (an empty cell) changes nothing, and a typed value cannot remove a mapping.
                    List<string> listStrAuxChlIndex = str.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries).ToList();
                    if (listStrAuxChlIndex != null && listStrAuxChlIndex.Count > 0)
                    {
                        // The first pair is replaced with a fresh list keyed on the row's first
                        // bus, or 0 when the row has no bus yet.
                        int canID = 0;
                        if (data.ListCanBusIndex.Count > 0)
                        {
                            canID = data.ListCanBusIndex[0];
                        }
                        if (data.ListCanSamplingIndex.Count < 1)
                        {
                            data.ListCanSamplingIndex.Add(new Tuple<int, List<int>>(canID, new List<int>()));
                        }
                        else
                        {
                            data.ListCanSamplingIndex[0] = new Tuple<int, List<int>>(canID, new List<int>());
                        }
                        foreach (var var in listStrAuxChlIndex)
                        {
                            int index = 0;
                            // A piece that fails to parse, for example one too large for Int32,
                            // becomes 0, which VerifyParameIsLegal later refuses.
                            Int32.TryParse(var, out index);
                            _isChanged = true;

                            data.ListCanSamplingIndex[0].Item2.Add(index);
                        }
                        // Sorting puts typed points in order: "3,1,2" is stored as [1,2,3];
                        // duplicates are kept.
                        data.ListCanSamplingIndex[0].Item2.Sort();
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Handling DataError, even with an empty body, stops the grid from showing its default
        /// error dialog for a cell value it cannot use.
        /// </summary>
        private void dataGridViewBusIndexMap_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void MenuItemCancelMap_Click(object sender, EventArgs e)
        {
            try
            {
                // Both kinds of mapping are removed from the selected rows, and the grid is
                // redrawn afterwards so the emptied cells show up.
                CancelMap(colCan.Index);
                CancelMap(colSamplingIndex.Index);
                dataGridViewBusIndexMap.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemCancelCanMap_Click(object sender, EventArgs e)
        {
            try
            {
                CancelMap(colCan.Index);
                dataGridViewBusIndexMap.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemCancelAuxchlMap_Click(object sender, EventArgs e)
        {
            try
            {
                CancelMap(colSamplingIndex.Index);
                dataGridViewBusIndexMap.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void CancelMap(Int32 nCol)
        {
            try
            {
                // Works only on the selected rows; a grid row's index is used directly as the list
                // index.
                foreach (DataGridViewRow dgvr in dataGridViewBusIndexMap.SelectedRows)
                {
                    AuxCanIndexMap data = ListBusIndexMap[dgvr.Index];
                    if (nCol == colCan.Index)
                    {
                        if (data.ListCanBusIndex.Count > 0)
                        {
                            _isChanged = true;
                        }
                        // The bus list is cleared even when empty; _isChanged is set only when
                        // something was really removed.
                        data.ListCanBusIndex.Clear();
                    }
                    else if (nCol == colSamplingIndex.Index)
                    {
                        if (data.ListCanSamplingIndex.Count > 0 && data.ListCanSamplingIndex[0].Item2.Count > 0)
                        {
                            _isChanged = true;
                            // The point list is emptied, but the (CAN, points) pair itself stays
                            // in the row.
                            data.ListCanSamplingIndex[0].Item2.Clear();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemClearMap_Click(object sender, EventArgs e)
        {
            try
            {
                // Unlike CancelMap, this clears every row, whether selected or not, and removes
                // the (CAN, points) pairs completely rather than just emptying them.
                foreach (AuxCanIndexMap data in ListBusIndexMap)
                {
                    if (data.ListCanBusIndex.Count > 0 || (data.ListCanSamplingIndex.Count > 0 && data.ListCanSamplingIndex[0].Item2.Count > 0))
                    {
                        _isChanged = true;
                    }
                    data.ListCanBusIndex.Clear();
                    if (data.ListCanSamplingIndex.Count > 0)
                    {
                        data.ListCanSamplingIndex.Clear();
                    }
                }
                dataGridViewBusIndexMap.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemAverageMapCan_Click(object sender, EventArgs e)
        {
            try
            {
                AverageMapCan();
                dataGridViewBusIndexMap.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Clicking the parent item does nothing; mapping by aux type is done by its three submenu
        /// items.
        /// </summary>
        private void MenuItemAverageMapAuxchl_Click(object sender, EventArgs e)
        {
        }

        // 使用单元号平均映射CAN
        private void AverageMapCan()
        {
            try
            {
                // Adds each row's displayed unit number as its CAN bus, for all rows. A row of
                // unit 3 with no bus gets [3]; a row with bus [5] gets [5,3], which
                // VerifyParameIsLegal rejects because it has more than one bus.
                int nCount = ListBusIndexMap.Count;
                for (int i = 0; i < nCount; i++)
                {
                    AuxCanIndexMap data = ListBusIndexMap[i];
                    if (!data.ListCanBusIndex.Contains(data.UnitIDDisplay))
                    {
                        _isChanged = true;
                        data.ListCanBusIndex.Add(data.UnitIDDisplay);
                        if (data.ListCanSamplingIndex.Count > 0)
                        {
                            // Puts the row's first bus into the pair's key again; when a bus
                            // already existed, that first bus and therefore the key stay the same.
                            data.ListCanSamplingIndex[0] = new Tuple<int, List<int>>(data.ListCanBusIndex[0], data.ListCanSamplingIndex[0].Item2);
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
        /// The parent item and items 1 to 8 share this handler; SetBusIndex reads the number from
        /// the clicked item's text, so an item whose text is not 1..MaxBus changes nothing.
        /// </summary>
        private void MenuItemCanBusIndex_Click(object sender, EventArgs e)
        {
            SetBusIndex(sender, colCan.Index);
        }

        /// <summary>
        /// Returns the first bus of the row holding the current cell, or 0 when there is no current
        /// cell, the row is past the list or the row has no bus.
        /// </summary>
        private int GetCurrCellCanID()
        {
            int nCanID = 0;
            try
            {
                if (dataGridViewBusIndexMap.CurrentCell != null)
                {
                    AuxCanIndexMap data = new AuxCanIndexMap();
                    if (ListBusIndexMap.Count > dataGridViewBusIndexMap.CurrentCell.RowIndex)
                    {
                        data = ListBusIndexMap[dataGridViewBusIndexMap.CurrentCell.RowIndex];
                    }
                    if (data.ListCanBusIndex.Count > 0)
                    {
                        nCanID = data.ListCanBusIndex[0];
                    }
                }
                return nCanID;
            }
            catch(Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return nCanID;
            }
        }

        private void MenuItemAuxTypeVoltTemp16_Click(object sender, EventArgs e)
        {
            try
            {
                // Spreads 16 voltage and then 16 temperature points over the rows that share the
                // current row's CAN bus; temperatures are numbered after the voltages, starting at
                // 17.
                List<Tuple<AuxType, int>> ListAuxCount = new List<Tuple<AuxType, int>>();
                ListAuxCount.Add(new Tuple<AuxType, int>(AuxType.Volt, 16));
                ListAuxCount.Add(new Tuple<AuxType, int>(AuxType.Temp, 16));
                AverageMapSamplingIndex(GetCurrCellCanID(), ListAuxCount);

                dataGridViewBusIndexMap.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemAuxTypeTemp60_Click(object sender, EventArgs e)
        {
            try
            {
                List<Tuple<AuxType, int>> ListAuxCount = new List<Tuple<AuxType, int>>();
                // Spreads 60 temperature points over the rows that share the current row's CAN
                // bus, numbered from 1.
                ListAuxCount.Add(new Tuple<AuxType, int>(AuxType.Temp, 60));
                AverageMapSamplingIndex(GetCurrCellCanID(), ListAuxCount);

                dataGridViewBusIndexMap.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemAuxPress_Click(object sender, EventArgs e)
        {
            try
            {
                List<Tuple<AuxType, int>> ListAuxCount = new List<Tuple<AuxType, int>>();
                // Spreads 8 pressure points over the rows that share the current row's CAN bus,
                // numbered from 1.
                ListAuxCount.Add(new Tuple<AuxType, int>(AuxType.Press, 8));
                AverageMapSamplingIndex(GetCurrCellCanID(), ListAuxCount);

                dataGridViewBusIndexMap.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        // 按辅助通道类型及数量平均映射采样点
        private void AverageMapSamplingIndex(Int32 nCanID, List<Tuple<AuxType, Int32>> listAuxCount )
        {
            try
            {
                if (listAuxCount.Count <= 0)
                {
                    return;
                }
                // Rows are chosen by any of their buses, not only the first; when the current row
                // has no bus, nCanID is 0 and only rows that list bus 0 are changed.
                List<AuxCanIndexMap> listShareCan = ListBusIndexMap.FindAll((p) =>
                {
                    return p.ListCanBusIndex.Count > 0 && p.ListCanBusIndex.Contains(nCanID);
                });

                if (listShareCan == null || listShareCan.Count <= 0)
                {
                    return;
                }

                int nShareCANAuxCount = listShareCan.Count;
                int nAuxCountCount = listAuxCount.Count;

                int index = 0;
                for (int k = 0; k < nAuxCountCount; k++)
                {
                    Tuple<AuxType, Int32> value = listAuxCount[k];
                    if (value.Item2 > 0)
                    {
                        // Each row gets count / rows points, at least 1. With 16 points over 3
                        // rows the share is 5: rows get 1..5, 6..10 and 11..15, and point 16 goes
                        // to no row.
                        int nPerAuxCount = value.Item2 / nShareCANAuxCount;
                        // With more rows than points the share is raised to 1, and nEnd caps at
                        // the count: 8 points over 10 rows give rows 0..7 one point each, and the
                        // last two rows get none.
                        if (nPerAuxCount <= 1)
                        {
                            nPerAuxCount = 1;
                        }

                        for (int i = 0; i < nShareCANAuxCount; i++)
                        {
                            AuxCanIndexMap data = listShareCan[i];
                            // A row with no pair gets one keyed on nCanID; an existing pair keeps
                            // its key. Its points are cleared only for the first type, so later
                            // types append to them.
                            if (data.ListCanSamplingIndex.Count <= 0)
                            {
                                data.ListCanSamplingIndex.Add(new Tuple<int, List<int>>(nCanID, new List<int>()));
                            } else if (k == 0)
                            {
                                data.ListCanSamplingIndex[0].Item2.Clear();
                            }

                            // Points are 1-based and offset by index, the total of earlier types:
                            // with index 16 and a share of 5, row 1 gets 22..26.
                            int nStart = index + nPerAuxCount * i;
                            int nEnd = index + Math.Min((i + 1) * nPerAuxCount, value.Item2);
                            for (int j = nStart + 1; j <= nEnd; j++)
                            {
                                data.ListCanSamplingIndex[0].Item2.Add(j);
                            }
                        }

                        // The next type continues numbering after the full count of this one, even
                        // when the division left some points unassigned.
                        index = index + value.Item2;
                    }
                }

                // Set whenever at least one row shares the bus, even if the resulting points equal
                // the old ones.
                _isChanged = true;

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }


        private void SetBusIndex(Object sender, Int32 nCol)
        {
            try
            {
                ToolStripMenuItem item = sender as ToolStripMenuItem;
                if (item == null)
                {
                    return;
                }
                int nValue = 0;
                Int32.TryParse(item.Text, out nValue);

                // A value outside 1..MaxBus, including a text that fails to parse and gives 0,
                // changes no row.
                if (nValue > 0 && nValue <= MaxBus)
                {
                    foreach (DataGridViewRow dgvr in dataGridViewBusIndexMap.SelectedRows)
                    {
                        AuxCanIndexMap data = ListBusIndexMap[dgvr.Index];
                        if (nCol == colCan.Index)
                        {
                            // A row that already has this bus is skipped and not redrawn; a row
                            // with a different bus gains a second one, which validation will
                            // reject.
                            if (data.ListCanBusIndex.Contains(nValue))
                            {
                                continue;
                            }
                            _isChanged = true;
                            data.ListCanBusIndex.Add(nValue);
                            if (data.ListCanSamplingIndex.Count > 0)
                            {
                                data.ListCanSamplingIndex[0] = new Tuple<int, List<int>>(data.ListCanBusIndex[0], data.ListCanSamplingIndex[0].Item2);
                            }
                        }
                        // Only the changed cell is redrawn, not the whole grid.
                        dataGridViewBusIndexMap.Invalidate(dataGridViewBusIndexMap.GetCellDisplayRectangle(nCol, dgvr.Index, false));
                    }
                }
            }
            catch(Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        // 取消并关闭当前界面
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Closing raises FormClosing, which still asks about unsaved edits.
                this.Close();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        // 设置参数
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (VerifyParameIsLegal())
                {
                    MySql.UpdateAuxCANBusIndex(SvrIP, ListBusIndexMap);
                    // _isChanged is cleared before Close so that FormClosing does not ask to save
                    // a second time.
                    _isChanged = false;
                    Close();
                    DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Checks the rows in list order and stops at the first bad one, showing its message. A row
        /// passes only if it has no bus and no points, or exactly one bus with a non-empty point
        /// list that has no 0; any exception counts as failure.
        /// </summary>
        public bool VerifyParameIsLegal()
        {
            try
            {
                foreach (AuxCanIndexMap item in ListBusIndexMap)
                {
                    // More than one bus is refused whether or not the row has points.
                    if (item.ListCanBusIndex.Count > 1)
                    {
                        MessageBox.Show(string.Format("通道{0}CAN映射个数大于1",
                            item.devUidUnitChl_ID_ToString()), Resource.error, 
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    if (item.ListCanSamplingIndex.Count > 0 && item.ListCanSamplingIndex[0].Item2.Count > 0)
                    {
                        if (item.ListCanBusIndex.Count <= 0)
                        {
                            MessageBox.Show(string.Format("通道{0}未设置CAN映射",item.devUidUnitChl_ID_ToString()),
                                Resource.error, 
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }

                        // 0 is refused because points are numbered from 1 and a piece that cannot
                        // be parsed is stored as 0.
                        if (item.ListCanSamplingIndex[0].Item2.Contains(0))
                        {
                            MessageBox.Show(string.Format("通道{0}采样点映射不能设置0",item.devUidUnitChl_ID_ToString()), 
                                Resource.error,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }

                    if (item.ListCanBusIndex.Count > 0 )
                    {
                        // A bus with no points is refused as well, so a row's bus and points must
                        // be set together.
                        if (item.ListCanSamplingIndex.Count <= 0 || item.ListCanSamplingIndex[0].Item2.Count <= 0)
                        {
                            MessageBox.Show(string.Format("通道{0}未设置采样点映射",item.devUidUnitChl_ID_ToString()),
                                Resource.error, 
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                }

                return true;

            }
            catch(Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }
    }
}
