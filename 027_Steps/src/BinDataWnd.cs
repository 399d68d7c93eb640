/*
 * Hosts one of four frame editors inside panelTabCtrl and acts as a modal dialog around it. Before
 * showing the form, the caller sets BinEditType, ShowType, EnableEdit, the frame lists, the SMBus
 * object and CtrlJump, because Load reads them once to build the editor. Load picks the editor by
 * BinEditType and then Init uses ShowType to hide buttons and show or hide the step-jump combo.
 * New, Open, Save, Save As and closing are passed on to whichever editor is hosted, which is found
 * by scanning panelTabCtrl for its type. OK lets the editor validate, copies its results back into
 * the properties, rejects an empty frame set, stores the chosen jump type and closes with
 * DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Common;

namespace Steps
{
    public partial class BinDataWnd : CommonCtrl.FormEx
    {
        /// <summary>
        /// RightSend through CtrlRedisplay take the values 0 to 3. The alias members all equal
        /// RightSend, so a test such as ShowType == ShowMode.Send is true for RightSend and for
        /// each alias.
        /// </summary>
        public enum ShowMode : int
        {
            RightSend = 0,  //右键数据帧发送
            CtrlBinData,    //控制工步右键数据帧
            Redisplay,      //原始数据回显编辑
            CtrlRedisplay,  //工步回显编辑(可修改工步跳转)
            // The names the bin editors give the right-click send mode (frames from a file).
            Normal = RightSend,
            Open = RightSend,
            BinData = RightSend,
            Send = RightSend,
        }

        //编辑窗口显示类型
        public enum EditType : int
        {
            /// <summary>
            /// The aliases share values with the four main members, so EditType.CanDbc selects the
            /// combined All editor and not the single CAN editor.
            /// </summary>
            All = 0,    //Can、485、Smbus添加按钮
            CanBin,     //Can数据帧编辑
            Rs485Bin,   //Rs485数据帧编辑
            SmbusBin,   //Smbus数据帧编辑
            // The names the right-click send menu gives them: the CAN/RS485/SMBus editor, the one-CAN, the RS485 and the SMBus (byte) editor.
            CanDbc = All, GeneralDbc = CanBin, Rs485 = Rs485Bin, Byte = SmbusBin,
        }

        /// <summary>
        /// The constructor subscribes BinDataWnd_RefreshText, so invoking this field with a
        /// CommItemEvent sets the form's title to that event's Title.
        /// </summary>
        public NetCommItemEvent RefreshText;

        #region 私有变量

        /// <summary>
        /// Read only in Load, where it is handed to the new editor; changing it later does not
        /// reach an editor that already exists.
        /// </summary>
        private bool _enableEdit = true;            //是否可编辑
        /// <summary>
        /// Set to true only in btnOk_Click and never reset there, so once an OK reports a change it
        /// stays true.
        /// </summary>
        private bool _isChanged;                    //是否改变
        private ShowMode _showType;                 //显示方式
        /// <summary>
        /// Handed only to the combined editor in All mode; the single-protocol editors never
        /// receive it.
        /// </summary>
        private Dictionary<NetCommItem.Type, int> _dicCount = new Dictionary<NetCommItem.Type, int>();
        /// <summary>
        /// In CanBin mode only element 0 is edited, and a successful OK replaces the list with a
        /// one-element list.
        /// </summary>
        private List<DBC> _listCanDbc = new List<DBC>();
        /// <summary>
        /// Same rule as the CAN list: RS485 mode edits element 0 and OK replaces the list with one
        /// element.
        /// </summary>
        private List<DBC> _listRs485 = new List<DBC>();
        private SMBUS _binSmbus = new SMBUS();
        /// <summary>
        /// Written into the combo's text by Init and read back from the combo's text when OK
        /// succeeds.
        /// </summary>
        private ControlStep.CtrlJumpType _ctrlJump;
        private EditType _binEditType;

        #endregion

        #region 构造初始化

        /// <summary>
        /// InitializeComponent must run before InitComBox and RefreshLanguage, because both of them
        /// write to designer-created controls. Init later hides PictureBox_Set again in the two
        /// redisplay modes.
        /// </summary>
        public BinDataWnd()
        {
            Icon = Common.ProgramImage.Icon;
            Image = Common.ProgramImage.Image;
            MinBox = false;
            InitializeComponent();
            InitComBox();
            RefreshLanguage();
            PictureBox_Set.Visible = true;
            this.RefreshText += new NetCommItemEvent(BinDataWnd_RefreshText);
        }

        /// <summary>
        /// Items are added as display text, in the order of ControlStep.DefaultCtrlJumpType.
        /// btnOk_Click turns the selected text back into a value with TextToCtrlJumpType, so
        /// ControlStep.Text and that converter must round-trip.
        /// </summary>
        private void InitComBox()
        {
            foreach (ControlStep.CtrlJumpType ctrlJump in ControlStep.DefaultCtrlJumpType)
            {
                comboBoxCtrlJump.Items.Add(ControlStep.Text(ctrlJump));
            }
        }

        /// <summary>
        /// Called at the end of Load, after the editor exists, and ShowType must already be set.
        /// Any exception is logged and never thrown, so a failure here leaves the controls in their
        /// designer state.
        /// </summary>
        public void Init()
        {
            try
            {
                // In redisplay modes, New, Open, Save As, OK and the settings icon are hidden and
                // the jump combo is locked. btnSaveStep stays visible, so saving remains possible
                // in these modes.
                if (ShowType == ShowMode.Redisplay || ShowType == ShowMode.CtrlRedisplay)//回显
                {
                    this.PictureBox_Set.Visible = false;
                    btnNew.Visible = false;
                    btnOpenStep.Visible = false;
                    btnSaveAs.Visible = false;
                    btnOK.Visible = false;
                    this.comboBoxCtrlJump.Enabled = false;
                }

                bool bControl = false;
                // The step-jump label and combo appear only in the two control modes, CtrlBinData
                // and CtrlRedisplay.
                if (ShowType == ShowMode.CtrlRedisplay || ShowType == ShowMode.CtrlBinData)
                {
                    bControl = true;
                }
                this.labCtrlJump.Visible = bControl;
                this.comboBoxCtrlJump.Visible = bControl;
                // The combo is a DropDownList, so setting Text selects the item with the same
                // display text. This line runs even when the combo is hidden, which lets OK read
                // the same value back unchanged.
                comboBoxCtrlJump.Text = ControlStep.Text(_ctrlJump);
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Replaces the designer's fixed Chinese captions with resource strings. The bar buttons
        /// get only their tooltips replaced, while the context-menu items get their Text replaced.
        /// </summary>
        private void RefreshLanguage()
        {
            MenuItemNew.Text = Common.Resource.Resource.New;
            MenuItemOpen.Text = Common.Resource.Resource.Open;
            MenuItemSave.Text = Common.Resource.Resource.save;
            MenuItemSaveAs.Text = Common.Resource.Resource.saveAss;


            btnNew.Tooltip = Common.Resource.Resource.New;
            btnOpenStep.Tooltip = Common.Resource.Resource.Open;
            btnSaveStep.Tooltip = Common.Resource.Resource.save;
            btnSaveAs.Tooltip = Common.Resource.Resource.saveAss;
            btnOK.Text = Common.Resource.Resource.ok;
            this.labCtrlJump.Text = Common.Resource.Resource.StepJump;
        }

        #endregion

        #region button,订阅

        /// <summary>
        /// Runs once when the form loads, so the editor type and all properties must be set before
        /// Show or ShowDialog. Adding bar1 to PanleTitle reparents it out of panelBottom and into
        /// the title bar at (3, 20).
        /// </summary>
        private void BinDataWnd_Load(object sender, EventArgs e)
        {
            this.Controls.Remove(bar1);
            bar1.Location = new Point(3, 20);
            PanleTitle.Controls.Add(bar1);
            // The combined editor receives the current CAN and RS485 lists, the SMBus object, the
            // count dictionary, the mode and the edit flag. TopLevel = false is required before a
            // Form can be added as a child control of the panel.
            if (_binEditType == EditType.All)
            {
                BinDataEditItem binDataEditItem = new BinDataEditItem();
                binDataEditItem.TopLevel = false;
                binDataEditItem.ListCanDbc = _listCanDbc;
                binDataEditItem.ListRs485 = _listRs485;
                binDataEditItem.Smbus = _binSmbus;
                binDataEditItem.DicCount = _dicCount;
                binDataEditItem.ShowType = ShowType;
                binDataEditItem.EnableEdit = _enableEdit;
                panelTabCtrl.Controls.Add(binDataEditItem);
                binDataEditItem.Show();
                binDataEditItem.Dock = DockStyle.Fill;
            }
            else if (_binEditType == EditType.CanBin)
            {
                // Only the first CAN frame is edited. For example, with three frames in
                // ListCanDbc, the editor shows frame 0, and a successful OK leaves ListCanDbc
                // holding that single frame. When the list is empty, a new DBC typed CAN_DBC is
                // created instead.
                DBC dbc = null;
                if (_listCanDbc.Count > 0)
                {
                    dbc = _listCanDbc[0];
                }
                else
                {
                    dbc = new DBC();
                    dbc.sendType = DBC.Type.CAN_DBC;
                }
                BinDataEdit binDataEdit = new BinDataEdit(dbc, ShowType);
                binDataEdit.TopLevel = false;
                binDataEdit.BinDbc = dbc;
                // _showType is the same field that ShowType returns, so the editor gets the mode
                // both through its constructor and through this property.
                binDataEdit.BinDataShowMode = _showType;
                binDataEdit.EnableEdit = _enableEdit;
                panelTabCtrl.Controls.Add(binDataEdit);
                binDataEdit.Show();
                binDataEdit.Dock = DockStyle.Fill;
            }
            else if (_binEditType == EditType.Rs485Bin)
            {
                // Mirrors the CAN branch: it uses the first RS485 frame, or a new DBC typed
                // Rs485_DBC when the list is empty.
                DBC dbc = null;
                if (_listRs485.Count > 0)
                {
                    dbc = _listRs485[0];
                }
                else
                {
                    dbc = new DBC();
                    dbc.sendType = DBC.Type.Rs485_DBC;
                }
                Rs485BinDataEdit rs485BinDataEdit = new Rs485BinDataEdit(dbc, ShowType);
                rs485BinDataEdit.TopLevel = false;
                rs485BinDataEdit.BinDbc = dbc;
                rs485BinDataEdit.BinDataShowMode = ShowType;
                rs485BinDataEdit.EnableEdit = _enableEdit;
                panelTabCtrl.Controls.Add(rs485BinDataEdit);
                rs485BinDataEdit.Show();
                rs485BinDataEdit.Dock = DockStyle.Fill;
            }
            else if (_binEditType == EditType.SmbusBin)
            {
                // The SMBus editor works on the single _binSmbus object, and no list or count
                // dictionary is involved.
                SmbusBinDataEdit smbBinDataEdit = new SmbusBinDataEdit(_binSmbus, ShowType);
                smbBinDataEdit.TopLevel = false;
                smbBinDataEdit.Smbus = _binSmbus;
                smbBinDataEdit.EnableEdit = _enableEdit;
                panelTabCtrl.Controls.Add(smbBinDataEdit);
                smbBinDataEdit.Show();
                smbBinDataEdit.Dock = DockStyle.Fill;
            }
            // Init runs last so that the mode-dependent hiding applies after the editor has been
            // added.
            Init();
        }

        /// <summary>
        /// Passes the same FormClosingEventArgs to the hosted editor's closing handler, so the
        /// editor sees this close. It also runs during the Close() call made by btnOk_Click. If no
        /// editor of the expected type is found, nothing is forwarded.
        /// </summary>
        private void BinDataWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (_binEditType == EditType.All)
                {
                    BinDataEditItem binDataEditItemWnd = GetBinDataEditItemWnd();
                    if (binDataEditItemWnd != null)
                    {
                        binDataEditItemWnd.NetCommItem_FormClosing(sender, e);
                    }
                }
                else if (_binEditType == EditType.CanBin)
                {
                    BinDataEdit binDataEditWnd = GetBinDataEditWnd();
                    if (binDataEditWnd != null)
                    {
                        binDataEditWnd.BinDataEdit_FormClosing(sender, e);
                    }
                }
                else if (_binEditType == EditType.Rs485Bin)
                {
                    Rs485BinDataEdit rs485BinDataEditWnd = GetRs485BinDataEditWnd();
                    if (rs485BinDataEditWnd != null)
                    {
                        rs485BinDataEditWnd.Rs485BinDataEdit_FormClosing(sender, e);
                    }
                }
                else if (_binEditType == EditType.SmbusBin)
                {
                    SmbusBinDataEdit smbusBinDataEditWnd = GetSmbusBinDataEditWnd();
                    if (smbusBinDataEditWnd != null)
                    {
                        smbusBinDataEditWnd.SmbusBinDataEdit_FormClosing(sender, e);
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Sets the form's Text only; the designer's lblTitle is not touched here.
        /// </summary>
        private void RefreshTitle(string strTitle)
        {
            this.Text = strTitle;
        }

        /// <summary>
        /// 刷新标签标题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BinDataWnd_RefreshText(object sender, CommItemEvent e)
        {
            // Exceptions from the title update are logged rather than passed back to whoever
            // raised RefreshText.
            try
            {
                RefreshTitle(e.Title);
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 显示菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void OnSetClick(object sender, EventArgs e)
        {
            // Opens the New/Open/Save/Save As menu at the settings icon's X position and at the
            // bottom of the icon's client area, in form coordinates.
            MenuStripSet.Show(this, new Point(PictureBox_Set.Location.X, PictureBox_Set.ClientRectangle.Bottom));
            base.OnSetClick(sender, e);
        }

        /// <summary>
        /// 新建数据帧
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNew_Click(object sender, EventArgs e)
        {
            // The toolbar button and the context-menu item share this handler. The same four-way
            // dispatch on _binEditType is repeated in Open, Save and Save As: look up the editor
            // of the matching type and call its handler. If no such editor is hosted, for example
            // when BinEditType changed after Load, the click does nothing.
            try
            {
                if (_binEditType == EditType.All)
                {
                    BinDataEditItem binDataEditItemWnd = GetBinDataEditItemWnd();
                    if (binDataEditItemWnd != null)
                    {
                        binDataEditItemWnd.btnNew_Click(sender, e);
                    }
                }
                else if (_binEditType == EditType.CanBin)
                {
                    BinDataEdit binDataEditWnd = GetBinDataEditWnd();
                    if (binDataEditWnd != null)
                    {
                        binDataEditWnd.btnNew_Click(sender, e);
                    }
                }
                else if (_binEditType == EditType.Rs485Bin)
                {
                    Rs485BinDataEdit rs485DataEditWnd = GetRs485BinDataEditWnd();
                    if (rs485DataEditWnd != null)
                    {
                        rs485DataEditWnd.btnNew_Click(sender, e);
                    }
                }
                else if (_binEditType == EditType.SmbusBin)
                {
                    SmbusBinDataEdit smbusBinDataEditWnd = GetSmbusBinDataEditWnd();
                    if (smbusBinDataEditWnd != null)
                    {
                        smbusBinDataEditWnd.btnNew_Click(sender, e);
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 打开数据帧
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            // Same dispatch as btnNew_Click, forwarding to the hosted editor's open handler.
            try
            {
                if (_binEditType == EditType.All)
                {
                    BinDataEditItem binDataEditItemWnd = GetBinDataEditItemWnd();
                    if (binDataEditItemWnd != null)
                    {
                        binDataEditItemWnd.btnOpen_Click(sender, e);
                    }
                }
                else if (_binEditType == EditType.CanBin)
                {
                    BinDataEdit binDataEditWnd = GetBinDataEditWnd();
                    if (binDataEditWnd != null)
                    {
                        binDataEditWnd.btnOpen_Click(sender, e);
                    }
                }
                else if (_binEditType == EditType.Rs485Bin)
                {
                    Rs485BinDataEdit rs485DataEditWnd = GetRs485BinDataEditWnd();
                    if (rs485DataEditWnd != null)
                    {
                        rs485DataEditWnd.btnOpen_Click(sender, e);
                    }
                }
                else if (_binEditType == EditType.SmbusBin)
                {
                    SmbusBinDataEdit smbusBinDataEditWnd = GetSmbusBinDataEditWnd();
                    if (smbusBinDataEditWnd != null)
                    {
                        smbusBinDataEditWnd.btnOpen_Click(sender, e);
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 保存数据帧
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Same dispatch, forwarding to the hosted editor's save handler. It stays reachable in
            // redisplay modes, because btnSaveStep is not hidden there.
            try
            {
                if (_binEditType == EditType.All)
                {
                    BinDataEditItem binDataEditItemWnd = GetBinDataEditItemWnd();
                    if (binDataEditItemWnd != null)
                    {
                        binDataEditItemWnd.btnSave_Click(sender, e);
                    }
                }
                else if (_binEditType == EditType.CanBin)
                {
                    BinDataEdit binDataEditWnd = GetBinDataEditWnd();
                    if (binDataEditWnd != null)
                    {
                        binDataEditWnd.btnSave_Click(sender, e);
                    }
                }
                else if (_binEditType == EditType.Rs485Bin)
                {
                    Rs485BinDataEdit rs485DataEditWnd = GetRs485BinDataEditWnd();
                    if (rs485DataEditWnd != null)
                    {
                        rs485DataEditWnd.btnSave_Click(sender, e);
                    }
                }
                else if (_binEditType == EditType.SmbusBin)
                {
                    SmbusBinDataEdit smbusBinDataEditWnd = GetSmbusBinDataEditWnd();
                    if (smbusBinDataEditWnd != null)
                    {
                        smbusBinDataEditWnd.btnSave_Click(sender, e);
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 数据帧另存为
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            // Same dispatch, forwarding to the hosted editor's Save As handler.
            try
            {
                if (_binEditType == EditType.All)
                {
                    BinDataEditItem binDataEditItemWnd = GetBinDataEditItemWnd();
                    if (binDataEditItemWnd != null)
                    {
                        binDataEditItemWnd.btnSaveAs_Click(sender, e);
                    }
                }
                else if (_binEditType == EditType.CanBin)
                {
                    BinDataEdit binDataEditWnd = GetBinDataEditWnd();
                    if (binDataEditWnd != null)
                    {
                        binDataEditWnd.btnSaveAs_Click(sender, e);
                    }
                }
                else if (_binEditType == EditType.Rs485Bin)
                {
                    Rs485BinDataEdit rs485DataEditWnd = GetRs485BinDataEditWnd();
                    if (rs485DataEditWnd != null)
                    {
                        rs485DataEditWnd.btnSaveAs_Click(sender, e);
                    }
                }
                else if (_binEditType == EditType.SmbusBin)
                {
                    SmbusBinDataEdit smbusBinDataEditWnd = GetSmbusBinDataEditWnd();
                    if (smbusBinDataEditWnd != null)
                    {
                        smbusBinDataEditWnd.btnSaveAs_Click(sender, e);
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 检查是否能发送数据帧
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Each branch first lets the editor validate through its btnOk_Click(). A false
            // result, or a missing editor, returns and leaves the dialog open with nothing copied
            // back.
            try
            {
                if (_binEditType == EditType.All)
                {
                    BinDataEditItem binDataEditItemWnd = GetBinDataEditItemWnd();
                    if (binDataEditItemWnd == null)
                    {
                        return;
                    }

                    if (!binDataEditItemWnd.btnOk_Click())
                    {
                        return;
                    }
                    // The combined editor's lists and SMBus object become this form's results, and
                    // its IsChanged can only raise this form's flag, never clear it.
                    ListCanDbc = binDataEditItemWnd.ListCanDbc;
                    ListRs485 = binDataEditItemWnd.ListRs485;
                    BinSmbus = binDataEditItemWnd.Smbus;
                    if (binDataEditItemWnd.IsChanged)
                    {
                        IsChanged = true;
                    }
                }
                else if (_binEditType == EditType.CanBin)
                {
                    BinDataEdit binDataEdit = GetBinDataEditWnd();
                    if (binDataEdit == null)
                    {
                        return;
                    }
                    if (!binDataEdit.btnOk_Click())
                    {
                        return;
                    }
                    // Any CAN frames after the first are dropped here, because the result is
                    // always a one-element list.
                    ListCanDbc = new List<DBC>() { binDataEdit.BinDbc };
                    if (binDataEdit.IsChanged)
                    {
                        IsChanged = true;
                    }
                }
                else if (_binEditType == EditType.Rs485Bin)
                {
                    Rs485BinDataEdit rs485BinDataEdit = GetRs485BinDataEditWnd();
                    if (rs485BinDataEdit == null)
                    {
                        return;
                    }
                    if (!rs485BinDataEdit.btnOk_Click())
                    {
                        return;
                    }
                    ListRs485 = new List<DBC>() { rs485BinDataEdit.BinDbc };
                    if (rs485BinDataEdit.IsChanged)
                    {
                        IsChanged = true;
                    }
                }
                else if (_binEditType == EditType.SmbusBin)
                {
                    SmbusBinDataEdit smbusBinDataEdit = GetSmbusBinDataEditWnd();
                    if (smbusBinDataEdit == null)
                    {
                        return;
                    }
                    if (!smbusBinDataEdit.btnOk_Click())
                    {
                        return;
                    }
                    // The change check compares the old and new SMBus objects with Equals before
                    // the field is replaced, since comparing after the replacement would always
                    // report no change.
                    if (!_binSmbus.Equals(smbusBinDataEdit.Smbus))
                    {
                        IsChanged = true;
                    }
                    _binSmbus = smbusBinDataEdit.Smbus;
                }

                // By this point the properties already hold the editor's results, even if the
                // check below keeps the dialog open. All CAN and RS485 frames, together with the
                // SMBus object, are passed to ControlStep.GetBmsDataFrameCount. When it returns 0,
                // an error box is shown and the dialog stays open.
                List<DBC> listDataFrame = new List<DBC>();
                listDataFrame.AddRange(_listCanDbc);
                listDataFrame.AddRange(_listRs485);
                if (ControlStep.GetBmsDataFrameCount(listDataFrame, _binSmbus) == 0)
                {
                    MessageBox.Show(Common.Resource.Resource.DataFrameIsNotChecked, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // The jump type is read from the combo's text, which Init filled from _ctrlJump,
                // so in non-control modes the hidden combo returns the value it was given.
                _ctrlJump = ControlStep.TextToCtrlJumpType(this.comboBoxCtrlJump.Text);
                // Close raises FormClosing, which forwards to the editor, before DialogResult is
                // set to OK.
                Close();
                DialogResult = DialogResult.OK;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #endregion
 
        /// <summary>
        /// Returns the first BinDataEditItem among panelTabCtrl's children, or null when there is
        /// none, for example before Load or when a different editor type was created. The three
        /// getters below follow the same scan for their own editor types.
        /// </summary>
        public BinDataEditItem GetBinDataEditItemWnd()
        {
            try
            {
                BinDataEditItem wnd = null;
                foreach (Control c in panelTabCtrl.Controls)
                {
                    if (c is BinDataEditItem)
                    {
                        wnd = c as BinDataEditItem;
                        break;
                    }
                }
                return wnd;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// First BinDataEdit in the panel, or null; it is found only when Load ran with BinEditType
        /// CanBin.
        /// </summary>
        public BinDataEdit GetBinDataEditWnd()
        {
            try
            {
                BinDataEdit wnd = null;
                foreach (Control c in panelTabCtrl.Controls)
                {
                    if (c is BinDataEdit)
                    {
                        wnd = c as BinDataEdit;
                        break;
                    }
                }
                return wnd;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// First Rs485BinDataEdit in the panel, or null; it exists only after Load in Rs485Bin
        /// mode.
        /// </summary>
        public Rs485BinDataEdit GetRs485BinDataEditWnd()
        {
            try
            {
                Rs485BinDataEdit wnd = null;
                foreach (Control c in panelTabCtrl.Controls)
                {
                    if (c is Rs485BinDataEdit)
                    {
                        wnd = c as Rs485BinDataEdit;
                        break;
                    }
                }
                return wnd;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// First SmbusBinDataEdit in the panel, or null; it exists only after Load in SmbusBin
        /// mode.
        /// </summary>
        public SmbusBinDataEdit GetSmbusBinDataEditWnd()
        {
            try
            {
                SmbusBinDataEdit wnd = null;
                foreach (Control c in panelTabCtrl.Controls)
                {
                    if (c is SmbusBinDataEdit)
                    {
                        wnd = c as SmbusBinDataEdit;
                        break;
                    }
                }
                return wnd;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return null;
            }
        }

        #region 属性

        /// <summary>
        /// Must be set before Load, because the value is copied to the editor only when the editor
        /// is created.
        /// </summary>
        public bool EnableEdit
        {
            set
            {
                _enableEdit = value;
            }
            get
            {
                return _enableEdit;
            }
        }

        /// <summary>
        /// 是否改变
        /// </summary>
        public bool IsChanged
        {
            // Callers read this after the dialog returns to decide whether the frames were
            // altered; only a successful OK sets it.
            get { return _isChanged; }
            set { _isChanged = value; }
        }

        /// <summary>
        /// 显示方式
        /// </summary>
        public ShowMode ShowType
        {
            // Read by Load to configure the editor and by Init to hide controls, so it must be set
            // before the form is shown.
            set { _showType = value; }
            get { return _showType; }
        }

        /// <summary>
        /// 保存数据帧数量
        /// </summary>
        public Dictionary<NetCommItem.Type, int> DicCount
        {
            // Passed only to the combined editor when BinEditType is All.
            set { _dicCount = value; }
            get { return _dicCount; }
        }

        /// <summary>
        /// Can数据帧
        /// </summary>
        public List<DBC> ListCanDbc
        {
            // Input before Load and output after OK; in CanBin mode the output holds exactly one
            // frame.
            set { _listCanDbc = value; }
            get { return _listCanDbc; }
        }

        /// <summary>
        /// Rs485数据帧
        /// </summary>
        public List<DBC> ListRs485
        {
            // Input before Load and output after OK; in Rs485Bin mode the output holds exactly one
            // frame.
            set { _listRs485 = value; }
            get { return _listRs485; }
        }

        /// <summary>
        /// Smbus数据帧
        /// </summary>
        public SMBUS BinSmbus
        {
            // Replaced after OK in SmbusBin mode by the editor's object, and in All mode by the
            // combined editor's Smbus.
            set { _binSmbus = value; }
            get { return _binSmbus; }
        }

        /// <summary>
        /// Sets the combo's initial selection through Init and holds the selected jump type after a
        /// successful OK.
        /// </summary>
        public ControlStep.CtrlJumpType CtrlJump
        {
            set { this._ctrlJump = value; }
            get { return this._ctrlJump; }
        }

        /// <summary>
        /// Selects which editor Load creates and which editor every command is forwarded to.
        /// Changing it after Load makes the lookups return null, so the commands do nothing.
        /// </summary>
        public EditType BinEditType
        {
            set { this._binEditType = value; }
            get { return this._binEditType; }
        }

        #endregion
    }
}
