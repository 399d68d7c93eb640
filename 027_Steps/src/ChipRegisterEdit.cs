/*
 * Edits an SMBus configuration through three linked virtual-mode grids: the chips, the registers
 * of the shown chip, and the bit fields of the shown register. Each grid holds no data of its own
 * and reads and writes through CellValueNeeded and CellValuePushed against the view objects
 * smbusView, chipEdit and regEdit. The ViewSMBUS column tables map each column index to a field.
 * Choosing a chip or register replaces chipEdit or regEdit and refreshes every grid below it. Read
 * settings live in panelRead and write settings in an embedded RegisterWriteWnd, and GetData must
 * copy those controls back into regEdit before regEdit is replaced or saved. User edits call
 * FileChanged, which sets a dirty flag and a title asterisk, while _isLoading keeps programmatic
 * refreshes from counting as edits; saving validates everything, converts the view to an SMBUS and
 * writes XML.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace Steps
{
    public partial class ChipRegisterEdit : Form
    {
        #region Define
        /// <summary>
        /// 是否可以编辑
        /// </summary>
        private bool _enableEdit = true;

        /// <summary>
        /// 是否可以编辑
        /// </summary>
        public bool EnableEdit
        {
            get { return _enableEdit; }
            set
            {
                _enableEdit = value;
                // Passes the flag on to the embedded write window so both panes agree on whether
                // editing is allowed. writeWnd is null until InitRegisterWriteWnd runs in the
                // constructor, hence the check.
                if (writeWnd != null)
                {
                    writeWnd.EnableEdit = value;
                }
            }
        }
        /// <summary>
        /// 系统配置参数
        /// </summary>
        public Common.SysConfigParam SysConfParam
        {
            get { return _sysConfParam; }
            set { _sysConfParam = value; }
        }
        /// <summary>
        /// 系统配置参数
        /// </summary>
        private Common.SysConfigParam _sysConfParam = new Common.SysConfigParam();

        /// <summary>
        /// 编辑 SMBus 值
        /// </summary>
        public Common.SMBUS Smbus
        {
            // btnOk_Click replaces this object with a new SMBUS built with bOnlySelect set to
            // true, so a caller reads the result here only after btnOk_Click has returned true.
            get { return _smbus; }
            set { _smbus = value; }
        }
        /// <summary>
        /// 编辑 SMBus 值
        /// </summary>
        private Common.SMBUS _smbus = new Common.SMBUS();

        /// <summary>
        /// The constructor replaces this with the group it is given. Its ListCusGroup supplies the
        /// entries of both "set custom variable" submenus built in InitMenuItemCusVar.
        /// </summary>
        private Common.Grouping GroupsEdit = new Common.Grouping();  //自定义变量的成员变量
        /// <summary>
        /// 是否正在加载数据,主要是为了解决修改数值时自动显示已经修改
        /// </summary>
        private bool _isLoading;
        /// <summary>
        /// 是否修改文件
        /// </summary>
        private bool _isFileChanged;
        /// <summary>
        /// SMBUS视图块
        /// </summary>
        private Common.ViewSMBUS smbusView = new Common.ViewSMBUS();
        /// <summary>
        /// 选择显示的芯片视图块
        /// </summary>
        private Common.ChipView chipEdit = new Common.ChipView();
        /// <summary>
        /// 选择显示的通讯视图块
        /// </summary>
        private Common.RegisterView regEdit = new Common.RegisterView(false, Common.SMBUS.RwType.Read);

        /// <summary>
        /// 芯片复制块
        /// </summary>
        private List<Common.ChipView> listCopyChip = new List<Common.ChipView>();
        /// <summary>
        /// 寄存器复制块
        /// </summary>
        private List<Common.RegisterView> listCopyRegister = new List<Common.RegisterView>();
        /// <summary>
        /// 寄存器复制块
        /// </summary>
        private List<Common.BitRegView> listCopyBitRegister = new List<Common.BitRegView>();
        /// <summary>
        /// 写数据窗口
        /// </summary>
        private RegisterWriteWnd writeWnd;
        /// <summary>
        /// 显示模式
        /// </summary>
        private SmbusEdit.ShowMode _smbusShowMode = SmbusEdit.ShowMode.RedisplayMode;
        /// <summary>
        /// SmbusEdit
        /// </summary>
        public SmbusEdit.ShowMode smbusShowMode
        {
            // RedisplayMode hides the tick columns and makes Save behave like Save As. EditMode
            // reloads the file named by the passed SMBUS and then ticks the rows found in the
            // passed object.
            get { return _smbusShowMode; }
            set { _smbusShowMode = value; }
        }

        #endregion Define

        #region ChipRegisterEdit 初始化
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="smbusEdit">Common.SMBUS</param>
        /// <param name="Showmode">SmbusEdit.ShowMode</param>
        /// <param name="CusVarGroup">Common.Grouping</param>
        public ChipRegisterEdit(Common.SMBUS smbusEdit, SmbusEdit.ShowMode Showmode, Common.Grouping CusVarGroup)
        {
            // _isLoading stays true for the whole construction, so cell and text change events
            // raised while the controls are filled never mark the file as changed.
            _isLoading = true;
            InitializeComponent();

            // The combo lists for frequency, read/write, format, byte order and read type are
            // filled before any data is loaded, so the values restored into those cells and into
            // comboBoxReadType have matching items.
            InitComboBoxColumn();

            GroupsEdit = CusVarGroup;
            smbusShowMode = Showmode;
            // Path and interval come from the passed object even in EditMode, where Init may then
            // load the grid contents itself from that same path.
            this.txtDir.Text = smbusEdit.Path;
            this.txtAdjacentInterval.Text = smbusEdit.AdjacentInterval.ToString();

            // The custom variable submenus are built from GroupsEdit, so GroupsEdit has to be
            // assigned before this call.
            InitMenuItemCusVar();
            RefreshLanguage();//更新语种
            VisibleManage();//显示管理
            // The write window must exist before Init. Loading data ends in RefreshData, which
            // hands a write register to writeWnd and may dock writeWnd into the right-hand panel.
            InitRegisterWriteWnd();
            // Init fills all three grids and, in EditMode, restores the ticks. Only after that is
            // _isLoading cleared, so later changes count as user edits.
            Init(smbusEdit);
            _isLoading = false;
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChipRegisterEdit_Load(object sender, EventArgs e)
        {
            // This runs at Load rather than in the constructor, so an EnableEdit value set by the
            // caller after construction still takes effect when the form is shown.
            EnableEditManage();//设置可否编辑的状态
            // RefreshTitle also notifies a parent SmbusEdit form. At Load the form may already be
            // embedded, so the parent receives the first title from this call.
            RefreshTitle();
        }

        /// <summary>
        /// 更新语种
        /// </summary>
        private void RefreshLanguage()
        {
            // Captions set at design time are replaced with resource strings here. The window text
            // set on this line is later overwritten by RefreshTitle when the form loads.
            this.Text = "SMBUS";
            labDir.Text = Common.Resource.Resource.directory;
            lblAdjacentInterval.Text = Common.Resource.Resource.AdjacentFrameInterval + "(ms)";
            this.colChipIndex.HeaderText = Common.Resource.Resource.index;
            this.colChipName.HeaderText = Common.Resource.Resource.ChipName;
            this.colChipType.HeaderText = Common.Resource.Resource.ChipType;
            // Address columns keep a "(Hex)" suffix after the localized name, because their cells
            // accept only hexadecimal digits.
            this.colChipAddress.HeaderText = string.Format("{0}(Hex)", Common.Resource.Resource.ChipAddress);
            this.colAddressLength.HeaderText = Common.Resource.Resource.AddressLength;
            this.colCommFrequency.HeaderText = Common.Resource.Resource.CommFrequency;
            this.colProducer.HeaderText = Common.Resource.Resource.Producer;
            this.colChipComment.HeaderText = Common.Resource.Resource.ChipComment;

            this.colIndex.HeaderText = Common.Resource.Resource.index;
            this.colSelect.HeaderText = Common.Resource.Resource.select;
            this.colRegName.HeaderText = Common.Resource.Resource.RegisterName;
            this.colRegAddress.HeaderText = string.Format("{0}(Hex)", Common.Resource.Resource.RegisterAdrress);
            this.colRegAddressLength.HeaderText = Common.Resource.Resource.RegAddressLength;
            this.colReadWrite.HeaderText = Common.Resource.Resource.ReadWrite;

            // Captions for the read panel and the bit grid's headers follow. The factor and offset
            // columns get captions too, even though they start hidden.
            this.labRegLength.Text = Common.Resource.Resource.ReadDataLength;
            this.labReadType.Text = Common.Resource.Resource.ReadingMethod;
            this.colBitIndex.HeaderText = Common.Resource.Resource.index;
            this.colBitSelect.HeaderText = Common.Resource.Resource.select;
            this.colBitName.HeaderText = Common.Resource.Resource.BitName;
            this.colStartBit.HeaderText = Common.Resource.Resource.BitStart;
            this.colBitLength.HeaderText = Common.Resource.Resource.BitLength;
            this.colBitMin.HeaderText = Common.Resource.Resource.minValue;
            this.colBitMax.HeaderText = Common.Resource.Resource.maxValue;
            this.colBitUnit.HeaderText = Common.Resource.Resource.unit;
            this.colBitFormat.HeaderText = Common.Resource.Resource.Format;
            this.colBitComment.HeaderText = Common.Resource.Resource.BitComment;
            this.colFactor.HeaderText = Common.Resource.Resource.ChangeRatio;
            this.colOffset.HeaderText = Common.Resource.Resource.ChangeOffset;
            this.colOrder.HeaderText = Common.Resource.Resource.Order;
            this.colCustomVar.HeaderText = Common.Resource.Resource.CustomVar;

            ChipMenuItemDelete.Text = Common.Resource.Resource.delete;
            ChipMenuItemCopy.Text = Common.Resource.Resource.copy;
            ChipMenuItemPaste.Text = Common.Resource.Resource.paste;
            ChipMenuItemClear.Text = Common.Resource.Resource.Clear;
            ChipMenuItemInsertUp.Text = Common.Resource.Resource.InsertUp;
            ChipMenuItemInsertDown.Text = Common.Resource.Resource.InsertDown;
            ChipMenuItemNextLine.Text = Common.Resource.Resource.PasteNextLine;

            // The register context menu owns separate item objects from the chip menu, so each
            // caption is set again even where the text is the same.
            this.MenuItemDelete.Text = Common.Resource.Resource.delete;
            this.MenuItemSelect.Text = Common.Resource.Resource.select;
            this.MenuItemCancel.Text = Common.Resource.Resource.cancel;

            this.MenuItemCopy.Text = Common.Resource.Resource.copy;
            this.MenuItemPaste.Text = Common.Resource.Resource.paste;
            this.MenuItemMoveUp.Text = Common.Resource.Resource.MoveUp;
            this.MenuItemMoveDown.Text = Common.Resource.Resource.MoveDown;


            this.MenuItemSetCusVar.Text = Common.Resource.Resource.SetCusVar;
            this.MenuItemDelCusVar.Text = Common.Resource.Resource.DelCusVar;

            this.MenuItemClear.Text = Common.Resource.Resource.Clear;
            this.MenuItemInsertUp.Text = Common.Resource.Resource.InsertUp;
            this.MenuItemInsertDown.Text = Common.Resource.Resource.InsertDown;
            this.MenuItemNextLine.Text = Common.Resource.Resource.PasteNextLine;
            this.MenuItemSelectAll.Text = Common.Resource.Resource.selectAll;
            this.MenuItemInvertSelect.Text = Common.Resource.Resource.InverseSelection;

            // The bit menu likewise keeps its own items. Its next-line paste item takes the same
            // PasteNextLine caption as the other two menus.
            this.BitRegMenuItemDelete.Text = Common.Resource.Resource.delete;
            this.BitRegMenuItemSelect.Text = Common.Resource.Resource.select;
            this.BitRegMenuItemCancel.Text = Common.Resource.Resource.cancel;
            this.BitRegMenuItemCopy.Text = Common.Resource.Resource.copy;
            this.BitRegMenuItemPaste.Text = Common.Resource.Resource.paste;

            this.BitRegMenuItemSetCusVar.Text = Common.Resource.Resource.SetCusVar;
            this.BitRegMenuItemDelCusVar.Text = Common.Resource.Resource.DelCusVar;

            this.BitRegMenuItemClear.Text = Common.Resource.Resource.Clear;
            this.BitRegMenuItemInsertUp.Text = Common.Resource.Resource.InsertUp;
            this.BitRegMenuItemInsertDown.Text = Common.Resource.Resource.InsertDown;
            this.BitRegMenuItemNextLine.Text = Common.Resource.Resource.PasteNextLine;
            this.BitRegMenuItemSelectAll.Text = Common.Resource.Resource.selectAll;
            this.BitRegMenuItemInvertSelect.Text = Common.Resource.Resource.InverseSelection;
        }
        /// <summary>
        /// 初始化
        /// </summary>
        private void Init(Common.SMBUS smbus)
        {
            // In EditMode the passed SMBUS acts as a selection. The grids show the whole file
            // found at its Path, and the passed object's chips, registers and bits are only used
            // afterwards to tick matching rows.
            Common.SMBUS smbusTemp = null;
            if (smbusShowMode == SmbusEdit.ShowMode.EditMode && File.Exists(smbus.Path))
            {
                // A file that fails to load becomes an empty SMBUS, so the grids start empty and
                // the method does not stop.
                smbusTemp = Common.XmlSMBUS.LoadFile(smbus.Path);
                if (smbusTemp == null)
                {
                    smbusTemp = new Common.SMBUS();
                }
            }
            else
            {
                // RedisplayMode, or EditMode when no file exists at the path, shows the passed
                // object directly.
                smbusTemp = smbus;
            }
            //驱动表格
            InitDataGridView(smbusTemp);
            if (smbusShowMode == SmbusEdit.ShowMode.EditMode)
            {
                // This must follow InitDataGridView, because it searches smbusView.ListChipView,
                // which that call has just rebuilt.
                InitSelectSmbus(smbus);
            }
        }

        /// <summary>
        /// 初始化下拉控件列
        /// </summary>
        private void InitComboBoxColumn()
        {
            //通信频率
            uint[] arrayFrequency = new uint[] { 400, 300, 250, 200, 150, 100, 90, 80, 70, 60, 50, 40, 30, 20, 10, 7, 5, 3, 2, 1 };
            // The frequencies are added highest first and as text, for example "400" down to "1".
            this.colCommFrequency.Items.Clear();
            foreach (uint value in arrayFrequency)
            {
                this.colCommFrequency.Items.Add(value.ToString());
            }
            //读方式
            this.comboBoxReadType.Items.Clear();
            // The loop-read entry comes first and the read-once entry second. CheckBitRegister
            // compares ReadType with the LoopReading resource text, so these strings must stay the
            // same resources.
            this.comboBoxReadType.Items.Add(Common.Resource.Resource.LoopReading);//循环读取
            this.comboBoxReadType.Items.Add(Common.Resource.Resource.ReadOne);//只读取一次
            //读写
            this.colReadWrite.Items.Clear();
            // The enum names become the item text. comboBoxCellType_SelectionChangeCommitted
            // compares the chosen text with RwType.ToString() of the row, so the item text must
            // stay the enum name.
            Common.SMBUS.RwType[] arrayRwType = new Common.SMBUS.RwType[] { Common.SMBUS.RwType.Read, Common.SMBUS.RwType.Write };
            foreach (Common.SMBUS.RwType rwType in arrayRwType)
            {
                this.colReadWrite.Items.Add(rwType.ToString());
            }
            //位类型格式
            foreach (Common.BitRegister.FormatType t in Common.BitRegister.BitFormatType)
            {
                // One format item is added for each entry in BitRegister.BitFormatType, using the
                // text from FormatToStr.
                this.colBitFormat.Items.Add(Common.BitRegister.FormatToStr(t));
            }

            //字节顺序
            this.colOrder.Items.Clear();
            // The insert-below logic treats a BitRegister Order of 1 as Intel, which lines up with
            // Intel being the second entry in this list.
            this.colOrder.Items.Add("Motorola");
            this.colOrder.Items.Add("Intel");
        }

        /// <summary>
        /// 初始化表格
        /// </summary>
        /// <param name="smbus"></param>
        private void InitDataGridView(Common.SMBUS smbus)
        {
            try
            {
                // A fresh view list is built from the SMBUS. chipEdit and regEdit are then derived
                // from it again, so any previously shown chip or register is dropped.
                smbusView.ListChipView = smbusView.GetListChipView(smbus);//重置数据视图块

                // Resetting the row count makes the virtual-mode grid ask again for every cell
                // through dataGridViewChip_CellValueNeeded.
                RefreshDataGridView(dataGridViewChip, smbusView.ListChipView.Count);

                chipEdit = new Common.ChipView();
                if (smbusView.ListChipView.Count > 0)
                {
                    // The grid's current row is kept when there is one. A null current cell gives
                    // row 0, and an index past the end leaves the empty ChipView created above.
                    int iIndex = 0;
                    if (dataGridViewChip.CurrentCell != null)
                    {
                        iIndex = dataGridViewChip.CurrentCell.RowIndex;
                    }
                    if (smbusView.ListChipView.Count > iIndex)
                    {
                        chipEdit = smbusView.ListChipView[iIndex];
                    }
                }
                // RefreshChip cascades: it recounts the register grid for chipEdit, chooses
                // regEdit, then loads the read or write panel and the bit grid.
                RefreshChip();
            }
            catch (Exception ex)
            {
                // Errors are only logged, so the grids stay in whatever state was reached before
                // the exception.
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 初始化选中的芯片和寄存器
        /// </summary>
        /// <param name="SmbusTemp"></param>
        private void InitSelectSmbus(Common.SMBUS SmbusTemp)
        {
            try
            {
                //遍历保存芯片列表
                foreach (Common.Chip chip in SmbusTemp.listChip)
                {
                    // Chips match through ChipView.Equals against the saved Chip. A saved chip
                    // that no longer exists in the loaded file is skipped without notice.
                    int indexOfChip = smbusView.ListChipView.FindIndex(p => p.Equals(chip));
                    if (indexOfChip != -1)
                    {
                        Common.ChipView chipEditInner = smbusView.ListChipView[indexOfChip];
                        //遍历保存寄存器列表,
                        foreach (Common.Register reg in chip.listReg)
                        {
                            // Registers match on both name and read/write type, so a read register
                            // and a write register with the same name are kept apart.
                            int indexOfReg = chipEditInner.ListRegView.FindIndex(p => p.Name.Equals(reg.Name) && p.bReadWrite == (byte)reg.readWrite);
                            if (indexOfReg != -1)
                            {
                                Common.RegisterView regEditInner = chipEditInner.ListRegView[indexOfReg];
                                //如果寄存器是读
                                if (reg.readWrite == Common.SMBUS.RwType.Read && reg.listBit.Count > 0)
                                {
                                    //遍历寄存器保存的所有位列表
                                    foreach (Common.BitRegister bit in reg.listBit)
                                    {
                                        // A bit matches through Equals with false as its second
                                        // argument. A matching bit receives the saved custom
                                        // variables and is ticked.
                                        int indexOfBit = regEditInner.ReadInfo.ListBitView.FindIndex(p => p.Equals(bit, false));
                                        if (indexOfBit != -1)
                                        {
                                            regEditInner.ReadInfo.ListBitView[indexOfBit].ListCustomVar = bit.ListCustomVar;
                                            regEditInner.ReadInfo.ListBitView[indexOfBit].Select = true;
                                        }
                                    }
                                }
                                // The register is ticked even when none of its bits matched. Write
                                // registers are ticked without any bit handling.
                                chipEditInner.ListRegView[indexOfReg].Select = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 写数据管理
        /// </summary>
        public void InitRegisterWriteWnd()
        {
            // The write window is hosted as a child control, because TopLevel is false, rather
            // than as a separate window. RefreshReadWrite swaps it into splitContainer1.Panel2
            // when a write register is shown.
            writeWnd = new RegisterWriteWnd();
            writeWnd.EnableEdit = _enableEdit;
            writeWnd.TopLevel = false;
            writeWnd.Show();
            writeWnd.Dock = DockStyle.Fill;
            // This reuses the text-changed handler, so any change reported by the write window
            // marks the file as changed unless the form is loading.
            writeWnd.ValueChanged += new EventHandler(this.txtRegLength_TextChanged);
        }

        /// <summary>
        /// 显示管理
        /// </summary>
        private void VisibleManage()
        {
            // In RedisplayMode the tick columns are hidden. The Select flags are still kept in the
            // view objects and are still set by the menu commands.
            if (smbusShowMode == SmbusEdit.ShowMode.RedisplayMode)
            {
                this.colSelect.Visible = false;
                this.colBitSelect.Visible = false;
            }
        }

        /// <summary>
        /// 设置可否编辑的状态
        /// </summary>
        private void EnableEditManage()
        {
            if (!_enableEdit)
            {
                // EnableControl is applied to the two toolbar panels, and the three grids are made
                // read-only directly. The context menus are blocked separately, through
                // MsgSigEdit.MenuStripIsCancel when they open.
                Rs485Edit.EnableControl(this.panel2);
                Rs485Edit.EnableControl(this.panelTop);
                this.dataGridViewChip.ReadOnly = true;
                this.dataGridViewRegister.ReadOnly = true;
                this.dataGridViewBitRegister.ReadOnly = true;
            }
        }

        /// <summary>
        /// 初始化自定义变量菜单项
        /// </summary>
        private void InitMenuItemCusVar()
        {
            try
            {
                // Both submenus are emptied first, so rebuilding them does not leave duplicates of
                // earlier items.
                MenuItemSetCusVar.DropDownItems.Clear();
                BitRegMenuItemSetCusVar.DropDownItems.Clear();
                int iIndex = 0;
                foreach (Common.CustomVar cusVar in GroupsEdit.ListCusGroup)
                {
                    // Two item objects are created for each variable, because a ToolStripItem can
                    // belong to only one owner. Both share one click handler, which tells the two
                    // menus apart by OwnerItem.
                    MenuItemSetCusVar.DropDownItems.Add(CreateCusVarMenuItem(iIndex + 1, cusVar.CusType, cusVar.Name));
                    BitRegMenuItemSetCusVar.DropDownItems.Add(CreateCusVarMenuItem(iIndex + 1, cusVar.CusType, cusVar.Name));
                    // The index in the item name is 1-based. For example, the first variable with
                    // CusType 3 produces an item named MenuItemCusVar1_3.
                    iIndex++;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 建立自定义菜单项
        /// </summary>
        /// <param name="nIndex"></param>
        /// <param name="bCalcType"></param>
        /// <param name="strName"></param>
        /// <returns></returns>
        public ToolStripMenuItem CreateCusVarMenuItem(int nIndex, byte bCalcType, string strName)
        {
            // The text after the underscore in Name is the CusType. BitRegMenuItemCusVarSub_Click
            // reads it back with IndexOf("_"); the display text is the variable name, which is
            // what gets stored on the bits.
            ToolStripMenuItem menuItemCusVar = new ToolStripMenuItem()
            {
                Name = string.Format("MenuItemCusVar{0}_{1}", nIndex, bCalcType),
                Text = strName,
            };
            // Every custom variable item, in either menu, goes through this one handler.
            menuItemCusVar.Click += new EventHandler(BitRegMenuItemCusVarSub_Click);
            return menuItemCusVar;
        }
        #endregion ChipRegisterEdit 初始化

        #region SmBusEdit 事件

        /// <summary>
        /// 窗体关闭时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ChipRegisterEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The user is asked to save if the data changed. Closing goes ahead whatever
            // CheckSmbusSave returns, because e.Cancel is never set here.
            CheckSmbusSave();
        }

        #endregion SmBusEdit 事件

        #region Chip 管理
        /// <summary>
        /// 选择单元格时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewChip_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks, which have a row or column index of -1, are ignored, as are rows
                // beyond the view list.
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= smbusView.ListChipView.Count)
                {
                    return;
                }
                // The clicked chip becomes chipEdit. RefreshChip then recounts the register grid
                // and picks regEdit from that grid's current row.
                chipEdit = smbusView.ListChipView[e.RowIndex];
                RefreshChip();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 数据视图 需要时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewChip_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // In virtual mode every displayed cell is requested here. A column with no entry
                // in ChipCol, and any row outside the list, gets no value.
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= smbusView.ListChipView.Count
                    || e.ColumnIndex >= Common.ViewSMBUS.ChipCol.Length)
                {
                    return;
                }
                Common.ChipView chipItem = smbusView.ListChipView[e.RowIndex];
                Common.ViewSMBUS.ColType colType = Common.ViewSMBUS.ChipCol[e.ColumnIndex];
                if (colType == Common.ViewSMBUS.ColType.Index)
                {
                    // The index column is computed from the row position, so row 0 shows "1" and
                    // the numbers shift by themselves after inserts and deletes.
                    e.Value = (e.RowIndex + 1).ToString();
                }
                else
                {
                    // Every other column is read from the ChipView by ViewSMBUS.GetValue, using
                    // the column's type from ChipCol.
                    e.Value = Common.ViewSMBUS.GetValue(colType, chipItem);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 数据视图 值发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewChip_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // The same bounds guard as CellValueNeeded applies, so pushes for headers or for
                // columns outside ChipCol are dropped.
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= smbusView.ListChipView.Count
                    || e.ColumnIndex >= Common.ViewSMBUS.ChipCol.Length)
                {
                    return;
                }
                Common.ChipView chipItem = smbusView.ListChipView[e.RowIndex];
                Common.ViewSMBUS.ColType colType = Common.ViewSMBUS.ChipCol[e.ColumnIndex];
                // The edited cell value is handed to ChipView.SetValue together with the column's
                // type, and SetValue decides how to store it.
                chipItem.SetValue(colType, e.Value);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 数据视图 单元格值发生改变时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewChip_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Refreshes done by code set _isLoading, so the cell changes they cause never count as
            // user edits.
            if (_isLoading)  //_isLoading指示正在加载数据
            {
                return;
            }
            // If the file is already marked as changed, nothing more is needed, because the title
            // already shows the asterisk.
            if (_isFileChanged)
            {
                return;
            }
            // Changes in the index column only affect the display and do not mark the file as
            // changed.
            if (e.ColumnIndex == colChipIndex.Index)
            {
                return;
            }
            FileChanged();
        }

        /// <summary>
        /// An empty DataError handler stops the grid from showing its default error dialog for cell
        /// values it cannot display or parse.
        /// </summary>
        private void dataGridViewChip_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }
        #endregion Chip 管理

        #region Register 管理
        /// <summary>
        /// 选择单元格时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewRegister_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= chipEdit.ListRegView.Count)
                {
                    return;
                }
                // GetData must run before regEdit changes. It copies the read panel (length and
                // read type) or the write window into the register being left, so those values
                // survive when RefreshRegister fills the controls for the new register.
                GetData();
                regEdit = chipEdit.ListRegView[e.RowIndex];
                // Refilling txtRegLength and comboBoxReadType raises their TextChanged handlers.
                // _isLoading keeps those events from marking the file as changed.
                _isLoading = true;
                RefreshRegister();
                _isLoading = false;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 数据视图 需要时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewRegister_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // Register rows come from chipEdit.ListRegView, the registers of the chip
                // currently shown. They are guarded the same way as the chip grid.
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= chipEdit.ListRegView.Count
                    || e.ColumnIndex >= Common.ViewSMBUS.RegisterCol.Length)
                {
                    return;
                }
                Common.RegisterView regItem = chipEdit.ListRegView[e.RowIndex];
                Common.ViewSMBUS.ColType colType = Common.ViewSMBUS.RegisterCol[e.ColumnIndex];
                if (colType == Common.ViewSMBUS.ColType.Index)
                {
                    e.Value = (e.RowIndex + 1).ToString();
                }
                else if (colType == Common.ViewSMBUS.ColType.Select)
                {
                    // Select is returned as a bool so the check box column can draw it. Other
                    // columns go through ViewSMBUS.GetValue.
                    e.Value = regItem.Select;
                }
                else
                {
                    e.Value = Common.ViewSMBUS.GetValue(colType, regItem);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 数据视图 值发生改变时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewRegister_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= chipEdit.ListRegView.Count
                    || e.ColumnIndex >= Common.ViewSMBUS.RegisterCol.Length)
                {
                    return;
                }
                Common.RegisterView regItem = chipEdit.ListRegView[e.RowIndex];
                Common.ViewSMBUS.ColType colType = Common.ViewSMBUS.RegisterCol[e.ColumnIndex];
                // Ticking a register cascades to all of its bits through SetSelect. Any other
                // column is stored by RegisterView.SetValue.
                if (colType == Common.ViewSMBUS.ColType.Select)
                {
                    SetSelect(e, regItem);
                }
                else
                {
                    regItem.SetValue(colType, e.Value);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 设置寄存器及其所有位的勾选状态
        /// </summary>
        /// <param name="e"></param>
        /// <param name="regItem"></param>
        private void SetSelect(DataGridViewCellValueEventArgs e, Common.RegisterView regItem)
        {
            // The value pushed by the check box column is cast to bool. The register's bits then
            // follow its tick, so unticking a register with 5 bits unticks all 5; bits can still
            // be ticked one at a time afterwards.
            regItem.Select = (bool)e.Value;
            foreach (var item in regItem.ReadInfo.ListBitView)
            {
                item.Select = regItem.Select;
            }
        }

        /// <summary>
        /// An empty handler suppresses the grid's default error dialog for bad cell values in the
        /// register grid.
        /// </summary>
        private void dataGridViewRegister_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        /// <summary>
        /// 显示 EditControl 时,即当编辑时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewRegister_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                DataGridViewCell cell = dataGridViewRegister.CurrentCell;
                DataGridViewRow row = dataGridViewRegister.Rows[cell.RowIndex];
                // Only the read/write combo column needs a live hook. The grid reuses its editing
                // ComboBox, so the handler is attached here and removed again in CellEndEdit,
                // which keeps handlers from stacking up.
                if (dataGridViewRegister.CurrentCell is DataGridViewComboBoxCell)
                {
                    if (cell.ColumnIndex == colReadWrite.Index)
                    {
                        // The control is kept in the comboBoxCellType field so that
                        // dataGridViewRegister_CellEndEdit can detach the handler from the same
                        // instance.
                        comboBoxCellType = e.Control as ComboBox;
                        comboBoxCellType.SelectedIndexChanged += new EventHandler(comboBoxCellType_SelectionChangeCommitted);
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Despite its name, this handler is subscribed to SelectedIndexChanged, so it runs on
        /// every change of the drop-down selection while the cell is being edited.
        /// </summary>
        private void comboBoxCellType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                ComboBox comboBoxCell = (ComboBox)sender;
                int iColIndex = this.dataGridViewRegister.CurrentCell.ColumnIndex;
                int iRowIndex = this.dataGridViewRegister.CurrentCell.RowIndex;
                DataGridViewRow row = this.dataGridViewRegister.Rows[iRowIndex];
                if (iColIndex == colReadWrite.Index)
                {
                    // The chosen text is compared with the enum name of the row's current type.
                    // The same value means nothing needs to change, so the panel is not rebuilt.
                    string strReadWrite = comboBoxCell.Text;
                    if (chipEdit.ListRegView.Count > iRowIndex)
                    {
                        if (strReadWrite.Equals(((Common.SMBUS.RwType)chipEdit.ListRegView[iRowIndex].bReadWrite).ToString()))
                        {
                            return;
                        }
                    }
                    // The change is applied to regEdit, so this relies on regEdit being the row
                    // under edit, as set by dataGridViewRegister_CellClick.
                    regEdit.SetReadWrite(strReadWrite);
                    // RefreshData swaps the right panel between panelRead and the write window and
                    // loads the values that belong to the new type.
                    RefreshData();//根据之前设置了是读还是写,来显示对应的填充框
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 检查错误
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewRegister_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                // This runs when focus leaves the register grid. An empty or duplicate register
                // entry shows a message, and e.Cancel keeps focus in the grid. Bits are not
                // checked here, because bCheckBit keeps its default of false.
                string strError = CheckRegister(chipEdit);
                if (!string.IsNullOrWhiteSpace(strError))
                {
                    MessageBox.Show(strError);
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewRegister_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The handler is removed using a new delegate instance. This works because
                // delegates for the same method and target compare as equal.
                if (comboBoxCellType != null)
                {
                    comboBoxCellType.SelectedIndexChanged -= new EventHandler(this.comboBoxCellType_SelectionChangeCommitted);
                    // Clearing the field means a later edit of a non-combo cell will not try to
                    // detach the handler again.
                    comboBoxCellType = null;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 数据视图 单元格值发生改变时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewRegister_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (_isLoading)
                {
                    return;
                }
                if (_isFileChanged)
                {
                    return;
                }
                // Ticks and the index column do not mark the file as changed; only edits to
                // register data do.
                if (e.ColumnIndex == colSelect.Index || e.ColumnIndex == colIndex.Index)
                {
                    return;
                }
                FileChanged();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        #endregion Register 管理

        #region BitRegister 管理
        /// <summary>
        /// 数据视图 需要时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewBitRegister_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // Bit rows come from regEdit.ReadInfo.ListBitView, the bits of the register
                // currently shown. They use the same bounds guard as the other grids.
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= regEdit.ReadInfo.ListBitView.Count
                    || e.ColumnIndex >= Common.ViewSMBUS.BitRegisterCol.Length)
                {
                    return;
                }
                Common.BitRegView bitItem = regEdit.ReadInfo.ListBitView[e.RowIndex];
                Common.ViewSMBUS.ColType colType = Common.ViewSMBUS.BitRegisterCol[e.ColumnIndex];
                if (colType == Common.ViewSMBUS.ColType.Index)
                {
                    e.Value = (e.RowIndex + 1).ToString();
                }
                else if (colType == Common.ViewSMBUS.ColType.Select)
                {
                    e.Value = bitItem.Select;
                }
                else
                {
                    e.Value = Common.ViewSMBUS.GetValue(colType, bitItem);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 数据视图 值发生改变时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewBitRegister_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= regEdit.ReadInfo.ListBitView.Count
                    || e.ColumnIndex >= Common.ViewSMBUS.BitRegisterCol.Length)
                {
                    return;
                }
                Common.BitRegView bitItem = regEdit.ReadInfo.ListBitView[e.RowIndex];
                Common.ViewSMBUS.ColType colType = Common.ViewSMBUS.BitRegisterCol[e.ColumnIndex];
                if (colType == Common.ViewSMBUS.ColType.Select)
                {
                    // Unlike a register tick, a bit tick affects only that one bit.
                    bitItem.Select = (bool)e.Value;
                }
                else
                {
                    bitItem.SetValue(colType, e.Value);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 用户一提交编辑的值就马上启动的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewBitRegister_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                // Both the register grid and the bit grid subscribe to this handler, so the grid
                // is taken from sender. Committing as soon as a cell turns dirty pushes check box
                // and combo values right away, instead of waiting for the cell to lose focus.
                DataGridView dataGridView = sender as DataGridView;
                if (dataGridView.IsCurrentCellDirty)
                {
                    dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// An empty handler suppresses the grid's default error dialog for bad cell values in the
        /// bit grid.
        /// </summary>
        private void dataGridViewBitRegister_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        /// <summary>
        /// 检查错误
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panelRead_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                // The read panel is copied into regEdit first, so the check sees the length and
                // read type that were just entered.
                GetData();
                // The check fails on an empty name, start or length, on max less than min, on a
                // duplicate name, or on the format-10 rules. On failure a message is shown and
                // focus stays in the panel.
                string strError = CheckBitRegister(regEdit);
                if (!string.IsNullOrWhiteSpace(strError))
                {
                    MessageBox.Show(strError);
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 数据视图 单元格值发生改变时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewBitRegister_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (_isLoading)
            {
                return;
            }
            if (_isFileChanged)
            {
                return;
            }
            // Ticks and the index column are skipped, so only real bit data edits mark the file as
            // changed.
            if (e.ColumnIndex == colBitSelect.Index || e.ColumnIndex == colBitIndex.Index)
            {
                return;
            }
            FileChanged();
        }
        #endregion BitRegister 管理

        #region 右键菜单管理

        #region 芯片右键菜单
        /// <summary>
        /// 打开时检查
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuStripChip_Opening(object sender, CancelEventArgs e)
        {
            // MsgSigEdit.MenuStripIsCancel decides from the sender and the edit flag whether the
            // menu may open at all.
            if (MsgSigEdit.MenuStripIsCancel(sender, _enableEdit))
            {
                e.Cancel = true;
                return;
            }
            // The paste items need a non-empty copy buffer and approval from
            // Rs485Edit.GetPasteEnabled for this grid. Paste-from-next-line follows the same
            // state.
            if (listCopyChip == null || listCopyChip.Count <= 0)
            {
                ChipMenuItemPaste.Enabled = false;
                ChipMenuItemNextLine.Enabled = false;
            }
            else
            {
                ChipMenuItemPaste.Enabled = Rs485Edit.GetPasteEnabled(dataGridViewChip);
                ChipMenuItemNextLine.Enabled = ChipMenuItemPaste.Enabled;
            }
        }


        /// <summary>
        /// 向上插入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChipMenuItemInsertUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }
                // With no current cell, the new chip goes at the top.
                int iIndex = 0;
                if (dataGridViewChip != null && dataGridViewChip.CurrentCell != null)
                {
                    iIndex = dataGridViewChip.CurrentCell.RowIndex;
                }
                // List.Insert accepts any index up to Count, where it appends. The guard keeps the
                // index inside that range.
                if (smbusView.ListChipView.Count >= iIndex)
                {
                    // A chip with default values is inserted before the current row. For example,
                    // with row 2 current, the old rows 2 and onward each move down by one.
                    smbusView.ListChipView.Insert(iIndex, new Common.ChipView());//插入默认值
                    chipEdit = smbusView.ListChipView[iIndex];
                    RefreshDataGridView(dataGridViewChip, smbusView.ListChipView.Count);
                    RefreshChip();
                    // The grid has to be recounted before the current cell is set, otherwise the
                    // new row would not exist yet.
                    dataGridViewChip.CurrentCell = dataGridViewChip.Rows[iIndex].Cells[0];
                    FileChanged();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 向下插入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChipMenuItemInsertDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }
                int iIndex = 0;
                if (dataGridViewChip != null && dataGridViewChip.CurrentCell != null)
                {
                    iIndex = dataGridViewChip.CurrentCell.RowIndex;
                }
                // An empty list inserts at 0; otherwise the new chip goes after the current row,
                // so with row 3 current it goes at index 4. With rows present but no current cell,
                // it goes at index 1.
                if (smbusView.ListChipView.Count == 0)
                {
                    iIndex = 0;
                }
                else
                {
                    iIndex++;
                }
                smbusView.ListChipView.Insert(iIndex, new Common.ChipView());//插入默认值

                chipEdit = smbusView.ListChipView[iIndex];
                RefreshDataGridView(dataGridViewChip, smbusView.ListChipView.Count);
                RefreshChip();
                dataGridViewChip.CurrentCell = dataGridViewChip.Rows[iIndex].Cells[0];
                FileChanged();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChipMenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }

                // Deleting chips asks for confirmation first. Answering anything but Yes leaves
                // the data unchanged.
                if (MessageBox.Show(Common.Resource.Resource.makeSureDelete, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
                // The grid is resolved from the menu item that was clicked. When
                // Rs485Edit.GetDataGridView returns null, the chip grid is used instead.
                DataGridView dataGridView = Rs485Edit.GetDataGridView(sender);
                if (dataGridView == null)
                {
                    dataGridView = dataGridViewChip;
                }
                // Each selected row index is removed from both the view list and the grid, keeping
                // the two the same length.
                foreach (var item in NetCommWnd.GetSelectRow(dataGridView, false))
                {
                    smbusView.ListChipView.RemoveAt(item.Key);
                    dataGridView.Rows.RemoveAt(item.Key);
                }
                // chipEdit is replaced only when the new current row lies inside the list, or with
                // an empty ChipView when no chips remain.
                int index = 0;
                if (dataGridView != null && dataGridView.CurrentCell != null)
                {
                    index = dataGridView.CurrentCell.RowIndex;
                }
                if (smbusView.ListChipView.Count > index)
                {
                    chipEdit = smbusView.ListChipView[index];
                }
                if (smbusView.ListChipView.Count == 0)
                {
                    chipEdit = new Common.ChipView();
                }
                // The chip grid is recounted, then RefreshChip rebuilds the register and bit views
                // for whichever chip is now chipEdit.
                RefreshDataGridView(dataGridViewChip, smbusView.ListChipView.Count);
                RefreshChip();
                FileChanged();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChipMenuItemCopy_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }
                DataGridView dataGridView = Rs485Edit.GetDataGridView(sender);
                if (dataGridView == null)
                {
                    dataGridView = dataGridViewChip;
                }
                // The selection's keys are used as row indices. Each chip is cloned, so later
                // edits to the source rows do not change the copy buffer.
                List<int> listRow = NetCommWnd.GetSelectRow(dataGridView, true).Keys.ToList();
                if (listRow.Count <= 0)
                {
                    return;
                }
                // The buffer is replaced only when something is selected, so copying with an empty
                // selection keeps the previous buffer.
                listCopyChip.Clear();
                foreach (int item in listRow)
                {
                    Common.ChipView chipItem = smbusView.ListChipView[item].Clone();
                    listCopyChip.Add(chipItem);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 粘贴
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChipMenuItemPaste_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }
                // Pasting starts at the first selected row of the grid that owns the clicked menu
                // item.
                DataGridView dataGridView = Rs485Edit.GetDataGridView(sender);
                ChipPaste(dataGridView);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 下一行开始粘贴
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChipMenuItemNextLine_Click(object sender, EventArgs e)
        {
            if (!_enableEdit)
            {
                return;
            }
            // Paste-from-next-line always uses the chip grid and starts after the last selected
            // row.
            ChipPaste(dataGridViewChip, false);
        }

        /// <summary>
        /// 粘贴
        /// </summary>
        /// <param name="dataGridView"></param>
        public void ChipPaste(DataGridView dataGridView, bool bCurrent = true)
        {
            try
            {
                // Pasting needs both a selection in the grid and a non-empty copy buffer;
                // otherwise nothing happens.
                List<int> listRow = NetCommWnd.GetSelectRow(dataGridView, true).Keys.ToList();
                if (listRow.Count <= 0 || listCopyChip == null || listCopyChip.Count <= 0)
                {
                    return;
                }
                // The start is the first selected row in overwrite mode, or the row after the last
                // selected one when bCurrent is false. For example, with rows 2 and 3 selected and
                // 3 chips copied, overwrite fills rows 2 to 4 and next-line fills rows 4 to 6.
                int iIndexStart = listRow.First();
                if (!bCurrent)
                {
                    iIndexStart = listRow.Last() + 1;
                }
                int nCountCopy = listCopyChip.Count;
                int iIndexEnd = iIndexStart + nCountCopy - 1;
                for (int i = iIndexStart, j = 0; i <= iIndexEnd; i++, j++)
                {
                    // Existing rows are overwritten in place. Positions past the end are appended
                    // in order, so pasting near the bottom grows the list.
                    if (smbusView.ListChipView.Count > i)
                    {
                        smbusView.ListChipView[i] = listCopyChip[j].Clone();//深度克隆，防止相同行数据相互关联
                    }
                    else
                    {
                        smbusView.ListChipView.Add(listCopyChip[j].Clone());
                    }
                }

                // The last pasted chip becomes both chipEdit and the current row. All pasted rows
                // are then selected again, so a following copy or paste acts on them.
                chipEdit = smbusView.ListChipView[iIndexEnd];
                RefreshDataGridView(dataGridViewChip, smbusView.ListChipView.Count);
                RefreshChip();
                FileChanged();
                dataGridView.CurrentCell = dataGridView.Rows[iIndexEnd].Cells[0];
                for (int i = iIndexStart; i <= iIndexEnd; i++)
                {
                    dataGridView.Rows[i].Selected = true;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 清除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChipMenuItemClear_Click(object sender, EventArgs e)
        {
            try
            {
                // Clear removes every chip without asking for confirmation. The item has no
                // shortcut key, so it can only be reached through the context menu.
                smbusView.ListChipView.Clear();
                chipEdit = new Common.ChipView();
                RefreshDataGridView(dataGridViewChip, smbusView.ListChipView.Count);
                RefreshChip();
                FileChanged();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        #endregion 芯片右键菜单

        #region 寄存器右键菜单
        /// <summary>
        /// 打开时检查
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuStripRegister_Opening(object sender, CancelEventArgs e)
        {
            // With no chips there is no register list to act on, so the menu does not open.
            if (dataGridViewChip.RowCount == 0 || MsgSigEdit.MenuStripIsCancel(sender, _enableEdit))
            {
                e.Cancel = true;
                return;
            }
            //粘贴
            if (listCopyRegister == null || listCopyRegister.Count <= 0)
            {
                MenuItemPaste.Enabled = false;
                MenuItemNextLine.Enabled = false;
            }
            else
            {
                MenuItemPaste.Enabled = Rs485Edit.GetPasteEnabled(dataGridViewRegister);
                MenuItemNextLine.Enabled = MenuItemPaste.Enabled;
            }
            // Move up and move down are enabled only when GetMoveEnabled accepts the current
            // selection for that direction.
            MenuItemMoveUp.Enabled = GetMoveUpEnable(dataGridViewRegister);
            MenuItemMoveDown.Enabled = GetMoveDownEnable(dataGridViewRegister);
        }

        /// <summary>
        /// 向上插入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemInsertUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }
                int iIndex = 0;
                if (dataGridViewRegister != null && dataGridViewRegister.CurrentCell != null)
                {
                    iIndex = dataGridViewRegister.CurrentCell.RowIndex;
                }
                // List.Insert allows an index up to Count. With no current cell the register is
                // inserted at the top.
                if (chipEdit.ListRegView.Count >= iIndex)
                {
                    // New rows are created with RegisterView(true, Read). The empty placeholder
                    // register used elsewhere passes false instead.
                    chipEdit.ListRegView.Insert(iIndex, new Common.RegisterView(true, Common.SMBUS.RwType.Read));//插入默认值
                    regEdit = chipEdit.ListRegView[iIndex];
                    RefreshDataGridView(dataGridViewRegister, chipEdit.ListRegView.Count);
                    // RefreshRegister shows the new register's read settings and its bit grid,
                    // which is empty.
                    RefreshRegister();
                    dataGridViewRegister.CurrentCell = dataGridViewRegister.Rows[iIndex].Cells[0];
                    FileChanged();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 向下插入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemInsertDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }
                int iIndex = 0;
                if (dataGridViewRegister != null && dataGridViewRegister.CurrentCell != null)
                {
                    iIndex = dataGridViewRegister.CurrentCell.RowIndex;
                }
                // Same arithmetic as inserting a chip below: index 0 for an empty list, otherwise
                // the row after the current one.
                if (chipEdit.ListRegView.Count == 0)
                {
                    iIndex = 0;
                }
                else
                {
                    iIndex++;
                }
                chipEdit.ListRegView.Insert(iIndex, new Common.RegisterView(true, Common.SMBUS.RwType.Read));//插入默认值

                regEdit = chipEdit.ListRegView[iIndex];
                RefreshDataGridView(dataGridViewRegister, chipEdit.ListRegView.Count);
                RefreshRegister();
                dataGridViewRegister.CurrentCell = dataGridViewRegister.Rows[iIndex].Cells[0];
                FileChanged();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }

                if (MessageBox.Show(Common.Resource.Resource.makeSureDelete, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
                DataGridView dataGridView = Rs485Edit.GetDataGridView(sender);
                if (dataGridView == null)
                {
                    dataGridView = dataGridViewRegister;
                }
                // Each selected register is removed from both chipEdit.ListRegView and the grid,
                // index by index.
                foreach (var item in NetCommWnd.GetSelectRow(dataGridView, false))
                {
                    chipEdit.ListRegView.RemoveAt(item.Key);
                    dataGridView.Rows.RemoveAt(item.Key);
                }
                int index = 0;
                if (dataGridView != null && dataGridView.CurrentCell != null)
                {
                    index = dataGridView.CurrentCell.RowIndex;
                }
                // regEdit follows the new current row when it is inside the list.
                if (chipEdit.ListRegView.Count > index)
                {
                    regEdit = chipEdit.ListRegView[index];
                }
                if (chipEdit.ListRegView.Count == 0)
                {
                    // When no registers remain, an empty placeholder keeps regEdit usable for the
                    // read panel and the bit grid.
                    regEdit = new Common.RegisterView(false, Common.SMBUS.RwType.Read);
                }
                RefreshRegister();
                FileChanged();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemSelect_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }
                // This needs a grid from the sender. Unlike copy there is no fallback grid, so a
                // null result does nothing.
                DataGridView dataGridView = Rs485Edit.GetDataGridView(sender);
                if (dataGridView == null)
                {
                    return;
                }
                int index = 0;
                bool bUpdateRow = false;
                if (dataGridView != null && dataGridView.CurrentCell != null)
                {
                    index = dataGridView.CurrentCell.RowIndex;
                }
                // Each selected register is ticked together with all of its bits. bUpdateRow
                // records whether the current row, whose bits are on screen, was among them.
                foreach (var item in NetCommWnd.GetSelectRow(dataGridView, true))
                {
                    if (index == item.Key)
                    {
                        bUpdateRow = true;
                    }
                    Common.RegisterView regItem = chipEdit.ListRegView[item.Key];
                    regItem.Select = true;
                    foreach (var readItem in regItem.ReadInfo.ListBitView)
                    {
                        readItem.Select = true;
                    }
                }
                // The menu is closed explicitly. RefreshEdit and Invalidate then make the virtual
                // grid read the new ticks again.
                ContextMenuStrip contextMenuStrip = Rs485Edit.GetContextMenuStrip(sender);
                if (contextMenuStrip != null)
                {
                    contextMenuStrip.Close();
                }

                dataGridView.RefreshEdit();
                dataGridView.Invalidate();
                if (bUpdateRow)
                {
                    // The bit grid only needs repainting when it is showing one of the registers
                    // that were just ticked.
                    this.dataGridViewBitRegister.RefreshEdit();
                    this.dataGridViewBitRegister.Invalidate();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }
                // Every register of chipEdit and all of their bits are ticked, and both grids are
                // repainted. btnOpen_Click also calls this after loading a file, so a freshly
                // opened file starts with the shown chip fully ticked.
                foreach (Common.RegisterView regItem in chipEdit.ListRegView)
                {
                    regItem.Select = true;
                    foreach (var readItem in regItem.ReadInfo.ListBitView)
                    {
                        readItem.Select = true;
                    }
                }
                this.dataGridViewRegister.RefreshEdit();
                this.dataGridViewRegister.Invalidate();
                this.dataGridViewBitRegister.RefreshEdit();
                this.dataGridViewBitRegister.Invalidate();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 反选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemInvertSelect_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }
                foreach (Common.RegisterView regItem in chipEdit.ListRegView)
                {
                    // Each register flips, and its bits copy the register's new state instead of
                    // flipping one by one. For example, a ticked register whose bits are partly
                    // ticked ends up unticked with all of its bits unticked.
                    regItem.Select = !regItem.Select;
                    foreach (var readItem in regItem.ReadInfo.ListBitView)
                    {
                        readItem.Select = regItem.Select;
                    }
                }
                this.dataGridViewRegister.RefreshEdit();
                this.dataGridViewRegister.Invalidate();
                this.dataGridViewBitRegister.RefreshEdit();
                this.dataGridViewBitRegister.Invalidate();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemCancel_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }
                DataGridView dataGridView = Rs485Edit.GetDataGridView(sender);
                if (dataGridView == null)
                {
                    return;
                }
                int index = 0;
                bool bUpdateRow = false;
                if (dataGridView != null && dataGridView.CurrentCell != null)
                {
                    index = dataGridView.CurrentCell.RowIndex;
                }
                // This mirrors MenuItemSelect_Click: it clears the ticks on the selected registers
                // and on all of their bits.
                foreach (var item in NetCommWnd.GetSelectRow(dataGridView, true))
                {
                    if (index == item.Key)
                    {
                        bUpdateRow = true;
                    }
                    Common.RegisterView regItem = chipEdit.ListRegView[item.Key];
                    regItem.Select = false;
                    foreach (var readItem in regItem.ReadInfo.ListBitView)
                    {
                        readItem.Select = false;
                    }
                }
                ContextMenuStrip contextMenuStrip = Rs485Edit.GetContextMenuStrip(sender);
                if (contextMenuStrip != null)
                {
                    contextMenuStrip.Close();
                }

                dataGridView.RefreshEdit();
                dataGridView.Invalidate();
                if (bUpdateRow)
                {
                    this.dataGridViewBitRegister.RefreshEdit();
                    this.dataGridViewBitRegister.Invalidate();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemCopy_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }
                DataGridView dataGridView = Rs485Edit.GetDataGridView(sender);
                if (dataGridView == null)
                {
                    dataGridView = dataGridViewRegister;
                }
                // The selection's keys serve as indices into chipEdit.ListRegView. Each selected
                // register is cloned into the register buffer.
                List<int> listRow = NetCommWnd.GetSelectRow(dataGridView, true).Keys.ToList();
                if (listRow.Count <= 0)
                {
                    return;
                }
                // The previous buffer is discarded only after a non-empty selection has been
                // confirmed.
                listCopyRegister.Clear();
                foreach (int item in listRow)
                {
                    Common.RegisterView regItem = chipEdit.ListRegView[item].Clone();
                    listCopyRegister.Add(regItem);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 粘贴
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemPaste_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }
                // Pasting always goes into the register grid, whichever control raised the click.
                RegsterPaste(dataGridViewRegister);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 下一行开始粘贴
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemNextLine_Click(object sender, EventArgs e)
        {
            if (!_enableEdit)
            {
                return;
            }
            RegsterPaste(dataGridViewRegister, false);
        }

        /// <summary>
        /// 寄存器粘贴
        /// </summary>
        /// <param name="dataGridView"></param>
        private void RegsterPaste(DataGridView dataGridView, bool bCurrent = true)
        {
            try
            {
                // Same start and end arithmetic as ChipPaste, applied to chipEdit.ListRegView.
                List<int> listRow = NetCommWnd.GetSelectRow(dataGridView, true).Keys.ToList();
                if (listRow.Count <= 0 || listCopyRegister == null || listCopyRegister.Count <= 0)
                {
                    return;
                }
                int iIndexStart = listRow.First();
                if (!bCurrent)
                {
                    iIndexStart = listRow.Last() + 1;
                }
                int nCountCopy = listCopyRegister.Count;
                int iIndexEnd = iIndexStart + nCountCopy - 1;
                for (int i = iIndexStart, j = 0; i <= iIndexEnd; i++, j++)
                {
                    if (chipEdit.ListRegView.Count > i)
                    {
                        chipEdit.ListRegView[i] = listCopyRegister[j].Clone();
                    }
                    else
                    {
                        chipEdit.ListRegView.Add(listCopyRegister[j].Clone());
                    }
                }

                // The last pasted register becomes regEdit, and its read or write settings and
                // bits are shown.
                regEdit = chipEdit.ListRegView[iIndexEnd];
                RefreshDataGridView(dataGridViewRegister, chipEdit.ListRegView.Count);
                RefreshRegister();
                FileChanged();
                dataGridView.CurrentCell = dataGridView.Rows[iIndexEnd].Cells[0];
                for (int i = iIndexStart; i <= iIndexEnd; i++)
                {
                    dataGridView.Rows[i].Selected = true;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 上移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemMoveUp_Click(object sender, EventArgs e)
        {
            // The edit flag is checked inside RegisterMove, so this handler does not repeat the
            // check.
            RegisterMove(dataGridViewRegister, true);
        }

        /// <summary>
        /// 下移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemMoveDown_Click(object sender, EventArgs e)
        {
            RegisterMove(dataGridViewRegister, false);
        }

        /// <summary>
        /// 寄存器的移动
        /// </summary>
        /// <param name="dataGridView">DataGridView</param>
        /// <param name="bMoveUp">true 向上移  false 向下移</param>
        private void RegisterMove(DataGridView dataGridView, bool bMoveUp)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }

                List<int> listIndex = new List<int>();
                // Nothing moves unless the selection is one contiguous block that is not already
                // at the edge in the chosen direction.
                if (!GetMoveEnabled(dataGridView, ref listIndex, bMoveUp))
                {
                    return;
                }
                // The row defaults to the last selected row. A current cell overrides it, and the
                // row then shifts one step with the block so the cursor follows the moved rows.
                int rowIndex = listIndex.Last(); //默认定位在选中的最后一行

                //记录下currentCell 为后面滚动条定位位置使用
                if (dataGridView.CurrentCell != null)
                {
                    rowIndex = dataGridView.CurrentCell.RowIndex;
                }

                // The block is cut out and inserted one place over. For example, moving rows 3 to
                // 5 up removes 3 items at index 3 and inserts them at 2, so they sit at 2 to 4 and
                // the old row 2 moves to 5. Moving down inserts them at 4, leaving them at 4 to 6.
                List<Common.RegisterView> listCopy = chipEdit.ListRegView.GetRange(listIndex[0], listIndex.Count);
                chipEdit.ListRegView.RemoveRange(listIndex[0], listIndex.Count);
                //插入到指定位置
                int moveLeft = 0, moveRight = 0;
                if (bMoveUp)
                {
                    moveLeft = listIndex[0] - 1;
                    moveRight = listIndex.Last() - 1;
                    rowIndex--;
                }
                else
                {
                    moveLeft = listIndex[0] + 1;
                    moveRight = listIndex.Last() + 1;
                    rowIndex++;
                }
                chipEdit.ListRegView.InsertRange(moveLeft, listCopy);
                //滚动条位置
                dataGridView.CurrentCell = dataGridView.Rows[rowIndex].Cells[0];
                for (int index = moveLeft; index < moveRight; index++)
                {
                    dataGridView.Rows[index].Selected = true;
                }
                // Only a repaint is needed, because the row count is unchanged; the virtual grid
                // reads the reordered list again.
                dataGridView.Invalidate();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 判断是否可以进行移动
        /// </summary>
        /// <param name="dataGridView">DataGridView</param>
        /// <param name="listIndex">移动序号表的引用</param>
        /// <param name="bMoveUp">true 向上移  false 向下移</param>
        /// <returns></returns>
        public static bool GetMoveEnabled(DataGridView dataGridView, ref List<int> listIndex, bool bMoveUp)
        {
            try
            {
                // The selection's keys are row indices. The checks below treat First and Last as
                // the lowest and highest selected rows.
                List<int> list = NetCommWnd.GetSelectRow(dataGridView, true).Keys.ToList();  //包含index列表
                if (list.Count <= 0)
                {
                    return false;
                }
                bool bContinuous = true;  //连续的值
                if (list.Count > 1)    //连续性判断，只有大于1才需要判断相减的那个
                {
                    // The rows are contiguous when the first row plus the count minus one equals
                    // the last row. For rows 4, 5 and 6: 4 + 3 − 1 = 6, so they are contiguous.
                    // For rows 4 and 6: 4 + 2 − 1 = 5, which is not 6, so they are not.
                    bContinuous = list.First() + list.Count - 1 == list.Last() ? true : false;
                }
                if (!bContinuous)
                {
                    return false;
                }
                if (bMoveUp)
                {
                    if (list.First() == 0)  //列表头为0，无法再向上
                    {
                        return false;
                    }
                }
                else
                {
                    // The bottom limit uses the grid's row count: a block that already ends on the
                    // last row cannot move down.
                    if (list.Last() == dataGridView.RowCount - 1)
                    {
                        return false;
                    }
                }
                // listIndex is written only on success. When the move is refused, the caller's
                // list keeps its old contents.
                listIndex = list;
                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                // An exception counts as "cannot move", so the menu items are disabled and
                // RegisterMove does nothing.
                return false;
            }
        }

        /// <summary>
        /// 上移的使能
        /// </summary>
        /// <param name="dataGridView"></param>
        /// <returns></returns>
        public static bool GetMoveUpEnable(DataGridView dataGridView)
        {
            // These static wrappers let the menu ask whether a move is possible without moving
            // anything; the list they fill is thrown away.
            List<int> listIndex = new List<int>();
            return GetMoveEnabled(dataGridView, ref listIndex, true);
        }

        /// <summary>
        /// 下移的使能
        /// </summary>
        /// <param name="dataGridView"></param>
        /// <returns></returns>
        public static bool GetMoveDownEnable(DataGridView dataGridView)
        {
            List<int> listIndex = new List<int>();
            return GetMoveEnabled(dataGridView, ref listIndex, false);
        }

        /// <summary>
        /// 删除自定义变量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemDelCusVar_Click(object sender, EventArgs e)
        {
            try
            {
                bool bChanged = false;
                // Custom variables are cleared from every bit of the shown register, not only from
                // selected rows. bChanged keeps the file from being marked as changed when there
                // was nothing to remove.
                foreach (Common.BitRegView item in regEdit.ReadInfo.ListBitView)
                {
                    if (item.ListCustomVar.Count > 0)
                    {
                        bChanged = true;
                    }
                    item.ListCustomVar.Clear();
                }
                if (bChanged)
                {
                    this.dataGridViewBitRegister.Invalidate();
                    FileChanged();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 清除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemClear_Click(object sender, EventArgs e)
        {
            try
            {
                // All registers of the shown chip are removed without confirmation. regEdit is
                // reset to an empty placeholder before both grids are refreshed.
                chipEdit.ListRegView.Clear();
                regEdit = new Common.RegisterView(false, Common.SMBUS.RwType.Read);
                RefreshDataGridView(dataGridViewRegister, chipEdit.ListRegView.Count);
                RefreshRegister();
                FileChanged();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        #endregion 寄存器右键菜单

        #region 寄存器位类型右键菜单
        /// <summary>
        /// 打开时检查
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuStripBitRegister_Opening(object sender, CancelEventArgs e)
        {
            // The bit menu opens only when the shown chip has at least one register.
            if (dataGridViewRegister.RowCount == 0 || MsgSigEdit.MenuStripIsCancel(sender, _enableEdit))
            {
                e.Cancel = true;
                return;
            }
            //粘贴
            if (listCopyBitRegister == null || listCopyBitRegister.Count <= 0)
            {
                BitRegMenuItemPaste.Enabled = false;
                BitRegMenuItemNextLine.Enabled = false;
            }
            else
            {
                BitRegMenuItemPaste.Enabled = Rs485Edit.GetPasteEnabled(dataGridViewBitRegister);
                BitRegMenuItemNextLine.Enabled = BitRegMenuItemPaste.Enabled;
            }
        }

        /// <summary>
        /// 向上插入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BitRegMenuItemInsertUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }
                int iIndex = 0;
                if (dataGridViewBitRegister != null && dataGridViewBitRegister.CurrentCell != null)
                {
                    iIndex = dataGridViewBitRegister.CurrentCell.RowIndex;
                }
                // List.Insert allows an index up to Count. With no current cell the new bit goes
                // at the top.
                if (regEdit.ReadInfo.ListBitView.Count >= iIndex)
                {
                    // A default bit is inserted before the current row. RefreshDataGridView(2)
                    // then recounts only the bit grid.
                    regEdit.ReadInfo.ListBitView.Insert(iIndex, new Common.BitRegView(true));//插入默认值
                    RefreshDataGridView(2);
                    dataGridViewBitRegister.CurrentCell = dataGridViewBitRegister.Rows[iIndex].Cells[0];
                }
                FileChanged();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 向下插入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BitRegMenuItemInsertDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }
                int iIndex = 0;
                if (dataGridViewBitRegister != null && dataGridViewBitRegister.CurrentCell != null)
                {
                    iIndex = dataGridViewBitRegister.CurrentCell.RowIndex;
                }
                //新添加时起始位如下：如果上一行是Intel，新添加的起始位为上一行的结束位加1；如果上一行是Motorola，且上一行的起始位为8的倍数，则起始位为其起始位加15；如果上一行是Motorola，但其起始位不是8的倍数，则起始位为其起始位数-1
                Common.BitRegView item = new Common.BitRegView(true);
                // The new bit's start is worked out from the bit on the current row, because the
                // new bit is placed right after it.
                if (regEdit.ReadInfo.ListBitView.Count > 0)
                {
                    Common.BitRegView itemIndex = regEdit.ReadInfo.ListBitView[iIndex];
                    // SetBitRegister fills a BitRegister from the view's values, so its Length,
                    // Order and GetBitIndex can be used below.
                    Common.BitRegister bitReg = new Common.BitRegister();
                    itemIndex.SetBitRegister(bitReg);
                    if (bitReg.Length > 0)
                    {

                        List<uint> listBitIndex = bitReg.GetBitIndex();
                        // Worked examples: an Intel bit covering indices 0 to 7 gives a start of
                        // 8. A Motorola bit whose first index is 8 gives 23, and one whose first
                        // index is 13 gives 12.
                        if (bitReg.Order == 1) // 如果是Intel
                        {
                            item.Start = (listBitIndex.Last() + 1).ToString();
                        }
                        else
                        {
                            if (listBitIndex.First() % 8 == 0)
                            {
                                item.Start = (listBitIndex.First() + 15).ToString();
                            }
                            else
                            {
                                // A first index of 0 takes the branch above, so this subtraction
                                // only sees values of 1 or more and never goes below zero.
                                item.Start = (listBitIndex.First() - 1).ToString();
                            }
                        }
                        // The new bit takes the neighbour's byte order. If the neighbour has zero
                        // length, both start and order keep their defaults.
                        item.BitOrder = itemIndex.BitOrder;
                    }
                    // The bit goes after the current row. With an empty list it goes at index 0.
                    iIndex++;
                }
                regEdit.ReadInfo.ListBitView.Insert(iIndex, item);//插入默认值
                RefreshDataGridView(2);
                dataGridViewBitRegister.CurrentCell = dataGridViewBitRegister.Rows[iIndex].Cells[0];
                FileChanged();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BitRegMenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }

                if (MessageBox.Show(Common.Resource.Resource.makeSureDelete, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
                DataGridView dataGridView = Rs485Edit.GetDataGridView(sender);
                if (dataGridView == null)
                {
                    dataGridView = dataGridViewBitRegister;
                }
                // Each selected bit is removed from both regEdit's list and the grid.
                foreach (var item in NetCommWnd.GetSelectRow(dataGridView, false))
                {
                    regEdit.ReadInfo.ListBitView.RemoveAt(item.Key);
                    dataGridView.Rows.RemoveAt(item.Key);
                }
                // The bit grid is recounted from the list, so the virtual rows match after the
                // removal.
                dataGridView.RowCount = 0;
                dataGridView.RowCount = regEdit.ReadInfo.ListBitView.Count;
                FileChanged();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BitRegMenuItemSelect_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }
                DataGridView dataGridView = Rs485Edit.GetDataGridView(sender);
                if (dataGridView == null)
                {
                    return;
                }
                // Only the selected bits are ticked; the register's own tick is left unchanged.
                foreach (var item in NetCommWnd.GetSelectRow(dataGridView, true))
                {
                    regEdit.ReadInfo.ListBitView[item.Key].Select = true;
                }
                ContextMenuStrip contextMenuStrip = Rs485Edit.GetContextMenuStrip(sender);
                if (contextMenuStrip != null)
                {
                    contextMenuStrip.Close();
                }

                dataGridView.RefreshEdit();
                dataGridView.Invalidate();

            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BitRegMenuItemSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }
                // Every bit of the shown register is ticked; the register's own tick is left
                // unchanged.
                foreach (var item in regEdit.ReadInfo.ListBitView)
                {
                    item.Select = true;
                }
                this.dataGridViewBitRegister.RefreshEdit();
                this.dataGridViewBitRegister.Invalidate();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 反选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BitRegMenuItemInvertSelect_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }
                foreach (var item in regEdit.ReadInfo.ListBitView)
                {
                    // Each bit flips on its own, unlike the register-level invert, which makes the
                    // bits copy the register's tick.
                    item.Select = !item.Select;
                }
                this.dataGridViewBitRegister.RefreshEdit();
                this.dataGridViewBitRegister.Invalidate();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BitRegMenuItemCancel_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }
                DataGridView dataGridView = Rs485Edit.GetDataGridView(sender);
                if (dataGridView == null)
                {
                    return;
                }
                // Only the selected bits are unticked, and the menu is not closed explicitly here.
                foreach (var item in NetCommWnd.GetSelectRow(dataGridView, true))
                {
                    regEdit.ReadInfo.ListBitView[item.Key].Select = false;
                }

                dataGridView.RefreshEdit();
                dataGridView.Invalidate();

            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BitRegMenuItemCopy_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }
                DataGridView dataGridView = Rs485Edit.GetDataGridView(sender);
                if (dataGridView == null)
                {
                    dataGridView = dataGridViewBitRegister;
                }
                List<int> listRow = NetCommWnd.GetSelectRow(dataGridView, true).Keys.ToList();
                if (listRow.Count <= 0)
                {
                    return;
                }
                listCopyBitRegister.Clear();
                foreach (int item in listRow)
                {
                    // Each selected bit is cloned, so later edits to the source rows do not change
                    // the bit buffer.
                    listCopyBitRegister.Add(regEdit.ReadInfo.ListBitView[item].Clone());
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 粘贴
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BitRegMenuItemPaste_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }
                // Pasting always goes into the bit grid, starting at the first selected row.
                BitRegisterPaste(dataGridViewBitRegister);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 粘贴下一行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BitRegMenuItemNextLine_Click(object sender, EventArgs e)
        {
            if (!_enableEdit)
            {
                return;
            }
            BitRegisterPaste(dataGridViewBitRegister, false);
        }

        /// <summary>
        /// 寄存器位类型粘贴
        /// </summary>
        /// <param name="dataGridView"></param>
        private void BitRegisterPaste(DataGridView dataGridView, bool bCurrent = true)
        {
            try
            {
                List<int> listRow = NetCommWnd.GetSelectRow(dataGridView, true).Keys.ToList();
                if (listRow.Count <= 0 || listCopyBitRegister == null || listCopyBitRegister.Count <= 0)
                {
                    return;
                }
                int iIndexStart = listRow.First();
                if (!bCurrent)
                {
                    iIndexStart = listRow.Last() + 1;
                }
                int nCountCopy = listCopyBitRegister.Count;
                int iIndexEnd = iIndexStart + nCountCopy - 1;
                // Same overwrite-then-append scheme as ChipPaste. For example, with 4 bits, row 3
                // selected and 2 bits copied in next-line mode, start is 4 and end is 5; both bits
                // are appended and the list grows to 6.
                for (int i = iIndexStart, j = 0; i <= iIndexEnd; i++, j++)
                {
                    if (regEdit.ReadInfo.ListBitView.Count > i)
                    {
                        regEdit.ReadInfo.ListBitView[i] = listCopyBitRegister[j].Clone();
                    }
                    else
                    {
                        regEdit.ReadInfo.ListBitView.Add(listCopyBitRegister[j].Clone());
                    }
                }

                // The bit grid is recounted before the current cell is set, so rows up to the new
                // end exist.
                RefreshDataGridView(2);
                dataGridView.CurrentCell = dataGridView.Rows[iIndexEnd].Cells[0];
                for (int i = iIndexStart; i <= iIndexEnd; i++)
                {
                    dataGridView.Rows[i].Selected = true;
                }
                FileChanged();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 设置自定义变量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BitRegMenuItemCusVarSub_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;
                if (toolStripMenuItem == null)
                {
                    return;
                }
                bool bChanged = false;

                string strText = toolStripMenuItem.Text;//自定义变量名
                // strCusType is taken from the item name, so "MenuItemCusVar2_5" gives "5".
                string strCusType = toolStripMenuItem.Name.Substring(toolStripMenuItem.Name.IndexOf("_") + 1);//操作类型
                // An item under the register menu applies the variable to every bit of regEdit. An
                // item under the bit menu applies it only to the selected bit rows.
                if (toolStripMenuItem.OwnerItem == MenuItemSetCusVar)
                {
                    foreach (Common.BitRegView bitRegItem in regEdit.ReadInfo.ListBitView)
                    {
                        // The Contains check keeps one variable from being added twice to the same
                        // bit. bChanged marks the file as changed only when something was actually
                        // added.
                        if (!bitRegItem.ListCustomVar.Contains(strText))
                        {
                            bitRegItem.ListCustomVar.Add(strText);
                            bChanged = true;
                        }
                    }
                }
                else
                {
                    foreach (var item in NetCommWnd.GetSelectRow(dataGridViewBitRegister, true))
                    {
                        Common.BitRegView bitRegItem = regEdit.ReadInfo.ListBitView[item.Key];
                        if (!bitRegItem.ListCustomVar.Contains(strText))
                        {
                            bitRegItem.ListCustomVar.Add(strText);
                            bChanged = true;
                        }
                    }
                }
                if (bChanged)
                {
                    this.dataGridViewBitRegister.Invalidate();
                    FileChanged();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 删除自定义变量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BitRegMenuItemDelCusVar_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }
                bool bChanged = false;
                // Variables are cleared only on the selected bit rows, unlike the register menu's
                // version, which clears every bit.
                foreach (var item in NetCommWnd.GetSelectRow(dataGridViewBitRegister, true))
                {
                    Common.BitRegView bitRegItem = regEdit.ReadInfo.ListBitView[item.Key];
                    if (bitRegItem.ListCustomVar.Count > 0)
                    {
                        bChanged = true;
                    }
                    bitRegItem.ListCustomVar.Clear();
                }
                if (bChanged)
                {
                    this.dataGridViewBitRegister.Invalidate();
                    FileChanged();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 清除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BitRegMenuItemClear_Click(object sender, EventArgs e)
        {
            try
            {
                // All bits of the shown register are removed and the bit grid is recounted.
                regEdit.ReadInfo.ListBitView.Clear();
                RefreshDataGridView(2);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        #endregion 寄存器位类型右键菜单

        #endregion 右键菜单管理

        #region 工具栏管理

        #region 上方工具栏中的菜单
        /// <summary>
        /// 新建
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                // If the user agreed to save and the save was cancelled or failed, the new
                // document is not started and the current data stays.
                if (!CheckSmbusSave())
                {
                    return;
                }
                // An empty path makes the next Save open a file dialog, because OnSmbusSave treats
                // a blank path like Save As.
                txtDir.Text = string.Empty;
                Common.SMBUS smbusTemp = new Common.SMBUS();
                // This reload is not wrapped in _isLoading, so _isFileChanged is reset afterwards
                // to discard any change marks raised during the refresh.
                InitDataGridView(smbusTemp);//重新加载
                _isFileChanged = false;
                RefreshTitle();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 打开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnOpen_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CheckSmbusSave())
                {
                    return;
                }

                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = "*.xml|*.xml";
                // The last used directory is read from the ini file under DefaultDir/ChipRegister.
                // It is used only if that directory still exists.
                string strDefaultDir = Common.IniFile.ReadDocuments("BTS.ini", "DefaultDir", "ChipRegister", string.Empty, 1024);
                if (!string.IsNullOrWhiteSpace(strDefaultDir))
                {
                    if (Directory.Exists(strDefaultDir))
                    {
                        ofd.InitialDirectory = strDefaultDir;
                    }
                }
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    // The directory is remembered as soon as a file is picked, even if loading
                    // that file then fails.
                    Common.IniFile.WriteDocuments("BTS.ini", "DefaultDir", "ChipRegister", Path.GetDirectoryName(ofd.FileName));
                    Common.SMBUS smbusTemp = Common.XmlSMBUS.LoadFile(ofd.FileName);
                    // A null result or a file flagged IsBinType is rejected with a message, and
                    // the current data and path are kept.
                    if (smbusTemp == null || smbusTemp.IsBinType)
                    {
                        MessageBox.Show(Common.Resource.Resource.LoadSmbusFailed);
                        return;
                    }
                    txtDir.Text = ofd.FileName;
                    // _isLoading covers both the reload and the select-all that follows, so
                    // neither marks the file as changed.
                    _isLoading = true;
                    InitDataGridView(smbusTemp);//重新加载父页面内容
                    // Select-all acts on the registers of the chip shown after loading (chipEdit),
                    // not on every chip in the file.
                    MenuItemSelectAll_Click(sender, e);
                    _isLoading = false;
                    _isFileChanged = false;
                    RefreshTitle();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnSave_Click(object sender, EventArgs e)
        {
            // In RedisplayMode, Save always asks for a file name, just like Save As.
            if (smbusShowMode == SmbusEdit.ShowMode.RedisplayMode)
            {
                OnSmbusSave(true);
                return;
            }
            OnSmbusSave(false);
        }

        /// <summary>
        /// 保存为
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnSaveAs_Click(object sender, EventArgs e)
        {
            OnSmbusSave(true);
        }

        /// <summary>
        /// 检查是否保存
        /// </summary>
        /// <returns></returns>
        private bool CheckSmbusSave()
        {
            // Returns true when the caller may go ahead: nothing changed, the user declined to
            // save, or the save succeeded. Only a cancelled or failed save returns false.
            if (!_isFileChanged)
            {
                return true;
            }
            if (MessageBox.Show(Common.Resource.Resource.SmbusChangedSave, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return true;
            }
            if (!OnSmbusSave())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 保存Smbus
        /// </summary>
        /// <returns></returns>
        private bool OnSmbusSave(bool bSaveAs = false)
        {
            try
            {
                // The dialog is shown for Save As or when no path is known yet. Cancelling it
                // returns false, which stops callers such as btnNew_Click.
                if (bSaveAs || string.IsNullOrWhiteSpace(txtDir.Text))
                {
                    SaveFileDialog sfd = new SaveFileDialog();
                    string strDefaultDir = Common.IniFile.ReadDocuments("BTS.ini", "DefaultDir", "ChipRegister", string.Empty, 1024);
                    if (!string.IsNullOrWhiteSpace(strDefaultDir))
                    {
                        if (Directory.Exists(strDefaultDir))
                        {
                            sfd.InitialDirectory = strDefaultDir;
                        }
                    }
                    sfd.Filter = "*.xml|*.xml";
                    sfd.Title = Common.Resource.Resource.save;
                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        txtDir.Text = sfd.FileName;
                        // The chosen file's directory is stored back in the ini file and becomes
                        // the next dialog's starting folder.
                        Common.IniFile.WriteDocuments("BTS.ini", "DefaultDir", "ChipRegister", Path.GetDirectoryName(sfd.FileName));
                    }
                    else
                    {
                        return false;
                    }
                }
                // EndEdit on all three grids pushes any cell still being edited into the view
                // objects before they are read.
                dataGridViewChip.EndEdit();
                dataGridViewRegister.EndEdit();
                dataGridViewBitRegister.EndEdit();
                // GetData writes the read panel or the write window into regEdit. Without it, the
                // settings of the shown register would be saved as they were before the latest
                // edit.
                GetData();//将右侧读写设置保存到当前寄存器
                Common.SMBUS smbusNew = new Common.SMBUS();
                // Validation runs inside CtrolToSmbus. On an error a message is shown and nothing
                // is written, although txtDir may already hold the new path chosen above.
                if (!CtrolToSmbus(smbusNew))
                {
                    return false;
                }
                // The version label handed to the XML writer combines the product version with
                // fixed text.
                string _systemVer = string.Format("BTS Client {0}({1})(R3)", this.ProductVersion.ToString(), "2021.07.02");
                smbusNew.Path = txtDir.Text;
                Common.XmlSMBUS.SaveFile(smbusNew, _systemVer, 1);

                // The changed flag is cleared only after XmlSMBUS.SaveFile has returned without
                // throwing.
                _isFileChanged = false;
                RefreshTitle();
                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 控件到SMBUS
        /// </summary>
        /// <param name="smbus"></param>
        public bool CtrolToSmbus(Common.SMBUS smbus, bool bOnlySelect = false)
        {
            try
            {
                // CheckChip validates the chips, their registers and all of their bits. The first
                // problem found is shown and stops the conversion.
                string strError = CheckChip();
                if (!string.IsNullOrWhiteSpace(strError))
                {
                    MessageBox.Show(strError);
                    return false;
                }
                //获取芯片数据列表信息
                smbusView.ChipViewSetSmbus(smbus, bOnlySelect);

                // The path and adjacent interval are taken from the top panel, not from the view
                // objects.
                smbus.Path = txtDir.Text;
                uint uiAdjacentInterval = 0;
                // TryParse leaves 0 on failure, so an empty or non-numeric interval becomes 0. For
                // example, "" gives 0 and "20" gives 20.
                uint.TryParse(txtAdjacentInterval.Text, out uiAdjacentInterval);
                smbus.AdjacentInterval = uiAdjacentInterval;
                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
        }
        #endregion 上方工具栏中的菜单

        #region 下方的确定取消按钮
        /// <summary>
        /// 液晶屏的确定按钮
        /// </summary>
        /// <returns></returns>
        public bool btnOk_Click()
        {
            try
            {
                // EndEdit and GetData run first, as in OnSmbusSave, so pending cell edits and the
                // shown register's settings are included.
                dataGridViewChip.EndEdit();
                dataGridViewRegister.EndEdit();
                dataGridViewBitRegister.EndEdit();
                GetData();//将右侧读写设置保存到当前寄存器
                // Smbus is replaced even if validation then fails, so a caller must check the
                // return value before using Smbus.
                Smbus = new Common.SMBUS();
                // bOnlySelect is passed as true here, whereas saving to a file passes the default
                // of false.
                if (!CtrolToSmbus(Smbus, true))
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
        }
        #endregion 下方的确定取消按钮

        #endregion 工具栏管理

        #region 状态管理
        /// <summary>
        /// 文件发生改变
        /// </summary>
        private void FileChanged()
        {
            // The dirty flag only ever becomes true through this method. It is reset only by a
            // successful save, a new document or an opened file.
            _isFileChanged = true;
            RefreshTitle();
        }

        /// <summary>
        /// 刷新标题
        /// </summary>
        private void RefreshTitle()
        {
            try
            {
                string strTitle = string.Empty;
                // The asterisk after the path marks unsaved changes. The title is the editor
                // caption, two spaces, the path, then "*" when changed.
                if (_isFileChanged)
                {
                    strTitle = string.Format("{0}  {1}*", Common.Resource.Resource.smbusEditor, txtDir.Text);
                }
                else
                {
                    strTitle = string.Format("{0}  {1}", Common.Resource.Resource.smbusEditor, txtDir.Text);
                }
                this.Text = strTitle;
                //当此视图嵌入到SmbusEdit窗体时，通知其更新标题
                if (this.ParentForm != null && this.ParentForm is SmbusEdit)
                {
                    // FormBorderStyle is None, so this form's own title bar is not shown. When the
                    // form is hosted in a SmbusEdit, the title is passed on through that form's
                    // RefreshText delegate.
                    CommItemEvent cie = new CommItemEvent();
                    cie.Title = strTitle;
                    SmbusEdit smbusEditForm = this.ParentForm as SmbusEdit;
                    if (smbusEditForm.RefreshText != null)
                    {
                        smbusEditForm.RefreshText(this, cie);
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        #endregion 状态管理

        #region 列表显示
        /// <summary>
        /// 刷新芯片
        /// </summary>
        private void RefreshChip()
        {
            // The register grid is recounted first, so its current cell refers to the new chip's
            // rows before it is used to pick regEdit.
            RefreshDataGridView(dataGridViewRegister, chipEdit.ListRegView.Count);
            // regEdit starts as an empty placeholder. A chip without registers keeps it, so the
            // read panel and the bit grid show nothing.
            regEdit = new Common.RegisterView(false, Common.SMBUS.RwType.Read);

            if (chipEdit.ListRegView.Count > 0)
            {
                int index = 0;
                if (dataGridViewRegister.CurrentCell != null)
                {
                    index = dataGridViewRegister.CurrentCell.RowIndex;
                }
                if (chipEdit.ListRegView.Count > index)
                {
                    regEdit = chipEdit.ListRegView[index];
                }
            }
            // RefreshRegister loads the read or write settings and the bit grid for whichever
            // register was chosen.
            RefreshRegister();
        }

        /// <summary>
        /// 刷新寄存器
        /// </summary>
        private void RefreshRegister()
        {
            //刷新读写相关的信息
            RefreshData();

            //刷新表格显示
            RefreshDataGridView(dataGridViewBitRegister, regEdit.ReadInfo.ListBitView.Count);
        }

        /// <summary>
        /// 刷新表格
        /// </summary>
        private void RefreshDataGridView(byte bLevel = 0)
        {
            // The levels cascade downward: 0 refreshes chips, registers and bits; 1 refreshes
            // registers and bits; 2 refreshes only bits. Bit edits use level 2.
            if (bLevel == 0)
            {
                RefreshDataGridView(dataGridViewChip, smbusView.ListChipView.Count);
            }
            if (bLevel <= 1)
            {
                RefreshDataGridView(dataGridViewRegister, chipEdit.ListRegView.Count);
            }
            if (bLevel <= 2)
            {
                RefreshDataGridView(dataGridViewBitRegister, regEdit.ReadInfo.ListBitView.Count);
            }
        }

        /// <summary>
        /// 刷新表格
        /// </summary>
        /// <param name="dataGridView"></param>
        /// <param name="nCount"></param>
        public static void RefreshDataGridView(DataGridView dataGridView, int nCount)
        {
            // Setting RowCount to 0 first makes the virtual grid drop all rows and ask again for
            // every value, even when the count has not changed.
            dataGridView.RowCount = 0;
            dataGridView.RowCount = nCount;
        }
        #endregion 列表显示

        #region 读写相关的函数
        /// <summary>
        /// 刷新数据
        /// </summary>
        private void RefreshData()
        {
            //刷新读写的框方式
            RefreshReadWrite((Common.SMBUS.RwType)regEdit.bReadWrite);

            //如果是选择读
            if (regEdit.bReadWrite == (byte)Common.SMBUS.RwType.Read)
            {
                // A read register shows its length and read type in panelRead.
                txtRegLength.Text = regEdit.ReadInfo.Len;
                // The read type is restored by its text, so it has to match one of the items added
                // in InitComboBoxColumn.
                comboBoxReadType.Text = regEdit.ReadInfo.ReadType;
            }
            //如果是选择写
            else if (regEdit.bReadWrite == (byte)Common.SMBUS.RwType.Write && writeWnd != null)
            {
                // A write register is loaded into the embedded write window, which
                // RefreshReadWrite has just docked into Panel2.
                writeWnd.RefreshData(regEdit);
            }
        }

        /// <summary>
        /// 取数据
        /// </summary>
        private void GetData()
        {
            //如果是选择读
            if (regEdit.bReadWrite == (byte)Common.SMBUS.RwType.Read)
            {
                // This is the reverse of RefreshData: the visible controls are written back into
                // regEdit. Callers run it before replacing regEdit or saving.
                regEdit.ReadInfo.Len = txtRegLength.Text;
                regEdit.ReadInfo.ReadType = comboBoxReadType.Text;
            }
            //如果是选择写
            else if (regEdit.bReadWrite == (byte)Common.SMBUS.RwType.Write && writeWnd != null)
            {
                // For a write register, the write window copies its own fields into regEdit.
                writeWnd.GetData(regEdit);
            }
        }

        /// <summary>
        /// 刷新读写的框方式
        /// </summary>
        /// <param name="t"></param>
        private void RefreshReadWrite(Common.SMBUS.RwType t)
        {
            if (t == Common.SMBUS.RwType.Read)
            {
                //如果已经有该对象则返回
                if (splitContainer1.Panel2.Controls.Contains(this.panelRead))
                {
                    // When the right panel is already showing, the method returns early so the
                    // control is not removed and added again.
                    return;
                }
                // Clearing Panel2 removes the other control without disposing it. panelRead and
                // writeWnd are both kept in fields and reused.
                splitContainer1.Panel2.Controls.Clear();
                splitContainer1.Panel2.Controls.Add(this.panelRead);
            }
            else if (t == Common.SMBUS.RwType.Write)
            {
                //如果已经有该对象则返回
                if (splitContainer1.Panel2.Controls.Contains(this.writeWnd))
                {
                    return;
                }
                splitContainer1.Panel2.Controls.Clear();
                // The write window is already docked to fill the panel (set in
                // InitRegisterWriteWnd), so adding it here is enough.
                splitContainer1.Panel2.Controls.Add(this.writeWnd);
            }
        }

        /// <summary>
        /// 文本框有变动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtRegLength_TextChanged(object sender, EventArgs e)
        {
            // This handler is shared by txtRegLength, comboBoxReadType and the write window's
            // ValueChanged event, so any of them can mark the file as changed.
            if (!_isLoading)
            {
                FileChanged();
            }
        }
        #endregion 读写相关的函数

        #region 检查相关的函数
        /// <summary>
        /// 检查芯片
        /// </summary>
        /// <returns></returns>
        public string CheckChip()
        {
            string strError = string.Empty;
            try
            {
                // Returns the first error found, or an empty string. Chips are checked in order,
                // each together with its registers and bits.
                int nCount = smbusView.ListChipView.Count;
                for (int i = 0; i < nCount; i++)
                {
                    Common.ChipView chipItem = smbusView.ListChipView[i];
                    if (string.IsNullOrWhiteSpace(chipItem.Name))
                    {
                        strError = string.Format(Common.Resource.ResourceN.LineIsEmpty, Common.Resource.Resource.ChipList, i + 1, this.colChipName.HeaderText);
                        return strError;
                    }
                    if (string.IsNullOrWhiteSpace(chipItem.Add))
                    {
                        strError = string.Format(Common.Resource.ResourceN.LineIsEmpty, Common.Resource.Resource.ChipList, i + 1, this.colChipAddress.HeaderText);
                        return strError;
                    }
                    if (string.IsNullOrWhiteSpace(chipItem.AddLen))
                    {
                        strError = string.Format(Common.Resource.ResourceN.LineIsEmpty, Common.Resource.Resource.ChipList, i + 1, this.colAddressLength.HeaderText);
                        return strError;
                    }
                    //判断芯片有无已经添加
                    int nIndex = smbusView.ListChipView.FindIndex(i + 1, p => p.Name.Equals(chipItem.Name));  //从i+1开始查找
                    // The duplicate search starts at the next row, so each pair is reported once,
                    // at its first row. For names at indices 0 and 3, the message receives i + 1 =
                    // 1 and nIndex = 3.
                    if (nIndex != -1)
                    {
                        strError = string.Format(Common.Resource.ResourceN.DuplicateLinesAnd, Common.Resource.Resource.ChipList, i + 1, nIndex, this.colChipName.HeaderText);
                        return strError;
                    }
                    // bCheckBit is true, so this path also checks the bits of every register.
                    strError = CheckRegister(chipItem, true);
                    if (!string.IsNullOrWhiteSpace(strError))
                    {
                        return strError;
                    }
                }
                return strError;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return strError;
            }
        }

        /// <summary>
        /// 检查寄存器
        /// </summary>
        /// <returns></returns>
        public string CheckRegister(Common.ChipView chipItem, bool bCheckBit = false)
        {
            string strError = string.Empty;
            try
            {
                int nCount = chipItem.ListRegView.Count;
                for (int i = 0; i < nCount; i++)
                {
                    Common.RegisterView regItem = chipItem.ListRegView[i];
                    // Name, address and address length must all be filled in; the first empty
                    // field is reported with its 1-based row.
                    if (string.IsNullOrWhiteSpace(regItem.Name))
                    {
                        strError = string.Format(Common.Resource.ResourceN.LineIsEmpty, Common.Resource.Resource.RegisterList, i + 1, this.colRegName.HeaderText);
                        return strError;
                    }
                    if (string.IsNullOrWhiteSpace(regItem.Add))
                    {
                        strError = string.Format(Common.Resource.ResourceN.LineIsEmpty, Common.Resource.Resource.RegisterList, i + 1, this.colRegAddress.HeaderText);
                        return strError;
                    }
                    if (string.IsNullOrWhiteSpace(regItem.AddLen))
                    {
                        strError = string.Format(Common.Resource.ResourceN.LineIsEmpty, Common.Resource.Resource.RegisterList, i + 1, this.colRegAddressLength.HeaderText);
                        return strError;
                    }
                    //判断寄存器有无已经添加
                    int nIndex = chipItem.ListRegView.FindIndex(i + 1, p => p.Name.Equals(regItem.Name));
                    // As with chips, the duplicate search starts after the current row, and the
                    // message receives i + 1 and the found index.
                    if (nIndex != -1)
                    {
                        strError = string.Format(Common.Resource.ResourceN.DuplicateLinesAnd, Common.Resource.Resource.RegisterList, i + 1, nIndex, this.colRegName.HeaderText);
                        return strError;
                    }
                    //检查位类型

                    if (bCheckBit)
                    {
                        // Bits are checked only when bCheckBit is true, as it is on the save path.
                        // The register grid's own validation leaves it false.
                        strError = CheckBitRegister(regItem);
                        if (!string.IsNullOrWhiteSpace(strError))
                        {
                            return strError;
                        }
                    }
                }
                return strError;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return strError;
            }
        }

        public string CheckBitRegister(Common.RegisterView regItem)
        {
            string strError = string.Empty;
            try
            {
                int nCount = regItem.ReadInfo.ListBitView.Count;
                int iCount = 0;
                for (int j = 0; j < nCount; j++)
                {
                    Common.BitRegView bitItem = regItem.ReadInfo.ListBitView[j];
                    // Counts the bits with format code 10. If any exist, every bit must use it and
                    // the register must use the read-once read type.
                    if (bitItem.BitFormat == 10)
                    {
                        iCount++;
                    }

                    //数据
                    double dMax = 0;
                    double dMin = 0;

                    if (string.IsNullOrWhiteSpace(bitItem.Name))
                    {
                        strError = string.Format(Common.Resource.ResourceN.LineIsEmpty, Common.Resource.Resource.BitRegisterList, j + 1, this.colBitName.HeaderText);
                        return strError;
                    }
                    if (string.IsNullOrWhiteSpace(bitItem.Start))
                    {
                        strError = string.Format(Common.Resource.ResourceN.LineIsEmpty, Common.Resource.Resource.BitRegisterList, j + 1, this.colStartBit.HeaderText);
                        return strError;
                    }
                    if (string.IsNullOrWhiteSpace(bitItem.Len))
                    {
                        strError = string.Format(Common.Resource.ResourceN.LineIsEmpty, Common.Resource.Resource.BitRegisterList, j + 1, this.colBitLength.HeaderText);
                        return strError;
                    }
                    // Empty or unparsable min and max values count as 0. Max "" with Min "5"
                    // compares 0 with 5 and fails; both empty passes.
                    double.TryParse(bitItem.Max, out dMax);
                    double.TryParse(bitItem.Min, out dMin);
                    if (dMax < dMin)
                    {
                        strError = string.Format(Common.Resource.ResourceN.LineIsLessThan, Common.Resource.Resource.BitRegisterList, j + 1, this.colBitMin.HeaderText, this.colBitMax.HeaderText);
                        return strError;
                    }
                    // The duplicate search over bit names starts at the next row, like the chip
                    // and register checks.
                    int nIndex = regItem.ReadInfo.ListBitView.FindIndex(j + 1, p => p.Name.Equals(bitItem.Name));
                    if (nIndex != -1)
                    {
                        strError = string.Format(Common.Resource.ResourceN.DuplicateLinesAnd, Common.Resource.Resource.BitRegisterList, j + 1, nIndex, this.colBitName.HeaderText);
                        return strError;
                    }
                }
                if (iCount > 0)
                {
                    // Mixing format-10 bits with other formats is rejected. For example, 2 of 3
                    // bits with code 10 fails.
                    if (iCount != regItem.ReadInfo.ListBitView.Count)
                    {
                        strError = string.Format(Common.Resource.Resource1.RegisterMustAllBeType, this.colBitFormat.HeaderText);
                        return strError;
                    }
                    // ReadType is compared as text with the LoopReading resource, so this depends
                    // on the combo items added in InitComboBoxColumn.
                    if (regItem.ReadInfo.ReadType.Equals(Common.Resource.Resource.LoopReading))
                    {
                        strError = string.Format(Common.Resource.Resource2.CanOnlySelectForType_String, this.colBitFormat.HeaderText, Common.Resource.Resource.ReadOne);
                        return strError;
                    }
                }
                return strError;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return strError;
            }
        }
        #endregion 检查相关的函数
    }
}
