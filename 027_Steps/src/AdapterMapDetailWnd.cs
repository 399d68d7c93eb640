/*
 * Lists the signals mapped to one adapter channel in a virtual-mode grid, and lets the user delete
 * selected rows or clear them all from a context menu. The grid holds no data of its own: Init
 * sets RowCount from _listAdapterSignalItem, and dataGridViewLeft_CellValueNeeded reads each cell
 * from that list by row index. Any change to the list must therefore be followed by resetting
 * RowCount. The first constructor uses the caller's list object and builds a device-group-channel
 * title. The second copies items from an AdapterRtDf into the form's own list.
 */
using Common;
using CommonCtrl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Steps
{
    /// <summary>
    /// 外部设备转换器数据详情
    /// </summary>
    public partial class AdapterMapDetailWnd : Form
    {
        /// <summary>
        /// 设备类型
        /// </summary>
        private DevType.type _devType;
        /// <summary>
        /// 设备ID
        /// </summary>
        private ushort _devID;
        /// <summary>
        /// 通道组号
        /// </summary>
        private int _unitID;
        /// <summary>
        /// 通道号
        /// </summary>
        private int _chlID;
        /// <summary>
        /// 是否能编辑
        /// </summary>
        private bool _enableEdit = true;
        /// <summary>
        /// Only checked in MenuStrip_Opening, where false suppresses the delete/clear menu; the
        /// grid columns are already read-only.
        /// </summary>
        public bool EnableEdit
        {
            get { return _enableEdit; }
            set { _enableEdit = value; }
        }
        /// <summary>
        /// 设备UID
        /// </summary>
        public uint DevUid
        {
            // The setter splits the uid into _devType and _devID through ValueValidate; the getter
            // rebuilds a uid from those two fields.
            set
            {
                _devType = (DevType.type)ValueValidate.GetDevTypeFromDevUid(value);
                _devID = ValueValidate.GetDevIDFromDevUid(value);
            }
            get
            {
                return ValueValidate.MakeDevUid((byte)_devType, _devID);
            }
        }
        /// <summary>
        /// 通道组
        /// </summary>
        public int UnitIDDisplay
        {
            // For Plus devices the group comes from the 1-based channel in blocks of eight: _chlID
            // 10 gives (10-1)/8 = 1, so group 2; _chlID 8 gives 7/8 = 0, so group 1. Other devices
            // return the stored _unitID.
            get
            {
                if (DevType.IsPlus(_devType))
                {
                    int ch_off = (this._chlID - 1) / 8;//成1!防溢出
                    return ch_off + 1;
                }
                return _unitID;
            }
        }
        /// <summary>
        /// 通道号
        /// </summary>
        public int ChlIDDisplay
        {
            // For Plus devices this is the position inside the block of eight: _chlID 10 gives
            // (10-1)%8 = 1, so channel 2; _chlID 8 gives 7, so channel 8.
            get
            {
                if (DevType.IsPlus(_devType))
                {
                    int ch_off = (this._chlID - 1) % 8;//成1!防溢出
                    return ch_off + 1;
                }
                return _chlID;
            }
        }
        /// <summary>
        /// 映射信号集合
        /// </summary>
        private List<AdapterReadElement> _listAdapterSignalItem = new List<AdapterReadElement>();
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="devType"></param>
        /// <param name="devID"></param>
        /// <param name="unitID"></param>
        /// <param name="chlID"></param>
        /// <param name="listReadItem"></param>
        public AdapterMapDetailWnd(DevType.type devType, ushort devID, int unitID, int chlID,
            List<AdapterReadElement> listReadItem)
        {
            InitializeComponent();
            this.Icon = ProgramImage.Icon;
            RefreshLanguage();

            // Stores the reference, not a copy, so the delete and clear actions change the
            // caller's list too.
            this._listAdapterSignalItem = listReadItem;
            _devType = devType;
            _devID = devID;
            _unitID = unitID;
            _chlID = chlID;
            //处理参数显示
            //编号
            string sTemp = string.Format("{0}-{1}-{2}", _devID, UnitIDDisplay, ChlIDDisplay);
            // Overwrites the title set by RefreshLanguage. For example, devID 3 on a Plus device
            // with channel 10 gives the prefix "3-2-2".
            this.Text = sTemp + Common.Resource.Resource.ExtDevConvertMapInfo;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="rtDfItem"></param>
        public AdapterMapDetailWnd(AdapterRtDf rtDfItem)
        {
            InitializeComponent();
            this.Icon = ProgramImage.Icon;
            RefreshLanguage();
            // A null item or null ListItem leaves the list empty, so the grid shows no rows;
            // device fields keep their defaults and the title stays plain.
            if(rtDfItem != null && rtDfItem.ListItem != null)
            {
                foreach(var i in rtDfItem.ListItem)
                {
                    this._listAdapterSignalItem.Add(i);
                }
            }     
        }
        /// <summary>
        /// Replaces designer texts with localized resources; colIndex and colFill keep their
        /// designer headers.
        /// </summary>
        void RefreshLanguage()
        {
            this.Text = Common.Resource.Resource.ExtDevConvertMapInfo;     
            this.colLevelIndex.HeaderText = Common.Resource.Resource.floorID;
            this.colDataIndex.HeaderText = Common.Resource.Resource.DataIndex;
            this.colPlcIndex.HeaderText = "PLC";
            this.colSignal.HeaderText = Common.Resource.Resource.SignalName;
            this.colUnit.HeaderText = Common.Resource.Resource.unit;
            this.MenuItemDel.Text = Common.Resource.Resource.delete;
            this.MenuItemClear.Text = Common.Resource.Resource.Clear;

        }
        /// <summary>
        /// Errors during loading are only logged, so the window still opens, possibly with an empty
        /// grid.
        /// </summary>
        private void AdapterMapDetailWnd_Load(object sender, EventArgs e)
        {
            try
            {
                Init();
            }
            catch (Exception ex) { LogFile.LogErr(ex.ToString()); }
        }
        /// <summary>
        /// In virtual mode, setting RowCount is what makes the grid start asking for cell values;
        /// an empty list gives zero rows.
        /// </summary>
        private void Init()
        {
            try
            {
                //记录总数
                this.dataGridViewLeft.RowCount = this._listAdapterSignalItem.Count;                 
            }
            catch (Exception ex) { LogFile.LogErr(ex.ToString()); }
        }
        private void dataGridViewLeft_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // Negative indexes come from header cells, which have no list item behind them.
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                int count = this._listAdapterSignalItem.Count;
                // Guards against a RowCount larger than the list, which happens if the list
                // shrinks before RowCount is reset.
                if (e.RowIndex >= count)
                {
                    return;
                }
                AdapterReadElement df = this._listAdapterSignalItem[e.RowIndex];
                if (e.ColumnIndex == colIndex.Index)
                {
                    // Display numbering is 1-based: row index 0 shows "1".
                    e.Value = (e.RowIndex + 1).ToString();
                }
                else if (e.ColumnIndex == colDataIndex.Index)
                {
                    e.Value = df.GloIndex.ToString();
                }
                else if (e.ColumnIndex == colLevelIndex.Index)
                {
                    e.Value = df.LevelIndex.ToString();
                }
                else if (e.ColumnIndex == colPlcIndex.Index)
                {
                    // PlcIndex is shown 1-based: 0 becomes "PLC1".
                    e.Value = $"PLC{(df.PlcIndex + 1).ToString()}";
                }
                else if (e.ColumnIndex == colSignal.Index)
                {
                    e.Value = df.Name;
                }
                else if (e.ColumnIndex == colUnit.Index)
                {
                    // colFill matches no branch, so its cells stay blank.
                    e.Value = df.Unit;
                }

            }
            catch (Exception ex) { LogFile.LogErr(ex.ToString()); }
        }
        private void MenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                //集合为null则不可操作
                if (this._enableEdit == false || this._listAdapterSignalItem == null || this._listAdapterSignalItem.Count<=0)
                {
                    e.Cancel = true;
                    return;
                }
                //鼠标在标题行不弹出菜单
                Point pt = this.dataGridViewLeft.PointToClient(Control.MousePosition);
                // The mouse position is converted to grid coordinates; a Y value inside the header
                // height means the click was on the column headers.
                if (pt.Y < this.dataGridViewLeft.ColumnHeadersHeight)
                {
                    e.Cancel = true; //不弹出菜单
                }
            }
            catch (Exception ex) { LogFile.LogErr(ex.ToString()); }
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemDel_Click(object sender, EventArgs e)
        {
            try
            {
                // An alias of the same list, not a copy, so removals here change
                // _listAdapterSignalItem.
                List<AdapterReadElement> listHisFloor = this._listAdapterSignalItem;
                if (this._listAdapterSignalItem.Count <= 0)
                {
                    return;
                }
                if (MessageBox.Show(Common.Resource.Resource.makeSureDelete, Common.Resource.Resource.ask,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                // Each key is used as a row index in both the list and the grid rows, which keeps
                // the two in step for every removed row.
                foreach (KeyValuePair<int, DataGridViewRow> kv in NetCommWnd.GetSelectRow(this.dataGridViewLeft, false))
                {
                    listHisFloor.RemoveAt(kv.Key);
                    this.dataGridViewLeft.Rows.RemoveAt(kv.Key);
                }

                //记录总数
                this.dataGridViewLeft.RowCount = listHisFloor.Count;            
            }
            catch (Exception ex) { LogFile.LogErr(ex.ToString()); }
        }
        /// <summary>
        /// 清空
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemClear_Click(object sender, EventArgs e)
        {
            try
            {
                //记录清空后再刷新
                this._listAdapterSignalItem.Clear();
                // Setting RowCount to zero drops every row; with the list already cleared, no cell
                // request can read a removed item.
                this.dataGridViewLeft.RowCount = 0;
            }
            catch (Exception ex) { LogFile.LogErr(ex.ToString()); }
        }
    }
}
