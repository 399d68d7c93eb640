/*
 * Builds and drives an editor window for external adapter settings, backed by one AdapterInfo.
 * Each of the three constructors sets the loading flag, applies the program icon, builds the
 * controls, restores a saved window size and refreshes the language texts. They differ only in
 * what they keep: the plain one leaves editing on, the AdapterInfo one shows that data with
 * editing off and the create, open, save-as and OK commands hidden, and the third records a device
 * type and ID. Init must be called afterwards, once CurrClient, DeviceType and DevID are set,
 * because it reads them to fill the lists and to preselect a device.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Network;
using Newtonsoft.Json;

namespace Steps
{
    public partial class ExternalAdapterWnd : CommonCtrl.FormEx
    {
        #region 全局变量

        /// <summary>
        /// Set to true only by the constructor that takes an AdapterInfo; the other constructors
        /// leave it false.
        /// </summary>
        private bool _isViewChlInfo = false;
        /// <summary>
        /// When this is null, Init lists no devices beyond the empty placeholder entry.
        /// </summary>
        private Network.Client _currClient = null;

        /// <summary>
        /// Plain pass-through to _sysUnit, which starts as a new SystemUnit rather than null.
        /// </summary>
        public Common.SystemUnit SysUnit
        {
            get { return _sysUnit; }
            set { _sysUnit = value; }
        }
        private Common.SystemUnit _sysUnit = new Common.SystemUnit();

        /// <summary>
        /// Assign this before calling Init, because Init reads the client once to build the device
        /// list and does not look at it again.
        /// </summary>
        public Network.Client CurrClient
        {
            get { return _currClient; }
            set { _currClient = value; }
        }

        /// <summary>
        /// Keyed by string and exposed through DicClient, whose setter replaces the whole
        /// dictionary instead of merging entries into it.
        /// </summary>
        private Dictionary<string, Network.Client> _dicClient = new Dictionary<string, Network.Client>();

        public Dictionary<string, Network.Client> DicClient
        {
            get { return _dicClient; }
            set { _dicClient = value; }
        }

        private Common.DevType.type _deviceType;

        /// <summary>
        /// Together with DevID, this picks which entry of _listDev Init preselects in
        /// comboBoxSelectDev. If neither is set, both stay at zero, which matches the placeholder
        /// entry.
        /// </summary>
        public Common.DevType.type DeviceType
        {
            get { return _deviceType; }
            set { _deviceType = value; }
        }

        private ushort _devID;

        public ushort DevID
        {
            get { return _devID; }
            set { _devID = value; }
        }

        /// <summary>
        /// Kept in step with comboBoxSelectDev: entry i holds the device type and ID behind item i
        /// of the combo box. Entry 0 is always the (0, 0) placeholder that pairs with the empty
        /// string item, so any code that indexes one list by the other depends on Init adding to
        /// both in the same order.
        /// </summary>
        private List<Tuple<Common.DevType.type, ushort>> _listDev = new List<Tuple<Common.DevType.type, ushort>>();

        /// <summary>
        /// Starts as an empty AdapterInfo. Only the viewing constructor replaces it, since AllPlc
        /// has no setter.
        /// </summary>
        private Common.AdapterInfo _allPlc = new Common.AdapterInfo();

        public Common.AdapterInfo AllPlc
        {
            get { return _allPlc; }
        }

        private AdapterPlcWnd _wnd = null;
        private PlcNodeEx _currPlcNode = null;

        /// <summary>
        /// Derived from the selected node rather than stored, so it is null whenever no node is
        /// selected and otherwise follows whichever node _currPlcNode points to.
        /// </summary>
        private Common.AdapterPlc _currPlc
        {
            get { return null == _currPlcNode ? null : _currPlcNode.Plc; }
        }

        /// <summary>
        /// 文件保存路径
        /// </summary>
        private string _filePath = string.Empty;

        /// <summary>
        /// Every constructor sets _isLoading to true, and no shown code sets it back to false.
        /// _enableEdit is false only after the viewing constructor has run.
        /// </summary>
        private bool _isChanged = false;
        private bool _isLoading = false;
        private bool _enableEdit = true;
        private List<String> _listFile = new List<string>();

        /// <summary>
        /// 复制目标变址关联保护数据
        /// </summary>
        private List<Common.AssociationProtect> _listCopyProtect = new List<Common.AssociationProtect>();
        /// <summary>
        /// 复制目标变址关联上传数据
        /// </summary>
        private List<Common.AdapterUploadInfo> _listCopyUpload = new List<Common.AdapterUploadInfo>();
        /// <summary>
        /// 复制目标文件路径
        /// </summary>
        private string _copyFilePath = string.Empty;

        /// <summary>
        /// State for the read item, write item and variable currently being edited. Nothing here
        /// initialises these fields, so they are null until something assigns them.
        /// </summary>
        private Common.ReadFunItems _currReadFunItem;

        private Common.WriteFunItems _currWriteItem;
        private Common.AdapterVar _currVar;
        private bool _boolLostFocus = false;

        /// <summary>
        /// Cell editors and child windows held for reuse. They stay null until assigned.
        /// </summary>
        private System.Windows.Forms.ComboBox _cellPlcComboBox;
        private System.Windows.Forms.ComboBox _cellLevelComboBox;
        private System.Windows.Forms.DataGridViewCell _cellEdit;
        private AdapterErrWnd _adapterErrWnd;
        private EscapeCharacterWnd _ecWnd;

        /// <summary>
        /// 数据转换工具集合
        /// </summary>
        private List<AdapterDataConvertTool> _listDataConvertTool = new List<AdapterDataConvertTool>();
        /// <summary>
        /// 数值校验工具集合
        /// </summary>
        private List<AdapterCheckTool> _listCheckTool = new List<AdapterCheckTool>();
        #endregion

        #region 控件

        /// <summary>
        /// Designer-managed container for components that need disposal along with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip MenuStripSet;
        private System.Windows.Forms.ToolStripMenuItem MenuItemNew;
        private System.Windows.Forms.ToolStripMenuItem MenuItemOpen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSave;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSaveAs;
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.ButtonItem btnNew;
        private DevComponents.DotNetBar.ButtonItem btnOpen;
        private DevComponents.DotNetBar.ButtonItem btnSave;
        private DevComponents.DotNetBar.ButtonItem btnSaveAs;
        private System.Windows.Forms.Panel panelBottom;
        private CommonCtrl.ButtonEx btnOK;
        private CommonCtrl.LimitTextBox txtLevSyncTimeout;
        private DevComponents.DotNetBar.LabelX lblLevSyncTimeout;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelBody;
        private DevComponents.DotNetBar.DockSite barLeftDockSite;
        private DevComponents.DotNetBar.Bar barLeft;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerFileManager;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItemFileManager;
        private System.Windows.Forms.Panel panelFileManager;
        private CommonCtrl.DataGridViewNF dataGridViewFile;
        private DevComponents.DotNetBar.ButtonX btnFolderDelete;
        private DevComponents.DotNetBar.ButtonX btnFolderAdd;
        private DevComponents.DotNetBar.ButtonX btnSelectRoot;
        private DevComponents.DotNetBar.ButtonX btnFolderSet;
        private System.Windows.Forms.ComboBox comboBoxFileFolder;
        private System.Windows.Forms.TextBox txtFileRoot;
        private DevComponents.DotNetBar.DockSite barTopDockSite;
        private DevComponents.DotNetBar.DockSite barBottomDockSite;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerGlobalFunCmdRead;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItemGlobalFunCmdRead;
        private System.Windows.Forms.Panel panelGlobalFunCmdRead;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerGlobalFunCmdWrite;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItemGlobalFunCmdWrite;
        private System.Windows.Forms.Panel panelGlobalFunCmdWrite;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerDataExport;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItemDataExport;
        private System.Windows.Forms.Panel panelDataExport;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerAssociationProtects;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItemAssociationProtects;
        private System.Windows.Forms.Panel panelAssociationProtects;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerUpload;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItemUpload;
        private System.Windows.Forms.Panel panelUpload;
        private DevComponents.DotNetBar.DockSite dockSiteRigth;
        private DevComponents.DotNetBar.DockSite dockSiteLeft;
        private DevComponents.DotNetBar.DockSite dockSiteTop;
        private DevComponents.DotNetBar.DockSite dockSiteBottom;
        private System.Windows.Forms.Panel panelTabCtrl;
        private CommonCtrl.DataGridViewNF dataGridViewThirdSysInfo;
        private DevComponents.DotNetBar.DotNetBarManager dotNetBarManager1;
        private DevComponents.DotNetBar.DockSite barRightDockSite;
        private DevComponents.DotNetBar.Bar barRight;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerPlcInfo;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItemPlcInfo;
        private System.Windows.Forms.Panel panelPlcBase;
        private System.Windows.Forms.Panel panelProtoType;
        private System.Windows.Forms.ComboBox comboBoxProtoType;
        private DevComponents.DotNetBar.LabelX lblProtoType;
        private System.Windows.Forms.Panel panelComType;
        private System.Windows.Forms.ComboBox comboBoxComType;
        private DevComponents.DotNetBar.LabelX labComType;
        private System.Windows.Forms.Panel panelCSType;
        private System.Windows.Forms.ComboBox comboBoxCSType;
        private DevComponents.DotNetBar.LabelX lblCSType;
        private System.Windows.Forms.Panel panelIP;
        private CommonCtrl.LimitTextBox txtIP;
        private DevComponents.DotNetBar.LabelX lblIP;
        private System.Windows.Forms.Panel panelPort;
        private CommonCtrl.LimitTextBox txtPort;
        private DevComponents.DotNetBar.LabelX lblPort;
        private System.Windows.Forms.Panel panelDevAddr;
        private CommonCtrl.LimitTextBox txtDevAddr;
        private DevComponents.DotNetBar.LabelX lblDevAddr;
        private System.Windows.Forms.Panel panelCommInterval;
        private CommonCtrl.LimitTextBox txtFrameCommInterval;
        private DevComponents.DotNetBar.LabelX lblFrameCommInterval;
        private System.Windows.Forms.Panel panelCommTimeout;
        private CommonCtrl.LimitTextBox txtCommTimeout;
        private DevComponents.DotNetBar.LabelX lblCommTimeout;
        private System.Windows.Forms.Panel panelRepeactReadNum;
        private CommonCtrl.LimitTextBox txtRepeactReadNum;
        private DevComponents.DotNetBar.LabelX lblRepeactReadNum;
        private System.Windows.Forms.Panel panelEmpty;
        private System.Windows.Forms.Panel panelErrJudge;
        private DevComponents.DotNetBar.LabelX lblErrJudge;
        private System.Windows.Forms.Panel panelLogicType;
        private System.Windows.Forms.ComboBox comboBoxLogicType;
        private DevComponents.DotNetBar.LabelX lblLogicType;
        private System.Windows.Forms.Panel panelErrMax;
        private CommonCtrl.LimitTextBox txtErrMax;
        private DevComponents.DotNetBar.LabelX lblErrMax;
        private System.Windows.Forms.Panel panelStopComTime;
        private CommonCtrl.LimitTextBox txtStopComTime;
        private DevComponents.DotNetBar.LabelX lblStopComTime;
        private System.Windows.Forms.Panel panelStopComErrMax;
        private CommonCtrl.LimitTextBox txtStopComErrMax;
        private DevComponents.DotNetBar.LabelX lblStopComErrMax;
        private System.Windows.Forms.ContextMenuStrip MenuStripThirdSysInfo;
        private System.Windows.Forms.ToolStripMenuItem MenuItemInsertDown;
        private System.Windows.Forms.ToolStripMenuItem MenuItemInsertUp;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCopy;
        private System.Windows.Forms.ToolStripMenuItem MenuItemPaste;
        private System.Windows.Forms.ToolStripMenuItem MenuItemNextLine;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem MenuItemClear;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripFileManager;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDeleteFile;
        private System.Windows.Forms.ToolStripMenuItem MenuItemModifyFileName;
        private System.Windows.Forms.ToolStripMenuItem MenuItemOpenDir;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCopyFile;
        private System.Windows.Forms.ToolStripMenuItem MenuItemPaseFile;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFile;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelCommErrJudgeLogic;
        private System.Windows.Forms.Panel panelContinueErrCnt;
        private CommonCtrl.LimitTextBox txtContinueErrCnt;
        private DevComponents.DotNetBar.LabelX lblContinueErrCnt;
        private System.Windows.Forms.Panel panelOfflineTime;
        private CommonCtrl.LimitTextBox txtOfflineTime;
        private DevComponents.DotNetBar.LabelX lblOfflineTime;
        private System.Windows.Forms.Panel panelNormalTimeLen;
        private CommonCtrl.LimitTextBox txtNormalTimeLen;
        private DevComponents.DotNetBar.LabelX lblNormalTimeLen;
        private DevComponents.DotNetBar.LabelX lblOfflineCntInNormalTime;
        private System.Windows.Forms.Panel panelOfflineCntInNormalTime;
        private CommonCtrl.LimitTextBox txtOfflineCntInNormalTime;
        private System.Windows.Forms.ComboBox comboBoxSelectDev;
        private DevComponents.DotNetBar.LabelX lblSelectDev;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.SplitContainer splitContainerGlobalFunCmdRead;
        private CommonCtrl.DataGridViewNF dataGridViewFunRead;
        private CommonCtrl.DataGridViewNF dataGridViewFunReadCollection;
        private System.Windows.Forms.SplitContainer splitContainerGlobalFunCmdWrite;
        private CommonCtrl.DataGridViewNF dataGridViewFunWrite;
        private CommonCtrl.DataGridViewNF dataGridViewFunWriteCollection;
        private System.Windows.Forms.SplitContainer splitContainerDataExport;
        private CommonCtrl.DataGridViewNF dataGridViewDataExportStatVar;
        private CommonCtrl.DataGridViewNF dataGridViewDataExportSignal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFunReadIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFunReadFunName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFunReadUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFunReadFill;
        private System.Windows.Forms.Button btnGlobalFunCmdWrite;
        private System.Windows.Forms.Button btnGlobalFunCmdRead;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFunWriteIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFunWriteFunName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFunWriteUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFunWriteFill;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFunWriteCollectionIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFunWriteCollectionPlc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFunWriteCollectionLevelIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFunWriteCollectionName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFunWriteCollectionFill;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFunReadCollectionIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFunReadCollectionPlc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFunReadCollectionLevelIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFunReadCollectionName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFunReadCollectionFill;
        private CommonCtrl.DataGridViewNF dataGridViewProtects;
        private System.Windows.Forms.ContextMenuStrip MenuStripProtects;
        private System.Windows.Forms.ToolStripMenuItem ProtectsMenuItemInsertDown;
        private System.Windows.Forms.ToolStripMenuItem ProtectsMenuItemInsertUp;
        private System.Windows.Forms.ToolStripMenuItem ProtectsMenuItemDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem ProtectsMenuItemCopy;
        private System.Windows.Forms.ToolStripMenuItem ProtectsMenuItemPaste;
        private System.Windows.Forms.ToolStripMenuItem ProtectsMenuItemNextLine;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem ProtectsMenuItemClear;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem MenuItemEscapeCharacter;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIndex;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colPlcIndex;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colLevelNum;
        private System.Windows.Forms.DataGridViewComboBoxColumn colExtDevType;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colRunStatus;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colRunCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFill;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProtectsIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProtectsPlc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProtectsLevel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProtectsTypes;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProtectsExtraAction;
        private System.Windows.Forms.DataGridViewComboBoxColumn colProtectsContinue;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProtectsFill;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDataConvertTool;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCheckTool;
        private System.Windows.Forms.Panel panelPlcRemark;
        private CommonCtrl.LimitTextBox txtPlcRemark;
        private DevComponents.DotNetBar.LabelX lblPlcRemark;
        private System.Windows.Forms.Button btnDataExportStatVarSet;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDataExportSignalIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDataExportSignalPlc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDataExportSignalLevel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDataExportSignalName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDataExportSignalFill;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDataExportIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDataExportName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDataExportStatLayer;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDataExportUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDataExportFill;

        #endregion

        /// <summary>
        /// 设置文件窗体
        /// </summary>
        public ExternalAdapterWnd()
        {
            // Set before InitializeComponent, so the flag is already true while the designer code
            // builds the controls and wires their events.
            _isLoading = true;
            this.Icon = Common.ProgramImage.Icon;
            this.Image = Common.ProgramImage.Image;
            this.MinBox = false;
            // Must come before ResetSzie, so that the stored size overrides whatever size the
            // designer code assigns instead of being replaced by it.
            InitializeComponent();
            ResetSzie();
            this.RefreshLanguage();
            // PictureBox_Set is not declared in this class; it is made visible the same way in all
            // three constructors.
            this.PictureBox_Set.Visible = true;
            // Repeats the field's initial value of true, so this constructor leaves editing
            // enabled.
            this._enableEdit = true;
        }

        /// <summary>
        /// 查看通道详细信息
        /// </summary>
        /// <param name="item"></param>
        public ExternalAdapterWnd(Common.AdapterInfo item)
        {
            // Follows the same setup order as the plain constructor, then switches the window into
            // read-only viewing.
            _isLoading = true;
            this.Icon = Common.ProgramImage.Icon;
            this.Image = Common.ProgramImage.Image;
            this.MinBox = false;
            InitializeComponent();
            ResetSzie();
            this.RefreshLanguage();
            this.PictureBox_Set.Visible = true;
            _isViewChlInfo = true;

            // Only the create, open and save-as commands and OK are hidden. btnSave and
            // MenuItemSave stay visible in viewing mode.
            btnNew.Visible = false;
            btnOpen.Visible = false;
            btnSaveAs.Visible = false;
            MenuItemNew.Visible = false;
            MenuItemOpen.Visible = false;
            MenuItemSaveAs.Visible = false;
            btnOK.Visible = false;

            // Replaces the empty AdapterInfo made by the field initializer, so AllPlc then returns
            // the object passed in.
            _allPlc = item;
            // Editing is turned off here, after the controls were built, and this is the only
            // place that sets the flag to false.
            _enableEdit = false;
        }

        /// <summary>
        /// 导入文件
        /// </summary>
        /// <param name="devType"></param>
        /// <param name="devID"></param>
        public ExternalAdapterWnd(Common.DevType.type devType, ushort devID)
        {
            _isLoading = true;
            this.Icon = Common.ProgramImage.Icon;
            this.Image = Common.ProgramImage.Image;
            this.MinBox = false;
            // Stored before the controls are built. Nothing else happens with these values until
            // Init uses them to find the matching device in _listDev.
            _deviceType = devType;
            _devID = devID;
            InitializeComponent();
            ResetSzie();
            this.RefreshLanguage();
            this.PictureBox_Set.Visible = true;
            this._enableEdit = true;
        }

        /// <summary>
        /// Restores the size saved under the "ExternalAdapterEditSize" key. Size.IsEmpty is true
        /// only when width and height are both zero, so an empty result from ReadSize keeps the
        /// designer's size; for example, a stored 1200×800 is applied and 0×0 is ignored.
        /// </summary>
        private void ResetSzie()
        {
            Size s = BTSAuto.ReadSize("ExternalAdapterEditSize", "");
            if (!s.IsEmpty)
            {
                this.Size = s;
            }
        }

        #region 初始化

        /// <summary>
        /// Fills every selection list from the AdapterEnum default lists, showing each value
        /// through AdapterEnum.Text, then builds the device list. Everything runs inside one try
        /// block, so an exception is logged rather than passed to the caller, and any lists after
        /// the failing step stay unfilled. Each list is cleared before it is refilled, so calling
        /// Init again does not duplicate entries.
        /// </summary>
        public void Init()
        {
            try
            {
                comboBoxProtoType.Items.Clear();
                foreach (Common.AdapterEnum.ProtocolTypes item in Common.AdapterEnum.DefaultProtoTypes)
                {
                    comboBoxProtoType.Items.Add(Common.AdapterEnum.Text(item));
                }
                // Setting SelectedIndex to 0 throws if the default list is empty. That exception
                // jumps to the catch and skips all the remaining lists.
                comboBoxProtoType.SelectedIndex = 0;

                comboBoxComType.Items.Clear();
                foreach (Common.AdapterEnum.CommTypes item in Common.AdapterEnum.DefaultCommTypes)
                {
                    comboBoxComType.Items.Add(Common.AdapterEnum.Text(item));
                }
                comboBoxComType.SelectedIndex = 0;

                comboBoxCSType.Items.Clear();
                foreach (Common.AdapterEnum.Types item in Common.AdapterEnum.DefaultTypes)
                {
                    comboBoxCSType.Items.Add(Common.AdapterEnum.Text(item));
                }
                comboBoxCSType.SelectedIndex = 0;

                comboBoxLogicType.Items.Clear();
                foreach (Common.AdapterEnum.LogicTypes item in Common.AdapterEnum.DefaultLogicTypes)
                {
                    comboBoxLogicType.Items.Add(Common.AdapterEnum.Text(item));
                }
                // Defaults to the second logic type instead of the first, so DefaultLogicTypes
                // needs at least two entries. The tooltip is taken from that same element, so it
                // matches the item that is shown.
                comboBoxLogicType.SelectedIndex = 1;
                SetToolTip(Common.AdapterEnum.TipText(Common.AdapterEnum.DefaultLogicTypes[1]));

                // The grid's combo column holds display strings, so its cells carry the text from
                // AdapterEnum.Text rather than the enum values.
                colExtDevType.Items.Clear();
                foreach (Common.AdapterEnum.ExternalDevTypes item in Common.AdapterEnum.DefaultExternalDevTypes)
                {
                    colExtDevType.Items.Add(Common.AdapterEnum.Text(item));
                }

                // A new list is created rather than cleared, so any earlier reference to the old
                // list keeps its contents.
                _listDev = new List<Tuple<Common.DevType.type, ushort>>();
                comboBoxSelectDev.Items.Clear();
                // The empty combo item and the (0, 0) tuple are added together as entry 0, which
                // keeps the two lists aligned before any devices are appended.
                comboBoxSelectDev.Items.Add(string.Empty);
                _listDev.Add(new Tuple<Common.DevType.type, ushort>(0, 0));

                if (null != _currClient)
                {
                    // Only devices of type NavPanel are asked for. A null or empty result adds
                    // nothing, leaving just the placeholder.
                    List<Common.Device> listDev = _currClient.LookForAllDev(Common.DevType.type.NavPanel);
                    if (null != listDev && listDev.Count > 0)
                    {
                        foreach (Common.Device item in listDev)
                        {
                            _listDev.Add(new Tuple<Common.DevType.type, ushort>(item.DevType, item.DevID));
                            // The combo box shows only the device ID; the device type is kept in
                            // the matching _listDev entry. Two devices with the same ID would
                            // therefore look the same in the list.
                            comboBoxSelectDev.Items.Add(string.Format("{0}", item.DevID));
                        }
                    }
                }

                // FindIndex returns the first entry whose type and ID both match. For example,
                // with _listDev = [(0,0), (NavPanel,5), (NavPanel,7)] and DeviceType NavPanel with
                // DevID 7, nIndex is 2 and "7" is selected. With both values left at their
                // defaults, entry 0 matches and the empty item is selected.
                int nIndex = _listDev.FindIndex(p => p.Item1 == this._deviceType && p.Item2 == this._devID);
                if (nIndex != -1)
                {
                    comboBoxSelectDev.SelectedIndex = nIndex;
                }
                else
                {
                    // Used when no device matches, such as when the recorded device is not among
                    // those the client returned. The empty placeholder is selected instead of
                    // leaving no selection.
                    comboBoxSelectDev.SelectedIndex = 0;
                }

                // Filled like the other enum lists, but no default is chosen here, because these
                // are the choices for each cell of the protects grid.
                colProtectsContinue.Items.Clear();
                foreach (Common.AdapterEnum.ContinueFoolProofingTypes item in Common.AdapterEnum.DefaultContinueFoolProofingTypes)
                {
                    colProtectsContinue.Items.Add(Common.AdapterEnum.Text(item));
                }

                // The device selector is hidden after it has been filled and a selection set, so
                // the selected index is still kept even though the user cannot see or change it.
                lblSelectDev.Visible = false;
                comboBoxSelectDev.Visible = false;
            }
            catch (Exception ex)
            {
                // Logs the exception's full text, including its stack trace, and then returns
                // normally, so the caller cannot tell that Init stopped early.
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        #endregion

    }
}
