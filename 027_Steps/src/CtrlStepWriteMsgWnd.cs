/*
 * Edits the per-PLC control items of a step: each item has a PLC choice, a level number and write
 * messages that are either free-form custom frames or protocol-specific register writes. Load
 * works on a clone of CtrlParam. The left grid edits that list, and the clicked row becomes the
 * current item whose messages appear in one of two overlapping grids chosen by its protocol. All
 * three grids run in virtual mode: CellValueNeeded reads the model and CellValuePushed writes
 * edits back, while menu actions change the lists and reset RowCount. OK validates levels and
 * writes the list back; Cancel discards it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Linq;

namespace Steps
{
    /// <summary>
    /// 步骤设置--写入信息
    /// </summary>
    public partial class CtrlStepWriteMsgWnd : Form
    {
        /// <summary>
        /// Dirty flag raised by every edit path: cell changes made outside loading, inserts,
        /// deletes, pastes and accepted dialogs. The form never clears it, so a caller reads
        /// IsChanged after the dialog has closed.
        /// </summary>
        private bool _isChanged = false;
        public bool IsChanged
        {
            get { return _isChanged; }
            set { _isChanged = value; }
        }

        /// <summary>
        /// 可编辑属性
        /// </summary>
        private bool _enableEdit = true;
        /// <summary>
        /// Read in Load to set column read-only states, and again each time a context menu opens or
        /// a sub-dialog is launched. It should be set before the form is shown, because changing it
        /// later affects menus and dialogs but not the column states already applied.
        /// </summary>
        public bool EnableEdit
        {
            get { return _enableEdit; }
            set { _enableEdit = value; }
        }

        /// <summary>
        /// Mutes the three CellValueChanged handlers and Control_TextChanged while code, not the
        /// user, fills the grids. It is true from construction until the end of Load, and again
        /// during each SetCurrInfo.
        /// </summary>
        private bool _isLoading = false;
        /// <summary>
        /// Its protocol list sets how many PLCs exist (SetPlcItem) and which protocol each PLC
        /// index maps to. It also provides the level and write-element lookups used by the editors,
        /// so it must be assigned before the form loads.
        /// </summary>
        private Common.AdapterConfigInfo _adapter = new Common.AdapterConfigInfo();
        public Common.AdapterConfigInfo Adapter
        {
            get { return _adapter; }
            set
            {
                _adapter = value;
            }
        }

        /// <summary>
        /// 控制参数
        /// </summary>
        public Common.AdapterCtrlCustomParam _ctrlParam = new Common.AdapterCtrlCustomParam();
        /// <summary>
        /// Input and output of the dialog. Load works on a clone of it, and only a successful OK
        /// replaces its ListCtrlItem with the edited list.
        /// </summary>
        public Common.AdapterCtrlCustomParam CtrlParam
        {
            get { return _ctrlParam; }
            set { _ctrlParam = value; }
        }

        /// <summary>
        /// Working copy of the control items, taken from the clone in Init. The left grid's rows
        /// map one to one onto it by index, and dataGridViewPlc.RowCount is reset to its Count
        /// after every structural change.
        /// </summary>
        private List<Common.AdapterCtrlCustomItem> _listCtrlItem = new List<Common.AdapterCtrlCustomItem>();
        /// <summary>
        /// Item whose messages the right pane shows. Null means no item is selected: the custom
        /// grid is then shown empty and the right-hand menus refuse to open.
        /// </summary>
        private Common.AdapterCtrlCustomItem _currPlc;
        /// <summary>
        /// Copy buffers, one per grid, holding clones made at copy time. They live for the whole
        /// dialog, so rows copied under one PLC item can be pasted under another. Each Clear menu
        /// also empties its own buffer.
        /// </summary>
        private List<Common.AdapterCtrlCustomItem> _listCopyPlc = new List<Common.AdapterCtrlCustomItem>();
        private List<Common.AdapterCtrlCustomMsg> _listCopyCustomMsg = new List<Common.AdapterCtrlCustomMsg>();
        private List<Common.AdapterCtrlSpecifyMsg> _listCopySpcMsg = new List<Common.AdapterCtrlSpecifyMsg>();

        public CtrlStepWriteMsgWnd()
        {
            // Set before InitializeComponent so that value-changed events raised while the
            // designer code and Init fill the grids are not counted as user edits. Load clears it.
            _isLoading = true;
            InitializeComponent();
            // Overwrites the designer's fixed texts with localized resource strings, so text
            // changes belong in the resources rather than in the designer.
            RefreshLanguage();
            this.Icon = Common.ProgramImage.Icon;
        }

        //显示
        private void CtrlStepWriteMsgWnd_Load(object sender, EventArgs e)
        {
            // 初始化
            Init();
            // Column read-only states follow EnableEdit only from this point. Init runs first, so
            // the grids already have their rows.
            SetDataGridViewEnabled(_enableEdit);
            _isLoading = false;
        }

        private void CtrlStepWriteMsgWnd_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closes every helper tool window still open so none outlives the dialog, then empties
            // both lists. Any exception is only logged, so closing the dialog itself is not
            // blocked.
            try
            {
                foreach (AdapterDataConvertTool tool in _listDataConvertTool)
                {
                    if (tool != null)
                    {
                        tool.Close();
                    }
                }
                _listDataConvertTool.Clear();

                foreach (AdapterCheckTool tool in _listCheckTool)
                {
                    if (tool != null)
                    {
                        tool.Close();
                    }
                }
                _listCheckTool.Clear();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void RefreshLanguage()
        {
            // Every text comes from the shared resource class. The request, head and tail headers
            // set here are rewritten later by SetDataContentTypeColumnHeaderText whenever a custom
            // row is selected.
            this.Text = Common.Resource.Resource.ExternalAdapterParam;

            menuStripTop.Text = Common.Resource.Resource.tools;
            MenuItemDataConvertTool.Text = Common.Resource.Resource.DataConvertTool;
            MenuItemCheckDataTool.Text = Common.Resource.Resource.CheckTool;

            colLevel.HeaderText = Common.Resource.Resource.floorID;
            colDataContentFormat.HeaderText = Common.Resource.Resource.DataContentFormat;
            colInputType.HeaderText = Common.Resource.Resource.StringInputType;

            PlcMenuItemInsertDown.Text = Common.Resource.Resource.InsertDown;
            PlcMenuItemInsertUp.Text = Common.Resource.Resource.InsertUp;
            PlcMenuItemDelete.Text = Common.Resource.Resource.delete;
            PlcMenuItemCopy.Text = Common.Resource.Resource.copy;
            PlcMenuItemPaste.Text = Common.Resource.Resource.paste;
            PlcMenuItemNextLine.Text = Common.Resource.Resource.PasteNextLine;
            PlcMenuItemClear.Text = Common.Resource.Resource.Clear;

            colSpcName.HeaderText = Common.Resource.Resource.Name;
            colFunType.HeaderText = Common.Resource.Resource.FunType;
            colRegAddr.HeaderText = Common.Resource.Resource.RegisterAdrress;
            colRegBitAddr.HeaderText = Common.Resource.Resource.RegBitAddr;
            colDataBuf.HeaderText = Common.Resource.Resource.data;
            colSpcExtraOperation.HeaderText = Common.Resource.Resource.ExtraOperation;

            MenuItemInsertDown.Text = Common.Resource.Resource.InsertDown;
            MenuItemInsertUp.Text = Common.Resource.Resource.InsertUp;
            MenuItemDelete.Text = Common.Resource.Resource.delete;
            MenuItemCopy.Text = Common.Resource.Resource.copy;
            MenuItemPaste.Text = Common.Resource.Resource.paste;
            MenuItemNextLine.Text = Common.Resource.Resource.PasteNextLine;
            MenuItemClear.Text = Common.Resource.Resource.Clear;

            colName.HeaderText = Common.Resource.Resource.Name;
            colReqData.HeaderText = Common.Resource.Resource.RequestFrameData;
            colRespHead.HeaderText = Common.Resource.Resource.ResponseHeader;
            colRespTail.HeaderText = Common.Resource.Resource.ResponseEndOfFrame;
            colRespLen.HeaderText = Common.Resource.Resource.ResponseFrameLen;
            colCustomExtraOperation.HeaderText = Common.Resource.Resource.ExtraOperation;

            CustomMenuItemInsertDown.Text = Common.Resource.Resource.InsertDown;
            CustomMenuItemInsertUp.Text = Common.Resource.Resource.InsertUp;
            CustomMenuItemDelete.Text = Common.Resource.Resource.delete;
            CustomMenuItemCopy.Text = Common.Resource.Resource.copy;
            CustomMenuItemPaste.Text = Common.Resource.Resource.paste;
            CustomMenuItemNextLine.Text = Common.Resource.Resource.PasteNextLine;
            CustomMenuItemClear.Text = Common.Resource.Resource.Clear;

            btnOK.Text = Common.Resource.Resource.ok;
            btnCancel.Text = Common.Resource.Resource.cancel;
        }

        private void Init()
        {
            try
            {
                // Cloning first means all edits land on a copy. Cancel can then simply close, and
                // only btnOK writes the list back into _ctrlParam.
                _listCtrlItem = _ctrlParam.Clone().ListCtrlItem;
                dataGridViewPlc.RowCount = _listCtrlItem.Count;

                //0-Custom
                dataGridViewCustomWriteInfoGroup.Location = dataGridViewPlc.Location;
                // Both message grids are moved onto the same spot and height as the PLC grid
                // inside panelMsg. They overlap, and SetCurrInfo switches between them by Visible
                // alone.
                dataGridViewCustomWriteInfoGroup.Height = dataGridViewPlc.Height;
                
                //>0-Other
                if (_currPlc == null || _currPlc.ProtoType == Common.AdapterEnum.ProtocolTypes.Custom)
                {
                    // Until an item with a non-custom protocol becomes current, the specify grid
                    // stays hidden and the custom grid is the one on show.
                    dataGridViewSpecifyWriteInfoGroup.Visible = false;
                }
                dataGridViewSpecifyWriteInfoGroup.Location = dataGridViewPlc.Location;
                dataGridViewSpecifyWriteInfoGroup.Height = dataGridViewPlc.Height;

                //datacontentformat
                colDataContentFormat.Items.Clear();
                // Combo items are the display texts from AdapterEnum.Text. CellValuePushed turns
                // the chosen text back into an enum with GetDataContentTypes, so both conversions
                // must agree.
                foreach (Common.AdapterEnum.DataContentTypes item in Common.AdapterEnum.DefaultWriteDataContentTypes)
                {
                    colDataContentFormat.Items.Add(Common.AdapterEnum.Text(item));
                }

                //inputtype
                colInputType.Items.Clear();
                foreach (Common.AdapterEnum.InputTypes item in Common.AdapterEnum.DefaultInputTypes)
                {
                    colInputType.Items.Add(Common.AdapterEnum.Text(item));
                }

                // The PLC names and function types are filled before the first item is shown, so
                // the combo cells already have items when the grids ask for values.
                SetPlcItem();
                SetFunType();

                // When the list has items, the first one becomes current. With an empty list,
                // _currPlc stays null and the right pane remains an empty custom grid.
                if (_listCtrlItem.Count > 0)
                {
                    SetCurrInfo(_listCtrlItem[0]);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        public void SetPlcItem()
        {
            try
            {
                colPlc.Items.Clear();
                // Adds one entry per protocol in the adapter, numbered from 1: three protocols
                // give PLC1, PLC2 and PLC3. CellValuePushed feeds the chosen text to SetPlcIndex
                // and then uses PlcIndex as a position in ListProtoType.
                int c = _adapter.ListProtoType.Count;
                for (int i = 0; i < c; i++)
                {
                    colPlc.Items.Add(string.Format("PLC{0}", i + 1));
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        public void SetFunType()
        {
            try
            {
                List<Common.AdapterEnum.FunTypes> listFunType = new List<Common.AdapterEnum.FunTypes>();
                // With no current item, the default Modbus TCP write function types are offered.
                // Otherwise the list comes from the current item's protocol.
                if (_currPlc == null)
                {
                    listFunType = Common.AdapterEnum.DefaultModbusTcpWriteFunTypes.ToList();
                }
                else
                {
                    listFunType = Common.AdapterEnum.GetAllFunTypes(_currPlc.ProtoType, false);
                }

                int size = listFunType.Count;
                colFunType.Items.Clear();
                // An empty first entry lets a cell show no function type. The remaining entries
                // are TipText strings, which CellValuePushed maps back with
                // GetFunTypesFromTipText.
                colFunType.Items.Add(string.Empty);
                for (int i = 0; i < size; i++)
                {
                    colFunType.Items.Add(Common.AdapterEnum.TipText(listFunType[i]));
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Makes plc the current item and rebuilds the right pane for it. Row counts are zeroed
        /// first so the virtual grids drop the previous item's rows; then the grid matching the
        /// protocol is shown and sized from the new item's list. Passing null shows an empty custom
        /// grid.
        /// </summary>
        public void SetCurrInfo(Common.AdapterCtrlCustomItem plc)
        {
            try
            {
                // The grids raise value-changed events while rows are rebuilt, and this flag keeps
                // those events from marking the dialog as changed.
                _isLoading = true;
                _currPlc = plc;
                dataGridViewCustomWriteInfoGroup.RowCount = 0;
                dataGridViewSpecifyWriteInfoGroup.RowCount = 0;

                // A null item or the Custom protocol uses the free-form custom grid. Every other
                // protocol uses the register-style specify grid.
                if (_currPlc == null || _currPlc.ProtoType == Common.AdapterEnum.ProtocolTypes.Custom)
                {
                    dataGridViewCustomWriteInfoGroup.RowCount = GetCustomRowCount();
                    dataGridViewCustomWriteInfoGroup.Visible = true;
                    dataGridViewSpecifyWriteInfoGroup.Visible = false;
                }
                else
                {
                    //0-Specify
                    dataGridViewCustomWriteInfoGroup.Visible = false;
                    dataGridViewSpecifyWriteInfoGroup.Visible = true;
                    // Function types depend on the protocol, so the combo items are rebuilt before
                    // RowCount makes the grid request values from them.
                    SetFunType();

                    dataGridViewSpecifyWriteInfoGroup.RowCount = GetSpecifyRowCount();

                    // Header texts are chosen from the data content type of the custom grid's
                    // current row, if that row exists in the new item's custom list. If it does
                    // not, the method returns at this point.
                    if (dataGridViewCustomWriteInfoGroup.CurrentCell != null)
                    {
                        List<Common.AdapterCtrlCustomMsg> listMsg = GetListCustomMsg();
                        int size = listMsg.Count;

                        if (dataGridViewCustomWriteInfoGroup.CurrentCell.RowIndex >= size)
                        {
                            return;
                        }
                        Common.AdapterCtrlCustomMsg customMsg = listMsg[dataGridViewCustomWriteInfoGroup.CurrentCell.RowIndex];
                        SetDataContentTypeColumnHeaderText(customMsg.DataContentType);
                    }
                }

                _isLoading = false;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Picks one of two resource sets for the request, head and tail headers: NumberStr rows
        /// use the first set and every other type uses the second. Called whenever the selected
        /// custom row or its content type changes.
        /// </summary>
        private void SetDataContentTypeColumnHeaderText(Common.AdapterEnum.DataContentTypes t)
        {
            if (t == Common.AdapterEnum.DataContentTypes.NumberStr)
            {
                colReqData.HeaderText = Common.Resource.Resource.RequestFrameData;
                colRespHead.HeaderText = Common.Resource.Resource.ResponseHeader;
                colRespTail.HeaderText = Common.Resource.Resource.ResponseEndOfFrame;
            }
            else
            {
                colReqData.HeaderText = Common.Resource.Resource.ReqFrameData;
                colRespHead.HeaderText = Common.Resource.Resource.ResHeader;
                colRespTail.HeaderText = Common.Resource.Resource.ResEnd;
            }
        }

        /// <summary>
        /// NumberStr rows keep their input-type cell locked whatever EnableEdit says. Other rows
        /// are editable only when editing is enabled. Called for each row as its content-type cell
        /// is painted, and again when that combo changes.
        /// </summary>
        private void SetColumnInputTypeReadOnly(Common.AdapterEnum.DataContentTypes t, int nRow)
        {
            if (t == Common.AdapterEnum.DataContentTypes.NumberStr)
            {
                dataGridViewCustomWriteInfoGroup.Rows[nRow].Cells[colInputType.Index].ReadOnly = true;
            }
            else
            {
                dataGridViewCustomWriteInfoGroup.Rows[nRow].Cells[colInputType.Index].ReadOnly = !_enableEdit;
            }
        }

        #region Tools Menu Bar
        /// <summary>
        /// Open data-conversion tool windows. Each is added when opened and removed by its own
        /// FormClosed handler; any still open are closed together with this dialog.
        /// </summary>
        private List<AdapterDataConvertTool> _listDataConvertTool = new List<AdapterDataConvertTool>();
        private void MenuItemDataConvertTool_Click(object sender, EventArgs e)
        {
            try
            {
                // Each click opens a new modeless window, so several can be open at once.
                AdapterDataConvertTool dataConvertTool = new AdapterDataConvertTool();
                // The handler is subscribed before Show, so the window removes itself from the
                // list however it is closed.
                dataConvertTool.FormClosed += new FormClosedEventHandler(AdapterDataConvertTool_FormClosed);
                // Show(this) makes the dialog the owner. The window is then centred on the dialog:
                // a dialog at X 100 and 870 wide with a 400-wide tool gives X 100 + 235 = 335.
                dataConvertTool.Show(this);
                dataConvertTool.Location = new System.Drawing.Point(Location.X + (this.Width - dataConvertTool.Width) / 2, Location.Y + (this.Height - dataConvertTool.Height) / 2);
                _listDataConvertTool.Add(dataConvertTool);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void AdapterDataConvertTool_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                AdapterDataConvertTool form = sender as AdapterDataConvertTool;
                if (form != null)
                {
                    // The window is found by reference. -1 means it is no longer in the list, and
                    // nothing is done.
                    int n = _listDataConvertTool.IndexOf(form);
                    if (n != -1)
                    {
                        _listDataConvertTool[n] = null;
                        _listDataConvertTool.RemoveAt(n);
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Open check-tool windows, tracked and removed exactly like the data-conversion tools
        /// above.
        /// </summary>
        private List<AdapterCheckTool> _listCheckTool = new List<AdapterCheckTool>();
        private void MenuItemCheckDataTool_Click(object sender, EventArgs e)
        {
            try
            {
                AdapterCheckTool checkTool = new AdapterCheckTool();
                checkTool.FormClosed += new FormClosedEventHandler(AdapterCheckTool_FormClosed);
                checkTool.Show(this);
                // Centred over the dialog with the same arithmetic as the data-conversion tool.
                checkTool.Location = new System.Drawing.Point(Location.X + (this.Width - checkTool.Width) / 2, Location.Y + (this.Height - checkTool.Height) / 2);
                _listCheckTool.Add(checkTool);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void AdapterCheckTool_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                AdapterCheckTool form = sender as AdapterCheckTool;
                if (form != null)
                {
                    int n = _listCheckTool.IndexOf(form);
                    if (n != -1)
                    {
                        _listCheckTool[n] = null;
                        _listCheckTool.RemoveAt(n);
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        #endregion Tools Menu Bar

        #region DataGridViewPLC
        /// <summary>
        /// CurrentItemChanged Check
        /// </summary>
        private void dataGridViewPlc_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks carry -1 indexes, and rows past the list end have no item, so both
                // are ignored.
                if (e.RowIndex < 0 || e.ColumnIndex < 0) { return; }
                if (_listCtrlItem == null) { return; }
                int size = _listCtrlItem.Count;
                if (e.RowIndex >= size) { return; }

                // Only a click on a different item switches the pane. Clicking the current row
                // again leaves the message grids and any open edits alone.
                if (_listCtrlItem[e.RowIndex] != _currPlc)
                {
                    // Any cell still being edited in the message grids is committed first, so
                    // CellValuePushed writes it into the old item's lists before _currPlc changes.
                    // Otherwise the pending value would be stored into the new item.
                    dataGridViewCustomWriteInfoGroup.EndEdit();
                    dataGridViewSpecifyWriteInfoGroup.EndEdit();
                    SetCurrInfo(_listCtrlItem[e.RowIndex]);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewPlc_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0) { return; }
                List<Common.AdapterCtrlCustomItem> list = _listCtrlItem;
                int nCtrlItemCount = list.Count;
                if (e.RowIndex >= nCtrlItemCount) { return; }
                Common.AdapterCtrlCustomItem ctrlItem = list[e.RowIndex];

                if (e.ColumnIndex == colPlcIndex.Index)
                {
                    // The # column is computed from the row position, so it renumbers itself after
                    // inserts and deletes.
                    e.Value = (e.RowIndex + 1).ToString();
                }
                else if (e.ColumnIndex == colPlc.Index)
                {
                    // GetPlcString supplies the text for the PLC combo cell. A value not among the
                    // combo's items raises the grid's DataError event, which the empty handler
                    // below receives.
                    e.Value = ctrlItem.GetPlcString();
                }
                else if (e.ColumnIndex == colLevel.Index)
                {
                    // The level is stored and shown as raw text. Its range is checked only in
                    // btnOK_Click.
                    e.Value = ctrlItem.LevelIndex;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewPlc_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0) { return; }
                // The # column is derived, not stored, so nothing is written back.
                if (e.ColumnIndex == colPlcIndex.Index) { return; }
                if (_listCtrlItem == null) { return; }
                int nCtrlItemCount = _listCtrlItem.Count;
                if (e.RowIndex >= nCtrlItemCount) { return; }

                string strValue = string.Empty;
                // A cleared cell pushes null, which becomes an empty string instead of causing an
                // exception.
                if (e.Value != null)
                {
                    strValue = e.Value.ToString();
                }
                Common.AdapterCtrlCustomItem ctrlItem = _listCtrlItem[e.RowIndex];

                if (e.ColumnIndex == colPlc.Index)
                {
                    // The old PlcIndex is kept so that a real change can be detected after
                    // SetPlcIndex parses the chosen PLCn text.
                    int nPlcIndex = ctrlItem.PlcIndex;
                    ctrlItem.SetPlcIndex(strValue);

                    // When PlcIndex is within the adapter's protocol list, the protocol at that
                    // position is copied into the item. An index past the end leaves ProtoType as
                    // it was.
                    if (_adapter.ListProtoType.Count > ctrlItem.PlcIndex)
                    {
                        ctrlItem.ProtoType = _adapter.ListProtoType[ctrlItem.PlcIndex];
                    }

                    // The right pane is rebuilt only when the PLC really changed and the edited
                    // row is the current one. The new protocol may need the other message grid and
                    // a different function-type list.
                    if (nPlcIndex != ctrlItem.PlcIndex
                        && dataGridViewPlc.CurrentCell != null
                        && dataGridViewPlc.CurrentCell.RowIndex == e.RowIndex)
                    {
                        SetCurrInfo(ctrlItem);
                    }
                }
                else if (e.ColumnIndex == colLevel.Index)
                {
                    // Stored exactly as typed or as picked in the level combo. btnOK_Click rejects
                    // blank text and values outside 1 to 300.
                    ctrlItem.LevelIndex = strValue;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewPlc_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Value changes raised while code fills the grid are ignored. After that, any
                // change marks the dialog as edited.
                if (_isLoading)
                {
                    return;
                }
                _isChanged = true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        

        #region 编辑下拉框
        /// <summary>
        /// _cellComboBox replaces the standard text editor while a level cell is edited, and
        /// _cellEdit is the cell it writes to. Both are set in EditingControlShowing and cleared in
        /// CellEndEdit.
        /// </summary>
        private ComboBox _cellComboBox = null;
        private DataGridViewCell _cellEdit = null;
        private void dataGridViewPlc_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                DataGridView dataGridView = sender as DataGridView;
                if (dataGridView == null) { return; }
                DataGridViewCell cellCurr = dataGridView.CurrentCell;
                if (cellCurr == null) { return; }
                // Only the level column gets the combo. Other columns keep the grid's own editing
                // control.
                if (cellCurr.ColumnIndex != colLevel.Index) { return; }

                string strValue = string.Empty;
                if (cellCurr.Value != null)
                {
                    strValue = cellCurr.Value.ToString();
                }

                List<string> listItem = new List<string>();
                // Suggestions are the levels the adapter knows for the current item's PLC. With no
                // current item the list is empty, but free text can still be typed because the
                // style is DropDown.
                if (_currPlc != null)
                {
                    listItem = _adapter.LookLevelIndex(_currPlc.PlcIndex);
                }

                _cellComboBox = new ComboBox();
                _cellComboBox.DropDownStyle = ComboBoxStyle.DropDown;
                _cellComboBox.FlatStyle = FlatStyle.Flat;
                _cellComboBox.Dock = DockStyle.Fill;
                // Both text changes and list picks copy the combo text into the cell, so typed and
                // chosen levels alike reach CellValuePushed.
                _cellComboBox.TextChanged += new EventHandler(cellComboBox_TextChanged);
                _cellComboBox.SelectedIndexChanged += new EventHandler(cellComboBox_SelectedIndexChanged);
                _cellComboBox.Items.Clear();
                int size = listItem.Count;
                for (int i = 0; i < size; i++)
                {
                    _cellComboBox.Items.Add(listItem[i]);
                }

                // _cellEdit is set before the Text assignment below. The TextChanged that
                // assignment raises therefore writes into this cell instead of being skipped.
                _cellEdit = cellCurr;
                _cellComboBox.Text = strValue;
                // The grid's editing panel is emptied and the combo placed in it, hiding the
                // default text box for the rest of the edit.
                dataGridView.EditingPanel.Controls.Clear();
                dataGridView.EditingPanel.Controls.Add(_cellComboBox);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void cellComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ComboBox comboBox = (ComboBox)sender;
                if (_cellEdit != null)
                {
                    // In virtual mode, setting Value on the cell raises CellValuePushed, which
                    // stores the text in the item's LevelIndex.
                    _cellEdit.Value = comboBox.Text;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void cellComboBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                ComboBox comboBox = (ComboBox)sender;
                if (_cellEdit != null)
                {
                    // Same write-through as SelectedIndexChanged, so each keystroke updates
                    // LevelIndex straight away.
                    _cellEdit.Value = comboBox.Text;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewPlc_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridView dataGridView = sender as DataGridView;
                if (dataGridView == null) { return; }
                // The combo is used once: its handlers are removed, it is disposed and the panel
                // is cleared, so the next level edit builds a fresh one. Removing handlers with
                // new delegate instances works because delegates compare by target and method.
                if (_cellComboBox != null)
                {
                    _cellComboBox.TextChanged -= new EventHandler(cellComboBox_TextChanged);
                    _cellComboBox.SelectedIndexChanged -= new EventHandler(cellComboBox_SelectedIndexChanged);
                    _cellComboBox.Dispose();
                    _cellComboBox = null;
                    _cellEdit = null;

                    if (dataGridView.EditingPanel != null)
                    {
                        dataGridView.EditingPanel.Controls.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        #endregion 编辑下拉框

        private void dataGridViewPlc_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
        }

        private void dataGridViewPlc_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                if (!_enableEdit) { return; }
                if (e.RowIndex < 0 || e.ColumnIndex < 0) { return; }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Attaching a handler that does nothing stops the grid from showing its default error
        /// dialog, for example when a combo cell receives a value missing from its items.
        /// </summary>
        private void dataGridViewPlc_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void MenuStripPlc_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // With editing off, or with no protocol available for a new item, the menu is not
                // shown at all. The insert handlers rely on ListProtoType[0] existing.
                if (!_enableEdit || _adapter.ListProtoType.Count <= 0)
                {
                    e.Cancel = true;
                    return;
                }

                // 标题头处点击无效系统菜单
                Point p = dataGridViewPlc.PointToClient(Control.MousePosition);
                // The mouse position is converted to grid coordinates. A right-click above the
                // bottom edge of the column headers cancels the menu.
                int headerHeight = dataGridViewPlc.ColumnHeadersHeight;
                if (p.Y < headerHeight)
                {
                    e.Cancel = true;
                    return;
                }

                // Delete and Clear need at least one item.
                if (_listCtrlItem.Count == 0)
                {
                    PlcMenuItemDelete.Enabled = false;
                    PlcMenuItemClear.Enabled = false;
                }
                else
                {
                    PlcMenuItemDelete.Enabled = true;
                    PlcMenuItemClear.Enabled = true;
                }

                // Paste needs a non-empty copy buffer plus whatever Rs485Edit.GetPasteEnabled
                // decides for the grid. Paste-from-next-line needs only the buffer.
                if (_listCopyPlc == null
                    || _listCopyPlc.Count <= 0)
                {
                    PlcMenuItemPaste.Enabled = false;
                    PlcMenuItemNextLine.Enabled = false;
                }
                else
                {
                    PlcMenuItemPaste.Enabled = Rs485Edit.GetPasteEnabled(dataGridViewPlc);
                    PlcMenuItemNextLine.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void PlcMenuItemInsertDown_Click(object sender, EventArgs e)
        {
            try
            {
                // The new item goes below the current row: with row 2 current out of 5 rows, it is
                // inserted at 3. An empty list inserts at 0 whatever the current cell says.
                int nRow = 0;
                if (dataGridViewPlc != null && dataGridViewPlc.CurrentCell != null)
                {
                    nRow = dataGridViewPlc.CurrentCell.RowIndex;
                }

                List<Common.AdapterCtrlCustomItem> list = _listCtrlItem;
                if (list.Count == 0)
                {
                    nRow = 0;
                }
                else
                {
                    nRow = nRow + 1;
                }

                // New items take the adapter's first protocol. MenuStripPlc_Opening has already
                // made sure the protocol list is not empty.
                Common.AdapterEnum.ProtocolTypes protoType = _adapter.ListProtoType[0];

                list.Insert(nRow, new Common.AdapterCtrlCustomItem(protoType));

                // RowCount is updated before Rows[nRow] is used, so the new index exists in the
                // grid.
                dataGridViewPlc.RowCount = _listCtrlItem.Count;
                dataGridViewPlc.CurrentCell = dataGridViewPlc.Rows[nRow].Cells[0];
                // The inserted item becomes current, so the right pane switches to its messages.
                SetCurrInfo(list[nRow]);

                _isChanged = true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void PlcMenuItemInsertUp_Click(object sender, EventArgs e)
        {
            try
            {
                int nRow = 0;
                if (dataGridViewPlc != null && dataGridViewPlc.CurrentCell != null)
                {
                    nRow = dataGridViewPlc.CurrentCell.RowIndex;
                }

                List<Common.AdapterCtrlCustomItem> list = _listCtrlItem;
                // Inserting at the current row pushes that row down: with row 2 current, the new
                // item becomes row 2 and the old one row 3. An empty list gives nRow 0, which
                // passes the check and inserts the first item.
                if (list.Count >= nRow)
                {
                    Common.AdapterEnum.ProtocolTypes protoType = _adapter.ListProtoType[0];

                    list.Insert(nRow, new Common.AdapterCtrlCustomItem(protoType));

                    dataGridViewPlc.RowCount = _listCtrlItem.Count;
                    dataGridViewPlc.CurrentCell = dataGridViewPlc.Rows[nRow].Cells[0];
                    SetCurrInfo(list[nRow]);

                    _isChanged = true;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void PlcMenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                List<Common.AdapterCtrlCustomItem> list = _listCtrlItem;
                if (list.Count <= 0)
                {
                    return;
                }

                // Nothing is removed unless the user answers Yes.
                if (MessageBox.Show(Common.Resource.Resource.makeSureDelete, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                // Selected rows come back as a map from row index to row. Each removal shifts the
                // rows after it up by one, so the order in which GetSelectRow returns the keys
                // decides which items later keys reach. List entries and grid rows are removed
                // together so they stay aligned.
                Dictionary<int, DataGridViewRow> rowDir = NetCommWnd.GetSelectRow(dataGridViewPlc, false);
                foreach (KeyValuePair<int, DataGridViewRow> item in rowDir)
                {
                    list.RemoveAt(item.Key);
                    dataGridViewPlc.Rows.RemoveAt(item.Key);
                }

                // After deleting, the item at the grid's current row becomes current. If that row
                // is past the new end, no item is current and the right pane empties.
                int nLastIndex = 0;
                if (dataGridViewPlc != null && dataGridViewPlc.CurrentCell != null)
                {
                    nLastIndex = dataGridViewPlc.CurrentCell.RowIndex;
                }
                if (list.Count > nLastIndex)
                {
                    SetCurrInfo(list[nLastIndex]);
                }
                else
                {
                    SetCurrInfo(null);
                }

                // RowCount is reset from the list so the virtual grid matches it exactly. The
                // dirty flag is raised only if some row was actually removed.
                dataGridViewPlc.RowCount = _listCtrlItem.Count;
                if (rowDir.Count > 0) _isChanged = true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void PlcMenuItemCopy_Click(object sender, EventArgs e)
        {
            try
            {
                List<Common.AdapterCtrlCustomItem> list = _listCtrlItem;
                if (list.Count <= 0)
                {
                    return;
                }

                // Copying stores clones, so later edits to the source rows do not change what will
                // be pasted.
                List<int> selectRows = NetCommWnd.GetSelectRow(dataGridViewPlc, true).Keys.ToList();
                if (selectRows.Count <= 0)
                {
                    return;
                }

                _listCopyPlc = new List<Common.AdapterCtrlCustomItem>();
                foreach (int item in selectRows)
                {
                    _listCopyPlc.Add(list[item].Clone());
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void PlcMenuItemPaste_Click(object sender, EventArgs e)
        {
            try
            {
                PastePlcInfo(dataGridViewPlc);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void PlcMenuItemNextLine_Click(object sender, EventArgs e)
        {
            try
            {
                PastePlcInfo(dataGridViewPlc, false);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Writes the copy buffer into the list starting at the first selected row (bCurrent) or
        /// just after the last selected row. Existing items are overwritten and any remaining
        /// buffer items are appended. Example: with 4 items, 3 buffered and start 2, items 2 and 3
        /// are overwritten, one is appended as item 4, and nEndRow is 4. With no selection, pasting
        /// starts at row 0.
        /// </summary>
        public void PastePlcInfo(DataGridView dataGridView, bool bCurrent = true)
        {
            try
            {
                List<int> selectRows = NetCommWnd.GetSelectRow(dataGridView, true).Keys.ToList();
                if (_listCopyPlc == null || _listCopyPlc.Count <= 0) { return; }
                List<Common.AdapterCtrlCustomItem> list = _listCtrlItem;

                int nStartRow = 0;
                if (selectRows.Count > 0)
                {
                    if (bCurrent) nStartRow = selectRows.First();
                    else nStartRow = selectRows.Last() + 1;
                }

                int size = _listCopyPlc.Count;
                int nEndRow = nStartRow + size - 1;
                // Each paste clones again, so pasting the same buffer twice gives independent
                // items.
                for (int i = nStartRow, j = 0; i <= nEndRow; i++, j++)
                {
                    if (list.Count > i)
                    {
                        list[i] = _listCopyPlc[j].Clone();
                    }
                    else
                    {
                        list.Add(_listCopyPlc[j].Clone());
                    }
                }

                // The last pasted item becomes current, RowCount is refreshed before its row is
                // used, and the whole pasted range is then selected.
                SetCurrInfo(list[nEndRow]);
                dataGridView.RowCount = _listCtrlItem.Count;
                dataGridView.CurrentCell = dataGridView.Rows[nEndRow].Cells[0];

                for (int i = nStartRow; i <= nEndRow; i++)
                {
                    dataGridView.Rows[i].Selected = true;
                }

                _isChanged = true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void PlcMenuItemClear_Click(object sender, EventArgs e)
        {
            try
            {
                List<Common.AdapterCtrlCustomItem> list = _listCtrlItem;
                // The flag is raised only if there was something to clear. The copy buffer is
                // emptied as well, and with no items left the right pane is reset to empty.
                if (list.Count > 0) _isChanged = true;
                list.Clear();
                _listCopyPlc.Clear();
                dataGridViewPlc.RowCount = 0;

                SetCurrInfo(null);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        #endregion DataGridViewPLC

        #region DataGridViewCustom
        private void dataGridViewCustomWriteInfoGroup_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0) { return; }
                if (_currPlc == null) { return; }
                List<Common.AdapterCtrlCustomMsg> list = GetListCustomMsg();
                int size = list.Count;
                if (e.RowIndex >= size) { return; }
                Common.AdapterCtrlCustomMsg customMsg = list[e.RowIndex];
                // Clicking a row retitles the request, head and tail columns to suit that row's
                // data content type.
                SetDataContentTypeColumnHeaderText(customMsg.DataContentType);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewCustomWriteInfoGroup_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0) { return; }

                int nColumn = e.ColumnIndex;
                // Only the extra-action column responds. Its cells are read-only, so this dialog
                // is the only way to edit them.
                if (nColumn != colCustomExtraOperation.Index) { return; }
                if (_currPlc == null) { return; }
                List<Common.AdapterCtrlCustomMsg> list = GetListCustomMsg();
                int size = list.Count;
                if (e.RowIndex >= size) { return; }
                Common.AdapterCtrlCustomMsg customMsg = list[e.RowIndex];

                SetDataContentTypeColumnHeaderText(customMsg.DataContentType);

                if (nColumn == colCustomExtraOperation.Index)
                {
                    // The dialog receives the current PLC's write elements and the row's existing
                    // action list, and EnableEdit is passed through to it.
                    ExtraActionWnd dlg = new ExtraActionWnd(_adapter.GetListWriteElement(_currPlc.PlcIndex, true), customMsg.ListExtraAction);
                    dlg.EnableEdit = _enableEdit;

                    // Only OK replaces the row's actions. The cell is then invalidated so that
                    // CellValueNeeded redraws its summary text.
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        customMsg.ListExtraAction = dlg.ListAction;
                        _isChanged = true;
                        dataGridViewCustomWriteInfoGroup.InvalidateCell(nColumn, e.RowIndex);
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewCustomWriteInfoGroup_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0) { return; }
                if (e.ColumnIndex == colFill.Index) { return; }
                // Without a current item there is no list to read, and the cells stay blank.
                if (_currPlc == null) { return; }
                List<Common.AdapterCtrlCustomMsg> list = GetListCustomMsg();
                int size = list.Count;
                if (e.RowIndex >= size) { return; }
                Common.AdapterCtrlCustomMsg customMsg = list[e.RowIndex];

                if (e.ColumnIndex == colIndex.Index)
                {
                    e.Value = (e.RowIndex + 1).ToString();
                }
                else if (e.ColumnIndex == colName.Index)
                {
                    e.Value = customMsg.Name;
                }
                else if (e.ColumnIndex == colInputType.Index)
                {
                    e.Value = Common.AdapterEnum.Text(customMsg.InputType);
                }
                else if (e.ColumnIndex == colDataContentFormat.Index)
                {
                    e.Value = Common.AdapterEnum.Text(customMsg.DataContentType);
                    // Painting the content-type cell also refreshes the lock on the same row's
                    // input-type cell, so read-only states follow the stored type as rows come
                    // into view.
                    SetColumnInputTypeReadOnly(customMsg.DataContentType, e.RowIndex);
                }
                else if (e.ColumnIndex == colReqData.Index)
                {
                    e.Value = customMsg.ReqData;
                }
                else if (e.ColumnIndex == colRespHead.Index)
                {
                    e.Value = customMsg.RespHeadData;
                }
                else if (e.ColumnIndex == colRespTail.Index)
                {
                    e.Value = customMsg.RespTailData;
                }
                else if (e.ColumnIndex == colRespLen.Index)
                {
                    e.Value = customMsg.RespLen;
                }
                else if (e.ColumnIndex == colCustomExtraOperation.Index)
                {
                    // Only a summary string of the actions is shown; the list itself is edited
                    // through ExtraActionWnd.
                    e.Value = customMsg.GetExtraActionStr();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewCustomWriteInfoGroup_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0) { return; }
                // The # and filler columns are derived or empty, so nothing is stored for them.
                // The read-only extra-action column never pushes a value.
                if (e.ColumnIndex == colIndex.Index || e.ColumnIndex == colFill.Index) { return; }
                if (_currPlc == null) { return; }
                List<Common.AdapterCtrlCustomMsg> list = GetListCustomMsg();
                int size = list.Count;
                if (e.RowIndex >= size) { return; }
                string strValue = string.Empty;
                if (e.Value != null)
                {
                    strValue = e.Value.ToString();
                }

                Common.AdapterCtrlCustomMsg customMsg = list[e.RowIndex];

                if (e.ColumnIndex == colName.Index)
                {
                    customMsg.Name = strValue;
                }
                else if (e.ColumnIndex == colReqData.Index)
                {
                    customMsg.ReqData = strValue;
                }
                else if (e.ColumnIndex == colInputType.Index)
                {
                    // Combo texts go back to enum values through AdapterEnum, the reverse of the
                    // Text calls in CellValueNeeded.
                    customMsg.InputType = Common.AdapterEnum.GetInputTypes(strValue);
                }
                else if (e.ColumnIndex == colDataContentFormat.Index)
                {
                    // The content type is stored only when the edit is committed.
                    // comboBoxDataContentFormat_SelectedIndexChanged reacts earlier, while this
                    // field still holds the old type.
                    customMsg.DataContentType = Common.AdapterEnum.GetDataContentTypes(strValue);
                }
                else if (e.ColumnIndex == colRespHead.Index)
                {
                    customMsg.RespHeadData = strValue;
                }
                else if (e.ColumnIndex == colRespTail.Index)
                {
                    customMsg.RespTailData = strValue;
                }
                else if (e.ColumnIndex == colRespLen.Index)
                {
                    customMsg.RespLen = strValue;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewCustomWriteInfoGroup_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (_isLoading)
                {
                    return;
                }
                _isChanged = true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewCustomWriteInfoGroup_Scroll(object sender, ScrollEventArgs e)
        {
        }

        private void dataGridViewCustomWriteInfoGroup_Validating(object sender, CancelEventArgs e)
        {
        }

        private void dataGridViewCustomWriteInfoGroup_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void dataGridViewCustomWriteInfoGroup_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The grid reuses its editing controls from cell to cell, so the handlers added in
                // EditingControlShowing are removed here. Without this they would pile up, and the
                // hex formatter would also fire in columns it was not attached for.
                if (txtBoxCellData != null)
                {
                    txtBoxCellData.TextChanged -= new EventHandler(HexInputTextChanged);
                    txtBoxCellData = null;
                }

                if (comboBoxDataContentFormat != null)
                {
                    comboBoxDataContentFormat.SelectedIndexChanged -= new EventHandler(comboBoxDataContentFormat_SelectedIndexChanged);
                    comboBoxDataContentFormat = null;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Hold the editing controls currently hooked, so CellEndEdit can unhook exactly those
        /// controls.
        /// </summary>
        private CommonCtrl.LimitTextBox txtBoxCellData;
        private ComboBox comboBoxDataContentFormat;
        private void dataGridViewCustomWriteInfoGroup_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                DataGridViewCell cellCurr = dataGridViewCustomWriteInfoGroup.CurrentCell;
                DataGridViewRow rowView = dataGridViewCustomWriteInfoGroup.Rows[cellCurr.RowIndex];

                if (dataGridViewCustomWriteInfoGroup.CurrentCell is DataGridViewTextBoxCell)
                {
                    // Only the request, head and tail columns get input rules that depend on the
                    // content type.
                    if (
                        cellCurr.ColumnIndex == colReqData.Index
                        || cellCurr.ColumnIndex == colRespHead.Index
                        || cellCurr.ColumnIndex == colRespTail.Index
                        )
                    {
                        txtBoxCellData = (CommonCtrl.LimitTextBox)e.Control;

                        string strDataContentFormat = string.Empty;
                        if (rowView.Cells[colDataContentFormat.Index].Value != null)
                        {
                            strDataContentFormat = rowView.Cells[colDataContentFormat.Index].Value.ToString();
                        }
                        // The row's content type is read back from the text shown in its combo
                        // cell. ASCII and HEX rows get a pattern limited to the 7-bit character
                        // range; every other type, NumberStr included, gets hex digits and
                        // whitespace. Both branches set a pattern because the shared editing
                        // control would otherwise keep the previous cell's rule.
                        Common.AdapterEnum.DataContentTypes t = Common.AdapterEnum.GetDataContentTypes(strDataContentFormat);
                        if (t == Common.AdapterEnum.DataContentTypes.ASCII
                            || t == Common.AdapterEnum.DataContentTypes.HEX
                            )
                        {
                            txtBoxCellData.RegexValue = "^[\\x00 -\\x7F]+$";
                            txtBoxCellData.TextInputType = CommonCtrl.LimitTextBox.InputType.Text;
                        }
                        else
                        {
                            txtBoxCellData.RegexValue = "^[0-9A-Fa-f\\s]+$";
                            txtBoxCellData.TextInputType = CommonCtrl.LimitTextBox.InputType.Text;
                        }

                        // HexInputTextChanged reformats the text as it is typed, but it does so
                        // only for NumberStr rows.
                        txtBoxCellData.TextChanged += new EventHandler(HexInputTextChanged);
                    }
                }
                else if (dataGridViewCustomWriteInfoGroup.CurrentCell is DataGridViewComboBoxCell)
                {
                    // The content-type combo is hooked so the row can be cleared and relocked as
                    // soon as another type is picked, before the value is committed.
                    if (cellCurr.ColumnIndex == colDataContentFormat.Index)
                    {
                        comboBoxDataContentFormat = e.Control as ComboBox;
                        if (comboBoxDataContentFormat == null) { return; }
                        comboBoxDataContentFormat.SelectedIndexChanged += new EventHandler(comboBoxDataContentFormat_SelectedIndexChanged);
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Reacts to a new pick in the content-type combo before the grid commits it, comparing it
        /// with the type still stored in the row. Leaving NumberStr clears request, head and tail.
        /// Entering NumberStr from another type clears them too and resets the input type to Bin,
        /// because that cell is locked for NumberStr. For example, ASCII to HEX clears nothing and
        /// only retitles the columns. The stored type changes later, in CellValuePushed.
        /// </summary>
        private void comboBoxDataContentFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ComboBox cmb = sender as ComboBox;
                if (cmb == null) { return; }

                if (dataGridViewCustomWriteInfoGroup.CurrentCell != null)
                {
                    if (_currPlc == null) { return; }
                    List<Common.AdapterCtrlCustomMsg> list = GetListCustomMsg();
                    int size = list.Count;
                    int nRow = dataGridViewCustomWriteInfoGroup.CurrentCell.RowIndex;
                    if (nRow >= size) { return; }
                    // cmb.Text is the pick being made, mapped to an enum the same way
                    // CellValuePushed will map it.
                    Common.AdapterEnum.DataContentTypes contentType = Common.AdapterEnum.GetDataContentTypes(cmb.Text);

                    if (list[nRow].DataContentType != contentType)
                    {
                        if (list[nRow].DataContentType == Common.AdapterEnum.DataContentTypes.NumberStr)
                        {
                            list[nRow].ReqData = string.Empty;
                            list[nRow].RespHeadData = string.Empty;
                            list[nRow].RespTailData = string.Empty;
                            // Cleared cells are invalidated so CellValueNeeded repaints them from
                            // the emptied fields.
                            dataGridViewCustomWriteInfoGroup.InvalidateCell(colReqData.Index, nRow);
                            dataGridViewCustomWriteInfoGroup.InvalidateCell(colRespHead.Index, nRow);
                            dataGridViewCustomWriteInfoGroup.InvalidateCell(colRespTail.Index, nRow);
                        }
                        else
                        {
                            if (contentType == Common.AdapterEnum.DataContentTypes.NumberStr)
                            {
                                list[nRow].ReqData = string.Empty;
                                list[nRow].RespHeadData = string.Empty;
                                list[nRow].RespTailData = string.Empty;
                                list[nRow].InputType = Common.AdapterEnum.InputTypes.Bin;
                                dataGridViewCustomWriteInfoGroup.InvalidateCell(colReqData.Index, nRow);
                                dataGridViewCustomWriteInfoGroup.InvalidateCell(colRespHead.Index, nRow);
                                dataGridViewCustomWriteInfoGroup.InvalidateCell(colRespTail.Index, nRow);
                                dataGridViewCustomWriteInfoGroup.InvalidateCell(colInputType.Index, nRow);
                            }
                        }

                        // Headers and the input-type lock follow the new pick straight away,
                        // before the commit.
                        SetDataContentTypeColumnHeaderText(contentType);
                        SetColumnInputTypeReadOnly(contentType, nRow);
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuStripCustom_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // Without a current item there is no message list to edit, so the menu stays
                // closed; it also stays closed when editing is off.
                if (!_enableEdit || _currPlc == null)
                {
                    e.Cancel = true;
                    return;
                }

                // 标题头处点击无效系统菜单
                Point p = dataGridViewCustomWriteInfoGroup.PointToClient(Control.MousePosition);
                int headerHeight = dataGridViewCustomWriteInfoGroup.ColumnHeadersHeight;
                if (p.Y < headerHeight)
                {
                    e.Cancel = true;
                    return;
                }

                // Delete and Clear need rows in the current item's custom list.
                if (GetCustomRowCount() == 0)
                {
                    CustomMenuItemDelete.Enabled = false;
                    CustomMenuItemClear.Enabled = false;
                }
                else
                {
                    CustomMenuItemDelete.Enabled = true;
                    CustomMenuItemClear.Enabled = true;
                }

                if (_listCopyCustomMsg == null
                    || _listCopyCustomMsg.Count <= 0)
                {
                    CustomMenuItemPaste.Enabled = false;
                    CustomMenuItemNextLine.Enabled = false;
                }
                else
                {
                    CustomMenuItemPaste.Enabled = Rs485Edit.GetPasteEnabled(dataGridViewCustomWriteInfoGroup);
                    CustomMenuItemNextLine.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void CustomMenuItemInsertDown_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the same placement rule as the PLC grid: below the current row, or at 0 in
                // an empty list. The message goes straight into the current item, because
                // GetListCustomMsg returns that item's own list.
                int nRow = 0;
                if (dataGridViewCustomWriteInfoGroup != null && dataGridViewCustomWriteInfoGroup.CurrentCell != null)
                {
                    nRow = dataGridViewCustomWriteInfoGroup.CurrentCell.RowIndex;
                }

                List<Common.AdapterCtrlCustomMsg> list = GetListCustomMsg();
                if (list.Count == 0)
                {
                    nRow = 0;
                }
                else
                {
                    nRow = nRow + 1;
                }
                list.Insert(nRow, new Common.AdapterCtrlCustomMsg());

                dataGridViewCustomWriteInfoGroup.RowCount = GetCustomRowCount();
                // The new row becomes current. Unlike the PLC grid, no SetCurrInfo call is needed
                // because the current item stays the same.
                dataGridViewCustomWriteInfoGroup.CurrentCell = dataGridViewCustomWriteInfoGroup.Rows[nRow].Cells[0];

                _isChanged = true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void CustomMenuItemInsertUp_Click(object sender, EventArgs e)
        {
            try
            {
                int nRow = 0;
                if (dataGridViewCustomWriteInfoGroup != null && dataGridViewCustomWriteInfoGroup.CurrentCell != null)
                {
                    nRow = dataGridViewCustomWriteInfoGroup.CurrentCell.RowIndex;
                }

                List<Common.AdapterCtrlCustomMsg> list = GetListCustomMsg();
                // Inserts above the current row, which moves down by one.
                if (list.Count >= nRow)
                {
                    list.Insert(nRow, new Common.AdapterCtrlCustomMsg());

                    dataGridViewCustomWriteInfoGroup.RowCount = GetCustomRowCount();
                    dataGridViewCustomWriteInfoGroup.CurrentCell = dataGridViewCustomWriteInfoGroup.Rows[nRow].Cells[0];

                    _isChanged = true;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void CustomMenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                List<Common.AdapterCtrlCustomMsg> list = GetListCustomMsg();
                if (list.Count <= 0)
                {
                    return;
                }

                if (MessageBox.Show(Common.Resource.Resource.makeSureDelete, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                // Rows are removed by selected index in the order GetSelectRow returns them, as in
                // the PLC grid. The current item does not change.
                Dictionary<int, DataGridViewRow> rowDir = NetCommWnd.GetSelectRow(dataGridViewCustomWriteInfoGroup, false);
                foreach (KeyValuePair<int, DataGridViewRow> item in rowDir)
                {
                    list.RemoveAt(item.Key);
                    dataGridViewCustomWriteInfoGroup.Rows.RemoveAt(item.Key);
                }

                dataGridViewCustomWriteInfoGroup.RowCount = GetCustomRowCount();
                if (rowDir.Count > 0) _isChanged = true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void CustomMenuItemCopy_Click(object sender, EventArgs e)
        {
            try
            {
                List<Common.AdapterCtrlCustomMsg> list = GetListCustomMsg();
                if (list.Count <= 0)
                {
                    return;
                }

                List<int> selectRows = NetCommWnd.GetSelectRow(dataGridViewCustomWriteInfoGroup, true).Keys.ToList();
                if (selectRows.Count <= 0)
                {
                    return;
                }

                // A fresh buffer of clones replaces the old one, so only the latest copy can be
                // pasted.
                _listCopyCustomMsg = new List<Common.AdapterCtrlCustomMsg>();
                foreach (int item in selectRows)
                {
                    _listCopyCustomMsg.Add(list[item].Clone());
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void CustomMenuItemPaste_Click(object sender, EventArgs e)
        {
            try
            {
                PasteWriteCustomMsg(dataGridViewCustomWriteInfoGroup);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void CustomMenuItemNextLine_Click(object sender, EventArgs e)
        {
            try
            {
                PasteWriteCustomMsg(dataGridViewCustomWriteInfoGroup, false);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Same overwrite-then-append rule as PastePlcInfo, applied to the current item's custom
        /// list. The current item is unchanged; only the grid's row count, current cell and
        /// selection are updated.
        /// </summary>
        public void PasteWriteCustomMsg(DataGridView dataGridView, bool bCurrent = true)
        {
            try
            {
                List<int> selectRows = NetCommWnd.GetSelectRow(dataGridView, true).Keys.ToList();
                if (_listCopyCustomMsg == null || _listCopyCustomMsg.Count <= 0) { return; }
                List<Common.AdapterCtrlCustomMsg> list = GetListCustomMsg();

                int nStartRow = 0;
                if (selectRows.Count > 0)
                {
                    if (bCurrent) nStartRow = selectRows.First();
                    else nStartRow = selectRows.Last() + 1;
                }

                int size = _listCopyCustomMsg.Count;
                int nEndRow = nStartRow + size - 1;
                for (int i = nStartRow, j = 0; i <= nEndRow; i++, j++)
                {
                    if (list.Count > i)
                    {
                        list[i] = _listCopyCustomMsg[j].Clone();
                    }
                    else
                    {
                        list.Add(_listCopyCustomMsg[j].Clone());
                    }
                }

                // RowCount is set first so that Rows[nEndRow] exists when it becomes current.
                // nEndRow is never past the list end, because the loop appends as needed.
                dataGridView.RowCount = GetCustomRowCount();
                dataGridView.CurrentCell = dataGridView.Rows[nEndRow].Cells[0];

                for (int i = nStartRow; i <= nEndRow; i++)
                {
                    dataGridView.Rows[i].Selected = true;
                }

                _isChanged = true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void CustomMenuItemClear_Click(object sender, EventArgs e)
        {
            try
            {
                List<Common.AdapterCtrlCustomMsg> list = GetListCustomMsg();
                // Clears the current item's custom list in place, along with the custom copy
                // buffer. The specify buffer and the other items are untouched.
                if (list.Count > 0) _isChanged = true;
                list.Clear();
                _listCopyCustomMsg.Clear();
                dataGridViewCustomWriteInfoGroup.RowCount = 0;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        #endregion DataGridViewCustom

        #region DataGridViewSpecify
        private void dataGridViewSpecifyWriteInfoGroup_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0) { return; }
                int nColumn = e.ColumnIndex;
                // Only the data column reacts to a click.
                if (nColumn != colDataBuf.Index) { return; }
                if (_currPlc == null) { return; }
                List<Common.AdapterCtrlSpecifyMsg> list = GetListSpecifyMsg();
                int size = list.Count;
                if (e.RowIndex >= size) { return; }
                Common.AdapterCtrlSpecifyMsg ctrlMsg = list[e.RowIndex];

                // Multi-write function types hold several values, so the cell is locked and the
                // values are edited in AddDataWnd. Single-write types leave the cell open for
                // typing, but only when EnableEdit is on.
                if (Common.AdapterEnum.IsMultiWriteFunType(ctrlMsg.FunType))
                {
                    DataGridViewCell cell = dataGridViewSpecifyWriteInfoGroup.Rows[e.RowIndex].Cells[colDataBuf.Index];
                    cell.ReadOnly = true;

                    AddDataWnd dlg = new AddDataWnd();
                    dlg.ListData = ctrlMsg.ListData;
                    dlg.EnableEdit = _enableEdit;
                    // The new list replaces the old one only on OK, and the cell is then repainted
                    // through GetDataStr.
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        ctrlMsg.ListData = dlg.ListData;
                        _isChanged = true;
                        dataGridViewSpecifyWriteInfoGroup.InvalidateCell(cell.ColumnIndex, e.RowIndex);
                    }
                }
                else
                {
                    dataGridViewSpecifyWriteInfoGroup.Rows[e.RowIndex].Cells[colDataBuf.Index].ReadOnly = !_enableEdit;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewSpecifyWriteInfoGroup_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0) { return; }

                int nColumn = e.ColumnIndex;
                // As in the custom grid, the read-only extra-action column is edited only through
                // ExtraActionWnd, seeded with the current PLC's write elements.
                if (nColumn != colSpcExtraOperation.Index) { return; }
                if (_currPlc == null) { return; }
                List<Common.AdapterCtrlSpecifyMsg> list = GetListSpecifyMsg();
                int size = list.Count;
                if (e.RowIndex >= size) { return; }
                Common.AdapterCtrlSpecifyMsg ctrlMsg = list[e.RowIndex];

                if (nColumn == colSpcExtraOperation.Index)
                {
                    ExtraActionWnd dlg = new ExtraActionWnd(_adapter.GetListWriteElement(_currPlc.PlcIndex, true), ctrlMsg.ListExtraAction);
                    dlg.EnableEdit = _enableEdit;

                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        ctrlMsg.ListExtraAction = dlg.ListAction;
                        _isChanged = true;
                        dataGridViewSpecifyWriteInfoGroup.InvalidateCell(nColumn, e.RowIndex);
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewSpecifyWriteInfoGroup_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0) { return; }
                if (e.ColumnIndex == colFill.Index) { return; }
                if (_currPlc == null) { return; }
                List<Common.AdapterCtrlSpecifyMsg> list = GetListSpecifyMsg();
                int size = list.Count;
                if (e.RowIndex >= size) { return; }
                Common.AdapterCtrlSpecifyMsg ctrlMsg = list[e.RowIndex];

                // colIndex and colName belong to the custom grid but sit at the same positions, 0
                // and 1, as colSpcIndex and colSpcName. These comparisons therefore pick this
                // grid's first two columns, as long as the column order of both grids stays
                // aligned.
                if (e.ColumnIndex == colIndex.Index)
                {
                    e.Value = (e.RowIndex + 1).ToString();
                }
                else if (e.ColumnIndex == colName.Index)
                {
                    e.Value = ctrlMsg.Name;
                }
                else if (e.ColumnIndex == colFunType.Index)
                {
                    // The function type is shown as its TipText, the same strings SetFunType put
                    // into the combo.
                    e.Value = Common.AdapterEnum.TipText(ctrlMsg.FunType);
                }
                else if (e.ColumnIndex == colRegAddr.Index)
                {
                    e.Value = ctrlMsg.RegAddr;
                }
                else if (e.ColumnIndex == colRegBitAddr.Index)
                {
                    e.Value = ctrlMsg.RegBitAddr;
                }
                else if (e.ColumnIndex == colDataBuf.Index)
                {
                    // GetDataStr gives the display form of ListData. CellValuePushed splits typed
                    // text back on commas.
                    e.Value = ctrlMsg.GetDataStr();
                }
                else if (e.ColumnIndex == colSpcExtraOperation.Index)
                {
                    e.Value = ctrlMsg.GetExtraActionStr();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewSpecifyWriteInfoGroup_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0) { return; }
                if (e.ColumnIndex == colIndex.Index || e.ColumnIndex == colFill.Index) { return; }
                if (_currPlc == null) { return; }
                List<Common.AdapterCtrlSpecifyMsg> list = GetListSpecifyMsg();
                int size = list.Count;
                if (e.RowIndex >= size) { return; }
                string strValue = string.Empty;
                if (e.Value != null)
                {
                    strValue = e.Value.ToString();
                }
                Common.AdapterCtrlSpecifyMsg ctrlMsg = list[e.RowIndex];

                if (e.ColumnIndex == colName.Index)
                {
                    ctrlMsg.Name = strValue;
                }
                else if (e.ColumnIndex == colFunType.Index)
                {
                    // The tip text is mapped back using the current item's protocol, matching how
                    // SetFunType built the combo.
                    Common.AdapterEnum.FunTypes funType = Common.AdapterEnum.GetFunTypesFromTipText(strValue, _currPlc.ProtoType);

                    // Transitions are judged from the old FunType, so these checks must run before
                    // it is overwritten below. Going from single to multi locks the data cell for
                    // AddDataWnd. Going from multi to single keeps only the first value (5, 6, 7
                    // become 5) and unlocks the cell if editing is on.
                    if (Common.AdapterEnum.IsSingleToMulti(ctrlMsg.FunType, funType))
                    {
                        dataGridViewSpecifyWriteInfoGroup.Rows[e.RowIndex].Cells[colDataBuf.Index].ReadOnly = true;
                    }
                    else if (Common.AdapterEnum.IsMultiToSingle(ctrlMsg.FunType, funType))
                    {
                        if (ctrlMsg.ListData.Count > 1)
                        {
                            ctrlMsg.ListData.RemoveRange(1, ctrlMsg.ListData.Count - 1);
                            dataGridViewSpecifyWriteInfoGroup.InvalidateCell(colDataBuf.Index, e.RowIndex);
                        }
                        dataGridViewSpecifyWriteInfoGroup.Rows[e.RowIndex].Cells[colDataBuf.Index].ReadOnly = !_enableEdit;
                    }
                    ctrlMsg.FunType = funType;
                }
                else if (e.ColumnIndex == colRegAddr.Index)
                {
                    ctrlMsg.RegAddr = strValue;
                }
                else if (e.ColumnIndex == colRegBitAddr.Index)
                {
                    ctrlMsg.RegBitAddr = strValue;
                }
                else if (e.ColumnIndex == colDataBuf.Index)
                {
                    // Comma-separated text becomes the value list, with empty parts dropped:
                    // "1,,2" gives two values, and an empty cell gives an empty list.
                    ctrlMsg.ListData = strValue.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries).ToList();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewSpecifyWriteInfoGroup_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (_isLoading)
                {
                    return;
                }
                _isChanged = true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewSpecifyWriteInfoGroup_Validating(object sender, CancelEventArgs e)
        {
        }

        private void dataGridViewSpecifyWriteInfoGroup_Scroll(object sender, ScrollEventArgs e)
        {
        }

        private void dataGridViewSpecifyWriteInfoGroup_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void MenuStripSpecify_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // Same opening rules as the custom menu, counted against the current item's
                // specify list.
                if (!_enableEdit || _currPlc == null)
                {
                    e.Cancel = true;
                    return;
                }

                // 标题头处点击无效系统菜单
                Point p = dataGridViewSpecifyWriteInfoGroup.PointToClient(Control.MousePosition);
                int headerHeight = dataGridViewSpecifyWriteInfoGroup.ColumnHeadersHeight;
                if (p.Y < headerHeight)
                {
                    e.Cancel = true;
                    return;
                }

                if (GetSpecifyRowCount() == 0)
                {
                    MenuItemDelete.Enabled = false;
                    MenuItemClear.Enabled = false;
                }
                else
                {
                    MenuItemDelete.Enabled = true;
                    MenuItemClear.Enabled = true;
                }

                if (_listCopySpcMsg == null
                    || _listCopySpcMsg.Count <= 0)
                {
                    MenuItemPaste.Enabled = false;
                    MenuItemNextLine.Enabled = false;
                }
                else
                {
                    MenuItemPaste.Enabled = Rs485Edit.GetPasteEnabled(dataGridViewSpecifyWriteInfoGroup);
                    MenuItemNextLine.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }

        }

        private void MenuItemInsertDown_Click(object sender, EventArgs e)
        {
            try
            {
                int nRow = 0;
                if (dataGridViewSpecifyWriteInfoGroup != null && dataGridViewSpecifyWriteInfoGroup.CurrentCell != null)
                {
                    nRow = dataGridViewSpecifyWriteInfoGroup.CurrentCell.RowIndex;
                }

                List<Common.AdapterCtrlSpecifyMsg> list = GetListSpecifyMsg();
                if (list.Count == 0)
                {
                    nRow = 0;
                }
                else
                {
                    nRow = nRow + 1;
                }

                // New register messages are created for the current item's protocol. The menu
                // opens only when _currPlc is set.
                list.Insert(nRow, new Common.AdapterCtrlSpecifyMsg(_currPlc.ProtoType, false));

                dataGridViewSpecifyWriteInfoGroup.RowCount = GetSpecifyRowCount();
                dataGridViewSpecifyWriteInfoGroup.CurrentCell = dataGridViewSpecifyWriteInfoGroup.Rows[nRow].Cells[0];

                _isChanged = true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemInsertUp_Click(object sender, EventArgs e)
        {
            try
            {
                int nRow = 0;
                if (dataGridViewSpecifyWriteInfoGroup != null && dataGridViewSpecifyWriteInfoGroup.CurrentCell != null)
                {
                    nRow = dataGridViewSpecifyWriteInfoGroup.CurrentCell.RowIndex;
                }

                List<Common.AdapterCtrlSpecifyMsg> list = GetListSpecifyMsg();
                if (list.Count >= nRow)
                {
                    // Inserts above the current row; that row and the ones after it move down by
                    // one.
                    list.Insert(nRow, new Common.AdapterCtrlSpecifyMsg(_currPlc.ProtoType, false));

                    dataGridViewSpecifyWriteInfoGroup.RowCount = GetSpecifyRowCount();
                    dataGridViewSpecifyWriteInfoGroup.CurrentCell = dataGridViewSpecifyWriteInfoGroup.Rows[nRow].Cells[0];

                    _isChanged = true;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                List<Common.AdapterCtrlSpecifyMsg> list = GetListSpecifyMsg();
                if (list.Count <= 0)
                {
                    return;
                }

                if (MessageBox.Show(Common.Resource.Resource.makeSureDelete, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                Dictionary<int, DataGridViewRow> rowDir = NetCommWnd.GetSelectRow(dataGridViewSpecifyWriteInfoGroup, false);
                foreach (KeyValuePair<int, DataGridViewRow> item in rowDir)
                {
                    list.RemoveAt(item.Key);
                    dataGridViewSpecifyWriteInfoGroup.Rows.RemoveAt(item.Key);
                }

                dataGridViewSpecifyWriteInfoGroup.RowCount = GetSpecifyRowCount();
                if (rowDir.Count > 0) _isChanged = true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemCopy_Click(object sender, EventArgs e)
        {
            try
            {
                List<Common.AdapterCtrlSpecifyMsg> list = GetListSpecifyMsg();
                if (list.Count <= 0)
                {
                    return;
                }

                List<int> selectRows = NetCommWnd.GetSelectRow(dataGridViewSpecifyWriteInfoGroup, true).Keys.ToList();
                if (selectRows.Count <= 0)
                {
                    return;
                }

                // A fresh buffer of clones replaces the previous specify copy.
                _listCopySpcMsg = new List<Common.AdapterCtrlSpecifyMsg>();
                foreach (int item in selectRows)
                {
                    _listCopySpcMsg.Add(list[item].Clone());
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemPaste_Click(object sender, EventArgs e)
        {
            try
            {
                PasteWriteSpecifyMsg(dataGridViewSpecifyWriteInfoGroup);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemNextLine_Click(object sender, EventArgs e)
        {
            try
            {
                PasteWriteSpecifyMsg(dataGridViewSpecifyWriteInfoGroup, false);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Same overwrite-then-append placement as the other paste methods, on the current item's
        /// specify list. For example, paste-from-next-line with rows 1 and 2 selected starts
        /// writing at row 3.
        /// </summary>
        public void PasteWriteSpecifyMsg(DataGridView dataGridView, bool bCurrent = true)
        {
            try
            {
                List<int> selectRows = NetCommWnd.GetSelectRow(dataGridView, true).Keys.ToList();
                if (_listCopySpcMsg == null || _listCopySpcMsg.Count <= 0) { return; }
                List<Common.AdapterCtrlSpecifyMsg> list = GetListSpecifyMsg();

                int nStartRow = 0;
                if (selectRows.Count > 0)
                {
                    if (bCurrent) nStartRow = selectRows.First();
                    else nStartRow = selectRows.Last() + 1;
                }
                int size = _listCopySpcMsg.Count;
                int nEndRow = nStartRow + size - 1;
                for (int i = nStartRow, j = 0; i <= nEndRow; i++, j++)
                {
                    if (list.Count > i)
                    {
                        list[i] = _listCopySpcMsg[j].Clone();
                    }
                    else
                    {
                        list.Add(_listCopySpcMsg[j].Clone());
                    }
                }

                dataGridView.RowCount = GetSpecifyRowCount();
                dataGridView.CurrentCell = dataGridView.Rows[nEndRow].Cells[0];

                for (int i = nStartRow; i <= nEndRow; i++)
                {
                    dataGridView.Rows[i].Selected = true;
                }

                _isChanged = true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemClear_Click(object sender, EventArgs e)
        {
            try
            {
                List<Common.AdapterCtrlSpecifyMsg> list = GetListSpecifyMsg();
                // Clears the current item's specify list in place, along with the specify copy
                // buffer.
                if (list.Count > 0) _isChanged = true;
                list.Clear();
                _listCopySpcMsg.Clear();
                dataGridViewSpecifyWriteInfoGroup.RowCount = 0;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        #endregion DataGridViewSpecify

        //确定
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Every item is checked in order. The first bad one stops the save with a message
                // and leaves the dialog open.
                int size = _listCtrlItem.Count;
                for (int i = 0; i < size; i++)
                {
                    var tmp = _listCtrlItem[i];
                    // A blank level is rejected first, with its own message.
                    if (string.IsNullOrWhiteSpace(tmp.LevelIndex))
                    {
                        MessageBox.Show(string.Format(Common.Resource.Resource1.rowEmpty, Common.Resource.Resource.floorID));
                        return;
                    }
                    uint floorId;
                    // A failed parse leaves floorId at 0, so text, negative numbers and 0 all fail
                    // the 1 to 300 range check. 300 passes and 301 does not.
                    uint.TryParse(tmp.LevelIndex, out floorId);
                    if (floorId > 300 || floorId < 1)
                    {
                        MessageBox.Show(string.Format(Common.Resource.Resource2.LevelRange, 1, 300));
                        return;
                    }
                }

                // Only at this point does the edited working list replace the caller's list, and
                // the dialog result becomes OK.
                _ctrlParam.ListCtrlItem = _listCtrlItem;
                Close();
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        //取消
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Nothing is written back. All edits were made to the clone taken in Init, so
            // CtrlParam keeps its original values.
            Close();
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 大小变化
        /// </summary>
        private void CtrlStepWriteMsgWnd_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps the two buttons centred across the width with equal gaps, leaving Y
                // unchanged. The width left after both buttons and a 100-pixel allowance is split
                // into three gaps, and half the remainder shifts OK to the right. Example: width
                // 870 with two 84-wide buttons leaves 602, giving gap 200 and remainder 2, so OK
                // sits at 201 and Cancel at 485.
                int nPosY = btnOK.Location.Y;
                int nTotalWidth = btnOK.Width + btnCancel.Width;
                int nSapcing = (this.Width - nTotalWidth - 100) / 3;
                int nPosX = nSapcing + (this.Width - nTotalWidth - 100) % 3 / 2;
                btnOK.Location = new Point(nPosX, nPosY);
                btnCancel.Location = new Point(btnOK.Right + nSapcing, nPosY);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 过滤十六进制输入--文本框
        /// </summary>
        private void HexInputTextChanged(object sender, EventArgs e)
        {
            try
            {
                // Rows whose content type, as shown in the combo cell, is not NumberStr are left
                // as typed. With no current cell, the formatting still runs.
                if (dataGridViewCustomWriteInfoGroup.CurrentCell != null)
                {
                    DataGridViewRow rowView = dataGridViewCustomWriteInfoGroup.Rows[dataGridViewCustomWriteInfoGroup.CurrentCell.RowIndex];

                    string strDataContentFormat = string.Empty;
                    if (rowView.Cells[colDataContentFormat.Index].Value != null)
                    {
                        strDataContentFormat = rowView.Cells[colDataContentFormat.Index].Value.ToString();
                    }
                    Common.AdapterEnum.DataContentTypes almostType = Common.AdapterEnum.GetDataContentTypes(strDataContentFormat);
                    if (almostType != Common.AdapterEnum.DataContentTypes.NumberStr) { return; }
                }

                CommonCtrl.LimitTextBox txtBox = sender as CommonCtrl.LimitTextBox;
                if (txtBox == null)
                {
                    return;
                }

                // The caret position is measured on the text before it, formatted the same way, so
                // the caret stays after the same characters once the whole text is reformatted.
                int nPrevCount = txtBox.SelectionStart;

                string strPrev = txtBox.Text.Substring(0, nPrevCount);
                strPrev = Common.AdapterConvert.HexStrEmptyFormat(strPrev);
                string strRear = txtBox.Text.Substring(nPrevCount);

                string strFrame = Common.AdapterConvert.HexStrEmptyFormat(txtBox.Text);

                nPrevCount = strPrev.Length;
                // When the formatted prefix has an even, non-zero length and non-blank text
                // follows the caret, the caret moves two more places. For example, a prefix of
                // length 4 with text after it puts the caret at 6.
                if ((nPrevCount > 0)
                    && (nPrevCount % 2 == 0))
                {
                    if (!string.IsNullOrWhiteSpace(strRear))
                    {
                        nPrevCount += 2;
                    }
                }

                // Assigning Text raises TextChanged again when the value differs, so this handler
                // runs once more on the formatted text. The outer call then places the caret last.
                txtBox.Text = strFrame;
                txtBox.SelectionStart = nPrevCount;
                // The edit is then counted through Control_TextChanged, which respects _isLoading.
                Control_TextChanged(sender, new EventArgs());
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        private void Control_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (_isLoading)
                {
                    return;
                }
                _isChanged = true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private int GetSpecifyRowCount()
        {
            List<Common.AdapterCtrlSpecifyMsg> list = GetListSpecifyMsg();
            // A null list on the item counts as zero rows.
            if (list != null)
            {
                return list.Count;
            }
            return 0;
        }

        /// <summary>
        /// Returns the current item's own list, so every insert, delete or paste made through it
        /// changes the item directly. With no current item, a new empty list comes back, and
        /// anything added to it is lost.
        /// </summary>
        private List<Common.AdapterCtrlSpecifyMsg> GetListSpecifyMsg()
        {
            try
            {
                List<Common.AdapterCtrlSpecifyMsg> list = new List<Common.AdapterCtrlSpecifyMsg>();
                if (_currPlc != null)
                {
                    list = _currPlc.ListCtrlSpecifyMsg;
                }
                return list;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return new List<Common.AdapterCtrlSpecifyMsg>();
            }
        }

        private int GetCustomRowCount()
        {
            List<Common.AdapterCtrlCustomMsg> list = GetListCustomMsg();
            if (list != null)
            {
                return list.Count;
            }
            return 0;
        }

        /// <summary>
        /// Mirror of GetListSpecifyMsg for the custom messages: the current item's own list, or a
        /// throwaway empty list.
        /// </summary>
        private List<Common.AdapterCtrlCustomMsg> GetListCustomMsg()
        {
            try
            {
                List<Common.AdapterCtrlCustomMsg> list = new List<Common.AdapterCtrlCustomMsg>();
                if (_currPlc != null)
                {
                    list = _currPlc.ListCtrlCustomMsg;
                }
                return list;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return new List<Common.AdapterCtrlCustomMsg>();
            }
        }

        /// <summary>
        /// Applies EnableEdit only to the editable columns. The #, filler and extra-action columns
        /// stay read-only from the designer in both modes, and extra actions are governed by the
        /// EnableEdit passed to ExtraActionWnd. Per-cell locks are set separately by
        /// SetColumnInputTypeReadOnly and the data-cell click handler.
        /// </summary>
        private void SetDataGridViewEnabled(bool bEnabled)
        {
            try
            {
                // The PLC grid's # column is read-only from the designer and is not touched here.
                colLevel.ReadOnly = !bEnabled;
                colPlc.ReadOnly = !bEnabled;

                int size = dataGridViewCustomWriteInfoGroup.ColumnCount;
                for (int i = 0; i < size; i++)
                {
                    DataGridViewColumn col = dataGridViewCustomWriteInfoGroup.Columns[i];
                    if (col != colIndex
                        && col != colFill
                        && col != colCustomExtraOperation
                        )
                    {
                        col.ReadOnly = !bEnabled;
                    }
                }

                size = dataGridViewSpecifyWriteInfoGroup.ColumnCount;
                for (int i = 0; i < size; i++)
                {
                    DataGridViewColumn col = dataGridViewSpecifyWriteInfoGroup.Columns[i];
                    if (col != colSpcIndex
                        && col != colSpcExtraOperation
                        && col != colSpcFill
                        )
                    {
                        col.ReadOnly = !bEnabled;
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
    }
}
