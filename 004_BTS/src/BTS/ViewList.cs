/*
 * Shows one grid row per tester channel. The grid's columns can be reordered and shown or hidden,
 * and both choices are saved under config keys chosen by the start mode. Load builds the columns
 * and a checkable header menu from the saved order and display lists, and column moves or menu
 * toggles write those lists back. Refresh rebuilds the row list from a channel list, reusing
 * cached row items keyed by server IP and channel text, then starts one background thread. Each
 * second that thread fills, from the database, every row field whose Have flag is false; the test
 * event handlers set or clear those flags so the thread reloads or skips fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Threading;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using Common;
using Network;
using BTS.DownLoad;
using static CommonCtrl.LimitTextBox;
using System.Windows.Forms.DataVisualization.Charting;

namespace BTS
{
	public partial class ViewList : System.Windows.Forms.Form
	{
        /// <summary>
        /// Rows in grid order. Refresh rebuilds this list and the polling thread enumerates it, so
        /// it must only change while that thread is stopped.
        /// </summary>
        List<ListChlItem> _listChl = new List<ListChlItem>();
        /// <summary>
        /// Row items keyed as server IP, "-", then the channel text. Entries are never removed
        /// here, so values already loaded for a channel survive later Refresh calls. Both
        /// LookForChl overloads must build exactly this key.
        /// </summary>
        Dictionary<string, ListChlItem> _dicChl = new Dictionary<string, ListChlItem>();
        /// <summary>
        /// Sort state, reset to column 0 ascending on every Refresh.
        /// </summary>
        private int _currSortIndex = 0;
        private ListSortDirection _currSort;
        Common.SysConfigParam _sysConfig = new Common.SysConfigParam();
        /// <summary>
        /// One column per parameter type, plus the trailing fill column, which is stored under
        /// ROW_NUM.
        /// </summary>
        Dictionary<ListParam.type, ListParamCol> _dicListCol = new Dictionary<ListParam.type, ListParamCol>();
        Dictionary<ListParam.type, ListParamMunuItem> _dicHeadMenu = new Dictionary<ListParam.type, ListParamMunuItem>();
        /// <summary>
        /// Fill column that is always added after the parameter columns. Its DisplayIndex is used
        /// to turn a column position into a header menu position.
        /// </summary>
        private ListParamCol _colFill = null;
        ContextMenuStrip _menuHead = new ContextMenuStrip();
        /// <summary>
        /// Parameter order as saved in the config; it drives column creation and menu item order.
        /// </summary>
        List<ListParam.type> _listParamOrder = new List<ListParam.type>();
        /// <summary>
        /// Parameter types whose columns are visible. RefreshEndTime also checks this list to skip
        /// work for hidden columns.
        /// </summary>
        List<ListParam.type> _listParamDisplay = new List<ListParam.type>();
        /// <summary>
        /// Set by Refresh and read by the polling thread, which takes its server IP for every
        /// database query.
        /// </summary>
        private Client _currentClient = null;
        private NodeEx _currNode = null;
        BTS.DownLoad.DownLoadWnd _downLoadWnd = null;
        public event EventHandler OnSaveConfig;
        public event EventHandler OnUnitSet;
        public SysConfigParam SysConfig
        {
            get { return _sysConfig; }
            set { _sysConfig = value; }
        }
        public BTS.DownLoad.DownLoadWnd DownloadWnd
        {
            get { return _downLoadWnd; }
            set { _downLoadWnd = value; }
        }
        /// <summary>
        /// Cycles through 0 to 3 on each OnTimer call.
        /// </summary>
        internal int _runningImageIndex = 0;

        private const int MAX_QUERY_COUNT = 100;

        /// <summary>
        /// The single polling thread. RefreshFromSql starts it only when none is alive, and Refresh
        /// aborts it before rebuilding the rows.
        /// </summary>
        Thread _thread = null;

        private System.Windows.Forms.ContextMenuStrip _contextMenuStripChlView;
        private System.ComponentModel.IContainer components;
        private CommonCtrl.DataGridViewNF dataGridView;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripBarcode;
        private System.Windows.Forms.ToolStripMenuItem MenuExportBarcode;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripScanBarcode;
        private System.Windows.Forms.ToolStripMenuItem MenuScanDelBarcode;
        private System.Windows.Forms.ToolStripMenuItem MenuScanClearBarcode;
        private System.Windows.Forms.ToolStripMenuItem MenuScanAutoBarcode;
        private System.Windows.Forms.ToolStripMenuItem MenuScanImportBarcode;
        private System.Windows.Forms.ToolStripMenuItem MenuScanExportBarcode;
        private System.Windows.Forms.ToolStripMenuItem menuBarcodeCopy;
        private System.Windows.Forms.ToolStripMenuItem menuScanBarcodeCopy;
        internal System.Windows.Forms.ImageList _imageList;
        private System.Windows.Forms.ToolStripMenuItem menuScanBarcodePaste;

		public ViewList()
		{
			// Windows 窗体设计器支持所必需的
            InitializeComponent();
		}
        private void ViewList_Load(object sender, EventArgs e)
        {
            // The display list has to be loaded before InitListCol and InitMenuHead, because both
            // read it to set column visibility and the menu checks. RefreshLanguage runs last and
            // rewrites the header texts with units.
            _listParamOrder = GetAllParamOrder();
            _listParamDisplay = GetAllParamDisplay();
            InitListCol(_listParamOrder);
            InitMenuHead(_listParamOrder);
            RefreshLanguage();
        }
        /// <summary>
        /// Builds one checkable header menu item per parameter, in the given order, so the menu
        /// lists columns in the same order as the grid.
        /// </summary>
        private void InitMenuHead(List<ListParam.type> allParams)
        {
            _menuHead.Name = "MenuHead";
            _menuHead.AutoSize = true;
            foreach (ListParam.type type in allParams)
            {
                ListParamMunuItem item = new ListParamMunuItem();
                item.Typee = type;
                item.Name = ListParam.Text(type, _sysConfig.sysSet.StartModee);
                item.AutoSize = true;
                item.Text = item.Name;
                item.CheckOnClick = true;
                if (_listParamDisplay.Contains(type))
                {
                    item.Checked = true;
                }
                // The handler is attached only after Checked is set from the saved list, so
                // setting the initial state does not fire Item_CheckedChanged or save the config
                // again.
                item.CheckedChanged += new System.EventHandler(Item_CheckedChanged);
                _menuHead.Items.Add(item);
                _dicHeadMenu[type] = item;
            }
        }
        /// <summary>
        /// Keeps the display list, the column visibility and the saved config in step with a header
        /// menu check box.
        /// </summary>
        private void Item_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is ListParamMunuItem)
            {
                ListParamMunuItem item_ = (ListParamMunuItem)sender;
                if (item_.Checked)
                {
                    if (!_listParamDisplay.Contains(item_.Typee))
                    {
                        _listParamDisplay.Add(item_.Typee);
                    }
                    if (_dicListCol.ContainsKey(item_.Typee))
                    {
                        _dicListCol[item_.Typee].Visible = true;
                    }
                }
                else
                {
                    // Remove does nothing if the type is not in the list, so unchecking twice is
                    // harmless.
                    _listParamDisplay.Remove(item_.Typee);
                    if (_dicListCol.ContainsKey(item_.Typee))
                    {
                        _dicListCol[item_.Typee].Visible = false;
                    }
                }
                // Saves immediately, so the choice is restored by GetAllParamDisplay on the next
                // load.
                SaveAllParamDisplay(_listParamDisplay);
            }
            // Starts the polling thread only if it is not running, so the newly visible columns
            // get filled.
            RefreshFromSql();
        }
        /// <summary>
        /// Moves the matching header menu item to the column's new place, then saves the whole
        /// column order.
        /// </summary>
        private void dataGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                ListParamCol colParam = e.Column as ListParamCol;
                if (colParam == null)
                {
                    return;
                }
                // Only parameter columns have menu items. The fill column has none, so for a
                // column placed after it the menu index is one lower. Example: fill at index 5,
                // column moved to index 7, menu item inserted at 6.
                if (_dicHeadMenu.ContainsKey(colParam.ColType))
                {
                    _menuHead.Items.Remove(_dicHeadMenu[colParam.ColType]);
                    if (colParam.DisplayIndex > _colFill.DisplayIndex)
                    {
                        _menuHead.Items.Insert(colParam.DisplayIndex - 1, _dicHeadMenu[colParam.ColType]);
                    }
                    else
                    {
                        _menuHead.Items.Insert(colParam.DisplayIndex, _dicHeadMenu[colParam.ColType]);
                    }
                }
                // Collects every column in _dicListCol, the fill column included, with its current
                // DisplayIndex.
                List<Tuple<int,ListParam.type>>  _listIndexType=new List<Tuple<int,ListParam.type>>();
                foreach (KeyValuePair<ListParam.type, ListParamCol> info in _dicListCol)
                {
                    _listIndexType.Add(new Tuple<int, ListParam.type>(info.Value.DisplayIndex, info.Value.ColType));
                }

                // Sorting by DisplayIndex gives the parameter types in on-screen left-to-right
                // order.
                IEnumerable<ListParam.type> lstParam=from table in _listIndexType orderby table.Item1 select table.Item2;

                // The saved order is written both to the mode-specific key and through SaveConfig.
                _listParamOrder = lstParam.ToList();
                SaveAllParamOrder(_listParamOrder);
                SaveConfig();
            }
            catch (System.Exception ex)
            {
                Common.LogFile.LogErr(string.Format("dataGridView_ColumnDisplayIndexChanged {0}", ex.ToString()));
            }
        }
        /// <summary>
        /// Returns the saved column order, completed with every known parameter for the current
        /// start mode. The full list and the config key are both chosen by exact StartModee.
        /// </summary>
        private List<ListParam.type> GetAllParamOrder()
        {
            ListParam.type[] all;
            if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.QUAVILOR_MODE)
            {
                all = ListParam.AllParamsQUAVILOR;
            }
            else if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.LG_MODE)
            {
                all = ListParam.AllParamsLG;
            }
            else
            {
                all = ListParam.AllParams;
            }
            List<ListParam.type> listParam = new List<ListParam.type>();
            string strRead = "";
            if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.QUAVILOR_MODE)
            {
                strRead = Common.BTSAuto.Read("ListParamOrderQUAVILOR", "", 1024);
            }
            else if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.LG_MODE)
            {
                strRead = Common.BTSAuto.Read("ListParamOrderLG", "", 1024);
            }
            else
            {
                strRead = Common.BTSAuto.Read("ListParamOrder", "", 1024);
            }
            // The value is integers joined by '-'. Parts that fail to parse, and zeros, are
            // dropped; an empty string splits to one empty part and adds nothing.
            string[] strValues = strRead.Split('-');
            foreach (var item in strValues)
            {
                int nValue = 0;
                if (int.TryParse(item, out nValue))
                {
                    if (nValue != 0)
                    {
                        listParam.Add((ListParam.type)nValue);
                    }
                }
            }
            // Parameters missing from the saved string are appended in their built-in order.
            // Example: saved "3-1" and full list {1,2,3} give [3,1,2]. Saved values outside the
            // full list are kept.
            foreach (var item in all)
            {
                if (!listParam.Contains(item))
                {
                    listParam.Add(item);
                }
            }
            return listParam;
        }
        /// <summary>
        /// Writes the order as integers joined by '-'. Example: [3,1,2] builds "3-1-2-" and is
        /// stored as "3-1-2"; an empty list stores "".
        /// </summary>
        private void SaveAllParamOrder(List<ListParam.type> listParam)
        {
            string strAllParms = string.Empty;
            foreach (var item in listParam)
            {
                // Every item gets a trailing '-', and TrimEnd removes the last one before writing.
                strAllParms += ((int)item).ToString() + "-";
            }

            if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.QUAVILOR_MODE)
            {
                Common.BTSAuto.Write("ListParamOrderQUAVILOR", strAllParms.TrimEnd('-'));
            }
            else if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.LG_MODE)
            {
                Common.BTSAuto.Write("ListParamOrderLG", strAllParms.TrimEnd('-'));
            }
            else
            {
                Common.BTSAuto.Write("ListParamOrder", strAllParms.TrimEnd('-'));
            }
        }
        /// <summary>
        /// Reads the visible parameter list with the same '-'-joined integer format as the order
        /// list.
        /// </summary>
        private List<ListParam.type> GetAllParamDisplay()
        {
            string strRead = "";
            if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.QUAVILOR_MODE)
            {
                strRead = Common.BTSAuto.Read("ListParamsQUAVILOR", "", 1024);
            }
            else if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.LG_MODE)
            {
                strRead = Common.BTSAuto.Read("ListParamsLG", "", 1024);
            }
            else
            {
                strRead = Common.BTSAuto.Read("ListParams", "", 1024);
            }
            string[] strValues = strRead.Split('-');
            List<ListParam.type> typeList = new List<ListParam.type>();
            foreach (var item in strValues)
            {
                int nValue = 0;
                if (int.TryParse(item, out nValue))
                {
                    if (nValue != 0)
                    {
                        typeList.Add((ListParam.type)nValue);
                    }
                }
            }
            // An empty result falls back to the built-in defaults. Because of this, a config saved
            // with every column unchecked comes back with the defaults on the next load.
            if (typeList.Count == 0)
            {
                // The default set is picked by IsQuavilor, while the config key above is picked by
                // exact StartModee.
                if (Common.SystemSet.IsQuavilor(_sysConfig.sysSet.StartModee))
                {
                    typeList.AddRange(ListParam.DefaultLgParams);
                }
                else
                {
                    typeList.AddRange(ListParam.DefaultParams);
                }
            }
            return typeList;
        }
        /// <summary>
        /// Mirrors SaveAllParamOrder but writes the visible list. It is called on every header menu
        /// toggle.
        /// </summary>
        private void SaveAllParamDisplay(List<ListParam.type> listParam)
        {
            string strAllParms = string.Empty;
            foreach (var item in listParam)
            {
                strAllParms += ((int)item).ToString() + "-";
            }
            if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.QUAVILOR_MODE)
            {
                Common.BTSAuto.Write("ListParamsQUAVILOR", strAllParms.TrimEnd('-'));
            }
            else if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.LG_MODE)
            {
                Common.BTSAuto.Write("ListParamsLG", strAllParms.TrimEnd('-'));
            }
            else
            {
                Common.BTSAuto.Write("ListParams", strAllParms.TrimEnd('-'));
            }
        }
        /// <summary>
        /// Rebuilds all grid columns in the given order, adding the fill column last and
        /// registering every column in _dicListCol.
        /// </summary>
        private void InitListCol(List<ListParam.type> allParams)
        {
            this.dataGridView.Columns.Clear();
            foreach (var type in allParams)
            {
                ListParamCol col = new ListParamCol();
                col.DefaultCellStyle.Alignment = ListParam.Alignment(type);
                col.ColType = type;
                col.Name = ListParam.Text(type, _sysConfig.sysSet.StartModee);
                col.HeaderText = col.Name;
                // Headers are the parameter text plus a unit suffix: "(%)" for capacity, a
                // combined Wh over Wh_AH unit for energy efficiency, and the configured unit for
                // any type whose unit type is not n_A.
                col.ChDoubleLen = false;
                Unit.type unitType = ListParam.UnitType(type);
                if (type == ListParam.type.CAPACITY)
                {
                    col.HeaderText += "(%)";
                }
                else if (type == ListParam.type.ENERGY_EFFICIENCY)
                {
                    col.HeaderText += "(" + _sysConfig.SysUnit.GetUnitStr(Unit.type.Wh) + "/" + _sysConfig.SysUnit.GetUnitStr(Unit.type.Wh_AH) + ")"; ;
                }
                else if (unitType != Unit.type.n_A)
                {
                    col.HeaderText += "(" + _sysConfig.SysUnit.GetUnitStr(ListParam.UnitType(type)) + ")";
                }

                // Only the barcode column can be edited; its length and input rules are set in
                // Refresh.
                if (type == ListParam.type.BARCODE)
                {
                    col.ReadOnly = false;
                }
                else
                {
                    col.ReadOnly = true;
                }
                // Sorting is disabled on every column, so columns can be moved but never sorted by
                // header click.
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                col.Width = ListParam.Width(type);
                // Columns left out of the display list are still created, only hidden, so the
                // header menu can show them again without rebuilding the grid.
                if (!_listParamDisplay.Contains(type))
                {
                    col.Visible = false;
                }
                this.dataGridView.Columns.Add(col);
                _dicListCol[col.ColType] = col;
            }
            // The fill column absorbs the spare width to the right of the parameter columns.
            _colFill = new ListParamCol();
            _colFill.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            _colFill.HeaderText = "";
            _colFill.Name = "colFill";
            _colFill.ReadOnly = true;
            _colFill.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dataGridView.Columns.Add(_colFill);
            // Registering the fill column under ROW_NUM lets loops over _dicListCol, such as
            // RefreshUnit, include it.
            _dicListCol[ListParam.type.ROW_NUM] = _colFill;
        }

        /// <summary>
        /// 刷新多语言
        /// </summary>
        public void RefreshLanguage()
        {
            // Sets the menu texts from the resources, renames the header menu items for the
            // current start mode, then rebuilds the column headers and the right-click menu.
            menuBarcodeCopy.Text = Common.Resource.Resource.copy;
            menuScanBarcodeCopy.Text = Common.Resource.Resource.copy;
            MenuExportBarcode.Text = Common.Resource.Resource.exportBarcode;
            MenuScanDelBarcode.Text = Common.Resource.Resource.deleteBarcode;
            MenuScanClearBarcode.Text = Common.Resource.Resource.clearBarcode;
            MenuScanAutoBarcode.Text = Common.Resource.Resource.ManualEntryText4;
            MenuScanImportBarcode.Text = Common.Resource.Resource.importBarcode;
            MenuScanExportBarcode.Text = Common.Resource.Resource.exportBarcode;
            menuScanBarcodePaste.Text = Common.Resource.Resource.paste;
            foreach (var item in _dicHeadMenu)
            {
                item.Value.Text = ListParam.Text(item.Value.Typee, _sysConfig.sysSet.StartModee);
            }

            RefreshUnit();
            InitRightMenu();
        }

        /// <summary>
        /// 刷新列头单位
        /// </summary>
        public void RefreshUnit()
        {
            // Rebuilds every header text from the current start mode and unit settings. Unlike
            // InitListCol, it leaves out the unit suffix when the unit index is Value2Comma or
            // Percentage.
            foreach (var item in _dicListCol)
            {
                ListParamCol col = item.Value;
                col.Name = ListParam.Text(col.ColType, _sysConfig.sysSet.StartModee);
                col.HeaderText = col.Name;
                if (col.ColType == ListParam.type.CAPACITY)
                {
                    col.HeaderText += "(%)";
                }
                else if (col.ColType == ListParam.type.ENERGY_EFFICIENCY)
                {
                    col.HeaderText += "(" + _sysConfig.SysUnit.GetUnitStr(Unit.type.Wh) + "/" + _sysConfig.SysUnit.GetUnitStr(Unit.type.Wh_AH) + ")"; ;
                }
                else if (ListParam.UnitType(col.ColType) != Unit.type.n_A)
                {
                    Unit.UnitIndex unitIndex = _sysConfig.SysUnit.GetUnitIndex(ListParam.UnitType(col.ColType));
                    if (unitIndex != Unit.UnitIndex.Value2Comma && unitIndex != Unit.UnitIndex.Percentage)
                    {
                        col.HeaderText += "(" + _sysConfig.SysUnit.GetUnitStr(ListParam.UnitType(col.ColType)) + ")";
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the shown rows with the given channels and restarts polling.
        /// </summary>
        public void Refresh(List<Common.Channel> listChl, Client client, NodeEx node)
        {
            // The thread enumerates _listChl. Aborting it before _listChl is cleared keeps that
            // enumeration from running while the list changes.
            if (_thread != null && _thread.IsAlive)
            {
                _thread.Abort();
                _thread = null;
            }
            this._currentClient = client;
            this._currNode = node;
            _listChl.Clear();
            _currSort = ListSortDirection.Ascending;
            _currSortIndex = 0;
            // Only channels whose ParallMainChl is null get a row.
            foreach (var item in listChl)
            {
                // A cached item is reused with the new Channel object, so the values already
                // loaded for it stay. A new item has HavePlat cleared and is cached under the same
                // key LookForChl builds.
                if (item.ParallMainChl == null)
                {
                    ListChlItem item_ = LookForChl(client.SvrIP, item);
                    if (item_ != null)
                    {
                        item_.Chl = item;
                    }
                    else
                    {
                        item_ = new ListChlItem(item);
                        string strKey = client.SvrIP + "-" + item.ToString();
                        item_.HavePlat = false;
                        _dicChl[strKey] = item_;
                    }
                    _listChl.Add(item_);
                }
            }
            // A BarcodeLength of 0 means no configured limit, so the column gets 32767 characters.
            if (_sysConfig.sysSet.BarcodeLength == 0)
            {
                _dicListCol[ListParam.type.BARCODE].MaxInputLength = 32767;
            }
            else
            {
                _dicListCol[ListParam.type.BARCODE].MaxInputLength = (int)_sysConfig.sysSet.BarcodeLength;
            }
            // The small-letter setting picks both the input type and the regex applied to the
            // barcode cell.
            if (!_sysConfig.sysSet.AllowSmallLetterBarcode)
            {
                _dicListCol[ListParam.type.BARCODE].TextInputType = InputType.BARCODE_OR_SN;
                _dicListCol[ListParam.type.BARCODE].RegexValue = "^[A-Z0-9+-+---_ ]+$";
            }
            else
            {
                _dicListCol[ListParam.type.BARCODE].TextInputType = InputType.BARCODE_OR_SN_DIR;
                _dicListCol[ListParam.type.BARCODE].RegexValue = "^\\/:*?\"<>|";
            }

            // Setting RowCount to 0 first drops the existing rows before the grid is sized to the
            // new list.
            this.dataGridView.RowCount = 0;
            this.dataGridView.RowCount = _listChl.Count;

            RefreshFromSql();

        }
        /// <summary>
        /// Starts a new background polling thread unless one is alive. A background thread does not
        /// keep the process running on exit.
        /// </summary>
        private void RefreshFromSql()
        {
            if (_thread == null || !_thread.IsAlive)
            {
                _thread = new Thread(new ThreadStart(this.RunThread));
                _thread.IsBackground = true;
                _thread.Start();
            }
        }

        /// <summary>
        /// Clears the loaded flags and the test ID of the affected channels, so the polling thread
        /// resolves the current test again and reloads every field.
        /// </summary>
        public void OnSpecialContinue(Client client, Common.DevType.type devType, UInt16 sDevID, Byte btUnit, UInt64 nChannel)
        {
            if (client == null)
            {
                return;
            }
            // For BTSPlus_Series and later, nChannel is one channel number; LookForChl splits it
            // into unit and channel.
            if (devType >= DevType.type.BTSPlus_Series)
            {
                ListChlItem item_ = LookForChl(client.SvrIP, devType, sDevID, btUnit, (int)nChannel);
                if (item_ != null)
                {
                    item_.HaveTestName = false;
                    item_.HaveStepName = false;
                    item_.HaveBarcode = false;
                    item_.HaveOpenVolt = false;
                    item_.HavePlat = false;
                    item_.TestID = 0;
                    item_.HaveBatteryMass = false;
                    item_.BatteryMassValid = false;

                    item_.HaveSn = false;
                    item_.HaveCreator = false;
                }
            }
            else
            {
                // For older types nChannel is a bit mask where bit i means channel i + 1. Example:
                // mask 0x5 selects channels 1 and 3.
                UInt64 tmp = 0x0001;
                for (int i = 0; i < 64; i++)
                {
                    if ((nChannel & (tmp << i)) != 0)
                    {
                        ListChlItem item_ = LookForChl(client.SvrIP, devType, sDevID, btUnit, i + 1);
                        if (item_ != null)
                        {
                            item_.HaveTestName = false;
                            item_.HaveStepName = false;
                            item_.HaveBarcode = false;
                            item_.HaveOpenVolt = false;
                            item_.HavePlat = false;
                            item_.TestID = 0;
                            item_.HaveBatteryMass = false;
                            item_.BatteryMassValid = false;

                            item_.HaveSn = false;
                            item_.HaveCreator = false;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Fills the row fields that are known from the step when a test starts, so the polling
        /// thread only queries what is still missing.
        /// </summary>
        public void OnStartTest(Client client, List<Common.Channel> listChl, Common.Step step)
        {
            foreach (Channel item in listChl)
            {
                ListChlItem item_ = LookForChl(client.SvrIP, item);
                if (item_ != null)
                {
                    item_.HaveTestName = true;
                    if (SystemSet.IsQuavilor(_sysConfig.sysSet.StartModee))
                    {
                        item_.TestName = step.LgTestName;
                    }
                    else
                    {
                        // Outside Quavilor mode the test name is marked as not loaded, so the
                        // polling thread reads it from the database.
                        item_.HaveTestName = false;
                    }
                    item_.HaveStepName = true;
                    item_.StepName = Path.GetFileNameWithoutExtension(step.StepFileName);
                    item_.HaveBarcode = false;
                    item_.HaveOpenVolt = false;
                    item_.HavePlat = false;
                    item_.TestID = 0;
                    item_.HaveStartTime = false;
                    item_.StartTime = string.Empty;
                    item_.HaveBatteryMass = true;
                    // If BatteryMass does not parse, TryParse leaves value at 0, so both
                    // unparsable and non-positive input take the default branch.
                    double value = 0.0f;
                    Double.TryParse(step.BatteryMass, out value);
                    // The default is 1 g converted to base units, and it is marked invalid so
                    // other code can tell it from a value that was entered.
                    if (value <= 0)
                    {
                        item_.BatteryMass = Common.SystemUnit.ToBaseValue(1f/*物料质量默认值为1g*/, Unit.UnitIndex.g);
                        item_.BatteryMassValid = false;
                    }
                    else
                    {
                        item_.BatteryMass = value;
                        item_.BatteryMassValid = true;
                    }

                    // SN comes from the step, while the creator is cleared and left for the
                    // database.
                    item_.HaveSn = true;
                    item_.SN = step.SN;
                    item_.Creator = string.Empty;
                    item_.HaveCreator = false;

                    // End values belong to the previous run, so they are cleared here. The thread
                    // reloads them only after the channel stops running.
                    item_.HaveEndVolt = false;
                    item_.EndVolt = 0.0d;
                    item_.HaveEndCap = false;
                    item_.EndCap = 0.0d;
                    item_.HaveEndTime = false;
                    item_.EndTime = string.Empty;

                    item_.HaveQuavilorMes = false;
                }

            }
        }

        /// <summary>
        /// Handles test IDs reported for a group of channels. objTestIDs must be a list of
        /// ChlTestID; anything else is ignored.
        /// </summary>
        public void OnStartTestID(string strSvrIP, Byte btDevType, UInt16 sDevID, Byte btUnitID, object objTestIDs)
        {
            List<BTSCS.PacketSendTestIDResp.ChlTestID> listChl = objTestIDs as List<BTSCS.PacketSendTestIDResp.ChlTestID>;
            if (listChl == null)
            {
                return;
            }
            foreach (var item in listChl)
            {
                ListChlItem item_ = LookForChl(strSvrIP, (Common.DevType.type)btDevType, sDevID, btUnitID, (int)item.ChlID);
                if (item_ != null)
                {
                    item_.HaveCreator = false;
                    item_.HaveBarcode = false;
                    item_.HaveOpenVolt = false;
                    item_.HavePlat = false;
                    // The start time is reloaded only when the test ID actually changes, while the
                    // barcode, open voltage, plat, creator and MES info are always reloaded.
                    if (item_.TestID != item.TestID)
                    {
                        item_.TestID = item.TestID;
                        item_.HaveStartTime = false;
                    }

                    item_.HaveQuavilorMes = false;
                }
            }
        }

        /// <summary>
        /// Looks up a row by server IP and channel. Returns null for channels that have not been
        /// passed to Refresh.
        /// </summary>
        public ListChlItem LookForChl(string strSvrIP, Channel chl)
        {
            string strKey = strSvrIP + "-" + chl.ToString();
            if (_dicChl.ContainsKey(strKey))
            {
                return _dicChl[strKey];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Builds the same key as Refresh from raw device fields, for callers that have no Channel
        /// object.
        /// </summary>
        public ListChlItem LookForChl(string strSvrIP, Common.DevType.type devType, UInt16 sDevID, Byte btUnitID, int nChlID)
        {
            string strKey;
            // For BTSPlus_Series and later, btUnitID is ignored and the flat channel number is
            // split into groups of eight: unit = (n-1)/8+1 and channel = (n-1)%8+1. Example: n =
            // 10 gives unit 2, channel 2; n = 8 gives unit 1, channel 8.
            if (devType >= Common.DevType.type.BTSPlus_Series)
            {
                strKey = strSvrIP + "-" + string.Format("{0}-{1}-{2}-{3}", devType, sDevID, (nChlID - 1) / 8 + 1, (nChlID - 1) % 8 + 1);
            }
            else
            {
                strKey = strSvrIP + "-" + string.Format("{0}-{1}-{2}-{3}", devType, sDevID, btUnitID, nChlID);
            }
            if (_dicChl.ContainsKey(strKey))
            {
                return _dicChl[strKey];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Repaints the grid and moves the running image index on one step, wrapping from 3 back to
        /// 0.
        /// </summary>
        public void OnTimer()
        {
            this.dataGridView.Invalidate();
            _runningImageIndex = (_runningImageIndex + 1) % 4;
        }



        /// <summary>
        /// Clears the barcode of one row so the polling thread reads it again from the database.
        /// </summary>
        public void ReasetBarcode(string strSvrIP, Common.DevType.type devType, UInt16 sDevID, Byte btUnitID, int nChlID)
        {
            ListChlItem item_ = LookForChl(strSvrIP, devType, sDevID, btUnitID, nChlID);
            if (item_ != null)
            {
                item_.Barcode = string.Empty;
                item_.HaveBarcode = false;
            }
        }

        /// <summary>
        /// Polling loop: about once a second it goes through every row and loads missing fields for
        /// the row's current test.
        /// </summary>
        private void RunThread()
        {
            try
            {
                while (true)
                {
                    foreach (var item in _listChl)
                    {

                        // A stored ID of 0 means the test is not known yet, so it is looked up by
                        // device, unit and channel on every pass until a non-zero ID comes back.
                        UInt32 nTestID = item.TestID;
                        if (nTestID == 0)
                        {
                            nTestID = Common.MySql.GetCurrTestID(_currentClient.SvrIP, (byte)item.Chl.DevType, (int)item.Chl.DevID, (int)item.Chl.UnitID, item.Chl.ChlID);
                        }
                        // Rows whose test ID is still 0 are skipped on this pass and are not
                        // changed.
                        if (nTestID != 0)
                        {
                            // While the channel runs, the end values are cleared on every pass.
                            // Once it stops, they are loaded from the test record.
                            if (item.Chl.IsRunning)
                            {
                                item.HaveEndVolt = false;
                                item.EndVolt = 0.0d;
                                item.HaveEndCap = false;
                                item.EndCap = 0.0d;

                                item.HaveEndTime = false;
                                item.EndTime = string.Empty;
                            }
                            else
                            {
                                // These two run on every pass for a stopped channel; each one
                                // returns early once its own Have flag is set.
                                RefreshEndVoltCap(item, nTestID);
                                RefreshEndTime(item, nTestID);
                            }

                            if (!item.HaveTestName)
                            {
                                RefreshTestName(item, nTestID);
                            }
                            if (!item.HaveStartTime)
                            {
                                RefreshStartTime(item, nTestID);
                            }
                            if (!item.HaveBarcode)
                            {
                                RefreshBarcode(item, nTestID);
                            }
                            if (!item.HaveOpenVolt)
                            {
                                RefreshOpenVolt(item, nTestID);
                            }
                            if (!item.HavePlat)
                            {
                                RefreshPlat(item, nTestID);
                            }
                            if (!item.HaveStepName)
                            {
                                RefreshStepName(item, nTestID);
                            }
                            if (!item.HaveSn)
                            {
                                RefreshSn(item, nTestID);
                            }
                            if (!item.HaveCreator)
                            {
                                RefreshCreator(item, nTestID);
                            }
                            if (!item.HaveBatteryMass)
                            {
                                RefreshBatteryMass(item, nTestID);
                            }
                            if(!item.HaveQuavilorMes)
                            {
                                RefreshQuavilorMesBindInfo(item, nTestID);
                            }

                            // Storing the resolved ID means later passes skip the current test
                            // lookup until an event handler resets TestID to 0.
                            item.TestID = nTestID;
                        }
                    }
                    // Waits one second between passes over all rows.
                    Thread.Sleep(1000);
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                // Expected when Refresh aborts the thread. Any other exception is logged and also
                // ends the loop, so polling stops until RefreshFromSql starts a new thread.
                Common.LogFile.LogDebug("线程退出");
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Sets a stopped channel's end time once per test, from the reserved pause time, the test
        /// record or the local data file. It then sets HaveEndTime so the work is not repeated.
        /// </summary>
        private void RefreshEndTime(ListChlItem item, UInt32 nTestID)
        {
            try
            {
                if (_currentClient == null)
                {
                    return;
                }

                // No query runs unless the end time or running duration column is visible.
                bool needRefeshEndTime = false;
                foreach (var param in _listParamDisplay)
                {
                    if (param == ListParam.type.END_TIME || param == ListParam.type.RUNNING_DURATION)
                    {
                        needRefeshEndTime = true;
                        break;
                    }
                }
                if (!needRefeshEndTime)
                {
                    return;
                }

                // For BTS9000_Series and later, in the listed cycle work types with free time
                // enabled, the end time comes from ReservePauseTime instead of the database.
                if (item.Chl.DevType >= DevType.type.BTS9000_Series)
                {
                    if (item.Chl.WorkTypee == WorkType.type.DCcycleWork
                        || item.Chl.WorkTypee == WorkType.type.DCCVcycleWork
                        || item.Chl.WorkTypee == WorkType.type.PtchCycleWork
                        || item.Chl.WorkTypee == WorkType.type.ACimpedence
                        || item.Chl.WorkTypee == WorkType.type.MutilChaDisCycleWork)
                    {
                        if (item.Chl.Dev != null && item.Chl.Dev.EnableFreeTime && item.Chl.ReservePauseTime != 0)
                        {
                            // ReservePauseTime is taken as seconds since 1970. The 1970 base is
                            // converted to local time and then shifted back by the configured time
                            // zone hours.
                            DateTime dt1970 = System.TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
                            DateTime dtStart = dt1970.AddSeconds(item.Chl.ReservePauseTime);
                            dtStart = dtStart.AddHours(-1 * Common.ValueValidate.GetCurrTimeZone());

                            item.EndTime = dtStart.ToString("yyyy-MM-dd HH:mm:ss");
                            item.HaveEndTime = true;
                        }
                    }
                }

                // Once an end time is known, from the branch above or an earlier pass, the
                // database is not queried.
                if (item.HaveEndTime)
                {
                    return;
                }
                // The record is queried only while EndTime is blank. A stale non-empty value
                // reaches the failure branch below without a query.
                if (String.IsNullOrWhiteSpace(item.EndTime))
                {
                    string strSql = "select * from test where dev_uid = " + Common.ValueValidate.MakeDevUid((byte)item.Chl.DevType, (int)item.Chl.DevID)
                        + " and unit_id = " + item.Chl.UnitID + " and chl_id = " + item.Chl.ChlID + " and test_id = " + nTestID;
                    DataView dv = Common.MySqlHelper.Execute(_currentClient.SvrIP, strSql);
                    if (dv.Count > 0)
                    {
                        DateTime dateStart = Sql.ParseDateTime(dv, 0, "start_time");
                        DateTime dateEnd = Sql.ParseDateTime(dv, 0, "end_time");
                        // Years before 1900 are treated as unset dates. The end time is used only
                        // if the test lasted at least 2 seconds; a shorter span leaves it to the
                        // fallback.
                        if (dateEnd.Year >= 1900 && dateStart.Year >= 1900)
                        {
                            TimeSpan tsTemp = dateEnd - dateStart;
                            if (tsTemp.TotalSeconds >= 2)
                            {
                                item.EndTime = dateEnd.ToString("yyyy-MM-dd HH:mm:ss");
                                item.HaveEndTime = true;
                            }
                        }

                        if (string.IsNullOrWhiteSpace(item.EndTime))
                        {
                            if (item.Chl.SvrIP == "127.0.0.1")
                            {
                                item.EndTime = GetEndTimeFromNdc(item, Sql.ParseStr(dv, 0, "ndc_path"));
                                item.HaveEndTime = true;
                            }
                        }
                    }
                }
                // Failure is logged, and the flag is still set so the lookup is not retried on
                // every pass. Only a handler clearing HaveEndTime, or a running pass, starts it
                // again.
                if (!item.HaveEndTime)
                {
                    Common.LogFile.LogErr(string.Format("{0}-{1}获取结束时间失败", item.Chl.ToString(), nTestID));
                    item.HaveEndTime = true;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
    }
}
