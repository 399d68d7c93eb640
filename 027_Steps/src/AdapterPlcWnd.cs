/*
 * Edits one Common.AdapterInfo, passed to the constructor, in a WinForms dialog. A tree lists the
 * PLCs, and tabs hold a grid and context menu for each of read messages and signals, write, LED
 * (tri-colour) and temperature-follow data. The constructor stores the item in _allPlc, builds the
 * controls, applies localized text and then runs Init, with _isLoading held true the whole time.
 * Selection state lives in _currNode and the other _curr fields, and _currPlc is derived from
 * _currNode. SetFunType raises _isLoading around four per-tab updates and is the one method here
 * that clears the flag afterwards.
 */
using CommonCtrl;
using DevComponents.AdvTree;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Steps
{
    public partial class AdapterPlcWnd : Form
    {
        /// <summary>
        /// These three, like PlcChangedEvent below, are public delegate fields, not event members.
        /// Assigning with = replaces any earlier handler, += chains a new one, and any outside code
        /// can also invoke or clear them.
        /// </summary>
        public Action ValueChangedEvent;
        public Action ElementChangedEvent;
        public Action DeleteElementEvent;
        /// <summary>
        /// Six references to the write, LED and temperature-follow editor windows, in custom and
        /// specify pairs to match the read tab's two panels. All start null.
        /// </summary>
        private WriteCustomMsgWnd _writeCustomWnd = null;
        private WriteSpecifyMsgWnd _writeSpcWnd = null;
        private LedCustomInfoWnd _ledCustomWnd = null;
        private LedSpecifyInfoWnd _ledSpcWnd = null;
        private TempFollowCustomInfoWnd _tempFollowCustomWnd = null;
        private TempFollowSpecifyInfoWnd _tempFollowSpcWnd = null;
        /// <summary>
        /// Takes the tree node type PlcNodeEx, the same type as _currNode, so a handler receives
        /// the node and can reach its Plc.
        /// </summary>
        public Action<PlcNodeEx> PlcChangedEvent;
        /// <summary>
        /// Starts true and is set true again in the constructor, so it covers construction and
        /// Init. Of the methods here, only SetFunType sets it false, once its four calls finish.
        /// </summary>
        private bool _isLoading = true;
        /// <summary>
        /// The AdapterInfo given to the constructor, also reachable through AllPlc.
        /// </summary>
        private Common.AdapterInfo _allPlc;
        /// <summary>
        /// Defaults to true. It is read and written only through EnableEdit.
        /// </summary>
        private bool _enableEdit = true;
        /// <summary>
        /// Row buffers for the grids' Copy, Paste and Paste Next Line menu items, one list per row
        /// type: LED items, custom and specify read messages, signals, signal bases, special string
        /// validations and temperature-follow items. Each starts empty rather than null.
        /// </summary>
        private List<Common.AdapterLedItem> _listCopyLedItem = new List<Common.AdapterLedItem>();
        /// <summary>
        /// Keyed by string, each entry holds a location and size pair. Init calls
        /// GetInitControlPointSize first, before InitRead.
        /// </summary>
        private Dictionary<string, Tuple<Point, Size>> _dicCtrlPointSize = new Dictionary<string, Tuple<Point, Size>>();
        private List<Common.ReadCustomMsg> _listCopyCustomMsg = new List<Common.ReadCustomMsg>();
        private List<Common.ReadSpecifyMsg> _listCopyReadSpecifyMsg = new List<Common.ReadSpecifyMsg>();
        private List<Common.AdapterSignal> _listCopyAdapterSingle = new List<Common.AdapterSignal>();
        private List<Common.AdapterSignalBase> _listCopyAdapterSingleBase = new List<Common.AdapterSignalBase>();
        private List<Common.AdapterSpecialPackage.SpecialStrValidate> _listCopySpecialStrValidate = new List<Common.AdapterSpecialPackage.SpecialStrValidate>();
        /// <summary>
        /// Maps a string key to a grid together with an integer, one tuple per entry.
        /// </summary>
        private Dictionary<string, Tuple<DataGridView, int>> _dicSubMenu = new Dictionary<string, Tuple<DataGridView, int>>();
        private List<Common.AdapterTempFollowItem> _listCopyTempFollowItem = new List<Common.AdapterTempFollowItem>();

        /// <summary>
        /// Designer-created controls from here on. RefreshLanguage sets their text, so
        /// InitializeComponent must have created them before that runs.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Panel panel;
        /// <summary>
        /// Context menu for the read-message grid: insert above or below, delete, clear, copy,
        /// paste and paste to the next line.
        /// </summary>
        private ContextMenuStrip MenuStripMsg;
        private ToolStripMenuItem MenuItemInsertUp;
        private ToolStripMenuItem MenuItemInsertDown;
        private ToolStripMenuItem MenuItemDelete;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem MenuItemClear;
        private ToolStripMenuItem MenuItemCopy;
        private ToolStripMenuItem MenuItemPaste;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem MenuItemNextLine;
        private ToolTip toolTip1;
        private Panel panelPlc;
        private Panel panelBody;
        /// <summary>
        /// Four tabs in order: PLC read, PLC write, tri-colour LED and follow temperature.
        /// RefreshLanguage titles them with ReadInfo, Write, Led and TempFlow.
        /// </summary>
        private DevComponents.DotNetBar.SuperTabControl superTabControl;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelPlcRead;
        private DevComponents.DotNetBar.SuperTabItem tabItemPlcRead;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelPlcWrite;
        private DevComponents.DotNetBar.SuperTabItem tabItemPlcWrite;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelTriColor;
        private DevComponents.DotNetBar.SuperTabItem tabItemTriColor;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelFolTemp;
        private DevComponents.DotNetBar.SuperTabItem tabItemFolTemp;
        /// <summary>
        /// The PLC tree captioned by lblPlcList, with MenuStripPlc offering add, delete, clear,
        /// copy, paste and paste-next for its nodes.
        /// </summary>
        private DevComponents.AdvTree.AdvTree advTree1;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private ImageList imageList;
        private DevComponents.AdvTree.Node Plc1;
        private DevComponents.AdvTree.Node Plc2;
        /// <summary>
        /// The read tab splits into panelRead1 for the message list and panelRead2, which holds
        /// panelCustom and panelSpecify.
        /// </summary>
        private Panel panelRead;
        private Panel panelRead1;
        private DataGridViewNF dataGridViewMsg;
        private Panel panelRead2;
        /// <summary>
        /// Custom frame settings: response length, send/receive mode, string input type, data
        /// content format, and request, response head and response tail data. lblResLen's caption
        /// changes with the mode in SetReqRespText.
        /// </summary>
        private Panel panelCustom;
        private LimitTextBox txtResLen;
        private DevComponents.DotNetBar.LabelX lblResLen;
        private ComboBox comboBoxCommTxRxMode;
        private ComboBox comboBoxStringInput;
        private DevComponents.DotNetBar.LabelX lblStringInputType;
        private DevComponents.DotNetBar.LabelX lblCommTxRxMode;
        private ComboBox comboBoxDataContentFormat;
        private DevComponents.DotNetBar.LabelX lblDataContentFormat;
        private DevComponents.DotNetBar.LabelX lblResTail;
        private DevComponents.DotNetBar.LabelX lblResHead;
        private DevComponents.DotNetBar.LabelX lblReqData;
        private LimitTextBox txtResTail;
        private LimitTextBox txtResHead;
        private LimitTextBox txtReqData;
        /// <summary>
        /// Register-based settings: function type, register address, bit address and register
        /// count, beside the dataGridViewSignal grid inside splitContainer2.
        /// </summary>
        private Panel panelSpecify;
        private SplitContainer splitContainer2;
        private DevComponents.DotNetBar.LabelX lblFunType;
        private DevComponents.DotNetBar.LabelX lblRegBitAddr;
        private LimitTextBox txtRegBitAddr;
        private LimitTextBox txtRegAddr;
        private DevComponents.DotNetBar.LabelX lblRegCount;
        private DevComponents.DotNetBar.LabelX lblRegAddr;
        private LimitTextBox txtRegCount;
        private DataGridViewNF dataGridViewSignal;
        private Panel panelWrite;
        private Panel panelWriteBody;
        private Panel panelTriColor;
        private Panel panelTriColor1;
        private DataGridViewNF dataGridViewTriColorLightInfo;
        private Panel panelTriColor2;
        private Panel panelFolTemp;
        private Panel panelFolTemp1;
        private DataGridViewNF dataGridViewAuxChlFollowTempInfo;
        private Panel panelFolTemp2;
        private DevComponents.DotNetBar.LabelX lblPlcList;
        /// <summary>
        /// Each grid has its own context menu built the same way. The signal menus also carry byte
        /// order (big or little), signed and hidden submenus, plus column copy and paste.
        /// </summary>
        private ContextMenuStrip MenuStripPlc;
        private ToolStripMenuItem PlcMenuItemAdd;
        private ToolStripMenuItem PlcMenuItemDelete;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem PlcMenuItemClear;
        private ContextMenuStrip MenuStripSignal;
        private ToolStripMenuItem SignalMenuItemInsertUp;
        private ToolStripMenuItem SignalMenuItemInsertDown;
        private ToolStripMenuItem SignalMenuItemDelete;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem SignalMenuItemClear;
        private ToolStripMenuItem SignalMenuItemCopy;
        private ToolStripMenuItem SignalMenuItemPaste;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem SignalMenuItemNextLine;
        /// <summary>
        /// Jump-head fields (type, length and special character string) are grouped in
        /// groupBoxJumpHeadInfo.
        /// </summary>
        private LimitTextBox txtJumpCharStr;
        private DevComponents.DotNetBar.LabelX llbJumpCharStr;
        private DevComponents.DotNetBar.LabelX lblJumpLen;
        private ComboBox comboBoxJumpType;
        private DevComponents.DotNetBar.LabelX lblJumpType;
        private LimitTextBox txtJumpLen;
        /// <summary>
        /// Content format buffer field, followed by the grid named dataGridViewFiexdSingle and the
        /// fixed string validation grid shown in groupBoxFixedStrValidate.
        /// </summary>
        private LimitTextBox txtContentFormatBuf;
        private DataGridViewNF dataGridViewFiexdSingle;
        private DataGridViewNF dataGridViewFixedStrValidate;
        private DevComponents.DotNetBar.LabelX lblContentFormatBuf;
        private GroupBox groupBoxJumpHeadInfo;
        private GroupBox groupBoxFixedStrValidate;
        private ComboBox comboBoxFunType;
        private ContextMenuStrip MenuStripSpcSignal;
        private ToolStripMenuItem SpcSignalMenuItemInsertDown;
        private ToolStripMenuItem SpcSignalMenuItemInsertUp;
        private ToolStripMenuItem SpcSignalMenuItemDelete;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem SpcSignalMenuItemCopy;
        private ToolStripMenuItem SpcSignalMenuItemPaste;
        private ToolStripMenuItem SpcSignalMenuItemNextLine;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem SpcSignalMenuItemClear;
        private ContextMenuStrip MenuStripSpcValidate;
        private ToolStripMenuItem SpcValidateMenuItemInsertDown;
        private ToolStripMenuItem SpcValidateMenuItemInsertUp;
        private ToolStripMenuItem SpcValidateMenuItemDelete;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem SpcValidateMenuItemCopy;
        private ToolStripMenuItem SpcValidateMenuItemPaste;
        private ToolStripMenuItem SpcValidateMenuItemNextLine;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem SpcValidateMenuItemClear;
        private ContextMenuStrip MenuStripLed;
        private ToolStripMenuItem LedMenuItemInsertDown;
        private ToolStripMenuItem LedMenuItemInsertUp;
        private ToolStripMenuItem LedMenuItemDelete;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem LedMenuItemCopy;
        private ToolStripMenuItem LedMenuItemPaste;
        private ToolStripMenuItem LedMenuItemNextLine;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem LedMenuItemClear;
        private ContextMenuStrip MenuStripTempFollow;
        private ToolStripMenuItem TempFollowMenuItemInsertDown;
        private ToolStripMenuItem TempFollowMenuItemInsertUp;
        private ToolStripMenuItem TempFollowMenuItemDelete;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem TempFollowMenuItemCopy;
        private ToolStripMenuItem TempFollowMenuItemPaste;
        private ToolStripMenuItem TempFollowMenuItemNextLine;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripMenuItem TempFollowMenuItemClear;
        /// <summary>
        /// Grid columns for the LED tab (index, level, the list captioned ZwjIpList, filler), then
        /// for the temperature-follow tab.
        /// </summary>
        private DataGridViewTextBoxColumn colTriColorIndex;
        private DataGridViewLimitTextBoxColumn colTriColorLevelIndex;
        private DataGridViewTextBoxColumn colTriColorZwj;
        private DataGridViewTextBoxColumn colTriColorFill;
        private DataGridViewTextBoxColumn colFolTempIndex;
        private DataGridViewTextBoxColumn colFolTempZwj;
        private DataGridViewLimitTextBoxColumn colFolTempChlID;
        private DataGridViewLimitTextBoxColumn colFolTempAuxID;
        private DataGridViewLimitTextBoxColumn colFolTempLevel;
        private DataGridViewTextBoxColumn colFolTempFill;
        /// <summary>
        /// Fixed string validation columns: count, comparison operator, string input type and
        /// special character.
        /// </summary>
        private DataGridViewTextBoxColumn colValidateIndex;
        private DataGridViewLimitTextBoxColumn colValidateCount;
        private DataGridViewComboBoxColumn colValidateCmdOption;
        private DataGridViewComboBoxColumn colValidateInputType;
        private DataGridViewLimitTextBoxColumn colValidateCharStr;
        private DataGridViewTextBoxColumn colValidateFill;
        private ToolStripMenuItem PlcMenuItemCopy;
        private ToolStripMenuItem PlcMenuItemPaste;
        private ToolStripMenuItem PlcMenuItemNextLine;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripSeparator toolStripSeparator15;
        /// <summary>
        /// Submenus under the signal menu: SignalMenuItemOrder holds MenuItemBig and
        /// MenuItemLittle, and SignalMenuItemSigned holds the signed and unsigned items.
        /// </summary>
        private ToolStripMenuItem SignalMenuItemOrder;
        private ToolStripMenuItem SignalMenuItemSigned;
        private ToolStripMenuItem MenuItemBig;
        private ToolStripMenuItem MenuItemLittle;
        private ToolStripMenuItem MenuItemSigned;
        private ToolStripMenuItem MenuItemUnsigned;
        private DataGridViewTextBoxColumn colMsgIndex;
        private DataGridViewLimitTextBoxColumn colMsgName;
        private DataGridViewTextBoxColumn colMsgFill;
        private ToolStripMenuItem SignalMenuItemColCopy;
        private ToolStripMenuItem SignalMenuItemColPaste;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripMenuItem SpcSignalMenuItemColCopy;
        private ToolStripMenuItem SpcSignalMenuItemColPaste;
        private ToolStripSeparator toolStripSeparator17;
        /// <summary>
        /// Columns for the signal grid on the register panel: name, level, ratio, offset, data
        /// type, unit and hidden.
        /// </summary>
        private DataGridViewTextBoxColumn colSpcSigIndex;
        private DataGridViewLimitTextBoxColumn colSpcSigName;
        private DataGridViewLimitTextBoxColumn colSpcSigLevel;
        private DataGridViewLimitTextBoxColumn colSpcSigFactor;
        private DataGridViewLimitTextBoxColumn colSpcSigOffset;
        private DataGridViewComboBoxColumn colSpcSigDataType;
        private DataGridViewLimitTextBoxColumn colSpcSigUnit;
        private DataGridViewComboBoxColumn colSpcHidden;
        private DataGridViewTextBoxColumn colSpcSigFill;
        /// <summary>
        /// Columns for dataGridViewSignal. They include start and bit width, byte order, data
        /// format, ratio and offset, signed, hidden, parse type and a min/max range.
        /// </summary>
        private DataGridViewTextBoxColumn colIndex;
        private DataGridViewLimitTextBoxColumn colName;
        private DataGridViewLimitTextBoxColumn colLevelIndex;
        private DataGridViewLimitTextBoxColumn colStart;
        private DataGridViewLimitTextBoxColumn colLen;
        private DataGridViewComboBoxColumn colOrder;
        private DataGridViewComboBoxColumn colDataFormat;
        private DataGridViewLimitTextBoxColumn colFactor;
        private DataGridViewLimitTextBoxColumn colOffset;
        private DataGridViewTextBoxColumn colUnit;
        private DataGridViewComboBoxColumn colSigned;
        private DataGridViewComboBoxColumn colHidden;
        private DataGridViewTextBoxColumn colSpecifyParseType;
        private DataGridViewLimitTextBoxColumn colMin;
        private DataGridViewLimitTextBoxColumn colMax;
        private DataGridViewTextBoxColumn colFill;
        /// <summary>
        /// Hidden submenus for both signal grids, each with a yes and a no entry. Note the field
        /// spelled SiganlMenuItemNo.
        /// </summary>
        private ToolStripMenuItem SignalMenuItemHidden;
        private ToolStripMenuItem SpcSignalMenuItemHidden;
        private ToolStripSeparator toolStripSeparator18;
        private ToolStripMenuItem SignalMenuItemYes;
        private ToolStripMenuItem SiganlMenuItemNo;
        private ToolStripMenuItem SpcSignalMenuItemYes;
        private ToolStripMenuItem SpcSignalMenuItemNo;

        /// <summary>
        /// A plain wrapper over _enableEdit with no side effects when set.
        /// </summary>
        public bool EnableEdit
        {
            get { return _enableEdit; }
            set { _enableEdit = value; }
        }

        /// <summary>
        /// The setter only replaces _allPlc. It does not rerun Init, so controls already filled
        /// from the old item keep showing it until something reloads them.
        /// </summary>
        public Common.AdapterInfo AllPlc
        {
            get { return _allPlc; }
            set { _allPlc = value; }
        }

        /// <summary>
        /// The steps must run in this order. InitializeComponent creates every control before
        /// RefreshLanguage writes to them, and Init runs last so the controls and localized labels
        /// already exist.
        /// </summary>
        public AdapterPlcWnd(Common.AdapterInfo item)
        {
            _isLoading = true;
            // Stored before Init, so anything Init reads through _allPlc or AllPlc already sees
            // the passed item.
            _allPlc = item;
            Icon = Common.ProgramImage.Icon;
            InitializeComponent();
            RefreshLanguage();
            Init();
        }
        /// <summary>
        /// Public, so it can be called again after construction. Any exception is logged with its
        /// full text and not rethrown, so construction still completes. A failure in an earlier
        /// step skips the later ones.
        /// </summary>
        public void Init()
        {
            try
            {
                // Runs first, ahead of InitRead and the protocol display step.
                GetInitControlPointSize();
                InitRead();
                SetReadProtoTypeDisplay();//设置通信设备中读数据设备协议类型相关显示
            }
            catch (Exception err) { Common.LogFile.LogErr(err.ToString()); }
        }
        /// <summary>
        /// 设置语言
        /// </summary>
        private void RefreshLanguage()
        {
            lblPlcList.Text = Common.Resource.Resource.PlcList;
            PlcMenuItemAdd.Text = Common.Resource.Resource.add;
            PlcMenuItemDelete.Text = Common.Resource.Resource.delete;
            PlcMenuItemClear.Text = Common.Resource.Resource.Clear;
            PlcMenuItemCopy.Text = Common.Resource.Resource.copy;
            PlcMenuItemPaste.Text = Common.Resource.Resource.paste;
            PlcMenuItemNextLine.Text = Common.Resource.Resource.PasteNextPlc;

            // lblResLen receives ResponseFrameLen here, and SetReqRespText may later switch it to
            // RevDataLen based on the selected mode.
            tabItemPlcRead.Text = Common.Resource.Resource.ReadInfo;
            colMsgName.HeaderText = Common.Resource.Resource.message;
            MenuItemInsertDown.Text = Common.Resource.Resource.InsertDown;
            MenuItemInsertUp.Text = Common.Resource.Resource.InsertUp;
            MenuItemDelete.Text = Common.Resource.Resource.delete;
            MenuItemCopy.Text = Common.Resource.Resource.copy;
            MenuItemPaste.Text = Common.Resource.Resource.paste;
            MenuItemNextLine.Text = Common.Resource.Resource.PasteNextLine;
            MenuItemClear.Text = Common.Resource.Resource.Clear;
            lblDataContentFormat.Text = Common.Resource.Resource.DataContentFormat;
            lblStringInputType.Text = Common.Resource.Resource.StringInputType;
            lblCommTxRxMode.Text = Common.Resource.Resource.SendRevMode;
            lblResLen.Text = Common.Resource.Resource.ResponseFrameLen;
            lblReqData.Text = Common.Resource.Resource.RequestFrameData;
            lblResHead.Text = Common.Resource.Resource.ResponseHeader;
            lblResTail.Text = Common.Resource.Resource.ResponseEndOfFrame;
            lblContentFormatBuf.Text = Common.Resource.Resource.ContentFormatBuf;
            groupBoxJumpHeadInfo.Text = Common.Resource.Resource.JumpHeadInfo;
            lblJumpType.Text = Common.Resource.Resource.JumpType;
            lblJumpLen.Text = Common.Resource.Resource.JumpLength;
            llbJumpCharStr.Text = Common.Resource.Resource.SpecialChar;
            groupBoxFixedStrValidate.Text = Common.Resource.Resource.FixedStrValidate;
            colValidateCount.HeaderText = Common.Resource.Resource.Num;
            colValidateCmdOption.HeaderText = Common.Resource.Resource.ComparisonOperators;
            colValidateInputType.HeaderText = Common.Resource.Resource.StringInputType;
            colValidateCharStr.HeaderText = Common.Resource.Resource.SpecialChar;
            SpcValidateMenuItemInsertDown.Text = Common.Resource.Resource.InsertDown;
            SpcValidateMenuItemInsertUp.Text = Common.Resource.Resource.InsertUp;
            SpcValidateMenuItemDelete.Text = Common.Resource.Resource.delete;
            SpcValidateMenuItemCopy.Text = Common.Resource.Resource.copy;
            SpcValidateMenuItemPaste.Text = Common.Resource.Resource.paste;
            SpcValidateMenuItemNextLine.Text = Common.Resource.Resource.PasteNextLine;
            SpcValidateMenuItemClear.Text = Common.Resource.Resource.Clear;

            lblFunType.Text = Common.Resource.Resource.FunType;
            lblRegAddr.Text = Common.Resource.Resource.RegisterAdrress;
            lblRegBitAddr.Text = Common.Resource.Resource.RegBitAddr;
            lblRegCount.Text = Common.Resource.Resource.ReadRegCount;
            colSpcSigName.HeaderText = Common.Resource.Resource.Name;
            colSpcSigLevel.HeaderText = Common.Resource.Resource.floorID;
            colSpcSigFactor.HeaderText = Common.Resource.Resource.ChangeRatio;
            colSpcSigOffset.HeaderText = Common.Resource.Resource.ChangeOffset;
            colSpcSigDataType.HeaderText = Common.Resource.Resource.dataType;
            colSpcSigUnit.HeaderText = Common.Resource.Resource.unit;
            colSpcHidden.HeaderText = Common.Resource.Resource.hide;
            SpcSignalMenuItemInsertDown.Text = Common.Resource.Resource.InsertDown;
            SpcSignalMenuItemInsertUp.Text = Common.Resource.Resource.InsertUp;
            SpcSignalMenuItemDelete.Text = Common.Resource.Resource.delete;
            SpcSignalMenuItemCopy.Text = Common.Resource.Resource.copy;
            SpcSignalMenuItemPaste.Text = Common.Resource.Resource.paste;
            SpcSignalMenuItemNextLine.Text = Common.Resource.Resource.PasteNextLine;
            SpcSignalMenuItemClear.Text = Common.Resource.Resource.Clear;
            SpcSignalMenuItemColCopy.Text = Common.Resource.Resource.ColCopy;
            SpcSignalMenuItemColPaste.Text = Common.Resource.Resource.ColPaste;

            colName.HeaderText = Common.Resource.Resource.Name;
            colHidden.HeaderText = Common.Resource.Resource.hide;
            colLevelIndex.HeaderText = Common.Resource.Resource.floorID;
            colStart.HeaderText = Common.Resource.Resource.startt;
            colLen.HeaderText = Common.Resource.Resource.BitWidth;
            colOrder.HeaderText = Common.Resource.Resource.Order;
            colDataFormat.HeaderText = Common.Resource.Resource.DataFormat;
            colFactor.HeaderText = Common.Resource.Resource.ChangeRatio;
            colOffset.HeaderText = Common.Resource.Resource.ChangeOffset;
            colUnit.HeaderText = Common.Resource.Resource.unit;
            colSigned.HeaderText = Common.Resource.Resource.Signed;
            colSpecifyParseType.HeaderText = Common.Resource.Resource.SpecifyParseType;
            colMin.HeaderText = Common.Resource.Resource.minValue;
            colMax.HeaderText = Common.Resource.Resource.maxValue;
            SignalMenuItemInsertDown.Text = Common.Resource.Resource.InsertDown;
            SignalMenuItemInsertUp.Text = Common.Resource.Resource.InsertUp;
            SignalMenuItemDelete.Text = Common.Resource.Resource.delete;
            SignalMenuItemCopy.Text = Common.Resource.Resource.copy;
            SignalMenuItemPaste.Text = Common.Resource.Resource.paste;
            SignalMenuItemNextLine.Text = Common.Resource.Resource.PasteNextLine;
            SignalMenuItemOrder.Text = Common.Resource.Resource.Order;
            MenuItemBig.Text = Common.Resource.Resource.Big;
            MenuItemLittle.Text = Common.Resource.Resource.Little;
            SignalMenuItemSigned.Text = Common.Resource.Resource.Signed;
            SignalMenuItemClear.Text = Common.Resource.Resource.Clear;
            SignalMenuItemColCopy.Text = Common.Resource.Resource.ColCopy;
            SignalMenuItemColPaste.Text = Common.Resource.Resource.ColPaste;
            SignalMenuItemClear.Text = Common.Resource.Resource.Clear;

            // The write tab only gets a title here, since its body panel has no captioned controls
            // declared in this class.
            tabItemPlcWrite.Text = Common.Resource.Resource.Write;

            tabItemTriColor.Text = Common.Resource.Resource.Led;
            colTriColorLevelIndex.HeaderText = Common.Resource.Resource.floorID;
            colTriColorZwj.HeaderText = Common.Resource.Resource.ZwjIpList;
            LedMenuItemInsertDown.Text = Common.Resource.Resource.InsertDown;
            LedMenuItemInsertUp.Text = Common.Resource.Resource.InsertUp;
            LedMenuItemDelete.Text = Common.Resource.Resource.delete;
            LedMenuItemCopy.Text = Common.Resource.Resource.copy;
            LedMenuItemPaste.Text = Common.Resource.Resource.paste;
            LedMenuItemNextLine.Text = Common.Resource.Resource.PasteNextLine;
            LedMenuItemClear.Text = Common.Resource.Resource.Clear;

            tabItemFolTemp.Text = Common.Resource.Resource.TempFlow;
            colFolTempZwj.HeaderText = Common.Resource.Resource.zwjIP;
            colFolTempChlID.HeaderText = Common.Resource.Resource.chlID;
            colFolTempAuxID.HeaderText = Common.Resource.Resource.auxChlID;
            colFolTempLevel.HeaderText = Common.Resource.Resource.floorID;
            TempFollowMenuItemInsertDown.Text = Common.Resource.Resource.InsertDown;
            TempFollowMenuItemInsertUp.Text = Common.Resource.Resource.InsertUp;
            TempFollowMenuItemDelete.Text = Common.Resource.Resource.delete;
            TempFollowMenuItemCopy.Text = Common.Resource.Resource.copy;
            TempFollowMenuItemPaste.Text = Common.Resource.Resource.paste;
            TempFollowMenuItemNextLine.Text = Common.Resource.Resource.PasteNextLine;
            TempFollowMenuItemClear.Text = Common.Resource.Resource.Clear;

            // Both hidden submenus share the hide, yes and no strings.
            SignalMenuItemHidden.Text = Common.Resource.Resource.hide;
            SignalMenuItemYes.Text = Common.Resource.Resource.yes;
            SiganlMenuItemNo.Text = Common.Resource.Resource.no;
            SpcSignalMenuItemHidden.Text = Common.Resource.Resource.hide;
            SpcSignalMenuItemYes.Text = Common.Resource.Resource.yes;
            SpcSignalMenuItemNo.Text = Common.Resource.Resource.no;
        }

        /// <summary>
        /// Recomputed on every read, so it follows _currNode. It is null while no node is current,
        /// otherwise it is that node's Plc.
        /// </summary>
        private Common.AdapterPlc _currPlc
        {
            get { return _currNode == null ? null : _currNode.Plc; }
        }
        /// <summary>
        /// Selection state for the LED grid, the PLC tree, the read-message panels and the
        /// temperature-follow grid.
        /// </summary>
        private Common.AdapterLedItem _currLedItem;
        private PlcNodeEx _currNode;
        private Common.ReadCustomMsg _currCustomMsg;
        private Common.ReadSpecifyMsg _currSpecifyMsg;
        /// <summary>
        /// PLC held by the PLC tree's copy menu item, separate from the per-grid row buffers above.
        /// </summary>
        private Common.AdapterPlc _copyPlc;
        /// <summary>
        /// Combo box and cell used during grid cell editing. Both start null.
        /// </summary>
        private ComboBox _cellComboBox;
        private DataGridViewCell _cellEdit;
        private Common.AdapterTempFollowItem _currTempFollowItem;



        /// <summary>
        /// 设置请求、响应的文字
        /// </summary>
        private void SetReqRespText()
        {
            // The mode is parsed from the displayed text, not from a stored value.
            Common.AdapterEnum.TxRxModes m = Common.AdapterEnum.GetTxRxModes(comboBoxCommTxRxMode.Text);
            // Example: if the text maps to Request, the label reads ResponseFrameLen. Every other
            // mode gets RevDataLen.
            if (m == Common.AdapterEnum.TxRxModes.Request)
            {
                lblResLen.Text = Common.Resource.Resource.ResponseFrameLen;
            }
            else
            {
                lblResLen.Text = Common.Resource.Resource.RevDataLen;
            }
            // Passes the same parsed mode along with the content type, so both labels agree with
            // one reading of the combo boxes.
            SetDataContentTypeLblText(Common.AdapterEnum.GetDataContentTypes(comboBoxDataContentFormat.Text), m);
        }
        /// <summary>
        /// 设置功能类型
        /// </summary>
        public void SetFunType()
        {
            try
            {
                // Set before the first call so all four updates run with the flag raised.
                _isLoading = true;
                SetFunTypeRead();
                SetFunTypeWrite();
                SetFunTypeLed();
                SetFunTypeTempFollow();
                // This line is skipped if any call throws. The exception is logged, the remaining
                // calls do not run, and _isLoading stays true.
                _isLoading = false;
            }
            catch (Exception err) { Common.LogFile.LogErr(err.ToString()); }
        }
    }
}
